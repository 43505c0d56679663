/*
 * Shows the level, time left and score once on start, with time truncated to an integer and capped
 * at the starting time.
 */
using UnityEngine;
using UnityEngine.UI;


public class TimeDisplay : MonoBehaviour {

	public Text text;

	void Start () 
	{
		int time = (int)TimeManager.GetTime();
		if (time > (int)GamePlaySettings.startingTime)
			time = (int)GamePlaySettings.startingTime;
		text.text = "Level " + GameController.currentLevel + " completed" +
			"\nTime left " + time +
				"\nScore " + ScoreManager.GetScore();
	}
}
