/*
 * Checks game rules that cut across scenes: shop prices and ownership, which bow BowActive shows,
 * the two credit countdowns, which ad network gets chosen, what level-complete triggers do, that
 * triggers ignore tags other than their own, and how the FreeMode target scores. Ad readiness is
 * set up by calling the ad SDK entry points directly before the code under test runs, and outcomes
 * are read from the Engine log and PlayerPrefs. Load(null) gives a blank scene into which Zone and
 * Scenes.Put place single components.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Heyzap;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;
using static Game;

public class RuleTests
{
	[Theory]
	[InlineData(2, 50)]
	[InlineData(3, 100)]
	[InlineData(4, 150)]
	[InlineData(5, 200)]
	public void ShopPricesOpenThePanelFromTheExactPriceAndOwnershipHidesTheBuyButton(int bow, int price)
	{
		Load("Shop");
		Run(0);
		ShopCode shop = Get<ShopCode>();
		// One credit short of the price must bring up NotEnoughCredit and not the purchase panel,
		// while exactly the price opens it; buying then leaves PUR at 0.
		PlayerPrefs.SetInt("PUR", price - 1);
		Press(shop, "PURCHASE" + bow);
		Assert.True(shop.NotEnoughCredit.activeSelf);
		Assert.False(F(shop, "Purchase" + bow + "Pannel").activeSelf);
		shop.Cancel();
		PlayerPrefs.SetInt("PUR", price);
		Press(shop, "PURCHASE" + bow);
		Assert.True(F(shop, "Purchase" + bow + "Pannel").activeSelf);
		Assert.False(shop.NotEnoughCredit.activeSelf);
		Press(shop, "Agree" + bow);
		Run(0);
		Assert.Equal(0, PlayerPrefs.GetInt("PUR"));
		// Ownership of bow n is stored under P(n−1); for bow 2 that is P1.
		Assert.Equal(1, PlayerPrefs.GetInt("P" + (bow - 1)));
		Assert.True(F(shop, "NPurchase" + bow).activeSelf);
		Assert.False(F(shop, "BPurchase" + bow).activeSelf || F(shop, "Price" + bow).activeSelf);
	}

	[Fact]
	public void BowActiveShowsTheLowestBowWhoseKeyIsOneAndKeepsTheBowsWhenNoneIs()
	{
		Load(null);
		// With no Bow keys set, the B4 the component started with must stay shown.
		BowActive bows = Scenes.Put<BowActive>(shown: "B4");
		Run(0);
		Assert.True(bows.B4.activeSelf);
		foreach (int first in new[] { 2, 3, 4, 5 })
		{
			PlayerPrefs.DeleteAll();
			// Sets Bow first through Bow5 to 1; only B(first) may show, so for first = 3 the keys
			// Bow3, Bow4 and Bow5 are set and only B3 is active.
			for (int n = first; n <= 5; n++)
				PlayerPrefs.SetInt("Bow" + n, 1);
			Run(0);
			Assert.Equal(Enumerable.Range(1, 5).Select(n => n == first), Enumerable.Range(1, 5).Select(n => F(bows, "B" + n).activeSelf));
		}
	}

	[Fact]
	public void CountdownsShowMinutesAndUnpaddedSecondsLeftThenFree()
	{
		Load("MainMenu");
		Run(0);
		Credit two = Get<Credit>();
		CreditVideoAdd five = Get<CreditVideoAdd>();
		// Each tuple gives the seconds elapsed and the expected texts; the shown value is one
		// second below the exact remainder without zero padding. For example, 120 − 30 = 90 s
		// reads "1:29", 120 − 54 = 66 s reads "1:5", and 240 − 200 = 40 s reads "0:39".
		foreach ((int seconds, string twoText, string fiveText) in new[] { (30, "1:29", "3:29"), (54, "1:5", "3:5"), (80, "0:39", "2:39"), (200, "Free", "0:39"), (250, "Free", "Free") })
		{
			PlayerPrefs.SetString("H", Convert.ToString(DateTime.Now.AddSeconds(-seconds)));
			PlayerPrefs.SetString("HE", Convert.ToString(DateTime.Now.AddSeconds(-seconds)));
			Run(0);
			Assert.Equal(twoText, two.RTime.text);
			Assert.Equal(fiveText, five.RTime.text);
			Assert.Equal(twoText == "Free", two.spin.activeSelf);
			Assert.Equal(fiveText == "Free", five.spin.activeSelf);
		}
	}

	[Fact]
	public void FiveStarsFallBackToUnityAdsThenGrantHeyzapsFiveOncePerComponent()
	{
		Load("MainMenu");
		Run(0);
		CreditVideoAdd video = Get<CreditVideoAdd>();
		// Showing AdMob's rewarded video first makes the button use Unity Ads, which grants
		// nothing; the next press uses Heyzap and grants 5.
		admob.Admob.Instance().showRewardedVideo();
		video.FiveStarButton();
		Assert.True(Logged("Unity Ads: video shown"));
		Assert.Equal(0, PlayerPrefs.GetInt("PUR"));
		video.FiveStarButton();
		Assert.True(Logged("Heyzap: incentivized shown"));
		Assert.Equal(5, PlayerPrefs.GetInt("PUR"));
		// Further presses must not add credits or show Heyzap's incentivized ad a second time.
		video.FiveStarButton();
		video.FiveStarButton();
		Assert.Equal(5, PlayerPrefs.GetInt("PUR"));
		Assert.Single(Engine.Log, l => l == "Heyzap: incentivized shown");
	}

	[Fact]
	public void WinsShowTheFirstReadyInterstitialInNetworkOrder()
	{
		string[] order = { "AdMob", "Unity Ads", "Heyzap", "AppLovin", "StartApp" };
		// For index first, every network earlier in order is left unready: AdMob's interstitial is
		// used up in advance, Unity Ads is initialized only when first ≤ 1, Heyzap is fetched only
		// when first ≤ 2, and AppLovin is preloaded only when first ≤ 3. For example, with first =
		// 2, Heyzap must be the one full-screen ad shown.
		for (int first = 0; first < order.Length; first++)
		{
			Load(null);
			MonoBehaviour win = Zone("Level2TriggerEnter");
			F(win, "Monkey").AddComponent<Animator>();
			if (first > 0)
				admob.Admob.Instance().showInterstitial();
			if (first <= 1)
				Advertisement.Initialize("");
			if (first <= 2)
				HZInterstitialAd.Fetch();
			if (first <= 3)
				AppLovin.PreloadInterstitial();
			StartApp.StartAppWrapper.loadAd();
			Engine.Log.Clear();
			Hit(win, "Bellied");
			Run(5);
			// Banner and native lines are excluded, so exactly one interstitial-type ad may appear
			// per win.
			Assert.Single(Engine.Log, l => l.EndsWith(" shown") && !l.StartsWith("AdMob: banner") && !l.StartsWith("AdMob: native"));
			Assert.Contains(Engine.Log, l => l.StartsWith(order[first]) && l.EndsWith(" shown"));
		}
	}

	[Fact]
	public void WinsShowRateUsUnlessRatedAndTwoScriptsSkipAdsOnceANonAdMobAdShowed()
	{
		string[] skipping = { "Level1TriggerEnterStay", "Level3TriggerEnter" };
		foreach ((string script, string tag) in new[] { ("Level1TriggerEnterComp", "Mallard"), ("Level1TriggerEnterStay", "Mallard"), ("Level2TriggerEnter", "Bellied"), ("Level2TriggerEnterStay", "Bellied"), ("Level3TriggerEnter", "Domestic"), ("Level3TriggerEnterStay", "Domestic") })
		{
			Load(null);
			MonoBehaviour win = Zone(script);
			F(win, "Monkey").AddComponent<Animator>();
			Hit(win, tag);
			Run(8);
			Assert.True(F(win, "RateUs").activeSelf);
			Assert.True(F(win, "LevelComplete").activeSelf);

			// With RS set to 1, RateUs stays hidden; after two wins the LC1 native banner appears
			// once for the scripts in skipping and twice for the others.
			Load(null);
			PlayerPrefs.SetInt("RS", 1);
			win = Zone(script);
			F(win, "Monkey").AddComponent<Animator>();
			admob.Admob.Instance().showInterstitial();
			AppLovin.PreloadInterstitial();
			AppLovin.PreloadInterstitial();
			Engine.Log.Clear();
			Hit(win, tag);
			Run(8);
			Hit(win, tag);
			Run(8);
			Assert.False(F(win, "RateUs").activeSelf);
			Assert.True(F(win, "LevelComplete").activeSelf);
			Assert.Equal(skipping.Contains(script) ? 1 : 2, Engine.Log.Count(l => l == "AdMob: native banner LC1 shown"));
		}
	}

	[Fact]
	public void TriggersIgnoreEveryTagButTheirOwn()
	{
		string[] tags = { "Player", "Mallard", "Bellied", "Domestic", "Birds", "Bird4", "Bird5", "BirdD1", "BirdD2", "BirdD3", "BirdD4", "Stop", "Untagged" };
		// Each PlayerPref1 to PlayerPref19 script answers to Player, and the pairs below set the
		// tag every other script answers to.
		Dictionary<string, string> own = Enumerable.Range(1, 19).ToDictionary(n => "PlayerPref" + n, n => "Player");
		foreach (string pair in ("Bird3:Player Bird3Start:Player Bird4:Player Bird5:Player DestroyBirds:Stop DestroyArrow1:Bird4 Instantiate:Birds Instantiate4:Bird4 Instantiate5:Bird5 "
			+ "BirdD1Instantiate:BirdD1 BirdD2Instantiate:BirdD2 BirdD3Instantiate:BirdD3 BirdD4Instantiate:BirdD4 Level1TriggerEnterComp:Mallard Level1TriggerEnterStay:Mallard "
			+ "Level2TriggerEnter:Bellied Level2TriggerEnterStay:Bellied Level3TriggerEnter:Domestic Level3TriggerEnterStay:Domestic Level2TriggerEnterStart:Bellied "
			+ "Level3TriggerEnterStart:Domestic Level4TriggerEnterStart:Mallard Level2Trigger:Bellied Level3Trigger:Domestic Level7Trigger:Mallard RealBirdP1:Mallard RealBirdP2:Mallard "
			+ "RealBirdP3:Mallard RealBird2P1:Bellied RealBird2P2:Bellied RealBird2P3:Bellied RealBird3P1:Domestic RealBird3P2:Domestic RealBird3P3:Domestic RealBirdL6P2:Domestic "
			+ "Level4P1:Mallard Level4P2:Mallard Level5Point1:Bellied Level5Point2:Bellied Level2TriggerComplete:Bellied Level3TriggerComplete:Domestic "
			+ "TriggerHelpLevelComplete:Mallard LevelTriggerLast:Bellied").Split(' '))
			own[pair.Split(':')[0]] = pair.Split(':')[1];
		foreach (KeyValuePair<string, string> script in own)
		{
			Load(null);
			// timestop is set before the trigger fires, and afterwards it must still be true, with
			// no prefs written and neither ADDMinusCode flag set.
			GameTime.timestop = true;
			MonoBehaviour zone = Zone(script.Key);
			Run(2.1f);
			List<GameObject> objects = Engine.Objects.ToList();
			string before = string.Join(" ", objects.Select(o => o.activeSelf + "" + o.transform.position));
			// Hits the zone with every tag except its own; the active flag and position of each
			// existing object must be unchanged, and the only growth allowed is one object per tag
			// used.
			Hit(zone, tags.Where(t => t != script.Value).ToArray());
			Run(3.5f);
			Assert.Equal(before, string.Join(" ", objects.Select(o => o.activeSelf + "" + o.transform.position)));
			Assert.True(zone != null && Engine.Objects.Count() == objects.Count + tags.Length - 1);
			Assert.True(GameTime.timestop && Engine.Prefs.Count == 0 && !ADDMinusCode.Add && !ADDMinusCode.Minus);
		}
	}

	[Fact]
	public void TheTargetScoresTenAwayFromItsCentreWithNoBonusAndALowScoreGoesBackToTheMenu()
	{
		Load("FreeMode");
		Run(0.1f);
		bowAndArrow bow = Get<bowAndArrow>();
		// With the target moved to (-4, 1.2, 0), a hold-and-release at screen point (50, 240) must
		// score 10 with no rt1 bonus, and with no arrows left the game ends.
		bow.target.transform.position = new Vector3(-4, 1.2f, 0);
		PlayerPrefs.SetInt("Score", 20);
		bow.arrows = 0;
		Run(0.05f, held: true, x: 50, y: 240);
		Run(0.3f, x: 50, y: 240);
		Assert.Equal(10, bow.score);
		Assert.Equal("10", GameObject.Find("risingText(Clone)").GetComponent<TextMesh>().text);
		Assert.Null(GameObject.Find("rt1"));
		Assert.Equal(bowAndArrow.GameStates.over, bow.gameState);
		// A stored high score of 20 beats 10, so checkHighScore shows the menu, resets score to 0
		// and leaves Score unchanged.
		bow.checkHighScore();
		Assert.False(bow.gameOverCanvas.enabled || bow.highscoreCanvas.enabled);
		Assert.True(bow.menuCanvas.enabled);
		Assert.Equal(0, bow.score);
		Assert.Equal(20, PlayerPrefs.GetInt("Score"));
	}
}
