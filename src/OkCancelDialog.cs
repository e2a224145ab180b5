using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Base of the program's dialogs: an OK and a Cancel button above an etched divider, which each
/// dialog places itself. OK closes the dialog with DialogResult.OK only when Validate accepts it.
/// </summary>
public class OkCancelDialog : Form
{
    protected Button okButton;
    protected Button cancelButton;
    protected Label divider;

    public OkCancelDialog()
    {
        this.okButton = new Button();
        this.cancelButton = new Button();
        this.divider = new Label();
        this.SuspendLayout();
        this.okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.okButton.Name = "okButton";
        this.okButton.Size = new Size(80, 24);
        this.okButton.Text = "OK";
        this.okButton.Click += new EventHandler(this.OkButtonClick);
        this.cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.cancelButton.Name = "cancelButton";
        this.cancelButton.Size = new Size(80, 24);
        this.cancelButton.Text = "Cancel";
        this.cancelButton.DialogResult = DialogResult.Cancel;
        this.divider.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.divider.Name = "divider";
        this.divider.BorderStyle = BorderStyle.Fixed3D;
        this.divider.Size = new Size(284, 2);
        this.Controls.Add(this.okButton);
        this.Controls.Add(this.cancelButton);
        this.Controls.Add(this.divider);
        this.CancelButton = this.cancelButton;
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.ResumeLayout(false);
    }

    /// <summary>
    /// Checks the dialog's input before OK closes it; a dialog that refuses shows its own message.
    /// </summary>
    protected new virtual bool Validate()
    {
        return true;
    }

    internal void ClickOkButton()
    {
        this.okButton.PerformClick();
    }

    private void OkButtonClick(object sender, EventArgs e)
    {
        this.DialogResult = this.Validate() ? DialogResult.OK : DialogResult.None;
    }
}
