/*
 * Opens levelpannel on Awake when the saved Restart flag, which MainMenuCode.Play sets, equals 1.
 */
using UnityEngine;

public class Restart : MonoBehaviour 
{
	public GameObject levelpannel;
	void Start () 
	{
	
	}
	
	void Awake () 
	{
		if (PlayerPrefs.GetInt ("Restart") == 1) {
			levelpannel.SetActive (true);
		
		}
	}
	void Update () 
	{
	
	}
}
