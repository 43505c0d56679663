/*
 * Checks answering in the Question scene from end to end: the score, the time, the statistics, the
 * mark left on the grid cell and the return to the grid. It also checks the matching rules of
 * CheckAnswer on their own. Each test drives the game through Run, which takes the same commands
 * the console reads, and then reads the static managers directly.
 */
using System.Linq;
using Xunit;

public class AnswerTests : World
{
	[Fact]
	public void RightAnswerScoresCountsMarksTheCellAndReturnsToTheGrid()
	{
		ToGrid();
		Run("press cell 1");
		int category = (int)GridData.instance.GetCategory(0);
		// Only the first two letters are typed, in lower case; the verdict still shows the full
		// answer.
		Assert.Contains("verdict [14]: Correct! " + ApplicationModel.currentAnswer, Run("type " + ApplicationModel.currentAnswer.Substring(0, 2).ToLower()));
		// The expected score is 60 + 25 * 3 = 135, with the clock held one second above the
		// starting time.
		Assert.Equal(60 + 25 * 3, ScoreManager.GetScore());
		Assert.Equal(GamePlaySettings.startingTime + 1f, TimeManager.GetTime());
		Assert.Equal(1, Statistics.GetStats(category, 0));
		// The Question scene stays up for 1.8 seconds (18 frames) after the verdict, and Grid is
		// back by 2.3 seconds.
		Assert.Contains("== Question ==", Run("wait 1.8"));
		Assert.Contains("== Grid ==", Run("wait 0.5"));
		Assert.Equal("✓", Text("cell 1"));
	}

	[Fact]
	public void BlankIsIgnoredWrongCountsAndAnAnsweredCellCannotBePressed()
	{
		ToGrid();
		// A type followed only by spaces reaches the answer control as an empty string, because
		// Command trims the line; the verdict stays blank.
		Run("press cell 2", "type  ");
		Assert.Equal("", Text("verdict"));
		Assert.Contains("Wrong! The answer was", Run("type zz"));
		// Here the second GetStats index counts a wrong answer, as index 0 counted a right one in
		// the test above.
		Assert.Equal(1, Statistics.GetStats((int)GridData.instance.GetCategory(1), 1));
		Assert.Equal(0, ScoreManager.GetScore());
		Run("wait 2.5");
		Assert.Equal("✗", Text("cell 2"));
		// An answered cell ignores the press, so the screen stays on Grid.
		Assert.Contains("== Grid ==", Run("press cell 2"));
	}

	[Fact]
	public void TheTenthCategoryAnsweredEarnsTheCollectAllBonus()
	{
		ToGrid();
		Run("press cell 1");
		// Marks the nine other categories as answered, so answering the cell's own category makes
		// ten.
		foreach (HI5Categories category in Enumerable.Range(0, 10).Select(i => (HI5Categories)i).Where(c => c != GridData.instance.GetCategory(0)))
		{
			GameController.instance.ChangeCatAnswered(category.ToString(), true);
		}
		Run("type " + ApplicationModel.currentAnswer);
		Assert.True(ScoreManager.GetScore() > 1000);
		Assert.Contains("Sound: SFX/collect_all_bonus", log.ToString());
		Assert.Equal(0, GameController.instance.GetBonusCount());
	}

	[Fact]
	public void NextClueShowsAClueAtOnceForTimeAndPointsUpToFive()
	{
		ToGrid();
		Run("press cell 1");
		string first = Text("clue");
		Run("press Next clue");
		Assert.NotEqual(first, Text("clue"));
		// Five presses in all, but only four count: both the press count and the time lost stop at
		// four, 121 - 24 = 97 seconds.
		Run("press Next clue", "press Next clue", "press Next clue", "press Next clue");
		Assert.Equal(4, ScoreManager.GetNextCluePresses());
		Assert.Equal(121f - 4 * 6, TimeManager.GetTime());
		Assert.NotEqual("", Text("anagram"));
		Run("type " + ApplicationModel.currentAnswer);
		// That leaves 60 - 24 + 3 = 39 points after four counted presses.
		Assert.Equal(60 - 4 * 6 + 3, ScoreManager.GetScore());
	}

	[Fact]
	public void ChangeQuestionCostsTimeCountsWrongAndReturnsToTheGrid()
	{
		ToGrid();
		Run("press cell 1");
		Assert.Contains("== Grid ==", Run("press Change question"));
		Assert.Equal(121f - 30, TimeManager.GetTime());
		Assert.Equal(1, Statistics.GetStats((int)GridData.instance.GetCategory(0), 1));
	}

	[Fact]
	public void CheckAnswerTriesTheFirstTwoLettersOfTheFirstTwoWords()
	{
		// Case and surrounding spaces are ignored, and the first two letters of the first or
		// second word are accepted; a third word or a single letter fails.
		Assert.True(CheckAnswer.IsCorrect("Paris France", "pa"));
		Assert.True(CheckAnswer.IsCorrect("Paris France", " FRANCE "));
		Assert.False(CheckAnswer.IsCorrect("Leonardo da Vinci", "vinci"));
		Assert.False(CheckAnswer.IsCorrect("Paris", "p"));
		GamePlaySettings.alwaysCorrect = true;
		Assert.True(CheckAnswer.IsCorrect("Paris", "zz"));
	}
}
