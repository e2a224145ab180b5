/*
 * Offers the days 1 to 31 as a pick-only list whose items carry their day number as value,
 * optionally preceded by a blank entry valued -1. The item list is rebuilt and bound as DataSource
 * in the constructor and whenever SetIncludeEmpty runs. Selection is read and written by value
 * rather than by index.
 */
using System;
using System.Collections;
using System.Windows.Forms;

internal sealed class NumberComboBox : ComboBox {
    private System.ComponentModel.IContainer components;
    private bool mAllowEmpty;
    private int mValue;

    public NumberComboBox() {
        InitializeComponent();
        DropDownStyle = ComboBoxStyle.DropDownList;
        mAllowEmpty = false;
        DisplayMember = "Label";
        ValueMember = "Value";
        MaxDropDownItems = 31;
        Initialize();
    }

    protected override void Dispose(bool disposing) {
        if (disposing) {
            if (components != null) {
                components.Dispose();
            }
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent() {
        components = new System.ComponentModel.Container();
    }

    public bool GetIncludeEmpty() {
        return mAllowEmpty;
    }

    public void SetIncludeEmpty(bool y) {
        mAllowEmpty = y;
        // Rebinding replaces every item, so a value chosen earlier has to be applied again with
        // SetSelectedValue.
        Initialize();
    }

    public int GetSelectedValue() {
        NumberItem item = (NumberItem) SelectedItem;
        // -1 also means no selection, which is the same value the blank entry carries.
        if (item == null) return -1;
        mValue = item.Value;
        return mValue;
    }

    public void SetSelectedValue(int y) {
        mValue = y;
        bool found = false;
        for (int i = 0; i < Items.Count; ++i) {
            NumberItem item = (NumberItem) Items[i];
            if (item.Value == mValue) {
                SelectedIndex = i;
                found = true;
                break;
            }
        }
        // An unmatched value falls back to the first item: SetSelectedValue(40) selects the blank
        // entry when it is included, otherwise day 1, while mValue keeps 40.
        if ((! found) && 0 < Items.Count) {
            SelectedIndex = 0;
        }
    }

    internal sealed class NumberItem {
        public string Label { get; set; }
        public int Value { get; set; }

        internal NumberItem() {
            Label = "";
        }

        internal NumberItem(string itemText, int itemValue) {
            Label = itemText;
            Value = itemValue;
        }

        public override string ToString() {
            return Label;
        }
    }

    private void Initialize() {
        if (DesignMode) return;
        ArrayList items = new ArrayList();
        if (mAllowEmpty) {
            items.Add(new NumberItem("", -1));
        }
        for (int i = 1; i <= 31; ++i) {
            items.Add(new NumberItem(i.ToString() + "日", i));
        }
        NumberItem[] objectItems = (NumberItem[]) items.ToArray(typeof(NumberItem));
        DataSource = objectItems;
    }
}
