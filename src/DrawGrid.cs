using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the grid on the grid panel, whose 25 children are the cells, and opens a question from an
/// open cell.
/// </summary>
public class DrawGrid : MonoBehaviour {

	/// <summary>
	/// Cleared when a new grid is wanted, so the next Start deals one.
	/// </summary>
	public static bool setup = false;

	void Start () {
		if (!setup) {
			GridData.instance.InitSettings();
			setup = true;
		}
		for (int i = 0; i < transform.childCount; i++) {
			Text text = transform.GetChild(i).GetComponent<Text>();
			text.text = GetCellText(i);
		}
		// A Hi5 scores once: the next visit deals a fresh grid.
		if (GridData.instance.IsHi5()) {
			ScoreManager.GridCompletePoints();
			TimeManager.GridTimeBonus();
			setup = false;
			Application.LoadLevel("LevelComplete");
		}
	}

	private string GetCellText(int cell) {
		switch (GridData.instance.GetState(cell)) {
		case GridData.CellState.RIGHT:
			return "✓";
		case GridData.CellState.WRONG:
			return "✗";
		}
		// Shown with spaces, as on the question screen.
		return GridData.instance.GetCategory(cell).ToString().Replace("_", " ");
	}

	/// <summary>
	/// Cell is the child index, 0 to 24. Answered cells do nothing.
	/// </summary>
	public void CellPressed(int cell) {
		if (GridData.instance.GetState(cell) == GridData.CellState.OPEN) {
			GridData.instance.SetCurrentCell(cell);
			GetComponent<LevelManager>().SetCategory(GridData.instance.GetCategory(cell).ToString());
		}
	}
}
