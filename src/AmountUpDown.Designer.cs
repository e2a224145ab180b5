using System;
using System.Windows.Forms;
using System.ComponentModel;

partial class AmountUpDown {
	/// <summary>
	/// InitializeComponent never assigns this field, so Dispose only disposes the base TextBox.
	/// </summary>
	private IContainer components;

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
		this.SuspendLayout();
		// 
		// AmountUpDown
		// 
		this.TextChanged += new System.EventHandler(this.AmountUpDown_TextChanged);
		this.Enter += new EventHandler(this.AmountUpDown_Enter);
		this.Validating += new CancelEventHandler(this.AmountUpDown_Validating);
		this.ResumeLayout(false);
	}

	#endregion
}
