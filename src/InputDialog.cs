//サブフォームクラス-条件検索条件選択フォーム(Masterview内で使用されるSearchフォーム)

using System.Windows.Forms;

/// <summary>
/// An OK/Cancel dialog with one labelled text box; its Validate override rejects empty input.
/// </summary>
public sealed class InputDialog : OkCancelDialog
{
	//フィールド

	private System.ComponentModel.IContainer components = null;
	private System.Windows.Forms.Panel panel1;
	private LabeledTextBox inputBox;
	private System.Windows.Forms.ImageList imageList1;
	private System.Data.DataTable m_dv;
	private string inputText;


	//設置

	public InputDialog()
	{
		InitializeComponent();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing) {
			if (components != null) components.Dispose();
		}
		base.Dispose(disposing);
	}


	// プロシージャ
	#region " Windows フォーム デザイナで生成されたコード "

	// コンポーネントの初期化
	private void InitializeComponent()
	{
		//子を作れ
		this.panel1 = new System.Windows.Forms.Panel();
		this.inputBox = new LabeledTextBox();

		this.panel1.SuspendLayout();
		this.SuspendLayout();
		// 
		// cancelButton
		// 
		this.cancelButton.Location = new System.Drawing.Point(204, 68);
		this.cancelButton.TabIndex = 3;
		// 
		// okButton
		// 
		this.okButton.Location = new System.Drawing.Point(8, 68);
		this.okButton.TabIndex = 2;
		// 
		// divider
		// 
		this.divider.Location = new System.Drawing.Point(4, 60);
		this.divider.TabIndex = 1;
		// 
		// panel2
		// 
		this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
					| System.Windows.Forms.AnchorStyles.Left)
					| System.Windows.Forms.AnchorStyles.Right)));
		this.panel1.Controls.Add(this.inputBox);
		this.panel1.Location = new System.Drawing.Point(8, 8);
		this.panel1.Name = "panel2";
		this.panel1.Size = new System.Drawing.Size(276, 46);
		this.panel1.TabIndex = 0;
		// 
		// comboBox1
		// 
		this.inputBox.SetLabelText(EmbeddedStrings.LookupString(-896213255));
		this.inputBox.Dock = System.Windows.Forms.DockStyle.Top;
		this.inputBox.Location = new System.Drawing.Point(0, 0);
		this.inputBox.Name = "comboBox1";
		this.inputBox.Size = new System.Drawing.Size(276, 43);
		this.inputBox.TabIndex = 0;
		// 
		// 指定項目選択フォーム
		// 
		//[フォームの設定]
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(292, 104);
		this.Controls.Add(this.panel1);
		this.Name = "SiyouJouKensakuKoumokuSentakuForm";
		this.Text = "SiyouJouKensakuKoumokuSentakuForm";
		this.Controls.SetChildIndex(this.panel1, 0);
		this.Controls.SetChildIndex(this.okButton, 0);
		this.Controls.SetChildIndex(this.cancelButton, 0);
		this.Controls.SetChildIndex(this.divider, 0);
		this.panel1.ResumeLayout(false);
		this.ResumeLayout(false);
	}
	#endregion

	//フィールドへのアクセサ

	//ImageList
	internal System.Windows.Forms.ImageList IconList()
	{
		return imageList1;
	}
	internal void IconList(System.Windows.Forms.ImageList list)
	{
		this.imageList1 = list;
	}

	//DataTable
	internal System.Data.DataTable LookupTable() {
		return this.m_dv;
	}
	internal void LookupTable(System.Data.DataTable table) {
		this.m_dv = table;
	}


	/// <summary>
	/// Reads the live text box value each time, so the cached field always matches what the user
	/// typed.
	/// </summary>
	public string InputText()
	{
		inputText = this.inputBox.Text;
		return inputText;
	}
	/// <summary>
	/// Writes both the cached field and the text box, so the dialog opens showing this text.
	/// </summary>
	public void InputText(string text)
	{
		inputText = text;
		this.inputBox.Text = inputText;
	}

	//[入力チェック]--
	protected override bool Validate()
	{
		//見られた表示を文字列として持たせる
		string shows = this.inputBox.Text;
		//空値判定
		if(shows == string.Empty) {
			// Only a truly empty string fails; input made of spaces passes. Focus goes back to the
			// box so the user can retype.
			AppUtilities.ShowInfo( this, " 施術名が選択されていないとき。" );
			this.inputBox.Focus();
			return false;
		}
		return true;
	}
}
