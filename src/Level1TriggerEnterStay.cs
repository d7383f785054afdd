/*
 * Ends the level when a collider tagged Mallard enters the trigger. Entry swaps Duck for the
 * blurred, animated Monkey scene and schedules T2 and T1. T2 reveals DummyDuck and WellPlayed. T1
 * clears the Monkey scene, shows ads and opens LevelComplete. The RS preference picks between a
 * branch that also shows RateUs and a branch whose ads depend on LcAds. Start preloads an admob
 * interstitial and arms LcAds.
 */
using UnityEngine;

public class Level1TriggerEnterStay : MonoBehaviour
{

    public GameObject Monkey;
    public GameObject BPBlur;
    public GameObject DummyDuck;
    public GameObject Duck;
    public GameObject WellPlayed;
    public GameObject LevelComplete;
    public GameObject RateUs;

    /// <summary>
    /// True from Start. T1 clears it when Unity Ads, Heyzap, AppLovin or StartApp shows, never when
    /// admob shows. Once false, the RS == 1 branch skips all ads.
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

        if (col.gameObject.tag == "Mallard")
        {

            GameTime.timestop = false;
            BPBlur.SetActive(true);
            Duck.SetActive(false);
            Monkey.SetActive(true);
            Monkey.GetComponent<Animator>().enabled = true;


            // T2 fires 5 s and T1 8 s after entry. Each further Mallard entry queues another pair,
            // which is the only way T1 runs more than once here.
            Invoke("T1", 8);
            Invoke("T2", 5);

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

        // GetInt returns 0 when RS was never stored, so only a stored 1 reaches the else branch.
        if (PlayerPrefs.GetInt("RS") != 1)
        {
            admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.BOTTOM_LEFT, 0, "defaultBanner");
            admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280, 260), admob.AdPosition.TOP_LEFT, 0, "YOUR_ADMOB_NATIVE_AD_UNIT_ID", "LC1");
            // The first ready network wins, and else-if (true) makes StartApp the catch-all, so
            // exactly one show call happens. All branches except Unity Ads request their next ad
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

            // Can only be false on a repeat T1. For example, the first T1 with RS = 1 finds admob
            // not ready but Heyzap available, shows it and clears LcAds. The next T1 then skips
            // every ad and just opens LevelComplete.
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
        // Runs after either branch, even when the LcAds gate skipped all ads.
        LevelComplete.SetActive(true);

    }

}
