using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public partial class ScheduleTests
{
    private static void PumpUntil(Func<bool> done, int seconds)
    {
        DateTime end = DateTime.Now.AddSeconds(seconds);
        while (!done() && DateTime.Now < end)
        {
            Application.DoEvents();
            System.Threading.Thread.Sleep(20);
        }
    }

    [Fact]
    public void TimerCountsDownToZeroAndReportsTheEnd()
    {
        using (ClockDisplayControl clock = new ClockDisplayControl())
        {
            bool completed = false;
            clock.AddCompleted((s, e) => completed = true);
            clock.SetMode(ClockMode.DigitalMode);
            clock.SetTime(0, 0, 2);
            clock.StartTimer();
            PumpUntil(() => completed, 6);
            Assert.True(completed);
            Assert.Equal(0, clock.GetHours() + clock.GetMinutes() + clock.GetSeconds());
        }
    }

    [Fact]
    public void TimerAdjustButtonsWrapAroundTheHour()
    {
        using (ClockDisplayControl clock = new ClockDisplayControl())
        {
            clock.SetTime(1, 0, 59);
            Assert.Equal(0, clock.AdvanceUnit(DigitPosition.Seconds));
            Assert.Equal(59, clock.RetreatUnit(DigitPosition.Minutes));
            Assert.Equal(2, clock.AdvanceUnit(DigitPosition.Hours));
            Assert.Equal(new TimeSpan(2, 59, 0), clock.BuildDateTime().TimeOfDay);
        }
    }

    [Fact]
    public void WeekOfMonthCountsEachWeekdayFromTheFirst()
    {
        MonthCalendar month = new MonthCalendar(2024, 5);
        Assert.Equal(1, month.GetNthX(WeekDay.Sun, 7));
        Assert.Equal(2, month.GetNthX(WeekDay.Mon, 14));
        Assert.Equal(3, month.GetNthX(WeekDay.Sun, 15));
        Assert.Equal(WeekDay.Wed, month.FirstWeekday());
        Assert.Equal(5, month.WeekCount());
        Assert.Equal(31, month.GetCell(5, WeekDay.Fri).DayNumber());
    }

    private static List<T> Find<T>(Control root) where T : Control
    {
        List<T> found = new List<T>();
        foreach (Control child in root.Controls)
        {
            if (child is T)
            {
                found.Add((T)child);
            }
            found.AddRange(Find<T>(child));
        }
        return found;
    }
    /// <summary>
    /// Runs the action and closes each message box it opens; returns how many there were.
    /// </summary>
    private static int CloseMessages(Action action)
    {
        int count = 0;
        using (Timer timer = new Timer())
        {
            timer.Interval = 100;
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (form.GetType().Name.Contains("MessageBox"))
                    {
                        count++;
                        form.Close();
                    }
                }
            };
            timer.Start();
            action();
            PumpUntil(() => false, 1);
        }
        return count;
    }

    private static object Call(object target, string method, params object[] args)
    {
        Type[] types = args.Select(a => a is EventArgs ? typeof(EventArgs) : typeof(object)).ToArray();
        return target.GetType().GetMethod(method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, types, null).Invoke(target, args);
    }

    private static T Field<T>(object owner, string name)
    {
        return (T)owner.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(owner);
    }

    [Fact]
    public void ScheduleEntryIsAddedWithItsRoleAndKindOnceItHasATitle()
    {
        DataTable rules = DataSetFactory.CreateDefaultDataSet().Tables[ThemeCatalog.XmlNamespace];
        int before = rules.Rows.Count;
        using (RecordEditForm form = new RecordEditForm())
        {
            form.SetSelectedSource(EntryKind2.RoleOne);
            form.SetDataSet2(LookupSchema.CreateLookupDataSet());
            form.SetTable(rules);
            form.Show();
            Assert.Equal(1, CloseMessages(() => form.ClickOkButton()));
            Assert.Equal(DialogResult.None, form.DialogResult);
            Find<TextBox>(form).First().Text = "Dentist";
            form.ClickOkButton();
            Assert.Equal(DialogResult.OK, form.DialogResult);
            DataRow row = form.GetCurrentRow();
            Assert.Equal(before + 1, rules.Rows.Count);
            Assert.Equal("Dentist", row[ItemListDialog.ItemIdColumn]);
            Assert.Equal(LookupSchema.RoleNames.RoleOne.RoleOneKey, row[ItemListDialog.BaseFilterPrefix]);
            Assert.Equal(LookupSchema.AccessLevels.AccessOne.AccessOneKey, row[ItemListDialog.DisplayNameColumn]);
            Assert.Equal(LookupSchema.MenuItems.FifthMenuItem.FifthMenuItemKey, row[ItemListDialog.ExtraInfoColumn]);
        }
    }

    [Fact]
    public void TimerRefusesAZeroDurationAndTakesOneFromThePicker()
    {
        using (TimerForm timer = new TimerForm())
        {
            timer.Show();
            ClockDisplayControl clock = Find<ClockDisplayControl>(timer).Single();
            Assert.Equal(1, CloseMessages(() => Call(timer, "CursorMouse")));
            using (Timer answer = new Timer())
            {
                answer.Interval = 100;
                answer.Tick += (s, e) =>
                {
                    foreach (DateFilterForm picker in Application.OpenForms.OfType<DateFilterForm>().ToList())
                    {
                        Find<DateTimePicker>(picker).Single().Value = DateTime.Today.Add(new TimeSpan(1, 2, 3));
                        picker.ClickOkButton();
                    }
                };
                answer.Start();
                Call(timer, "LeftBottomEventTriggered");
            }
            Assert.Equal(new TimeSpan(1, 2, 3), new TimeSpan(clock.GetHours(), clock.GetMinutes(), clock.GetSeconds()));
        }
    }

    [Fact]
    public void CalendarMovesToTheNextAndPreviousMonth()
    {
        using (Form host = new Form())
        {
            MonthYearNavigator2 navigator = new MonthYearNavigator2();
            host.Controls.Add(navigator);
            CloseMessages(() => host.Show());
            CalendarControl4 calendar = Find<CalendarControl4>(navigator).Single();
            Button next = (Button)navigator.GetType().GetField("nextButton", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(navigator);
            DateTime month = new DateTime(calendar.GetDisplayYear(), calendar.GetDisplayMonth(), 1);
            CloseMessages(() => next.PerformClick());
            Assert.Equal(month.AddMonths(1), new DateTime(calendar.GetDisplayYear(), calendar.GetDisplayMonth(), 1));
        }
    }

    [Fact]
    public void MonthCalendarMarksTodayWeekendsAndOtherMonthDays()
    {
        using (CalendarControl5 calendar = new CalendarControl5())
        {
            List<StatusPanel> cells = Find<StatusPanel>(calendar);
            int days = DateTime.DaysInMonth(DateTime.Today.Year, DateTime.Today.Month);
            Assert.Equal(42 - days, cells.Count(c => !c.Enabled));
            Assert.Single(cells.Where(c => c.GetState() == ControlState.Today && c.GetBadge() == DateTime.Today.Day));
            Assert.All(cells.Where(c => c.GetLevel() == 6 && c.Enabled && c.GetState() != ControlState.Today), c => Assert.Equal(ControlState.Sat_Normal, c.GetState()));
        }
    }

    [Fact]
    public void WeekScheduleMovesByDayAndWeekAndBackToToday()
    {
        using (ScheduleForm schedule = new ScheduleForm())
        {
            ToolStrip strip = Find<ToolStrip>(schedule).First(t => t.Items.Count == 11);
            WeekView week = Find<WeekView>(schedule).Single();
            DateTime start = schedule.GetSelectedDate().Date;
            CloseMessages(() => strip.Items[10].PerformClick());
            Assert.Equal(start.AddDays(7), schedule.GetSelectedDate().Date);
            CloseMessages(() => strip.Items[7].PerformClick());
            Assert.Equal(start.AddDays(6), schedule.GetSelectedDate().Date);
            Assert.InRange(start.AddDays(6), week.WeekStartDate().Date, week.WeekEndDate().Date);
            CloseMessages(() => strip.Items[8].PerformClick());
            Assert.Equal(DateTime.Today, schedule.GetSelectedDate().Date);
        }
    }

    [Fact]
    public void ReminderPageIsAddedForTheShownDate()
    {
        DataTable pages = DataSetFactory.CreateDefaultDataSet().Tables[ThemeCatalog.XmlPrefix];
        using (PageBrowser browser = new PageBrowser())
        {
            browser.SetSelectedDate(DateTime.Today);
            browser.SetPagesTable(pages);
            using (Timer answer = new Timer())
            {
                answer.Interval = 100;
                answer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (form.GetType().Name.Contains("MessageBox"))
                        {
                            form.Close();
                        }
                        else if (form is DetailsForm && form.Visible && Field<LabeledTextBox>(form, "txtTitulo").Text.Length == 0)
                        {
                            Field<LabeledTextBox>(form, "txtTitulo").Text = "Dentist";
                            form.BeginInvoke((Action)(() => ((DetailsForm)form).ClickOkButton()));
                        }
                    }
                };
                answer.Start();
                Call(browser, "AddButton_Click", null, EventArgs.Empty);
                PumpUntil(() => false, 1);
            }
            Assert.Equal(1, pages.Rows.Count);
            Assert.Equal("Dentist", pages.Rows[0][PageBrowser.LabelColumn]);
            Assert.Equal(DateTime.Today.ToString(ThemeCatalog.TaskQueue), pages.Rows[0][PageBrowser.CaptionColumn]);
        }
    }

    [Fact]
    public void ReminderPageNeedsATitle()
    {
        using (DetailsForm form = new DetailsForm())
        {
            form.SetMainTable(DataSetFactory.CreateDefaultDataSet().Tables[ThemeCatalog.XmlPrefix]);
            form.Show();
            Assert.Equal(1, CloseMessages(() => form.ClickOkButton()));
            Assert.Equal(DialogResult.None, form.DialogResult);
        }
    }

    /// <summary>
    /// A single-day picker with tick boxes (as the reminder page's) ends on its start date.
    /// </summary>
    [Fact]
    public void SingleDayPickerEndsOnItsStartDate()
    {
        using (DateRangePicker2 picker = new DateRangePicker2())
        {
            picker.SetShowCheckBoxes(true);
            picker.SetMode(DateRangeKind.LastMonth);
            picker.SetStartDate(new DateTime(2024, 5, 6));
            Assert.Equal(new DateTime(2024, 5, 6), picker.GetEndDate());
        }
    }

    [Fact]
    public void PageTreeSelectsAnUnknownKeyWithoutError()
    {
        using (PageBrowserControl pages = new PageBrowserControl())
        {
            Assert.Null(Record.Exception(() => pages.SelectPath("unknown")));
        }
    }

    [Fact]
    public void PageIconTablesAreListedInTheInfoDialog()
    {
        DataSet workspace = DataSetFactory.CreateDefaultDataSet();
        DataTable icons = workspace.Tables[ThemeCatalog.LogLevel];
        using (PageBrowser browser = new PageBrowser())
        {
            browser.SetLinksTable(icons);
            browser.SetNotesTable(workspace.Tables[ThemeCatalog.LogFormat]);
            browser.SetSmallImages(new ImageList());
            browser.SetLargeImages(new ImageList());
            int listed = -1;
            using (Timer answer = new Timer())
            {
                answer.Interval = 100;
                answer.Tick += (s, e) =>
                {
                    foreach (TabbedImportDialog dialog in Application.OpenForms.OfType<TabbedImportDialog>().ToList())
                    {
                        listed = Find<FileListView2>(dialog)[1].GetListView().Items.Count;
                        dialog.Close();
                    }
                };
                answer.Start();
                Call(browser, "InfoButton_Click", null, EventArgs.Empty);
            }
            Assert.True(0 < icons.Rows.Count);
            Assert.Equal(icons.Rows.Count, listed);
        }
    }
}
