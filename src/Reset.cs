using UnityEngine;

public class Reset : MonoBehaviour
{
	public void ResetQuiz()
	{
		// Reset all question packs that have been purchased, to 'not used' (to allow them to be activated again after they are used up)
		for (int i = 1; i <= ApplicationModel.CSVFileNames.Length; i++)
		{
			// Keys run multi1Used to multi3Used, one per entry in CSVFileNames.
			Storage.SetBool("multi" + i + "Used", false);
		}
		// Delete before copying, so the public files return to their shipped state.
		FileUtils.DeleteCsvFilesFromPublicStorage();
		FileUtils.CopyCsvFilesToPublicStorage(); //Reset file storage to original state, helps with testing

		// Set the current question pack to the default pack
		QuestionSetInfo.SetToFirstCsvFile();
		// Re-read the csv file
		CSVQuestionHandler.Init ();
		Application.LoadLevel("Start");
	}
}
