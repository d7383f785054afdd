/*
 * Ends the level when a collider tagged Bellied enters the trigger. Entry swaps Duck for the
 * blurred, animated Monkey scene and schedules T2 and T1. T2 reveals DummyDuck and WellPlayed. T1
 * clears the Monkey scene, shows banner, native and interstitial ads, and opens LevelComplete. The
 * RS preference decides whether RateUs also shows. Start preloads an admob interstitial so it may
 * be ready when T1 checks.
 */
using UnityEngine;

public class Level2TriggerEnter : MonoBehaviour
{

    public GameObject Monkey;
    public GameObject BPBlur;
    public GameObject DummyDuck;
    public GameObject Duck;
    public GameObject WellPlayed;
    public GameObject LevelComplete;
    public GameObject RateUs;
    bool LcAds;


    // Use this for initialization
    void Start()
    {

        admob.Admob.Instance().loadInterstitial();
        LcAds = true;
    }
    // Update is called once per frame
    void Update()
    {

    }
    void OnTriggerEnter(Collider col)
    {

        if (col.gameObject.tag == "Bellied")
        {

            GameTime.timestop = false;
            BPBlur.SetActive(true);
            Duck.SetActive(false);
            Monkey.SetActive(true);
            Monkey.GetComponent<Animator>().enabled = true;


            // T1 runs 5 s and T2 3 s after entry, so WellPlayed precedes the ads. Invoke looks the
            // methods up by name, and each repeat Bellied entry schedules another pair.
            Invoke("T1", 5);
            Invoke("T2", 3);

        }
    }
    void T2()
    {
        DummyDuck.SetActive(true);
        WellPlayed.SetActive(true);
    }

    void T1()
    {
        Monkey.SetActive(false);
        BPBlur.SetActive(false);

        // GetInt yields 0 for a missing RS key, so unset players get RateUs; only a stored 1 takes
        // the else branch.
        if (PlayerPrefs.GetInt("RS") != 1)
        {
            admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.BOTTOM_LEFT, 0, "defaultBanner");
            admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280, 260), admob.AdPosition.TOP_LEFT, 0, "YOUR_ADMOB_NATIVE_AD_UNIT_ID", "LC1");
            // The first network reporting ready is shown, and else-if (true) makes StartApp the
            // fallback, so one show call happens per T1. Every branch but Unity Ads requests a
            // fresh ad after showing.
            if (admob.Admob.Instance().isInterstitialReady())
            {

                admob.Admob.Instance().showInterstitial();
                admob.Admob.Instance().loadInterstitial();

            }
            else if (UnityEngine.Advertisements.Advertisement.IsReady())
            {

                UnityEngine.Advertisements.Advertisement.Show();
                LcAds = false;

            }
            else if (Heyzap.HZInterstitialAd.IsAvailable())
            {

                Heyzap.HZInterstitialAd.Show();
                Heyzap.HZInterstitialAd.Fetch();
                LcAds = false;

            }
            else if (AppLovin.HasPreloadedInterstitial())
            {

                AppLovin.ShowInterstitial();
                AppLovin.PreloadInterstitial();
                LcAds = false;

            }
            else if (true)
            {

                StartApp.StartAppWrapper.showAd();
                StartApp.StartAppWrapper.loadAd();
                LcAds = false;
            }
            RateUs.SetActive(true);
        }


        else

        {

            // Same ad calls as above, without RateUs.
            admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.BOTTOM_LEFT, 0, "defaultBanner");
            admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280, 260), admob.AdPosition.TOP_LEFT, 0, "YOUR_ADMOB_NATIVE_AD_UNIT_ID", "LC1");
            if (admob.Admob.Instance().isInterstitialReady())
            {

                admob.Admob.Instance().showInterstitial();
                admob.Admob.Instance().loadInterstitial();

            }
            else if (UnityEngine.Advertisements.Advertisement.IsReady())
            {

                UnityEngine.Advertisements.Advertisement.Show();
                LcAds = false;

            }
            else if (Heyzap.HZInterstitialAd.IsAvailable())
            {

                Heyzap.HZInterstitialAd.Show();
                Heyzap.HZInterstitialAd.Fetch();
                LcAds = false;

            }
            else if (AppLovin.HasPreloadedInterstitial())
            {

                AppLovin.ShowInterstitial();
                AppLovin.PreloadInterstitial();
                LcAds = false;

            }
            else if (true)
            {

                StartApp.StartAppWrapper.showAd();
                StartApp.StartAppWrapper.loadAd();
                LcAds = false;
            }

        }
        // Opens after either branch, whichever network was picked.
        LevelComplete.SetActive(true);

    }
}
