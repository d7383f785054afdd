/*
 * At level start, mutes the camera's audio and hides Time and Bow while the description panel
 * shows; Skip or a 12-second timer restores them and hides the panel.
 */
using UnityEngine;

public class DescriptionLevel1Script : MonoBehaviour {

public GameObject PannelDescription;
public GameObject Camera;
public GameObject Time;
public GameObject Bow;
public AudioClip Click;




	// Use this for initialization
	void Start () {
		Camera.GetComponent<AudioSource>().enabled = false;
				Invoke ("t1", 12);
		Time.SetActive(false);
		Bow.SetActive (false);	
	}
	public void Skip()
	{

		Camera.GetComponent<AudioSource>().enabled = true;
		AudioSource.PlayClipAtPoint(Click, transform.position);
		Time.SetActive(true);
		Bow.SetActive (true);
		PannelDescription.SetActive(false);
	}
	/// <summary>
	/// Still fires after Skip, but repeats the same settings, so nothing changes.
	/// </summary>
	void t1()
	{
		Camera.GetComponent<AudioSource>().enabled = true;
		Time.SetActive(true);
		Bow.SetActive (true);
		PannelDescription.SetActive(false);
	}
}
