/*
 * Shows the rows of a DataTable as a flat list of root nodes in a tree, with toolbar and
 * context-menu commands to add, rename, delete, reorder and sort them. SetTable stores the table
 * and rebuilds the tree. Each node's Tag holds its DataRow, and the ORDER column is rewritten from
 * node positions after rebuilds and moves, so the table order follows the screen order. Menu items
 * and toolbar buttons share the same click handlers; each shows a wait cursor, reports exceptions
 * through AppUtilities.ShowError and restores the default cursor. Selection changes refresh which
 * commands are enabled and raise a callback carrying the row's MAPID; a successful removal raises
 * a callback with the removed MAPID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Threading;


public sealed partial class TreeEditorControl : UserControl
{
    /// <summary>
    /// Callback list raised by RemoveSelectedNode after the tree reports a successful removal; it
    /// is null while nothing is subscribed.
    /// </summary>
    private PropertyEventHandler _itemRemoved;
    /// <summary>
    /// Callback list raised from the AfterSelect handler with the selected node and its MAPID; it
    /// is null while nothing is subscribed.
    /// </summary>
    private ResultEventHandler _selectionChanged;
    private DataTable _table;
    /// <summary>
    /// True only while MoveNodeUp or MoveNodeDown is running, so other code can tell through
    /// IsRefreshing that tree changes come from a move.
    /// </summary>
    private bool _isRefreshing = false;
    /// <summary>
    /// Kept equal to the title caption: SetAddress writes both, and GetAddress re-reads the caption
    /// before returning.
    /// </summary>
    private string _address;
    /// <summary>
    /// Label and NAME value given to rows created through the New command.
    /// </summary>
    private string _newItemText;
    private bool _showPrimarySeparator = false;
    private bool _showSecondarySeparator = false;

    /// <summary>
    /// The styles turn on double-buffered user painting that redraws on resize, which reduces
    /// flicker.
    /// </summary>
    public TreeEditorControl()
    {
        base.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        base.SetStyle(ControlStyles.UserPaint, true);
        base.SetStyle(ControlStyles.ResizeRedraw, true);
        base.SetStyle(ControlStyles.DoubleBuffer, true);
        base.SetStyle(ControlStyles.AllPaintingInWmPaint, true);

        // Must run before the wiring below, because every control referenced after this point is
        // created inside InitializeComponent.
        InitializeComponent();

        _cms.Opening += new CancelEventHandler(this._cms_Opening);

        // Fill docking overrides the fixed location and size set in the designer, so the tree
        // takes all the space below the title and toolbar.
        _treeview.Dock = DockStyle.Fill;
        _treeview.ImageList = _mnt;
        _treeview.FullRowSelect = true;
        // Attaching the context menu here makes right-click on the tree open _cms, whose Opening
        // handler refreshes the enabled states first.
        _treeview.ContextMenuStrip = _cms;
        _treeview.AllowDrop = true;

        _treeview.AddNodeActivatedHandler(new SelectionEventHandler(this.treeview_NodeActivated));
        _treeview.AddNodeDeleteRequestedHandler(new QueryEventHandler(this.treeview_NodeDeleteRequested));
        _treeview.AfterSelect += new TreeViewEventHandler(this.kstreeview_AfterSelect);
        // Each menu item and its matching toolbar button subscribe to the same handler, so both
        // routes run the same code.
        _miNew.Click += new EventHandler(this.pnew_Click);
        _miRename.Click += new EventHandler(this.prename_Click);
        _miDelete.Click += new EventHandler(this.pdel_Click);
        _miDetail.Click += new EventHandler(this.pmoveup_Click);
        _miSortMine.Click += new EventHandler(this.pmovedown_Click);
        _miSortAll.Click += new EventHandler(this.psortasc_Click);
        _miSortMine2.Click += new EventHandler(this.psortdesc_Click);
        _tsbtnNew.Click += new EventHandler(this.pnew_Click);
        _tsbtnRename.Click += new EventHandler(this.prename_Click);
        _tsbtnDelete.Click += new EventHandler(this.pdel_Click);
        _tsbtnDetail.Click += new EventHandler(this.pmoveup_Click);
        _tsbtnSortMine.Click += new EventHandler(this.pmovedown_Click);
        _tsmiSortMine.Click += new EventHandler(this.psortasc_Click);
        _tsmiSortAll.Click += new EventHandler(this.psortdesc_Click);
        this.Load += new EventHandler(this.UserControl1_Load);

        this._isRefreshing = false;
        this._address = "IPROJECT一覧";
        _lblTitle.Caption(this._address);
        this._newItemText = "NewItem";
        // The left toolbar separator starts visible and the right one hidden; the setters also
        // change the separators' Visible flags, not only the fields.
        SetShowPrimarySeparator(true);
        SetShowSecondarySeparator(false);
    }

    #region "map定義のコピー"
    /// <summary>
    /// Column names the code reads and writes in the bound DataTable; the table must contain these
    /// three columns.
    /// </summary>
    private static readonly string SNAME = "NAME";
    private static readonly string SMAPID = "MAPID";
    private static readonly string SORDER = "ORDER";
    #endregion

    //UserControl 公開メソッド-----//
    internal void AddItemRemovedHandler(PropertyEventHandler value)
    {
        // Lock-free subscribe: read the current list, combine in the new handler, and store the
        // result only if the field still holds the list that was read; otherwise retry with the
        // newer list. A concurrent subscription is never lost this way.
        PropertyEventHandler prev2;
        PropertyEventHandler prev3 = _itemRemoved;
        do
        {
            prev2 = prev3;
            PropertyEventHandler value2 = (PropertyEventHandler)Delegate.Combine(prev2, value);
            prev3 = Interlocked.CompareExchange(ref _itemRemoved, value2, prev2);
        }
        while (prev3 != prev2);
    }

    internal void RemoveItemRemovedHandler(PropertyEventHandler value)
    {
        // Same retry loop as the add method, using Delegate.Remove. Removing a handler that isn't
        // in the list leaves the list unchanged, and removing the last one leaves the field null.
        PropertyEventHandler prev2;
        PropertyEventHandler prev3 = _itemRemoved;
        do
        {
            prev2 = prev3;
            PropertyEventHandler value2 = (PropertyEventHandler)Delegate.Remove(prev2, value);
            prev3 = Interlocked.CompareExchange(ref _itemRemoved, value2, prev2);
        }
        while (prev3 != prev2);
    }
    /// <summary>
    /// Same compare-and-swap subscribe loop, applied to the selection callback list.
    /// </summary>
    internal void AddSelectionChangedHandler(ResultEventHandler value)
    {
        ResultEventHandler prev2;
        ResultEventHandler prev3 = _selectionChanged;
        do
        {
            prev2 = prev3;
            ResultEventHandler value2 = (ResultEventHandler)Delegate.Combine(prev2, value);
            prev3 = Interlocked.CompareExchange(ref _selectionChanged, value2, prev2);
        }
        while (prev3 != prev2);
    }
    /// <summary>
    /// Same compare-and-swap unsubscribe loop, applied to the selection callback list.
    /// </summary>
    internal void RemoveSelectionChangedHandler(ResultEventHandler value)
    {
        ResultEventHandler prev2;
        ResultEventHandler prev3 = _selectionChanged;
        do
        {
            prev2 = prev3;
            ResultEventHandler value2 = (ResultEventHandler)Delegate.Remove(prev2, value);
            prev3 = Interlocked.CompareExchange(ref _selectionChanged, value2, prev2);
        }
        while (prev3 != prev2);
    }

    /// <summary>
    /// ドキュメントマップのtableを取得する
    /// </summary>
    /// <returns></returns>
    internal DataTable GetTable()
    {
        return this._table;
    }

    /// <summary>
    /// ドキュメントマップのtableをセットする
    /// </summary>
    /// <param name="value"></param>
    internal void SetTable(DataTable value)
    {
        // Storing the table rebuilds the tree at once and resets the command states. Passing null
        // leaves an empty tree.
        this._table = value;
        updatetreeview();
        UpdateButtonStates();
    }

    /// <summary>
    /// treeviewエリアを取得する
    /// </summary>
    /// <returns></returns>
    internal DataTreeView2 GetTree()
    {
        return this._treeview;
    }

    /// <summary>
    /// toolbarエリアを取得する
    /// </summary>
    /// <returns></returns>
    internal ToolStrip GetToolStrip()
    {
        return this._tsToolBar;
    }

    /// <summary>
    /// イメージリストを取得する
    /// </summary>
    /// <returns></returns>
    internal ImageList GetImageList()
    {
        return this._mnt;
    }

    /// <summary>
    /// イメージリストをセットする
    /// </summary>
    /// <param name="value"></param>
    internal void SetImageList(ImageList value)
    {
        // Only the field is replaced. The tree and the command icons take the new list when
        // setimage runs, which happens on Load, so setting it before the control loads is what
        // makes it show.
        this._mnt = value;
    }

    /// <summary>
    /// 移動処理中かどうかを取得する
    /// </summary>
    /// <returns></returns>
    internal bool IsRefreshing()
    {
        return this._isRefreshing;
    }

    /// <summary>
    /// 表示するプロジェクト名を取得する
    /// </summary>
    /// <returns></returns>
    public string GetAddress()
    {
        // The caption is treated as the source of truth, so a caption changed directly on the
        // label is still returned here.
        this._address = _lblTitle.Caption();
        return this._address;
    }

    /// <summary>
    /// 表示するプロジェクト名をセットする
    /// </summary>
    /// <param name="value"></param>
    public void SetAddress(string value)
    {
        this._address = value;
        _lblTitle.Caption(this._address);
    }

    /// <summary>
    /// 新規項目の既定の名称を取得する
    /// </summary>
    /// <returns></returns>
    internal string GetNewItemText()
    {
        return this._newItemText;
    }

    /// <summary>
    /// 新規項目の既定の名称を設定する
    /// </summary>
    /// <param name="value"></param>
    internal void SetNewItemText(string value)
    {
        this._newItemText = value;
    }

    internal bool GetShowPrimarySeparator()
    {
        return this._showPrimarySeparator;
    }

    /// <summary>
    /// ツールバー左端の区切り線を表示するかどうかを設定する
    /// </summary>
    /// <param name="value"></param>
    internal void SetShowPrimarySeparator(bool value)
    {
        // Controls the separator that sits first in the toolbar's item list.
        this._showPrimarySeparator = value;
        _toolStripSeparator2.Visible = this._showPrimarySeparator;
    }

    internal bool GetShowSecondarySeparator()
    {
        return this._showSecondarySeparator;
    }

    /// <summary>
    /// ツールバー右端の区切り線を表示するかどうかを設定する
    /// </summary>
    /// <param name="value"></param>
    internal void SetShowSecondarySeparator(bool value)
    {
        // Controls the right-aligned separator that sits last in the toolbar.
        this._showSecondarySeparator = value;
        _toolStripSeparator1.Visible = this._showSecondarySeparator;
    }
    //---------------------------///

    /// <summary>
    /// アプリケーションによるリソースのロードを行い、処理を実行する
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void UserControl1_Load(object sender, EventArgs e)
    {
        // At design time there is no table or image list to show, so loading stops here.
        if (this.DesignMode)
            return;

        setimage();
        updatetreeview();
        UpdateButtonStates();
    }

    /// <summary>
    /// コントロール内で使用する、イメージのロードを行う
    /// </summary>
    private void setimage()
    {
        _treeview.ImageList = _mnt;

        // Images are looked up by key in _mnt. A key that is missing gives a null image, so the
        // item simply shows no icon. Menu items and toolbar buttons that share a handler get the
        // same key.
        _miNew.Image = _mnt.Images["NEW"];
        _miRename.Image = _mnt.Images["RENAME"];
        _miDelete.Image = _mnt.Images["DELETE"];
        _miDetail.Image = _mnt.Images["REFER"];
        _miSortMine.Image= _mnt.Images["RELOAD1"];
        _miSort.Image = _mnt.Images["SORT"];
        _miSortAll.Image = _mnt.Images["RELOAD2"];
        _miSortMine2.Image = _mnt.Images["RELOAD3"];

        _tsbtnNew.Image = _mnt.Images["NEW"];
        _tsbtnRename.Image = _mnt.Images["RENAME"];
        _tsbtnDelete.Image = _mnt.Images["DELETE"];
        _tsbtnDetail.Image = _mnt.Images["REFER"];
        _tsbtnSortMine.Image = _mnt.Images["RELOAD1"];
        _tsddbtnSort.Image = _mnt.Images["SORT"];
        _tsmiSortMine.Image = _mnt.Images["RELOAD2"];
        _tsmiSortAll.Image = _mnt.Images["RELOAD3"];
    }

    /// <summary>
    /// 引数の文字列のソートを行った条件で、プロジェクトツリーの更新を行う
    /// </summary>
    /// <param name="sortString"></param>
    private void updatetreeview()
    {
        // The default rebuild sorts by the ORDER column, so the tree reproduces the stored order.
        updatetreeview(SORDER);
    }
    private void updatetreeview(string sortString)
    {
        try
        {
            // BeginUpdate suspends redrawing while nodes are cleared and re-added, and the finally
            // block ends the update even on the early return for a null table.
            _treeview.BeginUpdate();

            //表示中のtreeを解除
            this.ClearTree();

            if (this._table == null)
                return;

            new IconSetComponent();

            // データテーブルから、引数のソート条件でソートを行います
            DataRow[] drRoot = this._table.Select(string.Empty, sortString);
            // Rows get consecutive ORDER values in display order. For example, stored orders 5, 2
            // and 9 come out sorted as 2, 5 and 9 and are rewritten as 0, 1 and 2.
            int order = 0;

            //ドキュメントマップののプロジェクト分ループ
            for (int i = 0; i < drRoot.Length; i++)
            {
                DataRow drPjROW = drRoot[i];

                //プロジェクト名
                string pjName = drPjROW[SNAME].ToString();

                //プロジェクトツリー
                TreeNode prPj = _treeview.Nodes.Add(pjName);
                // The row kept in Tag is how every other method gets from a node back to its
                // MAPID, NAME and ORDER.
                prPj.Tag = drPjROW;

                SetNodeImage(prPj);
                drPjROW[SORDER] = order;
                order++;
            }
        }
        finally
        {
            _treeview.EndUpdate();
        }
    }

    /// <summary>
    /// 各ノードのイメージを設定する
    /// </summary>
    /// <param name="node"></param>
    private void SetNodeImage(TreeNode node)
    {
        // Every node gets image index 0 from the tree's ImageList, regardless of the row.
        node.ImageIndex = 0;
    }

    private void UpdateOrderColumn()
    {
        // Writes each root node's position into its row's ORDER. For example, after moving C up in
        // A, B, C the tree reads A, C, B, so C gets 1 and B gets 2.
        foreach (TreeNode ndRoot in _treeview.Nodes)
        {
            int itmpOrder = ndRoot.Index;
            DataRow drPjROW = (DataRow)ndRoot.Tag;

            drPjROW[SORDER] = itmpOrder;
        }
    }

    /// <summary>
    /// 表示を全て解除する
    /// </summary>
    internal void ClearTree()
    {
        _treeview.Nodes.Clear();
        // Clearing the nodes leaves nothing to select; the selection is also set to null
        // explicitly.
        _treeview.SelectedNode = null;
    }

    /// <summary>
    /// 指定階層のアイテムを作成を行う
    /// </summary>
    /// <param name="editFlag"></param>
    /// <param name="level"></param>
    /// <returns></returns>
    internal TreeNode AddNode(bool editFlag, string level)
    {
        try
        {
            _treeview.BeginUpdate();

            // The new MAPID comes from AppUtilities.GetNextValue, computed over the MAPID column
            // of the current table.
            string idValue = AppUtilities.GetNextValue(this._table, SMAPID);
            string strFilt = SORDER + " desc";

            // Sorting by ORDER descending puts the largest stored order first. With orders 0, 1
            // and 2 the new row gets 3. An empty table, or a value TryParse can't read, leaves 0,
            // so the new row gets 1.
            DataRow[] dr = this._table.Select(string.Empty, strFilt);
            int itmpCount = 0;

            // すでにデータがあれば最大の並び順を取得
            if (0 < dr.Length)
            {
                string id = dr[0][SORDER].ToString();
                int.TryParse(id, out itmpCount);
            }

            itmpCount = itmpCount + 1;

            DataRow drNew = _table.NewRow();

            drNew[SMAPID] = idValue;
            drNew[SNAME] = level;
            drNew[SORDER] = itmpCount;  //並び順を追加

            // The row is added to the table first, then a node is appended at the end of the tree
            // and tagged with the row, so the node's position matches its highest ORDER.
            this._table.Rows.Add(drNew);

            TreeNode newNode = _treeview.Nodes.Add(level);
            newNode.Tag = drNew;

            SetNodeImage(newNode);
            // Setting SelectedNode raises the tree's AfterSelect, which updates the command states
            // and notifies selection subscribers about the new row.
            _treeview.SelectedNode = newNode;

            // pnew_Click passes true and then starts label editing, so the node is scrolled into
            // view first.
            if (editFlag)
                newNode.EnsureVisible();

            return newNode;
        }
        finally
        {
            _treeview.EndUpdate();
        }
    }

    /// <summary>
    ///  指定階層の項目名の変更を行う
    /// </summary>
    internal bool RenameNode()
    {
        try
        {
            // Without a selected node there is nothing to rename, and false is returned with no
            // dialog shown.
            if (_treeview.SelectedNode == null)
                return false;

            _treeview.BeginUpdate();

            TreeNode ndSelect = _treeview.SelectedNode;
            DataRow drSelect = (DataRow)ndSelect.Tag;
            string level = drSelect[SNAME].ToString();

            InputDialog inputdlg = new InputDialog();
            inputdlg.Text = "Rename";
            // The dialog opens pre-filled with the row's current NAME.
            inputdlg.InputText(level);

            // Cancelling leaves both the node text and the row unchanged and returns false.
            if (DialogResult.Cancel == inputdlg.ShowDialog(this))
                return false;

            level = inputdlg.InputText();

            // The node label and the row's NAME are both updated so they stay in step.
            ndSelect.Text = level;
            drSelect[SNAME] = level;

            return true;
        }
        finally
        {
            _treeview.EndUpdate();
        }
    }

    /// <summary>
    /// 指定階層のアイテム削除を行う
    /// </summary>
    /// <returns></returns>
    internal void RemoveSelectedNode()
    {
        if (_treeview.SelectedNode == null)
            return;

        TreeNode ndSelect = _treeview.SelectedNode;

        DataRow drSelect = (DataRow)ndSelect.Tag;
        // The MAPID is read before removal, while the node and its row can still be reached
        // through the selection.
        string idValue = drSelect[SMAPID].ToString();

        // The tree performs the removal itself and reports whether it happened. The removed
        // callback is raised only when it returns true.
        bool removed = _treeview.RemoveNode(ndSelect, true);

        if (!removed)
            return;

        //削除したときのイベント
        if (_itemRemoved != null)
        {
            // The event argument carries the removed row's MAPID as its text.
            TextHolder2 eventArgs = new TextHolder2();
            eventArgs.Text(idValue);
            _itemRemoved(this, eventArgs);
        }
    }

    /// <summary>
    /// 選択項目を上へ移動する
    /// </summary>
    internal void MoveNodeUp()
    {
        try
        {
            // The flag is set for the whole move and cleared in finally, so IsRefreshing returns
            // false again even if the move throws.
            this._isRefreshing = true;
            _treeview.MoveSelectedNodeUp();

            // After the tree moves the node, the rows' ORDER values are re-synchronised with the
            // new node positions.
            UpdateOrderColumn();
        }
        finally
        {
            this._isRefreshing = false;
        }
    }

    /// <summary>
    /// 選択項目を下へ移動する
    /// </summary>
    internal void MoveNodeDown()
    {
        try
        {
            // Same pattern as MoveNodeUp, moving the selected node one place down.
            this._isRefreshing = true;
            _treeview.MoveSelectedNodeDown();

            UpdateOrderColumn();
        }
        finally
        {
            this._isRefreshing = false;
        }
    }

    /// <summary>
    /// 名称順に並べ替えて再表示する
    /// </summary>
    /// <param name="editFlag"></param>
    internal void SortByName(bool descending)
    {
        // The selected key is saved because the rebuild below clears the tree and its selection;
        // after sorting, the same item is selected again.
        string strOld = GetTree().GetSelectedKey();

        // The NAME column is the sort key. descending adds "desc", so false sorts ascending and true
        // sorts descending.
        string strFilt = SNAME;

        if (descending)
            strFilt = strFilt + " desc";

        updatetreeview(strFilt);
        UpdateOrderColumn();
        GetTree().SelectNodeByKey(strOld);
        UpdateButtonStates();
    }

    private void _cms_Opening(object sender, CancelEventArgs e)
    {
        try
        {
            // ハンドル要求イベント処理
            this.Cursor = Cursors.WaitCursor;
            // Refreshing the command states just before the menu opens keeps the enabled items in
            // line with the current selection.
            UpdateButtonStates();
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            // デフォカーソル
            this.Cursor = Cursors.Default;
        }
    }

    private void pnew_Click(object sender, EventArgs e)
    {
        try
        {
            // ハンドル要求イベント処理
            this.Cursor = Cursors.WaitCursor;

            // The new item is named with _newItemText and selected. BeginEdit then opens in-place
            // editing of its label, which the tree allows because LabelEdit is on.
            TreeNode ndAdd = this.AddNode(true, this._newItemText);
            ndAdd.BeginEdit();
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            // デフォカーソル
            this.Cursor = Cursors.Default;
        }
    }

    private void prename_Click(object sender, EventArgs e)
    {
        try
        {
            // ハンドル要求イベント処理
            this.Cursor = Cursors.WaitCursor;
            // The boolean result is not needed here; a cancelled rename simply changes nothing.
            this.RenameNode();

        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            // デフォカーソル
            this.Cursor = Cursors.Default;
        }
    }

    private void pdel_Click(object sender, EventArgs e)
    {
        try
        {
            // ハンドル要求イベント処理
            this.Cursor = Cursors.WaitCursor;
            this.RemoveSelectedNode();
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            // デフォカーソル
            this.Cursor = Cursors.Default;
        }
    }

    private void pmoveup_Click(object sender, EventArgs e)
    {
        try
        {
            // ハンドル要求イベント処理
            this.Cursor = Cursors.WaitCursor;
            // Runs the up move on the selected node and rewrites the ORDER values.
            this.MoveNodeUp();
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            // デフォカーソル
            this.Cursor = Cursors.Default;
        }
    }

    private void pmovedown_Click(object sender, EventArgs e)
    {
        try
        {
            // ハンドル要求イベント処理
            this.Cursor = Cursors.WaitCursor;
            // Runs the down move on the selected node and rewrites the ORDER values.
            this.MoveNodeDown();
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            // デフォカーソル
            this.Cursor = Cursors.Default;
        }
    }

    private void psortasc_Click(object sender, EventArgs e)
    {
        try
        {
            // ハンドル要求イベント処理
            this.Cursor = Cursors.WaitCursor;
            // Sorts by NAME ascending and rebuilds the list.
            this.SortByName(false);
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            // デフォカーソル
            this.Cursor = Cursors.Default;
        }
    }

    private void psortdesc_Click(object sender, EventArgs e)
    {
        try
        {
            // ハンドル要求イベント処理
            this.Cursor = Cursors.WaitCursor;
            // Sorts by NAME descending and rebuilds the list.
            this.SortByName(true);
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            // デフォカーソル
            this.Cursor = Cursors.Default;
        }
    }

    private void treeview_NodeActivated(object sender, TreeNodeEventArgs2 e)
    {
        try
        {
            // ハンドル要求イベント処理
            this.Cursor = Cursors.WaitCursor;
            // Activating a node opens the same rename dialog as the Rename command.
            this.RenameNode();
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            // デフォカーソル
            this.Cursor = Cursors.Default;
        }
    }

    private void treeview_NodeDeleteRequested(object sender, TreeNodeEventArgs e)
    {
        try
        {
            // ハンドル要求イベント処理
            this.Cursor = Cursors.WaitCursor;
            // Removal acts on the currently selected node; the node in the event arguments is not
            // read.
            this.RemoveSelectedNode();
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            // デフォカーソル
            this.Cursor = Cursors.Default;
        }
    }


    private void kstreeview_AfterSelect(object sender, TreeViewEventArgs e)
    {
        try
        {
            // ハンドル要求イベント処理
            this.Cursor = Cursors.WaitCursor;

            // ボタンの制御
            UpdateButtonStates();

            // newFlg tells subscribers whether a node is selected; selectNode stays null when
            // nothing is selected.
            Boolean newFlg = false;
            TreeNode selectNode = null;

            if (_treeview.SelectedNode == null)
            {
                newFlg = false;
            }
            else
            {
                newFlg = true;
                selectNode = _treeview.SelectedNode;
            }

            // アタッチされているイベント実行
            if (_selectionChanged != null)
            {
                // The argument is built only when someone is subscribed. Its label is the selected
                // row's MAPID, or an empty string when nothing is selected.
                TreeNodeInfo ev = new TreeNodeInfo();
                ev.SetIsSelected(newFlg);
                ev.SetTreeNode(selectNode);

                if (selectNode != null)
                {
                    // プロジェクトIDを設定
                    DataRow drSelect = (DataRow)selectNode.Tag;
                    ev.SetLabel(drSelect[SMAPID].ToString());
                }
                else
                {
                    ev.SetLabel(string.Empty);
                }

                _selectionChanged(this, ev);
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

    private void UpdateButtonStates()
    {
        // Rename, delete and the commands wired to the move handlers need a selected node, so they
        // follow the selection. The New commands and the sort menus are never disabled here.
        if (_treeview.SelectedNode == null)
        {
            _tsbtnRename.Enabled = false;

            _miRename.Enabled = false;
            _miDelete.Enabled = false;
            _miDetail.Enabled = false;
            _miSortMine.Enabled = false;

            _tsbtnDelete.Enabled = false;
            _tsbtnDetail.Enabled = false;
            _tsbtnSortMine.Enabled = false;
        }
        else
        {
            _tsbtnRename.Enabled = true;

            _miRename.Enabled = true;
            _miDelete.Enabled = true;
            _miDetail.Enabled = true;
            _miSortMine.Enabled = true;

            _tsbtnDelete.Enabled = true;
            _tsbtnDetail.Enabled = true;
            _tsbtnSortMine.Enabled = true;
        }
    }

    internal void ClearAll()
    {
        // Unlike ClearTree, this refreshes the command states afterwards, disabling the
        // selection-dependent commands. The bound table is left untouched.
        _treeview.Nodes.Clear();

        // ボタンの制御
        UpdateButtonStates();
    }
}
