/*
 * Shows a read-only details dialog built on OkCancelDialog. A caller fills it through Populate
 * with an image, several text values and an ItemKind, and the form places them in borderless
 * read-only text boxes under a title built from the passed caption. An extra button next to the
 * inherited OK and cancel buttons sets a private flag and closes the form. WasClosed reports that
 * flag afterwards, and ButtonVisible reads or toggles the button's visibility.
 */
using System;
using System.Windows.Forms;

/// <summary>
/// 詳細表示ダイアログクラスです。
/// </summary>
public sealed class ItemDetailsForm : OkCancelDialog
{
    /// <summary>
    /// designer
    /// </summary>
    private System.ComponentModel.IContainer components = default(System.ComponentModel.IContainer);
    private System.Windows.Forms.Panel pnlImage;
    private System.Windows.Forms.TextBox     txtName;
    private System.Windows.Forms.Label       lblClass;
    private System.Windows.Forms.Label       lblAddress;
    private System.Windows.Forms.Label       lblCapital;
    private System.Windows.Forms.TextBox     txtAddress;
    private System.Windows.Forms.TextBox     txtCapital;
    private System.Windows.Forms.TextBox     txtConnectionInfo;
    private System.Windows.Forms.TextBox     txtClass;
    private System.Windows.Forms.Label       lblMacAddress;
    private System.Windows.Forms.Panel       pnlMacAddress;
    private SeparatorLine            uclSeparator;
    private System.Windows.Forms.ImageList imgListMArclass;
    private SeparatorLine            uclLine;
    private System.Windows.Forms.Button btnCancel;
    /// <summary> ボタンで閉じたかどうかを表す値です。 </summary>
    private System.Boolean pExecuteCancel;
    /// <summary> ボタンを表示するかどうかを表す値です。 </summary>
    private System.Boolean pEditable;
    /// <summary>
    /// constructor
    /// </summary>
    public ItemDetailsForm()
    {
        // InitializeComponent must run first because the lines below use btnCancel and the title,
        // which it creates and sets.
        this.InitializeComponent();
        // デフォルトのタイトルを決定
        this.Text = EmbeddedStrings.LookupString(-896255770);
        // 「キャンセル」で閉じる
        this.btnCancel.Click += new System.EventHandler(this.OnCancelButtonClick);
        // 初期化
        this.pExecuteCancel = false;
        // The flag starts true, matching the button's default Visible value; ButtonVisible(bool)
        // keeps the flag and the button in step.
        this.pEditable = true;
    }
    /// <summary>
    /// リソースを破棄する
    /// </summary>
    protected override void  Dispose(bool disposing)
    {
        if(disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    /// <summary>
    /// InitializeComponent
    /// </summary>
    private void  InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItemDetailsForm));
        this.pnlImage        = new System.Windows.Forms.Panel();
        this.txtName         = new System.Windows.Forms.TextBox();
        this.lblClass        = new System.Windows.Forms.Label();
        this.lblAddress      = new System.Windows.Forms.Label();
        this.lblCapital      = new System.Windows.Forms.Label();
        this.txtAddress      = new System.Windows.Forms.TextBox();
        this.txtCapital      = new System.Windows.Forms.TextBox();
        this.txtConnectionInfo = new System.Windows.Forms.TextBox();
        this.txtClass        = new System.Windows.Forms.TextBox();
        this.lblMacAddress   = new System.Windows.Forms.Label();
        this.pnlMacAddress   = new System.Windows.Forms.Panel();
        this.uclSeparator    = new SeparatorLine();
        this.imgListMArclass = new System.Windows.Forms.ImageList(this.components);
        this.uclLine         = new SeparatorLine();
        this.btnCancel       = new System.Windows.Forms.Button();
        this.SuspendLayout();
        // 
        // cancelButton
        // 
        this.cancelButton.Location = new System.Drawing.Point(256, 264);
        // 
        // okButton
        // 
        this.okButton.Location = new System.Drawing.Point(8, 264);
        this.okButton.TabIndex = 0;
        // 
        // divider
        // 
        this.divider.Location = new System.Drawing.Point(4, 256);
        this.divider.Size = new System.Drawing.Size(336, 2);
        this.divider.TabIndex = 16;
        // 
        // pnlImage
        // 
        this.pnlImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
        this.pnlImage.Location = new System.Drawing.Point(12, 14);
        this.pnlImage.Name = "pnlImage";
        this.pnlImage.Size = new System.Drawing.Size(16, 16);
        this.pnlImage.TabIndex = 3;
        // 
        // txtName
        // 
        this.txtName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.txtName.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.txtName.Location = new System.Drawing.Point(40, 16);
        this.txtName.Name = "txtName";
        this.txtName.ReadOnly = true;
        this.txtName.Size = new System.Drawing.Size(290, 12);
        this.txtName.TabIndex = 4;
        // 
        // lblClass
        // 
        this.lblClass.Location = new System.Drawing.Point(12, 56);
        this.lblClass.Name = "lblClass";
        this.lblClass.Size = new System.Drawing.Size(72, 12);
        this.lblClass.TabIndex = 6;
        this.lblClass.Text = EmbeddedStrings.LookupString(-896219128);
        this.lblClass.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // lblAddress
        // 
        this.lblAddress.Location = new System.Drawing.Point(12, 100);
        this.lblAddress.Name = "lblAddress";
        this.lblAddress.Size = new System.Drawing.Size(72, 12);
        this.lblAddress.TabIndex = 11;
        this.lblAddress.Text = EmbeddedStrings.LookupString(-896253736);
        this.lblAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // lblCapital
        // 
        this.lblCapital.Location = new System.Drawing.Point(12, 140);
        this.lblCapital.Name = "lblCapital";
        this.lblCapital.Size = new System.Drawing.Size(72, 12);
        this.lblCapital.TabIndex = 14;
        this.lblCapital.Text = EmbeddedStrings.LookupString(-896254541);
        this.lblCapital.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // txtAddress
        // 
        this.txtAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.txtAddress.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.txtAddress.Location = new System.Drawing.Point(88, 56);
        this.txtAddress.Name = "txtAddress";
        this.txtAddress.ReadOnly = true;
        this.txtAddress.Size = new System.Drawing.Size(242, 12);
        this.txtAddress.TabIndex = 7;
        // 
        // txtCapital
        // 
        this.txtCapital.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.txtCapital.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.txtCapital.Location = new System.Drawing.Point(88, 100);
        this.txtCapital.Name = "txtCapital";
        this.txtCapital.ReadOnly = true;
        this.txtCapital.Size = new System.Drawing.Size(242, 12);
        this.txtCapital.TabIndex = 12;
        // 
        // txtConnectionInfo
        // 
        this.txtConnectionInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.txtConnectionInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.txtConnectionInfo.Location = new System.Drawing.Point(88, 140);
        this.txtConnectionInfo.Multiline = true;
        this.txtConnectionInfo.Name = "txtConnectionInfo";
        this.txtConnectionInfo.ReadOnly = true;
        this.txtConnectionInfo.Size = new System.Drawing.Size(242, 104);
        this.txtConnectionInfo.TabIndex = 15;
        // 
        // txtClass
        // 
        this.txtClass.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.txtClass.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.txtClass.Location = new System.Drawing.Point(108, 78);
        this.txtClass.Name = "txtClass";
        this.txtClass.ReadOnly = true;
        this.txtClass.Size = new System.Drawing.Size(224, 12);
        this.txtClass.TabIndex = 10;
        // 
        // lblMacAddress
        // 
        this.lblMacAddress.Location = new System.Drawing.Point(12, 78);
        this.lblMacAddress.Name = "lblMacAddress";
        this.lblMacAddress.Size = new System.Drawing.Size(72, 12);
        this.lblMacAddress.TabIndex = 8;
        this.lblMacAddress.Text = EmbeddedStrings.LookupString(-896220933);
        this.lblMacAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // pnlMacAddress
        // 
        this.pnlMacAddress.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
        this.pnlMacAddress.Location = new System.Drawing.Point(86, 76);
        this.pnlMacAddress.Name = "pnlMacAddress";
        this.pnlMacAddress.Size = new System.Drawing.Size(16, 16);
        this.pnlMacAddress.TabIndex = 9;
        // 
        // uclSeparator
        // 
        this.uclSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.uclSeparator.Location = new System.Drawing.Point(12, 40);
        this.uclSeparator.Name = "uclSeparator";
        this.uclSeparator.Size = new System.Drawing.Size(320, 2);
        this.uclSeparator.TabIndex = 5;
        this.uclSeparator.TabStop = false;
        // 
        // imgListMArclass
        // 
        this.imgListMArclass.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(EmbeddedStrings.LookupString(-896206164))));
        this.imgListMArclass.TransparentColor = System.Drawing.Color.Transparent;
        this.imgListMArclass.Images.SetKeyName(0, EmbeddedStrings.LookupString(-896214875));
        this.imgListMArclass.Images.SetKeyName(1, EmbeddedStrings.LookupString(-896217757));
        this.imgListMArclass.Images.SetKeyName(2, EmbeddedStrings.LookupString(-896217746));
        this.imgListMArclass.Images.SetKeyName(3, EmbeddedStrings.LookupString(-896213885));
        this.imgListMArclass.Images.SetKeyName(4, EmbeddedStrings.LookupString(-896251414));
        // 
        // uclLine
        // 
        this.uclLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.uclLine.Location = new System.Drawing.Point(12, 124);
        this.uclLine.Name = "uclLine";
        this.uclLine.Size = new System.Drawing.Size(320, 2);
        this.uclLine.TabIndex = 13;
        this.uclLine.TabStop = false;
        // 
        // btnCancel
        // 
        this.btnCancel.Location = new System.Drawing.Point(96, 264);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new System.Drawing.Size(80, 28);
        this.btnCancel.TabIndex = 1;
        this.btnCancel.Text = EmbeddedStrings.LookupString(-896207373);
        this.btnCancel.UseVisualStyleBackColor = true;
        // 
        // ucConnectConfirm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(344, 298);
        this.Controls.Add(this.btnCancel);
        this.Controls.Add(this.uclLine);
        this.Controls.Add(this.uclSeparator);
        this.Controls.Add(this.pnlMacAddress);
        this.Controls.Add(this.txtClass);
        this.Controls.Add(this.lblMacAddress);
        this.Controls.Add(this.txtConnectionInfo);
        this.Controls.Add(this.txtCapital);
        this.Controls.Add(this.txtAddress);
        this.Controls.Add(this.lblCapital);
        this.Controls.Add(this.lblAddress);
        this.Controls.Add(this.pnlImage);
        this.Controls.Add(this.txtName);
        this.Controls.Add(this.lblClass);
        this.Name = "ucConnectConfirm";
        this.Text = "ucConnectConfirm";
        this.Controls.SetChildIndex(this.lblClass, 0);
        this.Controls.SetChildIndex(this.txtName, 0);
        this.Controls.SetChildIndex(this.pnlImage, 0);
        this.Controls.SetChildIndex(this.okButton, 0);
        this.Controls.SetChildIndex(this.cancelButton, 0);
        this.Controls.SetChildIndex(this.divider, 0);
        this.Controls.SetChildIndex(this.lblAddress, 0);
        this.Controls.SetChildIndex(this.lblCapital, 0);
        this.Controls.SetChildIndex(this.txtAddress, 0);
        this.Controls.SetChildIndex(this.txtCapital, 0);
        this.Controls.SetChildIndex(this.txtConnectionInfo, 0);
        this.Controls.SetChildIndex(this.lblMacAddress, 0);
        this.Controls.SetChildIndex(this.txtClass, 0);
        this.Controls.SetChildIndex(this.pnlMacAddress, 0);
        this.Controls.SetChildIndex(this.uclSeparator, 0);
        this.Controls.SetChildIndex(this.uclLine, 0);
        this.Controls.SetChildIndex(this.btnCancel, 0);
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    /// <summary>
    /// ボタンで閉じたかどうかを取得します。
    /// </summary>
    public System.Boolean WasClosed()
    {
        // True only after OnCancelButtonClick has run; closing the form with the inherited OK or
        // cancel buttons or the window frame leaves it false.
        return pExecuteCancel;
    }
    /// <summary>
    /// ボタンを表示するかどうかを取得します。
    /// </summary>
    public System.Boolean ButtonVisible()
    {
        return pEditable;
    }
    /// <summary>
    /// ボタンを表示するかどうかを設定します。
    /// </summary>
    public void ButtonVisible(System.Boolean value)
    {
        pEditable = value;
        this.btnCancel.Visible = pEditable;
    }
    /// <summary>
    /// 表示内容を設定します。
    /// </summary>
    internal void Populate(System.Drawing.Image pImage, System.String pCaption, ItemKind pClass, System.String caption, System.String pConnectionInfo, System.String pConnectionAddress)
    {
        // Each argument goes to a fixed control: pCaption to txtAddress, caption to txtName and
        // the title, pConnectionInfo to the multiline txtConnectionInfo, and pConnectionAddress to
        // txtCapital.
        this.pnlImage.BackgroundImage = pImage;
        this.txtAddress.Text = pCaption;
        this.txtName.Text = caption;
        // 初心者はクラスイメージを表示しない
        if(ItemKind.初心者 != pClass)
        {
            // This branch is skipped for 初心者, so for that kind pnlMacAddress and txtClass keep
            // what they held before, which is empty on a fresh form.
            Int32 iCls = (Int32)pClass;
            // The enum's integer value indexes both the five-entry image list and the KeyList of a
            // new ThemeCatalog.NameList, so every kind shown here must be a valid index in both;
            // for example, value 2 shows image 2 and KeyList[2].
            this.pnlMacAddress.BackgroundImage = this.imgListMArclass.Images[iCls];
            ThemeCatalog.NameList iData = new ThemeCatalog.NameList();
            this.txtClass.Text = iData.KeyList[iCls];
        }
        this.txtConnectionInfo.Text = pConnectionInfo;
        this.txtCapital.Text    = pConnectionAddress;
        // ダイアログタイトルをキャラ名にする
        this.Text = caption + EmbeddedStrings.LookupString(-896218933);
        // OKボタンにフォーカスを設定
        this.okButton.Focus();
    }
    /// <summary>
    /// キャンセルボタンclickイベント
    /// </summary>
    private void OnCancelButtonClick(System.Object sender, System.EventArgs e)
    {
        // ボタンで閉じたことを記録
        this.pExecuteCancel = true;
        // ウィンドウを閉じる
        this.Close();
    }
}
