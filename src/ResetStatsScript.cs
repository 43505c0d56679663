/*
 * Zeroes the stored per-category counters, a C key and a W key for each of ten categories. It also
 * zeroes the stored total scored and games played. The in-memory table in Statistics is left as it
 * is.
 */
using UnityEngine;
using UnityEngine.UI;

public class ResetStatsScript : MonoBehaviour {

	public void BlankStats() {
		Storage.SetInt ("ArtC", 0);
		Storage.SetInt ("ArtW", 0);
		Storage.SetInt ("ClassicalC", 0);
		Storage.SetInt ("ClassicalW", 0);
		Storage.SetInt ("FilmC", 0);
		Storage.SetInt ("FilmW", 0);
		Storage.SetInt("GeneralC", 0);
		Storage.SetInt("GeneralW", 0);
		Storage.SetInt ("GeographyC", 0);
		Storage.SetInt ("GeographyW", 0);
		Storage.SetInt("HistoryC", 0);
		Storage.SetInt("HistoryW", 0);
		Storage.SetInt("LiteratureC", 0);
		Storage.SetInt("LiteratureW", 0);
		Storage.SetInt("PopC", 0);
		Storage.SetInt("PopW", 0);
		Storage.SetInt("ScienceC", 0);
		Storage.SetInt("ScienceW", 0);
		Storage.SetInt("SportC", 0);
		Storage.SetInt("SportW", 0);
		Storage.SetInt("TotalScored", 0);
		Storage.SetInt("GamesPlayed", 0);
	}
}
