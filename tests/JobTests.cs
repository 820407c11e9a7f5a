/*
 * Each test runs the player as its own process through Game.Run, types the commands a person would
 * use, and then checks two things: the text the player printed, cut up with Game.Shows, Game.After
 * and Game.Count, and the save file left in the run's folder. A test starts from a new temporary
 * folder, or from one made by Game.FolderWith, which edits single fields of a default save. A
 * later run on the same folder carries over whatever the earlier run saved. Game.cs turns off
 * parallel runs, so each player process runs alone.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Xunit;

/// <summary>
/// One test a thing that a person does in the game, typed into the player as that person would.
/// </summary>
public class JobTests
{
	[Fact]
	public void Start_OpensMenuWithSavedMarksAndQuality_AdsSetUpOnce()
	{
		// A new folder has no save file yet, so this run must log that the file is missing and
		// then write the default marks.
		string folder = Game.NewFolder();
		string output = Game.Run(folder, Game.ToStore, "click Store_Manager.back", "wait 1", "click Menu_Manager.setting", "show");
		Assert.Contains("log: file not found", output);
		Assert.Contains("\"sou\":1,\"mus\":1,\"qs\":1", Game.Save(folder));
		// Count searches the whole output of one run, so the trip to the store and back to the
		// menu must not set up the banner a second time.
		Assert.Equal(1, Game.Count(output, "ad: admob banner set up"));
		// This run has only one show, so index 0 is it. The trailing newline makes the match
		// exact, so a longer name that starts with SoundOn would not count.
		Assert.Contains("  SoundOn\n", Game.Shows(output)[0]);
		Assert.Contains("  MusicOn\n", Game.Shows(output)[0]);

		// FolderWith swaps each value from its key up to the next comma or closing brace. Here
		// sound and music become 0 and quality becomes 4.
		string saved = Game.FolderWith("\"sou\":0", "\"mus\":0", "\"qs\":4");
		output = Game.Run(saved, "click Menu_Manager.setting", "show");
		Assert.Contains("quality: 4", output);
		Assert.DoesNotContain("sound: menu music", output);
		Assert.Contains("  SoundOff\n", Game.Shows(output)[0]);
		Assert.Contains("  MusicOff\n", Game.Shows(output)[0]);
		Assert.Contains("  Quality dropdown 4\n", Game.Shows(output)[0]);
	}

	[Fact]
	public void Play_FillsTheLoadingBarAndOpensTheStore_InterstitialOnFirstPlayOnly()
	{
		// Timeline: one second after play the bar reads 0.3, and three seconds later the Store
		// scene shows. Going back and playing again loads the Store a second time, so "scene:
		// Store" appears twice but the interstitial appears only once.
		string output = Game.Run(Game.NewFolder(), "click Menu_Manager.play", "wait 1", "show", "wait 3", "show", "click Store_Manager.back", "wait 1", "click Menu_Manager.play", "wait 4");
		Assert.Contains("  LoadingBar slider 0.3", Game.Shows(output)[0]);
		Assert.StartsWith("scene Store\n", Game.Shows(output)[1]);
		Assert.Equal(2, Game.Count(output, "scene: Store"));
		Assert.Equal(1, Game.Count(output, "ad: admob interstitial shown"));
	}

	[Fact]
	public void Settings_SoundMusicAndQuality_AreAppliedAndSaved()
	{
		string folder = Game.NewFolder();
		// After takes the text between a command's own prompt line and the next prompt, so each
		// assertion only sees what that one command printed.
		string output = Game.Run(folder, "click Menu_Manager.setting", "click Menu_Manager.sound false", "click Menu_Manager.music false", "select Quality 3", "show");
		Assert.Contains("car ShowCar: engine sound off", Game.After(output, "click Menu_Manager.sound false"));
		Assert.Contains("sound: menu music paused", Game.After(output, "click Menu_Manager.music false"));
		Assert.Contains("quality: 3", Game.After(output, "select Quality 3"));
		Assert.Contains("  SoundOff\n", Game.Shows(output)[0]);
		Assert.Contains("  MusicOff\n", Game.Shows(output)[0]);
		Assert.Contains("\"sou\":0,\"mus\":0,\"qs\":3", Game.Save(folder));

		// The second run on the same folder starts from the saved zeros. The newline in "menu
		// music\n" tells a fresh play apart from the "paused" line.
		output = Game.Run(folder, "click Menu_Manager.setting", "click Menu_Manager.sound true", "click Menu_Manager.music true", "click Menu_Manager.backToMenu", "show");
		Assert.Contains("car ShowCar: engine sound on", Game.After(output, "click Menu_Manager.sound true"));
		Assert.Contains("sound: menu music\n", Game.After(output, "click Menu_Manager.music true"));
		Assert.DoesNotContain("SettingDialogue", Game.Shows(output)[0]);
		Assert.Contains("\"sou\":1,\"mus\":1,\"qs\":3", Game.Save(folder));
	}

	[Fact]
	public void BackKeyOnMenu_ClosesSettingsThenAsksToQuit()
	{
		// The first Escape closes settings. The second opens the quit dialogue in place of the
		// menu, and No brings the menu back.
		string output = Game.Run(Game.NewFolder(), "wait 1", "click Menu_Manager.setting", "key Escape", "show", "key Escape", "show", "click Menu_Manager.noButton", "show", "key Escape", "click Menu_Manager.yesButton", "show");
		string[] shows = Game.Shows(output);
		Assert.DoesNotContain("SettingDialogue", shows[0]);
		Assert.DoesNotContain("QuitDialogue", shows[0]);
		Assert.Contains("  QuitDialogue\n", shows[1]);
		Assert.DoesNotContain("  Menu\n", shows[1]);
		Assert.DoesNotContain("QuitDialogue", shows[2]);
		Assert.Contains("  Menu\n", shows[2]);
		Assert.Contains("quit\n", Game.After(output, "click Menu_Manager.yesButton"));
		// Shows counts echoed "> show" prompts. After Yes the player quits, so the last show is
		// never echoed, and exactly three shows prove it.
		Assert.Equal(3, shows.Length);
	}

	[Fact]
	public void MoreGamesShareAndFacebook_OpenAnAddressAndTheShareSheet()
	{
		string output = Game.Run(Game.NewFolder(), "click Menu_Manager.more", "click Menu_Manager.share", "click Menu_Manager.fbShare");
		Assert.Contains("url: https://apps.example/store/apps/dev?id=0000000000000000000", Game.After(output, "click Menu_Manager.more"));
		Assert.Contains("share: Reckless Crazy Sky Car Race | https://apps.example/store/apps/details?id=com.example.car.race", output);
		Assert.Contains("url: \n", Game.After(output, "click Menu_Manager.fbShare"));
	}

	[Fact]
	public void Garage_NextAndPrevious_ShowCarDotsStatsPrice_OwnedCarIsSaved()
	{
		// The saved field marks the second car as owned. One Next shows it with a white second dot
		// and an empty price. The next Next reaches an unowned car priced 6000 that offers Buy
		// instead of Start.
		string folder = Game.FolderWith("\"bC_U_\":1");
		string output = Game.Run(folder, Game.ToStore, "click Store_Manager.next_button", "show", "click Store_Manager.next_button", "show");
		string[] shows = Game.Shows(output);
		Assert.Contains("  BlueCar_\n", shows[0]);
		Assert.Contains("  Dot1 image dot white", shows[0]);
		Assert.Contains("  Dot0 image dot gray", shows[0]);
		Assert.Contains("  Price text \"\"", shows[0]);
		Assert.Contains("  Power slider 0.55", shows[0]);
		Assert.Contains("  Previous\n", shows[0]);
		Assert.Contains("  BlueCar\n", shows[1]);
		Assert.Contains("  Price text \"6000\"", shows[1]);
		Assert.Contains("  Buy\n", shows[1]);
		Assert.DoesNotContain("  Start\n", shows[1]);
		// The save keeps 1, the owned car reached by the first Next, even though the second Next
		// ends on a car that is not owned.
		Assert.Contains("\"cV_N\":1", Game.Save(folder));

		// Because cV_N is 1, this run opens on the owned second car. Previous goes back to index
		// 0, and that first car has no Previous button.
		output = Game.Run(folder, Game.ToStore, "show", "click Store_Manager.previous_button", "show");
		Assert.Contains("  BlueCar_\n", Game.Shows(output)[0]);
		Assert.Contains("  RedCar\n", Game.Shows(output)[1]);
		Assert.DoesNotContain("Previous", Game.Shows(output)[1]);
		Assert.Contains("\"cV_N\":0", Game.Save(folder));

		// Index 7 with its car owned is the last car in the garage, so no Next button shows.
		output = Game.Run(Game.FolderWith("\"gCA_C\":1", "\"cV_N\":7"), Game.ToStore, "show");
		Assert.Contains("  GreenCarAdv\n", Game.Shows(output)[0]);
		Assert.DoesNotContain("  Next\n", Game.Shows(output)[0]);
	}

	[Fact]
	public void BuyingACar_PaysWhenCashIsEnough_ElseOpensNotEnoughCash()
	{
		// Worked numbers: 5000 minus the 3000 for the second car leaves 2000. The next car costs
		// 6000, so 2000 is not enough and the panel opens while the cash stays the same.
		string folder = Game.FolderWith("\"t_C\":5000");
		string output = Game.Run(folder, Game.ToStore, "click Store_Manager.next_button", "click Store_Manager.purchase_car", "show", "click Store_Manager.next_button", "click Store_Manager.purchase_car", "show");
		string[] shows = Game.Shows(output);
		Assert.Contains("  Cash text \"2000\"", shows[0]);
		Assert.Contains("  Start\n", shows[0]);
		Assert.DoesNotContain("  Buy\n", shows[0]);
		Assert.Contains("  NotEnoughCashPanel\n", shows[1]);
		Assert.Contains("  Cash text \"2000\"", shows[1]);
		string save = Game.Save(folder);
		Assert.Contains("\"bC_U_\":1", save);
		Assert.Contains("\"bC_U\":0", save);
		Assert.Contains("\"t_C\":2000", save);
		Assert.Contains("\"cV_N\":1", save);
	}

	[Fact]
	public void FreeCash_RewardedVideoAdds1000_DialoguesClose()
	{
		string folder = Game.NewFolder();
		// A new save has no cash for the second car, so buying it opens the not-enough panel.
		// add_cash stacks the rewarded dialogue on top of that panel.
		string output = Game.Run(folder, Game.ToStore, "click Store_Manager.next_button", "click Store_Manager.purchase_car", "click Store_Manager.add_cash", "show", "click Store_Manager.watch_rewardedVideo_forcash", "show");
		Assert.Contains("  RewardedDialogue\n", Game.Shows(output)[0]);
		Assert.Contains("  NotEnoughCashPanel\n", Game.Shows(output)[0]);
		Assert.DoesNotContain("RewardedDialogue", Game.Shows(output)[1]);
		Assert.DoesNotContain("NotEnoughCashPanel", Game.Shows(output)[1]);
		// One rewarded video gives 1000, closes both dialogues, and the amount is saved.
		Assert.Contains("  Cash text \"1000\"", Game.Shows(output)[1]);
		Assert.Contains("\"t_C\":1000", Game.Save(folder));
	}

	[Fact]
	public void BackKeyInStore_ClosesTheLevelScreenThenReturnsToMenu()
	{
		// The first Escape only closes the level screen. The second Escape, plus one second of
		// loading, reaches the Menu scene.
		string output = Game.Run(Game.NewFolder(), Game.ToStore, "click Store_Manager.Start_level", "key Escape", "show", "key Escape", "wait 1", "show");
		Assert.Contains("  StorePanel\n", Game.Shows(output)[0]);
		Assert.DoesNotContain("LevelScreen", Game.Shows(output)[0]);
		Assert.StartsWith("scene Menu\n", Game.Shows(output)[1]);
	}

	[Fact]
	public void LevelScreen_PagesThroughLevelsWithLocksMissionsAndStartButton()
	{
		// Two images show per page, and each Next shifts both by one level, for example from
		// level1/level2 to level2/locked3. With level 2 unlocked, level 3 shows as locked and a
		// page that starts on it has no Start button.
		string output = Game.Run(Game.FolderWith("\"l2\":1"), Game.ToStore, "click Store_Manager.Start_level", "wait 1", "show",
			"click Level_Screen.Next_Level", "show", "click Level_Screen.Next_Level", "show",
			"click Level_Screen.Next_Level", "click Level_Screen.Next_Level", "click Level_Screen.Next_Level", "show",
			"click Level_Screen.Previous_Level", "click Level_Screen.Previous_Level", "click Level_Screen.Previous_Level", "click Level_Screen.Previous_Level", "show",
			"click Store_Manager.Back_To_Store", "show");
		string[] shows = Game.Shows(output);
		Assert.Contains("  LevelImage1 image level1", shows[0]);
		Assert.Contains("  LevelImage2 image level2", shows[0]);
		Assert.Contains("  LevelImage1 image level2", shows[1]);
		Assert.Contains("  LevelImage2 image locked3", shows[1]);
		Assert.Contains("Rewards :   7000", shows[1]);
		Assert.Contains("  StartButton\n", shows[1]);
		Assert.Contains("  LevelImage1 image locked3", shows[2]);
		Assert.DoesNotContain("StartButton", shows[2]);
		// Five Nexts end with locked5 and locked6, and four Previous bring back level1. So paging
		// stops when locked5 is in the first image.
		Assert.Contains("  LevelImage1 image locked5", shows[3]);
		Assert.Contains("  LevelImage2 image locked6", shows[3]);
		Assert.Contains("Rewards :   20000", shows[3]);
		Assert.Contains("  LevelImage1 image level1", shows[4]);
		Assert.Contains("Rewards :   5000", shows[4]);
		Assert.Contains("  StartButton\n", shows[4]);
		Assert.Contains("  StorePanel\n", shows[5]);
		Assert.DoesNotContain("LevelScreen", shows[5]);
	}

	[Fact]
	public void StartingALevel_LoadingBarThenRaceWithTheGarageCar()
	{
		// Three seconds into loading the bar reads 0.4. Five seconds later Level1 has loaded with
		// the car saved in the garage instead of the first car.
		string output = Game.Run(Game.FolderWith("\"bC_U_\":1", "\"cV_N\":1"), Game.ToStore, "click Store_Manager.Start_level", "click Level_Screen.start_level", "wait 3", "show", "wait 5", "show");
		Assert.Contains("  LevelLoadingBar slider 0.4", Game.Shows(output)[0]);
		Assert.StartsWith("scene Level1\n", Game.Shows(output)[1]);
		Assert.Contains("  BlueCar_\n", Game.Shows(output)[1]);
		Assert.DoesNotContain("  RedCar\n", Game.Shows(output)[1]);
	}

	[Fact]
	public void RaceStart_CarAppears_CountdownSounds_EnginesStart()
	{
		// ToRace(1) adds no Next clicks, because its loop runs from 1 while below 1. Half a second
		// into the countdown it shows 3, and by the end there are three countdown beeps and a
		// start sound.
		string output = Game.Run(Game.NewFolder(), Game.ToRace(1), "wait 1.5", "show", "wait 11", "show");
		Assert.Contains("  RedCar\n", Game.Shows(output)[0]);
		Assert.Contains("  CountDownPanel\n  3\n", Game.Shows(output)[0]);
		Assert.Equal(3, Game.Count(output, "sound: countdown"));
		Assert.Contains("sound: lets go", output);
		Assert.Contains("  RedCar engine running", Game.Shows(output)[1]);
		Assert.Contains("  Opponent3 engine running", Game.Shows(output)[1]);
		Assert.Contains("  GamePlayDialogue\n", Game.Shows(output)[1]);
		Assert.DoesNotContain("CountDownPanel", Game.Shows(output)[1]);
	}

	[Fact]
	public void PauseAndResume_ByButtonAndByBackKey()
	{
		string output = Game.Run(Game.NewFolder(), Game.ToRace(1), "wait 12", "click Game_Manager.onPauseClick", "show", "click Game_Manager.onResumeClick", "show", "key Escape", "show", "key Escape", "show");
		string[] shows = Game.Shows(output);
		// i takes the values 0 and 2. Each pair of shows checks one pause and one resume, first
		// with the buttons and then with the back key.
		for (int i = 0; i < 4; i += 2)
		{
			Assert.Contains("  PauseDialogue\n", shows[i]);
			Assert.DoesNotContain("GamePlayDialogue", shows[i]);
			Assert.Contains("  GamePlayDialogue\n", shows[i + 1]);
			Assert.DoesNotContain("PauseDialogue", shows[i + 1]);
		}
	}

	[Fact]
	public void Finishing_FirstPlaceCompletes_OtherPlaceFails_RaceCompleteCompletes()
	{
		string folder = Game.NewFolder();
		// Finishing first completes the race and finishing second fails it. Restart reloads the
		// level, so each attempt waits 13 seconds again for the countdown.
		string output = Game.Run(folder, Game.ToRace(1), "wait 12", "finish 1", "wait 1", "show",
			"click Game_Manager.onRestartClick", "wait 13", "finish 2", "wait 1", "show",
			"click Game_Manager.onRestartClick", "wait 13", "click Game_Manager.RaceComplete", "wait 1", "show");
		string[] shows = Game.Shows(output);
		Assert.Contains("  CompleteDialogue\n", shows[0]);
		Assert.Contains("  FailedDialogue\n", shows[1]);
		Assert.DoesNotContain("CompleteDialogue", shows[1]);
		Assert.Contains("  CompleteDialogue\n", shows[2]);
		// Worked numbers: the two completed runs of level 1, each worth the 5000 reward shown on
		// the level screen, add up to 10000. Completing level 1 also unlocks level 2.
		Assert.Contains("\"t_C\":10000", Game.Save(folder));
		Assert.Contains("\"l2\":1", Game.Save(folder));
	}

	[Fact]
	public void AfterTheRace_NextAndMenuReturnToLevelScreen_RestartReloads()
	{
		// Next after a win opens the level screen on level 2. Restart reloads Level2, which counts
		// as a second load. The menu button leads to the Store with the level screen back on level
		// 1.
		string output = Game.Run(Game.NewFolder(), Game.ToRace(1), "wait 12", "finish 1", "wait 2", "click Game_Manager.onNextClick", "wait 4", "show",
			"click Level_Screen.start_level", "wait 7", "click Game_Manager.onRestartClick", "wait 1", "show",
			"click Game_Manager.onMenuClick", "wait 4", "show");
		string[] shows = Game.Shows(output);
		Assert.Contains("  LevelImage1 image level2", shows[0]);
		Assert.StartsWith("scene Level2\n", shows[1]);
		Assert.Equal(2, Game.Count(output, "scene: Level2"));
		Assert.StartsWith("scene Store\n", shows[2]);
		Assert.Contains("  LevelImage1 image level1", shows[2]);
	}

	[Fact]
	public void Crashes_FreeRespawnThenVideoReviveThenFail_StuckCarRespawned()
	{
		// The first crash after a stuck-car respawn offers a free respawn. Escape in that dialogue
		// pauses the game. The second crash offers a revive by video, and the third ends in
		// failure.
		string output = Game.Run(Game.NewFolder(), Game.ToRace(1), "wait 12", "click Game_Manager.respawn_StuckVehicle", "crash", "show",
			"click Game_Manager.Revive_chance", "key Escape", "show", "key Escape", "wait 2", "crash", "show",
			"click Game_Manager.watch_videoTo_Revice", "wait 2", "crash", "wait 1", "show");
		string[] shows = Game.Shows(output);
		Assert.Contains("car RedCar: set upright where it stands", output);
		Assert.Contains("  RespawnButton\n", shows[0]);
		Assert.Contains("  WatchVideoText text \"Respawn\"", shows[0]);
		Assert.Contains("car RedCar: put back where it stood", Game.After(output, "click Game_Manager.Revive_chance"));
		Assert.Contains("  PauseDialogue\n", shows[1]);
		Assert.Contains("  WatchVideoButton\n", shows[2]);
		Assert.DoesNotContain("RespawnButton", shows[2]);
		Assert.Contains("car RedCar: put back where it stood", Game.After(output, "click Game_Manager.watch_videoTo_Revice"));
		Assert.Contains("  FailedDialogue\n", shows[3]);
		Assert.DoesNotContain("RespawnDialogue", shows[3]);
	}

	[Fact]
	public void ControlModeAndCamera_Cycle()
	{
		// Control modes cycle through accelerometer, steering wheel and buttons. One camera switch
		// selects Camera1, and two more bring back Camera0, so three cameras are cycled.
		string output = Game.Run(Game.NewFolder(), Game.ToRace(1), "wait 12", "click Game_Manager.switch_control", "show", "click Game_Manager.switch_control", "show", "click Game_Manager.switch_control", "show",
			"click Game_Manager.switch_Camera", "show", "click Game_Manager.switch_Camera", "click Game_Manager.switch_Camera", "show");
		string[] shows = Game.Shows(output);
		Assert.Contains("  ControlSwitch image accelerometer", shows[0]);
		Assert.Contains("  ControlSwitch image steering wheel", shows[1]);
		Assert.Contains("  ControlSwitch image buttons", shows[2]);
		Assert.Contains("  RedCar Camera1 camera", shows[3]);
		Assert.DoesNotContain("Camera0 camera", shows[3]);
		Assert.Contains("  RedCar Camera0 camera", shows[4]);
		Assert.DoesNotContain("Camera2 camera", shows[4]);
	}

	[Fact]
	public void KnockOut_EliminatesAtSixthAndEighth_PlayerWinsAtSeventh_RestartCountsFromZero()
	{
		// One lap is three entry and three exit crossings, which are the first three entries.
		string[] lap = { "cross KnockOutEntry Opponent1", "cross KnockOutEntry Opponent2", "cross KnockOutEntry Player_k", "cross KnockOutExit Opponent1", "cross KnockOutExit Opponent2", "cross KnockOutExit Player_k" };
		// Counting entry crossings: the sixth goes to Opponent2, who is eliminated. Player_k's
		// seventh entry wins the race, and Opponent1's eighth entry eliminates Opponent1. After a
		// restart the count starts from zero, so Player_k makes the sixth entry and fails.
		string output = Game.Run(Game.FolderWith("\"l3\":1"), Game.ToRace(3), Concat(new string[] { "wait 12" }, lap,
			new string[] { "cross KnockOutEntry Opponent1", "cross KnockOutEntry Player_k", "cross KnockOutEntry Opponent2", "show",
				"cross KnockOutExit Opponent1", "cross KnockOutExit Player_k", "cross KnockOutEntry Player_k", "wait 1", "show",
				"cross KnockOutEntry Opponent1", "click Game_Manager.onRestartClick", "wait 12" }, lap,
			new string[] { "cross KnockOutEntry Opponent1", "cross KnockOutEntry Opponent2", "cross KnockOutEntry Player_k", "wait 1", "show" }));
		string[] shows = Game.Shows(output);
		// Each opponent is eliminated only once in total, which shows the restarted run never
		// reaches either opponent at an eliminating crossing.
		Assert.Equal(1, Game.Count(output, "car Opponent2: eliminated"));
		Assert.Contains("  EliminateText text \"Opponent Eliminated\"", shows[0]);
		Assert.DoesNotContain("  Opponent2\n", shows[0]);
		Assert.Contains("  CompleteDialogue\n", shows[1]);
		Assert.Equal(1, Game.Count(output, "car Opponent1: eliminated"));
		Assert.Contains("  FailedDialogue\n", shows[2]);
	}

	/// <summary>
	/// Joins the command arrays in the order given, so a lap can be used as a block inside a longer
	/// script.
	/// </summary>
	static string[] Concat(params string[][] parts)
	{
		List<string> all = new List<string>();
		foreach (string[] part in parts)
		{
			all.AddRange(part);
		}
		return all.ToArray();
	}

	[Fact]
	public void RotatingHurdle_TurnsWhileTheRaceRuns_NotWhilePaused()
	{
		// Level 5 has the rotating hurdle. Its spin grows between the two shows while the race
		// runs. Escape pauses the race, so the two later readings must be equal.
		string output = Game.Run(Game.FolderWith("\"l5\":1"), Game.ToRace(5), "wait 12", "show", "wait 1", "show", "key Escape", "wait 1", "show", "wait 1", "show");
		string[] shows = Game.Shows(output);
		Assert.True(Spin(shows[0]) > 0);
		Assert.True(Spin(shows[1]) > Spin(shows[0]));
		Assert.Equal(Spin(shows[2]), Spin(shows[3]));
	}

	static float Spin(string show)
	{
		// The number starts right after the label and ends at the next newline.
		int from = show.IndexOf("  Hurdle spin ") + "  Hurdle spin ".Length;
		// Parsing with the invariant culture reads a decimal point the same way whatever the
		// machine's locale.
		return float.Parse(show.Substring(from, show.IndexOf('\n', from) - from), CultureInfo.InvariantCulture);
	}

	[Fact]
	public void AudioPreferences_MadeOnFirstRun_TogglesSaved()
	{
		// The audio preferences live in their own text file. A bare first run must create both
		// settings switched on.
		string folder = Game.NewFolder();
		string prefs = Path.Combine(folder, "PlayerPrefs.txt");
		Game.Run(folder);
		Assert.Contains("SFX=1", File.ReadAllText(prefs));
		Assert.Contains("BackgroundSound=1", File.ReadAllText(prefs));
		// Each toggle flips its setting and saves it, and a later run reads back the flipped value
		// and flips it again.
		Game.Run(folder, "click MyAudioSettings.ToggleSaveSoundEffectsSettings", "click MyAudioSettings.ToggleSaveBackgroundSoundSettings");
		Assert.Contains("SFX=0", File.ReadAllText(prefs));
		Assert.Contains("BackgroundSound=0", File.ReadAllText(prefs));
		Game.Run(folder, "click MyAudioSettings.ToggleSaveSoundEffectsSettings");
		Assert.Contains("SFX=1", File.ReadAllText(prefs));
	}

	[Fact]
	public void PlaySoundEffects_PlayOnlyWhileSoundIsOn()
	{
		// The save starts with sound off, so More and Settings must play nothing. Turning sound on
		// plays the crowd, and then Share plays a click.
		string output = Game.Run(Game.FolderWith("\"sou\":0"), "click Menu_Manager.more", "click Menu_Manager.setting", "click Menu_Manager.sound true", "click Menu_Manager.share");
		string before = output.Substring(0, output.IndexOf("> click Menu_Manager.sound true"));
		Assert.DoesNotContain("sound: crowd", before);
		Assert.DoesNotContain("sound: click", before);
		Assert.Contains("sound: crowd", Game.After(output, "click Menu_Manager.sound true"));
		Assert.Contains("sound: click", Game.After(output, "click Menu_Manager.share"));
	}

	[Fact]
	public void AdButtons_ReachTheAdsStandIn_AdmobRewardedCanBeRequested()
	{
		string output = Game.Run(Game.NewFolder(), "click adInitialize.requestAdmobRewarded", "click adInitialize.showAdmobRewarded", "click adInitialize.showSmallNativeAd", "click adInitialize.showmediumNativeAd", "show", "click adInitialize.hideSmallNativeAd", "click adInitialize.hideAdmobBanner", "show");
		Assert.Contains("ad: admob rewarded video requested (rewarded-unit)", output);
		Assert.Contains("ad: rewarded video played (admob)", output);
		Assert.Contains("ads: banner True, small True, medium True", Game.Shows(output)[0]);
		Assert.Contains("ads: banner False, small False", Game.Shows(output)[1]);
	}

	[Fact]
	public void SaveFile_EveryFieldKeptAcrossRuns_UnreadableFileKeepsDefaults()
	{
		string folder = Game.NewFolder();
		// A save with every field set must come back exactly the same after a run through the
		// store, which checks both each value and the field order.
		string all = "{\"rC_U\":1,\"bC_U_\":1,\"bC_U\":1,\"wmC_U\":1,\"mC_U\":1,\"rmC_C\":1,\"bCA_C\":1,\"gCA_C\":1,\"t_C\":123,\"l1\":1,\"l2\":1,\"l3\":1,\"l4\":1,\"l5\":1,\"l6\":1,\"l7\":1,\"l8\":1,\"l9\":1,\"l10\":1,\"l11\":1,\"l12\":1,\"sou\":0,\"mus\":0,\"qs\":5,\"cV_N\":7}";
		File.WriteAllText(Game.SavePath(folder), all);
		Game.Run(folder, Game.ToStore);
		Assert.Equal(all, Game.Save(folder));

		string fresh = Game.NewFolder();
		Game.Run(fresh);
		// An unreadable save is logged and replaced by the same defaults that a first run writes
		// in a separate new folder.
		File.WriteAllText(Game.SavePath(folder), "not a save");
		Assert.Contains("log: file not readable", Game.Run(folder));
		Assert.Equal(Game.Save(fresh), Game.Save(folder));
	}
}
