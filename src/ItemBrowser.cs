using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

/// <summary>
/// Content of floating panels 2, 3 and 5: the rows of the content table whose group equals the
/// panel's mode key, in their stored order, each shown by its title or else its text.
/// </summary>
internal sealed class ItemBrowser : ListView
{
    private static readonly string CodeColumn = EmbeddedStrings.LookupString(-896206526);
    private static readonly string TitleColumn = EmbeddedStrings.LookupString(-896206348);
    private static readonly string OrderColumn = EmbeddedStrings.LookupString(-896206356);
    private static readonly string PathColumn = EmbeddedStrings.LookupString(-896230962);
    private static readonly string GroupColumn = EmbeddedStrings.LookupString(-896221023);
    private static readonly string CategoryColumn = EmbeddedStrings.LookupString(-896206395);
    private static readonly string TextColumn = EmbeddedStrings.LookupString(-896246290);
    private static readonly string KeyColumn = EmbeddedStrings.LookupString(-896236980);

    private DataTable itemTable;
    private string modeKey = string.Empty;

    public ItemBrowser()
    {
        this.View = View.List;
        this.MultiSelect = false;
        this.ShowItemToolTips = true;
    }

    internal void SetItemTable(DataTable value)
    {
        this.itemTable = value;
        this.ReloadItems();
    }

    internal void SetModeKey(string value)
    {
        this.modeKey = value;
        this.ReloadItems();
    }

    /// <summary>
    /// Adds a row of this panel's group after the last one and shows it.
    /// </summary>
    internal void AddItem(string key, string title, string category, string text, string path)
    {
        int order = 0;
        foreach (DataRow other in this.GetRows())
        {
            order = Math.Max(order, Convert.ToInt32(other[OrderColumn]) + 1);
        }
        DataRow row = this.itemTable.NewRow();
        row[CodeColumn] = AppUtilities.GetNextValue(this.itemTable, CodeColumn);
        row[GroupColumn] = this.modeKey;
        row[OrderColumn] = order;
        row[KeyColumn] = key;
        row[TitleColumn] = title;
        row[CategoryColumn] = category;
        row[TextColumn] = text;
        row[PathColumn] = path;
        this.itemTable.Rows.Add(row);
        this.AddListItem(row);
    }

    /// <summary>
    /// The rows of this panel's group, in stored order.
    /// </summary>
    private List<DataRow> GetRows()
    {
        List<DataRow> rows = new List<DataRow>();
        foreach (DataRow row in this.itemTable.Rows)
        {
            if (row.RowState != DataRowState.Deleted && this.modeKey == row[GroupColumn].ToString())
            {
                rows.Add(row);
            }
        }
        rows.Sort(delegate(DataRow a, DataRow b) { return Convert.ToInt32(a[OrderColumn]).CompareTo(Convert.ToInt32(b[OrderColumn])); });
        return rows;
    }

    private void ReloadItems()
    {
        this.BeginUpdate();
        try
        {
            this.Items.Clear();
            if (this.itemTable != null)
            {
                foreach (DataRow row in this.GetRows())
                {
                    this.AddListItem(row);
                }
            }
        }
        finally
        {
            this.EndUpdate();
        }
    }

    private void AddListItem(DataRow row)
    {
        string title = row[TitleColumn].ToString();
        string text = row[TextColumn].ToString();
        ListViewItem item = this.Items.Add(0 < title.Length ? title : text);
        item.ToolTipText = text;
        item.Tag = row;
    }
}
