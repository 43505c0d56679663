/*
 * Records a wrong answer for the latest question's category on the scene's Statistics object.
 */
using UnityEngine;

public class UpdateStats : MonoBehaviour
{
	private Statistics statistics;

	public void WrongAnswerStat()
	{
		statistics = (Statistics)Object.FindObjectOfType(typeof(Statistics));
		statistics.UpdateQStats(statistics.GetLatestQCategory(), false);
	}
}
