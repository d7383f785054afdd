/*
 * Drives the menu, splash, shop and level-selection flows end to end through the Game helpers and
 * checks the visible objects, scene names, ad log lines and PlayerPrefs keys they leave behind.
 * Each test loads a scene, advances it with Run, grabs live components with Get and then presses
 * buttons by name or calls their handlers directly. The assertions pin exact timings: most scene
 * changes are expected to happen between 1.9 and 2.1 seconds after a button press.
 */
using System;
using System.Linq;
using Heyzap;
using UnityEngine;
using Xunit;
using static Game;

public class MenuTests
{
	/// <summary>
	/// Loads the main menu and runs it for a tenth of a second, so its start-up work has happened
	/// before a test reads MainMenuCode; Job02 relies on this when it expects the banner and splash
	/// ads to be logged already.
	/// </summary>
	static MainMenuCode Menu()
	{
		Load("MainMenu");
		Run(0.1f);
		return Get<MainMenuCode>();
	}

	[Fact]
	public void Job01_BootGoesFromPresentsThroughTheSplashToTheMainMenu()
	{
		// The checks below run on a cumulative clock: Presents still shows at 4.4 s and Splash at
		// 4.6 s, the WhitePannel is gone by 6.1 s, Finish appears between 10.5 and 10.6 s, and
		// MainMenu is loaded by 11.6 s.
		Load("Presents");
		Run(4.4f);
		Assert.Equal("Presents", Scene);
		Run(0.2f);
		Assert.Equal("Splash", Scene);
		WhitePannelAnim anim = Get<WhitePannelAnim>();
		// At 4.6 s only the first panel animator and the t1 and t objects are on, while fals1 is
		// still hidden; one second later B2 has taken over from B1.
		Assert.True(anim.B1.GetComponent<Animator>().enabled && Get<T1>().t1.activeSelf && Get<falseObject>().t.activeSelf);
		Assert.False(Get<F1>().fals1.activeSelf);
		Run(1);
		Assert.True(anim.B2.GetComponent<Animator>().enabled);
		Assert.False(anim.B1.GetComponent<Animator>().enabled || Get<falseObject>().t.activeSelf);
		Assert.NotNull(GameObject.Find("WhitePannel"));
		Run(0.5f);
		Assert.Null(GameObject.Find("WhitePannel"));
		Run(4.4f);
		Assert.False(Get<Splash>().Finish.activeSelf);
		Run(0.1f);
		Assert.True(Get<Splash>().Finish.activeSelf);
		Run(1);
		Assert.Equal("MainMenu", Scene);
	}

	[Theory]
	[InlineData("Play", "Environment1")]
	[InlineData("Shop", "Shop")]
	[InlineData("Help", "Help")]
	[InlineData("FreeMode", "FreeMode")]
	public void Job02_MenuButtonsShowCloseAndLoadTheirSceneAtTwo(string button, string scene)
	{
		MainMenuCode menu = Menu();
		Assert.True(Logged("AdMob: banner defaultBanner shown") && Logged("StartApp: splash shown"));
		// Close turns on at once, and the target scene must not load before 1.9 s but must have
		// loaded by 2.1 s.
		Press(menu, button);
		Assert.True(menu.Close.activeSelf);
		Run(1.9f);
		Assert.Equal("MainMenu", Scene);
		Run(0.2f);
		Assert.Equal(scene, Scene);
	}

	[Fact]
	public void Job02_PlayResetsTheBowsAndRateUsOpensTheStore()
	{
		MainMenuCode menu = Menu();
		// Bow3 is set before Play, so the expected values show that Play clears it and restores
		// Bow1 and Restart to 1.
		PlayerPrefs.SetInt("Bow3", 1);
		menu.Play();
		Assert.Equal(new[] { 1, 0, 0, 0, 0, 1 }, new[] { "Bow1", "Bow2", "Bow3", "Bow4", "Bow5", "Restart" }.Select(PlayerPrefs.GetInt));
		Assert.False(menu.Open.activeSelf);
		menu.RateUs();
		Assert.Contains(Engine.Log, l => l.StartsWith("OpenURL https://play.google.com/store/apps/details"));
	}

	[Fact]
	public void Job03_ExitShowsOneAdThenTheDialog()
	{
		MainMenuCode menu = Menu();
		// The first Exit shows the Go native banner plus one Heyzap interstitial; after 2.1 s the
		// exit panel replaces both Close and Open.
		menu.Exit();
		Assert.True(Logged("AdMob: native banner Go shown") && Logged("Heyzap: interstitial shown") && menu.Close.activeSelf);
		Run(2.1f);
		Assert.False(menu.Close.activeSelf || menu.Open.activeSelf);
		Assert.True(menu.ExitPannel.activeSelf);
		menu.No();
		Assert.True(Logged("AdMob: native banner Go removed") && menu.Open.activeSelf);
		Assert.False(menu.ExitPannel.activeSelf);
		// A second Exit must not show another interstitial, so the log still holds only one line
		// ending in "interstitial shown".
		menu.Exit();
		Assert.Single(Engine.Log, l => l.EndsWith("interstitial shown"));
		menu.Yes();
		Assert.True(Engine.Quitting);

		menu = Menu();
		// Once the test itself has shown the Heyzap interstitial on a fresh menu, Exit is expected
		// to show StartApp's interstitial instead.
		HZInterstitialAd.Show();
		menu.Exit();
		Assert.True(Logged("StartApp: interstitial shown"));
	}

	[Fact]
	public void Job04_FreePointsAreClaimedOnce()
	{
		MainMenuCode menu = Menu();
		Assert.True(menu.FreePoints.activeSelf);
		// The claim grants 25 PUR, records C as 1 and hides the offer within a tenth of a second.
		menu.Claim();
		Run(0.1f);
		Assert.Equal(25, PlayerPrefs.GetInt("PUR"));
		Assert.Equal(1, PlayerPrefs.GetInt("C"));
		Assert.False(menu.FreePoints.activeSelf);
	}

	[Fact]
	public void Job05_TheBalanceShowsPur()
	{
		Menu();
		PlayerPrefs.SetInt("PUR", 42);
		// A zero-length Run is enough for ShowTotalScore to copy the new PUR value into its text.
		Run(0);
		Assert.Equal("42", Get<ShowTotalScore>().FullScore.text);
	}

	[Fact]
	public void Job06_TwoStarsShowAnAdAddTwoAndWaitTwoMinutes()
	{
		Menu();
		Credit credit = Get<Credit>();
		credit.TwoStarButton();
		Assert.True(Logged("AdMob: interstitial shown"));
		Assert.Equal(2, PlayerPrefs.GetInt("PUR"));
		Run(0);
		// A two-minute wait reads "1:59" right after the press, not "2:0".
		Assert.Equal("1:59", credit.RTime.text);
		Assert.True(credit.Timer.activeSelf);
		Assert.False(credit.spin.activeSelf);
		// Stores H as a DateTime string 2.1 minutes in the past, which pushes the cooldown past
		// its end, so the button reads "Free", the spin shows and CLICK2 is 1.
		PlayerPrefs.SetString("H", Convert.ToString(DateTime.Now.AddMinutes(-2.1)));
		Run(0);
		Assert.Equal("Free", credit.RTime.text);
		Assert.True(credit.spin.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("CLICK2"));
	}

	[Fact]
	public void Job07_FiveStarsPlayAVideoAddFiveAndWaitFourMinutes()
	{
		Menu();
		CreditVideoAdd video = Get<CreditVideoAdd>();
		video.FiveStarButton();
		Assert.True(Logged("AdMob: rewarded video shown"));
		Assert.Equal(5, PlayerPrefs.GetInt("PUR"));
		Run(0);
		Assert.Equal("3:59", video.RTime.text);
		Assert.False(video.spin.activeSelf);
		// The five-star cooldown uses HE and four minutes, so 4.1 minutes back is enough to end
		// it.
		PlayerPrefs.SetString("HE", Convert.ToString(DateTime.Now.AddMinutes(-4.1)));
		Run(0);
		Assert.Equal("Free", video.RTime.text);
		Assert.Equal(1, PlayerPrefs.GetInt("CLICKABLE5"));
	}

	[Fact]
	public void Job08_ShopArrowsMoveOnePageAndWrap()
	{
		Load("Shop");
		Run(0);
		ShopCode shop = Get<ShopCode>();
		void AtPage(int page)
		{
			// Checks that exactly page "page" is visible: every Bow, PBow, R, L and Next object
			// with that number is active and all others are off; page 1 has no Purchase object, so
			// it is skipped there.
			for (int n = 1; n <= 5; n++)
				foreach (string part in n == 1 ? new[] { "Bow", "PBow", "R", "L", "Next" } : new[] { "Bow", "PBow", "R", "L", "Next", "Purchase" })
					Assert.Equal(n == page, F(shop, part + n).activeSelf);
		}
		// Right n is pressed while page n is shown and moves to n % 5 + 1, so Right5 wraps to page
		// 1.
		for (int n = 1; n <= 5; n++)
		{
			Press(shop, "Right" + n);
			AtPage(n % 5 + 1);
		}
		// Starting again from page 1, Left1 wraps to page 5, then Left5, Left4, Left3 and Left2
		// step down to page 1.
		foreach (int n in new[] { 1, 5, 4, 3, 2 })
		{
			Press(shop, "Left" + n);
			AtPage(n == 1 ? 5 : n - 1);
		}
	}

	[Fact]
	public void Job09_BuyingABowTakesItsPriceAndMarksItOwned()
	{
		Load("Shop");
		Run(0);
		ShopCode shop = Get<ShopCode>();
		PlayerPrefs.SetInt("PUR", 120);
		// Opening and then refusing leaves PUR unchanged; only Agree2 takes the price, 120 − 50 =
		// 70, and sets P1, because bow n is stored under P(n−1).
		shop.PURCHASE2();
		shop.DisAgree2();
		Assert.False(shop.Purchase2Pannel.activeSelf);
		shop.PURCHASE2();
		Assert.True(shop.Purchase2Pannel.activeSelf);
		shop.Agree2();
		Assert.Equal(70, PlayerPrefs.GetInt("PUR"));
		Assert.Equal(1, PlayerPrefs.GetInt("P1"));
		Run(0);
		Assert.True(shop.NPurchase2.activeSelf);
		Assert.False(shop.BPurchase2.activeSelf || shop.Price2.activeSelf || shop.Purchase2Pannel.activeSelf);
		// With 70 PUR the 100-credit bow 3 brings up NotEnoughCredit, and each of the three close
		// buttons must hide it again.
		foreach (string close in new[] { "VideoAd", "StaticAd", "Cancel" })
		{
			shop.PURCHASE3();
			Assert.True(shop.NotEnoughCredit.activeSelf);
			Press(shop, close);
			Assert.False(shop.NotEnoughCredit.activeSelf);
		}
	}

	[Fact]
	public void Job10_ChoosingABowShowsItInTheLevel()
	{
		Load("Shop");
		Run(0);
		ShopCode shop = Get<ShopCode>();
		// Choosing bow 3 leaves only Bow3 and Restart set, and about two seconds later
		// Environment1 is loaded with B3 as the only active bow in Level1.
		shop.BNext3();
		Assert.Equal(new[] { 0, 0, 1, 0, 0, 1 }, new[] { "Bow1", "Bow2", "Bow3", "Bow4", "Bow5", "Restart" }.Select(PlayerPrefs.GetInt));
		Assert.True(shop.Close.activeSelf);
		Run(2.1f);
		Assert.Equal("Environment1", Scene);
		Named("Level1").SetActive(true);
		Run(0);
		Get<DescriptionLevel1Script>().Skip();
		Run(0);
		BowActive bows = Get<BowActive>();
		Assert.Equal(new[] { false, false, true, false, false }, new[] { bows.B1, bows.B2, bows.B3, bows.B4, bows.B5 }.Select(b => b.activeSelf));

		Load("Shop");
		Run(0);
		Get<ShopCode>().back();
		Run(2.1f);
		Assert.Equal("MainMenu", Scene);
	}

	[Fact]
	public void Job11_LevelButtonsOpenTheirLevelAndBackGoesThroughLoading()
	{
		// Runs the levels from 20 down to 1, restarting Environment1 with Restart set each time so
		// the selection panel opens directly.
		for (int n = 20; n >= 1; n--)
		{
			Load(null);
			PlayerPrefs.SetInt("Restart", 1);
			Engine.Load("Environment1");
			Run(2.1f);
			LevelSelectionCode select = Get<LevelSelectionCode>();
			Assert.True(select.Pannel.activeSelf);
			Press(select, "Level" + n);
			Assert.True(select.LoadingPannel.activeSelf);
			Assert.False(select.Pannel.activeSelf);
			// The AdMob interstitial shows within 2 s of the press, and the level's Lp, L and
			// Pannels objects are up 2 s later, with Level set to n.
			Run(2);
			Assert.True(Logged("AdMob: interstitial shown"));
			Run(2);
			Assert.True(select.Pannels.activeSelf && F(select, "Lp" + n).activeSelf && F(select, "L" + n).activeSelf);
			Assert.False(F(select, "B" + n).activeSelf || F(select, "T" + n).activeSelf || select.LoadingPannel.activeSelf);
			Assert.Equal(n, PlayerPrefs.GetInt("Level"));
			// Open and Close are expected to be active together only for level 1.
			Assert.Equal(n == 1, select.Open.activeSelf && select.Close.activeSelf);
		}
		Get<LevelSelectionCode>().Back();
		Assert.True(Get<LevelSelectionCode>().ClosePannel.activeSelf);
		Run(2.1f);
		Assert.Equal("Loading", Scene);
		Assert.True(Logged("AdMob: native banner LoadingAdd shown"));
		Run(3);
		Assert.True(Logged("AdMob: native banner LoadingAdd removed") && Get<Loading>().Close.activeSelf);
		// After leaving through Loading, the log is expected to hold exactly two AdMob
		// interstitial lines at this point.
		Assert.Equal(2, Engine.Log.Count(l => l == "AdMob: interstitial shown"));
		Run(2);
		Assert.Equal("MainMenu", Scene);
	}
}
