/*
 * Wraps a WinForms ListView as a single-select, full-row details list that turns double-clicks and
 * the Enter, Delete and F2 keys into its own callbacks (activated, confirmed, deleting, renaming),
 * plus a message callback carrying a looked-up text. Subscribers register through the Add/Remove
 * methods, which update the delegate fields with a compare-and-swap loop. The private On* methods
 * read those fields and build event args from the first selected item. Column sorting uses one
 * shared ListViewItemComparer and only runs after IconsEnabled(true) has made the header clickable
 * and attached the sort-arrow images. RemoveItem also deletes the DataRow held by the item's
 * ListEntry tag and moves the selection to a neighbouring item.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// 詳細表示用のListViewの派生クラス
/// </summary>
public sealed class DetailListView : ListView {
	/// <summary>
	/// Shared default read when an instance is created, so changing it affects only controls
	/// constructed afterwards.
	/// </summary>
	internal static int DefaultColumnWidth = 70;
	private int columnWidth = DefaultColumnWidth;
	/// <summary>
	/// Image indices into imageList used on column headers; InitializeComponent sets the names of
	/// images 0, 1 and 2.
	/// </summary>
	private const int SortIconNone = 0;
	private const int SortIconAscending = 1;
	private const int SortIconDescending = 2;
	/// <summary>
	/// While false, a column click only clears header icons and no sort happens.
	/// </summary>
	private bool iconsEnabled = false;
	/// <summary>
	/// Single comparer installed as ListViewItemSorter in the constructor; ColumnClick changes its
	/// column and order before calling Sort.
	/// </summary>
	private ListViewItemComparer sorter;
	/// <summary>
	/// When true, ProcessCmdKey consumes Enter and raises the confirmed callbacks itself.
	/// </summary>
	private bool activateOnEnter = false;

	/// <summary>
	/// Multicast delegate fields written only through the Add/Remove methods below and read by the
	/// On* methods; null means nobody is subscribed.
	/// </summary>
	private EntryEventHandler activated;
	private EntryEventHandler confirmed;
	private EntryEventHandler deleting;
	private EntryEventHandler renaming;
	private ActionEventHandler messageRaised;
	private IContainer components;
	private ImageList imageList;

	/// <summary>
	/// コンストラクタ
	/// </summary>
	public DetailListView() : base() {
		// InitializeComponent must run first so that imageList exists before IconsEnabled can
		// attach it.
		InitializeComponent();

		MultiSelect = false;
		HideSelection = false;
		View = View.Details;
		// Column clicks stay disabled until IconsEnabled(true) switches the header to Clickable.
		HeaderStyle = ColumnHeaderStyle.Nonclickable;
		LabelEdit = false;
		FullRowSelect = true;

		this.columnWidth = DefaultColumnWidth;
		this.iconsEnabled = false;
		this.activateOnEnter = false;

		this.MouseDoubleClick += new MouseEventHandler(DetailListView_MouseDoubleClick);
		this.KeyDown += new KeyEventHandler(DetailListView_KeyDown);
		this.ColumnClick += new ColumnClickEventHandler(DetailListView_ColumnClick);

		//アイテムソートのオブジェクトの設定
		this.sorter = new ListViewItemComparer();
		// Sort uses this comparer, so the sort state below lives in this one object.
		this.ListViewItemSorter = this.sorter;
	}

	/// <summary>
	/// デフォルトのカラムの幅
	/// </summary>
	/// <returns>カラムの幅</returns>
	public int ColumnWidth() {
		return this.columnWidth;
	}

	/// <summary>
	/// デフォルトのカラムの幅
	/// </summary>
	/// <param name="value">カラムの幅</param>
	public void ColumnWidth(int value) {
		this.columnWidth = value;
	}

	/// <summary>
	/// アイテムが一つでも選択されているかどうかの判定
	/// </summary>
	/// <returns>判定結果</returns>
	internal bool HasSelectedItems() {
		if (this.SelectedItems.Count == 0) {
			return false;
		} else {
			return true;
		}
	}

	/// <summary>
	/// アイテムのアイコンを有効にするか返すプロパティ
	/// </summary>
	/// <returns>
	/// true: アイテムのアイコンを有効にする
	/// false: アイテムのアイコンを無効にする
	/// </returns>
	internal bool IconsEnabled() {
		return this.iconsEnabled;
	}

	/// <summary>
	/// アイテムのアイコンを有効にするか定義するプロパティ
	/// </summary>
	/// <param name="value">
	/// true: アイテムのアイコンを有効にする
	/// false: アイテムのアイコンを無効にする
	/// </param>
	internal void IconsEnabled(bool value) {
		this.iconsEnabled = value;
		// Enabling attaches the arrow images and makes headers clickable. Disabling detaches the
		// images but leaves HeaderStyle as it was, so headers stay clickable and ColumnClick still
		// clears the icons.
		if (this.iconsEnabled) {
			this.SmallImageList = this.imageList;
			this.HeaderStyle = ColumnHeaderStyle.Clickable;
		} else {
			this.SmallImageList = null;
		}
	}

	/// <summary>
	/// カラムのソート情報を返すプロパティ
	/// </summary>
	/// <returns>カラムのソート情報</returns>
	internal ListViewItemComparer Sorter() {
		// Returns the live comparer, so a caller's changes to it take effect on the next Sort.
		return this.sorter;
	}


	/// <summary>
	/// Enterキーの挙動を返すプロパティ
	/// </summary>
	/// <returns>
	/// true: Enterキーで選択アイテムの確定を通知する。
	/// false: Enterキーを特別に処理しない。
	/// </returns>
	internal bool ActivateOnEnter() {
		return this.activateOnEnter;
	}

	/// <summary>
	/// Enterキーの挙動を定義するプロパティ
	/// </summary>
	/// <param name="value">
	/// true: Enterキーで選択アイテムの確定を通知する。
	/// false: Enterキーを特別に処理しない。
	/// </param>
	internal void ActivateOnEnter(bool value) {
		this.activateOnEnter = value;
	}

	//イベント登録設定
	internal void AddActivated(EntryEventHandler value) {
		// Lock-free subscribe: combine against a snapshot and publish the result only if the field
		// still holds that snapshot. If another thread changed the field, CompareExchange returns
		// the newer value and the loop retries with it.
		EntryEventHandler handler = this.activated;
		EntryEventHandler comparand;
		do {
			comparand = handler;
			EntryEventHandler tmp
				= (EntryEventHandler)System.Delegate.Combine(comparand, value);
			handler = System.Threading.Interlocked.CompareExchange
					<EntryEventHandler>(ref this.activated, tmp, comparand);
		} while ((object)handler != (object)comparand);
	}

	/// <summary>
	/// Same compare-and-swap loop as AddActivated but removing the handler; removing one that was
	/// never added leaves the list unchanged.
	/// </summary>
	internal void RemoveActivated(EntryEventHandler value) {
		EntryEventHandler handler = this.activated;
		EntryEventHandler comparand;
		do {
			comparand = handler;
			EntryEventHandler tmp
					= (EntryEventHandler)System.Delegate.Remove(comparand, value);
			handler = System.Threading.Interlocked.CompareExchange<EntryEventHandler>(
					ref this.activated, tmp, comparand);
		} while ((object)handler != (object)comparand);
	}

	/// <summary>
	/// Same retry loop as AddActivated, for the confirmed callbacks.
	/// </summary>
	internal void AddConfirmed(EntryEventHandler value) {
		EntryEventHandler handler = this.confirmed;
		EntryEventHandler comparand;
		do {
			comparand = handler;
			EntryEventHandler tmp
					= (EntryEventHandler)System.Delegate.Combine(comparand, value);
			handler = System.Threading.Interlocked.CompareExchange<EntryEventHandler>(
					ref this.confirmed, tmp, comparand);
		} while ((object)handler != (object)comparand);
	}

	internal void RemoveConfirmed(EntryEventHandler value) {
		EntryEventHandler handler = this.confirmed;
		EntryEventHandler comparand;
		do {
			comparand = handler;
			EntryEventHandler tmp
					= (EntryEventHandler)System.Delegate.Remove(comparand, value);
			handler = System.Threading.Interlocked.CompareExchange<EntryEventHandler>(
					ref this.confirmed, tmp, comparand);
		} while ((object)handler != (object)comparand);
	}

	/// <summary>
	/// Same retry loop, for the deleting callbacks.
	/// </summary>
	internal void AddDeleting(EntryEventHandler value) {
		EntryEventHandler handler = this.deleting;
		EntryEventHandler comparand;
		do {
			comparand = handler;
			EntryEventHandler tmp
					= (EntryEventHandler)System.Delegate.Combine(comparand, value);
			handler = System.Threading.Interlocked.CompareExchange<EntryEventHandler>(
					ref this.deleting, tmp, comparand);
		} while ((object)handler != (object)comparand);
	}

	internal void RemoveDeleting(EntryEventHandler value) {
		EntryEventHandler handler = this.deleting;
		EntryEventHandler comparand;
		do {
			comparand = handler;
			EntryEventHandler tmp
					= (EntryEventHandler)System.Delegate.Remove(comparand, value);
			handler = System.Threading.Interlocked.CompareExchange<EntryEventHandler>(
					ref this.deleting, tmp, comparand);
		} while ((object)handler != (object)comparand);
	}

	/// <summary>
	/// Same retry loop, for the renaming callbacks.
	/// </summary>
	internal void AddRenaming(EntryEventHandler value) {
		EntryEventHandler handler = this.renaming;
		EntryEventHandler comparand;
		do {
			comparand = handler;
			EntryEventHandler tmp
					= (EntryEventHandler)System.Delegate.Combine(comparand, value);
			handler = System.Threading.Interlocked.CompareExchange<EntryEventHandler>(
					ref this.renaming, tmp, comparand);
		} while ((object)handler != (object)comparand);
	}

	internal void RemoveRenaming(EntryEventHandler value) {
		EntryEventHandler handler = this.renaming;
		EntryEventHandler comparand;
		do {
			comparand = handler;
			EntryEventHandler tmp
					= (EntryEventHandler)System.Delegate.Remove(comparand, value);
			handler = System.Threading.Interlocked.CompareExchange<EntryEventHandler>(
					ref this.renaming, tmp, comparand);
		} while ((object)handler != (object)comparand);
	}

	/// <summary>
	/// Same retry loop, for the message callbacks.
	/// </summary>
	internal void AddMessageRaised(ActionEventHandler value) {
		ActionEventHandler handler = this.messageRaised;
		ActionEventHandler comparand;
		do {
			comparand = handler;
			ActionEventHandler tmp
					= (ActionEventHandler)System.Delegate.Combine(comparand, value);
			handler = System.Threading.Interlocked.CompareExchange<ActionEventHandler>(
					ref this.messageRaised, tmp, comparand);
		} while ((object)handler != (object)comparand);
	}

	internal void RemoveMessageRaised(ActionEventHandler value) {
		ActionEventHandler handler = this.messageRaised;
		ActionEventHandler comparand;
		do {
			comparand = handler;
			ActionEventHandler tmp
					= (ActionEventHandler)System.Delegate.Remove(comparand, value);
			handler = System.Threading.Interlocked.CompareExchange<ActionEventHandler>(
					ref this.messageRaised, tmp, comparand);
		} while ((object)handler != (object)comparand);
	}

	/// <summary>
	/// 指定したアイテム群を後ろから順に削除する
	/// </summary>
	/// <param name="lvis">削除する全てのアイテムのリスト</param>
	/// <returns>判定</returns>
	internal bool RemoveItems(ListViewItem[] lvis) {
		// Walks the array from last to first and stops at the first item whose removal reports
		// false.
		for (int idx = lvis.Length - 1; 0 <= idx; idx--) {
			ListViewItem lvi = lvis[idx];
			if (!RemoveItem(lvi)) {
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// アイテムを削除し、関連する行も削除して近くのアイテムを選択する
	/// </summary>
	/// <param name="item">削除する対象のアイテム</param>
	/// <returns>判定</returns>
	internal bool RemoveItem(ListViewItem item) {
		// The index must be read before Remove, because a removed item no longer has a position in
		// the list.
		int iIdx = item.Index;
		this.Items.Remove(item);
		ListEntry subitem;
		DataRow r;
		DataTable t;
		// A non-null Tag must be a ListEntry, otherwise the cast throws after the item has already
		// left the list.
		if (item.Tag != null) {
			subitem = (ListEntry)item.Tag;
			r = subitem.Row2();
			// The row is deleted only while it is still attached to a table.
			if (r.Table != null) {
				t = r.Table;
				t.Rows.Remove(r);
			}
		}

		int iCount = this.Items.Count;
		// Selects the item that slid into the removed slot, or the new last item when the removed
		// one was last. For example, removing index 4 of 5 leaves 4 items; 4 is not below 4, so
		// index 3 is selected. An emptied list selects nothing.
		if (0 < iCount) {
			if (iIdx < iCount) {
				SelectAndShowItem(this.Items[iIdx]);
			} else {
				SelectAndShowItem(this.Items[iIdx - 1]);
			}
		}
		return true;		// 返却値は意味なし
	}

	internal void AutoSizeColumnsToHeader() {
		// Sizes every column to fit its header text, ignoring cell contents.
		AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
	}

	/// <summary>
	/// リストビューのアイテムを追加設定するメソッド
	/// </summary>
	/// <param name="parameters">アイテムのパラメタセット</param>
	/// <returns>追加したアイテム</returns>
	internal ListViewItem AddItem(string[] parameters) {
		// Passes -1 as the image index, so the item shows no image.
		return (AddItemWithImage(-1, parameters));
	}

	/// <summary>
	/// リストビューのアイテムを設定するメソッド
	/// </summary>
	/// <param name="image_index">アイテムの画像インデックス</param>
	/// <param name="parameters">アイテムのパラメタセット</param>
	/// <returns>追加したアイテム</returns>
	internal ListViewItem AddItemWithImage(int image_index, string[] parameters) {
		ListViewItem li = null;
		// The first string becomes the item text and each later one a subitem, so column order
		// follows array order.
		for (int i = 0; i < parameters.Length; i++) {
			string s = parameters[i];
			if (i == 0) {
				li = this.Items.Add(s);
			} else {
				li.SubItems.Add(s);
			}
		}
		// Any exception from setting ImageIndex is swallowed. With an empty array no item is
		// created, the assignment on null throws here, and null is returned.
		try {
			li.ImageIndex = image_index;
		} catch {
		}
		return li;
	}

	/// <summary>
	/// 既存のアイテムを変更するためのメソッド
	/// </summary>
	/// <param name="item">変更の対象のアイテム</param>
	/// <param name="parameters">新規のアイテムのパラメタセット</param>
	/// <returns>処理判定</returns>
	internal bool UpdateItem(ListViewItem item, string[] parameters) {
		return UpdateItemWithImage(item, -1, parameters);
	}

	/// <summary>
	/// 既存のアイテムを変更するためのメソッド
	/// </summary>
	/// <param name="item">変更の対象のアイテム</param>
	/// <param name="image_index">変更の対象のアイテムの画像インデックス</param>
	/// <param name="parameters">変更の対象のアイテムのパラメタセット</param>
	/// <returns>処理判定</returns>
	internal bool UpdateItemWithImage(ListViewItem item, int image_index, string[] parameters) {
		// Overwrites existing subitems by position. The item must already have at least
		// parameters.Length columns, because the SubItems indexer does not add new ones.
		for (int i = 0; i < parameters.Length; i++) {
			string s = parameters[i];
			if (i == 0) {
				item.Text = s;
			} else {
				item.SubItems[i].Text = s;
			}
		}
		// Exceptions from ImageIndex are ignored and the method still reports true.
		try {
			item.ImageIndex = image_index;
		} catch {
		}
		return true;
	}

	/// <summary>
	/// 空のリストビューグループ群を削除するメソッド
	/// </summary>
	/// <returns>削除した空のリストビューグループ群</returns>
	internal ListViewGroup[] RemoveEmptyGroups() {
		ArrayList removedLvgList = new ArrayList();
		ListViewGroupCollection coll = this.Groups;
		// Iterates backwards so that removing a group does not shift the groups still to be
		// visited.
		for (int i = coll.Count - 1; i >= 0; i--) {
			ListViewGroup lvg = coll[i];
			if (lvg.Items.Count == 0) {
				removedLvgList.Add(lvg);
				coll.Remove(lvg);
			}
		}
		// The removed groups come back ordered from the highest original index down.
		ListViewGroup[] lvgs =
				(ListViewGroup[])removedLvgList.ToArray(typeof(ListViewGroup));
		return lvgs;
	}

	/// <summary>
	/// 未登録のときだけリストビューグループを追加するメソッド
	/// </summary>
	/// <param name="key">リストビューグループを登録するキー</param>
	/// <param name="text">リストビューグループのテキスト</param>
	/// <returns>追加したリストビューグループ（既に存在するときはnull）</returns>
	internal ListViewGroup AddGroup(string key, string text) {
		ListViewGroup group = null;
		// The string indexer finds groups by name and yields null when none matches, so an
		// existing key is left untouched and null is returned.
		if (this.Groups[key] == null) {
			group = this.Groups.Add(key, text);
		}
		return group;
	}

	/// <summary>
	/// リストビューグループとアイテムを関連付けるメソッド
	/// </summary>
	/// <param name="key">リストビューグループのヘッダー</param>
	/// <param name="item">リストビューグループに関連付けるアイテム</param>
	/// <returns>リストビューグループ</returns>
	internal ListViewGroup AssignItemToGroup(string key, ListViewItem item) {
		// GROUP設定
		for (int i = 0; i < this.Groups.Count; i++) {
			// Matches on the Header text, not the key given to AddGroup. The first match wins;
			// null means the item keeps its current group.
			ListViewGroup group = this.Groups[i];
			if (group.Header == key) {
				item.Group = group;
				return group;
			}
		}
		return null;
	}

	/// <summary>
	/// リストビューの全てのアイテムを選択するメソッド
	/// </summary>
	internal void SelectAll() {
		for (int i = 0; i < this.Items.Count; i++) {
			this.Items[i].Selected = true;
		}
	}

	/// <summary>
	/// リストビューの全てのアイテムのチェック状態を設定するメソッド
	/// </summary>
	/// <param name="val">チェック状態</param>
	internal void SetAllChecked(bool val) {
		// Without check boxes the call does nothing.
		if (!this.CheckBoxes) {
			return;
		}
		for (int i = 0; i < this.Items.Count; i++) {
			this.Items[i].Checked = val;
		}
	}

	protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
		// Masking with KeyCode ignores modifiers, so Shift+Enter or Ctrl+Enter also confirm.
		// Returning true consumes the key, so the KeyDown handler's Return branch does not fire a
		// second time.
		if (this.activateOnEnter && ((keyData & Keys.KeyCode) == Keys.Return)) {
			OnConfirmed();
			OnMessageRaised(EmbeddedStrings.LookupString(-896221383));
			return true;
		}
		return base.ProcessCmdKey(ref msg, keyData);
	}

	/// <summary>
	/// ダブルクリックされたときに選択アイテムを通知するイベント
	/// </summary>
	private void DetailListView_MouseDoubleClick(object sender, MouseEventArgs e) {
		try {
			// With nothing selected nothing is raised. Otherwise activated is raised before
			// confirmed, and then the message.
			if (this.SelectedItems.Count == 0) {
				return;
			}
			OnActivated();
			OnConfirmed();
			OnMessageRaised(EmbeddedStrings.LookupString(-896221394));
		} catch (Exception ex) {
			AppUtilities.ShowError(this, ex);
		}
	}

	/// <summary>
	/// Enter・Delete・F2キーを押したときに選択アイテムを通知する
	/// </summary>
	/// <param name="sender">送信元</param>
	/// <param name="e">キーイベント引数</param>
	private void DetailListView_KeyDown(object sender, KeyEventArgs e) {
		try {
			// The wait cursor covers the synchronous callbacks and is restored in finally, even
			// when a handler throws.
			this.Cursor = Cursors.WaitCursor;	// カーソル変更
			// The three checks are independent, and each key matches at most one. When
			// activateOnEnter is set, ProcessCmdKey consumes Return before this handler sees it.
			if (e.KeyCode == Keys.Return) {
				OnConfirmed();
				OnMessageRaised(EmbeddedStrings.LookupString(-896221383));
			}
			if (e.KeyCode == Keys.Delete) {
				OnDeleting();
				OnMessageRaised(EmbeddedStrings.LookupString(-896221412));
			}
			if (e.KeyCode == Keys.F2) {
				OnRenaming();
				OnMessageRaised(EmbeddedStrings.LookupString(-896221200));
			}
		} catch (Exception ex) {
			AppUtilities.ShowError(this, ex);
		} finally {
			this.Cursor = Cursors.Default;		// カーソルを戻す
		}
	}

	/// <summary>
	/// ColumnHeaderをクリックしたときに列単位でソートする
	/// </summary>
	private void DetailListView_ColumnClick(object sender, ColumnClickEventArgs e) {
		//ヘッダーにアイコンをつけて、どっちのソート方法なのか一目で分かるようにする
		for (int idx = 0; idx < this.Columns.Count; idx++) {
			// Every header icon is reset to index 0 first, so afterwards at most one column shows
			// an arrow.
			this.Columns[idx].ImageIndex = SortIconNone;
		}

		//アイコンが有効なときだけソートする
		if (this.iconsEnabled) {
			//今回クリックした列が、これまでと同じだったら逆順にする
			if (e.Column == this.sorter.GetSortColumn()) {
				if (this.sorter.GetSortOrder() == SortOrder.Ascending) {
					this.sorter.SetSortOrder(SortOrder.Descending);
				} else {
					this.sorter.SetSortOrder(SortOrder.Ascending);
				}
			} else {		//新しい列をクリックした時は、昇順から始める
				this.sorter.SetSortColumn(e.Column);
				this.sorter.SetSortOrder(SortOrder.Ascending);
			}

			//列をクリックをした後、アイテムのソートを行う
			this.Sort();

			//ソートした列のヘッダーにアイコンをつける
			//アイコンの設定
			int icon = -1;
			// Maps the comparer's order to an image index; -1 remains only if the order is none of
			// the three listed values.
			switch (this.sorter.GetSortOrder()) {
			case SortOrder.Ascending:
				icon = SortIconAscending;
				break;
			case SortOrder.Descending:
				icon = SortIconDescending;
				break;
			case SortOrder.None:
				icon = SortIconNone;
				break;
			}
			this.Columns[e.Column].ImageIndex = icon;
		}
	}

	/// <summary>
	/// アイテムを選択してフォーカスを移し、表示位置までスクロールする
	/// </summary>
	/// <param name="item">対象のアイテム</param>
	private void SelectAndShowItem(ListViewItem item) {
		// Selecting alone does not move focus or scroll. Setting Focused and calling EnsureVisible
		// keep the keyboard cursor and the view on the new item.
		item.Selected = true;
		item.Focused = true;
		this.EnsureVisible(item.Index);		// リストビューのスクロール
	}

	/// <summary>
	/// 選択アイテムの活性化を通知するメソッド
	/// </summary>
	private void OnActivated() {
		if (this.activated != null) {
			// Raised even with no selection, in which case the args carry no item, so subscribers
			// must allow for that.
			ListItemEventArgs2 e = new ListItemEventArgs2();
			if (0 < this.SelectedItems.Count) {
				e.SetListItem(this.SelectedItems[0]);
			}
			this.activated(this, e);
		}
	}

	/// <summary>
	/// 選択アイテムの確定を通知するメソッド
	/// </summary>
	private void OnConfirmed() {
		if (this.confirmed != null) {
			ListItemEventArgs2 e = new ListItemEventArgs2();
			if (0 < this.SelectedItems.Count) {
				e.SetListItem(this.SelectedItems[0]);
			}
			this.confirmed(this, e);
		}
	}

	/// <summary>
	/// 選択アイテムの削除要求を通知するメソッド
	/// </summary>
	private void OnDeleting() {
		if (this.deleting != null) {
			// Unlike OnActivated and OnConfirmed, delete and rename requests are raised only while
			// an item is selected.
			ListItemEventArgs2 e = new ListItemEventArgs2();
			if (0 < this.SelectedItems.Count) {
				e.SetListItem(this.SelectedItems[0]);
				this.deleting(this, e);
			}
		}
	}

	/// <summary>
	/// 選択アイテムの名前変更要求を通知するメソッド
	/// </summary>
	private void OnRenaming() {
		if (this.renaming != null) {
			ListItemEventArgs2 e = new ListItemEventArgs2();
			if (0 < this.SelectedItems.Count) {
				e.SetListItem(this.SelectedItems[0]);
				this.renaming(this, e);
			}
		}
	}

	/// <summary>
	/// 通知
	/// </summary>
	/// <param name="file">通知する文字列</param>
	private void OnMessageRaised(string file) {
		if (this.messageRaised != null) {
			// Uses the other args type, carrying the selected item (if any) and the text passed
			// in.
			ListItemEventArgs e = new ListItemEventArgs();
			if (0 < this.SelectedItems.Count) {
				e.SetItem(this.SelectedItems[0]);
			}
			e.SetText(file);
			this.messageRaised(this, e);
		}
	}

	/// <summary>
	/// 後片付け
	/// </summary>
	protected override void Dispose(bool disposing) {
		// components owns imageList, so disposing it releases the header images.
		if (disposing && components != null) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	#region Code generated by the Windows Forms Designer

	/// <summary>
	/// Designer support - Do not modify
	/// the content of this method with the code editor.
	/// </summary>
	private void InitializeComponent() {
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources
				= new System.ComponentModel.ComponentResourceManager(typeof(DetailListView));
		this.imageList = new System.Windows.Forms.ImageList(this.components);
		this.SuspendLayout();
		this.imageList.ImageStream
				= ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(EmbeddedStrings.LookupString(-896206164))));
		this.imageList.TransparentColor = System.Drawing.Color.Transparent;
		this.imageList.Images.SetKeyName(0, EmbeddedStrings.LookupString(-896221211));
		this.imageList.Images.SetKeyName(1, EmbeddedStrings.LookupString(-896221231));
		this.imageList.Images.SetKeyName(2, EmbeddedStrings.LookupString(-896221247));
		this.ResumeLayout(false);

	}

	#endregion
}
