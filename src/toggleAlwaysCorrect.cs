/*
 * Flips the shared GamePlaySettings.alwaysCorrect flag on each call.
 */
using UnityEngine;

public class ToggleAlwaysCorrect : MonoBehaviour {

	public void Toggle () {
        GamePlaySettings.alwaysCorrect = !GamePlaySettings.alwaysCorrect;
	}

}
