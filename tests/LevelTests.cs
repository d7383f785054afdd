using System;
using System.Linq;
using UnityEngine;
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
			Add(Scenes.Box(Scenes.Obj("zone", null, 3 * i, 0)), "PlayerPref" + i);
		}
		Run(0);
		Hit(Named("zone").transform, "Untagged");
		Assert.Empty(Engine.Prefs);
		Hit(Named("zone").transform, "Player");
		Run(4);
		for (int i = 2; i <= 20; i++)
			Assert.Equal(1, PlayerPrefs.GetInt("Lock" + i));

		Load(null);
		PlayerPrefs.SetInt("Lock3", 1);
		PlayerPrefs.SetInt("Lock5", 2);
		Engine.Load("Environment1");
		Run(0.1f);
		LevelsLockCode locks = Get<LevelsLockCode>();
		Assert.False(locks.Lock3.activeSelf);
		Assert.True(locks.Lock2.activeSelf);
		Assert.True(locks.Lock5.activeSelf);
	}

	[Fact]
	public void Job14_ArrowsHittingBirdsScoreOrCostAndShowTheSign()
	{
		GameObject level = Level1();
		Bird3 mallard = Get<Bird3>();
		Bird4 other = Get<Bird4>();
		ADDMinusCode sign = Get<ADDMinusCode>();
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
		Assert.True(mallard.transform.position.y < 0);
		Run(2);
		Assert.False(mallard.Bow.activeSelf);

		Hit(other, "Player");
		Assert.True(other.Blood.activeSelf && sign.MinusSign.activeSelf);
		Assert.Equal("Dead", other.GetComponent<Animation>().played);
		Assert.False(other.GetComponent<BirdMove2>().enabled);
		Run(1);
		Assert.Equal(28, PlayerPrefs.GetInt("PUR"));
		Assert.False(sign.MinusSign.activeSelf);

		Load(null);
		Bird3Start start = Scenes.Put<Bird3Start>(shown: "p1");
		Bird5 five = Scenes.Put<Bird5>();
		foreach (Component bird in new Component[] { start, five })
			Scenes.Bird(bird.gameObject, "Birds", 0, 0);
		start.gameObject.AddComponent<BirdMove3>();
		start.DeathVoice.AddComponent<AudioSource>().enabled = false;
		five.gameObject.AddComponent<BirdMove2>();
		five.transform.position = new Vector3(0, 5, 0);
		Run(0);
		Hit(start, "Player");
		Hit(five, "Player");
		Assert.True(start.p2.activeSelf && start.Blood.activeSelf && five.Blood.activeSelf && ADDMinusCode.Add && ADDMinusCode.Minus);
		Assert.True(start.DeathVoice.GetComponent<AudioSource>().enabled);
		Assert.True(Logged("Trying to Invoke method: Bird3Start.t1 couldn't be called."));
		Run(1);
		Assert.Equal(8, PlayerPrefs.GetInt("PUR"));
	}
}
