/*
 * Collects one non-empty text value in an OK/Cancel dialog. Callers seed it with SetValue and read
 * it with GetValue, and Validate refuses an empty box.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

/////////////////////////////////////////////////////////////////////////////

public sealed class ValueEditorForm : OkCancelDialog
{
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.Label promptLabel;
	private LabeledTextBox valueBox;
    private string value;

    public ValueEditorForm()
	{
        InitializeComponent();
        this.TopMost = true;

        this.Text = EmbeddedStrings.LookupString(-896248450);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null){
            this.components.Dispose ();
        }
        base.Dispose(disposing);
    }

	/// <summary>
	/// Places the prompt and value box above the divider in a 292 by 148 client area; the
	/// constructor later replaces the title set here.
	/// </summary>
	private void InitializeComponent()
	{
        this.promptLabel = new System.Windows.Forms.Label();
        this.valueBox = new LabeledTextBox();
        this.SuspendLayout();

        // cancelButton

        this.cancelButton.Location = new System.Drawing.Point(204, 112);
        this.cancelButton.TabIndex = 4;

        // okButton

        this.okButton.Location = new System.Drawing.Point(8, 112);
        this.okButton.TabIndex = 3;

        // divider

        this.divider.Location = new System.Drawing.Point(4, 104);
        this.divider.TabIndex = 2;

        // promptLabel

        this.promptLabel.Location = new System.Drawing.Point(8, 12);
        this.promptLabel.Name = EmbeddedStrings.LookupString(-896214918);
        this.promptLabel.Size = new System.Drawing.Size(232, 24);
        this.promptLabel.TabIndex = 0;
        this.promptLabel.Text = EmbeddedStrings.LookupString(-896248495);
        this.promptLabel.TextAlign = ContentAlignment.MiddleLeft;

        // valueBox

        this.valueBox.SetLabelText (EmbeddedStrings.LookupString(-896248522));
        this.valueBox.Location = new System.Drawing.Point(16, 44);
        this.valueBox.Name = EmbeddedStrings.LookupString(-896228101);
        this.valueBox.Size = new System.Drawing.Size(256, 43);
        this.valueBox.TabIndex = 1;

        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(292, 148);
        this.Controls.Add(this.promptLabel);
        this.Controls.Add(this.valueBox);
        this.Name = EmbeddedStrings.LookupString(-896248531);
        this.Text = EmbeddedStrings.LookupString(-896248531);
        this.Controls.SetChildIndex(this.okButton, 0);
        this.Controls.SetChildIndex(this.cancelButton, 0);
        this.Controls.SetChildIndex(this.divider, 0);
        this.Controls.SetChildIndex(this.valueBox, 0);
        this.Controls.SetChildIndex(this.promptLabel, 0);
        this.ResumeLayout(false);
    }

    /// <summary>
    /// Refreshes the cached field from the box, so user edits are returned.
    /// </summary>
    internal string GetValue()
	{
        this.value = this.valueBox.Text;
        return this.value;
    }

    internal void SetValue(string s)
	{
        this.value = s;
        this.valueBox.Text = this.value;
    }

    //////////////////////////////////

    protected override bool Validate()
    {
        string s = this.valueBox.Text;

        if(s == string.Empty){
            AppUtilities.ShowInfo (this, EmbeddedStrings.LookupString(-896248495));
            this.valueBox.Focus();
            return false;
        }

        return true;
    }
}
