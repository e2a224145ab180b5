//閉じる操作で隠れるベースクラスフォーム

using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.ComponentModel;

/// <summary>
/// When the user closes the form, it is hidden instead of closed, so it keeps its state and can be
/// shown again; AllowClose(true) turns this off.
/// </summary>
public class HideOnCloseForm2 : DataBoundForm
{
	/// <summary>
	/// Starts false, so forms are hidden rather than closed until a caller sets it.
	/// </summary>
	private bool allowClose = false;
	private System.ComponentModel.IContainer components = null;


	//構築-------
	public HideOnCloseForm2()
	{
		InitializeComponent();

		//-------
		// ユーザーインターフェイス周辺
		//-------

		ShowInTaskbar = false;	//タスクバーに表示しない
	
		//-------
		// ユーザーインターフェイス以降
		//-------

		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HideOnCloseForm_FormClosing);

		//-------
		// フラグ
		//-------

		allowClose = false;
	}



	//閉じるときに隠す動作の抑止
	public bool AllowClose()
	{
		return allowClose;
	}
	public void AllowClose(bool value)
	{
		allowClose = value;
	}

	//閉じる--------
	//マネージリソースを破棄する
	protected override void Dispose(bool disposing)
	{
		if (disposing) {
			if (components != null) components.Dispose();
		}

		base.Dispose(disposing);
	}



	#region " Windows フォーム デザイナで生成されたコード "

	// コンポーネント初期化
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		//WindowsFormsアプリ基本
		this.AutoScaleMode = AutoScaleMode.Font;
		this.Text = "se";
	}
	#endregion


	private void HideOnCloseForm_FormClosing(object sender, FormClosingEventArgs e)
	{
		// With allowClose set, closing goes ahead for every reason.
		if( allowClose ) return;

		// Only a user-initiated close is cancelled; other reasons, such as Windows shutting down,
		// still let the form close.
		if(e.CloseReason == CloseReason.UserClosing) {
			//ユーザー操作で閉じるのを禁止にする
			e.Cancel = true;

			//自身を隠す
			this.Hide();
		}
	}
}
