/*
 * Turns off full-screen mode when its scene starts.
 */
using UnityEngine;

public class ShowBackButton : MonoBehaviour {
	
	void Start() {
		Screen.fullScreen = false;
		
	}
}
