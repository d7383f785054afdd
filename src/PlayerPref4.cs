/*
 * Saves Lock5 as 1 when an object tagged Player enters this trigger.
 */
using UnityEngine;

public class PlayerPref4 : MonoBehaviour {

	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag=="Player")
		{
			PlayerPrefs.SetInt ("Lock5", 1);
		}
	}
}
