using UnityEngine;
using UnityEngine.UI;

public class EffectsVolumeScript : MonoBehaviour {
	
	void Start() {
		SetValuesFromStorage ();
	}
	
	void Awake() {
		SetValuesFromStorage ();
	}

	public void SetValuesFromStorage() {
		// A null or blank stored value counts as first use: save the default before the slider
		// reads it.
		if (Storage.GetString (GamePlaySettings.SFX_VOLUME_KEY) == null ||
			Storage.GetString (GamePlaySettings.SFX_VOLUME_KEY).Trim ().Length == 0) {
				
			SetEffectsVolume (GamePlaySettings.effectsVolume);
		
				
		}
		// Takes the first Slider found in the scene, which need not be on this object.
		Slider slider = (Slider) FindObjectOfType (typeof(Slider));
		if (slider != null) {
			slider.value = Storage.GetInt(GamePlaySettings.SFX_VOLUME_KEY);
		}
	}

	public void SetEffectsVolume (float points) {
		// Saved as 0–100; GetSFXVolume divides by 100, so 50 becomes 0.5.
		Storage.SetInt (GamePlaySettings.SFX_VOLUME_KEY, (int)points);
	}
}
