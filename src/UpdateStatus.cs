/*
 * Each frame writes the score and the remaining countdown into two Text fields. It plays a
 * high-score sound when the score passes the stored top score.
 */
using UnityEngine;
using UnityEngine.UI;

public class UpdateStatus : MonoBehaviour {

	public Text timeLeft;
	public Text  pointStats;

	private static AudioSource highScore;

	private void Awake() {
		highScore = gameObject.AddComponent<AudioSource>();
		highScore.clip = (AudioClip)Resources.Load("SFX/hiscore");
		highScore.volume = GamePlaySettings.GetSFXVolume();
		highScore.loop = false;
	}

	// Use this for initialization
	void Start () {
		pointStats.fontSize = UpdateFontSize.GetBigFontSize();
	}
	
	// Update is called once per frame
	void Update () {
		pointStats.text = GetPointStats();
		timeLeft.text = GetTimeStats((int) TimeManager.GetTime());
		CheckHighScore();
	}

	private void CheckHighScore() {
		// Plays only after more than one game has been played and while
		// GameController.highScorePlayed is unset. It then sets that flag, so the sound plays
		// once.
		if (ScoreManager.GetScore() > Storage.GetInt("HighScore1") && !GameController.highScorePlayed && Storage.GetInt("GamesPlayed") > 1) {
			highScore.Play();
			GameController.highScorePlayed = true;
		}
	}

	private string GetPointStats() {
		if (ScoreManager.GetScore () == 0) {
			return "No Points";
		}
		return ScoreManager.GetScore().ToString("N0") + " pts";
	}

	private string GetTimeStats(int time) {
		// Minutes get three leading spaces and seconds get a leading zero, so 125 becomes "
		// 2:05".
		string minutes = "   " + time / 60;
		string seconds = "" + time % 60;
		if (seconds.Length < 2) {
			seconds = "0" + seconds;
		}
		return minutes + ":" + seconds;
	}
}
