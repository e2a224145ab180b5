/*
 * Details-mode list view that adds column sorting with header images, keyboard and double-click
 * shortcuts, and helpers for rows, groups and selection. Double-click, Enter, Delete and F2 are
 * turned into calls on five private delegate fields, each filled through an Add/Remove pair that
 * updates it with a compare-and-swap loop. Sorting goes through one ListViewItemComparer installed
 * as ListViewItemSorter; header clicks change its column and order, then call Sort. RemoveItem
 * also deletes a DataRow kept in the item's Tag and moves the selection to a neighbouring row.
 */
using System;

public class SortableListView : System.Windows.Forms.ListView
{
	/// <summary>
	/// Seeded from DefaultColumnWidth in the constructor and read back through GetColumnWidth.
	/// </summary>
	private int columnWidth;
	private bool sortingEnabled;
	/// <summary>
	/// Shared comparer; HandleColumnClick changes its column and order in place, so GetColumnSorter
	/// callers see the current sort state.
	/// </summary>
	private ListViewItemComparer columnSorter;
	/// <summary>
	/// When true, ProcessCmdKey takes over the Return key.
	/// </summary>
	private bool enterActionEnabled;
	private EntryEventHandler itemDoubleClick;
	private EntryEventHandler itemEnter;
	private EntryEventHandler deleteRequested;
	private EntryEventHandler renameRequested;
	private ActionEventHandler actionRaised;
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.ImageList sortImageList;

	public SortableListView()
	{
		InitializeComponent();
		this.MultiSelect = false;
		this.HideSelection = false;
		this.View = System.Windows.Forms.View.Details;
		// Headers stay nonclickable until SetSortingEnabled(true).
		this.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
		this.LabelEdit = false;
		this.FullRowSelect = true;
		this.columnWidth = DefaultColumnWidth;
		this.sortingEnabled = false;
		this.enterActionEnabled = false;
		this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(HandleMouseDoubleClick);
		this.KeyDown += new System.Windows.Forms.KeyEventHandler(HandleKeyDown);
		this.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(HandleColumnClick);
		this.columnSorter = new ListViewItemComparer();
		// Installing the comparer here makes every later Sort call order items through it.
		this.ListViewItemSorter = columnSorter;
	}

	/// <summary>
	/// Read once per instance in the constructor, so changing it affects only views created
	/// afterwards.
	/// </summary>
	internal static int DefaultColumnWidth = 70;

	public int GetColumnWidth()
	{
		return this.columnWidth;
	}

	public void SetColumnWidth(int width)
	{
		this.columnWidth = width;
	}

	internal bool HasSelection()
	{
		return 0 < SelectedItems.Count;
	}


	internal bool IsSortingEnabled()
	{
		return this.sortingEnabled;
	}


	/// <summary>
	/// Enabling attaches the sort images as SmallImageList and makes headers clickable; disabling
	/// only detaches the images.
	/// </summary>
	internal void SetSortingEnabled(bool enabled)
	{
		this.sortingEnabled = enabled;

		if (this.sortingEnabled)
		{
			this.SmallImageList = this.sortImageList;
			this.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
		}
		else
		{
			this.SmallImageList = null;
		}
	}

	internal ListViewItemComparer GetColumnSorter()
	{
		return this.columnSorter;
	}

	internal bool IsEnterActionEnabled()
	{
		return this.enterActionEnabled;
	}

	internal void SetEnterActionEnabled(bool enabled)
	{
		this.enterActionEnabled = enabled;
	}

	/// <summary>
	/// Subscribes without a lock: it builds a combined delegate from the value it read and stores
	/// it only if the field still holds that value. If another thread changed the field in the
	/// meantime, CompareExchange returns the newer value and the loop retries with it. The other
	/// Add and Remove methods below work the same way.
	/// </summary>
	internal void AddItemDoubleClickHandler(EntryEventHandler handler)
	{
		EntryEventHandler current = this.itemDoubleClick;

		EntryEventHandler original;
		do
		{
			original = current;
			EntryEventHandler combined = (EntryEventHandler)(System.Delegate.Combine(original, handler));
			current = System.Threading.Interlocked.CompareExchange(ref this.itemDoubleClick, combined, original);
		} while (current != original);
	}


	/// <summary>
	/// Delegate.Remove drops the last matching occurrence of the handler and yields null once the
	/// list is empty; the Raise methods treat null as no subscribers.
	/// </summary>
	internal void RemoveItemDoubleClickHandler(EntryEventHandler handler)
	{
		EntryEventHandler current = this.itemDoubleClick;

		EntryEventHandler original;
		do
		{
			original = current;
			EntryEventHandler combined = (EntryEventHandler)(System.Delegate.Remove(original, handler));
			current = System.Threading.Interlocked.CompareExchange(ref this.itemDoubleClick, combined, original);
		} while (current != original);
	}


	internal void AddItemEnterHandler(EntryEventHandler handler)
	{
		EntryEventHandler current = this.itemEnter;

		EntryEventHandler original;
		do
		{
			original = current;
			EntryEventHandler combined = (EntryEventHandler)(System.Delegate.Combine(original, handler));
			current = System.Threading.Interlocked.CompareExchange(ref this.itemEnter, combined, original);
		} while (current != original);
	}

	internal void RemoveItemEnterHandler(EntryEventHandler handler)
	{
		EntryEventHandler current = this.itemEnter;

		EntryEventHandler original;
		do
		{
			original = current;
			EntryEventHandler combined = (EntryEventHandler)(System.Delegate.Remove(original, handler));
			current = System.Threading.Interlocked.CompareExchange(ref this.itemEnter, combined, original);
		} while (current != original);
	}

	internal void AddDeleteHandler(EntryEventHandler handler)
	{
		EntryEventHandler current = this.deleteRequested;
		EntryEventHandler original;
		do
		{
			original = current;
			EntryEventHandler combined = (EntryEventHandler)(System.Delegate.Combine(original, handler));
			current = System.Threading.Interlocked.CompareExchange(ref this.deleteRequested, combined, original);
		} while (current != original);
	}

	internal void RemoveDeleteHandler(EntryEventHandler handler)
	{
		EntryEventHandler current = this.deleteRequested;
		EntryEventHandler original;
		do
		{
			original = current;
			EntryEventHandler combined = (EntryEventHandler)(System.Delegate.Remove(original, handler));
			current = System.Threading.Interlocked.CompareExchange(ref this.deleteRequested, combined, original);
		} while (current != original);
	}

	internal void AddRenameHandler(EntryEventHandler handler)
	{
		EntryEventHandler current = this.renameRequested;
		EntryEventHandler original;
		do
		{
			original = current;
			EntryEventHandler combined = (EntryEventHandler)(System.Delegate.Combine(original, handler));
			current = System.Threading.Interlocked.CompareExchange(ref this.renameRequested, combined, original);
		} while (current != original);
	}

	internal void RemoveRenameHandler(EntryEventHandler handler)
	{
		EntryEventHandler current = this.renameRequested;
		EntryEventHandler original;
		do
		{
			original = current;
			EntryEventHandler combined = (EntryEventHandler)(System.Delegate.Remove(original, handler));
			current = System.Threading.Interlocked.CompareExchange(ref this.renameRequested, combined, original);
		} while (current != original);
	}


	/// <summary>
	/// Receives the action names passed to RaiseAction: onDoubleClick, onDelete and onRename.
	/// </summary>
	internal void AddActionHandler(ActionEventHandler handler)
	{
		ActionEventHandler current = this.actionRaised;

		ActionEventHandler original;
		do
		{
			original = current;
			ActionEventHandler combined = (ActionEventHandler)(System.Delegate.Combine(original, handler));
			current = System.Threading.Interlocked.CompareExchange(ref this.actionRaised, combined, original);
		} while (current != original);
	}


	internal void RemoveActionHandler(ActionEventHandler handler)
	{
		ActionEventHandler current = this.actionRaised;

		ActionEventHandler original;
		do
		{
			original = current;
			ActionEventHandler combined = (ActionEventHandler)(System.Delegate.Remove(original, handler));
			current = System.Threading.Interlocked.CompareExchange(ref this.actionRaised, combined, original);
		} while (current != original);
	}


	/// <summary>
	/// Removes items from last to first without confirmation and returns false at the first item
	/// RemoveItem refuses, leaving the rest in place.
	/// </summary>
	internal bool RemoveItems(System.Windows.Forms.ListViewItem[] items)
	{
		for (int index = items.Length - 1; index >= 0; index--)
		{
			System.Windows.Forms.ListViewItem item = items[index];

			if (!this.RemoveItem(item, false))
			{
				return false;
			}
		}
		return true;
	}


	/// <summary>
	/// With confirm set, the user can cancel through an OK/Cancel prompt whose text
	/// ThemeCatalog.BuildTag builds from the item text; the method then returns false.
	/// </summary>
	internal bool RemoveItem(System.Windows.Forms.ListViewItem item, bool confirm)
	{
		if (confirm)
		{
			string text = item.Text;
			string message = ThemeCatalog.BuildTag(text);
			if (System.Windows.Forms.DialogResult.Cancel == AppUtilities.ConfirmOkCancel(this, message))
				return false;
		}

		// Captured before removal, because a removed item no longer reports its old position.
		int removedIndex = item.Index;
		Items.Remove(item);

		// Only a Tag whose exact type is DataRow is handled; the row is removed from its owning
		// table so the list and the data stay in step.
		if (item.Tag != null && item.Tag.GetType() == typeof(System.Data.DataRow))
		{
			System.Data.DataRow row = (System.Data.DataRow)item.Tag;
			if (row.Table != null)
			{
				System.Data.DataTable table = row.Table;
				table.Rows.Remove(row);
			}
		}

		int count = Items.Count;
		if (0 < count)
		{
			// Selects the row that moved into the freed slot, or the new last row when the removed
			// one was last: removing index 2 of 5 selects the new index 2, and removing index 4 of
			// 5 selects index 3.
			if (removedIndex < count)
				this.SelectItem(Items[removedIndex]);
			else
				this.SelectItem(Items[removedIndex - 1]);
		}
		return true;
	}

	internal void ResizeColumnsToHeader()
	{
		this.AutoResizeColumns(System.Windows.Forms.ColumnHeaderAutoResizeStyle.HeaderSize);
	}

	internal System.Windows.Forms.ListViewItem AddRow(bool ensureVisible, string[] values)
	{
		return this.AddRowWithImage(ensureVisible, -1, values);
	}

	/// <summary>
	/// The first value becomes the item text and later values become subitems, so values needs at
	/// least one entry. An imageIndex of -1 means no image, and errors from setting it are ignored.
	/// </summary>
	internal System.Windows.Forms.ListViewItem AddRowWithImage(bool ensureVisible, int imageIndex, string[] values)
	{
		System.Windows.Forms.ListViewItem item = null;
		for (int index = 0; index < values.Length; index++)
		{
			string value = values[index];

			if (index == 0)
			{
				item = Items.Add(value);
			}
			else
			{
				item.SubItems.Add(value);
			}
		}

		try
		{
			item.ImageIndex = imageIndex;
		}
		catch
		{ }

		if (ensureVisible)
		{
			item.EnsureVisible();
		}
		return item;
	}

	internal bool UpdateRow(System.Windows.Forms.ListViewItem item, string[] values)
	{
		return this.UpdateRowWithImage(item, -1, values);
	}

	/// <summary>
	/// Overwrites the text and subitems in place; the item must already hold at least values.Length
	/// columns, because SubItems[index] is indexed, not appended. Returns true whenever it
	/// completes.
	/// </summary>
	internal bool UpdateRowWithImage(System.Windows.Forms.ListViewItem item, int imageIndex, string[] values)
	{
		for (int index = 0; index < values.Length; index++)
		{
			string value = values[index];

			if (index == 0)
			{
				item.Text = value;
			}
			else
			{
				item.SubItems[index].Text = value;
			}
		}

		try
		{
			item.ImageIndex = imageIndex;
		}
		catch
		{ }

		return true;
	}

	/// <summary>
	/// Walks backwards so removing a group does not shift the ones still to visit; the returned
	/// array therefore lists removed groups from last position to first.
	/// </summary>
	internal System.Windows.Forms.ListViewGroup[] RemoveEmptyGroups()
	{
		System.Collections.ArrayList removed = new System.Collections.ArrayList();
		System.Windows.Forms.ListViewGroupCollection groups = this.Groups;
		for (int index = groups.Count - 1; index >= 0; index--)
		{
			System.Windows.Forms.ListViewGroup group = groups[index];
			if (group.Items.Count == 0)
			{
				removed.Add(group);
				groups.Remove(group);
			}
		}
		System.Windows.Forms.ListViewGroup[] result = (System.Windows.Forms.ListViewGroup[])removed.ToArray(typeof(System.Windows.Forms.ListViewGroup));
		return result;
	}

	/// <summary>
	/// Returns the new group, or null when a group with that key already exists.
	/// </summary>
	internal System.Windows.Forms.ListViewGroup AddGroupIfMissing(string key, string header)
	{
		System.Windows.Forms.ListViewGroup group = null;
		if (Groups[key] == null)
		{
			group = Groups.Add(key, header);
		}
		return group;
	}

	/// <summary>
	/// Matches on header text, not key, and uses the first match; when none matches it returns null
	/// and leaves the item's group unchanged.
	/// </summary>
	internal System.Windows.Forms.ListViewGroup AssignItemToGroup(string header, System.Windows.Forms.ListViewItem item)
	{
		for (int index = 0; index < Groups.Count; index++)
		{
			System.Windows.Forms.ListViewGroup group = Groups[index];
			if (group.Header == header)
			{
				item.Group = group;
				return group;
			}
		}
		return null;
	}

	internal void SelectAllItems()
	{
		for (int index = 0; index < this.Items.Count; index++)
		{
			this.Items[index].Selected = true;
		}
	}

	/// <summary>
	/// Does nothing unless the view shows check boxes.
	/// </summary>
	internal void SetAllItemsChecked(bool isChecked)
	{
		if (!this.CheckBoxes) return;

		for (int index = 0; index < this.Items.Count; index++)
		{
			this.Items[index].Checked = isChecked;
		}
	}

	/// <summary>
	/// Masking with KeyCode makes Return match with any modifier. Returning true marks the key as
	/// handled so it is not processed further, and the enter events fire even with no selection.
	/// </summary>
	protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
	{
		if (this.enterActionEnabled)
		{
			if ((keyData & System.Windows.Forms.Keys.KeyCode) == System.Windows.Forms.Keys.Return)
			{
				this.RaiseItemEnter();
				this.RaiseAction("onDoubleClick");
				return true;
			}
		}
		return base.ProcessCmdKey(ref msg, keyData);
	}

	private void HandleMouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		try
		{
			// Without a selection nothing is raised; otherwise the order is double-click, then
			// enter, then the onDoubleClick action.
			if (0 == SelectedItems.Count)
				return;

			RaiseItemDoubleClick();
			RaiseItemEnter();
			RaiseAction("onDoubleClick");
		}
		catch (System.Exception ex)
		{
			AppUtilities.ShowError(this, ex);
		}
	}

	private void HandleKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
	{
		try
		{
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

			// The three keys are checked independently; the action handler gets its name even when
			// delete or rename subscribers were skipped for lack of a selection.
			if (e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				this.RaiseItemEnter();
				this.RaiseAction("onDoubleClick");
			}
			if (e.KeyCode == System.Windows.Forms.Keys.Delete)
			{
				this.RaiseDelete();
				this.RaiseAction("onDelete");
			}
			if (e.KeyCode == System.Windows.Forms.Keys.F2)
			{
				this.RaiseRename();
				this.RaiseAction("onRename");
			}
		}
		catch (System.Exception ex)
		{
			AppUtilities.ShowError(this, ex);
		}
		finally
		{
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	private void HandleColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
	{
		// Every header's image is reset before the new one is set, even when sorting is disabled.
		for (int index = 0; index < this.Columns.Count; index++)
		{
			this.Columns[index].ImageIndex = 0;
		}
		if (this.sortingEnabled)
		{
			// Clicking the sorted column flips its order, with any order other than Ascending
			// becoming Ascending; clicking another column starts it at Ascending.
			if (e.Column == this.columnSorter.GetSortColumn())
			{
				if (this.columnSorter.GetSortOrder() == System.Windows.Forms.SortOrder.Ascending)
				{
					this.columnSorter.SetSortOrder(System.Windows.Forms.SortOrder.Descending);
				}
				else
				{
					this.columnSorter.SetSortOrder(System.Windows.Forms.SortOrder.Ascending);
				}
			}
			else
			{
				this.columnSorter.SetSortColumn(e.Column);
				this.columnSorter.SetSortOrder(System.Windows.Forms.SortOrder.Ascending);
			}

			this.Sort();

			// Images 0, 1 and 2 of sortImageList stand for no order, ascending and descending.
			int imageIndex = -1;
			switch (this.columnSorter.GetSortOrder())
			{
				case System.Windows.Forms.SortOrder.Ascending:
					imageIndex = 1;
					break;
				case System.Windows.Forms.SortOrder.Descending:
					imageIndex = 2;
					break;
				case System.Windows.Forms.SortOrder.None:
					imageIndex = 0;
					break;
			}

			this.Columns[e.Column].ImageIndex = imageIndex;
		}
	}

	/// <summary>
	/// Selects, focuses and scrolls to the item so keyboard navigation continues from it.
	/// </summary>
	private void SelectItem(System.Windows.Forms.ListViewItem item)
	{
		item.Selected = true;
		item.Focused = true;
		this.EnsureVisible(item.Index);
	}

	/// <summary>
	/// Raised even with no selection, in which case the args carry no list item.
	/// </summary>
	private void RaiseItemDoubleClick()
	{
		if (this.itemDoubleClick != null)
		{
			ListItemEventArgs2 args = new ListItemEventArgs2();
			if (0 < this.SelectedItems.Count)
			{
				args.SetListItem(this.SelectedItems[0]);
			}
			this.itemDoubleClick(this, args);
		}
	}

	private void RaiseItemEnter()
	{
		if (this.itemEnter != null)
		{
			ListItemEventArgs2 args = new ListItemEventArgs2();
			if (0 < this.SelectedItems.Count)
			{
				args.SetListItem(this.SelectedItems[0]);
			}
			this.itemEnter(this, args);
		}
	}

	/// <summary>
	/// Delete and rename are raised only with a selected item, unlike double-click and enter.
	/// </summary>
	private void RaiseDelete()
	{
		if (this.deleteRequested != null)
		{
			ListItemEventArgs2 args = new ListItemEventArgs2();
			if (0 < this.SelectedItems.Count)
			{
				args.SetListItem(this.SelectedItems[0]);
				this.deleteRequested(this, args);
			}
		}
	}

	private void RaiseRename()
	{
		if (this.renameRequested != null)
		{
			ListItemEventArgs2 args = new ListItemEventArgs2();
			if (0 < this.SelectedItems.Count)
			{
				args.SetListItem(this.SelectedItems[0]);
				this.renameRequested(this, args);
			}
		}
	}


	/// <summary>
	/// Uses ListItemEventArgs rather than ListItemEventArgs2, carrying the selected item if any and
	/// the action name as text.
	/// </summary>
	private void RaiseAction(string actionName)
	{
		if (this.actionRaised != null)
		{
			ListItemEventArgs args = new ListItemEventArgs();
			if (0 < this.SelectedItems.Count)
			{
				args.SetItem(this.SelectedItems[0]);
			}
			args.SetText(actionName);
			this.actionRaised(this, args);
		}
	}

	/// <summary>
	/// Disposing components also releases sortImageList, which was created in that container.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			if (this.components != null)
			{
				this.components.Dispose();
			}
		}
		base.Dispose(disposing);
	}


	/// <summary>
	/// Loads the three sort images from resources into a container-owned image list, in the index
	/// order HandleColumnClick expects.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();

		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SortableListView));

		this.sortImageList = new System.Windows.Forms.ImageList(this.components);

		this.SuspendLayout();

		this.sortImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
		this.sortImageList.TransparentColor = System.Drawing.Color.Transparent;
		this.sortImageList.Images.SetKeyName(0, "");
		this.sortImageList.Images.SetKeyName(1, "");
		this.sortImageList.Images.SetKeyName(2, "");

		this.ResumeLayout(false);
	}
}
