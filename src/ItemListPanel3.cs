/*
 * User control that shows a title strip on the left and, to its right, a date header above a
 * single-column list of ListEntry objects. Each entry is stored in its ListViewItem's Tag, so
 * adding, updating, removing and reading items all work by scanning the list view and comparing
 * Tags. Confirm and delete notifications from the inner list view become item-selected and
 * item-activated events carrying the entry. A mouse press anywhere in the control raises the
 * clicked event with the panel's date. Setters store a field and push the value into the matching
 * child control.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

internal sealed class ItemListPanel3 : UserControl
{
    private string title;
    private DateTime date;
    private ImageList imageList;
    private Color titleBackColor;
    private Color titleForeColor;
    private Color listBackColor;
    private Color listForeColor;
    private Color dividerColor;
    private bool updatesSuspended;
    private String dateFormat;
    private OptionEventHandler itemSelected;
    private OptionEventHandler itemActivated;
    private RegionEventHandler clicked;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Panel mainPanel;
    private GradientPanel titlePanel;
    private System.Windows.Forms.Panel listPanel;
    private DetailListView listView;
    private System.Windows.Forms.ColumnHeader columnHeader1;
    private System.Windows.Forms.Panel dividerPanel;
    private System.Windows.Forms.Panel spacerPanel;
    private GradientPanel datePanel;

    public ItemListPanel3()
    {
        InitializeComponent();
        // These settings replace the designer values: no column header, selection hidden when the
        // list loses focus, and a 1-pixel divider and spacer.
        this.listView.HeaderStyle = ColumnHeaderStyle.None;
        this.listView.HideSelection = true;
        this.listView.View = View.Details;
        this.datePanel.SetGradientTop(Color.FromArgb(255, 255, 255));
        this.datePanel.SetGradientBottom(Color.FromArgb(237, 237, 237));
        this.dividerPanel.Width = 1;
        this.spacerPanel.Height = 1;
        // Docked children are laid out starting from the last one added, and InitializeComponent
        // added titlePanel last. So the title takes the left edge first, the divider the next
        // column, then the date and spacer stack at the top of what remains, and the list fills
        // the rest.
        this.titlePanel.Dock = DockStyle.Left;
        this.dividerPanel.Dock = DockStyle.Left;
        this.datePanel.Dock = DockStyle.Top;
        this.spacerPanel.Dock = DockStyle.Top;
        this.listPanel.Dock = DockStyle.Fill;
        // Calling the setters, rather than assigning the fields, also applies the colours to the
        // child panels.
        SetTitleForeColor(System.Drawing.Color.Black);
        SetTitleBackColor(System.Drawing.Color.Silver);
        SetDividerColor(System.Drawing.Color.Silver);

        this.ContextMenuStripChanged += new EventHandler(ItemListPanel3_ContextMenuStripChanged);
        this.listView.AddDeleting(new EntryEventHandler(ListView_Deleting));
        this.listView.AddConfirmed(new EntryEventHandler(ListView_Confirmed));
        HookMouseDown();
    }

    public String GetTitle()
    {
        return this.title;
    }

    public void SetTitle(String value)
    {
        title = value;
        this.titlePanel.Text = value;
    }

    public DateTime GetDate()
    {
        return this.date;
    }

    public void SetDate(DateTime value)
    {
        this.date = value;
        // dateFormat starts null, and DateTime.ToString with a null format uses the general
        // format, so the header shows date and time until SetDateFormat is called.
        this.datePanel.Text = this.date.ToString(this.dateFormat);
    }

    public ImageList GetImageList()
    {
        return this.imageList;
    }

    public void SetImageList(ImageList value)
    {
        imageList = value;
        listView.SmallImageList = value;
    }

    public Color GetTitleBackColor()
    {
        return this.titleBackColor;
    }

    public void SetTitleBackColor(Color value)
    {
        titleBackColor = value;
        // The title background is a vertical gradient from white at the top to the chosen colour
        // at the bottom.
        this.titlePanel.SetGradientTop(Color.White);
        this.titlePanel.SetGradientBottom(value);
    }

    public Color GetTitleForeColor()
    {
        return this.titleForeColor;
    }

    public void SetTitleForeColor(Color value)
    {
        titleForeColor = value;
        this.titlePanel.ForeColor = value;
    }

    public Color GetListBackColor()
    {
        return this.listBackColor;
    }

    public void SetListBackColor(Color value)
    {
        listBackColor = value;
        this.listView.BackColor = value;
    }

    public Color GetListForeColor()
    {
        return this.listForeColor;
    }

    public void SetListForeColor(Color value)
    {
        this.listForeColor = value;
        this.listView.ForeColor = value;
    }

    public Color GetDividerColor()
    {
        return dividerColor;
    }

    public void SetDividerColor(Color value)
    {
        dividerColor = value;
        this.dividerPanel.ForeColor = value;
    }

    public bool GetUpdatesSuspended()
    {
        return this.updatesSuspended;
    }

    public void SetUpdatesSuspended(bool value)
    {
        updatesSuspended = value;
        if (value)
        {
            this.listView.EndUpdate();
        }
        else
        {
            this.listView.BeginUpdate();
        }
    }

    public String GetDateFormat()
    {
        return this.dateFormat;
    }

    public void SetDateFormat(String value)
    {
        dateFormat = value;
        // The stored date is reformatted at once, so date and format may be set in either order.
        this.datePanel.Text = this.date.ToString(this.dateFormat);
    }

    public void AddItemSelected(OptionEventHandler handler)
    {
        itemSelected += handler;
    }

    public void RemoveItemSelected(OptionEventHandler handler)
    {
        itemSelected -= handler;
    }

    public void AddItemActivated(OptionEventHandler handler)
    {
        itemActivated += handler;
    }

    public void RemoveItemActivated(OptionEventHandler handler)
    {
        itemActivated -= handler;
    }

    public void ClearItems()
    {
        listView.Items.Clear();
    }

    public void AddItem(ListEntry entry)
    {
        // A non-negative Position2 picks the image by index from the image list; otherwise
        // Description2 is used as the image key.
        ListViewItem li = listView.Items.Add(entry.Label2());
        if (-1 < entry.Position2())
        {
            li.ImageIndex = entry.Position2();
        }
        else
        {
            li.ImageKey = entry.Description2();
        }
        // Every later lookup relies on this Tag link; the entry is also given the list view and
        // its own ListViewItem.
        li.Tag = entry;

        entry.Parent2(listView);
        entry.ListItem2(li);
    }

    public void InsertItem(int index, ListEntry entry)
    {
        ListViewItem li = listView.Items.Insert(index, entry.Label2());
        if (-1 < entry.Position2())
        {
            li.ImageIndex = entry.Position2();
        }
        else
        {
            li.ImageKey = entry.Description2();
        }
        li.Tag = entry;

        // Unlike AddItem, this also hands the entry this panel through Owner2.
        entry.Owner2(this);
        entry.Parent2(listView);
        entry.ListItem2(li);
    }

    public void RemoveItem(ListEntry entry)
    {
        // Matching items are gathered first and removed in a second pass, so the collection is not
        // changed while it is being enumerated. Entries are compared with ==; every item holding
        // the entry is removed, and nothing happens if it is absent.
        ArrayList matches = new ArrayList();
        foreach (ListViewItem li in listView.Items)
        {
            if (entry == (ListEntry)li.Tag)
            {
                matches.Add(li);
            }
        }

        {
            ListViewItem[] matchedItems = (ListViewItem[])matches.ToArray(typeof(ListViewItem));
            foreach (ListViewItem li in matchedItems)
            {
                listView.Items.Remove(li);
            }
        }
    }

    public void RemoveItemAt(int index)
    {
        // An index outside 0 to Count-1 makes the list view throw ArgumentOutOfRangeException.
        listView.Items.RemoveAt(index);
    }

    public void RemoveItemsByKey(String 文問合)
    {
        ArrayList matches = new ArrayList();
        foreach (ListViewItem li in listView.Items)
        {
            ListEntry dp = (ListEntry)li.Tag;
            // String == compares contents, so every entry whose Code2 equals the key is removed;
            // the cast expects each Tag to be a ListEntry, as AddItem and InsertItem set it.
            if (文問合 == dp.Code2())
            {
                matches.Add(li);
            }
        }

        {
            ListViewItem[] matchedItems = (ListViewItem[])matches.ToArray(typeof(ListViewItem));
            foreach (ListViewItem li in matchedItems)
            {
                listView.Items.Remove(li);
            }
        }
    }

    public RecordCollection GetItems()
    {
        // The collection follows the list's display order.
        RecordCollection result = new RecordCollection();
        foreach (ListViewItem li in listView.Items)
        {
            result.Add((ListEntry)li.Tag);
        }
        return result;
    }

    public void UpdateItem(ListEntry entry)
    {
        ArrayList matches = new ArrayList();
        foreach (ListViewItem li in listView.Items)
        {
            if (entry == (ListEntry)li.Tag)
            {
                matches.Add(li);
            }
        }

        {
            ListViewItem[] matchedItems = (ListViewItem[])matches.ToArray(typeof(ListViewItem));
            foreach (ListViewItem li in matchedItems)
            {
                // Only the text and image are refreshed; the item keeps its position in the list.
                li.Text = entry.Label2();
                if (-1 < entry.Position2())
                {
                    li.ImageIndex = entry.Position2();
                }
                else
                {
                    li.ImageKey = entry.Description2();
                }
            }
        }
    }

    private void ItemListPanel3_ContextMenuStripChanged(object sender, EventArgs e)
    {
        try
        {
            // Mirrors the control's context menu onto the list view, so the same menu appears when
            // right-clicking inside the list.
            listView.ContextMenuStrip = this.ContextMenuStrip;
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
    }

    private void ListView_Confirmed(object sender, ListItemEventArgs2 e)
    {
        try
        {
            // The confirm notification becomes itemSelected. It is raised only when there is a
            // subscriber and the entry reports itself visible; exceptions from handlers are shown
            // to the user instead of propagating.
            if (itemSelected != null)
            {
                ListViewItem li = e.GetListItem();
                ListEntry entry = (ListEntry)li.Tag;
                if (entry.IsVisible2())
                {
                    RecordEventArgs args = new RecordEventArgs();
                    args.record = entry;
                    itemSelected.Invoke(this, args);
                }
            }
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
    }

    private void ListView_Deleting(object sender, ListItemEventArgs2 e)
    {
        try
        {
            // The delete notification is forwarded to itemActivated subscribers under the same
            // visibility check.
            if (itemActivated != null)
            {
                ListViewItem li = e.GetListItem();
                ListEntry entry = (ListEntry)li.Tag;
                if (entry.IsVisible2())
                {
                    RecordEventArgs args = new RecordEventArgs();
                    args.record = entry;
                    itemActivated.Invoke(this, args);
                }
            }
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
    }

    internal void BeginBatchUpdate()
    {
        // Pair with EndBatchUpdate around many AddItem calls, so the list redraws once.
        listView.BeginUpdate();
    }

    internal void EndBatchUpdate()
    {
        listView.EndUpdate();
    }

    internal void AutoSizeColumns()
    {
        listView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
    }

    internal void AddClicked(RegionEventHandler handler)
    {
        clicked += handler;
    }

    internal void RemoveClicked(RegionEventHandler handler)
    {
        clicked -= handler;
    }

    private void HookMouseDown()
    {
        // The same handler is attached to the control and to every child, so a press anywhere
        // raises clicked; the sender passed on is the child that was pressed, not this control.
        this.MouseDown += new MouseEventHandler(Panel_MouseDown);
        mainPanel.MouseDown += new MouseEventHandler(Panel_MouseDown);
        titlePanel.MouseDown += new MouseEventHandler(Panel_MouseDown);
        dividerPanel.MouseDown += new MouseEventHandler(Panel_MouseDown);
        datePanel.MouseDown += new MouseEventHandler(Panel_MouseDown);
        spacerPanel.MouseDown += new MouseEventHandler(Panel_MouseDown);
        listPanel.MouseDown += new MouseEventHandler(Panel_MouseDown);
        listView.MouseDown += new MouseEventHandler(Panel_MouseDown);
    }

    private void Panel_MouseDown(object sender, MouseEventArgs e)
    {
        if (clicked != null)
        {
            TimestampEventArgs args = new TimestampEventArgs();
            // The event carries the panel's current date, so subscribers learn which date this
            // panel shows.
            args.Timestamp(date);
            clicked.Invoke(sender, args);
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// The docking set in the constructor replaces the locations and sizes given here once layout
    /// runs.
    /// </summary>
    private void InitializeComponent()
    {
        this.mainPanel = new System.Windows.Forms.Panel();
        this.listPanel = new System.Windows.Forms.Panel();
        this.listView = new DetailListView();
        this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
        this.spacerPanel = new System.Windows.Forms.Panel();
        this.datePanel = new GradientPanel();
        this.dividerPanel = new System.Windows.Forms.Panel();
        this.titlePanel = new GradientPanel();
        this.mainPanel.SuspendLayout();
        this.listPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // mainPanel
        // 
        this.mainPanel.Controls.Add(this.listPanel);
        this.mainPanel.Controls.Add(this.spacerPanel);
        this.mainPanel.Controls.Add(this.datePanel);
        this.mainPanel.Controls.Add(this.dividerPanel);
        this.mainPanel.Controls.Add(this.titlePanel);
        this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.mainPanel.Location = new System.Drawing.Point(0, 0);
        this.mainPanel.Name = EmbeddedStrings.LookupString(-896165006);
        this.mainPanel.Size = new System.Drawing.Size(150, 150);
        this.mainPanel.TabIndex = 1;
        // 
        // listPanel
        // 
        this.listPanel.Controls.Add(this.listView);
        this.listPanel.Location = new System.Drawing.Point(84, 52);
        this.listPanel.Name = EmbeddedStrings.LookupString(-896215771);
        this.listPanel.Size = new System.Drawing.Size(52, 84);
        this.listPanel.TabIndex = 2;
        // 
        // listView
        // 
        this.listView.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
        this.listView.Dock = System.Windows.Forms.DockStyle.Fill;
        this.listView.FullRowSelect = true;
        this.listView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
        this.listView.HideSelection = false;
        this.listView.Location = new System.Drawing.Point(0, 0);
        this.listView.ColumnWidth(70);
        this.listView.MultiSelect = false;
        this.listView.Name = EmbeddedStrings.LookupString(-896215781);
        this.listView.Size = new System.Drawing.Size(52, 84);
        this.listView.TabIndex = 0;
        this.listView.UseCompatibleStateImageBehavior = false;
        this.listView.View = System.Windows.Forms.View.Details;
        // 
        // columnHeader1
        // 
        this.columnHeader1.Text = string.Empty;
        // 
        // spacerPanel
        // 
        this.spacerPanel.Location = new System.Drawing.Point(65, 28);
        this.spacerPanel.Name = EmbeddedStrings.LookupString(-896165023);
        this.spacerPanel.Size = new System.Drawing.Size(83, 16);
        this.spacerPanel.TabIndex = 3;
        // 
        // datePanel
        // 
        this.datePanel.Font = new System.Drawing.Font(EmbeddedStrings.LookupString(-896205668), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        this.datePanel.ForeColor = System.Drawing.SystemColors.WindowText;
        this.datePanel.Location = new System.Drawing.Point(64, 0);
        this.datePanel.Name = EmbeddedStrings.LookupString(-896215924);
        this.datePanel.Size = new System.Drawing.Size(80, 24);
        this.datePanel.TabIndex = 4;
        this.datePanel.Text = EmbeddedStrings.LookupString(-896215681);
        // 
        // dividerPanel
        // 
        this.dividerPanel.Location = new System.Drawing.Point(40, 0);
        this.dividerPanel.Name = EmbeddedStrings.LookupString(-896165040);
        this.dividerPanel.Size = new System.Drawing.Size(20, 84);
        this.dividerPanel.TabIndex = 2;
        // 
        // titlePanel
        // 
        this.titlePanel.Font = new System.Drawing.Font(EmbeddedStrings.LookupString(-896205668), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        this.titlePanel.ForeColor = System.Drawing.SystemColors.WindowText;
        this.titlePanel.Location = new System.Drawing.Point(0, 0);
        this.titlePanel.Name = EmbeddedStrings.LookupString(-896165045);
        this.titlePanel.Size = new System.Drawing.Size(32, 72);
        this.titlePanel.TabIndex = 1;
        this.titlePanel.Text = EmbeddedStrings.LookupString(-896215681);
        // 
        // ItemListPanel3
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.mainPanel);
        this.Name = EmbeddedStrings.LookupString(-896165062);
        this.mainPanel.ResumeLayout(false);
        this.listPanel.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
