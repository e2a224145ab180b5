/*
 * Edits a record's title, start and end dates, and notes. Each getter reads the current control
 * value and each setter pushes a value into its control. Dates go in and out as strings: an
 * unchecked picker reads back as an empty string, and a string that fails to parse leaves its
 * picker unchecked. Validate rejects the dialog while the title is empty.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Add or Edit dialog that presents all the fields of a record.
/// </summary>
public sealed class TaskEditorForm : OkCancelDialog
{
	private System.ComponentModel.IContainer components;

	string title;
	string startDate;
	string endDate;
	string notes;

	LabeledTextBox titleBox;
	UndoTextBox2 notesBox;
	Label notesLabel;
	GroupBox datesGroup;
	Label startDateLabel;
	UpDownDatePicker endDatePicker;
	CustomDatePicker startDatePicker;
	Label endDateLabel;

	public TaskEditorForm()
	{
		this.InitializeComponent();
	}

	/// <summary>Title of record.</summary>
	public string Title()
	{
		title = titleBox.Text;
		return title;
	}
	/// <summary>Title of record.</summary>
	public void Title(string s)
	{
		title = s;
		titleBox.Text = title;
	}
	/// <summary>Start date of record.</summary>
	public string StartDate()
	{
		if(startDatePicker.Checked) {
			// A checked picker means a date is set; that date is written with the
			// ThemeCatalog.TaskQueue format, while StartDate(string) parses with TryParseDateYmd.
			startDate = startDatePicker.Value.ToString(ThemeCatalog.TaskQueue);
		} else {
			startDate = string.Empty;
		}
		return startDate;
	}
	/// <summary>Start date of record.</summary>
	public void StartDate(string s)
	{
		startDate = s;
		// When parsing fails, the picker is unchecked and its previous Value is left unchanged.
		DateTime? dt = AppUtilities.TryParseDateYmd(startDate);
		if(dt.HasValue) {
			startDatePicker.Checked = true;
			startDatePicker.Value = dt.Value;
		} else {
			startDatePicker.Checked = false;
		}
	}
	/// <summary>End date of record.</summary>
	public string EndDate()
	{
		if(endDatePicker.Checked) {
			// The end date uses a different format from the start date, ThemeCatalog.TaskTag, and
			// EndDate(string) parses it with TryParseMonthDay.
			endDate = endDatePicker.Value.ToString(ThemeCatalog.TaskTag);
		} else {
			endDate = string.Empty;
		}
		return endDate;
	}
	/// <summary>End date of record.</summary>
	public void EndDate(string s)
	{
		endDate = s;
		DateTime? dt = AppUtilities.TryParseMonthDay(endDate);
		if(dt.HasValue) {
			endDatePicker.Checked = true;
			endDatePicker.Value = dt.Value;
		} else {
			endDatePicker.Checked = false;
		}
	}
	/// <summary>Extended content of record.</summary>
	public string Notes()
	{
		notes = notesBox.Text;
		return notes;
	}
	/// <summary>Extended content of record.</summary>
	public void Notes(string s)
	{
		notes = s;
		notesBox.Text = notes;
	}

	/// <summary>
	/// Validate the values in the dialog. </summary>
	protected override bool Validate()
	{
		string txt = titleBox.Text;
		// Only an exactly empty title fails, so a title of spaces passes; on failure, focus
		// returns to the title box and false is returned.
		if(txt == string.Empty) {
			AppUtilities.ShowInfo(this, "Title must not be blank.");
			titleBox.Focus();
			return false;
		}
		return true;
	}

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			if(components != null)
			{
				components.Dispose();
			}
		}
		base.Dispose( disposing );
	}

	#region Windows Form Designer generated code
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		this.notesBox = new UndoTextBox2();
		this.notesLabel = new System.Windows.Forms.Label();
		this.titleBox = new LabeledTextBox();
		this.datesGroup = new System.Windows.Forms.GroupBox();
		this.startDateLabel = new System.Windows.Forms.Label();
		this.endDatePicker = new UpDownDatePicker();
		this.startDatePicker = new CustomDatePicker();
		this.endDateLabel = new System.Windows.Forms.Label();
		this.datesGroup.SuspendLayout();
		this.SuspendLayout();
		// 
		// cancelButton
		// 
		this.cancelButton.Location = new System.Drawing.Point(306, 292);
		this.cancelButton.TabIndex = 6;
		// 
		// okButton
		// 
		this.okButton.Location = new System.Drawing.Point(8, 292);
		this.okButton.TabIndex = 5;
		// 
		// divider
		// 
		this.divider.Location = new System.Drawing.Point(4, 284);
		this.divider.Size = new System.Drawing.Size(386, 2);
		this.divider.TabIndex = 4;
		// 
		// _irtbContent
		// 
		this.notesBox.AcceptsReturn = true;
		this.notesBox.AcceptsTab = true;
		this.notesBox.SetConvertTabs(false);
		this.notesBox.SetHighlightEnabled(false);
		this.notesBox.Location = new System.Drawing.Point(12, 192);
		this.notesBox.Multiline = true;
		this.notesBox.Name = "_irtbContent";
		this.notesBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
		this.notesBox.Size = new System.Drawing.Size(372, 84);
		this.notesBox.StartUndoRedoText = null;
		this.notesBox.TabIndex = 3;
		// 
		// _lblContentLabel
		// 
		this.notesLabel.Location = new System.Drawing.Point(12, 168);
		this.notesLabel.Name = "_lblContentLabel";
		this.notesLabel.Size = new System.Drawing.Size(372, 24);
		this.notesLabel.TabIndex = 2;
		this.notesLabel.Text = "Content:";
		this.notesLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// _iftbTitle
		// 
		this.titleBox.SetLabelText(".*");
		this.titleBox.Location = new System.Drawing.Point(8, 4);
		this.titleBox.Name = "_iftbTitle";
		this.titleBox.Size = new System.Drawing.Size(378, 43);
		this.titleBox.TabIndex = 0;
		// 
		// _gboxDates
		// 
		this.datesGroup.Controls.Add(this.startDateLabel);
		this.datesGroup.Controls.Add(this.endDatePicker);
		this.datesGroup.Controls.Add(this.startDatePicker);
		this.datesGroup.Controls.Add(this.endDateLabel);
		this.datesGroup.Location = new System.Drawing.Point(8, 56);
		this.datesGroup.Name = "_gboxDates";
		this.datesGroup.Size = new System.Drawing.Size(378, 108);
		this.datesGroup.TabIndex = 1;
		this.datesGroup.TabStop = false;
		this.datesGroup.Text = "Dates";
		// 
		// _lblEdited
		// 
		this.startDateLabel.Location = new System.Drawing.Point(12, 20);
		this.startDateLabel.Name = "_lblEdited";
		this.startDateLabel.Size = new System.Drawing.Size(356, 20);
		this.startDateLabel.TabIndex = 0;
		this.startDateLabel.Text = "Created:";
		this.startDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// _tifLastEdited
		// 
		this.endDatePicker.CustomFormat = "yyyy-MM-dd h:mm:ss tt";
		this.endDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
		this.endDatePicker.ImeMode = System.Windows.Forms.ImeMode.Disable;
		this.endDatePicker.Location = new System.Drawing.Point(12, 79);
		this.endDatePicker.Name = "_tifLastEdited";
		this.endDatePicker.ShowCheckBox = true;
		this.endDatePicker.ShowUpDown = true;
		this.endDatePicker.Size = new System.Drawing.Size(356, 19);
		this.endDatePicker.TabIndex = 3;
		// 
		// _tifCreated
		// 
		this.startDatePicker.CustomFormat = "yyyy-MM-dd h:mm:ss tt";
		this.startDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
		this.startDatePicker.ImeMode = System.Windows.Forms.ImeMode.Disable;
		this.startDatePicker.Location = new System.Drawing.Point(12, 40);
		this.startDatePicker.Name = "_tifCreated";
		this.startDatePicker.ShowCheckBox = true;
		this.startDatePicker.Size = new System.Drawing.Size(356, 19);
		this.startDatePicker.TabIndex = 1;
		// 
		// _lblCreated
		// 
		this.endDateLabel.Location = new System.Drawing.Point(12, 59);
		this.endDateLabel.Name = "_lblCreated";
		this.endDateLabel.Size = new System.Drawing.Size(356, 20);
		this.endDateLabel.TabIndex = 2;
		this.endDateLabel.Text = "Last edited:";
		this.endDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// MiniProblem
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(394, 328);
		this.Controls.Add(this.titleBox);
		this.Controls.Add(this.notesLabel);
		this.Controls.Add(this.datesGroup);
		this.Controls.Add(this.notesBox);
		this.Name = "MiniProblem";
		this.Text = "MiniProblem";
		this.Controls.SetChildIndex(this.notesBox, 0);
		this.Controls.SetChildIndex(this.datesGroup, 0);
		this.Controls.SetChildIndex(this.notesLabel, 0);
		this.Controls.SetChildIndex(this.titleBox, 0);
		this.Controls.SetChildIndex(this.okButton, 0);
		this.Controls.SetChildIndex(this.cancelButton, 0);
		this.Controls.SetChildIndex(this.divider, 0);
		this.datesGroup.ResumeLayout(false);
		this.ResumeLayout(false);
		this.PerformLayout();
	}
	#endregion
}
