/// <summary>
/// Shows one month as a six-by-seven grid of StatusTile cells under seven weekday header panels,
/// and reports day picks through a day-selected handler list. The constructor runs
/// InitializeComponent to build the panel tree, then InitializeCalendar, which builds the month
/// model, creates the cells, sizes them with LayoutCells and fills them with FillDays. Changing the
/// year, month or selected date rebuilds the month model and refills the same cells, and resizing
/// reruns LayoutCells. A click on an in-month cell records its row, column, day and date and raises
/// the handler list, while other mouse events on any cell are re-raised as the control's own
/// events.
/// </summary>
internal sealed class CalendarControl3 : System.Windows.Forms.UserControl
{
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Panel YearPanel;
    private System.Windows.Forms.Panel DayOfWeekPanel;
    private System.Windows.Forms.Panel TitlePanel;
    private System.Windows.Forms.Panel OuterPanel;
    /// <summary>
    /// Multicast list invoked by OnDaySelected; it is changed only through the compare-and-swap
    /// loops in AddDaySelectedHandler and RemoveDaySelectedHandler.
    /// </summary>
    private RequestEventHandler daySelectedHandler;
    /// <summary>
    /// Grid row and column of the last clicked cell, or -1 after BuildMonthModel; DayCell_Click
    /// compares against them to ignore a repeat click on the same cell.
    /// </summary>
    private int selectedRow;
    private int selectedColumn;
    private OptionEventHandler optionHandler;
    private ProgressEventHandler progressHandler;
    /// <summary>
    /// Holds the same seven panels as weekdayLabel1 to weekdayLabel7, in column order, so
    /// LayoutCells can position them in a loop.
    /// </summary>
    private GradientPanel[] weekdayLabels;
    private GradientPanel weekdayLabel1;
    private GradientPanel weekdayLabel2;
    private GradientPanel weekdayLabel3;
    private GradientPanel weekdayLabel4;
    private GradientPanel weekdayLabel5;
    private GradientPanel weekdayLabel6;
    private GradientPanel weekdayLabel7;
    /// <summary>
    /// Indexed [row, column]. Column 0 is weekday 1, which FillDays marks as Sunday, and column 6
    /// is weekday 7, marked as Saturday.
    /// </summary>
    private StatusTile[,] dayCells;
    /// <summary>
    /// Starts true so OnResize does nothing while InitializeComponent sizes the control.
    /// InitializeCalendar clears it, and LayoutCells sets it again while it runs.
    /// </summary>
    private bool isLayingOut = true;
    /// <summary>
    /// Read only by LayoutCells, to decide whether the title panel's height is reserved above the
    /// grid; it does not hide the title panel.
    /// </summary>
    private bool showsWeekdayTitles;
    private CalendarCulture viewMode;
    /// <summary>
    /// Gap in pixels between neighbouring cells and between neighbouring header labels, used by
    /// LayoutCells.
    /// </summary>
    private int cellSpacing;
    private System.Drawing.Color headerBackColor;
    private System.Drawing.Color borderColor;
    /// <summary>
    /// Year and month being shown; DayCell_Click builds each clicked cell's date from these.
    /// </summary>
    private int currentYear;
    private int currentMonth;
    /// <summary>
    /// Day number selected in the shown month, or -1 after BuildMonthModel; LayoutCells borders its
    /// cell only when it is positive.
    /// </summary>
    private int selectedDay;
    /// <summary>
    /// Kept across month changes; FillDays(false) borders the matching cell whenever the shown
    /// month is the month this date falls in.
    /// </summary>
    private System.DateTime selectedDate;
    /// <summary>
    /// Outer size computed by LayoutCells: the grid plus a one-pixel frame on each side.
    /// </summary>
    private System.Drawing.Size preferredSize;
    private MonthCalendar monthModel;
    /// <summary>
    /// Set by DayCell_MouseEnter before the control's MouseEnter is raised, so handlers can ask
    /// whether the pointer is over a cell outside the month.
    /// </summary>
    private bool isHoverOnEmptyCell;
    private bool isSelectionEnabled;
    private int maxSelectionCount;
    /// <summary>
    /// Pushed to every cell. The defaults for both colors come from a fresh StatusTile in the
    /// constructor.
    /// </summary>
    private System.Drawing.Color cellForeColor;
    private System.Drawing.Color cellBackColor;
    /// <summary>
    /// Notes shown as cell text by ApplyDayNotes, matched to cells by day number.
    /// </summary>
    private TileCollection dayNotes;
    /// <summary>
    /// Order matters here. InitializeComponent must create the panels before anything touches them,
    /// and the border, header and cell colors must be set before InitializeCalendar, which applies
    /// them to the panels and cells it builds.
    /// </summary>
    public CalendarControl3()
    {
        InitializeComponent();
        isHoverOnEmptyCell = true;
        isSelectionEnabled = false;
        selectedDate = System.DateTime.Today;
        viewMode = CalendarCulture.Korean;
        borderColor = System.Drawing.Color.FromArgb(127, 157, 185);
        headerBackColor = System.Drawing.Color.Silver;
        // A throwaway tile supplies the default cell colors, so the grid starts with the colors of
        // an unstyled StatusTile.
        StatusTile day = new StatusTile();
        this.cellForeColor = day.ForeColor;
        this.cellBackColor = day.BackColor;
        InitializeCalendar();
        // Subscribed only after InitializeCalendar has built the grid, so ApplyContextMenu always
        // finds cells to copy the menu onto.
        this.ContextMenuStripChanged += new System.EventHandler(OnContextMenuChangedHandler);
    }
    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }
    /// <summary>
    /// Builds the panel tree: OuterPanel holds YearPanel, which holds TitlePanel docked at the top
    /// and DayOfWeekPanel filling the rest. LayoutCells later replaces the sizes set here.
    /// </summary>
    private void InitializeComponent()
    {
        this.YearPanel = new System.Windows.Forms.Panel();
        this.DayOfWeekPanel = new System.Windows.Forms.Panel();
        this.TitlePanel = new System.Windows.Forms.Panel();
        this.OuterPanel = new System.Windows.Forms.Panel();
        this.YearPanel.SuspendLayout();
        this.OuterPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // YearPanel
        // 
        this.YearPanel.Controls.Add(this.DayOfWeekPanel);
        this.YearPanel.Controls.Add(this.TitlePanel);
        this.YearPanel.Location = new System.Drawing.Point(3, 3);
        this.YearPanel.Name = EmbeddedStrings.LookupString(-896215215);
        this.YearPanel.Size = new System.Drawing.Size(89, 80);
        this.YearPanel.TabIndex = 3;
        // 
        // DayOfWeekPanel
        // 
        this.DayOfWeekPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.DayOfWeekPanel.Location = new System.Drawing.Point(0, 24);
        this.DayOfWeekPanel.Name = EmbeddedStrings.LookupString(-896215225);
        this.DayOfWeekPanel.Size = new System.Drawing.Size(89, 56);
        this.DayOfWeekPanel.TabIndex = 5;
        // 
        // TitlePanel
        // 
        this.TitlePanel.Dock = System.Windows.Forms.DockStyle.Top;
        this.TitlePanel.Location = new System.Drawing.Point(0, 0);
        this.TitlePanel.Name = EmbeddedStrings.LookupString(-896215247);
        this.TitlePanel.Size = new System.Drawing.Size(89, 24);
        this.TitlePanel.TabIndex = 3;
        //
        // OuterPanel
        //
        this.OuterPanel.Controls.Add(this.YearPanel);
        this.OuterPanel.Location = new System.Drawing.Point(3, 3);
        this.OuterPanel.Name = EmbeddedStrings.LookupString(-896215263);
        this.OuterPanel.Size = new System.Drawing.Size(124, 132);
        this.OuterPanel.TabIndex = 4;
        // 
        // CalendarControl3
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.OuterPanel);
        this.Name = EmbeddedStrings.LookupString(-896215278);
        this.YearPanel.ResumeLayout(false);
        this.OuterPanel.ResumeLayout(false);
        this.ResumeLayout(false);
    }
    /// <summary>
    /// Keeps every cell's menu in step with the control's own ContextMenuStrip.
    /// </summary>
    private void OnContextMenuChangedHandler(object sender, System.EventArgs e)
    {
        this.ApplyContextMenu();
    }
    /// <summary>
    /// Lock-free add. The new handler is combined with a snapshot of the list, and the result is
    /// stored only if the field still holds that snapshot. If another thread changed the field in
    /// the meantime, CompareExchange returns the newer list and the loop retries on it, so no
    /// concurrent add or remove is lost.
    /// </summary>
    public void AddDaySelectedHandler(RequestEventHandler handler)
    {
        RequestEventHandler current = this.daySelectedHandler;
        RequestEventHandler original;
        do
        {
            original = current;
            RequestEventHandler combined = (RequestEventHandler)System.Delegate.Combine(original, handler);
            current = System.Threading.Interlocked.CompareExchange(ref this.daySelectedHandler, combined, original);
        } while (!object.ReferenceEquals(current, original));
    }
    /// <summary>
    /// Uses the same retry loop as AddDaySelectedHandler. Removing a handler that is not in the
    /// list leaves the list as it was.
    /// </summary>
    public void RemoveDaySelectedHandler(RequestEventHandler handler)
    {
        RequestEventHandler current = this.daySelectedHandler;
        RequestEventHandler original;
        do
        {
            original = current;
            RequestEventHandler removed = (RequestEventHandler)System.Delegate.Remove(original, handler);
            current = System.Threading.Interlocked.CompareExchange(ref this.daySelectedHandler, removed, original);
        } while (!object.ReferenceEquals(current, original));
    }
    /// <summary>
    /// With no subscribers the list is null and nothing is raised.
    /// </summary>
    protected void OnDaySelected(TimedValueEventArgs e)
    {
        if (this.daySelectedHandler == null)
        {
            return;
        }
        this.daySelectedHandler(this, e);
    }
    /// <summary>
    /// All 42 cells share this handler, and the sender identifies which cell was clicked.
    /// </summary>
    private void DayCell_Click(object sender, System.EventArgs e)
    {
        StatusTile cell = (StatusTile)sender;
        // Cells that show the previous or next month cannot be selected.
        if (cell.GetState() == ControlState.OtherMonth)
        {
            return;
        }
        // GetGap and GetSpacing return the row and column that FillDays stored with SetGap and
        // SetSpacing, so clicking the cell that is already selected raises nothing again.
        if (this.selectedRow == cell.GetGap() &&
            this.selectedColumn == cell.GetSpacing())
        {
            return;
        }
        int i;
        int j;
        // Clears the border from all 42 cells first, so at most one cell stays marked.
        for (i = 0; i < 6; ++i)
        {
            for (j = 0; j < 7; ++j)
            {
                this.dayCells[i, j].SetIsBordered(false);
            }
        }
        // The border is only a visual marker. When isSelectionEnabled is false, the selection is
        // still recorded and raised below.
        if (this.isSelectionEnabled == true)
        {
            cell.SetIsBordered(true);
        }

        this.selectedRow = cell.GetGap();
        this.selectedColumn = cell.GetSpacing();
        TimedValueEventArgs e0 = new TimedValueEventArgs();
        // The date is built from the shown month plus the cell's number, which is in range because
        // other-month cells were rejected above.
        System.DateTime datetime = new System.DateTime(this.currentYear, this.currentMonth, cell.GetNumber());
        e0.intValue = cell.GetNumber();
        e0.timestampValue = datetime;

        this.selectedDay = cell.GetNumber();
        this.selectedDate = datetime;
        this.OnDaySelected(e0);
    }
    /// <summary>
    /// Re-raises a cell's DoubleClick as the control's own, so subscribers on the control see
    /// double-clicks anywhere on the grid.
    /// </summary>
    private void DayCell_DoubleClick(object sender, System.EventArgs e)
    {
        StatusTile cell = (StatusTile)sender;
        this.OnDoubleClick(e);
    }
    /// <summary>
    /// Re-raises the cell's event with its MouseEventArgs unchanged, so the coordinates are
    /// relative to the cell, not to the control.
    /// </summary>
    private void DayCell_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
    {
        StatusTile cell = (StatusTile)sender;
        this.OnMouseDown(e);
    }
    private void DayCell_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
    {
        StatusTile cell = (StatusTile)sender;
        this.OnMouseUp(e);
    }
    /// <summary>
    /// Records whether the entered cell belongs to another month before re-raising MouseEnter, so
    /// handlers can read IsHoverOnEmptyCell.
    /// </summary>
    private void DayCell_MouseEnter(object sender, System.EventArgs e)
    {
        StatusTile cell = (StatusTile)sender;
        if (cell.GetState() == ControlState.OtherMonth)
        {
            this.isHoverOnEmptyCell = true;
        }
        else
        {
            this.isHoverOnEmptyCell = false;
        }
        this.OnMouseEnter(e);
    }
    /// <summary>
    /// Re-raises the cell's MouseLeave; isHoverOnEmptyCell keeps the value from the last
    /// MouseEnter.
    /// </summary>
    private void DayCell_MouseLeave(object sender, System.EventArgs e)
    {
        StatusTile cell = (StatusTile)sender;
        this.OnMouseLeave(e);
    }
    /// <summary>
    /// Same compare-and-swap pattern as AddDaySelectedHandler, applied to the option handler list;
    /// RemoveOptionHandler mirrors it with Delegate.Remove.
    /// </summary>
    public void AddOptionHandler(OptionEventHandler handler)
    {
        OptionEventHandler current = this.optionHandler;
        OptionEventHandler original;
        do
        {
            original = current;
            OptionEventHandler combined = (OptionEventHandler)System.Delegate.Combine(original, handler);
            current = System.Threading.Interlocked.CompareExchange(ref this.optionHandler, combined, original);
        } while (!object.ReferenceEquals(current, original));
    }
    public void RemoveOptionHandler(OptionEventHandler handler)
    {
        OptionEventHandler current = this.optionHandler;
        OptionEventHandler original;
        do
        {
            original = current;
            OptionEventHandler removed = (OptionEventHandler)System.Delegate.Remove(original, handler);
            current = System.Threading.Interlocked.CompareExchange(ref this.optionHandler, removed, original);
        } while (!object.ReferenceEquals(current, original));
    }
    /// <summary>
    /// Same compare-and-swap pattern, applied to the progress handler list; RemoveProgressHandler
    /// mirrors it.
    /// </summary>
    public void AddProgressHandler(ProgressEventHandler handler)
    {
        ProgressEventHandler current = this.progressHandler;
        ProgressEventHandler original;
        do
        {
            original = current;
            ProgressEventHandler combined = (ProgressEventHandler)System.Delegate.Combine(original, handler);
            current = System.Threading.Interlocked.CompareExchange(ref this.progressHandler, combined, original);
        } while (!object.ReferenceEquals(current, original));
    }
    public void RemoveProgressHandler(ProgressEventHandler handler)
    {
        ProgressEventHandler current = this.progressHandler;
        ProgressEventHandler original;
        do
        {
            original = current;
            ProgressEventHandler removed = (ProgressEventHandler)System.Delegate.Remove(original, handler);
            current = System.Threading.Interlocked.CompareExchange(ref this.progressHandler, removed, original);
        } while (!object.ReferenceEquals(current, original));
    }
    /// <summary>
    /// Takes effect at the next LayoutCells; on its own it neither re-lays out nor hides the title
    /// panel.
    /// </summary>
    private void SetShowsWeekdayTitles(bool value)
    {
        this.showsWeekdayTitles = value;
    }
    public CalendarCulture GetViewMode()
    {
        return this.viewMode;
    }
    /// <summary>
    /// Relabels the seven headers right away and leaves the day grid untouched.
    /// </summary>
    public void SetViewMode(CalendarCulture value)
    {
        this.viewMode = value;
        this.UpdateWeekdayTitles();
    }
    /// <summary>
    /// Like SetShowsWeekdayTitles, it is read only by the next LayoutCells.
    /// </summary>
    private void SetCellSpacing(int value)
    {
        this.cellSpacing = value;
    }
    public System.Drawing.Color GetHeaderBackColor()
    {
        return this.headerBackColor;
    }
    /// <summary>
    /// The header color covers both the title strip and the panel behind the cells, so it shows
    /// through the cellSpacing gaps between labels and between cells.
    /// </summary>
    public void SetHeaderBackColor(System.Drawing.Color value)
    {
        this.headerBackColor = value;
        this.TitlePanel.BackColor = this.headerBackColor;
        this.DayOfWeekPanel.BackColor = this.headerBackColor;
    }
    public System.Drawing.Color GetBorderColor()
    {
        return this.borderColor;
    }
    /// <summary>
    /// Repaints YearPanel only; OuterPanel keeps the color it was given in InitializeCalendar.
    /// </summary>
    public void SetBorderColor(System.Drawing.Color value)
    {
        this.borderColor = value;
        this.YearPanel.BackColor = this.borderColor;
    }
    public System.Windows.Forms.BorderStyle GetBorderStyle()
    {
        return this.BorderStyle;
    }
    public System.Drawing.Color BaseBackColor()
    {
        return base.BackColor;
    }
    public System.Drawing.Color BaseForeColor()
    {
        return base.ForeColor;
    }
    public bool IsEnabled()
    {
        return this.Enabled;
    }
    public int GetYear()
    {
        return this.currentYear;
    }
    /// <summary>
    /// Rebuilding resets the row, column and selected day to -1. FillDays(false) then borders the
    /// cell for selectedDate only if that date lies in the new month.
    /// </summary>
    public void SetYear(int value)
    {
        this.currentYear = value;
        this.RebuildMonthModel();
        this.FillDays(false);
    }
    public int GetMonth()
    {
        return this.currentMonth;
    }
    /// <summary>
    /// Follows the same sequence as SetYear; BuildMonthModel throws if the stored year and month
    /// cannot be parsed as a date.
    /// </summary>
    public void SetMonth(int value)
    {
        this.currentMonth = value;
        this.RebuildMonthModel();
        this.FillDays(false);
    }
    public int GetSelectedDay()
    {
        return this.selectedDay;
    }
    public System.DateTime GetSelectedDate()
    {
        return this.selectedDate;
    }
    /// <summary>
    /// Shows the month of the given date, and raises the day-selected handlers only when the year,
    /// month or day differs from what was shown and selected before.
    /// </summary>
    public void SetSelectedDate(System.DateTime value)
    {
        this.selectedDate = value;
        int year = this.selectedDate.Year;
        int month = this.selectedDate.Month;
        int day = this.selectedDate.Day;

        // Captured before BuildMonthModel runs, because it resets selectedDay to -1.
        int originalyear = this.currentYear;
        int originalmonth = this.currentMonth;
        int originalday = this.selectedDay;

        // Builds the model and grid straight from the new date's year and month; currentYear and
        // currentMonth are updated below only when something changed.
        this.BuildMonthModel(year, month);
        this.FillDays(false, year, month);
        this.selectedDay = day;
        // Example: passing the date that is already selected leaves all three values equal and
        // raises nothing. A date in another month, or another day in the same month, raises the
        // event with the new day number.
        if (year != originalyear || (month != originalmonth || day != originalday))
        {
            TimedValueEventArgs e0 = new TimedValueEventArgs();
            System.DateTime datetime = new System.DateTime(year, month, day);
            e0.intValue = day;
            e0.timestampValue = datetime;
            this.selectedDay = day;
            this.currentYear = year;
            this.currentMonth = month;               
            this.OnDaySelected(e0);
        }
    }
    public System.Drawing.Size GetPreferredSize()
    {
        return this.preferredSize;
    }
    public MonthCalendar GetMonthModel()
    {
        return this.monthModel;
    }
    public bool IsHoverOnEmptyCell()
    {
        return this.isHoverOnEmptyCell;
    }
    public bool IsSelectionEnabled()
    {
        return this.isSelectionEnabled;
    }
    /// <summary>
    /// Affects only borders drawn from now on; a border already shown stays until the next click or
    /// refill.
    /// </summary>
    public void SetSelectionEnabled(bool value)
    {
        this.isSelectionEnabled = value;
    }
    /// <summary>
    /// The calendar selects one day at a time, so the count is only kept.
    /// </summary>
    public void SetMaxSelectionCount(int value)
    {
        this.maxSelectionCount = value;
    }
    public System.Drawing.Color GetCellForeColor()
    {
        return this.cellForeColor;
    }
    /// <summary>
    /// Stores the color and pushes it to every existing cell.
    /// </summary>
    public void SetCellForeColor(System.Drawing.Color value)
    {
        this.cellForeColor = value;
        this.ApplyCellForeColor();
    }
    public System.Drawing.Color GetCellBackColor()
    {
        return this.cellBackColor;
    }
    /// <summary>
    /// Stores the color and pushes it to every existing cell.
    /// </summary>
    public void SetCellBackColor(System.Drawing.Color value)
    {
        this.cellBackColor = value;
        this.ApplyCellBackColor();
    }
    public TileCollection GetDayNotes()
    {
        return this.dayNotes;
    }
    /// <summary>
    /// Replaces the note set and redraws all cell texts. FillDays clears cell texts, so the notes
    /// must be set again after the shown month changes.
    /// </summary>
    public void SetDayNotes(TileCollection value)
    {
        this.dayNotes = value;
        this.ApplyDayNotes();
    }
    /// <summary>
    /// Skipped while isLayingOut is true, which covers construction before InitializeCalendar and
    /// the body of LayoutCells. In those cases base.OnResize, and so the Resize event, does not run
    /// either.
    /// </summary>
    protected override void OnResize(System.EventArgs e)
    {
        if (this.isLayingOut == true)
        {
            return;
        }
        base.OnResize(e);
        this.LayoutCells();
    }
    /// <summary>
    /// Must run once, after InitializeComponent. It clears isLayingOut, fixes the spacing and title
    /// display, and shows the current month. CreateCells must come before LayoutCells and FillDays,
    /// because both index the cell and label arrays.
    /// </summary>
    private void InitializeCalendar()
    {
        this.isLayingOut = false;
        this.SetShowsWeekdayTitles(true);
        this.SetCellSpacing(1);
        this.TitlePanel.BackColor = this.headerBackColor;
        this.DayOfWeekPanel.BackColor = this.headerBackColor;
        this.OuterPanel.BackColor = this.borderColor;
        System.DateTime datetime = System.DateTime.Now;
        this.currentYear = datetime.Year;
        this.currentMonth = datetime.Month;
        this.RebuildMonthModel();
        this.CreateCells();
        this.LayoutCells();
        this.FillDays(true);
    }
    private void RebuildMonthModel()
    {
        this.BuildMonthModel(this.currentYear, this.currentMonth);
    }
    /// <summary>
    /// i is the year and j the month. The two values are joined with two embedded strings and
    /// parsed as a date first. If parsing fails, an ApplicationException is thrown and the previous
    /// monthModel and selection stay in place.
    /// </summary>
    private void BuildMonthModel(int i, int j)
    {
        string text;
        System.DateTime datetime;
        text = i.ToString() + EmbeddedStrings.LookupString(-896207167) + j.ToString() + EmbeddedStrings.LookupString(-896215290);
        if (!System.DateTime.TryParse(text, out datetime))
        {
            throw new System.ApplicationException(EmbeddedStrings.LookupString(-896215283));
        }
        this.monthModel = new MonthCalendar(i, j);
        // A newly built month has no clicked cell or selected day yet; -1 never matches a real
        // row, column or day.
        this.selectedRow = -1;
        this.selectedColumn = -1;
        this.selectedDay = -1;
    }
    /// <summary>
    /// Creates the seven header panels and the 42 day cells once; later month changes only refill
    /// these same cells.
    /// </summary>
    private void CreateCells()
    {
        this.weekdayLabel1 = new GradientPanel();
        this.weekdayLabel2 = new GradientPanel();
        this.weekdayLabel3 = new GradientPanel();
        this.weekdayLabel4 = new GradientPanel();
        this.weekdayLabel5 = new GradientPanel();
        this.weekdayLabel6 = new GradientPanel();
        this.weekdayLabel7 = new GradientPanel();
        this.weekdayLabel1.Font = new System.Drawing.Font(EmbeddedStrings.LookupString(-896205668), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        // Each gradient runs from a brightened tint at the top to the base color. The first column
        // uses the red tone, columns two to six use gray, and the last column uses a blue tone.
        this.weekdayLabel1.SetGradientTop(ColorPalette.Brighten(ColorPalette.RosyRed));
        this.weekdayLabel1.SetGradientBottom(ColorPalette.RosyRed);
        this.weekdayLabel1.ForeColor = ColorPalette.WhiteForeColor;
        // Labels take the title strip's full height; LayoutCells sets only their position and
        // width.
        this.weekdayLabel1.Height = this.TitlePanel.Height;
        this.weekdayLabel2.Font = new System.Drawing.Font(EmbeddedStrings.LookupString(-896205668), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        this.weekdayLabel2.SetGradientTop(ColorPalette.Brighten(ColorPalette.GrayBackground));
        this.weekdayLabel2.SetGradientBottom(ColorPalette.GrayBackground);
        this.weekdayLabel2.ForeColor = ColorPalette.WhiteAltForeColor;
        this.weekdayLabel2.Height = this.TitlePanel.Height;

        this.weekdayLabel3.Font = new System.Drawing.Font(EmbeddedStrings.LookupString(-896205668), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        this.weekdayLabel3.SetGradientTop(ColorPalette.Brighten(ColorPalette.GrayBackground));
        this.weekdayLabel3.SetGradientBottom(ColorPalette.GrayBackground);
        this.weekdayLabel3.ForeColor = ColorPalette.WhiteAltForeColor;
        this.weekdayLabel3.Height = this.TitlePanel.Height;

        this.weekdayLabel4.Font = new System.Drawing.Font(EmbeddedStrings.LookupString(-896205668), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        this.weekdayLabel4.SetGradientTop(ColorPalette.Brighten(ColorPalette.GrayBackground));
        this.weekdayLabel4.SetGradientBottom(ColorPalette.GrayBackground);
        this.weekdayLabel4.ForeColor = ColorPalette.WhiteAltForeColor;
        this.weekdayLabel4.Height = this.TitlePanel.Height;

        this.weekdayLabel5.Font = new System.Drawing.Font(EmbeddedStrings.LookupString(-896205668), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        this.weekdayLabel5.SetGradientTop(ColorPalette.Brighten(ColorPalette.GrayBackground));
        this.weekdayLabel5.SetGradientBottom(ColorPalette.GrayBackground);
        this.weekdayLabel5.ForeColor = ColorPalette.WhiteAltForeColor;
        this.weekdayLabel5.Height = this.TitlePanel.Height;

        this.weekdayLabel6.Font = new System.Drawing.Font(EmbeddedStrings.LookupString(-896205668), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        this.weekdayLabel6.SetGradientTop(ColorPalette.Brighten(ColorPalette.GrayBackground));
        this.weekdayLabel6.SetGradientBottom(ColorPalette.GrayBackground);
        this.weekdayLabel6.ForeColor = ColorPalette.WhiteAltForeColor;
        this.weekdayLabel6.Height = this.TitlePanel.Height;

        this.weekdayLabel7.Font = new System.Drawing.Font(EmbeddedStrings.LookupString(-896205668), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        this.weekdayLabel7.SetGradientTop(ColorPalette.Brighten(ColorPalette.LightBluePressed));
        this.weekdayLabel7.SetGradientBottom(ColorPalette.LightBluePressed);
        this.weekdayLabel7.ForeColor = ColorPalette.WhiteTextColor;
        this.weekdayLabel7.Height = this.TitlePanel.Height;

        this.weekdayLabels = new GradientPanel[7];
        this.weekdayLabels[0] = this.weekdayLabel1;
        this.weekdayLabels[1] = this.weekdayLabel2;
        this.weekdayLabels[2] = this.weekdayLabel3;
        this.weekdayLabels[3] = this.weekdayLabel4;
        this.weekdayLabels[4] = this.weekdayLabel5;
        this.weekdayLabels[5] = this.weekdayLabel6;
        this.weekdayLabels[6] = this.weekdayLabel7;
        this.TitlePanel.Controls.AddRange(this.weekdayLabels);

        // Must run after the labels exist, because it writes their Text.
        this.UpdateWeekdayTitles();

        // 달력 일자 영역 생성
        this.DayOfWeekPanel.Controls.Clear();
        // Six rows fit any month laid out by week; the leftover cells show days of the
        // neighbouring months.
        this.dayCells = new StatusTile[6, 7];
        for (int i = 0; i < 6; ++i)
        {
            for (int j = 0; j < 7; ++j)
            {
                this.dayCells[i, j] = new StatusTile();
                this.DayOfWeekPanel.Controls.Add(this.dayCells[i, j]);
                // Every cell gets the same handlers, and each handler uses sender to find its
                // cell.
                this.dayCells[i, j].Click += new System.EventHandler(this.DayCell_Click);
                this.dayCells[i, j].DoubleClick += new System.EventHandler(this.DayCell_DoubleClick);
                this.dayCells[i, j].MouseDown += new System.Windows.Forms.MouseEventHandler(this.DayCell_MouseDown);
                this.dayCells[i, j].MouseUp += new System.Windows.Forms.MouseEventHandler(this.DayCell_MouseUp);
                this.dayCells[i, j].MouseEnter += new System.EventHandler(this.DayCell_MouseEnter);
                this.dayCells[i, j].MouseLeave += new System.EventHandler(this.DayCell_MouseLeave);
                this.dayCells[i, j].ForeColor = this.cellForeColor;
                this.dayCells[i, j].BackColor = this.cellBackColor;
            }
        }
    }
    /// <summary>
    /// Fits the header row and the 6x7 grid into the client area minus a one-pixel frame, rounding
    /// sizes down so all cells match, and records the outer size in preferredSize. Example with a
    /// 200x150 client, a 24-pixel title and spacing 1: the height of 148 leaves 118 after the title
    /// and six gaps, giving 19-pixel rows and a 144-pixel grid. The width of 198 leaves 192 after
    /// six gaps, giving 27-pixel columns and a 195-pixel grid, so preferredSize becomes 197x146.
    /// </summary>
    private void LayoutCells()
    {
        try
        {
            // Hidden during the move so cells are not drawn half-positioned; isLayingOut keeps
            // OnResize from re-entering while sizes change.
            this.Visible = false;
            this.Refresh();
            this.isLayingOut = true;
            System.Drawing.Size clientsize = this.ClientSize;
            double h1 = clientsize.Height - 2;
            double w1 = this.ClientSize.Width - 2;
            // 먼저 전체 공간에서 달력이 남기는 여백을 뺍니다.
            double h2 = 0;
            if (this.showsWeekdayTitles == true)
            {
                h2 = this.TitlePanel.Height;
            }
            double h3 = this.cellSpacing * 6;
            double h4 = h1 - (h2 + h3);
            // Flooring keeps every row the same height; up to five leftover pixels stay unused
            // below the grid.
            double h5 = System.Math.Floor(h4 / 6);
            double h6 = (h5 * 6) + h3 + h2;             // 전체의 높이, 일별 달력의 높이
            // 그 후 폭에서 달력이 남기는 여백을 뺍니다.
            double w2 = this.cellSpacing * 6;
            double w3 = w1 - w2;
            // Columns are floored the same way; up to six leftover pixels stay at the right.
            double w4 = System.Math.Floor(w3 / 7);
            double w5 = (w4 * 7) + w2;              // 일별 달력의 폭
            // 요일을 옆으로 출력할 경우의 출력 위치와 너비를 구한다.
            double x1 = 0;
            double w0 = 0;
            // Header labels sit at the top of the title strip and step right by cell width plus
            // spacing: 0, 28, 56 and so on in the example above.
            for (int i = 0; i < 7; ++i)
            {
                this.weekdayLabels[i].Top = (int)x1;
                this.weekdayLabels[i].Left = (int)w0;
                this.weekdayLabels[i].Width = (int)w4;
                w0 = w0 + this.cellSpacing + w4;
            }
            x1 = this.cellSpacing;  // 이 경우 상단은 cellSpacing만큼 띄운다.

            // 일별 달력의 내부에 있는 일 개체들을 설정
            for (int i = 0; i < 6; ++i)
            {
                // Each row restarts at the left edge. Rows start one spacing below the top of the
                // day panel and step down by row height plus spacing: 1, 21, 41 and so on in the
                // example.
                w0 = 0;
                for (int j = 0; j < 7; ++j)
                {
                    this.dayCells[i, j].Top = (int)x1;
                    this.dayCells[i, j].Left = (int)w0;
                    this.dayCells[i, j].Height = (int)h5;
                    this.dayCells[i, j].Width = (int)w4;
                    w0 = w0 + this.cellSpacing + w4;
                }
                x1 = x1 + this.cellSpacing + h5;
            }
            // YearPanel sits one pixel inside OuterPanel, and OuterPanel is two pixels larger,
            // which leaves a one-pixel frame in the border color.
            this.YearPanel.Location = new System.Drawing.Point(1, 1);
            this.YearPanel.Height = (int)h6;
            this.YearPanel.Width = (int)w5;
            this.OuterPanel.Location = new System.Drawing.Point(0, 0);
            this.OuterPanel.Height = (int)h6 + 2;
            this.OuterPanel.Width = (int)w5 + 2;
            double u0 = w5 + 2;
            double u1 = h6 + 2;
            this.preferredSize = new System.Drawing.Size((int)u0, (int)u1);
            // Re-marks the selected day after a resize. Right after a month change selectedDay is
            // -1, so nothing is marked then.
            if (0 < this.selectedDay &&
                this.isSelectionEnabled == true)
            {
                this.FindDayCell(this.selectedDay).SetIsBordered(true);
            }
        }
        finally
        {
            // Runs even if the layout throws, so the control never stays hidden or stuck ignoring
            // resizes.
            this.isLayingOut = false;
            this.Visible = true;
            this.Refresh();
        }
    }
    private void FillDays(bool isInitial)
    {
        this.FillDays(isInitial, this.currentYear, this.currentMonth);
    }
    /// <summary>
    /// i is the year and j the month to draw. The loop walks the grid as week y+1 and weekday x+1
    /// and asks the month model for that slot, treating a null result as another month's day. Slots
    /// before the first in-month day come from the previous month's last week, and slots after the
    /// last come from the next month's weeks, counted from 1. Each cell's row, column, state and
    /// number are rewritten, and its text and border are cleared.
    /// </summary>
    private void FillDays(bool isInitial, int i, int j)
    {
        try
        {
            this.Visible = false;
            System.DateTime datetime = new System.DateTime(i, j, 1);
            System.DateTime datetime1 = datetime.AddMonths(-1);
            System.DateTime datetime2 = datetime.AddMonths(1);
            MonthCalendar mdc = new MonthCalendar(datetime1.Year, datetime1.Month);
            MonthCalendar mdc1 = new MonthCalendar(datetime2.Year, datetime2.Month);
            this.monthModel.WeekCount();
            this.monthModel.FirstWeekday();
            this.monthModel.LastWeekday();
            this.monthModel.FirstWeekdayNumber();
            this.monthModel.LastWeekdayNumber();
            // datemonthmode turns true at the first in-month cell, so any null cell after that
            // lies past the month's end. From then on, next_draw_after_month stays true for the
            // rest of the grid.
            bool datemonthmode = false;
            bool next_draw_after_month = false;
            int datemonth = 1;
            System.DateTime today = System.DateTime.Today;
            for (int y = 0; y < 6; ++y)
            {
                int x0 = y + 1;
                for (int x = 0; x < 7; ++x)
                {
                    StatusTile day = this.dayCells[y, x];
                    day.SetGap(y);
                    day.SetSpacing(x);
                    day.SetIsBordered(false);
                    day.SetText(string.Empty);
                    int x1 = x + 1;
                    CalendarDay md = this.monthModel.FindWeekDayIndex(x0, x1);
                    if (md == null)
                    {
                        day.SetState(ControlState.OtherMonth);
                        if (datemonthmode == true)
                        {
                            next_draw_after_month = true;
                        }
                        if (next_draw_after_month == true)
                        {
                            // datemonth is the week of the next month to draw. It starts at 1 and
                            // rises after each row that drew next-month days, so if the month ends
                            // midweek, the rest of that row uses week 1 and the following row uses
                            // week 2.
                            md = mdc1.FindWeekDayIndex(datemonth, x1);
                            day.SetNumber(md.DayNumber());
                        }
                        else
                        {
                            // Leading cells all come from the previous month's final week, at the
                            // same weekday.
                            md = mdc.FindWeekDayIndex(mdc.WeekCount(), x1);
                            day.SetNumber(md.DayNumber());
                        }
                    } 
                    else
                    {
                        datemonthmode = true;
                        // Weekday 1 is drawn as Sunday and weekday 7 as Saturday, matching the red
                        // first and blue last header columns.
                        if (x1.Equals(1))
                        {
                            day.SetState(ControlState.Sunday);
                        }
                        else if (x1.Equals(7))
                        {
                            day.SetState(ControlState.Saturday);
                        }
                        else
                        {
                            day.SetState(ControlState.Weekday);
                        }
                        day.SetNumber(md.DayNumber());
                        // When the shown month is the current one, today's cell overrides the
                        // weekday state. It gets a border only on the first fill, and only with
                        // selection enabled.
                        if ((i.Equals(today.Year)) &&
                            (j.Equals(today.Month)))
                        {
                            int oc =  md.DayNumber();
                            if (oc.Equals(today.Day))
                            {
                                day.SetState(ControlState.Today);
                                if ((isInitial == true) && (this.isSelectionEnabled == true))
                                {
                                    day.SetIsBordered(true);
                                }
                            }
                        }
                    }
                    // On later fills, the cell for selectedDate is bordered if the date lies in
                    // this month. Comparing md's own date keeps other-month cells with the same
                    // day number from matching.
                    if ((isInitial == false) &&
                        (i.Equals(this.selectedDate.Year) == true) &&
                        (j.Equals(this.selectedDate.Month)))
                    {
                        if (md.Date().Year.Equals(this.selectedDate.Year))
                        {
                            if (md.Date().Month.Equals(this.selectedDate.Month))
                            {
                                if (md.Date().Day.Equals(this.selectedDate.Day) &&
                                    (this.isSelectionEnabled == true))
                                {
                                    day.SetIsBordered(true);
                                }
                            }
                        }
                    }
                }
                if (next_draw_after_month == true)
                {
                    ++datemonth;
                }
            }
        }
        finally
        {
            // Shown again in finally, so a failed fill does not leave the control hidden.
            this.Visible = true;
        }
    }
    /// <summary>
    /// Writes the seven header texts for viewMode from embedded strings. A culture not listed here
    /// leaves the previous texts in place.
    /// </summary>
    private void UpdateWeekdayTitles()
    {
        switch (this.viewMode)
        {
            case CalendarCulture.English:
                {
                    this.weekdayLabel1.Text = EmbeddedStrings.LookupString(-896215078);
                    this.weekdayLabel2.Text = EmbeddedStrings.LookupString(-896215099);
                    this.weekdayLabel3.Text = EmbeddedStrings.LookupString(-896215120);
                    this.weekdayLabel4.Text = EmbeddedStrings.LookupString(-896215133);
                    this.weekdayLabel5.Text = EmbeddedStrings.LookupString(-896215122);
                    this.weekdayLabel6.Text = EmbeddedStrings.LookupString(-896215143);
                    this.weekdayLabel7.Text = EmbeddedStrings.LookupString(-896215164);
                    break;
                }
            case CalendarCulture.Korean:
                {
                    this.weekdayLabel1.Text = EmbeddedStrings.LookupString(-896215945);
                    this.weekdayLabel2.Text = EmbeddedStrings.LookupString(-896207010);
                    this.weekdayLabel3.Text = EmbeddedStrings.LookupString(-896215938);
                    this.weekdayLabel4.Text = EmbeddedStrings.LookupString(-896215963);
                    this.weekdayLabel5.Text = EmbeddedStrings.LookupString(-896215956);
                    this.weekdayLabel6.Text = EmbeddedStrings.LookupString(-896215973);
                    this.weekdayLabel7.Text = EmbeddedStrings.LookupString(-896215998);
                    break;
                }
            case CalendarCulture.Japanese:
                {
                    this.weekdayLabel1.Text = EmbeddedStrings.LookupString(-896215991);
                    this.weekdayLabel2.Text = EmbeddedStrings.LookupString(-896216012);
                    this.weekdayLabel3.Text = EmbeddedStrings.LookupString(-896216025);
                    this.weekdayLabel4.Text = EmbeddedStrings.LookupString(-896216047);
                    this.weekdayLabel5.Text = EmbeddedStrings.LookupString(-896216063);
                    this.weekdayLabel6.Text = EmbeddedStrings.LookupString(-896215822);
                    this.weekdayLabel7.Text = EmbeddedStrings.LookupString(-896215811);
                    break;
                }
            case CalendarCulture.Chinese:
                {
                    this.weekdayLabel1.Text = EmbeddedStrings.LookupString(-896215826);
                    this.weekdayLabel2.Text = EmbeddedStrings.LookupString(-896215852);
                    this.weekdayLabel3.Text = EmbeddedStrings.LookupString(-896215870);
                    this.weekdayLabel4.Text = EmbeddedStrings.LookupString(-896215864);
                    this.weekdayLabel5.Text = EmbeddedStrings.LookupString(-896215882);
                    this.weekdayLabel6.Text = EmbeddedStrings.LookupString(-896215876);
                    this.weekdayLabel7.Text = EmbeddedStrings.LookupString(-896215894);
                    break;
                }
        }
    }
    /// <summary>
    /// Returns the in-month cell that shows day num, or null when num falls outside the range the
    /// month model reports through FirstDay and LastDay. Other-month cells are skipped because
    /// their numbers repeat in-month days, such as a 30 from the previous month.
    /// </summary>
    private StatusTile FindDayCell(int num)
    {
        int start_date = this.monthModel.FirstDay();
        int last_date = this.monthModel.LastDay();

        if ((num < start_date) ||
            (last_date < num))
        {
            return null;
        }
        for (int y = 0; y < 6; ++y)
        {
            for (int x = 0; x < 7; ++x)
            {
                StatusTile day = this.dayCells[y, x];
                if (day.GetState() != ControlState.OtherMonth)
                {
                    if (day.GetNumber().Equals(num) == true)
                    {
                        return day;
                    }
                }
            }
        }
        return null;
    }
    /// <summary>
    /// Copies the control's menu to each cell, so right-clicking a cell offers the same menu as the
    /// rest of the control.
    /// </summary>
    private void ApplyContextMenu()
    {
        for (int y = 0; y < 6; ++y)
        {
            for (int x = 0; x < 7; ++x)
            {
                this.dayCells[y, x].ContextMenuStrip = this.ContextMenuStrip;
            }
        }
    }
    /// <summary>
    /// Returns early when the grid has not been built, and skips missing cells.
    /// </summary>
    private void ApplyCellForeColor()
    {
        if (this.dayCells == null)
        {
            return;
        }
        for (int y = 0; y < 6; ++y)
        {
            for (int x = 0; x < 7; ++x)
            {
                if (this.dayCells[y, x] != null)
                {
                    this.dayCells[y, x].ForeColor = this.cellForeColor;
                }
            }
        }
    }
    private void ApplyCellBackColor()
    {
        if (this.dayCells == null)
        {
            return;
        }
        for (int y = 0; y < 6; ++y)
        {
            for (int x = 0; x < 7; ++x)
            {
                if (this.dayCells[y, x] != null)
                {
                    this.dayCells[y, x].BackColor = this.cellBackColor;
                }
            }
        }
    }
    /// <summary>
    /// Clears every cell's text, then writes each note onto the in-month cell whose number equals
    /// the note's GetIndex value. Other-month cells are skipped, so a note for day 1 does not also
    /// land on the next month's 1. If two notes share a day, the later one wins. A null note set
    /// returns before clearing, which leaves the old texts in place.
    /// </summary>
    private void ApplyDayNotes()
    {
        if (this.dayCells == null)
        {
            return;
        }
        if (this.dayNotes == null)
        {
            return;
        }
        for (int y = 0; y < 6; ++y)
        {
            for (int x = 0; x < 7; ++x)
            {
                if (this.dayCells[y, x] != null)
                {
                    this.dayCells[y, x].SetText(string.Empty);
                }
            }
        }
        if (this.dayNotes.Count == 0)
        {
            return;
        }
        for (int i = 0; i < this.dayNotes.Count; ++i)
        {
            int noteDay = this.dayNotes.GetItem(i).GetIndex();
            string noteText = this.dayNotes.GetItem(i).GetName();
            for (int y = 0; y < 6; ++y)
            {
                for (int x = 0; x < 7; ++x)
                {
                    if (this.dayCells[y, x] != null)
                    {
                        if (this.dayCells[y, x].GetState() != ControlState.OtherMonth)
                        {
                            int number = this.dayCells[y, x].GetNumber();
                            if (noteDay == number)
                            {
                                this.dayCells[y, x].SetText(noteText);
                            }
                        }
                    }
                }
            }
        }
    }
}
