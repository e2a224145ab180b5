using System.Data;
using System.Windows.Forms;

/// <summary>
/// Entry list of the floating toolbar and the menu window: one item per row of its table, by
/// name; activating an item raises a command that carries the item's name.
/// </summary>
internal sealed class EntryListControl : UserControl
{
    private static readonly string NameColumn = EmbeddedStrings.LookupString(-896206348);
    private static readonly string PathColumn = EmbeddedStrings.LookupString(-896230962);
    private ListView itemList;
    private DataTable table;
    private FormEventHandler commandHandler;

    public EntryListControl()
    {
        this.itemList = new ListView();
        this.itemList.Dock = DockStyle.Fill;
        this.itemList.View = View.List;
        this.itemList.MultiSelect = false;
        this.itemList.ItemActivate += new System.EventHandler(this.OnItemActivate);
        this.Controls.Add(this.itemList);
    }

    /// <summary>
    /// Whether an entry shows its path as a tool tip.
    /// </summary>
    internal bool ExtrasVisible
    {
        get { return this.itemList.ShowItemToolTips; }
        set { this.itemList.ShowItemToolTips = value; }
    }

    internal ListView GetItemList()
    {
        return this.itemList;
    }

    internal void SetTable(DataTable value)
    {
        this.table = value;
    }

    /// <summary>
    /// Lays the entries out across a top or bottom edge, and in columns otherwise.
    /// </summary>
    internal void SetStatusKind(DockEdge value)
    {
        this.itemList.View = (value == DockEdge.Top || value == DockEdge.Bottom) ? View.SmallIcon : View.List;
    }

    internal void AddCommandHandler(FormEventHandler handler)
    {
        this.commandHandler = (FormEventHandler)System.Delegate.Combine(this.commandHandler, handler);
    }

    /// <summary>
    /// Fills the list again from the table; with no table it stays empty.
    /// </summary>
    internal void ReloadEntries()
    {
        this.itemList.Items.Clear();
        if (this.table == null)
        {
            return;
        }
        foreach (DataRow row in this.table.Rows)
        {
            ListViewItem item = this.itemList.Items.Add(row[NameColumn].ToString());
            if (this.table.Columns.Contains(PathColumn))
            {
                item.ToolTipText = row[PathColumn].ToString();
            }
            item.Tag = row;
        }
    }

    private void OnItemActivate(object sender, System.EventArgs e)
    {
        if (this.commandHandler != null && 0 < this.itemList.SelectedItems.Count)
        {
            this.commandHandler(this, new CommandEventArgs(this.itemList.SelectedItems[0].Text));
        }
    }
}
