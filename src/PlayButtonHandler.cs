using UnityEngine;

public class PlayButtonHandler : MonoBehaviour {

	private int numberOfQuestions;
	private static AudioSource startSource;

	/// <summary>
	/// Kept across scenes so the start sound can keep playing after the Grid scene loads.
	/// </summary>
	void Awake() {
		DontDestroyOnLoad(gameObject);

		// The source is static, so each Awake replaces it with a new one; the handler kept from an
		// earlier visit to the menu goes with its old source.
		if (startSource != null) {
			Destroy(startSource.gameObject);
		}
		startSource = gameObject.AddComponent<AudioSource>();
			
		startSource.clip = (AudioClip)Resources.Load("SFX/startingsound");

		// The volume is read once here; changes made later in settings do not reach this source.
		startSource.volume = GamePlaySettings.GetSFXVolume();
		startSource.loop = false;
	}
	
	public void ButtonPressed () {
		startSource.Play();
		// Counted before the pack check, so a trip to TopUp still counts as a game played.
		Storage.SetInt ("GamesPlayed", Storage.GetInt ("GamesPlayed")+1);
		
		numberOfQuestions = GameController.GetQuestionsInDb();
		Debug.Log (numberOfQuestions.ToString());

		if (numberOfQuestions < ApplicationModel.MINIMUM_QUESTION_COUNT) {
			// If they won't be able to build a complete question grid, switch to the next set of questions or show them level up info
			if (QuestionSetInfo.ChangeQuestionPack(QuestionSetInfo.GetCurrentCsvFileName())) {
				// if theres a new question pack, start a fresh game
				ShowGrid ();
			} else {
				// display top up menu if no more questions available
				Application.LoadLevel("TopUp");
			}


		}else {
			ShowGrid ();
		}
	}

	private void ShowGrid() {
		// Only the first play shows help, and on that path the clock is not started here.
		if (Storage.GetBool("GridHelpShown") == false) { 
			// If help isn't disabled by registering that the player has played a few times
			Storage.SetBool("GridHelpShown",true);
			Application.LoadLevel("GridHelp"); //Load help page
		}
		else {
			// The clock starts before the Grid scene loads.
			TimeManager.StartClock ();
			Application.LoadLevel ("Grid"); //Load question grid
		}
	}
}
