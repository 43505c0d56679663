/*
 * Plays spoken countdown warnings at 30, 20, 10 and 5 seconds left on the game clock, each at most
 * once per component instance. Each frame it cuts the remaining time to whole seconds and compares
 * it with the thresholds. Per-instance flags keep a warning from repeating over the many frames
 * that share the same second.
 */
using UnityEngine;

public class TimeLeftSounds : MonoBehaviour {
	
	private bool seconds30 = false;
	private bool seconds20 = false;
	private bool seconds10 = false;
	private bool seconds5 = false;
	static private AudioSource audioSource;
	
	void Awake() {
		if (audioSource == null) {
			audioSource = gameObject.AddComponent<AudioSource> ();
			audioSource.volume = GamePlaySettings.GetSFXVolume();
			audioSource.loop = false;
		}
	}
	
	// Update is called once per frame
	void Update () {
		TimeLeftWarnings ();
	}
	
	
	private void TimeLeftWarnings() {
		// Truncation makes 30.9 and 30.0 both give 30, so a warning fires on the first frame
		// within that second.
		int seconds = (int)TimeManager.GetTime();
		if (seconds30 == false)
		{
			if(seconds == 30)
			{
				// Set before playing so later frames in the same second skip this warning.
				seconds30 = true;
				audioSource.clip = (AudioClip)Resources.Load("SFX/30Seconds");
				audioSource.PlayOneShot(audioSource.clip, GamePlaySettings.GetSFXVolume());
			}
		}
		if (seconds20 == false)
		{
			if(seconds == 20)
			{
				seconds20 = true;
				audioSource.clip = (AudioClip)Resources.Load ("SFX/20Seconds");
				audioSource.PlayOneShot(audioSource.clip, GamePlaySettings.GetSFXVolume());
			}
		}
		if (seconds10 == false)
		{
			if(seconds == 10)
			{
				seconds10 = true;
				audioSource.clip = (AudioClip)Resources.Load ("SFX/10Seconds");
				audioSource.PlayOneShot(audioSource.clip, GamePlaySettings.GetSFXVolume());
			}
		}
		if (seconds5 == false)
		{
			if(seconds == 5)
			{
				seconds5 = true;
				audioSource.clip = (AudioClip)Resources.Load ("SFX/54321");
				audioSource.PlayOneShot(audioSource.clip, GamePlaySettings.GetSFXVolume());
			}
		}
	}
}
