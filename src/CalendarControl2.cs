/*
 * Builds a month calendar whose day cells show schedule entries pulled from a DataTable, under a
 * header label that shows the selected date. SetSelectedDate stores the date, moves the inner
 * calendar to it, refreshes the header text and, once a table is present, rebuilds every day cell
 * of that month through showMonthSchedule. That pass queries the table once per day, per level 1
 * to 4 and per filter kind, joins the matched texts into the cell caption and highlights days
 * whose entries carry certain role keys. Colour setters change only the header label and its
 * bordered panel.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Data;

/// <summary>
/// Give it a schedule table through SetDataSource before expecting cell captions; every later
/// SetSelectedDate then rebuilds the captions for the new month.
/// </summary>
public sealed class CalendarControl2 : System.Windows.Forms.UserControl
{

    #region XX_Style

    /// <summary>
    /// Designer container, disposed together with the control when it is non-null.
    /// </summary>
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// Day grid whose cells receive the per-day captions and highlights written by
    /// showMonthSchedule.
    /// </summary>
    private CalendarControl5 calendarcommon;
    /// <summary>
    /// Header label showing m_date; the colour getters and setters read and write this label.
    /// </summary>
    private CaptionLabel m_monthSelector1;
    /// <summary>
    /// Bordered strip holding the header label; SetBackColor gives its border a darker shade of the
    /// label colour.
    /// </summary>
    private BorderPanel panel1; 

    /// <summary>
    /// Standard dispose pattern: managed components are released only when disposing is true, then
    /// the base control cleans up.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary> 
    /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
    /// コード エディタで変更しないでください。
    /// </summary>
    private void InitializeComponent()
    {
            this.calendarcommon = new CalendarControl5();
            this.panel1 = new BorderPanel();
            this.m_monthSelector1 = new CaptionLabel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // calendarcommon
            // 
            this.calendarcommon.SetBorderColor(Color.FromArgb(127,157,185));
            this.calendarcommon.SetHeaderColor(System.Drawing.Color.Silver);
            this.calendarcommon.SetSelectionAllowed(false);
            this.calendarcommon.Location = new System.Drawing.Point(4, 40);
            this.calendarcommon.Name = "calendarcommon";
            this.calendarcommon.SetCellsEnabled(false);
            this.calendarcommon.Size = new System.Drawing.Size(150, 150);
            this.calendarcommon.TabIndex = 1;
            this.calendarcommon.SetDayBackColor(Color.FromArgb(127, 157, 185));
            this.calendarcommon.SetDayForeColor(SystemColors.ControlText);
            this.calendarcommon.SetEntries(null);
            // 
            // panel1
            // 
            this.panel1.SetBorderColor(Color.LightSlateGray);
            this.panel1.Controls.Add(this.m_monthSelector1);
            this.panel1.Location = new System.Drawing.Point(4, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(200, 28);
            this.panel1.TabIndex = 0;
            // 
            // m_monthSelector1
            // 
            this.m_monthSelector1.Location = new System.Drawing.Point(4, 4);
            this.m_monthSelector1.Name = "m_monthSelector1";
            this.m_monthSelector1.Size = new System.Drawing.Size(120, 20);
            this.m_monthSelector1.TabIndex = 0;
            // 
            // FormattedDateSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.calendarcommon);
            this.Controls.Add(this.panel1);
            this.Name = "FormattedDateSelector";
            this.Size = new System.Drawing.Size(247, 244);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

    }

    #endregion


    /// <summary>
    /// Schedule table queried for every day of the month; it stays null until SetDataSource, and
    /// the schedule pass is skipped while it is null.
    /// </summary>
    private DataTable m_dt;
    /// <summary>
    /// Second table, stored and returned as given.
    /// </summary>
    private DataTable dt_h;
    /// <summary>
    /// Selected date; only its year and month decide which days showMonthSchedule walks.
    /// </summary>
    private DateTime m_date;
    /// <summary>
    /// Cached back colour, refreshed from the header label each time GetBackColor is called.
    /// </summary>
    private Color m_color;
    /// <summary>
    /// Cached fore colour, refreshed from the header label each time GetForeColor is called.
    /// </summary>
    private Color m_colorf;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public CalendarControl2()
    {
        InitializeComponent();

        // panel1 was added to Controls after calendarcommon, so it lies lower in z-order and docks
        // first; Top takes the strip above, and calendarcommon's Fill takes what remains.
        panel1.Dock = DockStyle.Top;
        // Raise the label so nothing in the panel covers it before it fills the panel.
        m_monthSelector1.BringToFront();
        m_monthSelector1.Dock = DockStyle.Fill;
        calendarcommon.Dock = DockStyle.Fill;

        // Default header look; SetBackColor later replaces both highlight and back colour
        // together.
        m_monthSelector1.SetHighlightColor(Color.White);
        m_monthSelector1.BackColor = Color.LightGray;
        m_monthSelector1.Font = new Font(m_monthSelector1.Font.Name, 12);

        // Turns cells back on after the designer switched them off.
        calendarcommon.SetCellsEnabled(true);

        DateTime date = DateTime.Today;

        // m_dt is still null here, so this only moves the calendar and header to today without
        // building captions.
        SetSelectedDate(date);
    }

    /// <summary>
    /// プログラムで表示するスケジュールのTableを受け取る
    /// </summary>
    internal DataTable GetDataSource()
    {
        return m_dt;
    }

    /// <summary>
    /// showMonthSchedule runs at once and calls Select on m_dt, so pass a non-null table here.
    /// </summary>
    internal void SetDataSource(DataTable dt)
    {
        m_dt = dt;
        showMonthSchedule();
    }

    internal DataTable GetSecondaryDataSource()
    {
        return dt_h;
    }

    internal void SetSecondaryDataSource(DataTable dt)
    {
        dt_h = dt;
    }


    /// <summary>
    /// プログラムで設定する日時を示すDateTime
    /// </summary>
    internal DateTime GetSelectedDate()
    {
        return m_date;
    }

    /// <summary>
    /// Order matters: the inner calendar must show m_date's month before showMonthSchedule looks up
    /// cells by date.
    /// </summary>
    internal void SetSelectedDate(DateTime date)
    {
        m_date = date;

        calendarcommon.SetSelectedDate(m_date);
        showDateText();

        // Without a table there is nothing to query, so only the header and calendar change.
        if (m_dt != null)
        {
            showMonthSchedule();
        }
    }

    /// <summary>
    ///プログラムで設定する表示背景色
    /// </summary>
    internal Color GetBackColor()
    {
        // Reads back from the label, so the result follows any colour set on the label directly as
        // well as through SetBackColor.
        m_color = m_monthSelector1.BackColor;
        return m_color;
    }

    /// <summary>
    /// One base colour drives three surfaces: label background, a brightened highlight and a
    /// darkened panel border.
    /// </summary>
    internal void SetBackColor(Color color)
    {
        m_color = color;
        m_monthSelector1.BackColor = m_color;
        m_monthSelector1.SetHighlightColor(AppUtilities.BrightenColor(m_color));

        panel1.SetBorderColor(AppUtilities.DarkenColor(m_color));

    }


    internal Color GetForeColor()
    {
        m_colorf = m_monthSelector1.ForeColor;
        return m_colorf;
    }

    /// <summary>
    /// Only the header label's text colour changes; the calendar keeps its own colours.
    /// </summary>
    internal void SetForeColor(Color color)
    {
        m_colorf = color;
        m_monthSelector1.ForeColor = m_colorf;

    }

    /// <summary>
    /// カレンダ上に配置されているDateCell
    /// </summary>
    internal StatusPanel[,] GetDayCells()
    {
        // Hands out the inner calendar's cell array itself, so changes made through it show on
        // this control.
        return calendarcommon.GetDayCells();

    }



    #region UI_PrivateMethods

    private void showDateText()
    {
        // Formats m_date with the pattern held in ThemeCatalog.StyleSheet; the header shows the
        // whole date, not just the month.
        string s = m_date.ToString(ThemeCatalog.StyleSheet);

        m_monthSelector1.SetText(s);
    }


    /// <summary>
    ///カレンダ上に独自データを入力計算表示する。
    /// </summary>
    private RecordCollection showMonthSchedule()
    {
        // SetDataSource reaches here without going through SetSelectedDate, so the calendar is
        // re-aligned before any cell lookup.
        if (calendarcommon.GetSelectedDate() != m_date)
        {
            calendarcommon.SetSelectedDate(m_date);
        }

        // Collects one ListEntry per matched row or generated entry across all days of the month,
        // in day order, then level, then filter kind.
        RecordCollection rows = new RecordCollection();

        // One helper reused for every day; it is reset with year, month and weekday before each
        // use.
        MonthCalendar hakuMen_c01 = new MonthCalendar();

        // Walks the whole month: for m_date on day 15 of a 30-day month, target is day 1 and end
        // is day 1 of the next month minus one, day 30.
        DateTime target = new DateTime(m_date.Year, m_date.Month, 1);
        //月の最終日付
        DateTime end = target.AddMonths(1).AddDays(-1);

        //各日の表示内容を格納するための箱
        StringBuilder sb = new StringBuilder();
        //カレンダー上で休日がくる列が選択フーマットの日曜日に対応しているかどうか
        bool ifDateYoubiD0isOnHoliday = false;

        for (DateTime d = target; d <= end; d = d.AddDays(1))
        {
            // Clears the per-day text so each cell caption holds only that day's entries.
            sb.Length = 0;

            // This one string serves as the sort order of every Select below and as the column
            // read into spcl for each matched row.
            string f = EmbeddedStrings.LookupString(-896221023);
            DateTime dt = d;
            string date_f = dt.ToString(ThemeCatalog.TaskQueue);
            string date_fYM = dt.ToString(ThemeCatalog.ConfigFile);
            string date_fY = dt.ToString();
            int yedt = dt.Year;
            int medt = dt.Month;
            int dedt = dt.Day;
            DayOfWeek dwdt = dt.DayOfWeek;
            bool if_sun_detect_week_first = false;
            bool if_mon_detect_week_head = false;

            // Each Sunday starts with the carry flag cleared, so a mark set in an earlier week
            // cannot reach a later Monday.
            if (dwdt == DayOfWeek.Sunday) { ifDateYoubiD0isOnHoliday = false; if_sun_detect_week_first = true; }
            if (dwdt == DayOfWeek.Monday) { if_mon_detect_week_head = true; }

            // DayOfWeek as its number, Sunday 0 up to Saturday 6, used by the weekday filters.
            string sit_is_fsun = ((int)dwdt).ToString("0");

            hakuMen_c01.Year(yedt);
            hakuMen_c01.Month(medt);
            hakuMen_c01.ConvertWeekday(dwdt);
            // The helper's result for this day, as a digit string, goes into the week filter built
            // below.
            int date_f_youbi_00starter = hakuMen_c01.GetNthX(WeekDay.Sun, dedt);
            hakuMen_c01.CompleteWeeks();

            string youbi_00num_touno = date_f_youbi_00starter.ToString("0");


            string f_week_of_month_id = string.Empty;
            DateTime dt_add_week = dt.AddDays(7);
            int month2 = dt_add_week.Month;
            // Adding 7 days leaves the month only for the final weekday of its kind in the month:
            // day 25 of a 30-day month gives day 2 of the next month and takes the first branch,
            // day 20 gives day 27 and takes the second.
            if (medt != month2)
            {
                f_week_of_month_id = EmbeddedStrings.LookupString(-896264453) + youbi_00num_touno + EmbeddedStrings.LookupString(-896264468) + LookupSchema.StatusCodes.StatusTwo.StatusTwoKey + EmbeddedStrings.LookupString(-896264506);
            }
            else
            {
                f_week_of_month_id = EmbeddedStrings.LookupString(-896264499) + youbi_00num_touno + EmbeddedStrings.LookupString(-896207295);
            }

            // Range clause appended to most filters below, built with the day's date formatted by
            // ThemeCatalog.TaskQueue.
            string f_date_range = EmbeddedStrings.LookupString(-896264537) + date_f + EmbeddedStrings.LookupString(-896264570) + date_f + EmbeddedStrings.LookupString(-896207295);

            // Levels 1 to 4 are queried in turn, so a day's captions list level 1 matches first.
            for (int level = 1; level <= 4; level++)
            {
                string level_no = level.ToString("0");
                string f_level = EmbeddedStrings.LookupString(-896264346) + level_no + EmbeddedStrings.LookupString(-896245335);

                // Seven queries per level, each keyed by a different menu key: dr1 and dr1a
                // compare against the formatted date, dr2 adds month and day, dr3 month, weekday
                // number and week clause, dr3v the day number, dr3w weekday and week clause, dr4
                // the weekday alone.
                DataRow[] dr1 = m_dt.Select(f_level + EmbeddedStrings.LookupString(-896264367) + LookupSchema.MenuItems.FifthMenuItem.FifthMenuItemKey + EmbeddedStrings.LookupString(-896264380) + date_f + EmbeddedStrings.LookupString(-896207295), f);
                DataRow[] dr1a = m_dt.Select(f_level + EmbeddedStrings.LookupString(-896264367) + LookupSchema.MenuItems.ThirdMenuItem.ThirdMenuItemKey + EmbeddedStrings.LookupString(-896264388) + date_f + EmbeddedStrings.LookupString(-896264421) + date_f + EmbeddedStrings.LookupString(-896207295), f);
                DataRow[] dr2 = m_dt.Select(f_level + EmbeddedStrings.LookupString(-896264367) + LookupSchema.MenuItems.SixthMenuItem.SixthMenuItemKey + EmbeddedStrings.LookupString(-896264436) + medt.ToString() + EmbeddedStrings.LookupString(-896264224) + dedt.ToString() + EmbeddedStrings.LookupString(-896207295) + f_date_range, f);
                DataRow[] dr3 = m_dt.Select(f_level + EmbeddedStrings.LookupString(-896264367) + LookupSchema.MenuItems.SeventhMenuItem.SeventhMenuItemKey + EmbeddedStrings.LookupString(-896264436) + medt.ToString() + EmbeddedStrings.LookupString(-896264234) + sit_is_fsun + EmbeddedStrings.LookupString(-896207295) + f_week_of_month_id + f_date_range, f);
                DataRow[] dr3v = m_dt.Select(f_level + EmbeddedStrings.LookupString(-896264367) + LookupSchema.MenuItems.FirstMenuItem.FirstMenuItemKey + EmbeddedStrings.LookupString(-896264224) + dedt.ToString() + EmbeddedStrings.LookupString(-896207295) + f_date_range, f);
                DataRow[] dr3w = m_dt.Select(f_level + EmbeddedStrings.LookupString(-896264367) + LookupSchema.MenuItems.SecondMenuItem.SecondMenuItemKey + EmbeddedStrings.LookupString(-896264234) + sit_is_fsun + EmbeddedStrings.LookupString(-896207295) + f_week_of_month_id + f_date_range, f);
                DataRow[] dr4 = m_dt.Select(f_level + EmbeddedStrings.LookupString(-896264367) + LookupSchema.MenuItems.FourthMenuItem.FourthMenuItemKey + EmbeddedStrings.LookupString(-896264234) + sit_is_fsun + EmbeddedStrings.LookupString(-896207295) + f_date_range, f);

                // Per-row handling repeated for every result set: build an entry, add the role
                // mark as description when showTitle returns one, append the text with a separator
                // only between items, and highlight the day for RoleZero or RoleThree keys.
                for (int i = 0; i < dr1.Length; i++)
                {
                    DataRow r1 = dr1[i];
                    string key_type_date = r1[EmbeddedStrings.LookupString(-896206526)].ToString(); // キー
                    string main_text = r1[EmbeddedStrings.LookupString(-896206348)].ToString();  //メインのテキスト
                    string spcl = r1[f].ToString();       //どこ指定?

                    ListEntry o = new ListEntry();
                    o.Code2(key_type_date); o.Label2(main_text); o.Row2(r1);
                    string sc = showTitle(spcl); if (0 < sc.Length) { o.Description2(sc); }
                    rows.Add(o);

                    if (0 < sb.Length) { sb.Append(EmbeddedStrings.LookupString(-896212899)); }
                    sb.Append(main_text);

                    if (LookupSchema.RoleNames.RoleZero.RoleZeroKey == spcl || LookupSchema.RoleNames.RoleThree.RoleThreeKey == spcl)
                    {
                        calendarcommon.SelectDate(dt);
                        if (LookupSchema.RoleNames.RoleThree.RoleThreeKey == spcl)
                        {
                            // A RoleThree entry on a Sunday arms the carry flag; the following
                            // Monday is then highlighted as well.
                            if (if_sun_detect_week_first)
                            {
                                ifDateYoubiD0isOnHoliday = true;
                            }
                        }
                    }
                }

                // Same handling as dr1, except the key column is read but not stored, so these
                // entries get no Code2.
                for (int i = 0; i < dr1a.Length; i++)
                {
                    DataRow r1a = dr1a[i];
                    r1a[EmbeddedStrings.LookupString(-896206526)].ToString(); // キー
                    string main_text = r1a[EmbeddedStrings.LookupString(-896206348)].ToString(); //メインのテキスト
                    string spcl = r1a[f].ToString();//指定

                    ListEntry o = new ListEntry();
                    o.Label2(main_text); o.Row2(r1a);
                    string sc = showTitle(spcl); if (0 < sc.Length) { o.Description2(sc); }
                    rows.Add(o);

                    if (0 < sb.Length) { sb.Append(EmbeddedStrings.LookupString(-896212899)); }
                    sb.Append(main_text);

                    if (LookupSchema.RoleNames.RoleZero.RoleZeroKey == spcl || LookupSchema.RoleNames.RoleThree.RoleThreeKey == spcl)
                    {
                        calendarcommon.SelectDate(dt);
                        if (LookupSchema.RoleNames.RoleThree.RoleThreeKey == spcl)
                        {
                            if (if_sun_detect_week_first)
                            {
                                ifDateYoubiD0isOnHoliday = true;
                            }
                        }
                    }
                }

                // Same handling, for rows matched by month and day number.
                for (int i = 0; i < dr2.Length; i++)
                {
                    DataRow r2 = dr2[i];
                    string key_type_date = r2[EmbeddedStrings.LookupString(-896206526)].ToString();
                    string main_text = r2[EmbeddedStrings.LookupString(-896206348)].ToString(); //メインのテキスト
                    string spcl = r2[f].ToString();

                    ListEntry o = new ListEntry();
                    o.Code2(key_type_date); o.Label2(main_text); o.Row2(r2);
                    string sc = showTitle(spcl); if (0 < sc.Length) { o.Description2(sc); }
                    rows.Add(o);

                    if (0 < sb.Length) { sb.Append(EmbeddedStrings.LookupString(-896212899)); }
                    sb.Append(main_text);

                    if (LookupSchema.RoleNames.RoleZero.RoleZeroKey == spcl || LookupSchema.RoleNames.RoleThree.RoleThreeKey == spcl)
                    {
                        calendarcommon.SelectDate(dt);
                        if (LookupSchema.RoleNames.RoleThree.RoleThreeKey == spcl)
                        {
                            if (if_sun_detect_week_first)
                            {
                                ifDateYoubiD0isOnHoliday = true;
                            }
                        }
                    }
                }

                // Same handling, for rows matched by month, weekday and week clause.
                for (int i = 0; i < dr3.Length; i++)
                {
                    DataRow r3 = dr3[i];
                    string key_type_date = r3[EmbeddedStrings.LookupString(-896206526)].ToString();
                    string main_text = r3[EmbeddedStrings.LookupString(-896206348)].ToString(); //メインのテキスト
                    string spcl = r3[f].ToString();

                    ListEntry o = new ListEntry();
                    o.Code2(key_type_date); o.Label2(main_text); o.Row2(r3);
                    string sc = showTitle(spcl); if (0 < sc.Length) { o.Description2(sc); }
                    rows.Add(o);

                    if (0 < sb.Length) { sb.Append(EmbeddedStrings.LookupString(-896212899)); }
                    sb.Append(main_text);

                    if (LookupSchema.RoleNames.RoleZero.RoleZeroKey == spcl || LookupSchema.RoleNames.RoleThree.RoleThreeKey == spcl)
                    {
                        calendarcommon.SelectDate(dt);
                        if (LookupSchema.RoleNames.RoleThree.RoleThreeKey == spcl)
                        {
                            if (if_sun_detect_week_first)
                            {
                                ifDateYoubiD0isOnHoliday = true;
                            }
                        }
                    }
                }

                // Same handling, for rows matched by day number.
                for (int i = 0; i < dr3v.Length; i++)
                {
                    DataRow r3v = dr3v[i];
                    string key_type_date = r3v[EmbeddedStrings.LookupString(-896206526)].ToString();
                    string main_text = r3v[EmbeddedStrings.LookupString(-896206348)].ToString(); //メインのテキスト
                    string spcl = r3v[f].ToString();

                    ListEntry o = new ListEntry();
                    o.Code2(key_type_date); o.Label2(main_text); o.Row2(r3v);
                    string sc = showTitle(spcl); if (0 < sc.Length) { o.Description2(sc); }
                    rows.Add(o);

                    if (0 < sb.Length) { sb.Append(EmbeddedStrings.LookupString(-896212899)); }
                    sb.Append(main_text);

                    if (LookupSchema.RoleNames.RoleZero.RoleZeroKey == spcl || LookupSchema.RoleNames.RoleThree.RoleThreeKey == spcl)
                    {
                        calendarcommon.SelectDate(dt);
                        if (LookupSchema.RoleNames.RoleThree.RoleThreeKey == spcl)
                        {
                            if (if_sun_detect_week_first)
                            {
                                ifDateYoubiD0isOnHoliday = true;
                            }
                        }
                    }
                }

                // Same handling, for rows matched by weekday and week clause.
                for (int i = 0; i < dr3w.Length; i++)
                {
                    DataRow r3w = dr3w[i];
                    string key_type_date = r3w[EmbeddedStrings.LookupString(-896206526)].ToString();
                    string main_text = r3w[EmbeddedStrings.LookupString(-896206348)].ToString(); //メインのテキスト
                    string spcl = r3w[f].ToString();

                    ListEntry o = new ListEntry();
                    o.Code2(key_type_date); o.Label2(main_text); o.Row2(r3w);
                    string sc = showTitle(spcl); if (0 < sc.Length) { o.Description2(sc); }
                    rows.Add(o);

                    if (0 < sb.Length) { sb.Append(EmbeddedStrings.LookupString(-896212899)); }
                    sb.Append(main_text);

                    if (LookupSchema.RoleNames.RoleZero.RoleZeroKey == spcl || LookupSchema.RoleNames.RoleThree.RoleThreeKey == spcl)
                    {
                        calendarcommon.SelectDate(dt);
                        if (LookupSchema.RoleNames.RoleThree.RoleThreeKey == spcl)
                        {
                            if (if_sun_detect_week_first)
                            {
                                ifDateYoubiD0isOnHoliday = true;
                            }
                        }
                    }
                }

                // Same handling, for rows matched by weekday only.
                for (int i = 0; i < dr4.Length; i++)
                {
                    DataRow r4 = dr4[i];
                    string key_type_date = r4[EmbeddedStrings.LookupString(-896206526)].ToString();
                    string main_text = r4[EmbeddedStrings.LookupString(-896206348)].ToString(); //メインのテキスト
                    string spcl = r4[f].ToString();

                    ListEntry o = new ListEntry();
                    o.Code2(key_type_date); o.Label2(main_text); o.Row2(r4);
                    string sc = showTitle(spcl); if (0 < sc.Length) { o.Description2(sc); }
                    rows.Add(o);

                    if (0 < sb.Length) { sb.Append(EmbeddedStrings.LookupString(-896212899)); }
                    sb.Append(main_text);

                    if (LookupSchema.RoleNames.RoleZero.RoleZeroKey == spcl || LookupSchema.RoleNames.RoleThree.RoleThreeKey == spcl)
                    {
                        calendarcommon.SelectDate(dt);
                        if (LookupSchema.RoleNames.RoleThree.RoleThreeKey == spcl)
                        {
                            if (if_sun_detect_week_first)
                            {
                                ifDateYoubiD0isOnHoliday = true;
                            }
                        }
                    }
                }
            }


            // Days the helper flags as a transition start get a generated entry, independent of
            // the table.
            bool if_yoToUssHoliday = MonthCalendar.IsTransitionStartDate(dt);

            if (if_yoToUssHoliday)
            {
                string yoToUsHoliday = LookupSchema.RoleToName(EntryKind2.RoleThree);

                // Generated entry has no code and no row and is hidden, yet its label still joins
                // the cell caption.
                ListEntry ow = new ListEntry(); ow.Code2(string.Empty); string owX_m = "＊会議"; ow.Label2(owX_m); ow.Row2(null); ow.IsVisible2(false);

                string text_ow = showTitle(yoToUsHoliday); if (0 < text_ow.Length) { ow.Description2(text_ow); }
                rows.Add(ow);
                if (0 < sb.Length) { sb.Append(EmbeddedStrings.LookupString(-896212899)); }

                sb.Append(owX_m);

                // Highlights only if the role name built from RoleThree equals one of the two
                // highlighting keys; it never arms the Sunday carry flag.
                if (LookupSchema.RoleNames.RoleZero.RoleZeroKey == yoToUsHoliday || LookupSchema.RoleNames.RoleThree.RoleThreeKey == yoToUsHoliday)
                {
                    calendarcommon.SelectDate(dt);
                }

            }


            // Transition end days get the same kind of generated entry, with a different fixed
            // label.
            bool if_hurikaeHoliday = MonthCalendar.IsTransitionEndDate(dt);

            if (if_hurikaeHoliday)
            {
                string hurikaeHoliday = LookupSchema.RoleToName(EntryKind2.RoleThree);

                ListEntry ow = new ListEntry(); ow.Code2(string.Empty); string owX_m = "＆会議"; ow.Label2(owX_m); ow.Row2(null); ow.IsVisible2(false);

                string text_ow = showTitle(hurikaeHoliday); if (0 < text_ow.Length) { ow.Description2(text_ow); }
                rows.Add(ow);
                if (0 < sb.Length) { sb.Append(EmbeddedStrings.LookupString(-896212899)); }

                sb.Append(owX_m);

                if (LookupSchema.RoleNames.RoleZero.RoleZeroKey == hurikaeHoliday || LookupSchema.RoleNames.RoleThree.RoleThreeKey == hurikaeHoliday)
                {
                    calendarcommon.SelectDate(dt);
                }

            }

            // Monday highlight taken over from the Sunday before; the flag is cleared so it fires
            // once per week.
            if (if_mon_detect_week_head)
            {
                if (ifDateYoubiD0isOnHoliday)
                {
                    calendarcommon.SelectDate(dt);
                    ifDateYoubiD0isOnHoliday = false;
                }
            }

            // Joined texts of all matches for the day become the caption of the cell that
            // FindCellForDate returns for that date.
            string youbi_00num_date = sb.ToString();
            StatusPanel calcell = calendarcommon.FindCellForDate(d);

            calcell.SetCaption(youbi_00num_date);

        }


        // Entries for the whole month, including hidden generated ones.
        return rows;
    }



    /// <summary>
    /// Turns a role key into a one-character mark; a key matching none returns an empty string, and
    /// callers then leave the description unset.
    /// </summary>
    private string showTitle(string s)
    {
        string stx = string.Empty;
        if (LookupSchema.RoleNames.RoleZero.RoleZeroKey == s) { stx = "○"; }
        if (LookupSchema.RoleNames.RoleOne.RoleOneKey == s) { stx = "●"; }
        if (LookupSchema.RoleNames.RoleTwo.RoleTwoKey == s) { stx = "ら"; }
        if (LookupSchema.RoleNames.RoleThree.RoleThreeKey == s) { stx = "日"; }
        return stx;
    }

}
    #endregion
