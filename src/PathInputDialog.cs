/*
 * Edits one item's kind, name, description and path through a ProfileSelector. Each setter stores
 * the value and pushes it into the selector; each getter reads the selector again and caches the
 * result, so getters return what the user typed. SetExpanded shows or hides the description field
 * and shrinks the dialog by that field's height. Validate requires a name and a path; for files
 * and folders it also checks that the target exists and asks whether a missing one should be
 * accepted.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

    internal sealed class PathInputDialog : OkCancelDialog {

	private System.ComponentModel.IContainer	components		= null;
	private ProfileSelector					selector;
	private ItemKind				entryKind;
	private String					nameText;
	private String					descriptionText;
	private String					pathText;
	private bool					expanded;
	private DataTable				itemsTable;
	private DataTable				choicesTable;


	/**
	 *  <code>PathInputDialog</code> のデフォルトのコンストラクタをデフォルトの値で作成します。
	 */
	public PathInputDialog() {
		InitializeComponent();
		this.FormClosed							+= new FormClosedEventHandler(this.PathInputDialog_FormClosed);
	}

	/// <summary>
	/// These are the full heights used when the description field is shown. The collapsed heights
	/// are derived from them in SetExpanded.
	/// </summary>
	private static readonly System.Drawing.Size	DialogSize
		= new System.Drawing.Size(360, 272);
	private static readonly System.Drawing.Size	SelectorSize
		= new System.Drawing.Size(338, 180);

	/**
	 *  クリーンアップする処理を行います。
	 *
	 *  @param    <code>disposing</code> マネージ リソースを破棄する場合は true。
	 */
	protected override void Dispose(bool disposing) {

		// コンポーネント
		// ----------
		if (disposing && this.components != null) {
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	/**
	 *  パネルの初期化を行います。
	 */
	private void InitializeComponent() {

		this.selector							= new ProfileSelector();

		this.SuspendLayout();

		// ---------- キャンセル ボタンの初期化
		this.cancelButton.Location							= new System.Drawing.Point(264, 204);
		this.cancelButton.TabIndex							= 3;

		// ---------- OK ボタンの初期化
		this.okButton.Location							= new System.Drawing.Point(8, 204);
		this.okButton.TabIndex							= 2;

		// ---------- 境界線の初期化
		this.divider.Location							= new System.Drawing.Point(4, 196);
		this.divider.Size								= new System.Drawing.Size(346, 2);
		this.divider.TabIndex							= 1;

		// ---------- 入力パネルの初期化
		this.selector.Anchor								= AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		this.selector.SourceTable = null;
		this.selector.Cursor								= System.Windows.Forms.Cursors.Default;
		this.selector.SecondKey = -1;
		this.selector.FirstKey = -1;
		this.selector.Location							= new System.Drawing.Point(8, 8);
		this.selector.Name								= EmbeddedStrings.LookupString(-896254117);
		this.selector.ReverseOrder = false;
		this.selector.LookupVisible = true;
		this.selector.TopPanelVisible = false;
		this.selector.LowerPanelVisible = true;
		this.selector.Size								= new System.Drawing.Size(338, 180);
		this.selector.TabIndex							= 0;

		// ---------- ダイアログの初期化

		this.AutoScaleDimensions						= new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode							= System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize								= new System.Drawing.Size(354, 240);
		this.Controls.Add(this.selector);
		this.Name								= EmbeddedStrings.LookupString(-896254131);
		this.Text								= EmbeddedStrings.LookupString(-896254131);

		this.Controls.SetChildIndex(this.selector, 0);
		this.Controls.SetChildIndex(this.okButton, 0);
		this.Controls.SetChildIndex(this.cancelButton, 0);
		this.Controls.SetChildIndex(this.divider, 0);

		this.ResumeLayout(false);
	}

	/**
	 * ダイアログ終了時の処理を実装します。
	 *
	 * @param    <code>sender</code> sender。
	 * @param    <code>e</code> e。
	 */
	private void PathInputDialog_FormClosed(object sender, FormClosedEventArgs e) {
	}

	/**
	 * アイテムの種類を取得します。
	 *
	 * @return   アイテムの種類。
	 */
	public ItemKind GetEntryKind() {
		// The kind is read from the selector, so it reflects the user's choice rather than the
		// value last set.
		this.entryKind = this.selector.GetSourceKind();
		return this.entryKind;
	}
	/**
	 * アイテムの種類をセットします。
	 *
	 * @param    <code>value</code> アイテムの種類。
	 */
	public void SetEntryKind(ItemKind value) {
		this.entryKind = value;
		this.selector.SetSourceKind(this.entryKind);
	}
	/**
	 * タイトルを取得します。
	 *
	 * @return   タイトル。
	 */
	public String GetNameText() {
		this.nameText = this.selector.NameText;
		return this.nameText;
	}
	/**
	 * タイトルをセットします。
	 *
	 * @param    <code>value</code> タイトル。
	 */
	public void SetNameText(String value) {
		this.nameText = value;
		this.selector.NameText = this.nameText;
	}
	/**
	 * 説明を取得します。
	 *
	 * @return   説明。
	 */
	public String GetDescriptionText() {
		// The description is held in the selector's CodeText field.
		this.descriptionText = this.selector.CodeText;
		return this.descriptionText;
	}
	/**
	 * 説明をセットします。
	 *
	 * @param    <code>value</code> 説明。
	 */
	public void SetDescriptionText(String value) {
		this.descriptionText = value;
		this.selector.CodeText = this.descriptionText;
	}
	/**
	 * 選択子を取得します。
	 *
	 * @return   選択子。
	 */
	public String GetPathText() {
		this.pathText = this.selector.LookupText;
		return this.pathText;
	}
	/**
	 * 選択子をセットします。
	 *
	 * @param    <code>value</code> 選択子。
	 */
	public void SetPathText(String value) {
		this.pathText = value;
		this.selector.LookupText = this.pathText;
	}
	/**
	 * 説明の変更の可否を取得します。
	 *
	 * @return   説明の変更の可否。
	 */
	public bool IsExpanded() {
		// Unlike the other getters, this one returns the stored flag and does not read the
		// selector.
		return this.expanded;
	}
	/**
	 * 説明の変更の可否をセットします。
	 *
	 * @param    <code>value</code> 説明の変更の可否。
	 */
	public void SetExpanded(bool value) {
		this.expanded = value;
		this.selector.CodeFieldVisible = this.expanded;

		if (this.expanded) {
			this.Height = DialogSize.Height;
			this.selector.Height = SelectorSize.Height;
		}
		else {
			// 説明の伸び幅をマイナスします。
			Int32		e = this.selector.GetCodeField().Height;

			this.Height = DialogSize.Height - e;
			this.selector.Height = SelectorSize.Height - e;

		}
	}
	/**
	 * お気に入りのリストを取得します。
	 *
	 * @return   お気に入りのリスト。
	 */
	public DataTable GetItemsTable() {
		return itemsTable;
	}
	/**
	 * お気に入りのリストをセットします。
	 *
	 * @param    <code>value</code> お気に入りのリスト。
	 */
	public void SetItemsTable(DataTable value) {
		this.itemsTable = value;
		// The items table becomes the selector's SecondaryTable, and the choices table becomes its
		// TertiaryTable.
		this.selector.SecondaryTable = this.itemsTable;
	}
	/**
	 * 格納先のリストを取得します。
	 *
	 * @return   格納先のリスト。
	 */
	public DataTable GetChoicesTable() {
		return choicesTable;
	}
	/**
	 * 格納先のリストをセットします。
	 *
	 * @param    <code>value</code> 格納先のリスト。
	 */
	public void SetChoicesTable(DataTable value) {
		this.choicesTable = value;
		this.selector.TertiaryTable = this.choicesTable;
	}

	/**
	 * 情報を調べて、エラーがあればメッセージを表示します。
	 *
	 * @return   エラーがある場合は偽値。
	 */
	protected override bool Validate() {

		String		ns = this.selector.NameText;
		String		es = this.selector.LookupText;
		ItemKind	nk = this.selector.GetSourceKind();
		String		em = string.Empty;

		// An empty name is reported before the path is checked, and focus moves to the field at
		// fault.
		if (ns == string.Empty) {
			em = EmbeddedStrings.LookupString(-896211846);
			AppUtilities.ShowInfo(this, em);
			this.selector.FocusField(ErrorKind.Name);
			return false;
		}

		if (es == string.Empty) {
			em = EmbeddedStrings.LookupString(-896247895);
			AppUtilities.ShowInfo(this, em);
			this.selector.FocusField(ErrorKind.Path);
			return false;
		}

		// Only files and folders are checked for existence; other kinds pass once a name and a
		// path are given.
		switch (nk) {
		case ItemKind.File:
			if (System.IO.File.Exists(es) == false) {
				// A missing file is still accepted if the user confirms; otherwise focus returns
				// to the path field.
				if (this.ConfirmMissingTarget(nk) == false) {
					this.selector.FocusField(ErrorKind.Path);
					return false;
				}
				return true;
			}
			break;
		case ItemKind.Folder:
			// A drive root skips the existence check and is accepted as it is.
			if (!AppUtilities.IsDriveRoot(es)) {
				if (System.IO.Directory.Exists(es) == false) {
					if (this.ConfirmMissingTarget(nk) == false) {
						this.selector.FocusField(ErrorKind.Path);
						return false;
					}
					return true;
				}
			}
			break;
		}

		return true;
	}

	private bool ConfirmMissingTarget(ItemKind kind) {
		// ----------
		// Error : File not found
		// ----------
		String			m = string.Empty;
		DialogResult	r = DialogResult.Cancel;

		if (ItemKind.File == kind) {
			m = EmbeddedStrings.LookupString(-896254148);
		}
		if (ItemKind.Folder == kind) {
			m = EmbeddedStrings.LookupString(-896253977);
		}
		// For a kind other than file or folder no message exists, so false is returned without
		// asking.
		if (m.Length == 0) {
			return false;
		}

		r = AppUtilities.AskQuestion(this, m, MessageBoxButtons.YesNo);
		// Only a No answer rejects the target; any other result accepts it.
		if (DialogResult.No == r) {
			return false;
		}
		return true;
	}

	/**
	 * ボタンの有効状態をセットします。
	 */
	internal void SetButtonsEnabled(bool value) {
		// Both buttons are switched together, so the dialog can be neither confirmed nor cancelled
		// while they are disabled.
		this.okButton.Enabled = value;
		this.cancelButton.Enabled = value;
	}
    }
