using UnityEngine;
using UnityEngine.UI;

public class NormalFont : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Normal text uses the small size as well, not GetNormalFontSize.
		Text text = gameObject.GetComponent<Text>();
		if (text == null) {
			throw new System.NullReferenceException("Cannot get text for normal font game object");
		}
		text.fontSize = UpdateFontSize.GetSmallFontSize();
	}
}
