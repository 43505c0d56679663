/*
 * Writes the current score to the assigned Text once, at Start.
 */
using UnityEngine;

using UnityEngine.UI;

public class CurrentScoreScript : MonoBehaviour 
{
   
    public Text text;
	   // Use this for initialization
	void Start () 
    {
		text.text = "Score: " + ScoreManager.GetScore().ToString();
	}
}
