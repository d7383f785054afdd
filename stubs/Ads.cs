// Stand-ins for the ad networks' SDKs (AdMob's admob plug-in, Heyzap, StartApp, AppLovin and Unity
// Ads). A plain model, the same for each: loading or fetching makes an ad ready, showing a ready ad
// logs "<network>: <kind> shown" and uses it up, showing one that is not ready does nothing.
// Banners log when shown and removed. No network is reached and no reward is granted here.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace UnityEngine
{
	internal static class Ads
	{
		internal static readonly HashSet<string> ready = new HashSet<string>();
		internal static readonly HashSet<string> natives = new HashSet<string>();

		internal static void Reset()
		{
			ready.Clear();
			natives.Clear();
			admob.Admob.instance = null;
			Heyzap.HZIncentivizedAd.listener = null;
		}

		internal static void Load(string ad) => ready.Add(ad);

		internal static bool Show(string ad)
		{
			if (!ready.Remove(ad))
				return false;
			Debug.Log(ad + " shown");
			return true;
		}
	}
}

namespace admob
{
	public class AdSize
	{
		public AdSize(int width, int height)
		{
		}

		public static readonly AdSize Banner = new AdSize(320, 50);
	}

	public static class AdPosition
	{
		public const int TOP_LEFT = 1, TOP_RIGHT = 3, BOTTOM_LEFT = 6, BOTTOM_RIGHT = 8;
	}

	public static class AdmobEvent
	{
		public const string onRewarded = "onRewarded";
	}

	public delegate void AdmobEventHandler(string eventName, string msg);

	public class Admob
	{
		internal static Admob instance;
		public event AdmobEventHandler rewardedVideoEventHandler;

		public static Admob Instance() => instance ??= new Admob();

		public void initAdmob(string bannerId, string interstitialId)
		{
		}

		public void showBannerRelative(AdSize size, int position, int marginY, string instanceName) => Debug.Log("AdMob: banner " + instanceName + " shown");

		public void showNativeBannerRelative(AdSize size, int position, int marginY, string unitId, string instanceName)
		{
			Ads.natives.Add(instanceName);
			Debug.Log("AdMob: native banner " + instanceName + " shown");
		}

		public void removeNativeBanner(string instanceName)
		{
			if (Ads.natives.Remove(instanceName))
				Debug.Log("AdMob: native banner " + instanceName + " removed");
		}

		public void loadInterstitial() => Ads.Load("AdMob: interstitial");

		public bool isInterstitialReady() => Ads.ready.Contains("AdMob: interstitial");

		public void showInterstitial() => Ads.Show("AdMob: interstitial");

		public void loadRewardedVideo(string unitId) => Ads.Load("AdMob: rewarded video");

		public bool isRewardedVideoReady() => Ads.ready.Contains("AdMob: rewarded video");

		public void showRewardedVideo()
		{
			if (Ads.Show("AdMob: rewarded video"))
				rewardedVideoEventHandler?.Invoke(AdmobEvent.onRewarded, "");
		}
	}
}

namespace Heyzap
{
	public static class HeyzapAds
	{
		public const int FLAG_NO_OPTIONS = 0;

		public static void Start(string publisherId, int options)
		{
		}
	}

	public static class HZInterstitialAd
	{
		public static void Fetch() => Ads.Load("Heyzap: interstitial");

		public static bool IsAvailable() => Ads.ready.Contains("Heyzap: interstitial");

		public static void Show() => Ads.Show("Heyzap: interstitial");
	}

	public static class HZIncentivizedAd
	{
		public delegate void AdDisplayListener(string state, string tag);

		internal static AdDisplayListener listener;

		/// <summary>Makes the ad ready and tells the listener it is available.</summary>
		public static void fetch()
		{
			Ads.Load("Heyzap: incentivized");
			listener?.Invoke("available", "");
		}

		public static bool isAvailable() => Ads.ready.Contains("Heyzap: incentivized");

		public static void show() => Ads.Show("Heyzap: incentivized");

		public static void setDisplayListener(AdDisplayListener displayListener) => listener = displayListener;
	}
}

namespace StartApp
{
	public static class StartAppWrapper
	{
		public static void init()
		{
		}

		public static void loadAd() => Ads.Load("StartApp: interstitial");

		public static void showAd() => Ads.Show("StartApp: interstitial");

		public static void showSplash() => Debug.Log("StartApp: splash shown");
	}
}

public static class AppLovin
{
	public static void SetSdkKey(string key)
	{
	}

	public static void InitializeSdk()
	{
	}

	public static void PreloadInterstitial() => Ads.Load("AppLovin: interstitial");

	public static bool HasPreloadedInterstitial() => Ads.ready.Contains("AppLovin: interstitial");

	public static void ShowInterstitial() => Ads.Show("AppLovin: interstitial");
}

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		/// <summary>
		/// The game id is ignored and a video is made ready at once. In Unity Ads readiness comes
		/// only after the SDK has fetched an ad.
		/// </summary>
		public static void Initialize(string gameId) => Ads.Load("Unity Ads: video");

		public static bool IsReady() => Ads.ready.Contains("Unity Ads: video");

		public static void Show() => Ads.Show("Unity Ads: video");

		public static void Show(string zoneId, ShowOptions options)
		{
			// Only Finished is ever reported, and only when a video was ready. Unity Ads can also
			// report Skipped or Failed.
			if (Ads.Show("Unity Ads: video"))
				options?.resultCallback?.Invoke(ShowResult.Finished);
		}
	}
}
