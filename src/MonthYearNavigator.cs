/*
 * Provides a 24-pixel strip for choosing a year and a month, stepping one month back or forward,
 * and picking a label from a list filled from a DataTable. The selected year, month and label live
 * in three fields, updated by the combo handlers, the step buttons and ApplyYearMonth. When one of
 * them changes, RaiseSelectionChanged sends one callback carrying all three in an EntryInfo. The
 * isUpdating flag lets ApplyYearMonth change both combos while muting the callbacks their handlers
 * would raise, then raise a single one itself. The label list is rebuilt when a data source is
 * set, or when the filter changes while a data source exists.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

internal sealed class MonthYearNavigator : System.Windows.Forms.UserControl
{
    /// <summary>
    /// The Resize handler forces Height back to this value.
    /// </summary>
    private static readonly int ControlHeight = 24;
    /// <summary>
    /// True while ApplyYearMonth changes the combos; RaiseSelectionChanged does nothing while it is
    /// set.
    /// </summary>
    private bool isUpdating;
    /// <summary>
    /// Read and replaced only through Interlocked swaps in AddSelectionChanged and
    /// RemoveSelectionChanged.
    /// </summary>
    private RefreshEventHandler selectionChanged;
    /// <summary>
    /// Passed to ReportView.FillComboBox on each reload; set to an empty string by the constructor.
    /// </summary>
    private string filterText;
    private System.Data.DataTable dataSource;
    /// <summary>
    /// Holds a four-digit calendar year such as 2024, which MoveMonth feeds into a DateTime.
    /// </summary>
    private int selectedYear;
    /// <summary>
    /// Holds a month from 1 to 12, parsed from the "n月" combo text or taken from a DateTime.
    /// </summary>
    private int selectedMonth;
    /// <summary>
    /// Stays null until the label combo changes or SetSelectedLabel is called.
    /// </summary>
    private string selectedLabel;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Panel panelLeft;
    private System.Windows.Forms.ComboBox comboBoxYear;
    private System.Windows.Forms.ComboBox comboBoxMonth;
    private System.Windows.Forms.Button buttonPrev;
    private System.Windows.Forms.Button buttonNext;
    private System.Windows.Forms.ImageList imageList;
    private System.Windows.Forms.Panel panelComboBoxBottom;
    private System.Windows.Forms.Panel panelComboBoxTop;
    private System.Windows.Forms.Panel panelRight;
    private System.Windows.Forms.ComboBox comboBoxRoom;
    private System.Windows.Forms.Panel panelRoomBottom;
    private System.Windows.Forms.Panel panelRoomTop;

    public MonthYearNavigator()
    {
        this.InitializeComponent();

        this.panelLeft.Dock = DockStyle.Left;
        this.panelRight.Dock = DockStyle.Fill;

        this.buttonPrev.Image = this.imageList.Images["previous.ico"];
        this.buttonNext.Image = this.imageList.Images["next.ico"];

        this.comboBoxRoom.DropDownStyle = ComboBoxStyle.DropDownList;

        // The handlers are attached before InitializeYearMonth, so setting SelectedIndex there
        // runs them. No subscriber exists yet, so no callback goes out.
        this.comboBoxYear.SelectedIndexChanged += new System.EventHandler(this.ComboBoxYear_SelectedIndexChanged);
        this.comboBoxMonth.SelectedIndexChanged += new System.EventHandler(this.ComboBoxMonth_SelectedIndexChanged);
        this.comboBoxRoom.SelectedIndexChanged += new System.EventHandler(this.ComboBoxRoom_SelectedIndexChanged);

        this.buttonPrev.Click += new System.EventHandler(this.ButtonPrev_Click);
        this.buttonNext.Click += new System.EventHandler(this.ButtonNext_Click);

        this.Resize += new System.EventHandler(this.MonthYearNavigator_Resize);

        if (!this.DesignMode)
        {
            this.InitializeYearMonth();
        }

        this.filterText = string.Empty;
    }

    /// <summary>
    /// CompareExchange stores the combined delegate only if the field still equals previous.
    /// Otherwise the loop retries with the value another thread stored.
    /// </summary>
    public void AddSelectionChanged(RefreshEventHandler handler)
    {
        RefreshEventHandler current = this.selectionChanged;
        RefreshEventHandler previous;
        do
        {
            previous = current;
            RefreshEventHandler combined = (RefreshEventHandler)System.Delegate.Combine(previous, handler);
            current = System.Threading.Interlocked.CompareExchange<RefreshEventHandler>(ref this.selectionChanged, combined, previous);
        }
        while (current != previous);
    }
    /// <summary>
    /// Delegate.Remove returns the list unchanged when the handler is not in it, so removing an
    /// unknown handler has no effect.
    /// </summary>
    public void RemoveSelectionChanged(RefreshEventHandler handler)
    {
        RefreshEventHandler current = this.selectionChanged;
        RefreshEventHandler previous;
        do
        {
            previous = current;
            RefreshEventHandler removed = (RefreshEventHandler)System.Delegate.Remove(previous, handler);
            current = System.Threading.Interlocked.CompareExchange<RefreshEventHandler>(ref this.selectionChanged, removed, previous);
        }
        while (current != previous);
    }
    internal string GetFilterText()
    {
        return this.filterText;
    }
    internal void SetFilterText(string value)
    {
        // Without a data source, the filter is only kept until SetDataSource triggers the next
        // reload.
        this.filterText = value;
        if (this.dataSource != null)
        {
            this.LoadItems(this.filterText);
        }
    }
    internal System.Data.DataTable GetDataSource()
    {
        return this.dataSource;
    }
    internal void SetDataSource(System.Data.DataTable value)
    {
        this.dataSource = value;
        // Always reloads, using whatever filter was stored before.
        this.LoadItems(this.filterText);
    }
    internal int GetSelectedYear()
    {
        return this.selectedYear;
    }
    /// <summary>
    /// Stores the value only: the combos are not moved and no callback is raised; the same holds
    /// for the month and label setters.
    /// </summary>
    internal void SetSelectedYear(int value)
    {
        this.selectedYear = value;
    }
    internal int GetSelectedMonth()
    {
        return this.selectedMonth;
    }
    internal void SetSelectedMonth(int value)
    {
        this.selectedMonth = value;
    }
    internal string GetSelectedLabel()
    {
        return this.selectedLabel;
    }
    internal void SetSelectedLabel(string value)
    {
        this.selectedLabel = value;
    }
    internal string GetItemText()
    {
        // Reads the combo text directly, which can differ from selectedLabel after
        // SetSelectedLabel.
        return this.comboBoxRoom.Text;
    }
    internal void RaisePreviousClick()
    {
        // Runs the same code as a click, including the wait cursor and error display.
        this.ButtonPrev_Click(this, new System.EventArgs());
    }
    internal void RaiseNextClick()
    {
        this.ButtonNext_Click(this, new System.EventArgs());
    }
    internal void ResetToToday()
    {
        System.DateTime now = System.DateTime.Now;
        int year = now.Year;
        int month = now.Month;
        // Goes through ApplyYearMonth, so subscribers hear about it only if the year or month
        // actually changes.
        this.SetYearMonth(year, month);
    }
    internal void SetYearMonth(int year, int month)
    {
        this.ApplyYearMonth(year, month);
    }
    private void MonthYearNavigator_Resize(object sender, System.EventArgs e)
    {
        // Any height the designer or a parent sets, such as the designer's 56, is put back to 24.
        this.Height = MonthYearNavigator.ControlHeight;
    }
    private void ButtonPrev_Click(object sender, System.EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            int offset = -1;

            this.MoveMonth(offset);
        }
        catch (System.Exception ex)
        {
            // Errors, such as a DateTime failure in MoveMonth, are shown to the user rather than
            // propagated.
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }
    private void ButtonNext_Click(object sender, System.EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            int offset = 1;

            this.MoveMonth(offset);
        }
        catch (System.Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }
    private void ComboBoxYear_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            // Any non-null Tag makes the handler ignore the change; the early return still resets
            // the cursor in finally.
            if (this.comboBoxYear.Tag != null)
            {
                return;
            }

            int previousYear = this.selectedYear;
            string text = this.comboBoxYear.SelectedItem.ToString();
            // Removes the one-character suffix, so "2024年" becomes "2024". Non-numeric text makes
            // Convert throw, and the error is shown below.
            text = text.Substring(0, text.Length - "年".Length);
            int year = System.Convert.ToInt32(text);

            this.selectedYear = year;

            // Only a real change is reported. During ApplyYearMonth the report is muted by
            // isUpdating.
            if (previousYear != this.selectedYear)
            {
                this.RaiseSelectionChanged();
            }
        }
        catch (System.Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }
    private void ComboBoxMonth_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            if (this.comboBoxMonth.Tag != null)
            {
                return;
            }

            int previousMonth = this.selectedMonth;
            string text = this.comboBoxMonth.SelectedItem.ToString();
            // Removes the suffix the same way, so "3月" becomes "3".
            text = text.Substring(0, text.Length - "月".Length);
            int month = System.Convert.ToInt32(text);

            this.selectedMonth = month;

            if (previousMonth != this.selectedMonth)
            {
                this.RaiseSelectionChanged();
            }
        }
        catch (System.Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }
    private void ComboBoxRoom_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            string previousLabel = this.selectedLabel;
            // Taken from the combo's Text, so a first pick compared with the initial null always
            // counts as a change.
            string label = this.comboBoxRoom.Text;

            this.selectedLabel = label;

            if (previousLabel != this.selectedLabel)
            {
                this.RaiseSelectionChanged();
            }
        }
        catch (System.Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }
    private void InitializeYearMonth()
    {
        System.DateTime today = System.DateTime.Today;
        int year = today.Year;
        int month = today.Month;

        this.comboBoxYear.DropDownStyle = ComboBoxStyle.DropDownList;
        this.comboBoxMonth.DropDownStyle = ComboBoxStyle.DropDownList;

        // The year list holds 21 entries, so up to 30 visible rows show it all without scrolling.
        this.comboBoxYear.MaxDropDownItems = 30;
        this.comboBoxMonth.MaxDropDownItems = 12;

        this.comboBoxYear.Items.Clear();
        this.comboBoxMonth.Items.Clear();

        // In 2024 the list runs from 2014年 to 2034年, and the current year sits at index 10.
        int firstYear = year - 10;
        int lastYear = year + 10;
        int firstMonth = 1;
        int lastMonth = 12;
        int yearIndex = 0;
        int monthIndex = 0;

        for (int y = firstYear; y <= lastYear; y++)
        {
            this.comboBoxYear.Items.Add(y.ToString() + "年");
            if (y == year)
            {
                // Setting SelectedIndex runs the year handler attached in the constructor.
                this.comboBoxYear.SelectedIndex = yearIndex;
            }
            yearIndex++;
        }

        for (int m = firstMonth; m <= lastMonth; m++)
        {
            this.comboBoxMonth.Items.Add(m.ToString() + "月");
            if (m == month)
            {
                this.comboBoxMonth.SelectedIndex = monthIndex;
            }
            monthIndex++;
        }

        // Assigned directly, so the fields hold today's date whatever the handlers parsed.
        this.selectedYear = year;
        this.selectedMonth = month;
    }
    private void LoadItems(string filter)
    {
        // The table, the target combo and the filter all go to ReportView.FillComboBox, which
        // fills the list.
        ReportView.FillComboBox(this.dataSource, this.comboBoxRoom, filter);
    }
    private void MoveMonth(int offset)
    {
        int year = this.selectedYear;
        int month = this.selectedMonth;
        // Day 1 keeps AddMonths from clamping. For example, 2024/1 with offset -1 gives 2023/12.
        int day = 1;
        // Throws if the fields are outside DateTime's ranges, for example a month of 0. The button
        // handlers catch and show this.
        System.DateTime current = new System.DateTime(year, month, day);
        System.DateTime moved = current.AddMonths(offset);
        int newYear = moved.Year;
        int newMonth = moved.Month;

        this.ApplyYearMonth(newYear, newMonth);
        // Assigned again after ApplyYearMonth, so the fields hold the new month whatever the combo
        // handlers did.
        this.selectedYear = newYear;
        this.selectedMonth = newMonth;
    }
    private void ApplyYearMonth(int year, int month)
    {
        try
        {
            this.isUpdating = true;

            // Captured before SelectYear and SelectMonth, because their combo handlers overwrite
            // these fields.
            int previousYear = this.selectedYear;
            int previousMonth = this.selectedMonth;

            this.SelectYear(year);
            this.SelectMonth(month);

            // From 2024/3, applying 2024/4 makes the month handler store 4 with its callback
            // muted. The months 3 and 4 then differ, so exactly one callback goes out here.
            if (previousYear != year || previousMonth != month)
            {
                // Cleared before raising so the callback is not muted; finally clears it again if
                // anything throws.
                this.isUpdating = false;
                this.RaiseSelectionChanged();
            }
        }
        finally
        {
            this.isUpdating = false;
        }
    }
    private void SelectYear(int year)
    {
        string text = year.ToString() + "年";
        // A year outside the initial range is appended at the end. Stepping past 2034年, for
        // example, adds "2035年" after it.
        if (!this.comboBoxYear.Items.Contains(text))
        {
            this.comboBoxYear.Items.Add(text);
        }
        // Setting Text on a drop-down-list combo selects the matching item, which fires
        // SelectedIndexChanged.
        this.comboBoxYear.Text = text;
    }
    private void SelectMonth(int month)
    {
        string text = month.ToString() + "月";
        if (!this.comboBoxMonth.Items.Contains(text))
        {
            this.comboBoxMonth.Items.Add(text);
        }
        this.comboBoxMonth.Text = text;
    }

    /// <summary>
    /// Compares each item's ToString with the text by ordinal, case-sensitive equality.
    /// </summary>
    private bool ContainsItem(System.Windows.Forms.ComboBox comboBox, string text)
    {
        for (int i = 0; i < comboBox.Items.Count; i++)
        {
            string item = comboBox.Items[i].ToString();
            if (text == item)
            {
                return true;
            }
        }
        return false;
    }

    private void RaiseSelectionChanged()
    {
        // Muted while ApplyYearMonth is changing both combos, so the change is reported once, not
        // per combo.
        if (this.isUpdating)
        {
            return;
        }
        if (this.selectionChanged != null)
        {
            EntryInfo info = new EntryInfo();
            // The year travels in RowId and the month in Position; the label goes in Label.
            info.RowId = this.selectedYear;
            info.Position = this.selectedMonth;
            info.Label = this.selectedLabel;
            this.selectionChanged.Invoke(this, info);
        }
    }

    internal void ClearItems()
    {
        // Clears only the label list; selectedLabel keeps its last value.
        this.comboBoxRoom.Items.Clear();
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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MonthYearNavigator));
        this.panelLeft = new System.Windows.Forms.Panel();
        this.comboBoxYear = new System.Windows.Forms.ComboBox();
        this.comboBoxMonth = new System.Windows.Forms.ComboBox();
        this.panelComboBoxBottom = new System.Windows.Forms.Panel();
        this.panelComboBoxTop = new System.Windows.Forms.Panel();
        this.buttonPrev = new System.Windows.Forms.Button();
        this.buttonNext = new System.Windows.Forms.Button();
        this.imageList = new System.Windows.Forms.ImageList(this.components);
        this.panelRight = new System.Windows.Forms.Panel();
        this.comboBoxRoom = new System.Windows.Forms.ComboBox();
        this.panelRoomBottom = new System.Windows.Forms.Panel();
        this.panelRoomTop = new System.Windows.Forms.Panel();
        this.panelLeft.SuspendLayout();
        this.panelRight.SuspendLayout();
        this.SuspendLayout();
        this.panelLeft.Controls.Add(this.comboBoxYear);
        this.panelLeft.Controls.Add(this.comboBoxMonth);
        this.panelLeft.Controls.Add(this.panelComboBoxBottom);
        this.panelLeft.Controls.Add(this.panelComboBoxTop);
        this.panelLeft.Controls.Add(this.buttonPrev);
        this.panelLeft.Controls.Add(this.buttonNext);
        this.panelLeft.Location = new System.Drawing.Point(0, 0);
        this.panelLeft.Name = "panelLeft";
        this.panelLeft.Size = new System.Drawing.Size(183, 24);
        this.panelLeft.TabIndex = 0;
        this.comboBoxYear.Dock = System.Windows.Forms.DockStyle.Fill;
        this.comboBoxYear.FormattingEnabled = true;
        this.comboBoxYear.Location = new System.Drawing.Point(24, 2);
        this.comboBoxYear.Name = "comboBoxYear";
        this.comboBoxYear.Size = new System.Drawing.Size(75, 20);
        this.comboBoxYear.TabIndex = 1;
        this.comboBoxYear.Text = "9999年";
        this.comboBoxMonth.Dock = System.Windows.Forms.DockStyle.Right;
        this.comboBoxMonth.FormattingEnabled = true;
        this.comboBoxMonth.Location = new System.Drawing.Point(99, 2);
        this.comboBoxMonth.Name = "comboBoxMonth";
        this.comboBoxMonth.Size = new System.Drawing.Size(60, 20);
        this.comboBoxMonth.TabIndex = 2;
        this.comboBoxMonth.Text = "99月";
        this.panelComboBoxBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.panelComboBoxBottom.Location = new System.Drawing.Point(24, 22);
        this.panelComboBoxBottom.Name = "panelComboBoxBottom";
        this.panelComboBoxBottom.Size = new System.Drawing.Size(135, 2);
        this.panelComboBoxBottom.TabIndex = 5;
        this.panelComboBoxTop.Dock = System.Windows.Forms.DockStyle.Top;
        this.panelComboBoxTop.Location = new System.Drawing.Point(24, 0);
        this.panelComboBoxTop.Name = "panelComboBoxTop";
        this.panelComboBoxTop.Size = new System.Drawing.Size(135, 2);
        this.panelComboBoxTop.TabIndex = 4;
        this.buttonPrev.Dock = System.Windows.Forms.DockStyle.Left;
        this.buttonPrev.Location = new System.Drawing.Point(0, 0);
        this.buttonPrev.Name = "buttonPrev";
        this.buttonPrev.Size = new System.Drawing.Size(24, 24);
        this.buttonPrev.TabIndex = 0;
        this.buttonPrev.TabStop = false;
        this.buttonPrev.UseVisualStyleBackColor = true;
        this.buttonNext.Dock = System.Windows.Forms.DockStyle.Right;
        this.buttonNext.Location = new System.Drawing.Point(159, 0);
        this.buttonNext.Name = "buttonNext";
        this.buttonNext.Size = new System.Drawing.Size(24, 24);
        this.buttonNext.TabIndex = 3;
        this.buttonNext.TabStop = false;
        this.buttonNext.UseVisualStyleBackColor = true;
        this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
        this.imageList.TransparentColor = System.Drawing.Color.Transparent;
        this.imageList.Images.SetKeyName(0, "previous.ico");
        this.imageList.Images.SetKeyName(1, "next.ico");
        this.panelRight.Controls.Add(this.comboBoxRoom);
        this.panelRight.Controls.Add(this.panelRoomBottom);
        this.panelRight.Controls.Add(this.panelRoomTop);
        this.panelRight.Location = new System.Drawing.Point(188, 0);
        this.panelRight.Name = "panelRight";
        this.panelRight.Size = new System.Drawing.Size(92, 24);
        this.panelRight.TabIndex = 1;
        this.comboBoxRoom.Dock = System.Windows.Forms.DockStyle.Fill;
        this.comboBoxRoom.FormattingEnabled = true;
        this.comboBoxRoom.Location = new System.Drawing.Point(0, 2);
        this.comboBoxRoom.Name = "comboBoxRoom";
        this.comboBoxRoom.Size = new System.Drawing.Size(92, 20);
        this.comboBoxRoom.TabIndex = 1;
        this.comboBoxRoom.Text = "9999000000";
        this.panelRoomBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.panelRoomBottom.Location = new System.Drawing.Point(0, 22);
        this.panelRoomBottom.Name = "panelComboBoxBottom";
        this.panelRoomBottom.Size = new System.Drawing.Size(92, 2);
        this.panelRoomBottom.TabIndex = 5;
        this.panelRoomTop.Dock = System.Windows.Forms.DockStyle.Top;
        this.panelRoomTop.Location = new System.Drawing.Point(0, 0);
        this.panelRoomTop.Name = "panelComboBoxTop";
        this.panelRoomTop.Size = new System.Drawing.Size(92, 2);
        this.panelRoomTop.TabIndex = 4;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.panelRight);
        this.Controls.Add(this.panelLeft);
        this.Name = "UserCarduuiz";
        this.Size = new System.Drawing.Size(291, 56);
        this.panelLeft.ResumeLayout(false);
        this.panelRight.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
