using UnityEngine;

public class SplashController : MonoBehaviour {

	/// <summary>
	/// Static and never reset, so a second visit to the splash scene loads Start on its first
	/// frame.
	/// </summary>
	private static float splashTimeElapsed = 0;

	// Update is called once per frame
	void Update () {
		splashTimeElapsed = splashTimeElapsed + Time.deltaTime;
		if (splashTimeElapsed > 3) {
			Application.LoadLevel("Start"); //Load start page after three seconds
		}
	}
}
