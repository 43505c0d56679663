/*
 * Static gameplay tuning values (timing, point awards, time bonuses and volumes) that the slider
 * scripts write and scoring reads; the component itself only keeps one copy alive across scenes.
 */
using UnityEngine;

public class GamePlaySettings : MonoBehaviour {

	private static GamePlaySettings instance;
	public static bool alwaysCorrect;
	public static float clueDelay = 6f;
	public static float startingTime = 120f;
	public static int answerQuestion = 60;
	public static int gridComplete = 250;
	public static int excessTimeMultiplier = 3;
	public static int allSubjectsBonus = 1000;
	public static float answerTimeBonus = 24f;
	public static float gridTimeBonus = 30f;
	public static float collectAllTimeBonus = 40f;
	public static float changeQuestionPenalty = 30f;
	public static string SFX_VOLUME_KEY = "SFX_VOLUME";
	public static int musicVolume = 50; 
	public static int effectsVolume = 50; 

	/// <summary>
	/// Turns the stored whole-number volume into an AudioSource volume, e.g. a stored 50 becomes
	/// 0.5; a missing key reads as 0.
	/// </summary>
	public static float GetSFXVolume() {
		return (Storage.GetInt (SFX_VOLUME_KEY) / 100.0f);
	}

	// Use this for initialization
	void Start () {
		if (instance != null) {
			Destroy(gameObject);
		}
		else {
			instance = this;
			DontDestroyOnLoad(gameObject);
		}
	}
}
