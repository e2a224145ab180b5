using System.Windows.Forms;

/// <summary>
/// Base of the program's own windows: it keeps whether the window has been hidden for good, which
/// the main window sets on each of them when it closes.
/// </summary>
public class DataBoundForm : Form
{
    private bool isHidden;

    protected internal virtual bool GetIsHidden()
    {
        return this.isHidden;
    }

    protected internal virtual void SetIsHidden(bool value)
    {
        this.isHidden = value;
        if (value)
        {
            this.Hide();
        }
    }
}
