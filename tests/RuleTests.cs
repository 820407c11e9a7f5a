/*
 * Drives the game through scripted command lists (clicks, key presses, waits and "show" snapshots)
 * against a save folder with xUnit. It then checks the text that Game.Shows splits out, taking one
 * entry per "show" command in order, or compares saved data from Game.Save before and after a run.
 * Game.ToStore is passed ahead of the store clicks in most tests.
 */
using Xunit;

/// <summary>
/// The branches and error paths that the game's screens rest on and that no test in JobTests takes.
/// </summary>
public class RuleTests
{
	[Fact]
	public void LockedLevel_DoesNotLoad()
	{
		// On a fresh folder Level2 is clicked; even after "wait 8" the second snapshot must still
		// begin with the Store scene.
		string output = Game.Run(Game.NewFolder(), Game.ToStore, "click Store_Manager.Start_level", "click Level_Screen.Load_level Level2", "show", "wait 8", "show");
		Assert.DoesNotContain("LevelLoadingPanel", Game.Shows(output)[0]);
		Assert.StartsWith("scene Store\n", Game.Shows(output)[1]);
		Assert.DoesNotContain("scene: Level", output);
	}

	[Fact]
	public void Level7_ShowsMoreLevelsText_Level8To12_NeverLoad()
	{
		// The save marks l7 to l12 with 1, yet only the Level7 click may open the loading panel.
		// Its text must be gone by the snapshot after "wait 1.5".
		string output = Game.Run(Game.FolderWith("\"l7\":1", "\"l8\":1", "\"l9\":1", "\"l10\":1", "\"l11\":1", "\"l12\":1"), Game.ToStore, "click Store_Manager.Start_level",
			"click Level_Screen.Load_level Level8", "click Level_Screen.Load_level Level9", "click Level_Screen.Load_level Level10", "click Level_Screen.Load_level Level11", "click Level_Screen.Load_level Level12", "show",
			"click Level_Screen.Load_level Level7", "show", "wait 1.5", "show");
		string[] shows = Game.Shows(output);
		Assert.DoesNotContain("LevelLoadingPanel", shows[0]);
		Assert.Contains("  MoreLevelsText text \"More levels coming soon\"", shows[1]);
		Assert.Contains("  LevelLoadingPanel\n", shows[1]);
		Assert.DoesNotContain("MoreLevelsText", shows[2]);
	}

	[Fact]
	public void Level12_PastTheLastUnlock_UnlocksNothing()
	{
		string folder = Game.NewFolder();
		Game.Run(folder, "click data_utility.Unlock_Nextlevel Level11");
		string unlocked = Game.Save(folder);
		Assert.Contains("\"l12\":1", unlocked);
		// The save must stay exactly equal, so nothing lies past l12.
		Game.Run(folder, "click data_utility.Unlock_Nextlevel Level12");
		Assert.Equal(unlocked, Game.Save(folder));
	}

	[Fact]
	public void BackKeyInStore_ClosesRewardedDialogueThenNotEnoughCashThenLevelScreen()
	{
		// Three Escape presses: the first leaves LevelScreen with both dialogues closed, the
		// second closes the reopened cash panel, and the third leaves StorePanel.
		string output = Game.Run(Game.NewFolder(), Game.ToStore, "click Store_Manager.next_button", "click Store_Manager.purchase_car", "click Store_Manager.Start_level", "click Store_Manager.add_cash",
			"key Escape", "show", "click Store_Manager.purchase_car", "key Escape", "show", "key Escape", "show");
		string[] shows = Game.Shows(output);
		Assert.DoesNotContain("RewardedDialogue", shows[0]);
		Assert.DoesNotContain("NotEnoughCashPanel", shows[0]);
		Assert.Contains("  LevelScreen\n", shows[0]);
		Assert.DoesNotContain("NotEnoughCashPanel", shows[1]);
		Assert.Contains("  LevelScreen\n", shows[1]);
		Assert.DoesNotContain("LevelScreen", shows[2]);
		Assert.Contains("  StorePanel\n", shows[2]);
	}
}
