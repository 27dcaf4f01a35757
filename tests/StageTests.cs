/*
 * Plays a stage through the player: GetPrefs spawning the hero, taps that jump, hits and immunity,
 * stars and the win, slow motion, the in-game buttons, HUD labels and music. PlayerControll reads
 * its state from PlayerPrefs about half a second after start and writes it back when a run ends or
 * on back. Several tests therefore change the prefs after the player exists, to prove which copy
 * gets saved. Time is advanced with Engine.Run and input with Engine.Tap.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Jobs 1 to 8: stage start, jumping, hits, stars, slow motion, the in-game buttons, HUD and music.
/// </summary>
public class StageTests : Scene
{
	[Fact]
	public void StageStartSpawnsTheHeroAndThePlayerReadsThePrefsHalfASecondLater()
	{
		PlayerPrefs.SetInt("slow", 2);
		PlayerPrefs.SetInt("level", 3);
		PlayerPrefs.SetInt("mute", 1);
		Make<GetPrefs>("GetPrefs").player1 = PlayerPrefab();
		// By 0.4 s the hero is spawned at (142, 250, 0) but still holds slow 0.
		Engine.Run(0.4f);
		GameObject hero = GameObject.Find("Player(Clone)");
		Assert.Equal(new Vector3(142, 250, 0), hero.transform.position);
		PlayerControll player = hero.GetComponent<PlayerControll>();
		Assert.Equal(0, player.slow);
		Engine.Run(0.2f);
		// By 0.6 s the hero has read slow 2, level 3 and mute 1. Life reads as 1 when no life is
		// saved.
		Assert.Equal((2, 1, 3, 1), (player.slow, player.life, player.level, player.mute));
	}

	/// <summary>
	/// Level 34 spawns the default hero at y 120 and level 38 at y 200. Level 1 with hero 5 spawns
	/// Player5 at 250, while hero 1 spawns nothing. x is 142 in every case.
	/// </summary>
	[Theory]
	[InlineData(34, 0, "Player(Clone)", 120)]
	[InlineData(38, 0, "Player(Clone)", 200)]
	[InlineData(1, 5, "Player5(Clone)", 250)]
	[InlineData(1, 1, null, 0)]
	public void GetPrefsPicksTheHeroPrefabAndTheSpawnHeightByLevel(int level, int hero, string spawned, float y)
	{
		PlayerPrefs.SetInt("level", level);
		PlayerPrefs.SetInt("hero", hero);
		GetPrefs prefs = Make<GetPrefs>("GetPrefs");
		prefs.player1 = PlayerPrefab();
		prefs.player2 = Prefab("Player2").transform;
		prefs.player3 = Prefab("Player3").transform;
		prefs.player4 = Prefab("Player4").transform;
		prefs.player5 = Prefab("Player5").transform;
		Engine.Run(0.1f);
		// The name prefix Player also covers the Player2 to Player5 clones.
		GameObject[] heroes = Object.FindObjectsOfType<GameObject>().Where(go => go.name.StartsWith("Player")).ToArray();
		if (spawned == null)
		{
			Assert.Empty(heroes);
			return;
		}
		Assert.Equal(spawned, Assert.Single(heroes).name);
		Assert.Equal(new Vector3(142, y, 0), heroes[0].transform.position);
	}

	[Fact]
	public void ATapWhileGroundedJumpsUpThenSideways()
	{
		PlayerControll player = Player();
		Rigidbody2D body = player.GetComponent<Rigidbody2D>();
		Animator animator = player.GetComponent<Animator>();
		Land(player);
		RunPastStart();
		// x 260 is the right tap, as x 100 is the left one further down.
		Engine.Tap(new Vector3(260, 100, 0));
		Engine.Run(0.02f);
		// The first frame sets only vertical speed, 3500 × 0.02 = 70, and sets jumped to 1.
		Assert.Equal(new Vector2(0, 3500 * 0.02f), body.velocity);
		Assert.Equal(1, animator.GetInteger("jumped"));
		Engine.Run(0.2f);
		// The sideways push follows: 1800 × 1.2 × 0.02 = 43.2, times the 0.9 damping seen below,
		// gives 38.88.
		Assert.Equal(1800 * 1.2f * 0.02f * 0.9f, body.velocity.x, 3);
		Land(player);
		// Landing sets jumped to −1.
		Assert.Equal(-1, animator.GetInteger("jumped"));
	}

	/// <summary>
	/// Each row removes one condition. y 220 lies in the HUD band, not late means before
	/// RunPastStart, and not grounded means no Land call. Velocity must stay exactly zero and
	/// jumped never 1.
	/// </summary>
	[Theory]
	[InlineData(260, 220, true, true)]
	[InlineData(260, 100, false, true)]
	[InlineData(260, 100, true, false)]
	public void TapsInTheHudBandBeforeSixSecondsOrInTheAirDoNothing(float x, float y, bool late, bool grounded)
	{
		PlayerControll player = Player();
		if (grounded)
		{
			Land(player);
		}
		if (late)
		{
			RunPastStart();
		}
		Engine.Tap(new Vector3(x, y, 0));
		Engine.Run(0.3f);
		Assert.Equal(new Vector2(0, 0), player.GetComponent<Rigidbody2D>().velocity);
		Assert.NotEqual(1, player.GetComponent<Animator>().GetInteger("jumped"));
	}

	[Fact]
	public void ASecondJumpWaitsForJumpDelayAndALeftTapPushesLeft()
	{
		PlayerControll player = Player();
		Rigidbody2D body = player.GetComponent<Rigidbody2D>();
		Land(player);
		RunPastStart();
		Engine.Tap(new Vector3(260, 100, 0));
		Engine.Run(0.1f);
		Land(player);
		Engine.Tap(new Vector3(100, 100, 0));
		Engine.Run(0.02f);
		// The left tap 0.1 s after the first jump falls inside the jump delay, so vertical speed
		// is still the 70 of one jump.
		Assert.Equal(70f, body.velocity.y, 3);
		Engine.Run(0.3f);
		Engine.Tap(new Vector3(100, 100, 0));
		Engine.Run(0.22f);
		// 0.3 s later the left tap is taken. The 140 equals two jumps of 70, and sideways speed
		// turns negative.
		Assert.Equal(140f, body.velocity.y, 3);
		Assert.True(body.velocity.x < 0);
	}

	[Fact]
	public void UpwardSpeedIsCappedAtMaxJumpHightAndSideSpeedDamped()
	{
		PlayerControll player = Player();
		Rigidbody2D body = player.GetComponent<Rigidbody2D>();
		RunPastStart();
		body.velocity = new Vector2(100, 5000);
		Engine.Run(0.02f);
		// In one frame, vertical 5000 is capped to 3500 and horizontal 100 is damped by 0.9 to 90.
		Assert.Equal(new Vector2(90, 3500), body.velocity);
	}

	[Fact]
	public void HitsTakeLivesAndTheLastOneEndsTheRunOnceAndSaves()
	{
		PlayerPrefs.SetInt("life", 2);
		PlayerPrefs.SetInt("slow", 3);
		PlayerPrefs.SetInt("level", 7);
		PlayerControll player = Player();
		// The prefs are zeroed after the player is made, so the slow 3 and level 7 read at the end
		// can only come from the player saving its own copy.
		PlayerPrefs.SetInt("slow", 0);
		PlayerPrefs.SetInt("level", 0);
		Collider2D hit = Tagged("Hit", "Untagged").GetComponent<Collider2D>();
		Engine.Run(0.5f);
		player.gameObject.SendMessage("OnTriggerEnter2D", hit);
		Assert.Equal(1, player.life);
		// The second hit comes 1.1 s after the first, past the one-second immunity, so it counts.
		Engine.Run(1.1f);
		player.gameObject.SendMessage("OnTriggerEnter2D", hit);
		Assert.Equal(0, player.life);
		// The finish window appears between 2 and 4 s after the last life is lost, and only once.
		Engine.Run(2f);
		Assert.Empty(Live("FinishWindow2(Clone)"));
		Engine.Run(2f);
		Assert.Single(Live("FinishWindow2(Clone)"));
		Assert.Equal((0, 3, 7), (PlayerPrefs.GetInt("life"), PlayerPrefs.GetInt("slow"), PlayerPrefs.GetInt("level")));
	}

	[Fact]
	public void AfterAHitThePlayerIsImmuneForOneSecond()
	{
		PlayerPrefs.SetInt("life", 3);
		PlayerControll player = Player();
		Collider2D hit = Tagged("Hit", "Untagged").GetComponent<Collider2D>();
		Collider2D other = Tagged("Box", "box").GetComponent<Collider2D>();
		Engine.Run(0.5f);
		player.gameObject.SendMessage("OnTriggerEnter2D", hit);
		// The box-tagged trigger takes no life. A hit 0.9 s after the first is ignored; one at 1.1
		// s counts.
		player.gameObject.SendMessage("OnTriggerEnter2D", other);
		Engine.Run(0.9f);
		player.gameObject.SendMessage("OnTriggerEnter2D", hit);
		Assert.Equal(2, player.life);
		Engine.Run(0.2f);
		player.gameObject.SendMessage("OnTriggerEnter2D", hit);
		Assert.Equal(1, player.life);
	}

	[Fact]
	public void ThreeStarsWinOnceSaveProgressAndStopDamage()
	{
		PlayerPrefs.SetInt("level", 4);
		PlayerControll player = Player();
		PlayerPrefs.SetInt("level", 0);
		Collider2D body = player.GetComponent<Collider2D>();
		StarScript[] stars = new StarScript[3];
		for (int i = 0; i < 3; i++)
		{
			GameObject star = new GameObject("Star");
			star.transform.position = new Vector3(100 + 50 * i, 100, 0);
			star.AddComponent<AudioSource>();
			star.AddComponent<CircleCollider2D>();
			star.AddComponent<Animator>();
			stars[i] = star.AddComponent<StarScript>();
		}
		Engine.Run(0.02f);
		// After one frame the star at x 100 stands at 160, and the one at 200 stays where it was.
		Assert.Equal(160f, stars[0].transform.position.x);
		Assert.Equal(200f, stars[2].transform.position.x);
		// A box-tagged collider is not a pickup; only the player's own collider is.
		stars[0].gameObject.SendMessage("OnTriggerEnter2D", Tagged("Other", "box").GetComponent<Collider2D>());
		Assert.Equal(0, player.star);
		foreach (StarScript star in stars)
		{
			star.gameObject.SendMessage("OnTriggerEnter2D", body);
		}
		Assert.Equal(3, player.star);
		// A collected star plays its sound, loses its CircleCollider2D and sets collect to 1. One
		// second later the stars are gone, one finish window is up and level 4 is saved back.
		Assert.True(stars[0].GetComponent<AudioSource>().isPlaying);
		Assert.Null(stars[0].GetComponent<CircleCollider2D>());
		Assert.Equal(1, stars[0].GetComponent<Animator>().GetInteger("collect"));
		Engine.Run(1f);
		Assert.Empty(Live("Star"));
		Assert.Single(Live("FinishWindow(Clone)"));
		Assert.Equal(4, PlayerPrefs.GetInt("level"));
		// After the win a hit no longer costs a life, so life stays at its starting 1.
		player.gameObject.SendMessage("OnTriggerEnter2D", Tagged("Hit", "Untagged").GetComponent<Collider2D>());
		Assert.Equal(1, player.life);
	}

	[Fact]
	public void SlowMotionSpendsAChargeAndBoxesAndBombsStartedMeanwhileFallFast()
	{
		PlayerPrefs.SetInt("slow", 1);
		PlayerControll player = Player();
		player.slowvoid();
		Assert.Equal((0, true), (player.slow, player.slowon));
		Rigidbody2D box = FallingBody<BoxScript>();
		Rigidbody2D bomb = FallingBody<BombScript>();
		Engine.Run(0.4f);
		// Bodies made while slow is on have gravityScale 5 within 0.4 s. Slow ends within the next
		// 15 s, after which a new box keeps gravityScale 1.
		Assert.Equal((5f, 5f), (box.gravityScale, bomb.gravityScale));
		Engine.Run(15f);
		Assert.False(player.slowon);
		Rigidbody2D late = FallingBody<BoxScript>();
		Engine.Run(0.4f);
		Assert.Equal(1f, late.gravityScale);
	}

	[Fact]
	public void SlowWithNoChargeDoesNothing()
	{
		PlayerControll player = Player();
		player.slowvoid();
		Assert.Equal((0, false), (player.slow, player.slowon));
	}

	static Rigidbody2D FallingBody<T>() where T : MonoBehaviour
	{
		// AudioSource and Rigidbody2D are added before T, so both exist when T is attached.
		GameObject go = new GameObject(typeof(T).Name);
		go.AddComponent<AudioSource>();
		Rigidbody2D body = go.AddComponent<Rigidbody2D>();
		go.AddComponent<T>();
		return body;
	}

	[Fact]
	public void ButtonsForwardPauseMuteSlowAndBackToThePlayer()
	{
		PlayerPrefs.SetInt("score", 300);
		PlayerPrefs.SetInt("slow", 2);
		PlayerPrefs.SetInt("life", 3);
		PlayerPrefs.SetInt("jump", 1);
		PlayerPrefs.SetInt("level", 9);
		PlayerControll player = Player();
		ButtonsVoid buttons = Make<ButtonsVoid>("Buttons");
		Engine.Run(0.4f);
		buttons.pause();
		// pause flips Time.timeScale between 0 and 1.
		Assert.Equal(0f, Time.timeScale);
		buttons.pause();
		Assert.Equal(1f, Time.timeScale);
		buttons.mute();
		Assert.Equal((1, 1), (player.mute, PlayerPrefs.GetInt("mute")));
		buttons.slow();
		Assert.Equal(1, player.slow);
		// All keys are zeroed first, so the values back writes must come from the player and the
		// buttons: 300, slow 1 after one of 2 was spent, 3, 1, 9 and mute 1.
		foreach (string key in new[] { "score", "slow", "life", "jump", "level" })
		{
			PlayerPrefs.SetInt(key, 0);
		}
		buttons.back();
		Engine.Run(0.02f);
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.Equal(new[] { 300, 1, 3, 1, 9, 1 }, new[] { "score", "slow", "life", "jump", "level", "mute" }.Select(PlayerPrefs.GetInt));
	}

	[Fact]
	public void PauseStopsScaledTimers()
	{
		PlayerPrefs.SetInt("slow", 1);
		PlayerControll player = Player();
		player.slowvoid();
		player.pausevoid();
		// While paused, 20 s pass without ending slow. Once unpaused, 15.1 s end it, so the slow
		// timer runs on scaled time.
		Engine.Run(20f);
		Assert.True(player.slowon);
		player.pausevoid();
		Engine.Run(15.1f);
		Assert.False(player.slowon);
	}

	[Fact]
	public void HudLabelsShowLivesStarsSlowChargesAndTheSavedScore()
	{
		PlayerPrefs.SetInt("life", 2);
		PlayerPrefs.SetInt("slow", 3);
		PlayerPrefs.SetInt("score", 450);
		(Text lives, HealthText lifeLabel) = Label();
		lifeLabel.isLife = true;
		(Text stars, HealthText starLabel) = Label();
		starLabel.isStar = true;
		(Text slows, HealthText slowLabel) = Label();
		slowLabel.isSlow = true;
		GameObject scoreObject = new GameObject("Score");
		Text score = scoreObject.AddComponent<Text>();
		scoreObject.AddComponent<ShowScore>();
		PlayerControll player = Player();
		player.star = 1;
		Engine.Run(0.02f);
		// Each HealthText flag picks its value: life 2, stars as 1 / 3, and slow charges 3.
		// ShowScore shows the saved score of 450.
		Assert.Equal(new[] { "2", "1 / 3", "3", "450" }, new[] { lives.text, stars.text, slows.text, score.text });
	}

	static (Text text, HealthText label) Label()
	{
		GameObject go = new GameObject("Label");
		return (go.AddComponent<Text>(), go.AddComponent<HealthText>());
	}

	[Fact]
	public void InGameMusicPlaysWhileUnmutedAndFollowsTheMuteButton()
	{
		Make<GetPrefs>("GetPrefs").player1 = PlayerPrefab();
		GameObject music = new GameObject("Music");
		AudioSource sound = music.AddComponent<AudioSource>();
		music.AddComponent<MusicScript>();
		ButtonsVoid buttons = Make<ButtonsVoid>("Buttons");
		Engine.Run(0.6f);
		// Music plays by 0.6 s when mute is unset; each mute press turns it off and then on again.
		Assert.True(sound.isPlaying);
		buttons.mute();
		Engine.Run(0.02f);
		Assert.False(sound.isPlaying);
		buttons.mute();
		Engine.Run(0.02f);
		Assert.True(sound.isPlaying);
	}
}
