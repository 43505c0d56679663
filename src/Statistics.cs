/*
 * Keeps a singleton that survives scene loads and holds the category and result of the latest
 * question. It counts correct and wrong answers per category in a static ten-by-two table and maps
 * the current score to a named level. Callers record an answer through UpdateQStats and read the
 * counts back through GetStats.
 */
using UnityEngine.UI;
using UnityEngine;

public class Statistics : MonoBehaviour {
    private string latestQCategory;
    private bool latestQCorrect;
    /// <summary>
    /// Set by the first instance to start; later duplicates never replace it.
    /// </summary>
    public static Statistics instance = null;
    // Use this for initialization
    void Start () {
        // A later copy destroys itself but still zeroes the shared static table, so loading a
        // scene that contains this object clears the counts.
        if (instance != null) {
            Destroy(gameObject);
            InitializeQStats();
        } else {
            instance = this;
            InitializeQStats();
            DontDestroyOnLoad(gameObject);
        }
    }
        
    /// <summary>
    /// Points above levelThresholds[n] reach at least level n + 1, up to level 25.
    /// </summary>
    private static int[] levelThresholds =  new int[25] {0,250,500,750,1000,1500,2000,2500,3000,4000,5000,6000,7500,9000,10500,12000,14000,16000,18000,20000,22500,25000,27500,30000,35000};
    private static string[] levelNames = new string[25] {"Dark","Dim","Spluttering","Murky","Gloomy","Nebulous","Low Wattage","Light",
        "Smoking","Glowing","Shining","Sparkling","Gleaming","Illuminating","Blazing","Flashy","Bright","Red Hot","Brilliant","Radiant",
        "Beacon","White Hot","Incandescent","Dazzling","Brightest"};

    /// <summary>
    /// Rows follow the order of the cases in UpdateQStats, from ARTS as 0 to SPORT as 9. Column 0
    /// counts correct answers and column 1 counts wrong ones.
    /// </summary>
    private static int[,] qStats = new int[10,2];

    public void SetLatestQCategory(string cat) {
        latestQCategory = cat;
    }

    public void SetLatestQCorrect(bool correct) {
        latestQCorrect = correct;
    }

    public bool GetLatestQCorrect() {
        return latestQCorrect;
    }

    public string GetLatestQCategory() {
        return latestQCategory;
    }

    /// <summary>
    /// A category string that matches no case changes nothing.
    /// </summary>
    public void UpdateQStats(string cat, bool correct) {
        switch (cat) {
            case "ARTS":
                if (correct) {
                    qStats[0,0]++;
                } else {
                    qStats[0,1]++;
                }
                break;
            case "CLASSICAL_MUSIC": 
                if (correct) {
                    qStats[1,0]++;
                } else {
                    qStats[1,1]++;
                }
                break;
            case "FILMS_AND_TV": 
                if (correct) {
                    qStats[2,0]++;
                } else {
                    qStats[2,1]++;
                }
                break;
            case "GENERAL": 
                if (correct) {
                    qStats[3,0]++;
                } else {
                    qStats[3,1]++;
                }
                break;
            case "GEOGRAPHY":
                if (correct) {
                    qStats[4,0]++;
                } else {
                    qStats[4,1]++;
                }
                break; 
            case "HISTORY":
                if (correct) {
                    qStats[5,0]++;
                } else {
                    qStats[5,1]++;
                }
                break;
            case "LITERATURE":
                if (correct) {
                    qStats[6,0]++;
                } else {
                    qStats[6,1]++;
                }
                break;                 
            case "POP_MUSIC":
                if (correct) {
                    qStats[7,0]++;
                } else {
                    qStats[7,1]++;
                }
                break; 
            case "SCIENCE":
                if (correct) {
                    qStats[8,0]++;
                } else {
                    qStats[8,1]++;
                }
                break;                  
            case "SPORT":
                if (correct) {
                    qStats[9,0]++;
                } else {
                    qStats[9,1]++;
                }
                break;
        }
    }

    /// <summary>
    /// qCat ranges 0 to 9 and column is 0 (correct) or 1 (wrong); other values throw
    /// IndexOutOfRangeException.
    /// </summary>
    public static int GetStats(int qCat, int column) {
        return qStats[qCat, column];
    }

    public void InitializeQStats() {
        for (int i=0; i < 10; i++) {
            for (int j=0; j < 2; j++) {
                qStats[i,j] = 0;
            }
        }
    }

    /// <summary>
    /// Starts at level 1 and climbs while the points exceed the next threshold. For example, 600
    /// points passes 250 and 500 but not 750, giving level 3. Exactly 250 stays at level 1 because
    /// the comparison is strict.
    /// </summary>
    public static int GetAchievementLevel() {
        int points = ScoreManager.GetScore();
        int level = 1;

        while (level < levelThresholds.Length && points > levelThresholds[level]) {
            level++;
        }

        return level;
    }

    /// <summary>
    /// Levels are one-based, so level 3 reads index 2, "Spluttering". Level 0 also maps to the
    /// first name, and anything above 25 or below 0 throws.
    /// </summary>
    public static string GetLevelName(int lvl) {

        if (lvl == 0) {
            return levelNames[lvl];
        }
        return levelNames[lvl-1];
    }
}
