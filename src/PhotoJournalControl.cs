/*
 * A Windows Forms user control that shows the pictures for one selected day, taken from a shared
 * DataTable whose rows hold year, month and day parts, an id, a name, an order value and encoded
 * image data. LoadItems filters that table by selectedDate and builds one list item per row,
 * tagging each item with its DataRow and pairing it with a thumbnail in thumbnailImageList. Adding
 * through the dialog, editing, reordering and dropping files all write back into those same tagged
 * rows. The host must set the table, the small image list and the date navigator before Load
 * fires, because Load applies images and loads items. Listeners registered through the Add/Remove
 * methods hear about removals, by id, and about selection changes.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

public sealed class PhotoJournalControl : UserControl
{
	/// <summary>
	/// Delegate chain that DeleteSelectedItem invokes with the removed row's id, only after the
	/// list reports a successful removal.
	/// </summary>
	private ArchiveEventHandler itemRemovedHandlers;

	/// <summary>
	/// Delegate chain that PhotoList_SelectedIndexChanged invokes with the selection flag and the
	/// first selected item.
	/// </summary>
	private FileEventHandler selectionChangedHandlers;

	/// <summary>
	/// Shared table of picture rows; when it is null, LoadItems leaves the list empty.
	/// </summary>
	private DataTable itemTable;

	/// <summary>
	/// Its Year, Month and Day filter which rows are shown and are stamped onto every new row.
	/// </summary>
	private DateTime selectedDate;

	private CalendarControl dateNavigator;

	/// <summary>
	/// True only while SortItemsAscending or SortItemsDescending runs; their finally blocks reset
	/// it even if a move throws.
	/// </summary>
	private bool sortInProgress;

	/// <summary>
	/// Cached box size passed to FitImageToBox for every thumbnail.
	/// </summary>
	private Size thumbnailSize;

	private ToolStripProgressBar progressBar;

	/// <summary>
	/// Set by PhotoList_DragEnter and read by DragOver and DragDrop; DragDrop clears both fields
	/// after a handled drop.
	/// </summary>
	private bool dropAccepted;

	private string[] droppedPaths;

	private IContainer components;

	private ImageList componentImageList;

	private ImageList thumbnailImageList;

	private ToolStrip workingToolStrip;

	private ToolStripSeparator addSeparator;

	private ToolStripButton addToolStripButton;

	private ToolStripButton editToolStripButton;

	private ToolStripButton deleteToolStripButton;

	private ToolStripSeparator endSeparator;

	private DataListView photoList;

	private ToolStripMenuItem addMenuItem;

	private ToolStripMenuItem editMenuItem;

	private ToolStripMenuItem deleteMenuItem;

	private ContextMenuStrip photoListContextMenu;

	/// <summary>
	/// Column names are looked up once at type initialization; every filter, sort and row access
	/// goes through these fields, so the table's columns must carry the same names.
	/// </summary>
	internal static readonly string YearColumn = EmbeddedStrings.LookupString(-896206520);

	internal static readonly string MonthColumn = EmbeddedStrings.LookupString(-896206539);

	internal static readonly string DayColumn = EmbeddedStrings.LookupString(-896206559);

	internal static readonly string SpareColumn = EmbeddedStrings.LookupString(-896206395);

	internal static readonly string IdColumn = EmbeddedStrings.LookupString(-896206526);

	internal static readonly string NameColumn = EmbeddedStrings.LookupString(-896206348);

	internal static readonly string OrderColumn = EmbeddedStrings.LookupString(-896206356);

	internal static readonly string ImagePathColumn = EmbeddedStrings.LookupString(-896236980);

	public PhotoJournalControl()
	{
		this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
		this.SetStyle(ControlStyles.UserPaint, true);
		this.SetStyle(ControlStyles.ResizeRedraw, true);
		this.SetStyle(ControlStyles.DoubleBuffer, true);
		this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
		// InitializeComponent must run first, because the thumbnail size is read from the image
		// list it creates and the handlers below attach to controls it builds.
		this.InitializeComponent();
		this.thumbnailSize = this.thumbnailImageList.ImageSize;
		this.photoListContextMenu.Opening += new CancelEventHandler(this.PhotoListContextMenu_Opening);
		this.photoList.ContextMenuStrip = this.photoListContextMenu;
		this.photoList.Dock = DockStyle.Fill;
		this.photoList.LargeImageList = this.thumbnailImageList;
		this.photoList.View = View.LargeIcon;
		this.photoList.FullRowSelect = true;
		this.photoList.AllowDrop = true;
		this.photoList.AddItemActivatedHandler(new HyperlinkEventHandler(this.PhotoList_ItemActivated));
		this.photoList.AddItemDeletedHandler(new ElementEventHandler(this.PhotoList_ItemDeleted));
		this.photoList.SelectedIndexChanged += new EventHandler(this.PhotoList_SelectedIndexChanged);
		this.photoList.DragEnter += new DragEventHandler(this.PhotoList_DragEnter);
		this.photoList.DragOver += new DragEventHandler(this.PhotoList_DragOver);
		this.photoList.DragDrop += new DragEventHandler(this.PhotoList_DragDrop);
		this.addMenuItem.Click += new EventHandler(this.AddItem_Click);
		this.editMenuItem.Click += new EventHandler(this.EditItem_Click);
		this.deleteMenuItem.Click += new EventHandler(this.DeleteItem_Click);
		this.addToolStripButton.Click += new EventHandler(this.AddItem_Click);
		this.editToolStripButton.Click += new EventHandler(this.EditItem_Click);
		this.deleteToolStripButton.Click += new EventHandler(this.DeleteItem_Click);
		// Loading waits for Load, so the host can set the table and image list after construction.
		this.Load += new EventHandler(this.PhotoJournalControl_Load);
		this.endSeparator.Visible = false;
	}

	internal void AddItemRemovedListener(ArchiveEventHandler handler)
	{
		this.itemRemovedHandlers += handler;
	}

	internal void RemoveItemRemovedListener(ArchiveEventHandler handler)
	{
		this.itemRemovedHandlers -= handler;
	}

	internal void AddSelectionChangedListener(FileEventHandler handler)
	{
		this.selectionChangedHandlers += handler;
	}

	internal void RemoveSelectionChangedListener(FileEventHandler handler)
	{
		this.selectionChangedHandlers -= handler;
	}

	internal DataTable GetItemTable()
	{
		return this.itemTable;
	}

	internal void SetItemTable(DataTable table)
	{
		this.itemTable = table;
	}

	public DateTime GetSelectedDate()
	{
		return this.selectedDate;
	}

	public void SetSelectedDate(DateTime date)
	{
		// Setting the date reloads the list at once, rebuilding items and thumbnails for the new
		// day.
		this.selectedDate = date;
		this.LoadItems();
	}

	public CalendarControl GetDateNavigator()
	{
		return this.dateNavigator;
	}

	public void SetDateNavigator(CalendarControl navigator)
	{
		this.dateNavigator = navigator;
	}

	internal DataListView GetPhotoList()
	{
		return this.photoList;
	}

	internal ToolStrip GetToolStrip()
	{
		return this.workingToolStrip;
	}

	internal ImageList GetSmallImageList()
	{
		return this.componentImageList;
	}

	internal void SetSmallImageList(ImageList imageList)
	{
		this.componentImageList = imageList;
	}

	internal bool IsSortInProgress()
	{
		return this.sortInProgress;
	}

	internal Size GetThumbnailSize()
	{
		// The cache is refreshed from the image list, so a change made directly to its ImageSize
		// is reported here.
		this.thumbnailSize = this.thumbnailImageList.ImageSize;
		return this.thumbnailSize;
	}

	internal void SetThumbnailSize(Size size)
	{
		this.thumbnailSize = size;
		// Reloads only when the size really changes; LoadItems clears and refills the thumbnail
		// list, so every thumbnail is rebuilt at the new size.
		if (this.thumbnailImageList.ImageSize != this.thumbnailSize)
		{
			this.thumbnailImageList.ImageSize = this.thumbnailSize;
			this.LoadItems();
		}
	}

	internal ToolStripProgressBar GetProgressBar()
	{
		return this.progressBar;
	}

	internal void SetProgressBar(ToolStripProgressBar bar)
	{
		this.progressBar = bar;
	}

	private void PhotoJournalControl_Load(object sender, EventArgs e)
	{
		// In the designer, the table and image lists are not set, so loading is skipped.
		if (base.DesignMode)
		{
			return;
		}
		this.ApplyImages();
		this.LoadItems();
		this.UpdateCommandState();
	}

	private void ApplyImages()
	{
		// componentImageList must be set by now; its keys are the names given by SetKeyName in
		// InitializeComponent, and each menu item shares its image with the matching button.
		this.photoList.SmallImageList = this.componentImageList;
		this.addMenuItem.Image = this.componentImageList.Images[EmbeddedStrings.LookupString(-896206414)];
		this.editMenuItem.Image = this.componentImageList.Images[EmbeddedStrings.LookupString(-896206408)];
		this.deleteMenuItem.Image = this.componentImageList.Images[EmbeddedStrings.LookupString(-896206423)];
		this.addToolStripButton.Image = this.componentImageList.Images[EmbeddedStrings.LookupString(-896206414)];
		this.editToolStripButton.Image = this.componentImageList.Images[EmbeddedStrings.LookupString(-896206408)];
		this.deleteToolStripButton.Image = this.componentImageList.Images[EmbeddedStrings.LookupString(-896206423)];
	}

	private void LoadItems()
	{
		// Default order is the stored order, then name and id, so the user's order is kept and
		// pictures that share an order value still keep a stable order.
		string sort = OrderColumn + EmbeddedStrings.LookupString(-896207119) + NameColumn + EmbeddedStrings.LookupString(-896207119) + IdColumn;
		this.LoadItems(sort);
	}

	/// <summary>
	/// The filter joins a looked-up prefix with three equality clauses built from selectedDate; for
	/// a day in month 3, for example, the month clause compares MonthColumn with 3.
	/// </summary>
	private void LoadItems(string sort)
	{
		try
		{
			this.photoList.BeginUpdate();
			this.ClearItems();
			if (this.itemTable == null)
			{
				return;
			}
			string separator = EmbeddedStrings.LookupString(-896207298);
			string equals = EmbeddedStrings.LookupString(-896207351);
			string filter = EmbeddedStrings.LookupString(-896207312);
			filter = filter + separator + YearColumn + equals + this.selectedDate.Year;
			filter = filter + separator + MonthColumn + equals + this.selectedDate.Month;
			filter = filter + separator + DayColumn + equals + this.selectedDate.Day;
			// Select returns only the matching rows, ordered by the sort expression passed in.
			DataRow[] rows = this.itemTable.Select(filter, sort);
			int order = 0;
			foreach (DataRow row in rows)
			{
				string name = row[NameColumn].ToString();
				string imageData = row[ImagePathColumn].ToString();
				ListViewItem item = this.photoList.AddItem(false, new string[] { name });
				item.Tag = row;
				// Rewrites each stored order to its display position, so stored orders 5, 9 and 12
				// become 0, 1 and 2.
				row[OrderColumn] = order;
				order++;
				// A row whose image data doesn't decode still gets a list item, just without a
				// thumbnail.
				Image image = AppUtilities.Base64ToImage(imageData);
				if (image != null)
				{
					Image thumbnail = AppUtilities.FitImageToBox(image, this.thumbnailSize.Width, this.thumbnailSize.Height);
					this.thumbnailImageList.Images.Add(thumbnail);
					// Count minus one pairs the item with the thumbnail just added; this holds
					// because ClearItems emptied the image list first.
					item.ImageIndex = this.thumbnailImageList.Images.Count - 1;
				}
			}
			this.photoList.ResizeColumns();
		}
		finally
		{
			// The finally block also runs on the null-table return, so command state is updated
			// and EndUpdate balances BeginUpdate.
			this.UpdateCommandState();
			this.photoList.EndUpdate();
		}
	}

	/// <summary>
	/// Each item's display index becomes its row's order; every item must carry its DataRow in Tag.
	/// </summary>
	private void RenumberOrder()
	{
		foreach (ListViewItem item in this.photoList.Items)
		{
			DataRow row = (DataRow)item.Tag;
			row[OrderColumn] = item.Index;
		}
	}

	internal void ClearItems()
	{
		this.photoList.Items.Clear();
		for (int i = 0; i < this.photoList.Items.Count; i++)
		{
			this.photoList.SelectedItems[i].Selected = false;
			this.photoList.SelectedItems[i].Focused = false;
		}
		// Emptying the thumbnails together with the items keeps later image indexes aligned with
		// the new list.
		this.thumbnailImageList.Images.Clear();
	}

	internal ListViewItem CreateItemFromDialog()
	{
		try
		{
			this.photoList.BeginUpdate();
			string name = string.Empty;
			Image image = null;
			using (ImageViewerForm dialog = new ImageViewerForm())
			{
				// Cancel returns null, and the finally block still ends the update.
				if (DialogResult.Cancel == dialog.ShowDialog(this))
				{
					return null;
				}
				name = dialog.Caption();
				image = dialog.CurrentImage();
			}
			string id = AppUtilities.GetNextValue(this.itemTable, IdColumn);
			string descending = EmbeddedStrings.LookupString(-896207147);
			// The empty filter spans every row in the table, not just the selected day; the first
			// row under this sort supplies the order value, and a value that fails to parse leaves
			// order at 0.
			DataRow[] ordered = this.itemTable.Select(string.Empty, OrderColumn + descending);
			int order = 0;
			if (0 < ordered.Length)
			{
				string lastOrder = ordered[0][OrderColumn].ToString();
				int.TryParse(lastOrder, out order);
			}
			// With a first-row order of 7 the new row gets 8; with an empty table it gets 1.
			order++;
			DataRow row = this.itemTable.NewRow();
			row[YearColumn] = this.selectedDate.Year;
			row[MonthColumn] = this.selectedDate.Month;
			row[DayColumn] = this.selectedDate.Day;
			row[IdColumn] = id;
			row[NameColumn] = name;
			row[OrderColumn] = order;
			string imageData = AppUtilities.ImageToBase64(image);
			row[ImagePathColumn] = imageData;
			// The row joins the table before the list item is made, so the item's Tag refers to a
			// row already in the table.
			this.itemTable.Rows.Add(row);
			ListViewItem item = this.photoList.AddItem(true, new string[] { name });
			item.Tag = row;
			Image thumbnail = AppUtilities.FitImageToBox(image, this.thumbnailSize.Width, this.thumbnailSize.Height);
			this.thumbnailImageList.Images.Add(thumbnail);
			item.ImageIndex = this.thumbnailImageList.Images.Count - 1;
			this.photoList.ResizeColumns();
			item.Selected = true;
			item.Focused = true;
			item.EnsureVisible();
			// Tells the date navigator that the selected date now has an entry.
			this.dateNavigator.AddDateRow(this.selectedDate);
			return item;
		}
		finally
		{
			this.photoList.EndUpdate();
		}
	}

	/// <summary>
	/// Returns false when nothing is selected or the dialog is cancelled; otherwise the row's name
	/// and image data are replaced, and the item gets a freshly appended thumbnail.
	/// </summary>
	internal bool RenameSelectedItem()
	{
		try
		{
			if (this.photoList.SelectedItems.Count == 0)
			{
				return false;
			}
			this.photoList.BeginUpdate();
			ListViewItem item = this.photoList.SelectedItems[0];
			DataRow row = (DataRow)item.Tag;
			string name = row[NameColumn].ToString();
			string imageData = row[ImagePathColumn].ToString();
			Image image = AppUtilities.Base64ToImage(imageData);
			using (ImageViewerForm dialog = new ImageViewerForm())
			{
				dialog.Caption(name);
				dialog.CurrentImage(image);
				if (DialogResult.Cancel == dialog.ShowDialog(this))
				{
					return false;
				}
				name = dialog.Caption();
				image = dialog.CurrentImage();
			}
			this.photoList.UpdateItem(item, new string[] { name });
			row[NameColumn] = name;
			imageData = AppUtilities.ImageToBase64(image);
			row[ImagePathColumn] = imageData;
			Image thumbnail = AppUtilities.FitImageToBox(image, this.thumbnailSize.Width, this.thumbnailSize.Height);
			this.thumbnailImageList.Images.Add(thumbnail);
			item.ImageIndex = this.thumbnailImageList.Images.Count - 1;
			this.photoList.ResizeColumns();
			item.EnsureVisible();
			return true;
		}
		finally
		{
			this.photoList.EndUpdate();
		}
	}

	/// <summary>
	/// The id is read from the tagged row before the item is removed, and listeners are told only
	/// if RemoveItem returns true.
	/// </summary>
	internal void DeleteSelectedItem()
	{
		if (this.photoList.SelectedItems.Count == 0)
		{
			return;
		}
		ListViewItem item = this.photoList.SelectedItems[0];
		DataRow row = (DataRow)item.Tag;
		string id = row[IdColumn].ToString();
		if (!this.photoList.RemoveItem(item, true))
		{
			return;
		}
		this.photoList.ResizeColumns();
		if (this.itemRemovedHandlers != null)
		{
			TextHolder args = new TextHolder();
			args.SetValue(id);
			this.itemRemovedHandlers.Invoke(this, args);
		}
	}

	internal void SortItemsAscending()
	{
		try
		{
			this.sortInProgress = true;
			// After the list moves the selection, renumbering writes the new positions back into
			// the order column.
			this.photoList.MoveSelectedUp();
			this.RenumberOrder();
		}
		finally
		{
			this.sortInProgress = false;
		}
	}

	internal void SortItemsDescending()
	{
		try
		{
			this.sortInProgress = true;
			this.photoList.MoveSelectedDown();
			this.RenumberOrder();
		}
		finally
		{
			this.sortInProgress = false;
		}
	}

	/// <summary>
	/// Sorts by name, adding the looked-up suffix when descending is true; renumbering then stores
	/// the resulting positions as the order.
	/// </summary>
	internal void ReloadItems(bool descending)
	{
		string sort = NameColumn;
		if (descending)
		{
			sort += EmbeddedStrings.LookupString(-896207147);
		}
		this.LoadItems(sort);
		this.RenumberOrder();
		this.UpdateCommandState();
	}

	/// <summary>
	/// Refreshes the enabled state of edit and delete before the menu shows, so they match the
	/// current selection.
	/// </summary>
	private void PhotoListContextMenu_Opening(object sender, CancelEventArgs e)
	{
		try
		{
			base.Cursor = Cursors.WaitCursor;
			this.UpdateCommandState();
		}
		catch (Exception ex)
		{
			AppUtilities.ShowError(this, ex);
		}
		finally
		{
			base.Cursor = Cursors.Default;
		}
	}

	/// <summary>
	/// Like the other command handlers below, it shows a wait cursor, reports any exception through
	/// ShowError, and restores the cursor in finally.
	/// </summary>
	private void AddItem_Click(object sender, EventArgs e)
	{
		try
		{
			base.Cursor = Cursors.WaitCursor;
			this.CreateItemFromDialog();
		}
		catch (Exception ex)
		{
			AppUtilities.ShowError(this, ex);
		}
		finally
		{
			base.Cursor = Cursors.Default;
		}
	}

	private void EditItem_Click(object sender, EventArgs e)
	{
		try
		{
			base.Cursor = Cursors.WaitCursor;
			this.RenameSelectedItem();
		}
		catch (Exception ex)
		{
			AppUtilities.ShowError(this, ex);
		}
		finally
		{
			base.Cursor = Cursors.Default;
		}
	}

	private void DeleteItem_Click(object sender, EventArgs e)
	{
		try
		{
			base.Cursor = Cursors.WaitCursor;
			this.DeleteSelectedItem();
		}
		catch (Exception ex)
		{
			AppUtilities.ShowError(this, ex);
		}
		finally
		{
			base.Cursor = Cursors.Default;
		}
	}

	/// <summary>
	/// Activating an item opens the same edit dialog as the edit command.
	/// </summary>
	private void PhotoList_ItemActivated(object sender, ListItemEventArgs3 e)
	{
		try
		{
			base.Cursor = Cursors.WaitCursor;
			this.RenameSelectedItem();
		}
		catch (Exception ex)
		{
			AppUtilities.ShowError(this, ex);
		}
		finally
		{
			base.Cursor = Cursors.Default;
		}
	}

	/// <summary>
	/// Deletion raised by the list goes through the same path as the delete command, so removal
	/// listeners fire either way.
	/// </summary>
	private void PhotoList_ItemDeleted(object sender, ListViewItemArgs e)
	{
		try
		{
			base.Cursor = Cursors.WaitCursor;
			this.DeleteSelectedItem();
		}
		catch (Exception ex)
		{
			AppUtilities.ShowError(this, ex);
		}
		finally
		{
			base.Cursor = Cursors.Default;
		}
	}

	private void PhotoList_SelectedIndexChanged(object sender, EventArgs e)
	{
		try
		{
			base.Cursor = Cursors.WaitCursor;
			this.UpdateCommandState();
			// Columns are resized here only while the header is hidden.
			if (this.photoList.HeaderStyle == ColumnHeaderStyle.None)
			{
				this.photoList.ResizeColumns();
			}
			bool selected = false;
			ListViewItem item = null;
			// With no selection, listeners receive false and a null item; otherwise they receive
			// the first selected item.
			if (this.photoList.SelectedItems.Count == 0)
			{
				selected = false;
			}
			else
			{
				selected = true;
				item = this.photoList.SelectedItems[0];
			}
			if (this.selectionChangedHandlers != null)
			{
				ListItemState state = new ListItemState();
				state.SetSelected(selected);
				state.SetItem(item);
				this.selectionChangedHandlers.Invoke(this, state);
			}
		}
		catch (Exception ex)
		{
			AppUtilities.ShowError(this, ex);
		}
		finally
		{
			base.Cursor = Cursors.Default;
		}
	}

	private void UpdateCommandState()
	{
		// Edit and delete are enabled only when something is selected; add is not changed here.
		if (this.photoList.SelectedItems.Count == 0)
		{
			this.editMenuItem.Enabled = false;
			this.deleteMenuItem.Enabled = false;
			this.editToolStripButton.Enabled = false;
			this.deleteToolStripButton.Enabled = false;
			return;
		}
		this.editMenuItem.Enabled = true;
		this.deleteMenuItem.Enabled = true;
		this.editToolStripButton.Enabled = true;
		this.deleteToolStripButton.Enabled = true;
	}

	/// <summary>
	/// Text and file-drop data are parsed in turn; when both are present, the file list runs second
	/// and replaces the text result.
	/// </summary>
	private void PhotoList_DragEnter(object sender, DragEventArgs e)
	{
		this.dropAccepted = false;
		this.droppedPaths = null;
		object textData = e.Data.GetData(DataFormats.Text);
		object fileData = e.Data.GetData(DataFormats.FileDrop);
		// Every kept path or field is cut to this length; if it were 10, a 25-character path would
		// keep its first 10 characters.
		int maxLength = ThemeCatalog.MaxBufferSize;
		if (textData != null)
		{
			string fileScheme = EmbeddedStrings.LookupString(-896212899);
			string lineBreak = EmbeddedStrings.LookupString(-896217785);
			string binaryMarker = EmbeddedStrings.LookupString(-896217777);
			string tab = EmbeddedStrings.LookupString(-896212924);
			string content = textData.ToString();
			// Looked-up markers are turned into the line break, and carriage returns into line
			// feeds, before the text is split with the looked-up string used as a regular
			// expression.
			content = content.Replace(fileScheme, lineBreak);
			content = content.Replace('\r', '\n');
			string[] lines = Regex.Split(content, lineBreak);
			ArrayList entries = new ArrayList();
			foreach (string rawLine in lines)
			{
				string line = rawLine;
				if (line.Trim().Length == 0)
				{
					continue;
				}
				string[] fields = Regex.Split(line, tab);
				// A line with two or more tab-split fields keeps only the first two, each trimmed,
				// stripped of markers, cut to length and joined again with the tab.
				if (1 < fields.Length)
				{
					string first = fields[0].Trim();
					first = first.Replace(fileScheme, string.Empty);
					first = first.Replace(binaryMarker, string.Empty);
					first = first.Replace(lineBreak, string.Empty);
					first = first.Replace(tab, string.Empty);
					int firstLength = first.Length;
					if (maxLength < firstLength)
					{
						firstLength = maxLength;
					}
					first = first.Substring(0, firstLength);
					string second = fields[1].Trim();
					second = second.Replace(fileScheme, string.Empty);
					second = second.Replace(binaryMarker, string.Empty);
					second = second.Replace(lineBreak, string.Empty);
					second = second.Replace(tab, string.Empty);
					int secondLength = second.Length;
					if (maxLength < secondLength)
					{
						secondLength = maxLength;
					}
					second = second.Substring(0, secondLength);
					line = first + tab + second;
				}
				else
				{
					string single = fields[0].Trim();
					single = single.Replace(fileScheme, string.Empty);
					single = single.Replace(binaryMarker, string.Empty);
					single = single.Replace(lineBreak, string.Empty);
					single = single.Replace(tab, string.Empty);
					int singleLength = single.Length;
					if (maxLength < singleLength)
					{
						singleLength = maxLength;
					}
					single = single.Substring(0, singleLength);
					line = single;
				}
				entries.Add(line);
			}
			entries.TrimToSize();
			this.droppedPaths = (string[])entries.ToArray(typeof(string));
			// Any text data marks the drop as accepted, even when every line was blank and the
			// array is empty.
			this.dropAccepted = true;
		}
		if (fileData != null && fileData.GetType() == typeof(string[]))
		{
			ArrayList paths = new ArrayList();
			foreach (string file in (string[])fileData)
			{
				string path = file;
				int length = path.Length;
				if (maxLength < length)
				{
					length = maxLength;
				}
				path = path.Substring(0, length);
				paths.Add(path);
			}
			// Sorting with the default string comparer decides the order in which dropped files
			// are added.
			paths.Sort();
			paths.TrimToSize();
			this.droppedPaths = (string[])paths.ToArray(typeof(string));
			this.dropAccepted = true;
		}
	}

	private void PhotoList_DragOver(object sender, DragEventArgs e)
	{
		// Only data accepted in DragEnter gets the copy effect; anything else shows no drop.
		if (!this.dropAccepted)
		{
			e.Effect = DragDropEffects.None;
			return;
		}
		e.Effect = DragDropEffects.Copy;
	}

	private void PhotoList_DragDrop(object sender, DragEventArgs e)
	{
		int count = this.droppedPaths.Length;
		Form form = base.FindForm();
		// The form is disabled only for drops of more than one path, and the finally block enables
		// it again.
		if (1 < count)
		{
			form.Enabled = false;
		}
		try
		{
			this.photoList.BeginUpdate();
			if (this.dropAccepted)
			{
				int index = 0;
				ListViewItem lastItem = null;
				if (this.progressBar != null)
				{
					this.progressBar.Maximum = count;
					this.progressBar.Value = 0;
					this.progressBar.Visible = true;
					Application.DoEvents();
				}
				// The bar is advanced before the end check; for three paths it shows 1, 2 and 3
				// while each path is handled, and the fourth pass stops without passing the
				// maximum.
				while (true)
				{
					if (this.progressBar != null && this.progressBar.Value < this.progressBar.Maximum)
					{
						this.progressBar.Value += 1;
					}
					Application.DoEvents();
					if (index == count)
					{
						break;
					}
					string path = this.droppedPaths[index];
					index++;
					// A dropped folder is passed to TryOpenPath, its failures are ignored, and it
					// adds no picture.
					if (Directory.Exists(path))
					{
						try
						{
							AppUtilities.TryOpenPath(path);
						}
						catch
						{
						}
						continue;
					}
					if (File.Exists(path))
					{
						ListViewItem item = this.CreateItemForFile(path);
						if (item != null)
						{
							lastItem = item;
						}
					}
				}
				// Only the last item created from a file is selected and focused.
				if (lastItem != null)
				{
					lastItem.Selected = true;
					lastItem.Focused = true;
				}
				this.dropAccepted = false;
				this.droppedPaths = null;
				this.dateNavigator.AddDateRow(this.selectedDate);
			}
		}
		catch (Exception ex)
		{
			AppUtilities.ShowError(this, ex);
		}
		finally
		{
			form.Enabled = true;
			if (this.progressBar != null)
			{
				this.progressBar.Visible = false;
			}
			this.photoList.EndUpdate();
		}
	}

	/// <summary>
	/// Builds a row like the dialog path but names it after the file, so a path ending in beach.jpg
	/// gives the name beach; it returns null when the image can't be loaded and leaves selection to
	/// the caller.
	/// </summary>
	internal ListViewItem CreateItemForFile(string path)
	{
		Image image = AppUtilities.TryLoadImage(path);
		if (image == null)
		{
			return null;
		}
		string name = Path.GetFileNameWithoutExtension(path);
		string id = AppUtilities.GetNextValue(this.itemTable, IdColumn);
		string descending = EmbeddedStrings.LookupString(-896207147);
		DataRow[] ordered = this.itemTable.Select(string.Empty, OrderColumn + descending);
		int order = 0;
		if (0 < ordered.Length)
		{
			string lastOrder = ordered[0][OrderColumn].ToString();
			int.TryParse(lastOrder, out order);
		}
		order++;
		DataRow row = this.itemTable.NewRow();
		row[YearColumn] = this.selectedDate.Year;
		row[MonthColumn] = this.selectedDate.Month;
		row[DayColumn] = this.selectedDate.Day;
		row[IdColumn] = id;
		row[NameColumn] = name;
		row[OrderColumn] = order;
		string imageData = AppUtilities.ImageToBase64(image);
		row[ImagePathColumn] = imageData;
		this.itemTable.Rows.Add(row);
		ListViewItem item = this.photoList.AddItem(true, new string[] { name });
		item.Tag = row;
		Image thumbnail = AppUtilities.FitImageToBox(image, this.thumbnailSize.Width, this.thumbnailSize.Height);
		this.thumbnailImageList.Images.Add(thumbnail);
		item.ImageIndex = this.thumbnailImageList.Images.Count - 1;
		return item;
	}

	internal void ClearAllItems()
	{
		// Only the list items are cleared here; the thumbnail list is emptied when LoadItems next
		// calls ClearItems.
		this.photoList.Items.Clear();
		this.UpdateCommandState();
	}

	protected override void Dispose(bool disposing)
	{
		// The container disposes the components registered with it, including both image lists and
		// the context menu.
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds the child controls, registers the image lists and context menu with the container,
	/// sets a 32 by 32 default thumbnail size and names the small images with the keys ApplyImages
	/// uses; the constructor later switches the list from Details to LargeIcon view.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new Container();
		ComponentResourceManager resources = new ComponentResourceManager(typeof(PhotoJournalControl));
		this.componentImageList = new ImageList(this.components);
		this.thumbnailImageList = new ImageList(this.components);
		this.workingToolStrip = new ToolStrip();
		this.addSeparator = new ToolStripSeparator();
		this.addToolStripButton = new ToolStripButton();
		this.editToolStripButton = new ToolStripButton();
		this.deleteToolStripButton = new ToolStripButton();
		this.endSeparator = new ToolStripSeparator();
		this.photoList = new DataListView();
		this.addMenuItem = new ToolStripMenuItem();
		this.editMenuItem = new ToolStripMenuItem();
		this.deleteMenuItem = new ToolStripMenuItem();
		this.photoListContextMenu = new ContextMenuStrip(this.components);
		this.workingToolStrip.SuspendLayout();
		this.photoListContextMenu.SuspendLayout();
		base.SuspendLayout();
		this.componentImageList.ImageStream = (ImageListStreamer)resources.GetObject(EmbeddedStrings.LookupString(-896206164));
		this.componentImageList.TransparentColor = Color.Transparent;
		this.componentImageList.Images.SetKeyName(0, EmbeddedStrings.LookupString(-896206414));
		this.componentImageList.Images.SetKeyName(1, EmbeddedStrings.LookupString(-896206408));
		this.componentImageList.Images.SetKeyName(2, EmbeddedStrings.LookupString(-896206423));
		this.thumbnailImageList.ColorDepth = ColorDepth.Depth32Bit;
		this.thumbnailImageList.ImageSize = new Size(32, 32);
		this.thumbnailImageList.TransparentColor = Color.Transparent;
		this.workingToolStrip.GripStyle = ToolStripGripStyle.Hidden;
		this.workingToolStrip.Items.AddRange(new ToolStripItem[]
		{
			this.addSeparator,
			this.addToolStripButton,
			this.editToolStripButton,
			this.deleteToolStripButton,
			this.endSeparator
		});
		this.workingToolStrip.Location = new Point(0, 0);
		this.workingToolStrip.Name = EmbeddedStrings.LookupString(-896207035);
		this.workingToolStrip.Size = new Size(150, 25);
		this.workingToolStrip.TabIndex = 4;
		this.workingToolStrip.Text = EmbeddedStrings.LookupString(-896207035);
		this.addSeparator.Name = EmbeddedStrings.LookupString(-896217612);
		this.addSeparator.Size = new Size(6, 25);
		this.addToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
		this.addToolStripButton.Image = (Image)resources.GetObject(EmbeddedStrings.LookupString(-896207102));
		this.addToolStripButton.ImageTransparentColor = Color.Magenta;
		this.addToolStripButton.Name = EmbeddedStrings.LookupString(-896206858);
		this.addToolStripButton.Size = new Size(23, 22);
		this.addToolStripButton.Text = EmbeddedStrings.LookupString(-896206880);
		this.editToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
		this.editToolStripButton.Image = (Image)resources.GetObject(EmbeddedStrings.LookupString(-896206867));
		this.editToolStripButton.ImageTransparentColor = Color.Magenta;
		this.editToolStripButton.Name = EmbeddedStrings.LookupString(-896206908);
		this.editToolStripButton.Size = new Size(23, 22);
		this.editToolStripButton.Text = EmbeddedStrings.LookupString(-896206919);
		this.deleteToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
		this.deleteToolStripButton.Image = (Image)resources.GetObject(EmbeddedStrings.LookupString(-896206938));
		this.deleteToolStripButton.ImageTransparentColor = Color.Magenta;
		this.deleteToolStripButton.Name = EmbeddedStrings.LookupString(-896206945);
		this.deleteToolStripButton.Size = new Size(23, 22);
		this.deleteToolStripButton.Text = EmbeddedStrings.LookupString(-896206962);
		this.endSeparator.Alignment = ToolStripItemAlignment.Right;
		this.endSeparator.Name = EmbeddedStrings.LookupString(-896218609);
		this.endSeparator.Size = new Size(6, 25);
		this.photoList.HeaderStyle = ColumnHeaderStyle.Nonclickable;
		this.photoList.HideSelection = false;
		this.photoList.LabelEdit = true;
		this.photoList.Location = new Point(4, 32);
		this.photoList.MultiSelect = false;
		this.photoList.Name = EmbeddedStrings.LookupString(-896208211);
		this.photoList.Size = new Size(140, 92);
		this.photoList.TabIndex = 6;
		this.photoList.UseCompatibleStateImageBehavior = false;
		this.photoList.View = View.Details;
		this.addMenuItem.Name = EmbeddedStrings.LookupString(-896207563);
		this.addMenuItem.ShortcutKeys = (Keys.N | Keys.Control);
		this.addMenuItem.Size = new Size(178, 22);
		this.addMenuItem.Text = EmbeddedStrings.LookupString(-896207577);
		this.editMenuItem.Name = EmbeddedStrings.LookupString(-896207586);
		this.editMenuItem.ShortcutKeys = (Keys.R | Keys.Control);
		this.editMenuItem.Size = new Size(178, 22);
		this.editMenuItem.Text = EmbeddedStrings.LookupString(-896207373);
		this.deleteMenuItem.Name = EmbeddedStrings.LookupString(-896207382);
		this.deleteMenuItem.ShortcutKeyDisplayString = EmbeddedStrings.LookupString(-896207399);
		this.deleteMenuItem.Size = new Size(178, 22);
		this.deleteMenuItem.Text = EmbeddedStrings.LookupString(-896207417);
		this.photoListContextMenu.Items.AddRange(new ToolStripItem[]
		{
			this.addMenuItem,
			this.editMenuItem,
			this.deleteMenuItem
		});
		this.photoListContextMenu.Name = EmbeddedStrings.LookupString(-896218391);
		this.photoListContextMenu.Size = new Size(179, 92);
		base.AutoScaleDimensions = new SizeF(6f, 12f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.Controls.Add(this.photoList);
		base.Controls.Add(this.workingToolStrip);
		base.Name = EmbeddedStrings.LookupString(-896236995);
		this.workingToolStrip.ResumeLayout(false);
		this.workingToolStrip.PerformLayout();
		this.photoListContextMenu.ResumeLayout(false);
		base.ResumeLayout(false);
		base.PerformLayout();
	}
}
