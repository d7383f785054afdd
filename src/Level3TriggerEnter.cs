/*
 * Ends the level when a collider tagged Domestic enters the trigger. Entry swaps Duck for the
 * blurred, animated Monkey scene and schedules T2 and T1. T2 reveals DummyDuck and WellPlayed. T1
 * clears the Monkey scene, shows ads and opens LevelComplete. The RS preference chooses between a
 * branch that adds RateUs and one whose ads are gated by LcAds. Start preloads an admob
 * interstitial and arms LcAds.
 */
using UnityEngine;

public class Level3TriggerEnter : MonoBehaviour
{

    public GameObject Monkey;
    public GameObject BPBlur;
    public GameObject DummyDuck;
    public GameObject Duck;
    public GameObject WellPlayed;
    public GameObject LevelComplete;
    public GameObject RateUs;
    /// <summary>
    /// True from Start. It is cleared by T1 when Unity Ads, Heyzap, AppLovin or StartApp shows, not
    /// when admob shows. Once false, the RS == 1 branch shows no ads.
    /// </summary>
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

        if (col.gameObject.tag == "Domestic")
        {

            GameTime.timestop = false;
            BPBlur.SetActive(true);
            Duck.SetActive(false);
            Monkey.SetActive(true);
            Monkey.GetComponent<Animator>().enabled = true;


            // T2 runs 3 s and T1 5 s after entry. A repeat Domestic entry queues another pair, the
            // only way T1 runs again.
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

        // GetInt returns 0 for an unset RS, so only a stored 1 takes the gated branch.
        if (PlayerPrefs.GetInt("RS") != 1)
        {
            admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.BOTTOM_LEFT, 0, "defaultBanner");
            admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280, 260), admob.AdPosition.TOP_LEFT, 0, "YOUR_ADMOB_NATIVE_AD_UNIT_ID", "LC1");
            // The first ready network wins, and else-if (true) makes StartApp the catch-all,
            // giving exactly one show call. Every branch except Unity Ads requests its next ad
            // after showing.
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
            // False only on a repeat T1. For example, if admob is not ready and AppLovin shows on
            // the first call, LcAds is cleared, so a later T1 with RS = 1 skips every ad and goes
            // straight to LevelComplete.
            if (LcAds)
            {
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
        }
        // Opens after either branch, even when the gate skipped all ads.
        LevelComplete.SetActive(true);

    }

}
