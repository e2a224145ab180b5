/*
 * A WinForms user control that shows one day's record from a shared DataTable as grouped list
 * items, and opens dialogs to edit that record, chart the data or browse a calendar. The host
 * supplies two DataTables, two chart colors and a date. Setting the date or the layout flag calls
 * FillList. FillList finds the day's row by year, month and day, derives a weight-over-height
 * ratio and a sleep span from neighbouring data, and fills the list either as five three-column
 * rows or as fifteen single-column rows spread over five groups. Each toolbar button shares its
 * handler with the matching context-menu item. The dialogs write into the shared tables, and
 * dataChanged is raised only when a new day row has been added.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

public sealed class DiaryControl : UserControl
{
    /// <summary>
    /// Read only for the height in its first row, and handed unchanged to the report and calendar
    /// dialogs. FillList shows nothing while it is null.
    /// </summary>
    private DataTable scheduleTable;

    /// <summary>
    /// Holds one row per day, found by its year, month and day columns. EditEntry adds rows here,
    /// and the calendar dialog receives it as its daily table.
    /// </summary>
    private DataTable entryTable;

    /// <summary>
    /// The day whose row is displayed and edited. FillList also reads the row for the day before it
    /// to compute the sleep span.
    /// </summary>
    private DateTime selectedDate;

    /// <summary>
    /// When true, FillList uses the five-row, three-column layout; when false, it uses fifteen rows
    /// with only the first column filled.
    /// </summary>
    private bool filterActive;

    /// <summary>
    /// Passed to the report dialog as its primary chart color, and accentColor as its secondary
    /// one. This control never draws with either color.
    /// </summary>
    private Color highlightColor;

    private Color accentColor;

    /// <summary>
    /// Raised by EditEntry and ShowCalendar only when a new row has been added to entryTable. Edits
    /// to an existing row only refill the list.
    /// </summary>
    private EventHandler dataChanged;

    /// <summary>
    /// The five group fields are null until Load creates them. EditEntry compares the selected
    /// item's group against them by reference to choose a dialog page.
    /// </summary>
    private ListViewGroup wakeGroup;

    private ListViewGroup breakfastGroup;

    private ListViewGroup lunchGroup;

    private ListViewGroup dinnerGroup;

    private ListViewGroup nightGroup;

    /// <summary>
    /// Owns the two image lists and the context menu, because they were created with it as their
    /// container, and Dispose releases them.
    /// </summary>
    private IContainer components;

    private ImageList toolImages;

    private ToolStrip toolStrip;

    private ToolStripSeparator toolSeparator1;

    private ToolStripButton editButton;

    private ToolStripButton reportButton;

    private SortableListView entryList;

    private ToolStripSeparator toolSeparator2;

    private ContextMenuStrip contextMenu;

    private ToolStripMenuItem editMenuItem;

    private ToolStripSeparator menuSeparator1;

    private ToolStripMenuItem reportMenuItem;

    private ColumnHeader firstColumn;

    private ImageList itemImages;

    private ColumnHeader secondColumn;

    private ToolStripSeparator toolSeparator3;

    private ToolStripDropDownButton viewDropDown;

    private ToolStripMenuItem singleColumnItem;

    private ToolStripMenuItem multiColumnItem;

    private ToolStripSeparator menuSeparator2;

    private ToolStripMenuItem viewMenuItem;

    private ToolStripMenuItem singleColumnMenuItem;

    private ToolStripMenuItem multiColumnMenuItem;

    private ToolStripButton calendarButton;

    private ToolStripMenuItem calendarMenuItem;

    private ColumnHeader thirdColumn;

    private ToolStripSeparator toolSeparator4;

    private ToolStripButton aboutButton;

    private ToolStripSeparator menuSeparator3;

    private ToolStripMenuItem aboutMenuItem;

    /// <summary>
    /// InitializeComponent runs first, so the settings below override the designer values. For
    /// example, HeaderStyle ends up None, not Nonclickable.
    /// </summary>
    public DiaryControl()
    {
        this.InitializeComponent();
        this.toolStrip.Dock = DockStyle.Top;
        this.entryList.Dock = DockStyle.Fill;
        this.entryList.ContextMenuStrip = this.contextMenu;
        this.entryList.HeaderStyle = ColumnHeaderStyle.None;
        this.entryList.LabelEdit = false;
        // With single selection, EditEntry can take SelectedItems[0] as the one selected item.
        this.entryList.MultiSelect = false;
        this.entryList.SmallImageList = this.itemImages;
        this.entryList.AddItemEnterHandler(new EntryEventHandler(this.EntryList_ItemEnter));
        // Each command is wired twice, once from the toolbar and once from the context menu, so
        // the two entry points behave the same.
        this.editButton.Click += new System.EventHandler(this.EditButton_Click);
        this.reportButton.Click += new System.EventHandler(this.ReportButton_Click);
        this.calendarButton.Click += new System.EventHandler(this.CalendarButton_Click);
        this.singleColumnItem.Click += new System.EventHandler(this.SingleColumn_Click);
        this.multiColumnItem.Click += new System.EventHandler(this.MultiColumn_Click);
        this.aboutButton.Click += new System.EventHandler(this.About_Click);
        this.editMenuItem.Click += new System.EventHandler(this.EditButton_Click);
        this.reportMenuItem.Click += new System.EventHandler(this.ReportButton_Click);
        this.calendarMenuItem.Click += new System.EventHandler(this.CalendarButton_Click);
        this.singleColumnMenuItem.Click += new System.EventHandler(this.SingleColumn_Click);
        this.multiColumnMenuItem.Click += new System.EventHandler(this.MultiColumn_Click);
        this.aboutMenuItem.Click += new System.EventHandler(this.About_Click);
        this.Load += new System.EventHandler(this.DiaryControl_Load);
        this.filterActive = false;
    }

    /// <summary>
    /// Five captions, in the same order as the five groups built in Load: index 0 goes to wakeGroup
    /// and index 4 to nightGroup.
    /// </summary>
    private static readonly string[] groupCaptions = new string[] { EmbeddedStrings.LookupString(-896222511), EmbeddedStrings.LookupString(-896222498), EmbeddedStrings.LookupString(-896222517), EmbeddedStrings.LookupString(-896222544), EmbeddedStrings.LookupString(-896222531) };

    public DataTable GetScheduleTable()
    {
        return this.scheduleTable;
    }

    /// <summary>
    /// Does not refill the list; call SetSelectedDate or SetFilterActive afterwards to show the new
    /// data. The same holds for SetEntryTable.
    /// </summary>
    public void SetScheduleTable(DataTable value)
    {
        this.scheduleTable = value;
    }

    public DataTable GetEntryTable()
    {
        return this.entryTable;
    }

    public void SetEntryTable(DataTable value)
    {
        this.entryTable = value;
    }

    public DateTime GetSelectedDate()
    {
        return this.selectedDate;
    }

    /// <summary>
    /// Refills at once. Before Load has run the groups are still null, but Load rebuilds the groups
    /// and fills the list again.
    /// </summary>
    public void SetSelectedDate(DateTime value)
    {
        this.selectedDate = value;
        this.RefreshView();
    }

    public bool IsFilterActive()
    {
        return this.filterActive;
    }

    /// <summary>
    /// Changing the layout re-reads the current row, so the list always matches the tables at the
    /// moment of the call.
    /// </summary>
    public void SetFilterActive(bool value)
    {
        this.filterActive = value;
        this.FillList(this.filterActive);
    }

    internal Color GetHighlightColor()
    {
        return this.highlightColor;
    }

    internal void SetHighlightColor(Color value)
    {
        this.highlightColor = value;
    }

    internal Color GetAccentColor()
    {
        return this.accentColor;
    }

    internal void SetAccentColor(Color value)
    {
        this.accentColor = value;
    }

    /// <summary>
    /// Adds a handler without a lock. The loop reads the current delegate, builds the combined
    /// delegate and swaps it in only if the field still holds what was read. If another thread
    /// changed the field in between, the loop retries from the newer value, so no concurrent add is
    /// lost.
    /// </summary>
    internal void AddDataChanged(EventHandler value)
    {
        EventHandler current = this.dataChanged;
        EventHandler expected;
        do
        {
            expected = current;
            EventHandler combined = (EventHandler)Delegate.Combine(expected, value);
            current = Interlocked.CompareExchange<EventHandler>(ref this.dataChanged, combined, expected);
        }
        while (current != expected);
    }

    /// <summary>
    /// Same compare-and-swap retry as AddDataChanged. Delegate.Remove leaves the list unchanged if
    /// the handler is absent, and it yields null once the last handler is removed.
    /// </summary>
    internal void RemoveDataChanged(EventHandler value)
    {
        EventHandler current = this.dataChanged;
        EventHandler expected;
        do
        {
            expected = current;
            EventHandler remaining = (EventHandler)Delegate.Remove(expected, value);
            current = Interlocked.CompareExchange<EventHandler>(ref this.dataChanged, remaining, expected);
        }
        while (current != expected);
    }

    /// <summary>
    /// Does nothing in the designer. At run time it assigns images and groups and then performs the
    /// first real fill.
    /// </summary>
    private void DiaryControl_Load(object sender, EventArgs e)
    {
        if (this.DesignMode)
        {
            return;
        }
        try
        {
            this.entryList.ContextMenuStrip = this.contextMenu;
            // The image keys used here are the same embedded names that InitializeComponent gives
            // toolImages entries 0 to 6 with SetKeyName. If the two sets ever differ, the lookup
            // finds no image for the button.
            this.editButton.Image = this.toolImages.Images[EmbeddedStrings.LookupString(-896225123)];
            this.reportButton.Image = this.toolImages.Images[EmbeddedStrings.LookupString(-896225142)];
            this.calendarButton.Image = this.toolImages.Images[EmbeddedStrings.LookupString(-896224906)];
            this.viewDropDown.Image = this.toolImages.Images[EmbeddedStrings.LookupString(-896224922)];
            this.singleColumnItem.Image = this.toolImages.Images[EmbeddedStrings.LookupString(-896224944)];
            this.multiColumnItem.Image = this.toolImages.Images[EmbeddedStrings.LookupString(-896224959)];
            this.aboutButton.Image = this.toolImages.Images[EmbeddedStrings.LookupString(-896225258)];
            this.editMenuItem.Image = this.toolImages.Images[EmbeddedStrings.LookupString(-896225123)];
            this.reportMenuItem.Image = this.toolImages.Images[EmbeddedStrings.LookupString(-896225142)];
            this.calendarMenuItem.Image = this.toolImages.Images[EmbeddedStrings.LookupString(-896224906)];
            this.viewMenuItem.Image = this.toolImages.Images[EmbeddedStrings.LookupString(-896224922)];
            this.singleColumnMenuItem.Image = this.toolImages.Images[EmbeddedStrings.LookupString(-896224944)];
            this.multiColumnMenuItem.Image = this.toolImages.Images[EmbeddedStrings.LookupString(-896224959)];
            this.aboutMenuItem.Image = this.toolImages.Images[EmbeddedStrings.LookupString(-896225258)];
            // Clears any existing groups first, so that only the five created here, and kept in
            // the fields, remain for the item assignments made in FillList.
            this.entryList.Groups.Clear();
            this.wakeGroup = new ListViewGroup(groupCaptions[0]);
            this.breakfastGroup = new ListViewGroup(groupCaptions[1]);
            this.lunchGroup = new ListViewGroup(groupCaptions[2]);
            this.dinnerGroup = new ListViewGroup(groupCaptions[3]);
            this.nightGroup = new ListViewGroup(groupCaptions[4]);
            this.entryList.Groups.Add(this.wakeGroup);
            this.entryList.Groups.Add(this.breakfastGroup);
            this.entryList.Groups.Add(this.lunchGroup);
            this.entryList.Groups.Add(this.dinnerGroup);
            this.entryList.Groups.Add(this.nightGroup);
            // Runs after the groups exist, so every item created from here on gets a real group.
            this.RefreshView();
        }
        catch (Exception ex)
        {
            // Any failure during setup, such as a missing resource or bad table data, is reported
            // through AppUtilities instead of escaping from the Load event.
            AppUtilities.ShowError(this, ex);
        }
    }

    /// <summary>
    /// The edit handler, like the other handlers below, shows a wait cursor, reports any exception
    /// through AppUtilities and always restores the default cursor in finally.
    /// </summary>
    private void EditButton_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            this.EditEntry();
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

    private void ReportButton_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            this.ShowReport();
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

    private void CalendarButton_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            this.ShowCalendar();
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

    private void SingleColumn_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            // Sets the field directly instead of calling SetFilterActive; both routes end in the
            // same FillList call.
            this.filterActive = false;
            this.FillList(this.filterActive);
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

    private void MultiColumn_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            this.filterActive = true;
            this.FillList(this.filterActive);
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
    /// No try block here; the using statement disposes the dialog once it closes.
    /// </summary>
    private void About_Click(object sender, EventArgs e)
    {
        using (AboutDialog dialog = new AboutDialog())
        {
            dialog.ShowDialog(this);
        }
    }

    /// <summary>
    /// Activating an item, for example by double-click or Enter as wired through
    /// AddItemEnterHandler, opens the same editor as the Edit command, on the page of that item's
    /// group.
    /// </summary>
    private void EntryList_ItemEnter(object sender, ListItemEventArgs2 e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            this.EditEntry();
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

    private void RefreshView()
    {
        this.FillList(this.filterActive);
    }

    /// <summary>
    /// Derives every display string from the selected day's row and then builds one of two layouts.
    /// The list is cleared first, so each early return below leaves it empty: when a table is
    /// missing or the day has no row.
    /// </summary>
    private void FillList(bool multiColumn)
    {
        this.entryList.Items.Clear();
        if (this.scheduleTable == null)
        {
            return;
        }
        if (this.entryTable == null)
        {
            return;
        }
        int year = this.selectedDate.Year;
        int month = this.selectedDate.Month;
        int day = this.selectedDate.Day;
        DataRow row = this.FindRow(year, month, day);
        if (row == null)
        {
            return;
        }
        // Reading a missing value gives DBNull, whose ToString is an empty string. An empty field
        // therefore shows only its caption, with no unit suffix.
        string weight = row[CalendarControl.ResourceKeyG].ToString();
        string secondValue = row[CalendarControl.ResourceKeyH].ToString();
        string bmi = string.Empty;
        string height = string.Empty;
        string valueA1 = row[CalendarControl.ResourceKeyJ].ToString();
        string valueA2 = row[CalendarControl.ResourceKeyK].ToString();
        string valueA3 = row[CalendarControl.ResourceKeyL].ToString();
        string upper1 = row[CalendarControl.ResourceKeyM].ToString();
        string lower1 = row[CalendarControl.ResourceKeyN].ToString();
        string upper2 = row[CalendarControl.ResourceKeyO].ToString();
        string lower2 = row[CalendarControl.ResourceKeyP].ToString();
        string upper3 = row[CalendarControl.ResourceKeyQ].ToString();
        string lower3 = row[CalendarControl.ResourceKeyR].ToString();
        string valueC1 = row[CalendarControl.ResourceKeyS].ToString();
        string valueC2 = row[CalendarControl.ResourceKeyT].ToString();
        string valueC3 = row[CalendarControl.ResourceKeyU].ToString();
        string wakeTime = row[CalendarControl.ResourceKeyV].ToString();
        string bedTime = row[CalendarControl.ResourceKeyW].ToString();
        string sleepTime = string.Empty;
        bool hasHeight = false;
        bool hasWeight = false;
        decimal heightValue = 0;
        decimal weightValue = 0;
        // The height comes only from the first row of scheduleTable. An empty schedule table
        // leaves the height empty, and then no ratio is computed.
        if (0 < this.scheduleTable.Rows.Count)
        {
            DataRow settingsRow = this.scheduleTable.Rows[0];
            height = settingsRow[CalendarControl.ResourceKeyA].ToString();
        }
        if (0 < height.Length && decimal.TryParse(height, out heightValue) && 0 != heightValue)
        {
            hasHeight = true;
        }
        // Converts centimetres to metres, for example 175 becomes 1.75. With no valid height this
        // is 0, but it is used only when hasWeight is set, and hasWeight requires a height.
        decimal heightMeters = heightValue / 100;
        // The weight is parsed only when a usable height exists. An unparsable weight still shows
        // as raw text below; only the ratio is left out.
        if (hasHeight && 0 < weight.Length && decimal.TryParse(weight, out weightValue))
        {
            hasWeight = true;
        }
        if (hasWeight)
        {
            // BMI is weight over height in metres squared, e.g. 70 / 1.75 / 1.75 = 22.857..., then
            // formatted with the embedded format string. A stored height of exactly 0 is not
            // counted as a height, so it never reaches this division.
            decimal bmiValue = weightValue / heightMeters / heightMeters;
            bmi = bmiValue.ToString(EmbeddedStrings.LookupString(-896225092));
        }
        // The sleep span pairs the previous day's bed time with this day's wake time, so it needs
        // rows for both days.
        DateTime previousDate = this.selectedDate.AddDays(-1);
        int previousYear = previousDate.Year;
        int previousMonth = previousDate.Month;
        int previousDay = previousDate.Day;
        DataRow previousRow = this.FindRow(previousYear, previousMonth, previousDay);
        if (previousRow != null)
        {
            string previousBedTime = previousRow[CalendarControl.ResourceKeyW].ToString();
            bool parsed = true;
            DateTime wakeValue = DateTime.Now;
            DateTime bedValue = DateTime.Now;
            // bedValue and wakeValue start as DateTime.Now only to satisfy the compiler. A failed
            // parse stops the computation before either value is used.
            if (!DateTime.TryParse(previousBedTime, out bedValue))
            {
                parsed = false;
            }
            if (parsed && !DateTime.TryParse(wakeTime, out wakeValue))
            {
                parsed = false;
            }
            if (parsed)
            {
                // Seconds are dropped from both times, so for example 23:10:45 and 06:40:05 are
                // compared as 23:10 and 06:40.
                DateTime wakeMinute = new DateTime(wakeValue.Year, wakeValue.Month, wakeValue.Day, wakeValue.Hour, wakeValue.Minute, 0);
                DateTime bedMinute = new DateTime(bedValue.Year, bedValue.Month, bedValue.Day, bedValue.Hour, bedValue.Minute, 0);
                // A time string without a date parses onto today's date. In that case 06:40 minus
                // 23:10 gives a negative span of -16:30, and no sleep text is made. A positive
                // result, such as 7:30, needs values whose dates put the bed time before the wake
                // time.
                TimeSpan sleepSpan = wakeMinute - bedMinute;
                int sleepHours = sleepSpan.Hours;
                int sleepMinutes = sleepSpan.Minutes;
                if (sleepHours >= 0)
                {
                    // Hours and minutes are formatted with the same embedded format string and
                    // joined with embedded fragments. A span of 7:05, for example, gives hours 7
                    // and minutes 5.
                    sleepTime = sleepHours.ToString(EmbeddedStrings.LookupString(-896207111)) + EmbeddedStrings.LookupString(-896224976) + sleepMinutes.ToString(EmbeddedStrings.LookupString(-896207111)) + EmbeddedStrings.LookupString(-896224991);
                }
            }
        }
        string weightText = string.Empty;
        string secondText = string.Empty;
        string bmiText = string.Empty;
        string valueA1Text = string.Empty;
        string valueA2Text = string.Empty;
        string valueA3Text = string.Empty;
        string pair1Text = string.Empty;
        string pair2Text = string.Empty;
        string pair3Text = string.Empty;
        string valueC1Text = string.Empty;
        string valueC2Text = string.Empty;
        string valueC3Text = string.Empty;
        string wakeText = string.Empty;
        string sleepText = string.Empty;
        string bedText = string.Empty;
        // Each non-empty value gets its embedded unit suffix; empty values stay empty, so the list
        // shows the bare caption.
        if (0 < weight.Length)
        {
            weightText = weight + EmbeddedStrings.LookupString(-896224978);
        }
        if (0 < secondValue.Length)
        {
            secondText = secondValue + EmbeddedStrings.LookupString(-896217376);
        }
        if (0 < bmi.Length)
        {
            bmiText = bmi;
        }
        if (0 < valueA1.Length)
        {
            valueA1Text = valueA1 + EmbeddedStrings.LookupString(-896225004);
        }
        if (0 < valueA2.Length)
        {
            valueA2Text = valueA2 + EmbeddedStrings.LookupString(-896225004);
        }
        if (0 < valueA3.Length)
        {
            valueA3Text = valueA3 + EmbeddedStrings.LookupString(-896225004);
        }
        // A pair is built when either side is present, so a missing side appears as nothing
        // between the prefix and separator fragments.
        if (0 < upper1.Length || 0 < lower1.Length)
        {
            pair1Text = EmbeddedStrings.LookupString(-896225023) + upper1 + EmbeddedStrings.LookupString(-896224782) + lower1;
        }
        if (0 < upper2.Length || 0 < lower2.Length)
        {
            pair2Text = EmbeddedStrings.LookupString(-896225023) + upper2 + EmbeddedStrings.LookupString(-896224782) + lower2;
        }
        if (0 < upper3.Length || 0 < lower3.Length)
        {
            pair3Text = EmbeddedStrings.LookupString(-896225023) + upper3 + EmbeddedStrings.LookupString(-896224782) + lower3;
        }
        if (0 < valueC1.Length)
        {
            valueC1Text = valueC1 + EmbeddedStrings.LookupString(-896224793);
        }
        if (0 < valueC2.Length)
        {
            valueC2Text = valueC2 + EmbeddedStrings.LookupString(-896224793);
        }
        if (0 < valueC3.Length)
        {
            valueC3Text = valueC3 + EmbeddedStrings.LookupString(-896224793);
        }
        // Unparsable wake and bed times show nothing. Parsed ones are reformatted with the shared
        // ThemeCatalog format, not shown as stored.
        DateTime wakeParsed;
        if (0 < wakeTime.Length && DateTime.TryParse(wakeTime, out wakeParsed))
        {
            wakeText = wakeParsed.ToString(ThemeCatalog.StyleValue);
        }
        // Stays empty unless the previous day's row exists, both times parse and the hour count is
        // not negative.
        sleepText = sleepTime;
        DateTime bedParsed;
        if (0 < bedTime.Length && DateTime.TryParse(bedTime, out bedParsed))
        {
            bedText = bedParsed.ToString(ThemeCatalog.StyleValue);
        }
        string weightCaption;
        string secondCaption;
        string bmiCaption;
        string valueA1Caption;
        string valueA2Caption;
        string valueA3Caption;
        string pair1Caption;
        string pair2Caption;
        string pair3Caption;
        string valueC1Caption;
        string valueC2Caption;
        string valueC3Caption;
        string wakeCaption;
        string sleepCaption;
        string bedCaption;
        ListViewItem firstRow;
        ListViewItem secondRow;
        ListViewItem thirdRow;
        ListViewItem fourthRow;
        ListViewItem fifthRow;
        ListViewItem weightItem;
        ListViewItem secondItem;
        ListViewItem bmiItem;
        ListViewItem valueA1Item;
        ListViewItem valueA2Item;
        ListViewItem valueA3Item;
        ListViewItem pair1Item;
        ListViewItem pair2Item;
        ListViewItem pair3Item;
        ListViewItem valueC1Item;
        ListViewItem valueC2Item;
        ListViewItem valueC3Item;
        ListViewItem wakeItem;
        ListViewItem sleepItem;
        ListViewItem bedItem;
        // Both branches use the same fifteen captions and the same group order. They differ only
        // in how the captions are spread over the rows and columns.
        if (multiColumn)
        {
            weightCaption = EmbeddedStrings.LookupString(-896224788) + weightText;
            secondCaption = EmbeddedStrings.LookupString(-896224831) + secondText;
            bmiCaption = EmbeddedStrings.LookupString(-896224838) + bmiText;
            valueA1Caption = EmbeddedStrings.LookupString(-896224873) + valueA1Text;
            valueA2Caption = EmbeddedStrings.LookupString(-896224884) + valueA2Text;
            valueA3Caption = EmbeddedStrings.LookupString(-896225687) + valueA3Text;
            pair1Caption = EmbeddedStrings.LookupString(-896225722) + pair1Text;
            pair2Caption = EmbeddedStrings.LookupString(-896225757) + pair2Text;
            pair3Caption = EmbeddedStrings.LookupString(-896225768) + pair3Text;
            valueC1Caption = EmbeddedStrings.LookupString(-896225547) + valueC1Text;
            valueC2Caption = EmbeddedStrings.LookupString(-896225582) + valueC2Text;
            valueC3Caption = EmbeddedStrings.LookupString(-896225585) + valueC3Text;
            wakeCaption = EmbeddedStrings.LookupString(-896225628) + wakeText;
            sleepCaption = EmbeddedStrings.LookupString(-896225635) + sleepText;
            bedCaption = EmbeddedStrings.LookupString(-896225418) + bedText;
            // Five rows of three captions each: row n holds the nth set of three values, and each
            // row goes into its own group.
            firstRow = this.entryList.AddRow(false, new string[] { weightCaption, secondCaption, bmiCaption });
            secondRow = this.entryList.AddRow(false, new string[] { valueA1Caption, valueA2Caption, valueA3Caption });
            thirdRow = this.entryList.AddRow(false, new string[] { pair1Caption, pair2Caption, pair3Caption });
            fourthRow = this.entryList.AddRow(false, new string[] { valueC1Caption, valueC2Caption, valueC3Caption });
            fifthRow = this.entryList.AddRow(false, new string[] { wakeCaption, sleepCaption, bedCaption });
            firstRow.ImageIndex = 0;
            secondRow.ImageIndex = 0;
            thirdRow.ImageIndex = 0;
            fourthRow.ImageIndex = 0;
            fifthRow.ImageIndex = 0;
            firstRow.Group = this.wakeGroup;
            secondRow.Group = this.breakfastGroup;
            thirdRow.Group = this.lunchGroup;
            fourthRow.Group = this.dinnerGroup;
            fifthRow.Group = this.nightGroup;
            // Scrolls the top row into view after the refill.
            firstRow.EnsureVisible();
        }
        else
        {
            // One row per value, with the second and third columns left empty, so that the three
            // values of each set share one group.
            weightItem = this.entryList.AddRow(false, new string[] { EmbeddedStrings.LookupString(-896224788) + weightText, string.Empty, string.Empty });
            secondItem = this.entryList.AddRow(false, new string[] { EmbeddedStrings.LookupString(-896224831) + secondText, string.Empty, string.Empty });
            bmiItem = this.entryList.AddRow(false, new string[] { EmbeddedStrings.LookupString(-896224838) + bmiText, string.Empty, string.Empty });
            valueA1Item = this.entryList.AddRow(false, new string[] { EmbeddedStrings.LookupString(-896224873) + valueA1Text, string.Empty, string.Empty });
            valueA2Item = this.entryList.AddRow(false, new string[] { EmbeddedStrings.LookupString(-896224884) + valueA2Text, string.Empty, string.Empty });
            valueA3Item = this.entryList.AddRow(false, new string[] { EmbeddedStrings.LookupString(-896225687) + valueA3Text, string.Empty, string.Empty });
            pair1Item = this.entryList.AddRow(false, new string[] { EmbeddedStrings.LookupString(-896225722) + pair1Text, string.Empty, string.Empty });
            pair2Item = this.entryList.AddRow(false, new string[] { EmbeddedStrings.LookupString(-896225757) + pair2Text, string.Empty, string.Empty });
            pair3Item = this.entryList.AddRow(false, new string[] { EmbeddedStrings.LookupString(-896225768) + pair3Text, string.Empty, string.Empty });
            valueC1Item = this.entryList.AddRow(false, new string[] { EmbeddedStrings.LookupString(-896225547) + valueC1Text, string.Empty, string.Empty });
            valueC2Item = this.entryList.AddRow(false, new string[] { EmbeddedStrings.LookupString(-896225582) + valueC2Text, string.Empty, string.Empty });
            valueC3Item = this.entryList.AddRow(false, new string[] { EmbeddedStrings.LookupString(-896225585) + valueC3Text, string.Empty, string.Empty });
            wakeItem = this.entryList.AddRow(false, new string[] { EmbeddedStrings.LookupString(-896225628) + wakeText, string.Empty, string.Empty });
            sleepItem = this.entryList.AddRow(false, new string[] { EmbeddedStrings.LookupString(-896225635) + sleepText, string.Empty, string.Empty });
            bedItem = this.entryList.AddRow(false, new string[] { EmbeddedStrings.LookupString(-896225418) + bedText, string.Empty, string.Empty });
            weightItem.ImageIndex = 0;
            secondItem.ImageIndex = 0;
            bmiItem.ImageIndex = 0;
            valueA1Item.ImageIndex = 0;
            valueA2Item.ImageIndex = 0;
            valueA3Item.ImageIndex = 0;
            pair1Item.ImageIndex = 0;
            pair2Item.ImageIndex = 0;
            pair3Item.ImageIndex = 0;
            valueC1Item.ImageIndex = 0;
            valueC2Item.ImageIndex = 0;
            valueC3Item.ImageIndex = 0;
            wakeItem.ImageIndex = 0;
            sleepItem.ImageIndex = 0;
            bedItem.ImageIndex = 0;
            // The group assignment follows the same sets of three as the multi-column rows:
            // weight, second value and ratio go to wakeGroup, and so on down to the wake, sleep
            // and bed times in nightGroup.
            weightItem.Group = this.wakeGroup;
            secondItem.Group = this.wakeGroup;
            bmiItem.Group = this.wakeGroup;
            valueA1Item.Group = this.breakfastGroup;
            valueA2Item.Group = this.breakfastGroup;
            valueA3Item.Group = this.breakfastGroup;
            pair1Item.Group = this.lunchGroup;
            pair2Item.Group = this.lunchGroup;
            pair3Item.Group = this.lunchGroup;
            valueC1Item.Group = this.dinnerGroup;
            valueC2Item.Group = this.dinnerGroup;
            valueC3Item.Group = this.dinnerGroup;
            wakeItem.Group = this.nightGroup;
            sleepItem.Group = this.nightGroup;
            bedItem.Group = this.nightGroup;
            weightItem.EnsureVisible();
        }
        // Resizes every column to its widest text after either layout has been built.
        this.entryList.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
    }

    private DataRow FindCurrentRow()
    {
        int year = this.selectedDate.Year;
        int month = this.selectedDate.Month;
        int day = this.selectedDate.Day;
        return this.FindRow(year, month, day);
    }

    /// <summary>
    /// Builds a filter expression from embedded fragments, each followed by the year, month and day
    /// numbers, and runs it through DataTable.Select. It returns the first matching row, or null
    /// when none match. entryTable must be set before this is called.
    /// </summary>
    private DataRow FindRow(int year, int month, int day)
    {
        string filter = EmbeddedStrings.LookupString(-896207312);
        filter = filter + EmbeddedStrings.LookupString(-896225425) + year;
        filter = filter + EmbeddedStrings.LookupString(-896225442) + month;
        filter = filter + EmbeddedStrings.LookupString(-896225460) + day;
        DataRow[] rows = this.entryTable.Select(filter);
        if (rows.Length == 0)
        {
            return null;
        }
        return rows[0];
    }

    /// <summary>
    /// Opens the editor for the selected day on the page that matches the selected item's group. If
    /// the dialog is accepted, it writes the values back into the day's row, creating that row
    /// first if there is none.
    /// </summary>
    private void EditEntry()
    {
        using (FilterSettingsForm form = new FilterSettingsForm())
        {
            // Null when the day has no entry yet. The dialog is still shown, and the row is
            // created only after the user accepts.
            DataRow row = this.FindCurrentRow();
            ListViewItem selectedItem = null;
            if (0 < this.entryList.SelectedItems.Count)
            {
                selectedItem = this.entryList.SelectedItems[0];
            }
            ListViewGroup group = null;
            if (selectedItem != null)
            {
                group = selectedItem.Group;
            }
            form.SetCurrentDate(this.selectedDate);
            // Stays Nothing when no item is selected or the group matches none of the five fields.
            EntryGroup page = EntryGroup.Nothing;
            if (group != null)
            {
                if (group == this.wakeGroup)
                {
                    page = EntryGroup.Wake;
                }
                else if (group == this.breakfastGroup)
                {
                    page = EntryGroup.Breakfast;
                }
                else if (group == this.lunchGroup)
                {
                    page = EntryGroup.Lunch;
                }
                else if (group == this.dinnerGroup)
                {
                    page = EntryGroup.Dinner;
                }
                else if (group == this.nightGroup)
                {
                    page = EntryGroup.Night;
                }
            }
            form.SetSelectedPage(page);
            // Receives null for a day without a row.
            form.LoadFromDataRow(row);
            // Only Cancel discards the edit; any other dialog result leads to a save.
            if (DialogResult.Cancel == form.ShowDialog(this))
            {
                return;
            }
            bool added = false;
            // A new row gets the selected day's year, month and day before it is added, so FindRow
            // finds it on the next refill.
            if (row == null)
            {
                row = this.entryTable.NewRow();
                int year = this.selectedDate.Year;
                int month = this.selectedDate.Month;
                int day = this.selectedDate.Day;
                row[CalendarControl.YearColumn] = year;
                row[CalendarControl.MonthColumn] = month;
                row[CalendarControl.DayColumn] = day;
                this.entryTable.Rows.Add(row);
                added = true;
            }
            // Saves after the row has been added to the table, and then refills so that the list
            // shows the saved values.
            form.SaveToDataRow(row);
            this.FillList(this.filterActive);
            // Raised only for a newly added day, so listeners hear about new rows and not about
            // edits to existing ones.
            if (added && null != this.dataChanged)
            {
                this.dataChanged(this, new EventArgs());
            }
        }
    }

    /// <summary>
    /// The report dialog gets both tables, the selected date and the two chart colors. Nothing is
    /// read back from it afterwards.
    /// </summary>
    private void ShowReport()
    {
        using (ReportForm form = new ReportForm())
        {
            form.SetSelectedDate(this.selectedDate);
            form.SetRateData(this.scheduleTable);
            form.SetDailyData(this.entryTable);
            form.SetPrimaryChartColor(this.highlightColor);
            form.SetSecondaryChartColor(this.accentColor);
            form.ShowDialog(this);
        }
    }

    /// <summary>
    /// The calendar dialog edits the shared tables directly. After it closes, its flags decide
    /// whether to refill the list and whether to raise dataChanged.
    /// </summary>
    private void ShowCalendar()
    {
        using (CalendarForm2 form = new CalendarForm2())
        {
            form.SetTitleText(EmbeddedStrings.LookupString(-896225476));
            form.SetEntryTable(this.scheduleTable);
            form.SetDailyTable(this.entryTable);
            form.SetCurrentDate(this.selectedDate);
            form.ShowDialog(this);
            // The flags are read after the dialog closes, whatever result it returned.
            bool edited = form.HasEdits();
            bool rowsAdded = form.RowsAdded();
            if (edited)
            {
                this.FillList(this.filterActive);
            }
            if (rowsAdded && null != this.dataChanged)
            {
                this.dataChanged(this, new EventArgs());
            }
        }
    }

    /// <summary>
    /// Empties the list without touching the tables; the next FillList repopulates it.
    /// </summary>
    internal void ClearItems()
    {
        this.entryList.Items.Clear();
    }

    /// <summary>
    /// Disposes the container-owned components only when called with disposing set to true, then
    /// lets the base class release the control itself.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates the toolbar, the context menu, the image lists and the three-column list. It loads
    /// images from the resource manager, names toolImages entries 0 to 6 for the key lookups in
    /// Load, and gives the menu shortcuts Ctrl+E, Ctrl+L and Ctrl+G to edit, calendar and report.
    /// Layout is suspended while properties are set and resumed at the end.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(DiaryControl));
        this.toolImages = new ImageList(this.components);
        this.toolStrip = new ToolStrip();
        this.toolSeparator1 = new ToolStripSeparator();
        this.editButton = new ToolStripButton();
        this.toolSeparator2 = new ToolStripSeparator();
        this.reportButton = new ToolStripButton();
        this.calendarButton = new ToolStripButton();
        this.toolSeparator3 = new ToolStripSeparator();
        this.viewDropDown = new ToolStripDropDownButton();
        this.singleColumnItem = new ToolStripMenuItem();
        this.multiColumnItem = new ToolStripMenuItem();
        this.contextMenu = new ContextMenuStrip(this.components);
        this.editMenuItem = new ToolStripMenuItem();
        this.menuSeparator1 = new ToolStripSeparator();
        this.calendarMenuItem = new ToolStripMenuItem();
        this.reportMenuItem = new ToolStripMenuItem();
        this.menuSeparator2 = new ToolStripSeparator();
        this.viewMenuItem = new ToolStripMenuItem();
        this.singleColumnMenuItem = new ToolStripMenuItem();
        this.multiColumnMenuItem = new ToolStripMenuItem();
        this.itemImages = new ImageList(this.components);
        this.aboutButton = new ToolStripButton();
        this.toolSeparator4 = new ToolStripSeparator();
        this.menuSeparator3 = new ToolStripSeparator();
        this.aboutMenuItem = new ToolStripMenuItem();
        this.entryList = new SortableListView();
        this.firstColumn = new ColumnHeader();
        this.secondColumn = new ColumnHeader();
        this.thirdColumn = new ColumnHeader();
        this.toolStrip.SuspendLayout();
        this.contextMenu.SuspendLayout();
        this.SuspendLayout();
        this.toolImages.ImageStream = (ImageListStreamer)resources.GetObject(EmbeddedStrings.LookupString(-896206164));
        this.toolImages.TransparentColor = Color.Transparent;
        this.toolImages.Images.SetKeyName(0, EmbeddedStrings.LookupString(-896225123));
        this.toolImages.Images.SetKeyName(1, EmbeddedStrings.LookupString(-896225142));
        this.toolImages.Images.SetKeyName(2, EmbeddedStrings.LookupString(-896224922));
        this.toolImages.Images.SetKeyName(3, EmbeddedStrings.LookupString(-896224944));
        this.toolImages.Images.SetKeyName(4, EmbeddedStrings.LookupString(-896224959));
        this.toolImages.Images.SetKeyName(5, EmbeddedStrings.LookupString(-896224906));
        this.toolImages.Images.SetKeyName(6, EmbeddedStrings.LookupString(-896225258));
        this.toolStrip.GripStyle = ToolStripGripStyle.Hidden;
        this.toolStrip.Items.AddRange(new ToolStripItem[] { this.toolSeparator1, this.editButton, this.toolSeparator2, this.reportButton, this.calendarButton, this.toolSeparator3, this.viewDropDown, this.toolSeparator4, this.aboutButton });
        this.toolStrip.Location = new Point(0, 0);
        this.toolStrip.Name = EmbeddedStrings.LookupString(-896207035);
        this.toolStrip.Size = new Size(399, 25);
        this.toolStrip.TabIndex = 4;
        this.toolStrip.Text = EmbeddedStrings.LookupString(-896207051);
        this.toolSeparator1.Name = EmbeddedStrings.LookupString(-896207068);
        this.toolSeparator1.Size = new Size(6, 25);
        this.editButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.editButton.Image = (Image)resources.GetObject(EmbeddedStrings.LookupString(-896225509));
        this.editButton.ImageTransparentColor = Color.Magenta;
        this.editButton.Name = EmbeddedStrings.LookupString(-896225522);
        this.editButton.Size = new Size(23, 22);
        this.editButton.Text = EmbeddedStrings.LookupString(-896225281);
        this.toolSeparator2.Name = EmbeddedStrings.LookupString(-896207749);
        this.toolSeparator2.Size = new Size(6, 25);
        this.reportButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.reportButton.Image = (Image)resources.GetObject(EmbeddedStrings.LookupString(-896225308));
        this.reportButton.ImageTransparentColor = Color.Magenta;
        this.reportButton.Name = EmbeddedStrings.LookupString(-896225314);
        this.reportButton.Size = new Size(23, 22);
        this.reportButton.Text = EmbeddedStrings.LookupString(-896225330);
        this.calendarButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.calendarButton.Image = (Image)resources.GetObject(EmbeddedStrings.LookupString(-896225351));
        this.calendarButton.ImageTransparentColor = Color.Magenta;
        this.calendarButton.Name = EmbeddedStrings.LookupString(-896225385);
        this.calendarButton.Size = new Size(23, 22);
        this.calendarButton.Text = EmbeddedStrings.LookupString(-896225397);
        this.toolSeparator3.Name = EmbeddedStrings.LookupString(-896208312);
        this.toolSeparator3.Size = new Size(6, 25);
        this.viewDropDown.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.viewDropDown.DropDownItems.AddRange(new ToolStripItem[] { this.singleColumnItem, this.multiColumnItem });
        this.viewDropDown.Image = (Image)resources.GetObject(EmbeddedStrings.LookupString(-896226186));
        this.viewDropDown.ImageTransparentColor = Color.Magenta;
        this.viewDropDown.Name = EmbeddedStrings.LookupString(-896226194);
        this.viewDropDown.Size = new Size(29, 22);
        this.viewDropDown.Text = EmbeddedStrings.LookupString(-896226212);
        this.singleColumnItem.Name = EmbeddedStrings.LookupString(-896226231);
        this.singleColumnItem.Size = new Size(138, 22);
        this.singleColumnItem.Text = EmbeddedStrings.LookupString(-896226242);
        this.multiColumnItem.Name = EmbeddedStrings.LookupString(-896226283);
        this.multiColumnItem.Size = new Size(138, 22);
        this.multiColumnItem.Text = EmbeddedStrings.LookupString(-896226296);
        this.contextMenu.Items.AddRange(new ToolStripItem[] { this.editMenuItem, this.menuSeparator1, this.calendarMenuItem, this.reportMenuItem, this.menuSeparator2, this.viewMenuItem, this.menuSeparator3, this.aboutMenuItem });
        this.contextMenu.Name = EmbeddedStrings.LookupString(-896207524);
        this.contextMenu.Size = new Size(156, 132);
        this.editMenuItem.Name = EmbeddedStrings.LookupString(-896226073);
        this.editMenuItem.ShortcutKeys = Keys.Control | Keys.E;
        this.editMenuItem.Size = new Size(155, 22);
        this.editMenuItem.Text = EmbeddedStrings.LookupString(-896226096);
        this.menuSeparator1.Name = EmbeddedStrings.LookupString(-896207436);
        this.menuSeparator1.Size = new Size(152, 6);
        this.calendarMenuItem.Name = EmbeddedStrings.LookupString(-896226097);
        this.calendarMenuItem.ShortcutKeys = Keys.Control | Keys.L;
        this.calendarMenuItem.Size = new Size(155, 22);
        this.calendarMenuItem.Text = EmbeddedStrings.LookupString(-896226141);
        this.reportMenuItem.Name = EmbeddedStrings.LookupString(-896226152);
        this.reportMenuItem.ShortcutKeys = Keys.Control | Keys.G;
        this.reportMenuItem.Size = new Size(155, 22);
        this.reportMenuItem.Text = EmbeddedStrings.LookupString(-896226168);
        this.menuSeparator2.Name = EmbeddedStrings.LookupString(-896225947);
        this.menuSeparator2.Size = new Size(152, 6);
        this.viewMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.singleColumnMenuItem, this.multiColumnMenuItem });
        this.viewMenuItem.Name = EmbeddedStrings.LookupString(-896225981);
        this.viewMenuItem.Size = new Size(155, 22);
        this.viewMenuItem.Text = EmbeddedStrings.LookupString(-896226212);
        this.singleColumnMenuItem.Name = EmbeddedStrings.LookupString(-896225999);
        this.singleColumnMenuItem.Size = new Size(138, 22);
        this.singleColumnMenuItem.Text = EmbeddedStrings.LookupString(-896226242);
        this.multiColumnMenuItem.Name = EmbeddedStrings.LookupString(-896226010);
        this.multiColumnMenuItem.Size = new Size(138, 22);
        this.multiColumnMenuItem.Text = EmbeddedStrings.LookupString(-896226296);
        this.itemImages.ImageStream = (ImageListStreamer)resources.GetObject(EmbeddedStrings.LookupString(-896226023));
        this.itemImages.TransparentColor = Color.Transparent;
        this.itemImages.Images.SetKeyName(0, EmbeddedStrings.LookupString(-896211104));
        this.aboutButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.aboutButton.Image = (Image)resources.GetObject(EmbeddedStrings.LookupString(-896225799));
        this.aboutButton.ImageTransparentColor = Color.Magenta;
        this.aboutButton.Name = EmbeddedStrings.LookupString(-896225811);
        this.aboutButton.Size = new Size(23, 22);
        this.aboutButton.Text = EmbeddedStrings.LookupString(-896215329);
        this.toolSeparator4.Name = EmbeddedStrings.LookupString(-896225825);
        this.toolSeparator4.Size = new Size(6, 25);
        this.menuSeparator3.Name = EmbeddedStrings.LookupString(-896225867);
        this.menuSeparator3.Size = new Size(152, 6);
        this.aboutMenuItem.Name = EmbeddedStrings.LookupString(-896225901);
        this.aboutMenuItem.Size = new Size(155, 22);
        this.aboutMenuItem.Text = EmbeddedStrings.LookupString(-896225891);
        this.entryList.Columns.AddRange(new ColumnHeader[] { this.firstColumn, this.secondColumn, this.thirdColumn });
        this.entryList.FullRowSelect = true;
        this.entryList.HeaderStyle = ColumnHeaderStyle.Nonclickable;
        this.entryList.HideSelection = false;
        this.entryList.Location = new Point(4, 32);
        this.entryList.SetColumnWidth(70);
        this.entryList.MultiSelect = false;
        this.entryList.Name = EmbeddedStrings.LookupString(-896213548);
        this.entryList.Size = new Size(388, 180);
        this.entryList.TabIndex = 3;
        this.entryList.UseCompatibleStateImageBehavior = false;
        this.entryList.View = View.Details;
        this.firstColumn.Text = EmbeddedStrings.LookupString(-896226692);
        this.secondColumn.Text = EmbeddedStrings.LookupString(-896226707);
        this.thirdColumn.Text = EmbeddedStrings.LookupString(-896226722);
        this.AutoScaleDimensions = new SizeF(6f, 12f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.entryList);
        this.Controls.Add(this.toolStrip);
        this.Name = EmbeddedStrings.LookupString(-896226737);
        this.Size = new Size(399, 220);
        this.toolStrip.ResumeLayout(false);
        this.toolStrip.PerformLayout();
        this.contextMenu.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
