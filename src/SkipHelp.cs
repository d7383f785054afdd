/*
 * Counts Seconds down by one for each accumulated second of scaled time and shows the value as two
 * digits. At zero, it shows an AdMob banner at the bottom left and loads MainMenu.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using admob;

public class SkipHelp : MonoBehaviour {
	public Text TimeR;
	public GameObject Skip;
	public int Seconds= 5;
	public float at;
	public static bool timestop = false;
	float differences;
	public bool showgui;
	public static bool OnlyOnce;

	void Start() {
		// Normal time scale is needed, because while timeScale is 0, Time.deltaTime stays 0 and
		// the countdown would not advance.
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
			admob.Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.BOTTOM_LEFT, 0, "defaultBanner");
			SceneManager.LoadScene ("MainMenu");
			timestop = false;

		}
}

	string formateTime() {
		return Seconds.ToString("D2");
	}

}
