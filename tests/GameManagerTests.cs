using System.Linq;
using UnityEngine;
using Xunit;

// The stand-in engine's state is static: the tests share it and run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameManagerTests
{
	/// <summary>
	/// LoadLevel(0) empties the scene list, so each test sees only its own objects. timeScale is
	/// reset because an opened start panel or a win leaves it at 0, which would zero deltaTime for
	/// the next test. LevelSelected is not reset here, since Play sets it every time.
	/// </summary>
	public GameManagerTests()
	{
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		Application.LoadLevel(0);
		GameoverScript.scores = 0;
		CarShowroom.carindex = 0;
	}

	/// <summary>Builds the level as the start does, sets what the menus set, and calls Start.</summary>
	static Level Play(int mode, int levelSelected)
	{
		var level = Level.Build();
		PlayerPrefs.SetInt("GameMode", mode);
		levelSelecterScript.LevelSelected = levelSelected;
		level.Manager.SendMessage("Start");
		return level;
	}

	[Fact]
	public void StartShowsTheSelectedCar()
	{
		CarShowroom.carindex = 2;
		var level = Play(4, 1);
		Assert.Equal(new[] { false, false, true, false }, level.Manager.Cars.Select(c => c.activeSelf));
	}

	[Fact]
	public void ScoreGoalStartOpensThePanelAndFreezes()
	{
		var level = Play(1, 7);
		var manager = level.Manager;
		Assert.False(manager.SliderCanvasNew.activeSelf || manager.Timermodeobject.activeSelf || manager.Fuelmodeobject.activeSelf);
		Assert.True(level.StartPanel.activeSelf);
		// The goals these tests expect fit 80 + 20 × level: level 7 needs 220, level 3 needs 140,
		// level 2 needs 120 and level 10 needs 280.
		Assert.Equal("Earn 220 Score For Level Completion", level.StartInfoText.text);
		Assert.Equal("Level7", level.LevelText.text);
		Assert.False(level.Ui.activeSelf);
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void PlayButtonClosesThePanelAndUnfreezes()
	{
		var level = Play(1, 1);
		level.Manager.StartPlayBtn();
		Assert.False(level.StartPanel.activeSelf);
		Assert.True(level.Ui.activeSelf);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void ReachingTheGoalWinsTheLevel()
	{
		var level = Play(1, 3);
		level.Manager.StartPlayBtn();
		// The score is set after Play is pressed, and one frame is enough for the win; 140 meets
		// level 3's goal exactly.
		GameoverScript.scores = 140;
		level.Frames(1);
		Assert.Equal(140, PlayerPrefs.GetFloat("highscores"));
		Assert.Equal(1, level.Ads.interstitialsShown);
		Assert.Same(level.Manager.carlevelcomplte, level.Audio.playedClip);
		// Winning level 3 stores 4 under "Level4", the selected level plus one as both the key
		// suffix and the value.
		Assert.Equal(4, PlayerPrefs.GetInt("Level4", 0));
		Assert.True(level.WinPanel.activeSelf);
		Assert.False(level.Ui.activeSelf);
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void FuelDrainsEveryFrameAfterTwoSeconds()
	{
		var level = Play(2, 1);
		var fuel = level.Manager.Fuelcurrenthealth;
		Assert.False(level.Manager.Timermodeobject.activeSelf);
		// At 60 frames a second, 119 frames are just under two seconds and leave the fuel full.
		// After 31 more (150 frames, 2.5 s), one frame must drain 0.06.
		level.Frames(119);
		Assert.Equal(100, fuel.value);
		level.Frames(31);
		float before = fuel.value;
		level.Frames(1);
		Assert.Equal(before - 0.06f, fuel.value, 4);
	}

	[Fact]
	public void TimerCountsDownUnlessFrozen()
	{
		var level = Play(3, 1);
		var manager = level.Manager;
		Assert.True(manager.Timermodeobject.activeSelf);
		Assert.False(manager.Fuelmodeobject.activeSelf);
		// 90 frames of 1/60 s take 1.5 s off 60, giving 58.5; the text shows whole seconds, so 58
		// and not 59.
		level.Frames(90);
		Assert.Equal(58.5f, manager.timermain, 3);
		Assert.Equal("00:58", manager.timermaintext.text);
		Assert.True(manager.timermainimg.activeSelf);
		Assert.False(manager.SliderCanvasNew.activeSelf);
		Time.timeScale = 0;
		level.Frames(60);
		Assert.Equal(58.5f, manager.timermain, 3);
	}

	[Fact]
	public void FreeModeHidesTheModeWidgets()
	{
		var level = Play(4, 1);
		var manager = level.Manager;
		Assert.False(manager.Timermodeobject.activeSelf || manager.Fuelmodeobject.activeSelf);
		Assert.True(manager.SliderCanvasNew.activeSelf);
		level.Frames(1);
		Assert.False(manager.SliderCanvasNew.activeSelf || manager.timermainimg.activeSelf);
	}

	[Fact]
	public void NextButtonLoadsSceneTwo()
	{
		// Both flags start true, so the assertion below shows that Start clears them.
		GameManager.gamestart = GameManager.isNextBtn = true;
		var level = Play(1, 1);
		Assert.False(GameManager.gamestart || GameManager.isNextBtn);
		level.Manager.NextButton();
		Assert.Equal(2, Application.loadedLevel);
		Assert.True(GameManager.gamestart && GameManager.isNextBtn);
	}

	[Theory]
	[InlineData(5, "00:05")]
	[InlineData(125, "02:05")]
	[InlineData(600, "10:00")]
	[InlineData(6000, "100:00")]
	public void GetTimeStringPadsMinutesAndSeconds(int seconds, string expected)
	{
		// 6000 seconds gives 100 minutes: minutes are padded to at least two digits, not cut to
		// two.
		Assert.Equal(expected, Level.Build().Manager.GetTimeString(seconds));
	}

	[Fact]
	public void UpdateHidesTheBanner()
	{
		var level = Play(2, 1);
		Assert.False(level.Ads.bannerHidden);
		level.Frames(1);
		Assert.True(level.Ads.bannerHidden);
	}

	[Fact]
	public void InstanceIsTheLastAwakenedGameManager()
	{
		Level.Build();
		var last = Level.Build();
		// AddComponent runs Awake at once, so the second Build's manager replaces the first as
		// Instance.
		Assert.Same(last.Manager, GameManager.Instance);
	}

	[Fact]
	public void TheWinHappensOnce()
	{
		var level = Play(1, 1);
		GameoverScript.scores = 100;
		// Three frames with the goal met still give one interstitial, so the win does not repeat
		// on each frame.
		level.Frames(3);
		Assert.Equal(100, PlayerPrefs.GetFloat("highscores"));
		Assert.Equal(1, level.Ads.interstitialsShown);
	}

	[Fact]
	public void RemovedAdsShowNoInterstitial()
	{
		PlayerPrefs.SetInt("Removeads", 1);
		var level = Play(1, 1);
		GameoverScript.scores = 100;
		level.Frames(1);
		Assert.True(level.WinPanel.activeSelf);
		Assert.Equal(0, level.Ads.interstitialsShown);
	}

	[Fact]
	public void AScoreBelowTheGoalWinsNothing()
	{
		var level = Play(1, 2);
		level.Manager.StartPlayBtn();
		// 119 is one below level 2's goal of 120; timeScale staying 1 shows that no win froze the
		// game.
		GameoverScript.scores = 119;
		level.Frames(1);
		Assert.False(level.WinPanel.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetFloat("highscores"));
		Assert.Equal(0, PlayerPrefs.GetInt("Level3", 0));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void ALevelOutsideOneToTwentyGetsNoPanel()
	{
		var level = Play(1, 25);
		Assert.False(level.StartPanel.activeSelf);
		Assert.True(level.Ui.activeSelf);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void LevelTenSilencesTheActiveAudioSourcesUntilPlay()
	{
		var music = new GameObject("Music").AddComponent<AudioSource>();
		var hidden = new GameObject("Hidden");
		var hiddenSource = hidden.AddComponent<AudioSource>();
		// The hidden source sits on an inactive object, which FindObjectsOfType skips, so only the
		// music and the manager's source are silenced.
		hidden.SetActive(false);
		var level = Play(1, 10);
		Assert.False(music.enabled || level.Audio.enabled);
		Assert.True(hiddenSource.enabled);
		level.Manager.StartPlayBtn();
		Assert.True(music.enabled && level.Audio.enabled);
		GameoverScript.scores = 280;
		// Both sources are enabled again by now, so PlayOneShot, which plays nothing while
		// disabled, can record the level-complete clip.
		level.Frames(1);
		Assert.True(level.WinPanel.activeSelf);
		Assert.Same(level.Manager.carlevelcomplte, level.Audio.playedClip);
	}
}
