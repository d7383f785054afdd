/*
 * Shows a native banner on the loading screen. After three seconds, t2 swaps it for an
 * interstitial and reveals Close. After five seconds, t1 loads MainMenu.
 */
using UnityEngine;
using admob;
using StartApp;
using UnityEngine.Advertisements;

public class Loading : MonoBehaviour 
{

	public GameObject Close;
	bool showstartapp;
	void Start () 
	{


		Admob.Instance ().showNativeBannerRelative (new AdSize (280, 260), AdPosition.TOP_LEFT, 0, "YOUR_ADMOB_NATIVE_AD_UNIT_ID","LoadingAdd");



		showstartapp = true;

		Invoke ("t1", 5);
		// t2 fires before t1 even though it is scheduled second, because its delay is shorter.
		Invoke ("t2", 3);
	}

	void t1()
	{

		Application.LoadLevel ("MainMenu");	
	}

	void t2()
	{
		Admob.Instance ().removeNativeBanner ("LoadingAdd");
		if (Admob.Instance ().isInterstitialReady ()) 
		{
			Admob.Instance ().showInterstitial ();
			Admob.Instance ().loadInterstitial ();
		}
		else 
		{
			// showstartapp lets the fallback ad show at most once per instance of this component.
			if (showstartapp) {
				StartAppWrapper.showAd ();
				StartAppWrapper.loadAd ();
				showstartapp = false;
			}
		}
		Close.SetActive (true);

	}


}
