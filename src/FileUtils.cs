/*
 * Manages the question CSV files kept in persistent storage. It copies the bundled resources there
 * on first use and reads them back through a repeating-key XOR. It also counts and parses the
 * current set's lines, and rewrites that set after dropping unavailable or randomly chosen
 * questions. The current file path comes from QuestionSetInfo, so reads and writes follow
 * whichever set is selected there.
 */
using System;
using System.Text;
using System.IO;
using System.Collections.Generic;
using UnityEngine;

public class FileUtils {

	public FileUtils() { }

	static System.Random rnd = new System.Random ();

	/// <summary>
	/// A line parses only if splitting on '|' gives exactly this many fields: id, category, five
	/// question parts and the answer.
	/// </summary>
	private static int NUMBER_FIELDS = 8;
	private static int QUESTION_PARTS = 5;

	/// <summary>
	/// Counts the non-blank lines of the decoded current file. Splitting on both '\n' and '\r'
	/// turns each "\r\n" into an empty entry, which the Trim check skips, so line endings don't
	/// change the count.
	/// </summary>
	public static int GetQuestionsLeft() {
		string pubCsvFile = GetPublicCurrentCsvFileName ();
		if (!FileUtils.Exists (pubCsvFile)) {
			throw new System.InvalidOperationException ("Cannot count questions.\n '" + pubCsvFile + "' does not exist");
		}
		string xorText = GetXorText (GetPublicCurrentCsvFileName ());
		char[] splitChars = { '\n', '\r' };
		string[] lines = xorText.Split (splitChars);
		int count = 0;
		for (int i = 0; i < lines.Length; i++) {
		  if (lines[i].Trim().Length > 0) {
			count++;
		  }
		}
		return count;
	}

	/// <summary>
	/// Removes unavailable questions from the caller's own list. It then writes one question per
	/// line, XOR-encoded, over the current file, since FileMode.Create truncates it. An empty list
	/// leaves an empty file.
	/// </summary>
	public static void SaveUnusedQuestions(List<Question> questions) {
		StringBuilder sb = new StringBuilder();
		if (questions.Count > 0) {
			for (int i = questions.Count-1; i >= 0; i--) {
				Question question = questions[i];
				if (!question.IsAvailable()) {
					questions.Remove(question);
				}
			}
		}
		for (int i = 0; i < questions.Count; i++) {
			Question question = questions [i];
			sb.Append (question.ToString () + "\n");
		}
		string xorText = XorText(sb.ToString ());
		FileStream fs = new FileStream (GetPublicCurrentCsvFileName (), FileMode.Create);
		BinaryWriter bw = new BinaryWriter (fs);
		// UTF-8, as File.ReadAllText reads it back, so characters above 127 round-trip.
		bw.Write (Encoding.UTF8.GetBytes(xorText));
		bw.Close ();
		fs.Close ();
	}

	public static string GetAllQuestionsText() {
		return GetXorText(GetPublicCurrentCsvFileName ());
	}

	public static string GetAllText(string fileName) {
		if (!FileUtils.Exists (fileName)) {
			throw new System.InvalidOperationException ("Cannot find '" + fileName + "'");
		}
		return System.IO.File.ReadAllText (fileName);
	}

	public static bool Exists(string file) {
		return System.IO.File.Exists(file);
	}

	/// <summary>
	/// Tries every set even after one fails, and returns false if any file is missing afterwards.
	/// </summary>
	public static bool CopyCsvFilesToPublicStorage() {
		bool isOk = true;
		//Load All Csv Files
		for (int i = 0; i < ApplicationModel.CSVFileNames.Length; i++) {
			string name = ApplicationModel.CSVFileNames [i];
			bool success = CopyCsvFileToPublicStorage (name);
			if (!success) {
				isOk = false;
			}
		}	
		return isOk;
	}

	public static void DeleteCsvFilesFromPublicStorage() {
		for (int i = 0; i < ApplicationModel.CSVFileNames.Length; i++) {
			string name = ApplicationModel.CSVFileNames [i];
			string file = GetPublicCsvFileName (name);
			if (!FileUtils.Exists (file)) {
				continue;
			} else {
			 	File.Delete (file);
			}
		}
	}

	/// <summary>
	/// Copies only when the persisted file is absent, so a trimmed file survives until it is
	/// deleted. The resource bytes are stored unchanged and later decoded by GetXorText. A missing
	/// resource throws rather than returning false.
	/// </summary>
	private static bool CopyCsvFileToPublicStorage(string fileName) {

		string file = GetPublicCsvFileName (fileName);

		//First Time Copy from Resource into Public Persistent Storage
		if (!FileUtils.Exists (file)) {
			string resource = "Questions/" + fileName;
			TextAsset ta = Resources.Load (resource) as TextAsset;
			if (ta == null) {
				throw new System.InvalidOperationException("Cannot get text from csv file '" + resource + "'");
			}

			FileStream fs = new FileStream (file, FileMode.Create);
			BinaryWriter bw = new BinaryWriter (fs);
			bw.Write (ta.bytes);
			bw.Close ();
			fs.Close ();
		}
		return Exists(file);
	}

	private static string GetPublicCsvFileName(string name) {
		return Application.persistentDataPath + "/" + name +".csv";
	}

	public static string GetPublicFreeCsvFileName() {
		return Application.persistentDataPath + "/" + QuestionSetInfo.GetCsvFileNameTemplate() + "1.csv";
	}
	public static string GetPublicCurrentCsvFileName() {
		return Application.persistentDataPath + "/" + QuestionSetInfo.GetCurrentCsvFileName() + ".csv";
	}

	/// <summary>
	/// Keeps at most max questions by removing random ones, so 50 parsed with a max of 30 means 20
	/// removals. SaveUnusedQuestions then also drops unavailable questions, so fewer than max may
	/// be saved.
	/// </summary>
	public static void ReduceQuestions(int max) {
		string text = GetAllQuestionsText ();
		List<Question> questions = new List<Question>();

		char[] splitChars = { '\n', '\r' };

		string[] lines = text.Split(splitChars);
		foreach (string line in lines) {			
			Question q = ParseQuestion(line);
			if (q != null) {
				questions.Add (q);
			}
		}

		while (questions.Count > max) {
			int randIndex = rnd.Next(0, questions.Count);
			questions.RemoveAt(randIndex);
		}
		SaveUnusedQuestions(questions);
	}

	/// <summary>
	/// Returns null for a line with the wrong field count, logging it unless the line is empty.
	/// Fields 2 to 6 become parts 0 to 4, and field 7 becomes the answer. A non-numeric id makes
	/// Convert.ToInt32 throw.
	/// </summary>
	private static Question ParseQuestion(string line) {
		Question question = null;
		char[] splitChar = { '|' };
		string[] splitFields = line.Split (splitChar);
		if (splitFields.Length == FileUtils.NUMBER_FIELDS) {
			question = new Question ();
			int qId = Convert.ToInt32 (splitFields [0]);
			question.SetID (qId);
			HI5Categories cat = CSVQuestionHandler.GetCategory (splitFields [1]);
			question.SetCategory (cat);

			for (int i = 0; i < FileUtils.QUESTION_PARTS; i++) {
				question.SetQuestion (i, splitFields [2 + i]);
			}
			question.setAnswer (splitFields [7]);									
		} else {
			if(line.Length > 0) {
				Debug.Log("Error. Line has " + splitFields.Length + " fields\n[Line text=" + line + "]");
			}
		}
		return question;
	}

	public static string GetXorText(string fileName) {
		return XorText (GetAllText (fileName));
	}

	/// <summary>
	/// XORs each character with the key character at i modulo the key length, so the tenth
	/// character reuses the first key character. Applying it twice restores the text, so the same
	/// method both encodes and decodes.
	/// </summary>
	public static string XorText(string text) {
		string key = "Exception";
		StringBuilder result = new StringBuilder (string.Empty);
		int keyIndex = 0;
		for (int i = 0; i < text.Length; i++) {
			int a = text [i] ^ key [keyIndex];
			result.Append (Convert.ToChar (a));
			keyIndex++;
			keyIndex = keyIndex % key.Length;
		}
		return result.ToString ();
	}

	/// <summary>
	/// Builds XOR-encoded copies of every set from plain CSVs in c:/temp. It writes
	/// name.encrypted.csv beside each after deleting any earlier copy, and a missing source throws.
	/// </summary>
	public static void CreateEncryptedCSVFiles() {
		for (int i = 0; i < ApplicationModel.CSVFileNames.Length; i++) {
			string name = ApplicationModel.CSVFileNames [i];
			string pubCsvFile = "c:/temp/" + name + ".encrypted.csv";
			string privCsvFile = "c:/temp/" + name + ".csv";
			if(!FileUtils.Exists(privCsvFile)) {
				throw new System.InvalidOperationException("Cannot find csv file ' " + privCsvFile);
			}
			string strXor = FileUtils.GetXorText (privCsvFile);
			System.IO.File.Delete (pubCsvFile);
			System.IO.File.AppendAllText (pubCsvFile, strXor);
			if(!FileUtils.Exists(pubCsvFile)) {
				throw new System.InvalidOperationException("Cannot find encrypted file ' " + pubCsvFile);
			}
		}
	}
}
