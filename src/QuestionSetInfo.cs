using UnityEngine;
using Soomla.Store;
using System;

/// <summary>
/// Tracks which pack file the grid reads. Names are stored without extension under
/// "CurrentCsvFile".
/// </summary>
public class QuestionSetInfo {
	
	/**
	 * Gets the name of the question CSV file currently being used for questions in the clue grid
	 */
	public static string GetCurrentCsvFileName () {
		string currentCsvFileName = Storage.GetString("CurrentCsvFile");
		// A null or empty value falls back to "multi1" and saves it, so later calls read it back.
		if (currentCsvFileName == null || currentCsvFileName.Length == 0) {
			currentCsvFileName = GetCsvFileNameTemplate () + "1";
			SetCurrentCsvFileName (currentCsvFileName);
		}
		return currentCsvFileName;
	}

	public static string GetCsvFileNameTemplate() {
		return "multi";
	}

	/**
	 * Gets the filepath of the directory where the question packs are stored
	 */
	public static string GetApkCsvPath () {
		return "Questions/";
	}
	
	/**
	 * Gets the path of the first question file "multi1.csv" along with the full file path to it
	 */
	public static string GetFreeApkCsvFilePlusPath () {
		return GetApkCsvPath () + GetCsvFileNameTemplate () + "1.csv";
	}

	/**
	 * Gets the path of the current question file being used
	 */
	public static string GetCsvFilePlusPath () {
		// No ".csv" is appended, e.g. "Questions/multi2".
		return GetApkCsvPath () + GetCurrentCsvFileName ();
	}
	
	/**
	 * Set the current question data to the name of the first file in the properties list
	 */
	public static void SetToFirstCsvFile()
	{
		// Writes storage directly, so the extension check in SetCurrentCsvFileName does not run.
		Storage.SetString("CurrentCsvFile", ApplicationModel.CSVFileNames[0]);
	}
	
	/**
	 * Update the name of the question set being used for questions in the clue grid <br>
	 * Must be specified without the .csv <br >
	 * E.g. instead of "questions.csv" just supply "questions
	 */
	public static void SetCurrentCsvFileName (string name) {
		// The check is case-insensitive, so "pack.CSV" also throws.
		if (name.ToLower ().EndsWith (".csv")) {
			throw new System.ArgumentException ("Cannot set data name to '" + name + "'");
		} else {
			Storage.SetString ("CurrentCsvFile", name);
		}
	}
	
	/**
	 * If the user has finished their first pack of questions, switch to the next available one <br>
	 * Returns true if a pack was changed, false if no more packs were available, ie they are at the end 
	 * of the set and must top up or wait for new questions
	 */
	public static bool ChangeQuestionPack (string currentCsv) {
		// Refresh inventory to update the status of the question packs (means we can't just use storage)
		StoreInventory.RefreshLocalInventory ();
		
		// Only multi1→multi2 and multi2→multi3 are handled, and only when the next pack's balance
		// is exactly 1. The old pack is marked used before the switch so a later purchase event
		// does not switch again.
		if (GetCurrentCsvFileName () == "multi1" && StoreInventory.GetItemBalance("multi2") == 1) {
			// Theres a new quiz set to choose
			Storage.SetBool("multi1Used",true);
			SetCurrentCsvFileName("multi2");
			CSVQuestionHandler.Init();
			return true;
		} else if (GetCurrentCsvFileName () == "multi2" && StoreInventory.GetItemBalance("multi3") == 1) {
			// Theres a new quiz set to choose
			Storage.SetBool("multi2Used",true);
			SetCurrentCsvFileName("multi3");
			CSVQuestionHandler.Init();
			return true;
		}
		
		// From any other pack, or with the next pack unowned, nothing changes.
		return false;
		
	}
}
