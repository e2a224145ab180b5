partial class ItemTransferPanel {
/// <summary>
/// 必要なデザイナ変数です。
/// </summary>
private System.ComponentModel.IContainer components = null;

/// <summary>
/// 使用中のリソースをすべてクリーンアップします。
/// </summary>
/// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
protected override void Dispose(bool disposing) {
    if (disposing && (components != null))
    {
        components.Dispose();
    }

    base.Dispose(disposing);
}

#region コンポーネント デザイナで生成されたコード

/// <summary>
/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
/// コード エディタで変更しないでください。
/// </summary>
private void InitializeComponent() {
    this.components = new System.ComponentModel.Container();
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItemTransferPanel));
    this.moveLeftButton = new System.Windows.Forms.Button();
    this.moveRightButton = new System.Windows.Forms.Button();
    this.moveDownButton = new System.Windows.Forms.Button();
    this.moveUpButton = new System.Windows.Forms.Button();
    this.arrowImageList = new System.Windows.Forms.ImageList(this.components);
    this.rightBrowser = new ImageBrowserForm();
    this.leftBrowser = new ImageBrowserForm();
    this.rightLabel = new System.Windows.Forms.Label();
    this.leftLabel = new System.Windows.Forms.Label();
    this.toolTip = new DelayedToolTip();
    this.SuspendLayout();
    // 
    // moveLeftButton
    // 
    this.moveLeftButton.Location = new System.Drawing.Point(232, 180);
    this.moveLeftButton.Name = EmbeddedStrings.LookupString(-896253164);
    this.moveLeftButton.Size = new System.Drawing.Size(28, 28);
    this.moveLeftButton.TabIndex = 3;
    this.moveLeftButton.UseVisualStyleBackColor = true;
    // 
    // moveRightButton
    // 
    this.moveRightButton.Location = new System.Drawing.Point(232, 116);
    this.moveRightButton.Name = EmbeddedStrings.LookupString(-896253180);
    this.moveRightButton.Size = new System.Drawing.Size(28, 28);
    this.moveRightButton.TabIndex = 2;
    this.moveRightButton.UseVisualStyleBackColor = true;
    // 
    // moveDownButton
    // 
    this.moveDownButton.Location = new System.Drawing.Point(488, 180);
    this.moveDownButton.Name = EmbeddedStrings.LookupString(-896252938);
    this.moveDownButton.Size = new System.Drawing.Size(28, 28);
    this.moveDownButton.TabIndex = 7;
    this.moveDownButton.UseVisualStyleBackColor = true;
    // 
    // moveUpButton
    // 
    this.moveUpButton.Location = new System.Drawing.Point(488, 116);
    this.moveUpButton.Name = EmbeddedStrings.LookupString(-896252960);
    this.moveUpButton.Size = new System.Drawing.Size(28, 28);
    this.moveUpButton.TabIndex = 6;
    this.moveUpButton.UseVisualStyleBackColor = true;
    // 
    // arrowImageList
    // 
    this.arrowImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(EmbeddedStrings.LookupString(-896206164))));
    this.arrowImageList.TransparentColor = System.Drawing.Color.Transparent;
    this.arrowImageList.Images.SetKeyName(0, EmbeddedStrings.LookupString(-896253124));
    this.arrowImageList.Images.SetKeyName(1, EmbeddedStrings.LookupString(-896253143));
    this.arrowImageList.Images.SetKeyName(2, EmbeddedStrings.LookupString(-896208593));
    this.arrowImageList.Images.SetKeyName(3, EmbeddedStrings.LookupString(-896208618));

    // 
    // rightBrowser
    // 
    this.rightBrowser.Location = new System.Drawing.Point(264, 24);
    this.rightBrowser.Name = EmbeddedStrings.LookupString(-896149120);
    this.rightBrowser.Size = new System.Drawing.Size(220, 276);
    this.rightBrowser.TabIndex = 5;
    // 
    // leftBrowser
    // 
    this.leftBrowser.Location = new System.Drawing.Point(8, 24);
    this.leftBrowser.Name = EmbeddedStrings.LookupString(-896149920);
    this.leftBrowser.Size = new System.Drawing.Size(220, 276);
    this.leftBrowser.TabIndex = 1;
    // 
    // rightLabel
    // 
    this.rightLabel.Location = new System.Drawing.Point(264, 4);
    this.rightLabel.Name = EmbeddedStrings.LookupString(-896147578);
    this.rightLabel.Size = new System.Drawing.Size(220, 20);
    this.rightLabel.TabIndex = 4;
    this.rightLabel.Text = EmbeddedStrings.LookupString(-896148357);
    this.rightLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
    // 
    // leftLabel
    // 
    this.leftLabel.Location = new System.Drawing.Point(8, 4);
    this.leftLabel.Name = EmbeddedStrings.LookupString(-896147532);
    this.leftLabel.Size = new System.Drawing.Size(220, 20);
    this.leftLabel.TabIndex = 0;
    this.leftLabel.Text = EmbeddedStrings.LookupString(-896147547);
    this.leftLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;


    // 
    // toolTip
    // 
    this.toolTip.AutoPopDelay = 5000;
    this.toolTip.InitialDelay = 500;
    this.toolTip.ReshowDelay = 100;

    // 
    // ItemTransferPanel
    // 
    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

    this.Controls.Add(this.rightLabel);
    this.Controls.Add(this.leftLabel);
    this.Controls.Add(this.moveDownButton);
    this.Controls.Add(this.moveUpButton);
    this.Controls.Add(this.moveLeftButton);
    this.Controls.Add(this.moveRightButton);
    this.Controls.Add(this.rightBrowser);
    this.Controls.Add(this.leftBrowser);
    this.Name = EmbeddedStrings.LookupString(-896149946);
    this.Size = new System.Drawing.Size(524, 308);
    this.ResumeLayout(false);
}

private System.Windows.Forms.Button moveLeftButton;
private System.Windows.Forms.Button moveRightButton;
private System.Windows.Forms.Button moveDownButton;
private System.Windows.Forms.Button moveUpButton;
private System.Windows.Forms.ImageList arrowImageList;
private ImageBrowserForm rightBrowser;
private ImageBrowserForm leftBrowser;
private System.Windows.Forms.Label rightLabel;
private System.Windows.Forms.Label leftLabel;
private DelayedToolTip toolTip;

#endregion
}
