/*
 * Reveals clues on a timer by calling CSVQuestionHandler.ShowDetails, paused while the grid delay
 * is active. cluesDisplayed starts at 1 because the handler shows the first clue in its own Start.
 * NextClueButtonHandler also increments the count and resets the timer, so manual and timed
 * reveals share one sequence.
 */
using UnityEngine;

public class ClueDisplayController : MonoBehaviour {

    public int cluesDisplayed = 1;
    private CSVQuestionHandler handler;
    private CheckTypedAnswer checkAnswerDelay;
    private float lastClueTime;

	// Use this for initialization
	void Start () {
        handler = (CSVQuestionHandler)GameObject.FindObjectOfType(typeof(CSVQuestionHandler));
        checkAnswerDelay = (CheckTypedAnswer)GameObject.FindObjectOfType(typeof(CheckTypedAnswer));
	}
	
	void Update () {
        lastClueTime += Time.deltaTime;
        float clueDelay = GamePlaySettings.clueDelay;
        float timeElapsed = TimeManager.GetQTimeElapsed();
        
        if(checkAnswerDelay.GetGridDelayStatus()!=true) 
        {
            // Clue n+1 appears once question time exceeds n × clueDelay and at least clueDelay has
            // passed since the last reveal. With clueDelay 10, a manual press at 12 s resets
            // lastClueTime, so clue 3 waits until 22 s instead of 20 s.
            if(cluesDisplayed == 1 && timeElapsed>clueDelay && lastClueTime > clueDelay) 
            {
                // Resetting lastClueTime in each branch also stops the following branch from
                // firing in the same frame.
                cluesDisplayed++;
                handler.ShowDetails();
                lastClueTime = 0;
            }

            if(cluesDisplayed == 2 && timeElapsed > (2*clueDelay)
                && lastClueTime > clueDelay) 
            {
                cluesDisplayed++;
                handler.ShowDetails();
                lastClueTime = 0;
            }

            if(cluesDisplayed==3 && timeElapsed > (3*clueDelay) && lastClueTime > clueDelay) 
            {
                cluesDisplayed++;
                handler.ShowDetails();
                lastClueTime = 0;
            }

            // After the fifth clue no branch matches, so the automatic reveals end.
            if(cluesDisplayed == 4 && timeElapsed > (4*clueDelay)
                && lastClueTime > clueDelay) 
            {
                cluesDisplayed ++;
                handler.ShowDetails();
                lastClueTime = 0;
            }
        }
    }

    public int GetCluesDisplayed() {
        return cluesDisplayed;
    }

    public void IncrementCluesDisplayed() {
        cluesDisplayed++;
    }

    public void ResetLastClueTime() {
        lastClueTime = 0;
    }
}
