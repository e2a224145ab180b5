using System.Windows.Forms;

/// <summary>
/// The main window's list tool window (listForm). No first-commit form holds it, so this window
/// hides on close and hosts the DataTreeEditor whose members the main window calls on it.
/// </summary>
internal sealed class ToolWindowForm : HideOnCloseForm
{
    private DataTreeEditor editor = new DataTreeEditor();

    internal ToolWindowForm()
    {
        this.Text = EmbeddedStrings.LookupString(-896267688);
        this.editor.Dock = DockStyle.Fill;
        this.Controls.Add(this.editor);
        this.editor.BringToFront();
    }

    internal DataTreeEditor GetEditor()
    {
        return this.editor;
    }
}
