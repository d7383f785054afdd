/*
 * Runs the level-select screen. Start shows ad banners and resets the saved Level to 0. Each
 * public LevelN button handler starts a timed sequence: it shows LoadingPannel, tries an
 * interstitial ad two seconds in, and four seconds in calls the matching LeN, which reveals that
 * level's objects and saves its number. The numbered fields come in parallel sets of twenty, so
 * LN, LpN, BN and TN all belong to level N and only LeN touches them. Back leaves the screen by
 * showing ClosePannel and loading the Loading scene two seconds later. Every delay goes through
 * Invoke with the method name as a string, so renaming one of these private methods breaks that
 * call at run time with no compile error.
 */
using admob;
using UnityEngine;
using UnityEngine.UI;

public class LevelSelectionCode : MonoBehaviour {

    /// <summary>
    /// Every LevelN press shows it, and the matching LeN hides it four seconds later, so it covers
    /// the screen while the ad step runs.
    /// </summary>
    public GameObject LoadingPannel;
    /// <summary>
    /// Only Back turns this on, as the screen is left, and nothing in this class turns it off
    /// again.
    /// </summary>
    public GameObject ClosePannel;
    /// <summary>
    /// Start hides it and whichever LeN runs turns it back on, so it is visible only once a level
    /// has been opened.
    /// </summary>
    public GameObject Pannels;
    /// <summary>
    /// Open1 hides it two seconds after Start, and only Level1 shows it again.
    /// </summary>
    public GameObject Open;
    /// <summary>
    /// Only Close1 turns this on, and only Level1 schedules Close1.
    /// </summary>
    public GameObject Close;
    /// <summary>
    /// Each LN (N from 1 to 20) is activated by LeN as the last step of opening level N.
    /// </summary>
    public GameObject L1;
    public GameObject L2;
    public GameObject L3;
    public GameObject L4;
    public GameObject L5;
    public GameObject L6;
    public GameObject L7;
    public GameObject L8;
    public GameObject L9;
    public GameObject L10;
    public GameObject L11;
    public GameObject L12;
    public GameObject L13;
    public GameObject L14;
    public GameObject L15;
    public GameObject L16;
    public GameObject L17;
    public GameObject L18;
    public GameObject L19;
    public GameObject L20;
    /// <summary>
    /// Each LpN is activated by LeN together with LN, just before the loading cover is removed.
    /// </summary>
    public GameObject Lp1;
    public GameObject Lp2;
    public GameObject Lp3;
    public GameObject Lp4;
    public GameObject Lp5;
    public GameObject Lp6;
    public GameObject Lp7;
    public GameObject Lp8;
    public GameObject Lp9;
    public GameObject Lp10;
    public GameObject Lp11;
    public GameObject Lp12;
    public GameObject Lp13;
    public GameObject Lp14;
    public GameObject Lp15;
    public GameObject Lp16;
    public GameObject Lp17;
    public GameObject Lp18;
    public GameObject Lp19;
    public GameObject Lp20;
    /// <summary>
    /// LeN deactivates BN and TN when level N opens; no other level's method touches any of the
    /// four numbered sets for N.
    /// </summary>
    public GameObject B1;
    public GameObject B2;
    public GameObject B3;
    public GameObject B4;
    public GameObject B5;
    public GameObject B6;
    public GameObject B7;
    public GameObject B8;
    public GameObject B9;
    public GameObject B10;
    public GameObject B11;
    public GameObject B12;
    public GameObject B13;
    public GameObject B14;
    public GameObject B15;
    public GameObject B16;
    public GameObject B17;
    public GameObject B18;
    public GameObject B19;
    public GameObject B20;
    public GameObject T1;
    public GameObject T2;
    public GameObject T3;
    public GameObject T4;
    public GameObject T5;
    public GameObject T6;
    public GameObject T7;
    public GameObject T8;
    public GameObject T9;
    public GameObject T10;
    public GameObject T11;
    public GameObject T12;
    public GameObject T13;
    public GameObject T14;
    public GameObject T15;
    public GameObject T16;
    public GameObject T17;
    public GameObject T18;
    public GameObject T19;
    public GameObject T20;
    /// <summary>
    /// Each LevelN press hides it at once, before any delay starts.
    /// </summary>
    public GameObject Pannel;
    /// <summary>
    /// Each LevelN or Back press plays it once at this object's position through PlayClipAtPoint,
    /// which creates its own temporary source, so this object needs no AudioSource component.
    /// </summary>
    public AudioClip Click;

    public static bool OnlyOnce1;


    bool showstartapp;

    // Use this for initialization
    void Start()
    {

        // Requested first, so the interstitial has the longest possible time to load before the
        // earliest Add call, which comes two seconds after a level press.
        Admob.Instance().loadInterstitial();
        // Open stays visible for two seconds after the scene starts, and then Open1 hides it.
        Invoke("Open1", 2f);
        // Pannels stays hidden until a level is chosen and its LeN runs.
        Pannels.SetActive(false);
        // While choosing, defaultBanner sits at top right; each LevelN press shows it at bottom
        // left, and LeN shows it at bottom right.
        Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.TOP_RIGHT, 0, "defaultBanner");
        // LevelN, Add and Back all pass the LS tag to removeNativeBanner to take this native
        // banner down.
        Admob.Instance().showNativeBannerRelative(new AdSize(280, 132), AdPosition.TOP_LEFT, 0, "ca-app-pub-0000000000000000/0000000000", "LS");
        // Resets the saved Level on each entry to this scene, so a value left from an earlier
        // visit does not carry over. For example, entering and then pressing Level5 leaves Level
        // at 0 for four seconds, after which Le5 sets it to 5.
        PlayerPrefs.SetInt("Level", 0);


    }

    /// <summary>
    /// Start schedules this two seconds in; nothing schedules it again, so once Level1 turns Open
    /// back on, it stays shown.
    /// </summary>
    void Open1()
    {
        Open.SetActive(false);
    }
    /// <summary>
    /// Final step of a Level1 press, run by Invoke four seconds after it. It shows the gameplay
    /// panels, swaps B1 and T1 for Lp1 and L1, removes the loading cover and saves 1 as Level.
    /// Every LeN does the same with its own N, so adding a level needs a new field in each of the
    /// four numbered sets, a new LeN, and a new LevelN that names it in Invoke.
    /// </summary>
    void Le1()
    {

        Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.BOTTOM_RIGHT, 0, "defaultBanner");
        Pannels.SetActive(true);
        B1.SetActive(false);
        T1.SetActive(false);
        Lp1.SetActive(true);
        // Hiding the cover and showing L1 happen in this one call, so no rendered frame shows both
        // at once.
        LoadingPannel.SetActive(false);
        // Written before L1 is activated, so code on L1 that runs when it wakes and reads Level
        // already sees 1.
        PlayerPrefs.SetInt("Level", 1);
        L1.SetActive(true);
    }

    /// <summary>
    /// Runs four seconds after Level2, saves Level as 2 and opens L2 with Lp2, hiding B2 and T2; as
    /// in Le1, Level is written before L2 wakes.
    /// </summary>
    void Le2()
    {
        Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.BOTTOM_RIGHT, 0, "defaultBanner");
        Pannels.SetActive(true);
        B2.SetActive(false);
        T2.SetActive(false);
        Lp2.SetActive(true);
        LoadingPannel.SetActive(false);
        PlayerPrefs.SetInt("Level", 2);
        L2.SetActive(true);

    }

    void Le3()
    {
        Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.BOTTOM_RIGHT, 0, "defaultBanner");
        Pannels.SetActive(true);
        B3.SetActive(false);
        T3.SetActive(false);
        Lp3.SetActive(true);
        LoadingPannel.SetActive(false);
        PlayerPrefs.SetInt("Level", 3);
        L3.SetActive(true);

    }

    void Le4()
    {
        Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.BOTTOM_RIGHT, 0, "defaultBanner");
        Pannels.SetActive(true);
        B4.SetActive(false);
        T4.SetActive(false);
        Lp4.SetActive(true);
        LoadingPannel.SetActive(false);
        PlayerPrefs.SetInt("Level", 4);
        L4.SetActive(true);

    }

    void Le5()
    {
        Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.BOTTOM_RIGHT, 0, "defaultBanner");
        Pannels.SetActive(true);
        B5.SetActive(false);
        T5.SetActive(false);
        Lp5.SetActive(true);
        LoadingPannel.SetActive(false);
        PlayerPrefs.SetInt("Level", 5);
        L5.SetActive(true);

    }

    void Le6()
    {
        Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.BOTTOM_RIGHT, 0, "defaultBanner");
        Pannels.SetActive(true);
        B6.SetActive(false);
        T6.SetActive(false);
        Lp6.SetActive(true);
        LoadingPannel.SetActive(false);
        PlayerPrefs.SetInt("Level", 6);
        L6.SetActive(true);

    }

    void Le7()
    {
        Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.BOTTOM_RIGHT, 0, "defaultBanner");
        Pannels.SetActive(true);
        B7.SetActive(false);
        T7.SetActive(false);
        Lp7.SetActive(true);
        LoadingPannel.SetActive(false);
        PlayerPrefs.SetInt("Level", 7);
        L7.SetActive(true);

    }

    void Le8()
    {
        Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.BOTTOM_RIGHT, 0, "defaultBanner");
        Pannels.SetActive(true);
        B8.SetActive(false);
        T8.SetActive(false);
        Lp8.SetActive(true);
        LoadingPannel.SetActive(false);
        PlayerPrefs.SetInt("Level", 8);
        L8.SetActive(true);

    }


    void Le9()
    {
        Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.BOTTOM_RIGHT, 0, "defaultBanner");
        Pannels.SetActive(true);
        B9.SetActive(false);
        T9.SetActive(false);
        Lp9.SetActive(true);
        LoadingPannel.SetActive(false);
        PlayerPrefs.SetInt("Level", 9);
        L9.SetActive(true);

    }

    void Le10()
    {
        Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.BOTTOM_RIGHT, 0, "defaultBanner");
        Pannels.SetActive(true);
        B10.SetActive(false);
        T10.SetActive(false);
        Lp10.SetActive(true);
        LoadingPannel.SetActive(false);
        PlayerPrefs.SetInt("Level", 10);
        L10.SetActive(true);

    }

    void Le11()
    {
        Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.BOTTOM_RIGHT, 0, "defaultBanner");
        Pannels.SetActive(true);
        B11.SetActive(false);
        T11.SetActive(false);
        Lp11.SetActive(true);
        LoadingPannel.SetActive(false);

        PlayerPrefs.SetInt("Level", 11);
        L11.SetActive(true);

    }

    void Le12()
    {
        Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.BOTTOM_RIGHT, 0, "defaultBanner");
        Pannels.SetActive(true);
        B12.SetActive(false);
        T12.SetActive(false);
        Lp12.SetActive(true);
        LoadingPannel.SetActive(false);

        PlayerPrefs.SetInt("Level", 12);
        L12.SetActive(true);

    }

    void Le13()
    {
        Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.BOTTOM_RIGHT, 0, "defaultBanner");
        Pannels.SetActive(true);
        B13.SetActive(false);
        T13.SetActive(false);
        Lp13.SetActive(true);
        LoadingPannel.SetActive(false);

        PlayerPrefs.SetInt("Level", 13);
        L13.SetActive(true);

    }


    void Le14()
    {
        Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.BOTTOM_RIGHT, 0, "defaultBanner");
        Pannels.SetActive(true);
        B14.SetActive(false);
        T14.SetActive(false);
        Lp14.SetActive(true);
        LoadingPannel.SetActive(false);

        PlayerPrefs.SetInt("Level", 14);
        L14.SetActive(true);

    }

    void Le15()
    {
        Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.BOTTOM_RIGHT, 0, "defaultBanner");
        Pannels.SetActive(true);
        B15.SetActive(false);
        T15.SetActive(false);
        Lp15.SetActive(true);
        LoadingPannel.SetActive(false);

        PlayerPrefs.SetInt("Level", 15);
        L15.SetActive(true);

    }

    void Le16()
    {
        Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.BOTTOM_RIGHT, 0, "defaultBanner");
        Pannels.SetActive(true);
        B16.SetActive(false);
        T16.SetActive(false);
        Lp16.SetActive(true);
        LoadingPannel.SetActive(false);

        PlayerPrefs.SetInt("Level", 16);
        L16.SetActive(true);

    }

    void Le17()
    {
        Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.BOTTOM_RIGHT, 0, "defaultBanner");
        Pannels.SetActive(true);
        B17.SetActive(false);
        T17.SetActive(false);
        Lp17.SetActive(true);
        LoadingPannel.SetActive(false);

        PlayerPrefs.SetInt("Level", 17);
        L17.SetActive(true);

    }
    void Le18()
    {
        Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.BOTTOM_RIGHT, 0, "defaultBanner");
        Pannels.SetActive(true);
        B18.SetActive(false);
        T18.SetActive(false);
        Lp18.SetActive(true);
        LoadingPannel.SetActive(false);

        PlayerPrefs.SetInt("Level", 18);
        L18.SetActive(true);

    }


    void Le19()
    {
        Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.BOTTOM_RIGHT, 0, "defaultBanner");
        Pannels.SetActive(true);
        B19.SetActive(false);
        T19.SetActive(false);
        Lp19.SetActive(true);
        LoadingPannel.SetActive(false);

        PlayerPrefs.SetInt("Level", 19);
        L19.SetActive(true);

    }

    /// <summary>
    /// The last of the twenty: it saves Level as 20, so Level ranges from 0 (set in Start) to 20.
    /// </summary>
    void Le20()
    {
        Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.BOTTOM_RIGHT, 0, "defaultBanner");
        Pannels.SetActive(true);
        B20.SetActive(false);
        T20.SetActive(false);
        Lp20.SetActive(true);
        LoadingPannel.SetActive(false);
        PlayerPrefs.SetInt("Level", 20);
        L20.SetActive(true);

    }



    /// <summary>
    /// Invoked only from Level1, two seconds after the press and at the same moment as Add; nothing
    /// in this class hides Close again.
    /// </summary>
    void Close1()
    {
        Close.SetActive(true);
    }

    /// <summary>
    /// Button handler for level 1, and the only LevelN that also shows Open at once and Close two
    /// seconds later; Levels 2 to 20 do neither. Timeline after a press: at 0 seconds the loading
    /// cover appears and Pannel hides, at 2 Add tries an ad, at 4 Le1 opens the level. Each press
    /// schedules its own Invokes without cancelling earlier ones, so pressing twice runs Add and
    /// Le1 twice.
    /// </summary>
    public void Level1()
    {
        Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.BOTTOM_LEFT, 0, "defaultBanner");
        Admob.Instance().removeNativeBanner("LS");
        AudioSource.PlayClipAtPoint(Click, transform.position);
        Open.SetActive(true);
        LoadingPannel.SetActive(true);
        // Add at 2 seconds always comes before Le1 at 4 seconds, so any ad shown falls inside the
        // loading period.
        Invoke("Add", 2f);
        Invoke("Le1", 4f);
        Invoke("Close1", 2f);
        Pannel.SetActive(false);
    }

    /// <summary>
    /// Same timeline as Level1, with Add at 2 seconds and Le2 at 4, but it leaves Open and Close
    /// untouched.
    /// </summary>
    public void Level2()
    {
        Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.BOTTOM_LEFT, 0, "defaultBanner");
        Admob.Instance().removeNativeBanner("LS");
        AudioSource.PlayClipAtPoint(Click, transform.position);
        LoadingPannel.SetActive(true);
        Invoke("Add", 2f);
        Invoke("Le2", 4f);
        Pannel.SetActive(false);

    }

    /// <summary>
    /// Removes the native banner before showing the bottom banner, the reverse of the order in the
    /// other LevelN methods; the same two calls are made.
    /// </summary>
    public void Level3()
    {
        Admob.Instance().removeNativeBanner("LS");
        Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.BOTTOM_LEFT, 0, "defaultBanner");
        AudioSource.PlayClipAtPoint(Click, transform.position);
        LoadingPannel.SetActive(true);
        Invoke("Add", 2f);
        Invoke("Le3", 4f);
        Pannel.SetActive(false);

    }

    public void Level4()
    {
        Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.BOTTOM_LEFT, 0, "defaultBanner");
        Admob.Instance().removeNativeBanner("LS");
        AudioSource.PlayClipAtPoint(Click, transform.position);
        LoadingPannel.SetActive(true);
        Invoke("Add", 2f);
        Invoke("Le4", 4f);
        Pannel.SetActive(false);

    }

    public void Level5()
    {
        Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.BOTTOM_LEFT, 0, "defaultBanner");
        Admob.Instance().removeNativeBanner("LS");
        AudioSource.PlayClipAtPoint(Click, transform.position);
        LoadingPannel.SetActive(true);
        Invoke("Add", 2f);
        Invoke("Le5", 4f);
        Pannel.SetActive(false);

    }

    public void Level6()
    {
        Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.BOTTOM_LEFT, 0, "defaultBanner");
        Admob.Instance().removeNativeBanner("LS");
        AudioSource.PlayClipAtPoint(Click, transform.position);
        LoadingPannel.SetActive(true);
        Invoke("Add", 2f);
        Invoke("Le6", 4f);
        Pannel.SetActive(false);

    }

    public void Level7()
    {
        Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.BOTTOM_LEFT, 0, "defaultBanner");
        Admob.Instance().removeNativeBanner("LS");
        AudioSource.PlayClipAtPoint(Click, transform.position);
        LoadingPannel.SetActive(true);
        Invoke("Add", 2f);
        Invoke("Le7", 4f);
        Pannel.SetActive(false);

    }

    public void Level8()
    {
        Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.BOTTOM_LEFT, 0, "defaultBanner");
        Admob.Instance().removeNativeBanner("LS");
        AudioSource.PlayClipAtPoint(Click, transform.position);
        LoadingPannel.SetActive(true);
        Invoke("Add", 2f);
        Invoke("Le8", 4f);
        Pannel.SetActive(false);

    }

    public void Level9()
    {
        Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.BOTTOM_LEFT, 0, "defaultBanner");
        Admob.Instance().removeNativeBanner("LS");
        AudioSource.PlayClipAtPoint(Click, transform.position);
        LoadingPannel.SetActive(true);
        Invoke("Add", 2f);
        Invoke("Le9", 4f);
        Pannel.SetActive(false);

    }

    public void Level10()
    {
        Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.BOTTOM_LEFT, 0, "defaultBanner");
        Admob.Instance().removeNativeBanner("LS");
        AudioSource.PlayClipAtPoint(Click, transform.position);
        LoadingPannel.SetActive(true);
        Invoke("Add", 2f);
        Invoke("Le10", 4f);
        Pannel.SetActive(false);

    }

    public void Level11()
    {
        Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.BOTTOM_LEFT, 0, "defaultBanner");
        Admob.Instance().removeNativeBanner("LS");
        AudioSource.PlayClipAtPoint(Click, transform.position);
        LoadingPannel.SetActive(true);
        Invoke("Add", 2f);
        Invoke("Le11", 4f);
        Pannel.SetActive(false);

    }

    public void Level12()
    {
        Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.BOTTOM_LEFT, 0, "defaultBanner");
        Admob.Instance().removeNativeBanner("LS");
        AudioSource.PlayClipAtPoint(Click, transform.position);
        LoadingPannel.SetActive(true);
        Invoke("Add", 2f);
        Invoke("Le12", 4f);
        Pannel.SetActive(false);

    }

    public void Level13()
    {
        Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.BOTTOM_LEFT, 0, "defaultBanner");
        Admob.Instance().removeNativeBanner("LS");
        AudioSource.PlayClipAtPoint(Click, transform.position);
        LoadingPannel.SetActive(true);
        Invoke("Add", 2f);
        Invoke("Le13", 4f);
        Pannel.SetActive(false);

    }

    public void Level14()
    {
        Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.BOTTOM_LEFT, 0, "defaultBanner");
        Admob.Instance().removeNativeBanner("LS");
        AudioSource.PlayClipAtPoint(Click, transform.position);
        LoadingPannel.SetActive(true);
        Invoke("Add", 2f);
        Invoke("Le14", 4f);
        Pannel.SetActive(false);

    }

    public void Level15()
    {
        Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.BOTTOM_LEFT, 0, "defaultBanner");
        Admob.Instance().removeNativeBanner("LS");
        AudioSource.PlayClipAtPoint(Click, transform.position);
        LoadingPannel.SetActive(true);
        Invoke("Add", 2f);
        Invoke("Le15", 4f);
        Pannel.SetActive(false);

    }

    public void Level16()
    {
        Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.BOTTOM_LEFT, 0, "defaultBanner");
        Admob.Instance().removeNativeBanner("LS");
        AudioSource.PlayClipAtPoint(Click, transform.position);
        LoadingPannel.SetActive(true);
        Invoke("Add", 2f);
        Invoke("Le16", 4f);
        Pannel.SetActive(false);

    }

    public void Level17()
    {
        Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.BOTTOM_LEFT, 0, "defaultBanner");
        Admob.Instance().removeNativeBanner("LS");
        AudioSource.PlayClipAtPoint(Click, transform.position);
        LoadingPannel.SetActive(true);
        Invoke("Add", 2f);
        Invoke("Le17", 4f);
        Pannel.SetActive(false);

    }

    public void Level18()
    {
        Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.BOTTOM_LEFT, 0, "defaultBanner");
        Admob.Instance().removeNativeBanner("LS");
        AudioSource.PlayClipAtPoint(Click, transform.position);
        LoadingPannel.SetActive(true);
        Invoke("Add", 2f);
        Invoke("Le18", 4f);
        Pannel.SetActive(false);

    }

    public void Level19()
    {
        Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.BOTTOM_LEFT, 0, "defaultBanner");
        Admob.Instance().removeNativeBanner("LS");
        AudioSource.PlayClipAtPoint(Click, transform.position);
        LoadingPannel.SetActive(true);
        Invoke("Add", 2f);
        Invoke("Le19", 4f);
        Pannel.SetActive(false);

    }

    public void Level20()
    {
        Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.BOTTOM_LEFT, 0, "defaultBanner");
        Admob.Instance().removeNativeBanner("LS");
        AudioSource.PlayClipAtPoint(Click, transform.position);
        LoadingPannel.SetActive(true);
        Invoke("Add", 2f);
        Invoke("Le20", 4f);
        Pannel.SetActive(false);

    }
    /// <summary>
    /// Shared ad step for every level press. When an interstitial is ready, it is shown and a new
    /// one is requested at once, so a later press can find one already loaded. The level opens on
    /// schedule either way, because LeN is invoked separately and does not wait for this method.
    /// </summary>
    void Add()
    {
        if (Admob.Instance().isInterstitialReady())
        {
            Admob.Instance().showInterstitial();
            Admob.Instance().loadInterstitial();
        }
        else if (showstartapp)
        {
            StartApp.StartAppWrapper.showAd();
            StartApp.StartAppWrapper.loadAd();
            showstartapp = false;
        }
        // Repeats the native banner removal the button press already did, whether or not an ad was
        // shown.
        Admob.Instance().removeNativeBanner("LS");
    }

    /// <summary>
    /// Leaves the screen: ClosePannel covers it at once, and Load switches scenes two seconds
    /// later. Any LevelN Invokes that have not run by then end with the scene change.
    /// </summary>
    public void Back()
    {
        Admob.Instance().removeNativeBanner("LS");
        AudioSource.PlayClipAtPoint(Click, transform.position);
        ClosePannel.SetActive(true);

        Invoke("Load", 2f);
    }


    /// <summary>
    /// Shows the bottom-left banner just before loading the scene named Loading;
    /// Application.LoadLevel replaces the current scene, which destroys this object and ends its
    /// pending Invokes.
    /// </summary>
    void Load()
    {
        Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.BOTTOM_LEFT, 0, "defaultBanner");
        Application.LoadLevel("Loading");
    }
}
