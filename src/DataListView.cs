using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

/// <summary>
/// ListView with my DataTable.
/// </summary>
public sealed class DataListView : System.Windows.Forms.ListView
{
	// This is my DataTable.
	private System.Data.DataTable dataTable;
	// Display text field name.
	private System.String textFieldName;
	// Sort order number field name.
	private System.String orderFieldName;
	// Handler for double-click.
	private HyperlinkEventHandler itemActivatedHandler;
	// Handler for delete.
	private ElementEventHandler itemDeletedHandler;
	// Handler for rename.
	private ScanEventHandler labelChangedHandler;
	// Designer requires a member, but I don't.
	private System.ComponentModel.Container components = null;

	//--------------------------------------------------------------------------------
	/// <summary>
	/// Constructor.
	/// </summary>
	//--------------------------------------------------------------------------------
	public DataListView()
	{
		//
		// Required for Windows.Forms Class Composition Designer support
		//
		this.textFieldName = EmbeddedStrings.LookupString(-896206348);
		// Both column names are fixed here, before any table is set, and SetDataTable checks the
		// table against them, so they must be assigned first.
		this.orderFieldName = EmbeddedStrings.LookupString(-896206356);
		this.InitializeComponent();

		// Allow label editing in-place.
		this.LabelEdit = true;
		// Disallow multiple selections.
		this.MultiSelect = false;
		// Views all items with Details columns.
		this.View = System.Windows.Forms.View.Details;
		// Keep selection even when focus is lost.
		this.HideSelection = false;
		// Column headers don't respond to clicks.
		this.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;

		// Delegate mouse and key events.
		this.MouseDoubleClick += new MouseEventHandler(this.HandleMouseDoubleClick);
		// Return and Delete arrive through KeyDown, while the Return character is also swallowed
		// in KeyPress. Both subscriptions are needed to stop a stray Enter reaching the form.
		this.KeyDown += new KeyEventHandler(this.HandleKeyDown);
		this.KeyPress += new KeyPressEventHandler(this.HandleKeyPress);
		// Renames are written back to the bound DataRow from this handler, so in-place editing
		// changes the data and not just the screen.
		this.AfterLabelEdit += new LabelEditEventHandler(this.HandleAfterLabelEdit);
	}

	//--------------------------------------------------------------------------------
	/// <summary>
	/// Gets the DataTable with the view's filter and sort cleared.
	/// </summary>
	//--------------------------------------------------------------------------------
	internal System.Data.DataTable GetUnfilteredTable()
	{
		// Initialize.
		System.Data.DataView view = this.dataTable.DefaultView;
		// The DefaultView is shared with LoadRows, which leaves its filter and sort in place, so
		// they are cleared here to give callers every row in table order. This also changes the
		// view that later loads start from.
		view.RowFilter = System.String.Empty;
		view.Sort = System.String.Empty;
		return this.dataTable;
	}

	//--------------------------------------------------------------------------------
	/// <summary>
	/// Sets the DataTable.
	/// </summary>
	//--------------------------------------------------------------------------------
	internal void SetDataTable(System.Data.DataTable value)
	{
		// This is my DataTable.
		this.dataTable = value;
		// Display text field name.
		// Check for the field to exist.
		if(false == this.dataTable.Columns.Contains(this.textFieldName))
		{
			// Throw my exception.
			throw new ApplicationException(EmbeddedStrings.LookupString(-896228178));
		}
		// Sort order number field name.
		// Check for the field to exist.
		if(false == this.dataTable.Columns.Contains(this.orderFieldName))
		{
			// Throw my exception.
			throw new ApplicationException(EmbeddedStrings.LookupString(-896228215));
		}
	}
	internal void AddItemActivatedHandler(HyperlinkEventHandler handler)
	{
		// Handler for double-click.
		HyperlinkEventHandler current, updated;
		do
		{
			current = this.itemActivatedHandler;
			updated = (HyperlinkEventHandler)System.Delegate.Combine(current, handler);
		}
		// Lock-free subscribe. If another thread swapped the field between the read and the
		// exchange, CompareExchange returns the newer value, the test fails, and the loop rebuilds
		// the combined delegate from that value so no subscription is lost.
		while(System.Threading.Interlocked.CompareExchange(ref this.itemActivatedHandler, updated, current) != current)
			;
	}
	internal void RemoveItemActivatedHandler(HyperlinkEventHandler handler)
	{
		// Handler for double-click.
		HyperlinkEventHandler current, updated;
		do
		{
			current = this.itemActivatedHandler;
			updated = (HyperlinkEventHandler)System.Delegate.Remove(current, handler);
		}
		// Same retry loop as for adding. Delegate.Remove yields null once the last handler is
		// removed, and the null checks before each raise rely on that.
		while(System.Threading.Interlocked.CompareExchange(ref this.itemActivatedHandler, updated, current) != current)
			;
	}
	internal void AddItemDeletedHandler(ElementEventHandler handler)
	{
		// Handler for delete.
		ElementEventHandler current, updated;
		do
		{
			current = this.itemDeletedHandler;
			updated = (ElementEventHandler)System.Delegate.Combine(current, handler);
		}
		// Retries until the combined delegate is stored against the exact value read, so
		// concurrent adds cannot overwrite each other.
		while(System.Threading.Interlocked.CompareExchange(ref this.itemDeletedHandler, updated, current) != current)
			;
	}
	internal void RemoveItemDeletedHandler(ElementEventHandler handler)
	{
		// Handler for delete.
		ElementEventHandler current, updated;
		do
		{
			current = this.itemDeletedHandler;
			updated = (ElementEventHandler)System.Delegate.Remove(current, handler);
		}
		// Retries until the reduced delegate replaces the exact value read; removing a handler
		// that was never added leaves the field unchanged.
		while(System.Threading.Interlocked.CompareExchange(ref this.itemDeletedHandler, updated, current) != current)
			;
	}
	internal void AddLabelChangedHandler(ScanEventHandler handler)
	{
		// Handler for rename.
		ScanEventHandler current, updated;
		do
		{
			current = this.labelChangedHandler;
			updated = (ScanEventHandler)System.Delegate.Combine(current, handler);
		}
		// Retries until the combined delegate is stored against the exact value read, so
		// concurrent adds cannot overwrite each other.
		while(System.Threading.Interlocked.CompareExchange(ref this.labelChangedHandler, updated, current) != current)
			;
	}
	internal void RemoveLabelChangedHandler(ScanEventHandler handler)
	{
		// Handler for rename.
		ScanEventHandler current, updated;
		do
		{
			current = this.labelChangedHandler;
			updated = (ScanEventHandler)System.Delegate.Remove(current, handler);
		}
		// Retries until the reduced delegate replaces the exact value read; removing a handler
		// that was never added leaves the field unchanged.
		while(System.Threading.Interlocked.CompareExchange(ref this.labelChangedHandler, updated, current) != current)
			;
	}
	/// <summary>
	/// Shows every row in table order with one column, the display text field, because the filter
	/// and sort are empty. It hides the base Refresh, so only calls through a DataListView
	/// reference reach this.
	/// </summary>
	internal new bool Refresh()
	{
		// Initialize.
		System.String rowfilter;
		System.String sort;
		// No filter.
		rowfilter = "";
		// Default order single field.
		sort = "";
		// Invoke.
		return this.LoadRows(rowfilter, sort, new string[] {this.textFieldName});
	}
	/// <summary>
	/// Shows one column, the display text field, but leaves the filter and sort to the caller. Both
	/// strings are passed straight on to the shared DefaultView.
	/// </summary>
	internal bool RefreshFiltered(System.String rowfilter, System.String sort)
	{
		// Invoke.
		System.String fieldName = this.textFieldName;
		System.String[] fields;
		fields = new string[] {fieldName};
		// Invoke.
		return this.LoadRows(rowfilter, sort, fields);
	}
		//----------------------------------------------------------------------------
		/// <summary>
		/// Gets the specified data.
		/// </summary>
		/// <param name="rowfilter">
		///  Limits the rows to be selected according to the following form.
		///  
		///  "fn1 = 'value1' And fn2 = 'value2' And fnX = 'value3'"
		///  
		///  A.fn1: Field names should not be quoted.
		///  B.fn2: Literal text should be quoted within single quotes.
		///  C.fn3: Can also combine with the 'Or' instead of 'And'.
		///  D.fn4: If NULL is allowed in the column, then, to look for NULLs, use the
		///         following syntax.
		///         
		///         fn1 Is NULL
		/// </param>
		/// <param name="sort">
		///  Sorts rows according to the following form.
		///  
		///  "fn1, fn2 Desc, fn3, fnX"
		///  
		///  Can use more than one field.
		///  These would all be in one string.
		/// </param>
		/// <param name="fields">
		///  Field names from the data.
		///  Must have at least one (1) element.
		/// </param>
		//----------------------------------------------------------------------------
		internal bool LoadRows(System.String rowfilter, System.String sort, string[] fields)
		{
			// Items are rebuilt from the DefaultView, so their order follows the sort given here.
			// Each item keeps its DataRow in Tag, and the move, rename, select and delete code all
			// depend on that.
			try
			{
				// Suspend layout.
				this.SuspendLayout();
				// Allow EndUpdate() and BeginUpdate().
				this.BeginUpdate();
				// Remove previous items.
				this.Items.Clear();
				// This is my DataTable.
				System.Data.DataTable dt = this.dataTable;
				// Get the DataView from the DataTable.
				System.Data.DataView view = dt.DefaultView;
				// Filter contents by field name equals field value.
				view.RowFilter = rowfilter;
				// Sort rows according to fields.
				view.Sort = sort;
				//
				// Rows
				//
				// Get the quantity of rows.
				for(int i1 = 0; i1 < view.Count; i1++)
				{
					// Get a row from the DataView.
					System.Data.DataRowView rv = view[i1];
					// Wrap the DataRow around the DataRowView.
					System.Data.DataRow row = rv.Row;
					//
					// Fields
					//
					// Get the field name from the array.
					System.String f1 = fields[0];
					// Get the field value from the DataRow.
					System.String v1 = row[f1].ToString();
					// Add as a ListViewItem with the constructor.
					System.Windows.Forms.ListViewItem lvi = this.Items.Add(v1);
					// Get quantity of field names minus 1.
					for(int i2 = 1; i2 < fields.Length; i2++)
					{
						// Get the field name from the array.
						System.String f2 = fields[i2];
						// Get the field value from the DataRow.
						System.String v2 = row[f2].ToString();
						// Add the field value to the items list.
						lvi.SubItems.Add(v2);
					}
					// The reference to the DataRow is the element tag.
					lvi.Tag = row;
				}
				// Automatically resize column to the width of the header or items.
				this.ResizeColumns();
			}
			finally
			{
				// Allow screen updates.
				this.EndUpdate();
				// Allow the layout logic to continue.
				this.ResumeLayout();
			}
			// Return success.
			return true;
		}

	//----------------------------------------------------------------------------
	/// <summary>
	/// Moves selected item to first row.
	/// </summary>
	//----------------------------------------------------------------------------
	internal bool MoveSelectedToTop()
	{
		// The first selected item is removed and put back at index 0, then every row's order field
		// is renumbered from its list index. For example, moving the item at index 3 to the top
		// gives it 0 and shifts the old indexes 0 to 2 up to 1 to 3.
		try
		{
			// Prevent repainting.
			this.BeginUpdate();
			// Get the count of selected items.
			if(0 == this.SelectedItems.Count)
			{
				// Return failure.
				return false;
			}
			// Get the first selected item.
			System.Windows.Forms.ListViewItem lvi = this.SelectedItems[0];
			// Check the list item.
			if(null == lvi)
			{
				// Return failure.
				return false;
			}
			// We need the current index to check for the beginning.
			int index = lvi.Index;
			// Check for the first item.
			if(0 == index)
			{
				// Return failure if it's the first.
				return false;
			}
			// Remove it from the list.
			this.Items.Remove(lvi);
			// Move to the beginning.
			this.Items.Insert(0, lvi);
			// Update the sort order numbers.
			this.UpdateSortOrder();
			// Ensure the item is fully visible.
			this.FocusItem(lvi);
			// Return success.
			return true;
		}
		finally
		{
			// Enable screen updates.
			this.EndUpdate();
		}
	}

	//----------------------------------------------------------------------------
	/// <summary>
	/// Moves selected item up.
	/// </summary>
	//----------------------------------------------------------------------------
	internal bool MoveSelectedUp()
	{
		// After the item is removed from index, inserting it at index - 1 swaps it with the item
		// above it. The index-0 check above keeps that position from going negative.
		try
		{
			// Prevent repainting.
			this.BeginUpdate();
			// Get the count of selected items.
			if(0 == this.SelectedItems.Count)
			{
				// Return failure.
				return false;
			}
			// Get the first selected item.
			System.Windows.Forms.ListViewItem lvi = this.SelectedItems[0];
			// Check the list item.
			if(null == lvi)
			{
				// Return failure.
				return false;
			}
			// We need the current index to check for the beginning.
			int index = lvi.Index;
			// Check for the first item.
			if(0 == index)
			{
				// Return failure if it's the first.
				return false;
			}
			// Remove it from the list.
			this.Items.Remove(lvi);
			// Move up one position.
			this.Items.Insert(index - 1, lvi);
			// Update the sort order numbers.
			this.UpdateSortOrder();
			// Ensure the item is fully visible.
			this.FocusItem(lvi);
			// Return success.
			return true;
		}
		finally
		{
			// Enable screen updates.
			this.EndUpdate();
		}
	}

	//----------------------------------------------------------------------------
	/// <summary>
	/// Moves selected item down.
	/// </summary>
	//----------------------------------------------------------------------------
	internal bool MoveSelectedDown()
	{
		// After the item is removed from index, inserting it at index + 1 swaps it with the item
		// below it. This is valid because the last-item check above makes sure an item follows it.
		try
		{
			// Prevent repainting.
			this.BeginUpdate();
			// Get the count of selected items.
			if(0 == this.SelectedItems.Count)
			{
				// Return failure.
				return false;
			}
			// Get the first selected item.
			System.Windows.Forms.ListViewItem lvi = this.SelectedItems[0];
			// Check the list item.
			if(null == lvi)
			{
				// Return failure.
				return false;
			}
			// We need the current index to check for the end.
			int index = lvi.Index;
			// Check for the last item.
			if((this.Items.Count - 1) == index)
			{
				// Return failure if it's the last.
				return false;
			}
			// Remove it from the list.
			this.Items.Remove(lvi);
			// Move down one position.
			this.Items.Insert(index + 1, lvi);
			// Update the sort order numbers.
			this.UpdateSortOrder();
			// Ensure the item is fully visible.
			this.FocusItem(lvi);
			// Return success.
			return true;
		}
		finally
		{
			// Enable screen updates.
			this.EndUpdate();
		}
	}

	//----------------------------------------------------------------------------
	/// <summary>
	/// Moves selected item to last row.
	/// </summary>
	//----------------------------------------------------------------------------
	internal bool MoveSelectedToBottom()
	{
		// Once the item is removed, Items.Count equals the last index plus one, so inserting at
		// Count appends it at the end.
		try
		{
			// Prevent repainting.
			this.BeginUpdate();
			// Get the count of selected items.
			if(0 == this.SelectedItems.Count)
			{
				// Return failure.
				return false;
			}
			// Get the first selected item.
			System.Windows.Forms.ListViewItem lvi = this.SelectedItems[0];
			// Check the list item.
			if(null == lvi)
			{
				// Return failure.
				return false;
			}
			// We need the current index to check for the end.
			int index = lvi.Index;
			// Check for the last item.
			if((this.Items.Count - 1) == index)
			{
				// Return failure if it's the last.
				return false;
			}
			// Remove it from the list.
			this.Items.Remove(lvi);
			// Move to the end.
			this.Items.Insert(this.Items.Count, lvi);
			// Update the sort order numbers.
			this.UpdateSortOrder();
			// Ensure the item is fully visible.
			this.FocusItem(lvi);
			// Return success.
			return true;
		}
		finally
		{
			// Enable screen updates.
			this.EndUpdate();
		}
	}

		//----------------------------------------------------------------------------
		/// <summary>
		/// This removes the specified DataRow from the host DataTable.
		/// Warning: This may not allow undo while editing the current DataTable.
		/// </summary>
		/// <param name="lvis">
		///  This is an array.
		///  Quantity of elements must be at least one (1).
		/// </param>
		//----------------------------------------------------------------------------
		internal bool RemoveItems(System.Windows.Forms.ListViewItem[] lvis)
		{
			// Process all items.
			for(int i1 = (lvis.Length - 1); i1 >= 0; i1--)
			{
				// Get an item from the array.
				System.Windows.Forms.ListViewItem lvi = lvis[i1];
				// Perform the actual removal.
				if(false == this.RemoveItem(lvi, false))
				{
					// Return failure.
					return false;
				}
			}
			// Return success.
			return true;
		}

	//----------------------------------------------------------------------------
	/// <summary>
	/// This removes the specified DataRow from the host DataTable.
	/// Warning: This may not allow undo while editing the current DataTable.
	/// </summary>
	//----------------------------------------------------------------------------
	internal bool RemoveItem(System.Windows.Forms.ListViewItem lvi, bool confirm)
	{
		// Check for the flag to ask for confirmation.
		if(true == confirm)
		{
			// Get the item text.
			System.String text = lvi.Text;
			// Format the message.
			//----------------------------------------------
			System.String message = ThemeCatalog.BuildTag(text);
			// Ask.
			System.Windows.Forms.DialogResult dr = AppUtilities.ConfirmOkCancel(this, message);
			// Did the user cancel the operation?
			if(System.Windows.Forms.DialogResult.Cancel == dr)
			{
				// Return failure.
				return false;
			}
		}
		// Get the zero-based index.
		int index = lvi.Index;
		// Remove the item.
		this.Items.Remove(lvi);
		// Get the DataRow from the tag.
		if((null != lvi.Tag) && (typeof(System.Data.DataRow) == lvi.Tag.GetType()))
		{
			// Cast reference.
			System.Data.DataRow dr2 = (System.Data.DataRow)lvi.Tag;
			// Ensure that the DataRow still belongs to a DataTable.
			if(null != dr2.Table)
			{
				// Get the DataTable.
				System.Data.DataTable dt = dr2.Table;
				// Remove the row from the DataTable.
				dt.Rows.Remove(dr2);
			}
		}
		// Get the quantity of items left.
		int count = this.Items.Count;
		// Check that there are items left after the remove.
		if(0 < count)
		{
			// Check that an item follows the removed item.
			if(index < count)
			{
				// Set focus to the next item on the list.
				this.FocusItem(this.Items[index]);
			}
			else
			{
				// Set focus to the last item on the list.
				this.FocusItem(this.Items[index - 1]);
			}
		}
		// Return success.
		return true;
	}

	//----------------------------------------------------------------------------
	/// <summary>
	/// Adds a new item to the ListView.
	/// </summary>
	//----------------------------------------------------------------------------
	internal System.Windows.Forms.ListViewItem AddItem(bool scrollTo, string[] fields)
	{
		// Invoke.
		return this.AddItemWithImage(scrollTo, -1, fields);
	}
		//----------------------------------------------------------------------------
		/// <summary>
		/// Adds a new item to the ListView.
		/// </summary>
		/// <param name="fields">
		///  This is an array of the column contents for a specific row.
		///  Index zero (0) indicates the fields for column zero (0).
		/// </param>
		//----------------------------------------------------------------------------
		internal System.Windows.Forms.ListViewItem AddItemWithImage(bool scrollTo, int ImageIndex, string[] fields)
		{
			// Initialize.
			System.Windows.Forms.ListViewItem lvi = null;
			//
			// Fields
			//
			// Get quantity of field names from the name array.
			for(int i1 = 0; i1 < fields.Length; i1++)
			{
				// Get the field value from the value array.
				System.String value = fields[i1];
				// Check for the first field item.
				if(0 == i1)
				{
					// Add the first field value to a new items list.
					lvi = this.Items.Add(value);
				}
				else
				{
					// Add the field value to the items list.
					lvi.SubItems.Add(value);
				}
			}
			// Set the image.
			try
			{
				// A failure to set the image index is swallowed so that it cannot undo an item
				// already added. Passing -1 means no image.
				lvi.ImageIndex = ImageIndex;
			}
			catch
			{
			}
			// Scroll the window down to the item.
			if(true == scrollTo)
			{
				// Scroll the item to the window view.
				lvi.EnsureVisible();
			}
			// Return.
			return lvi;
		}

	//----------------------------------------------------------------------------
	/// <summary>
	/// Updates a ListViewItem with SubItem values.
	/// </summary>
	//----------------------------------------------------------------------------
	internal bool UpdateItem(System.Windows.Forms.ListViewItem lvi, string[] fields)
	{
		// Invoke.
		return this.UpdateItemWithImage(lvi, -1, fields);
	}
		//----------------------------------------------------------------------------
		/// <summary>
		/// Updates a ListViewItem with SubItem values.
		/// </summary>
		/// <param name="fields">
		///  This is an array of the column contents for a specific row.
		///  Index zero (0) indicates the fields for column zero (0).
		/// </param>
		//----------------------------------------------------------------------------
		internal bool UpdateItemWithImage(System.Windows.Forms.ListViewItem lvi, int ImageIndex, string[] fields)
		{
			//
			// Fields
			//
			// Get quantity of field names from the name array.
			for(int i1 = 0; i1 < fields.Length; i1++)
			{
				// Get the field value from the value array.
				System.String value = fields[i1];
				// Check for the first field item.
				if(0 == i1)
				{
					// Set the first field value as the item text.
					lvi.Text = value;
				}
				else
				{
					// Set the field value on the matching sub-item.
					lvi.SubItems[i1].Text = value;
				}
			}
			// Set the image.
			try
			{
				// A failure to set the image index is swallowed so the text updates above are
				// kept.
				lvi.ImageIndex = ImageIndex;
			}
			catch
			{
			}
			// Return.
			return true;
		}

	//----------------------------------------------------------------------------
	/// <summary>
	/// Sets the focus on the item with the specific data.
	/// </summary>
	/// <param name="fieldName">
	///  The column to search.
	/// </param>
	/// <param name="fieldValue">
	///  The value to find.
	/// </param>
	//----------------------------------------------------------------------------
	internal bool SelectItemByValue(string fieldName, string fieldValue)
	{
		// Loop all items.
		for(int i1 = 0; i1 < this.Items.Count; i1++)
		{
			// Get an item.
			System.Windows.Forms.ListViewItem lvi = this.Items[i1];
			// Get the attached DataRow.
			System.Data.DataRow dr = (System.Data.DataRow)lvi.Tag;
			// Look up the field.
			System.String value = dr[fieldName].ToString();
			// Check for a match.
			if(value == fieldValue)
			{
				// Set focus to the specific item.
				lvi.Selected = true;
				// Only the first match is selected, and the method returns true even when nothing
				// matches. Every item's Tag must hold a DataRow that has fieldName.
				lvi.Focused = true;
				// Duplicate values stop at the earliest row in list order.
				break;
			}
		}
		// Return success.
		return true;
	}

	//----------------------------------------------------------------------------
	/// <summary>
	/// Handles the mouse event notification from the ListView.
	/// </summary>
	//----------------------------------------------------------------------------
	private void HandleMouseDoubleClick(object sender, MouseEventArgs e)
	{
		// A left double-click opens the selected item and not necessarily the item under the
		// pointer. Exceptions are shown rather than rethrown so that an event handler cannot take
		// down the message loop.
		try
		{
			// Show the hourglass.
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			// Check for double-click.
			//----------------------------------------------------
			if(MouseButtons.Left == e.Button)
			{
				// Accept the click.
				this.ActivateSelectedItem();
			}
		}
		catch(Exception x1)
		{
			// Show the message.
			AppUtilities.ShowError(this, x1);
		}
		finally
		{
			// Show an arrow.
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	//----------------------------------------------------------------------------
	/// <summary>
	/// Handles the key down notification from the ListView.
	/// </summary>
	//----------------------------------------------------------------------------
	private void HandleKeyDown(object sender, KeyEventArgs e)
	{
		// Return raises the activation event and Delete raises the deletion event; the row itself
		// is not removed here. F2 starts an edit only while LabelEdit is on.
		try
		{
			// Show the hourglass.
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			// Handle events.
			//---------------------------------------
			if(System.Windows.Forms.Keys.Return == e.KeyCode)
			{
				// Accept the double-click.
				this.ActivateSelectedItem();
			}
			else if(System.Windows.Forms.Keys.Delete == e.KeyCode)
			{
				// Delete the item.
				this.DeleteSelectedItem();
			}
			else if(System.Windows.Forms.Keys.F2 == e.KeyCode)
			{
				// Check the number of selected on the ListView.
				if((0 < this.SelectedItems.Count) && (true == this.LabelEdit))
				{
					// Begin editing the label text.
					this.SelectedItems[0].BeginEdit();
				}
			}
		}
		catch(Exception x1)
		{
			// Show the message.
			AppUtilities.ShowError(this, x1);
		}
		finally
		{
			// Show an arrow.
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	//----------------------------------------------------------------------------
	/// <summary>
	/// Handles the key press notification from the ListView.
	/// </summary>
	//----------------------------------------------------------------------------
	private void HandleKeyPress(object sender, KeyPressEventArgs e)
	{
		// The Return character is marked handled so that, once KeyDown has opened the item, the
		// key press does not also go on to the form.
		try
		{
			// Show the hourglass.
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			// Handle events.
			//---------------------------------------
			if('\r' == e.KeyChar)
			{
				// Eat the character if has the focus on the ListView.
				e.Handled = true;
			}
		}
		catch(Exception x1)
		{
			// Show the message.
			AppUtilities.ShowError(this, x1);
		}
		finally
		{
			// Show an arrow.
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	//----------------------------------------------------------------------------
	/// <summary>
	/// Handles the in-place edit labeling notification from the ListView.
	/// </summary>
	//----------------------------------------------------------------------------
	private void HandleAfterLabelEdit(object sender, LabelEditEventArgs e)
	{
		// A null label means the edit was cancelled. An empty label is rejected and the old text
		// stays. Labels longer than MaxBufferSize are cut to that length before being stored in
		// the row and passed to the rename handler.
		try
		{
			// Show the hourglass.
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			// Prepare.
			if(null == e.Label)
			{
				// Nothing was edited.
				return;
			}
			// Get the value of the ListView item.
			System.String value = e.Label;
			// Handle zero length strings.
			if(0 == e.Label.Length)
			{
				// Reject empty label.
				e.CancelEdit = true;
				// Leaving after CancelEdit keeps the row, the item and the listeners unchanged.
				return;
			}
			else if(ThemeCatalog.MaxBufferSize < value.Length)
			{
				// Reduce the size of the string.
				value = value.Substring(0, ThemeCatalog.MaxBufferSize);
			}
			// Get the zero-based index at the item.
			int index = e.Item;
			// Get the item from the collection by index.
			System.Windows.Forms.ListViewItem lvi = this.Items[index];
			// Get the DataRow from the item.
			System.Data.DataRow row = (System.Data.DataRow)lvi.Tag;
			// Set the value onto the DataRow.
			row[this.textFieldName] = value;
			// Broadcast the event if we have a handler.
			if(null != this.labelChangedHandler)
			{
				// Initialize.
				TextEventArgs2 args = new TextEventArgs2();
				// Set the new name.
				args.SetText(value);
				// Send notification.
				this.labelChangedHandler(this, args);
			}
		}
		catch(Exception x1)
		{
			// Show the message.
			AppUtilities.ShowError(this, x1);
		}
		finally
		{
			// Show an arrow.
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	//----------------------------------------------------------------------------
	/// <summary>
	/// Processes the selected item for double-click.
	/// </summary>
	//----------------------------------------------------------------------------
	private void ActivateSelectedItem()
	{
		// Check the number of selected.
		if((0 < this.SelectedItems.Count) && (null != this.itemActivatedHandler))
		{
			// Initialize.
			ListItemEventArgs3 e = new ListItemEventArgs3();
			// Provide the ListViewItem.
			e.SetItem(this.SelectedItems[0]);
			// Send notification to activation handler.
			this.itemActivatedHandler(this, e);
		}
	}

	//----------------------------------------------------------------------------
	/// <summary>
	/// Processes the selected item for deletion.
	/// </summary>
	//----------------------------------------------------------------------------
	private void DeleteSelectedItem()
	{
		// Check the number of selected.
		if((0 < this.SelectedItems.Count) && (null != this.itemDeletedHandler))
		{
			// Initialize.
			ListViewItemArgs e = new ListViewItemArgs();
			// Provide the ListViewItem.
			e.Item(this.SelectedItems[0]);
			// Send notification to deleting handler.
			this.itemDeletedHandler(this, e);
		}
	}

	//----------------------------------------------------------------------------
	/// <summary>
	/// Updates the sort order numbers.
	/// </summary>
	//----------------------------------------------------------------------------
	private void UpdateSortOrder()
	{
		// Loop the ListView items.
		foreach(ListViewItem lvi in this.Items)
		{
			// Get the index position in the ListView.
			int index = lvi.Index;
			// Retrieve the DataRow.
			System.Data.DataRow dr = (System.Data.DataRow)lvi.Tag;
			// Store the position as the sort order.
			dr[this.orderFieldName] = index;
		}
	}

	//--------------------------------------------------------------------------------
	/// <summary>
	/// This resizes the column sizes automatically.
	/// </summary>
	//--------------------------------------------------------------------------------
	internal void ResizeColumns()
	{
		// Set the length of the column to --
		//  * The longest constituent data item length.
		//  * Fits the column title if it's longer than the constituent data item length.
		base.AutoResizeColumns(System.Windows.Forms.ColumnHeaderAutoResizeStyle.HeaderSize);
	}

	//----------------------------------------------------------------------------
	/// <summary>
	/// Ensures a specific item is fully visible.
	/// </summary>
	//----------------------------------------------------------------------------
	private void FocusItem(ListViewItem lvi)
	{
		// Select and focus the item.
		lvi.Selected = true;
		// Selecting, focusing and scrolling run in this order, so both keyboard actions and the
		// visible row follow the moved or next item.
		lvi.Focused = true;
		// This scrolls the ListView to the specified item.
		this.EnsureVisible(lvi.Index);
	}

	//--------------------------------------------------------------------------------
	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	//--------------------------------------------------------------------------------
	protected override void Dispose(bool disposing)
	{
		// Cleanup.
		if(true == disposing)
		{
			// Required for Windows.Forms Class Composition Designer support
			if(null != this.components)
			{
				// Release the components.
				this.components.Dispose();
			}
		}
		// Always call the base class method.
		base.Dispose(disposing);
	}

	//--------------------------------------------------------------------------------
	/// <summary>
	/// Required method for Designer support - Do not modify
	/// automatically generated code inside this method with the code editor.
	/// </summary>
	//--------------------------------------------------------------------------------
	private void InitializeComponent()
	{
		// Required for Windows.Forms Class Composition Designer support
		this.components = new System.ComponentModel.Container();
	}
}
