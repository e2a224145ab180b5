/*
 * Shows one row per day of a chosen month in a list view, built from a daily-records DataTable
 * plus an entry table whose first row supplies a height used for a BMI column. The caller passes
 * in the date, title and both tables through the setters before the form loads. Load then builds
 * the list through setMonthData, which reads both tables. The context menu and the toolbar buttons
 * share the same handlers. Those handlers step the shown month held in bdtEiyouCountMonth, open an
 * edit dialog that writes back into the daily table, or pass the list's contents to the clipboard,
 * a file or a print preview. HasEdits and RowsAdded report afterwards whether anything changed.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;

/// <summary>
/// 月別の日毎一覧
/// </summary>
public sealed partial class CalendarForm2 : StatusBarForm2 {
	///<summary>getter 表示対象の日付</summary>
	internal DateTime GetCurrentDate() {
		// Returns the date the caller set, not the month on screen: the month navigation only
		// changes bdtEiyouCountMonth.
		return strDispMonth;
	}
	///<summary>setter 表示対象の日付</summary>
	internal void SetCurrentDate( DateTime arg_Str ) {
		strDispMonth = arg_Str;
	}
	///<summary>getter 見出し</summary>
	internal string GetHeaderText() {
		return strEiyouWameiMei;
	}
	///<summary>setter 見出し</summary>
	internal void SetHeaderText( string arg_Str ) {
		strEiyouWameiMei = arg_Str;
	}
	///<summary>getter 表題</summary>
	internal string GetTitleText() {
		return strEiyouEimeiMei;
	}
	///<summary>setter 表題</summary>
	internal void SetTitleText( string arg_Str ) {
		strEiyouEimeiMei = arg_Str;
	}
	///<summary>getter 登録情報</summary>
	public DataTable GetEntryTable() {
		// Only the first row of this table is read, for the height in getDayValues. It must be set
		// before the form loads, because every day row reads its Rows.
		return dtEiyouCount;
	}
	///<summary>setter 登録情報</summary>
	public void SetEntryTable( DataTable arg_Dt ) {
		dtEiyouCount = arg_Dt;
	}
	///<summary>getter 日毎の記録</summary>
	public DataTable GetDailyTable() {
		return dtEiyouCountMonth;
	}
	///<summary>setter 日毎の記録</summary>
	public void SetDailyTable( DataTable arg_Dt ) {
		// The table is held by reference and edited in place by sqlFormOpenAndSet, so new and
		// changed rows appear in the same DataTable object the caller passed in.
		dtEiyouCountMonth = arg_Dt;
	}
	///<summary>getter 更新したか</summary>
	internal bool HasEdits() {
		// Becomes true once any edit dialog closes with a result other than Cancel, even if no
		// value actually changed.
		return bolUpdated;
	}
	///<summary>getter 行を追加したか</summary>
	internal bool RowsAdded() {
		// True only when an edit created a new row for a day that had no record.
		return bolEntryCalendarEnd;
	}

	/// <summary>
	/// Read only in CalendarForm2_Load, as the month shown first; later navigation does not write
	/// it back.
	/// </summary>
	private DateTime strDispMonth;			// 表示対象の日付
	private string strEiyouWameiMei;		// 見出し
	private string strEiyouEimeiMei;		// 表題
	private DataTable dtEiyouCount;			// 登録情報
	private DataTable dtEiyouCountMonth;	// 日毎の記録
	///<summary>表示している月</summary>
	private DateTime bdtEiyouCountMonth;
	// 更新したか
	private bool bolUpdated;
	// 行を追加したか
	private bool bolEntryCalendarEnd;

	/// <summary>コンストラクタ</summary>
	public CalendarForm2() {
		// InitializeComponent must run first, because every following line uses controls it
		// creates. Each menu item and its toolbar button are wired to one shared handler, so the
		// two always act alike.
		InitializeComponent();

		// アイコンを無表示にします
		this.ShowIcon = false;
		// タスクバーに表示しません
		this.ShowInTaskbar = false;
		// 親フォームの中央に表示します
		this.StartPosition = FormStartPosition.CenterParent;
		// パネルのサイズを親に合わせます
		pnlData.Dock = DockStyle.Fill;
		// リストのサイズを親に合わせます
		lvwRyouriList.Dock = DockStyle.Fill;

		// 右クリックメニューを設定します
		lvwRyouriList.ContextMenuStrip = cmsRyouriList;
		// 罫線を表示します
		lvwRyouriList.GridLines = true;
		// 小アイコンリストを設定します
		lvwRyouriList.SmallImageList = imlTabIconList;

		// リストの選択変更時のイベント
		lvwRyouriList.SelectedIndexChanged += new EventHandler( lvwRyouriList_SelectedIndexChanged );
		// リストの項目を決定した時のイベント
		lvwRyouriList.AddItemEnterHandler( new EntryEventHandler( lvwRyouriList_ItemEnter ));

		// フォームロードのイベント
		this.Load += new EventHandler( CalendarForm2_Load );

		// 「前の月へ」がクリックされたときのイベント
		mnuPrevMonth.Click += new EventHandler( mnuPrevMonth_Click );
		// 「今月へ」がクリックされたときのイベント
		mnuCurrMonth.Click += new EventHandler( mnuCurrMonth_Click );
		// 「次の月へ」がクリックされたときのイベント
		mnuNextMonth.Click += new EventHandler( mnuNextMonth_Click );
		// 「編集」がクリックされたときのイベント
		mnuEdit.Click += new EventHandler( mnuEdit_Click );
		// 「再表示」がクリックされたときのイベント
		tsmiListReload.Click += new EventHandler( mnuListReload_Click );
		// 「コピー」がクリックされたときのイベント
		mnuCopy.Click += new EventHandler( mnuCopy_Click );
		// 「ファイル出力」がクリックされたときのイベント
		mnuSaveFile.Click += new EventHandler( mnuSaveFile_Click );
		// 「印刷」がクリックされたときのイベント
		mnuPrint.Click += new EventHandler( mnuPrint_Click );
		// 「項目表示」がクリックされたときのイベント
		mnuDispItem.Click += new EventHandler( mnuDispItem_Click );

		// 「前の月へ」がクリックされたときのイベント
		tsbPrevMonth.Click += new EventHandler( mnuPrevMonth_Click );
		// 「今月へ」がクリックされたときのイベント
		tsbCurrMonth.Click += new EventHandler( mnuCurrMonth_Click );
		// 「次の月へ」がクリックされたときのイベント
		tsbNextMonth.Click += new EventHandler( mnuNextMonth_Click );
		// 「編集」がクリックされたときのイベント
		tsbEdit.Click += new EventHandler( mnuEdit_Click );
		// 「再表示」がクリックされたときのイベント
		tsbListReload.Click += new EventHandler( mnuListReload_Click );
		// 「コピー」がクリックされたときのイベント
		tsbCopy.Click += new EventHandler( mnuCopy_Click );
		// 「ファイル出力」がクリックされたときのイベント
		tsbSaveFile.Click += new EventHandler( mnuSaveFile_Click );
		// 「印刷」がクリックされたときのイベント
		tsbPrint.Click += new EventHandler( mnuPrint_Click );

		// 初期化
		// 更新したか
		bolUpdated = false;
		// 行を追加したか
		bolEntryCalendarEnd = false;

	}
	/// <summary>フォームロードのイベント</summary>
	void CalendarForm2_Load( object sender, EventArgs e ) {
		// In the designer the tables are unset, so all data work is skipped there.
		if ( DesignMode ) {
			return;
		}
		try {
			// Takes the window title from the title text, so SetTitleText must be called before
			// the form is shown.
			this.Text = strEiyouEimeiMei;

			// Each menu item and its toolbar button get the same key from imlIconList, so the pair
			// shows one picture; this replaces the images the designer loaded for the buttons.
			mnuPrevMonth.Image = imlIconList.Images[ EmbeddedStrings.LookupString( -896206228 ) ];
			mnuCurrMonth.Image = imlIconList.Images[ EmbeddedStrings.LookupString( -896207261 ) ];
			mnuNextMonth.Image = imlIconList.Images[ EmbeddedStrings.LookupString( -896206247 ) ];
			mnuEdit.Image = imlIconList.Images[ EmbeddedStrings.LookupString( -896225123 ) ];
			tsmiListReload.Image = imlIconList.Images[ EmbeddedStrings.LookupString( -896226779 ) ];
			mnuCopy.Image = imlIconList.Images[ EmbeddedStrings.LookupString( -896206444 ) ];
			mnuSaveFile.Image = imlIconList.Images[ EmbeddedStrings.LookupString( -896206463 ) ];
			mnuPrint.Image = imlIconList.Images[ EmbeddedStrings.LookupString( -896206450 ) ];
			mnuDispItem.Image = imlIconList.Images[ EmbeddedStrings.LookupString( -896226799 ) ];

			tsbPrevMonth.Image = imlIconList.Images[ EmbeddedStrings.LookupString( -896206228 ) ];
			tsbCurrMonth.Image = imlIconList.Images[ EmbeddedStrings.LookupString( -896207261 ) ];
			tsbNextMonth.Image = imlIconList.Images[ EmbeddedStrings.LookupString( -896206247 ) ];
			tsbEdit.Image = imlIconList.Images[ EmbeddedStrings.LookupString( -896225123 ) ];
			tsbListReload.Image = imlIconList.Images[ EmbeddedStrings.LookupString( -896226779 ) ];
			tsbCopy.Image = imlIconList.Images[ EmbeddedStrings.LookupString( -896206444 ) ];
			tsbSaveFile.Image = imlIconList.Images[ EmbeddedStrings.LookupString( -896206463 ) ];
			tsbPrint.Image = imlIconList.Images[ EmbeddedStrings.LookupString( -896206450 ) ];

			// 表示月を表示する
			setMonthData( strDispMonth );
			// 下段に表示月を表示する
			setBottomMonthData();
			// 右クリックメニューの表示状態の更新
			setCmsEnableVisible();
		} catch ( Exception err ) {
			// Any failure while loading is shown to the user, and the form stays open with
			// whatever was filled so far.
			AppUtilities.ShowError( this, err );
		}
	}
	/// <summary>「前の月へ」がクリックされたときに呼び出し</summary>
	void mnuPrevMonth_Click( object sender, EventArgs e ) {
		// AddMonths(-1) on the 31st of a month lands on the last valid day of the month before,
		// for example the 30th. The day is harmless, because setMonthData uses only the year and
		// month.
		try {
			// The finally block restores the cursor even when rebuilding the list throws.
			this.Cursor = Cursors.WaitCursor;

			// 表示する月を一ヶ月戻します
			DateTime bddtTargetMonth = bdtEiyouCountMonth.AddMonths( -1 );
			// 更新
			setMonthData( bddtTargetMonth );
			// 下段に表示月を表示する
			setBottomMonthData();

		} catch ( Exception err ) {
			AppUtilities.ShowError( this, err );
		} finally {
			this.Cursor = Cursors.Default;
		}
	}
	/// <summary>「今月へ」がクリックされたときに呼び出し</summary>
	void mnuCurrMonth_Click( object sender, EventArgs e ) {
		try {
			// Today's day part is ignored; only its year and month pick the month shown.
			this.Cursor = Cursors.WaitCursor;

			// 表示する月を当月に戻します
			DateTime bddtTargetMonth = System.DateTime.Today;
			// 更新
			setMonthData( bddtTargetMonth );
			// 下段に表示月を表示する
			setBottomMonthData();

		} catch ( Exception err ) {
			AppUtilities.ShowError( this, err );
		} finally {
			this.Cursor = Cursors.Default;
		}
	}
	/// <summary>「次の月へ」がクリックされたときに呼び出し</summary>
	void mnuNextMonth_Click( object sender, EventArgs e ) {
		// AddMonths(1) clamps the day the same way, for example the 31st becomes the 30th, and
		// still lands in the following month.
		try {
			this.Cursor = Cursors.WaitCursor;

			// 表示する月を一ヶ月進めます
			DateTime bddtTargetMonth = bdtEiyouCountMonth.AddMonths( 1 );
			// 更新
			setMonthData( bddtTargetMonth );
			// 下段に表示月を表示する
			setBottomMonthData();

		} catch ( Exception err ) {
			AppUtilities.ShowError( this, err );
		} finally {
			this.Cursor = Cursors.Default;
		}
	}
	/// <summary>リストの項目が決定された時に呼び出し</summary>
	void lvwRyouriList_ItemEnter( object sender, ListItemEventArgs2 e ) {
		// Pressing Enter on an item and choosing Edit both go to sqlFormOpenAndSet, which does
		// nothing when no row is selected.
		try {
			this.Cursor = Cursors.WaitCursor;

			// 編集画面を開きます
			sqlFormOpenAndSet();

		} catch ( Exception err ) {
			AppUtilities.ShowError( this, err );
		} finally {
			this.Cursor = Cursors.Default;
		}
	}
	/// <summary>リストの選択が変更された時に呼び出し</summary>
	void lvwRyouriList_SelectedIndexChanged( object sender, EventArgs e ) {
		// Only the Edit items' enabled state depends on the selection, so that is all that is
		// refreshed here.
		try {
			// 右クリックメニューの表示状態の更新
			setCmsEnableVisible();
		} catch ( Exception err ) {
			AppUtilities.ShowError( this, err );
		}
	}
	/// <summary>「編集」がクリックされた時に呼び出し</summary>
	void mnuEdit_Click( object sender, EventArgs e ) {
		try {
			this.Cursor = Cursors.WaitCursor;

			// 編集画面を開きます
			sqlFormOpenAndSet();

		} catch ( Exception err ) {
			AppUtilities.ShowError( this, err );
		} finally {
			this.Cursor = Cursors.Default;
		}
	}
	/// <summary>「再表示」がクリックされた時に呼び出し</summary>
	void mnuListReload_Click( object sender, EventArgs e ) {
		try {
			// The list is rebuilt from the tables for the same month. The status label is left
			// alone because the month does not change.
			this.Cursor = Cursors.WaitCursor;

			// 一覧を再表示します
			DateTime dtTargetMonth = bdtEiyouCountMonth;
			setMonthData( dtTargetMonth );

		} catch ( Exception err ) {
			AppUtilities.ShowError( this, err );
		} finally {
			this.Cursor = Cursors.Default;
		}
	}
	/// <summary>「コピー」がクリックされた時に呼び出し</summary>
	void mnuCopy_Click( object sender, EventArgs e ) {
		try {
			this.Cursor = Cursors.WaitCursor;

			// Copies the list's current contents, not the underlying tables.
			copyListText();

		} catch ( Exception err ) {
			AppUtilities.ShowError( this, err );
		} finally {
			this.Cursor = Cursors.Default;
		}
	}
	/// <summary>「ファイル出力」がクリックされた時に呼び出し</summary>
	void mnuSaveFile_Click( object sender, EventArgs e ) {
		try {
			this.Cursor = Cursors.WaitCursor;

			// Asks for a file name and writes the list text there.
			saveListFile();

		} catch ( Exception err ) {
			AppUtilities.ShowError( this, err );
		} finally {
			this.Cursor = Cursors.Default;
		}
	}
	/// <summary>「印刷」がクリックされた時に呼び出し</summary>
	void mnuPrint_Click( object sender, EventArgs e ) {
		try {
			this.Cursor = Cursors.WaitCursor;

			// Prints every row and column currently in the list.
			printList();

		} catch ( Exception err ) {
			AppUtilities.ShowError( this, err );
		} finally {
			this.Cursor = Cursors.Default;
		}
	}
	/// <summary>「項目表示」が選ばれた時に呼び出し</summary>
	void mnuDispItem_Click( object sender, EventArgs e ) {
		try {
			this.Cursor = Cursors.WaitCursor;

			// Prints only the columns and rows picked in a selection dialog.
			dispItemList();

		} catch ( Exception err ) {
			AppUtilities.ShowError( this, err );
		} finally {
			this.Cursor = Cursors.Default;
		}
	}
	/// <summary>指定した月の日毎の一覧を表示</summary>
	void setMonthData( DateTime v_dt ) {
		// The month is stored before the rebuild, so the navigation handlers step from it even if
		// the rebuild fails partway.
		bdtEiyouCountMonth = v_dt;
		try {
			// BeginUpdate, with EndUpdate in finally, makes the list repaint once and keeps it
			// from staying frozen after an exception.
			lvwRyouriList.BeginUpdate();
			lvwRyouriList.Items.Clear();

			// 月初から月末まで一日ずつ追加します
			DateTime dtmFirst = new DateTime( v_dt.Year, v_dt.Month, 1 );
			// The next month is taken from v_dt, and its first day minus one gives this month's
			// last day. For any day in a 30-day month, dtmLast is the 30th.
			DateTime dtmNext = v_dt.AddMonths( 1 );
			DateTime dtmLast = new DateTime( dtmNext.Year, dtmNext.Month, 1 ).AddDays( -1 );
			// The bound is inclusive, so the list gets 28 to 31 rows, one per calendar day.
			for ( DateTime dtmDay = dtmFirst; dtmDay <= dtmLast; dtmDay = dtmDay.AddDays( 1 )) {
				addDayRow( dtmDay );
			}

			// 列幅を調整します
			for ( int i = 0; i < lvwRyouriList.Columns.Count; i ++ ) {
				// Every column except the last is sized to its header. The last is sized to its
				// content, then widened to at least the width of the column two places before it.
				if ( i == lvwRyouriList.Columns.Count - 1 ) {
					lvwRyouriList.AutoResizeColumn( i, ColumnHeaderAutoResizeStyle.ColumnContent );
					if ( lvwRyouriList.Columns[ i ].Width < lvwRyouriList.Columns[ i - 2 ].Width ) {
						lvwRyouriList.Columns[ i ].Width = lvwRyouriList.Columns[ i - 2 ].Width;
					}
				} else {
					lvwRyouriList.AutoResizeColumn( i, ColumnHeaderAutoResizeStyle.HeaderSize );
				}
			}
		} finally {
			lvwRyouriList.EndUpdate();
		}
	}
	/// <summary>下段に表示月を表示する</summary>
	void setBottomMonthData() {
		// The shown month is formatted with ThemeCatalog.StyleSheet as the format string.
		string strMonth = bdtEiyouCountMonth.ToString( ThemeCatalog.StyleSheet );
		GetStatusLabel().Text = strMonth;
	}
	/// <summary>一覧に一日分の行を追加</summary>
	void addDayRow( DateTime v_dt ) {
		string strDay = v_dt.ToString( ThemeCatalog.ConfigFile );
		string[] aryValues = null;
		// aryValues stays null when the day has no record; the returned row is not needed here.
		getDayValues( v_dt, v_dt.Year, v_dt.Month, v_dt.Day, out aryValues );

		ListViewItem item;
		if ( aryValues == null ) {
			// 16 cells are the date column plus 15 value columns, matching the 16 column headers.
			// Empty strings keep a day without a record aligned with the others.
			string[] aryRow = new string[ 16 ];
			aryRow[ 0 ] = strDay;
			for ( int i = 1; i < aryRow.Length; i ++ ) {
				aryRow[ i ] = string.Empty;
			}
			item = lvwRyouriList.AddRow( false, aryRow );
		} else {
			item = lvwRyouriList.AddRow( false, makeRow( strDay, aryValues ));
		}
		// sqlFormOpenAndSet casts Tag back to DateTime, so every row must carry its date here.
		item.Tag = v_dt;
		// Sunday and Saturday rows get their own icons from imlTabIconList; all other days share
		// one.
		item.ImageKey = getDayImageKey( v_dt.DayOfWeek );
	}
	/// <summary>日付の列と表示値から一行分を作成</summary>
	static string[] makeRow( string v_day, string[] v_values ) {
		string[] aryRow = new string[ 16 ];
		aryRow[ 0 ] = v_day;
		// Copies exactly 15 values after the date cell; getDayValues always builds 15.
		Array.Copy( v_values, 0, aryRow, 1, 15 );
		return aryRow;
	}
	/// <summary>曜日に応じたアイコンのキー</summary>
	static string getDayImageKey( DayOfWeek v_week ) {
		// This weekday key is replaced only for Sunday and Saturday.
		string strKey = EmbeddedStrings.LookupString( -896226809 );
		if ( v_week == DayOfWeek.Sunday ) {
			strKey = EmbeddedStrings.LookupString( -896226567 );
		} else if ( v_week == DayOfWeek.Saturday ) {
			strKey = EmbeddedStrings.LookupString( -896226804 );
		}
		return strKey;
	}
	/// <summary>指定日の記録から一覧の表示値を作成</summary>
	DataRow getDayValues( DateTime v_dt, int v_year, int v_month, int v_day, out string[] v_values ) {
		// Returns null and leaves v_values null when the day has no record; addDayRow tests
		// v_values to choose empty cells.
		v_values = null;
		DataRow row = getDayRow( v_year, v_month, v_day );
		if ( row == null ) {
			return null;
		}
		// DBNull.ToString() returns an empty string, so a missing field turns into an empty cell
		// through the length checks below.
		string strWeight = row[ CalendarControl.ResourceKeyG ].ToString();
		string strValueH = row[ CalendarControl.ResourceKeyH ].ToString();
		string strBmi = string.Empty;
		string strHeight = string.Empty;
		string strValueJ = row[ CalendarControl.ResourceKeyJ ].ToString();
		string strValueK = row[ CalendarControl.ResourceKeyK ].ToString();
		string strValueL = row[ CalendarControl.ResourceKeyL ].ToString();
		string strValueM = row[ CalendarControl.ResourceKeyM ].ToString();
		string strValueN = row[ CalendarControl.ResourceKeyN ].ToString();
		string strValueO = row[ CalendarControl.ResourceKeyO ].ToString();
		string strValueP = row[ CalendarControl.ResourceKeyP ].ToString();
		string strValueQ = row[ CalendarControl.ResourceKeyQ ].ToString();
		string strValueR = row[ CalendarControl.ResourceKeyR ].ToString();
		string strValueS = row[ CalendarControl.ResourceKeyS ].ToString();
		string strValueT = row[ CalendarControl.ResourceKeyT ].ToString();
		string strValueU = row[ CalendarControl.ResourceKeyU ].ToString();
		string strTimeV = row[ CalendarControl.ResourceKeyV ].ToString();
		string strTimeW = row[ CalendarControl.ResourceKeyW ].ToString();
		string strInterval = string.Empty;

		// 身長と体重からBMIを求めます
		bool bolHeight = false;
		bool bolWeight = false;
		decimal decHeight = 0;
		decimal decWeight = 0;
		// Height comes only from the entry table's first row. With no rows, strHeight stays empty
		// and every BMI cell is blank.
		if ( 0 < dtEiyouCount.Rows.Count ) {
			DataRow entryRow = dtEiyouCount.Rows[ 0 ];
			strHeight = entryRow[ CalendarControl.ResourceKeyA ].ToString();
		}
		// Height must parse and be nonzero. Weight is parsed only after that succeeds, so
		// bolWeight means both values are usable.
		if ( 0 < strHeight.Length && decimal.TryParse( strHeight, out decHeight ) && decHeight != 0 ) {
			bolHeight = true;
		}
		// Converts centimetres to metres, for example 170 to 1.7. When the height failed, this
		// value is never used.
		decimal decHeightM = decHeight / 100;
		if ( bolHeight && 0 < strWeight.Length && decimal.TryParse( strWeight, out decWeight )) {
			bolWeight = true;
		}
		if ( bolWeight ) {
			// BMI is weight divided by height in metres squared. For 170 cm and 65 kg this is 65 /
			// 1.7 / 1.7 = 22.49.... The division only runs when a nonzero height parsed.
			decimal decBmi = decWeight / decHeightM / decHeightM;
			// The BMI is formatted with a fixed format string, not shown raw.
			strBmi = decBmi.ToString( EmbeddedStrings.LookupString( -896225131 ));
		}

		// 前日の記録からの間隔を求めます
		DateTime dtmPrevDay = v_dt.AddDays( -1 );
		// The previous day can fall in the month before (for the 1st). It is found if the daily
		// table holds that row; otherwise the interval stays empty.
		DataRow prevRow = getDayRow( dtmPrevDay.Year, dtmPrevDay.Month, dtmPrevDay.Day );
		if ( prevRow != null ) {
			string strPrevTimeW = prevRow[ CalendarControl.ResourceKeyW ].ToString();
			bool bolTime = true;
			DateTime dtmTimeV = DateTime.Now;
			DateTime dtmPrevTimeW = DateTime.Now;
			// Both the previous day's W time and this day's V time must parse, or no interval is
			// shown.
			if ( ! DateTime.TryParse( strPrevTimeW, out dtmPrevTimeW )) {
				bolTime = false;
			}
			if ( bolTime && ! DateTime.TryParse( strTimeV, out dtmTimeV )) {
				bolTime = false;
			}
			if ( bolTime ) {
				// Seconds are dropped so both ends are whole minutes. For W at 22:30 on the
				// previous day and V at 06:45, the span is 8:15, giving Hours 8 and Minutes 15.
				DateTime dtmTo = new DateTime( dtmTimeV.Year, dtmTimeV.Month, dtmTimeV.Day, dtmTimeV.Hour, dtmTimeV.Minute, 0 );
				DateTime dtmFrom = new DateTime( dtmPrevTimeW.Year, dtmPrevTimeW.Month, dtmPrevTimeW.Day, dtmPrevTimeW.Hour, dtmPrevTimeW.Minute, 0 );
				TimeSpan tsInterval = dtmTo - dtmFrom;
				int intHours = tsInterval.Hours;
				int intMinutes = tsInterval.Minutes;
				// When V is at least an hour before W, Hours is negative and the interval cell
				// stays empty.
				if ( intHours >= 0 ) {
					// Both parts use the same number format and are joined with two fixed strings.
					strInterval = intHours.ToString( EmbeddedStrings.LookupString( -896207111 ))
						+ EmbeddedStrings.LookupString( -896226585 )
						+ intMinutes.ToString( EmbeddedStrings.LookupString( -896207111 ))
						+ EmbeddedStrings.LookupString( -896226579 );
				}
			}
		}

		// 表示値を作成します
		string dispWeight = string.Empty;
		string dispValueH = string.Empty;
		string dispBmi = string.Empty;
		string dispValueJ = string.Empty;
		string dispValueK = string.Empty;
		string dispValueL = string.Empty;
		string dispPair1 = string.Empty;
		string dispPair2 = string.Empty;
		string dispPair3 = string.Empty;
		string dispValueS = string.Empty;
		string dispValueT = string.Empty;
		string dispValueU = string.Empty;
		string dispTimeV = string.Empty;
		string dispInterval = string.Empty;
		string dispTimeW = string.Empty;
		// A unit suffix is added only when a value exists, so empty fields stay blank rather than
		// showing a bare unit. J, K and L share one suffix, and S, T and U share another.
		if ( 0 < strWeight.Length ) {
			dispWeight = strWeight + EmbeddedStrings.LookupString( -896224978 );
		}
		if ( 0 < strValueH.Length ) {
			dispValueH = strValueH + EmbeddedStrings.LookupString( -896217376 );
		}
		if ( 0 < strBmi.Length ) {
			dispBmi = strBmi;
		}
		if ( 0 < strValueJ.Length ) {
			dispValueJ = strValueJ + EmbeddedStrings.LookupString( -896225004 );
		}
		if ( 0 < strValueK.Length ) {
			dispValueK = strValueK + EmbeddedStrings.LookupString( -896225004 );
		}
		if ( 0 < strValueL.Length ) {
			dispValueL = strValueL + EmbeddedStrings.LookupString( -896225004 );
		}
		// A pair is shown when either side exists. If one side is empty, the separator still
		// appears beside the blank side.
		if ( 0 < strValueM.Length || 0 < strValueN.Length ) {
			dispPair1 = strValueM + EmbeddedStrings.LookupString( -896217350 ) + strValueN;
		}
		if ( 0 < strValueO.Length || 0 < strValueP.Length ) {
			dispPair2 = strValueO + EmbeddedStrings.LookupString( -896217350 ) + strValueP;
		}
		if ( 0 < strValueQ.Length || 0 < strValueR.Length ) {
			dispPair3 = strValueQ + EmbeddedStrings.LookupString( -896217350 ) + strValueR;
		}
		if ( 0 < strValueS.Length ) {
			dispValueS = strValueS + EmbeddedStrings.LookupString( -896224793 );
		}
		if ( 0 < strValueT.Length ) {
			dispValueT = strValueT + EmbeddedStrings.LookupString( -896224793 );
		}
		if ( 0 < strValueU.Length ) {
			dispValueU = strValueU + EmbeddedStrings.LookupString( -896224793 );
		}
		DateTime dtmV;
		// Times are reformatted with ThemeCatalog.StyleValue; text that does not parse leaves the
		// cell empty instead of being shown as is.
		if ( 0 < strTimeV.Length && DateTime.TryParse( strTimeV, out dtmV )) {
			dispTimeV = dtmV.ToString( ThemeCatalog.StyleValue );
		}
		dispInterval = strInterval;
		DateTime dtmW;
		if ( 0 < strTimeW.Length && DateTime.TryParse( strTimeW, out dtmW )) {
			dispTimeW = dtmW.ToString( ThemeCatalog.StyleValue );
		}

		// This order is the column order after the date column. Adding or moving a value also
		// means changing the 16s in addDayRow, makeRow and getColumnAlign and the designer's
		// headers.
		v_values = new string[] {
			dispWeight,
			dispValueH,
			dispBmi,
			dispValueJ,
			dispValueK,
			dispValueL,
			dispPair1,
			dispPair2,
			dispPair3,
			dispValueS,
			dispValueT,
			dispValueU,
			dispTimeV,
			dispInterval,
			dispTimeW };
		return row;
	}
	/// <summary>指定日の記録を取得</summary>
	DataRow getDayRow( int v_year, int v_month, int v_day ) {
		// The filter is built from fixed pieces plus the three integers. When several rows match
		// the same day, only the first is used.
		string strFilter = EmbeddedStrings.LookupString( -896207312 );
		strFilter = strFilter + EmbeddedStrings.LookupString( -896225425 ) + v_year;
		strFilter = strFilter + EmbeddedStrings.LookupString( -896225442 ) + v_month;
		strFilter = strFilter + EmbeddedStrings.LookupString( -896225460 ) + v_day;
		DataRow[] rows = dtEiyouCountMonth.Select( strFilter );
		if ( rows.Length == 0 ) {
			return null;
		}
		return rows[ 0 ];
	}
	/// <summary>選択している日の編集画面を開きます</summary>
	void sqlFormOpenAndSet() {
		// MultiSelect is off, so at most one item is selected; with none, nothing happens.
		if ( lvwRyouriList.SelectedItems.Count == 0 ) {
			return;
		}
		ListViewItem item = lvwRyouriList.SelectedItems[ 0 ];
		// The date comes from the Tag set by addDayRow.
		DateTime dtmDay = (DateTime)item.Tag;
		int intYear = dtmDay.Year;
		int intMonth = dtmDay.Month;
		int intDay = dtmDay.Day;

		FilterSettingsForm frm = new FilterSettingsForm();
		try {
			// row is null for a day without a record and is passed to LoadFromDataRow as such.
			DataRow row = getDayRow( intYear, intMonth, intDay );
			frm.SetCurrentDate( dtmDay );
			frm.LoadFromDataRow( row );
			// Cancel leaves both the table and the list untouched. The return still runs the
			// finally block, so the dialog is disposed.
			if ( DialogResult.Cancel == frm.ShowDialog( this )) {
				return;
			}
			string strDay = dtmDay.ToString( ThemeCatalog.ConfigFile );

			// 記録がない日は行を追加します
			if ( row == null ) {
				// The new row gets year, month and day so getDayRow finds it later. It is added to
				// the table before SaveToDataRow fills the other fields.
				row = dtEiyouCountMonth.NewRow();
				row[ CalendarControl.YearColumn ] = intYear;
				row[ CalendarControl.MonthColumn ] = intMonth;
				row[ CalendarControl.DayColumn ] = intDay;
				dtEiyouCountMonth.Rows.Add( row );
				bolEntryCalendarEnd = true;
			}
			frm.SaveToDataRow( row );

			// 一覧の行を更新します
			string[] aryValues = null;
			// The values are read back from the table, so the row shows exactly what was saved.
			// The row is no longer missing, so aryValues is not null here.
			getDayValues( dtmDay, intYear, intMonth, intDay, out aryValues );
			lvwRyouriList.UpdateRow( item, makeRow( strDay, aryValues ));
			item.ImageKey = getDayImageKey( dtmDay.DayOfWeek );
			bolUpdated = true;
		} finally {
			frm.Dispose();
		}
	}
	/// <summary>一覧をクリップボードにコピー</summary>
	void copyListText() {
		// Nothing is copied and no message appears when the list text is empty.
		string strList = AppUtilities.ListViewToText( lvwRyouriList );
		if ( strList.Length > 0 ) {
			Clipboard.SetText( strList );
			AppUtilities.ShowInfo( this, EmbeddedStrings.LookupString( -896207170 ));
		}
	}
	/// <summary>一覧をファイルに出力</summary>
	void saveListFile() {
		SaveFileDialog fdlg = new SaveFileDialog();
		fdlg.Title = ThemeCatalog.FontStyle;
		fdlg.Filter = ThemeCatalog.ExtensionText;

		if ( fdlg.ShowDialog( this ) == DialogResult.Cancel ) {
			return;
		}
		string name = fdlg.FileName;
		string text = AppUtilities.ListViewToText( lvwRyouriList );
		try {
			// Writes the list text with code page 932 (Shift_JIS). Any write failure becomes a
			// warning instead of an error.
			System.IO.File.WriteAllText( name, text, Encoding.GetEncoding( 932 ));
		} catch {
			AppUtilities.ShowWarning( this, EmbeddedStrings.LookupString( -896207225 ));
		}
	}
	/// <summary>列ごとの文字の配置</summary>
	static TextAlignment[] getColumnAlign() {
		// Column 0 keeps the enum's default value. Columns 1–3 are right-aligned and the rest
		// centred, matching the designer's alignment of the first three value columns.
		TextAlignment[] aryAlign = new TextAlignment[ 16 ];
		for ( int i = 1; i < aryAlign.Length; i ++ ) {
			aryAlign[ i ] = ( i <= 3 ) ? TextAlignment.Right : TextAlignment.Center;
		}
		return aryAlign;
	}
	/// <summary>一覧を印刷</summary>
	void printList() {
		// The print preview gets the list as it is now, including any edits already applied to
		// rows.
		DataTable dt = AppUtilities.ListViewToDataTable( lvwRyouriList );
		showPrintPreview( dt, getColumnAlign(), this.Font, Color.Silver );
	}
	/// <summary>「項目表示」画面で選んだ列と行を印刷</summary>
	void dispItemList() {
		// 「項目表示」画面に表示する
		SelectionDialog frm = new SelectionDialog();
		try {
			// 値を渡す
			Font font = this.Font;
			Color foreColor = Color.Silver;
			// The dialog gets the list plus a starting font and header colour. It returns checked
			// column and row indexes and possibly a different font and colour.
			frm.PageList( lvwRyouriList );
			frm.SetFont( font );
			frm.SetTint( foreColor );

			if ( DialogResult.Cancel == frm.ShowDialog( this )) {
				return;
			}

			// 「項目表示」画面で選ばれたものを採用する
			ListView.CheckedIndexCollection columnsCic = frm.CheckedPages();
			ListView.CheckedIndexCollection rowsCic = frm.CheckedTargets();
			font = frm.GetFont();
			foreColor = frm.GetTint();

			DataTable dt = AppUtilities.ListViewToDataTable( lvwRyouriList );

			// 「項目表示」画面で選ばれたものを元に列の並びを作成する
			TextAlignment[] aryColumnAlign = getColumnAlign();
			ArrayList p_cic_aryColumnAlign = new ArrayList();
			p_cic_aryColumnAlign.AddRange( aryColumnAlign );

			// 「項目表示」画面で選ばれたものを元に列を削除する
			ArrayList p_cic_columns = new ArrayList();
			for ( int i = 0; i < columnsCic.Count; i ++ ) {
				// Checked indexes are shifted by one, so checked column index 0 keeps dt column 1.
				// Column 0 is always kept, because the removal loop stops before it. For checked
				// {0, 2}, columns 0, 1 and 3 remain.
				int p_cic_int = columnsCic[ i ] + 1;
				p_cic_columns.Add( p_cic_int );
			}
			ArrayList p_cic_rows = new ArrayList();
			for ( int i = 0; i < rowsCic.Count; i ++ ) {
				int p_cic_int = rowsCic[ i ] + 1;
				p_cic_rows.Add( p_cic_int );
			}
			// The loop runs from the end so RemoveAt does not shift indexes it has yet to visit.
			// The alignment list loses the same index, so it stays parallel to the columns.
			for ( int i = dt.Columns.Count - 1; i > 0; i -- ) {
				if ( ! p_cic_columns.Contains( i )) {
					dt.Columns.RemoveAt( i );
					p_cic_aryColumnAlign.RemoveAt( i );
				}
			}
			// 「項目表示」画面で選ばれたものを元に行を削除する
			for ( int i = dt.Rows.Count - 1; i > 0; i -- ) {
				if ( ! p_cic_rows.Contains( i )) {
					dt.Rows.RemoveAt( i );
				}
			}
			// The filtered alignments go back into an array whose length matches the remaining
			// columns.
			aryColumnAlign = (TextAlignment[])p_cic_aryColumnAlign.ToArray( typeof( TextAlignment ));

			showPrintPreview( dt, aryColumnAlign, font, foreColor );

		} finally {
			frm.Dispose();
		}
	}
	/// <summary>印刷プレビューを表示</summary>
	void showPrintPreview( DataTable v_dt, TextAlignment[] v_align, Font v_font, Color v_color ) {
		PrintPreviewDialog dlg = new PrintPreviewDialog();
		try {
			// The page is A4 landscape and fitted to width, with the title from GetTitleText and
			// ThemeCatalog.DefaultTimeout used for all four margins.
			dlg.SetFitToWidth( true );
			dlg.SetDataSource( v_dt );
			dlg.SetColumnAlignments( v_align );
			dlg.SetPaperKind( PaperKind.A4 );
			dlg.SetLandscape( true );
			dlg.SetHeaderColor( v_color );
			dlg.SetLineColor( Color.DimGray );
			dlg.SetBorderless( true );
			dlg.SetTitle( GetTitleText() );
			dlg.SetBodyFont( v_font );
			dlg.SetMargins( new Margins( ThemeCatalog.DefaultTimeout, ThemeCatalog.DefaultTimeout, ThemeCatalog.DefaultTimeout, ThemeCatalog.DefaultTimeout ));
			dlg.SetHeaderFont( v_font );
			dlg.SetLineSpacing( 2f );
			dlg.StartPosition = FormStartPosition.CenterScreen;
			dlg.ShowDialog( this );
		} finally {
			// The preview is disposed in finally, even when showing it throws.
			dlg.Dispose();
		}
	}
	/// <summary>右クリックメニューの表示状態の更新</summary>
	void setCmsEnableVisible() {
		// 行が選択されていない
		if ( lvwRyouriList.SelectedItems.Count == 0 ) {
			// Edit is available only with a selected row, matching the early return in
			// sqlFormOpenAndSet.
			mnuEdit.Enabled = false;
			tsbEdit.Enabled = false;
			return;
		}
		// 行が選択されている
		mnuEdit.Enabled = true;
		tsbEdit.Enabled = true;
	}
}
