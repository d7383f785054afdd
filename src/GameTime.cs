/*
 * Counts Seconds up in the TimeR label, then shows Text2 and stops counting at 100.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameTime : MonoBehaviour {
	public int Seconds = 5;
	public Text TimeR;
	public GameObject Text2;
	public float at;
	private float differences;
	public bool showgui;
	public static bool OnlyOnce;
	public static bool timestop = false;

	// Use this for initialization
	void Start () {
		Time.timeScale = 1;
		timestop = true;
	}
	
	// Update is called once per frame
	void Update () {

		TimeR.text = formateTime ();
		// At 60 fps each frame adds 0.5, so Seconds rises every second frame, about 30 per second,
		// and never more than once a frame.
		at += 30 * Time.deltaTime;
				if (at >= 1 && timestop) {

						TimeR.text = formateTime ();

						Seconds ++;
			at = 0;

		
				}
		if (Seconds == 100)
				{
			Text2.SetActive(true);
			timestop = false;
				}

	}
	string formateTime(){
		// D2 pads to two digits, so 5 shows as 05.
		return Seconds.ToString("D2");
	}
}
