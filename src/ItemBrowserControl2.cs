/*
 * A WinForms user control that shows the rows of a DataTable as a single-column list and keeps the
 * table's sequence column in step with the order on screen. SetDataTable supplies the table; the
 * list is then loaded in sequence order and the sequence is renumbered from 0. Each list item
 * holds its DataRow in Tag, so renames, moves and sorts write back to that row. The toolbar
 * buttons and context menu items share the same handlers, and each handler runs its work under a
 * wait cursor and reports exceptions through AppUtilities.ShowError. Deletion passes the row's
 * path key to the activated listeners, and a selection change passes a ListItemState to the
 * selectionChanged listeners.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

/// <summary> 項目一覧コントロール </summary>
public sealed class ItemBrowserControl2 : UserControl
{
    // property
    /// <summary> カラム名 - 項目名 </summary>
    private static readonly string column_item = "項目名";

    /// <summary> カラム名 - 並び順 </summary>
    private static readonly string column_seq = "並び順";

    /// <summary> カラム名 - キー </summary>
    private static readonly string column_path = "階層パス";

    /// <summary> 項目削除後に通知するイベント </summary>
    private ArchiveEventHandler activated;

    /// <summary> 選択変更イベント </summary>
    private FileEventHandler selectionChanged;

    /// <summary> 項目テーブル </summary>
    private DataTable dataTable;

    /// <summary> 並び順の更新中か </summary>
    private bool refreshing;

    /// <summary> タイトル文字列 </summary>
    private string filterText;

    /// <summary> 新規項目の名称 </summary>
    private string newItemName;

    /// <summary> 先頭の区切り線を表示するか </summary>
    private bool leadingSeparatorVisible;

    /// <summary> 末尾の区切り線を表示するか </summary>
    private bool trailingSeparatorVisible;

    // designer
    /// <summary> コンポーネント</summary>
    private IContainer components;

    /// <summary> ツールストリップ </summary>
    private ToolStrip toolStrip;

    /// <summary> 新規追加ボタン</summary>
    private ToolStripButton newItemButton;

    /// <summary> 削除ボタン</summary>
    private ToolStripButton deleteItemButton;

    /// <summary>
    /// Separates the new, rename and delete buttons from the move buttons.
    /// </summary>
    private ToolStripSeparator toolStripSeparator2;

    /// <summary> 前に移動ボタン</summary>
    private ToolStripButton upItemButton;

    /// <summary> 後に移動ボタン</summary>
    private ToolStripButton downItemButton;

    /// <summary>
    /// Separates the move buttons from the sort drop-down.
    /// </summary>
    private ToolStripSeparator toolStripSeparator3;

    /// <summary> 並び替えボタン</summary>
    private ToolStripDropDownButton sortDropDownButton;

    /// <summary> 並び替えボタン・昇順</summary>
    private ToolStripMenuItem sortAscendingButtonMenu;

    /// <summary> 並び替えボタン・降順</summary>
    private ToolStripMenuItem sortDescendingButtonMenu;

    /// <summary> コンテキストメニュー</summary>
    private ContextMenuStrip treeMenu;

    /// <summary> 新規追加メニュー </summary>
    private ToolStripMenuItem newItemMenu;

    /// <summary> 削除メニュー </summary>
    private ToolStripMenuItem deleteItemMenu;

    /// <summary>
    /// Separates the new, rename and delete menu items from the move items in the context menu.
    /// </summary>
    private ToolStripSeparator toolStripMenuItem1;

    /// <summary> 前に移動メニュー </summary>
    private ToolStripMenuItem moveUpMenu;

    /// <summary> 後に移動メニュー </summary>
    private ToolStripMenuItem moveDownMenu;

    /// <summary>
    /// Separates the move items from the sort submenu in the context menu.
    /// </summary>
    private ToolStripSeparator toolStripMenuItem2;

    /// <summary> 並び替えメニュー </summary>
    private ToolStripMenuItem sortMenu;

    /// <summary> 並び替えメニュー・昇順 </summary>
    private ToolStripMenuItem sortAscendingMenu;

    /// <summary> 並び替えメニュー・降順 </summary>
    private ToolStripMenuItem sortDescendingMenu;

    /// <summary> イメージリスト </summary>
    private ImageList treeImageList;

    /// <summary> 項目リスト </summary>
    private DataListView itemList;

    /// <summary> 項目名カラム </summary>
    private ColumnHeader itemColumnHeader;

    /// <summary> 名称編集ボタン</summary>
    private ToolStripButton renameItemButton;

    /// <summary> 名称編集メニュー </summary>
    private ToolStripMenuItem renameItemMenu;

    /// <summary>
    /// The first toolbar item; SetShowLeadingSeparator shows or hides it, and the constructor shows
    /// it.
    /// </summary>
    private ToolStripSeparator separatorItem1;
    /// <summary>
    /// The last toolbar item, aligned right; SetShowTrailingSeparator shows or hides it, and the
    /// constructor hides it.
    /// </summary>
    private ToolStripSeparator separatorItem2;

    /// <summary> タイトル </summary>
    private SectionHeader bothtitle;

    // function
    /// <summary> コンストラクタ </summary>
    public ItemBrowserControl2()
    {
        // コントロール全般でのダブルバッファ処理を有効にする
        this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        // WinForms needs UserPaint and AllPaintingInWmPaint together with DoubleBuffer for the
        // control to draw through a buffer.
        this.SetStyle(ControlStyles.UserPaint, true);
        this.SetStyle(ControlStyles.ResizeRedraw, true);
        this.SetStyle(ControlStyles.DoubleBuffer, true);
        this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);

        // ウィンドウの作成
        InitializeComponent();

        // メニュー
        treeMenu.Opening += new System.ComponentModel.CancelEventHandler(SetContextMenuStrip);

        // リスト
        itemList.Dock = DockStyle.Fill;
        // SetImageList assigns this again on Load, so a list given later through SetIconList also
        // reaches the list view.
        itemList.SmallImageList = treeImageList;
        // This overrides the designer's Nonclickable header style, and
        // itemList_SelectedIndexChanged checks for this value before it resizes columns.
        itemList.HeaderStyle = ColumnHeaderStyle.None;
        itemList.FullRowSelect = true;
        itemList.ContextMenuStrip = treeMenu;
        itemList.AllowDrop = true;
        // Activating an item opens the rename dialog. The list's own delete event goes to
        // ActivateSelectedItem, the same path as the delete button.
        itemList.AddItemActivatedHandler(new HyperlinkEventHandler(itemList_ItemActivated));
        itemList.AddItemDeletedHandler(new ElementEventHandler(itemList_ItemDeleted));
        itemList.SelectedIndexChanged += new EventHandler(itemList_SelectedIndexChanged);
        itemList.AfterLabelEdit += new LabelEditEventHandler(itemList_AfterLabelEdit);

        // メニュー
        newItemMenu.Click += new EventHandler(NewItem);
        renameItemMenu.Click += new EventHandler(RenameItem);
        deleteItemMenu.Click += new EventHandler(DeleteItem);
        moveUpMenu.Click += new EventHandler(MoveUpItem);
        moveDownMenu.Click += new EventHandler(MoveDownItem);
        sortAscendingMenu.Click += new EventHandler(SortAscending);
        sortDescendingMenu.Click += new EventHandler(SortDescending);

        // ツールバー
        newItemButton.Click += new EventHandler(NewItem);
        renameItemButton.Click += new EventHandler(RenameItem);
        deleteItemButton.Click += new EventHandler(DeleteItem);
        upItemButton.Click += new EventHandler(MoveUpItem);
        downItemButton.Click += new EventHandler(MoveDownItem);
        sortAscendingButtonMenu.Click += new EventHandler(SortAscending);
        sortDescendingButtonMenu.Click += new EventHandler(SortDescending);

        // initialize
        Load += new EventHandler(Initialize);
        refreshing = false;
        filterText = "ツール";
        bothtitle.Caption(filterText);
        newItemName = "新しい項目";
        // This must come after InitializeComponent because it sets the Visible state of the
        // separator items created there.
        SetShowLeadingSeparator(true);
        SetShowTrailingSeparator(false);
    }

    /// <summary> 項目削除通知イベントを追加する</summary>
    internal void AddActivatedHandler(ArchiveEventHandler listener)
    {
        // Adds a listener without a lock. The current delegate is read, a combined delegate is
        // built, and CompareExchange stores it only if the field still holds the value that was
        // read. If another thread changed the field in between, the loop retries with the newer
        // value.
        ArchiveEventHandler handler = activated;
        ArchiveEventHandler comparand;
        do
        {
            comparand = handler;
            ArchiveEventHandler value = (ArchiveEventHandler)System.Delegate.Combine(comparand, listener);
            handler = System.Threading.Interlocked.CompareExchange(ref activated, value, comparand);
        } while (handler != comparand);
    }

    /// <summary> 項目削除通知イベントを削除する</summary>
    internal void RemoveActivatedHandler(ArchiveEventHandler listener)
    {
        // Same compare-and-retry loop as AddActivatedHandler, using Delegate.Remove. Removing a
        // listener that was never added leaves the list unchanged.
        ArchiveEventHandler handler = activated;
        ArchiveEventHandler comparand;
        do
        {
            comparand = handler;
            ArchiveEventHandler value = (ArchiveEventHandler)System.Delegate.Remove(comparand, listener);
            handler = System.Threading.Interlocked.CompareExchange(ref activated, value, comparand);
        } while (handler != comparand);
    }

    /// <summary> 選択変更イベントを追加する</summary>
    internal void AddSelectionChangedHandler(FileEventHandler listener)
    {
        // Same lock-free loop as AddActivatedHandler, applied to the selectionChanged field.
        FileEventHandler handler = selectionChanged;
        FileEventHandler comparand;
        do
        {
            comparand = handler;
            FileEventHandler value = (FileEventHandler)System.Delegate.Combine(comparand, listener);
            handler = System.Threading.Interlocked.CompareExchange(ref selectionChanged, value, comparand);
        } while (handler != comparand);
    }

    /// <summary> 選択変更イベントを削除する</summary>
    internal void RemoveSelectionChangedHandler(FileEventHandler listener)
    {
        // Same lock-free removal loop as RemoveActivatedHandler, applied to the selectionChanged
        // field.
        FileEventHandler handler = selectionChanged;
        FileEventHandler comparand;
        do
        {
            comparand = handler;
            FileEventHandler value = (FileEventHandler)System.Delegate.Remove(comparand, listener);
            handler = System.Threading.Interlocked.CompareExchange(ref selectionChanged, value, comparand);
        } while (handler != comparand);
    }

    /// <summary> 項目テーブル</summary>
    internal DataTable GetDataTable()
    {
        return dataTable;
    }

    /// <summary> 項目テーブル</summary>
    internal void SetDataTable(DataTable value)
    {
        // Setting a table reloads the list at once and renumbers the sequence column of every row.
        // Passing null empties the list.
        dataTable = value;
        ReloadItems();
        SetMenuOrButtonEnables();
    }

    /// <summary> 項目リスト</summary>
    internal DataListView GetItemList()
    {
        return itemList;
    }

    /// <summary> ツールストリップ</summary>
    internal ToolStrip GetToolStrip()
    {
        return toolStrip;
    }

    /// <summary> イメージリスト</summary>
    internal ImageList GetIconList()
    {
        return treeImageList;
    }

    /// <summary> イメージリストをセットする </summary>
    internal void SetIconList(ImageList imageList)
    {
        // Only the field is replaced. The menu images, button images and the list's SmallImageList
        // take it up when SetImageList runs on Load, so a call made after Load does not change the
        // images already shown.
        this.treeImageList = imageList;
    }

    /// <summary> 並び順の更新中か</summary>
    internal bool IsRefreshing()
    {
        return refreshing;
    }

    /// <summary> タイトル文字列</summary>
    public string GetFilterText()
    {
        // The caption is read back from the header control, so this returns what bothtitle
        // currently shows and stores it in the field.
        filterText = bothtitle.Caption();
        return filterText;
    }

    /// <summary> タイトル文字列</summary>
    public void SetFilterText(string value)
    {
        filterText = value;
        // Updates both the field and the caption on the header control.
        bothtitle.Caption(filterText);
    }

    /// <summary> 新規項目の名称</summary>
    internal string GetNewItemName()
    {
        return newItemName;
    }

    /// <summary> 新規項目の名称</summary>
    internal void SetNewItemName(string value)
    {
        newItemName = value;
    }

    /// <summary> 先頭の区切り線の表示</summary>
    internal bool GetShowLeadingSeparator()
    {
        return leadingSeparatorVisible;
    }

    /// <summary> 先頭の区切り線の表示</summary>
    internal void SetShowLeadingSeparator(bool value)
    {
        leadingSeparatorVisible = value;
        // The toolbar item follows the flag immediately.
        separatorItem1.Visible = leadingSeparatorVisible;
    }

    /// <summary> 末尾の区切り線の表示</summary>
    internal bool GetShowTrailingSeparator()
    {
        return trailingSeparatorVisible;
    }

    /// <summary> 末尾の区切り線の表示</summary>
    internal void SetShowTrailingSeparator(bool value)
    {
        trailingSeparatorVisible = value;
        // The right-aligned separator at the end of the toolbar follows the flag immediately.
        separatorItem2.Visible = trailingSeparatorVisible;
    }

    /// <summary> ウィンドウを初期化する</summary>
    private void Initialize(object sender, EventArgs e)
    {
        // In the designer, Load returns here before touching images or the table.
        if (this.DesignMode)
        {
            return;
        }
        // The images are set before the items are loaded, so the list's SmallImageList is in place
        // before AddDefaultImage assigns index 0.
        SetImageList();
        ReloadItems();
        SetMenuOrButtonEnables();
    }

    /// <summary> メニューとボタンにイメージを設定する</summary>
    private void SetImageList()
    {
        itemList.SmallImageList = treeImageList;
        // Images are looked up by key; a key missing from the list leaves that image empty.
        newItemMenu.Image = treeImageList.Images["new"];
        renameItemMenu.Image = treeImageList.Images["rename"];
        deleteItemMenu.Image = treeImageList.Images["delete"];
        moveUpMenu.Image = treeImageList.Images["up"];
        moveDownMenu.Image = treeImageList.Images["down"];
        sortMenu.Image = treeImageList.Images["sort"];
        sortAscendingMenu.Image = treeImageList.Images["ascending"];
        sortDescendingMenu.Image = treeImageList.Images["descending"];
        newItemButton.Image = treeImageList.Images["new"];
        renameItemButton.Image = treeImageList.Images["rename"];
        deleteItemButton.Image = treeImageList.Images["delete"];
        upItemButton.Image = treeImageList.Images["up"];
        downItemButton.Image = treeImageList.Images["down"];
        sortDropDownButton.Image = treeImageList.Images["sort"];
        sortAscendingButtonMenu.Image = treeImageList.Images["ascending"];
        sortDescendingButtonMenu.Image = treeImageList.Images["descending"];
    }

    /// <summary> 並び順で項目を読み込む</summary>
    private void ReloadItems()
    {
        // Loads the rows in their stored sequence order; LoadItems then renumbers them 0, 1, 2 and
        // so on.
        LoadItems(column_seq);
    }

    /// <summary> 指定の並びで項目を読み込み、並び順を振り直す</summary>
    private void LoadItems(string sort)
    {
        try
        {
            // The EndUpdate in finally balances this call even when the table is null and the
            // method returns early.
            itemList.BeginUpdate();
            ClearItems();
            if (dataTable == null)
            {
                return;
            }
            // An empty filter selects every row, and the second argument is a DataTable sort
            // expression such as "並び順" or "項目名 DESC".
            DataRow[] rows = dataTable.Select(string.Empty, sort);
            int seq = 0;
            foreach (DataRow row in rows)
            {
                string name = row[column_item].ToString();
                ListViewItem item = itemList.Items.Add(name);
                item.Tag = row;
                AddDefaultImage(item);
                // The sequence is rewritten in load order. For example, rows with sequence 3, 7
                // and 10 become 0, 1 and 2. This changes the rows in the table, not only the
                // display.
                row[column_seq] = seq;
                seq++;
            }
            itemList.ResizeColumns();
        }
        finally
        {
            itemList.EndUpdate();
        }
    }

    /// <summary> リスト項目のイメージインデックスを設定する</summary>
    private void AddDefaultImage(ListViewItem item)
    {
        // Every item gets the first image in the list.
        item.ImageIndex = 0;
    }

    /// <summary> リストの並び順を設定</summary>
    private void SetNowSequential()
    {
        // Writes each item's display index into its row's sequence column, so the table matches
        // the list after a move or sort.
        foreach (ListViewItem item in itemList.Items)
        {
            int index = item.Index;
            DataRow row = (DataRow)item.Tag;
            row[column_seq] = index;
        }
    }

    /// <summary> リストの項目をクリアする</summary>
    internal void ClearItems()
    {
        itemList.Items.Clear();
        for (int i = 0; i < itemList.Items.Count; i++)
        {
            itemList.SelectedItems[i].Selected = false;
            itemList.SelectedItems[i].Focused = false;
        }
    }

    /// <summary> 項目を追加する</summary>
    internal ListViewItem AddItem(bool iserase, string name)
    {
        try
        {
            itemList.BeginUpdate();
            // The path key for the new row comes from AppUtilities.GetNextValue, based on the path
            // column of the table.
            string key = AppUtilities.GetNextValue(dataTable, column_path);
            // Sorting by sequence in descending order puts the highest sequence first.
            string sort = column_seq + " DESC";
            DataRow[] rows = dataTable.Select(string.Empty, sort);
            int sum = 0;
            if (0 < rows.Length)
            {
                string seq = rows[0][column_seq].ToString();
                // For example, if the sequences are 0, 1 and 2, sum becomes 2 and the new row gets
                // 3. With an empty table, or a value that does not parse, sum stays 0 and the new
                // row gets 1.
                int.TryParse(seq, out sum);
            }
            sum++;
            DataRow dataRow = dataTable.NewRow();
            dataRow[column_path] = key;
            dataRow[column_item] = name;
            dataRow[column_seq] = sum;
            // The row is added to the table before the list item is created, so the item's Tag
            // always points to a row that is in the table.
            dataTable.Rows.Add(dataRow);
            string[] collection = new string[] { name };
            // The list item is created through DataListView.AddItem, with the iserase flag passed
            // through unchanged.
            ListViewItem item = itemList.AddItem(iserase, collection);
            item.Tag = dataRow;
            AddDefaultImage(item);
            itemList.ResizeColumns();
            // Selecting the new item raises SelectedIndexChanged, which updates the buttons and
            // notifies the selectionChanged listeners.
            item.Selected = true;
            item.Focused = true;
            return item;
        }
        finally
        {
            itemList.EndUpdate();
        }
    }

    /// <summary> 選択項目の名称を変更する</summary>
    internal bool EditSelectedItem()
    {
        try
        {
            if (itemList.SelectedItems.Count == 0)
            {
                return false;
            }
            itemList.BeginUpdate();
            ListViewItem item = itemList.SelectedItems[0];
            DataRow row = (DataRow)item.Tag;
            string name = row[column_item].ToString();
            var dialog = new InputDialog();
            dialog.Text = "項目名の変更";
            dialog.InputText(name);
            // Any result other than Cancel accepts the dialog text as entered.
            if (DialogResult.Cancel == dialog.ShowDialog(this))
            {
                return false;
            }
            name = dialog.InputText();
            // The item text and the row are updated together so the display and the table keep the
            // same name.
            item.Text = name;
            row[column_item] = name;
            itemList.ResizeColumns();
            return true;
        }
        finally
        {
            itemList.EndUpdate();
        }
    }

    /// <summary> 選択項目を削除し、削除を通知する</summary>
    internal void ActivateSelectedItem()
    {
        if (itemList.SelectedItems.Count == 0)
        {
            return;
        }
        var item = itemList.SelectedItems[0];
        var row = (DataRow)item.Tag;
        // The path key is read before the item is removed, because it is what the listeners
        // receive.
        var key = row[column_path].ToString();
        // If DataListView.RemoveItem returns false, nothing is resized and no listener is called.
        if (!itemList.RemoveItem(item, true))
        {
            return;
        }
        itemList.ResizeColumns();
        if (activated != null)
        {
            // Listeners receive the removed row's path key wrapped in a TextHolder.
            var value = new TextHolder();
            value.SetValue(key);
            activated(this, value);
        }
    }

    /// <summary> 項目を前に移動する</summary>
    internal void MoveSelectedUp()
    {
        try
        {
            // IsRefreshing returns true only for the duration of a move; finally resets the flag
            // even if the move throws.
            refreshing = true;
            itemList.MoveSelectedUp();
            // After DataListView moves the item, every row's sequence is rewritten from the new
            // display indices.
            SetNowSequential();
        }
        finally
        {
            refreshing = false;
        }
    }

    /// <summary> 項目を後に移動する</summary>
    internal void MoveSelectedDown()
    {
        try
        {
            refreshing = true;
            itemList.MoveSelectedDown();
            SetNowSequential();
        }
        finally
        {
            refreshing = false;
        }
    }

    /// <summary> 項目名で並び替えて再表示する</summary>
    internal void RefreshItems(bool isErase)
    {
        // The selected item's path key is stored because LoadItems clears the list and creates new
        // items.
        ListViewItem nowItem = null;
        string nowKey = string.Empty;
        if (0 < itemList.SelectedItems.Count)
        {
            nowItem = itemList.SelectedItems[0];
            var row = (DataRow)nowItem.Tag;
            nowKey = row[column_path].ToString();
        }
        // Sorts by item name. isErase set to true adds " DESC", giving the expression "項目名 DESC".
        string sort = column_item;
        if (isErase)
        {
            sort += " DESC";
        }
        LoadItems(sort);
        // LoadItems has already numbered the rows in name order, and this writes the same indices
        // again from the list.
        SetNowSequential();
        SetMenuOrButtonEnables();
        // The item whose row has the stored key is selected again and scrolled into view. If no
        // row has that key, nothing is selected.
        if (nowItem != null)
        {
            foreach (ListViewItem item in itemList.Items)
            {
                DataRow row = (DataRow)item.Tag;
                string key = row[column_path].ToString();
                if (key == nowKey)
                {
                    item.Selected = true;
                    item.Focused = true;
                    item.EnsureVisible();
                    return;
                }
            }
        }
    }

    // event
    /// <summary> コンテキストメニュー・開く</summary>
    private void SetContextMenuStrip(object sender, System.ComponentModel.CancelEventArgs e)
    {
        try
        {
            // Enable states are recomputed just before the context menu opens, so the menu
            // reflects the current selection.
            Cursor = Cursors.WaitCursor;
            SetMenuOrButtonEnables();
        }
        catch (Exception exception)
        {
            AppUtilities.ShowError(this, exception);
        }
        finally
        {
            Cursor = Cursors.Default;
        }
    }

    /// <summary> 新規項目</summary>
    private void NewItem(object sender, EventArgs e)
    {
        try
        {
            Cursor = Cursors.WaitCursor;
            // The new item is selected and placed in label-edit mode; itemList_AfterLabelEdit
            // writes the typed name into the row.
            ListViewItem item = AddItem(true, newItemName);
            item.BeginEdit();
        }
        catch (Exception exception)
        {
            AppUtilities.ShowError(this, exception);
        }
        finally
        {
            Cursor = Cursors.Default;
        }
    }

    /// <summary> 項目名を編集</summary>
    private void RenameItem(object sender, EventArgs e)
    {
        try
        {
            Cursor = Cursors.WaitCursor;
            EditSelectedItem();
        }
        catch (Exception exception)
        {
            AppUtilities.ShowError(this, exception);
        }
        finally
        {
            Cursor = Cursors.Default;
        }
    }

    /// <summary> 項目を削除</summary>
    private void DeleteItem(object sender, EventArgs e)
    {
        try
        {
            Cursor = Cursors.WaitCursor;
            ActivateSelectedItem();
        }
        catch (Exception exception)
        {
            AppUtilities.ShowError(this, exception);
        }
        finally
        {
            Cursor = Cursors.Default;
        }
    }

    /// <summary> 前に移動</summary>
    private void MoveUpItem(object sender, EventArgs e)
    {
        try
        {
            Cursor = Cursors.WaitCursor;
            MoveSelectedUp();
        }
        catch (Exception exception)
        {
            AppUtilities.ShowError(this, exception);
        }
        finally
        {
            Cursor = Cursors.Default;
        }
    }

    /// <summary> 後に移動</summary>
    private void MoveDownItem(object sender, EventArgs e)
    {
        try
        {
            Cursor = Cursors.WaitCursor;
            MoveSelectedDown();
        }
        catch (Exception exception)
        {
            AppUtilities.ShowError(this, exception);
        }
        finally
        {
            Cursor = Cursors.Default;
        }
    }

    /// <summary> 昇順に並び替え</summary>
    private void SortAscending(object sender, EventArgs e)
    {
        try
        {
            Cursor = Cursors.WaitCursor;
            // false sorts ascending by name.
            RefreshItems(false);
        }
        catch (Exception exception)
        {
            AppUtilities.ShowError(this, exception);
        }
        finally
        {
            Cursor = Cursors.Default;
        }
    }

    /// <summary> 降順に並び替え</summary>
    private void SortDescending(object sender, EventArgs e)
    {
        try
        {
            Cursor = Cursors.WaitCursor;
            // true sorts descending by name.
            RefreshItems(true);
        }
        catch (Exception exception)
        {
            AppUtilities.ShowError(this, exception);
        }
        finally
        {
            Cursor = Cursors.Default;
        }
    }

    /// <summary> リスト・項目の起動で名前を変更</summary>
    private void itemList_ItemActivated(object sender, ListItemEventArgs3 e)
    {
        try
        {
            Cursor = Cursors.WaitCursor;
            // Activating a list item opens the same rename dialog as the rename button.
            EditSelectedItem();
        }
        catch (Exception exception)
        {
            AppUtilities.ShowError(this, exception);
        }
        finally
        {
            Cursor = Cursors.Default;
        }
    }

    /// <summary> リスト・項目を削除</summary>
    private void itemList_ItemDeleted(object sender, ListViewItemArgs e)
    {
        try
        {
            Cursor = Cursors.WaitCursor;
            // The list's own delete event uses the same removal and notification path as the
            // delete button and menu.
            ActivateSelectedItem();
        }
        catch (Exception exception)
        {
            AppUtilities.ShowError(this, exception);
        }
        finally
        {
            Cursor = Cursors.Default;
        }
    }

    /// <summary> リスト・名前の編集後</summary>
    private void itemList_AfterLabelEdit(object sender, LabelEditEventArgs e)
    {
        try
        {
            Cursor = Cursors.WaitCursor;
            // WinForms passes a null Label when the edit is cancelled or the text is not changed,
            // and the row keeps its old name in that case.
            if (e.Label == null)
            {
                return;
            }
            var name = e.Label;
            // e.Item is the index of the edited item in the list.
            var targetrow = (DataRow)itemList.Items[e.Item].Tag;
            // The new name is taken from e.Label, because the item's own Text still holds the old
            // name while this event runs.
            targetrow[column_item] = name;
            System.Windows.Forms.Application.DoEvents();
            itemList.ResizeColumns();
        }
        catch (Exception exception)
        {
            AppUtilities.ShowError(this, exception);
        }
        finally
        {
            Cursor = Cursors.Default;
        }
    }

    /// <summary> リスト・選択変更</summary>
    private void itemList_SelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            Cursor = Cursors.WaitCursor;
            SetMenuOrButtonEnables();
            // Columns are resized only while the header is hidden, which is the style the
            // constructor sets.
            if (itemList.HeaderStyle == ColumnHeaderStyle.None)
            {
                itemList.ResizeColumns();
            }
            bool selected = false;
            ListViewItem item = null;
            // With no selection, listeners receive selected set to false, a null item and an empty
            // key.
            if (itemList.SelectedItems.Count == 0)
            {
                selected = false;
            }
            else
            {
                selected = true;
                item = itemList.SelectedItems[0];
            }
            if (selectionChanged != null)
            {
                var state = new ListItemState();
                state.SetSelected(selected);
                state.SetItem(item);
                if (item != null)
                {
                    DataRow row = (DataRow)item.Tag;
                    // The key is the path value of the selected item's row, the same key the
                    // delete notification sends.
                    state.SetKey(row[column_path].ToString());
                }
                else
                {
                    state.SetKey(string.Empty);
                }
                selectionChanged(this, state);
            }
        }
        catch (Exception exception)
        {
            AppUtilities.ShowError(this, exception);
        }
        finally
        {
            Cursor = Cursors.Default;
        }
    }

    /// <summary> メニューまたはボタンの有効化設定をする</summary>
    private void SetMenuOrButtonEnables()
    {
        // Rename, delete and both move commands need a selection, and their menu items and buttons
        // are set together. This method never changes the new and sort items. Move up and move
        // down stay enabled even at the first or last item.
        if (itemList.SelectedItems.Count == 0)
        {
            renameItemMenu.Enabled = false;
            deleteItemMenu.Enabled = false;
            moveUpMenu.Enabled = false;
            moveDownMenu.Enabled = false;
            renameItemButton.Enabled = false;
            deleteItemButton.Enabled = false;
            upItemButton.Enabled = false;
            downItemButton.Enabled = false;
            return;
        }
        renameItemMenu.Enabled = true;
        deleteItemMenu.Enabled = true;
        moveUpMenu.Enabled = true;
        moveDownMenu.Enabled = true;
        renameItemButton.Enabled = true;
        deleteItemButton.Enabled = true;
        upItemButton.Enabled = true;
        downItemButton.Enabled = true;
    }

    /// <summary> リストを空にして状態を更新する</summary>
    internal void ClearAndUpdate()
    {
        // Only the list items are removed; the DataTable and its rows are left unchanged. The
        // buttons are disabled because nothing is selected afterwards.
        itemList.Items.Clear();
        SetMenuOrButtonEnables();
    }

    /// <summary> 資源解放</summary>
    protected override void Dispose(bool disposing)
    {
        // components holds the context menu and the image list created in InitializeComponent.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        // The base call disposes child controls such as the list, the toolbar and the header.
        base.Dispose(disposing);
    }

    #region コンポーネント デザイナーで生成されたコード

    /// <summary>
    /// デザイナーサポートに必要なメソッドです。このメソッドの内容を
    /// コード エディターで変更しないでください。
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItemBrowserControl2));
        this.toolStrip = new System.Windows.Forms.ToolStrip();
        this.separatorItem1 = new System.Windows.Forms.ToolStripSeparator();
        this.newItemButton = new System.Windows.Forms.ToolStripButton();
        this.renameItemButton = new System.Windows.Forms.ToolStripButton();
        this.deleteItemButton = new System.Windows.Forms.ToolStripButton();
        this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        this.upItemButton = new System.Windows.Forms.ToolStripButton();
        this.downItemButton = new System.Windows.Forms.ToolStripButton();
        this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
        this.sortDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
        this.sortAscendingButtonMenu = new System.Windows.Forms.ToolStripMenuItem();
        this.sortDescendingButtonMenu = new System.Windows.Forms.ToolStripMenuItem();
        this.separatorItem2 = new System.Windows.Forms.ToolStripSeparator();
        this.treeMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.newItemMenu = new System.Windows.Forms.ToolStripMenuItem();
        this.renameItemMenu = new System.Windows.Forms.ToolStripMenuItem();
        this.deleteItemMenu = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
        this.moveUpMenu = new System.Windows.Forms.ToolStripMenuItem();
        this.moveDownMenu = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
        this.sortMenu = new System.Windows.Forms.ToolStripMenuItem();
        this.sortAscendingMenu = new System.Windows.Forms.ToolStripMenuItem();
        this.sortDescendingMenu = new System.Windows.Forms.ToolStripMenuItem();
        this.treeImageList = new System.Windows.Forms.ImageList(this.components);
        this.itemList = new DataListView();
        this.itemColumnHeader = new System.Windows.Forms.ColumnHeader();
        this.bothtitle = new SectionHeader();
        this.toolStrip.SuspendLayout();
        this.treeMenu.SuspendLayout();
        this.SuspendLayout();
        // 
        // toolStrip
        // 
        this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.separatorItem1,
        this.newItemButton,
        this.renameItemButton,
        this.deleteItemButton,
        this.toolStripSeparator2,
        this.upItemButton,
        this.downItemButton,
        this.toolStripSeparator3,
        this.sortDropDownButton,
        this.separatorItem2});
        this.toolStrip.Location = new System.Drawing.Point(0, 24);
        this.toolStrip.Name = "toolStrip";
        this.toolStrip.Size = new System.Drawing.Size(200, 25);
        this.toolStrip.TabIndex = 0;
        this.toolStrip.Text = "toolStrip";
        // 
        // separatorItem1
        // 
        this.separatorItem1.Name = "separatorItem1";
        this.separatorItem1.Size = new System.Drawing.Size(6, 25);
        // 
        // newItemButton
        // 
        this.newItemButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.newItemButton.Image = ((System.Drawing.Image)(resources.GetObject("newItemButton.Image")));
        this.newItemButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.newItemButton.Name = "newItemButton";
        this.newItemButton.Size = new System.Drawing.Size(23, 22);
        this.newItemButton.Text = "ツリー項目の新規追加";
        // 
        // renameItemButton
        // 
        this.renameItemButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.renameItemButton.Image = ((System.Drawing.Image)(resources.GetObject("renameItemButton.Image")));
        this.renameItemButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.renameItemButton.Name = "renameItemButton";
        this.renameItemButton.Size = new System.Drawing.Size(23, 22);
        this.renameItemButton.Text = "ツリー項目の名称変更";
        // 
        // deleteItemButton
        // 
        this.deleteItemButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.deleteItemButton.Image = ((System.Drawing.Image)(resources.GetObject("deleteItemButton.Image")));
        this.deleteItemButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.deleteItemButton.Name = "deleteItemButton";
        this.deleteItemButton.Size = new System.Drawing.Size(23, 22);
        this.deleteItemButton.Text = "ツリー項目の削除";
        // 
        // toolStripSeparator2
        // 
        this.toolStripSeparator2.Name = "toolStripSeparator2";
        this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
        // 
        // upItemButton
        // 
        this.upItemButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.upItemButton.Image = ((System.Drawing.Image)(resources.GetObject("upItemButton.Image")));
        this.upItemButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.upItemButton.Name = "upItemButton";
        this.upItemButton.Size = new System.Drawing.Size(23, 22);
        this.upItemButton.Text = "ツリー項目を前に移動";
        // 
        // downItemButton
        // 
        this.downItemButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.downItemButton.Image = ((System.Drawing.Image)(resources.GetObject("downItemButton.Image")));
        this.downItemButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.downItemButton.Name = "downItemButton";
        this.downItemButton.Size = new System.Drawing.Size(23, 22);
        this.downItemButton.Text = "ツリー項目を後に移動";
        // 
        // toolStripSeparator3
        // 
        this.toolStripSeparator3.Name = "toolStripSeparator3";
        this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
        // 
        // sortDropDownButton
        // 
        this.sortDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.sortDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.sortAscendingButtonMenu,
        this.sortDescendingButtonMenu});
        this.sortDropDownButton.Image = ((System.Drawing.Image)(resources.GetObject("sortDropDownButton.Image")));
        this.sortDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.sortDropDownButton.Name = "sortDropDownButton";
        this.sortDropDownButton.Size = new System.Drawing.Size(29, 22);
        this.sortDropDownButton.Text = "toolStripDropDownButton1";
        // 
        // sortAscendingButtonMenu
        // 
        this.sortAscendingButtonMenu.Name = "sortAscendingButtonMenu";
        this.sortAscendingButtonMenu.Size = new System.Drawing.Size(119, 22);
        this.sortAscendingButtonMenu.Text = "昇順";
        // 
        // sortDescendingButtonMenu
        // 
        this.sortDescendingButtonMenu.Name = "sortDescendingButtonMenu";
        this.sortDescendingButtonMenu.Size = new System.Drawing.Size(119, 22);
        this.sortDescendingButtonMenu.Text = "降順";
        // 
        // separatorItem2
        // 
        this.separatorItem2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
        this.separatorItem2.Name = "separatorItem2";
        this.separatorItem2.Size = new System.Drawing.Size(6, 25);
        // 
        // treeMenu
        // 
        this.treeMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.newItemMenu,
        this.renameItemMenu,
        this.deleteItemMenu,
        this.toolStripMenuItem1,
        this.moveUpMenu,
        this.moveDownMenu,
        this.toolStripMenuItem2,
        this.sortMenu});
        this.treeMenu.Name = "treeMenu";
        this.treeMenu.Size = new System.Drawing.Size(216, 170);
        // 
        // newItemMenu
        // 
        this.newItemMenu.Name = "newItemMenu";
        this.newItemMenu.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control)));
        this.newItemMenu.Size = new System.Drawing.Size(215, 22);
        this.newItemMenu.Text = "新規項目";
        // 
        // renameItemMenu
        // 
        this.renameItemMenu.Name = "renameItemMenu";
        this.renameItemMenu.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.R | System.Windows.Forms.Keys.Control)));
        this.renameItemMenu.Size = new System.Drawing.Size(215, 22);
        this.renameItemMenu.Text = "項目名を編集";
        // 
        // deleteItemMenu
        // 
        this.deleteItemMenu.Name = "deleteItemMenu";
        this.deleteItemMenu.ShortcutKeyDisplayString = "";
        this.deleteItemMenu.Size = new System.Drawing.Size(215, 22);
        this.deleteItemMenu.Text = "項目を削除";
        // 
        // toolStripMenuItem1
        // 
        this.toolStripMenuItem1.Name = "toolStripMenuItem1";
        this.toolStripMenuItem1.Size = new System.Drawing.Size(212, 6);
        // 
        // moveUpMenu
        // 
        this.moveUpMenu.Name = "moveUpMenu";
        this.moveUpMenu.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Up | System.Windows.Forms.Keys.Control)));
        this.moveUpMenu.Size = new System.Drawing.Size(215, 22);
        this.moveUpMenu.Text = "前に移動";
        // 
        // moveDownMenu
        // 
        this.moveDownMenu.Name = "moveDownMenu";
        this.moveDownMenu.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Down | System.Windows.Forms.Keys.Control)));
        this.moveDownMenu.Size = new System.Drawing.Size(215, 22);
        this.moveDownMenu.Text = "後に移動";
        // 
        // toolStripMenuItem2
        // 
        this.toolStripMenuItem2.Name = "toolStripMenuItem2";
        this.toolStripMenuItem2.Size = new System.Drawing.Size(212, 6);
        // 
        // sortMenu
        // 
        this.sortMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.sortAscendingMenu,
        this.sortDescendingMenu});
        this.sortMenu.Name = "sortMenu";
        this.sortMenu.Size = new System.Drawing.Size(215, 22);
        this.sortMenu.Text = "並び替え";
        // 
        // sortAscendingMenu
        // 
        this.sortAscendingMenu.Name = "sortAscendingMenu";
        this.sortAscendingMenu.Size = new System.Drawing.Size(119, 22);
        this.sortAscendingMenu.Text = "昇順";
        // 
        // sortDescendingMenu
        // 
        this.sortDescendingMenu.Name = "sortDescendingMenu";
        this.sortDescendingMenu.Size = new System.Drawing.Size(119, 22);
        this.sortDescendingMenu.Text = "降順";
        // 
        // treeImageList
        // 
        this.treeImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
        this.treeImageList.ImageSize = new System.Drawing.Size(16, 16);
        this.treeImageList.TransparentColor = System.Drawing.Color.Transparent;
        // 
        // itemList
        // 
        this.itemList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.itemColumnHeader});
        this.itemList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
        this.itemList.HideSelection = false;
        this.itemList.LabelEdit = true;
        this.itemList.Location = new System.Drawing.Point(4, 48);
        this.itemList.MultiSelect = false;
        this.itemList.Name = "itemList";
        this.itemList.Size = new System.Drawing.Size(188, 120);
        this.itemList.TabIndex = 3;
        this.itemList.UseCompatibleStateImageBehavior = false;
        this.itemList.View = System.Windows.Forms.View.Details;
        // 
        // itemColumnHeader
        // 
        this.itemColumnHeader.Text = "項目名";
        // 
        // bothtitle
        // 
        this.bothtitle.BackColor = System.Drawing.Color.SlateGray;
        this.bothtitle.Dock = System.Windows.Forms.DockStyle.Top;
        this.bothtitle.ForeColor = System.Drawing.Color.White;
        this.bothtitle.Location = new System.Drawing.Point(0, 0);
        this.bothtitle.Name = "bothtitle";
        this.bothtitle.BottomLineVisible(true);
        this.bothtitle.LeftBorderVisible(true);
        this.bothtitle.RightBorderVisible(true);
        this.bothtitle.Size = new System.Drawing.Size(200, 24);
        this.bothtitle.TabIndex = 0;
        this.bothtitle.TabStop = false;
        this.bothtitle.Caption("ツール");
        // 
        // ItemBrowserControl2
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.itemList);
        this.Controls.Add(this.toolStrip);
        this.Controls.Add(this.bothtitle);
        this.Name = "ItemBrowserControl2";
        this.Size = new System.Drawing.Size(200, 200);
        this.toolStrip.ResumeLayout(false);
        this.toolStrip.PerformLayout();
        this.treeMenu.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion
}
