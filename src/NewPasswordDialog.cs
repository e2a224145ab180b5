using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Asks for a new password twice; the two entries must match, and must not be empty unless
/// SetAllowEmpty allows it. The boxes are those of ChangePasswordDialog without the current one.
/// </summary>
internal sealed class NewPasswordDialog : OkCancelDialog
{
    private LabeledTextBox txtPassword1;
    private LabeledTextBox txtPassword2;
    private bool allowEmpty;

    public NewPasswordDialog()
    {
        this.txtPassword1 = new LabeledTextBox();
        this.txtPassword2 = new LabeledTextBox();
        this.SuspendLayout();
        this.txtPassword1.SetLabelText("New password");
        this.txtPassword1.Location = new Point(48, 12);
        this.txtPassword1.Size = new Size(204, 43);
        this.txtPassword1.TabIndex = 0;
        this.txtPassword2.SetLabelText("Confirm password");
        this.txtPassword2.Location = new Point(48, 56);
        this.txtPassword2.Size = new Size(204, 43);
        this.txtPassword2.TabIndex = 1;
        this.txtPassword1.GetTextBox().PasswordChar = '*';
        this.txtPassword2.GetTextBox().PasswordChar = '*';
        this.txtPassword1.GetTextBox().MaxLength = 20;
        this.txtPassword2.GetTextBox().MaxLength = 20;
        this.okButton.Location = new Point(8, 120);
        this.okButton.TabIndex = 3;
        this.cancelButton.Location = new Point(208, 120);
        this.cancelButton.TabIndex = 4;
        this.divider.Location = new Point(4, 112);
        this.divider.Size = new Size(288, 2);
        this.ClientSize = new Size(296, 156);
        this.Controls.Add(this.txtPassword1);
        this.Controls.Add(this.txtPassword2);
        this.Text = "New Password";
        this.ResumeLayout(false);
    }

    internal void SetAllowEmpty(bool value)
    {
        this.allowEmpty = value;
    }

    internal string GetPassword()
    {
        return this.txtPassword1.Text;
    }

    protected override bool Validate()
    {
        string text = this.txtPassword1.Text;
        if (!this.allowEmpty && text.Length == 0)
        {
            AppUtilities.ShowWarning(this, "The password is empty !");
            return false;
        }
        if (text != this.txtPassword2.Text)
        {
            AppUtilities.ShowWarning(this, "The passwords do not match !");
            return false;
        }
        return true;
    }
}
