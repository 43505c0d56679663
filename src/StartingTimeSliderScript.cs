/*
 * Slider handler that saves its value as the round's starting time and shows it in the label.
 */
using UnityEngine;
using UnityEngine.UI;

public class StartingTimeSliderScript : MonoBehaviour {

	public Text text;

	public void SetStartingTime (float t) {
		GamePlaySettings.startingTime = t;
		text.text = t.ToString();
	}
}
