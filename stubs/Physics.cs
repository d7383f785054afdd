// Stand-in for the Unity engine's plain physics and camera: rigid bodies under gravity, box
// colliders (rotation ignored) with trigger enter messages, ray casts and the camera's ray.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum ForceMode { VelocityChange }

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool isKinematic;
		public bool useGravity = true;

		public void AddForce(Vector3 force, ForceMode mode) => velocity += force;
	}

	public class Collider : Component
	{
	}

	public class BoxCollider : Collider
	{
		public Vector3 center = Vector3.zero;
		public Vector3 size = Vector3.one;

		internal (Vector3 min, Vector3 max) Box
		{
			get
			{
				// The center is added in world units, neither scaled nor rotated, while Unity
				// scales and turns it with the transform.
				Vector3 half = Vector3.Scale(size, transform.lossyScale) * 0.5f, c = transform.position + center;
				return (c - half, c + half);
			}
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction.normalized;
		}
	}

	public struct RaycastHit
	{
		public Vector3 point;
	}

	public static class Physics
	{
		static readonly Vector3 gravity = new Vector3(0, -9.81f, 0);

		static List<BoxCollider> Boxes => Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<BoxCollider>()).Where(b => !b.Dead).ToList();

		/// <summary>Moves the bodies, then sends OnTriggerEnter to both objects of each pair of boxes that begins to overlap.</summary>
		internal static void Step(float dt)
		{
			foreach (Rigidbody body in Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Rigidbody>()).ToList())
				if (!body.isKinematic)
				{
					if (body.useGravity)
						body.velocity += gravity * dt;
					body.transform.position += body.velocity * dt;
				}
			List<BoxCollider> boxes = Boxes;
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++)
				{
					BoxCollider a = boxes[i], b = boxes[j];
					// Any overlapping pair with a Rigidbody on either side gets OnTriggerEnter.
					// Unity sends it only when one of the two colliders is a trigger.
					if (a.gameObject == b.gameObject || (a.GetComponent<Rigidbody>() == null && b.GetComponent<Rigidbody>() == null) || !Overlap(a.Box, b.Box))
						continue;
					now.Add((a, b));
					if (!Engine.touching.Contains((a, b)))
					{
						foreach (MonoBehaviour m in a.gameObject.components.OfType<MonoBehaviour>().ToList())
							Engine.Send(m, "OnTriggerEnter", b);
						foreach (MonoBehaviour m in b.gameObject.components.OfType<MonoBehaviour>().ToList())
							Engine.Send(m, "OnTriggerEnter", a);
					}
				}
			Engine.touching = now;
		}

		static bool Overlap((Vector3 min, Vector3 max) a, (Vector3 min, Vector3 max) b) =>
			a.min.x < b.max.x && a.max.x > b.min.x && a.min.y < b.max.y && a.max.y > b.min.y && a.min.z < b.max.z && a.max.z > b.min.z;

		/// <summary>The nearest box of an active object that the ray meets within maxDistance.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = default;
			float best = float.MaxValue;
			foreach (BoxCollider box in Boxes)
			{
				(Vector3 min, Vector3 max) = box.Box;
				// Because near starts at 0, a ray whose origin is inside a box hits it at the
				// origin. Unity's Raycast skips such colliders.
				float near = 0, far = maxDistance;
				bool miss = false;
				for (int axis = 0; axis < 3 && !miss; axis++)
				{
					float o = Get(ray.origin, axis), d = Get(ray.direction, axis), lo = Get(min, axis), hi = Get(max, axis);
					if (Math.Abs(d) < 1e-9f)
						miss = o < lo || o > hi;
					else
					{
						float t1 = (lo - o) / d, t2 = (hi - o) / d;
						near = Math.Max(near, Math.Min(t1, t2));
						far = Math.Min(far, Math.Max(t1, t2));
						miss = near > far;
					}
				}
				if (!miss && near < best)
				{
					best = near;
					hitInfo.point = ray.origin + ray.direction * near;
				}
			}
			return best < float.MaxValue;
		}

		static float Get(Vector3 v, int axis) => axis == 0 ? v.x : axis == 1 ? v.y : v.z;
	}

	/// <summary>A plain perspective camera on a screen of 800 x 480 pixels with a vertical field of view of 60 degrees.</summary>
	public class Camera : Behaviour
	{
		public static Camera main => Engine.objects.Where(o => o.tag == "MainCamera" && o.activeInHierarchy).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);

		public Ray ScreenPointToRay(Vector3 position)
		{
			float tan = (float)Math.Tan(Math.PI / 6);
			Vector3 d = new Vector3((position.x - 400) / 240 * tan, (position.y - 240) / 240 * tan, 1);
			return new Ray(transform.position, transform.rotation * d);
		}
	}
}
