using UnityEngine;

public class QuestionTimer : MonoBehaviour
{
	private void Start()
	{
		TimeManager.StartQuestionTimer();
	}

	private void Update()
	{
		// Time below zero ends the round: clear clue presses, add this game's score to the
		// lifetime TotalScored, the high-score table and the category stats, then load End.
		if (TimeManager.GetTime() < 0f)
		{
			GridData.instance.InitSettings();
			ScoreManager.ResetNextCluePresses();
			Storage.SetInt("TotalScored", Storage.GetInt("TotalScored") + ScoreManager.GetScore());
			PersistentData.UpdateScoreTable();
			PersistentData.UpdateCategoryStats();
			Application.LoadLevel("End");
		}
	}

	/// <summary>
	/// Runs on every exit, including the End load above.
	/// </summary>
	private void OnDestroy()
	{
		TimeManager.StopQuestionTimer();
		TimeManager.ResetQuestionTimer();
	}
}
