/*
 * Moves to the next question set when pressed. From multi1 or multi2 it marks the current set
 * used, buys the next set's store item, reloads questions and changes scene. From multi3 it shows
 * the no-questions scene, and any other set does nothing.
 */
using UnityEngine;
using Soomla.Store;

public class BuyButtonScript : MonoBehaviour {

    public void ButtonPressed() {

		string csvFile = QuestionSetInfo.GetCurrentCsvFileName();
        switch (csvFile) {
            case "multi3":
                Application.LoadLevel("NoQuestionsLeft");
                break;
            case "multi2":
                Storage.SetBool("multi2Used", true);
                StoreInventory.BuyItem("multi3");
                CSVQuestionHandler.Init();
                ChangeScene();
                break;
            case "multi1":
                Storage.SetBool("multi1Used", true);
                StoreInventory.BuyItem("multi2");
                CSVQuestionHandler.Init();
                ChangeScene();
                break;
        }

    }

	/// <summary>
	/// Returns to the grid if the player has points, else to the start scene.
	/// </summary>
	private void ChangeScene() {
		if (ScoreManager.GetScore() > 0) {
			Application.LoadLevel("Grid");
		} else {
			Application.LoadLevel ("Start");
		}
	}

}
