/*
 * Handles the game's UI buttons: pause, resume, restart, next level, main menu and the rate
 * prompt. Every handler first plays Click at this object's position, and scene loads or object
 * reactivation run through Invoke-delayed helpers (t1 to t4). pause hides the camera, Levels and
 * all twenty bows and shows the pause panel with ads; Resume turns the camera back on at once and
 * restores the rest 0.4 seconds later. Restart, Next and Main remove the native banners tagged
 * "PAUSE", "LC1" and "Go" and write PlayerPrefs flags before loading a scene.
 */
using UnityEngine;

public class ButtonsCode : MonoBehaviour {

	public GameObject Levels;
	/// <summary>
	/// OnlyOnce1 gates the pause interstitial, so at most one is shown per lifetime of this
	/// component, however often the player pauses.
	/// </summary>
	private bool OnlyOnce,OnlyOnce1;

	public GameObject MainCamera,LevelCompletePannel,RateUsPannel,PausePannel;

	/// <summary>
	/// BowNPosition pairs with BowN by number: t1 reactivates each BowN and zeroes the local
	/// rotation of its matching BowNPosition.
	/// </summary>
	public Transform Bow1Position,Bow2Position,Bow3Position,Bow4Position,Bow5Position,Bow6Position,Bow7Position,Bow8Position,Bow9Position,Bow10Position,Bow11Position,Bow12Position,Bow13Position,Bow14Position,Bow15Position,Bow16Position,Bow17Position,Bow18Position,Bow19Position,Bow20Position;

	public GameObject Bow1,Bow2,Bow3,Bow4,Bow5,Bow6,Bow7,Bow8,Bow9,Bow10,Bow11,Bow12,Bow13,Bow14,Bow15,Bow16,Bow17,Bow18,Bow19,Bow20;


	public GameObject Close;

	// Use this for initialization
	void Start () {
		OnlyOnce = true;
		OnlyOnce1 = true;
	}
	public AudioClip Click;

	public void MoreByDeveloper(){
		AudioSource.PlayClipAtPoint (Click, transform.position);
		Application.OpenURL ("https://play.google.com/store/apps/dev?id=YOUR_DEVELOPER_ID");
	}



	public void pause(){
		admob.Admob.Instance ().showBannerRelative (admob.AdSize.Banner, admob.AdPosition.BOTTOM_LEFT, 0, "defaultBanner");
		AudioSource.PlayClipAtPoint (Click, transform.position);
	
		MainCamera.SetActive (false);
		Levels.SetActive (false);
		Bow1.SetActive (false);
		Bow2.SetActive (false);
		Bow3.SetActive (false);
		Bow4.SetActive (false);
		Bow5.SetActive (false);
		Bow6.SetActive (false);
		Bow7.SetActive (false);
		Bow8.SetActive (false);
		Bow9.SetActive (false);
		Bow10.SetActive (false);
		Bow11.SetActive (false);
		Bow12.SetActive (false);
		Bow13.SetActive (false);
		Bow14.SetActive (false);
		Bow15.SetActive (false);
		Bow16.SetActive (false);
		Bow17.SetActive (false);
		Bow18.SetActive (false);
		Bow19.SetActive (false);
		Bow20.SetActive (false);
		// pause sets GameTime.timestop to false and Resume sets it back to true.
		GameTime.timestop = false;
		admob.AdSize bannerSizee = new admob.AdSize (280, 260);
		// The tag "PAUSE" lets Resume, MainButton, RestartButton and NextButton remove this native
		// banner by name.
		admob.Admob.Instance().showNativeBannerRelative (bannerSizee,admob.AdPosition.TOP_LEFT, 0, "YOUR_ADMOB_NATIVE_UNIT_ID", "PAUSE");
		// Interstitial fallback chain: the Unity Ads ad if it is ready, else a preloaded AppLovin
		// interstitial (then preload the next one), else StartApp's ad (then load another). Every
		// branch clears OnlyOnce1, so later pauses skip ads entirely.
		if (OnlyOnce1) {
			if (UnityEngine.Advertisements.Advertisement.IsReady ()) {
				UnityEngine.Advertisements.Advertisement.Show ();
				OnlyOnce1 = false;
			} else {
				if (AppLovin.HasPreloadedInterstitial ()) {
					AppLovin.ShowInterstitial ();
					AppLovin.PreloadInterstitial ();
					OnlyOnce1 = false;
				} else {
					StartApp.StartAppWrapper.showAd ();
					StartApp.StartAppWrapper.loadAd ();
					OnlyOnce1 = false;
				}
			}
		}
		PausePannel.SetActive (true);
	}
	public void Resume(){
		admob.Admob.Instance ().showBannerRelative (admob.AdSize.Banner, admob.AdPosition.BOTTOM_RIGHT, 0, "defaultBanner");
		MainCamera.SetActive (true);
		AudioSource.PlayClipAtPoint (Click, transform.position);
		admob.Admob.Instance ().removeNativeBanner ("PAUSE");
		admob.Admob.Instance ().removeNativeBanner ("LC1");
		admob.Admob.Instance ().removeNativeBanner ("Go");
		GameTime.timestop = true;
		// The camera is re-enabled immediately, but Levels, the bows and hiding the pause panel
		// wait 0.4 seconds in t1.
		Invoke ("t1", 0.4f);
	}
	void t1(){
		Levels.SetActive (true);
		PausePannel.SetActive (false);
		Bow1.SetActive (true);
		// Each bow's rotation is reset to zero local Euler angles as it reappears, so any aim set
		// before pausing is cleared.
		Bow1Position.localEulerAngles = new Vector3 (0, 0, 0);
		Bow2.SetActive (true);
		Bow2Position.localEulerAngles = new Vector3 (0, 0, 0);
		Bow3.SetActive (true);
		Bow3Position.localEulerAngles = new Vector3 (0, 0, 0);
		Bow4.SetActive (true);
		Bow4Position.localEulerAngles = new Vector3 (0, 0, 0);
		Bow5.SetActive (true);
		Bow5Position.localEulerAngles = new Vector3 (0, 0, 0);
		Bow6.SetActive (true);
		Bow6Position.localEulerAngles = new Vector3 (0, 0, 0);
		Bow7.SetActive (true);
		Bow7Position.localEulerAngles = new Vector3 (0, 0, 0);
		Bow8.SetActive (true);
		Bow8Position.localEulerAngles = new Vector3 (0, 0, 0);
		Bow9.SetActive (true);
		Bow9Position.localEulerAngles = new Vector3 (0, 0, 0);
		Bow10.SetActive (true);
		Bow10Position.localEulerAngles = new Vector3 (0, 0, 0);
		Bow11.SetActive (true);
		Bow11Position.localEulerAngles = new Vector3 (0, 0, 0);
		Bow12.SetActive (true);
		Bow12Position.localEulerAngles = new Vector3 (0, 0, 0);
		Bow13.SetActive (true);
		Bow13Position.localEulerAngles = new Vector3 (0, 0, 0);
		Bow14.SetActive (true);
		Bow14Position.localEulerAngles = new Vector3 (0, 0, 0);
		Bow15.SetActive (true);
		Bow15Position.localEulerAngles = new Vector3 (0, 0, 0);
		Bow16.SetActive (true);
		Bow16Position.localEulerAngles = new Vector3 (0, 0, 0);
		Bow17.SetActive (true);
		Bow17Position.localEulerAngles = new Vector3 (0, 0, 0);
		Bow18.SetActive (true);
		Bow18Position.localEulerAngles = new Vector3 (0, 0, 0);
		Bow19.SetActive (true);
		Bow19Position.localEulerAngles = new Vector3 (0, 0, 0);
		Bow20.SetActive (true);
		Bow20Position.localEulerAngles = new Vector3 (0, 0, 0);
	}

	public void MainButton (){
		admob.Admob.Instance ().showBannerRelative (admob.AdSize.Banner, admob.AdPosition.BOTTOM_LEFT, 0, "defaultBanner");
		admob.Admob.Instance ().removeNativeBanner ("LC1");
		admob.Admob.Instance ().removeNativeBanner ("PAUSE");
		admob.Admob.Instance ().removeNativeBanner ("Go");
		AudioSource.PlayClipAtPoint (Click, transform.position);
		Close.SetActive (true);
		// Close stays visible for 2 seconds before t3 writes Restart = 0 and loads the Loading
		// scene.
		Invoke ("t3", 2.0f);
	}
	void t3(){
		PlayerPrefs.SetInt ("Restart", 0);
		Application.LoadLevel ("Loading");
	}

	public void RestartButton(){
		admob.Admob.Instance ().showBannerRelative (admob.AdSize.Banner, admob.AdPosition.BOTTOM_RIGHT, 0, "defaultBanner");
		admob.Admob.Instance ().removeNativeBanner ("LC1");
		admob.Admob.Instance ().removeNativeBanner ("PAUSE");
		admob.Admob.Instance ().removeNativeBanner ("Go");
		AudioSource.PlayClipAtPoint (Click, transform.position);
		Invoke ("t2", 0.4f);
	}
	void t2(){
		// t2 and t4 both load Environment1. Restart writes CR = 1 and Restart = 0, while Next
		// writes only Restart = 1. These values are the only difference between the two paths.
		PlayerPrefs.SetInt ("CR", 1);
		PlayerPrefs.SetInt ("Restart", 0);
		Application.LoadLevel ("Environment1");
	}
	public void NextButton(){
		admob.Admob.Instance ().showBannerRelative (admob.AdSize.Banner, admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");
		admob.Admob.Instance ().removeNativeBanner ("LC1");
		admob.Admob.Instance ().removeNativeBanner ("PAUSE");
		admob.Admob.Instance ().removeNativeBanner ("Go");
		AudioSource.PlayClipAtPoint (Click, transform.position);
		Invoke ("t4", 0.4f);
	}
	void t4(){
		PlayerPrefs.SetInt ("Restart", 1);
		Application.LoadLevel ("Environment1");
	}
	public void Rateus(){
		AudioSource.PlayClipAtPoint (Click, transform.position);
		// RS = 1 is stored only when the player chooses to rate. Later closes the same panel
		// without setting it.
		PlayerPrefs.SetInt ("RS", 1);
		Application.OpenURL ("https://play.google.com/store/apps/details?id=YOUR_PACKAGE_NAME");
		// Both Rateus and Later swap the rate panel back to the level-complete panel.
		RateUsPannel.SetActive (false);
		LevelCompletePannel.SetActive (true);
	}
	public void Later(){
		AudioSource.PlayClipAtPoint (Click, transform.position);
		RateUsPannel.SetActive (false);
		LevelCompletePannel.SetActive (true);
	}
	/// <summary>
	/// Continue and Cancel only play the click sound.
	/// </summary>
	public void Continue() {
		AudioSource.PlayClipAtPoint (Click, transform.position);
	}

	public void Cancel(){
		AudioSource.PlayClipAtPoint (Click, transform.position);
	}

}
