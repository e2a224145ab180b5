/*
 * Holds the fill color and caption for one cell, starting as white and an empty string.
 * SetFillColor rejects Color.Empty with AppException, while any caption, null included, is stored
 * as given.
 */
using System.ComponentModel;
using System.Drawing;

[DefaultProperty("Color")]
public sealed class CellStyle {
    private Color fillColor;
    private string caption;

    public CellStyle() {
        this.fillColor = Color.White;
        this.caption = string.Empty;
    }

    public Color GetFillColor() {
        return this.fillColor;
    }

    public void SetFillColor(Color value) {
        // Color.Empty is the only value refused; every other color, including transparent ones, is
        // accepted.
        if (System.Drawing.Color.Empty == value) {
            throw new AppException("Argumentエラー. [Color]が未指定です。");
        }
        this.fillColor = value;
    }

    public string GetCaption() {
        return this.caption;
    }

    public void SetCaption(string value) {
        this.caption = value;
    }
}
