/*
 * Saves Lock6 as 1 when an object tagged Player enters this trigger.
 */
using UnityEngine;

public class PlayerPref5 : MonoBehaviour {

	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag=="Player")
		{
			PlayerPrefs.SetInt ("Lock6", 1);
		}
	}
}
