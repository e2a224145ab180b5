/*
 * Lists the rows of itemTable as check boxes and records which ones the user toggles. Load calls
 * actualize, which fills the list sorted by ResourceKeyZ then ResourceKeyY. It pre-checks each
 * item whose ResourceKeyY code has a true flag in the stateTable rows for currentDate. isFilling
 * and isLoaded make eventHandler_ItemChecked ignore the check changes that this fill causes. After
 * loading, each toggle stores the item's latest checked state in checkedStates under its code, and
 * callers read it back through GetCheckedStates.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

public sealed class DailyChecklistForm : OkCancelDialog
{

	private DataTable sourceTable;
	private DataTable lookupTable;
	private DataTable itemTable;
	private DataTable stateTable;

	private DateTime currentDate;
	private CalendarControl columnNames;

	private string filterText;
	/// <summary>
	/// Created on the first toggle after load, so it is null if the user changed nothing. It holds
	/// only the toggled codes, each with its last checked value.
	/// </summary>
	private Hashtable checkedStates;

	/// <summary>
	/// True while actualize fills the list, so check changes made by the fill are not recorded as
	/// user toggles.
	/// </summary>
	private bool isFilling = false;
	/// <summary>
	/// Set in the Load handler's finally block, even after an error, so toggles count only once the
	/// initial fill has run.
	/// </summary>
	private bool isLoaded = false;

	private IContainer components;
	private SortableListView listView;
	private ColumnHeader columnHeader1;

	public DailyChecklistForm()
	{

		//This call is required by the designer.
		InitializeComponent();


		//Add any initialization after the InitializeComponent() call.
		this.listView.HeaderStyle = ColumnHeaderStyle.None;
		this.listView.LabelEdit = false;
		this.listView.MultiSelect = false;
		this.listView.CheckBoxes = true;
		this.listView.Columns.Clear();
		// These settings run after InitializeComponent and replace its Details view and header
		// style with a headerless list.
		this.listView.View = System.Windows.Forms.View.List;

		this.listView.ItemChecked += this.eventHandler_ItemChecked;
		this.listView.SelectedIndexChanged += this.eventHandler_SelectedIndexChanged;
		this.Load += this.eventHandler_Load;

		isFilling = false;
		isLoaded = false;
	}
	public DataTable GetSourceTable()
	{
		return this.sourceTable;
	}
	public void SetSourceTable(DataTable value)
	{
		this.sourceTable = value;
	}
	public DataTable GetLookupTable()
	{
		return this.lookupTable;
	}
	public void SetLookupTable(DataTable value)
	{
		this.lookupTable = value;
	}
	internal DataTable GetItemTable()
	{
		return this.itemTable;
	}
	internal void SetItemTable(DataTable value)
	{
		this.itemTable = value;
	}
	internal DataTable GetStateTable()
	{
		return this.stateTable;
	}
	internal void SetStateTable(DataTable value)
	{
		this.stateTable = value;
	}
	//Текущая дата
	public DateTime GetCurrentDate()
	{
		return this.currentDate;
	}
	public void SetCurrentDate(DateTime value)
	{
		this.currentDate = value;
		// ThemeCatalog.ConfigPath is used as the DateTime format string, and the result becomes
		// the dialog title.
		string v_date_str = this.currentDate.ToString(ThemeCatalog.ConfigPath);
		this.Text = v_date_str;
	}
	public CalendarControl GetColumnNames()
	{
		return this.columnNames;
	}
	public void SetColumnNames(CalendarControl value)
	{
		this.columnNames = value;
	}
	public string GetFilterText()
	{
		return this.filterText;
	}
	public void SetFilterText(string value)
	{
		this.filterText = value;
	}
	//Коллекция для хранения информации по состоянию галочек
	internal Hashtable GetCheckedStates()
	{
		return this.checkedStates;
	}

	//=== События формы ===

	//Событие формы "Загрузка"
	private void eventHandler_Load(object sender, EventArgs e)
	{
		if (this.DesignMode == true)
		{
			return;
		}
		try
		{
			this.actualize();
			this.update();
		}
		catch (Exception ex)
		{
			AppUtilities.ShowError(this, ex);
		}
		finally
		{
			this.isLoaded = true;
		}
	}
	//Событие ListView "Обработка галочек"
	private void eventHandler_ItemChecked(object sender, ItemCheckedEventArgs e)
	{
		if (this.isFilling == true)
		{
			return;
		}
		if (this.isLoaded == false)
		{
			return;
		}

		if (this.checkedStates == null)
		{
			this.checkedStates = new System.Collections.Hashtable();
		}
		try
		{
			if (e.Item == null)
			{
				return;
			}
			if (e.Item.Tag == null)
			{
				return;
			}
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

			ListViewItem lvi = e.Item;

			DataRow v_dr = (DataRow)lvi.Tag;
			string v_folder_code_str = v_dr[CalendarControl.ResourceKeyY].ToString();

			bool v_check_lgc = lvi.Checked;
			// Contains followed by Add or assignment keeps one entry per code. Checking and then
			// unchecking the same item leaves false stored for it.
			if (!this.checkedStates.Contains(v_folder_code_str))
			{
				this.checkedStates.Add(v_folder_code_str, v_check_lgc);
			}
			else
			{
				this.checkedStates[v_folder_code_str] = v_check_lgc;
			}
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
	//Событие ListView "Выбраный элемент"
	private void eventHandler_SelectedIndexChanged(object sender, EventArgs e)
	{
		try
		{
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			this.update();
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

	//=== функции формы ===

	//Актуализация
	private void actualize()
	{
		try
		{
			//Признак обработки
			this.isFilling = true;

			//Очистить список
			this.listView.BeginUpdate();
			this.listView.Items.Clear();

			//Проверка загрузки таблицы
			if (this.itemTable == null)
			{
				// With no itemTable the list stays empty. The finally block still ends the update
				// and clears isFilling.
				return;
			}

			//Восстановить состояние галочек
			DataRow[] v_dr_s = this.GetDayRows();
			// Maps each code to the boolean in ResourceKeyAB of that day's stateTable rows. Only
			// the first row for each code counts, and a value that is not a boolean gives false.
			System.Collections.Hashtable v_check_hash = new System.Collections.Hashtable();
			for (int i = 0; i <= (v_dr_s.Length - 1); i++)
			{
				DataRow v_dr = v_dr_s[i];

				string v_folder_code_str = v_dr[CalendarControl.ResourceKeyY].ToString();
				string v_check_str = v_dr[CalendarControl.ResourceKeyAB].ToString();
				bool v_check_lgc = false;
				bool.TryParse(v_check_str, out v_check_lgc);

				if (!v_check_hash.Contains(v_folder_code_str))
				{
					v_check_hash.Add(v_folder_code_str, v_check_lgc);
				}
			}

			//Заполнить список
			string v_sort_str = CalendarControl.ResourceKeyZ + " ASC, " + CalendarControl.ResourceKeyY;
			// An empty filter selects every item row, ordered by ResourceKeyZ then ResourceKeyY.
			DataRow[] v_dra = this.itemTable.Select(string.Empty, v_sort_str);
			for (int j = 0; j <= (v_dra.Length - 1); j++)
			{
				DataRow v_dr = v_dra[j];
				string v_num_str = v_dr[CalendarControl.ResourceKeyY].ToString();
				string v_name_str = v_dr[CalendarControl.ResourceKeyZ].ToString();

				ListViewItem lvi = this.listView.AddRow(false, new string[] { v_name_str });
				// The row is kept in Tag so that eventHandler_ItemChecked can read its code.
				lvi.Tag = v_dr;

				bool v_check_lgc = false;
				// Items with no state row for the day start unchecked.
				if (v_check_hash[v_num_str] != null)
				{
					v_check_lgc = System.Convert.ToBoolean(v_check_hash[v_num_str]);
				}
				lvi.Checked = v_check_lgc;

			}
			this.update();
		}
		finally
		{
			this.listView.EndUpdate();
			this.isFilling = false;
		}
	}
	//Записи за текущую дату
	private DataRow[] GetDayRows()
	{
		return this.GetDayRows(string.Empty);
	}
	//Записи за текущую дату (с отбором по коду, если он задан)
	private DataRow[] GetDayRows(string v_name_str)
	{
		//Дата
		int v_year_int = this.currentDate.Year;
		int v_month_int = this.currentDate.Month;
		int v_day_int = this.currentDate.Day;

		// Matches the year, month and day of currentDate. An empty code skips the code condition;
		// otherwise the code is quoted with its single quotes doubled.
		string v_filter_str = CalendarControl.YearColumn + "=" + v_year_int + " AND " + CalendarControl.MonthColumn + "=" + v_month_int + " AND " + CalendarControl.DayColumn + "=" + v_day_int;
		if (0 < v_name_str.Length)
		{
			v_filter_str = v_filter_str + " AND " + CalendarControl.ResourceKeyY + "='" + v_name_str.Replace("'", "''") + "'";
		}
		string v_sort_str = CalendarControl.DayColumn;
		// stateTable must be set whenever itemTable is, or this Select throws.
		DataRow[] v_dr_s = this.stateTable.Select(v_filter_str, v_sort_str);

		return v_dr_s;
	}
	//Обновить
	private void update()
	{
		int v_items_count = this.listView.SelectedItems.Count;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}
	/// <summary>
	/// Places the okButton, cancelButton and divider inherited from OkCancelDialog and adds the
	/// list view. The constructor later overrides several of the list settings made here.
	/// </summary>
	private void InitializeComponent()
	{
		this.listView = new SortableListView();
		this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
		this.SuspendLayout();
		// 
		// cancelButton
		// 
		this.cancelButton.Location = new System.Drawing.Point(306, 292);
		// 
		// okButton
		// 
		this.okButton.Location = new System.Drawing.Point(8, 292);
		// 
		// divider
		// 
		this.divider.Location = new System.Drawing.Point(4, 284);
		this.divider.Size = new System.Drawing.Size(386, 2);
		// 
		// listView
		// 
		this.listView.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {this.columnHeader1});
		this.listView.FullRowSelect = true;
		this.listView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
		this.listView.HideSelection = false;
		this.listView.Location = new System.Drawing.Point(8, 8);
		this.listView.SetColumnWidth(70);
		this.listView.MultiSelect = false;
		this.listView.Name = "";
		this.listView.Size = new System.Drawing.Size(378, 270);
		this.listView.TabIndex = 4;
		this.listView.UseCompatibleStateImageBehavior = false;
		this.listView.View = System.Windows.Forms.View.Details;
		// 
		// columnHeader1
		// 
		this.columnHeader1.Text = "";
		// 
		// DailyChecklistForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 12.0f);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(394, 328);
		this.Controls.Add(this.listView);
		this.Name = "";
		this.Text = "";
		this.Controls.SetChildIndex(this.okButton, 0);
		this.Controls.SetChildIndex(this.cancelButton, 0);
		this.Controls.SetChildIndex(this.divider, 0);
		this.Controls.SetChildIndex(this.listView, 0);
		this.ResumeLayout(false);
	}

}
