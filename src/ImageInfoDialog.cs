/*
 * Dialog built on OkCancelDialog that shows an icon, a heading and a read-only message line. The
 * caller fills it through ShowInfo and then shows it. Both the dialog's own btnOK and the
 * inherited okButton call btn_Click, which records the confirmation and closes the dialog.
 * IsConfirmed reports that flag afterwards. The flag is set only in btn_Click and is never reset,
 * so a reused instance stays confirmed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

public sealed class ImageInfoDialog : OkCancelDialog {
	private System.ComponentModel.IContainer components;
	private SeparatorLine separatorH2;
	private TextBox tbxMessage;
	private Panel pnlIcon;
	private TextBox tbxHeading;
	private Label labelMessage;
	private Button btnOK;
	private Boolean _okBtnClicked;

	/// <summary>
	/// InitializeControl must run first because it creates btnOK, which is subscribed to on the
	/// next line.
	/// </summary>
	public ImageInfoDialog() {
		this.InitializeControl();
		this.btnOK.Click += new System.EventHandler(this.btn_Click);
		this.okButton.Click += new System.EventHandler(this.btn_Click);
		this._okBtnClicked = false;
	}
	protected override void Dispose(Boolean disposing) {
		if (disposing && components != null) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Repositions the inherited cancel button, OK button and divider, then creates and lays out
	/// this dialog's own controls. Layout stays suspended until all of them are in place.
	/// </summary>
	private void InitializeControl() {
		this.separatorH2 = new SeparatorLine();
		this.tbxMessage = new System.Windows.Forms.TextBox();
		this.pnlIcon = new System.Windows.Forms.Panel();
		this.tbxHeading = new System.Windows.Forms.TextBox();
		this.labelMessage = new System.Windows.Forms.Label();
		this.btnOK = new System.Windows.Forms.Button();
		this.SuspendLayout();
		// 
		// cancelButton
		// 
		this.cancelButton.Location = new System.Drawing.Point(256, 88);
		// 
		// okButton
		// 
		this.okButton.Location = new System.Drawing.Point(8, 88);
		this.okButton.TabIndex = 0;
		// 
		// divider
		// 
		this.divider.Location = new System.Drawing.Point(4, 80);
		this.divider.Size = new System.Drawing.Size(336, 2);
		this.divider.TabIndex = 8;
		// 
		// separatorH2
		// 
		this.separatorH2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
					| System.Windows.Forms.AnchorStyles.Right));
		this.separatorH2.Location = new System.Drawing.Point(12, 40);
		this.separatorH2.Name = "separatorH2";
		this.separatorH2.Size = new System.Drawing.Size(320, 2);
		this.separatorH2.TabIndex = 5;
		this.separatorH2.TabStop = false;
		// 
		// tbxMessage
		// 
		this.tbxMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
					| System.Windows.Forms.AnchorStyles.Right));
		// A borderless, read-only TextBox looks like a label but still lets the user select and
		// copy the message.
		this.tbxMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
		this.tbxMessage.Location = new System.Drawing.Point(88, 56);
		this.tbxMessage.Name = "tbxMessage";
		this.tbxMessage.ReadOnly = true;
		this.tbxMessage.Size = new System.Drawing.Size(242, 12);
		this.tbxMessage.TabIndex = 7;
		// 
		// pnlIcon
		// 
		this.pnlIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
		this.pnlIcon.Location = new System.Drawing.Point(12, 14);
		this.pnlIcon.Name = "pnlIcon";
		this.pnlIcon.Size = new System.Drawing.Size(16, 16);
		this.pnlIcon.TabIndex = 3;
		// 
		// tbxHeading
		// 
		this.tbxHeading.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
					| System.Windows.Forms.AnchorStyles.Right));
		this.tbxHeading.BorderStyle = System.Windows.Forms.BorderStyle.None;
		this.tbxHeading.Location = new System.Drawing.Point(40, 16);
		this.tbxHeading.Name = "tbxHeading";
		this.tbxHeading.ReadOnly = true;
		this.tbxHeading.Size = new System.Drawing.Size(290, 12);
		this.tbxHeading.TabIndex = 4;
		// 
		// labelMessage
		// 
		this.labelMessage.Location = new System.Drawing.Point(12, 56);
		this.labelMessage.Name = "labelMessage";
		this.labelMessage.Size = new System.Drawing.Size(72, 12);
		this.labelMessage.TabIndex = 6;
		this.labelMessage.Text = "エラーメッセージ";
		this.labelMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// btnOK
		// 
		this.btnOK.Location = new System.Drawing.Point(96, 88);
		this.btnOK.Name = "btnOK";
		this.btnOK.Size = new System.Drawing.Size(80, 28);
		this.btnOK.TabIndex = 1;
		this.btnOK.Text = "OK";
		this.btnOK.UseVisualStyleBackColor = true;
		// 
		// MessageDialog
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(344, 124);
		this.Controls.Add(this.btnOK);
		this.Controls.Add(this.separatorH2);
		this.Controls.Add(this.tbxMessage);
		this.Controls.Add(this.pnlIcon);
		this.Controls.Add(this.tbxHeading);
		this.Controls.Add(this.labelMessage);
		this.Name = "MessageDialog";
		this.Text = "MessageDialog";
		// Each SetChildIndex(…, 0) moves that control to the front of the z-order. Applied in
		// sequence, this leaves btnOK frontmost and okButton furthest back of the controls moved
		// here.
		this.Controls.SetChildIndex(this.okButton, 0);
		this.Controls.SetChildIndex(this.cancelButton, 0);
		this.Controls.SetChildIndex(this.divider, 0);
		this.Controls.SetChildIndex(this.labelMessage, 0);
		this.Controls.SetChildIndex(this.tbxHeading, 0);
		this.Controls.SetChildIndex(this.pnlIcon, 0);
		this.Controls.SetChildIndex(this.tbxMessage, 0);
		this.Controls.SetChildIndex(this.separatorH2, 0);
		this.Controls.SetChildIndex(this.btnOK, 0);
		this.ResumeLayout(false);
		this.PerformLayout();

	}

	public Boolean IsConfirmed() {
		return this._okBtnClicked;
	}

	/// <summary>
	/// Sets the icon, heading and message, builds the window caption from the heading, and focuses
	/// okButton so Enter confirms.
	/// </summary>
	internal void ShowInfo(System.Drawing.Image iconImage, String heading, String message, String title) {
		this.pnlIcon.BackgroundImage = iconImage;
		this.tbxHeading.Text = heading;
		this.tbxMessage.Text = message;
		this.Text = heading + "について";
		this.okButton.Focus();
	}
	/// <summary>
	/// Shared by both OK buttons. It sets the flag before closing so IsConfirmed is already true
	/// when the dialog returns.
	/// </summary>
	private void btn_Click(Object sender, System.EventArgs e) {
		this._okBtnClicked = true;
		base.Close();
	}
}
