/*
 * A Windows Forms user control that shows one month as a grid of six rows by seven columns of day
 * cells under a seven-cell weekday header, and fills cells outside the month with days from the
 * neighbouring months. The constructor builds the panels, creates a month model for the current
 * month, sizes the cells to the client area and then fills them. Changing the year, month or date
 * rebuilds the month model, which clears the selection, before the grid is filled again. Clicking
 * an active cell stores the new date and raises the date-selected callback. Per-day entries reach
 * a cell through a lookup from day number to the active cell that shows it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Drawing.Design;

internal sealed class CalendarView : UserControl
{		
	private System.ComponentModel.IContainer components;

	#region Designer Code

	protected override void Dispose( bool disposing )
	{
		if( disposing && components != null )
		{
			components.Dispose();
		}
		base.Dispose( disposing );
	}
	#region Private Controls
    private Panel panelLayoutMain;
    private Panel panelCalendar;
    private Panel panelWeekdays;
    private Panel panelDays;
    #endregion


    #region InitializeComponent Method
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent() 
	{
		this.panelLayoutMain = new System.Windows.Forms.Panel();
		this.panelDays = new System.Windows.Forms.Panel();
		this.panelWeekdays = new System.Windows.Forms.Panel();
		this.panelCalendar = new System.Windows.Forms.Panel();
		this.panelLayoutMain.SuspendLayout();
		this.panelCalendar.SuspendLayout();
		this.SuspendLayout();

		// 
		// panelLayoutMain
		// 
		this.panelLayoutMain.Controls.Add(this.panelDays);
		this.panelLayoutMain.Controls.Add(this.panelWeekdays);
		this.panelLayoutMain.Location = new System.Drawing.Point(3,3);
		this.panelLayoutMain.Name = "panelLayoutMain";
		this.panelLayoutMain.Size = new System.Drawing.Size(89,80);
		this.panelLayoutMain.TabIndex = 3;

		// 
		// panelDays
		// 
		this.panelDays.Dock = System.Windows.Forms.DockStyle.Fill;
		this.panelDays.Location = new System.Drawing.Point(0,24);
		this.panelDays.Name = "panelDays";
		this.panelDays.Size = new System.Drawing.Size(89,56);
		this.panelDays.TabIndex = 5;

		// 
		// panelWeekdays
		// 
		this.panelWeekdays.Dock = System.Windows.Forms.DockStyle.Top;
		this.panelWeekdays.Location = new System.Drawing.Point(0,0);
		this.panelWeekdays.Name = "panelWeekdays";
		this.panelWeekdays.Size = new System.Drawing.Size(89,24);
		this.panelWeekdays.TabIndex = 3;

		// 
		// panelCalendar
		// 
		this.panelCalendar.Controls.Add(this.panelLayoutMain);
		this.panelCalendar.Location = new System.Drawing.Point(3,3);
		this.panelCalendar.Name = "panelCalendar";
		this.panelCalendar.Size = new System.Drawing.Size(124,132);
		this.panelCalendar.TabIndex = 4;

		// 
		// MonthCalendar
		//
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F,12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.panelCalendar);
		this.Name = "MonthCalendar";
		this.panelLayoutMain.ResumeLayout(false);
		this.panelCalendar.ResumeLayout(false);
		this.ResumeLayout(false);

	}
	#endregion
	#endregion
	
	#region Private Members
	/// <summary>
	/// The seven header panels in column order. Index 0 always shows the Sunday label, so it lines
	/// up with grid column 0.
	/// </summary>
	private GradientPanel[] arrWeek;
	
	//header day controls
	private GradientPanel dateFirst;
	private GradientPanel dateSecond;
	private GradientPanel dateThird;
	private GradientPanel dateFourth;
	private GradientPanel dateFifth;
	private GradientPanel dateSixth;
	private GradientPanel dateSeventh;

    //month and day controls and properties
	private ItemListPanel2[,] arrCal;
	/// <summary>
	/// Starts true so that resizes raised while the designer code runs, before the cell arrays
	/// exist, are ignored by OnResize. InitializeCalendarAndHeader clears it.
	/// </summary>
	private bool flagLoaded = true;
	private bool flagShowWeekDays;
	private CalendarCulture flagWhichLanguage;
	private int cellSpacing;
	private int currentMonthIndex;
	private int currentYearIndex;
	private Color daysBackColor;
	private Color titleBackColor;
	/// <summary>
	/// Row and column of the last clicked cell, or -1 after the month model is rebuilt. _Day_Click
	/// uses them to ignore a repeated click on the same cell.
	/// </summary>
	private int selectedLevel;
	private int selectedOffset;
	/// <summary>
	/// Day number of the selected date, or -1 from the month rebuild until a cell is clicked or
	/// SetDate runs.
	/// </summary>
	private int dayIntToday;
	/// <summary>
	/// The selected date. It starts as today and is replaced by SetDate and by clicks on active
	/// cells.
	/// </summary>
	private DateTime flagDateToday;
	/// <summary>
	/// Pixel size of the grid plus its border, taken from the last layout pass.
	/// </summary>
	private  System.Drawing.Size tipSize;
	private MonthCalendar monthModel;
	/// <summary>
	/// Rewritten on every cell MouseEnter: true when the pointer entered an inactive cell from a
	/// neighbouring month.
	/// </summary>
	private bool flagIssetEnterCursor;
	/// <summary>
	/// When true, a clicked cell gets padding as its selection mark, and layout marks the selected
	/// day again.
	/// </summary>
	private bool showToday;
	private ImageList imageList;
	private bool autoSetImageOnDayRange;
	#endregion

	#region Constructor
	/// <summary>
	/// The order matters. The panels must exist before InitializeCalendarAndHeader uses them, and
	/// the colour fields must be set first because that method copies them onto the panels.
	/// </summary>
	public CalendarView()
	{
		InitializeComponent();

		flagDateToday = System.DateTime.Today;

		// set calendar properties
		flagWhichLanguage = CalendarCulture.English;
		flagIssetEnterCursor = true;
		showToday = false;
		autoSetImageOnDayRange = true;
		daysBackColor = Color.FromArgb(127,157,185);
		titleBackColor = Color.Silver;
		this.InitializeCalendarAndHeader();
		// Each cell keeps its own context menu, so this subscription copies the control's menu to
		// every cell whenever it changes.
		this.ContextMenuStripChanged += new System.EventHandler(this._Control_ContextMenuChanged);
	}
	#endregion

	#region Public Events
	// notification when a day is selected
	private RequestEventHandler dateSelectedDelegate;
	/// <summary>
	/// A lock-free add. The loop reads the current delegate, builds the combined one and stores it
	/// only if the field still holds what was read. If another thread changed the field in between,
	/// the loop retries with the newer value, so no handler is lost.
	/// </summary>
	public void AddDateSelected(RequestEventHandler handler)
	{
		RequestEventHandler dlg = dateSelectedDelegate;
		RequestEventHandler priorDlg;
		do 
		{
			priorDlg = dlg;
			RequestEventHandler temp = (RequestEventHandler)System.Delegate.Combine(priorDlg, handler);
			dlg = System.Threading.Interlocked.CompareExchange<RequestEventHandler>(ref dateSelectedDelegate, temp, priorDlg);
		} while (dlg != priorDlg);
	}
	/// <summary>
	/// The same compare-exchange loop as the add, but it uses Delegate.Remove. Removing a handler
	/// that was never added leaves the list as it was.
	/// </summary>
	public void RemoveDateSelected(RequestEventHandler handler)
	{			
		RequestEventHandler dlg = dateSelectedDelegate;
		RequestEventHandler priorDlg;
		do 
		{
			priorDlg = dlg;
			RequestEventHandler temp = (RequestEventHandler)System.Delegate.Remove(priorDlg, handler);
			dlg = System.Threading.Interlocked.CompareExchange<RequestEventHandler>(ref dateSelectedDelegate, temp, priorDlg);
		} while (dlg != priorDlg);
	}
	/// <summary>
	/// Invokes the handlers with this control as the sender. It does nothing when none are
	/// registered.
	/// </summary>
	protected void RaiseDateSelected(TimedValueEventArgs e)
	{
		if (dateSelectedDelegate == null) return;			
		dateSelectedDelegate( this, e );
	}

	private OptionEventHandler navigatedDelegate;
	/// <summary>
	/// The same lock-free compare-exchange add as AddDateSelected.
	/// </summary>
	public void AddNavigated(OptionEventHandler handler)
	{
		OptionEventHandler dlg = navigatedDelegate;
		OptionEventHandler priorDlg;
		do 
		{
			priorDlg = dlg;
			OptionEventHandler temp = (OptionEventHandler)System.Delegate.Combine(priorDlg, handler);
			dlg = System.Threading.Interlocked.CompareExchange<OptionEventHandler>(ref navigatedDelegate, temp, priorDlg);
		} while (dlg != priorDlg);
	}
	public void RemoveNavigated(OptionEventHandler handler)
	{			
		OptionEventHandler dlg =  navigatedDelegate;
		OptionEventHandler priorDlg;
		do 
		{
			priorDlg = dlg;
			OptionEventHandler temp = (OptionEventHandler)System.Delegate.Remove(priorDlg, handler);
			dlg = System.Threading.Interlocked.CompareExchange<OptionEventHandler>(ref navigatedDelegate, temp, priorDlg);
		} while (dlg != priorDlg);
	}
	/// <summary>
	/// Passes the caller's source through as the sender, rather than this control.
	/// </summary>
	private void OnNavigated(object source, RecordEventArgs e)
	{
		if (navigatedDelegate == null) return;			
		navigatedDelegate(source, e);
	}

	private ProgressEventHandler valueChangedDelegate;
	/// <summary>
	/// The same lock-free compare-exchange add as AddDateSelected.
	/// </summary>
	public void AddValueChanged(ProgressEventHandler handler)
	{
		ProgressEventHandler dlg = valueChangedDelegate;
		ProgressEventHandler priorDlg;
		do 
		{
			priorDlg = dlg;
			ProgressEventHandler temp = (ProgressEventHandler)System.Delegate.Combine(priorDlg, handler);
			dlg = System.Threading.Interlocked.CompareExchange<ProgressEventHandler>(ref valueChangedDelegate, temp, priorDlg);
		} while (dlg != priorDlg);
	}
	public void RemoveValueChanged(ProgressEventHandler handler)
	{			
		ProgressEventHandler dlg =  valueChangedDelegate;
		ProgressEventHandler priorDlg;
		do 
		{
			priorDlg = dlg;
			ProgressEventHandler temp = (ProgressEventHandler)System.Delegate.Remove(priorDlg, handler);
			dlg = System.Threading.Interlocked.CompareExchange<ProgressEventHandler>(ref valueChangedDelegate, temp, priorDlg);
		} while (dlg != priorDlg);
	}
	private void OnValueChanged(object source, ItemKeyEventArgs e)
	{
		if (valueChangedDelegate == null) return;			
		valueChangedDelegate(source, e);
	}
	#endregion
	
	#region Public Properties
	
	// whether the weekday header row is counted in the layout
	private bool ShowWeekDays
	{
		// Only read by LayoutCalendarAndHeader, where it decides whether the header height is
		// taken out of the space left for the day rows.
		get { return flagShowWeekDays; }
		set { flagShowWeekDays = value; }
	}
	// set which language to use for weekday names
	public CalendarCulture GetCulture()
	{
		return flagWhichLanguage;
	}
	/// <summary>
	/// Relabels the header cells at once. No layout or repopulation is needed because only the text
	/// changes.
	/// </summary>
	public void SetCulture(CalendarCulture value)
	{ 
		flagWhichLanguage = value;
		this.SetWeekDays();
	}

	private int CellSpacing
	{
		get { return cellSpacing; }
		set { cellSpacing = value; }
	}

	// calendar properties
	public Color GetHeaderColor()
	{
		return titleBackColor;
	}
	/// <summary>
	/// Also colours panelDays, which shows through the CellSpacing gaps between the day cells.
	/// </summary>
	public void SetHeaderColor(Color value)
	{ 
		titleBackColor = value;
		panelWeekdays.BackColor = titleBackColor; 
		panelDays.BackColor = titleBackColor; 
	}
	public Color GetBodyColor()
	{
		return daysBackColor;
	}
	/// <summary>
	/// Applies only to panelLayoutMain. At construction the same colour went to panelCalendar
	/// instead.
	/// </summary>
	public void SetBodyColor(Color value)
	{ 
		daysBackColor = value;
		panelLayoutMain.BackColor = daysBackColor; 
	}
	public BorderStyle GetBorderStyle()
	{
		return BorderStyle;
	}
	public System.Drawing.Color GetBackgroundColor()
	{
		return base.BackColor;
	}
	public System.Drawing.Color GetForeColor()
	{
		return base.ForeColor;
	}
	public bool IsEnabled()
	{
		return this.Enabled;
	}
	public int GetYear()
	{
		return currentYearIndex;
	}
	/// <summary>
	/// The field is written first because the parameterless InitHeaderTitleMonthAndYear reads it.
	/// That call validates the value, rebuilds the month model and clears the selection, and then
	/// the grid is filled with selected-date marking turned on.
	/// </summary>
	public void SetYear(int value)
	{ 
		currentYearIndex = value;
		InitHeaderTitleMonthAndYear();
		PopulateCalendarAndHeader(false);
	} 
	public int GetMonth()
	{
		return currentMonthIndex;
	}
	/// <summary>
	/// Same sequence as SetYear, for the month.
	/// </summary>
	public void SetMonth(int value)
	{ 
		currentMonthIndex = value;
		InitHeaderTitleMonthAndYear();
		PopulateCalendarAndHeader(false);
	} 
	/// <summary>
	/// Returns -1 after any year or month change until a day is selected again.
	/// </summary>
	public int GetDay()
	{
		return dayIntToday;
	}

	public DateTime GetDate()
	{
		return flagDateToday;
	}
	/// <summary>
	/// The old values are copied before InitHeaderTitleMonthAndYear resets dayIntToday to -1. The
	/// event fires when year, month or day differs from them. Example: day 12 is selected and
	/// SetDate gives day 12 of the same month, so the event does not fire; giving day 14 fires it.
	/// If no day was selected, the old day is -1, so even the shown date fires it.
	/// </summary>
	public void SetDate(DateTime value)
	{ 
		flagDateToday = value; 
		int intCurrYear = flagDateToday.Year; 
		int intCurrMonth = flagDateToday.Month; 
		int intCurrDay = flagDateToday.Day; 
		int intOldYear = currentYearIndex;
		int intOldMonth = currentMonthIndex;
		int intOldDay = dayIntToday;

		InitHeaderTitleMonthAndYear(intCurrYear, intCurrMonth);

		// highlight new day
		PopulateCalendarAndHeader(false, intCurrYear, intCurrMonth); 

		// fire event
		dayIntToday = intCurrDay;
		// The year and month fields change only inside this branch. When nothing differs, they
		// already hold the new year and month.
		if (intCurrYear != intOldYear || intCurrMonth != intOldMonth || intCurrDay != intOldDay)
		{
			TimedValueEventArgs e = new TimedValueEventArgs();
			DateTime dt = new System.DateTime(intCurrYear, intCurrMonth, intCurrDay);
			e.intValue = intCurrDay;
			e.timestampValue = dt;
			currentYearIndex = intCurrYear;
			currentMonthIndex = intCurrMonth;	
			RaiseDateSelected(e);
		}
	}

	/// <summary>
	/// Width and height of the day grid plus 2 pixels of border, as computed by the last layout
	/// pass.
	/// </summary>
	public System.Drawing.Size GetPreferredSize() { return tipSize; }
	public MonthCalendar GetMonthModel() { return monthModel; }

	/// <summary>
	/// Reports the value last set by the cell MouseEnter handler, not a setting.
	/// </summary>
	public bool IsHoverEnabled()
	{
		return flagIssetEnterCursor;
	}

	public bool IsSelectionAllowed()
	{
		return showToday;
	}
	/// <summary>
	/// Only stores the flag. It takes effect on the next click or layout pass.
	/// </summary>
	public void SetSelectionAllowed(bool value)
	{ 
		showToday = value;
	}
	public ImageList GetImageList()
	{
		return imageList;
	}
	/// <summary>
	/// Pushes the list to all 42 cells. Each cell holds its own reference, so later changes to the
	/// field alone would not reach them.
	/// </summary>
	public void SetImageList(ImageList value)
	{
		imageList = value;
		SetImageList();
	}

	public bool IsHighlightEnabled()
	{
		return autoSetImageOnDayRange;
	}
	/// <summary>
	/// Forwards the flag to every cell through IsRedrawEnabled.
	/// </summary>
	public void SetHighlightEnabled(bool value)
	{
		autoSetImageOnDayRange = value;
		SetAutoSetImageOnDayRange(value);
	}

	#endregion
	
	#region Calendar Sizing
	protected override void OnResize(EventArgs e)
	{
		// flagLoaded is true until the calendar is built and while LayoutCalendarAndHeader runs, so
		// resizes caused by its own size changes return here instead of starting a nested layout.
		// The early return also skips base.OnResize, so Resize handlers are not raised then.
		if (flagLoaded)  return; base.OnResize (e); LayoutCalendarAndHeader(); 
	}	
	#endregion
	
	#region Private Initialization

	/// <summary>
	/// Clearing flagLoaded lets later resizes run the layout. The month model must exist before the
	/// grid is built and laid out. Filling with the layout flag set pads today's cell but skips
	/// selected-date marking.
	/// </summary>
	private void InitializeCalendarAndHeader()
	{
		flagLoaded = false;

		// defaults
		ShowWeekDays = true;
		CellSpacing = 1;
		panelWeekdays.BackColor = titleBackColor;
		panelDays.BackColor = titleBackColor;
		panelCalendar.BackColor = daysBackColor;

		// init current day and month
		DateTime dt = System.DateTime.Now;
		currentYearIndex = dt.Year;
		currentMonthIndex = dt.Month;
		this.InitHeaderTitleMonthAndYear();
		this.CreateWeekDays();
		this.LayoutCalendarAndHeader();

		// update calendar
		PopulateCalendarAndHeader(true);
	}

	private void InitHeaderTitleMonthAndYear()
	{
		InitHeaderTitleMonthAndYear(currentYearIndex, currentMonthIndex);
	}

	// Initialize default year and month
	private void InitHeaderTitleMonthAndYear(int year, int month) 
	{
		// check that year and month form a valid date
		string str = year.ToString() + "/" + month + "/" + "25 13:00:00";
		// Day 25 exists in every month, so the parse succeeds only when the year and month can
		// form a date under the current culture's parsing rules.
		DateTime dtTest;
		bool flagIsDate = DateTime.TryParse(str, out dtTest);
		// Thrown before the model and the state fields change, so on failure the previous month
		// model stays in place.
		if (flagIsDate == false) throw new System.ApplicationException("Invalid Date Specified:");

		monthModel = new MonthCalendar(year, month);

		// reset state vars
		selectedLevel = -1;
		selectedOffset = -1;
		dayIntToday = -1;
	}

	/// <summary>
	/// Builds both arrays. Only the first and last header cells get their own gradient colours; the
	/// five middle cells share gray. Each header cell takes panelWeekdays' current height.
	/// </summary>
	private void CreateWeekDays()
	{
		// build header
		dateFirst = new GradientPanel();
		dateSecond = new GradientPanel();
		dateThird = new GradientPanel();
		dateFourth = new GradientPanel();
		dateFifth = new GradientPanel();
		dateSixth = new GradientPanel();
		dateSeventh = new GradientPanel();

		dateFirst.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
		dateFirst.SetGradientTop(ColorPalette.Brighten(ColorPalette.RosyRed));
		dateFirst.SetGradientBottom(ColorPalette.RosyRed);
		dateFirst.ForeColor = ColorPalette.WhiteForeColor;
		dateFirst.Height = panelWeekdays.Height; 

		dateSecond.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
		dateSecond.SetGradientTop(ColorPalette.Brighten(ColorPalette.GrayBackground));
		dateSecond.SetGradientBottom(ColorPalette.GrayBackground);
		dateSecond.ForeColor = ColorPalette.WhiteAltForeColor;
		dateSecond.Height = panelWeekdays.Height; 

		dateThird.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
		dateThird.SetGradientTop(ColorPalette.Brighten(ColorPalette.GrayBackground));
		dateThird.SetGradientBottom(ColorPalette.GrayBackground);
		dateThird.ForeColor = ColorPalette.WhiteAltForeColor;
		dateThird.Height = panelWeekdays.Height; 

		dateFourth.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
		dateFourth.SetGradientTop(ColorPalette.Brighten(ColorPalette.GrayBackground));
		dateFourth.SetGradientBottom(ColorPalette.GrayBackground);
		dateFourth.ForeColor = ColorPalette.WhiteAltForeColor;
		dateFourth.Height = panelWeekdays.Height; 

		dateFifth.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
		dateFifth.SetGradientTop(ColorPalette.Brighten(ColorPalette.GrayBackground));
		dateFifth.SetGradientBottom(ColorPalette.GrayBackground);
		dateFifth.ForeColor = ColorPalette.WhiteAltForeColor;
		dateFifth.Height = panelWeekdays.Height; 

		dateSixth.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
		dateSixth.SetGradientTop(ColorPalette.Brighten(ColorPalette.GrayBackground));
		dateSixth.SetGradientBottom(ColorPalette.GrayBackground);
		dateSixth.ForeColor = ColorPalette.WhiteAltForeColor;
		dateSixth.Height = panelWeekdays.Height; 

		dateSeventh.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
		dateSeventh.SetGradientTop(ColorPalette.Brighten(ColorPalette.LightBluePressed));
		dateSeventh.SetGradientBottom(ColorPalette.LightBluePressed);
		dateSeventh.ForeColor = ColorPalette.WhiteTextColor;
		dateSeventh.Height = panelWeekdays.Height; 

		this.arrWeek = new GradientPanel[7];
		arrWeek[0] = dateFirst;
		arrWeek[1] = dateSecond;
		arrWeek[2] = dateThird;
		arrWeek[3] = dateFourth;
		arrWeek[4] = dateFifth;
		arrWeek[5] = dateSixth;
		arrWeek[6] = dateSeventh;
		panelWeekdays.Controls.AddRange(arrWeek);

		// build array of calendar dates and add events
		this.SetWeekDays();
		this.panelDays.Controls.Clear();
		// Indexed [row, column]. Row i stands for week i+1 of the month model, and column j for
		// weekday j+1, matching header column j. Each cell forwards its mouse events to the
		// handlers below.
		this.arrCal = new ItemListPanel2[6,7];			
		for (int i = 0; i < 6 ; i++) 
		{
			for(int j = 0; j < 7; j++)
			{
				arrCal[i, j] = new ItemListPanel2();		
				this.panelDays.Controls.Add(arrCal [i,j]); 
				arrCal[i, j].Click += new EventHandler(this._Day_Click);
				arrCal[i, j].DoubleClick += new EventHandler(this._Day_DoubleClick);
				arrCal[i, j].MouseDown += new MouseEventHandler(this._Day_MouseDown);
				arrCal[i, j].MouseUp += new MouseEventHandler(this._Day_MouseUp);
				arrCal[i, j].MouseEnter += new EventHandler(this._Day_MouseEnter);
				arrCal[i, j].MouseLeave += new EventHandler(this._Day_MouseLeave);
			}
		}

	}

	#endregion

	#region Layout & Sizing
	// sets layout on control size change
	private void LayoutCalendarAndHeader()
	{
		// The control is hidden while children move. flagLoaded is set so that size changes made
		// here do not re-enter through OnResize. The finally block restores both the flag and
		// visibility even if an exception is thrown.
		try 
		{
			this.Visible = false;
			this.Refresh();
			flagLoaded = true;

			// get app total space
			int ctrlLayoutMainHeight = this.ClientSize.Height - 2;
			int ctrlLayoutMainWidth = this.ClientSize.Width - 2;

			// compute header height
			int headerHeight = 0;
			if (flagShowWeekDays == true)
			{
				headerHeight = panelWeekdays.Height + 0;
			}

			// compute calendar height
			int dateHeight = CellSpacing * 6;
			// Worked example with CellSpacing 1 and a 134-pixel client height: 132 minus a
			// 24-pixel header and 6 gaps leaves 102, so each row is 17 pixels high. Any remainder
			// from the floor is left as unused space at the bottom.
			int calHeight = ctrlLayoutMainHeight - (headerHeight + dateHeight);
			int intCalDayHeight = (int) System.Math.Floor( (double) calHeight / 6);
			int intMainCalHeight = intCalDayHeight * 6 + dateHeight + headerHeight;

			// compute weeks
			int weekWidth = CellSpacing * 6;
			// Worked example with a 128-pixel client width: 126 minus 6 gaps leaves 120, so
			// columns are floor(120/7) = 17 pixels wide and the grid is 17*7+6 = 125 pixels.
			int weekWidthAvaiable = ctrlLayoutMainWidth - weekWidth;
			int intWeekLabelWidth = (int) System.Math.Floor( (double) weekWidthAvaiable / 7);
			int intMainCalWidth = intWeekLabelWidth * 7 + weekWidth;

			// default locations
			int top = 0;
			int left = 0;

			// loop and layout header controls
			for (int i = 0; i < 7 ;i++) 
			{
				arrWeek[i].Top = top;
				arrWeek[i].Left = left;
				arrWeek[i].Width = intWeekLabelWidth;

				// set location
				left = left + CellSpacing + intWeekLabelWidth;
			}

			// loop and layout calendar
			top = CellSpacing;
			// Rows start one CellSpacing below panelDays' top. Row i's top is CellSpacing +
			// i*(CellSpacing+rowHeight), so with the numbers above the rows start at 1, 19, 37 and
			// so on.
			for (int i = 0; i < 6 ;i++) 
			{
				left = 0;
				for(int j = 0; j < 7; j++)
				{
					arrCal[i, j].Top = top;
					arrCal[i, j].Left = left;
					arrCal[i, j].Height = intCalDayHeight;
					arrCal[i, j].Width = intWeekLabelWidth;	

					// set location
					left = left + CellSpacing + intWeekLabelWidth;
				}

				// set location
				top = top + CellSpacing + intCalDayHeight;
			}

			// add main layout panel to surface
			panelLayoutMain.Location = new System.Drawing.Point(1, 1);
			panelLayoutMain.Height = intMainCalHeight;
			panelLayoutMain.Width = intMainCalWidth;

			// add calendar panel to surface
			panelCalendar.Location = new System.Drawing.Point(0, 0);
			panelCalendar.Height = intMainCalHeight + 2;
			panelCalendar.Width = intMainCalWidth + 2;

			int intSize = intMainCalWidth + 2;
			int intSize2 = intMainCalHeight + 2;

			// This is the value GetPreferredSize returns.
			tipSize = new System.Drawing.Size(intSize, intSize2);

			// Only when a day is selected (dayIntToday is -1 after a month change) and selection
			// marking is allowed.
			if (dayIntToday > 0 && showToday == true)
			{
				ItemListPanel2 dday = GetCalendarCell(dayIntToday);
				dday.UsesPadding(true);
			}

		}
		finally 
		{
			flagLoaded = false;
			this.Visible = true; 
			this.Refresh();
		}
	}
	#endregion

	#region SetHeadersMethod
	// set week headers
	private void SetWeekDays()
	{
		// Column 0 is Sunday in every culture. Any culture value not listed leaves the labels
		// unchanged.
		switch (flagWhichLanguage) 
		{
			case CalendarCulture.Australian:
				dateFirst.Text = AustralianWeekdays.Sunday;
				dateSecond.Text = AustralianWeekdays.Monday;
				dateThird.Text = AustralianWeekdays.Tuesday;
				dateFourth.Text = AustralianWeekdays.Wednesday;
				dateFifth.Text = AustralianWeekdays.Thursday;
				dateSixth.Text = AustralianWeekdays.Friday;
				dateSeventh.Text = AustralianWeekdays.Saturday;
			break;
			case CalendarCulture.English:
				dateFirst.Text = "Sun";
				dateSecond.Text = EnglishWeekdays.Monday;
				dateThird.Text = EnglishWeekdays.Tuesday;
				dateFourth.Text = EnglishWeekdays.Wednesday;
				dateFifth.Text = EnglishWeekdays.Thursday;
				dateSixth.Text = EnglishWeekdays.Friday;
				dateSeventh.Text = EnglishWeekdays.Saturday;
			break;
				
			case CalendarCulture.French:
				dateFirst.Text = FrenchWeekdays.Sunday;
				dateSecond.Text = FrenchWeekdays.Monday;
				dateThird.Text = FrenchWeekdays.Tuesday;
				dateFourth.Text = FrenchWeekdays.Wednesday;
				dateFifth.Text = FrenchWeekdays.Thursday;
				dateSixth.Text = FrenchWeekdays.Friday;
				dateSeventh.Text = FrenchWeekdays.Saturday;
			break;
				
			case CalendarCulture.German:
				dateFirst.Text = GermanWeekdays.Sonntag;
				dateSecond.Text = GermanWeekdays.Montag;
				dateThird.Text = GermanWeekdays.Dienstag;
				dateFourth.Text = GermanWeekdays.Mittwoch;
				dateFifth.Text = GermanWeekdays.Donnerstag;
				dateSixth.Text = GermanWeekdays.Freitag;
				dateSeventh.Text = GermanWeekdays.Samstag;
			break;
		}
	}
	#endregion

	#region Update Methods
	/// <summary>
	/// Fills the month currently held in the year and month fields.
	/// </summary>
	private void PopulateCalendarAndHeader(bool flagIsLayoutMethod)
	{
		PopulateCalendarAndHeader(flagIsLayoutMethod, currentYearIndex, currentMonthIndex);
	}

	/// <summary>
	/// Each cell asks the month model for week i+1 and weekday j+1. A null result means the day is
	/// outside the month. Until the first real day is seen, such cells take the same weekday from
	/// the last week of the previous month. After a real day, they switch for good to the next
	/// month, starting with its week 1 (nextMonthDay). The counter goes up after each row that used
	/// next-month days.
	/// </summary>
	private void PopulateCalendarAndHeader(bool flagIsLayoutMethod, int yearIntToPut, int monthIntToPut)
	{
		try 
		{
			this.Visible = false;

			// get previous and next days
			System.DateTime dtCurrDayMonth = new System.DateTime(yearIntToPut, monthIntToPut, 1);
			System.DateTime dtPrevMonth = dtCurrDayMonth.AddMonths (-1); 
			System.DateTime dtNextMonth = dtCurrDayMonth.AddMonths (1);
			MonthCalendar mctPrev = new MonthCalendar (dtPrevMonth.Year, dtPrevMonth.Month);
			MonthCalendar mctNext = new MonthCalendar (dtNextMonth.Year, dtNextMonth.Month); 

			// default updated vars
			bool blnContinueNextMonthDateDisplay = false;		
			bool blnUsePrevNextMonthDates = false;
			int nextMonthDay = 1;
			DateTime currentDateDay = DateTime.Today;
	
			// populate dates		
			for (int i = 0; i < 6 ; i++) 
			{
				int intWeek = (i + 1);
				for(int j = 0; j < 7; j++)
				{
					// get calendar cell
					ItemListPanel2 cal = arrCal[i, j];

					// set cell id
					cal.Level(i);
					cal.Offset(j);

					// Every cell loses its mark first, so only today and the selected date are
					// marked again below.
					cal.UsesPadding(false);

					// init section
					int intDayOfWeek = (j + 1);
					CalendarDay dtMonthYearDay = monthModel.FindWeekDayIndex(intWeek, intDayOfWeek);

					// no date so populate prev or next month
					if (dtMonthYearDay == null) 
					{
						// Neighbour-month cells become InActive. Clicks and day lookups skip them.
						cal.DisplayState(ControlState.InActive);
						if (blnContinueNextMonthDateDisplay == true)
						{
							blnUsePrevNextMonthDates = true;
						}
						if (blnUsePrevNextMonthDates == true)
						{
							dtMonthYearDay = mctNext.FindWeekDayIndex (nextMonthDay, intDayOfWeek);
							cal.ItemCount(dtMonthYearDay.DayNumber());
						} 
						else
						{
							dtMonthYearDay = mctPrev.FindWeekDayIndex (mctPrev.WeekCount(), intDayOfWeek);
							cal.ItemCount(dtMonthYearDay.DayNumber());
						}
					}
					else 
					{
						// fired when first row hits and no more prev dates
						blnContinueNextMonthDateDisplay = true;

						// Column 0 gets WeekStart and column 6 gets WeekEnd. Today's cell is
						// overridden to TodayDate just below.
						if (intDayOfWeek.Equals (1)) cal.DisplayState(ControlState.WeekStart);
						else if (intDayOfWeek.Equals (7)) cal.DisplayState(ControlState.WeekEnd);
						else cal.DisplayState(ControlState.Regular);

						// set day number
						cal.ItemCount(dtMonthYearDay.DayNumber());

						// Compared with the system date, not with the selected date. Today's cell
						// is padded only during the layout-time fill.
						if (yearIntToPut.Equals (currentDateDay.Year) && monthIntToPut.Equals (currentDateDay.Month))
						{
							int intRealCurrentDay = dtMonthYearDay.DayNumber();
							if (intRealCurrentDay.Equals (currentDateDay.Day))
							{
								cal.DisplayState(ControlState.TodayDate);
								if (flagIsLayoutMethod == true)
								{
									cal.UsesPadding(true);
								}
							}
						}
					}

					// mark the selected date
					if (flagIsLayoutMethod == false && yearIntToPut.Equals (flagDateToday.Year) && monthIntToPut.Equals (flagDateToday.Month))
					{
						// Compares the cell's full date, so a neighbour-month cell that shows the
						// same day number never takes the selection mark.
						if (dtMonthYearDay.Date().Year.Equals (flagDateToday.Year))
						{
							if (dtMonthYearDay.Date().Month.Equals (flagDateToday.Month))
							{
								if (dtMonthYearDay.Date().Day.Equals (flagDateToday.Day))
								{
									cal.UsesPadding(true);
								}
							}
						}
					}
				}

				// needed to set next month day order correct
				if (blnUsePrevNextMonthDates == true) nextMonthDay++;
			}
		}
		finally 
		{
			// Visibility is restored even if filling throws. No Refresh is forced here, unlike in
			// the layout pass.
			this.Visible = true;
		}
	}
	#endregion

	#region Misc Day Methods
	/// <summary>
	/// Days outside the model's first-to-last range return null at once. Otherwise the scan skips
	/// inactive cells, because neighbour-month cells can repeat a day number, such as a 30 carried
	/// over from the previous month. The first active match is returned, or null if no active cell
	/// shows that day.
	/// </summary>
	private ItemListPanel2 GetCalendarCell(int day)
	{
		// get array boundries
		int intStart = monthModel.FirstDay();
		int intEnd = monthModel.LastDay();

		// if day not in range exit
		if (day < intStart || intEnd < day) return null;

		// search cal for date
		for (int i = 0; i < 6 ; i++) 
		{
			for(int j = 0; j < 7; j++)
			{
				// get calendar cell
				ItemListPanel2 cal = arrCal[i, j];
				
				// if day not in month continue
				if (cal.DisplayState() == ControlState.InActive) continue;

				// get date
				if (cal.ItemCount().Equals (day))
				{
					return cal;
				}
			}
		}

		return null;
	}

	#endregion
	#region Public ImageList Handler

	/// <summary>
	/// Requires the cell array, so it is only valid after construction.
	/// </summary>
	private void SetImageList()
	{
		for (int i = 0; i < 6 ; i++) 
		{
			for(int j = 0; j < 7; j++)
			{
				arrCal[i, j].Images(imageList);
			}
		}
	}

	private void SetAutoSetImageOnDayRange(bool set)
	{
		for (int i = 0; i < 6 ; i++) 
		{
			for(int j = 0; j < 7; j++)
			{
				arrCal[i, j].IsRedrawEnabled(set);
			}
		}
	}

	/// <summary>
	/// Assigns the same menu object to all 42 cells, so right-clicking any day shows the control's
	/// menu.
	/// </summary>
	private void ApplyContextMenu()
	{
		for (int i = 0; i < 6 ; i++) 
		{
			for(int j = 0; j < 7; j++)
			{
				arrCal[i, j].ContextMenuStrip = this.ContextMenuStrip;
			}
		}
	}

	#endregion
	#region Public Date Handlers
	private void _Control_ContextMenuChanged(Object sender, System.EventArgs e)
	{				
		this.ApplyContextMenu();
	}

	private void _Day_DoubleClick(object sender, System.EventArgs e)
	{
		ItemListPanel2 send = (ItemListPanel2) sender; // get day
		// Re-raises the cell's event as the control's own, so subscribers to this control hear
		// about clicks on cells.
		this.OnDoubleClick(e);
	}
	
	private void _Day_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		ItemListPanel2 send = (ItemListPanel2) sender; // get day
		// The event args are passed through unchanged, so mouse coordinates stay relative to the
		// cell, not to this control.
		OnMouseDown(e);
	}

	private void _Day_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		ItemListPanel2 send = (ItemListPanel2) sender; // get day
		this.OnMouseUp(e);
	}

	private void _Day_MouseEnter(object sender, System.EventArgs e)
	{
		ItemListPanel2 send = (ItemListPanel2) sender; // get day
		// Set before OnMouseEnter, so MouseEnter handlers of the control can read IsHoverEnabled
		// for the cell just entered.
		if (send.DisplayState() == ControlState.InActive) {flagIssetEnterCursor = true;}
		else {flagIssetEnterCursor = false;}
		this.OnMouseEnter(e);
	}
	
	private void _Day_MouseLeave(object sender, System.EventArgs e)
	{
		ItemListPanel2 send = (ItemListPanel2) sender; // get day
		this.OnMouseLeave(e);
	}
	#region Date Clicking Handlers

	// click day
	private void _Day_Click(object sender, System.EventArgs e)
	{
		// get day
		ItemListPanel2 send = (ItemListPanel2) sender; 

		// return if not valid
		if (send.DisplayState() == ControlState.InActive) return;
		// A second click on the already selected cell raises no event.
		if (send.Level().Equals (selectedLevel) && send.Offset().Equals (selectedOffset)) return;

		// change selected day
		for (int i = 0; i < 6 ;i++) 
		{
			for(int j = 0; j < 7; j++)
			{
				// Clears every mark, including today's padding, before the new selection is
				// marked.
				arrCal[i, j].UsesPadding(false);
			}
		}
		if (showToday == true) send.UsesPadding(true);


		// save current row and column
		selectedLevel = send.Level();
		selectedOffset = send.Offset();
		
		// add event
		TimedValueEventArgs e1 = new TimedValueEventArgs();
		// Safe to build from the current year and month because inactive neighbour-month cells
		// were rejected above.
		DateTime dt = new DateTime(currentYearIndex, currentMonthIndex, send.ItemCount());
		e1.intValue = send.ItemCount();
		e1.timestampValue = dt;			

		// needed for day binding using Day
		dayIntToday = send.ItemCount();
		flagDateToday = dt;

		RaiseDateSelected(e1);
	}
	#endregion
	#endregion

	#region Set Methods

    #region Resets
	//resets all dates
	public void ResetAllCells ()
	{
		// Clears the items of all 42 cells, including inactive ones.
		for (int i = 0; i < 6 ;i++) 
		{
			for(int j = 0; j < 7; j++)
			{
				arrCal[i, j].ClearItems();
			}
		}
	}

    //reset phan công cho ngày được chọn
    public void ResetDayCell(int day)
    {
        // Looks the cell up through GetCalendarCell, so a day that is not shown in the current
        // month is ignored silently.
        ItemListPanel2 cal = GetCalendarCell(day);
        if (cal == null) return;
        cal.ClearItems();
    }
	#endregion

	#region Day Entries
	/// <summary>
	/// Calls AddItem on the active cell for the day. Days outside the shown month are ignored.
	/// </summary>
	public void SetDayKind(int day, ListEntry entry)
	{
		ItemListPanel2 cal = GetCalendarCell(day);
		if (cal == null) return;
		cal.AddItem(entry);
	}

	/// <summary>
	/// Calls UpdateItem on the matching cell, with the same lookup and the same silent skip.
	/// </summary>
	public void AddDayMark(int day, ListEntry entry)
	{
		ItemListPanel2 cal = GetCalendarCell(day);
		if (cal == null) return;
		cal.UpdateItem(entry);
	}

	/// <summary>
	/// Calls RemoveItem on the matching cell, with the same lookup and the same silent skip.
	/// </summary>
	public void SetDaySelection(int day, ListEntry entry)
	{
		ItemListPanel2 cal = GetCalendarCell(day);
		if (cal == null) return;
		cal.RemoveItem(entry);
	}

	/// <summary>
	/// Returns null when the day is not shown in the current month. Otherwise it returns whatever
	/// the cell's GetItems returns.
	/// </summary>
	public RecordCollection GetDayData(int day)
	{
		ItemListPanel2 cal = GetCalendarCell(day);
		if (cal == null) return null;
		return cal.GetItems();
	}
	#endregion

	#endregion
}
