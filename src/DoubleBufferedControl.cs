using System.Windows.Forms;

/// <summary>
/// A user control that paints through a back buffer, so the large views built on it do not flicker.
/// </summary>
public class DoubleBufferedControl : UserControl
{
    public DoubleBufferedControl()
    {
        this.DoubleBuffered = true;
    }
}
