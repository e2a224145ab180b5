/// <summary>
/// Dialog that lets the user pick one FolderKind from four radio buttons shown in two groups, Xy
/// and TrakY. The buttons are added to the form itself, not to the group boxes. All four therefore
/// form one radio group, so checking any one clears the other three. SetSelectedOption checks the
/// matching button before the dialog is shown, and GetSelectedOption reads the buttons back
/// afterward. The Load handler replaces the design-time button texts with ones built from the user
/// name.
/// </summary>
public sealed class ScopeChoiceDialog : OkCancelDialog {
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Label showUsingLabel;
    private System.Windows.Forms.RadioButton xyDisplayedRadioButton;
    private System.Windows.Forms.RadioButton xyAxisRadioButton;
    private System.Windows.Forms.GroupBox xyGroupBox;
    private System.Windows.Forms.GroupBox trakyGroupBox;
    private System.Windows.Forms.RadioButton trakyDisplayedRadioButton;
    private System.Windows.Forms.RadioButton trakyAxisRadioButton;
    private FolderKind selectedOption;

    public ScopeChoiceDialog()
      {
        InitializeComponent();
        this.Load += new System.EventHandler(this.ScopeChoiceDialog_Load);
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
        this.showUsingLabel = new System.Windows.Forms.Label();
        this.xyDisplayedRadioButton = new System.Windows.Forms.RadioButton();
        this.xyAxisRadioButton = new System.Windows.Forms.RadioButton();
        this.xyGroupBox = new System.Windows.Forms.GroupBox();
        this.trakyGroupBox = new System.Windows.Forms.GroupBox();
        this.trakyDisplayedRadioButton = new System.Windows.Forms.RadioButton();
        this.trakyAxisRadioButton = new System.Windows.Forms.RadioButton();
        this.SuspendLayout();
        this.showUsingLabel.Location = new System.Drawing.Point(8, 8);
        this.showUsingLabel.Name = "lblshowusingoptions";
        this.showUsingLabel.Size = new System.Drawing.Size(252, 23);
        this.showUsingLabel.TabIndex = 3;
        this.showUsingLabel.Text = "Show using";
        this.showUsingLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.xyDisplayedRadioButton.Location = new System.Drawing.Point(24, 88);
        this.xyDisplayedRadioButton.Name = "radButtonXyz";
        this.xyDisplayedRadioButton.Size = new System.Drawing.Size(252, 24);
        this.xyDisplayedRadioButton.TabIndex = 1;
        this.xyDisplayedRadioButton.TabStop = true;
        this.xyDisplayedRadioButton.Text = "Displayed series, mupliple lines, multiple windows";
        this.xyDisplayedRadioButton.UseVisualStyleBackColor = true;

        this.xyAxisRadioButton.Location = new System.Drawing.Point(24, 60);
        this.xyAxisRadioButton.Name = "radButtonXy";
        this.xyAxisRadioButton.Size = new System.Drawing.Size(252, 24);
        this.xyAxisRadioButton.TabIndex = 0;
        this.xyAxisRadioButton.TabStop = true;
        this.xyAxisRadioButton.Text = "X-Y axis series, Single line, multiple windows";
        this.xyAxisRadioButton.UseVisualStyleBackColor = true;

        this.xyGroupBox.Location = new System.Drawing.Point(12, 40);
        this.xyGroupBox.Name = "gbxXy";
        this.xyGroupBox.Size = new System.Drawing.Size(268, 80);
        this.xyGroupBox.TabIndex = 5;
        this.xyGroupBox.TabStop = false;
        this.xyGroupBox.Text = "Xy";

        this.trakyGroupBox.Location = new System.Drawing.Point(12, 128);
        this.trakyGroupBox.Name = "gbxTraky";
        this.trakyGroupBox.Size = new System.Drawing.Size(268, 80);
        this.trakyGroupBox.TabIndex = 6;
        this.trakyGroupBox.TabStop = false;
        this.trakyGroupBox.Text = "TrakY";

        this.trakyDisplayedRadioButton.Location = new System.Drawing.Point(24, 176);
        this.trakyDisplayedRadioButton.Name = "radButtonTraky";
        this.trakyDisplayedRadioButton.Size = new System.Drawing.Size(252, 24);
        this.trakyDisplayedRadioButton.TabIndex = 8;
        this.trakyDisplayedRadioButton.TabStop = true;
        this.trakyDisplayedRadioButton.Text = "Displayed series, mupliple lines, multiple windows";
        this.trakyDisplayedRadioButton.UseVisualStyleBackColor = true;

        this.trakyAxisRadioButton.Location = new System.Drawing.Point(24, 148);
        this.trakyAxisRadioButton.Name = "radButtonTrakx";
        this.trakyAxisRadioButton.Size = new System.Drawing.Size(252, 24);
        this.trakyAxisRadioButton.TabIndex = 7;
        this.trakyAxisRadioButton.TabStop = true;
        this.trakyAxisRadioButton.Text = "X-Y axis series, Single line, multiple windows";
        this.trakyAxisRadioButton.UseVisualStyleBackColor = true;

        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(292, 266);
        this.Controls.Add(this.trakyDisplayedRadioButton);
        this.Controls.Add(this.trakyAxisRadioButton);
        this.Controls.Add(this.xyDisplayedRadioButton);
        this.Controls.Add(this.xyAxisRadioButton);
        this.Controls.Add(this.showUsingLabel);
        this.Controls.Add(this.trakyGroupBox);
        this.Controls.Add(this.xyGroupBox);
        this.Name = "Form1";
        this.Text = "Form1";
        this.Controls.SetChildIndex(this.xyGroupBox, 0);
        this.Controls.SetChildIndex(this.trakyGroupBox, 0);
        this.Controls.SetChildIndex(this.okButton, 0);
        this.Controls.SetChildIndex(this.cancelButton, 0);
        this.Controls.SetChildIndex(this.divider, 0);
        this.Controls.SetChildIndex(this.showUsingLabel, 0);
        this.Controls.SetChildIndex(this.xyAxisRadioButton, 0);
        this.Controls.SetChildIndex(this.xyDisplayedRadioButton, 0);
        this.Controls.SetChildIndex(this.trakyAxisRadioButton, 0);
        this.Controls.SetChildIndex(this.trakyDisplayedRadioButton, 0);
        this.ResumeLayout(false);
      }

    private void
    ScopeChoiceDialog_Load(object sender, System.EventArgs e)
      {
        if (this.DesignMode) {
          return;
        }

        try {
          // The wait cursor covers the user-name lookup and is restored in finally, even if the
          // lookup throws.
          this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
          string userName = ToolbarDataFactory.GetUserName();
          string displayedText = "Displayed series, mupliple lines, multiple windows";
          string xyText = "Xy";
          string trakyText = "TrakY";
          // For a user name u, the axis buttons read "u [Xy]" and "u [TrakY]".
          this.xyAxisRadioButton.Text = userName + " [" + xyText + "]";
          this.xyDisplayedRadioButton.Text = displayedText + xyText + ")";
          this.trakyAxisRadioButton.Text = userName + " [" + trakyText + "]";
          this.trakyDisplayedRadioButton.Text = displayedText + trakyText + ")";
          this.xyGroupBox.Text = xyText;
          this.trakyGroupBox.Text = trakyText;
        }
        catch (System.Exception ex) {
          AppUtilities.ShowError(this, ex);
        }
        finally {
          this.Cursor = System.Windows.Forms.Cursors.Default;
        }
      }

    internal FolderKind
    GetSelectedOption()
      {
        // XyAxis is returned when no button is checked. The checks run in order and the last
        // checked button wins, but within one radio group at most one is checked.
        this.selectedOption = FolderKind.XyAxis;

        if (this.xyAxisRadioButton.Checked) {
          this.selectedOption = FolderKind.XyAxis;
        }

        if (this.xyDisplayedRadioButton.Checked) {
          this.selectedOption = FolderKind.XyDisplayed;
        }

        if (this.trakyAxisRadioButton.Checked) {
          this.selectedOption = FolderKind.TrakyAxis;
        }

        if (this.trakyDisplayedRadioButton.Checked) {
          this.selectedOption = FolderKind.TrakyDisplayed;
        }

        return this.selectedOption;
      }

    internal void
    SetSelectedOption(FolderKind value)
      {
        this.selectedOption = value;
        // A value outside the four cases checks no button, so the earlier choice stays checked
        // while the field holds the new value.
        switch (this.selectedOption) {
          case FolderKind.XyAxis: {
            this.xyAxisRadioButton.Checked = true;
            break;
          }
          case FolderKind.XyDisplayed: {
            this.xyDisplayedRadioButton.Checked = true;
            break;
          }
          case FolderKind.TrakyAxis: {
            this.trakyAxisRadioButton.Checked = true;
            break;
          }
          case FolderKind.TrakyDisplayed: {
            this.trakyDisplayedRadioButton.Checked = true;
            break;
          }
        }
      }
}
