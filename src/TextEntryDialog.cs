/*
 * Collects a required title, a subtitle and a multi-line body from the user. Callers seed the
 * fields through the setters before showing the dialog and read them back through the getters
 * afterwards. Each getter re-reads its control, so it returns the user's edits.
 */
using System.Windows.Forms;
using System.Data;

internal sealed class TextEntryDialog : OkCancelDialog
{
	private DataTable dataSource;
	private string titleText;
	private string subtitleText;
	private string bodyText;
	private System.ComponentModel.IContainer components;
	private Label bodyLabel;
	private LabeledTextBox subtitleBox;
	private UndoTextBox2 bodyTextBox;
	private LabeledTextBox titleBox;

	public TextEntryDialog()
	{
		InitializeComponent();
	}

	internal DataTable GetDataSource()
	{
		return dataSource;
	}

	internal void SetDataSource(DataTable value)
	{
		dataSource = value;
	}

	internal string GetTitleText()
	{
		titleText = titleBox.Text;
		return titleText;
	}

	internal void SetTitleText(string value)
	{
		titleText = value;
		titleBox.Text = titleText;
	}

	internal string GetSubtitleText()
	{
		subtitleText = subtitleBox.Text;
		return subtitleText;
	}

	internal void SetSubtitleText(string value)
	{
		subtitleText = value;
		subtitleBox.Text = subtitleText;
	}

	internal string GetBodyText()
	{
		bodyText = bodyTextBox.Text;
		return bodyText;
	}

	internal void SetBodyText(string value)
	{
		bodyText = value;
		bodyTextBox.Text = bodyText;
		bodyTextBox.StartUndoRedoText = bodyText;
	}

	protected override bool Validate()
	{
		string title = titleBox.Text;
		// Only an empty title is rejected, so a title of just spaces passes. On rejection the
		// title box gets focus and false is returned.
		if (title.Length == 0)
		{
			string message = EmbeddedStrings.LookupString(-896211846);
			AppUtilities.ShowWarning(this, message);
			titleBox.Focus();
			return false;
		}
		return true;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Tab order runs title, subtitle, body, then OK and Cancel.
	/// </summary>
	private void InitializeComponent()
	{
		bodyLabel = new Label();
		subtitleBox = new LabeledTextBox();
		bodyTextBox = new UndoTextBox2();
		titleBox = new LabeledTextBox();
		SuspendLayout();
		cancelButton.Location = new System.Drawing.Point(244, 274);
		cancelButton.TabIndex = 6;
		okButton.Location = new System.Drawing.Point(8, 274);
		okButton.TabIndex = 5;
		divider.Location = new System.Drawing.Point(4, 266);
		divider.Size = new System.Drawing.Size(324, 2);
		divider.TabIndex = 4;
		bodyLabel.Location = new System.Drawing.Point(8, 100);
		bodyLabel.Name = EmbeddedStrings.LookupString(-896205841);
		bodyLabel.Size = new System.Drawing.Size(316, 24);
		bodyLabel.TabIndex = 2;
		bodyLabel.Text = EmbeddedStrings.LookupString(-896141032);
		bodyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		subtitleBox.SetLabelText(EmbeddedStrings.LookupString(-896140813));
		subtitleBox.Location = new System.Drawing.Point(8, 52);
		subtitleBox.Name = EmbeddedStrings.LookupString(-896140826);
		subtitleBox.Size = new System.Drawing.Size(316, 43);
		subtitleBox.TabIndex = 1;
		bodyTextBox.AcceptsReturn = true;
		bodyTextBox.AcceptsTab = true;
		bodyTextBox.SetUndoEnabled(false);
		bodyTextBox.SetRedoEnabled(false);
		bodyTextBox.Location = new System.Drawing.Point(8, 124);
		bodyTextBox.Multiline = true;
		bodyTextBox.Name = EmbeddedStrings.LookupString(-896140843);
		bodyTextBox.ScrollBars = ScrollBars.Vertical;
		bodyTextBox.Size = new System.Drawing.Size(316, 136);
		bodyTextBox.StartUndoRedoText = null;
		bodyTextBox.TabIndex = 3;
		titleBox.SetLabelText(EmbeddedStrings.LookupString(-896213255));
		titleBox.Location = new System.Drawing.Point(8, 4);
		titleBox.Name = EmbeddedStrings.LookupString(-896140859);
		titleBox.Size = new System.Drawing.Size(316, 43);
		titleBox.TabIndex = 0;
		AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
		AutoScaleMode = AutoScaleMode.Font;
		ClientSize = new System.Drawing.Size(332, 310);
		Controls.Add(titleBox);
		Controls.Add(bodyTextBox);
		Controls.Add(bodyLabel);
		Controls.Add(subtitleBox);
		Name = EmbeddedStrings.LookupString(-896140872);
		Text = EmbeddedStrings.LookupString(-896140872);
		Controls.SetChildIndex(okButton, 0);
		Controls.SetChildIndex(cancelButton, 0);
		Controls.SetChildIndex(divider, 0);
		Controls.SetChildIndex(subtitleBox, 0);
		Controls.SetChildIndex(bodyLabel, 0);
		Controls.SetChildIndex(bodyTextBox, 0);
		Controls.SetChildIndex(titleBox, 0);
		ResumeLayout(false);
		PerformLayout();
	}
}
