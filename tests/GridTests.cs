/*
 * Checks the 5 by 5 grid: how categories are dealt to open cells, which five-in-a-line patterns
 * count as a Hi5, and how AutoGridLayout sizes cells to fill its panel.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GridTests : World
{
	[Fact]
	public void FreshGridDealsOpenCellsFromCategoriesWithQuestionsLeft()
	{
		// Five columns in the 700 by 700 panel with spacing 10 give (700 - 4 * 10) / 5 = 132.
		Assert.Contains("cell size: 132 x 132", ToGrid());
		Assert.Equal(GridData.instance.GetCategory(6).ToString().Replace("_", " "), Text("cell 7"));
		// Leaves only the first 30 questions available and none in ARTS, so the new deal must skip
		// ARTS and give no category more than three cells.
		CSVQuestionHandler.questions.ForEach(question => question.SetAvailable(question.GetCategory() != HI5Categories.ARTS && CSVQuestionHandler.questions.IndexOf(question) < 30));
		GridData.instance.InitSettings();
		int[] dealt = new int[11];
		for (int cell = 0; cell < 25; cell++)
		{
			Assert.Equal(GridData.CellState.OPEN, GridData.instance.GetState(cell));
			dealt[(int)GridData.instance.GetCategory(cell)]++;
		}
		Assert.Equal(0, dealt[(int)HI5Categories.ARTS]);
		Assert.All(dealt, count => Assert.InRange(count, 0, 3));
		// Once no category has questions left, every cell is still dealt one.
		CSVQuestionHandler.questions.ForEach(question => question.SetAvailable(false));
		GridData.instance.InitSettings();
		Assert.Equal(GridData.CellState.OPEN, GridData.instance.GetState(24));
	}

	[Fact]
	public void Hi5IsFiveRightInARowColumnOrDiagonalAndNotFour()
	{
		ToGrid();
		Assert.False(Hi5(0, 1, 2, 3));
		GridData.instance.SetCurrentCell(4);
		// A wrong answer in the fifth cell of the row leaves four right answers, which is not a
		// Hi5.
		GridData.instance.MarkCurrentCell(false);
		Assert.False(GridData.instance.IsHi5());
		Assert.True(Hi5(5, 6, 7, 8, 9));
		Assert.True(Hi5(2, 7, 12, 17, 22));
		Assert.True(Hi5(0, 6, 12, 18, 24));
		Assert.True(Hi5(4, 8, 12, 16, 20));
	}

	private bool Hi5(params int[] cells)
	{
		// Each call starts from a freshly dealt grid, so marks from an earlier call do not add up.
		GridData.instance.InitSettings();
		foreach (int cell in cells)
		{
			GridData.instance.SetCurrentCell(cell);
			GridData.instance.MarkCurrentCell(true);
		}
		return GridData.instance.IsHi5();
	}

	[Fact]
	public void AutoGridLayoutFillsThePanelByRowCount()
	{
		AutoGridLayout layout = new GameObject("panel").AddComponent<AutoGridLayout>();
		layout.rectTransform.rect = new Rect(0, 0, 300, 100);
		for (int i = 0; i < 3; i++)
		{
			new GameObject("cell").transform.parent = layout.transform;
		}
		// A zero-second frame runs the layout: three cells across a 300 by 100 panel come to 100
		// by 100 each.
		SceneHost.Frame(0f);
		Assert.Equal(new Vector2(100, 100), layout.cellSize);
	}
}
