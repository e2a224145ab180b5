/*
 * Shows one month of an event table in a calendar control and lets the user move between months.
 * Load sets the form title and draws the month of currentDate. The previous, today and next
 * commands come from the context menu, the toolbar or Ctrl+arrow keys, and each one calls
 * ShowMonth and then UpdateStatusText. ShowMonth selects a date and hands the calendar tiles built
 * from the eventTable rows of that year and month, narrowed by categoryFilter.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

public sealed class CalendarForm : StatusBarForm2
{

	private IContainer components;
	private CalendarControl3 monthCalendar;

	private ContextMenuStrip contextMenuStrip;
	private ToolStripMenuItem prevMonthMenuItem;
	private ToolStripMenuItem todayMenuItem;
	private ToolStripMenuItem nextMonthMenuItem;
	private ImageList imageList;
	private Panel containerPanel;
	private ToolStrip topToolStrip;
	private ToolStripSeparator toolStripSeparator1;
	private ToolStripButton prevMonthButton;
	private ToolStripButton todayButton;
	private ToolStripButton nextMonthButton;
	private ToolStripSeparator toolStripSeparator2;

	/// <summary>
	/// Only the Load handler reads this field. Later navigation starts from the calendar's selected
	/// date and leaves it unchanged. If it is never set it stays default(DateTime), so January of
	/// year 1 is drawn.
	/// </summary>
	private DateTime currentDate;
	/// <summary>
	/// Must not be null when a month is drawn, because SelectEventRows reads its Length. An empty
	/// string turns the category condition off.
	/// </summary>
	private string categoryFilter;
	private string title;
	private DataTable eventTable;

	public CalendarForm()
	{

		//This call is required by the designer.
		InitializeComponent();

		//Add any initialization after the InitializeComponent() call.
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.containerPanel.Dock = DockStyle.Fill;
		this.monthCalendar.Dock = DockStyle.Fill;
		this.monthCalendar.ContextMenuStrip = this.contextMenuStrip;
		this.monthCalendar.SetSelectionEnabled(false);
		this.monthCalendar.SetCellForeColor(Color.Red);

		this.prevMonthMenuItem.Click += eventHandler_PrevMonth;
		this.todayMenuItem.Click    += eventHandler_Today;
		this.nextMonthMenuItem.Click += eventHandler_NextMonth;

		this.prevMonthButton.Click += eventHandler_PrevMonth;
		this.todayButton    .Click += eventHandler_Today;
		this.nextMonthButton.Click += eventHandler_NextMonth;

		// KeyPreview makes the form raise KeyDown even while the calendar or another child control
		// has focus.
		this.KeyPreview  = true;
		this.Load       += eventHandler_Load;
		this.KeyDown    += eventHandler_KeyDown;
	}
	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalendarForm));
		this.monthCalendar = new CalendarControl3();
		this.contextMenuStrip = new ContextMenuStrip(this.components);
		this.prevMonthMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.todayMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.nextMonthMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.imageList = new ImageList(this.components);
		this.containerPanel = new System.Windows.Forms.Panel();
		this.topToolStrip = new System.Windows.Forms.ToolStrip();
		this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
		this.prevMonthButton = new System.Windows.Forms.ToolStripButton();
		this.todayButton = new System.Windows.Forms.ToolStripButton();
		this.nextMonthButton = new System.Windows.Forms.ToolStripButton();
		this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
		this.contextMenuStrip.SuspendLayout();
		this.containerPanel.SuspendLayout();
		this.topToolStrip.SuspendLayout();
		this.SuspendLayout();
		// 
		// MonthCalendar
		// 
		this.monthCalendar.SetBorderColor(Color.FromArgb(127, 157, 185));
		this.monthCalendar.SetCellBackColor(Color.Silver);
		this.monthCalendar.Dock = System.Windows.Forms.DockStyle.Fill;
		this.monthCalendar.SetSelectionEnabled(false);
		this.monthCalendar.Location = new System.Drawing.Point(0, 25);
		this.monthCalendar.SetMaxSelectionCount(6);
		this.monthCalendar.Name = "monthCalendar";
		this.monthCalendar.SetSelectedDate(new DateTime(2011, 6, 12, 0, 0, 0, 0));
		this.monthCalendar.Size = new System.Drawing.Size(295, 236);
		this.monthCalendar.TabIndex = 1;
		this.monthCalendar.SetHeaderBackColor(Color.FromArgb(127, 157, 185));
		this.monthCalendar.SetCellForeColor(System.Drawing.SystemColors.ControlText);
		this.monthCalendar.SetDayNotes(null);
		this.monthCalendar.SetYear(2011);
		// 
		// ContextMenuStrip
		// 
		this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.prevMonthMenuItem,this.todayMenuItem,this.nextMonthMenuItem});
		this.contextMenuStrip.Name = "ContextMenuStrip";
		this.contextMenuStrip.Size = new System.Drawing.Size(178, 70);
		// 
		// PrevMonthMenuItem
		// 
		this.prevMonthMenuItem.Name = "todayMenuItem";
		this.prevMonthMenuItem.ShortcutKeyDisplayString = "Ctrl+\u2190";
		this.prevMonthMenuItem.Size = new System.Drawing.Size(177, 22);
		this.prevMonthMenuItem.Text = "Предыдущий месяц";
		// 
		// TodayMenuItem
		// 
		this.todayMenuItem.Name = "prevMonthMenuItem";
		this.todayMenuItem.ShortcutKeyDisplayString = "Ctrl+\u2191";
		this.todayMenuItem.Size = new System.Drawing.Size(177, 22);
		this.todayMenuItem.Text = "Сегодня";
		// 
		// NextMonthMenuItem
		// 
		this.nextMonthMenuItem.Name = "nextMonthMenuItem";
		this.nextMonthMenuItem.ShortcutKeyDisplayString = "Ctrl+\u2192";
		this.nextMonthMenuItem.Size = new System.Drawing.Size(177, 22);
		this.nextMonthMenuItem.Text = "Следующий месяц";
		// 
		// ImageList
		// 
		this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageList.ImageStream")));
		this.imageList.TransparentColor = System.Drawing.Color.Transparent;
		this.imageList.Images.SetKeyName(0, "Previous_16x16.png");
		this.imageList.Images.SetKeyName(1, "Back_16x16.png");
		this.imageList.Images.SetKeyName(2, "Home_16x16.png");
		this.imageList.Images.SetKeyName(3, "Next_16x16.png");
		this.imageList.Images.SetKeyName(4, "Forward_16x16.png");
		// 
		// ContainerPanel
		// 
		this.containerPanel.Controls.Add(this.monthCalendar);
		this.containerPanel.Controls.Add(this.topToolStrip);
		this.containerPanel.Dock = DockStyle.Fill;
		this.containerPanel.Location = new System.Drawing.Point(0, 0);
		this.containerPanel.Name = "containerPanel";
		this.containerPanel.Size = new System.Drawing.Size(295, 261);
		this.containerPanel.TabIndex = 0;
		// 
		// TopToolStrip
		// 
		this.topToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
		this.topToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.toolStripSeparator1,this.prevMonthButton,this.todayButton,this.nextMonthButton,this.toolStripSeparator2});
		this.topToolStrip.Location = new System.Drawing.Point(0, 0);
		this.topToolStrip.Name = "topToolStrip";
		this.topToolStrip.Size = new System.Drawing.Size(295, 25);
		this.topToolStrip.TabIndex = 0;
		this.topToolStrip.Text = "ToolStrip1";
		// 
		// ToolStripSeparator1
		// 
		this.toolStripSeparator1.Name = "toolStripSeparator1";
		this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
		// 
		// PrevMonthButton
		// 
		this.prevMonthButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.prevMonthButton.Image = ((System.Drawing.Image)(resources.GetObject("prevMonthButton.Image")));
		this.prevMonthButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.prevMonthButton.Name = "prevMonthButton";
		this.prevMonthButton.Size = new System.Drawing.Size(23, 22);
		this.prevMonthButton.Text = "Предыдущий месяц";
		// 
		// TodayButton
		// 
		this.todayButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.todayButton.Image = ((System.Drawing.Image)(resources.GetObject("nextMonthButton.Image")));
		this.todayButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.todayButton.Name = "nextMonthButton";
		this.todayButton.Size = new System.Drawing.Size(23, 22);
		this.todayButton.Text = "Следующий месяц";
		// 
		// NextMonthButton
		// 
		this.nextMonthButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.nextMonthButton.Image = ((System.Drawing.Image)(resources.GetObject("todayButton.Image")));
		this.nextMonthButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.nextMonthButton.Name = "todayButton";
		this.nextMonthButton.Size = new System.Drawing.Size(23, 22);
		this.nextMonthButton.Text = "Текущая дата";
		// 
		// ToolStripSeparator2
		// 
		this.toolStripSeparator2.Name = "toolStripSeparator2";
		this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
		// 
		// CalendarForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 12.0f);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(295, 283);
		this.Controls.Add(this.containerPanel);
		this.Name = "LYH_CalendarForm";
		this.Text = "Календарь реестра уведомлений верхнего уровня";
		this.Controls.SetChildIndex(this.containerPanel, 0);
		this.contextMenuStrip.ResumeLayout(false);
		this.containerPanel.ResumeLayout(false);
		this.containerPanel.PerformLayout();
		this.topToolStrip.ResumeLayout(false);
		this.topToolStrip.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();
	}


	internal DateTime GetCurrentDate()
	{
		return this.currentDate;
	}
	internal void SetCurrentDate(DateTime value)
	{
		this.currentDate = value;
	}
	internal string GetCategoryFilter()
	{
		return this.categoryFilter;
	}
	internal void SetCategoryFilter(string value)
	{
		this.categoryFilter = value;
	}
	internal string GetTitle()
	{
		return this.title;
	}
	internal void SetTitle(string value)
	{
		this.title = value;
	}
	internal DataTable GetEventTable()
	{
		return this.eventTable;
	}
	internal void SetEventTable(DataTable value)
	{
		this.eventTable = value;
	}



	//=== События формы ===

	//Событие формы "Загрузка"
	private void eventHandler_Load(object sender, EventArgs e)
	{
		// Load also runs in the designer, where eventTable is not set, so nothing is drawn there.
		if (base.DesignMode == true)
		{
			return;
		}
		try
		{
			this.Text = this.title;

			// Images are looked up by key in imageList and replace the ones loaded in
			// InitializeComponent, so the menu items and buttons share one icon per command.
			this.prevMonthMenuItem.Image = this.imageList.Images["Previous_16x16.png"];
			this.todayMenuItem.Image = this.imageList.Images["Home_16x16.png"];
			this.nextMonthMenuItem.Image = this.imageList.Images["Next_16x16.png"];

			this.prevMonthButton.Image = this.imageList.Images["Previous_16x16.png"];
			this.todayButton.Image = this.imageList.Images["Home_16x16.png"];
			this.nextMonthButton.Image = this.imageList.Images["Next_16x16.png"];

			this.monthCalendar.SetSelectionEnabled(false);
			this.ShowMonth(this.currentDate);
			this.UpdateStatusText();
		}
		catch (Exception ex)
		{
			AppUtilities.ShowError(this, ex);
		}
	}

	//Событие формы "Нажатие кнопки"
	private void eventHandler_KeyDown(object sender, KeyEventArgs e)
	{

		// Only Ctrl combinations navigate: Ctrl+Left goes back a month, Ctrl+Down jumps to today
		// and Ctrl+Right goes forward. Other keys pass through.
		if (e.Control == true)
		{
			switch (e.KeyCode)
			{
				case System.Windows.Forms.Keys.Left:
					eventHandler_PrevMonth(this.prevMonthMenuItem, e);
					break;
				case System.Windows.Forms.Keys.Down:
					eventHandler_Today(this.todayMenuItem, e);
					break;
				case System.Windows.Forms.Keys.Right:
					eventHandler_NextMonth(this.nextMonthMenuItem, e);
					break;
			}
		}
	}

	//Событие "Предыдущий месяц"
	private void eventHandler_PrevMonth(object sender, EventArgs e)
	{
		try
		{
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			// Steps from the calendar's selected date, not from currentDate. AddMonths clamps the
			// day, so one step back from the 31st of March gives the last day of February, and
			// stepping forward again gives the 28th or 29th of March.
			DateTime v_new_dt = this.monthCalendar.GetSelectedDate();
			v_new_dt = v_new_dt.AddMonths(-1);
			this.ShowMonth(v_new_dt);
			this.UpdateStatusText();
		}
		catch (Exception ex)
		{
			AppUtilities.ShowError(this, ex);
		}
		finally
		{
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	//Событие "Сегодня"
	private void eventHandler_Today(object sender, EventArgs e)
	{
		try
		{
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			DateTime v_new_dt = System.DateTime.Today;
			this.ShowMonth(v_new_dt);
			this.UpdateStatusText();
		}
		catch (Exception ex)
		{
			AppUtilities.ShowError(this, ex);
		}
		finally
		{
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	//Событие "Следующий месяц"
	private void eventHandler_NextMonth(object sender, EventArgs e)
	{
		try
		{
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			DateTime v_new_dt = this.monthCalendar.GetSelectedDate();
			v_new_dt = v_new_dt.AddMonths(1);
			this.ShowMonth(v_new_dt);
			this.UpdateStatusText();
		}
		catch (Exception ex)
		{
			AppUtilities.ShowError(this, ex);
		}
		finally
		{
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	//=== Функции ===

	//Установить календарь в новую позицию и отметить дни месяца
	private void ShowMonth(DateTime pv_dt)
	{
		this.monthCalendar.SetSelectedDate(pv_dt);

		// Tiles are rebuilt from eventTable on each call, so changes to the table show on the next
		// navigation.
		TileCollection tiles = this.BuildTiles(pv_dt);

		this.monthCalendar.SetDayNotes(tiles);
	}
	//Обновить строку состояния (в соответствии с положением календаря)
	private void UpdateStatusText()
	{
		//Текущая дата календаря
		string v_date_str = this.monthCalendar.GetSelectedDate().ToString(ThemeCatalog.StyleSheet);
		// ThemeCatalog.StyleSheet is used as the DateTime format string. The status label comes
		// from the base form.
		this.GetStatusLabel().Text = v_date_str;
	}
	//Получить список выделенных дат календаря
	private TileCollection BuildTiles(DateTime v_dt)
	{
		DataRow[] v_dr_s = this.SelectEventRows(this.categoryFilter, v_dt);

		TileCollection tiles = new TileCollection();
		for (int j = 0; j <= (v_dr_s.Length - 1); j++)
		{
			DataRow v_dr = v_dr_s[j];

			string v_attention_str = v_dr[CalendarControl.ResourceKeyAB].ToString();
			bool v_attention_lgc = false;
			// A DBNull or non-boolean value parses as false. Text such as True or false, in any
			// letter case, parses normally, and only true names the tile Attention.
			bool.TryParse(v_attention_str, out v_attention_lgc);

			string v_actiondate_str = "";
			if (v_attention_lgc == true)
			{
				v_actiondate_str = "Attention";
			}

			string v_daynum_str = v_dr[CalendarControl.DayColumn].ToString();
			int v_daynum_int = -1;
			// Rows whose day is not an integer add no tile. Two rows on the same day add two tiles
			// with the same index.
			if (int.TryParse(v_daynum_str, out v_daynum_int) == true)
			{
				TileItem tile = new TileItem();
				tile.SetIndex(v_daynum_int);
				tile.SetName(v_actiondate_str);
				tiles.AddItem(tile);
			}
		}
		return tiles;
	}
	private DataRow[] SelectEventRows(string pv_category_str, DateTime pv_dt)
	{
		int v_year_int = pv_dt.Year;
		int v_month_int = pv_dt.Month;

		// The day part of pv_dt is ignored, so every row of that year and month matches. Rows come
		// back sorted by day.
		string v_filter_str = CalendarControl.YearColumn + "=" + v_year_int + " AND " + CalendarControl.MonthColumn + "=" + v_month_int + "";
		if (0 < pv_category_str.Length)
		{
			// Single quotes are doubled for the DataTable expression syntax, so a category ab'c
			// becomes 'ab''c' and cannot end the literal early.
			v_filter_str = v_filter_str + " AND " + CalendarControl.ResourceKeyY + "='" + pv_category_str.Replace("'", "''") + "'";
		}
		string v_sort_str = CalendarControl.DayColumn;

		DataRow[] v_dr_s = this.eventTable.Select(v_filter_str, v_sort_str);

		return v_dr_s;
	}
}
