/*
 * Loads the Splash scene 4.5 seconds after this object starts.
 */
using UnityEngine;

public class PresentsScript : MonoBehaviour 
{
	
	void Start () 
	{
		Invoke ("t1", 4.5f);
	}
	
	void t1()
	{
		
		Application.LoadLevel ("Splash");	
	}
}
