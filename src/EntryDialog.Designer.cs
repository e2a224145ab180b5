using System.Windows.Forms;

partial class EntryDialog {
	// IContainer
	private System.ComponentModel.IContainer components;

	// Label
	private Label label1;
	private Label label2;
	private Label label3;
	private Label label5;

	// TextBox
	private TextBox reName;
	private TextBox reId;
	private TextBox memo;

	// Panel
	private Panel rLA;
	private Panel rLB;
	private Panel rLC;
	/// <summary>
	/// Validate and GetCustomImage both read this panel's BackgroundImage.
	/// </summary>
	private Panel rDesign;

	// RadioButton
	private RadioButton rL;
	private RadioButton rLSL;
	private RadioButton rSR;
	/// <summary>
	/// All four radio buttons sit directly on the form, so checking one unchecks the others.
	/// </summary>
	private RadioButton rF;

	// Button
	private Button buDrawingSelect;

	// ImageList
	private ImageList fImageList;

	//--------------------------------------------------------------
	// 関数名 Dispose
	//
	// 機能 オーバーライドされた Dispose を実行して、
	//		コンポーネント一覧をクリーンアップします。
	// 
	// 返却値 なし
	// 
	// 引数 bool disposing
	//--------------------------------------------------------------
	protected override void Dispose(bool disposing) {
		// fImageList was created with components as its container, so disposing components also
		// releases the image list.
		if (disposing && (components != null)) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	#region Windows フォーム デザイナで生成されたコード

	//--------------------------------------------------------------
	// 関数名 InitializeComponent
	//
	// 機能 デザイナ サポートに必要なメソッドです。
	//		このメソッドの内容をコード エディタで変更しないでください。
	// 
	// 返却値 なし
	// 
	// 引数 なし
	//--------------------------------------------------------------
	private void InitializeComponent() {
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EntryEditorForm2));
		this.label1 = new System.Windows.Forms.Label();
		this.label2 = new System.Windows.Forms.Label();
		this.label3 = new System.Windows.Forms.Label();
		this.reName = new System.Windows.Forms.TextBox();
		this.reId = new System.Windows.Forms.TextBox();
		this.memo = new System.Windows.Forms.TextBox();
		this.label5 = new System.Windows.Forms.Label();
		this.rLA = new System.Windows.Forms.Panel();
		this.rL = new System.Windows.Forms.RadioButton();
		this.rLSL = new System.Windows.Forms.RadioButton();
		this.rLB = new System.Windows.Forms.Panel();
		this.rSR = new System.Windows.Forms.RadioButton();
		this.rLC = new System.Windows.Forms.Panel();
		this.rF = new System.Windows.Forms.RadioButton();
		this.rDesign = new System.Windows.Forms.Panel();
		this.buDrawingSelect = new System.Windows.Forms.Button();
		this.fImageList = new System.Windows.Forms.ImageList(this.components);
		this.SuspendLayout();
		// 
		// cancelButton
		// 
		this.cancelButton.Location = new System.Drawing.Point(508, 208);
		this.cancelButton.TabIndex = 18;
		// 
		// okButton
		// 
		this.okButton.Location = new System.Drawing.Point(8, 208);
		this.okButton.TabIndex = 17;
		// 
		// divider
		// 
		this.divider.Location = new System.Drawing.Point(4, 200);
		this.divider.Size = new System.Drawing.Size(588, 2);
		this.divider.TabIndex = 16;
		// 
		// label1
		// 
		this.label1.Location = new System.Drawing.Point(8, 8);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(100, 20);
		this.label1.TabIndex = 0;
		this.label1.Text = "項目";
		this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// label2
		// 
		this.label2.Location = new System.Drawing.Point(8, 52);
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size(100, 20);
		this.label2.TabIndex = 2;
		this.label2.Text = "漁場名";
		this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// label3
		// 
		this.label3.Location = new System.Drawing.Point(8, 96);
		this.label3.Name = "label3";
		this.label3.Size = new System.Drawing.Size(100, 20);
		this.label3.TabIndex = 4;
		this.label3.Text = "漁場番号";
		this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// reName
		// 
		this.reName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
		this.reName.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
		this.reName.Location = new System.Drawing.Point(8, 28);
		this.reName.Name = "reName";
		this.reName.Size = new System.Drawing.Size(580, 19);
		this.reName.TabIndex = 1;
		// 
		// reId
		// 
		this.reId.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
		this.reId.Location = new System.Drawing.Point(8, 72);
		this.reId.Name = "reId";
		this.reId.Size = new System.Drawing.Size(580, 19);
		this.reId.TabIndex = 3;
		// 
		// memo
		// 
		this.memo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
		this.memo.ImeMode = System.Windows.Forms.ImeMode.Off;
		this.memo.Location = new System.Drawing.Point(8, 116);
		this.memo.Name = "memo";
		this.memo.Size = new System.Drawing.Size(580, 19);
		this.memo.TabIndex = 5;
		// 
		// label5
		// 
		this.label5.Location = new System.Drawing.Point(8, 140);
		this.label5.Name = "label5";
		this.label5.Size = new System.Drawing.Size(100, 20);
		this.label5.TabIndex = 6;
		this.label5.Text = "漁場アイコン";
		this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// rLA
		// 
		this.rLA.Location = new System.Drawing.Point(8, 160);
		this.rLA.Name = "rLA";
		this.rLA.Size = new System.Drawing.Size(32, 32);
		this.rLA.TabIndex = 7;
		// 
		// rL
		// 
		this.rL.Location = new System.Drawing.Point(44, 160);
		this.rL.Name = "rL";
		this.rL.Size = new System.Drawing.Size(80, 32);
		this.rL.TabIndex = 8;
		this.rL.TabStop = true;
		this.rL.Text = "俵";
		this.rL.UseVisualStyleBackColor = true;
		// 
		// rLSL
		// 
		this.rLSL.Location = new System.Drawing.Point(160, 160);
		this.rLSL.Name = "rLSL";
		this.rLSL.Size = new System.Drawing.Size(80, 32);
		this.rLSL.TabIndex = 10;
		this.rLSL.TabStop = true;
		this.rLSL.Text = "塚";
		this.rLSL.UseVisualStyleBackColor = true;
		// 
		// rLB
		// 
		this.rLB.Location = new System.Drawing.Point(124, 160);
		this.rLB.Name = "rLB";
		this.rLB.Size = new System.Drawing.Size(32, 32);
		this.rLB.TabIndex = 9;
		// 
		// rSR
		// 
		this.rSR.Location = new System.Drawing.Point(276, 160);
		this.rSR.Name = "rSR";
		this.rSR.Size = new System.Drawing.Size(68, 32);
		this.rSR.TabIndex = 12;
		this.rSR.TabStop = true;
		this.rSR.Text = "瀬";
		this.rSR.UseVisualStyleBackColor = true;
		// 
		// rLC
		// 
		this.rLC.Location = new System.Drawing.Point(240, 160);
		this.rLC.Name = "rLC";
		this.rLC.Size = new System.Drawing.Size(32, 32);
		this.rLC.TabIndex = 11;
		// 
		// rF
		// 
		this.rF.Location = new System.Drawing.Point(380, 160);
		this.rF.Name = "rF";
		this.rF.Size = new System.Drawing.Size(108, 32);
		this.rF.TabIndex = 14;
		this.rF.TabStop = true;
		this.rF.Text = "漁場マーク";
		this.rF.UseVisualStyleBackColor = true;
		// 
		// rDesign
		// 
		this.rDesign.Location = new System.Drawing.Point(344, 160);
		this.rDesign.Name = "rDesign";
		this.rDesign.Size = new System.Drawing.Size(32, 32);
		this.rDesign.TabIndex = 13;
		// 
		// buDrawingSelect
		// 
		this.buDrawingSelect.Location = new System.Drawing.Point(488, 160);
		this.buDrawingSelect.Name = "buDrawingSelect";
		this.buDrawingSelect.Size = new System.Drawing.Size(100, 32);
		this.buDrawingSelect.TabIndex = 15;
		this.buDrawingSelect.Text = "参照...";
		this.buDrawingSelect.UseVisualStyleBackColor = true;
		// 
		// fImageList
		// 
		this.fImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("fImageList.ImageStream")));
		this.fImageList.TransparentColor = System.Drawing.Color.Transparent;
		this.fImageList.Images.SetKeyName(0, "S1.png");
		this.fImageList.Images.SetKeyName(1, "S2.png");
		this.fImageList.Images.SetKeyName(2, "S3.png");
		this.fImageList.Images.SetKeyName(3, "BS.png");
		// 
		// EntryDialog
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(596, 244);
		this.Controls.Add(this.buDrawingSelect);
		this.Controls.Add(this.rF);
		this.Controls.Add(this.rDesign);
		this.Controls.Add(this.rSR);
		this.Controls.Add(this.rLC);
		this.Controls.Add(this.rLSL);
		this.Controls.Add(this.rLB);
		this.Controls.Add(this.rL);
		this.Controls.Add(this.rLA);
		this.Controls.Add(this.label5);
		this.Controls.Add(this.memo);
		this.Controls.Add(this.reId);
		this.Controls.Add(this.reName);
		this.Controls.Add(this.label3);
		this.Controls.Add(this.label2);
		this.Controls.Add(this.label1);
		this.Name = "EntryDialog";
		this.Text = "EntryDialog";
		this.Controls.SetChildIndex(this.label1, 0);
		this.Controls.SetChildIndex(this.okButton, 0);
		this.Controls.SetChildIndex(this.cancelButton, 0);
		this.Controls.SetChildIndex(this.divider, 0);
		this.Controls.SetChildIndex(this.label2, 0);
		this.Controls.SetChildIndex(this.label3, 0);
		this.Controls.SetChildIndex(this.reName, 0);
		this.Controls.SetChildIndex(this.reId, 0);
		this.Controls.SetChildIndex(this.memo, 0);
		this.Controls.SetChildIndex(this.label5, 0);
		this.Controls.SetChildIndex(this.rLA, 0);
		this.Controls.SetChildIndex(this.rL, 0);
		this.Controls.SetChildIndex(this.rLB, 0);
		this.Controls.SetChildIndex(this.rLSL, 0);
		this.Controls.SetChildIndex(this.rLC, 0);
		this.Controls.SetChildIndex(this.rSR, 0);
		this.Controls.SetChildIndex(this.rDesign, 0);
		this.Controls.SetChildIndex(this.rF, 0);
		this.Controls.SetChildIndex(this.buDrawingSelect, 0);
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	#endregion
}
