using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Panel with a one-pixel border in a colour of its own; the padding keeps docked children inside it.
/// </summary>
internal class BorderPanel : Panel
{
    private Color borderColor = SystemColors.ControlDark;

    public BorderPanel()
    {
        this.Padding = new Padding(1);
        this.ResizeRedraw = true;
    }

    public void SetBorderColor(Color value)
    {
        this.borderColor = value;
        this.Invalidate();
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);
        using (Pen pen = new Pen(this.borderColor))
        {
            e.Graphics.DrawRectangle(pen, 0, 0, this.Width - 1, this.Height - 1);
        }
    }
}
