/*
 * Tracks which of ten question categories have been answered in the current game and holds the
 * last correct answer. The first instance survives scene loads and copies the CSV question files
 * to public storage once. A later instance destroys itself and resets the kept one, so coming back
 * to its scene starts a fresh game. Category state sits in a static ten-slot array, and
 * ChangeCatAnswered and GetCatAnsweredStatus map names to slots the same way.
 */
using UnityEngine;
using System;

public class GameController : MonoBehaviour {

	public static GameController instance = null;
	private int numberOfQuestions;
	public static bool highScorePlayed = false;
	public static int currentLevel = 1;
	/// <summary>
	/// Slot order runs from ARTS at 0 to SPORT at 9, and both switch statements must keep the same
	/// mapping.
	/// </summary>
	private static bool [] catAnswered = new bool[10];
	private static string lastCorrectAnswer = string.Empty;
	private static int questionsInDb;

	void Start() {
		if (instance != null) {
			Destroy(gameObject);
			// Runs on the kept instance, so each return to this scene clears the level, the
			// high-score flag and the category flags.
			instance.Reset();
		}
		else {
			instance = this;
			DontDestroyOnLoad(gameObject);
			FileUtils.CopyCsvFilesToPublicStorage();
		}
	}

	public void Reset() {
		numberOfQuestions = GetQuestionsInDb();
		Debug.Log (numberOfQuestions.ToString());
		currentLevel = 1;
		GameController.highScorePlayed = false;
		ResetCatsAnswered();
	}

	public static void SetLastCorrectAnswer(string text) {
		lastCorrectAnswer = text;
	}

	public static string GetLastCorrectAnswer() {
		return lastCorrectAnswer;
	}

	/// <summary>
	/// An unknown category string is ignored here, whereas GetCatAnsweredStatus throws for it.
	/// </summary>
	public void ChangeCatAnswered(string cat, bool status) {
		switch (cat) {
		case "ARTS":
			catAnswered[0] = status;
			break;
		case "CLASSICAL_MUSIC":
			catAnswered[1] = status;
			break;
		case "FILMS_AND_TV":
			catAnswered[2] = status;
			break;
		case "GENERAL":
			catAnswered[3] = status;
			break;
		case "GEOGRAPHY":
			catAnswered[4] = status;
			break;
		case "HISTORY":
			catAnswered[5] = status;
			break;
		case "LITERATURE":
			catAnswered[6] = status;
			break;
		case "POP_MUSIC":
			catAnswered[7] = status;
			break;
		case "SCIENCE":
			catAnswered[8] = status;
			break;
		case "SPORT":
			catAnswered[9] = status;
			break;
		}

	}

	/// <summary>
	/// Counts the set slots; for example, ARTS and SPORT answered gives 2.
	/// </summary>
	public int GetBonusCount() {
		int bonusTotal = 0; //Keep track of how many categories have been answered
		for (int i = 0; i < catAnswered.Length; i++) {
			if (catAnswered[i]) {
				bonusTotal += 1;
			}
		}
		return bonusTotal;
	}
	
	public bool GetCatAnsweredStatus(string cat) {
		switch (cat) {
		case "ARTS":
			return catAnswered[0];
		case "CLASSICAL_MUSIC":
			return catAnswered[1];
		case "FILMS_AND_TV":
			return catAnswered[2];
		case "GENERAL":
			return catAnswered[3];
		case "GEOGRAPHY":
			return catAnswered[4];
		case "HISTORY":
			return catAnswered[5];
		case "LITERATURE":
			return catAnswered[6];
		case "POP_MUSIC":
			return catAnswered[7];
		case "SCIENCE":
			return catAnswered[8];
		case "SPORT":
			return catAnswered[9];
		default:
			throw new System.ArgumentOutOfRangeException ("Unrecognized category.");
		}
	}

	/// <summary>
	/// Returns false at the first unanswered slot; true only when all ten are set.
	/// </summary>
	public bool CheckAllCatsAnswered() {
		for (int i = 0; i < catAnswered.Length; i++) {
			if (!catAnswered [i]) {
				return false;
			}
		}
		return true;
	}

	public void ResetCatsAnswered() {
		for (int i = 0; i < catAnswered.Length; i++) {
			catAnswered[i] = false;
		}
	}
	
	public static int GetQuestionsInDb() {
		return FileUtils.GetQuestionsLeft();
	}



}
