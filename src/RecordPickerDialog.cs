using System;
using System.Data;
using System.Windows.Forms;

/// <summary>
/// Dialog that picks one record of a table by its name and returns the record's name and value;
/// double-clicking a row accepts it like OK.
/// </summary>
internal sealed class RecordPickerDialog : OkCancelDialog
{
    private static readonly string NameColumn = EmbeddedStrings.LookupString(-896206348);
    private static readonly string ValueColumn = EmbeddedStrings.LookupString(-896221005);

    private ListView listView;
    private string selectedName;
    private string selectedValue;

    internal RecordPickerDialog()
    {
        this.listView = new ListView();
        this.SuspendLayout();
        this.listView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.listView.Location = new System.Drawing.Point(4, 4);
        this.listView.Size = new System.Drawing.Size(386, 216);
        this.listView.View = View.Details;
        this.listView.FullRowSelect = true;
        this.listView.MultiSelect = false;
        this.listView.HideSelection = false;
        this.listView.Columns.Add(string.Empty, 180);
        this.listView.Columns.Add(string.Empty, 180);
        this.listView.DoubleClick += new EventHandler(this.ListView_DoubleClick);
        this.divider.Location = new System.Drawing.Point(4, 224);
        this.divider.Size = new System.Drawing.Size(386, 2);
        this.okButton.Location = new System.Drawing.Point(8, 232);
        this.cancelButton.Location = new System.Drawing.Point(306, 232);
        this.ClientSize = new System.Drawing.Size(394, 268);
        this.Controls.Add(this.listView);
        this.ResumeLayout(false);
    }

    internal void SetSourceTable(DataTable table)
    {
        this.listView.Items.Clear();
        if (table == null)
        {
            return;
        }
        foreach (DataRow row in table.Rows)
        {
            ListViewItem item = this.listView.Items.Add(row[NameColumn].ToString());
            item.SubItems.Add(row[ValueColumn].ToString());
            item.Tag = row;
        }
    }

    internal string GetSelectedName()
    {
        return this.selectedName;
    }

    internal string GetSelectedValue()
    {
        return this.selectedValue;
    }

    private void ListView_DoubleClick(object sender, EventArgs e)
    {
        this.ClickOkButton();
    }

    /// <summary>
    /// OK with no row selected warns and keeps the dialog open.
    /// </summary>
    protected override bool Validate()
    {
        if (0 == this.listView.SelectedItems.Count)
        {
            AppUtilities.ShowWarning(this, EmbeddedStrings.LookupString(-896220917));
            this.listView.Focus();
            return false;
        }
        DataRow row = (DataRow)this.listView.SelectedItems[0].Tag;
        this.selectedName = row[NameColumn].ToString();
        this.selectedValue = row[ValueColumn].ToString();
        return true;
    }
}
