using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Find and replace dialog of UndoTextBox: finds the next match after the selection in the
/// target text box and selects it; in replace mode it also replaces one match or all of them.
/// </summary>
internal sealed class FindReplaceForm : Form
{
    private TextBox target;
    private Label findLabel;
    private TextBox findTextBox;
    private Label replaceLabel;
    private TextBox replaceTextBox;
    private CheckBox matchCaseCheckBox;
    private Button findNextButton;
    private Button replaceButton;
    private Button replaceAllButton;
    private Button closeButton;

    public FindReplaceForm()
    {
        this.findLabel = new Label();
        this.findTextBox = new TextBox();
        this.replaceLabel = new Label();
        this.replaceTextBox = new TextBox();
        this.matchCaseCheckBox = new CheckBox();
        this.findNextButton = new Button();
        this.replaceButton = new Button();
        this.replaceAllButton = new Button();
        this.closeButton = new Button();
        this.SuspendLayout();
        this.findLabel.Text = "Find:";
        this.findLabel.Location = new Point(8, 12);
        this.findLabel.Size = new Size(64, 16);
        this.findTextBox.Location = new Point(76, 8);
        this.findTextBox.Size = new Size(200, 20);
        this.replaceLabel.Text = "Replace:";
        this.replaceLabel.Location = new Point(8, 40);
        this.replaceLabel.Size = new Size(64, 16);
        this.replaceTextBox.Location = new Point(76, 36);
        this.replaceTextBox.Size = new Size(200, 20);
        this.matchCaseCheckBox.Text = "Match case";
        this.matchCaseCheckBox.Location = new Point(76, 64);
        this.matchCaseCheckBox.Size = new Size(200, 20);
        this.findNextButton.Text = "Find next";
        this.findNextButton.Location = new Point(288, 8);
        this.findNextButton.Size = new Size(96, 24);
        this.findNextButton.Click += new EventHandler(this.OnFindNextClick);
        this.replaceButton.Text = "Replace";
        this.replaceButton.Location = new Point(288, 36);
        this.replaceButton.Size = new Size(96, 24);
        this.replaceButton.Click += new EventHandler(this.OnReplaceClick);
        this.replaceAllButton.Text = "Replace all";
        this.replaceAllButton.Location = new Point(288, 64);
        this.replaceAllButton.Size = new Size(96, 24);
        this.replaceAllButton.Click += new EventHandler(this.OnReplaceAllClick);
        this.closeButton.Text = "Close";
        this.closeButton.Location = new Point(288, 92);
        this.closeButton.Size = new Size(96, 24);
        this.closeButton.DialogResult = DialogResult.Cancel;
        this.Controls.AddRange(new Control[] { this.findLabel, this.findTextBox, this.replaceLabel, this.replaceTextBox, this.matchCaseCheckBox, this.findNextButton, this.replaceButton, this.replaceAllButton, this.closeButton });
        this.AcceptButton = this.findNextButton;
        this.CancelButton = this.closeButton;
        this.ClientSize = new Size(392, 124);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.ResumeLayout(false);
    }

    internal void SetTargetTextBox(TextBox value)
    {
        this.target = value;
        this.findTextBox.Text = value.SelectedText;
    }

    /// <summary>
    /// Shows (true) or hides the replace box and buttons.
    /// </summary>
    internal void SetReplaceMode(bool value)
    {
        this.replaceLabel.Visible = value;
        this.replaceTextBox.Visible = value;
        this.replaceButton.Visible = value;
        this.replaceAllButton.Visible = value;
        this.Text = value ? "Replace" : "Find";
    }

    private StringComparison GetComparison()
    {
        return this.matchCaseCheckBox.Checked ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
    }

    /// <summary>
    /// Selects the next match after the selection; returns false, and says so, when there is none.
    /// </summary>
    private bool FindNext()
    {
        string find = this.findTextBox.Text;
        if (find.Length == 0)
        {
            return false;
        }
        int index = this.target.Text.IndexOf(find, this.target.SelectionStart + this.target.SelectionLength, this.GetComparison());
        if (index < 0)
        {
            MessageBox.Show(this, "\"" + find + "\" was not found.", this.Text);
            return false;
        }
        this.target.Select(index, find.Length);
        this.target.ScrollToCaret();
        return true;
    }

    private void OnFindNextClick(object sender, EventArgs e)
    {
        this.FindNext();
    }

    /// <summary>
    /// Replaces the selection when it is a match, then finds the next one.
    /// </summary>
    private void OnReplaceClick(object sender, EventArgs e)
    {
        if (string.Equals(this.target.SelectedText, this.findTextBox.Text, this.GetComparison()) && 0 < this.findTextBox.Text.Length)
        {
            this.target.SelectedText = this.replaceTextBox.Text;
        }
        this.FindNext();
    }

    private void OnReplaceAllClick(object sender, EventArgs e)
    {
        string find = this.findTextBox.Text;
        if (find.Length == 0)
        {
            return;
        }
        string text = this.target.Text;
        System.Text.StringBuilder result = new System.Text.StringBuilder();
        int start = 0;
        int index = text.IndexOf(find, this.GetComparison());
        while (0 <= index)
        {
            result.Append(text, start, index - start).Append(this.replaceTextBox.Text);
            start = index + find.Length;
            index = text.IndexOf(find, start, this.GetComparison());
        }
        this.target.Text = result.Append(text, start, text.Length - start).ToString();
    }
}
