/*
 * Drives the main menu. Start initialises every ad network and preloads interstitials. Most
 * buttons play the click sound, show Close as a cover and load a scene two seconds later through
 * Invoke. Exit shows a native banner, at most one interstitial per OnlyOnce reset, and then the
 * exit panel; No hides the panel again and Yes quits. Update toggles the FreePoints offer from the
 * saved C flag, and Claim sets that flag and adds 25 to PUR.
 */
using UnityEngine;
using admob;
using StartApp;
using Heyzap;
using UnityEngine.Advertisements;

public class MainMenuCode : MonoBehaviour 
{
	public GameObject ExitPannel, FreePoints, Close, Open;
	public AudioClip Click;
	bool OnlyOnce;
	
	void Start () 
	{

		Admob.Instance ().initAdmob ("YOUR_ADMOB_BANNER_AD_UNIT_ID", "YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID");

		Admob.Instance ().showBannerRelative (AdSize.Banner, AdPosition.BOTTOM_LEFT, 0, "defaultBanner");

		Admob.Instance ().loadInterstitial ();
		OnlyOnce = true;

		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");


		HeyzapAds.Start ("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
		HZInterstitialAd.Fetch ();
		StartAppWrapper.init ();
		StartAppWrapper.loadAd ();
		StartAppWrapper.showSplash ();

		AppLovin.SetSdkKey ("YOUR_APPLOVIN_SDK_KEY");
		AppLovin.InitializeSdk();
		AppLovin.PreloadInterstitial();
	}


	public void Play()
	{
		AudioSource.PlayClipAtPoint (Click, transform.position);
		// Play resets the bow choice so that only Bow1 holds 1 before a new game.
		PlayerPrefs.SetInt ("Bow1", 1);
		PlayerPrefs.SetInt ("Bow2", 0);
		PlayerPrefs.SetInt ("Bow3", 0);
		PlayerPrefs.SetInt ("Bow4", 0);
		PlayerPrefs.SetInt ("Bow5", 0);

		// Restart.Awake in the loaded scene reads this value and opens its level panel when it
		// equals 1.
		PlayerPrefs.SetInt ("Restart", 1);
		Close.SetActive (true);
		Open.SetActive (false);
		Invoke ("t1", 2);

	}

	void t1()
	{
	
		Application.LoadLevel ("Environment1");	
	}

	public void RateUs()
	{
		AudioSource.PlayClipAtPoint (Click, transform.position);
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.archerygame");
	}

	public void MoreUs()
	{
		AudioSource.PlayClipAtPoint (Click, transform.position);
	}

	public void Shop()
	{
		AudioSource.PlayClipAtPoint (Click, transform.position);
		Close.SetActive (true);
		Invoke ("t2", 2);
	}

	void t2()
	{
		Application.LoadLevel ("Shop");	
	}

	public void Help()
	{
		Admob.Instance ().showBannerRelative (AdSize.Banner, AdPosition.TOP_LEFT, 0, "defaultBanner");
		AudioSource.PlayClipAtPoint (Click, transform.position);
		Close.SetActive (true);
		Invoke ("t3", 2);
	}

	void t3()
	{
		Application.LoadLevel ("Help");		
	}

	public void Share()
	{
		AudioSource.PlayClipAtPoint (Click, transform.position);

	}

	public void FreeMode()
	{
		AudioSource.PlayClipAtPoint (Click, transform.position);
		Admob.Instance ().showBannerRelative (AdSize.Banner, AdPosition.BOTTOM_RIGHT, 0, "defaultBanner");

		Close.SetActive (true);
		Invoke ("t6", 2);
	}

	void t6()
	{

		Application.LoadLevel ("FreeMode");	
	}


	public void Exit()
	{
		AudioSource.PlayClipAtPoint (Click, transform.position);

		Admob.Instance ().showNativeBannerRelative (new AdSize (280, 260), AdPosition.TOP_LEFT, 0, "YOUR_ADMOB_NATIVE_AD_UNIT_ID","Go");

		// If no Heyzap interstitial is ready, StartApp is used instead. Either way the flag is
		// cleared, so later Exit presses show no interstitial until Start runs again.
		if (OnlyOnce) {
			if (HZInterstitialAd.IsAvailable ()) {
				HZInterstitialAd.Show ();
				HZInterstitialAd.Fetch ();
				OnlyOnce = false;


			} else {
				
				StartAppWrapper.showAd ();
				StartAppWrapper.loadAd ();
				OnlyOnce = false;
			}			
		}
		Close.SetActive (true);
		// t5 and t4 share the same two-second delay, so Close and Open hide as the exit panel
		// appears.
		Invoke ("t5", 2);
		Invoke ("t4", 2);
	}

	void t5()
	{
		Close.SetActive (false);
		Open.SetActive (false);
	}

	void t4()
	{
		ExitPannel.SetActive (true);
	}

	public void Yes()
	{
		AudioSource.PlayClipAtPoint (Click, transform.position);
		Application.Quit ();
	}

	public void No()
	{
		AudioSource.PlayClipAtPoint (Click, transform.position);
		// This removes the native banner that Exit created under the same name, Go.
		Admob.Instance ().removeNativeBanner ("Go");
		Open.SetActive (true);
		ExitPannel.SetActive (false);
	}

	void Update () 
	{
		// Any value other than 1 shows the offer, including the 0 returned when C was never saved.
		if (PlayerPrefs.GetInt ("C") != 1)
		{
			FreePoints.SetActive (true);
		} else {
			FreePoints.SetActive (false);
		}
	
	}

	public void Claim()
	{
		AudioSource.PlayClipAtPoint (Click, transform.position);
		PlayerPrefs.SetInt ("C", 1);
		FreePoints.SetActive (false);
		// For example, a PUR of 40 becomes 65, and a missing PUR reads as 0 and becomes 25.
		PlayerPrefs.SetInt ("PUR", PlayerPrefs.GetInt ("PUR") + 25);
	}
}
