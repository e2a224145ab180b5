using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Edits one schedule rule row of RecordEditForm: its title, its kind (access level and menu item
/// from the lookup data set) and the date, range, month, day, week and weekday values the kind uses.
/// </summary>
internal sealed class ReportFilterPanel : UserControl
{
    private TextBox titleBox;
    private ComboBox accessCombo;
    private ComboBox menuCombo;
    private DateTimePicker startPicker;
    private DateTimePicker endPicker;
    private NumericUpDown monthBox;
    private NumericUpDown dayBox;
    private ComboBox statusCombo;
    private ComboBox codeCombo;
    private DataSet dataSet;
    private DataTable pageTable;
    private DataRow currentRow;
    private string roleKey = string.Empty;

    public ReportFilterPanel()
    {
        this.titleBox = new TextBox();
        this.accessCombo = new ComboBox();
        this.menuCombo = new ComboBox();
        this.startPicker = new DateTimePicker();
        this.endPicker = new DateTimePicker();
        this.monthBox = new NumericUpDown();
        this.dayBox = new NumericUpDown();
        this.statusCombo = new ComboBox();
        this.codeCombo = new ComboBox();
        this.SuspendLayout();
        this.titleBox.Location = new Point(4, 4);
        this.titleBox.Size = new Size(320, 19);
        this.titleBox.TabIndex = 0;
        this.accessCombo.DropDownStyle = ComboBoxStyle.DropDownList;
        this.accessCombo.Location = new Point(4, 32);
        this.accessCombo.Size = new Size(156, 20);
        this.accessCombo.TabIndex = 1;
        this.accessCombo.SelectedIndexChanged += new EventHandler(this.AccessCombo_SelectedIndexChanged);
        this.menuCombo.DropDownStyle = ComboBoxStyle.DropDownList;
        this.menuCombo.Location = new Point(168, 32);
        this.menuCombo.Size = new Size(156, 20);
        this.menuCombo.TabIndex = 2;
        this.startPicker.Location = new Point(4, 64);
        this.startPicker.Size = new Size(156, 19);
        this.startPicker.TabIndex = 3;
        this.endPicker.Location = new Point(168, 64);
        this.endPicker.Size = new Size(156, 19);
        this.endPicker.TabIndex = 4;
        this.monthBox.Location = new Point(4, 96);
        this.monthBox.Minimum = 1;
        this.monthBox.Maximum = 12;
        this.monthBox.Size = new Size(76, 19);
        this.monthBox.TabIndex = 5;
        this.dayBox.Location = new Point(84, 96);
        this.dayBox.Minimum = 1;
        this.dayBox.Maximum = 31;
        this.dayBox.Size = new Size(76, 19);
        this.dayBox.TabIndex = 6;
        this.statusCombo.DropDownStyle = ComboBoxStyle.DropDownList;
        this.statusCombo.Location = new Point(4, 128);
        this.statusCombo.Size = new Size(156, 20);
        this.statusCombo.TabIndex = 7;
        this.codeCombo.DropDownStyle = ComboBoxStyle.DropDownList;
        this.codeCombo.Location = new Point(168, 128);
        this.codeCombo.Size = new Size(156, 20);
        this.codeCombo.TabIndex = 8;
        this.Controls.AddRange(new Control[] { this.titleBox, this.accessCombo, this.menuCombo, this.startPicker, this.endPicker, this.monthBox, this.dayBox, this.statusCombo, this.codeCombo });
        this.Size = new Size(332, 224);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    internal void SetDataSet(DataSet value)
    {
        this.dataSet = value;
        if (this.dataSet == null)
        {
            return;
        }
        Bind(this.accessCombo, this.dataSet.Tables[LookupSchema.AccessTableName]);
        Bind(this.statusCombo, this.dataSet.Tables[LookupSchema.StatusTableName]);
        Bind(this.codeCombo, this.dataSet.Tables[LookupSchema.CodeTableName]);
        this.ShowRow();
    }

    internal void SetSourceInfo(EntryKind2 kind)
    {
        this.roleKey = LookupSchema.RoleToName(kind);
    }

    internal void SetPageTable(DataTable table)
    {
        this.pageTable = table;
    }

    internal void SetCurrentRow(DataRow row)
    {
        this.currentRow = row;
        this.ShowRow();
    }

    /// <summary>
    /// Writes the fields into the current row; with none set, a new row of the role is added to
    /// the page table first.
    /// </summary>
    internal DataRow GetCurrentRow()
    {
        if (this.currentRow == null)
        {
            this.currentRow = this.pageTable.NewRow();
            this.currentRow[ItemListDialog.ItemTypeColumn] = Guid.NewGuid().ToString("N");
            this.currentRow[ItemListDialog.BaseFilterPrefix] = this.roleKey;
            this.pageTable.Rows.Add(this.currentRow);
        }
        this.currentRow[ItemListDialog.ItemIdColumn] = this.titleBox.Text;
        this.currentRow[ItemListDialog.DisplayNameColumn] = SelectedKey(this.accessCombo);
        this.currentRow[ItemListDialog.ExtraInfoColumn] = SelectedKey(this.menuCombo);
        this.currentRow[ItemListDialog.OrderColumn] = this.startPicker.Value.ToString(ThemeCatalog.TaskQueue);
        this.currentRow[ItemListDialog.SuffixColumn] = this.endPicker.Value.ToString(ThemeCatalog.TaskQueue);
        this.currentRow[ItemListDialog.ArgumentColumn] = this.monthBox.Value.ToString();
        this.currentRow[ItemListDialog.ValueColumn] = this.dayBox.Value.ToString();
        this.currentRow[ItemListDialog.StateColumn] = SelectedKey(this.statusCombo);
        this.currentRow[ItemListDialog.FormatColumn] = SelectedKey(this.codeCombo);
        return this.currentRow;
    }

    internal string GetTitleText()
    {
        return this.titleBox.Text.Trim();
    }

    internal void FocusTitle()
    {
        this.titleBox.Focus();
    }

    private void ShowRow()
    {
        if (this.currentRow == null || this.dataSet == null)
        {
            return;
        }
        this.titleBox.Text = this.currentRow[ItemListDialog.ItemIdColumn].ToString();
        SelectKey(this.accessCombo, this.currentRow[ItemListDialog.DisplayNameColumn].ToString());
        SelectKey(this.menuCombo, this.currentRow[ItemListDialog.ExtraInfoColumn].ToString());
        this.startPicker.Value = ParseDate(this.currentRow[ItemListDialog.OrderColumn].ToString());
        this.endPicker.Value = ParseDate(this.currentRow[ItemListDialog.SuffixColumn].ToString());
        this.monthBox.Value = ParseNumber(this.currentRow[ItemListDialog.ArgumentColumn].ToString(), this.monthBox);
        this.dayBox.Value = ParseNumber(this.currentRow[ItemListDialog.ValueColumn].ToString(), this.dayBox);
        SelectKey(this.statusCombo, this.currentRow[ItemListDialog.StateColumn].ToString());
        SelectKey(this.codeCombo, this.currentRow[ItemListDialog.FormatColumn].ToString());
    }

    /// <summary>
    /// The menu offers the items whose parent is the chosen access level.
    /// </summary>
    private void AccessCombo_SelectedIndexChanged(object sender, EventArgs e)
    {
        DataTable menuTable = this.dataSet.Tables[LookupSchema.MenuTableName];
        DataTable items = menuTable.Clone();
        string accessKey = SelectedKey(this.accessCombo);
        foreach (DataRow row in menuTable.Rows)
        {
            if (row[LookupSchema.ParentKeyColumn].ToString() == accessKey)
            {
                items.ImportRow(row);
            }
        }
        Bind(this.menuCombo, items);
    }

    private static void Bind(ComboBox combo, DataTable table)
    {
        combo.DataSource = null;
        combo.DisplayMember = LookupSchema.ValueColumn;
        combo.ValueMember = LookupSchema.KeyColumn;
        combo.DataSource = table;
    }

    private static string SelectedKey(ComboBox combo)
    {
        return combo.SelectedValue == null ? string.Empty : combo.SelectedValue.ToString();
    }

    private static void SelectKey(ComboBox combo, string key)
    {
        if (0 < key.Length)
        {
            combo.SelectedValue = key;
        }
    }

    private static DateTime ParseDate(string text)
    {
        DateTime date;
        if (DateTime.TryParseExact(text, ThemeCatalog.TaskQueue, null, System.Globalization.DateTimeStyles.None, out date))
        {
            return date;
        }
        return DateTime.Today;
    }

    private static decimal ParseNumber(string text, NumericUpDown box)
    {
        decimal number;
        if (decimal.TryParse(text, out number) && box.Minimum <= number && number <= box.Maximum)
        {
            return number;
        }
        return box.Minimum;
    }
}
