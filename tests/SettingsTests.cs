/*
 * Drives the Settings scene: each slider and the toggle through slide and press commands, the
 * reset buttons, the question-pack test tools, and the font sizes that follow Screen.width. The
 * stored effects volume is checked again after Restart.
 */
using UnityEngine;
using Xunit;

public class SettingsTests : World
{
	[Fact]
	public void SlidersAndToggleChangeTheGameAndTheEffectsVolumeIsStored()
	{
		// The effects slider starts at 50.
		Assert.Contains("Effects volume slider: 50", Run("wait 3.5", "press Settings"));
		// Command tries Answer points 70 as a control name, finds none, and splits at the last
		// space into Answer points and 70.
		string screen = Run("slide Answer points 70", "slide Answer time bonus 20", "slide Clue delay 8", "slide Starting time 90", "slide Music volume 30", "slide Effects volume 75", "press Always correct");
		Assert.Contains("Answer points [14]: 70", screen);
		Assert.Contains("Music volume [14]: 30", screen);
		Assert.Equal(70, GamePlaySettings.answerQuestion);
		Assert.Equal(20f, GamePlaySettings.answerTimeBonus);
		Assert.Equal(8f, GamePlaySettings.clueDelay);
		Assert.Equal(90f, GamePlaySettings.startingTime);
		Assert.Equal(30, GamePlaySettings.musicVolume);
		Assert.True(GamePlaySettings.alwaysCorrect);
		Run("press Always correct");
		Assert.False(GamePlaySettings.alwaysCorrect);
		Restart();
		Assert.Contains("Effects volume slider: 75", Run("wait 3.5", "press Settings"));
		// The stored 75 comes back after the restart as a volume of 0.75.
		Assert.Equal(0.75f, GamePlaySettings.GetSFXVolume());
	}

	[Fact]
	public void ResetsClearScoresStatsUsedFlagsAndThePacks()
	{
		Run("wait 3.5", "press Settings");
		Storage.SetInt("HighScore1", 500);
		Storage.SetInt("ArtC", 3);
		Storage.SetInt("TotalScored", 900);
		Storage.SetBool("multi1Used", true);
		Storage.SetBool("multi2Used", true);
		// High scores, stats totals and used-pack flags go back to 0 or false.
		Run("press Reset high scores", "press Reset stats", "press Packs unused");
		Assert.Equal(0, Storage.GetInt("HighScore1"));
		Assert.Equal(0, Storage.GetInt("ArtC"));
		Assert.Equal(0, Storage.GetInt("TotalScored"));
		Assert.False(Storage.GetBool("multi2Used"));
		Storage.SetBool("multi1Used", true);
		QuestionSetInfo.SetCurrentCsvFileName("multi2");
		FileUtils.ReduceQuestions(10);
		// Reset quiz also returns to Start, selects multi1, clears its used flag and refills
		// multi2 to 60 questions.
		Assert.Contains("== Start ==", Run("press Reset quiz"));
		Assert.Equal("multi1", QuestionSetInfo.GetCurrentCsvFileName());
		Assert.False(Storage.GetBool("multi1Used"));
		QuestionSetInfo.SetCurrentCsvFileName("multi2");
		Assert.Equal(60, FileUtils.GetQuestionsLeft());
	}

	[Fact]
	public void QuestionTestToolsResetAndSetThePackAndReReadTheBank()
	{
		Run("wait 3.5");
		CSVQuestionHandler.Init();
		CSVQuestionHandler.questions[0].SetAvailable(false);
		CSVQuestionHandler.SaveUnusedQuestions();
		// One question saved as used shows 59 of 60 in the pack counter.
		Assert.Contains("questions left [14]: Questions Left  in multi1 =59", Run("press Settings"));
		Assert.Contains("in multi1 =60", Run("press Reset questions"));
		Assert.Equal(60, CSVQuestionHandler.GetCount());
		Assert.Contains("in multi1 =30", Run("press Set 30 questions"));
		// Set 3 selects multi3, whose first question has ID 61.
		Assert.Contains("in multi3 =60", Run("press Set 3"));
		Assert.StartsWith("61|", CSVQuestionHandler.questions[0].ToString());
	}

	[Fact]
	public void FontSizesFollowTheScreenWidth()
	{
		string screen = Run("wait 3.5", "press Settings");
		Assert.Contains("big font [68]", screen);
		Assert.Contains("medium font [50]", screen);
		Assert.Contains("normal font [48]", screen);
		Assert.Contains("small font [35]", screen);
		Assert.Contains("regular font [48]", screen);
		// Screen.width is changed directly, and leaving and re-entering Settings rebuilds the
		// Texts so the new sizes apply.
		Screen.width = 1080;
		screen = Run("press Back", "press Settings");
		Assert.Contains("big font [73]", screen);
		Assert.Contains("medium font [60]", screen);
		Assert.Contains("small font [45]", screen);
	}
}
