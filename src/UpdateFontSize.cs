/*
 * Chooses font sizes for four text styles from the screen width in pixels, stepping through fixed
 * width bands. The font components call these once at start, and this component applies the normal
 * size to its assigned Text.
 */
using UnityEngine.UI;
using UnityEngine;

public class UpdateFontSize : MonoBehaviour {

	public Text text;

	// Use this for initialization
	void Start () {
		text.fontSize = GetNormalFontSize();
	}

	public static int GetBigFontSize() {
		int fontSize = 65;

		// The bands use strict greater-than, so a width of exactly 1000 falls into the 801 to 1000
		// band and gets 70.
		if (Screen.width > 1000) {
			fontSize = 73;
		} else if (Screen.width > 800) {
			fontSize = 70;	
		} else if (Screen.width > 600) {
			fontSize = 68;
		} else if (Screen.width > 500) {
			fontSize = 66;
		} else if (Screen.width > 400) {
			fontSize = 65;
		} 
		return fontSize;
	}

	public static int GetNormalFontSize() {
		int fontSize = 45;

		if (Screen.width > 1000) {
			fontSize = 53;
		} else if (Screen.width > 800) {
			fontSize = 50;	
		} else if (Screen.width > 600) {
			fontSize = 48;
		} else if (Screen.width > 500) {
			fontSize = 46;
		} else if (Screen.width > 400) {
			fontSize = 45;
		} 
		return fontSize;
	}

	public static int GetMediumFontSize() {
		int fontSize = 45;

		if (Screen.width > 1000) {
			fontSize = 60;
		} else if (Screen.width > 800) {
			fontSize = 55;	
		} else if (Screen.width > 600) {
			fontSize = 50;
		} else if (Screen.width > 500) {
			fontSize = 47;
		} else if (Screen.width > 400) {
			fontSize = 44;
		} 
		return fontSize;
	}

	public static int GetSmallFontSize() {
		int fontSize = 35;

		// For example, 1080 pixels gives 45 and 450 gives 25, while 400 or less keeps the initial
		// 35.
		if (Screen.width > 1000) {
			fontSize = 45;
		} else if (Screen.width > 800) {
			fontSize = 40;	
		} else if (Screen.width > 600) {
			fontSize = 35;
		} else if (Screen.width > 500) {
			fontSize = 30;
		} else if (Screen.width > 400) {
			fontSize = 25;
		} 
		return fontSize;
	}
}
