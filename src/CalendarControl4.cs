/*
 * Draws one month as a grid of 6 by 7 DayCell controls under a row of seven weekday headings, and
 * reports the picked day through the DateChanged handlers. The constructor builds the panels, then
 * BuildControl creates the month model, headings and cells, lays them out with ReSizing and fills
 * them with Format. Changing the shown year, month or selected date rebuilds _monthModel through
 * BuildDayLabels, which resets the selection fields, and then runs Format again. Mouse events from
 * the cells are raised again as this control's own events, and a click updates _selday and
 * _showdate before DateChanged fires.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

/// <summary>
/// Panels nest as _pnlAtBorder, filled with the outer color, holding _pnlHead, which stacks
/// _pnlAtHead for the headings over _pnlData for the cells. ReSizing places _pnlHead one pixel
/// inside _pnlAtBorder, so the outer color shows as a one-pixel frame.
/// </summary>
internal sealed class CalendarControl4 : UserControl
{
	private System.ComponentModel.IContainer components;
	private Panel _pnlHead;
	private Panel _pnlData;
	private Panel _pnlAtHead;
	private Panel _pnlAtBorder;
	private RequestEventHandler _dateChanged;
	/// <summary>
	/// Grid row and column of the last clicked cell. BuildDayLabels sets both to -1, so the first
	/// click after a month change is never taken as a repeat click.
	/// </summary>
	private int _selrow;
	private int _selcolumn;
	private OptionEventHandler _navigationRequested;
	private ProgressEventHandler _dateSelected;
	/// <summary>
	/// The seven heading panels in column order, positioned by ReSizing to line up with the cell
	/// columns below.
	/// </summary>
	private GradientPanel[] _labelOfWeek;
	private GradientPanel _label1;
	private GradientPanel _label2;
	private GradientPanel _label3;
	private GradientPanel _label4;
	private GradientPanel _label5;
	private GradientPanel _label6;
	private GradientPanel _label7;
	/// <summary>
	/// Indexed [row, column] with 6 rows and 7 columns. Format treats column 0 as weekday 1
	/// (Sunday) and column 6 as weekday 7 (Saturday).
	/// </summary>
	private DayCell[,] _buttons;
	/// <summary>
	/// Set true while ReSizing lays out children, so that OnResize ignores the resize events those
	/// layout changes raise. It starts true until BuildControl has made the children.
	/// </summary>
	private bool _construction = true;
	private bool _showheading;
	private CalendarCulture _display;
	/// <summary>
	/// Gap in pixels between cells. The background of _pnlData or _pnlAtHead, set from the inner
	/// color, shows through these gaps as grid lines.
	/// </summary>
	private int _gridlinewidth;
	private Color _innercolor;
	private Color _outercolor;
	private int _displayyear;
	private int _displaymonth;
	/// <summary>
	/// Day number of the selected date in the shown month, or -1 after a model rebuild. ReSizing
	/// uses it to mark the cell again after layout.
	/// </summary>
	private int _selday;
	private DateTime _showdate;
	/// <summary>
	/// Size that fits the laid-out grid exactly plus the frame, computed by ReSizing and returned
	/// by GetPreferredSize.
	/// </summary>
	private Size _controlsize;
	private MonthCalendar _monthModel;
	/// <summary>
	/// True while the pointer is over a cell that shows a day of the previous or next month, and
	/// false over an in-month cell.
	/// </summary>
	private bool _hoverdisabled;
	private bool _selectable;

	public CalendarControl4()
	{
		InitializeComponent();
		_showdate = DateTime.Today;
		_display = CalendarCulture.Japanese;
		_hoverdisabled = true;
		_selectable = true;
		_outercolor = Color.FromArgb(127, 157, 185);
		_innercolor = Color.Silver;
		BuildControl();
		// Cells are created once, in BuildLabels, so each later change to this control's menu is
		// copied onto all 42 cells.
		ContextMenuStripChanged += CalendarControl_ContextMenuChanged;
	}

	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			if( components != null )
				components.Dispose();
		}
		base.Dispose( disposing );
	}


	#region Component Designer generated code
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		_pnlHead = new System.Windows.Forms.Panel();
		this._pnlData = new System.Windows.Forms.Panel();
		_pnlAtHead = new System.Windows.Forms.Panel();
		_pnlAtBorder = new System.Windows.Forms.Panel();
		_pnlHead.SuspendLayout();
		_pnlAtBorder.SuspendLayout();
		SuspendLayout();
		// 
		// _pnlHead
		// 
		_pnlHead.Controls.Add(this._pnlData);
		_pnlHead.Controls.Add(_pnlAtHead);
		_pnlHead.Location = new System.Drawing.Point(3, 3);
		_pnlHead.Name = "_pnlHead";
		_pnlHead.Size = new System.Drawing.Size(89, 80);
		_pnlHead.TabIndex = 3;
		// 
		// _pnlData
		// 
		this._pnlData.Dock = System.Windows.Forms.DockStyle.Fill;
		this._pnlData.Location = new System.Drawing.Point(0, 24);
		this._pnlData.Name = "_pnlData";
		this._pnlData.Size = new System.Drawing.Size(89, 56);
		this._pnlData.TabIndex = 5;
		// 
		// _pnlAtHead
		// 
		_pnlAtHead.Dock = System.Windows.Forms.DockStyle.Top;
		_pnlAtHead.Location = new System.Drawing.Point(0, 0);
		_pnlAtHead.Name = "_pnlAtHead";
		_pnlAtHead.Size = new System.Drawing.Size(89, 24);
		_pnlAtHead.TabIndex = 3;
		// 
		// _pnlAtBorder
		// 
		_pnlAtBorder.Controls.Add(_pnlHead);
		_pnlAtBorder.Location = new System.Drawing.Point(3, 3);
		_pnlAtBorder.Name = "_pnlAtBorder";
		_pnlAtBorder.Size = new System.Drawing.Size(124, 132);
		_pnlAtBorder.TabIndex = 4;
		// 
		// CalendarControl
		// 
		AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		Controls.Add(_pnlAtBorder);
		Name = "CalendarControl";
		_pnlHead.ResumeLayout(false);
		_pnlAtBorder.ResumeLayout(false);
		ResumeLayout(false);

	}
	#endregion

	private void CalendarControl_ContextMenuChanged(object sender, EventArgs e)
	{
		SetContextMenuStrip();
	}

	#region Events
	public void AddDateChanged(RequestEventHandler handler)
	{
		// Lock-free add: the handler is combined with a snapshot of the field and stored only if
		// the field still holds that snapshot. Otherwise the loop retries with the value
		// CompareExchange returned, so a handler added by another thread is not lost.
		RequestEventHandler _handler = _dateChanged;
		RequestEventHandler _receivedhandler;

		while(true)
		{
			_receivedhandler = _handler;
			RequestEventHandler _newhandler = (RequestEventHandler)Delegate.Combine(_receivedhandler, handler);
			_handler = System.Threading.Interlocked.CompareExchange(ref _dateChanged, _newhandler, _receivedhandler);

			if ((object)_handler == (object)_receivedhandler)
				break;
		}
	}

	public void RemoveDateChanged(RequestEventHandler handler)
	{
		// Same compare-and-retry loop as AddDateChanged, using Delegate.Remove. Removing a handler
		// that is not in the list leaves the field as it was.
		RequestEventHandler _handler = _dateChanged;
		RequestEventHandler _receivedhandler;
		while (true)
		{
			_receivedhandler = _handler;
			RequestEventHandler _newhandler = (RequestEventHandler)Delegate.Remove(_receivedhandler, handler);
			_handler = System.Threading.Interlocked.CompareExchange(ref _dateChanged, _newhandler, _receivedhandler);

			if ((object)_handler == (object)_receivedhandler)
				break;
		}
	}

	protected void RaiseDateChanged(TimedValueEventArgs args)
	{
		// With no subscribers the method returns without doing anything.
		if (_dateChanged == null)
			return;

		_dateChanged(this, args);
	}

	private void DayButton_Click(object sender, EventArgs e)
	{
		DayCell cell = (DayCell)sender;
		// Cells showing a day of an adjacent month carry the NextMonth state and are ignored, so
		// only days of the shown month can be picked.
		if (cell.GetState() == ControlState.NextMonth)
			return;

		// A repeat click on the selected cell does nothing, so DateChanged is not raised twice for
		// the same day.
		if (_selrow == cell.GetRow() && _selcolumn == cell.GetColumn())
			return;

		// Clears the mark on all 42 cells first, because Format or an earlier click may have
		// marked a different cell.
		for (int i = 0; i < 6; i++)
		{
			for (int j = 0; j < 7; j++)
			{
				_buttons[i, j].SetSelected(false);
			}
		}

		// When selection is turned off the click is still recorded and reported, but no cell is
		// marked.
		if (_selectable)
			cell.SetSelected(true);

		_selrow = cell.GetRow();
		_selcolumn = cell.GetColumn();

		TimedValueEventArgs args = new TimedValueEventArgs();
		// The date is built from the shown year and month plus the cell's day number. This is
		// valid only because adjacent-month cells were filtered out above.
		DateTime dt = new DateTime(_displayyear, _displaymonth, cell.GetDayNumber());
		args.intValue = cell.GetDayNumber();
		args.timestampValue = dt;
		_selday = cell.GetDayNumber();
		_showdate = dt;
		RaiseDateChanged(args);
	}

	private void DayButton_Dblclick(object sender, EventArgs e)
	{
		DayCell db = (DayCell)sender;
		// Raised as this control's own DoubleClick, so subscribers do not need to know about
		// individual cells. The other mouse handlers below do the same for their events.
		OnDoubleClick(e);
	}

	private void DayButton_Mousedown(object sender, MouseEventArgs e)
	{
		DayCell db = (DayCell)sender;
		OnMouseDown(e);
	}

	private void DayButton_Mouseup(object sender, MouseEventArgs e)
	{
		DayCell db = (DayCell)sender;
		OnMouseUp(e);
	}

	private void DayButton_Enter(object sender, EventArgs e)
	{
		DayCell db = (DayCell)sender;
		// The pointer state is recorded before MouseEnter is raised, so a MouseEnter handler can
		// read IsHoveringDisabled to tell an in-month cell from an adjacent-month one.
		if (db.GetState() == ControlState.NextMonth)
		{

			_hoverdisabled = true;
		}
		else
		{
			_hoverdisabled = false;
		}
		OnMouseEnter(e);

	}
	private void DayButton_Leave(object sender, EventArgs e)
	{
		DayCell db = (DayCell)sender;
		OnMouseLeave(e);
	}

	public void AddNavigationRequested(OptionEventHandler handler)
	{
		OptionEventHandler _handler = _navigationRequested;
		OptionEventHandler _receivedhandler;
		while (true)
		{
			_receivedhandler = _handler;
			OptionEventHandler _newhandler = (OptionEventHandler)Delegate.Combine(_receivedhandler, handler);
			// Same compare-and-retry loop as AddDateChanged, applied to the _navigationRequested
			// field.
			_handler = System.Threading.Interlocked.CompareExchange<OptionEventHandler>(ref _navigationRequested, _newhandler, _receivedhandler);

			if ((object)_handler == (object)_receivedhandler)
				return;

		}
	}

	public void RemoveNavigationRequested(OptionEventHandler handler)
	{
		OptionEventHandler _handler = _navigationRequested;
		OptionEventHandler _receivedhandler;
		while (true)
		{
			_receivedhandler = _handler;
			OptionEventHandler _newhandler = (OptionEventHandler)Delegate.Remove(_receivedhandler, handler);
			_handler = System.Threading.Interlocked.CompareExchange<OptionEventHandler>(ref _navigationRequested, _newhandler, _receivedhandler);
			if ((object)_handler == (object)_receivedhandler)
				return;
		}
	}

	public void AddDateSelected(ProgressEventHandler handler)
	{
		ProgressEventHandler _handler = _dateSelected;
		ProgressEventHandler _receivedhandler;
		while (true)
		{
			_receivedhandler = _handler;
			ProgressEventHandler _newhandler = (ProgressEventHandler)Delegate.Combine(_receivedhandler, handler);
			// Same compare-and-retry loop as AddDateChanged, applied to the _dateSelected field.
			_handler = System.Threading.Interlocked.CompareExchange<ProgressEventHandler>(ref _dateSelected, _newhandler, _receivedhandler);

			if ((object)_handler == (object)_receivedhandler)
				return;

		}

	}

	public void RemoveDateSelected(ProgressEventHandler handler)
	{
		ProgressEventHandler _handler = _dateSelected;
		ProgressEventHandler _receivedhandler;
		while (true)
		{
			_receivedhandler = _handler;
			ProgressEventHandler _newhandler = (ProgressEventHandler)Delegate.Remove(_receivedhandler, handler);
			_handler = System.Threading.Interlocked.CompareExchange<ProgressEventHandler>(ref _dateSelected, _newhandler, _receivedhandler);
			if ((object)_handler == (object)_receivedhandler)
				return;
		}


	}

	#endregion Events

	#region Properties
	public CalendarCulture GetViewMode()
	{
		return _display;
	}

	public void SetViewMode(CalendarCulture value)
	{
		_display = value;
		// Only the heading texts change; the day cells are left as they are.
		ReformDayLabels();
	}

	public Color GetInnerColor()
	{
		return _innercolor;
	}

	public void SetInnerColor(Color value)
	{
		_innercolor = value;
		// The heading and data panels sit behind the headings and cells, so this color appears in
		// the gaps between them as grid lines.
		_pnlAtHead.BackColor = _innercolor;
		_pnlData.BackColor = _innercolor;
	}

	public Color GetOuterColor()
	{
		return _outercolor;
	}

	public void SetOuterColor(Color value)
	{
		_outercolor = value;
		// Shows as the one-pixel frame around _pnlHead.
		_pnlAtBorder.BackColor = _outercolor;
	}

	public BorderStyle GetBorderStyle()
	{
		return BorderStyle;
	}

	public Color GetBackgroundColor()
	{
		return base.BackColor;
	}

	public Color GetForegroundColor()
	{
		return base.ForeColor;
	}

	public bool IsEnabledState()
	{
		return Enabled;
	}

	public int GetDisplayYear()
	{
		return _displayyear;
	}

	public void SetDisplayYear(int value)
	{
		// The field is updated before BuildDayLabels runs, which then replaces the model and
		// clears the selection. Format(false) marks _showdate again only if it falls in the new
		// year and month.
		_displayyear = value;
		BuildDayLabels();
		Format(false);
	}

	public int GetDisplayMonth()
	{
		return _displaymonth;
	}

	public void SetDisplayMonth(int value)
	{
		_displaymonth = value;
		BuildDayLabels();
		Format(false);
	}

	public int GetSelectedDay()
	{
		return _selday;
	}

	public DateTime GetSelectedDate()
	{
		return _showdate;
	}

	public void SetSelectedDate(DateTime value)
	{
		// _showdate is stored first, because Format(false) marks the cell whose date equals
		// _showdate.
		_showdate = value;
		int yy = _showdate.Year;
		int mm = _showdate.Month;
		int dd = _showdate.Day;
		// The old year, month and day are captured before BuildDayLabels sets _selday to -1, so
		// the comparison below still sees the previous selection.
		int pyy = _displayyear;
		int pmm = _displaymonth;
		int pdd = _selday;
		BuildDayLabels(yy, mm);
		Format(false, yy, mm);
		_selday = dd;
		// The event fires only when something changed. For example, if the shown year and month
		// are unchanged and day 5 is selected again, nothing is raised. Choosing day 6, or day 5
		// of another month, raises the event.
		if (yy != pyy || mm != pmm || dd != pdd)
		{
			TimedValueEventArgs ua = new TimedValueEventArgs();
			DateTime d = new DateTime(yy, mm, dd);
			ua.intValue = dd;
			ua.timestampValue = d;
			_selday = dd;
			_displayyear = yy;
			_displaymonth = mm;
			RaiseDateChanged(ua);
		}
	}

	public Size GetPreferredSize()
	{
		return _controlsize;
	}

	public MonthCalendar GetMonthModel()
	{
		return _monthModel;
	}

	public bool IsHoveringDisabled()
	{
		return _hoverdisabled;
	}

	public bool IsSelectable()
	{
		return _selectable;
	}

	public void SetSelectable(bool value)
	{
		_selectable = value;
	}
	#endregion

	protected override void OnResize(EventArgs e)
	{
		// Skips base.OnResize as well, so the Resize event is not raised while layout is being
		// suppressed.
		if (_construction)
			return;

		base.OnResize(e);
		ReSizing();
	}

	private void BuildControl()
	{
		// Cleared before any layout work. ReSizing sets it to true while it works and back to
		// false in its finally block.
		_construction = false;
		// Heading visibility and gridline width must be set before ReSizing, which reads both to
		// size the cells.
		SetShowHeading(true);
		SetGridlineWidth(1);
		_pnlAtHead.BackColor = _innercolor;
		_pnlData.BackColor = _innercolor;
		_pnlAtBorder.BackColor = _outercolor;
		DateTime dt = System.DateTime.Now;
		_displayyear = dt.Year;
		_displaymonth = dt.Month;
		// The model must exist before Format runs. BuildLabels must create _labelOfWeek and
		// _buttons before ReSizing positions them.
		BuildDayLabels();
		BuildLabels();
		ReSizing();
		// With updatereq true, Format marks today's cell as the initial selection.
		Format(true);
	}

	private void BuildDayLabels()
	{
		BuildDayLabels(_displayyear, _displaymonth);
	}

	private void BuildDayLabels(int iYear, int iMonth)
	{
		string s = iYear.ToString() + "-" + iMonth + "-1";
		DateTime dt;
		// If the year-month-1 string does not parse as a date, this throws before _monthModel or
		// the selection fields change, so the previous month stays in place.
		if (!DateTime.TryParse(s, out dt))
				throw new ApplicationException("Argumental error in build calendar labels");

		
		_monthModel = new MonthCalendar(iYear, iMonth);
		// Every rebuild starts with no selection. Callers that keep a selected day, such as
		// SetSelectedDate, set _selday again afterwards.
		_selrow = -1;
		_selcolumn = -1;
		_selday = -1;
	}

	private void BuildLabels()
	{
		_label1 = new GradientPanel();
		_label2 = new GradientPanel();
		_label3 = new GradientPanel();
		_label4 = new GradientPanel();
		_label5 = new GradientPanel();
		_label6 = new GradientPanel();
		_label7 = new GradientPanel();

		_label1.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold, GraphicsUnit.Point, (byte)(128));
		// The first heading, over the Sunday column, uses the red scheme. The last heading, over
		// Saturday, uses light blue, and the five between use gray.
		_label1.SetGradientTop(ColorPalette.Brighten(ColorPalette.RosyRed));
		_label1.SetGradientBottom(ColorPalette.RosyRed);
		_label1.ForeColor = ColorPalette.WhiteForeColor;
		// Heading height follows _pnlAtHead, whose height is also the offset ReSizing reserves for
		// the headings.
		_label1.Height = _pnlAtHead.Height;

		_label2.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold, GraphicsUnit.Point, (byte)(128));
		_label2.SetGradientTop(ColorPalette.Brighten(ColorPalette.GrayBackground));
		_label2.SetGradientBottom(ColorPalette.GrayBackground);
		_label2.ForeColor = ColorPalette.WhiteAltForeColor;
		_label2.Height = _pnlAtHead.Height;

		_label3.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold, GraphicsUnit.Point, (byte)(128));
		_label3.SetGradientTop(ColorPalette.Brighten(ColorPalette.GrayBackground));
		_label3.SetGradientBottom(ColorPalette.GrayBackground);
		_label3.ForeColor = ColorPalette.WhiteAltForeColor;
		_label3.Height = _pnlAtHead.Height;

		_label4.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold, GraphicsUnit.Point, (byte)(128));
		_label4.SetGradientTop(ColorPalette.Brighten(ColorPalette.GrayBackground));
		_label4.SetGradientBottom(ColorPalette.GrayBackground);
		_label4.ForeColor = ColorPalette.WhiteAltForeColor;
		_label4.Height = _pnlAtHead.Height;

		_label5.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold, GraphicsUnit.Point, (byte)(128));
		_label5.SetGradientTop(ColorPalette.Brighten(ColorPalette.GrayBackground));
		_label5.SetGradientBottom(ColorPalette.GrayBackground);
		_label5.ForeColor = ColorPalette.WhiteAltForeColor;
		_label5.Height = _pnlAtHead.Height;

		_label6.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold, GraphicsUnit.Point, (byte)(128));
		_label6.SetGradientTop(ColorPalette.Brighten(ColorPalette.GrayBackground));
		_label6.SetGradientBottom(ColorPalette.GrayBackground);
		_label6.ForeColor = ColorPalette.WhiteAltForeColor;
		_label6.Height = _pnlAtHead.Height;

		_label7.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold, GraphicsUnit.Point, (byte)(128));
		_label7.SetGradientTop(ColorPalette.Brighten(ColorPalette.LightBluePressed));
		_label7.SetGradientBottom(ColorPalette.LightBluePressed);
		_label7.ForeColor = ColorPalette.WhiteTextColor;
		_label7.Height = _pnlAtHead.Height;

		_labelOfWeek = new GradientPanel[7];
		_labelOfWeek[0] = _label1;
		_labelOfWeek[1] = _label2;
		_labelOfWeek[2] = _label3;
		_labelOfWeek[3] = _label4;
		_labelOfWeek[4] = _label5;
		_labelOfWeek[5] = _label6;
		_labelOfWeek[6] = _label7;
		_pnlAtHead.Controls.AddRange(_labelOfWeek);
		// Called after the labels exist, because it writes their Text.
		ReformDayLabels();
		// Any controls already in _pnlData are removed before the 42 new cells are added.
		_pnlData.Controls.Clear();
		_buttons = new DayCell[6, 7];
		for (int i = 0; i < 6; i++)
		{
			for (int j = 0; j < 7; j++)
			{
				_buttons[i, j] = new DayCell();
				_pnlData.Controls.Add(_buttons[i, j]);
				_buttons[i, j].Click += DayButton_Click;
				_buttons[i, j].DoubleClick += DayButton_Dblclick;
				_buttons[i, j].MouseDown += DayButton_Mousedown;
				_buttons[i, j].MouseUp += DayButton_Mouseup;
				_buttons[i, j].MouseEnter += DayButton_Enter;
				_buttons[i, j].MouseLeave += DayButton_Leave;
			}
		}

	}

	private void ReSizing()
	{
		try
		{
			Visible = false;
			Refresh();
			_construction = true;
			// Two pixels are reserved for the one-pixel frame on each side.
			int iheight = this.ClientSize.Height - 2;
			int iWidth = ClientSize.Width - 2;
			int ioffset = 0;
			if (_showheading)
				ioffset = _pnlAtHead.Height;

			// Six vertical gaps: one above the first row, since cells start at top _gridlinewidth,
			// and five between the six rows. Horizontally the six gaps fall between the seven
			// columns.
			int igldistH = _gridlinewidth * 6;
			int iHeadDatei = iheight - (ioffset + igldistH);
			// Example: client area 200×150, heading 24, gap 1. Then iheight is 148, iHeadDatei is
			// 148-(24+6)=118, and iButtonHeight is 19, giving iheightdata 19×6+6+24=144. iWidth is
			// 198, iw is 192 and iButtonWidth is 27, giving iwidthdata 27×7+6=195. _controlsize
			// becomes 197×146.
			int iButtonHeight = (int)Math.Floor(iHeadDatei / 6d);
			int iheightdata = (iButtonHeight * 6) + igldistH + ioffset;

			int igldistW = _gridlinewidth * 6;
			int iw = iWidth - igldistW;
			int iButtonWidth = (int)Math.Floor((iw) / 7d);
			int iwidthdata = (iButtonWidth * 7) + igldistW;

			int itop = 0;
			int ileft = 0;
			for (int i = 0; i < 7; i++)
			{
				// Headings use the same column step as the cells, width plus gap, so each heading
				// sits over its column.
				_labelOfWeek[i].Top = itop;
				_labelOfWeek[i].Left = ileft;
				_labelOfWeek[i].Width = iButtonWidth;
				ileft += _gridlinewidth + iButtonWidth;
			}
			itop = _gridlinewidth;

			for (int i = 0; i < 6; i++)
			{
				ileft = 0;
				for (int j = 0; j < 7; j++)
				{
					_buttons[i, j].Top = itop;
					_buttons[i, j].Left = ileft;
					_buttons[i, j].Height = iButtonHeight;
					_buttons[i, j].Width = iButtonWidth;
					ileft += _gridlinewidth + iButtonWidth;
				}
				itop += _gridlinewidth + iButtonHeight;
			}
			// Rounding down leaves spare pixels, so the panels are sized to the grid itself rather
			// than to the client area.
			_pnlHead.Location = new Point(1, 1);
			_pnlHead.Height = iheightdata;
			_pnlHead.Width = iwidthdata;
			_pnlAtBorder.Location = new Point(0, 0);
			_pnlAtBorder.Height = iheightdata + 2;
			_pnlAtBorder.Width = iwidthdata + 2;

			int iw2 = iwidthdata + 2;
			int iheight2 = iheightdata + 2;
			_controlsize = new Size(iw2, iheight2);
			// Resizing a DayCell resets its padding, which removes the selection frame, so the
			// selected day's cell is marked again here.
			if (_selday > 0 && _selectable)
				ReturnButtonWithDay(_selday).SetSelected(true);
		}
		finally
		{
			// Runs even if layout throws, so the control does not stay hidden or keep ignoring
			// resizes.
			_construction = false;
			Visible = true;
			Refresh();
		}
	}

	private void Format(bool updatereq)
	{
		Format(updatereq, _displayyear, _displaymonth);
	}

	private void Format(bool updatereq, int iY, int iM)
	{
		try
		{
			Visible = false;
			// Adjacent-month models supply the day numbers for the leading and trailing cells that
			// fall outside the shown month.
			DateTime dtcurrent = new DateTime(iY, iM, 1);
			DateTime dtmonthago = dtcurrent.AddMonths(-1);
			DateTime dtnextmonth = dtcurrent.AddMonths(1);
			MonthCalendar premonth = new MonthCalendar(dtmonthago.Year,
				dtmonthago.Month);
			MonthCalendar nextmonth = new MonthCalendar(dtnextmonth.Year,
				dtnextmonth.Month);

			_monthModel.WeekCount();
			_monthModel.FirstWeekday();
			_monthModel.LastWeekday();
			_monthModel.FirstWeekdayNumber();
			_monthModel.LastWeekdayNumber();
			bool firstNextMonth = false;
			bool nextMonth = false;
			int currentDayColNum = 1;
			DateTime dtt = DateTime.Today;
			for(int i = 0; i < 6; i++)
			{
				int row = i + 1;
				for (int j = 0; j<7;j++)
				{
					DayCell cell = _buttons[i, j];
					cell.SetRow(i);
					cell.SetColumn(j);
					// Every cell starts unmarked, and the checks below mark at most today's cell
					// or the _showdate cell.
					cell.SetSelected(false);

					int dayofweek = j + 1;
					// Weeks are looked up 1-based, as row i+1 and weekday j+1. A null result means
					// this slot lies outside the shown month.
					CalendarDay pd = _monthModel.FindWeekDayIndex(row, dayofweek);
					if (pd == null)
					{
						cell.SetState(ControlState.NextMonth);
						// A null result before any in-month day has been seen belongs to the
						// previous month. After an in-month day it belongs to the next month.
						if (firstNextMonth)
							nextMonth = true;

						if (nextMonth)
						{
							// currentDayColNum counts the next month's weeks from 1 and is raised
							// after each row that reached the next month. For example, trailing
							// cells in row 5 read week 1 and a full row 6 reads week 2.
							pd = nextmonth.FindWeekDayIndex(currentDayColNum, dayofweek);
							cell.SetDayNumber(pd.DayNumber());
						}
						else
						{
							// Leading cells read the previous month's last week at the same
							// weekday. For example, if the month starts on weekday 4, columns 0 to
							// 2 show that week's Sunday to Tuesday.
							pd = premonth.FindWeekDayIndex(premonth.WeekCount(), dayofweek);
							cell.SetDayNumber(pd.DayNumber());
						}
					}
					else
					{
						firstNextMonth = true;
						if (dayofweek.Equals(1))
							cell.SetState(ControlState.CalendarSunday);
						else if (dayofweek.Equals(7))
							cell.SetState(ControlState.CalendarSaturday);
						else
							cell.SetState(ControlState.CalendarWeekDay);

						cell.SetDayNumber(pd.DayNumber());
						// The today highlight replaces the weekday or weekend state and is applied
						// only when the shown year and month are today's.
						if(iY.Equals(dtt.Year) && iM.Equals(dtt.Month))
						{
							int idd = pd.DayNumber();
							if(idd.Equals(dtt.Day))
							{
								cell.SetState(ControlState.CalendarTodayHighlighted);
								if(updatereq)
									cell.SetSelected(true);
							}
						}
					}
					// Only when updatereq is false is the cell for _showdate marked. Since the
					// date's year and month must both match, an adjacent-month cell with the same
					// day number is never marked.
					if (!updatereq && iY.Equals(_showdate.Year) && iM.Equals(_showdate.Month) )
					{
						DateTime dt = pd.Date();
						int iDatedYear = dt.Year;
						if (iDatedYear.Equals(_showdate.Year))
						{
							DateTime dtn = pd.Date();
							int iMonth = dtn.Month;
							if (iMonth.Equals(_showdate.Month))
							{
								if (pd.Date().Day.Equals(_showdate.Day))
								{
									cell.SetSelected(true);
								}
							}
						}
					}
				}
				if (nextMonth)
				{
					currentDayColNum++;
				}
			}
		}
		finally
		{
			Visible = true;
		}
	}

	private void ReformDayLabels()
	{
		// Each case fills all seven headings from EmbeddedStrings. An unlisted culture value
		// leaves the current texts unchanged.
		switch (_display)
		{
			case CalendarCulture.English:
				_label1.Text = EmbeddedStrings.LookupString(-896215078);
				_label2.Text = EmbeddedStrings.LookupString(-896215099);
				_label3.Text = EmbeddedStrings.LookupString(-896215120);
				_label4.Text = EmbeddedStrings.LookupString(-896215133);
				_label5.Text = EmbeddedStrings.LookupString(-896215122);
				_label6.Text = EmbeddedStrings.LookupString(-896215143);
				_label7.Text = EmbeddedStrings.LookupString(-896215164);
				break;
			case CalendarCulture.Japanese:
				_label1.Text = EmbeddedStrings.LookupString(-896215945);
				_label2.Text = EmbeddedStrings.LookupString(-896207010);
				_label3.Text = EmbeddedStrings.LookupString(-896215938);
				_label4.Text = EmbeddedStrings.LookupString(-896215963);
				_label5.Text = EmbeddedStrings.LookupString(-896215956);
				_label6.Text = EmbeddedStrings.LookupString(-896215973);
				_label7.Text = EmbeddedStrings.LookupString(-896215998);
				break;
			case CalendarCulture.Korean:
				_label1.Text = EmbeddedStrings.LookupString(-896215991);
				_label2.Text = EmbeddedStrings.LookupString(-896216012);
				_label3.Text = EmbeddedStrings.LookupString(-896216025);
				_label4.Text = EmbeddedStrings.LookupString(-896216047);
				_label5.Text = EmbeddedStrings.LookupString(-896216063);
				_label6.Text = EmbeddedStrings.LookupString(-896215822);
				_label7.Text = EmbeddedStrings.LookupString(-896215811);
				break;
			case CalendarCulture.Chinese:
				_label1.Text = EmbeddedStrings.LookupString(-896215826);
				_label2.Text = EmbeddedStrings.LookupString(-896215852);
				_label3.Text = EmbeddedStrings.LookupString(-896215870);
				_label4.Text = EmbeddedStrings.LookupString(-896215864);
				_label5.Text = EmbeddedStrings.LookupString(-896215882);
				_label6.Text = EmbeddedStrings.LookupString(-896215876);
				_label7.Text = EmbeddedStrings.LookupString(-896215894);
				break;
			default:
				break;
		}
	}

	private void SetShowHeading(bool on)
	{
		_showheading = on;
	}

	private void SetGridlineWidth(int width)
	{
		_gridlinewidth = width;
	}

	private DayCell ReturnButtonWithDay(int iDay)
	{
		int iOfMonth = _monthModel.FirstDay();
		int iOfFin = _monthModel.LastDay();
		// Days outside the model's first to last day return null without searching.
		if(iDay < iOfMonth || iOfFin < iDay)
			return(null);

		for (int i = 0; i < 6; i++)
		{
			for (int j = 0; j < 7; j++)
			{
				DayCell db = _buttons[i, j];
				// Adjacent-month cells are skipped because their numbers repeat in-month ones; for
				// example, the previous month's 30 can appear in row 1 while the shown month's 30
				// is in row 5.
				if (db.GetState() != ControlState.NextMonth)
				{
					if (db.GetDayNumber().Equals(iDay))
					{
						return (db);
					}
				}
			}
		}
		return (null);
	}

	private void SetContextMenuStrip()
	{
		for (int i = 0; i < 6; i++)
		{
			for (int j = 0; j < 7; j++)
			{
				// Each cell gets the same menu object this control holds, so right-clicking any
				// day shows the calendar's menu.
				_buttons[i, j].ContextMenuStrip = ContextMenuStrip;
			}
		}
	}
}
