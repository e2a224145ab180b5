/// <summary>
/// Shows one week as seven stacked day cells under a title bar, with the week picked from a
/// selected date and a chosen first day. Setting the date runs UpdateWeek, which works out
/// weekStart and weekEnd, gives each cell its date and a background marking today and the weekend,
/// and writes the range into the title. CreateDayCells builds the cells once and fixes their order
/// in the cells array from weekStartDay; LayoutCells sizes them again on each resize. Cell events
/// are raised again through three delegate fields, whose handler lists change through
/// compare-and-swap loops, and callers reach a cell by weekday or by date.
/// </summary>
internal sealed class WeekView:System.Windows.Forms.UserControl
{
	private OptionEventHandler selectionChanged;
	private OptionEventHandler dayClicked;
	private RegionEventHandler dataRequested;

	private ItemListPanel3 mondayCell;
	private ItemListPanel3 tuesdayCell;
	private ItemListPanel3 wednesdayCell;
	private ItemListPanel3 thursdayCell;
	private ItemListPanel3 fridayCell;
	private ItemListPanel3 saturdayCell;
	private ItemListPanel3 sundayCell;
	/// <summary>
	/// Cells in display order, top to bottom. Index 0 is Sunday unless weekStartDay was MondayFirst
	/// when the cells were created. The seven named fields always hold the same weekday, whatever
	/// this order is.
	/// </summary>
	private ItemListPanel3[] cells;
	/// <summary>
	/// True while LayoutCells moves the cells, so the Resize raised when it sets Height does not
	/// start a nested layout.
	/// </summary>
	private bool layingOut;
	private System.DateTime selectedDate;
	private System.Windows.Forms.ImageList images;
	/// <summary>
	/// weekStart and weekEnd keep the time of day of selectedDate, because AddDays only shifts the
	/// day. The constructor's DateTime.Now therefore gives them the current time.
	/// </summary>
	private System.DateTime weekStart;
	private System.DateTime weekEnd;
	private System.Drawing.Color headerColor;
	private System.Drawing.Color borderColor;
	private bool cellsEnabled;
	private CalendarMode weekStartDay;
	private static System.Drawing.Color saturdayTitleBackColor=System.Drawing.Color.FromArgb(192,192,255);
	private static System.Drawing.Color saturdayTitleForeColor=System.Drawing.Color.Blue;
	private static System.Drawing.Color sundayTitleBackColor=System.Drawing.Color.FromArgb(255,192,192);
	private static System.Drawing.Color sundayTitleForeColor=System.Drawing.Color.Red;
	private static System.Drawing.Color weekdayTitleBackColor=System.Drawing.Color.FromArgb(192,192,192);
	private static System.Drawing.Color weekdayTitleForeColor=System.Drawing.Color.Black;

	private static readonly string defaultDateFormat=EmbeddedStrings.LookupString(-896232316);
	private string dateFormat;

	private System.ComponentModel.IContainer components;
	/// <summary>
	/// outerPanel's 1-pixel padding leaves a frame in headerColor. headerPanel's 1-pixel bottom
	/// padding and the 1-pixel gaps between cells show borderColor.
	/// </summary>
	private System.Windows.Forms.Panel outerPanel;
	private System.Windows.Forms.Panel headerPanel;
	private GradientPanel titlePanel;
	private System.Windows.Forms.Panel daysPanel;

	/// <summary>
	/// Order matters here: the panels must exist before Initialize colors them and adds the cells,
	/// and weekStartDay must be set before Initialize, because CreateDayCells reads it to order the
	/// cells.
	/// </summary>
	public WeekView()
	{
		// This call is required by the Windows.Forms Designer.
		InitializeComponent();

		cellsEnabled=true;

		dateFormat=defaultDateFormat;
		headerColor=System.Drawing.Color.FromArgb(127,157,185);
		borderColor=System.Drawing.Color.Silver;
		weekStartDay=CalendarMode.SundayFirst;

		Initialize();

		// Replaces the Today chosen in Initialize with the current date and time, and that time
		// carries into weekStart and weekEnd.
		SelectedDate(System.DateTime.Now);

		this.ContextMenuStripChanged+=new System.EventHandler(OnContextMenuStripChanged);
		this.Resize+=new System.EventHandler(OnResize);
	}

	/// <summary>
	/// Adds a handler without a lock. It combines the list it read with the new handler and stores
	/// the result only if the field still holds that list, retrying otherwise, so a concurrent
	/// change is not overwritten. The other add and remove methods use the same loop.
	/// </summary>
	public void AddSelectionChangedHandler(OptionEventHandler handler)
	{
		for(;;)
		{
			OptionEventHandler current=selectionChanged;
			OptionEventHandler combined=(OptionEventHandler)System.Delegate.Combine(current,handler);
			if(System.Threading.Interlocked.CompareExchange(ref selectionChanged,combined,current)==current) {break;}
		}
	}
	/// <summary>
	/// Delegate.Remove drops the last occurrence of the handler. If the handler is not in the list,
	/// the list is stored back unchanged.
	/// </summary>
	public void RemoveSelectionChangedHandler(OptionEventHandler handler)
	{
		for(;;)
		{
			OptionEventHandler current=selectionChanged;
			OptionEventHandler combined=(OptionEventHandler)System.Delegate.Remove(current,handler);
			if(System.Threading.Interlocked.CompareExchange(ref selectionChanged,combined,current)==current) {break;}
		}
	}

	public void AddDayClickedHandler(OptionEventHandler handler)
	{
		for(;;)
		{
			OptionEventHandler current=dayClicked;
			OptionEventHandler combined=(OptionEventHandler)System.Delegate.Combine(current,handler);
			if(System.Threading.Interlocked.CompareExchange(ref dayClicked,combined,current)==current) {break;}
		}
	}
	public void RemoveDayClickedHandler(OptionEventHandler handler)
	{
		for(;;)
		{
			OptionEventHandler current=dayClicked;
			OptionEventHandler combined=(OptionEventHandler)System.Delegate.Remove(current,handler);
			if(System.Threading.Interlocked.CompareExchange(ref dayClicked,combined,current)==current) {break;}
		}
	}

	internal void AddDataRequestedHandler(RegionEventHandler handler)
	{
		for(;;)
		{
			RegionEventHandler current=dataRequested;
			RegionEventHandler combined=(RegionEventHandler)System.Delegate.Combine(current,handler);
			if(System.Threading.Interlocked.CompareExchange(ref dataRequested,combined,current)==current) {break;}
		}
	}
	internal void RemoveDataRequestedHandler(RegionEventHandler handler)
	{
		for(;;)
		{
			RegionEventHandler current=dataRequested;
			RegionEventHandler combined=(RegionEventHandler)System.Delegate.Remove(current,handler);
			if(System.Threading.Interlocked.CompareExchange(ref dataRequested,combined,current)==current) {break;}
		}
	}

	public System.DateTime SelectedDate()
	{
		return selectedDate;
	}
	/// <summary>
	/// Each set recomputes the week, the cell dates and colors, and the title, even when the new
	/// date falls in the same week.
	/// </summary>
	public void SelectedDate(System.DateTime value)
	{
		selectedDate=value;
		UpdateWeek();
	}

	public System.Windows.Forms.ImageList Images()
	{
		return images;
	}
	public void Images(System.Windows.Forms.ImageList value)
	{
		images=value;
		ApplyImages();
	}

	public System.DateTime WeekStartDate()
	{
		return weekStart;
	}

	public System.DateTime WeekEndDate()
	{
		return weekEnd;
	}

	public System.Drawing.Color HeaderColor()
	{
		return headerColor;
	}
	public void HeaderColor(System.Drawing.Color value)
	{
		headerColor=value;
		outerPanel.BackColor=headerColor;
	}

	public System.Drawing.Color BorderColor()
	{
		return borderColor;
	}
	/// <summary>
	/// Both panels change together so the strip under the title matches the gaps between cells.
	/// </summary>
	public void BorderColor(System.Drawing.Color value)
	{
		borderColor=value;
		headerPanel.BackColor=borderColor;
		daysPanel.BackColor=borderColor;
	}

	public bool CellsEnabled()
	{
		return cellsEnabled;
	}
	public void CellsEnabled(bool value)
	{
		cellsEnabled=value;
		SetCellsEnabled(value);
	}
	
	public CalendarMode WeekStartDay()
	{
		return weekStartDay;
	}
	public void WeekStartDay(CalendarMode value)
	{
		weekStartDay=value;
	}

	public string DateFormat()
	{
		return dateFormat;
	}
	public void DateFormat(string value)
	{
		dateFormat=value;
	}

	/// <summary>
	/// Clears the items of all seven cells. The dates and colors that UpdateWeek set are kept.
	/// </summary>
	public void RefreshAllCells()
	{
		for(int i=0;i<cells.Length;i++)
		{
			ItemListPanel3 cell=cells[i];
			cell.ClearItems();
		}
	}

	public void ResetDayCell(WeekDay day)
	{
		ItemListPanel3 cell=GetCell(day);
		cell.ClearItems();
	}

	/// <summary>
	/// These three methods each find the cell by weekday through GetCell. They then add, update or
	/// remove the entry in that cell's item list, in that order of methods.
	/// </summary>
	public void SetDayStyle(WeekDay day,ListEntry entry)
	{
		ItemListPanel3 cell=GetCell(day);
		cell.AddItem(entry);
	}
	public void SetDayBackColor(WeekDay day,ListEntry entry)
	{
		ItemListPanel3 cell=GetCell(day);
		cell.UpdateItem(entry);
	}
	public void SetDayForeColor(WeekDay day,ListEntry entry)
	{
		ItemListPanel3 cell=GetCell(day);
		cell.RemoveItem(entry);
	}

	public RecordCollection GetDayState(WeekDay day)
	{
		ItemListPanel3 cell=GetCell(day);
		return cell.GetItems();
	}

	internal void ApplyDayDefaults(WeekDay day)
	{
		ItemListPanel3 cell=GetCell(day);
		HighlightCell(cell);
	}
	/// <summary>
	/// FindCell returns null when the date is outside the shown week, and HighlightCell then does
	/// nothing.
	/// </summary>
	internal void ApplyDateDefaults(System.DateTime date)
	{
		ItemListPanel3 cell=FindCell(date);
		HighlightCell(cell);
	}
	/// <summary>
	/// Gives the cell the pale red background unless it currently has today's pale yellow, so
	/// today's marking is kept.
	/// </summary>
	private void HighlightCell(ItemListPanel3 cell)
	{
		if(cell!=null && ColorPalette.PaleYellowBackground!=cell.GetListBackColor())
		{
			cell.SetListBackColor(ColorPalette.PaleRedAltBackground);
		}
	}

	/// <summary>
	/// SelectedDate runs here before the cells exist, so UpdateWeek only sets weekStart, weekEnd
	/// and the title. The later UpdateWeek, after CreateDayCells and LayoutCells, gives the cells
	/// their dates and colors.
	/// </summary>
	private void Initialize()
	{
		layingOut=false;

		SelectedDate(System.DateTime.Today);

		outerPanel.BackColor=headerColor;
		headerPanel.BackColor=borderColor;
		daysPanel.BackColor=borderColor;

		CreateDayCells();
		LayoutCells();
		UpdateWeek();
	}

	/// <summary>
	/// Title colors depend on the weekday, not on position: Saturday gets blue on pale blue, Sunday
	/// red on pale red, and the other days black on grey.
	/// </summary>
	private void CreateDayCells()
	{
		mondayCell=new ItemListPanel3();        // Mon
		tuesdayCell=new ItemListPanel3();       // Tue
		wednesdayCell=new ItemListPanel3();     // Wed
		thursdayCell=new ItemListPanel3();      // Thu
		fridayCell=new ItemListPanel3();        // Fri
		saturdayCell=new ItemListPanel3();      // Sat
		sundayCell=new ItemListPanel3();        // Sun

		mondayCell.SetTitleBackColor(weekdayTitleBackColor);
		mondayCell.SetTitleForeColor(weekdayTitleForeColor);
		tuesdayCell.SetTitleBackColor(weekdayTitleBackColor);
		tuesdayCell.SetTitleForeColor(weekdayTitleForeColor);
		wednesdayCell.SetTitleBackColor(weekdayTitleBackColor);
		wednesdayCell.SetTitleForeColor(weekdayTitleForeColor);
		thursdayCell.SetTitleBackColor(weekdayTitleBackColor);
		thursdayCell.SetTitleForeColor(weekdayTitleForeColor);
		fridayCell.SetTitleBackColor(weekdayTitleBackColor);
		fridayCell.SetTitleForeColor(weekdayTitleForeColor);
		saturdayCell.SetTitleBackColor(saturdayTitleBackColor);
		saturdayCell.SetTitleForeColor(saturdayTitleForeColor);
		sundayCell.SetTitleBackColor(sundayTitleBackColor);
		sundayCell.SetTitleForeColor(sundayTitleForeColor);

		mondayCell.SetTitle(EmbeddedStrings.LookupString(-896207010));
		tuesdayCell.SetTitle(EmbeddedStrings.LookupString(-896215938));
		wednesdayCell.SetTitle(EmbeddedStrings.LookupString(-896215963));
		thursdayCell.SetTitle(EmbeddedStrings.LookupString(-896215956));
		fridayCell.SetTitle(EmbeddedStrings.LookupString(-896215973));
		saturdayCell.SetTitle(EmbeddedStrings.LookupString(-896215998));
		sundayCell.SetTitle(EmbeddedStrings.LookupString(-896215945));

		// The cells go into daysPanel in Monday-to-Sunday order. Their order on screen comes from
		// the Top values that LayoutCells sets from the cells array.
		daysPanel.Controls.Add(mondayCell);
		daysPanel.Controls.Add(tuesdayCell);
		daysPanel.Controls.Add(wednesdayCell);
		daysPanel.Controls.Add(thursdayCell);
		daysPanel.Controls.Add(fridayCell);
		daysPanel.Controls.Add(saturdayCell);
		daysPanel.Controls.Add(sundayCell);

		cells=new ItemListPanel3[7];

		if(CalendarMode.MondayFirst==weekStartDay)
		{
			cells[0]=mondayCell;     // Mon
			cells[1]=tuesdayCell;    // Tue
			cells[2]=wednesdayCell;  // Wed
			cells[3]=thursdayCell;   // Thu
			cells[4]=fridayCell;     // Fri
			cells[5]=saturdayCell;   // Sat
			cells[6]=sundayCell;     // Sun
		}

		else
		{
			cells[0]=sundayCell;     // Sun
			cells[1]=mondayCell;     // Mon
			cells[2]=tuesdayCell;    // Tue
			cells[3]=wednesdayCell;  // Wed
			cells[4]=thursdayCell;   // Thu
			cells[5]=fridayCell;     // Fri
			cells[6]=saturdayCell;   // Sat
		}

		for(int i=0;i<cells.Length;i++)
		{
			// Every cell reports to the same three handlers, which raise the event again on this
			// view. The date format passed on is the one current at creation.
			cells[i].AddItemSelected(new OptionEventHandler(OnCellSelectionChanged));
			cells[i].AddItemActivated(new OptionEventHandler(OnCellClicked));
			cells[i].SetDateFormat(dateFormat);

			cells[i].AddClicked(new RegionEventHandler(OnCellDataRequested));
		}
	}

	/// <summary>
	/// Stacks the cells with 1-pixel gaps, each as wide as daysPanel and with an equal whole-pixel
	/// height. With a 160-pixel client height and the 25-pixel header: available is 135,
	/// cellsHeight 128, cellHeight floor(128/7)=18, tops run 0, 19, 38 up to 114, and totalHeight
	/// is 7*18+7=133, so an undocked view becomes 158 high.
	/// </summary>
	private void LayoutCells()
	{
		try
		{
			// Returning here still runs the finally block, which shows and refreshes the control.
			if(cells==null) {return;}

			this.Visible=false;

			layingOut=true;

			int available=this.ClientSize.Height-headerPanel.Height;
			// One pixel per cell: six gaps between cells plus one below the last.
			int spacing=7;
			int cellsHeight=available-spacing;
			int cellHeight=(int)System.Math.Floor((double)cellsHeight/(double)7);
			int totalHeight=(cellHeight*7)+spacing;

			int width=daysPanel.Width;

			int top=0;

			for(int i=0;i<7;i++)
			{
				cells[i].Top=top;
				cells[i].Left=0;
				cells[i].Height=cellHeight;
				cells[i].Width=width;

				top=top+1+cellHeight;
			}

			// The control snaps its height to a whole number of cells, so leftover pixels from the
			// floor division are dropped. A docked view keeps the height its parent gives it; Mono
			// lays the parent out again after each change, which would start this layout again.
			if(this.Dock==System.Windows.Forms.DockStyle.None) {this.Height=headerPanel.Height+totalHeight;}
		}

		finally
		{
			// Runs even if sizing throws, so the view is never left hidden or with its resizes
			// ignored.
			layingOut=false;
			this.Visible=true;

			this.Refresh();
		}
	}

	/// <summary>
	/// Counts how many days the selected date lies past the first day of its week. startOffset is
	/// minus that count, and endOffset is six minus it. With MondayFirst, a Wednesday gives -2 and
	/// +4, so the week runs from the Monday before to the Sunday after. With SundayFirst, the same
	/// Wednesday gives -3 and +3.
	/// </summary>
	private void UpdateWeek()
	{
		System.DayOfWeek dayOfWeek=selectedDate.DayOfWeek;
		int startOffset=0;
		int endOffset=0;

		if(CalendarMode.MondayFirst==weekStartDay)
		{
			switch(dayOfWeek)
			{
			case System.DayOfWeek.Monday:
				startOffset=0;
				endOffset=6;
				break;
			case System.DayOfWeek.Tuesday:
				startOffset=-1;
				endOffset=5;
				break;
			case System.DayOfWeek.Wednesday:
				startOffset=-2;
				endOffset=4;
				break;
			case System.DayOfWeek.Thursday:
				startOffset=-3;
				endOffset=3;
				break;
			case System.DayOfWeek.Friday:
				startOffset=-4;
				endOffset=2;
				break;
			case System.DayOfWeek.Saturday:
				startOffset=-5;
				endOffset=1;
				break;
			case System.DayOfWeek.Sunday:
				startOffset=-6;
				endOffset=0;
				break;
			}
		}

		else
		{
			switch(dayOfWeek)
			{
			case System.DayOfWeek.Sunday:
				startOffset=0;
				endOffset=6;
				break;
			case System.DayOfWeek.Monday:
				startOffset=-1;
				endOffset=5;
				break;
			case System.DayOfWeek.Tuesday:
				startOffset=-2;
				endOffset=4;
				break;
			case System.DayOfWeek.Wednesday:
				startOffset=-3;
				endOffset=3;
				break;
			case System.DayOfWeek.Thursday:
				startOffset=-4;
				endOffset=2;
				break;
			case System.DayOfWeek.Friday:
				startOffset=-5;
				endOffset=1;
				break;
			case System.DayOfWeek.Saturday:
				startOffset=-6;
				endOffset=0;
				break;
			}
		}

		weekStart=selectedDate.AddDays(startOffset);
		weekEnd=selectedDate.AddDays(endOffset);

		if(cells!=null)
		{
			for(int i=0;i<cells.Length;i++)
			{
				System.DateTime date=weekStart.AddDays(i);
				System.DateTime today=System.DateTime.Today;

				// Dates are compared by their text under ThemeCatalog.TaskQueue, so two values
				// match whenever their formatted text matches.
				if(date.ToString(ThemeCatalog.TaskQueue)==today.ToString(ThemeCatalog.TaskQueue))
				{
					cells[i].SetListBackColor(ColorPalette.PaleYellowBackground);
				}

				else
				{
					// Weekend shading goes by position. Under MondayFirst, index 5 is Saturday and
					// index 6 is Sunday; otherwise index 0 is Sunday and index 6 is Saturday.
					// Saturday gets pale blue and Sunday pale red, and today's yellow set above
					// takes precedence over both.
					if(CalendarMode.MondayFirst==weekStartDay)
					{
						switch(i)
						{
						case 5:
							cells[i].SetListBackColor(ColorPalette.PaleBlueBackground);
							break;
						case 6:
							cells[i].SetListBackColor(ColorPalette.PaleRedAltBackground);
							break;
						default:
							cells[i].SetListBackColor(ColorPalette.WhiteBackground);
							break;
						}
					}

					else
					{
						switch(i)
						{
						case 0:
							cells[i].SetListBackColor(ColorPalette.PaleRedAltBackground);
							break;
						case 6:
							cells[i].SetListBackColor(ColorPalette.PaleBlueBackground);
							break;
						default:
							cells[i].SetListBackColor(ColorPalette.WhiteBackground);
							break;
						}
					}
				}

				cells[i].SetDate(date);
			}
		}

		// The title joins weekStart and weekEnd, each formatted with defaultDateFormat, with a
		// separator string between them.
		titlePanel.Text=weekStart.ToString(defaultDateFormat)+EmbeddedStrings.LookupString(-896225110)+weekEnd.ToString(defaultDateFormat);
	}

	private void ApplyImages()
	{
		foreach(ItemListPanel3 cell in cells)
		{
			cell.SetImageList(images);
		}
	}

	/// <summary>
	/// Maps a weekday to its fixed named cell, whatever the display order is. Any value outside the
	/// seven cases returns null.
	/// </summary>
	private ItemListPanel3 GetCell(WeekDay day)
	{
		ItemListPanel3 cell=null;

		switch(day)
		{
			case WeekDay.Mon:
				cell=mondayCell;
				break;
			case WeekDay.Tue:
				cell=tuesdayCell;
				break;
			case WeekDay.Wed:
				cell=wednesdayCell;
				break;
			case WeekDay.Thu:
				cell=thursdayCell;
				break;
			case WeekDay.Fri:
				cell=fridayCell;
				break;
			case WeekDay.Sat:
				cell=saturdayCell;
				break;
			case WeekDay.Sun:
				cell=sundayCell;
				break;
		}

		return cell;
	}

	/// <summary>
	/// Scans all cells without stopping, so if several matched, the last one would be returned.
	/// Returns null when none match.
	/// </summary>
	private ItemListPanel3 FindCell(System.DateTime date)
	{
		ItemListPanel3 found=null;

		for(int i=0;i<cells.Length;i++)
		{
			System.DateTime cellDate=cells[i].GetDate();

			if(date.ToString(ThemeCatalog.TaskQueue)==cellDate.ToString(ThemeCatalog.TaskQueue))
			{
				found=cells[i];
			}
		}

		return found;
	}

	private void SetCellsEnabled(bool enabled)
	{
		for(int i=0;i<cells.Length;i++)
		{
			cells[i].SetUpdatesSuspended(enabled);
		}
	}

	/// <summary>
	/// Gives every cell the view's own menu, so right-clicking a day shows the same menu as the
	/// view.
	/// </summary>
	private void ApplyContextMenu()
	{
		foreach(ItemListPanel3 cell in cells)
		{
			cell.ContextMenuStrip=this.ContextMenuStrip;
		}
	}

	/// <summary>
	/// Skips the resizes that LayoutCells causes itself when it sets Height.
	/// </summary>
	private void OnResize(object sender,System.EventArgs e)
	{
		if(layingOut) {return;}

		LayoutCells();
	}
	private void OnContextMenuStripChanged(object sender,System.EventArgs e)
	{
		if(cells==null) {return;}

		try
		{
			ApplyContextMenu();
		}

		catch(System.Exception ex)
		{
			// Errors are shown through AppUtilities.ShowError instead of leaving the event
			// handler.
			AppUtilities.ShowError(this,ex);
		}
	}

	/// <summary>
	/// Raised again with the view as sender, so subscribers see the WeekView rather than the cell.
	/// The event args pass through unchanged.
	/// </summary>
	private void OnCellSelectionChanged(object sender,RecordEventArgs e)
	{
		if(selectionChanged!=null)
		{
			selectionChanged(this,e);
		}
	}
	private void OnCellClicked(object sender,RecordEventArgs e)
	{
		if(dayClicked!=null)
		{
			dayClicked(this,e);
		}
	}

	/// <summary>
	/// Unlike the other two handlers, this one keeps the clicked cell as sender. Any exception from
	/// a subscriber is caught and shown.
	/// </summary>
	private void OnCellDataRequested(object sender,TimestampEventArgs e)
	{
		try
		{
			if(dataRequested!=null)
			{
				dataRequested(sender,e);
			}
		}

		catch(System.Exception ex)
		{
			AppUtilities.ShowError(this,ex);
		}
	}

	/// <summary>
	/// ActivateCells, DeactivateCells and ResetCells each call one method on all seven cells:
	/// AutoSizeColumns, BeginBatchUpdate and EndBatchUpdate, respectively.
	/// </summary>
	internal void ActivateCells()
	{
		for(int i=0;i<cells.Length;i++)
		{
			cells[i].AutoSizeColumns();
		}
	}

	internal void DeactivateCells()
	{
		for(int i=0;i<cells.Length;i++)
		{
			cells[i].BeginBatchUpdate();
		}
	}

	internal void ResetCells()
	{
		for(int i=0;i<cells.Length;i++)
		{
			cells[i].EndBatchUpdate();
		}
	}

	/// <summary>
	/// The child panels and cells are disposed by the base control through its Controls collection.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if(disposing && components!=null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds the panel tree. outerPanel fills the control, headerPanel docks at its top, 25 pixels
	/// high, and holds titlePanel, and daysPanel fills the rest, which is where CreateDayCells
	/// places the cells.
	/// </summary>
	private void InitializeComponent()
	{
		this.outerPanel=new System.Windows.Forms.Panel();
		this.daysPanel=new System.Windows.Forms.Panel();
		this.headerPanel=new System.Windows.Forms.Panel();
		this.titlePanel=new GradientPanel();
		this.outerPanel.SuspendLayout();
		this.headerPanel.SuspendLayout();
		this.SuspendLayout();
		// 
		// outerPanel
		// 
		this.outerPanel.Controls.Add(this.daysPanel);
		this.outerPanel.Controls.Add(this.headerPanel);
		this.outerPanel.Dock=System.Windows.Forms.DockStyle.Fill;
		this.outerPanel.Location=new System.Drawing.Point(0, 0);
		this.outerPanel.Name=EmbeddedStrings.LookupString(-896165100);
		this.outerPanel.Padding=new System.Windows.Forms.Padding(1);
		this.outerPanel.Size=new System.Drawing.Size(198, 160);
		this.outerPanel.TabIndex=2;
		// 
		// daysPanel
		// 
		this.daysPanel.Dock=System.Windows.Forms.DockStyle.Fill;
		this.daysPanel.Location=new System.Drawing.Point(1, 26);
		this.daysPanel.Name=EmbeddedStrings.LookupString(-896209432);
		this.daysPanel.Size=new System.Drawing.Size(196, 133);
		this.daysPanel.TabIndex=3;
		// 
		// headerPanel
		// 
		this.headerPanel.Controls.Add(this.titlePanel);
		this.headerPanel.Dock=System.Windows.Forms.DockStyle.Top;
		this.headerPanel.Location=new System.Drawing.Point(1, 1);
		this.headerPanel.Name=EmbeddedStrings.LookupString(-896165110);
		this.headerPanel.Padding=new System.Windows.Forms.Padding(0, 0, 0, 1);
		this.headerPanel.Size=new System.Drawing.Size(196, 25);
		this.headerPanel.TabIndex=2;
		// 
		// titlePanel
		// 
		this.titlePanel.BackColor=System.Drawing.Color.Gainsboro;
		this.titlePanel.SetGradientTop(System.Drawing.Color.White);
		this.titlePanel.Dock=System.Windows.Forms.DockStyle.Fill;
		this.titlePanel.Font=new System.Drawing.Font(EmbeddedStrings.LookupString(-896205668), 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit .Point, ((byte)(128)));
		this.titlePanel.ForeColor=System.Drawing.SystemColors.WindowText;
		this.titlePanel.Location=new System.Drawing.Point(0, 0);
		this.titlePanel.Name=EmbeddedStrings.LookupString(-896164876);
		this.titlePanel.Size=new System.Drawing.Size(196, 24);
		this.titlePanel.TabIndex=1;
		this.titlePanel.Text=EmbeddedStrings.LookupString(-896164890);
		// 
		// WeekView
		// 
		this.AutoScaleDimensions=new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.outerPanel);
		this.Name=EmbeddedStrings.LookupString(-896164923);
		this.Size=new System.Drawing.Size(198, 160);
		this.outerPanel.ResumeLayout(false);
		this.headerPanel.ResumeLayout(false);
		this.ResumeLayout(false);
	}
}
