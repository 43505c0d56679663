/*
 * Static fields shared across scenes: the chosen category, the current answer, whether the last
 * answer was right, the question count a game needs and the pack file names.
 */
using UnityEngine;

public class ApplicationModel {
	public static string category = "General";
	
    public static string currentAnswer = string.Empty;

    public static bool lastAnswerCorrect = false;
	
	/// <summary>
	/// PlayButtonHandler compares the questions left against this before starting a game.
	/// </summary>
	public static int MINIMUM_QUESTION_COUNT = 25;
	// Purchaseable CSV file content sets
	public static string[] CSVFileNames = {"multi1", "multi2", "multi3" };
	
}
