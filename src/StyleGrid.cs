/*
 * Keeps an 8 by 6 grid of CellStyle objects, indexed by row and column. The constructor creates a
 * separate default style for each slot. Out-of-range indices throw IndexOutOfRangeException from
 * the array.
 */
using System.Drawing;
using System.Reflection;

[DefaultMember("Item")]
public sealed class StyleGrid {
    private System.Drawing.Color[,] colors;
    private CellStyle[,] styles;

    internal StyleGrid() {
        this.colors = new Color[8, 6];
        this.styles = new CellStyle[8, 6];
        for (int i = 0; i < 8; i++) {
            for (int j = 0; j < 6; j++) {
                this.styles[i, j] = new CellStyle();
            }
        }
    }

    public CellStyle GetStyle(int row, int column) {
        return this.styles[row, column];
    }

    /// <summary>
    /// Stores the given style as is, so a null replaces the slot's default style.
    /// </summary>
    public void SetStyle(int row, int column, CellStyle style) {
        this.styles[row, column] = style;
    }
}
