using UnityEngine;
using UnityEngine.UI;

public class NormalFont : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Sizes the Text on this object to the normal font for the current screen width.
		Text text = gameObject.GetComponent<Text>();
		if (text == null) {
			throw new System.NullReferenceException("Cannot get text for normal font game object");
		}
		text.fontSize = UpdateFontSize.GetNormalFontSize();
	}
}
