using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

public class LevelTests
{
	/// <summary>Opens level 1 of Environment1 as the level button does, without the wait.</summary>
	static GameObject Level1()
	{
		Load("Environment1");
		GameObject level = Named("Level1");
		level.SetActive(true);
		Run(0.1f);
		return level;
	}

	[Fact]
	public void Job12_ArrowsUnlockTheNextLevelsAndOnlyKeysOfOneHideTheirLocks()
	{
		Load(null);
		for (int i = 1; i <= 19; i++)
		{
			// The zones sit at x = 3, 6, … 57, and each object is named zone, so Named("zone")
			// returns the first one, at x = 3.
			Add(Scenes.Box(Scenes.Obj("zone", null, 3 * i, 0)), "PlayerPref" + i);
		}
		Run(0);
		Hit(Named("zone").transform, "Untagged");
		Assert.Empty(Engine.Prefs);
		// The Player flyer keeps 15 units per second with no gravity, so in Hit's 0.1 s plus 4
		// more seconds it covers 61.5 units from x = 1.5. It ends at x = 63, past the last zone at
		// 57, and crosses every zone on the way.
		Hit(Named("zone").transform, "Player");
		Run(4);
		for (int i = 2; i <= 20; i++)
			Assert.Equal(1, PlayerPrefs.GetInt("Lock" + i));

		Load(null);
		// Odd i gets 2 and even i gets 1. These prefs are written after Load(null) resets the
		// engine but before Environment1 is built, so they are in place when its scripts first
		// run.
		for (int i = 2; i <= 20; i++)
			PlayerPrefs.SetInt("Lock" + i, i % 2 + 1);
		Engine.Load("Environment1");
		Run(0.1f);
		for (int i = 2; i <= 20; i++)
			Assert.Equal(i % 2 == 1, F(Get<LevelsLockCode>(), "Lock" + i).activeSelf);
	}

	[Fact]
	public void Job14_ArrowsHittingBirdsScoreOrCostAndShowTheSign()
	{
		GameObject level = Level1();
		Bird3 mallard = Get<Bird3>();
		Bird4 other = Get<Bird4>();
		ADDMinusCode sign = Get<ADDMinusCode>();
		// Hitting a Bird3 adds 10 to PUR (20 becomes 30) and hitting a Bird4 takes 2 away (30
		// becomes 28), each applied within a second of the hit.
		PlayerPrefs.SetInt("PUR", 20);
		Hit(mallard, "Player");
		Assert.False(mallard.p1.activeSelf);
		Assert.True(mallard.p2.activeSelf && mallard.Blood.activeSelf && sign.AddSign.activeSelf);
		Assert.Equal("Dead", mallard.GetComponent<Animation>().played);
		Assert.False(mallard.GetComponent<BirdMove3>().enabled);
		Assert.False(mallard.GetComponent<Rigidbody>().isKinematic);
		Assert.True(mallard.Bow.GetComponent<Animator>().enabled);
		Run(1);
		Assert.Equal(30, PlayerPrefs.GetInt("PUR"));
		Assert.False(sign.AddSign.activeSelf);
		// With isKinematic off, the dead bird's Rigidbody now falls under the engine's gravity.
		Assert.True(mallard.transform.position.y < 0);
		Run(2);
		Assert.False(mallard.Bow.activeSelf);

		Hit(other, "Player");
		Assert.True(other.Blood.activeSelf && sign.MinusSign.activeSelf);
		Assert.Equal("Dead", other.GetComponent<Animation>().played);
		Assert.False(other.GetComponent<BirdMove2>().enabled);
		Run(1);
		Assert.True(other.transform.position.y < -2);
		Assert.False(ADDMinusCode.Add || ADDMinusCode.Minus);
		Assert.Equal(28, PlayerPrefs.GetInt("PUR"));
		Assert.False(sign.MinusSign.activeSelf);

		Load(null);
		Bird3Start start = Scenes.Put<Bird3Start>(shown: "p1");
		Bird5 five = Scenes.Put<Bird5>();
		foreach (Component bird in new Component[] { start, five })
			Scenes.Bird(bird.gameObject, "Birds", 0, 0);
		start.gameObject.AddComponent<BirdMove3>();
		// The disabled AudioSource lets the test see the hit turn DeathVoice's sound on.
		start.DeathVoice.AddComponent<AudioSource>().enabled = false;
		five.gameObject.AddComponent<BirdMove2>();
		five.transform.position = new Vector3(0, 5, 0);
		Run(0);
		Hit(start, "Player");
		Hit(five, "Player");
		Assert.True(start.p2.activeSelf && start.Blood.activeSelf && five.Blood.activeSelf && ADDMinusCode.Add && ADDMinusCode.Minus);
		Assert.True(start.DeathVoice.GetComponent<AudioSource>().enabled);
		Assert.False(start.GetComponent<Rigidbody>().isKinematic || five.GetComponent<Rigidbody>().isKinematic);
		Assert.False(start.GetComponent<BirdMove3>().enabled || five.GetComponent<BirdMove2>().enabled);
		Assert.True(Logged("Trying to Invoke method: Bird3Start.t1 couldn't be called."));
		Run(1);
		// No PUR was set since Load(null), so it starts at 0 and ends at 0 + 10 − 2 = 8, the same
		// amounts as in the first half.
		Assert.Equal(8, PlayerPrefs.GetInt("PUR"));
	}

	[Fact]
	public void Job15_BirdsFlyAlongTheirLocalMinusXAtTheirSpeed()
	{
		Load(null);
		(string script, float speed)[] movers = { ("BirdMove", 4), ("BirdMove2", 5), ("BirdMove4", 2.5f), ("BirdMove5", 3), ("BirdMove6", 3.5f), ("BirdMove7", 4), ("BirdMoveHelp", 1.3f) };
		foreach ((string script, float speed) in movers)
			Add(Scenes.Obj(script), script).transform.eulerAngles = new Vector3(0, 0, 90);
		Run(1);
		foreach ((string script, float speed) in movers)
			Assert.Equal(-speed, Named(script).transform.position.y, 3);

		(int level, float speed)[] speeds = { (1, 2), (4, 2.5f), (7, 3), (10, 3.5f), (13, 4), (16, 4.5f), (19, 5) };
		foreach ((int level, float speed) in speeds)
		{
			Load(null);
			BirdMove3.Speed1and3 = BirdMove3.Speed4and6 = BirdMove3.Speed7and9 = BirdMove3.Speed10and12 = BirdMove3.Speed13and15 = BirdMove3.Speed16and18 = BirdMove3.Speed19and20 = true;
			// The bird is not turned, so it moves along world −x. For level 4 it should be at x =
			// −2.5 after one second, and the levels in between share the speed of their group of
			// three.
			Add(Scenes.Obj("speed"), "Speed" + level);
			Add(Scenes.Obj("bird"), "BirdMove3");
			Run(1);
			Assert.Equal(-speed, Named("bird").transform.position.x, 3);
		}
	}

	[Theory]
	[InlineData("Instantiate", "Birds")]
	[InlineData("Instantiate4", "Bird4")]
	[InlineData("Instantiate5", "Bird5")]
	[InlineData("BirdD1Instantiate", "BirdD1")]
	[InlineData("BirdD2Instantiate", "BirdD2")]
	[InlineData("BirdD3Instantiate", "BirdD3")]
	[InlineData("BirdD4Instantiate", "BirdD4")]
	public void Job15_SpawnersCopyTheirEnvironmentAtPointOnTheirTag(string script, string tag)
	{
		Load(null);
		MonoBehaviour spawner = Zone(script, "Environment");
		F(spawner, "Point").transform.position = new Vector3(3, 4, 0);
		Scenes.Obj("bird", F(spawner, "Environment"));
		Hit(spawner, tag);
		GameObject copy = Named("Environment(Clone)");
		// Positions are compared through ToString, to two decimals, because Vector3 here has no
		// equality with tolerance.
		Assert.Equal(new Vector3(3, 4, 0).ToString(), copy.transform.position.ToString());
		Assert.Contains(Engine.Objects, o => o.name == "bird" && o.transform.parent == copy.transform);
	}

	[Fact]
	public void Job15_StopsRemoveBirdsBirdsRemoveArrowsCloudsWrapAndLinesFollow()
	{
		Load(null);
		MonoBehaviour bird = Zone("DestroyBirds");
		MonoBehaviour arrow = Zone("DestroyArrow1");
		// Hit's flyer travels along x at its target's height, so lifting this zone by 5 keeps the
		// first flyer from reaching it.
		arrow.transform.position = new Vector3(0, 5, 0);
		Hit(bird, "Stop");
		Hit(arrow, "Bird4");
		Assert.True(bird == null && arrow == null);

		cloudMove cloud = Scenes.Put<cloudMove>(wire: new { speed = 0.5f });
		cloud.transform.position = new Vector3(11, 0, 0);
		Line line = Scenes.Put<Line>();
		line.gameObject1.transform.position = new Vector3(1, 2, 3);
		line.gameObject2.transform.position = new Vector3(-1, 0, 0);
		Run(2 / 60f);
		// Speed counts per frame: two frames at 0.5 take the cloud from 11 to 12. The third frame
		// wraps it to −12.
		Assert.Equal(12, cloud.transform.position.x);
		Run(0);
		Assert.Equal(-12, cloud.transform.position.x);
		// The two end points of the line should match its two objects' positions after one frame.
		Assert.Equal("(1.00, 2.00, 3.00) (-1.00, 0.00, 0.00)", line.GetComponent<LineRenderer>().GetPosition(0) + " " + line.GetComponent<LineRenderer>().GetPosition(1));
	}

	[Theory]
	[InlineData("Level2TriggerEnterStart", "Bellied", "LTStart HuntBird1", "LTComplete HuntBird2")]
	[InlineData("Level3TriggerEnterStart", "Domestic", "LTStart HuntBird1", "LTComplete HuntBird2")]
	[InlineData("Level4TriggerEnterStart", "Mallard", "LTStart HuntBird1", "LTComplete HuntBird2")]
	[InlineData("Level2Trigger", "Bellied", "HLTP1 LTP1", "HLTP2 LTP2")]
	[InlineData("Level3Trigger", "Domestic", "HLTP1 LTP1", "HLTP2 LTP2")]
	[InlineData("Level7Trigger", "Mallard", "HLTP1 LTP1", "HLTP2 LTP2")]
	public void Job16_StageTriggersSwapTheirObjectsOnTheirTag(string script, string tag, string before, string after)
	{
		Load(null);
		MonoBehaviour stage = Zone(script, before);
		Hit(stage, tag);
		// Every field in before is expected off and every field in after on, once the right tag
		// has flown in.
		Assert.All(before.Split(' '), f => Assert.False(F(stage, f).activeSelf));
		Assert.All(after.Split(' '), f => Assert.True(F(stage, f).activeSelf));
	}

	[Theory]
	[InlineData("RealBirdP1 RealBirdP2 RealBirdP3 Level4P1 Level4P2", "Mallard")]
	[InlineData("RealBird2P1 RealBird2P2 RealBird2P3 Level5Point1 Level5Point2", "Bellied")]
	[InlineData("RealBird3P1 RealBird3P2 RealBird3P3 RealBirdL6P2", "Domestic")]
	public void Job16_PointTriggersMovePoint3OnTheirTag(string scripts, string tag)
	{
		foreach (string script in scripts.Split(' '))
		{
			Load(null);
			MonoBehaviour point = Zone(script);
			Hit(point, tag);
			// Point3 is expected to end more than 6 units from x = 0 on either side.
			Assert.True(Math.Abs(F(point, "Point3").transform.position.x) > 6);
		}
	}

	[Theory]
	[InlineData("Level2TriggerComplete", "Bellied")]
	[InlineData("Level3TriggerComplete", "Domestic")]
	[InlineData("TriggerHelpLevelComplete", "Mallard")]
	public void Job16_CompleteTriggersMoveToTheNextStage(string script, string tag)
	{
		Load(null);
		MonoBehaviour stage = Zone(script, "Open Level InstantiatePoints");
		// Open should be off 2.1 s after the stage starts, before any hit.
		Run(2.1f);
		Assert.False(F(stage, "Open").activeSelf);
		Hit(stage, tag);
		Assert.True(F(stage, "Close").activeSelf);
		Assert.False(F(stage, "InstantiatePoints").activeSelf);
		Run(2);
		// Two seconds after the hit both Level objects are off. One more second brings Level2 and
		// Open back and hides Close.
		Assert.False(F(stage, "Level").activeSelf || F(stage, "Level2").activeSelf);
		Run(1);
		Assert.True(F(stage, "Level2").activeSelf && F(stage, "Open").activeSelf);
		Assert.False(F(stage, "Close").activeSelf);

		Load(null);
		LevelTriggerLast last = (LevelTriggerLast)Zone("LevelTriggerLast", "InstantiatePoints");
		Hit(last, "Bellied");
		Assert.True(last.Close.activeSelf);
		Assert.False(last.InstantiatePoints.activeSelf);
		Run(2);
		// The last stage has no next stage; two seconds after the hit the game is on the MainMenu
		// scene.
		Assert.Equal("MainMenu", Scene);
	}

	[Theory]
	[InlineData("Level1TriggerEnterComp", "Mallard", 3, 5)]
	[InlineData("Level1TriggerEnterStay", "Mallard", 5, 8)]
	[InlineData("Level2TriggerEnter", "Bellied", 3, 5)]
	[InlineData("Level2TriggerEnterStay", "Bellied", 5, 8)]
	[InlineData("Level3TriggerEnter", "Domestic", 3, 5)]
	[InlineData("Level3TriggerEnterStay", "Domestic", 5, 8)]
	public void Job17_WinningStopsTheTimerShowsTheMonkeyThenTheAds(string script, string tag, float wellPlayed, float ads)
	{
		Load(null);
		// Setting timestop first lets the test see the win clear it, and the disabled Animator
		// lets it see the win turn the monkey's animation on.
		GameTime.timestop = true;
		MonoBehaviour win = Zone(script, "Duck");
		F(win, "Monkey").AddComponent<Animator>().enabled = false;
		Hit(win, tag);
		Assert.False(GameTime.timestop || F(win, "Duck").activeSelf);
		Assert.True(F(win, "BPBlur").activeSelf && F(win, "Monkey").activeSelf && F(win, "Monkey").GetComponent<Animator>().enabled);
		// Each step is checked from both sides, within 0.2 s (12 frames). For a Stay script,
		// WellPlayed is still off at 4.8 s and on by 5 s, and the monkey is still shown at 7.8 s
		// and gone by 8 s. The 0.1 s that Hit runs falls inside these margins.
		Run(wellPlayed - 0.2f);
		Assert.False(F(win, "WellPlayed").activeSelf);
		Run(0.2f);
		Assert.True(F(win, "WellPlayed").activeSelf && F(win, "DummyDuck").activeSelf);
		Run(ads - wellPlayed - 0.2f);
		Assert.True(F(win, "Monkey").activeSelf);
		Run(0.2f);
		Assert.False(F(win, "Monkey").activeSelf || F(win, "BPBlur").activeSelf);
		Assert.True(Logged("AdMob: banner defaultBanner shown") && Logged("AdMob: native banner LC1 shown") && Logged("AdMob: interstitial shown"));
		Assert.True(F(win, "RateUs").activeSelf && F(win, "LevelComplete").activeSelf);
	}

	[Fact]
	public void Job18_LevelButtonsPauseResumeRateAndLeave()
	{
		Level1();
		ButtonsCode buttons = Get<ButtonsCode>();
		GameTime.timestop = true;
		AppLovin.PreloadInterstitial();
		int[] bows = Enumerable.Range(1, 20).ToArray();
		foreach (int n in bows)
			F(buttons, "Bow" + n).SetActive(true);
		buttons.pause();
		// Pausing hides the camera, levels and all twenty bows and clears timestop. Resume turns
		// the camera and timestop back on at once; the levels and bows return within half a
		// second.
		Assert.False(buttons.MainCamera.activeSelf || buttons.Levels.activeSelf || bows.Any(n => F(buttons, "Bow" + n).activeSelf) || GameTime.timestop);
		Assert.True(Logged("AdMob: native banner PAUSE shown") && Logged("AppLovin: interstitial shown") && buttons.PausePannel.activeSelf);
		foreach (int n in bows)
			F(buttons, "Bow" + n + "Position").transform.localEulerAngles = new Vector3(0, 0, 30);
		buttons.Resume();
		Assert.True(buttons.MainCamera.activeSelf && GameTime.timestop && Logged("AdMob: native banner PAUSE removed"));
		Run(0.5f);
		Assert.True(buttons.Levels.activeSelf && bows.All(n => F(buttons, "Bow" + n).activeSelf));
		Assert.All(bows, n => Assert.Equal(0, F(buttons, "Bow" + n + "Position").transform.localEulerAngles.z));
		Assert.False(buttons.PausePannel.activeSelf);
		buttons.Later();
		Assert.False(PlayerPrefs.HasKey("RS"));
		buttons.Rateus();
		Assert.Equal(1, PlayerPrefs.GetInt("RS"));
		Assert.True(buttons.LevelCompletePannel.activeSelf);
		Assert.False(buttons.RateUsPannel.activeSelf);
		buttons.MoreByDeveloper();
		// The count covers every OpenURL line logged since Load, not only this call's.
		Assert.Equal(2, Engine.Log.Count(l => l.StartsWith("OpenURL")));

		buttons.NextButton();
		Run(0.5f);
		Assert.Equal(1, PlayerPrefs.GetInt("Restart"));
		// Level1's own load counts once, so NextButton should log the second load of Environment1
		// and RestartButton the third. After each reload the ButtonsCode is fetched again.
		Assert.Equal(2, Engine.Log.Count(l => l == "Scene loaded: Environment1"));
		Get<ButtonsCode>().RestartButton();
		Run(0.5f);
		Assert.Equal(1, PlayerPrefs.GetInt("CR"));
		Assert.Equal(0, PlayerPrefs.GetInt("Restart"));
		Assert.Equal(3, Engine.Log.Count(l => l == "Scene loaded: Environment1"));
		// Restart is set back to 1 so the test can see MainButton clear it before the Loading
		// scene opens 2.1 s later.
		PlayerPrefs.SetInt("Restart", 1);
		Get<ButtonsCode>().MainButton();
		Assert.True(Get<ButtonsCode>().Close.activeSelf);
		Run(2.1f);
		Assert.Equal(0, PlayerPrefs.GetInt("Restart"));
		Assert.Equal("Loading", Scene);
	}

	[Fact]
	public void Job19_TheLevelTimerCountsUpToAHundredWhileItRuns()
	{
		Level1();
		Get<DescriptionLevel1Script>().Skip();
		GameTime time = Get<GameTime>();
		time.Seconds = 5;
		// The timer counts only while GameTime.timestop is true, showing two digits: 5 reads "05".
		Run(0);
		Assert.Equal("05", time.TimeR.text);
		Run(1);
		Assert.Equal(35, time.Seconds);
		GameTime.timestop = false;
		Run(1);
		Assert.Equal(35, time.Seconds);
		GameTime.timestop = true;
		Run(3);
		// Three more running seconds would add 90 to 35, giving 125. The count stops at 100, shows
		// Text2 and clears timestop.
		Assert.Equal(100, time.Seconds);
		Assert.True(time.Text2.activeSelf);
		Assert.False(GameTime.timestop);
	}

	[Fact]
	public void Job20_EscapeInALevelAsksToQuit()
	{
		Load("Environment1");
		Run(0.1f);
		QuitGame quit = Get<QuitGame>();
		Run(0, KeyCode.Escape);
		Assert.True(Logged("AdMob: native banner QuitS shown") && quit.Quit.activeSelf);
		Assert.False(quit.Cameras.activeSelf || quit.Levels.activeSelf);
		Assert.Equal(0, AudioListener.volume);
		// Zeroing timeScale first means the product 1 holds only if No restores both the volume
		// and the time scale.
		Time.timeScale = 0;
		quit.No();
		Assert.Equal(1, AudioListener.volume * Time.timeScale);
		Assert.True(quit.Levels.activeSelf && quit.Cameras.activeSelf && Logged("AdMob: native banner QuitS removed"));
		Assert.False(quit.Quit.activeSelf);
		Run(0, KeyCode.Escape);
		quit.Yes();
		Assert.True(Engine.Quitting);
	}

	[Fact]
	public void Job21_TheDescriptionHoldsTheLevelUntilSkipOrTwelveSeconds()
	{
		Level1();
		DescriptionLevel1Script description = Get<DescriptionLevel1Script>();
		SkipTimer timer = Get<SkipTimer>();
		Assert.False(description.Time.activeSelf || description.Bow.activeSelf || description.Camera.GetComponent<AudioSource>().enabled);
		// The skip countdown runs from "05" to "00" in five seconds and then shows Skip. The level
		// is held until twelve seconds in all have passed.
		Assert.Equal("05", timer.TimeR.text);
		Run(5);
		Assert.Equal("00", timer.TimeR.text);
		Assert.True(timer.Skip.activeSelf);
		Run(7);
		Assert.True(description.Time.activeSelf && description.Bow.activeSelf && description.Camera.GetComponent<AudioSource>().enabled);
		Assert.False(description.PannelDescription.activeSelf);

		Level1();
		Get<DescriptionLevel1Script>().Skip();
		Assert.True(Get<DescriptionLevel1Script>().Bow.activeSelf);
		Assert.False(Get<DescriptionLevel1Script>().PannelDescription.activeSelf);
	}

	[Fact]
	public void Job22_HelpPlaysItsPagesThenSkipsToTheMenu()
	{
		Load("Help");
		HelpPannel help = Get<HelpPannel>();
		Text text = help.Text1.GetComponent<Text>();
		// The line read at load is the full page text. A fifth of a second later only a shorter,
		// non-empty start of it is shown, so the text is being typed out.
		string line = text.text;
		Run(0.2f);
		Assert.True(text.text.Length > 0 && text.text.Length < line.Length && line.StartsWith(text.text));
		// The page is still incomplete at 1.5 s and complete at 1.8 s. By 2.1 s the second panel
		// and text have replaced the first.
		Run(1.3f);
		Assert.NotEqual(line, text.text);
		Run(0.3f);
		Assert.Equal(line, text.text);
		Run(0.3f);
		Assert.False(help.WhitePannel1.activeSelf || help.Text1.activeSelf);
		Assert.True(help.WhitePannel2.activeSelf && help.Text2.activeSelf);
		Run(3);
		Assert.True(help.Birds.activeSelf && help.Bow.activeSelf && help.Description.activeSelf);
		Run(13);
		Assert.True(help.Close.activeSelf && Get<TriggerHelpLevelComplete>().Level2.activeSelf);
		Assert.False(help.Finish.activeSelf);
		Run(1);
		Assert.True(help.Finish.activeSelf);
		Assert.False(help.Camera.activeSelf);
		Assert.Equal("05", Get<SkipHelp>().TimeR.text);
		// SkipHelp counts down from "05". At 4.9 s the game is still in Help; by 5.1 s it is in
		// MainMenu, and the default banner has been logged.
		Run(4.9f);
		Assert.Equal("Help", Scene);
		Run(0.2f);
		Assert.True(Logged("AdMob: banner defaultBanner shown"));
		Assert.Equal("MainMenu", Scene);

		Load("Help");
		Run(0);
		ButtonNext next = Get<ButtonNext>();
		next.Button1();
		Assert.True(next.Blink.activeSelf && next.B2.activeSelf && next.P2.activeSelf);
		Assert.False(next.B1.activeSelf || next.P1.activeSelf);
		// The blink from Button1 ends within 0.35 s, and Button2 swaps the B and P pairs back.
		Run(0.35f);
		Assert.False(next.Blink.activeSelf);
		next.Button2();
		Assert.True(next.B1.activeSelf && next.P1.activeSelf);
		Assert.False(next.B2.activeSelf || next.P2.activeSelf);
	}
}
