/*
 * Lays out one month as a 6-row by 7-column grid of CalendarDay cells, plus a flat collection of
 * the month's days; SetMonth fills both. SetMonth resets all state, finds the first and last day
 * and their weekdays, then gives each date two week numbers: GetNth, the grid row counting the
 * partial first week, and GetNthX, which adjusts that row for the days before the first weekday
 * boundary. Each day is then placed in the grid by row and weekday. The query methods filter the
 * days collection or scan the grid by these numbers. Static helpers map weekdays to looked-up name
 * strings and test dates against per-year March and September tables.
 */
using System;
using System.Collections;

/// <summary>
/// 月間カレンダーを表すクラス
/// </summary>
[System.Reflection.DefaultMember("Item")]
internal sealed class MonthCalendar {
	private int year;									// 年
	private int month;									// 月（1 ～ 12）
	private int firstDay;								// 当月の日付最小値
	private int firstColumn;							// 先頭の列
	private int firstRow;								// 先頭の行
	private WeekDay firstWeekday;						// 当月日付最小値の曜日区分
	private int lastDay;								// 当月日付最大値
	private int weekCount;								// 当月の第何週か（最後週）
	private int completeWeeks;							// 月末日の完全週ベースの週番号
	private WeekDay lastWeekday;						// 当月日付最大値の曜日区分
	/// <summary>
	/// Reset clears this collection in place rather than replacing it, so a reference obtained from
	/// Days() is emptied and refilled by the next SetMonth.
	/// </summary>
	private DayCollection days;							// 各日付の情報（CalendarDayクラス）
	/// <summary>
	/// Reset replaces both containers with new empty ones, dropping any set through
	/// Annotations(ArrayList) or Lookup(Hashtable).
	/// </summary>
	private ArrayList annotations;						// 追加情報のリスト
	private Hashtable lookup;							// 参照用のテーブル
	/// <summary>
	/// 各日付の情報を週（6）×曜日（7）で管理する。
	/// </summary>
	protected CalendarDay[,] cells = new CalendarDay[6, 7];

	/// <summary>
	/// カレンダークラスのデフォルトコンストラクタ
	/// </summary>
	public MonthCalendar() {
		// Leaves year and month at 0, and SetMonth rejects month 0, so the grid holds only blank
		// cells until a valid month is set.
		Reset();
	}

	/// <summary>
	/// カレンダークラスのコンストラクタ
	/// </summary>
	/// <param name="year">年</param>
	/// <param name="month">月（1 ～ 12）</param>
	public MonthCalendar(int year, int month) {
		this.year = year;
		this.month = month;
		Reset();
		SetMonth(this.year, this.month);
	}

	/// <summary>
	/// 年を取得するメソッド
	/// </summary>
	public int Year() {
		return this.year;
	}

	/// <summary>
	/// 年を定義する
	/// </summary>
	/// <param name="value">年</param>
	public void Year(int value) {
		// Each setter rebuilds the whole month from the stored pair; setting Year on a default
		// instance still gives an empty calendar because month is 0.
		this.year = value;
		SetMonth(this.year, this.month);
	}

	/// <summary>
	/// 月を取得する
	/// </summary>
	public int Month() {
		return this.month;
	}

	/// <summary>
	/// 月を定義する
	/// </summary>
	/// <param name="value">月（1 ～ 12）</param>
	public void Month(int value) {
		// Rebuilds with the current year. An out-of-range month keeps the stored value but leaves
		// the calendar reset.
		this.month = value;
		SetMonth(this.year, this.month);
	}

	/// <summary>
	/// 当月の日付最小値を取得する
	/// </summary>
	/// <returns>当月の日付最小値</returns>
	public int FirstDay() {
		return this.firstDay;
	}

	/// <summary>
	/// 先頭の列を取得する
	/// </summary>
	/// <returns>先頭の列</returns>
	public int FirstColumn() {
		return this.firstColumn;
	}

	/// <summary>
	/// 先頭の行を取得する
	/// </summary>
	/// <returns>先頭の行</returns>
	public int FirstRow() {
		return this.firstRow;
	}

	/// <summary>
	/// 当月日付最小値の曜日区分を取得する
	/// </summary>
	/// <returns>当月日付最小値の曜日区分</returns>
	public WeekDay FirstWeekday() {
		return this.firstWeekday;
	}

	/// <summary>
	/// 当月日付最小値の曜日区分を取得する
	/// </summary>
	/// <returns>当月日付最小値の曜日区分(int)</returns>
	public int FirstWeekdayNumber() {
		// Casts the enum to its underlying number; the grid uses that number minus one as its
		// column.
		return (int)this.firstWeekday;
	}

	/// <summary>
	/// 当月日付最大値を取得する
	/// </summary>
	/// <returns>当月日付最大値</returns>
	public int LastDay() {
		return this.lastDay;
	}

	/// <summary>
	/// 当月の第何週か（最後週）を取得する
	/// </summary>
	/// <returns>当月の第何週か（最後週）</returns>
	public int WeekCount() {
		return this.weekCount;
	}

	/// <summary>
	/// 月末日の完全週ベースの週番号を取得する
	/// </summary>
	/// <returns>月末日の完全週ベースの週番号</returns>
	public int CompleteWeeks() {
		return this.completeWeeks;
	}

	/// <summary>
	/// 当月日付最大値の曜日区分を取得する
	/// </summary>
	/// <returns>当月日付最大値の曜日区分</returns>
	public WeekDay LastWeekday() {
		return this.lastWeekday;
	}

	/// <summary>
	/// 当月日付最大値の曜日区分を取得する
	/// </summary>
	/// <returns>当月日付最大値の曜日区分(int)</returns>
	public int LastWeekdayNumber() {
		return (int)this.lastWeekday;
	}

	/// <summary>
	/// 各日付の情報群を取得する
	/// </summary>
	/// <returns>各日付の情報群</returns>
	public DayCollection Days() {
		return this.days;
	}

	/// <summary>
	/// 各日付の情報群を定義する
	/// </summary>
	/// <param name="value">各日付の情報群</param>
	public void Days(DayCollection value) {
		this.days = value;
	}

	/// <summary>
	/// 追加情報のリストを取得する
	/// </summary>
	/// <returns>追加情報のリスト</returns>
	public ArrayList Annotations() {
		return this.annotations;
	}

	/// <summary>
	/// 追加情報のリストを定義する
	/// </summary>
	/// <param name="value">追加情報のリスト</param>
	public void Annotations(ArrayList value) {
		this.annotations = value;
	}

	/// <summary>
	/// 参照用のテーブルを取得する
	/// </summary>
	/// <returns>参照用のテーブル</returns>
	public Hashtable Lookup() {
		return this.lookup;
	}

	/// <summary>
	/// 参照用のテーブルを定義する
	/// </summary>
	/// <param name="value">参照用のテーブル</param>
	public void Lookup(Hashtable value) {
		this.lookup = value;
	}

	/// <summary>
	/// 指定日付の情報を取得する
	/// </summary>
	/// <param name="idx">日付</param>
	/// <returns>指定日付の情報クラス</returns>
	public CalendarDay GetDay(int idx) {
		// Day numbers are 1-based, and SetMonth adds days from the 1st in date order, so day n
		// sits at position n-1.
		return this.days.GetDay(idx - 1);
	}

	/// <summary>
	/// 指定週・指定曜日の日付の情報を取得する
	/// </summary>
	/// <param name="weekIdx">週</param>
	/// <param name="dow">曜日区分</param>
	/// <returns>指定週・指定曜日の日付の情報</returns>
	public CalendarDay GetCell(int weekIdx, WeekDay dow) {
		// Rows outside 1..6 give null. The weekday is not checked, so its number must be 1..7 for
		// the column index to be in range.
		if (weekIdx < 1 || 6 < weekIdx) {
			return null;
		}
		return this.cells[weekIdx - 1, (int)dow - 1];
	}

	/// <summary>
	/// Same lookup with both coordinates checked, returning null instead of indexing outside the
	/// grid.
	/// </summary>
	public CalendarDay GetCellByIndex(int weekIdx, int dow) {
		if (weekIdx < 1 || 6 < weekIdx) {
			return null;
		}
		if (dow < 1 || 7 < dow) {
			return null;
		}
		return this.cells[weekIdx - 1, dow - 1];
	}

	/// <summary>
	/// インスタンスを初期化する
	/// </summary>
	internal void Reset() {     // ヌルを入れるのはだめなように作っている
								// nullにしてしまうと対外参照で危険なのでだめ
		this.annotations = new ArrayList();
		this.lookup = new Hashtable();
		this.firstDay = 0;
		this.firstColumn = 0;
		this.firstRow = 0;
		this.firstWeekday = WeekDay.Non;
		this.lastDay = 0;
		this.weekCount = 0;
		this.completeWeeks = 0;
		this.lastWeekday = WeekDay.Non;

		// Every cell gets a blank CalendarDay (day number 0, week numbers 0, weekday Non), so grid
		// scans never meet null; SetMonth overwrites only the cells that hold a date.
		this.cells = new CalendarDay[6, 7];
		// すべてのエントリを初期化する
		for (int nWeekIdx = 0; nWeekIdx < 6; nWeekIdx++) {
			for (int nDow = 0; nDow < 7; nDow++) {
				this.cells[nWeekIdx, nDow] = new CalendarDay();
			}
		}
		// インスタンスの生成
		if (this.days == null) {
			this.days = new DayCollection();
		}
		// 各日付の情報群をクリアーする
		this.days.Clear();
	}

	/// <summary>
	/// 年と月の定義から各項目フィールドを初期化して設定するメソッド
	/// </summary>
	/// <param name="year">年</param>
	/// <param name="month">月（1 ～ 12）</param>
	internal void SetMonth(int year, int month) {
		// Resets before validating, so an invalid year or month leaves an empty, zeroed calendar
		// rather than the previous month.
		Reset();
		if (year < 0 || 9999 < year) {
			return;
		}
		if (month < 1 || 12 < month) {
			return;
		}
		// 当月取得
		DateTime dt1 = new DateTime(year, month, 1);       // 当月1日
		// 翌月取得
		DateTime dt2 = dt1.AddMonths(1);       // 翌月1日
		// Stepping to the next month's 1st and back one day gives the month's length, leap years
		// included; for example, February 2024 ends on day 29.
		DateTime dt3 = dt2.AddDays(-1);        // 当月末日
		this.firstDay = dt1.Day;                // 当月1日
		this.firstWeekday = ConvertWeekday(dt1.DayOfWeek);// 当月1日の曜日区分
		// The grid origin is 1-based, so first row and first column are fixed at 1.
		this.firstRow = 1;
		this.firstColumn = 1;
		this.lastDay = dt3.Day;                // 当月最大値
		this.lastWeekday = ConvertWeekday(dt3.DayOfWeek);// 当月日付最大値の曜日区分
		// 当月の第何週か
		this.completeWeeks = GetNthX(this.firstWeekday, this.lastDay);
		this.weekCount = GetNth(this.firstWeekday, this.lastDay);     // 月末日の週

		// 各日付の情報群を取得
		for (DateTime dtI = dt1; dtI <= dt3; dtI = dtI.AddDays(1)) {

			// 日付単位
			CalendarDay cd = new CalendarDay(dtI);
			this.days.AddDay(cd);
			WeekDay dow = ConvertWeekday(dtI.DayOfWeek);
			// The row comes from GetNth; for example, if (int)firstWeekday is 3, days 1–5 land in
			// row 1 and day 6 in row 2. The local nDow holds the GetNthX result and is stored as
			// CompleteWeekIndex, not used as a column.
			int nWeekIdx = GetNth(this.firstWeekday, cd.DayNumber());
			int nDow = GetNthX(this.firstWeekday, cd.DayNumber());
			cd.WeekdayValue = dow;
			cd.WeekIndex = nWeekIdx;
			cd.CompleteWeekIndex = nDow;

			// 曜日
			cd.ShortNameText = WeekdayShortName(dow);
			cd.FullNameText = WeekdayFullName(dow);
			cd.AbbreviationText = WeekdayAbbreviation(dow);
			// The column is the weekday's number minus one, so each date takes its own weekday's
			// slot in its row.
			this.cells[nWeekIdx - 1, (int)dow - 1] = cd;
		}
	}

	/// <summary>
	/// DayOfWeekを曜日区分に変換する
	/// </summary>
	/// <param name="day">曜日</param>
	/// <returns>曜日区分</returns>
	internal WeekDay ConvertWeekday(System.DayOfWeek day) {
		// Maps by DayOfWeek's numeric value, Sunday 0 to Saturday 6; any other value yields Non.
		int n = (int)day;
		switch (n) {
		case 0: return WeekDay.Sun;
		case 1: return WeekDay.Mon;
		case 2: return WeekDay.Tue;
		case 3: return WeekDay.Wed;
		case 4: return WeekDay.Thu;
		case 5: return WeekDay.Fri;
		case 6: return WeekDay.Sat;
		default:
			return WeekDay.Non;
		}
	}

	/// <summary>
	/// 当月1日を含む週を1週目として第何週かを取得する
	/// </summary>
	/// <param name="fdow">月の第1日の曜日区分</param>
	/// <param name="sday">対象とする日付</param>
	/// <returns>第何週か</returns>
	public int GetNth(WeekDay fdow, int sday) {
		// Shifts the day by the first weekday's offset and rounds up per seven. For example, with
		// (int)fdow 3, day 5 gives (5+2)/7 = 1, so row 1, and day 6 gives 8/7, so row 2. Decimal
		// division keeps the exact quotient before Math.Ceiling.
		System.Decimal sFirstDow = new decimal(sday + ((int)fdow - 1));
		System.Decimal sFirstDowX = sFirstDow / new decimal(7);
		int nWeekIdx = (int)Math.Ceiling((double)sFirstDowX);
		return nWeekIdx;
	}

	/// <summary>
	/// 月初の端数週を考慮して第何週かを取得する
	/// </summary>
	/// <param name="fdow">月の第1日の曜日区分</param>
	/// <param name="sday">対象とする日付</param>
	/// <returns>第何週か</returns>
	public int GetNthX(WeekDay fdow, int sday) {
		System.Decimal sFirstDow = new decimal(sday + ((int)fdow - 1));
		System.Decimal sFirstDowX = sFirstDow / new decimal(7);
		int nWeekIdx = (int)Math.Ceiling((double)sFirstDowX);
		int nDow = nWeekIdx;

		// With a Sunday start the result is GetNth's row unchanged.
		if (fdow == WeekDay.Sun) {
			return nDow;
		}
		// n1_8 is the number of days in the first row, and a2_8 is the day's remainder modulo 7. A
		// remainder of 0, or one past the first row's length, drops the row back by one. With
		// (int)fdow 3, n1_8 is 5: day 6 has row 2, and 6 > 5 gives 1; day 7 has row 2 and
		// remainder 0, giving 1; day 8 has row 2 and remainder 1, giving 2. Days 1–7 thus give 1
		// and days 8–14 give 2.
		int n1_8 = 7 - ((int)fdow - 1);
		System.Decimal a2_8 = new decimal(sday) % new decimal(7);
		if (a2_8 == new decimal(0) || n1_8 < a2_8) {
			nDow--;
		}
		return nDow;
	}

	/// <summary>
	/// 当月初日から末日までの日付情報群から特定の曜日を抽出する
	/// </summary>
	/// <param name="dow">曜日区分</param>
	/// <returns>特定の曜日の日付情報群</returns>
	public DayCollection GetDaysOfWeek(WeekDay dow) {
		return GetDaysOfWeekInRange(dow, this.firstDay, this.lastDay);
	}

	/// <summary>
	/// 指定範囲内の日付アイテムから特定の曜日を抽出する
	/// </summary>
	/// <param name="dow">曜日区分</param>
	/// <param name="start">開始日</param>
	/// <param name="end">終了日</param>
	/// <returns>特定の曜日の日付情報群</returns>
	public DayCollection GetDaysOfWeekInRange(WeekDay dow, int start, int end) {
		// Walks day numbers start..end inclusive and keeps those whose weekday equals dow; start
		// and end should stay within firstDay..lastDay.
		DayCollection days = new DayCollection();
		for (int idx = start; idx <= end; idx++) {
			CalendarDay day = GetDay(idx);
			if (day.Weekday().Equals(dow)) {
				days.AddDay(day);
			}
		}
		return days;
	}

	/// <summary>
	/// 当月初日から末日までの日付情報群から特定の曜日番号を抽出する
	/// </summary>
	/// <param name="weekIdx">曜日番号</param>
	/// <returns>特定の曜日の日付情報群</returns>
	public DayCollection GetDaysOfWeekNumber(int weekIdx) {
		return GetDaysOfWeekNumberInRange(weekIdx, this.firstDay, this.lastDay);
	}

	/// <summary>
	/// 指定範囲内の日付アイテムから特定の曜日番号を抽出する
	/// </summary>
	/// <param name="weekIdx">曜日番号</param>
	/// <param name="start">開始日</param>
	/// <param name="end">終了日</param>
	/// <returns>特定の曜日の日付情報群</returns>
	public DayCollection GetDaysOfWeekNumberInRange(int weekIdx, int start, int end) {
		DayCollection days = new DayCollection();
		for (int idx = start; idx <= end; idx++) {
			CalendarDay day = GetDay(idx);
			// Casts the integer to WeekDay, so weekIdx is compared as a weekday value, not as a
			// week number.
			if (day.Weekday().Equals((WeekDay)weekIdx)) {
				days.AddDay(day);
			}
		}
		return days;
	}

	/// <summary>
	/// 完全週ベースの指定週の日付情報群を取り出す
	/// </summary>
	/// <param name="month">完全週ベースの週番号</param>
	/// <returns>日付情報群</returns>
	public DayCollection GetDaysInCompleteWeek(int month) {
		return CompleteWeekDaysRange(month, month);
	}

	/// <summary>
	/// 完全週ベースの週番号が範囲内の日付情報群を取り出す
	/// </summary>
	/// <param name="start">開始週</param>
	/// <param name="end">終了週</param>
	/// <returns>日付情報群</returns>
	public DayCollection CompleteWeekDaysRange(int start, int end) {
		DayCollection days = new DayCollection();
		// Checks each day against every week in start..end. A day has one week number, so it is
		// added at most once and the result is ordered by day; start greater than end yields an
		// empty collection.
		for (int idx = this.firstDay; idx <= this.lastDay; idx++) {
			CalendarDay day = GetDay(idx);
			for (int bef = start; bef <= end; bef++) {
				if (day.CompleteWeekNumber().Equals(bef)) {
					days.AddDay(day);
				}
			}
		}
		return days;
	}

	/// <summary>
	/// 指定週の日付情報群を取り出す
	/// </summary>
	/// <param name="month">週番号</param>
	/// <returns>日付情報群</returns>
	public DayCollection GetDaysInWeek(int month) {
		// FindCompleteWeekDayIndex filters on WeekNumber, the GetNth row, not on
		// CompleteWeekNumber.
		return FindCompleteWeekDayIndex(month, month);
	}

	/// <summary>
	/// 週番号が範囲内の日付情報群を取り出す
	/// </summary>
	/// <param name="start">開始週</param>
	/// <param name="end">終了週</param>
	/// <returns>日付情報群</returns>
	public DayCollection FindCompleteWeekDayIndex(int start, int end) {
		DayCollection days = new DayCollection();
		for (int idx = this.firstDay; idx <= this.lastDay; idx++) {
			CalendarDay day = GetDay(idx);
			for (int bef = start; bef <= end; bef++) {
				if (day.WeekNumber().Equals(bef)) {
					days.AddDay(day);
				}
			}
		}
		return days;
	}

	/// <summary>
	/// 完全週ベースの指定週から曜日区分に等しい日付情報を取得する
	/// </summary>
	/// <param name="weekIdx">週インデックス</param>
	/// <param name="dow">曜日区分</param>
	/// <returns>曜日区分に等しい日付情報</returns>
	public CalendarDay FindCompleteWeekDay(int weekIdx, WeekDay dow) {
		// Returns the first day of that week with the weekday, or null when the week lacks it, for
		// example in a partial week.
		DayCollection days = GetDaysInCompleteWeek(weekIdx);
		foreach (CalendarDay day in days) {
			if (day.Weekday().Equals(dow)) {
				return day;
			}
		}
		return null;
	}

	/// <summary>
	/// 完全週ベースの指定週から曜日番号に等しい日付情報を取得する
	/// </summary>
	/// <param name="weekIdx">週インデックス</param>
	/// <param name="dow">曜日番号</param>
	/// <returns>曜日番号に等しい日付情報</returns>
	public CalendarDay FindCompleteWeekDayByIndex(int weekIdx, int dow) {
		return FindCompleteWeekDay(weekIdx, (WeekDay)dow);
	}

	/// <summary>
	/// 指定週から曜日区分に等しい日付情報を取得する
	/// </summary>
	/// <param name="weekIdx">週インデックス</param>
	/// <param name="dow">曜日区分</param>
	/// <returns>曜日区分に等しい日付情報</returns>
	public CalendarDay FindWeekDay(int weekIdx, WeekDay dow) {
		DayCollection days = GetDaysInWeek(weekIdx);
		foreach (CalendarDay day in days) {
			if (day.Weekday().Equals(dow)) {
				return day;
			}
		}
		return null;
	}

	/// <summary>
	/// 指定週から曜日番号に等しい日付情報を取得する
	/// </summary>
	/// <param name="weekIdx">週インデックス</param>
	/// <param name="dow">曜日番号</param>
	/// <returns>曜日番号に等しい日付情報</returns>
	public CalendarDay FindWeekDayIndex(int weekIdx, int dow) {
		// Compares the weekday's underlying number with dow, the same test as casting dow to
		// WeekDay.
		DayCollection days = GetDaysInWeek(weekIdx);
		foreach (CalendarDay day in days) {
			if (((int)day.Weekday()).Equals(dow)) {
				return day;
			}
		}
		return null;
	}

	/// <summary>
	/// 当月内で存在する日付か
	/// </summary>
	public bool HasDayNumber(int value) {
		// Scans the grid rather than comparing with lastDay; blank cells hold 0, which the lower
		// bound already excludes.
		if (0 < value && value < 32) {
			for (int week = 0; week < 6; week++) {
				for (int day = 0; day < 7; day++) {
					if (this.cells[week, day].DayNumber().Equals(value)) {
						return true;
					}
				}
			}
		}
		return false;
	}

	/// <summary>
	/// 完全週ベースの週番号と曜日番号の組が月間カレンダーに存在するかどうか
	/// </summary>
	/// <param name="nWeekIdx">週番号</param>
	/// <param name="nDow">曜日番号</param>
	/// <returns>存在するかどうか</returns>
	public bool HasCompleteWeekNumberAndWeekday(int nWeekIdx, int nDow) {
		// Linear scan over all 42 cells for one cell that holds both numbers; blank cells carry
		// week number 0 and weekday Non.
		for (int i = 0; i < 6; i++) {
			for (int j = 0; j < 7; j++) {
				int nWeekIdx2 = this.cells[i, j].CompleteWeekNumber();
				if (nWeekIdx2.Equals(nWeekIdx)) {
					if (((int)this.cells[i, j].Weekday()).Equals(nDow)) {
						return true;
					}
				}
			}
		}
		return false;
	}

	/// <summary>
	/// 完全週ベースの週番号と曜日区分の組が月間カレンダーに存在するかどうか
	/// </summary>
	/// <param name="dayOfWeekIdx">週番号</param>
	/// <param name="dow">曜日区分</param>
	/// <returns>存在するかどうか</returns>
	public bool HasCompleteWeekAndWeekday(int dayOfWeekIdx, WeekDay dow) {
		for (int i = 0; i < 6; i++) {
			for (int j = 0; j < 7; j++) {
				if (this.cells[i, j].CompleteWeekNumber().Equals(dayOfWeekIdx) && this.cells[i, j].Weekday().Equals(dow)) {
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// 週番号と曜日番号の組が月間カレンダーに存在するかどうか
	/// </summary>
	/// <param name="nWeekIdx">週番号</param>
	/// <param name="nDow">曜日番号</param>
	/// <returns>存在するかどうか</returns>
	public bool HasWeekNumberAndWeekday(int nWeekIdx, int nDow) {
		// Same scan, but on the GetNth row number.
		for (int i = 0; i < 6; i++) {
			for (int j = 0; j < 7; j++) {
				int nWeekIdx2 = this.cells[i, j].WeekNumber();
				if (nWeekIdx2.Equals(nWeekIdx)) {
					if (((int)this.cells[i, j].Weekday()).Equals(nDow)) {
						return true;
					}
				}
			}
		}
		return false;
	}

	/// <summary>
	/// 週番号と曜日区分の組が月間カレンダーに存在するかどうか
	/// </summary>
	/// <param name="dayOfWeekIdx">週番号</param>
	/// <param name="dow">曜日区分</param>
	/// <returns>存在するかどうか</returns>
	public bool HasWeekAndWeekday(int dayOfWeekIdx, WeekDay dow) {
		for (int i = 0; i < 6; i++) {
			for (int j = 0; j < 7; j++) {
				if (this.cells[i, j].WeekNumber().Equals(dayOfWeekIdx) && this.cells[i, j].Weekday().Equals(dow)) {
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// 曜日区分から曜日の短縮名を取得する
	/// </summary>
	/// <param name="day">曜日区分</param>
	/// <returns>曜日の短縮名</returns>
	public static string WeekdayShortName(WeekDay day) {
		// Values not listed, such as Non, yield an empty string.
		string sRet = string.Empty;
		switch (day) {
		case WeekDay.Sun: sRet = EmbeddedStrings.LookupString(-896215078); break;
		case WeekDay.Mon: sRet = EmbeddedStrings.LookupString(-896215099); break;
		case WeekDay.Tue: sRet = EmbeddedStrings.LookupString(-896215120); break;
		case WeekDay.Wed: sRet = EmbeddedStrings.LookupString(-896215133); break;
		case WeekDay.Thu: sRet = EmbeddedStrings.LookupString(-896215122); break;
		case WeekDay.Fri: sRet = EmbeddedStrings.LookupString(-896215143); break;
		case WeekDay.Sat: sRet = EmbeddedStrings.LookupString(-896215164); break;
		}
		return sRet;
	}

	/// <summary>
	/// 日付から曜日の短縮名を取得する
	/// </summary>
	/// <param name="day">日付</param>
	/// <returns>該当日付の曜日の短縮名</returns>
	public string DayShortName(int day) {
		// Looks up the stored day first, so day must be a day of the current month.
		WeekDay dow = GetDay(day).Weekday();
		return WeekdayShortName(dow);
	}

	/// <summary>
	/// 曜日区分から曜日の正式名を取得する
	/// </summary>
	/// <param name="day">曜日区分</param>
	/// <returns>曜日の正式名</returns>
	public static string WeekdayFullName(WeekDay day) {
		string sRet = string.Empty;
		switch (day) {
		case WeekDay.Sun: sRet = EmbeddedStrings.LookupString(-896215945); break;
		case WeekDay.Mon: sRet = EmbeddedStrings.LookupString(-896207010); break;
		case WeekDay.Tue: sRet = EmbeddedStrings.LookupString(-896215938); break;
		case WeekDay.Wed: sRet = EmbeddedStrings.LookupString(-896215963); break;
		case WeekDay.Thu: sRet = EmbeddedStrings.LookupString(-896215956); break;
		case WeekDay.Fri: sRet = EmbeddedStrings.LookupString(-896215973); break;
		case WeekDay.Sat: sRet = EmbeddedStrings.LookupString(-896215998); break;
		}
		return sRet;
	}

	/// <summary>
	/// 日付から曜日の正式名を取得する
	/// </summary>
	/// <param name="day">日付</param>
	/// <returns>該当日付の曜日の正式名</returns>
	public string DayFullName(int day) {
		WeekDay dow = GetDay(day).Weekday();
		return WeekdayFullName(dow);
	}

	/// <summary>
	/// 曜日区分から曜日の略称を取得する
	/// </summary>
	/// <param name="day">曜日区分</param>
	/// <returns>曜日の略称</returns>
	public static string WeekdayAbbreviation(WeekDay day) {
		string sRet = string.Empty;
		switch (day) {
		case WeekDay.Sun: sRet = EmbeddedStrings.LookupString(-896215991); break;
		case WeekDay.Mon: sRet = EmbeddedStrings.LookupString(-896216012); break;
		case WeekDay.Tue: sRet = EmbeddedStrings.LookupString(-896216025); break;
		case WeekDay.Wed: sRet = EmbeddedStrings.LookupString(-896216047); break;
		case WeekDay.Thu: sRet = EmbeddedStrings.LookupString(-896216063); break;
		case WeekDay.Fri: sRet = EmbeddedStrings.LookupString(-896215822); break;
		case WeekDay.Sat: sRet = EmbeddedStrings.LookupString(-896215811); break;
		}
		return sRet;
	}

	/// <summary>
	/// 日付から曜日の略称を取得する
	/// </summary>
	/// <param name="day">日付</param>
	/// <returns>該当日付の曜日の略称</returns>
	public string DayAbbreviation(int day) {
		WeekDay dow = GetDay(day).Weekday();
		return WeekdayAbbreviation(dow);
	}

	/// <summary>
	/// 曜日区分から曜日の頭文字を取得する
	/// </summary>
	/// <param name="day">曜日区分</param>
	/// <returns>曜日の頭文字</returns>
	public static string WeekdayInitial(WeekDay day) {
		string sRet = string.Empty;
		switch (day) {
		case WeekDay.Sun: sRet = EmbeddedStrings.LookupString(-896215826); break;
		case WeekDay.Mon: sRet = EmbeddedStrings.LookupString(-896215852); break;
		case WeekDay.Tue: sRet = EmbeddedStrings.LookupString(-896215870); break;
		case WeekDay.Wed: sRet = EmbeddedStrings.LookupString(-896215864); break;
		case WeekDay.Thu: sRet = EmbeddedStrings.LookupString(-896215882); break;
		case WeekDay.Fri: sRet = EmbeddedStrings.LookupString(-896215876); break;
		case WeekDay.Sat: sRet = EmbeddedStrings.LookupString(-896215894); break;
		}
		return sRet;
	}

	/// <summary>
	/// 日付から曜日の頭文字を取得する
	/// </summary>
	/// <param name="day">日付</param>
	/// <returns>該当日付の曜日の頭文字</returns>
	public string DayInitial(int day) {
		WeekDay dow = GetDay(day).Weekday();
		return WeekdayInitial(dow);
	}

	/// <summary>
	/// 年ごとの表で定めた3月の日付と一致するか判定する
	/// </summary>
	/// <param name="value">日時</param>
	/// <returns>一致するか</returns>
	public static bool IsTransitionStartDate(DateTime value) {
		// Builds a candidate date from the year alone and compares it with value.
		int y = value.Year;                                // 年
		int m = 3;                                         // 月
		int d = -1;                                        // 日
		// 年の範囲チェック（1900 ～ 2099）
		if (y < 1900 && 2099 <= y) {
			return false;
		}
		// The March day is chosen by year modulo 4 and the band the year falls in. For example,
		// 2024 has remainder 0 and lies in 1960..2088, so the day is 20. A year outside every band
		// leaves d at -1.
		int y4 = y % 4;
		switch (y4) {
		case 0:
			if (1900 <= y && y <= 1956) { d = 21; } else if (1960 <= y && y <= 2088) { d = 20; } else if (2092 <= y && y <= 2096) { d = 19; }
			break;
		case 1:
			if (1901 <= y && y <= 1989) { d = 21; } else if (1993 <= y && y <= 2097) { d = 20; }
			break;
		case 2:
			if (1902 <= y && y <= 2022) { d = 21; } else if (2026 <= y && y <= 2098) { d = 20; }
			break;
		case 3:
			if (1903 <= y && y <= 1923) { d = 22; } else if (1927 <= y && y <= 2055) { d = 21; } else if (2059 <= y && y <= 2099) { d = 20; }
			break;
		}
		// 日付チェック
		try {
			// With d still -1 the DateTime constructor throws, and the catch returns false.
			DateTime dt = new DateTime(y, m, d);
			// 逆変換による比較
			if (dt.ToString(ThemeCatalog.TaskQueue) == value.ToString(ThemeCatalog.TaskQueue)) {
				return true;
			}
		} catch {
			return false;
		}
		return false;
	}

	/// <summary>
	/// 年ごとの表で定めた9月の日付と一致するか判定する
	/// </summary>
	/// <param name="value">日時</param>
	/// <returns>一致するか</returns>
	public static bool IsTransitionEndDate(DateTime value) {
		int y = value.Year;                                // 年
		int m = 9;                                         // 月
		int d = -1;                                        // 日
		// 年の範囲チェック（1900 ～ 2099）
		if (y < 1900 && 2099 <= y) {
			return false;
		}
		// Same scheme as IsTransitionStartDate, for September; a year outside every band leaves d
		// at -1.
		int y4 = y % 4;
		switch (y4) {
		case 0:
			// For example, 2024 has remainder 0 and falls in 2012..2096, so the match is September
			// 22.
			if (1900 <= y && y <= 2008) { d = 23; } else if (2012 <= y && y <= 2096) { d = 22; }
			break;
		case 1:
			if (1901 <= y && y <= 1917) { d = 24; } else if (1921 <= y && y <= 2041) { d = 23; } else if (2045 <= y && y <= 2097) { d = 22; }
			break;
		case 2:
			if (1902 <= y && y <= 1946) { d = 24; } else if (1950 <= y && y <= 2074) { d = 23; } else if (2078 <= y && y <= 2098) { d = 22; }
			break;
		case 3:
			if (1903 <= y && y <= 1979) { d = 24; } else if (1983 <= y && y <= 2099) { d = 23; }
			break;
		}
		// 日付チェック
		try {
			// An invalid d makes the constructor throw; the empty catch falls through to return
			// false.
			DateTime dt = new DateTime(y, m, d);
			// 逆変換による比較
			if (dt.ToString(ThemeCatalog.TaskQueue) == value.ToString(ThemeCatalog.TaskQueue)) {
				return true;
			}
		} catch {
		}
		return false;
	}
}
