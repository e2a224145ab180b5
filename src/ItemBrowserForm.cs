/*
 * Lets the user pick one record from an items table shown as a list, with a tree of its related
 * rows from a relations table, and copy, paste or delete records together with those related rows.
 * Callers must set both tables before the form loads for the list to fill. The Load handler fills
 * the list, and each selection change rebuilds the tree by recursive filtering of the relations
 * table. Each list entry's Tag holds its DataRow, which delete, copy, paste and Validate read
 * back. Copy stores only a key in copiedKey, and paste looks that row up again and duplicates it,
 * with its relation rows, under a new key.
 */
using System;
using System.Data;
using System.Windows.Forms;

public sealed partial class ItemBrowserForm : StatusBarForm {
    /// <summary>
    /// Adjusts the designer layout at run time. The content panel is placed directly below the
    /// section header and tool strip and stretched to the client width. The nested panels, list and
    /// tree are docked to fill, so the left-docked list panel and the splitter decide the split.
    /// Each toolbar button shares its click handler with the matching context menu item.
    /// </summary>
    public ItemBrowserForm() {
        InitializeComponent();

        this.Text = EmbeddedStrings.LookupString(-896244079);
        toolStrip.GripStyle = ToolStripGripStyle.Hidden;

        contentPanel.Left = 0;
        contentPanel.Top = sectionHeader.Height + toolStrip.Height;
        contentPanel.Width = this.ClientSize.Width;

        this.innerPanel.Dock = DockStyle.Fill;
        this.treePanel.Dock = DockStyle.Fill;
        this.itemListView.Dock = DockStyle.Fill;
        this.relationsTreeView.Dock = DockStyle.Fill;

        this.itemListView.FullRowSelect = true;
        this.itemListView.HeaderStyle = ColumnHeaderStyle.None;
        this.itemListView.ContextMenuStrip = this.contextMenu;
        this.itemListView.SmallImageList = this.imageList;
        this.itemListView.SelectedIndexChanged += new EventHandler(this.OnItemSelectionChanged);
        this.itemListView.AddItemDeletedHandler(new ElementEventHandler(this.OnItemDeleted));
        this.itemListView.AddItemActivatedHandler(new HyperlinkEventHandler(this.OnItemActivated));

        this.relationsTreeView.ImageList = this.imageList;

        /* ボタン */
        this.deleteButton.Click += new EventHandler(this.OnDeleteClick);
        this.copyButton.Click += new EventHandler(this.OnCopyClick);
        this.pasteButton.Click += new EventHandler(this.OnPasteClick);
        this.deleteMenuItem.Click += new EventHandler(this.OnDeleteClick);
        this.copyMenuItem.Click += new EventHandler(this.OnCopyClick);
        this.pasteMenuItem.Click += new EventHandler(this.OnPasteClick);
        this.Load += new System.EventHandler(this.OnFormLoad);
    }

    /// <summary>
    /// Column names used to read rows and to build filter and sort expressions. The items table is
    /// read through the display and key columns, and the relations table through all six.
    /// </summary>
    private static readonly string DisplayColumn = EmbeddedStrings.LookupString(-896206348);
    private static readonly string RelationSortColumn = EmbeddedStrings.LookupString(-896206356);
    private static readonly string KeyColumn = EmbeddedStrings.LookupString(-896206526);
    private static readonly string FlagColumn = EmbeddedStrings.LookupString(-896218064);
    private static readonly string LinkColumn = EmbeddedStrings.LookupString(-896243688);
    private static readonly string ParentKeyColumn = EmbeddedStrings.LookupString(-896243703);

    /// <summary>
    /// Plain accessors for the two source tables and the chosen row. The tables are held by
    /// reference, so rows that delete and paste add or remove change the caller's tables.
    /// </summary>
    internal System.Data.DataTable GetItemsTable() {
        return this.itemsTable;
    }
    internal void SetItemsTable(System.Data.DataTable value) {
        this.itemsTable = value;
    }
    internal System.Data.DataTable GetRelationsTable() {
        return this.relationsTable;
    }
    internal void SetRelationsTable(System.Data.DataTable value) {
        this.relationsTable = value;
    }
    internal System.Data.DataRow GetSelectedRow() {
        return this.selectedRow;
    }
    internal void SetSelectedRow(System.Data.DataRow value) {
        this.selectedRow = value;
    }

    /// <summary>
    /// Does nothing in the designer. Button and menu images are replaced with image list entries
    /// looked up by key, so each action shows the same icon in both places. Paste is reset after
    /// filling because nothing has been copied yet.
    /// </summary>
    private void OnFormLoad(object sender, EventArgs e) {
        if (this.DesignMode) {
            return;
        }

        try {
            this.Cursor = Cursors.WaitCursor;

            this.deleteButton.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896206423)];
            this.copyButton.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896206444)];
            this.pasteButton.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896236555)];
            this.deleteMenuItem.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896206423)];
            this.copyMenuItem.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896206444)];
            this.pasteMenuItem.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896236555)];

            this.FillItemList();
            this.UpdateButtonStates();

            this.copiedKey = string.Empty;
            this.pasteButton.Enabled = false;
            this.pasteMenuItem.Enabled = false;
        }
        catch (Exception ex) {
            AppUtilities.ShowError(this, ex);
        }
        finally {
            this.Cursor = Cursors.Default;
        }
    }
    /// <summary>
    /// Also runs when the selection clears. In that case delete, copy and OK are disabled and the
    /// tree is left empty.
    /// </summary>
    private void OnItemSelectionChanged(object sender, EventArgs e) {
        try {
            this.Cursor = Cursors.WaitCursor;

            this.UpdateButtonStates();
            this.FillRelationsTree();

            // The constructor hides the header, so columns are refitted on every selection change.
            // If the header is made visible, this step is skipped.
            if (this.itemListView.HeaderStyle == ColumnHeaderStyle.None) {
                this.itemListView.ResizeColumns();
            }
        }
        catch (Exception ex) {
            AppUtilities.ShowError(this, ex);
        }
        finally {
            this.Cursor = Cursors.Default;
        }
    }
    /// <summary>
    /// Registered on the list's own deleted event, and shares one delete path with the button and
    /// the menu item.
    /// </summary>
    private void OnItemDeleted(object sender, ListViewItemArgs e) {
        try {
            this.Cursor = Cursors.WaitCursor;

            this.DeleteSelectedItem();
        }
        catch (Exception ex) {
            AppUtilities.ShowError(this, ex);
        }
        finally {
            this.Cursor = Cursors.Default;
        }
    }
    /// <summary>
    /// Activating an entry acts like pressing OK with that entry selected.
    /// </summary>
    private void OnItemActivated(object sender, ListItemEventArgs3 e) {
        try {
            this.Cursor = Cursors.WaitCursor;

            this.ClickOkButton();
        }
        catch (Exception ex) {
            AppUtilities.ShowError(this, ex);
        }
        finally {
            this.Cursor = Cursors.Default;
        }
    }
    /// <summary>
    /// Each action handler shows the wait cursor and reports any exception through
    /// AppUtilities.ShowError instead of letting it escape the event. It restores the default
    /// cursor in finally.
    /// </summary>
    private void OnDeleteClick(object sender, EventArgs e) {
        try {
            this.Cursor = Cursors.WaitCursor;

            this.DeleteSelectedItem();
        }
        catch (Exception ex) {
            AppUtilities.ShowError(this, ex);
        }
        finally {
            this.Cursor = Cursors.Default;
        }
    }
    private void OnCopyClick(object sender, EventArgs e) {
        try {
            this.Cursor = Cursors.WaitCursor;

            this.CopySelectedItem();
        }
        catch (Exception ex) {
            AppUtilities.ShowError(this, ex);
        }
        finally {
            this.Cursor = Cursors.Default;
        }
    }
    private void OnPasteClick(object sender, EventArgs e) {
        try {
            this.Cursor = Cursors.WaitCursor;

            this.PasteCopiedItem();
        }
        catch (Exception ex) {
            AppUtilities.ShowError(this, ex);
        }
        finally {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Delete, copy and OK depend only on whether an entry is selected. Paste is left alone because
    /// it follows copiedKey, which load, copy and delete manage.
    /// </summary>
    private void UpdateButtonStates() {
        if (this.itemListView.SelectedItems.Count == 0) {
            deleteButton.Enabled = false;
            copyButton.Enabled = false;
            deleteMenuItem.Enabled = false;
            copyMenuItem.Enabled = false;
            okButton.Enabled = false;
            return;
        }

        deleteButton.Enabled = true;
        copyButton.Enabled = true;
        deleteMenuItem.Enabled = true;
        copyMenuItem.Enabled = true;
        okButton.Enabled = true;
    }

    /// <summary>
    /// Adds one entry per items row. The empty filter selects every row, sorted by the display
    /// column. Each entry's Tag keeps its DataRow for later casts. A null table adds nothing.
    /// </summary>
    private void FillItemList() {
        try {
            if (this.itemsTable == null) {
                return;
            }

            this.itemListView.BeginUpdate();
            foreach (DataRow dr in this.itemsTable.Select(string.Empty, ItemBrowserForm.DisplayColumn)) {
                string key = dr[ItemBrowserForm.DisplayColumn].ToString();

                ListViewItem item = itemListView.AddItem(false, new string[] { key });
                item.Tag = dr;
                item.ImageKey = EmbeddedStrings.LookupString(-896246601);
            }

            this.itemListView.ResizeColumns();
        }
        finally {
            this.itemListView.EndUpdate();
        }
    }

    private void FillRelationsTree() {
        try {
            if (this.relationsTable == null) {
                return;
            }

            // The tree is cleared before the selection check, so nothing stale remains when no
            // entry is selected.
            this.relationsTreeView.BeginUpdate();
            this.relationsTreeView.Nodes.Clear();

            if (this.itemListView.SelectedItems.Count == 0) {
                return;
            }

            // The marquee bar is shown and DoEvents lets it paint before the recursive fill, which
            // may be long. The finally block hides it again.
            GetProgressBar().Style = ProgressBarStyle.Marquee;
            GetProgressBar().Maximum = 1;
            GetProgressBar().Value = 0;
            GetProgressBar().Visible = true;
            GetProgressBar().Value = GetProgressBar().Maximum;
            Application.DoEvents();

            ListViewItem item = this.itemListView.SelectedItems[0];
            System.Data.DataRow dr = (System.Data.DataRow)item.Tag;
            // The selected item's key filters the first level and is passed down unchanged to
            // every level of AddChildNodes.
            string parentKey = dr[ItemBrowserForm.KeyColumn].ToString();

            // The filter text joins column names, the key as-is and looked-up fragments. Each
            // matching row becomes a top-level node.
            string filter = ItemBrowserForm.ParentKeyColumn + EmbeddedStrings.LookupString(-896207318) + parentKey + EmbeddedStrings.LookupString(-896245335) + ItemBrowserForm.FlagColumn + EmbeddedStrings.LookupString(-896245356);
            foreach (DataRow drZairyo in this.relationsTable.Select(filter, ItemBrowserForm.RelationSortColumn)) {
                string zairyoKey = drZairyo[ItemBrowserForm.KeyColumn].ToString();
                string zairyo = drZairyo[ItemBrowserForm.DisplayColumn].ToString();

                // The node name is the relation row's key, followed by the image keys for the
                // normal and selected states.
                TreeNode tn = this.relationsTreeView.Nodes.Add(zairyoKey, zairyo, EmbeddedStrings.LookupString(-896217757), EmbeddedStrings.LookupString(-896245755));
                this.AddChildNodes(parentKey, zairyoKey, tn); // 再帰
            }
        }
        finally {
            GetProgressBar().Visible = false;
            GetProgressBar().Maximum = 0;
            GetProgressBar().Value = 0;

            this.relationsTreeView.EndUpdate();
        }
    }

    /// <summary>
    /// Here nodeKey carries the item's key and parentKey the current node's key. Children are rows
    /// with the item key in the parent key column and the node's key in the link column, plus a
    /// flag condition. Each child recurses with its own key, so depth follows the link chain and
    /// stops when a level matches no rows. Example: item K with top-level row A and row B linking
    /// to A gives a tree of A with B beneath it.
    /// </summary>
    private void AddChildNodes(string nodeKey, string parentKey, TreeNode parentNode) {
        string filter = ItemBrowserForm.ParentKeyColumn + EmbeddedStrings.LookupString(-896207318) + nodeKey + EmbeddedStrings.LookupString(-896245335) + ItemBrowserForm.FlagColumn + EmbeddedStrings.LookupString(-896245373) + ItemBrowserForm.LinkColumn + EmbeddedStrings.LookupString(-896207318) + parentKey + EmbeddedStrings.LookupString(-896207295);
        foreach (DataRow drZairyo in this.relationsTable.Select(filter, ItemBrowserForm.RelationSortColumn)) {
            string zairyoKey = drZairyo[ItemBrowserForm.KeyColumn].ToString();
            string zairyo = drZairyo[ItemBrowserForm.DisplayColumn].ToString();

            TreeNode tn = parentNode.Nodes.Add(zairyoKey, zairyo, EmbeddedStrings.LookupString(-896217757), EmbeddedStrings.LookupString(-896245755));
            this.AddChildNodes(nodeKey, zairyoKey, tn);   // 再帰
        }
    }

    /// <summary>
    /// Removes the list entry, whose DataRow the list removes from its table, and deletes the
    /// record's related rows.
    /// </summary>
    private void DeleteSelectedItem() {
        if (this.itemListView.SelectedItems.Count == 0) {
            return;
        }

        ListViewItem item = this.itemListView.SelectedItems[0];
        System.Data.DataRow dr = (System.Data.DataRow)item.Tag;
        string itemKey = dr[ItemBrowserForm.KeyColumn].ToString();

        // If the deleted record is the one copied, the copy is dropped and paste disabled, so
        // paste cannot act on a deleted record's key.
        if (itemKey == this.copiedKey) {
            this.copiedKey = string.Empty;
            this.pasteButton.Enabled = false;
            this.pasteMenuItem.Enabled = false;
        }

        if (this.relationsTable != null) {
            // Every relation row carrying this item's key in the parent key column is removed,
            // which covers every tree level because each level is filtered by that key. Select
            // returns an array, so rows can be removed from the table while looping over it.
            string filterRelations = ItemBrowserForm.ParentKeyColumn + EmbeddedStrings.LookupString(-896207318) + itemKey + EmbeddedStrings.LookupString(-896207295);
            foreach (System.Data.DataRow drZairyo in this.relationsTable.Select(filterRelations)) {
                this.relationsTable.Rows.Remove(drZairyo);
            }
        }

        this.itemListView.RemoveItem(item, false);
    }
    /// <summary>
    /// Stores only the key. The row is looked up again at paste time, so edits made after copying
    /// appear in the pasted record.
    /// </summary>
    private void CopySelectedItem() {
        if (this.itemListView.SelectedItems.Count == 0) {
            return;
        }

        ListViewItem item = this.itemListView.SelectedItems[0];
        System.Data.DataRow dr = (System.Data.DataRow)item.Tag;
        string itemKey = dr[ItemBrowserForm.KeyColumn].ToString();

        this.copiedKey = itemKey;
        this.pasteButton.Enabled = true;
        this.pasteMenuItem.Enabled = true;
    }

    private void PasteCopiedItem() {
        try {
            this.itemListView.BeginUpdate();

            // Nothing happens when no key is copied or when no items row has that key.
            if (0 < copiedKey.Length) {
                string filterItems = ItemBrowserForm.KeyColumn + EmbeddedStrings.LookupString(-896207318) + this.copiedKey + EmbeddedStrings.LookupString(-896207295);
                System.Data.DataRow[] drsKoteiSikuteKihonSagyo = this.itemsTable.Select(filterItems);
                if (0 < drsKoteiSikuteKihonSagyo.Length) {
                    System.Data.DataRow drSikuteKihonSagyo = drsKoteiSikuteKihonSagyo[0];

                    string newKey = AppUtilities.GetNextValue(this.itemsTable, ItemBrowserForm.KeyColumn);
                    // The new row starts as a full copy of the source values, and only the key
                    // column is replaced. Every other column, display text included, is
                    // duplicated.
                    System.Data.DataRow drNewSikuteKihonSagyo = this.itemsTable.NewRow();
                    drNewSikuteKihonSagyo.ItemArray = drSikuteKihonSagyo.ItemArray;
                    drNewSikuteKihonSagyo[ItemBrowserForm.KeyColumn] = newKey;
                    this.itemsTable.Rows.Add(drNewSikuteKihonSagyo);

                    string filterRelations = ItemBrowserForm.ParentKeyColumn + EmbeddedStrings.LookupString(-896207318) + this.copiedKey + EmbeddedStrings.LookupString(-896207295);
                    string sort = ItemBrowserForm.KeyColumn;
                    // Relation rows keep their own key and link values and get only the new parent
                    // key. Because the tree filters every level by parent key and links by row
                    // key, the copy rebuilds the original's tree under the new item. Example: K's
                    // rows A and B become rows under the new key with B still linked to A. They
                    // are added in key order.
                    foreach (System.Data.DataRow drZairyo in this.relationsTable.Select(filterRelations, sort)) {
                        System.Data.DataRow drNewZairyo = this.relationsTable.NewRow();
                        drNewZairyo.ItemArray = drZairyo.ItemArray;
                        drNewZairyo[ItemBrowserForm.ParentKeyColumn] = newKey;
                        this.relationsTable.Rows.Add(drNewZairyo);
                    }

                    string displayText = drSikuteKihonSagyo[ItemBrowserForm.DisplayColumn].ToString();
                    // The new entry shows the source's display text but is tagged with the new
                    // row, so later actions work on the copy.
                    ListViewItem item = this.itemListView.AddItem(true, new string[] { displayText });
                    item.Tag = drNewSikuteKihonSagyo;
                    item.ImageKey = EmbeddedStrings.LookupString(-896246601);
                }
            }
        }
        finally {
            this.itemListView.EndUpdate();
        }
    }

    /// <summary>
    /// Fails when nothing is selected. Otherwise it stores the selected entry's row, which callers
    /// read through GetSelectedRow.
    /// </summary>
    protected override bool Validate() {
        if (this.itemListView.SelectedItems.Count == 0) {
            return false;
        }

        ListViewItem item = this.itemListView.SelectedItems[0];
        System.Data.DataRow dr = (System.Data.DataRow)item.Tag;
        selectedRow = dr;

        return true;
    }
}
