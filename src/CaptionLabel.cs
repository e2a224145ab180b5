using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

/// <summary>
/// Caption label drawn with a vertical gradient from its highlight colour at the top to its back
/// colour at the bottom; used as a header and as a clickable tab.
/// </summary>
internal class CaptionLabel : Label
{
    private Color highlightColor = SystemColors.ControlLightLight;

    public CaptionLabel()
    {
        this.TextAlign = ContentAlignment.MiddleCenter;
        this.ResizeRedraw = true;
    }

    public void SetText(string value)
    {
        this.Text = value;
    }

    public void SetTextColor(Color value)
    {
        this.ForeColor = value;
    }

    public void SetHighlightColor(Color value)
    {
        this.highlightColor = value;
        this.Invalidate();
    }

    protected override void OnPaintBackground(PaintEventArgs e)
    {
        if (this.Width <= 0 || this.Height <= 0)
        {
            return;
        }
        using (LinearGradientBrush brush = new LinearGradientBrush(this.ClientRectangle, this.highlightColor, this.BackColor, LinearGradientMode.Vertical))
        {
            e.Graphics.FillRectangle(brush, this.ClientRectangle);
        }
    }
}
