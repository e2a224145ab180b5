/*
 * Hosts a ShellBrowser list between a toolbar and a status strip, managing a DataTable of links
 * whose rows carry a LinkKind of NormalLink, SpecialFolder or SpecialFunction. The constructor
 * builds the child controls and routes list selection and toolbar clicks to handlers that forward
 * the work to the browser. The table given to SetLinkTable is passed to the browser, which fills
 * the list from it and tags each item with its DataRow. Selection changes set which buttons are
 * enabled and write a status text read from that row. Edits, removals, moves, sorts and any
 * AddLink that yields an item notify the subscribers registered through AddChangedHandler.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

public sealed class ResultGrid : UserControl
{
    /// <summary>
    /// Multicast delegate for the change notification; AddChangedHandler and RemoveChangedHandler
    /// update it without locks, and RaiseChanged invokes it.
    /// </summary>
    private EventHandler changedHandlers;
    private bool showHidden;
    /// <summary>
    /// Forwarded to the browser's SetDetailedView, not to any refresh logic in this file.
    /// </summary>
    private bool autoRefresh;
    private DataTable linkTable;
    private IContainer components;
    private ShellBrowser browser;
    private ToolStrip toolStrip;
    private ToolStripButton newButton;
    private ToolStripButton editButton;
    private ToolStripButton removeButton;
    private ToolStripSeparator separator1;
    private ToolStripButton moveUpButton;
    private ToolStripButton moveDownButton;
    private ToolStripSeparator separator2;
    private ToolStripDropDownButton sortDropDown;
    private ToolStripMenuItem sortAscendingItem;
    private ToolStripMenuItem sortDescendingItem;
    /// <summary>
    /// Starts as the empty designer list and is replaced in OnControlLoad by the icon set's first
    /// group.
    /// </summary>
    private ImageList images;

    protected StatusStrip statusStrip;
    protected ToolStripProgressBar progressBar;
    protected ToolStripStatusLabel statusLabel;

    public ResultGrid()
    {
        // Must run first, because every child control field is null until InitializeComponent
        // creates it.
        InitializeComponent();
        browser.Dock = DockStyle.Fill;
        browser.GetListView().SelectedIndexChanged += OnSelectionChanged;
        Load += OnControlLoad;
        newButton.Click += OnNewClick;
        editButton.Click += OnEditClick;
        removeButton.Click += OnRemoveClick;
        moveUpButton.Click += OnMoveUpClick;
        moveDownButton.Click += OnMoveDownClick;
        sortAscendingItem.Click += OnSortAscendingClick;
        sortDescendingItem.Click += OnSortDescendingClick;
        statusLabel.TextAlign = ContentAlignment.MiddleLeft;
        // Hidden from the start; nothing in this file makes it visible.
        progressBar.Visible = false;
    }

    internal void AddChangedHandler(EventHandler handler)
    {
        // Lock-free add. Each pass combines the handler with the value last read, and
        // CompareExchange stores the result only if the field still holds that value. If another
        // thread stored handler B in between, the exchange returns the list containing B and the
        // loop rebuilds from it, so B is kept.
        EventHandler current = changedHandlers;
        EventHandler previous;
        do
        {
            previous = current;
            EventHandler combined = (EventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref changedHandlers, combined, previous);
        }
        while (current != previous);
    }

    internal void RemoveChangedHandler(EventHandler handler)
    {
        EventHandler current = changedHandlers;
        EventHandler previous;
        do
        {
            previous = current;
            // Delegate.Remove drops the last occurrence of the handler. If the handler is absent,
            // the list comes back unchanged and the exchange still ends the loop. Removing the
            // only handler leaves null.
            EventHandler remaining = (EventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref changedHandlers, remaining, previous);
        }
        while (current != previous);
    }

    public bool GetShowHidden()
    {
        return showHidden;
    }

    public void SetShowHidden(bool value)
    {
        // The field is set before forwarding, so GetShowHidden already reports the new value even
        // if the browser call throws.
        showHidden = value;
        browser.SetShowHidden(showHidden);
    }

    public bool GetAutoRefresh()
    {
        return autoRefresh;
    }

    public void SetAutoRefresh(bool value)
    {
        autoRefresh = value;
        browser.SetDetailedView(autoRefresh);
    }

    internal DataTable GetLinkTable()
    {
        return linkTable;
    }

    internal void SetLinkTable(DataTable table)
    {
        linkTable = table;
        // The browser receives the same table reference, so rows it changes show up in
        // GetLinkTable.
        browser.SetItemTable(linkTable);
    }

    internal void AddLink(LinkKind kind, string name, string path, string detail)
    {
        ListViewItem item = browser.AddItem(kind, name, path, detail);
        // Subscribers are notified only when the browser actually returned a new item.
        if (item != null)
        {
            RaiseChanged();
        }
    }

    internal void RefreshLinks()
    {
        // Passing the unchanged table again makes the browser rebuild its list from the current
        // rows.
        browser.SetItemTable(linkTable);
    }

    private void OnControlLoad(object sender, EventArgs e)
    {
        // Returns early in the designer, so icon loading and row reads run only at run time.
        if (DesignMode)
        {
            return;
        }
        try
        {
            IconSetComponent icons = new IconSetComponent();
            images = icons.FirstGroupImages;
            // Each button image is looked up by a key string taken from EmbeddedStrings.
            newButton.Image = images.Images[EmbeddedStrings.LookupString(-896236876)];
            editButton.Image = images.Images[EmbeddedStrings.LookupString(-896206408)];
            removeButton.Image = images.Images[EmbeddedStrings.LookupString(-896206423)];
            moveUpButton.Image = images.Images[EmbeddedStrings.LookupString(-896208593)];
            moveDownButton.Image = images.Images[EmbeddedStrings.LookupString(-896208618)];
            sortDropDown.Image = images.Images[EmbeddedStrings.LookupString(-896208637)];
            sortAscendingItem.Image = images.Images[EmbeddedStrings.LookupString(-896208632)];
            sortDescendingItem.Image = images.Images[EmbeddedStrings.LookupString(-896208390)];
            if (browser.GetListView().SelectedItems.Count == 0)
            {
                newButton.Enabled = false;
                removeButton.Enabled = false;
                moveUpButton.Enabled = false;
                moveDownButton.Enabled = false;
                editButton.Enabled = false;
            }
            else
            {
                // With an item already selected, every button except Edit still starts disabled;
                // the next selection change enables the rest.
                newButton.Enabled = false;
                removeButton.Enabled = false;
                moveUpButton.Enabled = false;
                moveDownButton.Enabled = false;
                ListViewItem selected = browser.GetListView().SelectedItems[0];
                // The Tag must hold a DataRow; any other value makes the cast throw, and ShowError
                // reports it.
                DataRow row = (DataRow)selected.Tag;
                row[EmbeddedStrings.LookupString(-896206348)].ToString();
                row[EmbeddedStrings.LookupString(-896217772)].ToString();
                string kindText = row[EmbeddedStrings.LookupString(-896240784)].ToString();
                // The kind column is parsed as an integer; a non-numeric value throws
                // FormatException, which the catch below reports.
                LinkKind kind = (LinkKind)Convert.ToInt32(kindText);
                if (LinkKind.NormalLink == kind)
                {
                    editButton.Enabled = true;
                }
                else
                {
                    editButton.Enabled = false;
                }
            }
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
    }

    private void OnSelectionChanged(object sender, EventArgs e)
    {
        // Starts empty, so the finally block clears the label when nothing is selected or an early
        // step throws.
        string status = string.Empty;
        try
        {
            if (0 < browser.GetListView().SelectedItems.Count)
            {
                newButton.Enabled = true;
                removeButton.Enabled = true;
                moveUpButton.Enabled = true;
                moveDownButton.Enabled = true;
                ListViewItem selected = browser.GetListView().SelectedItems[0];
                DataRow row = (DataRow)selected.Tag;
                string name = row[EmbeddedStrings.LookupString(-896206348)].ToString();
                string path = row[EmbeddedStrings.LookupString(-896217772)].ToString();
                string kindText = row[EmbeddedStrings.LookupString(-896240784)].ToString();
                LinkKind kind = (LinkKind)Convert.ToInt32(kindText);
                LinkKind current = kind;
                // NormalLink shows the path, while SpecialFolder and SpecialFunction each show
                // their own looked-up prefix followed by the name. Any other kind leaves the
                // status empty. For example, a SpecialFolder row named Docs shows that prefix
                // directly joined to "Docs".
                if (current != LinkKind.NormalLink)
                {
                    if (current != LinkKind.SpecialFolder)
                    {
                        if (current == LinkKind.SpecialFunction)
                        {
                            status = EmbeddedStrings.LookupString(-896240812) + name;
                        }
                    }
                    else
                    {
                        status = EmbeddedStrings.LookupString(-896240771) + name;
                    }
                }
                else
                {
                    status = path;
                }
                if (LinkKind.NormalLink == current)
                {
                    editButton.Enabled = true;
                }
                else
                {
                    editButton.Enabled = false;
                }
            }
            else
            {
                newButton.Enabled = false;
                removeButton.Enabled = false;
                moveUpButton.Enabled = false;
                moveDownButton.Enabled = false;
                editButton.Enabled = false;
            }
        }
        catch (Exception ex)
        {
            // Exceptions here do not reach the user; the label still receives whatever status was
            // built before the failure.
            string message = ex.Message;
        }
        finally
        {
            statusLabel.Text = status;
        }
    }

    private void OnNewClick(object sender, EventArgs e)
    {
        try
        {
            // The finally block restores the default cursor whether or not the browser call
            // throws.
            Cursor = Cursors.WaitCursor;
            // This button forwards to OpenSelected and raises no change notification.
            browser.OpenSelected();
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            Cursor = Cursors.Default;
        }
    }

    private void OnEditClick(object sender, EventArgs e)
    {
        try
        {
            Cursor = Cursors.WaitCursor;
            browser.EditSelectedItem();
            // Reached only when EditSelectedItem returns without throwing, so a failed edit
            // notifies no one.
            RaiseChanged();
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            Cursor = Cursors.Default;
        }
    }

    private void OnRemoveClick(object sender, EventArgs e)
    {
        try
        {
            Cursor = Cursors.WaitCursor;
            browser.RemoveSelectedItem();
            RaiseChanged();
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            Cursor = Cursors.Default;
        }
    }

    private void OnMoveUpClick(object sender, EventArgs e)
    {
        try
        {
            Cursor = Cursors.WaitCursor;
            browser.MoveSelectedUp();
            RaiseChanged();
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            Cursor = Cursors.Default;
        }
    }

    private void OnMoveDownClick(object sender, EventArgs e)
    {
        try
        {
            Cursor = Cursors.WaitCursor;
            browser.MoveSelectedDown();
            RaiseChanged();
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            Cursor = Cursors.Default;
        }
    }

    private void OnSortAscendingClick(object sender, EventArgs e)
    {
        try
        {
            Cursor = Cursors.WaitCursor;
            // Ascending passes false and descending passes true to SortByName.
            browser.SortByName(false);
            // Sets the new, remove and move buttons from the current selection; Edit keeps its
            // previous state.
            UpdateButtonStates();
            RaiseChanged();
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            Cursor = Cursors.Default;
        }
    }

    private void OnSortDescendingClick(object sender, EventArgs e)
    {
        try
        {
            Cursor = Cursors.WaitCursor;
            browser.SortByName(true);
            UpdateButtonStates();
            RaiseChanged();
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Covers four buttons only; Edit is managed by the selection and load handlers.
    /// </summary>
    private void UpdateButtonStates()
    {
        if (browser.GetListView().SelectedItems.Count == 0)
        {
            newButton.Enabled = false;
            removeButton.Enabled = false;
            moveUpButton.Enabled = false;
            moveDownButton.Enabled = false;
            return;
        }
        newButton.Enabled = true;
        removeButton.Enabled = true;
        moveUpButton.Enabled = true;
        moveDownButton.Enabled = true;
    }

    private void RaiseChanged()
    {
        // Calls every subscriber in order with this control as sender; it does nothing when none
        // are registered.
        if (changedHandlers != null)
        {
            changedHandlers(this, new EventArgs());
        }
    }

    protected override void Dispose(bool disposing)
    {
        // components owns the ImageList created in InitializeComponent; base.Dispose disposes the
        // child controls through the Controls collection.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates the toolbar (new, edit and remove, a separator, up and down, a separator, then a
    /// sort drop-down holding ascending and descending), the browser below it, and a status strip
    /// with a progress bar and a spring-sized label. Layout stays suspended while properties are
    /// set and resumes at the end. The resource images assigned here are replaced at Load.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(ResultGrid));
        browser = new ShellBrowser();
        toolStrip = new ToolStrip();
        newButton = new ToolStripButton();
        editButton = new ToolStripButton();
        removeButton = new ToolStripButton();
        separator1 = new ToolStripSeparator();
        moveUpButton = new ToolStripButton();
        moveDownButton = new ToolStripButton();
        separator2 = new ToolStripSeparator();
        sortDropDown = new ToolStripDropDownButton();
        sortAscendingItem = new ToolStripMenuItem();
        sortDescendingItem = new ToolStripMenuItem();
        images = new ImageList(components);
        statusStrip = new StatusStrip();
        progressBar = new ToolStripProgressBar();
        statusLabel = new ToolStripStatusLabel();
        toolStrip.SuspendLayout();
        statusStrip.SuspendLayout();
        SuspendLayout();
        browser.Location = new System.Drawing.Point(0, 32);
        browser.Name = "eln";
        browser.Size = new System.Drawing.Size(388, 312);
        browser.TabIndex = 7;
        toolStrip.GripStyle = ToolStripGripStyle.Hidden;
        ToolStripItemCollection toolItems = toolStrip.Items;
        ToolStripItem[] toolItemArray = new ToolStripItem[8] {
                newButton,
                editButton,
                removeButton,
                separator1,
                moveUpButton,
                moveDownButton,
                separator2,
                sortDropDown
            };
        toolItems.AddRange(toolItemArray);
        toolStrip.Location = new System.Drawing.Point(0, 0);
        toolStrip.Name = "toolStrip1";
        toolStrip.Size = new System.Drawing.Size(398, 25);
        toolStrip.TabIndex = 8;
        toolStrip.Text = "toolStrip1";
        newButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        newButton.Image = (System.Drawing.Image)resources.GetObject("newStripButton.Image");
        newButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        newButton.Name = "elx";
        newButton.Size = new System.Drawing.Size(23, 22);
        newButton.Text = "New Link";
        editButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        editButton.Image = (System.Drawing.Image)resources.GetObject("toolStripButton1.Image");
        editButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        editButton.Name = "ely";
        editButton.Size = new System.Drawing.Size(23, 22);
        editButton.Text = "Edit Link";
        removeButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        removeButton.Image = (System.Drawing.Image)resources.GetObject("toolStripButton2.Image");
        removeButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        removeButton.Name = "elz";
        removeButton.Size = new System.Drawing.Size(23, 22);
        removeButton.Text = "Remove Link(s)";
        separator1.Name = "ema";
        separator1.Size = new System.Drawing.Size(6, 25);
        moveUpButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        moveUpButton.Image = (System.Drawing.Image)resources.GetObject("toolStripButton3.Image");
        moveUpButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        moveUpButton.Name = "emb";
        moveUpButton.Size = new System.Drawing.Size(23, 22);
        moveUpButton.Text = "Move Up";
        moveDownButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        moveDownButton.Image = (System.Drawing.Image)resources.GetObject("toolStripButton4.Image");
        moveDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        moveDownButton.Name = "emc";
        moveDownButton.Size = new System.Drawing.Size(23, 22);
        moveDownButton.Text = "Move Down";
        separator2.Name = "emd";
        separator2.Size = new System.Drawing.Size(6, 25);
        sortDropDown.DisplayStyle = ToolStripItemDisplayStyle.Image;
        ToolStripItemCollection sortItems = sortDropDown.DropDownItems;
        ToolStripItem[] sortItemArray = new ToolStripItem[2] {
                sortAscendingItem,
                sortDescendingItem
            };
        sortItems.AddRange(sortItemArray);
        sortDropDown.Image = (System.Drawing.Image)resources.GetObject("toolStripDropDownButton1.Image");
        sortDropDown.ImageTransparentColor = System.Drawing.Color.Magenta;
        sortDropDown.Name = "eme";
        sortDropDown.Size = new System.Drawing.Size(29, 22);
        sortDropDown.Text = "Sort Links";
        sortAscendingItem.Name = "emf";
        sortAscendingItem.Size = new System.Drawing.Size(110, 22);
        sortAscendingItem.Text = "Ascending";
        sortDescendingItem.Name = "emg";
        sortDescendingItem.Size = new System.Drawing.Size(110, 22);
        sortDescendingItem.Text = "Descending";
        images.ColorDepth = ColorDepth.Depth32Bit;
        images.ImageSize = new System.Drawing.Size(16, 16);
        images.TransparentColor = System.Drawing.Color.Transparent;
        ToolStripItemCollection statusItems = statusStrip.Items;
        ToolStripItem[] statusItemArray = new ToolStripItem[2] {
                progressBar,
                statusLabel
            };
        statusItems.AddRange(statusItemArray);
        statusStrip.Location = new System.Drawing.Point(0, 385);
        statusStrip.Name = "statusStrip1";
        statusStrip.Size = new System.Drawing.Size(398, 22);
        statusStrip.TabIndex = 9;
        statusStrip.Text = "statusStrip1";
        progressBar.Name = "emj";
        progressBar.Size = new System.Drawing.Size(100, 16);
        statusLabel.AutoSize = false;
        statusLabel.Name = "emk";
        statusLabel.Size = new System.Drawing.Size(281, 17);
        statusLabel.Spring = true;
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(statusStrip);
        Controls.Add(browser);
        Controls.Add(toolStrip);
        Name = "Navigator";
        Size = new System.Drawing.Size(398, 407);
        toolStrip.ResumeLayout(false);
        toolStrip.PerformLayout();
        statusStrip.ResumeLayout(false);
        statusStrip.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }
}
