/*
 * Lets the user pick one row from a DataTable shown in an EntryPanel. A row command from the panel
 * takes the same path as pressing OK. Validate, overriding the base dialog's check, refuses when
 * no row is selected; otherwise it copies the first selected row's title and value columns into
 * selectedKey and selectedDisplay, which callers read once the dialog closes.
 */
using System;
using System.Data;
using System.Windows.Forms;

    public sealed class ItemPickerDialog : OkCancelDialog {

	private DataTable				sourceTable;
	private String			selectedKey;
	private String			selectedDisplay;
	/**
	 *  コンポーネントを保存します。
	 */
	private System.ComponentModel.IContainer	components					= null;
	private System.Windows.Forms.Panel		panel;
	/**
	 * UserControlListView です。
	 */
	private EntryPanel		entryPanel;

	public ItemPickerDialog() {

		// ----------
		// InitializeComponent.
		// ----------
		this.InitializeComponent();

		this.Text							= EmbeddedStrings.LookupString(-896220912);

		// ----------
		// フィールドの初期化
		// ----------
		this.entryPanel.Dock							= DockStyle.Fill;
		// A row command, such as activating a row, is routed to the handler that presses OK.
		this.entryPanel.AddRowCommand(new HyperlinkEventHandler(this.EntryPanel_RowCommand));
	}

	public DataTable GetSourceTable()								{ return this.sourceTable; }
	public void SetSourceTable(DataTable value)							{ this.sourceTable = value;
		// Setting the table also binds it to the panel at once, so the table must be set before
		// the dialog is shown.
		this.entryPanel.SetTable(this.GetSourceTable());
	}
	public String GetSelectedKey()							{ return this.selectedKey; }
	public void SetSelectedKey(String value)						{ this.selectedKey = value; }
	public String GetSelectedDisplay()							{ return this.selectedDisplay; }
	public void SetSelectedDisplay(String value)						{ this.selectedDisplay = value; }

	/**
	 * 行が選択されたときに OK ボタンを押します。
	 *
	 *  @param    <code>sender</code> イベントを通知したオブジェクト。
	 *  @param    <code>e</code> イベントの情報。
	 */
	private void EntryPanel_RowCommand(object sender, ListItemEventArgs3 e) {
		try {
			this.Cursor = Cursors.WaitCursor;

			// Going through ClickOkButton means a row command gets the same OK handling as the
			// button, rather than closing the dialog directly.
			this.ClickOkButton();
		}
		catch (Exception ex) {
			AppUtilities.ShowError(this, ex);
		}
		finally {
			this.Cursor = Cursors.Default;
		}
	}

	/**
	 * 入力値の検査
	 *
	 *  @return   入力に問題なければ<code>true</code>でそうでなければ<code>false</code>。
	 */
	protected override bool Validate() {

		String	em;

		// ----------
		// 選択されているデータの検査
		// ----------
		if (0 == this.entryPanel.GetListView().SelectedItems.Count) {
			// With no selection, a warning is shown, focus moves back to the list, and the
			// selection is not accepted.
			em = EmbeddedStrings.LookupString(-896220917);
			AppUtilities.ShowWarning(this, em);
			this.entryPanel.GetListView().Focus();
			return false;
		}

		// ----------
		// リストビューから選択されているアイテムの情報を取得する
		// ----------
		ListViewItem				i = this.entryPanel.GetListView().SelectedItems[0];
		// The row behind the first selected item supplies both results: the key from TitleColumn
		// and the display text from ValueColumn.
		DataRow		d = (DataRow)i.Tag;
		this.selectedKey = d[EntryPanel.TitleColumn].ToString();
		this.selectedDisplay = d[EntryPanel.ValueColumn].ToString();

		return true;
	}

	/**
	 * リソースをすべてクリーンアップします。
	 *
	 *  @param    <code>disposing</code> true の場合、管理されたリソースと、管理されていないリソースの両方を破棄。
	 */
	protected override void Dispose(bool disposing) {

		// ----------
		// フォームがコンポーネントの一覧を保持している場合は
		// ----------
		if (disposing && this.components != null) {
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	/**
	 * コンポーネントの初期化を行います。
	 */
	private void InitializeComponent() {

		this.panel							= new Panel();
		this.entryPanel							= new EntryPanel();
		this.panel.SuspendLayout();
		this.SuspendLayout();

		// ---------- キャンセル ボタンの初期化
		this.cancelButton.Location							= new System.Drawing.Point(306, 232);
		this.cancelButton.TabIndex							= 5;

		// ---------- OK ボタンの初期化
		this.okButton.Location							= new System.Drawing.Point(8, 232);
		this.okButton.TabIndex							= 3;

		// ---------- 境界線 の初期化
		this.divider.Location							= new System.Drawing.Point(4, 224);
		this.divider.Size								= new System.Drawing.Size(386, 2);
		this.divider.TabIndex							= 2;

		// ---------- panel1 の初期化
		this.panel.Anchor								= AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.panel.Controls.Add(this.entryPanel);
		this.panel.Location							= new System.Drawing.Point(4, 4);
		this.panel.Name								= EmbeddedStrings.LookupString(-896214149);
		this.panel.Size								= new System.Drawing.Size(386, 216);
		this.panel.TabIndex							= 6;

		// ---------- リストの初期化
		this.entryPanel.Location							= new System.Drawing.Point(8, 8);
		this.entryPanel.Name								= EmbeddedStrings.LookupString(-896220696);
		this.entryPanel.Size								= new System.Drawing.Size(183, 128);
		this.entryPanel.TabIndex							= 0;

		// ---------- ダイアログの初期化

		this.AutoScaleDimensions						= new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode							= System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize								= new System.Drawing.Size(394, 268);
		this.Controls.Add(this.panel);
		this.Name								= EmbeddedStrings.LookupString(-896220734);
		this.Text								= EmbeddedStrings.LookupString(-896220734);

		this.Controls.SetChildIndex(this.panel, 0);
		this.Controls.SetChildIndex(this.okButton, 0);
		this.Controls.SetChildIndex(this.cancelButton, 0);
		this.Controls.SetChildIndex(this.divider, 0);
		this.panel.ResumeLayout(false);
		this.ResumeLayout(false);
	}
    }
