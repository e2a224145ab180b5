/*
 * Shows the rows of a DataTable whose parent-key column equals a filter value as a one-column
 * list, and lets the user add, rename and delete entries through toolbar buttons, a context menu
 * and list-view events. SetTable and SetFilterText both rebuild the list through UpdList and then
 * refresh which commands are enabled through SelectionUpdate. Items built by UpdList and
 * InsertItem carry their DataRow in Tag, and later handlers cast it back to read or write the row.
 * New rows go into the shared table with the next id and an order value one past the current
 * maximum. Renames write the dialog text into both the item and the row, and listeners registered
 * through the Add/Remove methods are told about activation, cleared selection and edits. SetLocked
 * disables the toolbar and context menu, and it makes activation and delete requests from the list
 * return early.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Data;

/// <summary>
/// リストコントロール
/// </summary>
public sealed partial class ItemListPanel : UserControl
{
    #region 変数定義

    /// <summary>親キー列名</summary>
    private static readonly string s_ParentKeyColumnName = EmbeddedStrings.LookupString(-896213959);

    /// <summary>採番列名</summary>
    private static readonly string s_IdColumnName = EmbeddedStrings.LookupString(-896206526);

    /// <summary>テキスト列名</summary>
    private static readonly string s_TextColumnName = EmbeddedStrings.LookupString(-896206348);

    /// <summary>表示順列名</summary>
    private static readonly string s_OrderColumnName = EmbeddedStrings.LookupString(-896206356);

    /// <summary>コード列名</summary>
    private static readonly string s_CodeColumnName = EmbeddedStrings.LookupString(-896236980);

    /// <summary>新規アイテムのテキスト</summary>
    private static readonly string s_NewItemText = EmbeddedStrings.LookupString(-896263175);

    /// <summary>データテーブル</summary>
    private DataTable m_DataTable;

    /// <summary>親キーの値</summary>
    private string m_FilterText;

    /// <summary>読み取り専用かどうか</summary>
    private bool m_Locked;

    #endregion

    #region デリゲート定義

    /// <summary>
    /// アイテムが選択された時
    /// </summary>
    private event BufferEventHandler m_ItemActivated;

    /// <summary>
    /// アイテムの選択がなくなった時
    /// </summary>
    private event EventHandler m_SelectionChanged;

    /// <summary>
    /// アイテムのテキストを編集した時
    /// </summary>
    private event BoundsEventHandler m_ItemEdited;

    /// <summary>
    /// エラーの通知先 (このパネルは自分でエラーを表示するので、今は呼ばれません)
    /// </summary>
    private event ErrorEventHandler m_Error;
    #endregion

    #region コンストラクタ

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public ItemListPanel()
    {
        InitializeComponent();

        // Fill docking replaces the fixed location and size set in the designer, so the list takes
        // whatever space the other docked controls leave.
        this.m_ListView.Dock = DockStyle.Fill;
        // This hides the header that the designer set to Nonclickable. lstSelectedIndexChanged
        // checks for this None style before it resizes columns.
        this.m_ListView.HeaderStyle = ColumnHeaderStyle.None;
        this.m_ListView.FullRowSelect = true;
        // The small image list is imageList1, not m_SmallImageList, so ImageIndex 0 in UpdList and
        // InsertItem refers to imageList1's single icon.
        this.m_ListView.SmallImageList = this.imageList1;
        this.m_ListView.ContextMenuStrip = m_ListContextMenuStrip;

        this.m_ListView.SelectedIndexChanged += new EventHandler(lstSelectedIndexChanged);
        // Activating an item through the list leads to lstItemActivated, which opens the same
        // rename dialog as the Update button.
        this.m_ListView.AddItemActivatedHandler(new HyperlinkEventHandler(lstItemActivated));
        this.m_ListView.AddItemDeletedHandler(new ElementEventHandler(lstItemDeleted));
        this.m_ListView.AddLabelChangedHandler(new ScanEventHandler(lstLabelChanged));

        // メニュー
        this.mniListNew.Click += new EventHandler(btnListNew_Click);
        // The menu entries share their handlers with the toolbar buttons below, so both routes
        // behave the same and both are enabled or disabled together by SelectionUpdate.
        this.mniListUpdate.Click += new EventHandler(btnListUpdate_Click);
        this.mniListDelete.Click += new EventHandler(btnListDelete_Click);
        
        // ツールバー
        this.btnListNew.Click += new EventHandler(btnListNew_Click);
        this.btnListUpdate.Click += new EventHandler(btnListUpdate_Click);
        this.btnListDelete.Click += new EventHandler(btnListDelete_Click);

        // Enablement is refreshed each time the menu opens, so Update and Delete match the
        // selection at that moment.
        this.m_ListContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(listContextMenuStrip_Opening);

        // Menu and toolbar images are assigned on Load, which returns early in design mode.
        this.Load += new EventHandler(lstLoad);

        // With an empty filter and a null table, UpdList shows nothing until both SetTable and
        // SetFilterText have supplied values.
        m_FilterText = string.Empty;
        m_DataTable = null;
    }
    #endregion


    #region イベント定義

    /// <summary>
    /// アイテムが選択された時に呼ばれます
    /// </summary>
    /// <param name="value"></param>
    internal void AddItemActivated(BufferEventHandler value)
    {
        // Delegate.Combine on a null field returns the added handler itself. Delegate.Remove
        // returns null once the last handler is gone, and the invocation sites test for that null
        // before calling.
        m_ItemActivated = (BufferEventHandler)System.Delegate.Combine(m_ItemActivated, value);
    }
    /// <summary>
    /// アイテムが選択された時に呼ばれます
    /// </summary>
    /// <param name="value"></param>
    internal void RemoveItemActivated(BufferEventHandler value)
    {
        m_ItemActivated = (BufferEventHandler)System.Delegate.Remove(m_ItemActivated, value);
    }
    /// <summary>
    /// アイテムの選択がなくなった時に呼ばれます
    /// </summary>
    /// <param name="value"></param>
    internal void AddSelectionChanged(EventHandler value)
    {
        m_SelectionChanged = (EventHandler)System.Delegate.Combine(m_SelectionChanged, value);
    }
    /// <summary>
    /// アイテムの選択がなくなった時に呼ばれます
    /// </summary>
    /// <param name="value"></param>
    internal void RemoveSelectionChanged(EventHandler value)
    {
        m_SelectionChanged = (EventHandler)System.Delegate.Remove(m_SelectionChanged, value);
    }
    /// <summary>
    /// アイテムのテキストを編集した時
    /// </summary>
    /// <param name="value"></param>
    internal void AddItemEdited(BoundsEventHandler value)
    {
        m_ItemEdited = (BoundsEventHandler)System.Delegate.Combine(m_ItemEdited, value);
    }
    /// <summary>
    /// アイテムのテキストを編集した時
    /// </summary>
    /// <param name="value"></param>
    internal void RemoveItemEdited(BoundsEventHandler value)
    {
        m_ItemEdited = (BoundsEventHandler)System.Delegate.Remove(m_ItemEdited, value);
    }
    /// <summary>
    /// エラーの通知先を登録します
    /// </summary>
    /// <param name="value"></param>
    internal void AddErrorHandler(ErrorEventHandler value)
    {
        m_Error = (ErrorEventHandler)System.Delegate.Combine(m_Error, value);
    }
    #endregion

    #region 外部クラス操作

    /// <summary>
    /// データテーブル
    /// </summary>
    /// <returns></returns>
    internal DataTable GetTable()
    {
        return m_DataTable;
    }
    /// <summary>
    /// データテーブル
    /// </summary>
    /// <returns></returns>
    internal void SetTable(DataTable value)
    {
        // Only the reference is stored, so inserts and renames change the caller's table directly.
        // After the rebuild nothing is selected, so SelectionUpdate disables Update and Delete.
        m_DataTable = value;
        UpdList();
        SelectionUpdate();
    }
    #endregion


    #region 内部クラス操作

    /// <summary>
    /// 親キーの値を取得する
    /// </summary>
    /// <returns></returns>
    internal string GetFilterText()
    {
        return m_FilterText;
    }
    /// <summary>
    /// 親キーの値を設定する
    /// </summary>
    /// <param name="value"></param>
    internal void SetFilterText(string value)
    {
        // The value must not be null, because UpdList reads its Length.
        m_FilterText = value;
        
        UpdList();
        SelectionUpdate();
    }

    /// <summary>
    /// リストコントロールを取得する
    /// </summary>
    /// <returns></returns>
    internal DataListView GetListView()
    {
        return m_ListView;
    }

    /// <summary>
    /// ツールバーを返す
    /// </summary>
    /// <returns></returns>
    internal ToolStrip GetToolStrip()
    {
        return m_ToolStrip;
    }

    /// <summary>
    /// 読み取り専用かどうか
    /// </summary>
    /// <returns></returns>
    internal bool IsLocked()
    {
        return m_Locked;
    }

    /// <summary>
    /// 読み取り専用かどうかを設定する
    /// </summary>
    /// <param name="value"></param>
    internal void SetLocked(bool value)
    {
        m_Locked = value;

        // Only the command surfaces are disabled and the list itself stays usable. For that reason
        // lstItemActivated and lstItemDeleted test m_Locked themselves, since those requests come
        // straight from the list view.
        if (m_Locked)
        {
            m_ToolStrip.Enabled = false;
            m_ListContextMenuStrip.Enabled = false;
        }
        else
        {
            m_ToolStrip.Enabled = true;
            m_ListContextMenuStrip.Enabled = true;
        }
    }

    /// <summary>
    /// アイテムをすべて消去する
    /// </summary>
    internal void ClearItems()
    {
        // This clears the displayed items only. Rows in m_DataTable are untouched, and unlike
        // ResetItems the button state is not refreshed.
        m_ListView.Items.Clear();
    }
    #endregion


    /// <summary>
    /// フォーム loadのイベント
    /// </summary>
    private void lstLoad(object sender, EventArgs e)
    {
        // The designer also raises Load, and this early return skips runtime setup there.
        if (this.DesignMode == true)
        {
            return;
        }

        this.m_ListView.View = View.Details;

        // The images are looked up by the key names assigned with SetKeyName in
        // InitializeComponent, so renaming a key there requires changing it here too.
        this.mniListNew.Image = this.m_SmallImageList.Images["Frm_New.bmp"];
        this.mniListUpdate.Image = this.m_SmallImageList.Images["Frm_Update.bmp"];
        this.mniListDelete.Image = this.m_SmallImageList.Images["Frm_Delete.bmp"];

        this.btnListNew.Image = this.m_SmallImageList.Images["Frm_New.bmp"];
        this.btnListUpdate.Image = this.m_SmallImageList.Images["Frm_Update.bmp"];
        this.btnListDelete.Image = this.m_SmallImageList.Images["Frm_Delete.bmp"];

        // This sets the initial enable state, which is disabled for Update and Delete because
        // nothing is selected yet.
        SelectionUpdate();
    }

    /// <summary>
    /// アイテム選択が変更された時
    /// </summary>
    private void lstSelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            // Enablement is updated before listeners are notified, so the buttons match the
            // selection even if a listener throws.
            SelectionUpdate();

            // MultiSelect is off, so at most one item is selected. Moving the selection to another
            // item usually raises this event once with no selection and once with the new item, so
            // listeners can receive m_SelectionChanged followed by m_ItemActivated.
            if (0 < this.m_ListView.SelectedItems.Count)
            {
                ListViewItem item = this.m_ListView.SelectedItems[0];
                // The cast relies on Tag holding the DataRow set by UpdList or InsertItem.
                // Listeners receive the row's text-column value rather than item.Text.
                DataRow dr = (DataRow)item.Tag;
                string sCode = dr[s_TextColumnName].ToString();
                string sParentCode = dr[s_CodeColumnName].ToString();
                
                // 選択されたアイテムを伝達する
                if (this.m_ItemActivated != null)
                {
                    ListItemEventArgs2 args = new ListItemEventArgs2();
                    args.SetText(sCode);
                    args.SetListItem(item);
                    this.m_ItemActivated(this, args);
                }
            }
            else
            {
                // アイテムの選択がない
                if (this.m_SelectionChanged != null)
                {
                    this.m_SelectionChanged(this, e);
                }
            }

            // The constructor sets the header style to None, so this resize runs unless the style
            // is changed through GetListView.
            if (this.m_ListView.HeaderStyle == ColumnHeaderStyle.None)
            {
                this.m_ListView.ResizeColumns();
            }
        }
        catch (Exception ex)
        {
            // Errors are shown to the user here instead of propagating into the list view's event
            // dispatch. The finally block restores the cursor in both cases.
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }

    }
    /// <summary>
    /// アイテムが実行された時
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void lstItemActivated(object sender, ListItemEventArgs3 e)
    {
        // A locked panel ignores activation, so the rename dialog cannot open from the list.
        if (m_Locked)
        {
            return;
        }

        try
        {
            this.Cursor = Cursors.WaitCursor;

            RenameSelectedItem();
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
    /// アイテムの削除を要求された時
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void lstItemDeleted(object sender, ListViewItemArgs e)
    {
        if (m_Locked)
        {
            return;
        }

        try
        {
            this.Cursor = Cursors.WaitCursor;

            // Locked panels return before this, so deletion through the list only happens when
            // unlocked.
            DeleteItem();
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
    /// リストの編集が完了したとき
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void lstLabelChanged(object sender, TextEventArgs2 e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            // This only relays the edited text to listeners. Unlike RenameSelectedItem, it does
            // not write the text into the item's DataRow.
            if (m_ItemEdited != null)
            {
                TextEventArgs args = new TextEventArgs();
                args.Text(e.GetText());
                m_ItemEdited(this, args);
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
    /// <summary>
    /// 項目リストに表示するデータオブジェクトを作成する
    /// </summary>
    private void UpdList()
    {
        try
        {
            // The early returns below still pass through finally, so every BeginUpdate is matched
            // by EndUpdate.
            this.m_ListView.BeginUpdate();

            ClearItems();

            // A null table or an empty filter leaves the list cleared.
            if (m_DataTable == null)
            {
                return;
            }

            if (m_FilterText.Length == 0)
            {
                return;
            }

            // Single quotes are doubled so that DataTable.Select reads the filter as one string
            // literal. For example, O'Neil becomes the parent column = 'O''Neil'.
            String sWhere = s_ParentKeyColumnName + " = '" +
                m_FilterText.Replace("'", "''") + "'";

            // Rows are sorted ascending by display text, not by the order column that InsertItem
            // maintains.
            String sOrder = s_TextColumnName;

            DataRow[] drs = m_DataTable.Select(sWhere, sOrder);

            foreach (DataRow dr in drs)
            {
                string sCode = dr[s_TextColumnName].ToString();
                string sParentCode = dr[s_CodeColumnName].ToString();

                ListViewItem item =
                    m_ListView.AddItem(false, new string[] { sCode });
                // Tag links the item back to its row for the selection, rename and activation
                // handlers.
                item.Tag = dr;
                item.ImageIndex = 0;
            }

            // Columns are resized once, after all rows have been added, instead of once per row.
            this.m_ListView.ResizeColumns();
        }
        finally
        {
            this.m_ListView.EndUpdate();
        }
    }

    /// <summary>
    /// 新規データ作成
    /// </summary>
    private void btnListNew_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            // LabelEdit is enabled in the designer, so BeginEdit opens an in-place editor over the
            // placeholder text of the new item.
            ListViewItem item = AddNewItem();
            item.BeginEdit();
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
    /// データ更新イベント
    /// </summary>
    private void btnListUpdate_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            RenameSelectedItem();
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
    /// データ削除イベント
    /// </summary>
    private void btnListDelete_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            DeleteItem();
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
    /// 新規アイテム作成
    /// </summary>
    internal ListViewItem AddNewItem()
    {
        // s_NewItemText is the placeholder text that the user normally edits right after
        // insertion.
        return InsertItem(s_NewItemText);
    }
    /// <summary>
    /// 指定された文字列で、新規アイテム作成
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    internal ListViewItem InsertItem(string value)
    {
        try
        {
            this.m_ListView.BeginUpdate();

            // 新しい採番値を取得する
            String sId = AppUtilities.GetNextValue(m_DataTable, s_IdColumnName);
            
            // 項目の表示順を算出する
            String sOrder = s_OrderColumnName + " DESC";
            // The empty filter selects rows under every parent key, so the new order value is one
            // past the table-wide maximum. With orders 1, 4 and 2 the first row holds 4, so the
            // new row gets 5.
            DataRow[] wDrs = m_DataTable.Select(string.Empty, sOrder);

            int wPosition = 0;
            if (0 < wDrs.Length)
            {
                String strPosition = wDrs[0][s_OrderColumnName].ToString();
                // If the value does not parse, as with a DBNull that turns into an empty string,
                // TryParse leaves wPosition at 0. An empty table likewise starts from 0, so the
                // new row gets 1.
                int.TryParse(strPosition, out wPosition);
            }
            wPosition++; // 一番後ろに表示する

            // 新規データを作成する
            DataRow drNew = m_DataTable.NewRow();
            // The new row takes the current filter as its parent key, so UpdList will show it
            // under the same parent.
            drNew[s_ParentKeyColumnName] = m_FilterText;
            drNew[s_IdColumnName] = sId;
            drNew[s_TextColumnName] = value;
            drNew[s_OrderColumnName] = wPosition;

            // If the table's constraints reject the row, Rows.Add throws before any list item is
            // created, and the caller's handler shows the error.
            m_DataTable.Rows.Add(drNew);

            // リストに登録する
            ListViewItem item =
                this.m_ListView.Items.Add(value);
            item.Tag = drNew;
            item.ImageIndex = 0;

            this.m_ListView.ResizeColumns();

            // Selecting the item raises SelectedIndexChanged, which enables Update and Delete and
            // notifies m_ItemActivated listeners.
            item.Selected = true;
            item.Focused = true;

            return item;
        }
        finally
        {
            this.m_ListView.EndUpdate();
        }
    }
    /// <summary>
    /// データ更新＆データ保存
    /// </summary>
    internal bool RenameSelectedItem()
    {
        try
        {
            // With no selection, this returns false without showing a dialog.
            if (this.m_ListView.SelectedItems.Count == 0)
            {
                return false;
            }

            this.m_ListView.BeginUpdate();

            ListViewItem item = this.m_ListView.SelectedItems[0];
            DataRow dr = (DataRow)item.Tag;
            String s = dr[s_TextColumnName].ToString();

            InputDialog frm = new InputDialog();
            frm.Text = EmbeddedStrings.LookupString(-896217851);
            // The dialog is prefilled from the row's text column, not from item.Text.
            frm.InputText(s);

            // Only Cancel aborts, leaving the item and the row unchanged. Any other result is
            // treated as accepting the input.
            if (DialogResult.Cancel == frm.ShowDialog(this))
            {
                return false;
            }
            s = frm.InputText();

            item.Text = s;

            // The item and the row get the same text, so the list and the table stay in agreement.
            dr[s_TextColumnName] = s;

            this.m_ListView.ResizeColumns();

            // 編集結果を伝達する
            if (m_ItemEdited != null)
            {
                TextEventArgs args = new TextEventArgs();
                args.Text(s);
                // Listeners receive the final text from the dialog, the same argument type that
                // lstLabelChanged sends.
                m_ItemEdited(this, args);
            }
            return true;
        }
        finally
        {
            this.m_ListView.EndUpdate();
        }
    }

    /// <summary>
    /// Update and Delete are enabled in both the menu and the toolbar only while an item is
    /// selected. The New commands are not changed here; they are disabled only when SetLocked
    /// disables the whole toolbar and menu.
    /// </summary>
    private void SelectionUpdate()
    {
        if (0 == this.m_ListView.SelectedItems.Count)
        {
            this.mniListUpdate.Enabled = false;
            this.mniListDelete.Enabled = false;

            this.btnListUpdate.Enabled = false;
            this.btnListDelete.Enabled = false;
        }
        else
        {
            this.mniListUpdate.Enabled = true;
            this.mniListDelete.Enabled = true;

            this.btnListUpdate.Enabled = true;
            this.btnListDelete.Enabled = true;
        }
    }

    /// <summary>
    /// データを削除する
    /// </summary>
    private void DeleteItem()
    {
        // With no selection, this method does nothing.
        if (this.m_ListView.SelectedItems.Count == 0)
        {
            return;
        }
        ListViewItem item = this.m_ListView.SelectedItems[0];
        String sCode = item.Text;

        // Removal is delegated to DataListView.RemoveItem, and this method does not touch
        // m_DataTable itself.
        this.m_ListView.RemoveItem(item, true);
    }
    /// <summary>
    /// コンテキストメニュー表示
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void listContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            // The selection can change by a right-click just before the menu opens, which is why
            // enablement is recomputed here.
            SelectionUpdate();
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
    /// リストをクリアする
    /// </summary>
    internal void ResetItems()
    {
        // Unlike ClearItems, this also refreshes enablement, so Update and Delete end up disabled.
        this.m_ListView.Items.Clear();
        SelectionUpdate();
    }
}
