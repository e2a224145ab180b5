using System.Drawing;
using System.Resources;
using System.Windows.Forms;

public sealed partial class ChangePasswordDialog : OkCancelDialog
{
    private System.ComponentModel.IContainer components;

    private Label lblHeadLine;

    private Panel panHead;

    private LabeledTextBox txtPassword1;

    private LabeledTextBox txtPassword2;

    private ImageList imgDialog;

    private LabeledTextBox txtPasswordOld;

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChangePasswordDialog));
        this.lblHeadLine = new Label();
        this.panHead = new Panel();
        this.txtPassword1 = new LabeledTextBox();
        this.txtPassword2 = new LabeledTextBox();
        this.imgDialog = new ImageList(this.components);
        this.txtPasswordOld = new LabeledTextBox();
        base.SuspendLayout();
        this.cancelButton.Location = new Point(208, 204);
        this.cancelButton.TabIndex = 7;
        this.okButton.Location = new Point(8, 204);
        this.okButton.TabIndex = 6;
        this.divider.Location = new Point(4, 196);
        this.divider.Size = new Size(288, 2);
        this.divider.TabIndex = 5;
        this.lblHeadLine.Location = new Point(44, 12);
        this.lblHeadLine.Name = "lblHeadLine";
        this.lblHeadLine.Size = new Size(232, 24);
        this.lblHeadLine.TabIndex = 1;
        this.lblHeadLine.Text = "Enter password";
        this.lblHeadLine.TextAlign = ContentAlignment.MiddleLeft;
        this.panHead.BackgroundImageLayout = ImageLayout.Center;
        this.panHead.Location = new Point(12, 12);
        this.panHead.Name = "panHead";
        this.panHead.Size = new Size(24, 24);
        this.panHead.TabIndex = 0;
        this.txtPassword1.SetLabelText("New password");
        this.txtPassword1.Location = new Point(48, 96);
        this.txtPassword1.Name = "txtPassword1";
        this.txtPassword1.Size = new Size(204, 43);
        this.txtPassword1.TabIndex = 3;
        this.txtPassword2.SetLabelText("Confirm password");
        this.txtPassword2.Location = new Point(48, 140);
        this.txtPassword2.Name = "txtPassword2";
        this.txtPassword2.Size = new Size(204, 43);
        this.txtPassword2.TabIndex = 4;
        this.imgDialog.ImageStream = (ImageListStreamer)resources.GetObject("imgFolderBrowser.ImageStream");
        this.imgDialog.TransparentColor = Color.Transparent;
        this.imgDialog.Images.SetKeyName(0, "passwdbig.ico");
        this.txtPasswordOld.SetLabelText("Current password");
        this.txtPasswordOld.Location = new Point(48, 44);
        this.txtPasswordOld.Name = "txtPasswordOld";
        this.txtPasswordOld.Size = new Size(204, 43);
        this.txtPasswordOld.TabIndex = 2;
        base.AutoScaleDimensions = new SizeF(6f, 12f);
        base.AutoScaleMode = AutoScaleMode.Font;
        base.ClientSize = new Size(296, 240);
        base.Controls.Add(this.txtPasswordOld);
        base.Controls.Add(this.txtPassword2);
        base.Controls.Add(this.lblHeadLine);
        base.Controls.Add(this.panHead);
        base.Controls.Add(this.txtPassword1);
        base.Name = "clsCryptPassword";
        this.Text = "Change Password";
        base.Controls.SetChildIndex(this.okButton, 0);
        base.Controls.SetChildIndex(this.cancelButton, 0);
        base.Controls.SetChildIndex(this.divider, 0);
        base.Controls.SetChildIndex(this.txtPassword1, 0);
        base.Controls.SetChildIndex(this.panHead, 0);
        base.Controls.SetChildIndex(this.lblHeadLine, 0);
        base.Controls.SetChildIndex(this.txtPassword2, 0);
        base.Controls.SetChildIndex(this.txtPasswordOld, 0);
        base.ResumeLayout(false);
    }
}
