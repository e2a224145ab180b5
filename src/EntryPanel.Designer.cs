using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

public sealed class EntryPanel : UserControl
{
    private ListEventHandler itemChosen;
    private EventHandler selectionCleared;
    private RenameEventHandler columnClicked;
    private HyperlinkEventHandler rowCommand;
    private DataTable table;
    private bool readOnly = false;
    private MainForm4 filter;
    private System.ComponentModel.IContainer components;
    private DataListView listView;
    private System.Windows.Forms.ColumnHeader titleHeader;
    private System.Windows.Forms.ToolStrip toolStrip;
    private System.Windows.Forms.ToolStripButton addButton;
    private System.Windows.Forms.ToolStripButton deleteButton;
    private System.Windows.Forms.ToolStripButton editButton;
    private System.Windows.Forms.ImageList buttonImages;
    private System.Windows.Forms.ContextMenuStrip itemMenu;
    private System.Windows.Forms.ToolStripMenuItem addMenuItem;
    private System.Windows.Forms.ToolStripMenuItem editMenuItem;
    private System.Windows.Forms.ToolStripMenuItem deleteMenuItem;
    private System.Windows.Forms.ImageList stateImages;
    private SectionHeader header;
    private System.Windows.Forms.ColumnHeader valueHeader;

    internal static readonly string KeyColumn = EmbeddedStrings.LookupString(-896206526);
    internal static readonly string TitleColumn = EmbeddedStrings.LookupString(-896206348);
    internal static readonly string ValueColumn = EmbeddedStrings.LookupString(-896221005);
    internal static readonly string GroupColumn = EmbeddedStrings.LookupString(-896221023);
    internal static readonly string OrderColumn = EmbeddedStrings.LookupString(-896206356);

    public EntryPanel()
    {
        InitializeComponent();
        listView.Dock = DockStyle.Fill;
        listView.HeaderStyle = ColumnHeaderStyle.None;
        listView.FullRowSelect = true;
        listView.ContextMenuStrip = itemMenu;

        this.listView.SelectedIndexChanged += new EventHandler(HandleSelectedIndexChanged);
        this.listView.AddItemActivatedHandler(new HyperlinkEventHandler(HandleItemActivated));
        this.listView.AddItemDeletedHandler(new ElementEventHandler(HandleItemDeleted));
        this.listView.AddLabelChangedHandler(new ScanEventHandler(HandleLabelChanged));

        this.listView.LabelEdit = false;
        this.addMenuItem.Click += new System.EventHandler(this.HandleAddClick);
        this.editMenuItem.Click += new System.EventHandler(this.HandleEditClick);
        this.deleteMenuItem.Click += new System.EventHandler(this.HandleDeleteClick);
        this.addButton.Click += new System.EventHandler(this.HandleAddClick);
        this.editButton.Click += new System.EventHandler(this.HandleEditClick);
        this.deleteButton.Click += new System.EventHandler(this.HandleDeleteClick);
        this.itemMenu.Opening += new System.ComponentModel.CancelEventHandler(this.HandleMenuOpening);
        this.Load += new System.EventHandler(this.HandleLoad);

        table = null;
    }

    internal void AddItemChosen(ListEventHandler value)
    {
        ListEventHandler oldHandler;
        ListEventHandler newHandler;
        do
        {
            oldHandler = itemChosen;
            newHandler = (ListEventHandler)Delegate.Combine(oldHandler, value);
        } while (System.Threading.Interlocked.CompareExchange<ListEventHandler>(ref itemChosen, newHandler, oldHandler) != oldHandler);
    }

    internal void RemoveItemChosen(ListEventHandler value)
    {
        ListEventHandler oldHandler;
        ListEventHandler newHandler;
        do
        {
            oldHandler = itemChosen;
            newHandler = (ListEventHandler)Delegate.Remove(oldHandler, value);
        } while (System.Threading.Interlocked.CompareExchange<ListEventHandler>(ref itemChosen, newHandler, oldHandler) != oldHandler);
    }

    internal void AddSelectionCleared(EventHandler value)
    {
        EventHandler oldHandler;
        EventHandler newHandler;
        do
        {
            oldHandler = selectionCleared;
            newHandler = (EventHandler)Delegate.Combine(oldHandler, value);
        } while (System.Threading.Interlocked.CompareExchange<EventHandler>(ref selectionCleared, newHandler, oldHandler) != oldHandler);
    }

    internal void RemoveSelectionCleared(EventHandler value)
    {
        EventHandler oldHandler;
        EventHandler newHandler;
        do
        {
            oldHandler = selectionCleared;
            newHandler = (EventHandler)Delegate.Remove(oldHandler, value);
        } while (System.Threading.Interlocked.CompareExchange<EventHandler>(ref selectionCleared, newHandler, oldHandler) != oldHandler);
    }

    internal void AddColumnClicked(RenameEventHandler value)
    {
        RenameEventHandler oldHandler;
        RenameEventHandler newHandler;
        do
        {
            oldHandler = columnClicked;
            newHandler = (RenameEventHandler)Delegate.Combine(oldHandler, value);
        } while (System.Threading.Interlocked.CompareExchange<RenameEventHandler>(ref columnClicked, newHandler, oldHandler) != oldHandler);
    }

    internal void RemoveColumnClicked(RenameEventHandler value)
    {
        RenameEventHandler oldHandler;
        RenameEventHandler newHandler;
        do
        {
            oldHandler = columnClicked;
            newHandler = (RenameEventHandler)Delegate.Remove(oldHandler, value);
        } while (System.Threading.Interlocked.CompareExchange<RenameEventHandler>(ref columnClicked, newHandler, oldHandler) != oldHandler);
    }

    internal void AddRowCommand(HyperlinkEventHandler value)
    {
        HyperlinkEventHandler oldHandler;
        HyperlinkEventHandler newHandler;
        do
        {
            oldHandler = rowCommand;
            newHandler = (HyperlinkEventHandler)Delegate.Combine(oldHandler, value);
        } while (System.Threading.Interlocked.CompareExchange<HyperlinkEventHandler>(ref rowCommand, newHandler, oldHandler) != oldHandler);
    }

    internal void RemoveRowCommand(HyperlinkEventHandler value)
    {
        HyperlinkEventHandler oldHandler;
        HyperlinkEventHandler newHandler;
        do
        {
            oldHandler = rowCommand;
            newHandler = (HyperlinkEventHandler)Delegate.Remove(oldHandler, value);
        } while (System.Threading.Interlocked.CompareExchange<HyperlinkEventHandler>(ref rowCommand, newHandler, oldHandler) != oldHandler);
    }

    internal DataTable GetTable()
    {
        return table;
    }

    internal void SetTable(DataTable value)
    {
        table = value;
        RefreshItems();
        UpdateButtons();
    }

    internal DataListView GetListView()
    {
        return listView;
    }

    internal ToolStrip GetToolStrip()
    {
        return toolStrip;
    }

    internal bool IsReadOnly()
    {
        return readOnly;
    }

    internal void SetReadOnly(bool value)
    {
        readOnly = value;
        if (readOnly)
        {
            toolStrip.Enabled = false;
            itemMenu.Enabled = false;
        }
        else
        {
            toolStrip.Enabled = true;
            itemMenu.Enabled = true;
        }
    }

    internal MainForm4 GetFilter()
    {
        return filter;
    }

    internal void SetFilter(MainForm4 value)
    {
        filter = value;
    }

    internal void ClearItems()
    {
        listView.Groups.Clear();
        listView.Items.Clear();
        for (int i = 0; i < listView.Items.Count; i++)
        {
            listView.SelectedItems[i].Selected = false;
            listView.SelectedItems[i].Focused = false;
        }
    }

    private void HandleLoad(object sender, EventArgs e)
    {
        if (this.DesignMode)
        {
            return;
        }
        listView.View = View.Details;
        addMenuItem.Image = buttonImages.Images[EmbeddedStrings.LookupString(-896206414)];
        editMenuItem.Image = buttonImages.Images[EmbeddedStrings.LookupString(-896206408)];
        deleteMenuItem.Image = buttonImages.Images[EmbeddedStrings.LookupString(-896206423)];
        addButton.Image = buttonImages.Images[EmbeddedStrings.LookupString(-896206414)];
        editButton.Image = buttonImages.Images[EmbeddedStrings.LookupString(-896206408)];
        deleteButton.Image = buttonImages.Images[EmbeddedStrings.LookupString(-896206423)];
        UpdateButtons();
    }

    private void HandleSelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            Cursor = Cursors.WaitCursor;
            UpdateButtons();
            if (0 < listView.SelectedItems.Count)
            {
                ListViewItem item = listView.SelectedItems[0];
                DataRow row = (DataRow)item.Tag;
                string title = row[TitleColumn].ToString();
                if (itemChosen != null)
                {
                    ItemEventArgs2 args = new ItemEventArgs2();
                    args.SetDisplayText(title);
                    args.SetItem(item);
                    itemChosen(this, args);
                }
            }
            else if (selectionCleared != null)
            {
                selectionCleared(this, e);
            }
            if (listView.HeaderStyle == ColumnHeaderStyle.None)
            {
                listView.ResizeColumns();
            }
        }
        catch (System.Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            Cursor = Cursors.Default;
        }
    }

    private void HandleItemActivated(object sender, ListItemEventArgs3 e)
    {
        try
        {
            Cursor = Cursors.WaitCursor;
            if (rowCommand != null)
            {
                rowCommand(this, e);
            }
        }
        catch (System.Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            Cursor = Cursors.Default;
        }
    }

    private void HandleItemDeleted(object sender, ListViewItemArgs e)
    {
        try
        {
            Cursor = Cursors.WaitCursor;
            DeleteSelectedItem();
        }
        catch (System.Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            Cursor = Cursors.Default;
        }
    }

    private void HandleLabelChanged(object sender, TextEventArgs2 e)
    {
        try
        {
            Cursor = Cursors.WaitCursor;
            if (columnClicked != null)
            {
                TextEventArgs7 args = new TextEventArgs7();
                args.SetText(e.GetText());
                columnClicked(this, args);
            }
        }
        catch (System.Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            Cursor = Cursors.Default;
        }
    }

    private void RefreshItems()
    {
        RefreshItems(null);
    }

    private void RefreshItems(ListViewItem last)
    {
        try
        {
            listView.BeginUpdate();
            ClearItems();
            if (table == null)
            {
                return;
            }
            // add groups
            ArrayList groups = new ArrayList();
            foreach (DataRow row in table.Select(string.Empty, GroupColumn))
            {
                string group = row[GroupColumn].ToString();
                if (!groups.Contains(group))
                {
                    groups.Add(group);
                }
            }
            for (int i = 0; i < groups.Count; i++)
            {
                string group = groups[i].ToString();
                listView.Groups.Add(group, group);
            }
            // add items
            string lastKey = string.Empty;
            DataRow lastRow = null;
            if (last != null)
            {
                lastRow = (DataRow)last.Tag;
                lastKey = lastRow[KeyColumn].ToString();
            }
            string rowFilter = string.Empty;
            string separator = EmbeddedStrings.LookupString(-896207119);
            string sort = string.Concat(TitleColumn, separator,
                ValueColumn, separator,
                KeyColumn);
            foreach (DataRow row in table.Select(rowFilter, sort))
            {
                string title = row[TitleColumn].ToString();
                string value = row[ValueColumn].ToString();
                string group = row[GroupColumn].ToString();
                ListViewItem item = listView.AddItem(false, new string[] { title, value });
                item.Tag = row;
                item.ImageIndex = 0;
                item.Group = listView.Groups[group];
                if (last != null)
                {
                    string key = row[KeyColumn].ToString();
                    if (key == lastKey)
                    {
                        item.Selected = true;
                        item.Focused = true;
                    }
                }
            }
            listView.ResizeColumns();
        }
        finally
        {
            listView.EndUpdate();
        }
    }

    private void HandleMenuOpening(object sender, CancelEventArgs e)
    {
        try
        {
            Cursor = Cursors.WaitCursor;
            UpdateButtons();
        }
        catch (System.Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            Cursor = Cursors.Default;
        }
    }

    private void HandleAddClick(object sender, EventArgs e)
    {
        try
        {
            Cursor = Cursors.WaitCursor;
            AddItem();
        }
        catch (System.Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            Cursor = Cursors.Default;
        }
    }

    private void HandleEditClick(object sender, EventArgs e)
    {
        try
        {
            Cursor = Cursors.WaitCursor;
            EditItem();
        }
        catch (System.Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            Cursor = Cursors.Default;
        }
    }

    private void HandleDeleteClick(object sender, EventArgs e)
    {
        try
        {
            Cursor = Cursors.WaitCursor;
            DeleteSelectedItem();
        }
        catch (System.Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            Cursor = Cursors.Default;
        }
    }

    internal ListViewItem AddItem()
    {
        try
        {
            listView.BeginUpdate();
            // display the dialog box
            string newName = string.Empty;
            string newDescr = string.Empty;
            string newCategory = string.Empty;
            using (EntryDialog2 dialog = new EntryDialog2())
            {
                dialog.Text = EmbeddedStrings.LookupString(-896221010);
                dialog.SetTable(table);
                if (System.Windows.Forms.DialogResult.Cancel == dialog.ShowDialog(this))
                {
                    return null;
                }
                newName = dialog.GetTitle();
                newDescr = dialog.GetValue();
                newCategory = dialog.GetGroup();
            }
            // generate a new row
            string newNumber = AppUtilities.GetNextValue(table, KeyColumn);
            string strDisplayOrder = EmbeddedStrings.LookupString(-896207147);
            int intDisplayOrder = 0;
            {
                DataRow[] rowArray = table.Select(string.Empty, OrderColumn + strDisplayOrder);
                if (0 < rowArray.Length)
                {
                    string strValue = rowArray[0][OrderColumn].ToString();
                    int.TryParse(strValue, out intDisplayOrder);
                }
            }
            intDisplayOrder++;
            // update actual table
            DataRow row = table.NewRow();
            row[KeyColumn] = newNumber;
            row[TitleColumn] = newName;
            row[ValueColumn] = newDescr;
            row[GroupColumn] = newCategory;
            row[OrderColumn] = intDisplayOrder;
            table.Rows.Add(row);
            // update listview item and redisplay
            ListViewItem item = listView.AddItem(true, new string[] { newName, newDescr });
            item.Tag = row;
            item.ImageIndex = 0;
            RefreshItems(item);
            return item;
        }
        finally
        {
            listView.EndUpdate();
        }
    }

    internal bool EditItem()
    {
        try
        {
            if (listView.SelectedItems.Count == 0)
            {
                return false;
            }
            // get the choice
            ListViewItem item = listView.SelectedItems[0];
            DataRow row = (DataRow)item.Tag;
            string title = row[TitleColumn].ToString();
            string value = row[ValueColumn].ToString();
            string group = row[GroupColumn].ToString();
            using (EntryDialog2 dialog = new EntryDialog2())
            {
                dialog.Text = EmbeddedStrings.LookupString(-896221055);
                dialog.SetTable(table);
                dialog.SetTitle(title);
                dialog.SetValue(value);
                dialog.SetGroup(group);
                if (System.Windows.Forms.DialogResult.Cancel == dialog.ShowDialog(this))
                {
                    return false;
                }
                title = dialog.GetTitle();
                value = dialog.GetValue();
                group = dialog.GetGroup();
            }
            // update actual table
            row[TitleColumn] = title;
            row[ValueColumn] = value;
            row[GroupColumn] = group;
            // update listview item and redisplay
            listView.UpdateItem(item, new string[] { title, value });
            item.Tag = row;
            item.ImageIndex = 0;
            RefreshItems(item);
            return true;
        }
        finally
        {
            listView.EndUpdate();
        }
    }

    private void DeleteSelectedItem()
    {
        if (listView.SelectedItems.Count == 0)
        {
            return;
        }
        ListViewItem item = listView.SelectedItems[0];
        listView.RemoveItem(item, true);
    }

    private void UpdateButtons()
    {
        if (listView.SelectedItems.Count == 0)
        {
            editMenuItem.Enabled = false;
            deleteMenuItem.Enabled = false;
            editButton.Enabled = false;
            deleteButton.Enabled = false;
            return;
        }
        editMenuItem.Enabled = true;
        deleteMenuItem.Enabled = true;
        editButton.Enabled = true;
        deleteButton.Enabled = true;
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
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EntryPanel));
        this.toolStrip = new System.Windows.Forms.ToolStrip();
        this.addButton = new System.Windows.Forms.ToolStripButton();
        this.editButton = new System.Windows.Forms.ToolStripButton();
        this.deleteButton = new System.Windows.Forms.ToolStripButton();
        this.buttonImages = new System.Windows.Forms.ImageList(this.components);
        this.itemMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.addMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.editMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.stateImages = new System.Windows.Forms.ImageList(this.components);
        this.listView = new DataListView();
        this.titleHeader = new System.Windows.Forms.ColumnHeader();
        this.valueHeader = new System.Windows.Forms.ColumnHeader();
        this.header = new SectionHeader();
        this.toolStrip.SuspendLayout();
        this.itemMenu.SuspendLayout();
        this.SuspendLayout();
        // 
        // toolStrip
        // 
        this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addButton,
            this.editButton,
            this.deleteButton});
        this.toolStrip.Location = new System.Drawing.Point(0, 24);
        this.toolStrip.Name = EmbeddedStrings.LookupString(-896207035);
        this.toolStrip.Size = new System.Drawing.Size(183, 25);
        this.toolStrip.TabIndex = 10;
        this.toolStrip.Text = EmbeddedStrings.LookupString(-896207051);
        // 
        // addButton
        // 
        this.addButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.addButton.Image = ((System.Drawing.Image)(resources.GetObject(EmbeddedStrings.LookupString(-896207102))));
        this.addButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.addButton.Name = EmbeddedStrings.LookupString(-896206858);
        this.addButton.Size = new System.Drawing.Size(23, 22);
        this.addButton.Text = EmbeddedStrings.LookupString(-896206880);
        // 
        // editButton
        // 
        this.editButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.editButton.Image = ((System.Drawing.Image)(resources.GetObject(EmbeddedStrings.LookupString(-896206867))));
        this.editButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.editButton.Name = EmbeddedStrings.LookupString(-896206908);
        this.editButton.Size = new System.Drawing.Size(23, 22);
        this.editButton.Text = EmbeddedStrings.LookupString(-896206919);
        // 
        // deleteButton
        // 
        this.deleteButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.deleteButton.Image = ((System.Drawing.Image)(resources.GetObject(EmbeddedStrings.LookupString(-896206938))));
        this.deleteButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.deleteButton.Name = EmbeddedStrings.LookupString(-896206945);
        this.deleteButton.Size = new System.Drawing.Size(23, 22);
        this.deleteButton.Text = EmbeddedStrings.LookupString(-896206962);
        // 
        // buttonImages
        // 
        this.buttonImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(EmbeddedStrings.LookupString(-896206164))));
        this.buttonImages.TransparentColor = System.Drawing.Color.Transparent;
        this.buttonImages.Images.SetKeyName(0, EmbeddedStrings.LookupString(-896206414));
        this.buttonImages.Images.SetKeyName(1, EmbeddedStrings.LookupString(-896206423));
        this.buttonImages.Images.SetKeyName(2, EmbeddedStrings.LookupString(-896206408));
        // 
        // itemMenu
        // 
        this.itemMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addMenuItem,
            this.editMenuItem,
            this.deleteMenuItem});
        this.itemMenu.Name = EmbeddedStrings.LookupString(-896207524);
        this.itemMenu.Size = new System.Drawing.Size(155, 70);
        // 
        // addMenuItem
        // 
        this.addMenuItem.Name = EmbeddedStrings.LookupString(-896207563);
        this.addMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
        this.addMenuItem.Size = new System.Drawing.Size(154, 22);
        this.addMenuItem.Text = EmbeddedStrings.LookupString(-896207577);
        // 
        // editMenuItem
        // 
        this.editMenuItem.Name = EmbeddedStrings.LookupString(-896207586);
        this.editMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
        this.editMenuItem.Size = new System.Drawing.Size(154, 22);
        this.editMenuItem.Text = EmbeddedStrings.LookupString(-896207373);
        // 
        // deleteMenuItem
        // 
        this.deleteMenuItem.Name = EmbeddedStrings.LookupString(-896207382);
        this.deleteMenuItem.ShortcutKeyDisplayString = EmbeddedStrings.LookupString(-896207399);
        this.deleteMenuItem.Size = new System.Drawing.Size(154, 22);
        this.deleteMenuItem.Text = EmbeddedStrings.LookupString(-896207417);
        // 
        // stateImages
        // 
        this.stateImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(EmbeddedStrings.LookupString(-896208132))));
        this.stateImages.TransparentColor = System.Drawing.Color.Transparent;
        this.stateImages.Images.SetKeyName(0, EmbeddedStrings.LookupString(-896213712));
        // 
        // listView
        // 
        this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.titleHeader,
            this.valueHeader});
        this.listView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
        this.listView.HideSelection = false;
        this.listView.LabelEdit = true;
        this.listView.Location = new System.Drawing.Point(4, 56);
        this.listView.MultiSelect = false;
        this.listView.Name = EmbeddedStrings.LookupString(-896208211);
        this.listView.Size = new System.Drawing.Size(132, 169);
        this.listView.TabIndex = 9;
        this.listView.UseCompatibleStateImageBehavior = false;
        this.listView.View = System.Windows.Forms.View.Details;
        // 
        // titleHeader
        // 
        this.titleHeader.Text = EmbeddedStrings.LookupString(-896210432);
        // 
        // valueHeader
        // 
        this.valueHeader.Text = EmbeddedStrings.LookupString(-896220812);
        // 
        // header
        // 
        this.header.BackColor = System.Drawing.Color.SlateGray;
        this.header.Dock = System.Windows.Forms.DockStyle.Top;
        this.header.ForeColor = System.Drawing.Color.White;
        this.header.Location = new System.Drawing.Point(0, 0);
        this.header.Name = EmbeddedStrings.LookupString(-896208085);
        this.header.BottomLineVisible(true);
        this.header.LeftBorderVisible(true);
        this.header.RightBorderVisible(true);
        this.header.Size = new System.Drawing.Size(183, 24);
        this.header.TabIndex = 0;
        this.header.TabStop = false;
        this.header.Caption(EmbeddedStrings.LookupString(-896220812));
        // 
        // EntryPanel
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.listView);
        this.Controls.Add(this.toolStrip);
        this.Controls.Add(this.header);
        this.Name = EmbeddedStrings.LookupString(-896220827);
        this.Size = new System.Drawing.Size(183, 234);
        this.toolStrip.ResumeLayout(false);
        this.toolStrip.PerformLayout();
        this.itemMenu.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();

    }
}
