/*
 * Ends the level when a collider tagged Mallard enters the trigger. OnTriggerEnter swaps Duck for
 * the blurred, animated Monkey scene and schedules T2 and T1 by name. T2 reveals DummyDuck and
 * WellPlayed. T1 then clears the Monkey scene, shows banner, native and interstitial ads, and
 * opens LevelComplete. A stored PlayerPrefs flag decides whether RateUs appears too. Start
 * preloads an admob interstitial so one can be ready when T1 checks.
 */
using UnityEngine;

public class Level1TriggerEnterComp : MonoBehaviour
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

        if (col.gameObject.tag == "Mallard")
        {

            GameTime.timestop = false;
            BPBlur.SetActive(true);
            Duck.SetActive(false);
            Monkey.SetActive(true);
            Monkey.GetComponent<Animator>().enabled = true;


            // T2 runs 3 s and T1 5 s after entry, so WellPlayed shows before the ads. The names
            // are strings, so renaming T1 or T2 silently stops them. Each further Mallard entry
            // schedules another pair.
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
        // GetInt returns 0 for a missing key, so a player with no RS value takes this branch and
        // sees RateUs. Only a stored 1 leads to the branch below.
        if (PlayerPrefs.GetInt("RS") != 1)
        {
            admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.BOTTOM_LEFT, 0, "defaultBanner");
            admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280, 260), admob.AdPosition.TOP_LEFT, 0, "YOUR_ADMOB_NATIVE_AD_UNIT_ID", "LC1");
            // The first network that reports ready is shown, and the closing else-if (true) makes
            // StartApp the catch-all, so each T1 call makes exactly one show call. Every branch
            // except Unity Ads requests its next ad right after showing.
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

            // Same banners and interstitial chain as above, but RateUs stays hidden.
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
        // Reached after either branch, so LevelComplete opens whichever network was chosen.
        LevelComplete.SetActive(true);

    }

}
