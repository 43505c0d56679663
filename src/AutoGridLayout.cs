/*
 * Resizes the cells of a grid layout so the children fill the rect. Either a fixed column count or
 * a fixed row count is set, and the other count follows from the number of children. Each cell
 * gets an equal share of the width and height left after padding and spacing.
 */
using UnityEngine;
using UnityEngine.UI;

[AddComponentMenu("Layout/Auto Grid Layout Group", 152)]
[ExecuteInEditMode]
public class AutoGridLayout : GridLayoutGroup {

    [SerializeField]
    public bool m_IsColumn;
    [SerializeField]
    private int m_Column = 1;
    [SerializeField]
    private int m_Row = 1;

    public override void CalculateLayoutInputHorizontal() {
        base.CalculateLayoutInputHorizontal();

        float columnCount = -1;
        float rowCount = -1;
        if (m_IsColumn) {
            columnCount = m_Column;
            if (columnCount <= 0) {
                columnCount = 1;
            }
            // Dividing by a float keeps the fraction, so 7 children in 3 columns give ceil(2.33) =
            // 3 rows.
            rowCount = Mathf.CeilToInt(transform.childCount / columnCount);
        } else {
            rowCount = m_Row;
            if (rowCount <= 0) {
                rowCount = 1;
            }
            columnCount = Mathf.CeilToInt(transform.childCount / rowCount);
        }

        float h = rectTransform.rect.height;
        h = h - ((rowCount - 1) * spacing.y) - (padding.top + padding.bottom);

        float w = rectTransform.rect.width;
        w = w - ((columnCount -1) * spacing.x) - (padding.right + padding.left);
        cellSize = new Vector2(w / columnCount, h / rowCount);
    }
}
