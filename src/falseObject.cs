/*
 * Hides the object in t one second after each frame's wait starts.
 */
using UnityEngine;
using System.Collections;

public class falseObject : MonoBehaviour {
public GameObject t;
	void Update () {
		StartCoroutine (wait (1.0f));
	}
	IEnumerator wait (float seconds)
	{
		yield return new WaitForSeconds (seconds);
		t.SetActive (false);
	}
}
