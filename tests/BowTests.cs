/*
 * Drives the bow game's free mode through the Game helpers. Each test loads the FreeMode scene,
 * then runs frames at 60 per second with the mouse held or released at a screen pixel. It then
 * checks the bowAndArrow fields, the arrow's Rigidbody, the main camera and the engine log. Shoot
 * is the firing gesture every later test reuses, and Load resets the shared engine at the start of
 * each test.
 */
using System;
using Heyzap;
using UnityEngine;
using Xunit;
using static Game;

public class BowTests
{
	/// <summary>
	/// Six frames (0.1 s × 60) let the built scene's scripts run before the component is fetched.
	/// </summary>
	static bowAndArrow FreeMode()
	{
		Load("FreeMode");
		Run(0.1f);
		return Get<bowAndArrow>();
	}

	/// <summary>Holds the mouse at the pixel for a few frames, then lets go.</summary>
	static void Shoot(float x, float y)
	{
		// 0.05 s rounds to three held frames. Run(0) still runs one frame, since Run always runs
		// at least one, and that frame is the release.
		Run(0.05f, held: true, x: x, y: y);
		Run(0, x: x, y: y);
	}

	/// <summary>
	/// Degrees from +x in the x-y plane; (1, 1, 0) gives 45.
	/// </summary>
	static float Angle(Vector3 v) => Mathf.Atan2(v.y, v.x) * Mathf.Rad2Deg;

	[Fact]
	public void Job13_DraggingAimsAndPullsReleasingShootsAndTheNextArrowComes()
	{
		bowAndArrow bow = FreeMode();
		Assert.Equal("19", bow.arrowText.text);
		GameObject arrow = GameObject.Find("arrow");
		Run(0.05f, held: true, x: 50, y: 100);
		float aim = bow.transform.eulerAngles.z;
		Assert.InRange(aim, 10, 80);
		Assert.Equal(-1.44f, bow.bowString.GetComponent<LineRenderer>().GetPosition(1).x, 3);
		Assert.Equal(-0.3f, arrow.transform.localPosition.x, 3);
		Run(0, x: 50, y: 100);
		Vector3 velocity = arrow.GetComponent<Rigidbody>().velocity;
		Assert.InRange(velocity.magnitude, 24.8f, 25);
		// The bow's aim is the upper bound. Half a degree below it leaves room for gravity: one
		// frame adds 9.81 / 60 ≈ 0.16 to the downward speed.
		Assert.InRange(Angle(velocity), aim - 0.5f, aim);
		Assert.Equal(bow.gameManager.transform, arrow.transform.parent);
		Assert.Equal(arrow, Camera.main.GetComponent<camMovement>().arrow);
		Run(0.5f);
		// Half a second on, the arrow's z rotation should follow its path to whole degrees.
		Assert.Equal(Angle(arrow.GetComponent<Rigidbody>().velocity), arrow.transform.eulerAngles.z, 0);
		Assert.True(Camera.main.transform.position.y > 0.5f);
		Run(4);
		// The flown arrow compares equal to null once destroyed. A new object named arrow then
		// hangs on the bow, and the count falls to 18.
		Assert.True(arrow == null);
		Assert.Equal(bow.transform, GameObject.Find("arrow").transform.parent);
		Assert.Equal("18", bow.arrowText.text);

		Run(0, KeyCode.Escape);
		Assert.Equal(bowAndArrow.GameStates.menu, bow.gameState);
		Assert.Equal(20, bow.arrows);
	}

	[Fact]
	public void Job13_TheLastArrowEndsTheGameWithItsAds()
	{
		bowAndArrow bow = FreeMode();
		HZInterstitialAd.Fetch();
		bow.score = 30;
		// With one arrow left, the first shot shows 0 and the second ends the game, quoting the
		// score of 30.
		bow.arrows = 1;
		Shoot(50, 100);
		Run(5);
		Assert.Equal("0", bow.arrowText.text);
		Shoot(50, 100);
		Run(5);
		Assert.Equal(bowAndArrow.GameStates.over, bow.gameState);
		Assert.True(bow.gameOverCanvas.enabled);
		Assert.Equal("You shot all the arrows and scored 30 points.", bow.endscoreText.text);
		Assert.False(bow.GameOver.activeSelf);
		// GameOver and the ad lines appear only after a further second.
		Run(1);
		Assert.True(bow.GameOver.activeSelf && Logged("AdMob: native banner Go shown") && Logged("Heyzap: interstitial shown"));
		Assert.False(bow.Levels.activeSelf);
	}

	[Fact]
	public void Job23_FreeModeScoresOnTheTargetAndKeepsTheBest()
	{
		bowAndArrow bow = FreeMode();
		Assert.True(bow.menuCanvas.enabled);
		Assert.Equal(bowAndArrow.GameStates.game, bow.gameState);
		bow.showInstructions();
		Assert.True(bow.instructionsCanvas.enabled);
		Assert.False(bow.menuCanvas.enabled);
		bow.hideInstructions();
		Assert.True(bow.menuCanvas.enabled);
		Assert.False(bow.instructionsCanvas.enabled);
		Run(0, KeyCode.Escape);
		bow.startGame();
		Assert.False(bow.menuCanvas.enabled);
		Assert.True(bow.gameCanvas.enabled);
		Assert.Equal(bowAndArrow.GameStates.game, bow.gameState);

		// Pixel y = 240 is the screen's vertical centre, because ScreenPointToRay subtracts 240.
		bow.target.transform.position = new Vector3(-4, 0, 0);
		Shoot(50, 240);
		Run(0.2f);
		// A hit scores 50 and, per the rt1 text, brings a bonus arrow, so the count stays at 20.
		Assert.Equal(50, bow.score);
		Assert.Equal("20", bow.arrowText.text);
		Assert.Equal("Bonus arrow", GameObject.Find("rt1").GetComponent<TextMesh>().text);
		GameObject points = GameObject.Find("risingText(Clone)");
		Assert.Equal("50", points.GetComponent<TextMesh>().text);
		float y = points.transform.position.y;
		Assert.NotEqual("(-4.00, 0.00, 0.00)", bow.target.transform.position.ToString());
		Run(1);
		// The points text rises more than 0.9 and fades to about half opacity in a second, and is
		// gone 1.1 s later.
		Assert.True(points.transform.position.y > y + 0.9f);
		Assert.InRange(points.GetComponent<Renderer>().material.color.a, 0.4f, 0.55f);
		Run(1.1f);
		Assert.True(points == null);

		// A target at y = 9 is not hit: it stays put and the count drops to 19.
		bow.target.transform.position = new Vector3(0, 9, 0);
		Shoot(50, 240);
		Run(4);
		Assert.Equal("(0.00, 9.00, 0.00)", bow.target.transform.position.ToString());
		Assert.Equal("19", bow.arrowText.text);

		// A stored best of 20, below the score of 50, takes checkHighScore down the new-high path.
		// hideHighScore then stores 50 and zeros the score.
		PlayerPrefs.SetInt("Score", 20);
		bow.arrows = 0;
		Shoot(50, 240);
		Run(4);
		bow.checkHighScore();
		Assert.True(bow.highscoreCanvas.enabled && bow.newHighText.enabled);
		Assert.Equal("Your Score: 50 points", bow.newHighscoreText.text);
		bow.hideHighScore();
		Assert.Equal(50, PlayerPrefs.GetInt("Score"));
		Assert.True(bow.menuCanvas.enabled);
		Assert.Equal(0, bow.score);
		Assert.Equal(19, bow.arrows);
	}
}
