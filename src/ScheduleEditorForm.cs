/*
 * Dialog that edits one schedule row of a DataTable. The caller hands in the source table, the
 * lookup tables and the image lists. SetCurrentRow then fills the controls through SetDisplay, and
 * GetCurrentRow writes them back through SetMaster, creating and adding a new row when none was
 * given. The lookup tables and image lists should be set before SetCurrentRow, because SetDisplay
 * reloads the selector from them. The icon/sound button opens an import dialog over the same
 * tables; when it reports changes, the selector is reloaded and IsSaved returns true.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

public sealed class ScheduleEditorForm : OkCancelDialog {
	private IContainer components;
	private DateRangePicker2 m_TimePeriod;
	private LabeledTextBox m_TextBox1;
	private Label rlLabel1;
	private PathPickerControl m_TextBox2;
	private NotesEditor m_TextBox5;
	private GroupBox rlGroupBox2;
	private GroupBox rlGroupBox3;
	private CheckBox m_CheckBox2;
	private RadioButton m_RadioButton1;
	private RadioButton m_RadioButton2;
	private RadioButton m_RadioButton3;
	private RadioButton m_RadioButton4;
	private Label rlLabel2;
	private CheckBox m_CheckBox3;
	private DataSourceSelector m_Sparrow1;
	private GroupBox rlGroupBox4;
	private Button m_Button6;
	private Label rlLabel3;
	private CustomDatePicker m_DateTimePicker1;
	private DelayedToolTip rlMetroToolTip1;
	private ImageList m_Image1;
	private DateTime m_Date;
	private DataTable m_Table;
	private DataRow m_TmpRow;
	private DataTable m_Icon;
	private DataTable m_Stamp;
	private ImageList m_IconList;
	private DataTable m_Sound;
	private ImageList m_SoundList;
	private bool m_bModify;

	// Constructor.
	public ScheduleEditorForm()
	{
		// Required to designer support.
		InitializeComponent();

		// Defaults for a new entry leave "On" and "Keep" selected; SetDisplay replaces them when a
		// row is supplied.
		m_TextBox1.Text = string.Empty;
		m_TextBox5.Text = string.Empty;
		m_CheckBox2.Checked = false;
		m_CheckBox3.Checked = false;
		m_RadioButton2.Checked = true;
		m_RadioButton4.Checked = true;

		m_Button6.Click += new EventHandler(SysCmdButth_Click);

		// Processing in load of form.
		Load += new EventHandler(this.OnLoad);

		// A 32-bit 16x16 list is created here so the field is not null; SetImageList replaces it.
		this.m_IconList = new ImageList();
		this.m_IconList.ColorDepth = ColorDepth.Depth32Bit;
		this.m_IconList.ImageSize = new Size(16, 16);
	}

	/// <summary>
	/// Release of resource that are being used.
	/// </summary>
	/// <param name="bManagedReleaseRequest">When you call in user code is true, is releasing in finalize method in false.</param>
	protected override void Dispose(bool bManagedReleaseRequest)
	{
		// Components are disposed only on an explicit Dispose, not from the finalizer.
		if (bManagedReleaseRequest && components != null)
		{
			components.Dispose();
		}
		base.Dispose(bManagedReleaseRequest);
	}

	private void InitializeComponent()
	{
		components = new Container();
		ComponentResourceManager resources = new ComponentResourceManager(typeof(ScheduleEditorForm));
		this.m_TimePeriod = new DateRangePicker2();
		this.m_TextBox1 = new LabeledTextBox();
		this.rlLabel1 = new Label();
		this.m_TextBox2 = new PathPickerControl();
		this.m_TextBox5 = new NotesEditor();
		this.rlGroupBox2 = new GroupBox();
		this.m_RadioButton1 = new RadioButton();
		this.m_RadioButton2 = new RadioButton();
		this.m_CheckBox2 = new CheckBox();
		this.rlGroupBox3 = new GroupBox();
		this.m_CheckBox3 = new CheckBox();
		this.m_RadioButton3 = new RadioButton();
		this.m_RadioButton4 = new RadioButton();
		this.rlLabel2 = new Label();
		this.m_Sparrow1 = new DataSourceSelector();
		this.rlGroupBox4 = new GroupBox();
		this.m_Button6 = new Button();
		this.rlLabel3 = new Label();
		this.m_DateTimePicker1 = new CustomDatePicker();
		this.rlMetroToolTip1 = new DelayedToolTip();
		this.m_Image1 = new ImageList(components);
		this.rlGroupBox2.SuspendLayout();
		this.rlGroupBox3.SuspendLayout();
		this.rlGroupBox4.SuspendLayout();
		this.SuspendLayout();
		//
		// cancelButton.
		//
		this.cancelButton.Location = new Point(376, 414);
		this.cancelButton.TabIndex = 10;
		//
		// okButton.
		//
		this.okButton.Location = new Point(8, 414);
		this.okButton.TabIndex = 9;
		//
		// divider.
		//
		this.divider.Location = new Point(4, 406);
		this.divider.Size = new Size(456, 2);
		this.divider.TabIndex = 8;
		//
		// m_TimePeriod
		//
		this.m_TimePeriod.Cursor = Cursors.Default;
		this.m_TimePeriod.Location = new Point(288, 4);
		this.m_TimePeriod.Name = "m_TimePeriod";
		this.m_TimePeriod.Size = new Size(168, 44);
		this.m_TimePeriod.TabIndex = 2;
		this.m_TimePeriod.SetCaption(EmbeddedStrings.LookupString(-896266309));
		//
		// m_TextBox1
		//
		this.m_TextBox1.SetLabelText(EmbeddedStrings.LookupString(-896266322));
		this.m_TextBox1.Location = new Point(8, 52);
		this.m_TextBox1.Name = "m_TextBox1";
		this.m_TextBox1.Size = new Size(448, 43);
		this.m_TextBox1.TabIndex = 3;
		//
		// rlLabel1
		//
		this.rlLabel1.Location = new Point(196, 16);
		this.rlLabel1.Name = "rlLabel1";
		this.rlLabel1.Size = new Size(96, 24);
		this.rlLabel1.TabIndex = 1;
		this.rlLabel1.Text = "Display";
		this.rlLabel1.TextAlign = ContentAlignment.MiddleLeft;
		//
		// m_TextBox2
		//
		this.m_TextBox2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		this.m_TextBox2.SetCaption(EmbeddedStrings.LookupString(-896237036));
		this.m_TextBox2.SetPath(string.Empty);
		this.m_TextBox2.Location = new Point(12, 16);
		this.m_TextBox2.Name = "m_TextBox2";
		this.m_TextBox2.Size = new Size(428, 40);
		this.m_TextBox2.TabIndex = 0;
		//
		// m_TextBox5
		//
		this.m_TextBox5.SetTitle("It does?the detailed setup matter?");
		this.m_TextBox5.Location = new Point(8, 100);
		this.m_TextBox5.Name = "m_TextBox5";
		this.m_TextBox5.Size = new Size(448, 76);
		this.m_TextBox5.TabIndex = 4;
		//
		// rlGroupBox2
		//
		this.rlGroupBox2.Controls.Add(this.m_RadioButton1);
		this.rlGroupBox2.Controls.Add(this.m_RadioButton2);
		this.rlGroupBox2.Controls.Add(this.m_CheckBox2);
		this.rlGroupBox2.Controls.Add(this.rlLabel1);
		this.rlGroupBox2.Location = new Point(8, 264);
		this.rlGroupBox2.Name = "m_TextBox6";
		this.rlGroupBox2.Size = new Size(448, 44);
		this.rlGroupBox2.TabIndex = 6;
		this.rlGroupBox2.TabStop = false;
		this.rlGroupBox2.Text = "?";
		//
		// m_RadioButton1
		//
		this.m_RadioButton1.Location = new Point(372, 16);
		this.m_RadioButton1.Name = "m_RadioButton1";
		this.m_RadioButton1.Size = new Size(72, 24);
		this.m_RadioButton1.TabIndex = 3;
		this.m_RadioButton1.TabStop = true;
		this.m_RadioButton1.Text = "OFF";
		this.m_RadioButton1.UseVisualStyleBackColor = true;
		//
		// m_RadioButton2
		//
		this.m_RadioButton2.Location = new Point(296, 16);
		this.m_RadioButton2.Name = "m_RadioButton2";
		this.m_RadioButton2.Size = new Size(72, 24);
		this.m_RadioButton2.TabIndex = 2;
		this.m_RadioButton2.TabStop = true;
		this.m_RadioButton2.Text = "On";
		this.m_RadioButton2.UseVisualStyleBackColor = true;
		//
		// m_CheckBox2
		//
		this.m_CheckBox2.Location = new Point(16, 16);
		this.m_CheckBox2.Name = "m_CheckBox2";
		this.m_CheckBox2.Size = new Size(136, 24);
		this.m_CheckBox2.TabIndex = 0;
		this.m_CheckBox2.Text = "Stick note to the top";
		this.m_CheckBox2.UseVisualStyleBackColor = true;
		//
		// rlGroupBox3
		//
		this.rlGroupBox3.Controls.Add(this.m_CheckBox3);
		this.rlGroupBox3.Controls.Add(this.m_RadioButton3);
		this.rlGroupBox3.Controls.Add(this.m_RadioButton4);
		this.rlGroupBox3.Controls.Add(this.rlLabel2);
		this.rlGroupBox3.Controls.Add(this.m_TextBox2);
		this.rlGroupBox3.Location = new Point(8, 316);
		this.rlGroupBox3.Name = "m_TextBox7";
		this.rlGroupBox3.Size = new Size(448, 84);
		this.rlGroupBox3.TabIndex = 7;
		this.rlGroupBox3.TabStop = false;
		this.rlGroupBox3.Text = "Note background";
		//
		// m_CheckBox3
		//
		this.m_CheckBox3.Location = new Point(16, 56);
		this.m_CheckBox3.Name = "m_CheckBox3";
		this.m_CheckBox3.Size = new Size(136, 24);
		this.m_CheckBox3.TabIndex = 1;
		this.m_CheckBox3.Text = "Alarm is Time period";
		this.m_CheckBox3.UseVisualStyleBackColor = true;
		//
		// m_RadioButton3
		//
		this.m_RadioButton3.Location = new Point(372, 56);
		this.m_RadioButton3.Name = "m_RadioButton3";
		this.m_RadioButton3.Size = new Size(72, 24);
		this.m_RadioButton3.TabIndex = 4;
		this.m_RadioButton3.TabStop = true;
		this.m_RadioButton3.Text = "Delete";
		this.m_RadioButton3.UseVisualStyleBackColor = true;
		//
		// m_RadioButton4
		//
		this.m_RadioButton4.Location = new Point(296, 56);
		this.m_RadioButton4.Name = "m_RadioButton4";
		this.m_RadioButton4.Size = new Size(72, 24);
		this.m_RadioButton4.TabIndex = 3;
		this.m_RadioButton4.TabStop = true;
		this.m_RadioButton4.Text = "Keep";
		this.m_RadioButton4.UseVisualStyleBackColor = true;
		//
		// rlLabel2
		//
		this.rlLabel2.Location = new Point(196, 56);
		this.rlLabel2.Name = "m_Label7";
		this.rlLabel2.Size = new Size(96, 24);
		this.rlLabel2.TabIndex = 2;
		this.rlLabel2.Text = "Operation to Complete";
		this.rlLabel2.TextAlign = ContentAlignment.MiddleLeft;
		//
		//m_Sparrow1
		//
		this.m_Sparrow1.AutoSize = true;
		this.m_Sparrow1.Location = new Point(12, 16);
		this.m_Sparrow1.Name = "m_Sparrow1";
		this.m_Sparrow1.Size = new Size(400, 48);
		this.m_Sparrow1.TabIndex = 0;
		//
		// rlGroupBox4
		//
		this.rlGroupBox4.Controls.Add(this.m_Button6);
		this.rlGroupBox4.Controls.Add(this.m_Sparrow1);
		this.rlGroupBox4.Location = new Point(8, 184);
		this.rlGroupBox4.Name = "m_TextBox4";
		this.rlGroupBox4.Size = new Size(448, 72);
		this.rlGroupBox4.TabIndex = 5;
		this.rlGroupBox4.TabStop = false;
		this.rlGroupBox4.Text = "Icon/Sound";
		//
		// m_Button6
		//
		this.m_Button6.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		this.m_Button6.Location = new Point(412, 36);
		this.m_Button6.Name = "m_Button6";
		this.m_Button6.Size = new Size(28, 28);
		this.m_Button6.TabIndex = 1;
		this.rlMetroToolTip1.SetToolTip(this.m_Button6, "Sets of master/icon/sound");
		this.m_Button6.UseVisualStyleBackColor = true;
		//
		// rlLabel3
		//
		this.rlLabel3.Location = new Point(8, 4);
		this.rlLabel3.Name = "m_Label6";
		this.rlLabel3.Size = new Size(272, 24);
		this.rlLabel3.TabIndex = 0;
		this.rlLabel3.Text = "Display start date";
		this.rlLabel3.TextAlign = ContentAlignment.MiddleLeft;
		//
		// m_DateTimePicker1
		//
		this.m_DateTimePicker1.CustomFormat = "   yyy/MM/dd";
		this.m_DateTimePicker1.Format = DateTimePickerFormat.Custom;
		this.m_DateTimePicker1.ImeMode = ImeMode.Disable;
		this.m_DateTimePicker1.Location = new Point(8, 28);
		this.m_DateTimePicker1.Name = "m_DateTimePicker1";
		this.m_DateTimePicker1.Size = new Size(272, 19);
		this.m_DateTimePicker1.TabIndex = 1;
		//
		// rlMetroToolTip1
		//
		this.rlMetroToolTip1.AutoPopDelay = 5000;
		this.rlMetroToolTip1.InitialDelay = 500;
		this.rlMetroToolTip1.ReshowDelay = 100;
		//
		// m_Image1
		//
		this.m_Image1.ImageStream = (ImageListStreamer)resources.GetObject("m_Image1.ImageStream");
		this.m_Image1.TransparentColor = Color.Transparent;
		this.m_Image1.Images.SetKeyName(0, "");
		//
		// ScheduleEditorForm
		//
		this.AutoScaleDimensions = new SizeF(6F, 12F);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.ClientSize = new Size(464, 450);
		this.Controls.Add(this.m_DateTimePicker1);
		this.Controls.Add(this.rlLabel3);
		this.Controls.Add(this.rlGroupBox4);
		this.Controls.Add(this.rlGroupBox3);
		this.Controls.Add(this.rlGroupBox2);
		this.Controls.Add(this.m_TextBox5);
		this.Controls.Add(this.m_TimePeriod);
		this.Controls.Add(this.m_TextBox1);
		this.Name = "DtDateEdit";
		this.Text = "DtDateEdit";
		this.Controls.SetChildIndex(this.m_TextBox1, 0);
		this.Controls.SetChildIndex(this.m_TimePeriod, 0);
		this.Controls.SetChildIndex(this.okButton, 0);
		this.Controls.SetChildIndex(this.cancelButton, 0);
		this.Controls.SetChildIndex(this.divider, 0);
		this.Controls.SetChildIndex(this.m_TextBox5, 0);
		this.Controls.SetChildIndex(this.rlGroupBox2, 0);
		this.Controls.SetChildIndex(this.rlGroupBox3, 0);
		this.Controls.SetChildIndex(this.rlGroupBox4, 0);
		this.Controls.SetChildIndex(this.rlLabel3, 0);
		this.Controls.SetChildIndex(this.m_DateTimePicker1, 0);
		this.rlGroupBox2.ResumeLayout(false);
		this.rlGroupBox3.ResumeLayout(false);
		this.rlGroupBox4.ResumeLayout(false);
		this.rlGroupBox4.PerformLayout();
		this.ResumeLayout(false);
	}

	internal DateTime GetSelectedDate()
	{
		return m_Date;
	}
	internal void SetSelectedDate(DateTime date)
	{
		// The picker shows the given date, and the period is reset to cover that whole day, so a
		// value at 14:30 gives 00:00:00 to 23:59:59 of the same day.
		m_Date = date;
		m_DateTimePicker1.Value = m_Date;

		DateTime date_from = new DateTime(m_Date.Year, m_Date.Month, m_Date.Day, 0, 0, 0);
		DateTime date_to = new DateTime(m_Date.Year, m_Date.Month, m_Date.Day, 23, 59, 59);

		m_TimePeriod.SetStartDate(date_from);
		m_TimePeriod.SetEndDate(date_to);
	}

	internal DataTable GetSourceTable()
	{
		return m_Table;
	}
	internal void SetSourceTable(DataTable table)
	{
		m_Table = table;
	}
	/// <summary>
	/// Every call copies the current control values into the row, so reading the row commits the
	/// edits and may add a new row to the source table.
	/// </summary>
	internal DataRow GetCurrentRow()
	{
		SetMaster();
		return m_TmpRow;
	}
	/// <summary>
	/// The row is displayed at once, so the lookup tables and image lists must already be set for
	/// the selector to load correctly.
	/// </summary>
	internal void SetCurrentRow(DataRow row)
	{
		m_TmpRow = row;
		SetDisplay();
	}
	internal DataTable GetCategoriesTable()
	{
		return m_Icon;
	}
	internal void SetCategoriesTable(DataTable Icon)
	{
		m_Icon = Icon;
	}
	internal DataTable GetOptionsTable()
	{
		return m_Stamp;
	}
	internal void SetOptionsTable(DataTable stamp)
	{
		m_Stamp = stamp;
	}
	public ImageList GetImageList()
	{
		return m_IconList;
	}
	public void SetImageList(ImageList list)
	{
		m_IconList = list;
	}
	internal DataTable GetIconTable()
	{
		return m_Sound;
	}
	internal void SetIconTable(DataTable sound)
	{
		m_Sound = sound;
	}
	public ImageList GetSecondaryImageList()
	{
		return m_SoundList;
	}
	public void SetSecondaryImageList(ImageList list)
	{
		m_SoundList = list;
	}
	internal bool IsSaved()
	{
		return m_bModify;
	}

	private void OnLoad(object sender, EventArgs e)
	{
		// In the designer, no image is loaded.
		if (DesignMode)
		{
			return;
		}

		// System button setting.
		try
		{
			this.m_Button6.Image = this.m_Image1.Images[""];
		}
		catch (Exception exception)
		{
			// A failure to load the button image is reported rather than stopping the form from
			// loading.
			AppUtilities.ShowError(this, exception);
		}
	}

	private void SysCmdButth_Click(object sender, EventArgs e)
	{
		try
		{
			TabbedImportDialog importDialog = new TabbedImportDialog();
			try
			{
				// The dialog receives the same lookup tables and image lists the selector uses.
				importDialog.SetSettingsTable(m_Icon);
				importDialog.SetSecondaryTable(m_Stamp);
				importDialog.SetPrimaryImages(m_IconList);
				importDialog.SetTertiaryTable(m_Sound);
				importDialog.SetSecondaryImages(m_SoundList);

				importDialog.ShowDialog(this);

				if (!importDialog.HasChanges())
				{
					// With no changes, the method returns early and the finally block still
					// disposes the dialog.
					return;
				}

				// The selector is reloaded so master edits made in the dialog appear, and the
				// current choice is kept.
				DataToLock();

				// Only reached when HasChanges is true, so the flag becomes true; nothing in this
				// class sets it back to false.
				m_bModify = importDialog.HasChanges();
			}
			finally
			{
				importDialog.Dispose();
			}
		}
		catch (Exception exception)
		{
			AppUtilities.ShowError(this, exception);
		}
	}

	private void SetDisplay()
	{
		// With no row, the controls keep their defaults.
		if (m_TmpRow == null)
		{
			return;
		}

		//At first, control setting that is dependent on master is initialized.
		DataToLock();

		DataRow T = m_TmpRow;
		// Set sent out data to the control. 
		string dateText = T[PageBrowser.ColorColumn].ToString();
		string fromText = T[PageBrowser.FromDateColumn].ToString();
		string toText = T[PageBrowser.ToDateColumn].ToString();
		string str1 = T[PageBrowser.RemarksColumn].ToString();
		string str2 = T[PageBrowser.LabelColumn].ToString();
		string str3 = T[PageBrowser.TextColumn].ToString();
		string isSign = T[PageBrowser.OwnerColumn].ToString();
		string strstamp = T[PageBrowser.PathColumn].ToString();
		string strIcon = T[PageBrowser.IconIndexColumn].ToString();
		string sData = T[PageBrowser.ImageKeyColumn].ToString();
		string strSign = T[PageBrowser.SortColumn].ToString();
		string strAlarm = T[PageBrowser.NotesColumn].ToString();

		DateTime startDate = m_Date;
		// An empty or unparsable start date falls back to m_Date.
		if (0 < dateText.Length)
		{
			if (!DateTime.TryParse(dateText, out startDate)) //Parse Start date.
			{
				startDate = m_Date;
			}
		}

		// Set parsed date.
		DateTime fromTime = DateTime.Now;
		DateTime toTime = DateTime.Now;

		// The times are stored without a date, so they are prefixed with m_Date before parsing. An
		// empty or unparsable "from" gives midnight of that day, and "to" gives 23:59:59.
		string sDateFrom = m_Date.ToString(ThemeCatalog.ConfigFile) + " " + fromText;
		string sDateTo = m_Date.ToString(ThemeCatalog.ConfigFile) + " " + toText;

		if (fromText.Length == 0 || !DateTime.TryParse(sDateFrom, out fromTime))
		{
			fromTime = new DateTime(m_Date.Year, m_Date.Month, m_Date.Day, 0, 0, 0);
		}

		if (toText.Length == 0 || !DateTime.TryParse(sDateTo, out toTime))
		{
			toTime = new DateTime(m_Date.Year, m_Date.Month, m_Date.Day, 23, 59, 59);
		}

		// Set sent out data to the instance variable.
		bool isFixedClock = false;
		// bool.TryParse leaves false on failure, so any text other than a boolean clears the check
		// box.
		bool.TryParse(str1, out isFixedClock);
		bool isCheckAlarm = false;
		bool.TryParse(strAlarm, out isCheckAlarm);

		// Setup date start.
		this.m_DateTimePicker1.Value = startDate;
		// Setup complete date(start).
		this.m_TimePeriod.SetStartDate(fromTime);
		// Setup complete date(end).
		this.m_TimePeriod.SetEndDate(toTime);
		// Set display string.
		this.m_TextBox1.Text = str2;
		// Set note.
		this.m_TextBox5.Text = str3;
		// Set fixed clock.
		this.m_CheckBox2.Checked = isFixedClock;

		// Set fixed position switch.
		if (PageBrowser.IdColumn == isSign)
		{
			// Only an exact match with PageBrowser.IdColumn selects "OFF"; anything else,
			// including empty text, selects "On". This mirrors the value SetMaster writes.
			this.m_RadioButton1.Checked = true;
		}
		else
		{
			this.m_RadioButton2.Checked = true;
		}

		// Set background.
		this.m_TextBox2.SetPath(strstamp);

		// Set alam is period.
		this.m_CheckBox3.Checked = isCheckAlarm;

		// Alarm is period setting.
		if (PageBrowser.IdColumn == strSign)
		{
			// Likewise, only IdColumn selects "Delete"; any other value selects "Keep".
			this.m_RadioButton3.Checked = true;
		}
		else
		{
			this.m_RadioButton4.Checked = true;
		}

		// Set icon/sound sample.
		FilterItem data = new FilterItem();

		try
		{
			// Convert.ToInt32 throws on empty or non-numeric text, so the catch falls back to the
			// default kind and the title text.
			data.filter = (CategoryKind)System.Convert.ToInt32(strIcon);
			data.text = sData;
		}
		catch
		{
			data.filter = default(CategoryKind);
			data.text = StringResources.ResourceGroup.DetailStrings.TitleText;
		}

		this.m_Sparrow1.ApplySelection(data);
	}


	private void SetMaster()
	{
		string t;
		if (m_TmpRow == null)
		{
			// A new row gets its key from AppUtilities.GetNextValue and is added to m_Table before
			// it is filled, so SetSourceTable must have been called.
			m_TmpRow = m_Table.NewRow();

			t = AppUtilities.GetNextValue(m_Table, PageBrowser.KeyColumn);
			m_TmpRow[PageBrowser.KeyColumn] = t;

			m_Table.Rows.Add(m_TmpRow);
		}
		DataRow r = m_TmpRow;

		//Aquire control value. 
		string captionText, dateText, startText, endText, fromText, toText, str2, str3, str4, str7, isSound;
		System.DateTime pickedDate = m_DateTimePicker1.Value;
		// The caption and the start date use different ThemeCatalog formats; SetDisplay parses the
		// ConfigFile form back into the picker.
		captionText = pickedDate.ToString(ThemeCatalog.TaskQueue);
		dateText = m_DateTimePicker1.Value.ToString(ThemeCatalog.ConfigFile);
		{
			DateTime? start = m_TimePeriod.GetStartDate();
			DateTime startTime = start.Value; // Set parsed date.

			DateTime endTime = m_TimePeriod.GetEndDate().Value; // Set parsed date.

			// Each time is written twice: the TaskTag form goes to the start/end columns, and the
			// ConfigValue form goes to the from/to columns that SetDisplay reads back.
			startText = startTime.ToString(ThemeCatalog.TaskTag);
			endText = endTime.ToString(ThemeCatalog.TaskTag);
			fromText = startTime.ToString(ThemeCatalog.ConfigValue);
			toText = endTime.ToString(ThemeCatalog.ConfigValue);
			str2 = m_TextBox1.Text;
			str3 = m_TextBox5.Text;
			bool str5 = m_CheckBox2.Checked;
			// ModifiedColumn is the default, and IdColumn is used only when "OFF" is chosen.
			str4 = PageBrowser.ModifiedColumn;

			if (m_RadioButton1.Checked)
			{
				str4 = PageBrowser.IdColumn;
			}

			str7 = m_TextBox2.GetPath();
			bool isCheckAlarm = m_CheckBox3.Checked;
			string flagAlarm = PageBrowser.ModifiedColumn;

			if (m_RadioButton3.Checked)
			{
				flagAlarm = PageBrowser.IdColumn;
			}

			//Set control data to the row. 
			r[PageBrowser.CaptionColumn] = captionText;
			r[PageBrowser.StartTimeColumn] = startText;
			r[PageBrowser.EndTimeColumn] = endText;
			r[PageBrowser.LabelColumn] = str2;
			r[PageBrowser.TextColumn] = str3;
			// RemarksColumn and NotesColumn receive booleans, which SetDisplay reads back from
			// their ToString text.
			r[PageBrowser.RemarksColumn] = str5;
			r[PageBrowser.OwnerColumn] = str4;
			r[PageBrowser.PathColumn] = str7;
			r[PageBrowser.NotesColumn] = isCheckAlarm;
			r[PageBrowser.SortColumn] = flagAlarm;
			r[PageBrowser.ColorColumn] = dateText;
			r[PageBrowser.FromDateColumn] = fromText;
			r[PageBrowser.ToDateColumn] = toText;

			FilterItem o = m_Sparrow1.GetSelection();

			// With no selection, the icon and sound columns keep their previous values.
			if (o != null)
			{
				CategoryKind kind = o.filter;
				isSound = o.text;
				r[PageBrowser.ImageKeyColumn] = isSound;
				r[PageBrowser.IconIndexColumn] = ((int)kind).ToString();
			}
		}
	}

	// Display refresh.
	private void DataToLock()
	{
		// Master refresh.
		FilterItem target = m_Sparrow1.GetSelection();
		// The selection taken just before is reapplied after the reload, when one existed.
		m_Sparrow1.LoadData(m_Stamp, m_IconList, m_Sound, m_SoundList);
		if (target != null)
		{
			m_Sparrow1.ApplySelection(target);
		}
	}
}
