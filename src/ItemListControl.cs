/*
 * Shows the rows of a DataTable as a single-column list, one item per row, and lets the user add,
 * edit, delete, move and sort them from either the toolbar or the context menu. Each ListViewItem
 * keeps its DataRow in Tag, so every command changes the item and its row together. The order
 * column is rewritten from list positions on each load, move and sort, so it always matches the
 * display order after those steps. Data is shown when SetDataSource is called and again on Load. A
 * delete raises the handler registered through AddSelectedHandler with the removed row's ID.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Threading;
using System.Resources;

public sealed partial class ItemListControl : UserControl
{
	/// <summary>
	/// Sets the painting styles, builds the designer controls, then wires each toolbar button and
	/// its context menu twin to the same handler, so both paths run one method; finally clears the
	/// reordering flag, sets the header caption, shows the first separator and hides the right one.
	/// </summary>
	public ItemListControl()
	{
		SetStyle(ControlStyles.SupportsTransparentBackColor, true);
		SetStyle(ControlStyles.UserPaint, true);
		SetStyle(ControlStyles.ResizeRedraw, true);
		SetStyle(ControlStyles.DoubleBuffer, true);
		SetStyle(ControlStyles.AllPaintingInWmPaint, true);

		//* ResizeRedraw 	指定した場合クライアント領域のサイズが変更時に再描画される。
		//* UserPaint 	指定した場合、オペレーティングシステムではなく、ユーザーコードでコントロールをペイントする。
		//* TransparentBackColor 	指定した場合、グレーの背景色だったりするときは
		//				コントロールは半透明の上、描画がゴミのように残ってしまうことがあるので透明にする。
		//* Optimized Double Buffering 	指定した場合、コントロールは二重バッファリングを使用して自分で描画する。
		//* AllPaintingInWmPaint 	指定した場合、背景描画と非クライアント領域の描画の捕捉をする必要がない。

		InitializeComponent();


		// Refreshes the enabled state just before the menu appears, so it matches the selection at
		// that moment.
		this.contextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.OnContextMenuOpening);

		//初期設定
		this.itemListView.Dock = DockStyle.Fill;
		// Overrides the designer's Nonclickable header; OnSelectedIndexChanged checks for this
		// None style before resizing columns.
		this.itemListView.HeaderStyle = ColumnHeaderStyle.None;
		this.itemListView.FullRowSelect = true;
		this.itemListView.ContextMenuStrip = this.contextMenu;

		this.itemListView.AllowDrop = true;
		// The list view's own activate and delete events lead into the same edit and delete paths
		// as the menu commands.
		this.itemListView.AddItemActivatedHandler(new HyperlinkEventHandler(this.OnItemActivated));
		this.itemListView.AddItemDeletedHandler(new ElementEventHandler(this.OnItemDeleted));
		this.itemListView.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChanged);

		this.addMenuItem.Click += new EventHandler(this.OnAddClick);
		this.editMenuItem.Click += new EventHandler(this.OnEditClick);
		this.deleteMenuItem.Click += new EventHandler(this.OnDeleteClick);
		this.moveUpMenuItem.Click += new EventHandler(this.OnMoveUpClick);
		this.moveDownMenuItem.Click += new EventHandler(this.OnMoveDownClick);

		this.sortAscendingMenuItem.Click += new EventHandler(this.OnSortAscendingClick);
		this.sortDescendingMenuItem.Click += new EventHandler(this.OnSortDescendingClick);

		this.addButton.Click += new EventHandler(this.OnAddClick);
		this.editButton.Click += new EventHandler(this.OnEditClick);
		this.deleteButton.Click += new EventHandler(this.OnDeleteClick);
		this.moveUpButton.Click += new EventHandler(this.OnMoveUpClick);
		this.moveDownButton.Click += new EventHandler(this.OnMoveDownClick);

		this.sortAscendingToolItem.Click += new EventHandler(this.OnSortAscendingClick);
		this.sortDescendingToolItem.Click += new EventHandler(this.OnSortDescendingClick);


		// Images and data are applied in OnControlLoad, which returns at once in design mode.
		this.Load += new EventHandler(this.OnControlLoad);

		//状態フラグの初期化
		this.reordering = false;

		this.title = "ノート群";
		this.sectionHeader.Caption(this.title);

		this.SetMoveButtonsVisible(true);

		this.SetRightSeparatorVisible(false);

	}

	/// <summary>
	/// Column names used for every row access, looked up once when the class is initialized; the
	/// four hold the name, order, ID and image group index columns.
	/// </summary>
	private static readonly string IDCName = EmbeddedStrings.LookupString(-896206348);
	private static readonly string IDCOrder = EmbeddedStrings.LookupString(-896206356);
	private static readonly string IDCID = EmbeddedStrings.LookupString(-896206526);
	private static readonly string IDCImageListGroupIndex = EmbeddedStrings.LookupString(-896213989);

	private System.ComponentModel.IContainer components;
	private ToolStrip toolStrip;
	private ToolStripButton addButton;
	private ToolStripButton deleteButton;
	private ToolStripSeparator toolSeparator1;
	private ToolStripButton moveUpButton;
	private ToolStripButton moveDownButton;
	private ToolStripSeparator toolSeparator2;
	private ToolStripDropDownButton sortDropDownButton;
	private ToolStripMenuItem sortAscendingToolItem;
	private ToolStripMenuItem sortDescendingToolItem;
	private ContextMenuStrip contextMenu;
	private ToolStripMenuItem addMenuItem;
	private ToolStripMenuItem deleteMenuItem;
	private ToolStripSeparator menuSeparator1;
	private ToolStripMenuItem moveUpMenuItem;
	private ToolStripMenuItem moveDownMenuItem;
	private ToolStripSeparator menuSeparator2;
	private ToolStripMenuItem sortMenuItem;
	private ToolStripMenuItem sortAscendingMenuItem;
	private ToolStripMenuItem sortDescendingMenuItem;
	private ImageList imageList;
	private DataListView itemListView;
	private ColumnHeader nameColumnHeader;
	private ToolStripButton editButton;
	private ToolStripMenuItem editMenuItem;
	private ToolStripSeparator firstSeparator;
	private ToolStripSeparator rightSeparator;
	private SectionHeader sectionHeader;
	/// <summary>
	/// Replaces the list view's small image list at the end of OnControlLoad.
	/// </summary>
	private ImageList iconImages;


	/// <summary>
	/// 項目削除時に呼ばれるハンドラです。
	/// </summary>
	private ArchiveEventHandler selectedHandler;

	/// <summary>
	/// 項目削除時に呼ばれるハンドラを登録します。
	/// </summary>
	internal void AddSelectedHandler(ArchiveEventHandler value)
	{
		// Lock-free add: combines the value it last read with the new handler and stores the
		// result only if the field still holds that value; otherwise CompareExchange returns the
		// newer delegate and the loop retries with it.
		ArchiveEventHandler handler;
		ArchiveEventHandler handler2 = this.selectedHandler;
		do
		{
			handler = handler2;
			ArchiveEventHandler handler3 = (ArchiveEventHandler)Delegate.Combine(handler, value);
			handler2 = System.Threading.Interlocked.CompareExchange<ArchiveEventHandler>(ref this.selectedHandler, handler3, handler);
		}
		while (handler2 != handler);
	}

	/// <summary>
	/// 項目削除時に呼ばれるハンドラを解除します。
	/// </summary>
	internal void RemoveSelectedHandler(ArchiveEventHandler value)
	{
		// Same retry loop using Delegate.Remove; removing a handler that was never added leaves
		// the combined delegate as it was.
		ArchiveEventHandler handler;
		ArchiveEventHandler handler2 = this.selectedHandler;
		do
		{
			handler = handler2;
			ArchiveEventHandler handler3 = (ArchiveEventHandler)Delegate.Remove(handler, value);
			handler2 = System.Threading.Interlocked.CompareExchange<ArchiveEventHandler>(ref this.selectedHandler, handler3, handler);
		}
		while (handler2 != handler);
	}


	/// <summary>
	/// The table whose rows back the list items; LoadItems leaves the list empty while this is
	/// null.
	/// </summary>
	private DataTable dataSource;
	/// <summary>
	/// データテーブルを返します。
	/// </summary>
	internal DataTable GetDataSource()
	{
		return this.dataSource;
	}

	/// <summary>
	/// データテーブルを設定し、再表示します。
	/// </summary>
	internal void SetDataSource(DataTable value)
	{
		// The reload clears the list, so the following UpdateMenuState finds no selection and
		// disables the selection commands.
		this.dataSource = value;
		this.ReloadItems();
		this.UpdateMenuState();
	}


	/// <summary>
	/// ノート群を表現しているリストビューコントロールへの参照を返します。
	/// </summary>
	internal DataListView GetItemList()
	{
		return this.itemListView;
	}


	/// <summary>
	/// ツールストリップを返します。
	/// </summary>
	internal ToolStrip GetToolBar()
	{
		return this.toolStrip;
	}


	/// <summary>
	/// イメージリストを返します。
	/// </summary>
	internal ImageList GetImageList()
	{
		return this.imageList;
	}

	/// <summary>
	/// イメージリストを設定します。
	/// </summary>
	internal void SetImageList(ImageList value)
	{
		// Only the field changes; the list is read by ApplyImages, which runs in OnControlLoad.
		this.imageList = value;
	}


	/// <summary>
	/// True only while MoveSelectedUp or MoveSelectedDown runs; both reset it in finally, even when
	/// the move throws.
	/// </summary>
	private bool reordering;
	/// <summary>
	/// 現在、並べ替え中ならばtrueを返します。
	/// </summary>
	internal bool IsReorderingActive()
	{
		return this.reordering;
	}


	private string title;
	/// <summary>
	/// ラベルを取得します。
	/// </summary>
	public string GetTitle()
	{
		// Reads back from the header, so a caption set directly on sectionHeader is what gets
		// returned.
		this.title = this.sectionHeader.Caption();
		return this.title;
	}

	/// <summary>
	/// ラベルを設定します。
	/// </summary>
	public void SetTitle(string value)
	{
		this.title = value;
		this.sectionHeader.Caption(this.title);
	}

	/// <summary>
	/// These accessors change only firstSeparator's Visible property; the move buttons are not
	/// touched.
	/// </summary>
	private bool firstSeparatorVisible = false;
	/// <summary>
	/// 最初の区切りバーの表示/非表示を返します。
	/// <para>trueは表示、falseは非表示を指します。</para>
	/// </summary>
	internal bool GetMoveButtonsVisible()
	{
		return this.firstSeparatorVisible;
	}

	/// <summary>
	/// 最初の区切りバーの表示/非表示を切り替えます。
	/// <para>trueは表示、falseは非表示を指します。</para>
	/// </summary>
	internal void SetMoveButtonsVisible(bool value)
	{
		this.firstSeparatorVisible = value;
		this.firstSeparator.Visible = this.firstSeparatorVisible;
	}

	private bool rightSeparatorVisible = false;
	/// <summary>
	/// 末尾の区切りバーの表示/非表示を返します。
	/// <para>trueは表示、falseは非表示を指します。</para>
	/// </summary>
	internal bool GetRightSeparatorVisible()
	{
		return this.rightSeparatorVisible;
	}

	/// <summary>
	/// 末尾の区切りバーの表示/非表示を切り替えます。
	/// <para>trueは表示、falseは非表示を指します。</para>
	/// </summary>
	internal void SetRightSeparatorVisible(bool value)
	{
		this.rightSeparatorVisible = value;
		this.rightSeparator.Visible = this.rightSeparatorVisible;
	}


	private string filterColumn;
	/// <summary>
	/// 最後に指定した値を返します。
	/// </summary>
	internal string GetFilterColumn()
	{
		return this.filterColumn;
	}

	/// <summary>
	/// IDが指定した値と一致する項目を選択します。
	/// </summary>
	internal void SetFilterColumn(string value)
	{
		this.filterColumn = value;
		// Selects the item whose ID column equals value; GetFilterColumn returns value as it was
		// given.
		this.itemListView.SelectItemByValue(IDCID, this.filterColumn);
	}


	/// <summary>
	/// The order matters: images come first so items get an image list, then rows are loaded and
	/// menus updated, and last the small image list is swapped for the IconSetComponent set, which
	/// item ImageIndex values then refer to.
	/// </summary>
	private void OnControlLoad(object sender, EventArgs e)
	{
		if (this.DesignMode) { return;}

		this.ApplyImages();
		this.ReloadItems();
		this.UpdateMenuState();

		IconSetComponent provider = new IconSetComponent();
		this.iconImages = provider.SenaryImages;
		this.itemListView.SmallImageList = this.iconImages;
	}

	/// <summary>
	/// Gives each menu item and its toolbar twin the same image by key; a key the list does not
	/// hold gives null, leaving that item without an image.
	/// </summary>
	private void ApplyImages()
	{
		this.itemListView.SmallImageList = this.imageList;

		this.addMenuItem.Image = this.imageList.Images["newNote"];
		this.editMenuItem.Image = this.imageList.Images["addNote"];
		this.deleteMenuItem.Image = this.imageList.Images["renameNote"];

		this.moveUpMenuItem.Image = this.imageList.Images["delNote"];
		this.moveDownMenuItem.Image = this.imageList.Images["delNotes"];

		this.sortMenuItem.Image = this.imageList.Images["sort"];
		this.sortAscendingMenuItem.Image = this.imageList.Images["sortAsc"];
		this.sortDescendingMenuItem.Image = this.imageList.Images["sortDesc"];

		this.addButton.Image = this.imageList.Images["newNote"];
		this.editButton.Image = this.imageList.Images["addNote"];
		this.deleteButton.Image = this.imageList.Images["renameNote"];

		this.moveUpButton.Image = this.imageList.Images["delNote"];
		this.moveDownButton.Image = this.imageList.Images["delNotes"];

		this.sortDropDownButton.Image = this.imageList.Images["sort"];
		this.sortAscendingToolItem.Image = this.imageList.Images["sortAsc"];
		this.sortDescendingToolItem.Image = this.imageList.Images["sortDesc"];
	}

	/// <summary>
	/// The default display order is the order column, ascending.
	/// </summary>
	private void ReloadItems()
	{
		this.LoadItems(IDCOrder);
	}


	/// <summary>
	/// Rebuilds the list from dataSource using sort as a DataTable.Select sort expression, then
	/// renumbers the order column from 0 by position. Rows with orders 5, 2 and 9 loaded by order
	/// end up with 1, 0 and 2. EndUpdate in finally pairs with BeginUpdate even on the null early
	/// return.
	/// </summary>
	private void LoadItems(string sort)
	{
		try
		{
			this.itemListView.BeginUpdate();
			this.ClearItems();
			if (this.dataSource == null) { return; }
			
			IconSetComponent provider = new IconSetComponent();

			DataRow[] rows = this.dataSource.Select(string.Empty, sort);

			int order = 0;
			for (int i = 0; i < rows.Length; i++)
			{
				DataRow row = rows[i];

				string name = row[IDCName].ToString();
				int num = 0;
				string strNum = row[IDCImageListGroupIndex].ToString();
				// An empty cell gives an empty string and a non-numeric value fails to parse;
				// either way num stays 0 and the item takes image 0.
				int.TryParse(strNum, out num);

				ListViewItem item = this.itemListView.Items.Add(name);
				item.Tag = row;
				SetItemImage(item, num);

				// Each loaded row is rewritten, so a reload alone changes the table's order
				// values.
				row[IDCOrder] = order;
				order++;
			}

			this.itemListView.ResizeColumns();
		}
		finally
		{
			this.itemListView.EndUpdate();
		}
	}

	/// <summary>
	/// AddItemNamed uses this to give its new items image 0.
	/// </summary>
	private void SetItemImage(ListViewItem item)
	{
		SetItemImage(item, 0);
	}

	private void SetItemImage(ListViewItem item, int imageIndex)
	{
		item.ImageIndex = imageIndex;
	}


	/// <summary>
	/// Writes each item's current list index into its row, so after a move or sort the first item
	/// holds 0, the next 1, and so on.
	/// </summary>
	private void SaveOrder()
	{
		foreach (ListViewItem item in this.itemListView.Items)
		{
			int order = item.Index;
			DataRow row = (DataRow)item.Tag;
			row[IDCOrder] = order;
		}
	}


	/// <summary>
	/// Removes list items only; the rows in dataSource stay as they are.
	/// </summary>
	internal void ClearItems()
	{
		this.itemListView.Items.Clear();
		for (int lp = 0; lp < this.itemListView.Items.Count; lp++)
		{
			this.itemListView.SelectedItems[lp].Selected = false;
			this.itemListView.SelectedItems[lp].Focused = false;
		}
	}

	/// <summary>
	/// Adds a row with the next ID from AppUtilities.GetNextValue, the given name and an order one
	/// past the largest, appends its item at the end, then selects and focuses it. The image group
	/// index column is not set, and the item shows image 0.
	/// </summary>
	internal ListViewItem AddItemNamed(string name)
	{
		try
		{
			this.itemListView.BeginUpdate();
			string parentID = AppUtilities.GetNextValue(this.dataSource, IDCID);

			// The " desc" suffix makes Select return the largest order first.
			string order = " desc";
			DataRow[] rows = this.dataSource.Select(string.Empty, IDCOrder + order);

			int newOrder = 0;
			//元テーブルが空だった時はorderは0のまま
			if (0 < rows.Length)
			{
				// After the descending sort, rows[0] holds the largest order value, and the new
				// row gets that value plus one. With orders 0, 1 and 2 the new row gets 3. With an
				// empty table it gets 1.
				string value = rows[0][IDCOrder].ToString();
				int.TryParse(value, out newOrder);
				//0 == order1 + 1で計1になる
			}
			newOrder++;

			DataRow row = this.dataSource.NewRow();
			row[IDCID] = parentID;
			row[IDCName] = name;
			row[IDCOrder] = newOrder;

			this.dataSource.Rows.Add(row);

			ListViewItem item = this.itemListView.Items.Add(name);
			item.Tag = row;
			SetItemImage(item);

			this.itemListView.ResizeColumns();
			item.Selected = true;
			item.Focused = true;
			return item;
		}
		finally
		{
			this.itemListView.EndUpdate();
		}
	}

	/// <summary>
	/// Builds the row like AddItemNamed, but takes the name and image index from a SelectionForm
	/// dialog. Cancel returns null with nothing added; any other result goes on to add the row.
	/// </summary>
	internal ListViewItem PromptAddItem()
	{
		try
		{
			this.itemListView.BeginUpdate(); 
			SelectionForm dialog = new SelectionForm();
			dialog.Text = EmbeddedStrings.LookupString(-896253115);


			if (DialogResult.Cancel == dialog.ShowDialog(this))
			{
				return null;
			}

			string name = dialog.GetText();
			int num = dialog.GetSelectedIndex();
			string parentID = AppUtilities.GetNextValue(this.dataSource, IDCID);

			string order = " desc";
			DataRow[] rows = this.dataSource.Select(string.Empty, IDCOrder + order);

			int newOrder = 0;
			//元テーブルが空だった時はorderは0のまま
			if (0 < rows.Length)
			{
				string value = rows[0][IDCOrder].ToString();
				// If the top row's order is not numeric, newOrder stays 0 and the new row gets 1.
				int.TryParse(value, out newOrder);
				//0 == order1 + 1で計1になる
			}
			newOrder++;

			DataRow row = this.dataSource.NewRow();
			row[IDCID] = parentID;
			row[IDCName] = name;
			row[IDCOrder] = newOrder;
			row[IDCImageListGroupIndex] = num;

			this.dataSource.Rows.Add(row);

			ListViewItem item = this.itemListView.AddItem(true, new string[] { name });
			item.ImageIndex = num;
			item.Tag = row;
			this.itemListView.ResizeColumns();
			item.Selected = true;
			item.Focused = true;
			return item;
		}
		finally
		{
			this.itemListView.EndUpdate();
		}
	}


	/// <summary>
	/// Returns false when nothing is selected or the dialog is cancelled; otherwise writes the new
	/// name and image index to both the item and its row and returns true. MultiSelect is false, so
	/// index 0 is the only selected item.
	/// </summary>
	internal bool EditSelectedItem()
	{
		try
		{
			if (this.itemListView.SelectedItems.Count == 0) { return false; }
			this.itemListView.BeginUpdate();
			ListViewItem item = this.itemListView.SelectedItems[0];

			DataRow row = (DataRow)item.Tag;

			string oldName = row[IDCName].ToString();
			int num = 0;
			string value = row[IDCImageListGroupIndex].ToString();
			int.TryParse(value, out num);

			SelectionForm dialog = new SelectionForm();
			dialog.Text = EmbeddedStrings.LookupString(-896253070);
			dialog.SetText(oldName);
			dialog.SetSelectedIndex(num);

			if (DialogResult.Cancel == dialog.ShowDialog(this))
			{
				return false;
			}
			string newName = dialog.GetText();
			num = dialog.GetSelectedIndex();
			item.Text = newName;
			item.ImageIndex = num;
			row[IDCName] = newName;
			row[IDCImageListGroupIndex] = num;

			this.itemListView.ResizeColumns();

			return true;
		}
		finally
		{
			this.itemListView.EndUpdate();
		}
	}


	/// <summary>
	/// Captures the row's ID before RemoveItem and raises the handler only when RemoveItem returns
	/// true, passing that ID in a TextHolder. Nothing happens with no selection.
	/// </summary>
	internal void DeleteSelected()
	{
		if (this.itemListView.SelectedItems.Count == 0) { return; }

		ListViewItem item = this.itemListView.SelectedItems[0];
		string name = item.Text;
		DataRow row = (DataRow)item.Tag;
		string id = row[IDCID].ToString();

		if (false == this.itemListView.RemoveItem(item, true)) { return; }
		this.itemListView.ResizeColumns();

		if (this.selectedHandler != null)
		{
			TextHolder e = new TextHolder();
			e.SetValue(id);
			selectedHandler(this, e);
		}

	}


	/// <summary>
	/// SaveOrder then rewrites the order column from the new positions; whichever items end up at
	/// indexes 1 and 2 get orders 1 and 2.
	/// </summary>
	internal void MoveSelectedUp()
	{
		try
		{
			this.reordering = true;

			this.itemListView.MoveSelectedUp();

			this.SaveOrder();
		}
		finally
		{

			this.reordering = false;
		}
	}


	/// <summary>
	/// Mirrors MoveSelectedUp for the downward direction, including the reset of reordering in
	/// finally.
	/// </summary>
	internal void MoveSelectedDown()
	{

		try
		{
			this.reordering = true;

			this.itemListView.MoveSelectedDown();

			this.SaveOrder();
		}
		finally
		{

			this.reordering = false;
		}
	}

	/// <summary>
	/// 名前順の再表示を呼び出し元から呼び出し可能な形にした関数
	/// </summary>
	internal void FilterItems(bool descending)
	{
		// The selected row's ID is kept because LoadItems clears the list; afterwards the item
		// with the same ID is found, selected and scrolled into view.
		ListViewItem item = null;
		string id = string.Empty;
		if (0 < this.itemListView.SelectedItems.Count)
		{
			item = this.itemListView.SelectedItems[0];
			DataRow selectedRow = (DataRow)item.Tag;
			id = selectedRow[IDCID].ToString();
		}

		// Sorts by the name column, with " desc" added for descending.
		string sort = IDCName;
		if (descending)
		{
			sort += " desc";
		}
		LoadItems(sort);
		this.SaveOrder();

		this.UpdateMenuState();

		if (item != null)
		{
			for (int i = 0; i < this.itemListView.Items.Count; i++)
			{
				ListViewItem findedItem = this.itemListView.Items[i];
				DataRow row = (DataRow)findedItem.Tag;

				string findedID = row[IDCID].ToString();
				// IDs are compared as strings, so the match is by text, not by number.
				if (findedID != id) { continue; }

				findedItem.Selected = true;
				findedItem.Focused = true;
				findedItem.EnsureVisible();
				break;
			}
		}
	}

	/// <summary>
	/// コンテキストメニューを開く前にメニューの有効/無効を更新します。
	/// </summary>
	private void OnContextMenuOpening(object sender, System.ComponentModel.CancelEventArgs e)
	{
		// Never cancels the opening; any exception is shown with AppUtilities.ShowError and the
		// cursor is restored in finally.
		try
		{
			this.Cursor = Cursors.WaitCursor;
			UpdateMenuState();
		}
		catch (Exception exp)
		{
			AppUtilities.ShowError(this, exp);
		}
		finally
		{
			this.Cursor = Cursors.Default;
		}
	}

	/// <summary>
	/// Each click handler follows one pattern: wait cursor, run the command, show any exception
	/// through AppUtilities.ShowError, restore the default cursor, so errors do not escape into the
	/// event loop.
	/// </summary>
	private void OnAddClick(object sender, EventArgs e)
	{
		try
		{
			this.Cursor = Cursors.WaitCursor;
			// The returned item is ignored; a cancelled dialog just leaves the list unchanged.
			PromptAddItem();
		}
		catch (Exception exp)
		{
			AppUtilities.ShowError(this, exp);
		}
		finally
		{
			this.Cursor = Cursors.Default;
		}
	}

	private void OnEditClick(object sender, EventArgs e)
	{
		try
		{
			this.Cursor = Cursors.WaitCursor;
			EditSelectedItem();
		}
		catch (Exception exp)
		{
			AppUtilities.ShowError(this, exp);
		}
		finally
		{
			this.Cursor = Cursors.Default;
		}
	}

	private void OnDeleteClick(object sender, EventArgs e)
	{
		try
		{
			this.Cursor = Cursors.WaitCursor;
			DeleteSelected();
		}
		catch (Exception exp)
		{
			AppUtilities.ShowError(this, exp);
		}
		finally
		{
			this.Cursor = Cursors.Default;
		}
	}

	private void OnMoveUpClick(object sender, EventArgs e)
	{
		try
		{
			this.Cursor = Cursors.WaitCursor;
			MoveSelectedUp();
		}
		catch (Exception exp)
		{
			AppUtilities.ShowError(this, exp);
		}
		finally
		{
			this.Cursor = Cursors.Default;
		}
	}

	private void OnMoveDownClick(object sender, EventArgs e)
	{
		try
		{
			this.Cursor = Cursors.WaitCursor;
			MoveSelectedDown();
		}
		catch (Exception exp)
		{
			AppUtilities.ShowError(this, exp);
		}
		finally
		{
			this.Cursor = Cursors.Default;
		}
	}

	private void OnSortAscendingClick(object sender, EventArgs e)
	{
		try
		{
			this.Cursor = Cursors.WaitCursor;
			FilterItems(false);
		}
		catch (Exception exp)
		{
			AppUtilities.ShowError(this, exp);
		}
		finally
		{
			this.Cursor = Cursors.Default;
		}
	}

	private void OnSortDescendingClick(object sender, EventArgs e)
	{
		try
		{
			this.Cursor = Cursors.WaitCursor;
			FilterItems(true);
		}
		catch (Exception exp)
		{
			AppUtilities.ShowError(this, exp);
		}
		finally
		{
			this.Cursor = Cursors.Default;
		}
	}

	/// <summary>
	/// Activating an item opens the same edit dialog as the edit command.
	/// </summary>
	private void OnItemActivated(object sender, ListItemEventArgs3 e)
	{
		try
		{
			this.Cursor = Cursors.WaitCursor;
			EditSelectedItem();
		}
		catch (Exception exp)
		{
			AppUtilities.ShowError(this, exp);
		}
		finally
		{
			this.Cursor = Cursors.Default;
		}
	}

	/// <summary>
	/// Acts on the current selection through DeleteSelected, not on the item carried in e.
	/// </summary>
	private void OnItemDeleted(object sender, ListViewItemArgs e)
	{
		try
		{
			this.Cursor = Cursors.WaitCursor;
			DeleteSelected();
		}
		catch (Exception exp)
		{
			AppUtilities.ShowError(this, exp);
		}
		finally
		{
			this.Cursor = Cursors.Default;
		}
	}

	private void OnAfterLabelEdit(object sender, LabelEditEventArgs e)
	{
		try
		{
			this.Cursor = Cursors.WaitCursor;
			// A null Label means the label edit was cancelled, so the row is left unchanged.
			if (e.Label == null) { return; }

			string newName = e.Label;

			ListViewItem item = this.itemListView.Items[e.Item];
			DataRow row = (DataRow)item.Tag;
			row[IDCName] = newName;
			// DoEvents runs pending messages before the columns are resized for the new text.
			Application.DoEvents();

			this.itemListView.ResizeColumns();
		}
		catch (Exception exp)
		{
			AppUtilities.ShowError(this, exp);
		}
		finally
		{
			this.Cursor = Cursors.Default;
		}
	}

	private void OnSelectedIndexChanged(object sender, EventArgs e)
	{
		try
		{
			this.Cursor = Cursors.WaitCursor;
			UpdateMenuState();
			// Columns are resized only while headers are hidden, the style the constructor sets.
			if (this.itemListView.HeaderStyle == ColumnHeaderStyle.None) {
				this.itemListView.ResizeColumns();
			}
		}
		catch (Exception exp)
		{
			AppUtilities.ShowError(this, exp);
		}
		finally
		{
			this.Cursor = Cursors.Default;
		}
	}

	/// <summary>
	/// 選択状態に応じてメニューとボタンの有効/無効を切り替えます。
	/// </summary>
	private void UpdateMenuState()
	{
		// The eight edit, delete and move controls follow the selection together; add and sort
		// items are never disabled here, so they stay usable on an empty list.
		if (this.itemListView.SelectedItems.Count == 0)
		{
			this.editMenuItem.Enabled = false;
			this.deleteMenuItem.Enabled = false;
			this.moveUpMenuItem.Enabled = false;
			this.moveDownMenuItem.Enabled = false;
			this.editButton.Enabled = false;
			this.deleteButton.Enabled = false;
			this.moveUpButton.Enabled = false;
			this.moveDownButton.Enabled = false;
			return;
		}
		this.editMenuItem.Enabled = true;
		this.deleteMenuItem.Enabled = true;
		this.moveUpMenuItem.Enabled = true;
		this.moveDownMenuItem.Enabled = true;
		this.editButton.Enabled = true;
		this.deleteButton.Enabled = true;
		this.moveUpButton.Enabled = true;
		this.moveDownButton.Enabled = true;
	}

	/// <summary>
	/// ノート群を全て消します。
	/// </summary>
	internal void ClearAll()
	{
		// Clears only the list; the rows remain in dataSource and return on the next ReloadItems,
		// and with no selection the menu update disables the selection commands.
		this.itemListView.Items.Clear();
		UpdateMenuState();
	}

}
