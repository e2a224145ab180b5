using System;

/// <summary>
/// 日付単位クラス
/// </summary>
internal sealed class CalendarDay {
	private DateTime date;						// 日時
	private int dayNumber;						//日付値
	/// <summary>
	/// 日付の週番号
	/// </summary>
	public int WeekIndex;
	/// <summary>
	/// 日付の完全週ベースの週番号
	/// </summary>
	public int CompleteWeekIndex;

	/// <summary>
	/// 日付の曜日区分
	/// </summary>
	public WeekDay WeekdayValue;
	/// <summary>
	/// 日付に関連した曜日文字列（短縮名）
	/// </summary>
	public string ShortNameText;
	/// <summary>
	/// 日付に関連した曜日文字列（正式名）
	/// </summary>
	public string FullNameText;
	/// <summary>
	/// 日付に関連した曜日文字列（略称）
	/// </summary>
	public string AbbreviationText;

	/// <summary>
	/// 日付のコンストラクタ
	/// </summary>
	public CalendarDay() {
		// The parameterless form is used for empty grid cells: day 0, week 0 and weekday Non, with
		// null name strings.
		this.WeekIndex = 0;
		this.CompleteWeekIndex = 0;
		this.WeekdayValue = WeekDay.Non;
	}

	/// <summary>
	/// 日付のコンストラクタ
	/// </summary>
	/// <param name="dt">日時</param>
	public CalendarDay(DateTime dt) {
		this.date = dt;
		// Only the day of the month is kept for lookups. The grid fields are filled in afterwards
		// by MonthCalendar.SetMonth.
		this.dayNumber = dt.Day;
		this.WeekIndex = 0;
		this.CompleteWeekIndex = 0;
		this.WeekdayValue = WeekDay.Non;
	}

	/// <summary>
	/// 日時を取得する
	/// </summary>
	/// <returns>日時</returns>
	public DateTime Date() {
		return this.date;
	}

	/// <summary>
	/// 日付値を取得する
	/// </summary>
	/// <returns>日付値</returns>
	public int DayNumber() {
		return this.dayNumber;
	}

	/// <summary>
	/// 日付の週番号を取得する
	/// </summary>
	/// <returns>日付の週番号</returns>
	public int WeekNumber() {
		return this.WeekIndex;
	}

	/// <summary>
	/// 日付の完全週ベースの週番号を取得する
	/// </summary>
	/// <returns>日付の完全週ベースの週番号</returns>
	public int CompleteWeekNumber() {
		return this.CompleteWeekIndex;
	}

	/// <summary>
	/// 日付の曜日区分を取得する
	/// </summary>
	/// <returns>日付の曜日区分</returns>
	public WeekDay Weekday() {
		return this.WeekdayValue;
	}

	/// <summary>
	/// 日付の曜日文字列（短縮名）を取得する
	/// </summary>
	/// <returns>日付の曜日文字列</returns>
	public string ShortName() {
		return this.ShortNameText;
	}

	/// <summary>
	/// 日付の曜日文字列（正式名）を取得する
	/// </summary>
	/// <returns>日付の曜日文字列</returns>
	public string FullName() {
		return this.FullNameText;
	}

	/// <summary>
	/// 日付の曜日文字列（略称）を取得する
	/// </summary>
	/// <returns>日付の曜日文字列</returns>
	public string Abbreviation() {
		return this.AbbreviationText;
	}
}
