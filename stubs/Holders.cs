// Stand-in for the Unity engine's plain holders: audio, animation, rendering and UI parts that keep
// the values the game sets and draw, play or sound nothing.
using System;

namespace UnityEngine
{
	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		/// <summary>
		/// Sounds nothing here, as PlayClipAtPoint below also does, whereas Unity plays the clip.
		/// </summary>
		public void PlayOneShot(AudioClip clip)
		{
		}

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class Animator : Behaviour
	{
	}

	public class Animation : Behaviour
	{
		/// <summary>The name of the last animation played.</summary>
		public string played;

		/// <summary>
		/// Always true here; Unity's Animation.Play returns false when there is no clip of that
		/// name.
		/// </summary>
		public bool Play(string animation)
		{
			played = animation;
			return true;
		}
	}

	public class Material : Object
	{
		public Color color = Color.white;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class LineRenderer : Renderer
	{
		Vector3[] positions = new Vector3[0];
		public bool useWorldSpace = true;

		public void SetVertexCount(int count) => Array.Resize(ref positions, count);

		public void SetWidth(float start, float end)
		{
		}

		public void SetPosition(int index, Vector3 position) => positions[index] = position;

		public Vector3 GetPosition(int index) => positions[index];

		internal override Component CopyTo(GameObject go)
		{
			LineRenderer line = (LineRenderer)base.CopyTo(go);
			line.positions = (Vector3[])positions.Clone();
			return line;
		}
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class Canvas : Behaviour
	{
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class RequireComponent : Attribute
	{
		public RequireComponent(Type type)
		{
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}
}
