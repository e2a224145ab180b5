using System.Windows.Forms;

partial class ButtonDialog {
	/// <summary>
	/// InitializeComponent never assigns this field, so the null check in Dispose skips it.
	/// </summary>
	private System.ComponentModel.IContainer components;
	/// <summary>
	/// These buttons are brought to the front after the OK, Cancel and divider controls, with
	/// buXls1 frontmost.
	/// </summary>
	private System.Windows.Forms.Button buXls1;
	private System.Windows.Forms.Button buXls2;
	private System.Windows.Forms.Button buXls3;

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
		this.buXls1 = new System.Windows.Forms.Button();
		this.buXls2 = new System.Windows.Forms.Button();
		this.buXls3 = new System.Windows.Forms.Button();
		this.SuspendLayout();
		// 
		// cancelButton
		// 
		this.cancelButton.Location = new System.Drawing.Point(506, 382);
		// 
		// okButton
		// 
		this.okButton.Location = new System.Drawing.Point(8, 382);
		// 
		// divider
		// 
		this.divider.Location = new System.Drawing.Point(4, 374);
		this.divider.Size = new System.Drawing.Size(586, 2);
		// 
		// buXls1
		// 
		this.buXls1.Location = new System.Drawing.Point(8, 12);
		this.buXls1.Name = "buXls1";
		this.buXls1.Size = new System.Drawing.Size(80, 28);
		this.buXls1.TabIndex = 6;
		this.buXls1.Text = "ビルダー";
		this.buXls1.UseVisualStyleBackColor = true;
		// 
		// buXls2
		// 
		this.buXls2.Location = new System.Drawing.Point(256, 236);
		this.buXls2.Name = "buXls2";
		this.buXls2.Size = new System.Drawing.Size(80, 28);
		this.buXls2.TabIndex = 7;
		this.buXls2.Text = "行動(釣り)";
		this.buXls2.UseVisualStyleBackColor = true;
		// 
		// buXls3
		// 
		this.buXls3.Location = new System.Drawing.Point(257, 271);
		this.buXls3.Name = "buXls3";
		this.buXls3.Size = new System.Drawing.Size(80, 28);
		this.buXls3.TabIndex = 8;
		this.buXls3.Text = "行動(他人)";
		this.buXls3.UseVisualStyleBackColor = true;
		// 
		// ButtonDialog
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(594, 418);
		this.Controls.Add(this.buXls1);
		this.Controls.Add(this.buXls2);
		this.Controls.Add(this.buXls3);
		this.Name = "ButtonDialog";
		this.Text = "ButtonDialog";
		this.Controls.SetChildIndex(this.okButton, 0);
		this.Controls.SetChildIndex(this.cancelButton, 0);
		this.Controls.SetChildIndex(this.divider, 0);
		this.Controls.SetChildIndex(this.buXls3, 0);
		this.Controls.SetChildIndex(this.buXls2, 0);
		this.Controls.SetChildIndex(this.buXls1, 0);
		this.ResumeLayout(false);

	}

	#endregion
}
