using System.Drawing;
using System.Windows.Forms;

partial class TransferPanel {
  #region クラス変数

  private System.ComponentModel.IContainer components = null;
  private Button gcCandidateAddButton;
  private Button gcSelectedAddButton;
  private Button gcCandidateRemoveButton;
  private Button gcSelectedRemoveButton;
  private ImageList gcImageList;
  private ImageGalleryView gcCandidateView;
  private ImageGalleryView gcSelectedView;
  private Label gcCandidateLabel;
  private Label gcSelectedLabel;
  private DelayedToolTip gcToolTip;
  #endregion

  #region フィールド

  /// <summary>
  /// リソースをクリーンアップします。
  /// </summary>
  protected override void Dispose (bool disposing) {
    if (disposing && (components != null)) {
      components.Dispose ();
    }
    base.Dispose (disposing);
  }
  #endregion

  #region Visual Studio designer generated code

  /// <summary>
  /// A required method for Designer support - do not modify
  /// the contents of this method with the code editor.
  /// </summary>
  private void InitializeComponent () {
    this.components = new System.ComponentModel.Container ();
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager (typeof (TransferPanel));
    this.gcCandidateAddButton = new Button ();
    this.gcSelectedAddButton = new Button ();
    this.gcCandidateRemoveButton = new Button ();
    this.gcSelectedRemoveButton = new Button ();
    this.gcImageList = new ImageList (this.components);
    this.gcCandidateView = new ImageGalleryView ();
    this.gcSelectedView = new ImageGalleryView ();
    this.gcCandidateLabel = new Label ();
    this.gcSelectedLabel = new Label ();
    this.gcToolTip = new DelayedToolTip ();
    this.SuspendLayout ();
    // 
    // gcCandidateAddButton
    // 
    this.gcCandidateAddButton.Location = new System.Drawing.Point (232, 180);
    this.gcCandidateAddButton.Name = EmbeddedStrings.LookupString (-896253164);
    this.gcCandidateAddButton.Size = new System.Drawing.Size (28, 28);
    this.gcCandidateAddButton.TabIndex = 3;
    this.gcCandidateAddButton.UseVisualStyleBackColor = true;
    // 
    // gcSelectedAddButton
    // 
    this.gcSelectedAddButton.Location = new System.Drawing.Point (232, 116);
    this.gcSelectedAddButton.Name = EmbeddedStrings.LookupString (-896253180);
    this.gcSelectedAddButton.Size = new System.Drawing.Size (28, 28);
    this.gcSelectedAddButton.TabIndex = 2;
    this.gcSelectedAddButton.UseVisualStyleBackColor = true;
    // 
    // gcCandidateRemoveButton
    // 
    this.gcCandidateRemoveButton.Location = new System.Drawing.Point (488, 180);
    this.gcCandidateRemoveButton.Name = EmbeddedStrings.LookupString (-896252938);
    this.gcCandidateRemoveButton.Size = new System.Drawing.Size (28, 28);
    this.gcCandidateRemoveButton.TabIndex = 7;
    this.gcCandidateRemoveButton.UseVisualStyleBackColor = true;
    // 
    // gcSelectedRemoveButton
    // 
    this.gcSelectedRemoveButton.Location = new System.Drawing.Point (488, 116);
    this.gcSelectedRemoveButton.Name = EmbeddedStrings.LookupString (-896252960);
    this.gcSelectedRemoveButton.Size = new System.Drawing.Size (28, 28);
    this.gcSelectedRemoveButton.TabIndex = 6;
    this.gcSelectedRemoveButton.UseVisualStyleBackColor = true;
    // 
    // gcImageList
    // 
    this.gcImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject (EmbeddedStrings.LookupString (-896206164))));
    this.gcImageList.TransparentColor = System.Drawing.Color.Transparent;
    this.gcImageList.Images.SetKeyName (0, EmbeddedStrings.LookupString (-896253124));
    this.gcImageList.Images.SetKeyName (1, EmbeddedStrings.LookupString (-896253143));
    this.gcImageList.Images.SetKeyName (2, EmbeddedStrings.LookupString (-896208593));
    this.gcImageList.Images.SetKeyName (3, EmbeddedStrings.LookupString (-896208618));
    // 
    // gcCandidateView
    // 
    this.gcCandidateView.Location = new System.Drawing.Point (8, 24);
    this.gcCandidateView.Name = EmbeddedStrings.LookupString (-896147462);
    this.gcCandidateView.Size = new System.Drawing.Size (220, 276);
    this.gcCandidateView.TabIndex = 1;
    // 
    // gcSelectedView
    // 
    this.gcSelectedView.Location = new System.Drawing.Point (264, 24);
    this.gcSelectedView.Name = EmbeddedStrings.LookupString (-896147494);
    this.gcSelectedView.Size = new System.Drawing.Size (220, 276);
    this.gcSelectedView.TabIndex = 5;
    // 
    // gcCandidateLabel
    // 
    this.gcCandidateLabel.Location = new System.Drawing.Point (8, 4);
    this.gcCandidateLabel.Name = EmbeddedStrings.LookupString (-896147532);
    this.gcCandidateLabel.Size = new System.Drawing.Size (220, 20);
    this.gcCandidateLabel.TabIndex = 0;
    this.gcCandidateLabel.Text = EmbeddedStrings.LookupString (-896147547);
    this.gcCandidateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
    // 
    // gcSelectedLabel
    // 
    this.gcSelectedLabel.Location = new System.Drawing.Point (264, 4);
    this.gcSelectedLabel.Name = EmbeddedStrings.LookupString (-896147578);
    this.gcSelectedLabel.Size = new System.Drawing.Size (220, 20);
    this.gcSelectedLabel.TabIndex = 4;
    this.gcSelectedLabel.Text = EmbeddedStrings.LookupString (-896148357);
    this.gcSelectedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
    // 
    // gcToolTip
    // 
    this.gcToolTip.AutoPopDelay = 5000;
    this.gcToolTip.InitialDelay = 500;
    this.gcToolTip.ReshowDelay = 100;
    // 
    // TransferPanel
    // 
    this.AutoScaleDimensions = new System.Drawing.SizeF (6F, 12F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.Controls.Add (this.gcSelectedLabel);
    this.Controls.Add (this.gcCandidateLabel);
    this.Controls.Add (this.gcCandidateRemoveButton);
    this.Controls.Add (this.gcSelectedRemoveButton);
    this.Controls.Add (this.gcCandidateAddButton);
    this.Controls.Add (this.gcSelectedAddButton);
    this.Controls.Add (this.gcSelectedView);
    this.Controls.Add (this.gcCandidateView);
    this.Name = EmbeddedStrings.LookupString (-896148394);
    this.Size = new System.Drawing.Size (524, 308);
    this.ResumeLayout (false);
  }
  #endregion
}
