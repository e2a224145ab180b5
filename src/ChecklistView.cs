/*
 * Displays the defined check items as a checkbox list showing their recorded state for the
 * displayed day, and writes each checkbox change back into the record table. SetSelectedDate
 * triggers Redraw, which rebuilds the items from the check table and looks up each item's value
 * among the record rows whose year, month and day columns match the date. A user's change goes
 * through SetCheckValue, which updates or adds the record row, and then the state tracker is
 * notified. Two flags keep that handler idle before Load completes and while Redraw assigns
 * states. Toolbar buttons and matching context menu items open dialogs for editing items, a
 * calendar and an item's history.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Collections;

// ==================================================================================
/// <summary>
/// 表示日のチェック項目を一覧表示するパネル
/// </summary>
public sealed partial class ChecklistView : UserControl
{
    /// <summary>
    /// 元データのテーブル
    /// </summary>
    DataTable dtSourceTable;

    /// <summary>
    /// 選択情報のテーブル
    /// </summary>
    DataTable dtSelectionTable;

    /// <summary>
    /// チェック項目の定義テーブル
    /// </summary>
    DataTable dtCheckTable;

    /// <summary>
    /// 日付ごとのチェック記録テーブル
    /// </summary>
    DataTable dtRecordTable;

    /// <summary>
    /// 表示日
    /// </summary>
    private System.DateTime m_selectedDate;

    /// <summary>
    /// 入力の遷移を保持するオブジェクト
    /// </summary>
    private CalendarControl m_stateTracker;

    /// <summary>
    /// フォルダパス
    /// </summary>
    private string m_folderPath;

    /// <summary>
    /// True for the whole of Redraw, including while item Checked values are assigned, so
    /// listView_ItemChecked returns early instead of writing the freshly loaded states back to the
    /// record table as if the user had made them; cleared in Redraw's finally block.
    /// </summary>
    private bool bCheckInProghress;
    /// <summary>
    /// False until the Load handler finishes; it is set in that handler's finally block even when
    /// loading fails, so check changes are recorded from then on but ignored during construction.
    /// </summary>
    private bool bReady;

    #region デザイナーで生成されたコード
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.ImageList imageList1;
    private System.Windows.Forms.ToolStrip toolStripMain;
    private System.Windows.Forms.ToolStripSeparator toolStripMainSeparatorFile;
    private System.Windows.Forms.ToolStripButton toolStripMainEditList;
    private System.Windows.Forms.ToolStripButton toolStripMainOpenFile;
    /// <summary>
    /// Each item's Tag is the check-table DataRow it was built from, which the check and open
    /// handlers read back to find the item type and name.
    /// </summary>
    private SortableListView listView;
    private System.Windows.Forms.ToolStripSeparator toolStripMainSeparatorControl;
    private System.Windows.Forms.ContextMenuStrip contextMenuStripControl;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOpenFile;
    private System.Windows.Forms.ToolStripSeparator toolStripContextMenuSeparatorControl;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemViewChildren;
    private System.Windows.Forms.ColumnHeader columnHeaderFileList;
    private System.Windows.Forms.ToolStripButton toolStripMainCopyToOtherCase;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCopyToOtherCase;
    #endregion

    //--------------------------------------------------------------------------
    /// <summary>
    /// 標準コンストラクタです
    /// </summary>
    public ChecklistView()
    {
        // Runs first so the designer-created controls exist; the settings below then replace the
        // designer's Details view, clickable header and column with a header-less List view that
        // shows checkboxes.
        InitializeComponent();
        toolStripMain.Dock = System.Windows.Forms.DockStyle.Top;
        listView.Dock = System.Windows.Forms.DockStyle.Fill;
        listView.ContextMenuStrip = contextMenuStripControl;

        // Headerはなしにします。
        listView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
        listView.LabelEdit = false;
        listView.MultiSelect = false;

        // チェックボックスを表示する
        listView.CheckBoxes = true;
        listView.Columns.Clear();
        listView.View = System.Windows.Forms.View.List;

        toolStripMainEditList.Click += new System.EventHandler(toolStripMainEditList_Click);
        toolStripMainCopyToOtherCase.Click += new System.EventHandler(toolStripMainCopyToOtherCase_Click);
        toolStripMainOpenFile.Click += new System.EventHandler(toolStripMainOpenFile_Click);

        // The context menu items share the toolbar handlers: the Ctrl+E item opens the item
        // editor, the Ctrl+C item the calendar, and the Ctrl+L item the selected item's history.
        toolStripMenuItemOpenFile.Click += new System.EventHandler(toolStripMainEditList_Click);
        toolStripMenuItemCopyToOtherCase.Click += new System.EventHandler(toolStripMainCopyToOtherCase_Click);
        toolStripMenuItemViewChildren.Click += new System.EventHandler(toolStripMainOpenFile_Click);

        // ItemChecked is raised after the state has changed, so the handler reads the item's new
        // Checked value.
        listView.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(listView_ItemChecked);
        listView.SelectedIndexChanged += new System.EventHandler(listView_SelectedIndexChanged);
        // Images are assigned and the first Redraw runs in the Load handler, which returns at once
        // in design mode.
        this.Load += new System.EventHandler(ChecklistView_Load);

        bCheckInProghress = false;
        bReady = false;
    }

    #region プロパティ
    //--------------------------------------------------------------------------
    /// <summary>
    /// 元データのテーブルを取得します
    /// </summary>
    public DataTable GetSourceTable()
    {
        return this.dtSourceTable;
    }
    //--------------------------------------------------------------------------
    /// <summary>
    /// 元データのテーブルを設定します
    /// </summary>
    public void SetSourceTable(DataTable value)
    {
        this.dtSourceTable = value;
    }
    //--------------------------------------------------------------------------
    /// <summary>
    /// 選択情報のテーブルを取得します
    /// </summary>
    public DataTable GetSelectionTable()
    {
        return this.dtSelectionTable;
    }
    //--------------------------------------------------------------------------
    /// <summary>
    /// 選択情報のテーブルを設定します
    /// </summary>
    public void SetSelectionTable(DataTable value)
    {
        this.dtSelectionTable = value;
    }
    //--------------------------------------------------------------------------
    /// <summary>
    /// チェック項目の定義テーブルを取得します
    /// </summary>
    internal DataTable GetCheckTable()
    {
        return this.dtCheckTable;
    }
    //--------------------------------------------------------------------------
    /// <summary>
    /// チェック項目の定義テーブルを設定します
    /// </summary>
    internal void SetCheckTable(DataTable value)
    {
        this.dtCheckTable = value;
    }
    //--------------------------------------------------------------------------
    /// <summary>
    /// チェック記録テーブルを取得します
    /// </summary>
    internal DataTable GetRecordTable()
    {
        return this.dtRecordTable;
    }
    //--------------------------------------------------------------------------
    /// <summary>
    /// チェック記録テーブルを設定します
    /// </summary>
    internal void SetRecordTable(DataTable value)
    {
        this.dtRecordTable = value;
    }
    //--------------------------------------------------------------------------
    /// <summary>
    /// 表示日を取得します
    /// </summary>
    public System.DateTime GetSelectedDate()
    {
        return this.m_selectedDate;
    }
    //--------------------------------------------------------------------------
    /// <summary>
    /// 表示日を設定し、再描画します
    /// </summary>
    public void SetSelectedDate(System.DateTime value)
    {
        this.m_selectedDate = value;
        // Redraws immediately and without a catch, so with a check table present the record table
        // must already be set or the exception reaches this method's caller.
        Redraw();
    }
    //--------------------------------------------------------------------------
    /// <summary>
    /// 入力の遷移を保持するオブジェクトを取得します
    /// </summary>
    public CalendarControl GetStateTracker()
    {
        return this.m_stateTracker;
    }
    //--------------------------------------------------------------------------
    /// <summary>
    /// 入力の遷移を保持するオブジェクトを設定します
    /// </summary>
    public void SetStateTracker(CalendarControl value)
    {
        this.m_stateTracker = value;
    }
    //--------------------------------------------------------------------------
    /// <summary>
    /// フォルダパスを取得します
    /// </summary>
    public string GetFolderPath()
    {
        return this.m_folderPath;
    }
    //--------------------------------------------------------------------------
    /// <summary>
    /// フォルダパスを設定します
    /// </summary>
    public void SetFolderPath(string value)
    {
        this.m_folderPath = value;
    }
    #endregion

    //--------------------------------------------------------------------------
    /// <summary>
    /// コントロールの読み込みでイベント
    /// </summary>
    private void ChecklistView_Load(object sender, EventArgs e)
    {
        // このコントロールがVS上で描かれている場合、例外発生させなくする。
        if (DesignMode)
        {
            return;
        }

        try
        {
            // コンテキストメニューを参照する
            listView.ContextMenuStrip = contextMenuStripControl;

            // イメージ画像を取得する
            toolStripMainEditList.Image = imageList1.Images["16ClipboardCopy"];
            toolStripMainCopyToOtherCase.Image = imageList1.Images["16ClipboardForward"];
            toolStripMainOpenFile.Image = imageList1.Images["16ClipboardPaste"];

            // Each context menu item gets the same image as the toolbar button whose handler it
            // shares.
            toolStripMenuItemOpenFile.Image = imageList1.Images["16ClipboardCopy"];
            toolStripMenuItemCopyToOtherCase.Image = imageList1.Images["16ClipboardForward"];
            toolStripMenuItemViewChildren.Image = imageList1.Images["16ClipboardPaste"];

            // 描画する
            Redraw();

            // When the check table is null Redraw returns before its own call to this method, so
            // this call is what disables the open commands on the empty list.
            listView_SelectedIndexChanged();

        }
        catch (Exception err)
        {
            AppUtilities.ShowError(this, err);
        }
        finally
        {
            bReady = true;
        }
    }

    //--------------------------------------------------------------------------
    /// <summary>
    /// チェック項目の編集ボタンでイベント
    /// </summary>
    private void toolStripMainEditList_Click(object sender, EventArgs e)
    {
        // The three toolbar handlers share one pattern: show a wait cursor, run the action, show
        // any exception through AppUtilities.ShowError instead of letting it escape the event, and
        // restore the cursor in finally.
        try
        {
            this.Cursor = Cursors.WaitCursor;

            EditCheckItems();
        }
        catch (Exception err)
        {
            AppUtilities.ShowError(this, err);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }
    //--------------------------------------------------------------------------
    /// <summary>
    /// カレンダー表示のボタンでイベントです
    /// </summary>
    private void toolStripMainCopyToOtherCase_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            ShowCalendar();
        }
        catch (Exception err)
        {
            AppUtilities.ShowError(this, err);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }
    //--------------------------------------------------------------------------
    /// <summary>
    /// 選択項目を開くで、イベントです
    /// </summary>
    private void toolStripMainOpenFile_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            OpenSelectedItem();
        }
        catch (Exception err)
        {
            AppUtilities.ShowError(this, err);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    //--------------------------------------------------------------------------
    /// <summary>
    /// リストビューのアイテムのチェックが変更されたら呼び出されます。
    /// </summary>
    private void listView_ItemChecked(object sender, ItemCheckedEventArgs e)
    {
        // まだ描画中のとき。
        if (bCheckInProghress)
        {
            return;
        }

        // 画面の展開が済んでいないとき。
        if (!bReady)
        {
            return;
        }

        try
        {
            // 新しいアイテムが追加され、まだタグづけされていないとき。
            if (e.Item == null)
            {
                return;
            }
            // Redraw assigns the Tag right after adding an item; an event for an item without a
            // Tag has no row to map and is skipped.
            if (e.Item.Tag == null)
            {
                return;
            }

            this.Cursor = Cursors.WaitCursor;

            // チェック変更処理
            ListViewItem oItem = e.Item;
            // The Tag is the check-table row, so its ResourceKeyY value is the item type that keys
            // the record table.
            DataRow dr = (DataRow)oItem.Tag;
            string strInformationType = dr[CalendarControl.ResourceKeyY].ToString();
            bool bChecked = oItem.Checked;

            // The record table is edited first; the tracker is then told the displayed date has
            // input, which needs SetStateTracker to have been called, otherwise that call throws
            // and the error is shown after the record has already changed.
            SetCheckValue(strInformationType, bChecked);

            // 入力の遷移を保持する
            this.m_stateTracker.AddDateRow(this.m_selectedDate);
        }
        catch (Exception err)
        {
            AppUtilities.ShowError(this, err);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    //--------------------------------------------------------------------------
    /// <summary>
    /// リストビューで選択したアイテムが変更されたら呼び出されます。
    /// </summary>
    private void listView_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Delegates to the parameterless overload, which Load, Redraw and ClearItems also call
        // directly.
        try
        {
            this.Cursor = Cursors.WaitCursor;

            listView_SelectedIndexChanged();
        }
        catch (Exception err)
        {
            AppUtilities.ShowError(this, err);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    //--------------------------------------------------------------------------
    /// <summary>
    /// 画面を再描画する 
    /// </summary>
    private void Redraw()
    {
        try
        {
            // Set before any item is touched and cleared in finally, so the early return below or
            // an exception still leaves the flag reset and the list out of update mode.
            bCheckInProghress = true;

            // 編集途中も表示してください
            listView.BeginUpdate();

            // 表示アイテムを初期化する
            listView.Items.Clear();

            // dtCheckTableがnullならデータがないので処理を返す。
            if (dtCheckTable == null)
            {
                // The list is already cleared, so a null check table just leaves it empty;
                // EndUpdate and the flag reset still run in finally.
                return;
            }

            // year,month,dayに使う
            DataRow[] drDay = GetClpDataRows();

            // 一時的な、表示用のチェック状態表を作る
            Hashtable dtInfo = new Hashtable();

            // Builds a type-to-bool map of the day's records: the value text is parsed with
            // bool.TryParse, so any text other than a true/false word counts as unchecked. For
            // example, rows of types A and B holding "True" and "x" map to A=true, B=false.
            for (int i = 0; i < drDay.Length; i++)
            {
                string StrInformationType = drDay[i][CalendarControl.ResourceKeyY].ToString();
                string strInformationValue = drDay[i][CalendarControl.ResourceKeyAB].ToString();
                bool bInformationValue = false;
                bool.TryParse(strInformationValue, out bInformationValue);

                // When the day has several rows of one type, only the first returned by the Select
                // is kept.
                if (!dtInfo.Contains(StrInformationType))
                {
                    dtInfo.Add(StrInformationType, bInformationValue);
                }
            }

            // An empty filter selects every definition row, and the list is sorted by ResourceKeyZ
            // and then ResourceKeyY.
            string sortItem = CalendarControl.ResourceKeyZ + "," + CalendarControl.ResourceKeyY;
            DataRow[] drItems = this.dtCheckTable.Select(string.Empty, sortItem);

            // チェック項目の定義から、リストビューにアイテムを追加する
            foreach (DataRow drItem in drItems)
            {
                // 項目の種別
                string strInformationType = drItem[CalendarControl.ResourceKeyY].ToString();
                // 紐付く、説明の名前
                string strInformationName = drItem[CalendarControl.ResourceKeyZ].ToString();

                // リストビューの表示に追加する
                bool bgetCheckBox = false;
                // AddRow receives false, and the real state is set afterwards from the map once
                // the Tag is in place.
                ListViewItem item = listView.AddRow(bgetCheckBox, new string[] { strInformationName });
                item.Tag = drItem;
                bool bChecked = false;
                // Types with no record for the day stay unchecked; a Hashtable returns null for a
                // missing key rather than throwing.
                if (dtInfo[strInformationType] != null)
                {
                    bChecked = Convert.ToBoolean(dtInfo[strInformationType]);
                }
                item.Checked = bChecked;
            }
            // Clearing and refilling the items drops the selection, so the open commands are
            // re-evaluated here.
            listView_SelectedIndexChanged();
        }
        finally
        {
            listView.EndUpdate();
            bCheckInProghress = false;
        }
    }

    //--------------------------------------------------------------------------
    /// <summary>
    /// 選択状態に合わせて、操作の有効・無効を切り替える
    /// </summary>
    private void listView_SelectedIndexChanged()
    {
        // Only the history commands, the toolbar open button and the Ctrl+L menu item, depend on a
        // selection; the edit and calendar commands stay enabled.
        if (listView.SelectedItems.Count == 0)
        {
            this.toolStripMainOpenFile.Enabled = false;
            this.toolStripMenuItemViewChildren.Enabled = false;
            return;
        }
        // アイテムが何かしらあれば以下の処理を行う
        this.toolStripMainOpenFile.Enabled = true;
        this.toolStripMenuItemViewChildren.Enabled = true;
    }

    //--------------------------------------------------------------------------
    /// <summary>
    /// 表示アイテムを消去する
    /// </summary>
    internal void ClearItems()
    {
        // Unlike Redraw this does not touch the tables or the in-progress flag; it only empties
        // the list and disables the open commands.
        listView.Items.Clear();
        listView_SelectedIndexChanged();
    }

    //--------------------------------------------------------------------------
    /// <summary>
    /// 現在のチェック状況を書き換える
    /// </summary>
    private void SetCheckValue(string strInformationType, bool bChecked)
    {
        // Finds the record row for the displayed date and the given type and stores the check
        // value in ResourceKeyAB, creating the row when none exists.
        int year = m_selectedDate.Year;
        int month = m_selectedDate.Month;
        int day = m_selectedDate.Day;

        // Year, month and day are appended as unquoted numbers, while the type is quoted with
        // single quotes doubled, so a type a'b becomes 'a''b' and cannot end the literal early.
        string filterText = CalendarControl.YearColumn + "=" + year;

        // 以下文字列比較
        filterText += " AND " + CalendarControl.MonthColumn + "=" + month;
        filterText += " AND " + CalendarControl.DayColumn + "=" + day;
        filterText += " AND " + CalendarControl.ResourceKeyY + "='" + strInformationType.Replace("'", "''") + "'";

        // 検索してみる
        DataRow[] drs = dtRecordTable.Select(filterText);
        DataRow dr = null;

        // もし、情報が見つかっていなければ、新しいデータ行を作る
        if (drs.Length == 0)
        {
            // A new row carries the date twice: in the separate numeric columns the filters use,
            // and in ResourceKeyB as text formatted with ThemeCatalog.ConfigFile as the format
            // string.
            dr = dtRecordTable.NewRow();

            dr[CalendarControl.YearColumn] = year;
            dr[CalendarControl.MonthColumn] = month;
            dr[CalendarControl.DayColumn] = day;
            dr[CalendarControl.ResourceKeyB] = m_selectedDate.ToString(ThemeCatalog.ConfigFile);
            dr[CalendarControl.ResourceKeyY] = strInformationType;

            dtRecordTable.Rows.Add(dr);
        }
        // 既存のデータ行に情報を上書きする
        else
        {
            // With duplicate rows for one date and type, only the first match is updated.
            dr = drs[0];
        }

        // 情報を上書きする
        dr[CalendarControl.ResourceKeyAB] = bChecked;
    }
    //--------------------------------------------------------------------------
    /// <summary>
    /// GetClpDataRowsメソッドは、表示日のデータ行を記録テーブルから取得する
    /// </summary>
    private DataRow[] GetClpDataRows()
    {
        // An empty type adds no type condition, so every record row of the displayed day is
        // returned.
        return GetClpDataRows(string.Empty);
    }
    //--------------------------------------------------------------------------
    /// <summary>
    /// GetClpDataRowsメソッドは、strInformationTypeにマッチしたデータ行を記録テーブルから取得する
    /// </summary>
    private DataRow[] GetClpDataRows(string strInformationType)
    {
        // 表示日の年月日を取得する。
        int year = m_selectedDate.Year;
        int month = m_selectedDate.Month;
        int day = m_selectedDate.Day;

        // Builds the same date filter as SetCheckValue; the two must stay in step so that a stored
        // check is found again on Redraw.
        string filterText = CalendarControl.YearColumn + "=" + year;

        // filterText文の合成です。以下文字列比較
        filterText += " AND " + CalendarControl.MonthColumn + "=" + month;
        filterText += " AND " + CalendarControl.DayColumn + "=" + day;

        // strInformationTypeが指定されていればそのデータのみ
        if (0 < strInformationType.Length)
        {
            filterText += " AND " + CalendarControl.ResourceKeyY + "='" + strInformationType.Replace("'", "''") + "'";
        }

        // filterTextに合致したデータで、データ行を検索してみる
        DataRow[] drs = dtRecordTable.Select(filterText, CalendarControl.DayColumn);

        // The sort on the day column gives no meaningful order among the matches, since they all
        // share one day.
        return drs;
    }

    //--------------------------------------------------------------------------
    /// <summary>
    /// チェック項目を編集するダイアログを表示します
    /// </summary>
    private void EditCheckItems()
    {
        // The editor gets the check table and the record table; on Cancel the method returns from
        // inside try, so the dialog is still disposed but Redraw is skipped.
        EntryEditorForm3 dialog = new EntryEditorForm3();
        try
        {
            dialog.SetTitle(this.m_folderPath);
            dialog.SetSourceTable(this.dtCheckTable);
            dialog.SetRelatedTable(this.dtRecordTable);

            if (DialogResult.Cancel == dialog.ShowDialog(this))
            {
                return;
            }

            // On any other result, the table the dialog returns replaces the current definitions,
            // and the list is rebuilt from it.
            this.dtCheckTable = dialog.GetSourceTable();
        }
        finally
        {
            if (null != dialog) { dialog.Dispose(); }
        }
        Redraw();
    }

    //--------------------------------------------------------------------------
    /// <summary>
    /// カレンダーのダイアログを表示します
    /// </summary>
    private void ShowCalendar()
    {
        // The calendar receives all four tables and the displayed date; after it closes, only its
        // Changed and RecordCreated flags are acted on, not the DialogResult.
        CalendarForm3 dialog = new CalendarForm3();
        try
        {
            dialog.SetTitleText(this.m_folderPath + Constants.ClipboardFilePrefix);
            dialog.SetSelectedDate(this.m_selectedDate);
            dialog.SetItemTable(this.dtSourceTable);
            dialog.SetDayRecords(this.dtSelectionTable);
            dialog.SetColumnDefinitions(this.dtCheckTable);
            dialog.SetEntryRecords(this.dtRecordTable);

            dialog.ShowDialog(this);
            bool bChanged = dialog.Changed();
            bool bCreated = dialog.RecordCreated();

            // A change redraws the list from the record table, and a newly created record makes
            // the state tracker refresh its list; the two checks are independent and both may run.
            if (bChanged)
            {
                Redraw();
            }
            if (bCreated)
            {
                this.m_stateTracker.RefreshList();
            }
        }
        finally
        {
            if (null != dialog) { dialog.Dispose(); }
        }
    }

    //--------------------------------------
    /// <summary>
    /// 選択された項目の履歴を表示するメソッドです
    /// </summary>
    private void OpenSelectedItem()
    {
        // 何も選択されていなければ、動作しません
        if (listView.SelectedItems.Count == 0)
        {
            // MultiSelect is off, so the first selected item is the only one.
            return;
        }

        // リストビューで選択されているアイテムを確認する
        ListViewItem item = listView.SelectedItems[0];

        // The Tag is the check-table row assigned in Redraw; its ResourceKeyY value filters the
        // history dialog to this item, and ResourceKeyZ becomes the dialog title.
        DataRow dr = (DataRow)item.Tag;
        string informationName = dr[CalendarControl.ResourceKeyZ].ToString();
        string informationType = dr[CalendarControl.ResourceKeyY].ToString();

        CalendarForm dialog = new CalendarForm();
        try
        {
            // ダイアログを設定する
            dialog.SetCategoryFilter(informationType);
            dialog.SetTitle(informationName);
            dialog.SetCurrentDate(m_selectedDate);
            dialog.SetEventTable(dtRecordTable);

            dialog.ShowDialog(this);
        }
        finally
        {
            if (null != dialog) { dialog.Dispose(); }
        }
    }
    //--------------------------------------------------------------------------
    /// <summary>
    /// リソースをクリーンアップする
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // The components container owns the image list and context menu created with it in
        // InitializeComponent, so disposing it releases them; child controls are disposed by
        // base.Dispose.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    //--------------------------------------------------------------------------
}
