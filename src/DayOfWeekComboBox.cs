/*
 * Drop-down list offering seven day choices valued 0 to 6, each labelled from the dayNames table
 * plus a fixed suffix, optionally preceded by a blank entry valued -1. FillItems rebuilds and
 * binds the item array. GetSelectedValue and SetSelectedValue translate between the selection and
 * integer values, caching the last one in selectedValue.
 */
using System;
using System.Collections;
using System.Windows.Forms;

internal sealed class DayOfWeekComboBox : ComboBox
{
    internal sealed class DayItem
    {
        public String Text { get; set; }
        public int Value { get; set; }
        /// <summary>
        /// Day is a plain field holding Value cast to DayOfWeek, so data binding, which uses the
        /// Text and Value properties, ignores it; for the blank entry, -1 casts without error to a
        /// value that names no day.
        /// </summary>
        public DayOfWeek Day;
        internal DayItem()
        {
            this.Text = string.Empty;
        }
        internal DayItem(String 表示, int 値)
        {
            this.Text = 表示;
            this.Value = 値;
            this.Day = (DayOfWeek)値;
        }

        public override string ToString()
        {
            return Text;
        }
    }

    private static String[] dayNames = { "月", "火", "水", "木", "金", "土", "日" };
    private System.ComponentModel.IContainer components;
    private bool includeEmpty;
    private int selectedValue;

    public DayOfWeekComboBox()
    {
        InitializeComponent();
        this.DropDownStyle = ComboBoxStyle.DropDownList;
        this.DisplayMember = "Text";
        this.ValueMember = "Value";
        this.selectedValue = 0;
        this.includeEmpty = false;

        FillItems();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
    }

    public bool GetIncludeEmpty()
    {
        return includeEmpty;
    }

    public void SetIncludeEmpty(bool value)
    {
        // Only the list is rebuilt here; the previous selection is neither read beforehand nor
        // applied again afterwards.
        includeEmpty = value;
        FillItems();
    }

    public int GetSelectedValue()
    {
        DayItem item = (DayItem)SelectedItem;
        if (item == null)
        {
            // -1 is also the blank entry's value.
            return -1;
        }
        selectedValue = item.Value;
        return selectedValue;
    }

    public void SetSelectedValue(int value)
    {
        selectedValue = value;
        bool found = false;
        for (int i = 0; i < Items.Count; i++)
        {
            DayItem item = (DayItem)Items[i];
            if (item.Value == selectedValue)
            {
                this.SelectedIndex = i;
                found = true;
                break;
            }
        }
        // An unmatched value falls back to the first entry, which is the blank one when it is
        // shown and value 0 otherwise.
        if (!found && 0 < Items.Count)
        {
            this.SelectedIndex = 0;
        }
    }

    private void FillItems()
    {
        if (this.DesignMode)
        {
            return;
        }

        System.Collections.ArrayList items = new System.Collections.ArrayList();
        if (includeEmpty)
        {
            items.Add(new DayItem(string.Empty, -1));
        }
        for (int i = 0; i <= 6; i++)
        {
            items.Add(new DayItem(dayNames[i] + "曜", i));
        }
        DayItem[] 対表 = (DayItem[])items.ToArray(typeof(DayItem));
        this.DataSource = 対表;
    }
}
