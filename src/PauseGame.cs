/*
 * Stops the clock on start; RestartGame restarts it and clears DrawGrid.setup.
 */
using UnityEngine;

public class PauseGame : MonoBehaviour {



	void Start () 
	{
		TimeManager.StopClock();
	}
	
	public void RestartGame()
	{

		TimeManager.StartClock();
		
		DrawGrid.setup = false;
	}
}
