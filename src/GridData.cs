using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Persistent singleton for the 25 cells of the current grid: each cell's category and state, and
/// the cell being played.
/// </summary>
public class GridData : MonoBehaviour {

	public enum CellState {
		OPEN, RIGHT, WRONG
	};

	public static GridData instance = null;
	public static int GRID_SIZE = 5;
	static System.Random rnd = new System.Random();

	private HI5Categories[] categories = new HI5Categories[25];
	private CellState[] states = new CellState[25];
	private int currentCell = -1;

	void Start() {
		// A duplicate from a reloaded scene destroys itself but first deals a fresh grid.
		if (instance != null) {
			Destroy(gameObject);
			instance.InitSettings();
		}
		else {
			instance = this;
			DontDestroyOnLoad(gameObject);
		}
	}

	/// <summary>
	/// Opens every cell and deals each a random category that still has more questions left than
	/// cells already dealt to it; once no category has, any category.
	/// </summary>
	public void InitSettings() {
		int[] left = new int[10];
		int[] dealt = new int[10];
		for (int i = 0; i < 10; i++) {
			left[i] = CSVQuestionHandler.GetCount((HI5Categories)i);
		}
		for (int cell = 0; cell < categories.Length; cell++) {
			List<int> choices = new List<int>();
			for (int i = 0; i < 10; i++) {
				if (left[i] > dealt[i]) {
					choices.Add(i);
				}
			}
			int category = choices.Count > 0 ? choices[rnd.Next(0, choices.Count)] : rnd.Next(0, 10);
			dealt[category]++;
			categories[cell] = (HI5Categories)category;
			states[cell] = CellState.OPEN;
		}
		currentCell = -1;
	}

	public HI5Categories GetCategory(int cell) {
		return categories[cell];
	}

	public CellState GetState(int cell) {
		return states[cell];
	}

	public void SetCurrentCell(int cell) {
		currentCell = cell;
	}

	public void MarkCurrentCell(bool correct) {
		states[currentCell] = correct ? CellState.RIGHT : CellState.WRONG;
	}

	/// <summary>
	/// Five right answers in a row, a column or a diagonal.
	/// </summary>
	public bool IsHi5() {
		bool diagonal = true;
		bool antiDiagonal = true;
		for (int i = 0; i < GRID_SIZE; i++) {
			bool row = true;
			bool column = true;
			for (int j = 0; j < GRID_SIZE; j++) {
				row = row && states[i * GRID_SIZE + j] == CellState.RIGHT;
				column = column && states[j * GRID_SIZE + i] == CellState.RIGHT;
			}
			if (row || column) {
				return true;
			}
			diagonal = diagonal && states[i * (GRID_SIZE + 1)] == CellState.RIGHT;
			antiDiagonal = antiDiagonal && states[(i + 1) * (GRID_SIZE - 1)] == CellState.RIGHT;
		}
		return diagonal || antiDiagonal;
	}
}
