using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// One tube of ClockDisplayControl: shows a single digit, or nothing when blank, in the LED colour.
/// </summary>
internal class DigitDisplay : UserControl
{
    private DigitState state = DigitState.Zero;
    private Color foreColor = Color.White;

    public DigitDisplay()
    {
        this.BackColor = Color.Black;
        this.DoubleBuffered = true;
    }

    /// <summary>
    /// The digit a state stands for; a blank tube counts as 0.
    /// </summary>
    internal static int ToNumber(DigitState value)
    {
        return value == DigitState.Blank ? 0 : (int)value;
    }

    internal static DigitState ToState(int number)
    {
        return (DigitState)number;
    }

    internal DigitState GetState()
    {
        return this.state;
    }

    internal void SetState(DigitState value)
    {
        this.state = value;
        this.Invalidate();
    }

    internal void SetNumber(int number)
    {
        this.SetState(ToState(number));
    }

    internal void SetColor(DisplayColor color)
    {
        switch (color)
        {
            case DisplayColor.Red: this.foreColor = Color.Red; break;
            case DisplayColor.Yellow: this.foreColor = Color.Yellow; break;
            case DisplayColor.Green: this.foreColor = Color.Lime; break;
            case DisplayColor.Blue: this.foreColor = Color.DeepSkyBlue; break;
            default: this.foreColor = Color.White; break;
        }
        this.Invalidate();
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);
        if (this.state == DigitState.Blank)
        {
            return;
        }
        using (Font font = new Font(FontFamily.GenericMonospace, this.Height * 0.6f, FontStyle.Bold, GraphicsUnit.Pixel))
        using (Brush brush = new SolidBrush(this.foreColor))
        using (StringFormat format = new StringFormat())
        {
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            e.Graphics.DrawString(ToNumber(this.state).ToString(), font, brush, this.ClientRectangle, format);
        }
    }
}
