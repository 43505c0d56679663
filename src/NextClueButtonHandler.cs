/*
 * Reveals the next clue on demand at a score and time cost, unless the grid delay is active or all
 * five clues are already shown.
 */
using UnityEngine;

/// <summary>
/// Next Clue Button Handler
/// </summary>
public class NextClueButtonHandler : MonoBehaviour 
{

    private CSVQuestionHandler csvQuestion;
    private ClueDisplayController clueController;
    private CheckTypedAnswer checkAnswerDelay;

	public void ButtonPressed() 
    {
        clueController = (ClueDisplayController)GameObject.FindObjectOfType(typeof(ClueDisplayController));
        csvQuestion = (CSVQuestionHandler)GameObject.FindObjectOfType(typeof(CSVQuestionHandler));
        checkAnswerDelay = (CheckTypedAnswer)GameObject.FindObjectOfType(typeof(CheckTypedAnswer));
        LevelManager levelManager = GetComponent<LevelManager>();
        
        if(!checkAnswerDelay.GetGridDelayStatus() && clueController.GetCluesDisplayed() < 5) {
            ScoreManager.IncNextCluePresses();
            TimeManager.NextCluePenalty();
            csvQuestion.ShowDetails();
            // Raising the shared count and resetting the timer stops ClueDisplayController from
            // revealing the same step again straight after.
            clueController.IncrementCluesDisplayed();
            clueController.ResetLastClueTime();
        }
	}

    
}
