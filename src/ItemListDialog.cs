/*
 * Lists the rows of a caller-supplied DataTable that match the role chosen by SourceKind, showing
 * each row's item id and a description built from its other columns, and lets the user add, edit
 * or delete rows through RecordEditForm. The caller sets CurrentDataTable, optionally
 * CurrentDataSet, and SourceKind before showing the dialog; OnFormLoad then picks the role key,
 * title and icon and fills the list through LoadItems. Toolbar buttons, context-menu items, item
 * activation and the list's delete event all route through three operations, each wrapped with a
 * wait cursor and error display.
 */
using System;

public sealed class ItemListDialog : StatusBarForm2 {
	System.ComponentModel.IContainer components;
	System.Windows.Forms.Panel mainPanel;
	DataListView itemListView;
	System.Windows.Forms.ContextMenuStrip itemContextMenu;
	System.Windows.Forms.ToolStripMenuItem newMenuItem;
	System.Windows.Forms.ToolStripMenuItem editMenuItem;
	System.Windows.Forms.ToolStripMenuItem deleteMenuItem;
	System.Windows.Forms.ToolStrip toolStrip;
	System.Windows.Forms.ToolStripSeparator toolStripSeparator;
	System.Windows.Forms.ToolStripButton newButton;
	System.Windows.Forms.ToolStripButton editButton;
	System.Windows.Forms.ToolStripButton deleteButton;
	System.Windows.Forms.ImageList imageList;
	/// <summary>
	/// Column names serve both as DataRow indexers and as arguments to the sort format in
	/// LoadItems; the ItemIdColumn value becomes each item's first column.
	/// </summary>
	internal static readonly string ItemIdColumn = EmbeddedStrings.LookupString(-896206348);
	internal static readonly string ItemCodeColumn = EmbeddedStrings.LookupString(-896206356);
	internal static readonly string ItemTypeColumn = EmbeddedStrings.LookupString(-896206526);
	System.Windows.Forms.ColumnHeader valueColumnHeader;
	System.Windows.Forms.ColumnHeader descriptionColumnHeader;
	internal static readonly string BaseFilterPrefix = EmbeddedStrings.LookupString(-896221023);
	internal static readonly string DisplayNameColumn = EmbeddedStrings.LookupString(-896259209);
	internal static readonly string ExtraInfoColumn = EmbeddedStrings.LookupString(-896259227);
	internal static readonly string NoteColumn = EmbeddedStrings.LookupString(-896259238);
	internal static readonly string DescriptionColumn = EmbeddedStrings.LookupString(-896259254);
	internal static readonly string ArgumentColumn = EmbeddedStrings.LookupString(-896206539);
	internal static readonly string ValueColumn = EmbeddedStrings.LookupString(-896206559);
	internal static readonly string StateColumn = EmbeddedStrings.LookupString(-896259276);
	internal static readonly string FormatColumn = EmbeddedStrings.LookupString(-896259291);
	internal static readonly string OrderColumn = EmbeddedStrings.LookupString(-896259305);
	internal static readonly string SuffixColumn = EmbeddedStrings.LookupString(-896259317);
	/// <summary>
	/// Filter value for the current role, set in OnFormLoad from sourceKind; it stays null when
	/// sourceKind matches none of the four cases, which string concatenation in LoadItems treats as
	/// empty.
	/// </summary>
	string roleKey;
	/// <summary>
	/// Passed on to each RecordEditForm; OnFormLoad creates one through LookupSchema when the
	/// caller supplied none.
	/// </summary>
	System.Data.DataSet dataSet;
	EntryKind2 sourceKind;
	internal static readonly string GroupColumn = EmbeddedStrings.LookupString(-896259079);
	internal static readonly string CategoryColumn = EmbeddedStrings.LookupString(-896259095);
	internal static readonly string StatusColumn = EmbeddedStrings.LookupString(-896259109);
	internal static readonly string OwnerColumn = EmbeddedStrings.LookupString(-896259150);
	internal static readonly string ReferenceColumn = EmbeddedStrings.LookupString(-896259157);
	internal static readonly string RevisionColumn = EmbeddedStrings.LookupString(-896259194);
	/// <summary>
	/// Source of the listed rows; it is never created here, so when the caller leaves it null
	/// LoadItems shows nothing.
	/// </summary>
	System.Data.DataTable dataTable;
	/// <summary>
	/// Cleared in the constructor and after a successful load, and set after any add, edit or
	/// delete that goes through.
	/// </summary>
	bool hasChanges;

	public ItemListDialog() {
		InitializeComponent();
		StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		ShowInTaskbar = false;
		itemListView.ContextMenuStrip = itemContextMenu;
		mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
		itemListView.Dock = System.Windows.Forms.DockStyle.Fill;
		itemListView.FullRowSelect = true;
		itemListView.SelectedIndexChanged += new System.EventHandler(OnSelectedIndexChanged);
		// Activating an item opens it for editing, and the list's own delete event removes the
		// selected item, matching the Edit and Delete commands.
		itemListView.AddItemActivatedHandler(new HyperlinkEventHandler(OnItemActivated));
		itemListView.AddItemDeletedHandler(new ElementEventHandler(OnItemDeleted));
		newButton.Click += new System.EventHandler(OnNewClick);
		editButton.Click += new System.EventHandler(OnEditClick);
		deleteButton.Click += new System.EventHandler(OnDeleteClick);
		// The context menu reuses the toolbar handlers, so both paths behave identically.
		newMenuItem.Click += new System.EventHandler(OnNewClick);
		editMenuItem.Click += new System.EventHandler(OnEditClick);
		deleteMenuItem.Click += new System.EventHandler(OnDeleteClick);
		Load += new System.EventHandler(OnFormLoad);
		FormClosed += new System.Windows.Forms.FormClosedEventHandler(OnFormClosed);

		hasChanges = false;
	}

	protected override void Dispose(bool disposing) { if (disposing && components != null) { components.Dispose(); } base.Dispose(disposing); }

	private void InitializeComponent() {
		components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItemListDialog));
		mainPanel = new System.Windows.Forms.Panel();
		itemListView = new DataListView();
		valueColumnHeader = new System.Windows.Forms.ColumnHeader();
		descriptionColumnHeader = new System.Windows.Forms.ColumnHeader();
		toolStrip = new System.Windows.Forms.ToolStrip();
		toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
		newButton = new System.Windows.Forms.ToolStripButton();
		editButton = new System.Windows.Forms.ToolStripButton();
		deleteButton = new System.Windows.Forms.ToolStripButton();
		itemContextMenu = new System.Windows.Forms.ContextMenuStrip(components);
		newMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		editMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		imageList = new System.Windows.Forms.ImageList(components);
		mainPanel.SuspendLayout();
		toolStrip.SuspendLayout();
		itemContextMenu.SuspendLayout();
		this.SuspendLayout();

		mainPanel.Controls.Add(itemListView);
		mainPanel.Controls.Add(toolStrip);
		mainPanel.Location = new System.Drawing.Point(4, 8);
		mainPanel.Name = EmbeddedStrings.LookupString(-896146719);
		mainPanel.Size = new System.Drawing.Size(380, 328);
		mainPanel.TabIndex = 0;

		System.Windows.Forms.ListView.ColumnHeaderCollection columns = itemListView.Columns;
		System.Windows.Forms.ColumnHeader[] headers = new System.Windows.Forms.ColumnHeader[2];
		headers[0] = valueColumnHeader;
		headers[1] = descriptionColumnHeader;
		columns.AddRange(headers);
		itemListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
		itemListView.HideSelection = false;
		itemListView.LabelEdit = true;
		itemListView.Location = new System.Drawing.Point(4, 32);
		itemListView.MultiSelect = false;
		itemListView.Name = EmbeddedStrings.LookupString(-896208211);
		itemListView.Size = new System.Drawing.Size(368, 288);
		itemListView.TabIndex = 1;
		itemListView.UseCompatibleStateImageBehavior = false;
		itemListView.View = System.Windows.Forms.View.Details;
		valueColumnHeader.Text = EmbeddedStrings.LookupString(-896210432);
		descriptionColumnHeader.Text = EmbeddedStrings.LookupString(-896146725);
		toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;

		System.Windows.Forms.ToolStripItemCollection toolItems = toolStrip.Items;
		System.Windows.Forms.ToolStripItem[] buttons = new System.Windows.Forms.ToolStripItem[4];
		buttons[0] = toolStripSeparator;
		buttons[1] = newButton;
		buttons[2] = editButton;
		buttons[3] = deleteButton;
		toolItems.AddRange(buttons);
		toolStrip.Location = new System.Drawing.Point(0, 0);
		toolStrip.Name = EmbeddedStrings.LookupString(-896207035);
		toolStrip.Size = new System.Drawing.Size(380, 25);
		toolStrip.TabIndex = 0;
		toolStrip.Text = EmbeddedStrings.LookupString(-896207051);
		toolStripSeparator.Name = EmbeddedStrings.LookupString(-896207068);
		toolStripSeparator.Size = new System.Drawing.Size(6, 25);
		newButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		newButton.Image = (System.Drawing.Image)resources.GetObject(EmbeddedStrings.LookupString(-896207102));
		newButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		newButton.Name = EmbeddedStrings.LookupString(-896206858);
		newButton.Size = new System.Drawing.Size(23, 22);
		newButton.Text = EmbeddedStrings.LookupString(-896206880);
		editButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		editButton.Image = (System.Drawing.Image)resources.GetObject(EmbeddedStrings.LookupString(-896206867));
		editButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		editButton.Name = EmbeddedStrings.LookupString(-896206908);
		editButton.Size = new System.Drawing.Size(23, 22);
		editButton.Text = EmbeddedStrings.LookupString(-896206919);
		deleteButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		deleteButton.Image = (System.Drawing.Image)resources.GetObject(EmbeddedStrings.LookupString(-896206938));
		deleteButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		deleteButton.Name = EmbeddedStrings.LookupString(-896206945);
		deleteButton.Size = new System.Drawing.Size(23, 22);
		deleteButton.Text = EmbeddedStrings.LookupString(-896206962);
		itemContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
		    this.newMenuItem,
		    this.editMenuItem,
		    this.deleteMenuItem});
		itemContextMenu.Name = EmbeddedStrings.LookupString(-896207524);
		itemContextMenu.Size = new System.Drawing.Size(155, 92);
		newMenuItem.Name = EmbeddedStrings.LookupString(-896207563);
		newMenuItem.ShortcutKeys = System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control;
		newMenuItem.Size = new System.Drawing.Size(154, 22);
		newMenuItem.Text = EmbeddedStrings.LookupString(-896207577);
		editMenuItem.Name = EmbeddedStrings.LookupString(-896207586);
		editMenuItem.ShortcutKeys = System.Windows.Forms.Keys.R | System.Windows.Forms.Keys.Control;
		editMenuItem.Size = new System.Drawing.Size(154, 22);
		editMenuItem.Text = EmbeddedStrings.LookupString(-896207373);
		deleteMenuItem.Name = EmbeddedStrings.LookupString(-896207382);
		deleteMenuItem.ShortcutKeyDisplayString = EmbeddedStrings.LookupString(-896207399);
		deleteMenuItem.Size = new System.Drawing.Size(154, 22);
		deleteMenuItem.Text = EmbeddedStrings.LookupString(-896207417);
		imageList.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject(EmbeddedStrings.LookupString(-896206164));
		imageList.TransparentColor = System.Drawing.Color.Transparent;
		imageList.Images.SetKeyName(0, EmbeddedStrings.LookupString(-896206414));
		imageList.Images.SetKeyName(1, EmbeddedStrings.LookupString(-896206408));
		imageList.Images.SetKeyName(2, EmbeddedStrings.LookupString(-896206423));
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		ClientSize = new System.Drawing.Size(392, 366);
		this.Controls.Add(mainPanel);
		this.Name = EmbeddedStrings.LookupString(-896146746);
		this.Text = EmbeddedStrings.LookupString(-896146746);
		this.Controls.SetChildIndex(mainPanel, 0);
		mainPanel.ResumeLayout(false);
		mainPanel.PerformLayout();
		toolStrip.ResumeLayout(false);
		toolStrip.PerformLayout();
		itemContextMenu.ResumeLayout(false);
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	public System.Data.DataSet CurrentDataSet {
		get { return dataSet; }
		set { dataSet = value; }
	}

	/// <summary>
	/// OnFormLoad reads this once to choose the role key, title and icon, so later changes affect
	/// only the edit forms, which also receive it.
	/// </summary>
	internal EntryKind2 SourceKind {
		get { return sourceKind; }
		set { sourceKind = value; }
	}

	internal System.Data.DataTable CurrentDataTable {
		get { return dataTable; }
		set { dataTable = value; }
	}

	/// <summary>
	/// Read-only outside the dialog; only the load, add, edit and delete paths here change it.
	/// </summary>
	internal bool HasChanges {
		get { return hasChanges; }
	}

	private void OnFormLoad(object sender, System.EventArgs e) {
		// Skips all image, data and title setup when hosted in the designer.
		if (this.DesignMode) {
			return;
		}
		try {
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			// These keys are the same ones given to the image list by SetKeyName in
			// InitializeComponent, so each button and its menu item share one image.
			newButton.Image = imageList.Images[EmbeddedStrings.LookupString(-896206414)];
			editButton.Image = imageList.Images[EmbeddedStrings.LookupString(-896206408)];
			deleteButton.Image = imageList.Images[EmbeddedStrings.LookupString(-896206423)];
			newMenuItem.Image = imageList.Images[EmbeddedStrings.LookupString(-896206414)];
			editMenuItem.Image = imageList.Images[EmbeddedStrings.LookupString(-896206408)];
			deleteMenuItem.Image = imageList.Images[EmbeddedStrings.LookupString(-896206423)];
			// Only the DataSet gets a default; the DataTable must come from the caller.
			if (dataSet == null) {
				dataSet = LookupSchema.CreateLookupDataSet();
			}

			// The role key must be chosen before LoadItems, which builds its row filter from it.
			switch (sourceKind) {
			case EntryKind2.CoreAttr:
				roleKey = LookupSchema.RoleNames.RoleZero.RoleZeroKey;
				break;
			case EntryKind2.UserAttr:
				roleKey = LookupSchema.RoleNames.RoleOne.RoleOneKey;
				break;
			case EntryKind2.DbaAttr:
				roleKey = LookupSchema.RoleNames.RoleTwo.RoleTwoKey;
				break;
			case EntryKind2.CoreAttrOption:
				roleKey = LookupSchema.RoleNames.RoleThree.RoleThreeKey;
				break;
			}
			LoadItems();
			UpdateButtons();
			// Default title kept when sourceKind matches none of the cases; iconName then stays
			// empty.
			string title = EmbeddedStrings.LookupString(-896144710);
			string iconName = string.Empty;
			switch (sourceKind) {
			case EntryKind2.CoreAttr:
				title = LookupSchema.RoleNames.RoleZero.RoleZeroLabel;
				iconName = EmbeddedStrings.LookupString(-896146759);
				break;
			case EntryKind2.UserAttr:
				title = LookupSchema.RoleNames.RoleOne.RoleOneLabel;
				iconName = EmbeddedStrings.LookupString(-896146769);
				break;
			case EntryKind2.DbaAttr:
				title = LookupSchema.RoleNames.RoleTwo.RoleTwoLabel;
				iconName = EmbeddedStrings.LookupString(-896146815);
				break;
			case EntryKind2.CoreAttrOption:
				title = LookupSchema.RoleNames.RoleThree.RoleThreeLabel;
				iconName = EmbeddedStrings.LookupString(-896146575);
				break;
			}
			this.Text = title;

			// Icon loading has its own catch, so any failure while building the icon only hides
			// it, instead of reporting an error and skipping the reset of hasChanges.
			try {
				ShowIcon = true;
				System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
				System.Drawing.Icon icon = new System.Drawing.Icon(assembly.GetManifestResourceStream(EmbeddedStrings.LookupString(-896146577) + iconName));
				Icon = icon;
			} catch {
				ShowIcon = false;
			}
			// Reached only when loading succeeded, so a failed load leaves the flag as it was.
			hasChanges = false;
		} catch (System.Exception ex) {
			AppUtilities.ShowError(this, ex);
		} finally {
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	private void OnFormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e) {
	}

	private void OnNewClick(object sender, System.EventArgs e) {
		try {
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			AddNewItem();
		} catch (System.Exception ex) {
			AppUtilities.ShowError(this, ex);
		} finally {
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	private void OnEditClick(object sender, System.EventArgs e) {
		try {
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			EditSelectedItem();
		} catch (System.Exception ex) {
			AppUtilities.ShowError(this, ex);
		} finally {
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	private void OnDeleteClick(object sender, System.EventArgs e) {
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
	/// BeginUpdate here pairs with EndUpdate in finally, so the list repaints once after the column
	/// resize, even if an error is shown.
	/// </summary>
	private void OnSelectedIndexChanged(object sender, System.EventArgs e) {
		try {
			itemListView.BeginUpdate();
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			UpdateButtons();
			itemListView.ResizeColumns();
		} catch (System.Exception ex) {
			AppUtilities.ShowError(this, ex);
		} finally {
			itemListView.EndUpdate();
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	private void OnItemActivated(object sender, ListItemEventArgs3 e) {
		try {
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			EditSelectedItem();
		} catch (System.Exception ex) {
			AppUtilities.ShowError(this, ex);
		} finally {
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	/// <summary>
	/// Acts on the current selection rather than on the item carried in e.
	/// </summary>
	private void OnItemDeleted(object sender, ListViewItemArgs e) {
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
	/// Builds a filter from BaseFilterPrefix, the role key and fixed text, and a sort order by
	/// filling the sort format with eleven column names. It then adds one list item per matching
	/// row in sort order.
	/// </summary>
	private void LoadItems() {
		if (dataTable == null) {
			return;
		}
		try {
			itemListView.BeginUpdate();
			string filter = BaseFilterPrefix + EmbeddedStrings.LookupString(-896253019) + roleKey + EmbeddedStrings.LookupString(-896207295);
			string sortFormat = EmbeddedStrings.LookupString(-896146637);
			string sort = string.Format(sortFormat, new object[] {
			    DisplayNameColumn,
			    ExtraInfoColumn,
			    NoteColumn,
			    DescriptionColumn,
			    GroupColumn,
			    CategoryColumn,
			    StateColumn,
			    FormatColumn,
			    StatusColumn,
			    OwnerColumn,
			    ItemIdColumn
			});
			// DataTable.Select throws on a malformed filter or sort; the finally block still ends
			// the list update.
			System.Data.DataRow[] rows = dataTable.Select(filter, sort);
			for (int index = 0, count = rows.Length; index < count; ++index) {
				System.Data.DataRow row = rows[index];
				string value = row[ItemIdColumn].ToString();
				string description = BuildDescription(row);
				System.Windows.Forms.ListViewItem item = itemListView.AddItem(false, new string[] {
				    value,
				    description
				});
				// Each item keeps its DataRow in Tag, which EditSelectedItem and
				// DeleteSelectedItem cast back, so they rely on every list item carrying one.
				item.Tag = row;
			}
			itemListView.ResizeColumns();
		} finally {
			itemListView.EndUpdate();
		}
	}

	/// <summary>
	/// MultiSelect is off, so a nonzero count means exactly one selected item; New stays enabled
	/// throughout.
	/// </summary>
	private void UpdateButtons() {
		if (itemListView.SelectedItems.Count == 0) {
			editButton.Enabled = false;
			deleteButton.Enabled = false;
			editMenuItem.Enabled = false;
			deleteMenuItem.Enabled = false;
			return;
		}
		editButton.Enabled = true;
		deleteButton.Enabled = true;
		editMenuItem.Enabled = true;
		deleteMenuItem.Enabled = true;
	}

	/// <summary>
	/// The edit form receives the same source kind, DataSet and table as this dialog. Any result
	/// other than Cancel is taken as accepted, and the form's current row is appended to the list.
	/// </summary>
	private System.Windows.Forms.ListViewItem AddNewItem() {
		RecordEditForm form = new RecordEditForm();
		try {
			form.SetSelectedSource(sourceKind);
			form.SetDataSet2(dataSet);
			form.SetTable(dataTable);
			form.Text = this.Text + EmbeddedStrings.LookupString(-896146688);
			if (System.Windows.Forms.DialogResult.Cancel == form.ShowDialog(this)) {
				return null;
			}
			System.Data.DataRow row = form.GetCurrentRow();
			string value = row[ItemIdColumn].ToString();
			string description = BuildDescription(row);
			System.Windows.Forms.ListViewItem item = itemListView.AddItem(true, new string[] {
			    value,
			    description
			});
			item.Tag = row;
			hasChanges = true;
			itemListView.ResizeColumns();
			return item;
		} finally {
			// Disposal runs on every exit, including the Cancel return and any exception from the
			// form.
			form.Dispose();
		}
	}

	/// <summary>
	/// Edits the single selected item; without a selection it does nothing and hasChanges is
	/// untouched.
	/// </summary>
	private void EditSelectedItem() {
		if (itemListView.SelectedItems.Count == 0) {
			return;
		}
		System.Windows.Forms.ListViewItem item = itemListView.SelectedItems[0];
		System.Data.DataRow row = (System.Data.DataRow)item.Tag;
		RecordEditForm form = new RecordEditForm();
		try {
			form.SetSelectedSource(sourceKind);
			form.SetDataSet2(dataSet);
			form.SetTable(dataTable);
			form.SetCurrentRow(row);
			form.Text = this.Text + EmbeddedStrings.LookupString(-896144725);
			if (System.Windows.Forms.DialogResult.Cancel == form.ShowDialog(this)) {
				return;
			}
			// The row returned by the form supplies the new texts for the existing list item.
			row = form.GetCurrentRow();
			string value = row[ItemIdColumn].ToString();
			string description = BuildDescription(row);
			itemListView.UpdateItem(item, new string[] {
			    value,
			    description
			});
			hasChanges = true;
			itemListView.ResizeColumns();
		} finally {
			form.Dispose();
		}
	}

	/// <summary>
	/// Removes the selected item through the list view; hasChanges is set only when RemoveItem
	/// reports success.
	/// </summary>
	private void DeleteSelectedItem() {
		if (itemListView.SelectedItems.Count == 0) {
			return;
		}
		System.Windows.Forms.ListViewItem item = itemListView.SelectedItems[0];
		System.Data.DataRow row = (System.Data.DataRow)item.Tag;
		row[ItemIdColumn].ToString();
		if (!itemListView.RemoveItem(item, true)) {
			return;
		}
		hasChanges = true;
		itemListView.ResizeColumns();
	}

	/// <summary>
	/// Composes the second column text from the row's DisplayNameColumn and ExtraInfoColumn values.
	/// Each recognised pair of keys uses its own template built from order, suffix, argument,
	/// value, or the labels of state and format, and any other pair yields an empty string. For
	/// example, with the AccessOne key and the FifthMenuItem key, the description is just the
	/// OrderColumn text, say 3.
	/// </summary>
	private string BuildDescription(System.Data.DataRow row) {
		string description = string.Empty;
		string accessKey = row[DisplayNameColumn].ToString();
		string menuKey = row[ExtraInfoColumn].ToString();
		row[NoteColumn].ToString();
		row[DescriptionColumn].ToString();
		string argument = row[ArgumentColumn].ToString();
		string value = row[ValueColumn].ToString();
		string state = row[StateColumn].ToString();
		string format = row[FormatColumn].ToString();
		string order = row[OrderColumn].ToString();
		string suffix = row[SuffixColumn].ToString();
		if (accessKey == LookupSchema.AccessLevels.AccessOne.AccessOneKey) {
			if (menuKey == LookupSchema.MenuItems.FifthMenuItem.FifthMenuItemKey) {
				description = order;
			} else if (menuKey == LookupSchema.MenuItems.ThirdMenuItem.ThirdMenuItemKey) {
				description = order + EmbeddedStrings.LookupString(-896225110) + suffix;
			}
		} else if (accessKey == LookupSchema.AccessLevels.AccessFour.AccessFourKey) {
			if (menuKey == LookupSchema.MenuItems.SixthMenuItem.SixthMenuItemKey) {
				description = EmbeddedStrings.LookupString(-896146445) + argument + EmbeddedStrings.LookupString(-896146434) + value + EmbeddedStrings.LookupString(-896208254);
			} else if (menuKey == LookupSchema.MenuItems.SeventhMenuItem.SeventhMenuItemKey) {
				// Both labels must be recognised; an unknown state or format leaves the
				// description empty rather than half-filled.
				string stateLabel = GetStatusLabel(state);
				string formatLabel = GetCodeLabel(format);
				if (0 < stateLabel.Length && 0 < formatLabel.Length) {
					description = EmbeddedStrings.LookupString(-896146445) + argument + EmbeddedStrings.LookupString(-896146434) + stateLabel + EmbeddedStrings.LookupString(-896211177) + formatLabel;
				}
			}
		} else if (accessKey == LookupSchema.AccessLevels.AccessTwo.AccessTwoKey) {
			if (menuKey == LookupSchema.MenuItems.FirstMenuItem.FirstMenuItemKey) {
				description = EmbeddedStrings.LookupString(-896146455) + value + EmbeddedStrings.LookupString(-896208254);
			} else if (menuKey == LookupSchema.MenuItems.SecondMenuItem.SecondMenuItemKey) {
				string stateLabel = GetStatusLabel(state);
				string formatLabel = GetCodeLabel(format);
				if (0 < stateLabel.Length && 0 < formatLabel.Length) {
					description = EmbeddedStrings.LookupString(-896146455) + stateLabel + EmbeddedStrings.LookupString(-896211177) + formatLabel;
				}
			}
		} else if (accessKey == LookupSchema.AccessLevels.AccessThree.AccessThreeKey) {
			if (menuKey == LookupSchema.MenuItems.FourthMenuItem.FourthMenuItemKey) {
				string formatLabel = GetCodeLabel(format);
				if (0 < formatLabel.Length) {
					description = EmbeddedStrings.LookupString(-896146476) + formatLabel;
				}
			}
		}

		return description;
	}

	/// <summary>
	/// Maps a status key to its label by exact comparison; unknown or null keys give an empty
	/// string, which BuildDescription treats as unrecognised.
	/// </summary>
	private string GetStatusLabel(string key) {
		string label = string.Empty;
		if (key == LookupSchema.StatusCodes.StatusThree.StatusThreeKey) {
			label = LookupSchema.StatusCodes.StatusThree.StatusThreeLabel;
		} else if (key == LookupSchema.StatusCodes.StatusFour.StatusFourKey) {
			label = LookupSchema.StatusCodes.StatusFour.StatusFourLabel;
		} else if (key == LookupSchema.StatusCodes.StatusFive.StatusFiveKey) {
			label = LookupSchema.StatusCodes.StatusFive.StatusFiveLabel;
		} else if (key == LookupSchema.StatusCodes.StatusOne.StatusOneKey) {
			label = LookupSchema.StatusCodes.StatusOne.StatusOneLabel;
		} else if (key == LookupSchema.StatusCodes.StatusTwo.StatusTwoKey) {
			label = LookupSchema.StatusCodes.StatusTwo.StatusTwoLabel;
		}
		return label;
	}

	/// <summary>
	/// Same pattern for the seven code values; an empty result stops BuildDescription from
	/// producing a description.
	/// </summary>
	private string GetCodeLabel(string key) {
		string label = string.Empty;
		if (key == LookupSchema.CodeValues.CodeZero.CodeZeroKey) {
			label = LookupSchema.CodeValues.CodeZero.CodeZeroLabel;
		} else if (key == LookupSchema.CodeValues.CodeOne.CodeOneKey) {
			label = LookupSchema.CodeValues.CodeOne.CodeOneLabel;
		} else if (key == LookupSchema.CodeValues.CodeTwo.CodeTwoKey) {
			label = LookupSchema.CodeValues.CodeTwo.CodeTwoLabel;
		} else if (key == LookupSchema.CodeValues.CodeThree.CodeThreeKey) {
			label = LookupSchema.CodeValues.CodeThree.CodeThreeLabel;
		} else if (key == LookupSchema.CodeValues.CodeFour.CodeFourKey) {
			label = LookupSchema.CodeValues.CodeFour.CodeFourLabel;
		} else if (key == LookupSchema.CodeValues.CodeFive.CodeFiveKey) {
			label = LookupSchema.CodeValues.CodeFive.CodeFiveLabel;
		} else if (key == LookupSchema.CodeValues.CodeSix.CodeSixKey) {
			label = LookupSchema.CodeValues.CodeSix.CodeSixLabel;
		}
		return label;
	}
}
