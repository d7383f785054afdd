/*
 * Counts Seconds down by one for each accumulated second of scaled time and shows the value as two
 * digits. At zero, it activates Skip and clears timestop, so Seconds stops at 0.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SkipTimer : MonoBehaviour {
	public Text TimeR;
	public GameObject Skip;
	public int Seconds= 5;
	public float at;
	public static bool timestop = false;
	float differences;
	public bool showgui;
	public static bool OnlyOnce;

	void Start() {
		Time.timeScale = 1;
		timestop = true;

	}
	void Update() {
		TimeR.text = formateTime();


		at = at + Time.deltaTime;

		if (at >= 1.0f && timestop) {
			TimeR.text = formateTime();
			Seconds--;
			at = 0.0f;
		}
		if (Seconds == 0.0) {
			Skip.SetActive (true);
			timestop = false;

		}
}

	string formateTime() {
		return Seconds.ToString("D2");
	}

}
