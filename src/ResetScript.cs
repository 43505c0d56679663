/*
 * Zeroes the five stored high-score slots and the stored highest level.
 */
using UnityEngine;
using UnityEngine.UI;

public class ResetScript : MonoBehaviour {

	public void BlankHighScores() {
		Storage.SetInt ("HighScore1", 0);
		Storage.SetInt ("HighScore2", 0);
		Storage.SetInt ("HighScore3", 0);
		Storage.SetInt ("HighScore4", 0);
		Storage.SetInt ("HighScore5", 0);
		Storage.SetInt("HighestLevel", 0);
	}
}
