using UnityEngine;

public class UpdateStats : MonoBehaviour
{
	private Statistics wUpdater;

	public void WrongAnswerStat()
	{
		// Looks up whichever Statistics object is in the scene and records a wrong answer for its
		// latest category.
		wUpdater = (Statistics)Object.FindObjectOfType(typeof(Statistics));
		wUpdater.UpdateQStats(wUpdater.GetLatestQCategory(), false);
	}
}
