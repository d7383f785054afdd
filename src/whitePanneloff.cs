using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class whitePanneloff : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Destroys this object 1.5 seconds after it starts.
		StartCoroutine (wait (1.5f));
	}
	//Hàm đếm ngược
	IEnumerator wait (float seconds)
	{
		yield return new WaitForSeconds (seconds);

		Destroy (gameObject);
	}

}
