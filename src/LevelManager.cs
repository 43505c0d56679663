/*
 * Scene-switching handlers; SetCategory stores the chosen category in ApplicationModel before
 * loading the Question scene.
 */
using UnityEngine;

public class LevelManager : MonoBehaviour {

	public string category;

	public void SetCategory(string cat)
	{
		ApplicationModel.category = cat;
		Application.LoadLevel ("Question");
	}

	public void LoadLevel(string name)
	{
			Application.LoadLevel (name);
	}
}
