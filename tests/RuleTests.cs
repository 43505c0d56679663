/*
 * Checks the scoring and timing rules directly on the static managers, mostly without running
 * scenes. As the numbers show, ExcessTimePoints(n) adds 3 * n points, the clock starts at 121
 * seconds, and clue presses are charged up to four.
 */
using System;
using Xunit;

public class RuleTests : World
{
	[Fact]
	public void AchievementLevelAndNameFollowTheThresholds()
	{
		// 250 / 3 is integer division, giving 83 and so 249 points: level 1, Dark. Adding 100 more
		// gives 549 points and level 3.
		ScoreManager.ExcessTimePoints(250 / 3);
		Assert.Equal(1, Statistics.GetAchievementLevel());
		Assert.Equal("Dark", Statistics.GetLevelName(Statistics.GetAchievementLevel()));
		ScoreManager.ExcessTimePoints(100);
		Assert.Equal(3, Statistics.GetAchievementLevel());
		Assert.Equal("Spluttering", Statistics.GetLevelName(3));
		ScoreManager.ExcessTimePoints(20000);
		Assert.Equal("Brightest", Statistics.GetLevelName(Statistics.GetAchievementLevel()));
	}

	[Fact]
	public void QuestionPointsHaveAFloorOfFiveAndClueCostsCapAtFour()
	{
		Run("wait 3.5");
		for (int i = 0; i < 6; i++)
		{
			// Six presses, but only four are charged: 60 - 24 = 36 points, and the press count
			// goes back to 0.
			ScoreManager.IncNextCluePresses();
		}
		ScoreManager.QuestionPoints();
		Assert.Equal(60 - 4 * 6, ScoreManager.GetScore());
		Assert.Equal(0, ScoreManager.GetNextCluePresses());
		GamePlaySettings.answerQuestion = 4;
		// An answer value of 4 still pays the floor of 5, for 41 points in all.
		ScoreManager.QuestionPoints();
		Assert.Equal(60 - 4 * 6 + 5, ScoreManager.GetScore());
	}

	[Fact]
	public void TimeBonusesCapAtTheStartingTimeAndPayTheExcessInPoints()
	{
		// The penalty takes 121 down to 91, and the first bonus brings the clock to 101.
		TimeManager.ChangeQuestionPenalty();
		TimeManager.QuestionTimeBonus(8);
		Assert.Equal(101f, TimeManager.GetTime());
		TimeManager.QuestionTimeBonus(3);
		Assert.Equal(121f, TimeManager.GetTime());
		// The second bonus overshoots: 101 + 20 - 120 = 1 second over, paid as 3 points, while the
		// clock stops at 121.
		Assert.Equal((101 + 20 - 120) * 3, ScoreManager.GetScore());
		TimeManager.GridTimeBonus();
		// The expected score after GridTimeBonus is 3 + 31 * 3 = 96.
		Assert.Equal(3 + 31 * 3, ScoreManager.GetScore());
	}

	[Fact]
	public void HighScoreTableMergesTheLatestScoreInOrder()
	{
		int[] table = { 90, 70, 50, 30, 10 };
		for (int i = 0; i < 5; i++)
		{
			Storage.SetInt("HighScore" + (i + 1), table[i]);
		}
		ScoreManager.ExcessTimePoints(20);
		// ExcessTimePoints(20) gives 60 points, which goes in third place; 10 drops off the
		// bottom.
		PersistentData.UpdateScoreTable();
		Assert.Equal(new int[] { 90, 70, 60, 50, 30 }, new int[] { Storage.GetInt("HighScore1"), Storage.GetInt("HighScore2"), Storage.GetInt("HighScore3"), Storage.GetInt("HighScore4"), Storage.GetInt("HighScore5") });
	}

	[Fact]
	public void QuestionRefusesAMissingIdAndALevelOutsideZeroToFour()
	{
		Question question = new Question();
		// GetAnswer throws before an ID is set, and question levels run only from 0 to 4.
		Assert.Throws<InvalidOperationException>(() => question.GetAnswer());
		question.SetID(7);
		question.SetQuestion(4, "last");
		Assert.Equal("last", question.GetQuestion(4));
		Assert.Throws<ArgumentOutOfRangeException>(() => question.SetQuestion(5, "sixth"));
		Assert.Throws<ArgumentOutOfRangeException>(() => question.GetQuestion(-1));
	}
}
