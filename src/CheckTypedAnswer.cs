using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Checks the typed answer, scores it, marks the grid cell and returns to the grid after a delay.
/// </summary>
public class CheckTypedAnswer : MonoBehaviour {

	public Text text;
	private static float GRID_DELAY = 2f;
	private bool gridDelay = false;
	private float delayElapsed = 0f;

	void Update () {
		if (gridDelay) {
			delayElapsed += Time.deltaTime;
			if (delayElapsed > GRID_DELAY) {
				Application.LoadLevel("Grid");
			}
		}
	}

	/// <summary>
	/// Called by the answer field when editing ends. Blank input, or input during the grid delay,
	/// is ignored.
	/// </summary>
	public void AnswerTyped(string typed) {
		if (gridDelay || typed.Trim().Length == 0) {
			return;
		}
		bool correct = CheckAnswer.IsCorrect(ApplicationModel.currentAnswer, typed);
		GameController.SetLastCorrectAnswer(ApplicationModel.currentAnswer);
		GridData.instance.MarkCurrentCell(correct);
		if (correct) {
			ScoreManager.QuestionPoints();
			TimeManager.QuestionTimeBonus(GameController.currentLevel);
			ComputeScore computeScore = (ComputeScore)FindObjectOfType(typeof(ComputeScore));
			computeScore.BonusCategories();
			text.text = "Correct! " + ApplicationModel.currentAnswer;
		}
		else {
			UpdateStats updateStats = (UpdateStats)FindObjectOfType(typeof(UpdateStats));
			updateStats.WrongAnswerStat();
			ScoreManager.ResetNextCluePresses();
			text.text = "Wrong! The answer was " + ApplicationModel.currentAnswer;
		}
		gridDelay = true;
	}

	public bool GetGridDelayStatus() {
		return gridDelay;
	}
}
