/*
 * Slider handler that saves its value, cut to a whole number, as the points for a correct answer
 * and shows it in the label.
 */
using UnityEngine;
using UnityEngine.UI;

public class AnswerQuestionSlider : MonoBehaviour {

	public Text text;

	public void SetAnswerQuestionPts (float points) {
		GamePlaySettings.answerQuestion = (int)points;
		text.text = points.ToString();
	}
	
}
