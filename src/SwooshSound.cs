/*
 * Plays the swoosh effect once when its object starts, at the stored effects volume.
 */
using UnityEngine;

public class SwooshSound : MonoBehaviour {
	
	static private AudioSource audioSource;
	
	void Awake() {
		if (audioSource == null) {
			audioSource = gameObject.AddComponent<AudioSource> ();
			audioSource.volume = GamePlaySettings.GetSFXVolume();

			audioSource.loop = false;
		}
	}
	
	void Start() {
		// Start adds another source and replaces the static one made in Awake.
		audioSource = gameObject.AddComponent<AudioSource> ();
		audioSource.clip = (AudioClip)Resources.Load ("SFX/swoosh");
		audioSource.PlayOneShot (audioSource.clip, GamePlaySettings.GetSFXVolume());
	}
	
	
	void Update () {

	}
}
