/*
 * A modal dialog for finding calendar records by year, month, day and memo text, and for picking
 * one date or deleting the records of several dates. The caller hands in several DataTables
 * through the Set methods before showing the form. A search builds a DataTable filter from the key
 * controls, selects matching rows from the record table and lists one line per valid date. Each
 * line is marked with "＠" in a column when one of four other tables has rows for that date.
 * Viewing a line stores its date and closes the dialog with OK. Deleting removes the checked lines
 * and every row for their dates from all five tables, then sets a flag the caller can read.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

/// <summary>
/// 
/// 日付参照ダイアログ。
/// 
/// </summary>
public sealed class DateRecordPickerForm : StatusBarForm2
{
    /// <summary>Containerオブジェクト</summary>
    private System.ComponentModel.IContainer components;
    /// <summary>リセットボタン</summary>
    private Button buttonReset;
    /// <summary>検索ボタン</summary>
    private Button buttonSearch;
    /// <summary>月一覧</summary>
    private NumberComboBox2 comboBoxMonths;
    /// <summary>日一覧</summary>
    private NumberComboBox comboBoxDays;
    /// <summary>年ラベル</summary>
    protected Label yearLabel;
    /// <summary>メモラベル</summary>
    protected Label searchLabel;
    /// <summary>年一覧</summary>
    private ComboBox comboBoxYears;
    /// <summary>メモテキスト</summary>
    private TextBox textBoxMemo;
    /// <summary>明細リスト</summary>
    private SortableListView listViewLines;
    /// <summary>明細ヘッダ</summary>
    private ColumnHeader columnHeaderLine;
    /// <summary>日付ヘッダ</summary>
    private ColumnHeader columnHeaderDate;
    /// <summary>支払いヘッダ</summary>
    private ColumnHeader columnHeaderWithdrawal;
    /// <summary>預かりヘッダ</summary>
    private ColumnHeader columnHeaderDeposit;
    /// <summary>振替ヘッダ</summary>
    private ColumnHeader columnHeaderTransfer;
    /// <summary>メモヘッダ</summary>
    private ColumnHeader columnHeaderMemo;
    /// <summary>明細</summary>
    private GroupBox groupBoxLines;
    /// <summary>キー</summary>
    private GroupBox groupBoxKey;
    /// <summary>ビュー選択ボタン</summary>
    private Button buttonView;
    /// <summary>削除ボタン</summary>
    private Button buttonDelete;
    /// <summary>番号ヘッダ</summary>
    private ColumnHeader columnHeaderNumber;
    /// <summary>チェック解除ボタン</summary>
    private Button buttonUnCheckAll;
    /// <summary>全チェックボタン</summary>
    private Button buttonCheckAll;
    /// <summary>イメージリスト</summary>
    private ImageList imageList;
    /// <summary>コンテキストメニュー</summary>
    private ContextMenuStrip contextMenuStrip;
    /// <summary>全チェックメニュー</summary>
    private ToolStripMenuItem menuCheckAll;
    /// <summary>チェック解除メニュー</summary>
    private ToolStripMenuItem menuUnCheckAll;
    /// <summary>削除メニュー</summary>
    private ToolStripMenuItem menuDeleteLines;
    /// <summary>区切り線</summary>
    private ToolStripSeparator menuBar;
    /// <summary>ビューメニュー</summary>
    private ToolStripMenuItem menuList;
    /// <summary>選択日付</summary>
    private DateTime _selectedDate;
    /// <summary>削除フラグ</summary>
    private bool _hasDeletions = false;
    /// <summary>レコード表</summary>
    private DataTable _recordTable;
    /// <summary>詳細表</summary>
    private DataTable _detailTable;
    /// <summary>保管表</summary>
    private DataTable _archiveTable;
    /// <summary>集計表</summary>
    private DataTable _summaryTable;
    /// <summary>バックアップ表</summary>
    private DataTable _backupTable;
    /// <summary>一時表</summary>
    private DataTable _tempTable;

    /// <summary>
    /// コンストラクタ。
    /// </summary>
    public DateRecordPickerForm()
    {
        // InitializeComponent must run first, because every setting and event subscription below
        // uses controls that it creates.
        InitializeComponent();
        //
        // フォーム設定
        this.ShowIcon            = false; // アイコン
        this.ShowInTaskbar       = false; // タスクバー
        this.StartPosition       = FormStartPosition.CenterParent; // 開始位置
        //
        // コントロール設定
        this.listViewLines.SmallImageList = this.imageList; // イメージリスト
        // Check boxes mark lines for deletion, and the count of CheckedItems decides in
        // SetResetEnabled whether Delete is enabled.
        this.listViewLines.CheckBoxes     = true;    // チェックボックス
        this.listViewLines.ContextMenuStrip    = this.contextMenuStrip;   // コンテキストメニュー
        //
        // イベント
        this.buttonReset.Click   += new EventHandler(this.HAL_ButtonReset_CLICK);   // リセットボタン
        // Searching is the only path that fills the list: GetRows builds and runs the filter, and
        // ViewRows rebuilds the lines.
        this.buttonSearch.Click  += new EventHandler(this.HAL_ButtonSearch_CLICK);  // 検索ボタン
        this.listViewLines.AddItemEnterHandler(new EntryEventHandler(this.HAL_ListViewLines_ENTER));   // 明細リスト
        this.listViewLines.AddDeleteHandler(new EntryEventHandler(this.HAL_ListViewLines_DELETE));     // 明細リスト
        // Selection and checking are kept apart: the one selected line (MultiSelect is off)
        // enables View, while checked lines enable Delete.
        this.listViewLines.SelectedIndexChanged     += new EventHandler(this.HAL_ListViewLines_SELECT); // 明細リスト
        this.listViewLines.ItemChecked += new ItemCheckedEventHandler(this.HAL_ListViewLines_CHECK);
        // The list's action event reaches the same view path as the View button, through
        // HAL_ListViewLines_ACTION.
        this.listViewLines.AddActionHandler(new ActionEventHandler(this.HAL_ListViewLines_ACTION));
        this.buttonView.Click    += new EventHandler(this.HAL_ViewLines_CLICK);    // ビュー選択ボタン
        this.buttonCheckAll.Click    += new EventHandler(this.HAL_CheckAll_CLICK);    // 全チェックボタン
        this.buttonUnCheckAll.Click  += new EventHandler(this.HAL_UnCheckAll_CLICK);    // チェック解除ボタン
        this.buttonDelete.Click  += new EventHandler(this.HAL_DeleteLines_CLICK);    // 削除ボタン
        // Each context menu item shares its handler with the matching button, so both routes
        // behave the same.
        this.menuCheckAll.Click      += new EventHandler(this.HAL_CheckAll_CLICK);    // 全チェックメニュー
        this.menuUnCheckAll.Click    += new EventHandler(this.HAL_UnCheckAll_CLICK);    // チェック解除メニュー
        this.menuDeleteLines.Click   += new EventHandler(this.HAL_DeleteLines_CLICK);    // 削除メニュー
        this.menuList.Click      += new EventHandler(this.HAL_ViewLines_CLICK);    // ビューメニュー
        // The check menu items are enabled or disabled again from the current item count each time
        // the menu opens.
        this.contextMenuStrip.Opening += new CancelEventHandler(this.HAL_ContextMenuStrip_OPENING); // コンテキストメニュー
        // The Load handler fills the year list, so the year combo is empty until the form has
        // loaded.
        this.Load  += new EventHandler(this.HAL_FormBase_LOAD);    // フォーム初期化
    }
    /// <summary>
    /// リソースを破棄する。
    /// </summary>
    /// <param name="disposing">リソースが破棄される場合 true、破棄されない場合は false</param>
    protected override void Dispose(bool disposing)
    {
        // The designer container holds the image list and the context menu, so disposing it
        // releases both.
        if (disposing && (components != null)) 
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    /// <summary>
    /// コンポーネントを初期化する。
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DateRecordPickerForm));
        this.buttonReset = new Button();
        this.buttonSearch = new Button();
        this.comboBoxMonths = new NumberComboBox2();
        this.comboBoxDays = new NumberComboBox();
        this.yearLabel = new System.Windows.Forms.Label();
        this.searchLabel = new System.Windows.Forms.Label();
        this.comboBoxYears = new System.Windows.Forms.ComboBox();
        this.textBoxMemo = new System.Windows.Forms.TextBox();
        this.listViewLines = new SortableListView();
        this.columnHeaderNumber = new System.Windows.Forms.ColumnHeader();
        this.columnHeaderDate = new System.Windows.Forms.ColumnHeader();
        this.columnHeaderLine = new System.Windows.Forms.ColumnHeader();
        this.columnHeaderWithdrawal = new System.Windows.Forms.ColumnHeader();
        this.columnHeaderDeposit = new System.Windows.Forms.ColumnHeader();
        this.columnHeaderTransfer = new System.Windows.Forms.ColumnHeader();
        this.columnHeaderMemo = new System.Windows.Forms.ColumnHeader();
        this.groupBoxLines = new System.Windows.Forms.GroupBox();
        this.buttonUnCheckAll = new System.Windows.Forms.Button();
        this.buttonCheckAll = new System.Windows.Forms.Button();
        this.buttonView = new System.Windows.Forms.Button();
        this.buttonDelete = new System.Windows.Forms.Button();
        this.groupBoxKey = new System.Windows.Forms.GroupBox();
        this.imageList = new System.Windows.Forms.ImageList(this.components);
        this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.menuCheckAll = new System.Windows.Forms.ToolStripMenuItem();
        this.menuUnCheckAll = new System.Windows.Forms.ToolStripMenuItem();
        this.menuDeleteLines = new System.Windows.Forms.ToolStripMenuItem();
        this.menuBar = new System.Windows.Forms.ToolStripSeparator();
        this.menuList = new System.Windows.Forms.ToolStripMenuItem();
        this.groupBoxLines.SuspendLayout();
        this.groupBoxKey.SuspendLayout();
        this.contextMenuStrip.SuspendLayout();
        this.SuspendLayout();
        // 
        // buttonReset
        // 
        this.buttonReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.buttonReset.Location = new System.Drawing.Point(492, 42);
        this.buttonReset.Name = "buttonReset";
        this.buttonReset.Size = new System.Drawing.Size(77, 28);
        this.buttonReset.TabIndex = 6;
        this.buttonReset.TabStop = false;
        this.buttonReset.Text = "リセット(&R)";
        this.buttonReset.UseVisualStyleBackColor = true;
        // 
        // buttonSearch
        // 
        this.buttonSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))); 
        this.buttonSearch.Location = new System.Drawing.Point(492, 84);
        this.buttonSearch.Name = "buttonSearch";
        this.buttonSearch.Size = new System.Drawing.Size(77, 28);
        this.buttonSearch.TabIndex = 7;
        this.buttonSearch.Text = "検索(&S)";
        this.buttonSearch.UseVisualStyleBackColor = true;
        // 
        // comboBoxMonths
        // 
        this.comboBoxMonths.SetAllowEmpty(true);
        this.comboBoxMonths.DisplayMember = "Text";
        this.comboBoxMonths.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboBoxMonths.FormattingEnabled = true;
        this.comboBoxMonths.Location = new System.Drawing.Point(88, 44);
        this.comboBoxMonths.MaxDropDownItems = 12;
        this.comboBoxMonths.SetSelectedValue(1);
        this.comboBoxMonths.Name = "comboBoxMonths";
        this.comboBoxMonths.Size = new System.Drawing.Size(60, 20);
        this.comboBoxMonths.TabIndex = 2;
        this.comboBoxMonths.ValueMember = "Value";
        // 
        // comboBoxDays
        // 
        this.comboBoxDays.SetIncludeEmpty(true);
        this.comboBoxDays.SetSelectedValue(1);
        this.comboBoxDays.DisplayMember = "Text";
        this.comboBoxDays.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboBoxDays.FormattingEnabled = true;
        this.comboBoxDays.Location = new System.Drawing.Point(152, 44);
        this.comboBoxDays.MaxDropDownItems = 31;
        this.comboBoxDays.Name = "comboBoxDays";
        this.comboBoxDays.Size = new System.Drawing.Size(60, 20);
        this.comboBoxDays.TabIndex = 3;
        this.comboBoxDays.ValueMember = "Value";
        // 
        // yearLabel
        // 
        this.yearLabel.Location = new System.Drawing.Point(8, 20);
        this.yearLabel.Name = "yearLabel";
        this.yearLabel.Size = new System.Drawing.Size(88, 24);
        this.yearLabel.TabIndex = 0;
        this.yearLabel.Text = "年";
        this.yearLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // searchLabel
        // 
        this.searchLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))); 
        this.searchLabel.Location = new System.Drawing.Point(8, 68);
        this.searchLabel.Name = "searchLabel";
        this.searchLabel.Size = new System.Drawing.Size(224, 24);
        this.searchLabel.TabIndex = 4;
        this.searchLabel.Text = "メモ";
        this.searchLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // comboBoxYears
        // 
        this.comboBoxYears.FormattingEnabled = true;
        this.comboBoxYears.Location = new System.Drawing.Point(8, 44);
        this.comboBoxYears.Name = "comboBoxYears";
        this.comboBoxYears.Size = new System.Drawing.Size(76, 20);
        this.comboBoxYears.TabIndex = 1;
        this.comboBoxYears.Text = "YYYY";
        // 
        // textBoxMemo
        // 
        this.textBoxMemo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))); 
        this.textBoxMemo.Location = new System.Drawing.Point(8, 92);
        this.textBoxMemo.Name = "textBoxMemo";
        this.textBoxMemo.Size = new System.Drawing.Size(480, 19);
        this.textBoxMemo.TabIndex = 5;
        // 
        // listViewLines
        // 
        this.listViewLines.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right))); 
        this.listViewLines.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderNumber,
            this.columnHeaderDate,
            this.columnHeaderLine,
            this.columnHeaderWithdrawal,
            this.columnHeaderDeposit,
            this.columnHeaderTransfer,
            this.columnHeaderMemo});
        this.listViewLines.FullRowSelect = true;
        this.listViewLines.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
        this.listViewLines.HideSelection = false;
        this.listViewLines.Location = new System.Drawing.Point(8, 20);
        this.listViewLines.SetColumnWidth(70);
        this.listViewLines.MultiSelect = false;
        this.listViewLines.Name = "listViewLines";
        this.listViewLines.Size = new System.Drawing.Size(560, 188);
        this.listViewLines.TabIndex = 0;
        this.listViewLines.UseCompatibleStateImageBehavior = false;
        this.listViewLines.View = System.Windows.Forms.View.Details;
        // 
        // columnHeaderNumber
        // 
        this.columnHeaderNumber.Text = "番号";
        this.columnHeaderNumber.Width = 45;
        // 
        // columnHeaderDate
        // 
        this.columnHeaderDate.Text = "日付";
        this.columnHeaderDate.Width = 80;
        // 
        // columnHeaderLine
        // 
        this.columnHeaderLine.Text = "明細";
        this.columnHeaderLine.Width = 110;
        // 
        // columnHeaderWithdrawal
        // 
        this.columnHeaderWithdrawal.Text = "支払い";
        this.columnHeaderWithdrawal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        this.columnHeaderWithdrawal.Width = 75;
        // 
        // columnHeaderDeposit
        // 
        this.columnHeaderDeposit.Text = "預り";
        this.columnHeaderDeposit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        this.columnHeaderDeposit.Width = 75;
        // 
        // columnHeaderTransfer
        // 
        this.columnHeaderTransfer.Text = "振替";
        this.columnHeaderTransfer.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        this.columnHeaderTransfer.Width = 75;
        // 
        // columnHeaderMemo
        // 
        this.columnHeaderMemo.Text = "メモ";
        this.columnHeaderMemo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        this.columnHeaderMemo.Width = 75;
        // 
        // groupBoxLines
        // 
        this.groupBoxLines.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right))); 
        this.groupBoxLines.Controls.Add(this.buttonUnCheckAll);
        this.groupBoxLines.Controls.Add(this.buttonCheckAll);
        this.groupBoxLines.Controls.Add(this.buttonView);
        this.groupBoxLines.Controls.Add(this.buttonDelete);
        this.groupBoxLines.Controls.Add(this.listViewLines);
        this.groupBoxLines.Location = new System.Drawing.Point(8, 136);
        this.groupBoxLines.Name = "groupBoxLines";
        this.groupBoxLines.Size = new System.Drawing.Size(576, 248);
        this.groupBoxLines.TabIndex = 1;
        this.groupBoxLines.TabStop = false;
        this.groupBoxLines.Text = "明細";
        // 
        // buttonUnCheckAll
        // 
        this.buttonUnCheckAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))); 
        this.buttonUnCheckAll.Location = new System.Drawing.Point(360, 212);
        this.buttonUnCheckAll.Name = "buttonUnCheckAll";
        this.buttonUnCheckAll.Size = new System.Drawing.Size(128, 28);
        this.buttonUnCheckAll.TabIndex = 3;
        this.buttonUnCheckAll.Text = "チェック解除(&U)";
        this.buttonUnCheckAll.UseVisualStyleBackColor = true;
        // 
        // buttonCheckAll
        // 
        this.buttonCheckAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))); 
        this.buttonCheckAll.Location = new System.Drawing.Point(228, 212);
        this.buttonCheckAll.Name = "buttonCheckAll";
        this.buttonCheckAll.Size = new System.Drawing.Size(128, 28);
        this.buttonCheckAll.TabIndex = 2;
        this.buttonCheckAll.Text = "全チェック(&A)";
        this.buttonCheckAll.UseVisualStyleBackColor = true;
        // 
        // buttonView
        // 
        this.buttonView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.buttonView.Location = new System.Drawing.Point(8, 212);
        this.buttonView.Name = "buttonView";
        this.buttonView.Size = new System.Drawing.Size(77, 28);
        this.buttonView.TabIndex = 1;
        this.buttonView.Text = "ビュー(&V)";
        this.buttonView.UseVisualStyleBackColor = true;
        // 
        // buttonDelete
        // 
        this.buttonDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.buttonDelete.Location = new System.Drawing.Point(492, 212);
        this.buttonDelete.Name = "buttonDelete";
        this.buttonDelete.Size = new System.Drawing.Size(77, 28);
        this.buttonDelete.TabIndex = 4;
        this.buttonDelete.TabStop = false;
        this.buttonDelete.Text = "削除";
        this.buttonDelete.UseVisualStyleBackColor = true;
        // 
        // groupBoxKey
        // 
        this.groupBoxKey.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | (System.Windows.Forms.AnchorStyles.Left 
            | System.Windows.Forms.AnchorStyles.Right))));
        this.groupBoxKey.Controls.Add(this.yearLabel);
        this.groupBoxKey.Controls.Add(this.buttonSearch);
        this.groupBoxKey.Controls.Add(this.textBoxMemo);
        this.groupBoxKey.Controls.Add(this.buttonReset);
        this.groupBoxKey.Controls.Add(this.comboBoxYears);
        this.groupBoxKey.Controls.Add(this.comboBoxMonths);
        this.groupBoxKey.Controls.Add(this.searchLabel);
        this.groupBoxKey.Controls.Add(this.comboBoxDays);
        this.groupBoxKey.Location = new System.Drawing.Point(8, 8);
        this.groupBoxKey.Name = "groupBoxKey";
        this.groupBoxKey.Size = new System.Drawing.Size(576, 120);
        this.groupBoxKey.TabIndex = 0;
        this.groupBoxKey.TabStop = false;
        this.groupBoxKey.Text = "キー";
        // 
        // imageList
        // 
        this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
        this.imageList.TransparentColor = System.Drawing.Color.Transparent;
        this.imageList.Images.SetKeyName(0, "EventModify.ico");
        this.imageList.Images.SetKeyName(1, "SelectAll.ico");
        this.imageList.Images.SetKeyName(2, "UnSelectAll.ico");
        this.imageList.Images.SetKeyName(3, "UnSelectAll.ico");
        this.imageList.Images.SetKeyName(4, "ViewCreditNote.ico");
        this.imageList.Images.SetKeyName(5, "ListView.ico");
        // 
        // contextMenuStrip
        // 
        this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuCheckAll,
            this.menuUnCheckAll,
            this.menuDeleteLines,
            this.menuBar,
            this.menuList});
        this.contextMenuStrip.Name = "contextMenuStrip";
        this.contextMenuStrip.Size = new System.Drawing.Size(215, 98);
        // 
        // menuCheckAll
        // 
        this.menuCheckAll.Name = "menuCheckAll";
        this.menuCheckAll.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
        this.menuCheckAll.Size = new System.Drawing.Size(214, 22);
        this.menuCheckAll.Text = "全チェック(&A)";
        // 
        // menuUnCheckAll
        // 
        this.menuUnCheckAll.Name = "menuUnCheckAll";
        this.menuUnCheckAll.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
        this.menuUnCheckAll.Size = new System.Drawing.Size(214, 22);
        this.menuUnCheckAll.Text = "チェック解除(&U)";
        // 
        // menuDeleteLines
        // 
        this.menuDeleteLines.Name = "menuDeleteLines";
        this.menuDeleteLines.ShortcutKeyDisplayString = "";
        this.menuDeleteLines.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
        this.menuDeleteLines.Size = new System.Drawing.Size(214, 22);
        this.menuDeleteLines.Text = "削除";
        // 
        // menuBar
        // 
        this.menuBar.Name = "menuBar";
        this.menuBar.Size = new System.Drawing.Size(211, 6);
        // 
        // menuList
        // 
        this.menuList.Name = "menuList";
        this.menuList.ShortcutKeyDisplayString = "Shift+Del";
        this.menuList.Size = new System.Drawing.Size(214, 22);
        this.menuList.Text = "ビュー(&V)";
        // 
        // DateRecordPickerForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(592, 416);
        this.Controls.Add(this.groupBoxKey);
        this.Controls.Add(this.groupBoxLines);
        this.MinimumSize = new System.Drawing.Size(600, 450);
        this.Name = "DateRecordPickerForm";
        this.Text = "日付参照";
        this.Controls.SetChildIndex(this.groupBoxLines, 0);
        this.Controls.SetChildIndex(this.groupBoxKey, 0);
        this.groupBoxLines.ResumeLayout(false);
        this.groupBoxKey.ResumeLayout(false);
        this.groupBoxKey.PerformLayout();
        this.contextMenuStrip.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
    /// <summary>
    /// 選択日付を返す。
    /// </summary>
    /// <returns>選択日付</returns>
    internal DateTime GetSelectedDate()
    {
        // Holds a value only after ViewLine has run and the dialog returned OK; otherwise it is
        // the default DateTime.
        return(this._selectedDate);
    }
    /// <summary>
    /// 削除フラグを返す。
    /// </summary>
    /// <returns>削除フラグ</returns>
    internal bool HasDeletions()
    {
        // Becomes true after a confirmed deletion has finished, and this form never sets it back
        // to false.
        return(this._hasDeletions);
    }
    /// <summary>
    /// レコード表を返す。
    /// </summary>
    /// <returns>レコード表</returns>
    internal DataTable GetRecordTable()
    {
        // Returns the same instance given to SetRecordTable, so DeleteLines' row removals show in
        // it.
        return(this._recordTable);
    }
    /// <summary>
    /// レコード表を設定する。
    /// </summary>
    /// <param name="t">レコード表</param>
    internal void SetRecordTable(DataTable t)
    {
        // Must be set before a search or a deletion, because GetRows and HAL_ListViewLines_GetRows
        // call Select on it and a null table throws. Rows are removed from this very instance.
        this._recordTable = t;
    }
    /// <summary>
    /// 詳細表を返す。
    /// </summary>
    /// <returns>詳細表</returns>
    internal DataTable GetDetailTable()
    {
        return(this._detailTable);
    }
    /// <summary>
    /// 詳細表を設定する。
    /// </summary>
    /// <param name="t">詳細表</param>
    internal void SetDetailTable(DataTable t)
    {
        // Read on every search to set the marker in the fourth list column, and on deletion. Like
        // the other marker tables, it must be non-null before a search.
        this._detailTable = t;
    }
    /// <summary>
    /// 保管表を返す。
    /// </summary>
    /// <returns>保管表</returns>
    internal DataTable GetArchiveTable()
    {
        return(this._archiveTable);
    }
    /// <summary>
    /// 保管表を設定する。
    /// </summary>
    /// <param name="t">保管表</param>
    internal void SetArchiveTable(DataTable t)
    {
        // Marker source for the fifth list column; its rows for a deleted date are removed with
        // the rest.
        this._archiveTable = t;
    }
    /// <summary>
    /// 集計表を返す。
    /// </summary>
    /// <returns>集計表</returns>
    internal DataTable GetSummaryTable()
    {
        return(this._summaryTable);
    }
    /// <summary>
    /// 集計表を設定する。
    /// </summary>
    /// <param name="t">集計表</param>
    internal void SetSummaryTable(DataTable t)
    {
        this._summaryTable = t;
    }
    /// <summary>
    /// バックアップ表を返す。
    /// </summary>
    /// <returns>バックアップ表</returns>
    internal DataTable GetBackupTable()
    {
        return(this._backupTable);
    }
    /// <summary>
    /// バックアップ表を設定する。
    /// </summary>
    /// <param name="t">バックアップ表</param>
    internal void SetBackupTable(DataTable t)
    {
        // Marker source for the sixth list column; its rows for a deleted date are removed too.
        this._backupTable = t;
    }
    /// <summary>
    /// 一時表を返す。
    /// </summary>
    /// <returns>一時表</returns>
    internal DataTable GetTempTable()
    {
        return(this._tempTable);
    }
    /// <summary>
    /// 一時表を設定する。
    /// </summary>
    /// <param name="t">一時表</param>
    internal void SetTempTable(DataTable t)
    {
        // Marker source for the seventh list column; its rows for a deleted date are removed too.
        this._tempTable = t;
    }
    /// <summary>
    /// フォーム初期化時に発生。
    /// </summary>
    /// <param name="sender">送信元ウィンドウ</param>
    /// <param name="e">イベントパラメータ</param>
    private void HAL_FormBase_LOAD(object sender, EventArgs e)
    {
        // デザイン時は無効
        if (this.DesignMode)
        {
            // In the designer the handler returns at once, so the year list is not filled at
            // design time.
            return;
        }
        try
        {
            // 年
            this.CreateYearItems();
            //
            // サブミット
            this.buttonDelete.Enabled   = false;
            // The line actions stay disabled until a search fills the list. ViewRows, the
            // selection handler and the check handler then turn them on as needed.
            this.buttonCheckAll.Enabled = false;
            this.buttonUnCheckAll.Enabled = false;
            this.buttonView.Enabled     = false;
            //
            // メニュー
            this.menuDeleteLines.Enabled   = false;
            this.menuList.Enabled          = false;
            this.menuCheckAll.Enabled      = false;
            this.menuUnCheckAll.Enabled    = false;
            //
            // イメージ（一応）
            this.menuDeleteLines.Image   = this.imageList.Images["EventModify.ico"];
            // Images are looked up by the key names that InitializeComponent gave the image list
            // entries.
            this.menuList.Image          = this.imageList.Images["ViewCreditNote.ico"];
            this.menuCheckAll.Image      = this.imageList.Images["UnSelectAll.ico"];
            this.menuUnCheckAll.Image    = this.imageList.Images["UnSelectAll.ico"];
        }
        catch (Exception ex)
        {
            // Errors are shown in a dialog instead of being thrown, so the form still opens.
            AppUtilities.ShowError(this, ex);
        }
    }
    /// <summary>
    /// リセットボタン押下時に発生。
    /// </summary>
    /// <param name="sender">送信元ウィンドウ</param>
    /// <param name="e">イベントパラメータ</param>
    private void HAL_ButtonReset_CLICK(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            //
            // リセット
            this.comboBoxYears.SelectedIndex  = 0;
            // Index 0 of the year list is the empty entry that CreateYearItems adds first, so the
            // next search has no year condition. The listed lines stay until the next search.
            this.comboBoxMonths.SelectedIndex = 0;
            this.comboBoxDays.SelectedIndex   = 0;
            this.textBoxMemo.Text = string.Empty;
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            // The finally block puts the cursor back even when an error was shown.
            this.Cursor = Cursors.Default;
        }
    }
    /// <summary>
    /// 検索ボタン押下時に発生。
    /// </summary>
    /// <param name="sender">送信元ウィンドウ</param>
    /// <param name="e">イベントパラメータ</param>
    private void HAL_ButtonSearch_CLICK(object sender, EventArgs e)
    {
        try
        {
            // If GetRows throws, the list is left as it was. If ViewRows throws, the list holds
            // only the lines added before the failure.
            this.Cursor = Cursors.WaitCursor;
            //
            // 検索
            DataRow[] rows = this.GetRows();
            //
            // 表示
            this.ViewRows(rows);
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
    /// 明細リストの項目確定時に発生。
    /// </summary>
    /// <param name="sender">送信元ウィンドウ</param>
    /// <param name="e">イベントパラメータ</param>
    private void HAL_ListViewLines_ENTER(object sender, ListItemEventArgs2 e)
    {
    }
    /// <summary>
    /// 明細リストの削除キー押下時に発生。
    /// </summary>
    /// <param name="sender">送信元ウィンドウ</param>
    /// <param name="e">イベントパラメータ</param>
    private void HAL_ListViewLines_DELETE(object sender, ListItemEventArgs2 e)
    {
    }
    /// <summary>
    /// 明細リストのチェック変更時に発生。
    /// </summary>
    /// <param name="sender">送信元ウィンドウ</param>
    /// <param name="e">イベントパラメータ</param>
    private void HAL_ListViewLines_CHECK(object sender, ItemCheckedEventArgs e)
    {
        try
        {
            // ItemChecked fires once per changed item, so checking all lines recomputes the Delete
            // state once for each line.
            this.Cursor = Cursors.WaitCursor;
            //
            // チェックON
            this.SetResetEnabled();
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
    /// 明細リストの選択時に発生。
    /// </summary>
    /// <param name="sender">送信元ウィンドウ</param>
    /// <param name="e">イベントパラメータ</param>
    private void HAL_ListViewLines_SELECT(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            //
            // 選択無しは無効
            if (this.listViewLines.SelectedItems.Count == 0)
            {
                // Without a selection, both the View button and its menu item are disabled, so
                // neither can act on a stale line.
                this.buttonView.Enabled     = false;
                this.menuList.Enabled       = false;
                return;
            }
            //
            // ビュー
            this.buttonView.Enabled = true;
            this.menuList.Enabled   = true;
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
    /// 明細リストのアクション時に発生。
    /// </summary>
    /// <param name="sender">送信元ウィンドウ</param>
    /// <param name="e">イベントパラメータ</param>
    private void HAL_ListViewLines_ACTION(object sender, ListItemEventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            //
            // ビュー
            if ("View" == e.GetText() && this.buttonView.Enabled)
            {
                // The action is forwarded only for the text "View" and while View is enabled.
                // Without a selection it does nothing, where the button path would show a warning.
                this.HAL_ViewLines_CLICK(sender, e);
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
    /// ビューボタン押下時に発生。
    /// </summary>
    /// <param name="sender">送信元ウィンドウ</param>
    /// <param name="e">イベントパラメータ</param>
    private void HAL_ViewLines_CLICK(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            //
            // 選択有無
            if (0 == this.listViewLines.SelectedItems.Count)
            {
                // This guard handles a call with nothing selected: it warns the user and puts
                // focus back on the list.
                AppUtilities.ShowWarning(this, "ビュー対象の明細が選択されていません。");
                // After this step, ViewLine takes the first selected item, which is the only one
                // since MultiSelect is off.
                this.listViewLines.Focus();
                return;
            }
            //
            // 明細
            ListViewItem item = this.listViewLines.SelectedItems[0];
            //
            // 表示
            this.ViewLine(item);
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
    /// 全チェックボタン押下時に発生。
    /// </summary>
    /// <param name="sender">送信元ウィンドウ</param>
    /// <param name="e">イベントパラメータ</param>
    private void HAL_CheckAll_CLICK(object sender, EventArgs e)
    {
        try
        {
            // SetAllItemsChecked raises ItemChecked for the changed items, which updates the
            // Delete state through SetResetEnabled.
            this.Cursor = Cursors.WaitCursor;
            //
            // 全チェック
            this.listViewLines.SetAllItemsChecked(true);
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
    /// チェック解除ボタン押下時に発生。
    /// </summary>
    /// <param name="sender">送信元ウィンドウ</param>
    /// <param name="e">イベントパラメータ</param>
    private void HAL_UnCheckAll_CLICK(object sender, EventArgs e)
    {
        try
        {
            // Unchecking every line leaves no checked items, so the Delete button and menu become
            // disabled.
            this.Cursor = Cursors.WaitCursor;
            //
            // チェック解除
            this.listViewLines.SetAllItemsChecked(false);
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
    /// コンテキストメニュー表示前に発生。
    /// </summary>
    /// <param name="sender">送信元ウィンドウ</param>
    /// <param name="e">イベントパラメータ</param>
    private void HAL_ContextMenuStrip_OPENING(object sender, CancelEventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            //
            // 明細無し
            if (this.listViewLines.Items.Count == 0)
            {
                // With no lines, only the two check menu items are changed here. Delete and View
                // keep the state set by their own handlers.
                this.menuCheckAll.Enabled    = false;
                this.menuUnCheckAll.Enabled  = false;
                return;
            }
            //
            // 明細有り
            this.menuCheckAll.Enabled    = true;
            this.menuUnCheckAll.Enabled  = true;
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
    /// 削除ボタン押下時に発生。
    /// </summary>
    /// <param name="sender">送信元ウィンドウ</param>
    /// <param name="e">イベントパラメータ</param>
    private void HAL_DeleteLines_CLICK(object sender, EventArgs e)
    {
        try
        {
            // DeleteLines asks for confirmation and may return without changing anything.
            this.Cursor = Cursors.WaitCursor;
            //
            // 削除
            this.DeleteLines();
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
    /// 年の項目を作成する。
    /// </summary>
    private void CreateYearItems()
    {
        //
        // クリア
        this.comboBoxYears.Items.Clear();
        //
        // 年
        this.comboBoxYears.Items.Add(string.Empty);
        //
        // 当日取得
        DateTime date = DateTime.Today;
        // The range is anchored on today's year, so the list moves when the clock's year changes.
        int      year = date.Year; // 年
        //
        // 年：ドロップダウン
        this.comboBoxYears.DropDownStyle  = ComboBoxStyle.DropDownList;
        // Thirty visible rows are enough for all 22 entries, so the year list never scrolls.
        this.comboBoxYears.MaxDropDownItems = 30;
        //
        // 前後10年まで作成
        int fromYear = year - 10;
        int toYear   = year + 10;
        int count    = this.comboBoxYears.Items.Count;
        // If today's year is Y, the items are the empty entry, then "Y-10年" through "Y+10年": 22
        // entries, with Y at index 11.
        for (int yy = fromYear; yy <= toYear; yy++)
        {
            this.comboBoxYears.Items.Add(yy.ToString() + "年");
            if (yy == year)
            {
                // count is the index of the item just added, because it starts at the one empty
                // entry and grows by one each pass.
                this.comboBoxYears.SelectedIndex = count; // 初期値：当年
            }
            //
            count++;
        }
    }
    /// <summary>
    /// 選択された年を取得する。
    /// </summary>
    /// <returns>年（未選択時は -1）</returns>
    private int SelectYearItem()
    {
        //
        // 入力フィールド
        string text = this.comboBoxYears.Text;
        //
        // 空文字時は無効
        int len = text.Length;
        // The empty entry gives -1, which GetRows reads as no year condition.
        if (len == 0)
        {
            return(-1);
        }
        //
        // 年
        string strYear = text.Substring(0, 4);
        //
        // 数値変換
        int year;
        // The first four characters of a "Y年" item hold a four-digit year, and they parse back to
        // Y.
        if (!int.TryParse(strYear, out year))
        {
            return(-1);
        }
        //
        // 年
        return(year);
    }
    /// <summary>
    /// 行を取得する。
    /// </summary>
    /// <returns>行配列</returns>
    private DataRow[] GetRows()
    {
        //
        // 検索条件を取得
        int    year   = this.SelectYearItem();
        // Month and day values above -1 become conditions, and any other value leaves that part
        // out.
        int    month  = this.comboBoxMonths.GetSelectedValue();
        int    day    = this.comboBoxDays.GetSelectedValue();
        string memo   = this.textBoxMemo.Text; // メモ
        //
        // 式作成 
        string filter = "1=1";
        // The "1=1" seed lets each condition be appended with " AND ". With no conditions, Select
        // returns every row.
        if (-1 < year)
        {
            filter += (" AND " + CalendarControl.YearColumn + '=' + year);
        }
        if (-1 < month)
        {
            filter += (" AND " + CalendarControl.MonthColumn + '=' + month);
        }
        if (-1 < day)
        {
            filter += (" AND " + CalendarControl.DayColumn + '=' + day);
        }
        //
        // メモ
        if (0 < memo.Length)
        {
            // Escaping keeps wildcard characters and quotes typed in the memo from changing the
            // meaning of the LIKE pattern.
            string pattern = EscapeLikeValue(memo);
            filter += " AND ";
            filter += " (";
            string lpc = CalendarControl.TitleColumn + " LIKE '*" + pattern + "*' OR ";
            // With year Y, month 3, no day and memo "50%", the filter is 1=1, then YearColumn=Y,
            // MonthColumn=3, then (TitleColumn LIKE '*50[%]*' OR ResourceKeyZ LIKE '*50[%]*').
            filter += (lpc + CalendarControl.ResourceKeyZ + " LIKE '*" + pattern + "*'");
            filter += ')';
        }
        //
        // 並び順
        string delimiter = CalendarControl.YearColumn + ',' + CalendarControl.MonthColumn + ',' + CalendarControl.DayColumn;
        //
        // 対象行取得
        DataRow[] rows = this._recordTable.Select(filter, delimiter);
        // The sort string orders rows by year, then month, then day, each ascending, so the list
        // shows dates in order.
        return(rows);
    }
    /// <summary>
    /// LIKE 条件の値をエスケープする。
    /// </summary>
    /// <param name="value">値</param>
    /// <returns>エスケープ後の値</returns>
    private static string EscapeLikeValue(string value)
    {
        // The output is at least as long as the input, so the input length is used as the starting
        // capacity.
        StringBuilder builder = new StringBuilder(value.Length);
        foreach (char c in value)
        {
            switch (c)
            {
                case '*':
                case '%':
                case '[':
                case ']':
                    // In a DataColumn expression, a wildcard or bracket inside brackets is taken
                    // as a literal, so "*" becomes "[*]".
                    builder.Append('[').Append(c).Append(']');
                    break;
                case '\'':
                    // The single quote ends the string literal in the filter, so it is doubled;
                    // "a'b" becomes "a''b".
                    builder.Append("''");
                    break;
                default:
                    builder.Append(c);
                    break;
            }
        }
        return(builder.ToString());
    }
    /// <summary>
    /// 行配列を明細リストに表示する。
    /// </summary>
    /// <param name="rows">行配列</param>
    private void ViewRows(DataRow[] rows)
    {
        try
        {
            // BeginUpdate stops redrawing while the list is rebuilt, and the matching EndUpdate is
            // in the finally block.
            this.listViewLines.BeginUpdate();
            this.listViewLines.Items.Clear();
            //
            int count = rows.Length;
            for (int gg = 0; gg < count; gg++)
            {
                DataRow row = rows[gg];
                //
                string strYear  = row[CalendarControl.YearColumn ].ToString();
                string strMonth = row[CalendarControl.MonthColumn].ToString();
                string strDay   = row[CalendarControl.DayColumn  ].ToString();
                string strDate  = strYear + '/' + strMonth + '/' + strDay;
                DateTime date;
                // The date string is built from the column values as year/month/day and parsed
                // with the current culture. Rows that do not form a valid date are skipped and get
                // no line.
                if (DateTime.TryParse(strDate, out date))
                {
                    string id       = string.Empty;
                    // The date column text uses ThemeCatalog.ConfigFile as its format string.
                    string key      = date.ToString(ThemeCatalog.ConfigFile);
                    string memo     = row[CalendarControl.TitleColumn].ToString();
                    string memoAll  = string.Empty;
                    string memoWidr = string.Empty;
                    string memoDepo = string.Empty;
                    string memoTran = string.Empty;
                    // The marker appears in a column only when that table has at least one row for
                    // this date, and is empty otherwise.
                    string sign     = "＠";

                    // Each check runs a Select on its table, so every listed row costs four
                    // filtered lookups.
                    bool isMemoAll  = this.HAL_ListViewLines_ExistRows(this._detailTable, date);
                    bool isMemoWidr = this.HAL_ListViewLines_ExistRows(this._archiveTable, date);
                    bool isMemoDepo = this.HAL_ListViewLines_ExistRows(this._backupTable, date);
                    bool isMemoTran = this.HAL_ListViewLines_ExistRows(this._tempTable, date);

                    if (isMemoAll)
                    {
                        memoAll = sign;
                    }
                    if (isMemoWidr)
                    {
                        memoWidr = sign;
                    }
                    if (isMemoDepo)
                    {
                        memoDepo = sign;
                    }
                    if (isMemoTran)
                    {
                        memoTran = sign;
                    }
                    //
                    // 表示
                    ListViewItem item = this.listViewLines.AddRow(false,
                        new string[] {
                                        id,
                                        key,
                                        memo,
                                        memoAll,
                                        memoWidr,
                                        memoDepo,
                                        memoTran
                        }
                    );
                    // Tag keeps the parsed date, which ViewLine and DeleteLines read back.
                    item.Tag = date;
                    item.ImageKey = "ListView.ico";
                }
            }
        }
        finally
        {
            // Button state is recomputed in the finally block, whether the loop finished or threw.
            this.HAL_ListViewLines_ExistRows();
            this.SetResetEnabled();
            this.listViewLines.EndUpdate();
        }
    }
    /// <summary>
    /// 明細を表示する。
    /// </summary>
    /// <param name="item">選択した明細</param>
    private void ViewLine(ListViewItem item)
    {
        // Tag always holds the DateTime that ViewRows set, so the conversion returns that date.
        DateTime key = Convert.ToDateTime(item.Tag);
        //
        // セット
        this._selectedDate = key;
        //
        // ダイアログの戻り値を設定
        this.DialogResult = DialogResult.OK;
        // The caller of ShowDialog gets OK and reads the date through GetSelectedDate.
        this.Close();
    }
    /// <summary>
    /// チェックした行を削除する。
    /// </summary>
    private void DeleteLines()
    {
        try
        {
            //
            // チェックなしは以降無効
            if (0 == this.listViewLines.CheckedItems.Count)
            {
                // With nothing checked, no prompt is shown and nothing changes.
                return;
            }
            //
            // メッセージ
            string message = string.Empty;
            message += "選択された明細を削除してもよろしいですか？";
            message += "（削除後、戻すことはできません。）";
            if (System.Windows.Forms.DialogResult.Cancel
                == AppUtilities.ConfirmOkCancel(this, message))
            {
                // Cancel stops the deletion; any other answer goes on.
                return;
            }
            //
            // チェックした行の日付TAGを保持
            ArrayList tags   = new ArrayList();
            //
            // チェックした行を保持
            ArrayList items  = new ArrayList();
            //
            // チェックした明細
            int count = this.listViewLines.CheckedItems.Count;
            // Items and dates are copied out first, because removing items from the list changes
            // CheckedItems while it is being walked.
            for (int kk = 0; kk < count; kk++)
            {
                ListViewItem item = this.listViewLines.CheckedItems[kk];
                items.Add(item);
                // This cast needs Tag to be a DateTime, which ViewRows always sets.
                DateTime date = (DateTime)item.Tag;
                tags.Add(date);
            }
            //
            // 明細削除
            ListViewItem[] remItems = (ListViewItem[])items.ToArray(typeof(ListViewItem));
            // Lines leave the list before any table changes, so if a removal below throws, the
            // list and the tables no longer match.
            this.listViewLines.RemoveItems(remItems);
            //
            for (int mm = 0; mm < tags.Count; mm++)
            {
                //
                // 対象日付
                DateTime key = (DateTime)tags[mm];
                //
                // 削除行を取得
                DataRow[] rowsRecord  = this.HAL_ListViewLines_GetRows(this._recordTable, key);
                DataRow[] rowsDetail  = this.HAL_ListViewLines_GetRows(this._detailTable, key);
                DataRow[] rowsArchive = this.HAL_ListViewLines_GetRows(this._archiveTable, key);
                DataRow[] rowsBackup  = this.HAL_ListViewLines_GetRows(this._backupTable, key);
                DataRow[] rowsTemp    = this.HAL_ListViewLines_GetRows(this._tempTable, key);

                //
                // 行削除
                this.HAL_ListViewLines_RemoveRows(this._recordTable , rowsRecord );
                this.HAL_ListViewLines_RemoveRows(this._detailTable , rowsDetail );
                this.HAL_ListViewLines_RemoveRows(this._archiveTable, rowsArchive);
                this.HAL_ListViewLines_RemoveRows(this._backupTable , rowsBackup );
                this.HAL_ListViewLines_RemoveRows(this._tempTable   , rowsTemp   );
            }
            //
            // フラグ
            this._hasDeletions = true;
        }
        finally
        {
            // This also runs when the user cancels, and then it leaves the button state as it was.
            this.HAL_ListViewLines_ExistRows();
            this.SetResetEnabled();
        }
    }
    /// <summary>
    /// チェックに応じて削除ボタンを有効化する。
    /// </summary>
    private void SetResetEnabled()
    {
        // Keeps Delete usable only while at least one line is checked.
        if (0 == this.listViewLines.CheckedItems.Count)
        {
            this.buttonDelete.Enabled = false;
            this.menuDeleteLines.Enabled   = false;
            return;
        }
        //
        // チェック有り
        this.buttonDelete.Enabled = true;
        this.menuDeleteLines.Enabled   = true;
    }
    /// <summary>
    /// 明細リストの存在有無で各ボタンを有効化する。
    /// </summary>
    private void HAL_ListViewLines_ExistRows()
    {
        // The check buttons and menus need at least one line to act on.
        if (0 == this.listViewLines.Items.Count)
        {
            this.buttonCheckAll.Enabled   = false;
            this.buttonUnCheckAll.Enabled = false;
            this.menuCheckAll.Enabled      = false;
            this.menuUnCheckAll.Enabled    = false;
            return;
        }
        //
        // 明細有り
        this.buttonCheckAll.Enabled = true;
        this.buttonUnCheckAll.Enabled = true;
        this.menuCheckAll.Enabled = true;
        this.menuUnCheckAll.Enabled = true;
    }
    /// <summary>
    /// 指定日付の行が存在するかどうかを返す。
    /// </summary>
    /// <param name="table">対象表</param>
    /// <param name="key">日付</param>
    /// <returns>存在する場合 true</returns>
    private bool HAL_ListViewLines_ExistRows(DataTable table, DateTime key)
    {
        //
        DataRow[] rows = this.HAL_ListViewLines_GetRows(table, key);
        //
        // 存在保証
        if (rows.Length == 0)
        {
            // An empty result means the table has no row for that year, month and day.
            return(false);
        }
        return(true);
    }
    /// <summary>
    /// 指定日付の行を取得する。
    /// </summary>
    /// <param name="table">対象表</param>
    /// <param name="key">日付</param>
    /// <returns>行配列</returns>
    private DataRow[] HAL_ListViewLines_GetRows(DataTable table, DateTime key)
    {
        // A DateTime's year, month and day are always at least 1, so all three conditions are
        // appended. A key for day 15 of month 3 in year Y gives 1=1 AND YearColumn=Y AND
        // MonthColumn=3 AND DayColumn=15.
        int year  = key.Year;
        int month = key.Month;
        int day   = key.Day;
        //
        // 式作成 
        string filter = "1=1";
        if (-1 < year)
        {
            filter += (" AND " + CalendarControl.YearColumn + '=' + year);
        }
        if (-1 < month)
        {
            filter += (" AND " + CalendarControl.MonthColumn + '=' + month);
        }
        if (-1 < day)
        {
            filter += (" AND " + CalendarControl.DayColumn + '=' + day);
        }
        //
        // 対象行取得
        DataRow[] rows = table.Select(filter);
        // No sort order is given, so callers must not depend on row order.
        return(rows);
    }
    /// <summary>
    /// 対象行を削除する。
    /// </summary>
    /// <param name="table">対象表</param>
    /// <param name="rows">削除行配列</param>
    private void HAL_ListViewLines_RemoveRows(DataTable table, DataRow[] rows)
    {
        // The rows come from Select on the same table, so each row belongs to it.
        int count = rows.Length;
        for (int gg = 0; gg < count; gg++)
        {
            DataRow row = rows[gg];
            // Rows.Remove takes the row out of the table's collection, and the caller's table
            // reference sees the change.
            table.Rows.Remove(row);
        }
    }
}
