/*
 * Sets the size of the Text on this object once, at start, to the small font size for the current
 * screen width.
 */
using UnityEngine;
using UnityEngine.UI;

public class SmallFont : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Text text = gameObject.GetComponent<Text>();
		if (text == null) {
			throw new System.NullReferenceException("Cannot get text for small font game object");
		}
		text.fontSize = UpdateFontSize.GetSmallFontSize();
	}
}
