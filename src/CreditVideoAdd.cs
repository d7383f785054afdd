/*
 * A button tries AdMob, then Heyzap, then Unity Ads for a rewarded video, adding 5 to PUR only on
 * the first two paths, and starts a four-minute cooldown stored in PlayerPrefs key HE that
 * TimeCheck turns into a countdown or "Free" each frame.
 */
using UnityEngine;
using admob;
using StartApp;

using UnityEngine.Advertisements;
using System;
using UnityEngine.UI;
using Heyzap;

public class CreditVideoAdd: MonoBehaviour {

	public AudioClip Click;
	public GameObject spin;
	public GameObject Timer;
	public Text RTime;
	bool heyzaponce;

	void Start () {
		OnlyOnce2 = true;
		Admob.Instance ().loadRewardedVideo ("ca-app-pub-0000000000000000/0000000000");
		// The handler does nothing on onRewarded, so credit is added before the video shows rather
		// than when it is watched.
		Admob.Instance ().rewardedVideoEventHandler += onRewardedEvent;
	}

	bool OnlyOnce2;
	void onRewardedEvent(string eventName , string msg){
		if (eventName == AdmobEvent.onRewarded) {

		} 
	}

	public void FiveStarButton ()
	{
		AudioSource.PlayClipAtPoint (Click, transform.position);
		ViewVideoAd ();
		AudioSource.PlayClipAtPoint(Click, transform.position);
		PlayerPrefs.SetInt ("CLICKABLE5", 0);
		PlayerPrefs.SetString ("HE", Convert.ToString (System.DateTime.Now));
		Timer.SetActive (true);
		spin.SetActive (false);
	}

	public void ViewVideoAd()
		{	
		if (Admob.Instance ().isRewardedVideoReady ()) {
			PlayerPrefs.SetInt ("PUR", PlayerPrefs.GetInt ("PUR") + 5);
			Admob.Instance ().showRewardedVideo ();
			Admob.Instance ().loadRewardedVideo ("ca-app-pub-0000000000000000/0000000000");
		} else if (HZIncentivizedAd.isAvailable()){

			// The listener adds 5 PUR and shows the ad on the first "available" state only;
			// heyzaponce is only ever set true, so this object pays through Heyzap at most once.
			HZIncentivizedAd.AdDisplayListener listener = delegate(string state, string tag )
			{
				if (state.Equals("available") && !heyzaponce)
				{
					PlayerPrefs.SetInt ("PUR", PlayerPrefs.GetInt ("PUR")+5);
					HZIncentivizedAd.show();
					heyzaponce = true;
				}
			};
			HZIncentivizedAd.setDisplayListener(listener);
		} else {
			ShowAD ();
		}
		// Runs after every branch to request the next Heyzap ad.
		HZIncentivizedAd.fetch();
	  }

	public void ShowAD(string zone = "rewardedVideoZone" )
		{
		ShowOptions options = new ShowOptions ();
		options.resultCallback = AdCallbackhanler;
		Advertisement.Show (zone, options);
	  }

	/// <summary>
	/// No result adds PUR here; skipped and failed results are only logged.
	/// </summary>
	void AdCallbackhanler(ShowResult result)
	{
		switch (result)
		{		
			case ShowResult.Finished:
			     if(PlayerPrefs.GetInt("reward") == 1)
				   {
				  
				   }
			     break;
			
			case ShowResult.Skipped:
			     Debug.Log("Ad Skipped");	
			     break;
			
			case ShowResult.Failed:
			     Debug.Log("Ad failed");
			     break;
		}
	}

	void Update () {
		TimeCheck();
	}

	public void TimeCheck()
	{
		if (PlayerPrefs.HasKey("HE"))
			{
			DateTime pressed = Convert.ToDateTime(PlayerPrefs.GetString("HE"));
			TimeSpan span = System.DateTime.Now.Subtract(pressed);
			
					if (span.TotalMinutes>4)
							{	
							spin.SetActive (true);
							PlayerPrefs.SetInt ("CLICKABLE5", 1);
							RTime.text = "Free";
							}
			else
							{
							spin.SetActive (false);
							Timer.SetActive (true);
							// Counts down from 3:59, so after 1 minute 30 seconds it shows 2:29.
							RTime.text = (3-span.Minutes).ToString () + ":" + (59-span.Seconds).ToString ();
							}	

			}
	}


}
