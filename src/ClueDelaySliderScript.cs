/*
 * Slider handler that saves its value as the clue delay and shows it in the label.
 */
using UnityEngine;
using UnityEngine.UI;

public class ClueDelaySliderScript : MonoBehaviour {

	public Text text;

	public void SetClueDelay (float delay) {
		GamePlaySettings.clueDelay = delay;
		text.text = delay.ToString();
	}
}
