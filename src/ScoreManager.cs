/*
 * Keeps the running game score and the count of extra clue presses in static fields, and adds
 * points for answered questions, completed grids, collecting all subjects and leftover time. The
 * first instance survives scene loads. A later one destroys itself and zeroes the kept one's
 * scores.
 */
using UnityEngine;

public class ScoreManager : MonoBehaviour {

	public static ScoreManager instance = null;
	private static int score, latestScore;
	private static int nextCluePresses;

	void Start() {
		if (instance != null) {
			Destroy(gameObject);
			instance.Reset();
		}
		else {
			instance = this;
			DontDestroyOnLoad(gameObject);
		}
	}

	public void Reset() {
		score = 0;
		latestScore = 0;
	}
	
	/// <summary>
	/// Penalty is the whole seconds on the question timer plus clue presses times clue delay; e.g.
	/// 60 points, 20 s elapsed, 2 presses at delay 6 gives 60−(20+12)=28 added. A result under 5
	/// adds 5 instead.
	/// </summary>
	public static void QuestionPoints() {
		Debug.Log (GameController.GetQuestionsInDb().ToString());
		// Caps the presses at 4, so the clue penalty is at most four clue delays.
		if (nextCluePresses > 4) {
			nextCluePresses = 4;
		}
		int prescore = GamePlaySettings.answerQuestion;
		int timePenalty = (int)TimeManager.GetQTimeElapsed() + (nextCluePresses * (int)GamePlaySettings.clueDelay);
		if (prescore - timePenalty >= 5) {
			score = score + (prescore - timePenalty);
		}
		else {
			score = score + 5; //Minimum of 5 points even if timed out
		}
		// Clears the presses so the next question starts with no clue penalty.
		ResetNextCluePresses ();
	}
	public static void CollectAllPoints() {
		score = score + GamePlaySettings.allSubjectsBonus;
	}

	public static void ExcessTimePoints(int excessSeconds) {
		score = score + (excessSeconds * GamePlaySettings.excessTimeMultiplier);
	}

	public static void GridCompletePoints() {
		Debug.Log ("Grid complete points called");
		score = score + GamePlaySettings.gridComplete;
	}

	public static int GetScore() {
		return score;
	}

	public static int GetNextCluePresses() {
		return nextCluePresses;
	}

	public static void IncNextCluePresses() {
		nextCluePresses++;
	}

	public static void ResetNextCluePresses() {
		nextCluePresses = 0;
	}

	public static int GetLatestScore() {
		return latestScore;
	}

	public static void SetLatestScore(int score) {
		latestScore = score;
	}
}
