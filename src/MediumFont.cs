using UnityEngine;
using UnityEngine.UI;

public class MediumFont : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Uses the small size even though GetMediumFontSize exists.
		Text text = gameObject.GetComponent<Text>();
		if (text == null) {
			throw new System.NullReferenceException("Cannot get text for medium font game object");
		}
		text.fontSize = UpdateFontSize.GetSmallFontSize();
	}
}
