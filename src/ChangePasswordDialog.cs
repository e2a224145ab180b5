/*
 * Collects a current password and a new one typed twice, masking all three boxes and capping each
 * at 20 characters. The caller sets the expected current password with SetCurrentPassword before
 * showing the dialog and reads the result with GetNewPassword.
 */
using System.Windows.Forms;

public sealed partial class ChangePasswordDialog : OkCancelDialog
{
    private string currentPassword;

    public ChangePasswordDialog()
    {
        this.InitializeComponent();
        this.Text = "Change Password";
        this.panHead.BackgroundImage = this.imgDialog.Images["passwdbig.ico"];
        this.txtPasswordOld.GetTextBox().PasswordChar = '*';
        this.txtPassword1.GetTextBox().PasswordChar = '*';
        this.txtPassword2.GetTextBox().PasswordChar = '*';
        this.txtPasswordOld.GetTextBox().MaxLength = 20;
        this.txtPassword1.GetTextBox().MaxLength = 20;
        this.txtPassword2.GetTextBox().MaxLength = 20;
    }

    /// <summary>
    /// Shows a warning and returns false unless the old-password box equals currentPassword exactly
    /// (ordinal, case-sensitive) and both new-password boxes match; two empty new entries pass.
    /// </summary>
    protected override bool Validate()
    {
        string strA = this.txtPasswordOld.Text;
        if (this.currentPassword != strA)
        {
            AppUtilities.ShowWarning(this, "The current password does not match !");
            return false;
        }
        string text = this.txtPassword1.Text;
        string text2 = this.txtPassword2.Text;
        if (text != text2)
        {
            AppUtilities.ShowWarning(this, "The current password does not match !");
            return false;
        }
        return true;
    }

    internal string GetCurrentPassword()
    {
        return this.currentPassword;
    }

    internal void SetCurrentPassword(string value)
    {
        this.currentPassword = value;
    }

    internal string GetNewPassword()
    {
        return this.txtPassword1.Text;
    }
}
