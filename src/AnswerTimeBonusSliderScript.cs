/*
 * Slider handler that saves its value as the answer time bonus and shows it in the label.
 */
using UnityEngine;
using UnityEngine.UI;

public class AnswerTimeBonusSliderScript : MonoBehaviour {

	public Text text;

	public void SetAnswerTimeBonus (float t) {
		GamePlaySettings.answerTimeBonus = t;
		text.text = t.ToString();
	}
}
