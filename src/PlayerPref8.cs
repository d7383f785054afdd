/*
 * Saves Lock9 as 1 when an object tagged Player enters this trigger.
 */
using UnityEngine;

public class PlayerPref8 : MonoBehaviour {

	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag=="Player")
		{
			PlayerPrefs.SetInt ("Lock9", 1);
		}
	}
}
