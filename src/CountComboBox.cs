/*
 * Drop-down list offering the fixed integer choices 1 to 4 and 9, optionally preceded by a blank
 * entry valued -1, and read and set by integer value. FillItems rebuilds the item array and binds
 * it. The selectedValue field caches the last value read or requested, so SetIncludeEmpty can
 * rebuild the list and restore the same choice.
 */
using System;
using System.Collections;
using System.Windows.Forms;

internal sealed class CountComboBox : ComboBox
{
    internal sealed class CountItem
    {
        public String Text { get; set; }
        public int Value { get; set; }
        internal CountItem()
        {
            this.Text = string.Empty;
        }
        internal CountItem(String 表示, int 値)
        {
            this.Text = 表示;
            this.Value = 値;
        }

        public override string ToString()
        {
            return Text;
        }
    }

    private System.ComponentModel.IContainer components;
    private bool includeEmpty;
    private int selectedValue;

    public CountComboBox()
    {
        InitializeComponent();
        this.DropDownStyle = ComboBoxStyle.DropDownList;
        this.DisplayMember = "Text";
        this.ValueMember = "Value";
        this.selectedValue = 1;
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
        // Reading first copies the current choice into selectedValue, because rebinding in
        // FillItems replaces the selection; if nothing is selected, the earlier cached value is
        // kept. Example: with 9 chosen, turning the blank entry on gives the values -1,1,2,3,4,9,
        // and index 5 is selected again.
        GetSelectedValue();
        includeEmpty = value;
        FillItems();
        SetSelectedValue(selectedValue);
    }

    public int GetSelectedValue()
    {
        CountItem item = (CountItem)SelectedItem;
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
            CountItem item = (CountItem)Items[i];
            if (item.Value == selectedValue)
            {
                this.SelectedIndex = i;
                found = true;
                break;
            }
        }
        // An unmatched value selects the first entry instead: 5 gives the blank entry when it is
        // shown, and 1 otherwise.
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
        if (this.includeEmpty)
        {
            items.Add(new CountItem(string.Empty, -1));
        }
        for (int i = 1; i <= 4; i++)
        {
            items.Add(new CountItem("限" + i.ToString(), i));
        }
        items.Add(new CountItem("全部", 9));
        CountItem[] 対表 = (CountItem[])items.ToArray(typeof(CountItem));
        this.DataSource = 対表;
    }
}
