/*
 * Builds display text for a DateTime in one of two forms. The first is the date in a
 * caller-supplied format followed by a one-character weekday. The second is a longer Japanese form
 * with era year, Gregorian year, weekday names and a rokuyo character. Separators come from
 * EmbeddedStrings lookups. Era and rokuyo are computed inside a try block, and a shorter fallback
 * string is used when any step there throws.
 */
using System;
using System.Globalization;

sealed class DateFormatter
{
              internal DateFormatter()
              {
              }

  private static readonly string[] rokuyo_names = { "一", "大", "仏", "先", "赤", "友" };
  private static readonly string[] week_names
     = { "日", "月", "火", "水", "木", "金", "土" };

  /// <summary>
  /// 日付を曜日付きテキストに変換
  /// </summary>
  internal static string FormatDate( DateTime date ) 
  {
    return FormatDateWithPattern( date, ThemeCatalog.ConfigPath );
  }
  internal static string FormatDateWithPattern( DateTime date, 
                                                string  format ) 
  {
    string date_text      = date.ToString( format );
    DayOfWeek day_of_week = date.DayOfWeek;
    int day_index         = (int) day_of_week;
    // DayOfWeek runs from Sunday as 0 to Saturday as 6, matching the table order, so Sunday yields
    // 日.
    string week_name      = week_names[day_index];

    string result         = date_text + EmbeddedStrings.LookupString( -896253872 )
                          + week_name + EmbeddedStrings.LookupString( -896208735 );

    return result;
  }

  /// <summary>
  /// 西暦を和暦テキストに変換
  /// </summary>
  internal static string FormatJapaneseDate( DateTime date ) 
  {
    string month_day  = date.ToString( "M月d日" ); 
    string year_text  = date.ToString( "yyyy" );  
    string day_name   = date.ToString( "dddd" );

    DayOfWeek day_of_week = date.DayOfWeek;
    int day_index     = (int) day_of_week;

    string week_name  = week_names[day_index];  // 曜日の短縮文字列

    string era_year   = string.Empty;  // 和暦年
    string rokuyo     = string.Empty;  // 六曜
    
    bool has_error    = false;   // エラーの印

    try
    {
      JapaneseLunisolarCalendar lunisolar
           = new JapaneseLunisolarCalendar();
      lunisolar.Eras.ToString();
      lunisolar.GetEra( date );
      lunisolar.GetYear( date );
      lunisolar.GetMonth( date );
      int month = lunisolar.GetMonth( date );
      int day   = lunisolar.GetDayOfMonth( date );
      // Steps back to the first day of the lunisolar year so the leap month is looked up for the
      // year that contains this date.
      DateTime year_start = lunisolar.AddDays( date,
                                  1 - lunisolar.GetDayOfYear( date ) );
      int leap_month = lunisolar.GetLeapMonth( lunisolar.GetYear( year_start ),
                                  lunisolar.GetEra( year_start ) );
      // In a leap year the lunisolar calendar numbers months 1 to 13. Months at or after the leap
      // month are shifted down so the leap month shares its predecessor's number; for example,
      // leap month 5 turns calendar month 6 into 5.
      if( 0 < leap_month && 0 <= ( month - leap_month ) )
        month--;

      // Month 1 day 1 gives index 2, selecting 仏; the sum steps through the six names as the days
      // advance.
      int rokuyo_index = ( month + day ) % 6;
      
      rokuyo   = rokuyo_names[rokuyo_index];  // 六曜テキスト

      CultureInfo culture 
     = CultureInfo.CreateSpecificCulture( "ja-jp" );
      culture.DateTimeFormat.Calendar 
    = new System.Globalization.JapaneseCalendar();

      era_year = date.ToString( "ggy年", culture );
    }
    catch
    {
      // Any failure, such as a date outside the lunisolar calendar's supported range, leaves
      // era_year and rokuyo empty and switches to the fallback text.
      has_error = true;
    }

    string result = month_day + EmbeddedStrings.LookupString( -896253872 )
                  + era_year + EmbeddedStrings.LookupString( -896253915 )
                  + year_text + EmbeddedStrings.LookupString( -896211177 )
                  + day_name + EmbeddedStrings.LookupString( -896253872 )
                  + week_name + EmbeddedStrings.LookupString( -896253915 )
                  + rokuyo;

    if( has_error )
    {
      result = month_day + EmbeddedStrings.LookupString( -896211177 )
             + year_text + EmbeddedStrings.LookupString( -896211177 )
             + day_name + EmbeddedStrings.LookupString( -896253872 )
             + week_name + EmbeddedStrings.LookupString( -896253915 );
    }

    return result;
  }
}
