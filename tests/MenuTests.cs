/*
 * Exercises the level-end and menu scripts: win text and award, next and retry, menu music and
 * mute, level buttons per stage screen, the store, hero expiry and the Facebook loader. These
 * scripts share state only through PlayerPrefs keys such as level, mlc, score, mute and hero, and
 * through Application.LoadLevel. Each test therefore seeds the keys, runs frames, then reads the
 * keys and the loaded level name back.
 */
using System;
using System.Linq;
using Facebook;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>
/// Jobs 13 to 18: level end, main menu, stage select, store, hero expiry and the Facebook loader.
/// </summary>
public class MenuTests : Scene
{
	[Fact]
	public void WinningTheNextLevelAwardsPointsSetsMlcAndReturnsToTheMenu()
	{
		PlayerPrefs.SetInt("level", 20);
		PlayerPrefs.SetInt("mlc", 19);
		PlayerPrefs.SetInt("score", 10);
		GameObject window = Prefab("prefab/FinishWindow");
		window.AddComponent<Text>();
		window.AddComponent<AudioSource>();
		window.AddComponent<WinText>();
		PlayerControll player = Player();
		player.star = 3;
		// Level 20 is mlc 19 plus one and the player holds three stars, so the full award applies.
		// Adding 200 to the saved 10 gives 210, and mlc advances to 20.
		Engine.Run(0.04f);
		Assert.Equal("Great Job you got 200 stars!", Assert.Single(Live("FinishWindow(Clone)")).GetComponent<Text>().text);
		Assert.Equal((210, 20), (PlayerPrefs.GetInt("score"), PlayerPrefs.GetInt("mlc")));
		// No level is loaded at 14.94 s but MainMenu is by 15.04 s, so the return waits about 15
		// s. The loaded name is null until a load happens.
		Engine.Run(14.9f);
		Assert.Null(Application.loadedLevelName);
		Engine.Run(0.1f);
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	/// <summary>
	/// With three stars on level mlc + 1, the text is Great Job and mlc moves to the level. With
	/// fewer stars the text is Nice Try and mlc is kept. When the level is not mlc + 1, as with 20
	/// against 5, nothing is awarded and the text has no star count.
	/// </summary>
	[Theory]
	[InlineData(10, 9, 3, 100, "Great Job you got 100 stars!")]
	[InlineData(15, 14, 3, 100, "Great Job you got 100 stars!")]
	[InlineData(40, 39, 1, 100, "Nice Try you got 100 stars!")]
	[InlineData(50, 49, 2, 200, "Nice Try you got 200 stars!")]
	[InlineData(61, 60, 0, 0, "Nice Try you got 0 stars!")]
	[InlineData(20, 5, 3, 0, "Great Job")]
	[InlineData(20, 5, 1, 0, "Nice Try")]
	public void WinTextAwardsByLevelBandScaledByStarsOnlyOnTheNextLevel(int level, int mlc, int stars, int award, string text)
	{
		PlayerPrefs.SetInt("level", level);
		PlayerPrefs.SetInt("mlc", mlc);
		PlayerControll player = Player();
		player.star = stars;
		Engine.Run(0.02f);
		GameObject result = new GameObject("Result");
		Text label = result.AddComponent<Text>();
		result.AddComponent<AudioSource>();
		result.AddComponent<WinText>();
		Engine.Run(0.02f);
		Assert.Equal(text, label.text);
		Assert.Equal(award, PlayerPrefs.GetInt("score"));
		// Score is never seeded here, so it must equal the award alone.
		Assert.Equal(stars == 3 && award > 0 ? level : mlc, PlayerPrefs.GetInt("mlc"));
	}

	[Fact]
	public void NextLoadsAndSavesTheFollowingStageAndLooseGoesToStageSelect()
	{
		PlayerPrefs.SetInt("level", 20);
		NextButton buttons = Make<NextButton>("Buttons");
		// From level 20, next both saves 21 and loads stage21; loose goes to StageMenu.
		buttons.next();
		Engine.Run(0.02f);
		Assert.Equal(("stage21", 21), (Application.loadedLevelName, PlayerPrefs.GetInt("level")));
		buttons.loose();
		Engine.Run(0.02f);
		Assert.Equal("StageMenu", Application.loadedLevelName);
	}

	/// <summary>
	/// Puts the AudioSource and MenuMusic on one object named Music, which later asserts look up by
	/// that name.
	/// </summary>
	static (AudioSource sound, MenuMusic music) MenuMusicObject()
	{
		GameObject music = new GameObject("Music");
		return (music.AddComponent<AudioSource>(), music.AddComponent<MenuMusic>());
	}

	[Fact]
	public void MenuMusicStartsFollowsTheMuteButtonAndSurvivesSceneLoads()
	{
		(AudioSource sound, MenuMusic music) = MenuMusicObject();
		MenuMute mute = Make<MenuMute>("Mute");
		MenuButtonsVoid buttons = Make<MenuButtonsVoid>("Buttons");
		// Music is playing by 4.1 s when mute is unset. Each mutevoid call flips both playback and
		// the mute key: 1 when silenced, 0 when playing.
		Engine.Run(4.1f);
		Assert.True(sound.isPlaying);
		mute.mutevoid();
		Engine.Run(0.02f);
		Assert.Equal((false, 1), (sound.isPlaying, PlayerPrefs.GetInt("mute")));
		mute.mutevoid();
		Engine.Run(0.02f);
		Assert.Equal((true, 0), (sound.isPlaying, PlayerPrefs.GetInt("mute")));
		buttons.ChangeScene("StageMenu");
		Engine.Run(0.02f);
		Assert.Equal("StageMenu", Application.loadedLevelName);
		// The same Music object is still found after the scene change, so it outlives the load.
		Assert.Same(music.gameObject, GameObject.Find("Music"));
	}

	[Fact]
	public void MenuMusicStaysOffWhenMutedAndALaterMenusMusicUnmutesButDoesNotSurvive()
	{
		PlayerPrefs.SetInt("mute", 1);
		(AudioSource sound, MenuMusic first) = MenuMusicObject();
		Engine.Run(5f);
		Assert.False(sound.isPlaying);
		(AudioSource laterSound, MenuMusic later) = MenuMusicObject();
		Engine.Run(0.02f);
		// mutevoid on the later object starts its sound at once, with no frame between, and clears
		// the key.
		later.mutevoid();
		Assert.Equal((true, 0), (laterSound.isPlaying, PlayerPrefs.GetInt("mute")));
		Application.LoadLevel("MainMenu");
		Engine.Run(0.02f);
		// After loading MainMenu only the first Music remains; the later one is not kept.
		Assert.Same(first.gameObject, Assert.Single(Live("Music")));
	}

	[Fact]
	public void ALevelButtonIsOffsetByItsScreenShowsItsLevelAndLoadsItsStage()
	{
		PlayerPrefs.SetInt("mlc", 17);
		GameObject buttonObject = new GameObject("Level");
		Button button = buttonObject.AddComponent<Button>();
		LevelButton level = buttonObject.AddComponent<LevelButton>();
		level.level = 3;
		level.StageScreen2 = true;
		GameObject labelObject = new GameObject("Label");
		labelObject.transform.parent = buttonObject.transform;
		Text label = labelObject.AddComponent<Text>();
		labelObject.AddComponent<LevelText>();
		// With mlc 17 and StageScreen2, level 3 becomes 3 + 15 = 18. That is mlc + 1, so the
		// button is interactable and the child LevelText shows 18.
		Engine.Run(0.4f);
		Assert.Equal((true, "18"), (button.interactable, label.text));
		level.GoToLevel();
		Engine.Run(0.02f);
		Assert.Equal(("stage18", 18), (Application.loadedLevelName, PlayerPrefs.GetInt("level")));
	}

	/// <summary>
	/// Each later screen adds another 15, so level 3 becomes 18, 33, 48 or 63. With mlc two below
	/// that level, such as 16 for 18, the button stays locked. The test above has mlc 17 unlocking
	/// 18.
	/// </summary>
	[Theory]
	[InlineData("StageScreen2", 18)]
	[InlineData("StageScreen3", 33)]
	[InlineData("StageScreen4", 48)]
	[InlineData("StageScreen5", 63)]
	public void ALevelButtonIsLockedUntilMlcReachesThePreviousLevel(string screen, int expected)
	{
		PlayerPrefs.SetInt("mlc", expected - 2);
		Button button = Make<Button>("Level");
		LevelButton level = button.gameObject.AddComponent<LevelButton>();
		level.level = 3;
		// The screen flag is set through reflection on the public field named by the row.
		typeof(LevelButton).GetField(screen).SetValue(level, true);
		Engine.Run(0.02f);
		Assert.Equal((false, expected), (button.interactable, level.level));
	}

	[Fact]
	public void TheStoreSpendsScoreOnLivesSlowChargesAndHeroesAndRecordsTheHeroTime()
	{
		PlayerPrefs.SetInt("score", 10000);
		PlayerPrefs.SetInt("life", 1);
		StoreBuyVoids store = Make<AudioSource>("Store").gameObject.AddComponent<StoreBuyVoids>();
		// One frame passes before each buy. Prices 200, 100, 600, 1000, 2400 and 4800 total 9100,
		// leaving 900 of 10000. Life goes from 1 to 2, slow to 1, and hero ends at 5, the last
		// tier bought.
		foreach (Action buy in new Action[] { store.buylife, store.buyslow, store.buyp2, store.buyp3, store.buyp4, store.buyp5 })
		{
			Engine.Run(0.02f);
			buy();
		}
		DateTime now = DateTime.UtcNow;
		Assert.Equal(new[] { 900, 2, 1, 5 }, new[] { "score", "life", "slow", "hero" }.Select(PlayerPrefs.GetInt));
		// The hero purchase time is kept as UTC hour, day, month and year under separate keys.
		Assert.Equal(new[] { now.Hour, now.Day, now.Month, now.Year }, new[] { "hourp", "dayp", "monthp", "yearp" }.Select(PlayerPrefs.GetInt));
	}

	/// <summary>
	/// One below the price, the score, the key and the sound are untouched. At the exact price the
	/// score drops to 0, the key takes the tier and the sound plays. Hero is set to 2 to 5, not
	/// counted up.
	/// </summary>
	[Theory]
	[InlineData("buylife", 200, "life", 1)]
	[InlineData("buyslow", 100, "slow", 1)]
	[InlineData("buyp2", 600, "hero", 2)]
	[InlineData("buyp3", 1000, "hero", 3)]
	[InlineData("buyp4", 2400, "hero", 4)]
	[InlineData("buyp5", 4800, "hero", 5)]
	public void OneShortOfThePriceBuysNothingAndThePriceBuys(string buy, int price, string key, int bought)
	{
		PlayerPrefs.SetInt("score", price - 1);
		StoreBuyVoids store = Make<AudioSource>("Store").gameObject.AddComponent<StoreBuyVoids>();
		Engine.Run(0.02f);
		typeof(StoreBuyVoids).GetMethod(buy).Invoke(store, null);
		Assert.Equal((price - 1, 0, false), (PlayerPrefs.GetInt("score"), PlayerPrefs.GetInt(key), store.GetComponent<AudioSource>().isPlaying));
		PlayerPrefs.SetInt("score", price);
		Engine.Run(0.02f);
		typeof(StoreBuyVoids).GetMethod(buy).Invoke(store, null);
		Assert.Equal((0, bought, true), (PlayerPrefs.GetInt("score"), PlayerPrefs.GetInt(key), store.GetComponent<AudioSource>().isPlaying));
	}

	/// <summary>
	/// A saved hour equal to now, with the saved day one ahead, clears hero to 0. A day that is not
	/// ahead keeps 3, and an hour one behind keeps 3 even with the day ahead.
	/// </summary>
	[Theory]
	[InlineData(0, 1, 0)]
	[InlineData(0, 0, 3)]
	[InlineData(-1, 1, 3)]
	public void TheHeroExpiresWhenTheSavedHourIsNotBehindNowsAndTheSavedDayIsAhead(int hours, int days, int hero)
	{
		DateTime now = DateTime.UtcNow;
		PlayerPrefs.SetInt("hero", 3);
		PlayerPrefs.SetInt("hourp", now.Hour + hours);
		PlayerPrefs.SetInt("dayp", now.Day + days);
		Make<PlayerHeroCheck>("HeroCheck");
		Engine.Run(0.02f);
		Assert.Equal(hero, PlayerPrefs.GetInt("hero"));
	}

	[Fact]
	public void TheFacebookLoaderHandsFBTheOneIOSFacebookComponent()
	{
		Make<IOSFacebookLoader>("Loader");
		Engine.Run(0.02f);
		IOSFacebook facebook = Assert.Single(Object.FindObjectsOfType<IOSFacebook>());
		Assert.Same(facebook, FB.Implementation);
		// A second loader adds no second IOSFacebook and leaves the first one in place.
		Make<IOSFacebookLoader>("Loader2");
		Engine.Run(0.02f);
		Assert.Same(facebook, FB.Implementation);
		Assert.Single(Object.FindObjectsOfType<IOSFacebook>());
	}
}
