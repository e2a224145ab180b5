/*
 * Shows one month as a grid of 6 rows by 7 columns of day cells under a row of weekday headers,
 * and raises a date-selected notification when the user picks a day. The year and month fields
 * drive a MonthCalendar model. FillDays reads that model to give each cell a day number and state,
 * and fills the leading and trailing cells with disabled days from the neighbouring months.
 * LayoutCells sizes the cells from the client area, and the isLayingOut flag keeps the resizes it
 * causes from looping back through OnResize. Construction must run InitializeComponent, then set
 * the colors, then InitializeCalendar, because each step uses what the one before it created.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

internal sealed class CalendarControl5 : UserControl {
    private RequestEventHandler dateSelected = null;
    /// <summary>
    /// Row and column of the last clicked cell, taken from the cell's index and level. LoadMonth
    /// resets both to -1, so the next click on any cell counts as a new choice.
    /// </summary>
    private int selectedRow;
    private int selectedColumn;
    private OptionEventHandler selectionChanged = null;
    private ProgressEventHandler changeRequested = null;
    /// <summary>
    /// The seven weekday header panels in column order, Sunday at 0 and Saturday at 6, matching the
    /// weekday numbers FillDays uses.
    /// </summary>
    private GradientPanel[] headerPanels;
    private GradientPanel dayHeader1;
    private GradientPanel dayHeader2;
    private GradientPanel dayHeader3;
    private GradientPanel dayHeader4;
    private GradientPanel dayHeader5;
    private GradientPanel dayHeader6;
    private GradientPanel dayHeader7;
    /// <summary>
    /// Day cells addressed as [row, column]. The initializer gives an array of nulls until
    /// CreateCells replaces it, which is why the Apply methods check each element.
    /// </summary>
    private StatusPanel[,] dayCells = new StatusPanel[6, 7];
    /// <summary>
    /// Set while LayoutCells runs so that the resizes it triggers do not re-enter layout through
    /// OnResize. It starts set, so a resize during InitializeComponent waits for the cells.
    /// </summary>
    private bool isLayingOut = true;
    private bool showHeader = true;
    private CalendarCulture mode = CalendarCulture.English;
    /// <summary>
    /// Gap in pixels between cells; the body panel's color shows through it.
    /// </summary>
    private int cellSpacing = 1;
    private System.Drawing.Color headerColor = System.Drawing.Color.Silver;
    private System.Drawing.Color borderColor;
    /// <summary>
    /// The displayed year and month; SetYear and SetMonth reload the month model and refill the
    /// cells.
    /// </summary>
    private int year;
    private int month;
    /// <summary>
    /// Day number of the current selection, or -1 after a month is loaded; LayoutCells
    /// re-highlights it only when it is positive.
    /// </summary>
    private int selectedDay;
    private System.DateTime selectedDate;
    /// <summary>
    /// Outer size from the last LayoutCells, which can be a few pixels smaller than the client area
    /// because cell sizes are rounded down.
    /// </summary>
    private System.Drawing.Size calendarSize;
    private MonthCalendar currentMonth;
    /// <summary>
    /// Set by Cell_MouseEnter: true when the pointer entered a disabled cell.
    /// </summary>
    private bool hoveringBlank = true;
    private bool selectionAllowed = false;
    private System.Drawing.Color dayForeColor;
    private System.Drawing.Color dayBackColor;
    private EntryCollection entries = null;
    /// <summary>
    /// Passed to each cell's SetReadOnly by SetCellsEnabled.
    /// </summary>
    private bool cellsEnabled = false;
    private IContainer components;
    private Panel borderPanel;
    private Panel bodyPanel;
    private Panel headerPanel;
    private Panel outerPanel;

    /// <summary>
    /// InitializeComponent must run first because InitializeCalendar paints and fills the panels it
    /// creates. The default day colors are read from a throwaway StatusPanel, so the cells keep
    /// that class's own colors until SetDayForeColor or SetDayBackColor is called.
    /// </summary>
    public CalendarControl5() {
        this.InitializeComponent();
        this.selectedDate = DateTime.Today;
        this.borderColor = System.Drawing.Color.FromArgb(0x7f, 0x9d, 0xb9);
        this.headerColor = System.Drawing.Color.Silver;
        StatusPanel cell = new StatusPanel();
        this.dayForeColor = cell.ForeColor;
        this.dayBackColor = cell.BackColor;
        this.InitializeCalendar();
        // Keeps the cells' context menu in step with the control's, because the cells cover the
        // body and receive the right-clicks.
        this.ContextMenuStripChanged += new EventHandler(this.HandleContextMenuChanged);
    }

    private void HandleContextMenuChanged(object sender, EventArgs e) {
        this.ApplyContextMenu();
    }

    /// <summary>
    /// Adds a handler without a lock. It combines the handler with the list it read, and swaps the
    /// result in only if the field still holds that list. If another thread changed the field in
    /// the meantime, the loop retries with the newer list, so no handler is lost. The other Add and
    /// Remove methods use the same pattern.
    /// </summary>
    public void AddDateSelected(RequestEventHandler handler) {
        RequestEventHandler current = this.dateSelected;
        RequestEventHandler previous;
        do {
            previous = current;
            RequestEventHandler value = (RequestEventHandler) Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange<RequestEventHandler>(ref this.dateSelected, value, previous);
        }
        while (current != previous);
    }

    /// <summary>
    /// Mirror of AddDateSelected using Delegate.Remove; removing a handler that is not subscribed
    /// leaves the list as it was.
    /// </summary>
    public void RemoveDateSelected(RequestEventHandler handler) {
        RequestEventHandler current = this.dateSelected;
        RequestEventHandler previous;
        do {
            previous = current;
            RequestEventHandler value = (RequestEventHandler) Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange<RequestEventHandler>(ref this.dateSelected, value, previous);
        }
        while (current != previous);
    }

    /// <summary>
    /// Raised by Cell_Click and SetSelectedDate; the args carry both the day number and the full
    /// date.
    /// </summary>
    protected void OnDateSelected(TimedValueEventArgs e) {
        if (this.dateSelected != null) {
            this.dateSelected(this, e);
        }
    }

    /// <summary>
    /// Disabled cells, which show days of the neighbouring months, are ignored, and so is a repeat
    /// click on the cell already selected. Otherwise every highlight is cleared first, so at most
    /// one cell stays highlighted. The new cell is highlighted only when selection is allowed, but
    /// the event is raised either way. The date is built from the displayed year and month plus the
    /// badge, so a cell with badge 15 yields the 15th of the displayed month.
    /// </summary>
    private void Cell_Click(object sender, EventArgs e) {
        StatusPanel cell = (StatusPanel) sender;
        if (cell.GetState() != ControlState.Disable) {
            if ((this.selectedRow != cell.GetIndex()) || (this.selectedColumn != cell.GetLevel())) {
                for (int i = 0; i < 6; i++) {
                    for (int j = 0; j < 7; j++) {
                        this.dayCells[i, j].SetHighlighted(false);
                    }
                }
                if (this.selectionAllowed) {
                    cell.SetHighlighted(true);
                }
                this.selectedRow = cell.GetIndex();
                this.selectedColumn = cell.GetLevel();
                TimedValueEventArgs args = new TimedValueEventArgs();
                DateTime date = new DateTime(this.year, this.month, cell.GetBadge());
                args.intValue = cell.GetBadge();
                args.timestampValue = date;
                this.selectedDay = cell.GetBadge();
                this.selectedDate = date;
                this.OnDateSelected(args);
            }
        }
    }

    /// <summary>
    /// The cell handlers forward to the control's own events, so a consumer subscribes once on the
    /// control rather than on 42 cells.
    /// </summary>
    private void Cell_DoubleClick(object sender, EventArgs e) {
        StatusPanel cell = (StatusPanel) sender;
        this.OnDoubleClick(e);
    }

    private void Cell_MouseDown(object sender, MouseEventArgs e) {
        StatusPanel cell = (StatusPanel) sender;
        this.OnMouseDown(e);
    }

    private void Cell_MouseUp(object sender, MouseEventArgs e) {
        StatusPanel cell = (StatusPanel) sender;
        this.OnMouseUp(e);
    }

    /// <summary>
    /// hoveringBlank is updated before OnMouseEnter runs, so MouseEnter handlers already see the
    /// value for the entered cell.
    /// </summary>
    private void Cell_MouseEnter(object sender, EventArgs e) {
        StatusPanel cell = (StatusPanel) sender;
        if (cell.GetState() == ControlState.Disable) {
            this.hoveringBlank = true;
        }
        else {
            this.hoveringBlank = false;
        }
        this.OnMouseEnter(e);
    }

    private void Cell_MouseLeave(object sender, EventArgs e) {
        StatusPanel cell = (StatusPanel) sender;
        this.OnMouseLeave(e);
    }

    public void AddSelectionChanged(OptionEventHandler handler) {
        OptionEventHandler current = this.selectionChanged;
        OptionEventHandler previous;
        do {
            previous = current;
            OptionEventHandler value = (OptionEventHandler) Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange<OptionEventHandler>(ref this.selectionChanged, value, previous);
        }
        while (current != previous);
    }

    public void RemoveSelectionChanged(OptionEventHandler handler) {
        OptionEventHandler current = this.selectionChanged;
        OptionEventHandler previous;
        do {
            previous = current;
            OptionEventHandler value = (OptionEventHandler) Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange<OptionEventHandler>(ref this.selectionChanged, value, previous);
        }
        while (current != previous);
    }

    private void RaiseSelectionChanged(object sender, RecordEventArgs e) {
        if (this.selectionChanged != null) {
            this.selectionChanged(sender, e);
        }
    }

    public void AddChangeRequested(ProgressEventHandler handler) {
        ProgressEventHandler current = this.changeRequested;
        ProgressEventHandler previous;
        do {
            previous = current;
            ProgressEventHandler value = (ProgressEventHandler) Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange<ProgressEventHandler>(ref this.changeRequested, value, previous);
        }
        while (current != previous);
    }

    public void RemoveChangeRequested(ProgressEventHandler handler) {
        ProgressEventHandler current = this.changeRequested;
        ProgressEventHandler previous;
        do {
            previous = current;
            ProgressEventHandler value = (ProgressEventHandler) Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange<ProgressEventHandler>(ref this.changeRequested, value, previous);
        }
        while (current != previous);
    }

    private void RaiseChangeRequested(object sender, ItemKeyEventArgs e) {
        if (this.changeRequested != null) {
            this.changeRequested(sender, e);
        }
    }

    private bool IsHeaderVisible() {
        return this.showHeader;
    }

    private void SetHeaderVisible(bool value) {
        this.showHeader = value;
    }

    public CalendarCulture GetMode() {
        return this.mode;
    }

    /// <summary>
    /// Rewrites the header texts at once; the header panels exist only after CreateCells, which the
    /// constructor runs.
    /// </summary>
    public void SetMode(CalendarCulture value) {
        this.mode = value;
        this.UpdateHeaderTexts();
    }

    private int GetCellSpacing() {
        return this.cellSpacing;
    }

    private void SetCellSpacing(int value) {
        this.cellSpacing = value;
    }

    public Color GetHeaderColor() {
        return this.headerColor;
    }

    /// <summary>
    /// The body panel gets the same color as the header, so the gaps between cells appear in the
    /// header color.
    /// </summary>
    public void SetHeaderColor(Color value) {
        this.headerColor = value;
        this.headerPanel.BackColor = this.headerColor;
        this.bodyPanel.BackColor = this.headerColor;
    }

    public Color GetBorderColor() {
        return this.borderColor;
    }

    public void SetBorderColor(Color value) {
        this.borderColor = value;
        this.borderPanel.BackColor = this.borderColor;
    }

    public BorderStyle GetBorderStyle() {
        return base.BorderStyle;
    }

    public Color GetBaseBackColor() {
        return base.BackColor;
    }

    public Color GetBaseForeColor() {
        return base.ForeColor;
    }

    public bool IsControlEnabled() {
        return base.Enabled;
    }

    internal int GetYear() {
        return this.year;
    }

    /// <summary>
    /// Reloads the month model, which clears the selection, and refills the cells without the
    /// first-fill highlight of today. A year and month that do not parse as a date make LoadMonth
    /// throw ApplicationException.
    /// </summary>
    internal void SetYear(int value) {
        this.year = value;
        this.LoadCurrentMonth();
        this.RefreshDays(false);
    }

    internal int GetMonth() {
        return this.month;
    }

    internal void SetMonth(int value) {
        this.month = value;
        this.LoadCurrentMonth();
        this.RefreshDays(false);
    }

    internal int GetSelectedDay() {
        return this.selectedDay;
    }

    internal DateTime GetSelectedDate() {
        return this.selectedDate;
    }

    /// <summary>
    /// Moves the display to the given date's month and selects that day. The old year, month and
    /// day are captured before LoadMonth resets selectedDay to -1, so the comparison still sees the
    /// old selection. Setting the day that is already selected raises nothing, while the next day,
    /// or the same day in another month, raises DateSelected. FillDays runs with initial false, so
    /// it highlights the matching cell when selection is allowed.
    /// </summary>
    internal void SetSelectedDate(DateTime value) {
        this.selectedDate = value;
        int year = this.selectedDate.Year;
        int month = this.selectedDate.Month;
        int day = this.selectedDate.Day;
        int previousYear = this.year;
        int previousMonth = this.month;
        int previousDay = this.selectedDay;
        this.LoadMonth(year, month);
        this.FillDays(false, year, month);
        this.selectedDay = day;
        if (((year != previousYear) || (month != previousMonth)) || (day != previousDay)) {
            TimedValueEventArgs args = new TimedValueEventArgs();
            DateTime date = new DateTime(year, month, day);
            args.intValue = day;
            args.timestampValue = date;
            this.selectedDay = day;
            this.year = year;
            this.month = month;
            this.OnDateSelected(args);
        }
    }

    public Size GetCalendarSize() {
        return this.calendarSize;
    }

    public MonthCalendar GetCurrentMonth() {
        return this.currentMonth;
    }

    public bool IsHoveringBlank() {
        return this.hoveringBlank;
    }

    public bool IsSelectionAllowed() {
        return this.selectionAllowed;
    }

    public void SetSelectionAllowed(bool value) {
        this.selectionAllowed = value;
    }

    public Color GetDayForeColor() {
        return this.dayForeColor;
    }

    public void SetDayForeColor(Color value) {
        this.dayForeColor = value;
        this.ApplyDayForeColor();
    }

    public Color GetDayBackColor() {
        return this.dayBackColor;
    }

    public void SetDayBackColor(Color value) {
        this.dayBackColor = value;
        this.ApplyDayBackColor();
    }

    public EntryCollection GetEntries() {
        return this.entries;
    }

    public void SetEntries(EntryCollection value) {
        this.entries = value;
        this.ApplyEntries();
    }

    public bool AreCellsEnabled() {
        return this.cellsEnabled;
    }

    /// <summary>
    /// Any exception thrown while updating the cells is ignored, and cells handled before it keep
    /// the new value.
    /// </summary>
    public void SetCellsEnabled(bool value) {
        this.cellsEnabled = value;
        try {
            for (int i = 0; i < 6; i++) {
                for (int j = 0; j < 7; j++) {
                    StatusPanel cell = this.dayCells[i, j];
                    cell.SetReadOnly(this.cellsEnabled);
                }
            }
        }
        catch {}
    }

    internal StatusPanel[,] GetDayCells() {
        return this.dayCells;
    }

    /// <summary>
    /// Skips both the base handler and the relayout while isLayingOut is set. As a result, the size
    /// changes LayoutCells makes, and any resize during InitializeComponent, do not recurse.
    /// </summary>
    protected override void OnResize(EventArgs e) {
        if (!this.isLayingOut) {
            base.OnResize(e);
            this.LayoutCells();
        }
    }

    /// <summary>
    /// The month model is loaded before the cells are filled, and the cells are created before they
    /// are positioned. The displayed month comes from DateTime.Now, while the constructor set
    /// selectedDate from DateTime.Today.
    /// </summary>
    private void InitializeCalendar() {
        this.isLayingOut = false;
        this.SetHeaderVisible(true);
        this.SetCellSpacing(1);
        this.headerPanel.BackColor = this.headerColor;
        this.bodyPanel.BackColor = this.headerColor;
        this.outerPanel.BackColor = this.borderColor;
        DateTime now = DateTime.Now;
        this.year = now.Year;
        this.month = now.Month;
        this.LoadCurrentMonth();
        this.CreateCells();
        this.LayoutCells();
        this.RefreshDays(true);
    }

    private void LoadCurrentMonth() {
        this.LoadMonth(this.year, this.month);
    }

    /// <summary>
    /// Checks the pair by parsing a "year/month/1" string, so what counts as valid follows the
    /// current culture's date parsing. On failure it throws before touching any state. On success
    /// it replaces the month model and resets the row, column and day selection to -1.
    /// </summary>
    private void LoadMonth(int year, int month) {
        string s = year.ToString() + "/" + month + "/1";
        DateTime parsed;
        if (!DateTime.TryParse(s, out parsed)) {
            throw new ApplicationException("日付のフォーマットエラー");
        }
        this.currentMonth = new MonthCalendar(year, month);
        this.selectedRow = -1;
        this.selectedColumn = -1;
        this.selectedDay = -1;
    }

    /// <summary>
    /// Sunday's header gets a red gradient, Saturday's a light blue one and the other five gray,
    /// each as tall as the header panel.
    /// </summary>
    private void CreateCells() {
        this.dayHeader1 = new GradientPanel();
        this.dayHeader2 = new GradientPanel();
        this.dayHeader3 = new GradientPanel();
        this.dayHeader4 = new GradientPanel();
        this.dayHeader5 = new GradientPanel();
        this.dayHeader6 = new GradientPanel();
        this.dayHeader7 = new GradientPanel();
        this.dayHeader1.Font = new Font("ＭＳ Ｐゴシック", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x80);
        this.dayHeader1.SetGradientTop(ColorPalette.Brighten(ColorPalette.RosyRed));
        this.dayHeader1.SetGradientBottom(ColorPalette.RosyRed);
        this.dayHeader1.ForeColor = ColorPalette.WhiteForeColor;
        this.dayHeader1.Height = this.headerPanel.Height;
        this.dayHeader2.Font = new Font("ＭＳ Ｐゴシック", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x80);
        this.dayHeader2.SetGradientTop(ColorPalette.Brighten(ColorPalette.GrayBackground));
        this.dayHeader2.SetGradientBottom(ColorPalette.GrayBackground);
        this.dayHeader2.ForeColor = ColorPalette.WhiteAltForeColor;
        this.dayHeader2.Height = this.headerPanel.Height;
        this.dayHeader3.Font = new Font("ＭＳ Ｐゴシック", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x80);
        this.dayHeader3.SetGradientTop(ColorPalette.Brighten(ColorPalette.GrayBackground));
        this.dayHeader3.SetGradientBottom(ColorPalette.GrayBackground);
        this.dayHeader3.ForeColor = ColorPalette.WhiteAltForeColor;
        this.dayHeader3.Height = this.headerPanel.Height;
        this.dayHeader4.Font = new Font("ＭＳ Ｐゴシック", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x80);
        this.dayHeader4.SetGradientTop(ColorPalette.Brighten(ColorPalette.GrayBackground));
        this.dayHeader4.SetGradientBottom(ColorPalette.GrayBackground);
        this.dayHeader4.ForeColor = ColorPalette.WhiteAltForeColor;
        this.dayHeader4.Height = this.headerPanel.Height;
        this.dayHeader5.Font = new Font("ＭＳ Ｐゴシック", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x80);
        this.dayHeader5.SetGradientTop(ColorPalette.Brighten(ColorPalette.GrayBackground));
        this.dayHeader5.SetGradientBottom(ColorPalette.GrayBackground);
        this.dayHeader5.ForeColor = ColorPalette.WhiteAltForeColor;
        this.dayHeader5.Height = this.headerPanel.Height;
        this.dayHeader6.Font = new Font("ＭＳ Ｐゴシック", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x80);
        this.dayHeader6.SetGradientTop(ColorPalette.Brighten(ColorPalette.GrayBackground));
        this.dayHeader6.SetGradientBottom(ColorPalette.GrayBackground);
        this.dayHeader6.ForeColor = ColorPalette.WhiteAltForeColor;
        this.dayHeader6.Height = this.headerPanel.Height;
        this.dayHeader7.Font = new Font("ＭＳ Ｐゴシック", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x80);
        this.dayHeader7.SetGradientTop(ColorPalette.Brighten(ColorPalette.LightBluePressed));
        this.dayHeader7.SetGradientBottom(ColorPalette.LightBluePressed);
        this.dayHeader7.ForeColor = ColorPalette.WhiteTextColor;
        this.dayHeader7.Height = this.headerPanel.Height;
        this.headerPanels = new GradientPanel[7];
        this.headerPanels[0] = this.dayHeader1;
        this.headerPanels[1] = this.dayHeader2;
        this.headerPanels[2] = this.dayHeader3;
        this.headerPanels[3] = this.dayHeader4;
        this.headerPanels[4] = this.dayHeader5;
        this.headerPanels[5] = this.dayHeader6;
        this.headerPanels[6] = this.dayHeader7;
        // Headers are added, and UpdateHeaderTexts runs, only after all seven exist, because it
        // writes every one of them.
        this.headerPanel.Controls.AddRange(this.headerPanels);
        this.UpdateHeaderTexts();
        // The body panel is emptied and a fresh 6 by 7 array is built. Each cell routes its mouse
        // events to the handlers above and starts with the current day colors.
        this.bodyPanel.Controls.Clear();
        this.dayCells = new StatusPanel[6, 7];
        for (int i = 0; i < 6; i++) {
            for (int j = 0; j < 7; j++) {
                this.dayCells[i, j] = new StatusPanel();
                this.bodyPanel.Controls.Add(this.dayCells[i, j]);
                this.dayCells[i, j].Click += new EventHandler(this.Cell_Click);
                this.dayCells[i, j].DoubleClick += new EventHandler(this.Cell_DoubleClick);
                this.dayCells[i, j].MouseDown += new MouseEventHandler(this.Cell_MouseDown);
                this.dayCells[i, j].MouseUp += new MouseEventHandler(this.Cell_MouseUp);
                this.dayCells[i, j].MouseEnter += new EventHandler(this.Cell_MouseEnter);
                this.dayCells[i, j].MouseLeave += new EventHandler(this.Cell_MouseLeave);
                this.dayCells[i, j].ForeColor = this.dayForeColor;
                this.dayCells[i, j].BackColor = this.dayBackColor;
            }
        }
    }

    /// <summary>
    /// Worked example with a 220 by 190 client area, header 24 and spacing 1. Height 188, minus 24
    /// and six gaps, leaves 158, so cells are 26 high and the grid is 186 high. Width 218, minus
    /// six gaps, leaves 212, so cells are 30 wide and the grid is 216 wide. The outer panel and
    /// calendarSize become 218 by 188.
    /// </summary>
    private void LayoutCells() {
        try {
            // The control is hidden while cells move so they are not repainted one by one. The
            // finally block clears isLayingOut and shows the control again even if a step throws.
            base.Visible = false;
            base.Refresh();
            this.isLayingOut = true;
            Size clientSize = base.ClientSize;
            int height = clientSize.Height - 2;
            int width = base.ClientSize.Width - 2;
            int headerHeight = 0;
            // With the header off, its height is left out of the division, so the rows share that
            // space.
            if (this.showHeader) {
                headerHeight = this.headerPanel.Height;
            }
            int verticalSpacing = this.cellSpacing * 6;
            int availableHeight = height - (headerHeight + verticalSpacing);
            int cellHeight = (int) Math.Floor((double) (((double) availableHeight) / 6.0));
            int totalHeight = ((cellHeight * 6) + verticalSpacing) + headerHeight;
            int horizontalSpacing = this.cellSpacing * 6;
            int availableWidth = width - horizontalSpacing;
            int cellWidth = (int) Math.Floor((double) (((double) availableWidth) / 7.0));
            int totalWidth = (cellWidth * 7) + horizontalSpacing;
            int top = 0;
            int left = 0;
            for (int i = 0; i < 7; i++) {
                this.headerPanels[i].Top = top;
                this.headerPanels[i].Left = left;
                this.headerPanels[i].Width = cellWidth;
                left += this.cellSpacing + cellWidth;
            }
            // Rows start one gap below the top of the body panel, and each row and column advances
            // by one cell plus one gap.
            top = this.cellSpacing;
            for (int j = 0; j < 6; j++) {
                left = 0;
                for (int k = 0; k < 7; k++) {
                    this.dayCells[j, k].Top = top;
                    this.dayCells[j, k].Left = left;
                    this.dayCells[j, k].Height = cellHeight;
                    this.dayCells[j, k].Width = cellWidth;
                    left += this.cellSpacing + cellWidth;
                }
                top += this.cellSpacing + cellHeight;
            }
            this.borderPanel.Location = new Point(1, 1);
            this.borderPanel.Height = totalHeight;
            this.borderPanel.Width = totalWidth;
            this.outerPanel.Location = new Point(0, 0);
            this.outerPanel.Height = totalHeight + 2;
            this.outerPanel.Width = totalWidth + 2;
            int outerWidth = totalWidth + 2;
            int outerHeight = totalHeight + 2;
            this.calendarSize = new Size(outerWidth, outerHeight);
            // Restores the highlight that a click or SetSelectedDate gave, which the hide and
            // refresh would not otherwise reapply.
            if ((0 < this.selectedDay) && this.selectionAllowed) {
                StatusPanel cell = this.FindCellForDay(this.selectedDay);
                cell.SetHighlighted(true);
            }
        }
        finally {
            this.isLayingOut = false;
            base.Visible = true;
            base.Refresh();
        }
    }

    private void RefreshDays(bool initial) {
        this.FillDays(initial, this.year, this.month);
    }

    /// <summary>
    /// Recomputes every cell for the given month without moving any. Weeks run from 1 to 6, and
    /// weekdays from 1 (Sunday) to 7 (Saturday), matching the header order. Index and level store
    /// the row and column, which Cell_Click compares to detect a repeat click.
    /// </summary>
    private void FillDays(bool initial, int year, int month) {
        try {
            base.Visible = false;
            DateTime firstOfMonth = new DateTime(year, month, 1);
            DateTime previous = firstOfMonth.AddMonths(-1);
            DateTime next = firstOfMonth.AddMonths(1);
            MonthCalendar previousMonth = new MonthCalendar(previous.Year, previous.Month);
            MonthCalendar nextMonth = new MonthCalendar(next.Year, next.Month);
            this.currentMonth.WeekCount();
            this.currentMonth.FirstWeekday();
            this.currentMonth.LastWeekday();
            this.currentMonth.FirstWeekdayNumber();
            this.currentMonth.LastWeekdayNumber();
            // monthStarted turns true at the first real day. A missing day before that is a
            // leading blank; a missing day after it is a trailing blank.
            bool monthStarted = false;
            bool monthEnded = false;
            int nextWeek = 1;
            DateTime today = DateTime.Today;
            for (int i = 0; i < 6; i++) {
                int week = i + 1;
                for (int j = 0; j < 7; j++) {
                    StatusPanel cell = this.dayCells[i, j];
                    cell.SetIndex(i);
                    cell.SetLevel(j);
                    cell.SetHighlighted(false);
                    cell.SetCaption(string.Empty);
                    int weekday = j + 1;
                    CalendarDay day = this.currentMonth.FindWeekDayIndex(week, weekday);
                    // A leading blank takes its number from the previous month's last week, same
                    // weekday. A trailing blank takes it from week nextWeek of the next month,
                    // which rises after each row in which the month ended. If the month ends on a
                    // Wednesday in row 5, Thursday to Saturday of row 5 come from the next month's
                    // week 1, and row 6 comes from week 2.
                    if (day == null) {
                        cell.SetState(ControlState.Disable);
                        if (monthStarted) {
                            monthEnded = true;
                        }
                        if (monthEnded) {
                            day = nextMonth.FindWeekDayIndex(nextWeek, weekday);
                            cell.SetBadge(day.DayNumber());
                        }
                        else {
                            day = previousMonth.FindWeekDayIndex(previousMonth.WeekCount(), weekday);
                            cell.SetBadge(day.DayNumber());
                        }
                    }
                    else {
                        monthStarted = true;
                        if (weekday.Equals(7)) {
                            cell.SetState(ControlState.Sat_Normal);
                        }
                        else if (weekday.Equals(1)) {
                            cell.SetState(ControlState.Sun_Normal);
                        }
                        else {
                            cell.SetState(ControlState.Normal);
                        }
                        cell.SetBadge(day.DayNumber());
                        // The Today state replaces the weekday state, and on the first fill
                        // today's cell is highlighted when selection is allowed.
                        if ((year.Equals(today.Year) && month.Equals(today.Month)) && day.DayNumber().Equals(today.Day)) {
                            cell.SetState(ControlState.Today);
                            if (initial && this.selectionAllowed) {
                                cell.SetHighlighted(true);
                            }
                        }
                    }
                    // On later fills, the cell whose date has the same year, month and day as
                    // selectedDate is highlighted instead.
                    if ((!initial && year.Equals(this.selectedDate.Year)) && month.Equals(this.selectedDate.Month)) {
                        DateTime dayDate = day.Date();
                        if (dayDate.Year.Equals(this.selectedDate.Year)) {
                            DateTime monthDate = day.Date();
                            if (monthDate.Month.Equals(this.selectedDate.Month) && (day.Date().Day.Equals(this.selectedDate.Day) && this.selectionAllowed)) {
                                cell.SetHighlighted(true);
                            }
                        }
                    }
                }
                if (monthEnded) {
                    nextWeek++;
                }
            }
        }
        finally {
            base.Visible = true;
        }
    }

    /// <summary>
    /// Header 1 is Sunday and header 7 is Saturday in every mode; a mode outside these four cases
    /// leaves the texts as they were.
    /// </summary>
    private void UpdateHeaderTexts() {
        switch (this.mode) {
            case CalendarCulture.Japanese:
                this.dayHeader1.Text = "日";
                this.dayHeader2.Text = "月";
                this.dayHeader3.Text = "火";
                this.dayHeader4.Text = "水";
                this.dayHeader5.Text = "木";
                this.dayHeader6.Text = "金";
                this.dayHeader7.Text = "土";
                break;

            case CalendarCulture.English:
                this.dayHeader1.Text = "Sun";
                this.dayHeader2.Text = "Mon";
                this.dayHeader3.Text = "Tue";
                this.dayHeader4.Text = "Wed";
                this.dayHeader5.Text = "Thu";
                this.dayHeader6.Text = "Fri";
                this.dayHeader7.Text = "Sat";
                break;

            case CalendarCulture.EnglishFull:
                this.dayHeader1.Text = "Sunday";
                this.dayHeader2.Text = "Monday";
                this.dayHeader3.Text = "Tuesday";
                this.dayHeader4.Text = "Wednesday";
                this.dayHeader5.Text = "Thursday";
                this.dayHeader6.Text = "Friday";
                this.dayHeader7.Text = "Saturday";
                break;

            case CalendarCulture.EnglishInitial:
                this.dayHeader1.Text = "S";
                this.dayHeader2.Text = "M";
                this.dayHeader3.Text = "T";
                this.dayHeader4.Text = "W";
                this.dayHeader5.Text = "T";
                this.dayHeader6.Text = "F";
                this.dayHeader7.Text = "S";
                break;
        }
    }

    /// <summary>
    /// Only enabled cells are searched, so a padding cell with the same number is never returned. A
    /// day outside the month's FirstDay to LastDay range returns null without searching.
    /// </summary>
    private StatusPanel FindCellForDay(int day) {
        int firstDay = this.currentMonth.FirstDay();
        int lastDay = this.currentMonth.LastDay();
        if ((day >= firstDay) && (lastDay >= day)) {
            for (int i = 0; i < 6; i++) {
                for (int j = 0; j < 7; j++) {
                    StatusPanel cell = this.dayCells[i, j];
                    if (cell.GetState() != ControlState.Disable) {
                        int badge = cell.GetBadge();
                        if (badge.Equals(day)) {
                            return cell;
                        }
                    }
                }
            }
            return null;
        }
        return null;
    }

    /// <summary>
    /// Copies the control's menu to every cell; it runs each time the control's menu changes.
    /// </summary>
    private void ApplyContextMenu() {
        for (int i = 0; i < 6; i++) {
            for (int j = 0; j < 7; j++) {
                this.dayCells[i, j].ContextMenuStrip = base.ContextMenuStrip;
            }
        }
    }

    /// <summary>
    /// The null checks allow calls before CreateCells, while the array still holds only nulls.
    /// </summary>
    private void ApplyDayForeColor() {
        if (this.dayCells != null) {
            for (int i = 0; i < 6; i++) {
                for (int j = 0; j < 7; j++) {
                    if (this.dayCells[i, j] != null) {
                        this.dayCells[i, j].ForeColor = this.dayForeColor;
                    }
                }
            }
        }
    }

    private void ApplyDayBackColor() {
        if (this.dayCells != null) {
            for (int i = 0; i < 6; i++) {
                for (int j = 0; j < 7; j++) {
                    if (this.dayCells[i, j] != null) {
                        this.dayCells[i, j].BackColor = this.dayBackColor;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Matches each entry's index to the badge of enabled cells and shows the entry's name as the
    /// caption; when two entries share a day, the later one wins. A null collection clears nothing,
    /// so old captions stay. FillDays clears captions, so after a month change the entries must be
    /// set again to reappear.
    /// </summary>
    private void ApplyEntries() {
        if (this.dayCells != null) {
            if (this.entries != null) {
                for (int i = 0; i < 6; i++) {
                    for (int j = 0; j < 7; j++) {
                        if (this.dayCells[i, j] != null) {
                            this.dayCells[i, j].SetCaption(string.Empty);
                        }
                    }
                }
                for (int k = 0; k < this.entries.Count; k++) {
                    int entryDay = this.entries.GetEntry(k).GetIndex();
                    string caption = this.entries.GetEntry(k).GetName();
                    for (int m = 0; m < 6; m++) {
                        for (int n = 0; n < 7; n++) {
                            if (this.dayCells[m, n] != null) {
                                if (this.dayCells[m, n].GetState() != ControlState.Disable) {
                                    int badge = this.dayCells[m, n].GetBadge();
                                    if (entryDay == badge) {
                                        this.dayCells[m, n].SetCaption(caption);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// A date with no enabled cell in the displayed month gives null, which MarkCell ignores.
    /// </summary>
    internal void SelectDate(DateTime date) {
        StatusPanel cell = this.FindCellForDate(date);
        this.MarkCell(cell);
    }

    private void MarkCell(StatusPanel cell) {
        if (cell != null) {
            // A cell whose fill is already the pale yellow background keeps its state.
            if (ColorPalette.PaleYellowBackground != cell.GetFillColor()) {
                cell.SetState(ControlState.Sun_Normal);
            }
        }
    }

    /// <summary>
    /// Builds each enabled cell's date from the displayed year and month, then compares it with the
    /// argument as strings in the same ThemeCatalog.TaskQueue format, so only the parts that format
    /// shows decide a match. The last matching cell wins. A badge that cannot form a date is
    /// skipped by the empty catch.
    /// </summary>
    internal StatusPanel FindCellForDate(DateTime date) {
        StatusPanel found = null;
        for (int i = 0; i < 6; i++) {
            for (int j = 0; j < 7; j++) {
                if ((this.dayCells[i, j] != null) && (this.dayCells[i, j].GetState() != ControlState.Disable)) {
                    try {
                        DateTime cellDate = new DateTime(this.year, this.month, this.dayCells[i, j].GetBadge());
                        if (date.ToString(ThemeCatalog.TaskQueue) == cellDate.ToString(ThemeCatalog.TaskQueue)) {
                            found = this.dayCells[i, j];
                        }
                    }
                    catch (Exception) {
                    }
                }
            }
        }
        return found;
    }

    protected override void Dispose(bool disposing) {
        if (disposing && (this.components != null)) {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Nests headerPanel, docked to the top, and bodyPanel, filling the rest, inside borderPanel
    /// inside outerPanel. The 24-pixel header height set here is what CreateCells and LayoutCells
    /// read. It runs while isLayingOut is still set.
    /// </summary>
    private void InitializeComponent() {
        this.borderPanel = new Panel();
        this.bodyPanel = new Panel();
        this.headerPanel = new Panel();
        this.outerPanel = new Panel();
        this.borderPanel.SuspendLayout();
        this.outerPanel.SuspendLayout();
        base.SuspendLayout();
        this.borderPanel.Controls.Add(this.bodyPanel);
        this.borderPanel.Controls.Add(this.headerPanel);
        this.borderPanel.Location = new Point(3, 3);
        this.borderPanel.Name = EmbeddedStrings.LookupString(-896215215);
        this.borderPanel.Size = new Size(89, 80);
        this.borderPanel.TabIndex = 3;
        this.bodyPanel.Dock = DockStyle.Fill;
        this.bodyPanel.Location = new Point(0, 24);
        this.bodyPanel.Name = EmbeddedStrings.LookupString(-896215225);
        this.bodyPanel.Size = new Size(89, 56);
        this.bodyPanel.TabIndex = 5;
        this.headerPanel.Dock = DockStyle.Top;
        this.headerPanel.Location = new Point(0, 0);
        this.headerPanel.Name = EmbeddedStrings.LookupString(-896215247);
        this.headerPanel.Size = new Size(89, 24);
        this.headerPanel.TabIndex = 3;
        this.outerPanel.Controls.Add(this.borderPanel);
        this.outerPanel.Location = new Point(3, 3);
        this.outerPanel.Name = EmbeddedStrings.LookupString(-896215263);
        this.outerPanel.Size = new Size(124, 132);
        this.outerPanel.TabIndex = 4;
        base.AutoScaleDimensions = new SizeF(6f, 12f);
        base.AutoScaleMode = AutoScaleMode.Font;
        base.Controls.Add(this.outerPanel);
        base.Name = EmbeddedStrings.LookupString(-896215278);
        this.borderPanel.ResumeLayout(false);
        this.outerPanel.ResumeLayout(false);
        base.ResumeLayout(false);
    }
}
