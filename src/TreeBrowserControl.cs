/*
 * Shows the rows of a DataTable as a flat list of root nodes in a tree, and lets the user add,
 * edit, remove, reorder and sort them from the toolbar or the context menu, which share one set of
 * click handlers. Each node's Tag holds its DataRow. After loads, moves and sorts, every row's
 * order column is rewritten from the node positions, so the table mirrors what the tree shows.
 * SetDataTable or the Load event fills the tree, and UpdateCommandStates enables the
 * selection-dependent commands after each change. Removals and selection changes are reported
 * through two handler lists that callers join with the Add and Remove methods.
 */
using System;
using System.Windows.Forms;
using System.Data;


public sealed partial class TreeBrowserControl : UserControl
{
    #region delegate
    /// <summary>
    /// Handlers raised by ActivateNode after a node has been taken out of the tree; they receive
    /// the removed row's key.
    /// </summary>
    private PropertyEventHandler _nodeActivated;

    /// <summary>
    /// Adds a handler without a lock: it builds the combined delegate and publishes it with
    /// CompareExchange only if the field still holds the value it started from. If another thread
    /// changed the field first, the loop retries with the newer value, so no subscription is lost.
    /// </summary>
    internal void AddNodeActivated(PropertyEventHandler handler)
    {
        PropertyEventHandler current;
        PropertyEventHandler original;
        current = this._nodeActivated;
        do
        {
            original = current;
            // When original is null, Combine returns the handler itself, so the first subscriber
            // needs no special case.
            PropertyEventHandler temp = (PropertyEventHandler)System.Delegate.Combine(original, handler);
            current = System.Threading.Interlocked.CompareExchange(ref this._nodeActivated, temp, original);
        }
        while ((current != original));
    }

    /// <summary>
    /// Same compare-and-retry loop as AddNodeActivated. Removing a handler that was never added
    /// returns the list unchanged, so the exchange succeeds and the loop ends.
    /// </summary>
    internal void RemoveNodeActivated(PropertyEventHandler handler)
    {
        PropertyEventHandler current;
        PropertyEventHandler original;
        current = this._nodeActivated;
        do
        {
            original = current;
            PropertyEventHandler temp = (PropertyEventHandler)System.Delegate.Remove(original, handler);
            current = System.Threading.Interlocked.CompareExchange(ref this._nodeActivated, temp, original);
        }
        while ((current != original));
    }
    /// <summary>
    /// Handlers raised by Tree_AfterSelect with a TreeNodeInfo describing the new selection.
    /// </summary>
    private ResultEventHandler _selectionChanged;

    /// <summary>
    /// Lock-free add, using the same compare-exchange retry loop as AddNodeActivated.
    /// </summary>
    internal void AddSelectionChanged(ResultEventHandler handler)
    {
        ResultEventHandler current;
        ResultEventHandler original;
        current = this._selectionChanged;
        do
        {
            original = current;
            ResultEventHandler temp = (ResultEventHandler)System.Delegate.Combine(original, handler);
            current = System.Threading.Interlocked.CompareExchange(ref this._selectionChanged, temp, original);
        }
        while ((current != original));
    }

    /// <summary>
    /// Lock-free remove. An absent handler leaves the list as it was.
    /// </summary>
    internal void RemoveSelectionChanged(ResultEventHandler handler)
    {
        ResultEventHandler current;
        ResultEventHandler original;
        current = this._selectionChanged;
        do
        {
            original = current;
            ResultEventHandler temp = (ResultEventHandler)System.Delegate.Remove(original, handler);
            current = System.Threading.Interlocked.CompareExchange(ref this._selectionChanged, temp, original);
        }
        while ((current != original));
    }
    #endregion
    #region member

    /// <summary>
    /// The source table. Each row becomes one root node, and the caption, order, key and
    /// image-index columns named below must exist in it.
    /// </summary>
    private DataTable _dataTable;

    internal DataTable GetDataTable()
    {
        return this._dataTable;
    }

    /// <summary>
    /// Replacing the table rebuilds every node in stored order and re-evaluates which commands are
    /// enabled. Passing null leaves the tree empty.
    /// </summary>
    internal void SetDataTable(DataTable value)
    {
        this._dataTable = value;
        this.LoadNodes();
        this.UpdateCommandStates();
    }

    internal DataTreeView2 GetTree()
    {
        return this._tree;
    }

    internal ToolStrip GetToolStrip()
    {
        return this._toolStrip;
    }

    internal ImageList GetImageList()
    {
        return this._imageList;
    }

    /// <summary>
    /// Only stores the list. The tree and the command icons pick it up when ApplyIcons runs on
    /// Load, not when this setter is called.
    /// </summary>
    internal void SetImageList(ImageList value)
    {
        this._imageList = value;
    }
    /// <summary>
    /// True only while ExpandAll or CollapseAll is moving a node and rewriting the order column.
    /// Their finally blocks reset it even when the move throws.
    /// </summary>
    private Boolean _isReordering;

    internal Boolean IsReordering()
    {
        return this._isReordering;
    }
    /// <summary>
    /// Column names are resolved once per type. Every read and write of a row in this class goes
    /// through these four names.
    /// </summary>
    private static readonly string CaptionColumn = EmbeddedStrings.LookupString(-896206348);
    private static readonly string OrderColumn = EmbeddedStrings.LookupString(-896206356);
    private static readonly string KeyColumn = EmbeddedStrings.LookupString(-896206526);
    private static readonly string ImageIndexColumn = EmbeddedStrings.LookupString(-896213989);
    private string _storePath;

    /// <summary>
    /// The header caption is treated as the real value: the field is refreshed from it on every
    /// read, so changes made directly to the header are picked up.
    /// </summary>
    public string GetStorePath()
    {
        _storePath = this._header.Caption();
        return _storePath;
    }

    public void SetStorePath(string value)
    {
        this._storePath = value;
        this._header.Caption(_storePath);
    }
    private string _selectedKey;

    internal string GetSelectedKey()
    {
        return this._selectedKey;
    }

    internal void SetSelectedKey(string value)
    {
        this._selectedKey = value;
    }
    /// <summary>
    /// The requested visibility is kept in its own field, so the getter returns the value last set,
    /// whatever the item itself currently reports.
    /// </summary>
    private bool _leadingSeparatorVisible;

    internal bool GetLeadingSeparatorVisible()
    {
        return this._leadingSeparatorVisible;
    }

    internal void SetLeadingSeparatorVisible(bool value)
    {
        this._leadingSeparatorVisible = value;
        this._leadingSeparator.Visible = value;
    }
    private bool _trailingSeparatorVisible;

    internal bool GetTrailingSeparatorVisible()
    {
        return this._trailingSeparatorVisible;
    }

    internal void SetTrailingSeparatorVisible(bool value)
    {
        this._trailingSeparatorVisible = value;
        this._trailingSeparator.Visible = value;
    }
    private string _filterText;

    internal string GetFilterText()
    {
        return this._filterText;
    }

    /// <summary>
    /// Stores the text and asks the tree to select the node whose key matches it.
    /// </summary>
    internal void SetFilterText(string value)
    {
        this._filterText = value;
        this._tree.SelectNodeByKey(this._filterText);
    }
    #endregion

    #region constructor

    public TreeBrowserControl()
    {
        // These styles make the control paint itself through a double-buffered, single WM_PAINT
        // pass and redraw fully when resized.
        this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        this.SetStyle(ControlStyles.UserPaint, true);
        this.SetStyle(ControlStyles.ResizeRedraw, true);
        this.SetStyle(ControlStyles.DoubleBuffer, true);
        this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);

        //          runtimeインスタンスの生成
        this.InitializeComponent();

        this._contextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.ContextMenu_Opening);
        // Docking replaces the fixed location and size given during component setup, so the tree
        // fills whatever space the header and toolbar leave.
        this._tree.Dock = DockStyle.Fill;
        this._tree.ImageList = this._imageList;
        this._tree.FullRowSelect = true;
        this._tree.ContextMenuStrip = this._contextMenu;
        this._tree.AllowDrop = true;
        // Activation in the tree opens the edit dialog, and a delete request from the tree removes
        // the node. These are the same paths used by the Edit and Delete commands.
        this._tree.AddNodeActivatedHandler(new SelectionEventHandler(this.Tree_NodeActivated));
        this._tree.AddNodeDeleteRequestedHandler(new QueryEventHandler(this.Tree_NodeDeleteRequested));
        this._tree.AfterSelect += new TreeViewEventHandler(this.Tree_AfterSelect);

        //          外部に出していないコンテキストメニュー
        this._newMenuItem.Click += new System.EventHandler(this.NewItem_Click);
        // Menu items and the matching toolbar buttons below are wired to the same handlers, so
        // both surfaces behave identically.
        this._editMenuItem.Click += new System.EventHandler(this.EditItem_Click);
        this._deleteMenuItem.Click += new System.EventHandler(this.DeleteItem_Click);
        this._moveUpMenuItem.Click += new System.EventHandler(this.MoveUpItem_Click);
        this._moveDownMenuItem.Click += new System.EventHandler(this.MoveDownItem_Click);
        this._sortAscendingMenuItem.Click += new System.EventHandler(this.SortAscendingItem_Click);
        this._sortDescendingMenuItem.Click += new System.EventHandler(this.SortDescendingItem_Click);

        //          ツールバーとコンテキストメニューからのイベントの振り分け
        this._newButton.Click += new System.EventHandler(this.NewItem_Click);
        this._editButton.Click += new System.EventHandler(this.EditItem_Click);
        this._deleteButton.Click += new System.EventHandler(this.DeleteItem_Click);
        this._moveUpButton.Click += new System.EventHandler(this.MoveUpItem_Click);
        this._moveDownButton.Click += new System.EventHandler(this.MoveDownItem_Click);
        this._sortAscendingToolItem.Click += new System.EventHandler(this.SortAscendingItem_Click);
        this._sortDescendingToolItem.Click += new System.EventHandler(this.SortDescendingItem_Click);

        // Filling and icon setup wait until Load, when DesignMode is known and the designer can be
        // skipped.
        this.Load += new System.EventHandler(this.TreeBrowserControl_Load);

        //////////////////////////////////////////////////////////////////////////
        //          キャプションの並び順を更新するか
        this._isReordering = false;

        // The store path and the selected key start from the same looked-up string.
        this._storePath = EmbeddedStrings.LookupString(-896214025);
        this._header.Caption(this._storePath);

        this._selectedKey = EmbeddedStrings.LookupString(-896214025);
        // Called through the setters so that the separator items and the backing fields agree from
        // the start.
        this.SetLeadingSeparatorVisible(true);
        this.SetTrailingSeparatorVisible(false);

        //////////////////////////////////////////////////////////////////////////
    }
    #endregion

    #region event handler

    /// <summary>
    /// In the designer, nothing runs, so no table or icon set is touched there.
    /// </summary>
    private void TreeBrowserControl_Load(System.Object sender, System.EventArgs e)
    {
        if (this.DesignMode) { return; }

        // Icons are applied first, then nodes are built and the buttons updated. The tree's image
        // list is then replaced with the six-image set, so node ImageIndex values index into that
        // set while menu and toolbar icons stay from _imageList.
        this.ApplyIcons();
        this.LoadNodes();
        this.UpdateCommandStates();

        IconSetComponent temp = new IconSetComponent();
        this._iconImages = temp.SenaryImages;
        this._tree.ImageList = this._iconImages;
    }
    #endregion

    #region branch
    /// <summary>
    /// Looks images up by name in _imageList. A name missing from the list yields a null image, and
    /// the item then shows none. Each menu item and its toolbar twin use the same key.
    /// </summary>
    private void ApplyIcons()
    {
        this._tree.ImageList = this._imageList;

        //          コンテキストメニューのアイコン
        this._newMenuItem.Image = this._imageList.Images[EmbeddedStrings.LookupString(-896206414)];
        this._editMenuItem.Image = this._imageList.Images[EmbeddedStrings.LookupString(-896206408)];
        this._deleteMenuItem.Image = this._imageList.Images[EmbeddedStrings.LookupString(-896206423)];
        this._moveUpMenuItem.Image = this._imageList.Images[EmbeddedStrings.LookupString(-896208593)];
        this._moveDownMenuItem.Image = this._imageList.Images[EmbeddedStrings.LookupString(-896208618)];
        this._sortMenuItem.Image = this._imageList.Images[EmbeddedStrings.LookupString(-896208637)];
        this._sortAscendingMenuItem.Image = this._imageList.Images[EmbeddedStrings.LookupString(-896208632)];
        this._sortDescendingMenuItem.Image = this._imageList.Images[EmbeddedStrings.LookupString(-896208390)];

        //          ツールボタンのアイコン
        this._newButton.Image = this._imageList.Images[EmbeddedStrings.LookupString(-896206414)];
        this._editButton.Image = this._imageList.Images[EmbeddedStrings.LookupString(-896206408)];
        this._deleteButton.Image = this._imageList.Images[EmbeddedStrings.LookupString(-896206423)];
        this._moveUpButton.Image = this._imageList.Images[EmbeddedStrings.LookupString(-896208593)];
        this._moveDownButton.Image = this._imageList.Images[EmbeddedStrings.LookupString(-896208618)];
        this._sortDropDownButton.Image = this._imageList.Images[EmbeddedStrings.LookupString(-896208637)];
        this._sortAscendingToolItem.Image = this._imageList.Images[EmbeddedStrings.LookupString(-896208632)];
        this._sortDescendingToolItem.Image = this._imageList.Images[EmbeddedStrings.LookupString(-896208390)];
    }

    private void LoadNodes()
    {
        this.FillNodes(OrderColumn);
    }

    /// <summary>
    /// Clears the tree and rebuilds one root node per row in the given sort order. The order column
    /// is then renumbered 0, 1, 2… to match, so after a sort the stored order is the displayed
    /// order. BeginUpdate and EndUpdate stay paired even on the early return for a null table.
    /// </summary>
    private void FillNodes(string sort)
    {
        try
        {
            this._tree.BeginUpdate();
            this.ClearNodes();
            if (this._dataTable == null) { return; }

            IconSetComponent temp = new IconSetComponent();

            // An empty filter selects every row. Only the sort expression varies between callers.
            DataRow[] rows = this._dataTable.Select(String.Empty, sort);

            int order = 0;
            for (int index = 0; index < rows.Length; index++)
            {
                DataRow row = rows[index];

                string caption = row[CaptionColumn].ToString();
                int imageIndex = 0;
                string imageText = row[ImageIndexColumn].ToString();
                // A non-numeric or empty image value fails TryParse, which sets imageIndex to 0,
                // so such rows show the first image. For example, "3" gives 3 and "x" gives 0.
                int.TryParse(imageText, out imageIndex);

                TreeNode node = this._tree.Nodes.Add(caption);
                node.Tag = row;
                SetNodeImage(node, imageIndex);

                //          キャプションの表示順は、Selectで項目が指定できないので、
                //          TreeView用の値を格納する列を独自に作る
                row[OrderColumn] = order;
                order++;
            }
        }
        finally
        {
            this._tree.EndUpdate();
        }
    }

    /// <summary>
    /// Setting both indices keeps the icon the same whether or not the node is selected.
    /// </summary>
    private void SetNodeImage(TreeNode node, int imageIndex)
    {
        node.ImageIndex = imageIndex;
        node.SelectedImageIndex = imageIndex;
    }
    /// <summary>
    /// Writes each root node's current position into its row, for example after node C moves from
    /// index 2 to 1 its row gets 1 and the displaced row gets 2. Only root nodes are visited, which
    /// covers the whole tree because FillNodes and AddNode add nothing else. Every Tag must be a
    /// DataRow, or the cast throws.
    /// </summary>
    private void UpdateNodeOrder()
    {
        foreach (TreeNode node in this._tree.Nodes)
        {
            int index;
            DataRow row;

            index = node.Index;
            row = (DataRow)node.Tag;
            row[OrderColumn] = index;
        }
    }

    /// <summary>
    /// Unlike ClearTree, this also clears the selection and does not refresh the commands.
    /// FillNodes calls this before rebuilding.
    /// </summary>
    internal void ClearNodes()
    {
        this._tree.Nodes.Clear();
        this._tree.SelectedNode = null;//           これをやるとき、TreeView.AfterSelectの処理に注意
    }

    //          手動でのデータ挿入
    internal TreeNode AddNode()
    {
        // The edit dialog opens inside BeginUpdate. Cancel returns null and leaves both table and
        // tree untouched.
        try
        {
            this._tree.BeginUpdate();

            string caption = String.Empty;
            int imageIndex = 0;

            SelectionForm dialog = new SelectionForm();
            try
            {
                dialog.Text = EmbeddedStrings.LookupString(-896253070);
                dialog.SetText(caption);
                dialog.SetSelectedIndex(imageIndex);

                if (DialogResult.Cancel == dialog.ShowDialog(this)) { return null; }

                caption = dialog.GetText();
                imageIndex = dialog.GetSelectedIndex();
            }
            finally
            {
                dialog.Dispose();
            }
            // The new key comes from AppUtilities.GetNextValue over the key column. With no table
            // set, this access throws, and NewItem_Click reports it through ShowError.
            string key = AppUtilities.GetNextValue(this._dataTable, KeyColumn);
            string suffix = EmbeddedStrings.LookupString(-896207147);
            DataRow[] rows;
            //          システム全体で重なりの起きない並び順を作る
            string orderBy = OrderColumn + suffix;
            // The sort uses the same suffix that ReloadTree appends when descending is true, and
            // the order value of the row placed first is read. The new row gets that value plus
            // one. For example, orders 0, 1, 2 give 3. An empty table or an unparsable value gives
            // 0 and then 1.
            rows = this._dataTable.Select(String.Empty, orderBy);

            int order;
            order = 0;
            if (0 < rows.Length)
            {
                string orderText;
                orderText = rows[0][OrderColumn].ToString();
                int.TryParse(orderText, out order);
            }
            order++;//               大きい数字の次の・・

            DataRow row;
            row = this._dataTable.NewRow();
            row[KeyColumn] = key;
            row[CaptionColumn] = caption;
            row[OrderColumn] = order;
            row[ImageIndexColumn] = imageIndex;

            // The row joins the table before its node is created, so the node's Tag always points
            // at a row that belongs to the table.
            this._dataTable.Rows.Add(row);

            TreeNode Node = this._tree.Nodes.Add(caption);
            Node.Tag = row;
            SetNodeImage(Node, imageIndex);

            // The new node goes to the end of the tree, becomes the selection and is scrolled into
            // view.
            this._tree.SelectedNode = Node;
            Node.EnsureVisible();
            return Node;
        }
        finally
        {
            this._tree.EndUpdate();
        }
    }

    /// <summary>
    /// Returns false when nothing is selected or the dialog is cancelled. Otherwise it writes the
    /// new caption and image index to both the node and its row. The key and order column are never
    /// changed here.
    /// </summary>
    internal bool EditNode()
    {
        try
        {
            if (this._tree.SelectedNode == null) { return false; }

            this._tree.BeginUpdate();

            TreeNode node = this._tree.SelectedNode;
            DataRow row = (DataRow)node.Tag;

            string caption = row[CaptionColumn].ToString();
            int imageIndex = 0;
            string imageText = row[ImageIndexColumn].ToString();
            // Same fallback as FillNodes: an unparsable stored index opens the dialog with image
            // 0.
            int.TryParse(imageText, out imageIndex);

            SelectionForm dialog = new SelectionForm();
            try
            {
                dialog.Text = EmbeddedStrings.LookupString(-896253070);
                dialog.SetText(caption);
                dialog.SetSelectedIndex(imageIndex);

                if (DialogResult.Cancel == dialog.ShowDialog(this)) { return false; }

                caption = dialog.GetText();
                imageIndex = dialog.GetSelectedIndex();
            }
            finally
            {
                dialog.Dispose();
            }

            node.Text = caption;

            row[CaptionColumn] = caption;
            row[ImageIndexColumn] = imageIndex;

            this.SetNodeImage(node, imageIndex);

            return true;
        }
        finally
        {
            this._tree.EndUpdate();
        }
    }

    /// <summary>
    /// Takes the selected node out of the tree through the tree's own RemoveNode and then raises
    /// _nodeActivated with the row's key. The key is read before removal, while the node and Tag
    /// are still at hand. If RemoveNode returns false, nothing is raised. The DataRow is not
    /// touched here; subscribers get only its key.
    /// </summary>
    internal void ActivateNode()
    {
        if (this._tree.SelectedNode == null) { return; }

        TreeNode node = this._tree.SelectedNode;
        DataRow row = (DataRow)node.Tag;

        string key = row[KeyColumn].ToString();
        if (!this._tree.RemoveNode(node, true)) { return; }

        //          各メニューを削除するとき、独自イベント追加。利用側で利用者の判断による後処理。
        if (this._nodeActivated != null)
        {
            TextHolder2 temp = new TextHolder2();
            temp.Text(key);
            this._nodeActivated(this, temp);
        }
    }


    /// <summary>
    /// Moves the selected node up one place and rewrites the order column from the new positions,
    /// with _isReordering set for the duration.
    /// </summary>
    internal void ExpandAll()
    {
        try
        {
            this._isReordering = true;

            this._tree.MoveSelectedNodeUp();
            this.UpdateNodeOrder();
        }
        finally
        {
            this._isReordering = false;
        }
    }
    /// <summary>
    /// Mirror of ExpandAll that moves the selected node down one place.
    /// </summary>
    internal void CollapseAll()
    {
        try
        {
            this._isReordering = true;

            this._tree.MoveSelectedNodeDown();
            this.UpdateNodeOrder();
        }
        finally
        {
            this._isReordering = false;
        }
    }

    /// <summary>
    /// Re-sorts by caption, ascending or descending, while keeping the selection. The key is
    /// captured before FillNodes clears the tree and is looked up again afterwards. For example,
    /// captions B, A, C ascending become A, B, C with orders 0, 1, 2.
    /// </summary>
    internal void ReloadTree(bool descending)
    {
        string selectedKey = this.GetTree().GetSelectedKey();
        string sort = CaptionColumn;
        if (descending) { sort += EmbeddedStrings.LookupString(-896207147); }
        this.FillNodes(sort);

        this.UpdateNodeOrder();
        this.GetTree().SelectNodeByKey(selectedKey);
        this.UpdateCommandStates();
    }


    #endregion evts branch
    #region evts

    /// <summary>
    /// Command states are refreshed just before the menu shows, so items reflect the current
    /// selection even if it changed without an AfterSelect.
    /// </summary>
    private void ContextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            this.UpdateCommandStates();
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Every command handler below follows one pattern: a wait cursor, the action, any exception
    /// shown through AppUtilities.ShowError instead of propagating, and the cursor restored in
    /// finally.
    /// </summary>
    private void NewItem_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            this.AddNode();
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    private void EditItem_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            this.EditNode();
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Delete goes through ActivateNode, which removes the node and raises _nodeActivated.
    /// </summary>
    private void DeleteItem_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            this.ActivateNode();
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Move up and move down run ExpandAll and CollapseAll respectively.
    /// </summary>
    private void MoveUpItem_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            this.ExpandAll();
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    private void MoveDownItem_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            this.CollapseAll();
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    private void SortAscendingItem_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            this.ReloadTree(false);
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    private void SortDescendingItem_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            this.ReloadTree(true);
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    private void Tree_NodeActivated(object sender, TreeNodeEventArgs2 e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            EditNode();
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    private void Tree_NodeDeleteRequested(object sender, TreeNodeEventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            ActivateNode();
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Buttons are updated first, then subscribers get a TreeNodeInfo. The label is the selected
    /// row's key, or an empty string when the selection is cleared, so handlers can always read it.
    /// </summary>
    private void Tree_AfterSelect(Object sender, TreeViewEventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            this.UpdateCommandStates();

            bool isSelected = (bool)false;
            TreeNode selectedNode = null;
            if (this._tree.SelectedNode == null)
            {
                isSelected = false;
            }
            else
            {
                isSelected = true;
                selectedNode = this._tree.SelectedNode;
            }

            if (this._selectionChanged != null)
            {
                TreeNodeInfo info = new TreeNodeInfo();
                info.SetIsSelected(isSelected);
                info.SetTreeNode(selectedNode);
                if (selectedNode != null)
                {
                    DataRow row = (DataRow)selectedNode.Tag;
                    string key = row[KeyColumn].ToString();
                    info.SetLabel(key);
                }
                else
                {
                    info.SetLabel("");
                }
                this._selectionChanged(this, info);
            }
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }
    #endregion
    #region event

    /// <summary>
    /// Edit, delete and the two move commands depend only on whether a node is selected. They are
    /// enabled even for the first or last node. New and the sort commands are never changed here.
    /// </summary>
    private void UpdateCommandStates()
    {
        if (this._tree.SelectedNode == null)
        {
            this._editMenuItem.Enabled = false;
            this._deleteMenuItem.Enabled = false;
            this._moveUpMenuItem.Enabled = false;
            this._moveDownMenuItem.Enabled = false;

            this._editButton.Enabled = false;
            this._deleteButton.Enabled = false;
            this._moveUpButton.Enabled = false;
            this._moveDownButton.Enabled = false;

            return;
        }

        this._editMenuItem.Enabled = true;
        this._deleteMenuItem.Enabled = true;
        this._moveUpMenuItem.Enabled = true;
        this._moveDownMenuItem.Enabled = true;

        this._editButton.Enabled = true;
        this._deleteButton.Enabled = true;
        this._moveUpButton.Enabled = true;
        this._moveDownButton.Enabled = true;
    }
    #endregion
    #region clear

    /// <summary>
    /// Removes the nodes but leaves the table as it is. Commands are then re-evaluated against
    /// whatever selection the tree reports.
    /// </summary>
    internal void ClearTree()
    {
        this._tree.Nodes.Clear();
        this.UpdateCommandStates();
    }

    #endregion
}
