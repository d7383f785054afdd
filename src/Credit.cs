/*
 * A free-credit button adds 2 to PUR, tries an interstitial ad, and starts a two-minute cooldown
 * stored as a timestamp in PlayerPrefs key H; each frame TimeCheck compares the clock with H and
 * shows either a countdown or "Free" with spin re-enabled.
 */
using UnityEngine;
using admob;
using StartApp;

using UnityEngine.Advertisements;
using System;
using UnityEngine.UI;
using Heyzap;

public class Credit: MonoBehaviour {

public AudioClip Click;
	private bool showstartapp;
	public GameObject spin;
	public GameObject Timer;
	public Text RTime;
	void Start () {
		Admob.Instance ().loadInterstitial ();
	} 

	public void TwoStarButton ()
	{
		AudioSource.PlayClipAtPoint (Click, transform.position);

			if (Admob.Instance ().isInterstitialReady ()) {
				Admob.Instance ().showInterstitial ();
				Admob.Instance ().loadInterstitial ();
			} 
		else if (showstartapp)
						{
			StartAppWrapper.showAd ();
			StartAppWrapper.loadAd ();
			showstartapp = false;
						} 

		PlayerPrefs.SetInt ("PUR", PlayerPrefs.GetInt ("PUR") + 2);	
		
		AudioSource.PlayClipAtPoint(Click, transform.position);
		PlayerPrefs.SetInt ("CLICK2", 0);
		// The time is saved as text in the current culture's format and parsed back the same way
		// in TimeCheck.
		PlayerPrefs.SetString ("H", Convert.ToString (System.DateTime.Now));
		Timer.SetActive (true);
		spin.SetActive (false);
	}


	void Update () {
		TimeCheck();
	}
	public void TimeCheck()
	{
		if (PlayerPrefs.HasKey("H"))
			{
			DateTime pressed = Convert.ToDateTime(PlayerPrefs.GetString("H"));
			TimeSpan span = System.DateTime.Now.Subtract(pressed);
			
					if (span.TotalMinutes>2)
							{	
							spin.SetActive (true);
							PlayerPrefs.SetInt ("CLICK2", 1);
							RTime.text = "Free";
							}
			else
							{
							spin.SetActive (false);
							Timer.SetActive (true);
							// Counts down from 1:59: after 20 seconds it reads 1:39; seconds are
							// not zero-padded, so 50 seconds shows 1:9.
							RTime.text = (1-span.Minutes).ToString () + ":" + (59-span.Seconds).ToString ();
							}	

			}
	}
}
