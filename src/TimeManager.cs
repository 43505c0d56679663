/*
 * Keeps the game countdown and a per-question stopwatch in static fields, advanced by the Update
 * of a singleton kept across scenes. A bonus that pushes the countdown past startingTime caps it
 * at startingTime + 1 and passes the excess seconds to ScoreManager.ExcessTimePoints.
 */
using UnityEngine;

public class TimeManager : MonoBehaviour {

	public static TimeManager instance = null;

	private static float timeLeft = GamePlaySettings.startingTime + 1f;

	private static float qTimeElapsed = 0f;
	
	private static bool qTimerStarted = false;
	private static bool clockStarted = false;

	void Start () {
		// A later copy destroys itself and resets the surviving clock, so reaching a scene with
		// this object again restarts the countdown. Reset does not clear qTimeElapsed.
		if (instance != null) {
			Destroy (gameObject);
			instance.Reset ();
		} else {
			instance = this;
			DontDestroyOnLoad (gameObject);
		}
	}

	// Update is called once per frame
	void Update () {
		if (clockStarted) {
			timeLeft -= Time.deltaTime;
		}
		if (qTimerStarted) {
			qTimeElapsed += Time.deltaTime;
		}
	}

	public void Reset() {
		timeLeft = GamePlaySettings.startingTime + 1f;
		clockStarted = false;
		qTimerStarted = false;
	}

	public static void StopClock() {
		clockStarted = false;
	}

	public static void StartClock() {
		clockStarted = true;
	}

	public static void StartQuestionTimer() {
		qTimerStarted = true;
	}

	public static void StopQuestionTimer() {
		qTimerStarted = false;
	}

	public static void ResetQuestionTimer() {
		qTimeElapsed = 0f;
	}

	public static void GridTimeBonus() {
		Debug.Log ("Grid time bonus called");
		timeLeft += GamePlaySettings.gridTimeBonus;
		if (timeLeft > GamePlaySettings.startingTime) {
			// Rounds the excess up, while the other bonuses truncate: 2.3 excess seconds give 3
			// here and 2 there.
			int excessTime = (int)Mathf.Ceil (timeLeft - GamePlaySettings.startingTime);
			timeLeft = GamePlaySettings.startingTime + 1f;
			ScoreManager.ExcessTimePoints (excessTime);
		}
	}

	public static void QuestionTimeBonus(int currentLevel) {
		// Below level 8 the bonus shrinks by 2 per level, so level 3 gives answerTimeBonus - 4.
		// From level 8 on it is a flat 10.
		if (currentLevel < 8) {
			timeLeft += GamePlaySettings.answerTimeBonus - 2*(currentLevel-1);
		} else {
			timeLeft += 10f;
		}
		if (timeLeft > GamePlaySettings.startingTime) {
			int excessTime = (int)(timeLeft - GamePlaySettings.startingTime);
			timeLeft = GamePlaySettings.startingTime + 1f;
			ScoreManager.ExcessTimePoints (excessTime);
		}
	}

	public static void CollectAllTimeBonus() {
		Debug.Log ("CollectAllTimeBonus Called");
		timeLeft += GamePlaySettings.collectAllTimeBonus;
		if (timeLeft > GamePlaySettings.startingTime) {
			int excessTime = (int)(timeLeft - GamePlaySettings.startingTime);
			timeLeft = GamePlaySettings.startingTime + 1f;
			ScoreManager.ExcessTimePoints (excessTime);
		}
	}

	public static void ChangeQuestionPenalty() {
		float penalty = GamePlaySettings.changeQuestionPenalty;
		// When the penalty exceeds the time left, the time is halved instead: 6 seconds left with
		// a penalty of 10 becomes 3. This keeps a non-negative time from dropping below zero.
		if (timeLeft < penalty) {
			timeLeft /= 2;
		} else {
			timeLeft -= penalty;
		}
	}

	public static void NextCluePenalty() {
		timeLeft -= GamePlaySettings.clueDelay;
	}

	public static float GetTime() {
		return timeLeft;
	}

	public static bool GetQTimerStatus() {
		return qTimerStarted;
	}

	public static float GetQTimeElapsed() {
		return qTimeElapsed;
	}

	public static bool GetClockStarted() {
		return clockStarted;
	}
}
