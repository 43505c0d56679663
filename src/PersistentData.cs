using UnityEngine;
using Soomla.Store;

/// <summary>
/// Singleton that seeds storage defaults once and then survives scene loads.
/// </summary>
public class PersistentData : MonoBehaviour {

	public static PersistentData instance = null;

	/// <summary>
	/// The duplicate check runs in Start, so a second copy exists until its Start runs.
	/// </summary>
	void Start() {
		if (instance != null) {
			Destroy(gameObject);
		} else {
			instance = this;

			// Check whether the Storage values exist before starting the game
			// If they don't exist set defaults e.g. TotalScored = 0
			InitializeStorage();

			DontDestroyOnLoad(gameObject);
		}
	}
	
	/**
	 * Used to set the default values of storage keys when the game is first played
	 * So that we don't attempt to read null values (which would throw errors) 
	 */
	public void InitializeStorage() {
		// Ontology of question file storage values:
		// multiNUsed = true determines whether or not multi(N-1) is still available to select as the game's dataset
		// multiNUnlocked = true determines whether or not user has the rights to select set multiN as the game's dataset
		
		if (!Storage.HasKey("multi1Used")) {
			// Each key is written only when absent, so existing scores and stats are never
			// overwritten. Keys left unseeded still read as 0 or false through Storage.
			Storage.SetBool("multi1Used", false);
		}
		
		if (!Storage.HasKey("multi2Used")) {
			Storage.SetBool("multi2Used", false);
		}
	
		// Keys ending in C and W count correct and wrong answers per category, and must match the
		// names in UpdateCategoryStats.
		if (!Storage.HasKey("ArtC")) {
			Storage.SetInt("ArtC", 0);
		}
		if (!Storage.HasKey("ArtW")) {
			Storage.SetInt("ArtW", 0);
		}
	
		if (!Storage.HasKey("ClassicalC")) {
			Storage.SetInt("ClassicalC", 0);
		}
		if (!Storage.HasKey("ClassicalW")) {
			Storage.SetInt("ClassicalW", 0);
		}
	
		if (!Storage.HasKey("FilmC")) {
			Storage.SetInt("FilmC", 0);
		}
		if (!Storage.HasKey("FilmW")) {
			Storage.SetInt("FilmW", 0);
		}
	
		if (!Storage.HasKey("GeneralC")) {
			Storage.SetInt("GeneralC", 0);
		}
		if (!Storage.HasKey("GeneralW")) {
			Storage.SetInt("GeneralW", 0);
		}
	
		if (!Storage.HasKey("GeographyC")) {
			Storage.SetInt("GeographyC", 0);
		}
		if (!Storage.HasKey("GeographyW")) {
			Storage.SetInt("GeographyW", 0);
		}
	
		if (!Storage.HasKey("HistoryC")) {
			Storage.SetInt("HistoryC", 0);
		}
		if (!Storage.HasKey("HistoryW")) {
			Storage.SetInt("HistoryW", 0);
		}
	
		if (!Storage.HasKey("LiteratureC")) {
			Storage.SetInt("LiteratureC", 0);
		}
		if (!Storage.HasKey("LiteratureW")) {
			Storage.SetInt("LiteratureW", 0);
		}
	
		if (!Storage.HasKey("PopC")) {
			Storage.SetInt("PopC", 0);
		}
		if (!Storage.HasKey("PopW")) {
			Storage.SetInt("PopW", 0);
		}
	
		if (!Storage.HasKey("ScienceC")) {
			Storage.SetInt("ScienceC", 0);
		}
		if (!Storage.HasKey("ScienceW")) {
			Storage.SetInt("ScienceW", 0);
		}
	
		if (!Storage.HasKey("SportC")) {
			Storage.SetInt("SportC", 0);
		}
		if (!Storage.HasKey("SportW")) {
			Storage.SetInt("SportW", 0);
		}
		
		if (!Storage.HasKey("TotalScored")) {
			Storage.SetInt("TotalScored", 0);
		}
	
		if (!Storage.HasKey("GamesPlayed")) {
			Storage.SetInt("GamesPlayed", 0);
		}
	
		// Five high-score slots, with HighScore1 the highest.
		if (!Storage.HasKey("HighScore1")) {
			Storage.SetInt("HighScore1", 0);
		}
	
		if (!Storage.HasKey("HighScore2")) {
			Storage.SetInt("HighScore2", 0);
		}
	
		if (!Storage.HasKey("HighScore3")) {
			Storage.SetInt("HighScore3", 0);
		}
	
		if (!Storage.HasKey("HighScore4")) {
			Storage.SetInt("HighScore4", 0);
		}
	
		if (!Storage.HasKey("HighScore5")) {
			Storage.SetInt("HighScore5", 0);
		}
		
		if(!Storage.HasKey("HighestLevel")) {
			Storage.SetInt("HighestLevel", 0);
		}
	}
	
	/// <summary>
	/// Merges the latest score into the top five: six values sorted from high to low, first five
	/// kept. E.g. 90,70,50,30,10 with a latest score of 60 gives 90,70,60,50,30.
	/// </summary>
	public static void UpdateScoreTable() {
		
		//grab the latest score
		int latestScore = ScoreManager.GetScore();
		
		//create an array from the current highscoretable and the most recent latest score
		//sort it from least to low value
		//reverse it
		int [] table = new int[]{Storage.GetInt ("HighScore1"), Storage.GetInt ("HighScore2"), Storage.GetInt ("HighScore3"), Storage.GetInt ("HighScore4"), Storage.GetInt ("HighScore5"), latestScore};
		// An ascending sort then a reverse gives descending order. Equal scores are kept, so a tie
		// can fill two slots.
		System.Array.Sort(table);
		System.Array.Reverse(table);
		
		//Pick out the first five values
		Storage.SetInt ("HighScore1", table[0]);
		Storage.SetInt ("HighScore2", table[1]);
		Storage.SetInt ("HighScore3", table[2]);
		Storage.SetInt ("HighScore4", table[3]);
		Storage.SetInt ("HighScore5", table[4]);
	}
	
	/// <summary>
	/// Adds this game's per-category counts to the lifetime totals, so each game must call it only
	/// once. GetStats(n,0) is correct and (n,1) wrong, with n in GameController's category order.
	/// </summary>
	public static void UpdateCategoryStats() {
		
		Storage.SetInt ("ArtC", Storage.GetInt ("ArtC") + Statistics.GetStats (0,0));
		Storage.SetInt ("ArtW", Storage.GetInt ("ArtW") + Statistics.GetStats (0,1));
		
		Storage.SetInt ("ClassicalC", Storage.GetInt ("ClassicalC") + Statistics.GetStats (1,0));
		Storage.SetInt ("ClassicalW", Storage.GetInt ("ClassicalW") + Statistics.GetStats (1,1));	
		
		Storage.SetInt ("FilmC", Storage.GetInt ("FilmC") + Statistics.GetStats (2,0));
		Storage.SetInt ("FilmW", Storage.GetInt ("FilmW") + Statistics.GetStats (2,1));
		
		Storage.SetInt ("GeneralC", Storage.GetInt ("GeneralC") + Statistics.GetStats (3,0));
		Storage.SetInt ("GeneralW", Storage.GetInt ("GeneralW") + Statistics.GetStats (3,1));
		
		Storage.SetInt ("GeographyC", Storage.GetInt ("GeographyC") + Statistics.GetStats (4,0));
		Storage.SetInt ("GeographyW", Storage.GetInt ("GeographyW") + Statistics.GetStats (4,1));
		
		Storage.SetInt ("HistoryC", Storage.GetInt ("HistoryC") + Statistics.GetStats (5,0));
		Storage.SetInt ("HistoryW", Storage.GetInt ("HistoryW") + Statistics.GetStats (5,1));
		
		Storage.SetInt ("LiteratureC", Storage.GetInt ("LiteratureC") + Statistics.GetStats (6,0));
		Storage.SetInt ("LiteratureW", Storage.GetInt ("LiteratureW") + Statistics.GetStats (6,1));
		
		Storage.SetInt ("PopC", Storage.GetInt ("PopC") + Statistics.GetStats (7,0));
		Storage.SetInt ("PopW", Storage.GetInt ("PopW") + Statistics.GetStats (7,1));
		
		Storage.SetInt ("ScienceC", Storage.GetInt ("ScienceC") + Statistics.GetStats (8,0));
		Storage.SetInt ("ScienceW", Storage.GetInt ("ScienceW") + Statistics.GetStats (8,1));
		
		Storage.SetInt ("SportC", Storage.GetInt ("SportC") + Statistics.GetStats (9,0));
		Storage.SetInt ("SportW", Storage.GetInt ("SportW") + Statistics.GetStats (9,1));
		
	}
	
}
