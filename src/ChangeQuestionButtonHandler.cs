/*
 * Skips the current question: unless the grid delay is active, it applies a time penalty, records
 * a wrong answer and reloads the Grid scene. The next-clue press count is reset even when the
 * delay blocks the skip.
 */
using UnityEngine;

public class ChangeQuestionButtonHandler : MonoBehaviour {

    private CheckTypedAnswer checkAnswerDelay;
    private UpdateStats updateStats;

    public void ButtonPressed() 
    {
        checkAnswerDelay = (CheckTypedAnswer)GameObject.FindObjectOfType(typeof(CheckTypedAnswer));
        ScoreManager.ResetNextCluePresses();
        if(!checkAnswerDelay.GetGridDelayStatus()) {
            TimeManager.ChangeQuestionPenalty();
            updateStats = (UpdateStats)GameObject.FindObjectOfType(typeof(UpdateStats));
            updateStats.WrongAnswerStat();
            Application.LoadLevel("Grid");
        }
    }
}
