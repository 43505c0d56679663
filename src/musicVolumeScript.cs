/*
 * Slider handler that stores the music volume as a whole number, shows it in the label and logs
 * it.
 */
using UnityEngine;
using UnityEngine.UI;

public class MusicVolumeScript : MonoBehaviour {
	
	public Text text;
	
	public void SetMusicVolume (float points) {
		GamePlaySettings.musicVolume = (int)points;
		text.text = points.ToString();
		Debug.Log ("Music volume=" + text.text);
	}
	
}
