/*
 * Shows one month as a ListView grid with one row per day and one column per item definition. It
 * also lets the user open a day in DailyChecklistForm, then writes the returned flags back into
 * the shared DataTables. The caller supplies four DataTables and a start date through the setters
 * before the form is shown. Load then builds the columns from tmpColDataTB, fills the rows for the
 * month, and writes the month to the status label. The navigation handlers rebuild only the rows.
 * The detail path updates tmpGroupDataTB and tmpDataDataTB and raises isDataEdit and isEntry,
 * which the caller reads through Changed() and RecordCreated(). Copy, export and print all take
 * their data from the ListView as it is currently shown.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Collections.Generic;

/// <summary>
/// 月間カレンダー一覧画面
/// </summary>
public sealed class CalendarForm3 : StatusBarForm2
{
    /// <summary>
    /// Only stored and returned through Config and SetConfig; nothing else in this class reads it.
    /// </summary>
    private CalendarControl calendarConfig;// カレンダー設定
    /// <summary>
    /// Day supplied by the caller; Load uses it to pick the first month shown, and the
    /// parameterless GetShopDataCommon reads it. Month navigation never changes it.
    /// </summary>
    private DateTime tmpCalendarDate;// カレンダー選択日付
    private String tmpHeaderText;// ヘッダ文字列
    /// <summary>
    /// Used as the window text at Load and as the print title through TitleText.
    /// </summary>
    private String tmpShopName;// タイトル文字列
    /// <summary>
    /// Never read here except to hand it to the detail dialog.
    /// </summary>
    private DataTable tmpShopDataTB;// 項目テーブル
    /// <summary>
    /// Holds one row per day, matched on the year, month and day columns; EntryDetailProc adds a
    /// row when the edited day has none.
    /// </summary>
    private DataTable tmpGroupDataTB;// 日付データ
    /// <summary>
    /// Each row defines one grid column: ResourceKeyZ supplies the header text and the sort key,
    /// and ResourceKeyY supplies the item key that links it to tmpDataDataTB.
    /// </summary>
    private DataTable tmpColDataTB;	// 項目データ
    /// <summary>
    /// Holds per-day, per-item rows with year, month and day, item key ResourceKeyY, flag
    /// ResourceKeyAB and ResourceKeyB; DataUpdate adds and changes rows here.
    /// </summary>
    private DataTable tmpDataDataTB;	// データ
    /// <summary>
    /// Any day inside the month on screen; Previous and Next step one month from it, and
    /// SetCalendarDate overwrites it.
    /// </summary>
    private DateTime tmpDate;// 表示月

    /// <summary>
    /// Set to true after the detail dialog writes data; nothing in this class resets it.
    /// </summary>
    private bool isDataEdit;// データ編集状態
    /// <summary>
    /// Set to true only when EntryDetailProc has to add a new day row to tmpGroupDataTB.
    /// </summary>
    private bool isEntry;				// 登録状態

    /// <summary>
    /// Header for the date column, which always sits at index 0 of gridColumnHeaders.
    /// </summary>
    private ColumnHeader colTop;
    /// <summary>
    /// Index 0 is the date column; index i+1 is the header built from resultDataRows[i].
    /// </summary>
    private ColumnHeader[] gridColumnHeaders;
    /// <summary>
    /// Sorted column definitions; entry i fills ListView column i+1, and SetCalendarLine,
    /// EntryDetailProc and FormKeepProc all depend on that offset of one.
    /// </summary>
    private DataRow[] resultDataRows;
    private System.ComponentModel.IContainer components = null;

    private ContextMenuStrip MenuContextMenuStrip;
    private ToolStripMenuItem menuPrevious;
    private ToolStripMenuItem menuThisMonth;
    private ToolStripMenuItem menuNext;
    private ImageList imageList1;
    private ImageList imageList2;
    private Panel mainPanel;
    private SortableListView gridListView;
    private ColumnHeader columnHeader2;
    private ColumnHeader columnHeader3;
    private ColumnHeader columnHeader4;
    private ColumnHeader columnHeader5;
    private ColumnHeader columnHeader6;
    private ColumnHeader columnHeader7;
    private ColumnHeader columnHeader8;
    private ColumnHeader columnHeader9;
    private ColumnHeader columnHeader10;
    private ColumnHeader columnHeader11;
    private ColumnHeader columnHeader12;
    private ColumnHeader columnHeader13;
    private ColumnHeader columnHeader1;
    private ToolStrip lineToolStrip;
    private ToolStripSeparator UIEditCutSeparatorToolStripSeparator;
    private ToolStripButton detailToolStripButton;
    private ToolStripSeparator UIEditCopySeparatorToolStripSeparator;
    private ToolStripButton previousToolStripButton;
    private ToolStripButton thisMonthToolStripButton;
    private ToolStripSeparator UIFormatZoomSeparatorToolStripSeparator;
    private ToolStripButton nextToolStripButton;
    private ToolStripButton copyToolStripButton;
    private ToolStripButton exportToolStripButton;
    private ToolStripSeparator toolStripSeparator8;
    private ToolStripButton printToolStripButton;
    private ToolStripMenuItem menuDetail;
    private ToolStripSeparator toolStripSeparator4;
    private ToolStripSeparator toolStripSeparator5;
    private ToolStripMenuItem menuCopy;
    private ToolStripMenuItem menuExport;
    private ToolStripSeparator toolStripSeparator7;
    private ToolStripMenuItem menuPrint;
    private ColumnHeader columnHeader14;
    private ColumnHeader columnHeader15;
    private ColumnHeader columnHeader16;
    private ToolStripMenuItem menuPrintSetting;

    public CalendarForm3()
    {
        // Must run first, because every control referenced below is created inside it.
        InitializeComponent();
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        mainPanel.Dock = DockStyle.Fill;
        this.gridListView.Dock = DockStyle.Fill;
        this.gridListView.ContextMenuStrip = MenuContextMenuStrip;
        this.gridListView.GridLines = true;
        this.gridListView.SmallImageList = imageList2;

        // A selection change only re-evaluates whether the detail commands are enabled.
        this.gridListView.SelectedIndexChanged += new System.EventHandler(GridListView_SelectedIndexChanged);
        // Enter on an item opens the same edit path as the detail button.
        this.gridListView.AddItemEnterHandler(new EntryEventHandler(GridListView_ItemEnter));

        this.Load += new System.EventHandler(LineEntryForm_Load);
        // The context menu items and the toolbar buttons share handlers; print settings exists
        // only as a menu item.
        this.menuPrevious.Click += new System.EventHandler(PreviousButton_Click);
        this.menuThisMonth.Click += new System.EventHandler(ThisMonthButton_Click);
        this.menuNext.Click += new System.EventHandler(NextButton_Click);
        this.menuDetail.Click += new System.EventHandler(DetailButton_Click);
        this.menuCopy.Click += new System.EventHandler(CopyButton_Click);
        this.menuExport.Click += new System.EventHandler(ExportButton_Click);
        this.menuPrint.Click += new System.EventHandler(PrintButton_Click);
        this.menuPrintSetting.Click += new System.EventHandler(PrintSettingButton_Click);

        this.previousToolStripButton.Click += new System.EventHandler(PreviousButton_Click);
        this.thisMonthToolStripButton.Click += new System.EventHandler(ThisMonthButton_Click);
        this.nextToolStripButton.Click += new System.EventHandler(NextButton_Click);
        this.detailToolStripButton.Click += new System.EventHandler(DetailButton_Click);
        this.copyToolStripButton.Click += new System.EventHandler(CopyButton_Click);
        this.exportToolStripButton.Click += new System.EventHandler(ExportButton_Click);
        this.printToolStripButton.Click += new System.EventHandler(PrintButton_Click);

        isDataEdit = false;
        isEntry = false;
    }

    /// <summary>
    /// カレンダー設定の取得
    /// </summary>
    /// <returns>カレンダー設定</returns>
    public CalendarControl Config()
    {
        return calendarConfig;
    }

    /// <summary>
    /// カレンダー設定の設定
    /// </summary>
    /// <param name="value">カレンダー設定</param>
    public void SetConfig(CalendarControl value)
    {
        calendarConfig = value;
    }

    /// <summary>
    /// カレンダー日付の取得
    /// </summary>
    /// <returns>カレンダー日付</returns>
    internal DateTime SelectedDate()
    {
        return tmpCalendarDate;
    }

    /// <summary>
    /// カレンダー日付の設定
    /// </summary>
    /// <param name="value">カレンダー日付</param>
    internal void SetSelectedDate(DateTime value)
    {
        tmpCalendarDate = value;
    }

    /// <summary>
    /// ヘッダ文字列の取得
    /// </summary>
    /// <returns>ヘッダ文字列</returns>
    internal string HeaderText()
    {
        return tmpHeaderText;
    }

    /// <summary>
    /// ヘッダ文字列の設定
    /// </summary>
    /// <param name="value">ヘッダ文字列</param>
    internal void SetHeaderText(string value)
    {
        tmpHeaderText = value;
    }

    /// <summary>
    /// タイトル文字列の取得
    /// </summary>
    /// <returns>タイトル文字列</returns>
    internal string TitleText()
    {
        return tmpShopName;
    }

    /// <summary>
    /// タイトル文字列の設定
    /// </summary>
    /// <param name="value">タイトル文字列</param>
    internal void SetTitleText(string value)
    {
        tmpShopName = value;
    }


    /// <summary>
    /// 項目テーブルの取得
    /// </summary>
    /// <returns>項目テーブル</returns>
    public DataTable ItemTable()
    {
        return tmpShopDataTB;
    }

    /// <summary>
    /// 項目テーブルの設定
    /// </summary>
    /// <param name="value">項目テーブル</param>
    public void SetItemTable(DataTable value)
    {
        tmpShopDataTB = value;
    }


    /// <summary>
    /// 日付データの取得
    /// </summary>
    /// <returns>日付データ</returns>
    public DataTable DayRecords()
    {
        return tmpGroupDataTB;
    }

    /// <summary>
    /// 日付データの設定
    /// </summary>
    /// <param name="value">日付データ</param>
    public void SetDayRecords(DataTable value)
    {
        tmpGroupDataTB = value;
    }


    /// <summary>
    /// 項目データの取得
    /// </summary>
    /// <returns>項目データ</returns>
    public DataTable ColumnDefinitions()
    {
        return tmpColDataTB;
    }

    /// <summary>
    /// 項目データの設定
    /// </summary>
    /// <param name="value">項目データ</param>
    public void SetColumnDefinitions(DataTable value)
    {
        tmpColDataTB = value;
    }


    /// <summary>
    /// データの取得
    /// </summary>
    /// <returns>データ</returns>
    public DataTable EntryRecords()
    {
        return tmpDataDataTB;
    }

    /// <summary>
    /// データの設定
    /// </summary>
    /// <param name="value">データ</param>
    public void SetEntryRecords(DataTable value)
    {
        tmpDataDataTB = value;
    }


    /// <summary>
    /// 表示月の取得/設定
    /// </summary>
    /// <value></value>
    /// <returns>日付</returns>
    /// <remarks></remarks>
    private DateTime TmpDate
    {
        get { return tmpDate; }
        set { tmpDate = value; }
    }


    /// <summary>
    /// 編集状態を示す値を返します
    /// </summary>
    /// <returns></returns>
    /// <remarks></remarks>
    internal bool Changed()
    {
        return isDataEdit;
    }


    /// <summary>
    /// 登録状態を示す値を返します
    /// </summary>
    /// <returns></returns>
    /// <remarks></remarks>
    internal bool RecordCreated()
    {
        return isEntry;
    }

    /// <summary>
    /// フォームロード時
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    /// <remarks></remarks>
    private void LineEntryForm_Load(object sender, System.EventArgs e)
    {
        // Skips all data-driven setup while the form is hosted by the designer, where the tables
        // are not set.
        if (this.DesignMode) return;

        try
        {
            // The title comes from the value passed to SetTitleText, not from the text set inside
            // InitializeComponent.
            this.Text = tmpShopName;

            // 画像を設定
            menuPrevious.Image = imageList1.Images["Edit.png"];
            menuThisMonth.Image = imageList1.Images["List.png"];
            menuNext.Image = imageList1.Images["Delete.png"];
            menuDetail.Image = imageList1.Images["Entry.png"];

            menuCopy.Image = imageList1.Images["Copy.png"];
            menuExport.Image = imageList1.Images["Export.png"];
            menuPrint.Image = imageList1.Images["Print.png"];
            menuPrintSetting.Image = imageList1.Images["Item.png"];

            previousToolStripButton.Image = imageList1.Images["Edit.png"];
            thisMonthToolStripButton.Image = imageList1.Images["List.png"];
            nextToolStripButton.Image = imageList1.Images["Delete.png"];
            detailToolStripButton.Image = imageList1.Images["Entry.png"];

            copyToolStripButton.Image = imageList1.Images["Copy.png"];
            exportToolStripButton.Image = imageList1.Images["Export.png"];
            printToolStripButton.Image = imageList1.Images["Print.png"];

            // The order matters: CreateColumns fills resultDataRows and gridColumnHeaders, and
            // both DisplayColumns and SetCalendarDate read them.
            CreateColumns();

            DisplayColumns();

            // 指定日付表示処理
            SetCalendarDate(tmpCalendarDate);

            // 年月表示
            ShowYearMonth();

            // The rows have just been rebuilt with nothing selected, so the detail commands start
            // out disabled.
            SetButtonEnabled();

        }
        catch (Exception ex)
        {
            // エラーメッセージの表示
            AppUtilities.ShowError(this, ex);
        }
    }

    /// <summary>
    /// 1ヶ月戻るボタンクリック時
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    /// <remarks></remarks>
    private void PreviousButton_Click(object sender, System.EventArgs e)
    {
        try
        {
            // All click handlers share one pattern: a wait cursor, then errors reported through
            // AppUtilities.ShowError, then the cursor restored in finally even after a failure.
            this.Cursor = Cursors.WaitCursor;
            // AddMonths clamps the day. For example, a 31st in a 31-day month moves back to the
            // 30th of a 30-day month. Only year and month matter here, because SetCalendarDate
            // always starts at day 1.
            DateTime aCalDate = tmpDate.AddMonths(-1);          // 1か月前の日付を取得
            SetCalendarDate(aCalDate);                          // 指定日付で表示
            ShowYearMonth();
        }
        catch (Exception ex)
        {
            // エラーメッセージの表示
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// 今月表示ボタンクリック時
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    /// <remarks></remarks>
    private void ThisMonthButton_Click(object sender, System.EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            // Shows the month that contains today's system date; tmpCalendarDate is left
            // unchanged.
            DateTime aCalDate = DateTime.Today;                 // システム日付取得
            SetCalendarDate(aCalDate);                          // 指定日付で表示
            ShowYearMonth();
        }
        catch (Exception ex)
        {
            // エラーメッセージの表示
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// 1ヶ月後ボタンクリック時
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    /// <remarks></remarks>
    private void NextButton_Click(object sender, System.EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            // Same clamping as in PreviousButton_Click; a day such as the 31st may become the last
            // day of a shorter month.
            DateTime aCalDate = tmpDate.AddMonths(1);			// 1ヶ月後の日付を取得
            SetCalendarDate(aCalDate);						// 指定日付で表示
            ShowYearMonth();
        }
        catch (Exception ex)
        {
            // エラーメッセージの表示
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// 詳細ボタンクリック時
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    /// <remarks></remarks>
    private void DetailButton_Click(object sender, System.EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            // 選択日付の編集
            EntryDetailProc();

        }
        catch (Exception ex)
        {
            // エラーメッセージの表示
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// コピーボタンクリック時
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    /// <remarks></remarks>
    private void CopyButton_Click(object sender, System.EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            EntryCopyButtonProc();

        }
        catch (Exception ex)
        {
            // エラーメッセージの表示
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// エクスポートボタンクリック時
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    /// <remarks></remarks>
    private void ExportButton_Click(object sender, System.EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            EntryExportButtonProc();
        }
        catch (Exception ex)
        {
            // エラーメッセージの表示
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// 印刷ボタンクリック時
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    /// <remarks></remarks>
    private void PrintButton_Click(object sender, System.EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            EntryPrintButtonProc();
        }
        catch (Exception ex)
        {
            // エラーメッセージの表示
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// 印刷設定ボタンクリック時
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    /// <remarks></remarks>
    private void PrintSettingButton_Click(object sender, System.EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            FormKeepProc();
        }
        catch (Exception ex)
        {
            // エラーメッセージの表示
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// 選択行変更時
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    /// <remarks></remarks>
    private void GridListView_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        try
        {
            // Reached on every selection change, including the deselect that happens while the
            // rows are cleared.
            SetButtonEnabled();
        }
        catch (Exception ex)
        {
            // エラーメッセージの表示
            AppUtilities.ShowError(this, ex);
        }
    }


    /// <summary>
    /// GridListViewで項目決定時
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    /// <remarks></remarks>
    private void GridListView_ItemEnter(object sender, ListItemEventArgs2 e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            // Uses the ListView's current selection rather than anything carried in e.
            EntryDetailProc();
        }
        catch (Exception ex)
        {
            // エラーメッセージの表示
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// 項目行初期設定
    /// </summary>
    /// <remarks></remarks>
    private void CreateColumns()
    {
        // ソート
        String strSelect = CalendarControl.ResourceKeyZ + EmbeddedStrings.LookupString(-896221915) + CalendarControl.ResourceKeyY;

        // 項目データ取得
        resultDataRows = tmpColDataTB.Select(string.Empty, strSelect);

        // The array is one longer than the number of definitions, to make room for the leading
        // date column at index 0.
        gridColumnHeaders = new ColumnHeader[resultDataRows.Length + 1];

        // 列ヘッダーの作成
        // 先頭列
        colTop = new ColumnHeader();
        // The date column header is fixed and does not come from tmpColDataTB.
        colTop.Text = "年月日";
        gridColumnHeaders[0] = colTop;

        // Rows are taken in the sorted order, so the position of a definition in resultDataRows
        // decides its column.
        for (Int32 i = 0; i < resultDataRows.Length; i++)
        {
            Int32 index = i + 1;
            DataRow dr = resultDataRows[i];
            // The header text is the definition's ResourceKeyZ value; a DBNull value becomes an
            // empty header.
            String colName = dr[CalendarControl.ResourceKeyZ].ToString();

            // 見出し部作成
            ColumnHeader colHeader = new ColumnHeader();
            colHeader.Text = colName;
            colHeader.TextAlign = HorizontalAlignment.Center;
            // The definition row is kept in Tag so that each header carries its source row.
            colHeader.Tag = dr;

            // 項目行追加
            gridColumnHeaders[index] = colHeader;

        }
    }

    /// <summary>
    /// LIstView列作成
    /// </summary>
    /// <remarks></remarks>
    private void DisplayColumns()
    {
        // Replaces every column created in InitializeComponent with the columns built from the
        // data.
        this.gridListView.Columns.Clear();
        this.gridListView.Columns.AddRange(gridColumnHeaders);
    }


    /// <summary>
    /// 指定した日付を元にカレンダーの日付を再設定します
    /// </summary>
    /// <param name="aCalDate">指定日付</param>
    /// <remarks></remarks>
    private void SetCalendarDate(DateTime aCalDate)
    {
        // 選択日付を保持
        tmpDate = aCalDate;

        try
        {
            // Suspends repainting while up to 31 rows are added; the finally block always calls
            // EndUpdate, even if a query throws.
            gridListView.BeginUpdate();

            // リストビューのアイテムをクリア
            this.gridListView.Items.Clear();

            // Only the year and month of aCalDate are used; the day merely marks which month to
            // show.
            Int32 year = aCalDate.Year;
            Int32 month = aCalDate.Month;

            // 対象月の１日
            DateTime wkDate = new DateTime(year, month, 1);

            // 翌月
            DateTime wkNextDate = aCalDate.AddMonths(1);

            // The 1st of the next month minus one day gives the last day of the target month. For
            // example, a date in a 30-day month gives next month's 1st, and one day earlier is the
            // 30th; leap Februaries work out the same way.
            Int32 wkYear = wkNextDate.Year;
            Int32 wkMonth = wkNextDate.Month;
            DateTime wkWork = new DateTime(wkYear, wkMonth, 1);
            // 対象月の月末日
            DateTime wkToDate = wkWork.AddDays(-1);
            DateTime wkCurrent = default(DateTime);													// 日付格納用

            // 本月最終日まで
            for (wkCurrent = wkDate; wkCurrent <= wkToDate; wkCurrent = wkCurrent.AddDays(1))
            {
                // Adds one row per calendar day, in order, so a month shows 28 to 31 rows.
                SetCalendarLine(wkCurrent);
            }

            // 調整用ダミー列を追加
            ColumnHeader colHeader1 = new ColumnHeader();
            // With HeaderSize, ListView stretches the last column to fill the remaining width.
            // Adding an empty column for the duration means every real column, including the last
            // item column, sizes to its own header text.
            this.gridListView.Columns.Add(colHeader1);

			// リストの幅を自動調整します
			for (int i = 0; i < this.gridListView.Columns.Count; i++) {
				// Columns are sized to their header text, not to their cell content.
				this.gridListView.AutoResizeColumn(i, ColumnHeaderAutoResizeStyle.HeaderSize);
			}

			// ダミー列削除
			this.gridListView.Columns.Remove(colHeader1);
        }
        finally
        {
            // Balances BeginUpdate above on both the normal path and the exception path.
            this.gridListView.EndUpdate();
        }
    }

	/// <summary>
	/// 年月表示
	/// </summary>
	/// <remarks></remarks>
	private void ShowYearMonth() {
		// ラベルに年月を表示
		String strDispYM = tmpDate.ToString(ThemeCatalog.StyleSheet);
		// The format string comes from ThemeCatalog.StyleSheet, and the label belongs to the
		// StatusBarForm2 base.
		GetStatusLabel().Text = strDispYM;
	}

	/// <summary>
	/// ListViewにデータを表示させる
	/// </summary>
	/// <param name="aDate">表示対象の年月日</param>
	/// <remarks></remarks>
	private void SetCalendarLine(DateTime aDate) {
		// The first cell uses ThemeCatalog.ConfigFile as its format; DataUpdate and
		// EntryDetailProc use the same format, so the text stays the same for a given day.
		String aDispYmd = aDate.ToString(ThemeCatalog.ConfigFile);
		Hashtable shopCaleTbl = null;
		// Fills shopCaleTbl with item key to display string for this day; the array it returns is
		// not used here.
		GetShopData(aDate, out shopCaleTbl);

		// 項目数
		Int32 resultLengh = resultDataRows.Length;

		// リストアップ用データ
		String[] commonData = new String[resultLengh + 1];
		// Cell 0 is the date; cells 1..n line up with resultDataRows.
		commonData[0] = aDispYmd;

		// データ編集
		for (Int32 i = 0; i < resultLengh; i++) {
			DataRow dr = resultDataRows[i];
			String xClm = dr[CalendarControl.ResourceKeyY].ToString();
			String strComChilNo = string.Empty;

			// 項目の値を取得
			if ((shopCaleTbl)[xClm] != null) {
				strComChilNo = (shopCaleTbl)[xClm].ToString();
			}

			Int32 arrayNo = i + 1;
			commonData[arrayNo] = strComChilNo;
		}

		// The meaning of the boolean argument to AddRow is defined in SortableListView.
		ListViewItem item = this.gridListView.AddRow(false, commonData);
		// Holds the day as a DateTime; EntryDetailProc casts Tag back to DateTime, so every row
		// must carry one.
		item.Tag = aDate;

		// 曜日判定
		String dayofweekKey = "Weekday.png";
		// Sunday and Saturday get their own imageList2 icons; every other day uses Weekday.png.
		switch (aDate.DayOfWeek) {
			// 日曜日
			case DayOfWeek.Sunday:
				dayofweekKey = "Sunday.png";
				break;
			// 土曜日
			case DayOfWeek.Saturday:
				dayofweekKey = "Saturday.png";
				break;
		}
		item.ImageKey = dayofweekKey;
	}

	/// <summary>
	/// 指定日付のデータ取得
	/// </summary>
	/// <param name="aDate">基準日</param>
	/// <param name="ShopCaleTbl">項目ごとの表示値</param>
	/// <returns></returns>
	/// <remarks></remarks>
	private DataRow[] GetShopData(DateTime aDate, out Hashtable ShopCaleTbl) {
		// Always a fresh table, so a day with no rows returns an empty map instead of null.
		ShopCaleTbl = new Hashtable();

		// An empty item key makes the overload below match every item of that day.
		DataRow[] dr = GetShopData(aDate, string.Empty);

		// 日付毎のデータを格納
		for (Int32 i = 0; i < dr.Length; i++){
			DataRow wk_dr = dr[i];
			String colNo = wk_dr[CalendarControl.ResourceKeyY].ToString();
			String colYasumiFlg = wk_dr[CalendarControl.ResourceKeyAB].ToString();
			Boolean blnYasumiFlg = false;
			// TryParse accepts only "True" or "False", ignoring case; any other text, such as "1"
			// or an empty string, leaves the flag false and gives an empty cell.
			Boolean.TryParse(colYasumiFlg, out blnYasumiFlg);
			String strYasumiFlg = string.Empty;
			if (blnYasumiFlg) {
				// Only a true flag puts text in the cell; that text is a looked-up string that is
				// the same for every item.
				strYasumiFlg = EmbeddedStrings.LookupString(-896221890);
			}
			// Hashtable.Add throws on a repeated key. If two rows share the same day and item,
			// this throws, and the calling handler shows the error.
			ShopCaleTbl.Add(colNo, strYasumiFlg);
		}

		return dr;
	}

	/// <summary>
	/// 指定日付・項目のデータ取得
	/// </summary>
	/// <param name="aDate"></param>
	/// <param name="aClm"></param>
	/// <remarks></remarks>
	private DataRow[] GetShopData(DateTime aDate, String aClm) {
		Int32 year = aDate.Year;
		Int32 month = aDate.Month;
		Int32 day = aDate.Day;

		// 指定日付のデータを検索
		String aDisplayQuery = EmbeddedStrings.LookupString(-896207312);
		// Adds one condition each for the year, month and day columns, with the values inserted as
		// plain numbers.
		aDisplayQuery += EmbeddedStrings.LookupString(-896207298) + CalendarControl.YearColumn + EmbeddedStrings.LookupString(-896207351) + year;
		aDisplayQuery += EmbeddedStrings.LookupString(-896207298) + CalendarControl.MonthColumn + EmbeddedStrings.LookupString(-896207351) + month;
		aDisplayQuery += EmbeddedStrings.LookupString(-896207298) + CalendarControl.DayColumn + EmbeddedStrings.LookupString(-896207351) + day;

		// 対象項目指定あり
		if (0 < aClm.Length) {
			// Only applied when an item key is given. Single quotes are doubled, which is how
			// DataTable filter expressions escape a quote inside a quoted string literal.
			aDisplayQuery += EmbeddedStrings.LookupString(-896207298) + CalendarControl.ResourceKeyY + EmbeddedStrings.LookupString(-896207318) + aClm.Replace("'", "''") + EmbeddedStrings.LookupString(-896207295);
		}

		// Results are sorted by the day column; since the filter fixes a single day, this ordering
		// rarely matters.
		String sortColumn = CalendarControl.DayColumn;
		DataRow[] result = tmpDataDataTB.Select(aDisplayQuery, sortColumn);

		return result;
	}


	// 選択日付の日付データ取得
	private DataRow GetShopDataCommon()
	{
		// 選択した年月日取得
		Int32 year = tmpCalendarDate.Year;
		// Reads the caller's tmpCalendarDate, not the row selected in the grid.
		Int32 month = tmpCalendarDate.Month;
		Int32 day = tmpCalendarDate.Day;

		return GetShopDataCommon(year, month, day);
	}


	// 日付データ取得
	private DataRow GetShopDataCommon(Int32 year, Int32 month, Int32 day)
	{
		// 選択した年月日のデータを取得
		string query = EmbeddedStrings.LookupString(-896207312);
		// Filters tmpGroupDataTB by year, month and day, each with its own looked-up prefix.
		query += EmbeddedStrings.LookupString(-896225425) + year;
		query += EmbeddedStrings.LookupString(-896225442) + month;
		query += EmbeddedStrings.LookupString(-896225460) + day;

		DataRow[] dr = tmpGroupDataTB.Select(query);

		// Returns null when the day has no row; if several match, only the first is used.
		if (dr.Length == 0) {
			return null;
		}
		return dr[0];
	}


	/// <summary>
	/// 	データ格納・データ更新
	/// </summary>
	/// <param name="aDate">対象年月日</param>
	/// <param name="Year">年</param>
	/// <param name="Month">月</param>
	/// <param name="Day">日</param>
	/// <param name="aShopCaleTbl">データ</param>
	/// <remarks></remarks>
	private void DataUpdate(DateTime aDate, Int32 Year, Int32 Month, Int32 Day, Hashtable aShopCaleTbl)
	{
		// One pass per item key returned by the dialog; an item the dialog leaves out keeps its
		// stored flag.
		foreach (Object Key in aShopCaleTbl.Keys)
		{
			String CLM = Key.ToString();
			// The stored value's text is parsed as a bool, so anything other than "True" or
			// "False" is treated as false.
			String KoumokuMemo = aShopCaleTbl[CLM].ToString();
			Boolean blnYasumiFlg = false;
			Boolean.TryParse(KoumokuMemo, out blnYasumiFlg);

			// カレンダー項目取得
			DataRow[] dr = GetShopData(aDate, CLM);

			// 対象データがない場合登録
			DataRow addRowData = null;
			// When there is no row yet for this day and item, one is created with the date parts,
			// the formatted date in ResourceKeyB and the item key.
			if(dr.Length == 0){

				// 項目
				addRowData = tmpDataDataTB.NewRow();
				addRowData[CalendarControl.YearColumn] = Year;
				addRowData[CalendarControl.MonthColumn] = Month;
				addRowData[CalendarControl.DayColumn] = Day;
				addRowData[CalendarControl.ResourceKeyB] = aDate.ToString(ThemeCatalog.ConfigFile);
				addRowData[CalendarControl.ResourceKeyY] = CLM;

				tmpDataDataTB.Rows.Add(addRowData);
			}
			else
			{
				// When matching rows exist, only the first is updated.
				addRowData = dr[0];
			}

			// 指定データをセット
			addRowData[CalendarControl.ResourceKeyAB] = blnYasumiFlg;

		}
	}


	/// <summary>
	/// 選択日付の編集
	/// </summary>
	/// <remarks></remarks>
	private void EntryDetailProc()
	{
		// Does nothing without a selection; the grid is single-select, so item 0 is the only
		// possible selection.
		if (this.gridListView.SelectedItems.Count == 0) {
			return;
		}

		// 基準日
		ListViewItem wkSelectItem = this.gridListView.SelectedItems[0];
		// The cast relies on SetCalendarLine having stored a DateTime in every item's Tag.
		DateTime aDate = ((DateTime)(wkSelectItem.Tag));
		// 基準日取得
		Int32 year = aDate.Year;
		Int32 month = aDate.Month;
		Int32 day = aDate.Day;

		// 編集画面表示
		DailyChecklistForm wkDispForm = new DailyChecklistForm();
		try
		{
			// 当該日付のデータ取得
			DataRow dr = GetShopDataCommon(year, month, day);


			// 各種データセット
			wkDispForm.SetCurrentDate(aDate);
			wkDispForm.SetSourceTable(this.tmpShopDataTB);
			wkDispForm.SetLookupTable(this.tmpGroupDataTB);
			wkDispForm.SetItemTable(this.tmpColDataTB);
			wkDispForm.SetStateTable(this.tmpDataDataTB);

			// 編集画面表示
			DialogResult rtDialog = wkDispForm.ShowDialog(this);

			// キャンセルが押されれば終了
			if (DialogResult.Cancel == rtDialog) {
				return;
			}

			// データが０件なら終了
			if (wkDispForm.GetCheckedStates() == null) {
				return;
			}
			if (wkDispForm.GetCheckedStates().Count == 0) {
				return;
			}

			// 項目ごとの入力値を取得
			Hashtable rtShopCaleTbl = wkDispForm.GetCheckedStates();

			// 選択日付を文字列で取得
			String ApiYmd = aDate.ToString(ThemeCatalog.ConfigFile);

			// 対象年月日がなかったら登録
			if (dr == null) {
				dr = tmpGroupDataTB.NewRow();
				dr[CalendarControl.YearColumn] = year;
				dr[CalendarControl.MonthColumn] = month;
				dr[CalendarControl.DayColumn] = day;
				tmpGroupDataTB.Rows.Add(dr);
				isEntry = true;
			}

			// データ更新
			DataUpdate(aDate, year, month, day, rtShopCaleTbl);
			isDataEdit = true;

			// 項目ごとの表示値を取得
			Hashtable resultCalHash = null;
			// Rebuilds the cell texts through the same path as SetCalendarLine, so an edited row
			// looks the same as a freshly loaded one.
			GetShopData(aDate, out resultCalHash);

			// 項目数
			Int32 gridColLengh = resultDataRows.Length;
			String[] commonData2 = new String[gridColLengh + 1];
			commonData2[0] = ApiYmd;
			for (Int32 i = 0; i < gridColLengh; i++) {
				DataRow resultdr = resultDataRows[i];
				String xClm = resultdr[CalendarControl.ResourceKeyY].ToString();
				String strComChilNo = string.Empty;

				// 項目の値を取得
				if ((resultCalHash)[xClm] != null) {
					strComChilNo = (resultCalHash)[xClm].ToString();
				}

				Int32 arrayNo = i + 1;
				commonData2[arrayNo] = strComChilNo;
			}

			// Only the selected item is refreshed; the other days' rows stay as they are.
			this.gridListView.UpdateRow(wkSelectItem, commonData2);

			// 曜日判定
			String dayofweekKey = "Weekday.png";
			switch (aDate.DayOfWeek) {
				// 日曜日
				case DayOfWeek.Sunday:
					dayofweekKey = "Sunday.png";
					break;
				// 土曜日
				case DayOfWeek.Saturday:
					dayofweekKey = "Saturday.png";
					break;
			}
			wkSelectItem.ImageKey = dayofweekKey;
			isDataEdit = true;
		}
		finally
		{
			wkDispForm.Dispose();
		}
	}

	/// <summary>
	/// コピー
	/// </summary>
	/// <remarks></remarks>
	private void EntryCopyButtonProc()
	{
		// Text taken from the ListView as currently shown; an empty result copies nothing and
		// shows no message.
		String Str = AppUtilities.ListViewToText(gridListView);
		if (0 < Str.Length) {
			System.Windows.Forms.Clipboard.SetText(Str);
			AppUtilities.ShowInfo(this, EmbeddedStrings.LookupString(-896207170));
		}
	}

	/// <summary>
	/// エクスポート
	/// </summary>
	/// <remarks></remarks>
	private void EntryExportButtonProc()
	{
		SaveFileDialog frmSaveFileName = new SaveFileDialog();
		// The dialog title and file filter come from ThemeCatalog.
		frmSaveFileName.Title = ThemeCatalog.FontStyle;
		frmSaveFileName.Filter = ThemeCatalog.ExtensionText;

		// キャンセルだったら終了
		if (DialogResult.Cancel == frmSaveFileName.ShowDialog(this)) {
			return;
		}

		// ファイル名
		String tmpFileName = frmSaveFileName.FileName;
		// データエクスポート
		String tmpExportDataStr = AppUtilities.ListViewToText(gridListView);
		try
		{
			// Writes with code page 932 (Shift_JIS) and replaces any existing file.
			System.IO.File.WriteAllText(tmpFileName, tmpExportDataStr, System.Text.Encoding.GetEncoding(932));
		}
		catch
		{
			// 保存に失敗しました
			AppUtilities.ShowWarning(this, EmbeddedStrings.LookupString(-896207225));
		}
	}

	/// <summary>
	/// 印刷
	/// </summary>
	/// <remarks></remarks>
	private void EntryPrintButtonProc()
	{
		// Prints every column and row currently in the grid.
		DataTable tmpPrintD = AppUtilities.ListViewToDataTable(gridListView);
		// A fixed array of sixteen alignments (left, three right, then centered) that does not
		// depend on how many item columns tmpColDataTB produced.
		TextAlignment[] reportAlign = { TextAlignment.Left, TextAlignment.Right, TextAlignment.Right, TextAlignment.Right, TextAlignment.Center, TextAlignment.Center, TextAlignment.Center, TextAlignment.Center, TextAlignment.Center, TextAlignment.Center, TextAlignment.Center, TextAlignment.Center, TextAlignment.Center, TextAlignment.Center, TextAlignment.Center, TextAlignment.Center };

		// 一覧印刷
		PrintData(tmpPrintD, reportAlign, this.Font, Color.Silver);

	}


	/// <summary>
	/// 印刷設定を指定して印刷
	/// </summary>
	/// <remarks></remarks>
	private void FormKeepProc(){
		SelectionDialog wkSetForm = new SelectionDialog();
		try
		{
			// Starts from the form's font and a silver header color; the dialog may replace both.
			Font setFont = this.Font;
			Color setColor = Color.Silver;

			// フィールド情報を引き渡す
			wkSetForm.PageList(this.gridListView);
			wkSetForm.SetFont(setFont);
			wkSetForm.SetTint(setColor);

			// 設定画面表示
			DialogResult rtDialog = wkSetForm.ShowDialog(this);

			// キャンセルが押されれば終了
			if (DialogResult.Cancel == rtDialog) {
				return;
			}

			// 選択した列
			ListView.CheckedIndexCollection calClass = wkSetForm.CheckedPages();

			// 選択した行
			ListView.CheckedIndexCollection calRow = wkSetForm.CheckedTargets();

			// 選択フォント
			setFont = wkSetForm.GetFont();

			// 選択した色
			setColor = wkSetForm.GetTint();

			// データ取得
			DataTable td = AppUtilities.ListViewToDataTable(gridListView);

			// 現在のフィールド設定情報を配列に退避しておく
			System.Collections.ArrayList alignList = new System.Collections.ArrayList();
			// The date column is left-aligned, then one centered entry per item column, so index i
			// matches grid column i.
			alignList.Add(TextAlignment.Left);
			for (Int32 j = 0; j < resultDataRows.Length; j++) {
				alignList.Add(TextAlignment.Center);
			}

			// 指定列のみのArrayListを作成
			System.Collections.ArrayList tmpClmIdxList = new System.Collections.ArrayList();
			for (Int32 i = 0; i < calClass.Count; i++) {
				// Checked index k becomes column k+1. For example, checked {0, 2} keeps columns 1
				// and 3, and column 0 always stays.
				Int32 tmpClmIdx = calClass[i] + 1;
				tmpClmIdxList.Add(tmpClmIdx);
			}

			// 指定行のみのArrayListを作成
			System.Collections.ArrayList tmpRowIdxList = new System.Collections.ArrayList();
			for (Int32 i = 0; i < calRow.Count; i++) {
				// Uses the same plus-one shift as the columns; checked {0, 1} keeps rows 1 and 2,
				// and row 0 is never removed.
				Int32 tmpRowIdx = calRow[i] + 1;
				tmpRowIdxList.Add(tmpRowIdx);
			}

			// 指定カラム以外のフィールドを削除
			for (Int32 i = td.Columns.Count - 1; i > 0; i--) {
				if (!tmpClmIdxList.Contains(i)) {
					td.Columns.RemoveAt(i);
					alignList.RemoveAt(i);
				}
			}

			// 指定行以外の行を削除
			for (Int32 i = td.Rows.Count - 1; i > 0; i--) {
				// Same backward pass for rows; row 0 is never tested, so it always remains.
				if (!tmpRowIdxList.Contains(i)) {
					td.Rows.RemoveAt(i);
				}
			}

			// 退避してあった情報をセットして印刷メソッドへ
			TextAlignment[] reportAlign = (TextAlignment[])alignList.ToArray(typeof(TextAlignment));

			// 設定で指定された情報をもとに一覧印刷
			PrintData(td, reportAlign, setFont, setColor);
		}
		finally
		{
			wkSetForm.Dispose();
		}

	}


	/// <summary>
	/// 印刷プレビュー画面表示
	/// </summary>
	/// <param name="aDataTable"></param>
	/// <param name="aPrintAlign"></param>
	/// <param name="aFont"></param>
	/// <param name="aBgColor"></param>
	/// <remarks></remarks>
	private void PrintData(DataTable aDataTable, TextAlignment[] aPrintAlign, Font aFont, Color aBgColor) {
		// Shows the table modally with fixed layout: fitted to width, A4 landscape, dim gray
		// lines, no border and a line spacing of 2.
		PrintPreviewDialog wkprintForm = new PrintPreviewDialog();

		try {
			// 情報をフォームに引き渡す
			wkprintForm.SetFitToWidth(true);
			wkprintForm.SetDataSource(aDataTable);
			wkprintForm.SetColumnAlignments(aPrintAlign);
			wkprintForm.SetPaperKind(System.Drawing.Printing.PaperKind.A4);
			wkprintForm.SetLandscape(true);
			// The header background and both fonts come from the caller, so the plain print and
			// the customized print differ only in these values and in the data.
			wkprintForm.SetHeaderColor(aBgColor);
			wkprintForm.SetLineColor(System.Drawing.Color.DimGray);
			wkprintForm.SetBorderless(true);
			wkprintForm.SetTitle(TitleText());
			wkprintForm.SetBodyFont(aFont);
			// All four margins use ThemeCatalog.DefaultTimeout.
			wkprintForm.SetMargins(new System.Drawing.Printing.Margins(ThemeCatalog.DefaultTimeout, ThemeCatalog.DefaultTimeout, ThemeCatalog.DefaultTimeout, ThemeCatalog.DefaultTimeout));
			wkprintForm.SetHeaderFont(aFont);
			wkprintForm.SetLineSpacing(2f);

			wkprintForm.StartPosition = FormStartPosition.CenterScreen;
			wkprintForm.ShowDialog(this);
		}
		finally {
			// Disposed even if setup or display throws.
			wkprintForm.Dispose();
		}
	}

	/// <summary>
	/// ボタンEnable設定
	/// </summary>
	/// <remarks></remarks>
	private void SetButtonEnabled()
	{
		// Only the detail commands depend on the selection; navigation, copy, export and print are
		// always enabled.
		if (gridListView.SelectedItems.Count == 0)
		{
			menuDetail.Enabled = false;
			detailToolStripButton.Enabled = false;
		}
		else
		{
			menuDetail.Enabled = true;
			detailToolStripButton.Enabled = true;
		}
	}

	/// <summary>
	/// 使用しているリソースをすべてクリーンアップします。
	/// </summary>
	/// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
	protected override void Dispose(bool disposing)
	{
		// components owns the context menu and both image lists, so disposing it releases them as
		// well.
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}



	/// <summary>
	/// フォームデザイナで必要ですが、コード エディタでは変更しないでください。修正する場合はデザイナで行ってください。
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalendarForm3));
		MenuContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(components);
		menuPrevious = new System.Windows.Forms.ToolStripMenuItem();
		menuThisMonth = new System.Windows.Forms.ToolStripMenuItem();
		menuNext = new System.Windows.Forms.ToolStripMenuItem();
		toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
		menuDetail = new System.Windows.Forms.ToolStripMenuItem();
		toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
		menuCopy = new System.Windows.Forms.ToolStripMenuItem();
		menuExport = new System.Windows.Forms.ToolStripMenuItem();
		toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
		menuPrint = new System.Windows.Forms.ToolStripMenuItem();
		menuPrintSetting = new System.Windows.Forms.ToolStripMenuItem();
		imageList1 = new System.Windows.Forms.ImageList(components);
		imageList2 = new System.Windows.Forms.ImageList(components);
		mainPanel = new System.Windows.Forms.Panel();
		gridListView = new SortableListView();
		columnHeader1 = new System.Windows.Forms.ColumnHeader();
		columnHeader2 = new System.Windows.Forms.ColumnHeader();
		columnHeader3 = new System.Windows.Forms.ColumnHeader();
		columnHeader4 = new System.Windows.Forms.ColumnHeader();
		columnHeader5 = new System.Windows.Forms.ColumnHeader();
		columnHeader6 = new System.Windows.Forms.ColumnHeader();
		columnHeader7 = new System.Windows.Forms.ColumnHeader();
		columnHeader8 = new System.Windows.Forms.ColumnHeader();
		columnHeader9 = new System.Windows.Forms.ColumnHeader();
		columnHeader10 = new System.Windows.Forms.ColumnHeader();
		columnHeader11 = new System.Windows.Forms.ColumnHeader();
		columnHeader12 = new System.Windows.Forms.ColumnHeader();
		columnHeader13 = new System.Windows.Forms.ColumnHeader();
		columnHeader14 = new System.Windows.Forms.ColumnHeader();
		columnHeader15 = new System.Windows.Forms.ColumnHeader();
		columnHeader16 = new System.Windows.Forms.ColumnHeader();
		lineToolStrip = new System.Windows.Forms.ToolStrip();
		UIEditCutSeparatorToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
		previousToolStripButton = new System.Windows.Forms.ToolStripButton();
		thisMonthToolStripButton = new System.Windows.Forms.ToolStripButton();
		nextToolStripButton = new System.Windows.Forms.ToolStripButton();
		UIEditCopySeparatorToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
		detailToolStripButton = new System.Windows.Forms.ToolStripButton();
		UIFormatZoomSeparatorToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
		copyToolStripButton = new System.Windows.Forms.ToolStripButton();
		exportToolStripButton = new System.Windows.Forms.ToolStripButton();
		toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
		printToolStripButton = new System.Windows.Forms.ToolStripButton();
		MenuContextMenuStrip.SuspendLayout();
		mainPanel.SuspendLayout();
		lineToolStrip.SuspendLayout();
		this.SuspendLayout();
		//
		// MenuContextMenuStrip
		//
		MenuContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { menuPrevious, menuThisMonth, menuNext, toolStripSeparator4, menuDetail, toolStripSeparator5, menuCopy, menuExport, toolStripSeparator7, menuPrint, menuPrintSetting });
		MenuContextMenuStrip.Name = "MenuContextMenuStrip";
		MenuContextMenuStrip.Size = new System.Drawing.Size(197, 220);
		//
		// menuPrevious
		//
		menuPrevious.Name = "menuAdd";
		menuPrevious.ShortcutKeys = System.Windows.Forms.Keys.Left | System.Windows.Forms.Keys.Control;
		menuPrevious.Size = new System.Drawing.Size(196, 22);
		menuPrevious.Text = "追加( &A)";
		//
		// menuThisMonth
		//
		menuThisMonth.Name = "menuEdit";
		menuThisMonth.ShortcutKeys = System.Windows.Forms.Keys.Down | System.Windows.Forms.Keys.Control;
		menuThisMonth.Size = new System.Drawing.Size(196, 22);
		menuThisMonth.Text = "編集(&E)";
		//
		// menuNext
		//
		menuNext.Name = "menuDelete";
		menuNext.ShortcutKeys = System.Windows.Forms.Keys.Right | System.Windows.Forms.Keys.Control;
		menuNext.Size = new System.Drawing.Size(196, 22);
		menuNext.Text = "削除(&D)";
		//
		// toolStripSeparator4
		//
		toolStripSeparator4.Name = "toolStripSeparator4";
		toolStripSeparator4.Size = new System.Drawing.Size(193, 6);
		//
		// menuDetail
		//
		menuDetail.Name = "gridDetail";
		menuDetail.ShortcutKeys = System.Windows.Forms.Keys.E | System.Windows.Forms.Keys.Control;
		menuDetail.Size = new System.Drawing.Size(196, 22);
		menuDetail.Text = "詳細(&S)";
		//
		// toolStripSeparator5
		//
		toolStripSeparator5.Name = "toolStripSeparator5";
		toolStripSeparator5.Size = new System.Drawing.Size(193, 6);
		//
		// menuCopy
		//
		menuCopy.Name = "menuClosed";
		menuCopy.ShortcutKeys = System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Control;
		menuCopy.Size = new System.Drawing.Size(196, 22);
		menuCopy.Text = "クローズ(&X)";
		//
		// menuExport
		//
		menuExport.Name = "menuEntry";
		menuExport.ShortcutKeys = System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control;
		menuExport.Size = new System.Drawing.Size(196, 22);
		menuExport.Text = "登録(&R)";
		//
		// toolStripSeparator7
		//
		toolStripSeparator7.Name = "toolStripSeparator7";
		toolStripSeparator7.Size = new System.Drawing.Size(193, 6);
		//
		// menuPrint
		//
		menuPrint.Name = "menuExport";
		menuPrint.ShortcutKeys = System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Control;
		menuPrint.Size = new System.Drawing.Size(196, 22);
		menuPrint.Text = "エクスポート(&H)";
		//
		// menuPrintSetting
		//
		menuPrintSetting.Name = "menuPrint";
		menuPrintSetting.Size = new System.Drawing.Size(196, 22);
		menuPrintSetting.Text = "印刷(&P)";
		//
		// imageList1
		//
		imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
		imageList1.TransparentColor = System.Drawing.Color.Transparent;
		imageList1.Images.SetKeyName(0, "Entry.png");
		imageList1.Images.SetKeyName(1, "Edit.png");
		imageList1.Images.SetKeyName(2, "Delete.png");
		imageList1.Images.SetKeyName(3, "Closed.png");
		imageList1.Images.SetKeyName(4, "List.png");
		imageList1.Images.SetKeyName(5, "Copy.png");
		imageList1.Images.SetKeyName(6, "Print.png");
		imageList1.Images.SetKeyName(7, "Item.png");
		imageList1.Images.SetKeyName(8, "Export.png");
		//
		// imageList2
		//
		imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
		imageList2.TransparentColor = System.Drawing.Color.Transparent;
		imageList2.Images.SetKeyName(0, "Moon.png");
		imageList2.Images.SetKeyName(1, "Weekday.png");
		imageList2.Images.SetKeyName(2, "Saturday.png");
		imageList2.Images.SetKeyName(3, "Sunday.png");
		//
		// mainPanel
		//
		mainPanel.Controls.Add(gridListView);
		mainPanel.Controls.Add(lineToolStrip);
		mainPanel.Location = new System.Drawing.Point(4, 8);
		mainPanel.Name = "mainPanel";
		mainPanel.Size = new System.Drawing.Size(752, 504);
		mainPanel.TabIndex = 0;
		//
		// gridListView
		//
		gridListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { columnHeader1, columnHeader2, columnHeader3, columnHeader4, columnHeader5, columnHeader6, columnHeader7, columnHeader8, columnHeader9, columnHeader10, columnHeader11, columnHeader12, columnHeader13, columnHeader14, columnHeader15, columnHeader16 });
		gridListView.FullRowSelect = true;
		gridListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
		gridListView.HideSelection = false;
		gridListView.Location = new System.Drawing.Point(8, 28);
		gridListView.SetColumnWidth(70);
		gridListView.MultiSelect = false;
		gridListView.Name = "gridListView";
		gridListView.Size = new System.Drawing.Size(740, 472);
		gridListView.TabIndex = 9;
		gridListView.UseCompatibleStateImageBehavior = false;
		gridListView.View = System.Windows.Forms.View.Details;
		//
		// columnHeader1
		//
		columnHeader1.Text = "年月日";
		//
		// columnHeader2
		//
		columnHeader2.Text = "更新日";
		columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		//
		// columnHeader3
		//
		columnHeader3.Text = "印刷SR";
		columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		//
		// columnHeader4
		//
		columnHeader4.Text = "予備1";
		columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		//
		// columnHeader5
		//
		columnHeader5.Text = "予備2";
		columnHeader5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		//
		// columnHeader6
		//
		columnHeader6.Text = "予備3";
		columnHeader6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		//
		// columnHeader7
		//
		columnHeader7.Text = "予備4";
		columnHeader7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		//
		// columnHeader8
		//
		columnHeader8.Text = "予備5";
		columnHeader8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		//
		// columnHeader9
		//
		columnHeader9.Text = "予備6";
		columnHeader9.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		//
		// columnHeader10
		//
		columnHeader10.Text = "予備7";
		columnHeader10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		//
		// columnHeader11
		//
		columnHeader11.Text = "予備8";
		columnHeader11.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		//
		// columnHeader12
		//
		columnHeader12.Text = "予備9";
		columnHeader12.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		//
		// columnHeader13
		//
		columnHeader13.Text = "予備10";
		columnHeader13.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		//
		// columnHeader14
		//
		columnHeader14.Text = "予備11";
		columnHeader14.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		//
		// columnHeader15
		//
		columnHeader15.Text = "予備12";
		columnHeader15.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		//
		// columnHeader16
		//
		columnHeader16.Text = "予備13";
		columnHeader16.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		//
		// lineToolStrip
		//
		lineToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
		lineToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { UIEditCutSeparatorToolStripSeparator, previousToolStripButton, thisMonthToolStripButton, nextToolStripButton, UIEditCopySeparatorToolStripSeparator, detailToolStripButton, UIFormatZoomSeparatorToolStripSeparator, copyToolStripButton, exportToolStripButton, toolStripSeparator8, printToolStripButton });
		lineToolStrip.Location = new System.Drawing.Point(0, 0);
		lineToolStrip.Name = "lineToolStrip";
		lineToolStrip.Size = new System.Drawing.Size(752, 25);
		lineToolStrip.TabIndex = 10;
		lineToolStrip.Text = "toolStrip1";
		//
		// UIEditCutSeparatorToolStripSeparator
		//
		UIEditCutSeparatorToolStripSeparator.Name = "UIEditCutSeparatorToolStripSeparator";
		UIEditCutSeparatorToolStripSeparator.Size = new System.Drawing.Size(6, 25);
		//
		// previousToolStripButton
		//
		previousToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		previousToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("UIEditCutToolStripButton.Image")));
		previousToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		previousToolStripButton.Name = "UIEditCutToolStripButton";
		previousToolStripButton.Size = new System.Drawing.Size(23, 22);
		previousToolStripButton.Text = "終了";
		//
		// thisMonthToolStripButton
		//
		thisMonthToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		thisMonthToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("UIEditCopyToolStripButton.Image")));
		thisMonthToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		thisMonthToolStripButton.Name = "UIEditCopyToolStripButton";
		thisMonthToolStripButton.Size = new System.Drawing.Size(23, 22);
		thisMonthToolStripButton.Text = "詳細";
		//
		// nextToolStripButton
		//
		nextToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		nextToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("UIEditPasteToolStripButton.Image")));
		nextToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		nextToolStripButton.Name = "UIEditPasteToolStripButton";
		nextToolStripButton.Size = new System.Drawing.Size(23, 22);
		nextToolStripButton.Text = "追加";
		//
		// UIEditCopySeparatorToolStripSeparator
		//
		UIEditCopySeparatorToolStripSeparator.Name = "UIEditCopySeparatorToolStripSeparator";
		UIEditCopySeparatorToolStripSeparator.Size = new System.Drawing.Size(6, 25);
		//
		// detailToolStripButton
		//
		detailToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		detailToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject(EmbeddedStrings.LookupString(-896225509))));
		detailToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		detailToolStripButton.Name = EmbeddedStrings.LookupString(-896225522);
		detailToolStripButton.Size = new System.Drawing.Size(23, 22);
		detailToolStripButton.Text = EmbeddedStrings.LookupString(-896225281);
		//
		// UIFormatZoomSeparatorToolStripSeparator
		//
		UIFormatZoomSeparatorToolStripSeparator.Name = EmbeddedStrings.LookupString(-896208312);
		UIFormatZoomSeparatorToolStripSeparator.Size = new System.Drawing.Size(6, 25);
		//
		// copyToolStripButton
		//
		copyToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		copyToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("UIFormatZoomToolStripButton.Image")));
		copyToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		copyToolStripButton.Name = "UIFormatZoomToolStripButton";
		copyToolStripButton.Size = new System.Drawing.Size(23, 22);
		copyToolStripButton.Text = "その他";
		//
		// exportToolStripButton
		//
		exportToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		exportToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject(EmbeddedStrings.LookupString(-896227130))));
		exportToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		exportToolStripButton.Name = EmbeddedStrings.LookupString(-896227143);
		exportToolStripButton.Size = new System.Drawing.Size(23, 22);
		exportToolStripButton.Text = EmbeddedStrings.LookupString(-896227158);
		//
		// toolStripSeparator8
		//
		toolStripSeparator8.Name = EmbeddedStrings.LookupString(-896207436);
		toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
		//
		// printToolStripButton
		//
		printToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		printToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject(EmbeddedStrings.LookupString(-896227169))));
		printToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		printToolStripButton.Name = EmbeddedStrings.LookupString(-896226950);
		printToolStripButton.Size = new System.Drawing.Size(23, 22);
		printToolStripButton.Text = "エントリ";
		//
		// CalendarForm3
		//
		this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		ClientSize = new System.Drawing.Size(764, 542);
		this.Controls.Add(mainPanel);
		this.Name = "ウィンドウタイトル";
		this.Text = "ウィンドウタイトル";
		this.Controls.SetChildIndex(mainPanel, 0);
		MenuContextMenuStrip.ResumeLayout(false);
		mainPanel.ResumeLayout(false);
		mainPanel.PerformLayout();
		lineToolStrip.ResumeLayout(false);
		lineToolStrip.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();

	}
}
