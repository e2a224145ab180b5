public sealed partial class FileExplorerControl : System.Windows.Forms.UserControl {
    /// <summary>
    /// Container that owns the two image lists created in InitializeComponent; Dispose disposes it,
    /// and that disposes the lists with it.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.ListView listView;
    /// <summary>
    /// The image list the ListView draws from. RefreshIcons rebuilds it by copying baseImageList in
    /// order, so the low indexes hold the per-kind icons. ApplyItemIcon then appends icons
    /// extracted from individual paths after those.
    /// </summary>
    private System.Windows.Forms.ImageList smallImageList;
    /// <summary>
    /// Filled once in the constructor and never attached to the list view. It is the pristine set
    /// that RefreshIcons copies back into smallImageList, so extracted icons from earlier folders
    /// can be dropped.
    /// </summary>
    private System.Windows.Forms.ImageList baseImageList;
    /// <summary>
    /// Hidden WebBrowser used only to load a dropped URL so its page title can become the item's
    /// name. TitleBrowser_DocumentTitleChanged replaces it with a new instance after each title
    /// change.
    /// </summary>
    private System.Windows.Forms.WebBrowser titleBrowser;
    /// <summary>
    /// Together with titleRow, this is the list item and table row that the next page title should
    /// rename. ListView_DragDrop sets them right after adding a URL item, and both browser handlers
    /// clear them.
    /// </summary>
    private System.Windows.Forms.ListViewItem titleItem;
    private System.Data.DataRow titleRow;
    /// <summary>
    /// Chooses which columns BuildColumns creates and how many subitems each new item gets. In the
    /// None layout, AddItem and ReloadItems stop early with false.
    /// </summary>
    private ViewMode layout;
    /// <summary>
    /// Backing table shared by every folder. Each ListViewItem's Tag holds its DataRow, and
    /// ReloadItems shows only the rows whose folder column matches the requested folder.
    /// </summary>
    private System.Data.DataTable itemTable;
    /// <summary>
    /// Folder the list currently shows. FillRow stamps it into every row it writes, and Paste
    /// compares it with the folder an item was cut from.
    /// </summary>
    private string currentFolder;
    private bool labelEditable;
    private bool actionsEnabled;
    private bool autoSizeColumns;
    private bool showHidden;
    private System.Data.DataTable categoryTable;
    private System.Data.DataTable valueTable;
    private System.EventHandler operationCompleted;
    /// <summary>
    /// Set by ListView_DragEnter and read by ListView_DragOver to choose the drop effect.
    /// ListView_DragDrop reads it to decide whether to process droppedEntries.
    /// </summary>
    private bool dropAccepted;
    /// <summary>
    /// Normalised entries prepared in ListView_DragEnter and consumed one by one in
    /// ListView_DragDrop. The drop handler resets it to null after a completed drop.
    /// </summary>
    private string[] droppedEntries;
    /// <summary>
    /// True while titleBrowser is loading a dropped URL. The ListView_DragDrop loop keeps pumping
    /// messages and does not advance while it is set.
    /// </summary>
    private bool navigating;
    /// <summary>
    /// Cut or copy recorded by MarkForClipboard and consumed by Paste. It stays null until the
    /// first Cut or Copy with a selection.
    /// </summary>
    private FileExplorerControl.PendingClipboardState pendingClipboard;
    private FileExplorerControl.ClipboardChangedHandler clipboardChanged;
    private FileExplorerControl.ItemsChangedHandler itemsChanged;

    /// <summary>
    /// The style flags apply to the user control itself, not the inner ListView. Editing and drag
    /// handlers are not attached here but in the Load handler, so they depend on the labelEditable
    /// value at load time.
    /// </summary>
    public FileExplorerControl() {
        this.SetStyle(System.Windows.Forms.ControlStyles.SupportsTransparentBackColor, true);
        this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);
        this.SetStyle(System.Windows.Forms.ControlStyles.ResizeRedraw, true);
        this.SetStyle(System.Windows.Forms.ControlStyles.DoubleBuffer, true);
        this.SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);
        // InitializeComponent creates listView and both image lists, so it must run before the
        // property assignments that follow. Those assignments then override its settings, for
        // example Dock Fill replaces its fixed location and size.
        InitializeComponent();
        listView.Dock = System.Windows.Forms.DockStyle.Fill;
        listView.View = System.Windows.Forms.View.Details;
        listView.HideSelection = false;
        listView.MultiSelect = false;
        listView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
        listView.FullRowSelect = true;
        listView.SmallImageList = smallImageList;
        listView.LabelEdit = true;
        // With the None layout no columns exist until SetLayout calls BuildColumns. Until then
        // AddItem and ReloadItems (for a non-empty view) return false.
        layout = ViewMode.None;
        titleBrowser = new System.Windows.Forms.WebBrowser();
        titleBrowser.ScriptErrorsSuppressed = true;
        titleBrowser.DocumentTitleChanged += new System.EventHandler(TitleBrowser_DocumentTitleChanged);
        titleBrowser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(TitleBrowser_DocumentCompleted);
        labelEditable = true;
        actionsEnabled = true;
        autoSizeColumns = true;
        showHidden = false;
        // Loads the per-kind icons into baseImageList. AddItem, ReloadItems and ImportItems use an
        // ItemKind's numeric value directly as the image index, so, for example, a kind whose
        // value is 3 starts out with the fourth base icon.
        IconSetComponent iconSet = new IconSetComponent();
        iconSet.FillImageList(baseImageList);
        Load += new System.EventHandler(FileExplorerControl_Load);
        // Double clicks land on the inner list view, so this forwards them to the control's own
        // MouseDoubleClick for hosts that subscribe to the user control.
        listView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(ListView_MouseDoubleClick);
    }

    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates the list view and two 16×16, 32-bit image lists. Both lists are registered with
    /// components so Dispose frees them. Control names come from EmbeddedStrings lookups, and the
    /// layout is suspended while children are added.
    /// </summary>
    private void InitializeComponent() {
        components = new System.ComponentModel.Container();
        listView = new System.Windows.Forms.ListView();
        smallImageList = new System.Windows.Forms.ImageList(components);
        baseImageList = new System.Windows.Forms.ImageList(components);
        this.SuspendLayout();
        listView.AllowDrop = true;
        listView.Location = new System.Drawing.Point(4, 4);
        listView.Name = EmbeddedStrings.LookupString(-896214533);
        listView.Size = new System.Drawing.Size(121, 97);
        listView.SmallImageList = smallImageList;
        listView.TabIndex = 0;
        listView.UseCompatibleStateImageBehavior = false;
        smallImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
        smallImageList.ImageSize = new System.Drawing.Size(16, 16);
        smallImageList.TransparentColor = System.Drawing.Color.Transparent;
        baseImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
        baseImageList.ImageSize = new System.Drawing.Size(16, 16);
        baseImageList.TransparentColor = System.Drawing.Color.Transparent;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(listView);
        this.Name = EmbeddedStrings.LookupString(-896255389);
        this.ResumeLayout(false);
    }

    private void ListView_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e) {
        this.OnMouseDoubleClick(e);
    }

    /// <summary>
    /// Returns the live ListView. Changes a caller makes through it bypass the DataRow bookkeeping
    /// that AddItem, RemoveItem and UpdateOrderNumbers keep in step.
    /// </summary>
    public System.Windows.Forms.ListView GetListView() {
        return listView;
    }

    public System.Windows.Forms.ImageList GetSmallImageList() {
        return smallImageList;
    }

    public ViewMode GetLayout() {
        return layout;
    }

    /// <summary>
    /// Rebuilds the columns at once but leaves existing items' subitems as they were. Call
    /// ReloadItems afterwards so each item's cell count matches the new columns.
    /// </summary>
    public void SetLayout(ViewMode value) {
        layout = value;
        BuildColumns();
    }

    public System.Data.DataTable GetItemTable() {
        return itemTable;
    }

    /// <summary>
    /// Only stores the reference; nothing is shown until ReloadItems or ShowFolder runs.
    /// ReloadItems returns false while this is null.
    /// </summary>
    public void SetItemTable(System.Data.DataTable value) {
        itemTable = value;
    }

    public string GetCurrentFolder() {
        return currentFolder;
    }

    /// <summary>
    /// Does not reload the list. It only changes the folder that FillRow stamps into new or edited
    /// rows and that Paste compares against.
    /// </summary>
    public void SetCurrentFolder(string value) {
        currentFolder = value;
    }

    public bool GetLabelEditable() {
        return labelEditable;
    }

    /// <summary>
    /// Updates the ListView's in-place editing at once. The rename, drag and drop handlers were
    /// attached or skipped in the Load handler, and that choice is not revisited here.
    /// </summary>
    public void SetLabelEditable(bool value) {
        labelEditable = value;
        listView.LabelEdit = labelEditable;
    }

    public bool GetActionsEnabled() {
        return actionsEnabled;
    }

    /// <summary>
    /// Read on every double click and key press, so changing it takes effect immediately.
    /// </summary>
    public void SetActionsEnabled(bool value) {
        actionsEnabled = value;
    }

    public bool GetAutoSizeColumns() {
        return autoSizeColumns;
    }

    /// <summary>
    /// Only ReloadItems consults this flag. AddItem, EditSelectedItem and ImportItems resize
    /// columns regardless of it.
    /// </summary>
    public void SetAutoSizeColumns(bool value) {
        autoSizeColumns = value;
    }

    public bool GetShowHidden() {
        return showHidden;
    }

    /// <summary>
    /// Read by CreateMenuItems whenever a folder menu or submenu is built, so it affects the next
    /// menu opened.
    /// </summary>
    public void SetShowHidden(bool value) {
        showHidden = value;
    }

    public System.Data.DataTable GetCategoryTable() {
        return categoryTable;
    }

    /// <summary>
    /// This table is handed to the item dialog through SetItemsTable in PromptAddItem and
    /// EditSelectedItem.
    /// </summary>
    public void SetCategoryTable(System.Data.DataTable value) {
        categoryTable = value;
    }

    public System.Data.DataTable GetValueTable() {
        return valueTable;
    }

    /// <summary>
    /// This table is handed to the item dialog through SetChoicesTable in PromptAddItem and
    /// EditSelectedItem.
    /// </summary>
    public void SetValueTable(System.Data.DataTable value) {
        valueTable = value;
    }

    /// <summary>
    /// Lock-free subscribe. It combines the handler with the delegate it last read, then swaps the
    /// result in only if the field still holds that delegate. If another thread changed the field
    /// in between, CompareExchange returns the newer value and the loop retries with it, so no
    /// subscription is lost.
    /// </summary>
    internal void AddOperationCompleted(System.EventHandler handler) {
        System.EventHandler current = operationCompleted;
        System.EventHandler expected;

        do {
            expected = current;
            System.EventHandler combined = (System.EventHandler) System.Delegate.Combine(expected, handler);
            current = System.Threading.Interlocked.CompareExchange(ref operationCompleted, combined, expected);
        } while (!object.ReferenceEquals(current, expected));
    }

    /// <summary>
    /// Same compare-and-swap retry as AddOperationCompleted, using Delegate.Remove. Removing a
    /// handler that is not subscribed leaves the delegate unchanged, and the loop ends after one
    /// pass.
    /// </summary>
    internal void RemoveOperationCompleted(System.EventHandler handler) {
        System.EventHandler current = operationCompleted;
        System.EventHandler expected;

        do {
            expected = current;
            System.EventHandler remaining = (System.EventHandler) System.Delegate.Remove(expected, handler);
            current = System.Threading.Interlocked.CompareExchange(ref operationCompleted, remaining, expected);
        } while (!object.ReferenceEquals(current, expected));
    }

    /// <summary>
    /// Skipped in the designer so no handlers are attached there and itemsChanged is not raised.
    /// Rename, drag and drop handlers are attached only when labelEditable is true at load, and
    /// OnItemsChanged then fires once so listeners can initialise.
    /// </summary>
    private void FileExplorerControl_Load(object sender, System.EventArgs e) {
        if (this.DesignMode) {
            return;
        }

        if (labelEditable) {
            listView.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(ListView_AfterLabelEdit);
            listView.BeforeLabelEdit += new System.Windows.Forms.LabelEditEventHandler(ListView_BeforeLabelEdit);
            listView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(ListView_ItemDrag);
            listView.DragDrop += new System.Windows.Forms.DragEventHandler(ListView_DragDrop);
            listView.DragEnter += new System.Windows.Forms.DragEventHandler(ListView_DragEnter);
            listView.DragOver += new System.Windows.Forms.DragEventHandler(ListView_DragOver);
            listView.DragLeave += new System.EventHandler(ListView_DragLeave);
            listView.MouseDown += new System.Windows.Forms.MouseEventHandler(ListView_MouseDown);
            OnItemsChanged();
        }

        // Attached in every mode. The handlers check actionsEnabled and labelEditable each time
        // they run instead.
        listView.DoubleClick += new System.EventHandler(ListView_DoubleClick);
        listView.KeyDown += new System.Windows.Forms.KeyEventHandler(ListView_KeyDown);
    }

    /// <summary>
    /// Opens the first selected item according to the kind stored in its row. Files and folders
    /// must exist, drives must be ready, mail paths get a prefix, and commands run with their
    /// output shown. Every case that does not return hands the path to AppUtilities.TryOpenPath.
    /// Items without a row in Tag are ignored.
    /// </summary>
    internal void OpenSelectedItem() {
        if (0 < listView.SelectedItems.Count) {
            System.Windows.Forms.ListViewItem item = listView.SelectedItems[0];

            if (item.Tag != null) {
                System.Data.DataRow row = (System.Data.DataRow) item.Tag;
                string path = row[EmbeddedStrings.LookupString(-896217772)].ToString();
                int kindValue = System.Convert.ToInt32(row[EmbeddedStrings.LookupString(-896221023)]);
                ItemKind kind = (ItemKind) kindValue;
                string message = string.Empty;

                switch (kind) {
                case ItemKind.File:

                    if (!System.IO.File.Exists(path)) {
                        message += EmbeddedStrings.LookupString(-896240753);
                        AppUtilities.ShowWarning(this, message);
                        return;
                    }

                    break;
                case ItemKind.Folder: {
                        // The lookup suffix is appended when missing, so a drive root given
                        // without it can still equal a DriveInfo.Name in the loop below.
                        string folderPath = path;

                        if (!folderPath.EndsWith(EmbeddedStrings.LookupString(-896205193))) {
                            folderPath += EmbeddedStrings.LookupString(-896205193);
                        }

                        bool isDrive = false;
                        // Each drive's Name is compared with the suffixed path by plain string
                        // equality. A path cased differently from the drive name is therefore not
                        // treated as a drive and goes straight to the Directory.Exists check.
                        System.IO.DriveInfo[] drives = System.IO.DriveInfo.GetDrives();
                        System.IO.DriveInfo drive = null;

                        foreach (System.IO.DriveInfo candidate in drives) {
                            if (folderPath == candidate.Name) {
                                isDrive = true;
                                drive = candidate;
                                break;
                            }
                        }

                        // A matched drive that reports IsReady false, for example removable media
                        // with nothing inserted, gets its own warning naming the drive without its
                        // trailing backslash. The item is not opened.
                        if (isDrive && !drive.IsReady) {
                            message += drive.Name.TrimEnd('\\') + EmbeddedStrings.LookupString(-896241558);
                            AppUtilities.ShowWarning(this, message);
                            return;
                        }

                        // The existence check uses the suffixed folderPath, but TryOpenPath below
                        // still receives the unmodified path.
                        if (!System.IO.Directory.Exists(folderPath)) {
                            message += EmbeddedStrings.LookupString(-896240753);
                            AppUtilities.ShowWarning(this, message);
                            return;
                        }
                    }
                    break;
                case ItemKind.Mail: {
                        // The prefix is prepended only when the lowercased path does not already
                        // start with it, so an already prefixed path is not doubled.
                        string prefix = EmbeddedStrings.LookupString(-896206238);

                        if (!path.ToLower().StartsWith(prefix)) {
                            path = prefix + path;
                        }
                    }
                    break;
                case ItemKind.Command: {
                        // Runs the command and captures its output. A viewer dialog appears only
                        // when output is non-empty, and the return skips TryOpenPath so a command
                        // is never also opened as a path.
                        string output = string.Empty;
                        AppUtilities.RunCommandCapture(path, out output);

                        if (0 < output.Length) {
                            TextViewerForm viewer = new TextViewerForm();
                            viewer.SetText(output);
                            viewer.ShowDialog(this);
                        }

                        return;
                    }
                }

                // Reached by existing files and folders, by mail paths, and by any other kind such
                // as Url or Unknown, none of which are checked first.
                AppUtilities.TryOpenPath(path);
            }
        }
    }

    /// <summary>
    /// Shows the item dialog with both option tables. Cancel returns false and changes nothing; any
    /// other result passes the entered kind, name, description and path to AddItem and returns its
    /// result.
    /// </summary>
    internal bool PromptAddItem() {
        PathInputDialog dialog = new PathInputDialog();
        dialog.Text = EmbeddedStrings.LookupString(-896255408);
        dialog.SetItemsTable(categoryTable);
        dialog.SetChoicesTable(valueTable);

        if (System.Windows.Forms.DialogResult.Cancel == dialog.ShowDialog(this)) {
            return false;
        }

        ItemKind kind = dialog.GetEntryKind();
        string name = dialog.GetNameText();
        string description = dialog.GetDescriptionText();
        string path = dialog.GetPathText();
        return AddItem(kind, name, description, path);
    }

    /// <summary>
    /// Adds the item to the list, fills its subitems in the column order BuildColumns uses (path
    /// before description), then creates the backing row and links the two through Tag. The Name
    /// and Search layouts match no case, so such items get no subitems. The item is appended to the
    /// list before the layout check.
    /// </summary>
    internal bool AddItem(ItemKind kind, string name, string description, string path) {
        // The kind's numeric value is the starting icon. For example, kind 2 shows base image 2
        // until ApplyItemIcon finds a path-specific icon.
        int imageIndex = (int) kind;
        System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem(name);
        listView.Items.Add(item);

        switch (layout) {
        case ViewMode.None:
            return false;
        case ViewMode.NameDescription:
            item.SubItems.Add(description);
            break;
        case ViewMode.NamePath:
            item.SubItems.Add(path);
            break;
        case ViewMode.NamePathDescription:
            item.SubItems.Add(path);
            item.SubItems.Add(description);
            break;
        }

        // Read after the item is appended, so it equals the previous item count. For example, with
        // four items already listed the new row's order column becomes 4.
        int index = item.Index;
        System.Data.DataRow row = itemTable.NewRow();
        FillRow(row, kind, name, description, path, index);
        // The key column gets the next value computed by AppUtilities.GetNextValue from the
        // table's existing values. Paste later finds the item again through this column with
        // FindItemByKey.
        string key = AppUtilities.GetNextValue(itemTable, EmbeddedStrings.LookupString(-896230962), ThemeCatalog.ButtonLabel);
        row[EmbeddedStrings.LookupString(-896230962)] = key;
        // The row joins the table only after FillRow has set all its columns; Tag is set once the
        // row exists in the table.
        itemTable.Rows.Add(row);
        item.ImageIndex = imageIndex;
        item.Tag = row;
        // Selecting the new item is what ListView_DragDrop relies on to find a just-added URL item
        // through SelectedItems.
        SelectItem(item);
        ApplyItemIcon(item, path, kind);
        // Columns are resized even when autoSizeColumns is false, unlike in ReloadItems.
        ResizeColumns();
        return true;
    }

    /// <summary>
    /// Reads SelectedItems[0] directly, so callers must ensure an item is selected. The dialog is
    /// pre-filled from the item's row; after OK, the cells are updated for the current layout and
    /// the row is rewritten through FillRow.
    /// </summary>
    internal bool EditSelectedItem() {
        System.Windows.Forms.ListViewItem item = listView.SelectedItems[0];
        int index = item.Index;
        System.Data.DataRow row = (System.Data.DataRow) item.Tag;
        int kindValue = System.Convert.ToInt32(row[EmbeddedStrings.LookupString(-896221023)]);
        ItemKind kind = (ItemKind) kindValue;
        string name = row[EmbeddedStrings.LookupString(-896206348)].ToString();
        string description = row[EmbeddedStrings.LookupString(-896254865)].ToString();
        string path = row[EmbeddedStrings.LookupString(-896217772)].ToString();
        PathInputDialog dialog = new PathInputDialog();
        dialog.Text = EmbeddedStrings.LookupString(-896254399);
        dialog.SetItemsTable(categoryTable);
        dialog.SetChoicesTable(valueTable);
        dialog.SetEntryKind(kind);
        dialog.SetNameText(name);
        dialog.SetDescriptionText(description);
        dialog.SetPathText(path);

        if (System.Windows.Forms.DialogResult.Cancel == dialog.ShowDialog(this)) {
            return false;
        }

        kind = dialog.GetEntryKind();
        name = dialog.GetNameText();
        description = dialog.GetDescriptionText();
        path = dialog.GetPathText();
        int imageIndex = (int) kind;

        // Cell indexes follow BuildColumns' order: path in cell 1 before description, and
        // description in cell 1 only for NameDescription. The Search layout matches no case, so
        // its cells stay unchanged while the row is still updated below.
        switch (layout) {
        case ViewMode.None:
            return false;
        case ViewMode.Name:
            item.Text = name;
            break;
        case ViewMode.NameDescription:
            item.Text = name;
            item.SubItems[1].Text = description;
            break;
        case ViewMode.NamePath:
            item.Text = name;
            item.SubItems[1].Text = path;
            break;
        case ViewMode.NamePathDescription:
            item.Text = name;
            item.SubItems[1].Text = path;
            item.SubItems[2].Text = description;
            break;
        }

        item.ImageIndex = imageIndex;
        // FillRow also rewrites the row's folder column from currentFolder and its order column
        // from the item's present index, not only the edited fields.
        FillRow(row, kind, name, description, path, index);
        ApplyItemIcon(item, path, kind);
        ResizeColumns();
        return true;
    }

    /// <summary>
    /// Asks for confirmation before removing the first selected item. The message wraps the item's
    /// text between two looked-up strings and appends a third. Any dialog result other than Cancel
    /// proceeds to RemoveItem.
    /// </summary>
    internal bool ConfirmDeleteSelected() {
        if (listView.SelectedItems.Count == 0) {
            return false;
        }

        System.Windows.Forms.ListViewItem item = listView.SelectedItems[0];

        if (item == null) {
            return false;
        }

        string name = item.Text;
        string message = string.Empty;
        message = message + EmbeddedStrings.LookupString(-896217136) + name + EmbeddedStrings.LookupString(-896217128);
        message += EmbeddedStrings.LookupString(-896211037);

        if (System.Windows.Forms.DialogResult.Cancel == AppUtilities.ConfirmOkCancel(this, message)) {
            return false;
        }

        return RemoveItem(item);
    }

    /// <summary>
    /// Walks backwards because removing an item from the list also drops it from the live checked
    /// collection, which shifts later positions. Going from the end keeps the indexes not yet
    /// visited valid. RemoveItem as shown returns true each time, so the loop runs to completion.
    /// </summary>
    internal bool RemoveCheckedItems(System.Windows.Forms.ListView.CheckedListViewItemCollection items) {
        for (int i = items.Count - 1; i >= 0; i--) {
            System.Windows.Forms.ListViewItem item = items[i];

            if (!RemoveItem(item)) {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Walks from the last array element to the first, so items are removed in the same order as
    /// RemoveCheckedItems does and the selection follows each removal the same way.
    /// </summary>
    internal bool RemoveItemArray(System.Windows.Forms.ListViewItem[] items) {
        for (int i = items.Length - 1; i >= 0; i--) {
            System.Windows.Forms.ListViewItem item = items[i];

            if (!RemoveItem(item)) {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Removes the item from both the list and the table, then selects whatever now occupies its
    /// slot. For example, removing index 1 of 5 selects the new index 1, and removing index 4 of 5
    /// selects index 3. An emptied list leaves nothing selected. Order numbers are not renumbered
    /// here.
    /// </summary>
    internal bool RemoveItem(System.Windows.Forms.ListViewItem item) {
        System.Data.DataRow row = (System.Data.DataRow) item.Tag;
        int index = item.Index;
        listView.Items.Remove(item);
        itemTable.Rows.Remove(row);
        int count = listView.Items.Count;

        if (0 < count) {
            if (index < count) {
                SelectItem(listView.Items[index]);
            } else {
                SelectItem(listView.Items[index - 1]);
            }
        }

        return true;
    }

    /// <summary>
    /// Does nothing and returns false when there is no selection or the item is already first.
    /// Otherwise the item is re-inserted one slot higher, for example from index 3 to 2.
    /// UpdateOrderNumbers then rewrites every row's order column so a later ShowFolder sort
    /// reproduces the new order.
    /// </summary>
    internal bool MoveSelectedUp() {
        if (listView.SelectedItems.Count == 0) {
            return false;
        }

        System.Windows.Forms.ListViewItem item = listView.SelectedItems[0];

        if (item == null) {
            return false;
        }

        int index = item.Index;

        if (index == 0) {
            return false;
        }

        listView.Items.Remove(item);
        listView.Items.Insert(index - 1, item);
        UpdateOrderNumbers();
        SelectItem(item);
        return true;
    }

    /// <summary>
    /// Returns false when the item is already last, for example index 4 of 5. Otherwise it
    /// re-inserts the item one slot lower and renumbers every row, as MoveSelectedUp does.
    /// </summary>
    internal bool MoveSelectedDown() {
        if (listView.SelectedItems.Count == 0) {
            return false;
        }

        System.Windows.Forms.ListViewItem item = listView.SelectedItems[0];

        if (item == null) {
            return false;
        }

        int index = item.Index;

        if (listView.Items.Count - 1 == index) {
            return false;
        }

        listView.Items.Remove(item);
        listView.Items.Insert(index + 1, item);
        UpdateOrderNumbers();
        SelectItem(item);
        return true;
    }

    /// <summary>
    /// Clears only the visible items; the rows in itemTable are kept.
    /// </summary>
    internal void ClearItems() {
        listView.Items.Clear();
    }

    internal void Clear() {
        ClearItems();
    }

    /// <summary>
    /// The host's option table is the list the item dialog's table picker offers.
    /// </summary>
    internal void SetRowTable(System.Data.DataTable value) {
        SetCategoryTable(value);
    }

    /// <summary>
    /// Feeds the table that the dialog receives through SetChoicesTable.
    /// </summary>
    internal void SetDeptTable(System.Data.DataTable value) {
        SetValueTable(value);
    }

    /// <summary>
    /// The selected item, or null when none is selected.
    /// </summary>
    internal System.Windows.Forms.ListViewItem GetSelection() {
        if (0 == listView.SelectedItems.Count) {
            return null;
        }

        return listView.SelectedItems[0];
    }

    /// <summary>
    /// Scrolls the first selected item into view without changing the selection.
    /// </summary>
    internal void UpdateSelection() {
        if (0 < listView.SelectedItems.Count) {
            listView.SelectedItems[0].EnsureVisible();
        }
    }

    /// <summary>
    /// Sorts by the same column that FillRow and UpdateOrderNumbers write item positions into, so a
    /// folder is shown in its stored order.
    /// </summary>
    internal bool ShowFolder(string folder) {
        return ReloadItems(folder, EmbeddedStrings.LookupString(-896206356));
    }

    /// <summary>
    /// Returns false without touching the list when no table is set. Otherwise it makes folder
    /// current, filters the table's default view to that folder's rows in the given sort, and
    /// rebuilds one item per row with subitems for the current layout. Icons and order numbers are
    /// then refreshed.
    /// </summary>
    internal bool ReloadItems(string folder, string sort) {
        if (itemTable == null) {
            return false;
        }

        try {
            currentFolder = folder;
            // Painting and layout are suspended for the rebuild; the finally block resumes both
            // even when the None layout returns early or a row throws.
            listView.SuspendLayout();
            listView.BeginUpdate();
            ClearItems();
            System.Data.DataTable table = itemTable;
            // The table's DefaultView is shared, so this filter and sort stay set on it for any
            // other user of DefaultView after the method returns.
            System.Data.DataView view = table.DefaultView;
            // Single quotes in the folder are doubled so they stay inside the filter's string
            // literal; a folder a'b becomes a''b. A null folder is treated as empty.
            view.RowFilter = EmbeddedStrings.LookupString(-896252544) + (folder ?? string.Empty).Replace("'", "''") + EmbeddedStrings.LookupString(-896207295);
            view.Sort = sort;

            for (int i = 0; i < view.Count; i++) {
                System.Data.DataRowView rowView = view[i];
                System.Data.DataRow row = rowView.Row;
                int kindValue = System.Convert.ToInt32(rowView[EmbeddedStrings.LookupString(-896221023)]);
                ItemKind kind = (ItemKind) kindValue;
                string name = rowView[EmbeddedStrings.LookupString(-896206348)].ToString();
                string description = rowView[EmbeddedStrings.LookupString(-896254865)].ToString();
                string path = rowView[EmbeddedStrings.LookupString(-896217772)].ToString();
                int imageIndex = (int) kind;
                System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem(name);

                switch (layout) {
                case ViewMode.None:
                    // In the None layout this returns false on the first row, leaving the list
                    // cleared. If the view has no rows the loop never runs and the method still
                    // returns true.
                    return false;
                case ViewMode.NameDescription:
                    item.SubItems.Add(description);
                    break;
                case ViewMode.NamePath:
                    item.SubItems.Add(path);
                    break;
                case ViewMode.NamePathDescription:
                    item.SubItems.Add(path);
                    item.SubItems.Add(description);
                    break;
                }

                // Tag holds the underlying DataRow rather than the DataRowView, so renames, moves
                // and paste edit the table row itself.
                item.Tag = row;
                item.ImageIndex = imageIndex;
                listView.Items.Add(item);
            }

            if (autoSizeColumns) {
                ResizeColumns();
            }

            // RefreshIcons resets the image list before reassigning icons for the new items.
            // UpdateOrderNumbers then compacts the stored order to 0..n-1 in display order; stored
            // orders 0, 2 and 5, for example, become 0, 1 and 2.
            RefreshIcons();
            UpdateOrderNumbers();
        } finally {
            listView.EndUpdate();
            listView.ResumeLayout();
        }

        return true;
    }

    /// <summary>
    /// Sizes every column to its header text rather than to the cell contents.
    /// </summary>
    internal void ResizeColumns() {
        listView.AutoResizeColumns(System.Windows.Forms.ColumnHeaderAutoResizeStyle.HeaderSize);
    }

    /// <summary>
    /// Removes from the table every row the built filter selects, walking backwards through the
    /// selected array. List items whose Tags point at removed rows stay on screen until ReloadItems
    /// runs. Returns true in every case.
    /// </summary>
    internal bool RemoveRowsMatching(string value) {
        string filter = EmbeddedStrings.LookupString(-896255419) + value + EmbeddedStrings.LookupString(-896235928);
        System.Data.DataRow[] rows = itemTable.Select(filter);

        for (int i = rows.Length - 1; i >= 0; i--) {
            System.Data.DataRow row = rows[i];
            itemTable.Rows.Remove(row);
        }

        return true;
    }

    /// <summary>
    /// Ignored when actions are disabled. The wait cursor covers opening the item; any exception is
    /// shown with ShowError, and the finally block restores the default cursor.
    /// </summary>
    private void ListView_DoubleClick(object sender, System.EventArgs e) {
        if (!actionsEnabled) {
            return;
        }

        try {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            OpenSelectedItem();
        } catch (System.Exception ex) {
            AppUtilities.ShowError(this, ex);
            return;
        } finally {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }

    /// <summary>
    /// Exits only when both actions and editing are off. Right Arrow opens a folder's submenu
    /// whenever the handler runs. Enter needs actionsEnabled, while Delete and F2 need
    /// labelEditable. Each key check is independent, and errors are reported and the cursor reset
    /// as in the double-click handler.
    /// </summary>
    private void ListView_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
        if (!actionsEnabled && !labelEditable) {
            return;
        }

        try {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            if (System.Windows.Forms.Keys.Right == e.KeyCode) {
                OpenSubmenuForSelected();
            }

            if (actionsEnabled && System.Windows.Forms.Keys.Return == e.KeyCode) {
                OpenSelectedItem();
            }

            if (labelEditable) {
                if (System.Windows.Forms.Keys.Delete == e.KeyCode) {
                    ConfirmDeleteSelected();
                }

                // Starts in-place renaming, which ends in ListView_AfterLabelEdit, where the new
                // text is saved to the row.
                if (System.Windows.Forms.Keys.F2 == e.KeyCode && 0 < listView.SelectedItems.Count) {
                    listView.SelectedItems[0].BeginEdit();
                }
            }
        } catch (System.Exception ex) {
            AppUtilities.ShowError(this, ex);
            return;
        } finally {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }

    /// <summary>
    /// Its only effect is in the finally block: the cursor is reset and the control's context menu
    /// is disabled for the length of the edit. ListView_AfterLabelEdit re-enables it.
    /// </summary>
    private void ListView_BeforeLabelEdit(object sender, System.Windows.Forms.LabelEditEventArgs e) {
        try {
            return;
        } finally {
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.ContextMenuStrip.Enabled = false;
        }
    }

    /// <summary>
    /// A null label means the edit ended without a new value and nothing changes. An empty label
    /// cancels the edit so the old text returns. Longer text is cut to ThemeCatalog.MaxBufferSize
    /// for the row only; the list keeps what was typed. For example, with a limit of 10 a
    /// 12-character label stores its first 10 characters.
    /// </summary>
    private void ListView_AfterLabelEdit(object sender, System.Windows.Forms.LabelEditEventArgs e) {
        try {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            if (e.Label == null) {
                return;
            }

            string label = e.Label;

            if (e.Label.Length == 0) {
                e.CancelEdit = true;
                return;
            }

            if (ThemeCatalog.MaxBufferSize < label.Length) {
                label = label.Substring(0, ThemeCatalog.MaxBufferSize);
            }

            // e.Item is the edited item's index in the list, which leads to its DataRow through
            // Tag.
            int index = e.Item;
            System.Windows.Forms.ListViewItem item = listView.Items[index];
            System.Data.DataRow row = (System.Data.DataRow) item.Tag;
            row[EmbeddedStrings.LookupString(-896206348)] = label;
        } catch (System.Exception ex) {
            AppUtilities.ShowError(this, ex);
            return;
        } finally {
            this.Cursor = System.Windows.Forms.Cursors.Default;
            // Runs on every exit, including the null-label and cancel paths, so the menu disabled
            // in ListView_BeforeLabelEdit is always restored.
            this.ContextMenuStrip.Enabled = true;
        }
    }

    private void TitleBrowser_Navigated(object sender, System.Windows.Forms.WebBrowserNavigatedEventArgs e) {
    }

    private void TitleBrowser_DocumentCompleted(object sender, System.Windows.Forms.WebBrowserDocumentCompletedEventArgs e) {
        // A page that never changes its title still completes; this keeps the drop loop moving.
        if (sender == titleBrowser) {
            // Clearing these means a title that arrives after the page has completed no longer
            // renames the dropped item.
            titleItem = null;
            titleRow = null;
            navigating = false;
        }
    }

    /// <summary>
    /// Writes the page title, through AppUtilities.TruncateLeft with ThemeCatalog.MaxBufferSize,
    /// into the pending item's text and its row's name column. An empty title leaves the URL as the
    /// name.
    /// </summary>
    private void TitleBrowser_DocumentTitleChanged(object sender, System.EventArgs e) {
        try {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            if (titleBrowser.Document != null) {
                string title = AppUtilities.TruncateLeft(titleBrowser.Document.Title, ThemeCatalog.MaxBufferSize);

                if (title.Length != 0) {
                    if (titleItem != null) {
                        titleItem.Text = title;
                    }

                    if (titleRow != null) {
                        titleRow[EmbeddedStrings.LookupString(-896206348)] = title;
                    }
                }
            }
        } catch (System.Exception ex) {
            AppUtilities.ShowError(this, ex);
            return;
        } finally {
            // The browser is replaced after every title change so each dropped URL gets a fresh
            // instance; the old one is disposed once this event has returned.
            System.Windows.Forms.WebBrowser oldBrowser = titleBrowser;
            // Detaching first stops the outgoing browser from calling this handler again before
            // its deferred disposal runs.
            oldBrowser.DocumentTitleChanged -= new System.EventHandler(TitleBrowser_DocumentTitleChanged);
            this.BeginInvoke(new System.Windows.Forms.MethodInvoker(oldBrowser.Dispose));
            // The replacement browser gets the same handlers plus the empty Navigated one, so the
            // next dropped URL is handled identically.
            titleBrowser = new System.Windows.Forms.WebBrowser();
            titleBrowser.ScriptErrorsSuppressed = true;
            titleBrowser.Navigated += new System.Windows.Forms.WebBrowserNavigatedEventHandler(TitleBrowser_Navigated);
            titleBrowser.DocumentTitleChanged += new System.EventHandler(TitleBrowser_DocumentTitleChanged);
            titleBrowser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(TitleBrowser_DocumentCompleted);
            // Clearing the targets and navigating lets the waiting drop loop move on to its next
            // entry.
            titleItem = null;
            titleRow = null;
            this.Cursor = System.Windows.Forms.Cursors.Default;
            navigating = false;
        }
    }

    /// <summary>
    /// Rebuilds the header set for the current layout from four fresh columns, each starting at
    /// ThemeCatalog.DefaultMargin width. The resulting order, name first and then path before
    /// description, is the subitem order that AddItem, EditSelectedItem and ReloadItems assume. The
    /// Search layout's name, location and path columns match what ImportItems adds.
    /// </summary>
    private void BuildColumns() {
        listView.Columns.Clear();
        System.Windows.Forms.ColumnHeader nameColumn = new System.Windows.Forms.ColumnHeader();
        nameColumn.Text = EmbeddedStrings.LookupString(-896210432);
        nameColumn.Width = ThemeCatalog.DefaultMargin;
        System.Windows.Forms.ColumnHeader pathColumn = new System.Windows.Forms.ColumnHeader();
        pathColumn.Text = EmbeddedStrings.LookupString(-896236714);
        pathColumn.Width = ThemeCatalog.DefaultMargin;
        System.Windows.Forms.ColumnHeader descriptionColumn = new System.Windows.Forms.ColumnHeader();
        descriptionColumn.Text = EmbeddedStrings.LookupString(-896255425);
        descriptionColumn.Width = ThemeCatalog.DefaultMargin;
        System.Windows.Forms.ColumnHeader locationColumn = new System.Windows.Forms.ColumnHeader();
        locationColumn.Text = EmbeddedStrings.LookupString(-896244252);
        locationColumn.Width = ThemeCatalog.DefaultMargin;

        switch (layout) {
        case ViewMode.None:
            break;
        case ViewMode.Name:
            listView.Columns.Add(nameColumn);
            break;
        case ViewMode.NameDescription:
            listView.Columns.Add(nameColumn);
            listView.Columns.Add(descriptionColumn);
            break;
        case ViewMode.NamePath:
            listView.Columns.Add(nameColumn);
            listView.Columns.Add(pathColumn);
            break;
        case ViewMode.NamePathDescription:
            listView.Columns.Add(nameColumn);
            listView.Columns.Add(pathColumn);
            listView.Columns.Add(descriptionColumn);
            break;
        case ViewMode.Search:
            listView.Columns.Add(nameColumn);
            listView.Columns.Add(locationColumn);
            listView.Columns.Add(pathColumn);
            break;
        }
    }

    /// <summary>
    /// Writes the six tracked columns of a row. The folder comes from currentFolder rather than a
    /// parameter, and index becomes the order column. The key column is left to AddItem.
    /// </summary>
    private void FillRow(System.Data.DataRow row, ItemKind kind, string name, string description, string path, int index) {
        row[EmbeddedStrings.LookupString(-896213959)] = currentFolder;
        row[EmbeddedStrings.LookupString(-896221023)] = (int) kind;
        row[EmbeddedStrings.LookupString(-896206348)] = name;
        row[EmbeddedStrings.LookupString(-896254865)] = description;
        row[EmbeddedStrings.LookupString(-896217772)] = path;
        row[EmbeddedStrings.LookupString(-896206356)] = index;
    }

    /// <summary>
    /// Stores each item's current list position in its row's order column, making the table order
    /// match the screen. Every item must carry a DataRow in Tag.
    /// </summary>
    private void UpdateOrderNumbers() {
        int index;
        System.Data.DataRow row;

        foreach (System.Windows.Forms.ListViewItem item in listView.Items) {
            index = item.Index;
            row = (System.Data.DataRow) item.Tag;
            row[EmbeddedStrings.LookupString(-896206356)] = index;
        }
    }

    /// <summary>
    /// Clears the image list and copies the base icons back in their original order, so kind values
    /// index the right images again. Path icons are then re-extracted for every listed item and
    /// appended after them; with six base images, the first extracted icon lands at index 6.
    /// Without the clear, each reload would keep appending more images.
    /// </summary>
    private void RefreshIcons() {
        smallImageList.Images.Clear();

        for (int i = 0; i < baseImageList.Images.Count; i++) {
            smallImageList.Images.Add(baseImageList.Images[i]);
        }

        System.Data.DataRow row;
        string path;
        int kindValue;
        ItemKind kind;

        foreach (System.Windows.Forms.ListViewItem item in listView.Items) {
            row = (System.Data.DataRow) item.Tag;
            path = row[EmbeddedStrings.LookupString(-896217772)].ToString();
            kindValue = System.Convert.ToInt32(row[EmbeddedStrings.LookupString(-896221023)]);
            kind = (ItemKind) kindValue;
            ApplyItemIcon(item, path, kind);
        }
    }

    /// <summary>
    /// The default index is the kind's value, or -1 for Unknown. If AppUtilities.GetPathKind
    /// reports a different kind for the path, the method returns and the item keeps its current
    /// image. For existing files and folders an extracted icon is appended, and its new last index
    /// is used.
    /// </summary>
    private void ApplyItemIcon(System.Windows.Forms.ListViewItem item, string path, ItemKind kind) {
        int imageIndex = -1;

        if (ItemKind.Unknown != kind) {
            imageIndex = (int) kind;
        }

        ItemKind expected = kind;

        if (AppUtilities.GetPathKind(path) != expected) {
            return;
        }

        switch (expected) {
        case ItemKind.File: {
                // The icon is disposed right after it is added; from then on only the appended
                // image's index is used.
                System.Drawing.Icon fileIcon = IconExtractor.GetIcon(path);

                if (fileIcon != null) {
                    smallImageList.Images.Add(fileIcon);
                    imageIndex = smallImageList.Images.Count - 1;
                    fileIcon.Dispose();
                }
            }
            break;
        case ItemKind.Folder: {
                string folderPath = path;

                // Folder paths get the same lookup suffix as in OpenSelectedItem before the icon
                // is requested.
                if (!folderPath.EndsWith(EmbeddedStrings.LookupString(-896205193))) {
                    folderPath += EmbeddedStrings.LookupString(-896205193);
                }

                System.Drawing.Icon folderIcon = IconExtractor.GetIcon(folderPath);

                if (folderIcon != null) {
                    smallImageList.Images.Add(folderIcon);
                    imageIndex = smallImageList.Images.Count - 1;
                    folderIcon.Dispose();
                }
            }
            break;
        }

        // Only an index inside the current image list is assigned. For example, -1 from an Unknown
        // kind, or a kind value past the last image, leaves the item's existing ImageIndex.
        if ((-1 < imageIndex) && (imageIndex < smallImageList.Images.Count)) {
            item.ImageIndex = imageIndex;
        }
    }

    /// <summary>
    /// Selects and focuses the item, then scrolls the list so it is visible.
    /// </summary>
    private void SelectItem(System.Windows.Forms.ListViewItem item) {
        item.Selected = true;
        item.Focused = true;
        listView.EnsureVisible(item.Index);
    }

    /// <summary>
    /// Fills the list with search results from the given table. A filter on folder, name and path
    /// text (plus the kind when it isn't Unknown) drives a sorted view. Each result shows its name,
    /// its folder's tree location and its path, matching the Search layout's columns. A progress
    /// bar tracks the load and is hidden again in the finally block.
    /// </summary>
    internal bool ImportItems(ItemKind kind, string folderFilter, string nameFilter, string pathFilter, System.Data.DataTable table, NodeTreeEditor2 tree, System.Windows.Forms.ProgressBar progress) {
        tree.GetDataTable();
        string filter = string.Empty;
        // The same replacement is applied to each of the three filter texts before they are placed
        // into the filter expression.
        string folderText = folderFilter.Replace(EmbeddedStrings.LookupString(-896207295), EmbeddedStrings.LookupString(-896207287));
        string nameText = nameFilter.Replace(EmbeddedStrings.LookupString(-896207295), EmbeddedStrings.LookupString(-896207287));
        string pathText = pathFilter.Replace(EmbeddedStrings.LookupString(-896207295), EmbeddedStrings.LookupString(-896207287));

        // Unknown means any kind: the kind clause is left out entirely instead of matching a kind
        // value.
        if (ItemKind.Unknown == kind) {
            filter = EmbeddedStrings.LookupString(-896255452) + folderText
                     + EmbeddedStrings.LookupString(-896255463) + nameText
                     + EmbeddedStrings.LookupString(-896255240) + pathText
                     + EmbeddedStrings.LookupString(-896235928);
        } else {
            filter = EmbeddedStrings.LookupString(-896255276) + ((int) kind).ToString()
                     + EmbeddedStrings.LookupString(-896255296) + folderText
                     + EmbeddedStrings.LookupString(-896255463) + nameText
                     + EmbeddedStrings.LookupString(-896255240) + pathText
                     + EmbeddedStrings.LookupString(-896235928);
        }

        // This sets the filter and sort on the supplied table's shared DefaultView, and they stay
        // set after the method returns.
        System.Data.DataView view = table.DefaultView;
        view.RowFilter = filter;
        view.Sort = EmbeddedStrings.LookupString(-896255304);

        try {
            ClearItems();
            listView.SuspendLayout();
            listView.BeginUpdate();
            progress.Value = 0;
            progress.Maximum = view.Count;
            progress.Visible = true;

            for (int i = 0; i < view.Count; i++) {
                System.Data.DataRowView rowView = view[i];
                int kindValue = System.Convert.ToInt32(rowView[EmbeddedStrings.LookupString(-896221023)]);
                string name = rowView[EmbeddedStrings.LookupString(-896206348)].ToString();
                string folder = rowView[EmbeddedStrings.LookupString(-896213959)].ToString();
                string path = rowView[EmbeddedStrings.LookupString(-896217772)].ToString();
                // The location column shows the tree path of the node tagged with the row's
                // folder. An empty folder maps to the root node's path, and a folder with no
                // matching node leaves the location blank.
                System.Windows.Forms.TreeNode node = tree.FindNodeByTag(folder);
                string location = string.Empty;

                if (node != null) {
                    location = node.FullPath;
                } else if (string.IsNullOrEmpty(folder)) {
                    location = tree.GetRootNode().FullPath;
                }

                System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem(name);
                item.SubItems.Add(location);
                item.SubItems.Add(path);
                item.Tag = rowView.Row;
                int imageIndex = kindValue;
                item.ImageIndex = imageIndex;
                listView.Items.Add(item);
                // The bar's maximum equals view.Count and there is one increment per row, so the
                // value ends exactly at the maximum.
                progress.Value++;
            }

            // Unlike ReloadItems, there is no UpdateOrderNumbers call, so listing search results
            // does not overwrite the stored order of the rows shown.
            ResizeColumns();
            RefreshIcons();
        } finally {
            progress.Visible = false;
            listView.EndUpdate();
            listView.ResumeLayout();
        }

        return true;
    }

    /// <summary>
    /// Prepares droppedEntries once when a drag enters. Text data is split into non-blank lines;
    /// each line keeps at most its first two separator-delimited fields, each trimmed, stripped of
    /// four looked-up strings and cut to ThemeCatalog.MaxBufferSize. File-drop data, when it is a
    /// string array, is truncated and sorted instead, and it replaces any text result.
    /// </summary>
    private void ListView_DragEnter(object sender, System.Windows.Forms.DragEventArgs e) {
        dropAccepted = false;
        droppedEntries = null;
        object textData = e.Data.GetData(System.Windows.Forms.DataFormats.Text);
        object fileData = e.Data.GetData(System.Windows.Forms.DataFormats.FileDrop);
        int maxLength = ThemeCatalog.MaxBufferSize;

        if (textData != null) {
            string text = textData.ToString();
            text = text.Replace(EmbeddedStrings.LookupString(-896212899), EmbeddedStrings.LookupString(-896217785));
            // Carriage returns become line feeds before splitting. Both split calls below pass the
            // looked-up strings to Regex.Split as regular-expression patterns, not as literal
            // text.
            text = text.Replace('\r', '\n');
            string[] lines = System.Text.RegularExpressions.Regex.Split(text, EmbeddedStrings.LookupString(-896217785));
            System.Collections.ArrayList entries = new System.Collections.ArrayList();

            for (int i = 0; i < lines.Length; i++) {
                string line = lines[i];

                if (line.Trim().Length != 0) {
                    string[] fields = System.Text.RegularExpressions.Regex.Split(line, EmbeddedStrings.LookupString(-896212924));
                    int fieldCount = fields.Length;

                    // With two or more fields, a third or later field is dropped. For example, a
                    // line with fields a, b and c becomes a and b rejoined with the separator.
                    if (1 < fieldCount) {
                        string first = fields[0];
                        first = first.Trim();
                        first = first.Replace(EmbeddedStrings.LookupString(-896212899), string.Empty);
                        first = first.Replace(EmbeddedStrings.LookupString(-896217777), string.Empty);
                        first = first.Replace(EmbeddedStrings.LookupString(-896217785), string.Empty);
                        first = first.Replace(EmbeddedStrings.LookupString(-896212924), string.Empty);
                        int firstLength = first.Length;

                        // Each field is capped at the buffer size; if the limit were 50, a
                        // 70-character field would keep its first 50 characters.
                        if (maxLength < firstLength) {
                            firstLength = maxLength;
                        }

                        first = first.Substring(0, firstLength);
                        string second = fields[1];
                        second = second.Trim();
                        second = second.Replace(EmbeddedStrings.LookupString(-896212899), string.Empty);
                        second = second.Replace(EmbeddedStrings.LookupString(-896217777), string.Empty);
                        second = second.Replace(EmbeddedStrings.LookupString(-896217785), string.Empty);
                        second = second.Replace(EmbeddedStrings.LookupString(-896212924), string.Empty);
                        int secondLength = second.Length;

                        if (maxLength < secondLength) {
                            secondLength = maxLength;
                        }

                        second = second.Substring(0, secondLength);
                        line = first + EmbeddedStrings.LookupString(-896212924) + second;
                    } else {
                        string single = fields[0];
                        single = single.Trim();
                        single = single.Replace(EmbeddedStrings.LookupString(-896212899), string.Empty);
                        single = single.Replace(EmbeddedStrings.LookupString(-896217777), string.Empty);
                        single = single.Replace(EmbeddedStrings.LookupString(-896217785), string.Empty);
                        single = single.Replace(EmbeddedStrings.LookupString(-896212924), string.Empty);
                        int singleLength = single.Length;

                        if (maxLength < singleLength) {
                            singleLength = maxLength;
                        }

                        single = single.Substring(0, singleLength);
                        line = single;
                    }

                    entries.Add(line);
                }
            }

            entries.TrimToSize();
            // The drop is accepted even when every line was blank. ListView_DragDrop then loops
            // zero times and only raises operationCompleted.
            droppedEntries = (string[]) entries.ToArray(typeof(string));
            dropAccepted = true;
        }

        if (fileData != null) {
            System.Type dataType = fileData.GetType();

            // Only a string array is used, and when present it overwrites any entries derived from
            // text data in the same drag.
            if (dataType == typeof(string[])) {
                System.Collections.ArrayList files = new System.Collections.ArrayList();

                foreach (string file in (string[]) fileData) {
                    string entry = file;
                    int length = entry.Length;

                    if (maxLength < length) {
                        length = maxLength;
                    }

                    entry = entry.Substring(0, length);
                    files.Add(entry);
                }

                // ArrayList.Sort uses the default comparer, so dropped files are added in sorted
                // order rather than in the order they were dragged.
                files.Sort();
                files.TrimToSize();
                droppedEntries = (string[]) files.ToArray(typeof(string));
                dropAccepted = true;
            }
        }
    }

    private void ListView_DragLeave(object sender, System.EventArgs e) {
    }

    /// <summary>
    /// Offers Copy and Link only for data that ListView_DragEnter could turn into entries; anything
    /// else shows the no-drop cursor.
    /// </summary>
    private void ListView_DragOver(object sender, System.Windows.Forms.DragEventArgs e) {
        if (!dropAccepted) {
            e.Effect = System.Windows.Forms.DragDropEffects.None;
            return;
        }

        e.Effect = System.Windows.Forms.DragDropEffects.Copy | System.Windows.Forms.DragDropEffects.Link;
    }

    /// <summary>
    /// A left-button drag starts a drag-and-drop operation carrying the ListViewItem itself,
    /// allowing every effect.
    /// </summary>
    private void ListView_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e) {
        if (System.Windows.Forms.MouseButtons.Left == e.Button) {
            object dragged = e.Item;

            if (dragged != null) {
                System.Windows.Forms.ListViewItem item = (System.Windows.Forms.ListViewItem) dragged;
                System.Windows.Forms.ListView sourceList = item.ListView;
                sourceList.DoDragDrop(e.Item, System.Windows.Forms.DragDropEffects.All);
            }
        }
    }

    /// <summary>
    /// Adds each prepared entry as an item, deriving its kind and name from the entry. For a URL it
    /// starts loading the page and waits until the title handlers clear navigating before the next
    /// entry. The form is disabled for multi-entry or URL drops while messages are pumped. The
    /// finally block re-enables the form and raises operationCompleted on success or error.
    /// </summary>
    private void ListView_DragDrop(object sender, System.Windows.Forms.DragEventArgs e) {
        int count = droppedEntries.Length;
        System.Windows.Forms.Form form = this.FindForm();
        bool lockForm = false;

        // More than one entry, or a single URL, means the loop may pump messages for a while, so
        // the form is locked to keep the user from acting meanwhile.
        if (1 < count) {
            lockForm = true;
        } else if (1 == count) {
            string entry = droppedEntries[0];

            if (ItemKind.Url == AppUtilities.GetPathKind(entry)) {
                lockForm = true;
            }
        }

        if (lockForm) {
            form.Enabled = false;
        }

        try {
            if (dropAccepted) {
                int index = 0;

                while (true) {
                    // DoEvents lets the browser's title and completion events run on this thread.
                    // Without it navigating would never clear and the loop would spin forever.
                    System.Windows.Forms.Application.DoEvents();

                    // Continue skips the end-of-list check, so even after the last URL the loop
                    // keeps pumping until that page's title or completion arrives.
                    if (navigating) {
                        continue;
                    }

                    if (index == count) {
                        break;
                    }

                    string entry = droppedEntries[index];
                    ItemKind kind = ItemKind.File;
                    string name = string.Empty;
                    string description = string.Empty;
                    string path = string.Empty;
                    name = entry;
                    path = entry;
                    kind = AppUtilities.GetPathKind(entry);

                    switch (kind) {
                    case ItemKind.File: {
                            // Files are named after the product name in their version information.
                            // When reading it throws or yields an empty name,
                            // AppUtilities.GetFileDisplayName is used instead.
                            bool useDisplayName = false;

                            try {
                                System.Diagnostics.FileVersionInfo versionInfo = AppUtilities.GetFileVersionInfo(entry);
                                name = versionInfo.ProductName;

                                if (name == null) {
                                    name = string.Empty;
                                }

                                name = AppUtilities.TruncateLeft(name, ThemeCatalog.MaxBufferSize);
                            } catch {
                                useDisplayName = true;
                            }

                            if (name.Length == 0) {
                                useDisplayName = true;
                            }

                            if (useDisplayName) {
                                name = AppUtilities.GetFileDisplayName(entry);
                            }
                        }
                        break;
                    case ItemKind.Folder:
                        name = AppUtilities.GetFileDisplayName(entry);
                        break;
                    // If the URL cannot be parsed or navigated, the error is swallowed and
                    // navigating stays false. The item is still added with the URL as its name and
                    // the loop continues without waiting.
                    case ItemKind.Url:
                        try {
                            titleBrowser.Navigate(new System.Uri(path));
                            navigating = true;
                        } catch {
                        }
                        break;
                    // A command entry with two or more parts uses the first as the name and the
                    // second as the path. A single-part entry uses the whole entry for both.
                    case ItemKind.Command: {
                            string[] parts = System.Text.RegularExpressions.Regex.Split(entry, EmbeddedStrings.LookupString(-896212924));
                            int partCount = parts.Length;

                            if (1 < partCount) {
                                name = parts[0];
                                path = parts[1];
                            } else {
                                name = parts[0];
                                path = parts[0];
                            }
                        }
                        break;
                    // Entries of unknown kind are stored as files.
                    case ItemKind.Unknown:
                        kind = ItemKind.File;
                        break;
                    }

                    name = AppUtilities.TruncateLeft(name, ThemeCatalog.MaxBufferSize);
                    AddItem(kind, name, description, path);

                    // When AddItem gets past its layout check, it has selected the new item, so
                    // the first selected item is the one just added. That item is recorded for the
                    // title handlers to rename.
                    if ((ItemKind.Url == kind) && (0 < listView.SelectedItems.Count)) {
                        System.Windows.Forms.ListViewItem addedItem = listView.SelectedItems[0];
                        System.Data.DataRow addedRow = (System.Data.DataRow) addedItem.Tag;
                        titleItem = addedItem;
                        titleRow = addedRow;
                    }

                    index++;
                }

                // Cleared only after a full pass, so an exception leaves the prepared entries in
                // place.
                dropAccepted = false;
                droppedEntries = null;
            }
        } catch (System.Exception ex) {
            AppUtilities.ShowError(this, ex);
            return;
        } finally {
            // Reset on every exit so a failed drop cannot leave a later drop loop waiting on a
            // page that will never report back.
            navigating = false;
            form.Enabled = true;

            if (operationCompleted != null) {
                operationCompleted(this, new System.EventArgs());
            }
        }
    }

    private void ListView_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
    }

    /// <summary>
    /// Shows the folder menu beside the selected folder item. The x offset is the first column's
    /// width, capped at a quarter of the list's width: with a 400-pixel list, a 150-pixel column
    /// moves x by 100 and an 80-pixel column by 80. Non-folder items return false; no selection
    /// returns true.
    /// </summary>
    internal bool OpenSubmenuForSelected() {
        if (0 < listView.SelectedItems.Count) {
            System.Windows.Forms.ListViewItem item = listView.SelectedItems[0];
            System.Data.DataRow row = (System.Data.DataRow) item.Tag;
            int kindValue = System.Convert.ToInt32(row[EmbeddedStrings.LookupString(-896221023)]);
            ItemKind kind = (ItemKind) kindValue;

            if (ItemKind.Folder != kind) {
                return false;
            }

            int x;
            int y;
            int firstColumnWidth;
            int quarterWidth;
            System.Drawing.Point position = item.Position;
            x = position.X;
            y = item.Position.Y;
            firstColumnWidth = listView.Columns[0].Width;
            quarterWidth = listView.Width / 4;

            if (quarterWidth < firstColumnWidth) {
                x += quarterWidth;
            } else {
                x += firstColumnWidth;
            }

            ShowFolderMenu(item, x, y);
        }

        return true;
    }

    /// <summary>
    /// Same folder check as OpenSubmenuForSelected, but the caller supplies the menu position.
    /// </summary>
    internal bool ShowSubmenuAt(int x, int y) {
        if (0 < listView.SelectedItems.Count) {
            System.Windows.Forms.ListViewItem item = listView.SelectedItems[0];
            System.Data.DataRow row = (System.Data.DataRow) item.Tag;
            int kindValue = System.Convert.ToInt32(row[EmbeddedStrings.LookupString(-896221023)]);
            ItemKind kind = (ItemKind) kindValue;

            if (ItemKind.Folder != kind) {
                return false;
            }

            ShowFolderMenu(item, x, y);
        }

        return true;
    }

    /// <summary>
    /// Builds and shows a context menu for a folder item. It lists the folder's entries (or an
    /// empty-folder line), then a separator and the folder itself. Each existing ancestor directory
    /// follows, indented by its depth. The method returns without a menu if the row is not a folder
    /// or the path isn't a folder on disk.
    /// </summary>
    private void ShowFolderMenu(System.Windows.Forms.ListViewItem item, int x, int y) {
        try {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            System.Data.DataRow row = (System.Data.DataRow) item.Tag;
            int kindValue = System.Convert.ToInt32(row[EmbeddedStrings.LookupString(-896221023)]);
            ItemKind kind = (ItemKind) kindValue;

            if (ItemKind.Folder != kind) {
                return;
            }

            string name = row[EmbeddedStrings.LookupString(-896206348)].ToString();
            string path = row[EmbeddedStrings.LookupString(-896217772)].ToString();

            if (ItemKind.Folder != AppUtilities.GetPathKind(path)) {
                return;
            }

            System.IO.DirectoryInfo directory = new System.IO.DirectoryInfo(path);
            System.IO.FileSystemInfo folderInfo = directory;
            System.Drawing.Image folderImage = null;
            System.IO.FileSystemInfo[] entries = null;

            try {
                System.Windows.Forms.ListView ownerList = item.ListView;
                System.Windows.Forms.ImageList images = ownerList.SmallImageList;

                // A failure while reading the item's image or listing the directory leaves an
                // empty entry array, so the menu shows the empty-folder line instead.
                if (images != null && item.ImageIndex < images.Images.Count) {
                    folderImage = images.Images[item.ImageIndex];
                }

                entries = directory.GetFileSystemInfos();
            } catch {
                entries = new System.IO.FileSystemInfo[0];
            }

            System.Windows.Forms.ContextMenuStrip menu = new System.Windows.Forms.ContextMenuStrip();
            System.Collections.ArrayList menuItems = CreateMenuItems(entries);

            if (entries.Length == 0) {
                System.Windows.Forms.ToolStripMenuItem emptyItem = new System.Windows.Forms.ToolStripMenuItem();
                emptyItem.Text = EmbeddedStrings.LookupString(-896241605);
                menuItems.Add(emptyItem);
            }

            System.Windows.Forms.ToolStripSeparator separator = new System.Windows.Forms.ToolStripSeparator();
            menuItems.Add(separator);
            System.Windows.Forms.ToolStripMenuItem folderItem = new System.Windows.Forms.ToolStripMenuItem();
            // The same replacement is applied to every menu caption this control builds.
            folderItem.Text = name.Replace(EmbeddedStrings.LookupString(-896241632), EmbeddedStrings.LookupString(-896241624));
            folderItem.Tag = folderInfo;
            folderItem.Image = folderImage;
            folderItem.Click += new System.EventHandler(FolderMenuItem_Click);
            menuItems.Add(folderItem);
            string fullName = folderInfo.FullName;
            bool hasRootPrefix = false;
            string rootPrefix = EmbeddedStrings.LookupString(-896241641);

            // The root prefix is stripped before splitting and re-attached to the first non-empty
            // segment below, so the partial paths built from the segments keep it.
            if (fullName.StartsWith(rootPrefix)) {
                fullName = fullName.Substring(rootPrefix.Length, fullName.Length - rootPrefix.Length);
                hasRootPrefix = true;
            }

            string remaining = fullName;
            char[] separators = new char[1];
            separators[0] = '\\';
            // Partial paths are built cumulatively: with segments A, B and C, the candidates are A
            // plus suffix, then A plus suffix plus B plus suffix, and so on. Only those that exist
            // become menu items, and the indent grows by one space per added item. A path without
            // separators produces no ancestor items.
            string[] segments = remaining.Split(separators);

            if (1 < segments.Length) {
                bool separatorAdded = false;
                System.Text.StringBuilder builder = new System.Text.StringBuilder();
                int depth = 0;

                for (int i = 0; i < segments.Length; i++) {
                    string segment = segments[i];

                    // Empty segments from doubled or trailing separators are skipped, so they
                    // neither add an item nor deepen the indent.
                    if (segment.Length == 0) {
                        continue;
                    }

                    if (hasRootPrefix && builder.Length == 0) {
                        segment = rootPrefix + segment;
                    }

                    builder.Append(segment + EmbeddedStrings.LookupString(-896205193));
                    string partialPath = builder.ToString();

                    if (System.IO.Directory.Exists(partialPath)) {
                        System.IO.DirectoryInfo partialDirectory = new System.IO.DirectoryInfo(partialPath);
                        System.Drawing.Image partialImage = null;
                        System.Drawing.Icon partialIcon = IconExtractor.GetIcon(partialPath);

                        if (partialIcon != null) {
                            partialImage = partialIcon.ToBitmap();
                        }

                        // The separator is added once, and only if at least one ancestor directory
                        // exists.
                        if (!separatorAdded) {
                            System.Windows.Forms.ToolStripSeparator pathSeparator = new System.Windows.Forms.ToolStripSeparator();
                            menuItems.Add(pathSeparator);
                            separatorAdded = true;
                        }

                        System.Windows.Forms.ToolStripMenuItem pathItem = new System.Windows.Forms.ToolStripMenuItem();
                        pathItem.Text = new string(' ', depth) + segment.Replace(EmbeddedStrings.LookupString(-896241632), EmbeddedStrings.LookupString(-896241624));
                        pathItem.Tag = partialDirectory;
                        pathItem.Image = partialImage;
                        pathItem.Click += new System.EventHandler(FolderMenuItem_Click);
                        menuItems.Add(pathItem);
                        depth++;
                    }
                }
            }

            System.Windows.Forms.ToolStripItem[] itemArray = (System.Windows.Forms.ToolStripItem[]) menuItems.ToArray(typeof(System.Windows.Forms.ToolStripItem));
            menu.Items.AddRange(itemArray);
            menu.Show(listView, x, y);
        } finally {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }

    /// <summary>
    /// Gives a non-empty folder's menu item a dummy child so it opens as a submenu.
    /// FolderMenuItem_DropDownOpening replaces the dummy with the real contents the first time, and
    /// again on each later opening.
    /// </summary>
    private void AddPlaceholderItem(System.Windows.Forms.ToolStripMenuItem menuItem) {
        System.Windows.Forms.ToolStripMenuItem placeholder = new System.Windows.Forms.ToolStripMenuItem(EmbeddedStrings.LookupString(-896205109));
        placeholder.Tag = menuItem;
        menuItem.DropDownOpening += new System.EventHandler(FolderMenuItem_DropDownOpening);
        menuItem.DropDownItems.Add(placeholder);
    }

    /// <summary>
    /// Lists the folder named by the item's Tag and replaces the submenu with its entries, a
    /// separator and an item for the folder itself. Because the list is rebuilt on each opening,
    /// changes on disk appear. An empty folder keeps whatever the submenu already held.
    /// </summary>
    private void FolderMenuItem_DropDownOpening(object sender, System.EventArgs e) {
        System.Windows.Forms.ToolStripMenuItem menuItem = (System.Windows.Forms.ToolStripMenuItem) sender;
        System.IO.FileSystemInfo info = (System.IO.FileSystemInfo) menuItem.Tag;
        string fullName = info.FullName;
        System.IO.DirectoryInfo directory = new System.IO.DirectoryInfo(fullName);
        System.IO.FileSystemInfo[] entries = directory.GetFileSystemInfos();

        if (entries.Length == 0) {
            return;
        }

        System.Collections.ArrayList menuItems = CreateMenuItems(entries);
        System.Windows.Forms.ToolStripSeparator separator = new System.Windows.Forms.ToolStripSeparator();
        menuItems.Add(separator);
        System.Windows.Forms.ToolStripMenuItem folderItem = new System.Windows.Forms.ToolStripMenuItem();
        folderItem.Text = menuItem.Text;
        folderItem.Tag = info;
        folderItem.Image = menuItem.Image;
        folderItem.Click += new System.EventHandler(FolderMenuItem_Click);
        menuItems.Add(folderItem);
        System.Windows.Forms.ToolStripItem[] itemArray = (System.Windows.Forms.ToolStripItem[]) menuItems.ToArray(typeof(System.Windows.Forms.ToolStripItem));
        menuItem.DropDownItems.Clear();
        menuItem.DropDownItems.AddRange(itemArray);
    }

    /// <summary>
    /// Turns directory entries into menu items. Captions use the display name when one exists, and
    /// icons are converted to bitmaps. Hidden entries are skipped unless showHidden is set. The
    /// result lists folders first, then files, each group in input order. An entry that throws
    /// anywhere is left out without affecting the rest.
    /// </summary>
    private System.Collections.ArrayList CreateMenuItems(System.IO.FileSystemInfo[] entries) {
        System.Collections.ArrayList result = new System.Collections.ArrayList();
        System.Collections.ArrayList folderItems = new System.Collections.ArrayList();
        System.Collections.ArrayList fileItems = new System.Collections.ArrayList();

        for (int i = 0; i < entries.Length; i++) {
            try {
                System.IO.FileSystemInfo entry = entries[i];
                string text = entry.Name;
                string fullName = entry.FullName;
                string displayName = AppUtilities.GetFileDisplayName(fullName);

                if (0 < displayName.Length) {
                    text = displayName;
                }

                System.Drawing.Image image = null;
                System.Drawing.Icon icon = IconExtractor.GetIcon(fullName);

                if (icon != null) {
                    image = icon.ToBitmap();
                }

                System.IO.FileAttributes attributes = entry.Attributes;
                System.Windows.Forms.ToolStripMenuItem menuItem = new System.Windows.Forms.ToolStripMenuItem();
                menuItem.Text = text.Replace(EmbeddedStrings.LookupString(-896241632), EmbeddedStrings.LookupString(-896241624));
                menuItem.Image = image;
                menuItem.Tag = entry;

                if (!showHidden && ((attributes & System.IO.FileAttributes.Hidden) == System.IO.FileAttributes.Hidden)) {
                    continue;
                }

                if ((attributes & System.IO.FileAttributes.Directory) == System.IO.FileAttributes.Directory) {
                    // Non-empty folders get a lazily filled submenu and open on double click;
                    // empty folders open on a single click. A listing failure, such as access
                    // denied, drops just this entry through the catch.
                    string[] children = System.IO.Directory.GetFileSystemEntries(fullName);

                    if (0 < children.Length) {
                        AddPlaceholderItem(menuItem);
                        menuItem.DoubleClickEnabled = true;
                        menuItem.DoubleClick += new System.EventHandler(FolderMenuItem_DoubleClick);
                    } else {
                        menuItem.Click += new System.EventHandler(FolderMenuItem_Click);
                    }

                    folderItems.Add(menuItem);
                } else {
                    menuItem.Click += new System.EventHandler(FileMenuItem_Click);
                    fileItems.Add(menuItem);
                }
            } catch {
            }
        }

        result.AddRange(folderItems);
        result.AddRange(fileItems);
        return result;
    }

    /// <summary>
    /// The Tag's path is checked again before opening, so a folder deleted since the menu was built
    /// is ignored silently.
    /// </summary>
    private void FolderMenuItem_DoubleClick(object sender, System.EventArgs e) {
        System.Windows.Forms.ToolStripItem menuItem = (System.Windows.Forms.ToolStripItem) sender;

        if (menuItem.Tag != null) {
            System.IO.FileSystemInfo info = (System.IO.FileSystemInfo) menuItem.Tag;
            string fullName = info.FullName;

            if (System.IO.Directory.Exists(fullName)) {
                AppUtilities.TryOpenPath(fullName);
            }
        }
    }

    /// <summary>
    /// Like the double-click handler, this opens the folder only if it still exists at click time.
    /// </summary>
    private void FolderMenuItem_Click(object sender, System.EventArgs e) {
        System.Windows.Forms.ToolStripItem menuItem = (System.Windows.Forms.ToolStripItem) sender;

        if (menuItem.Tag != null) {
            System.IO.FileSystemInfo info = (System.IO.FileSystemInfo) menuItem.Tag;
            string fullName = info.FullName;

            if (System.IO.Directory.Exists(fullName)) {
                AppUtilities.TryOpenPath(fullName);
            }
        }
    }

    /// <summary>
    /// Opens the file only if it still exists when clicked; otherwise the click does nothing.
    /// </summary>
    private void FileMenuItem_Click(object sender, System.EventArgs e) {
        System.Windows.Forms.ToolStripItem menuItem = (System.Windows.Forms.ToolStripItem) sender;

        if (menuItem.Tag != null) {
            System.IO.FileSystemInfo info = (System.IO.FileSystemInfo) menuItem.Tag;
            string fullName = info.FullName;

            if (System.IO.File.Exists(fullName)) {
                AppUtilities.TryOpenPath(fullName);
            }
        }
    }

    /// <summary>
    /// Same compare-and-swap subscribe loop as AddOperationCompleted, applied to clipboardChanged.
    /// </summary>
    internal void AddClipboardChanged(FileExplorerControl.ClipboardChangedHandler handler) {
        FileExplorerControl.ClipboardChangedHandler current = clipboardChanged;
        FileExplorerControl.ClipboardChangedHandler expected;

        do {
            expected = current;
            FileExplorerControl.ClipboardChangedHandler combined = (FileExplorerControl.ClipboardChangedHandler) System.Delegate.Combine(expected, handler);
            current = System.Threading.Interlocked.CompareExchange(ref clipboardChanged, combined, expected);
        } while (!object.ReferenceEquals(current, expected));
    }

    /// <summary>
    /// Same compare-and-swap unsubscribe loop as RemoveOperationCompleted, applied to
    /// clipboardChanged.
    /// </summary>
    internal void RemoveClipboardChanged(FileExplorerControl.ClipboardChangedHandler handler) {
        FileExplorerControl.ClipboardChangedHandler current = clipboardChanged;
        FileExplorerControl.ClipboardChangedHandler expected;

        do {
            expected = current;
            FileExplorerControl.ClipboardChangedHandler remaining = (FileExplorerControl.ClipboardChangedHandler) System.Delegate.Remove(expected, handler);
            current = System.Threading.Interlocked.CompareExchange(ref clipboardChanged, remaining, expected);
        } while (!object.ReferenceEquals(current, expected));
    }

    /// <summary>
    /// Same compare-and-swap subscribe loop as AddOperationCompleted, applied to itemsChanged.
    /// </summary>
    internal void AddItemsChanged(FileExplorerControl.ItemsChangedHandler handler) {
        FileExplorerControl.ItemsChangedHandler current = itemsChanged;
        FileExplorerControl.ItemsChangedHandler expected;

        do {
            expected = current;
            FileExplorerControl.ItemsChangedHandler combined = (FileExplorerControl.ItemsChangedHandler) System.Delegate.Combine(expected, handler);
            current = System.Threading.Interlocked.CompareExchange(ref itemsChanged, combined, expected);
        } while (!object.ReferenceEquals(current, expected));
    }

    /// <summary>
    /// Same compare-and-swap unsubscribe loop as RemoveOperationCompleted, applied to itemsChanged.
    /// </summary>
    internal void RemoveItemsChanged(FileExplorerControl.ItemsChangedHandler handler) {
        FileExplorerControl.ItemsChangedHandler current = itemsChanged;
        FileExplorerControl.ItemsChangedHandler expected;

        do {
            expected = current;
            FileExplorerControl.ItemsChangedHandler remaining = (FileExplorerControl.ItemsChangedHandler) System.Delegate.Remove(expected, handler);
            current = System.Threading.Interlocked.CompareExchange(ref itemsChanged, remaining, expected);
        } while (!object.ReferenceEquals(current, expected));
    }

    internal void Cut() {
        FileExplorerControl.ClipboardOperation operation = FileExplorerControl.ClipboardOperation.Cut;
        MarkForClipboard(operation);
    }

    internal void Copy() {
        FileExplorerControl.ClipboardOperation operation = FileExplorerControl.ClipboardOperation.Copy;
        MarkForClipboard(operation);
    }

    /// <summary>
    /// Records the selected item's row, folder and key as the pending operation, then raises
    /// clipboardChanged. Every item is recoloured: a cut item turns silver and all others return to
    /// normal, so at most one item looks cut. With no selection nothing happens and any earlier
    /// pending operation is kept.
    /// </summary>
    private void MarkForClipboard(FileExplorerControl.ClipboardOperation operation) {
        if (0 < listView.SelectedItems.Count) {
            System.Windows.Forms.ListViewItem selected = listView.SelectedItems[0];
            System.Data.DataRow row = (System.Data.DataRow) selected.Tag;
            string folder = row[EmbeddedStrings.LookupString(-896213959)].ToString();
            string key = row[EmbeddedStrings.LookupString(-896230962)].ToString();
            pendingClipboard = new FileExplorerControl.PendingClipboardState(operation, folder, key, row);
            OnClipboardChanged();

            for (int i = 0; i < listView.Items.Count; i++) {
                System.Drawing.Color foreColor = System.Drawing.SystemColors.WindowText;

                if ((FileExplorerControl.ClipboardOperation.Cut == operation) && (listView.Items[i] == selected)) {
                    foreColor = System.Drawing.Color.Silver;
                }

                listView.Items[i].ForeColor = foreColor;
            }
        }
    }

    /// <summary>
    /// Applies the pending operation. A cut into the same folder moves the item to the end of the
    /// list. A cut into another folder removes the original row and adds a fresh copy here, with a
    /// new key and currentFolder, then clears the pending state. A copy adds a fresh item on every
    /// paste. Colours are then reset and order numbers rewritten.
    /// </summary>
    internal void Paste() {
        if (pendingClipboard != null) {
            FileExplorerControl.ClipboardOperation operation = pendingClipboard.Operation;
            string sourceFolder = pendingClipboard.SourceFolder;
            // Despite the field name, this holds the row's key column value, which FindItemByKey
            // matches.
            string key = pendingClipboard.ItemName;
            System.Data.DataRow row = pendingClipboard.Row;
            // All values are read up front, before the cross-folder cut branch removes the row
            // from the table.
            string name = row[EmbeddedStrings.LookupString(-896206348)].ToString();
            string description = row[EmbeddedStrings.LookupString(-896254865)].ToString();
            string path = row[EmbeddedStrings.LookupString(-896217772)].ToString();
            int kindValue = System.Convert.ToInt32(row[EmbeddedStrings.LookupString(-896221023)]);
            ItemKind kind = (ItemKind) kindValue;

            // The pending cut stays set after a same-folder move, so pasting again moves the same
            // item back to the end.
            if ((FileExplorerControl.ClipboardOperation.Cut == operation) && (currentFolder == sourceFolder)) {
                System.Windows.Forms.ListViewItem item = FindItemByKey(key);

                if (item != null) {
                    listView.Items.Remove(item);
                    listView.Items.Add(item);
                    SelectItem(item);
                    item.BackColor = System.Drawing.SystemColors.Window;
                }
            } else if (FileExplorerControl.ClipboardOperation.Cut == operation) {
                itemTable.Rows.Remove(row);
                pendingClipboard = null;
                AddItem(kind, name, description, path);
                // Only a cross-folder cut raises itemsChanged; same-folder moves and copies do
                // not.
                OnItemsChanged();
            } else {
                AddItem(kind, name, description, path);
            }

            for (int i = 0; i < listView.Items.Count; i++) {
                System.Drawing.Color foreColor = System.Drawing.SystemColors.WindowText;
                listView.Items[i].ForeColor = foreColor;
            }

            UpdateOrderNumbers();
        }
    }

    private void OnClipboardChanged() {
        if (clipboardChanged != null) {
            clipboardChanged(this, new System.EventArgs());
        }
    }

    private void OnItemsChanged() {
        if (itemsChanged != null) {
            itemsChanged(this, new System.EventArgs());
        }
    }

    /// <summary>
    /// Linear scan that returns the first item whose row key equals key. It returns null when that
    /// item isn't in the current list, for example after switching folders.
    /// </summary>
    private System.Windows.Forms.ListViewItem FindItemByKey(string key) {
        for (int i = 0; i < listView.Items.Count; i++) {
            System.Windows.Forms.ListViewItem item = listView.Items[i];
            System.Data.DataRow row = (System.Data.DataRow) item.Tag;
            string itemKey = row[EmbeddedStrings.LookupString(-896230962)].ToString();

            if (itemKey == key) {
                return item;
            }
        }

        return null;
    }

    /// <summary>
    /// Snapshot of one pending cut or copy. It keeps a reference to the source DataRow, not its
    /// values, so later edits to that row show up in what Paste adds.
    /// </summary>
    internal sealed class PendingClipboardState {
        internal FileExplorerControl.ClipboardOperation Operation;
        internal string SourceFolder;
        internal string ItemName;
        internal System.Data.DataRow Row;

        internal PendingClipboardState(FileExplorerControl.ClipboardOperation operation, string sourceFolder, string itemName, System.Data.DataRow row) {
            Operation = operation;
            SourceFolder = sourceFolder;
            ItemName = itemName;
            Row = row;
        }
    }

    internal delegate void ItemsChangedHandler(object sender, System.EventArgs e);

    internal delegate void ClipboardChangedHandler(object sender, System.EventArgs e);

    /// <summary>
    /// Cut removes or moves the original on paste, while Copy leaves the original in place and can
    /// be pasted repeatedly.
    /// </summary>
    internal enum ClipboardOperation { Cut, Copy }
}
