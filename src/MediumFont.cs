using UnityEngine;
using UnityEngine.UI;

public class MediumFont : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Sizes the Text on this object to the medium font for the current screen width.
		Text text = gameObject.GetComponent<Text>();
		if (text == null) {
			throw new System.NullReferenceException("Cannot get text for medium font game object");
		}
		text.fontSize = UpdateFontSize.GetMediumFontSize();
	}
}
