/*
 * Follows the game from the splash through the menus, the help screens, a question, the clock
 * running out and a completed level. Restart is used where a second launch matters. The assertions
 * show what survives a restart, such as the games-played counter.
 */
using System.Collections.Generic;
using System.IO;
using Soomla;
using UnityEngine;
using Xunit;

public class FlowTests : World
{
	[Fact]
	public void SplashShowsTheStartMenuAfterThreeSeconds()
	{
		// Splash holds for 3 seconds: it is still there at 2.9 seconds, and Start has replaced it
		// by 3.2.
		Assert.Contains("== Splash ==", Run("wait 2.9"));
		Assert.Contains("== Start ==", Run("wait 0.3"));
		Assert.False(Screen.fullScreen);
	}

	[Fact]
	public void FirstRunSeedsStorageAndCopiesThePacks()
	{
		Run("wait 3.5");
		// A fresh store holds "0" strings for the high scores and the used-pack flags, and each
		// shipped pack is copied as a .csv file into folder.
		Assert.Equal("0", KeyValueStorage.GetValue("HighScore5"));
		Assert.Equal("0", KeyValueStorage.GetValue("multi2Used"));
		foreach (string pack in ApplicationModel.CSVFileNames)
		{
			Assert.True(File.Exists(Path.Combine(folder, pack + ".csv")));
		}
	}

	[Fact]
	public void PlayCountsTheGameAndShowsTheHelpOnlyTheFirstTime()
	{
		// The first game opens GridHelp with the clock stopped. After a restart, the second game
		// goes straight to Grid with the clock running, and GamesPlayed is 2.
		Assert.Contains("== GridHelp ==", Run("wait 3.5", "press Play"));
		Assert.False(TimeManager.GetClockStarted());
		Restart();
		Assert.Contains("== Grid ==", Run("wait 3.5", "press Play"));
		Assert.True(TimeManager.GetClockStarted());
		Assert.Equal(2, Storage.GetInt("GamesPlayed"));
	}

	[Fact]
	public void HelpStepsThroughFifteenCaptionsAndWraps()
	{
		Run("wait 3.5", "press Help");
		string first = Text("help_text");
		HashSet<string> captions = new HashSet<string>();
		// Fifteen presses collect fifteen different captions and come back to the first one.
		for (int i = 0; i < 15; i++)
		{
			captions.Add(Text("help_text"));
			Run("press Next");
		}
		Assert.Equal(15, captions.Count);
		Assert.Equal(first, Text("help_text"));
		Assert.Contains("== Start ==", Run("press Back"));
	}

	[Fact]
	public void QuestionShowsACategoryAndANewClueEachDelayUpToTheFifthWithTheAnagram()
	{
		ToGrid();
		string screen = Run("press cell 3");
		Assert.Contains("category [14]: " + GridData.instance.GetCategory(2).ToString().Replace("_", " "), screen);
		Assert.Contains("Sound: SFX/swoosh", log.ToString());
		// One of the pack's 60 questions is now used, leaving 59.
		Assert.Equal(59, FileUtils.GetQuestionsLeft());
		List<string> clues = new List<string> { Text("clue") };
		for (int i = 0; i < 5; i++)
		{
			// The anagram stays empty until the fifth clue; each 6.5-second wait covers one clue
			// delay.
			Assert.Equal(i < 4, Text("anagram") == "");
			Run("wait 6.5");
			clues.Add(Text("clue"));
		}
		Assert.Equal(5, new HashSet<string>(clues).Count);
		// Six readings but only five clues: after the fifth, the clue stops changing.
		Assert.Equal(clues[4], clues[5]);
		// The anagram holds the answer's letters, compared after sorting, upper-casing and
		// removing spaces.
		Assert.Equal(Letters(ApplicationModel.currentAnswer), Letters(Text("anagram")));
	}

	private static string Letters(string text)
	{
		char[] letters = text.ToUpper().Replace(" ", "").ToCharArray();
		System.Array.Sort(letters);
		return new string(letters);
	}

	[Fact]
	public void StatusShowsTimeAndPointsTheHighScoreSoundOnceAndTheWarnings()
	{
		Run("wait 3.5");
		// A stored top score of 1 means any points beat it, and GamesPlayed 1 skips the first-game
		// help.
		Storage.SetInt("HighScore1", 1);
		Storage.SetInt("GamesPlayed", 1);
		Run("press Play", "press Play", "press cell 1");
		Run("type " + ApplicationModel.currentAnswer);
		string screen = Run("wait 2.5");
		Assert.Contains("time [14]:    1:58", screen);
		Assert.Contains("points [68]: " + ScoreManager.GetScore() + " pts", screen);
		Run("wait 115");
		// The high-score sound plays exactly once, even though the score stays above the old best
		// for the rest of the game.
		Assert.Single(log.ToString().Split('\n'), line => line == "Sound: SFX/hiscore");
		foreach (string warning in new string[] { "30Seconds", "20Seconds", "10Seconds", "54321" })
		{
			Assert.Contains("Sound: SFX/" + warning, log.ToString());
		}
	}

	[Fact]
	public void TimeRunningOutEndsTheGameAndRecordsItsScoreAndStats()
	{
		ToGrid();
		Run("press cell 1");
		int category = (int)GridData.instance.GetCategory(0);
		Run("type " + ApplicationModel.currentAnswer, "wait 2.5");
		int score = ScoreManager.GetScore();
		Assert.Contains("score [14]: Score: " + score, Run("wait 125"));
		Assert.Equal(score, Storage.GetInt("TotalScored"));
		Assert.Equal(score, Storage.GetInt("HighScore1"));
		// The keys are in the order of HI5Categories, because they are indexed by the category's
		// number.
		string[] keys = { "ArtC", "ClassicalC", "FilmC", "GeneralC", "GeographyC", "HistoryC", "LiteratureC", "PopC", "ScienceC", "SportC" };
		Assert.Equal(1, Storage.GetInt(keys[category]));
		// The grid is dealt afresh after the game ends, so cell 0 is open again.
		Assert.Equal(GridData.CellState.OPEN, GridData.instance.GetState(0));
		Assert.Contains("== Start ==", Run("press Menu"));
	}

	[Fact]
	public void Hi5CompletesTheLevelAndContinueStartsTheNext()
	{
		ToGrid();
		// Four right cells in the top row, so answering cell 5 (index 4) completes the row.
		for (int cell = 0; cell < 4; cell++)
		{
			GridData.instance.SetCurrentCell(cell);
			GridData.instance.MarkCurrentCell(true);
		}
		Run("press cell 5");
		Run("type " + ApplicationModel.currentAnswer);
		int score = ScoreManager.GetScore();
		string screen = Run("wait 2.5");
		// The level screen shows level 1, 120 seconds left, and a score that already includes more
		// than the grid-complete bonus.
		Assert.Contains("level [14]: Level 1 completed\nTime left 120\nScore " + ScoreManager.GetScore(), screen);
		Assert.True(ScoreManager.GetScore() > score + GamePlaySettings.gridComplete);
		Assert.False(TimeManager.GetClockStarted());
		Assert.Contains("== Grid ==", Run("press Continue"));
		// Continue moves on to level 2 with the clock running and a fresh grid.
		Assert.Equal(2, GameController.currentLevel);
		Assert.True(TimeManager.GetClockStarted());
		Assert.Equal(GridData.CellState.OPEN, GridData.instance.GetState(0));
	}
}
