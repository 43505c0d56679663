 using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;  //must include for UI components

public class ContinueButtonHandler : MonoBehaviour {

	
	PauseGame pauseGame;



	public void ButtonPressed()
	{

		Debug.Log(GameController.GetQuestionsInDb());
		// Too few questions left for a grid sends the player to top-up instead of another grid.
		if (GameController.GetQuestionsInDb() < ApplicationModel.MINIMUM_QUESTION_COUNT)
			Application.LoadLevel("TopUp");
		else
		{
			pauseGame = (PauseGame)FindObjectOfType(typeof(PauseGame));
			pauseGame.RestartGame();
			GameController.currentLevel++;
			GridData.instance.InitSettings();
			Application.LoadLevel("Grid");
		}



	}
}
