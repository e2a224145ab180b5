/*
 * Shows one day's rows from a shared DataTable in a list view and lets the user add, edit, delete,
 * reorder, sort by title and open them from a tool strip, a context menu and list view events. The
 * visible rows are those whose year, month and day columns match currentDate. Each list item's Tag
 * holds its DataRow, so every edit writes straight back into the table, and the order column is
 * rewritten from list positions after each load, move and sort. SetDataTable and SetCalendar
 * supply the data and the calendar. SetCurrentDate or the Load event fills the list. Removals and
 * selection changes reach subscribers through two delegate fields that are updated with
 * compare-exchange loops.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

public sealed partial class DatedItemBrowser : System.Windows.Forms.UserControl
{
	/// <summary>
	/// Source of the menu and tool strip images, which ApplyMenuImages looks up by key.
	/// </summary>
	private System.Windows.Forms.ImageList iconImageList;
	/// <summary>
	/// Small image list of the list view. It is emptied and refilled on every load, and icons
	/// extracted for files and folders are appended to it.
	/// </summary>
	private System.Windows.Forms.ImageList itemImageList;
	private System.Windows.Forms.ToolStrip toolStrip;
	private System.Windows.Forms.ToolStripSeparator leadingSeparator;
	private System.Windows.Forms.ToolStripButton newItemButton;
	private System.Windows.Forms.ToolStripButton renameItemButton;
	private System.Windows.Forms.ToolStripButton deleteItemButton;
	private System.Windows.Forms.ToolStripSeparator middleSeparator;
	private System.Windows.Forms.ToolStripSeparator rightSeparator;
	private System.Windows.Forms.ContextMenuStrip itemContextMenu;
	private System.Windows.Forms.ToolStripMenuItem newItemMenuItem;
	private System.Windows.Forms.ToolStripMenuItem renameItemMenuItem;
	private System.Windows.Forms.ToolStripMenuItem deleteItemMenuItem;
	private System.Windows.Forms.ToolStripSeparator menuSeparator;
	private DataListView itemListView;
	private System.Windows.Forms.ColumnHeader titleColumnHeader;
	private System.Windows.Forms.ColumnHeader pathColumnHeader;
	private System.Windows.Forms.ToolStripButton openItemButton;
	private System.Windows.Forms.ToolStripMenuItem openItemMenuItem;

	/// <summary>
	/// Names of the DataTable columns this control reads and writes. The table must contain all of
	/// them, and year, month and day tie each row to one date.
	/// </summary>
	internal static readonly string yearColumn = EmbeddedStrings.LookupString(-896206520);
	internal static readonly string monthColumn = EmbeddedStrings.LookupString(-896206539);
	internal static readonly string dayColumn = EmbeddedStrings.LookupString(-896206559);
	internal static readonly string sourceColumn = EmbeddedStrings.LookupString(-896206395);
	internal static readonly string pathColumn = EmbeddedStrings.LookupString(-896206526);
	internal static readonly string titleColumn = EmbeddedStrings.LookupString(-896206348);
	internal static readonly string orderColumn = EmbeddedStrings.LookupString(-896206356);
	internal static readonly string kindColumn = EmbeddedStrings.LookupString(-896236980);

	/// <summary>
	/// Fixed positions in itemImageList that GetImageIndex returns for each item kind when no icon
	/// is extracted.
	/// </summary>
	private static readonly int fileImageIndex = 1;
	private static readonly int folderImageIndex = 2;
	private static readonly int urlImageIndex = 3;
	private static readonly int mailImageIndex = 4;
	private static readonly int unknownImageIndex = 5;
	/// <summary>
	/// Subscribers told the path of an item after it is removed.
	/// </summary>
	private ArchiveEventHandler itemRemoved;
	/// <summary>
	/// Subscribers told whether an item is selected, and which one, after each selection change.
	/// </summary>
	private FileEventHandler selectionChanged;
	/// <summary>
	/// Null until SetDataTable is called; while null, LoadItems leaves the list empty.
	/// </summary>
	private DataTable dataTable = null;
	private DateTime currentDate;
	/// <summary>
	/// Told about the date of each item AddNewItem creates, so it must be set before a new item is
	/// added.
	/// </summary>
	private CalendarControl calendar;

	public DatedItemBrowser()
	{
		SetStyle(ControlStyles.SupportsTransparentBackColor, true);
		SetStyle(ControlStyles.UserPaint, true);
		SetStyle(ControlStyles.ResizeRedraw, true);
		SetStyle(ControlStyles.DoubleBuffer, true);
		SetStyle(ControlStyles.AllPaintingInWmPaint, true);
		InitializeComponent();
		// The enabled states are refreshed each time the menu opens, so the menu always matches
		// the current selection.
		itemContextMenu.Opening += new System.ComponentModel.CancelEventHandler(ItemContextMenu_Opening);
		itemListView.ContextMenuStrip = itemContextMenu;
		itemListView.Dock = System.Windows.Forms.DockStyle.Fill;
		itemListView.SmallImageList = itemImageList;
		itemListView.FullRowSelect = true;
		itemListView.ContextMenuStrip = itemContextMenu;
		itemListView.AllowDrop = true;
		// Activating an item opens it, the same as the Open command.
		itemListView.AddItemActivatedHandler(new HyperlinkEventHandler(ItemListView_ItemActivated));
		// A delete request from the list view goes through DeleteSelectedItem, so it acts on the
		// current selection.
		itemListView.AddItemDeletedHandler(new ElementEventHandler(ItemListView_ItemDeleteRequested));
		itemListView.SelectedIndexChanged += new System.EventHandler(ItemListView_SelectedIndexChanged);
		// The menu item and the button for each command share one handler, so both paths behave
		// the same.
		newItemMenuItem.Click += new System.EventHandler(NewItem_Click);
		renameItemMenuItem.Click += new System.EventHandler(RenameItem_Click);
		deleteItemMenuItem.Click += new System.EventHandler(DeleteItem_Click);
		openItemMenuItem.Click += new System.EventHandler(OpenItem_Click);
		newItemButton.Click += new System.EventHandler(NewItem_Click);
		renameItemButton.Click += new System.EventHandler(RenameItem_Click);
		deleteItemButton.Click += new System.EventHandler(DeleteItem_Click);
		openItemButton.Click += new System.EventHandler(OpenItem_Click);
		this.Load += new System.EventHandler(DatedItemBrowser_Load);
		rightSeparator.Visible = false;
	}

	/// <summary>
	/// The method reads the delegate, combines the handler into it, and stores the result only if
	/// the field still holds what was read. If another thread changed the field in between, it
	/// retries with the newer value, so no concurrent add is lost.
	/// </summary>
	internal void AddItemRemovedHandler(ArchiveEventHandler handler)
	{
		ArchiveEventHandler current = itemRemoved;
		ArchiveEventHandler previous;
		do {
			previous = current;
			ArchiveEventHandler combined = (ArchiveEventHandler)(Delegate.Combine(previous, handler));
			current = System.Threading.Interlocked.CompareExchange(ref itemRemoved, combined, previous);
		} while ((current != previous));
	}

	/// <summary>
	/// Same compare-exchange loop as the add method. Removing a handler that was never added leaves
	/// the list unchanged.
	/// </summary>
	internal void RemoveItemRemovedHandler(ArchiveEventHandler handler)
	{
		ArchiveEventHandler current = itemRemoved;
		ArchiveEventHandler previous;
		do {
			previous = current;
			ArchiveEventHandler combined = (ArchiveEventHandler)(Delegate.Remove(previous, handler));
			current = System.Threading.Interlocked.CompareExchange(ref itemRemoved, combined, previous);
		} while ((current != previous));
	}

	/// <summary>
	/// Same lock-free combine loop, for selection subscribers.
	/// </summary>
	internal void AddSelectionChangedHandler(FileEventHandler handler)
	{
		FileEventHandler current = selectionChanged;
		FileEventHandler previous;
		do {
			previous = current;
			FileEventHandler combined = (FileEventHandler)(Delegate.Combine(previous, handler));
			current = System.Threading.Interlocked.CompareExchange(ref selectionChanged, combined, previous);
		} while ((current != previous));
	}

	/// <summary>
	/// Same lock-free remove loop, for selection subscribers.
	/// </summary>
	internal void RemoveSelectionChangedHandler(FileEventHandler handler)
	{
		FileEventHandler current = selectionChanged;
		FileEventHandler previous;
		do {
			previous = current;
			FileEventHandler combined = (FileEventHandler)(Delegate.Remove(previous, handler));
			current = System.Threading.Interlocked.CompareExchange(ref selectionChanged, combined, previous);
		} while ((current != previous));
	}

	internal DataTable GetDataTable()
	{
		return dataTable;
	}

	/// <summary>
	/// The list is not reloaded here; the new table shows after the next SetCurrentDate or Load.
	/// </summary>
	internal void SetDataTable(DataTable table)
	{
		dataTable = table;
	}

	public DateTime GetCurrentDate()
	{
		return currentDate;
	}

	/// <summary>
	/// Setting the date reloads at once, which also renumbers the order column of that day's rows.
	/// </summary>
	public void SetCurrentDate(DateTime date)
	{
		currentDate = date;
		ReloadItems();
	}

	public CalendarControl GetCalendar()
	{
		return calendar;
	}

	public void SetCalendar(CalendarControl control)
	{
		calendar = control;
	}

	internal DataListView GetListView()
	{
		return itemListView;
	}

	internal System.Windows.Forms.ToolStrip GetToolStrip()
	{
		return toolStrip;
	}

	internal System.Windows.Forms.ImageList GetImageList()
	{
		return iconImageList;
	}

	/// <summary>
	/// Existing menu and button images stay as they are; the new list is used only by the next
	/// ApplyMenuImages, which runs on Load.
	/// </summary>
	internal void SetImageList(System.Windows.Forms.ImageList imageList)
	{
		iconImageList = imageList;
	}

	/// <summary>
	/// True only while MoveUp or MoveDown runs, including any events the list view raises during
	/// the move. Their finally blocks reset it even when a move throws.
	/// </summary>
	internal bool IsMoving()
	{
		return isMoving;
	}

	private bool isMoving;

	/// <summary>
	/// In design mode nothing is loaded, so the designer shows only the layout. At run time the
	/// images are applied first, then the rows, then the button states.
	/// </summary>
	private void DatedItemBrowser_Load(object sender, System.EventArgs e)
	{
		if (this.DesignMode) {
			return;
		}
		ApplyMenuImages();
		ReloadItems();
		UpdateButtonStates();
	}

	/// <summary>
	/// The menu item and the tool strip button of each command receive the image stored under the
	/// same key.
	/// </summary>
	private void ApplyMenuImages()
	{
		newItemMenuItem.Image = iconImageList.Images[EmbeddedStrings.LookupString(-896206414)];
		renameItemMenuItem.Image = iconImageList.Images[EmbeddedStrings.LookupString(-896206408)];
		deleteItemMenuItem.Image = iconImageList.Images[EmbeddedStrings.LookupString(-896206423)];
		openItemMenuItem.Image = iconImageList.Images[EmbeddedStrings.LookupString(-896236876)];
		newItemButton.Image = iconImageList.Images[EmbeddedStrings.LookupString(-896206414)];
		renameItemButton.Image = iconImageList.Images[EmbeddedStrings.LookupString(-896206408)];
		deleteItemButton.Image = iconImageList.Images[EmbeddedStrings.LookupString(-896206423)];
		openItemButton.Image = iconImageList.Images[EmbeddedStrings.LookupString(-896236876)];
	}

	private void ReloadItems()
	{
		// The default load sorts by the stored order, then by title and path, which keeps the
		// user's order and gives a stable order for rows with equal order values.
		string sort = orderColumn + EmbeddedStrings.LookupString(-896207119) + titleColumn + EmbeddedStrings.LookupString(-896207119) + pathColumn;
		LoadItems(sort);
	}

	/// <summary>
	/// Clears the list, refills the base icon set, selects the rows of currentDate's day in the
	/// given sort order and adds one item per row. Each row's order column is then renumbered 0, 1,
	/// 2 in display order. For example, rows with order values 5, 2 and 9, sorted by order, get 1,
	/// 0 and 2.
	/// </summary>
	private void LoadItems(string sort)
	{
		try {
			// EndUpdate sits in the finally block, so the list repaints even after the early
			// return for a null table.
			itemListView.BeginUpdate();
			ClearItems();
			if (dataTable == null) {
				return;
			}
			// This must run after ClearItems, which empties itemImageList; icons that
			// GetImageIndex appends later go after this base set.
			IconSetComponent iconSet = new IconSetComponent();
			iconSet.FillImageList(itemImageList, true);
			int year = currentDate.Year;
			int month = currentDate.Month;
			int day = currentDate.Day;
			// The filter joins comparisons on the year, month and day columns with fixed text
			// pieces, so only rows of that date match and the time of day plays no part.
			string filter = EmbeddedStrings.LookupString(-896207312);
			filter = string.Concat(filter, EmbeddedStrings.LookupString(-896207298), yearColumn, EmbeddedStrings.LookupString(-896207351), year);
			filter = string.Concat(filter, EmbeddedStrings.LookupString(-896207298), monthColumn, EmbeddedStrings.LookupString(-896207351), month);
			filter = string.Concat(filter, EmbeddedStrings.LookupString(-896207298), dayColumn, EmbeddedStrings.LookupString(-896207351), day);
			// Select returns a fixed array, so writing the order column below does not reorder the
			// rows being looped over.
			DataRow[] rows = dataTable.Select(filter, sort);
			int order = 0;
			for (int i = 0; (i < rows.Length); i++) {
				DataRow row = rows[i];
				string title = row[titleColumn].ToString();
				string kind = row[kindColumn].ToString();
				// The second column shows the kind value, which GetImageIndex and OpenSelectedItem
				// also treat as a path.
				System.Windows.Forms.ListViewItem item = itemListView.AddItem(false, new string[] { title, kind });
				// The Tag keeps the row, so edits, deletes and moves can reach it later without a
				// lookup.
				item.Tag = row;
				row[orderColumn] = order;
				order++;
				int imageIndex = GetImageIndex(kind);
				item.ImageIndex = imageIndex;
			}
			itemListView.ResizeColumns();
		}
		finally {
			// Runs even when there is no table or a row fails, so the buttons always match the
			// list after a load.
			UpdateButtonStates();
			itemListView.EndUpdate();
		}
	}

	/// <summary>
	/// Writes each item's list position into its row's order column, so the next ReloadItems shows
	/// the same order. Moving the third item up gives it order 1 and gives the item it passed order
	/// 2.
	/// </summary>
	private void UpdateOrder()
	{
		foreach (System.Windows.Forms.ListViewItem item in itemListView.Items) {
			int index = item.Index;
			System.Data.DataRow row = (System.Data.DataRow)item.Tag;
			row[orderColumn] = index;
		}
	}

	/// <summary>
	/// Empties the items and itemImageList together, because item icons index into that image list.
	/// </summary>
	internal void ClearItems()
	{
		itemListView.Items.Clear();
		for (int i = 0; (i < itemListView.Items.Count); i++) {
			itemListView.SelectedItems[i].Selected = false;
			itemListView.SelectedItems[i].Focused = false;
		}
		itemImageList.Images.Clear();
	}

	/// <summary>
	/// Asks for a title and kind through InputForm; Cancel returns null with nothing changed.
	/// Otherwise it adds a row for currentDate whose order is one past the first row sorted over
	/// the whole table, not only this day. It then adds a selected, focused list item and tells the
	/// calendar the date has an entry.
	/// </summary>
	internal System.Windows.Forms.ListViewItem AddNewItem()
	{
		try {
			itemListView.BeginUpdate();
			string title = string.Empty;
			string kind = string.Empty;
			using (InputForm inputForm = new InputForm()) {
				if (System.Windows.Forms.DialogResult.Cancel == inputForm.ShowDialog(this)) {
					return null;
				}
				title = inputForm.GetCaption();
				kind = inputForm.GetInputText();
			}
			string path = AppUtilities.GetNextValue(dataTable, pathColumn);
			string descending = EmbeddedStrings.LookupString(-896207147);
			// The empty filter spans every date; the first row of this sort supplies the order
			// value the new row goes one past.
			System.Data.DataRow[] rows = dataTable.Select(string.Empty, orderColumn + descending);
			int order = 0;
			if ((0 < rows.Length)) {
				string lastOrder = rows[0][orderColumn].ToString();
				// If the stored value does not parse, TryParse leaves 0, so the new row gets order
				// 1, the same as for an empty table.
				int.TryParse(lastOrder, out order);
			}
			order++;
			System.Data.DataRow newRow = dataTable.NewRow();
			newRow[yearColumn] = currentDate.Year;
			newRow[monthColumn] = currentDate.Month;
			newRow[dayColumn] = currentDate.Day;
			newRow[pathColumn] = path;
			newRow[titleColumn] = title;
			newRow[orderColumn] = order;
			newRow[kindColumn] = kind;
			// The row is in the table before the list item is created, so the Tag always refers to
			// a row the table holds.
			dataTable.Rows.Add(newRow);
			System.Windows.Forms.ListViewItem item = itemListView.AddItem(true, new string[] { title, kind
			});
			item.Tag = newRow;
			int imageIndex = GetImageIndex(kind);
			item.ImageIndex = imageIndex;
			itemListView.ResizeColumns();
			item.Selected = true;
			item.Focused = true;
			item.EnsureVisible();
			calendar.AddDateRow(currentDate);
			return item;
		}
		finally {
			itemListView.EndUpdate();
		}
	}

	/// <summary>
	/// Returns false when nothing is selected or the dialog is cancelled. Otherwise it writes the
	/// new title and kind into the list item and the row, then recomputes the icon.
	/// </summary>
	internal bool EditSelectedItem()
	{
		try {
			if ((0 == itemListView.SelectedItems.Count)) {
				return false;
			}
			itemListView.BeginUpdate();
			System.Windows.Forms.ListViewItem item = itemListView.SelectedItems[0];
			System.Data.DataRow row = (System.Data.DataRow)item.Tag;
			string title = row[titleColumn].ToString();
			string kind = row[kindColumn].ToString();
			using (InputForm inputForm = new InputForm()) {
				inputForm.SetCaption(title);
				inputForm.SetInputText(kind);
				if (System.Windows.Forms.DialogResult.Cancel == inputForm.ShowDialog(this)) {
					return false;
				}

				title = inputForm.GetCaption();
				kind = inputForm.GetInputText();
			}
			itemListView.UpdateItem(item, new string[] { title, kind });
			row[titleColumn] = title;
			row[kindColumn] = kind;
			// The kind may now name a different sort of path, so the icon is looked up again. For
			// files and folders, each edit appends one more extracted icon to itemImageList.
			int imageIndex = GetImageIndex(kind);
			item.ImageIndex = imageIndex;
			itemListView.ResizeColumns();
			item.EnsureVisible();
			return true;
		}
		finally {
			itemListView.EndUpdate();
		}
	}

	/// <summary>
	/// The path is captured before RemoveItem, so subscribers still get it after the item is gone.
	/// If RemoveItem returns false, nothing else happens and no notification is raised.
	/// </summary>
	internal void DeleteSelectedItem()
	{
		if ((0 == itemListView.SelectedItems.Count)) {
			return;
		}
		System.Windows.Forms.ListViewItem item = itemListView.SelectedItems[0];
		System.Data.DataRow row = (System.Data.DataRow)item.Tag;
		string path = row[pathColumn].ToString();
		if (!itemListView.RemoveItem(item, true)) {
			return;
		}
		itemListView.ResizeColumns();
		// The notification is raised only when there are subscribers; the removed path travels in
		// a TextHolder.
		if (null != itemRemoved) {
			TextHolder holder = new TextHolder();
			holder.SetValue(path);
			itemRemoved(this, holder);
		}
	}

	/// <summary>
	/// The list view moves the selected item, then UpdateOrder stores the new positions in the
	/// rows.
	/// </summary>
	internal void MoveUp()
	{

		try {
			isMoving = true;
			itemListView.MoveSelectedUp();
			UpdateOrder();
		}
		finally {
			isMoving = false;
		}
	}

	/// <summary>
	/// Mirror of MoveUp, moving the selection one place down.
	/// </summary>
	internal void MoveDown()
	{

		try {
			isMoving = true;
			itemListView.MoveSelectedDown();
			UpdateOrder();
		}
		finally {
			isMoving = false;
		}
	}

	/// <summary>
	/// Reloads the day sorted by title alone, then stores the result as the order column, so later
	/// ReloadItems calls keep the title order.
	/// </summary>
	internal void SortByTitle(bool descending)
	{
		string sort = titleColumn;
		if ((descending)) {
			// The same suffix AddNewItem adds to its sort is appended here when descending is
			// true.
			sort += EmbeddedStrings.LookupString(-896207147);
		}
		LoadItems(sort);
		UpdateOrder();
		UpdateButtonStates();
	}

	/// <summary>
	/// Passes the kind value to AppUtilities.TryOpenPath and ignores any exception it throws.
	/// Returns true whenever an item is selected, whether or not the open worked.
	/// </summary>
	private bool OpenSelectedItem()
	{
		if ((0 == itemListView.SelectedItems.Count)) {
			return false;
		}
		System.Windows.Forms.ListViewItem item = itemListView.SelectedItems[0];
		System.Data.DataRow row = (System.Data.DataRow)item.Tag;
		string title = row[titleColumn].ToString();
		string kind = row[kindColumn].ToString();
		try {
			AppUtilities.TryOpenPath(kind);
		} catch {
		}
		return true;
	}

	private void ItemContextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
	{
            
		try {
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			UpdateButtonStates();
		} catch (System.Exception ex) {
			AppUtilities.ShowError(this, ex);
		} finally {
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	/// <summary>
	/// Each handler below sets the wait cursor, calls one core method, shows any exception through
	/// AppUtilities.ShowError and restores the default cursor in finally, so an error never leaves
	/// the wait cursor on.
	/// </summary>
	private void NewItem_Click(object sender, System.EventArgs e)
	{
            
		try {
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			AddNewItem();
		} catch (System.Exception ex) {
			AppUtilities.ShowError(this, ex);
		} finally {
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	private void RenameItem_Click(object sender, System.EventArgs e)
	{
            
		try {
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			EditSelectedItem();
		} catch (System.Exception ex) {
			AppUtilities.ShowError(this, ex);
		} finally {
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	private void DeleteItem_Click(object sender, System.EventArgs e)
	{
            
		try {
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			DeleteSelectedItem();
		} catch (System.Exception ex) {
			AppUtilities.ShowError(this, ex);
		} finally {
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	private void MoveUp_Click(object sender, System.EventArgs e)
	{
            
		try {
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			MoveUp();
		} catch (System.Exception ex) {
			AppUtilities.ShowError(this, ex);
		} finally {
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	private void MoveDown_Click(object sender, System.EventArgs e)
	{
            
		try {
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			MoveDown();
		} catch (System.Exception ex) {
			AppUtilities.ShowError(this, ex);
		} finally {
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	private void SortAscending_Click(object sender, System.EventArgs e)
	{
            
		try {
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			SortByTitle(false);
		} catch (System.Exception ex) {
			AppUtilities.ShowError(this, ex);
		} finally {
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	private void SortDescending_Click(object sender, System.EventArgs e)
	{
            
		try {
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			SortByTitle(true);
		} catch (System.Exception ex) {
			AppUtilities.ShowError(this, ex);
		} finally {
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	private void OpenItem_Click(object sender, System.EventArgs e)
	{
            
		try {
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			OpenSelectedItem();
		} catch (System.Exception ex) {
			AppUtilities.ShowError(this, ex);
		} finally {
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	private void ItemListView_ItemActivated(object sender, ListItemEventArgs3 e)
	{

		try {
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			OpenSelectedItem();
		} catch (System.Exception ex) {
			AppUtilities.ShowError(this, ex);
		} finally {
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	private void ItemListView_ItemDeleteRequested(object sender, ListViewItemArgs e)
	{
            
		try {
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			DeleteSelectedItem();
		} catch (System.Exception ex) {
			AppUtilities.ShowError(this, ex);
		} finally {
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	/// <summary>
	/// A null Label means the edit was cancelled, so the row keeps its title. Otherwise the edited
	/// text becomes the row's title.
	/// </summary>
	private void ItemListView_AfterLabelEdit(object sender, System.Windows.Forms.LabelEditEventArgs e)
	{
            
		try {
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			if ((null == e.Label)) {
				return;
			}
			string label = e.Label;
			System.Data.DataRow row = (System.Data.DataRow)itemListView.Items[e.Item].Tag;
			row[titleColumn] = label;
			System.Windows.Forms.Application.DoEvents();
			itemListView.ResizeColumns();
		} catch (System.Exception ex) {
			AppUtilities.ShowError(this, ex);
		} finally {
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	/// <summary>
	/// Refreshes the buttons, resizes the columns only when the header is hidden, then reports the
	/// first selected item, or null with selected false, to subscribers.
	/// </summary>
	private void ItemListView_SelectedIndexChanged(object sender, System.EventArgs e)
	{
             
		try {
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			UpdateButtonStates();
			if ((System.Windows.Forms.ColumnHeaderStyle.None == itemListView.HeaderStyle)) {
				itemListView.ResizeColumns();
			}
			bool selected = false;
			System.Windows.Forms.ListViewItem item = null;
			if ((0 == itemListView.SelectedItems.Count)) {
				selected = false;
			} else {
				selected = true;
				item = itemListView.SelectedItems[0];
			}
			if ((null != selectionChanged)) {
				ListItemState state = new ListItemState();
				state.SetSelected(selected);
				state.SetItem(item);
				selectionChanged(this, state);
			}
		} catch (System.Exception ex) {
			AppUtilities.ShowError(this, ex);
		} finally {
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	/// <summary>
	/// Rename, delete and open depend only on whether an item is selected; this method leaves the
	/// New commands alone, since adding needs no selection.
	/// </summary>
	private void UpdateButtonStates()
	{
		if ((0 == itemListView.SelectedItems.Count)) {
			renameItemMenuItem.Enabled = false;
			deleteItemMenuItem.Enabled = false;
			openItemMenuItem.Enabled = false;
			renameItemButton.Enabled = false;
			deleteItemButton.Enabled = false;
			openItemButton.Enabled = false;
			return;
		}
		renameItemMenuItem.Enabled = true;
		deleteItemMenuItem.Enabled = true;
		openItemMenuItem.Enabled = true;
		renameItemButton.Enabled = true;
		deleteItemButton.Enabled = true;
		openItemButton.Enabled = true;
	}

	/// <summary>
	/// The kind comes from AppUtilities.GetPathKind. For a file or folder it tries to extract the
	/// icon and append its bitmap to itemImageList, using the new last index; with six images
	/// present, that is index 6. A null icon or an exception keeps the fixed index. Url, Mail and
	/// Unknown use fixed indexes, and any other kind gets 0.
	/// </summary>
	private int GetImageIndex(string path)
	{
		int imageIndex = 0;
		ItemKind kind = AppUtilities.GetPathKind(path);
		switch (kind) {
			case ItemKind.File:
				imageIndex = fileImageIndex;
				try {
					System.Drawing.Icon icon = IconExtractor.GetIcon(path);
					if ((null != icon)) {
						System.Drawing.Image image = icon.ToBitmap();
						itemImageList.Images.Add(image);
						imageIndex = itemImageList.Images.Count - 1;
					}
				} catch {
				}
				break;
			case ItemKind.Folder:
				imageIndex = folderImageIndex;
				try {
					System.Drawing.Icon icon = IconExtractor.GetIcon(path);
					if ((null != icon)) {
						System.Drawing.Image image = icon.ToBitmap();
						itemImageList.Images.Add(image);
						imageIndex = itemImageList.Images.Count - 1;
					}
				} catch {
				}
				break;
			case ItemKind.Url:
				imageIndex = urlImageIndex;
				break;
			case ItemKind.Mail:
				imageIndex = mailImageIndex;
				break;
			case ItemKind.Unknown:
				imageIndex = unknownImageIndex;
				break;
		}
		return imageIndex;
	}

	/// <summary>
	/// Unlike ClearItems, this keeps itemImageList and the table rows and clears only the list
	/// items. The buttons are then disabled because no selection remains.
	/// </summary>
	internal void ClearList()
	{
		itemListView.Items.Clear();
		UpdateButtonStates();
	}
}
