/// <summary>
/// Modal confirmation dialog on OkCancelDialog that shows a message, a system icon and a "Don't ask
/// this again" check box. Callers set the message and icon before showing it. They are copied onto
/// the controls only in the Load handler, so changes made after the form has loaded are not
/// displayed. After the dialog closes, GetSkipNextTime reads the check box state back.
/// </summary>
internal sealed class OptionsDialog : OkCancelDialog {
    private string message;
    private System.Windows.Forms.MessageBoxIcon icon;
    private bool checkedState;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Panel iconPanel;
    private System.Windows.Forms.Label messageLabel;
    private System.Windows.Forms.CheckBox dontAskAgainCheckBox;

    public OptionsDialog()
      {
        InitializeComponent();
        // The constructor runs after InitializeComponent, so this caption replaces the "Confirm"
        // set there.
        this.Text = ThemeCatalog.LeadingBracket;
        this.TopMost = true;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Load += new System.EventHandler(this.MessageDialog3_Load);
      }

    public string
    GetMessage()
      {
        return this.message;
      }

    public void
    SetMessage(string value)
      {
        this.message = value;
      }

    public System.Windows.Forms.MessageBoxIcon
    GetIcon()
      {
        return this.icon;
      }

    public void
    SetIcon(System.Windows.Forms.MessageBoxIcon value)
      {
        this.icon = value;
      }

    private void
    MessageDialog3_Load(object sender, System.EventArgs e)
      {
        if (this.DesignMode) {
          return;
        }
        this.messageLabel.Text = this.message;
        this.AcceptButton = (System.Windows.Forms.IButtonControl)this.okButton;
        // Enter presses OK, and OK closes the dialog with DialogResult.OK.
        this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;

        this.iconPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;

        // Hand maps to the error icon and Exclamation to the warning icon; Asterisk, Question,
        // None and any other value all show the information icon.
        switch (this.icon) {
          case System.Windows.Forms.MessageBoxIcon.Hand: {
            this.iconPanel.BackgroundImage = System.Drawing.SystemIcons.Error.ToBitmap();
            break;
          }
          case System.Windows.Forms.MessageBoxIcon.Exclamation: {
            this.iconPanel.BackgroundImage = System.Drawing.SystemIcons.Exclamation.ToBitmap();
            break;
          }
          case System.Windows.Forms.MessageBoxIcon.Asterisk: {
            this.iconPanel.BackgroundImage = System.Drawing.SystemIcons.Information.ToBitmap();
            break;
          }
          default: {
            this.iconPanel.BackgroundImage = System.Drawing.SystemIcons.Information.ToBitmap();
            break;
          }
        }
      }

    internal bool
    GetSkipNextTime()
      {
        // The cached field is refreshed from the check box on every call, so the value read after
        // the dialog closes reflects the user's last click.
        this.checkedState = this.dontAskAgainCheckBox.Checked;
        return this.checkedState;
      }

    internal void
    SetSkipNextTime(bool value)
      {
        // Writes straight to the check box; the cached field only catches up on the next
        // GetSkipNextTime call.
        this.dontAskAgainCheckBox.Checked = value;
      }

    protected override void
    Dispose(bool disposing)
      {
        if (disposing && this.components != null) {
          this.components.Dispose();
        }
        base.Dispose(disposing);
      }

    private void
    InitializeComponent()
      {
        this.iconPanel = new System.Windows.Forms.Panel();
        this.messageLabel = new System.Windows.Forms.Label();
        this.dontAskAgainCheckBox = new System.Windows.Forms.CheckBox();
        this.SuspendLayout();
        this.cancelButton.Location = new System.Drawing.Point(204, 87);
        this.cancelButton.Text = "Cancel";
        this.okButton.Location = new System.Drawing.Point(8, 87);
        this.okButton.Text = "OK";
        this.divider.Location = new System.Drawing.Point(4, 79);
        this.iconPanel.Location = new System.Drawing.Point(12, 12);
        this.iconPanel.Name = "pnlicon";
        this.iconPanel.Size = new System.Drawing.Size(32, 32);
        this.iconPanel.TabIndex = 4;
        this.messageLabel.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
        this.messageLabel.Location = new System.Drawing.Point(56, 20);
        this.messageLabel.Name = "lblmessage";
        this.messageLabel.Size = new System.Drawing.Size(224, 20);
        this.messageLabel.TabIndex = 3;
        this.dontAskAgainCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
        this.dontAskAgainCheckBox.Location = new System.Drawing.Point(56, 51);
        this.dontAskAgainCheckBox.Name = "chkbxDontAskAgain";
        this.dontAskAgainCheckBox.Size = new System.Drawing.Size(224, 20);
        this.dontAskAgainCheckBox.TabIndex = 5;
        this.dontAskAgainCheckBox.Text = "Don\'t ask this again";
        this.dontAskAgainCheckBox.UseVisualStyleBackColor = true;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(292, 123);
        this.Controls.Add(this.dontAskAgainCheckBox);
        this.Controls.Add(this.iconPanel);
        this.Controls.Add(this.messageLabel);
        this.Name = "Confirm";
        this.Text = "Confirm";
        this.Controls.SetChildIndex(this.okButton, 0);
        this.Controls.SetChildIndex(this.cancelButton, 0);
        this.Controls.SetChildIndex(this.divider, 0);
        this.Controls.SetChildIndex(this.messageLabel, 0);
        this.Controls.SetChildIndex(this.iconPanel, 0);
        this.Controls.SetChildIndex(this.dontAskAgainCheckBox, 0);
        this.ResumeLayout(false);
      }
  }
