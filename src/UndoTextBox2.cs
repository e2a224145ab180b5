using System.Windows.Forms;

/// <summary>
/// The undo text box with switches for its Ctrl+Z and Ctrl+Y shortcuts, tab-to-space input, the
/// selection highlight and the input method.
/// </summary>
internal class UndoTextBox2 : UndoTextBox
{
    private bool undoEnabled = true;
    private bool redoEnabled = true;
    private bool convertTabs;

    public void SetUndoEnabled(bool value)
    {
        this.undoEnabled = value;
    }

    public void SetRedoEnabled(bool value)
    {
        this.redoEnabled = value;
    }

    public void SetConvertTabs(bool value)
    {
        this.convertTabs = value;
    }

    /// <summary>
    /// Keeps the selection highlighted while the box does not have the focus.
    /// </summary>
    public void SetHighlightEnabled(bool value)
    {
        this.HideSelection = !value;
    }

    /// <summary>
    /// Turns the input method off for this box, or leaves it to the user.
    /// </summary>
    public void ChangeImeModeDisabled(bool value)
    {
        this.ImeMode = value ? ImeMode.Disable : ImeMode.NoControl;
    }

    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
        // A switched-off shortcut is still taken, so the native TextBox undo does not run instead.
        if ((!this.undoEnabled && keyData == (Keys.Control | Keys.Z)) || (!this.redoEnabled && keyData == (Keys.Control | Keys.Y)))
        {
            return true;
        }
        return base.ProcessCmdKey(ref msg, keyData);
    }

    protected override void OnKeyPress(KeyPressEventArgs e)
    {
        if (this.convertTabs && e.KeyChar == '\t')
        {
            this.SelectedText = new string(' ', this.GetTabLength());
            e.Handled = true;
        }
        base.OnKeyPress(e);
    }
}
