/*
 * Runs a looping help slideshow. Each row of helpInfo pairs a caption with a sprite name under
 * Resources/help. Update redraws the tagged image and text from currentFrame on every frame, and
 * NextFrame advances the frame.
 */
using UnityEngine;
using UnityEngine.UI;


public class HelpHandler : MonoBehaviour {
    
    /// <summary>
    /// One-based, hence the -1 when indexing helpInfo.
    /// </summary>
    private int currentFrame = 1;

    string[,] helpInfo = {
        {"Click a button to pick a question", "grid_select"},
        {"Answer the question by typing", "answer1"},
        {"Just type the first two...", "answer2"},
        {"...letters of the answer", "answer3"},
        {"A tick shows a correct answer", "grid_right"},
        {"A cross shows an incorrect answer", "grid_wrong"},
        {"Get 5 in a line to score Hi5", "grid_hi5"},
        {"Watch out for grid blockers", "grid_blocker"},
        {"Press 'Next Clue' button...", "clue1"},
        {"... for more clues", "clue2"},
        {"Doing this loses time", "clue3"},
        {"The fifth clue always ...", "clue4"},
        {"...has an anagram hint", "clue5_anagram"},
        {"Answer in each category...", "bonus1"},
        {"...for a big bonus", "bonus2"}
    };

    // Use this for initialization
    void Start () {
        
    }
	
	// Update is called once per frame
	void Update () {

        
        Image image = GameObject.FindWithTag("help_image").GetComponent<Image>();
        if (image == null) {
            throw new System.NullReferenceException("Cannot get help image");
        }
        // The sprite is loaded again on every frame, not only when the frame changes.
        image.sprite = Resources.Load<Sprite>("help/" + helpInfo[currentFrame-1, 1]);

        Text text = GameObject.FindWithTag("help_text").GetComponent<Text>();
        if (text == null) {
            throw new System.NullReferenceException("Cannot get help text");
        }
        text.text = helpInfo[currentFrame-1, 0];

	}

    public void NextFrame() {
        // Length of a two-dimensional array counts every element (15 rows × 2 = 30), so halving
        // gives the row count. After frame 15 it wraps to 1.
        if (currentFrame < helpInfo.Length / 2) {
            currentFrame++;
        } else {
            currentFrame = 1;
        }
    }



}
