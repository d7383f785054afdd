/*
 * Saves Lock8 as 1 when an object tagged Player enters this trigger.
 */
using UnityEngine;

public class PlayerPref7 : MonoBehaviour {

	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag=="Player")
		{
			PlayerPrefs.SetInt ("Lock8", 1);
		}
	}
}
