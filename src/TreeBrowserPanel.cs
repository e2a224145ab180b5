/*
 * Hosts a NodeTreePanel beneath a header and a toolbar, and turns the toolbar buttons and the
 * matching context-menu items into calls on the tree panel. Each button and its menu item share
 * one click handler, which shows a wait cursor, delegates to the tree panel and reports any
 * exception through AppUtilities.ShowError. The tree panel raises a separate selection event for
 * each node level, and those handlers feed UpdateCommandState, which enables or disables both sets
 * of commands together. Paired getter and setter methods expose the tree's data table, the
 * selection path, the root node's state, and the document whose image marks new items.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

public sealed class TreeBrowserPanel : System.Windows.Forms.UserControl
{
    private System.ComponentModel.IContainer components;
    private NodeTreePanel treePanel;
    private System.Windows.Forms.ToolStrip toolStrip;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripButton addPageButton;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripButton deleteButton;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    private System.Windows.Forms.ToolStripButton moveUpButton;
    private System.Windows.Forms.ImageList nodeImageList;
    private System.Windows.Forms.ToolStripButton moveDownButton;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    private System.Windows.Forms.ToolStripButton openButton;
    private System.Windows.Forms.ContextMenuStrip contextMenu;
    private System.Windows.Forms.ToolStripMenuItem addPageMenuItem;
    private System.Windows.Forms.ToolStripSeparator menuSeparator1;
    private System.Windows.Forms.ToolStripMenuItem deleteMenuItem;
    private System.Windows.Forms.ToolStripSeparator menuSeparator2;
    private System.Windows.Forms.ToolStripMenuItem moveUpMenuItem;
    private System.Windows.Forms.ToolStripMenuItem moveDownMenuItem;
    private System.Windows.Forms.ToolStripSeparator menuSeparator3;
    private System.Windows.Forms.ToolStripMenuItem openMenuItem;
    private System.Windows.Forms.ImageList commandImageList;
    private System.Windows.Forms.ToolStripButton renameButton;
    private System.Windows.Forms.ToolStripMenuItem renameMenuItem;
    private SectionHeader header;
    private Document source;
    /// <summary>
    /// Cached copies of values passed through the matching accessors; each getter refreshes its
    /// field from the tree panel or the root node before returning it.
    /// </summary>
    private string selectedPath;
    private bool isExpanded;
    private string selectedText;
    /// <summary>
    /// Set by either DataSource accessor; the Load handler reads it to expand the tree when a table
    /// was assigned before the control loaded.
    /// </summary>
    private System.Data.DataTable dataSource;

    public TreeBrowserPanel()
    {
        // Must run first, because every field used below is created in InitializeComponent.
        InitializeComponent();

        treePanel.Dock = System.Windows.Forms.DockStyle.Fill;
        treePanel.ContextMenuStrip = contextMenu;

        // The suffix uses the same lookup key as the header caption set in InitializeComponent.
        treePanel.SetNewItemPrefix(EmbeddedStrings.LookupString(-896217295));
        treePanel.SetNewItemSuffix(EmbeddedStrings.LookupString(-896217744));
        treePanel.SetImageList(nodeImageList);

        // Each button and its context-menu item are wired to the same handler, so a command
        // behaves the same from either place.
        addPageButton.Click += new EventHandler(AddPage_Click);
        renameButton.Click += new EventHandler(Rename_Click);
        deleteButton.Click += new EventHandler(Delete_Click);
        moveUpButton.Click += new EventHandler(MoveUp_Click);
        moveDownButton.Click += new EventHandler(MoveDown_Click);
        openButton.Click += new EventHandler(Open_Click);


        addPageMenuItem.Click += new EventHandler(AddPage_Click);
        renameMenuItem.Click += new EventHandler(Rename_Click);
        deleteMenuItem.Click += new EventHandler(Delete_Click);
        moveUpMenuItem.Click += new EventHandler(MoveUp_Click);
        moveDownMenuItem.Click += new EventHandler(MoveDown_Click);
        openMenuItem.Click += new EventHandler(Open_Click);


        // Each handler maps its node level onto UpdateCommandState, except the folder handler,
        // which changes no command state.
        treePanel.AddRootSelectedHandler(new TreeViewEventHandler(TreePanel_RootSelected));
        treePanel.AddItemSelectedHandler(new TreeViewEventHandler(TreePanel_ItemSelected));
        treePanel.AddPageSelectedHandler(new TreeViewEventHandler(TreePanel_PageSelected));
        treePanel.AddFolderSelectedHandler(new TreeViewEventHandler(TreePanel_FolderSelected));


        Load += new EventHandler(TreeBrowserPanel_Load);


        // Replaces the button images the designer loaded from resources with entries from
        // commandImageList, and gives the menu items the same images.
        SetCommandImages();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing == true && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout: adds the toolbar and menu items in display order, loads images from the
    /// resource manager, and places the tree panel, toolbar and header. The ImageLists and the
    /// context menu are created on the components container, so Dispose releases them.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TreeBrowserPanel));
        toolStrip = new System.Windows.Forms.ToolStrip();
        toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        addPageButton = new System.Windows.Forms.ToolStripButton();
        renameButton = new System.Windows.Forms.ToolStripButton();
        toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        deleteButton = new System.Windows.Forms.ToolStripButton();
        toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
        moveUpButton = new System.Windows.Forms.ToolStripButton();
        moveDownButton = new System.Windows.Forms.ToolStripButton();
        toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
        openButton = new System.Windows.Forms.ToolStripButton();
        nodeImageList = new System.Windows.Forms.ImageList(components);
        contextMenu = new System.Windows.Forms.ContextMenuStrip(components);
        addPageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        renameMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        menuSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        menuSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        moveUpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        moveDownMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        menuSeparator3 = new System.Windows.Forms.ToolStripSeparator();
        openMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        commandImageList = new System.Windows.Forms.ImageList(components);
        treePanel = new NodeTreePanel();
        header = new SectionHeader();
        toolStrip.SuspendLayout();
        contextMenu.SuspendLayout();
        this.SuspendLayout();
        toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        toolStripSeparator1,
        addPageButton,
        renameButton,
        toolStripSeparator2,
        deleteButton,
        toolStripSeparator3,
        moveUpButton,
        moveDownButton,
        toolStripSeparator4,
        openButton});
        toolStrip.Location = new System.Drawing.Point(0, 24);
        toolStrip.Name = EmbeddedStrings.LookupString(-896250036);
        toolStrip.Size = new System.Drawing.Size(207, 25);
        toolStrip.TabIndex = 1;
        toolStrip.Text = EmbeddedStrings.LookupString(-896207051);
        toolStripSeparator1.Name = EmbeddedStrings.LookupString(-896225867);
        toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
        addPageButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        addPageButton.Image = ((System.Drawing.Image)(resources.GetObject(EmbeddedStrings.LookupString(-896250076))));
        addPageButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        addPageButton.Name = EmbeddedStrings.LookupString(-896250112);
        addPageButton.Size = new System.Drawing.Size(23, 22);
        addPageButton.Text = EmbeddedStrings.LookupString(-896249862);
        renameButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        renameButton.Image = ((System.Drawing.Image)(resources.GetObject(EmbeddedStrings.LookupString(-896249901))));
        renameButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        renameButton.Name = EmbeddedStrings.LookupString(-896249910);
        renameButton.Size = new System.Drawing.Size(23, 22);
        renameButton.Text = EmbeddedStrings.LookupString(-896217119);
        toolStripSeparator2.Name = EmbeddedStrings.LookupString(-896249921);
        toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
        deleteButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        deleteButton.Image = ((System.Drawing.Image)(resources.GetObject(EmbeddedStrings.LookupString(-896206938))));
        deleteButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        deleteButton.Name = EmbeddedStrings.LookupString(-896206945);
        deleteButton.Size = new System.Drawing.Size(23, 22);
        deleteButton.Text = EmbeddedStrings.LookupString(-896206962);
        toolStripSeparator3.Name = EmbeddedStrings.LookupString(-896249955);
        toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
        moveUpButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        moveUpButton.Image = ((System.Drawing.Image)(resources.GetObject(EmbeddedStrings.LookupString(-896217641))));
        moveUpButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        moveUpButton.Name = EmbeddedStrings.LookupString(-896217660);
        moveUpButton.Size = new System.Drawing.Size(23, 22);
        moveUpButton.Text = EmbeddedStrings.LookupString(-896217673);
        moveDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        moveDownButton.Image = ((System.Drawing.Image)(resources.GetObject(EmbeddedStrings.LookupString(-896217696))));
        moveDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        moveDownButton.Name = EmbeddedStrings.LookupString(-896217701);
        moveDownButton.Size = new System.Drawing.Size(23, 22);
        moveDownButton.Text = EmbeddedStrings.LookupString(-896217724);
        toolStripSeparator4.Name = EmbeddedStrings.LookupString(-896207068);
        toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
        openButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        openButton.Image = ((System.Drawing.Image)(resources.GetObject(EmbeddedStrings.LookupString(-896236895))));
        openButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        openButton.Name = EmbeddedStrings.LookupString(-896236908);
        openButton.Size = new System.Drawing.Size(23, 22);
        openButton.Text = EmbeddedStrings.LookupString(-896236923);
        nodeImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(EmbeddedStrings.LookupString(-896206164))));
        nodeImageList.TransparentColor = System.Drawing.Color.Transparent;
        nodeImageList.Images.SetKeyName(0, EmbeddedStrings.LookupString(-896217316));
        nodeImageList.Images.SetKeyName(1, EmbeddedStrings.LookupString(-896208578));
        nodeImageList.Images.SetKeyName(2, EmbeddedStrings.LookupString(-896214875));
        nodeImageList.Images.SetKeyName(3, EmbeddedStrings.LookupString(-896217757));
        nodeImageList.Images.SetKeyName(4, EmbeddedStrings.LookupString(-896217746));
        contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        addPageMenuItem,
        renameMenuItem,
        menuSeparator1,
        deleteMenuItem,
        menuSeparator2,
        moveUpMenuItem,
        moveDownMenuItem,
        menuSeparator3,
        openMenuItem});
        contextMenu.Name = EmbeddedStrings.LookupString(-896250781);
        contextMenu.Size = new System.Drawing.Size(192, 176);
        addPageMenuItem.Name = EmbeddedStrings.LookupString(-896250788);
        addPageMenuItem.Size = new System.Drawing.Size(191, 22);
        addPageMenuItem.Text = EmbeddedStrings.LookupString(-896250826);
        renameMenuItem.Name = EmbeddedStrings.LookupString(-896250857);
        renameMenuItem.Size = new System.Drawing.Size(191, 22);
        renameMenuItem.Text = EmbeddedStrings.LookupString(-896250876);
        menuSeparator1.Name = EmbeddedStrings.LookupString(-896207436);
        menuSeparator1.Size = new System.Drawing.Size(188, 6);
        deleteMenuItem.Name = EmbeddedStrings.LookupString(-896207382);
        deleteMenuItem.ShortcutKeyDisplayString = EmbeddedStrings.LookupString(-896207399);
        deleteMenuItem.Size = new System.Drawing.Size(191, 22);
        deleteMenuItem.Text = EmbeddedStrings.LookupString(-896207417);
        menuSeparator2.Name = EmbeddedStrings.LookupString(-896208312);
        menuSeparator2.Size = new System.Drawing.Size(188, 6);
        moveUpMenuItem.Name = EmbeddedStrings.LookupString(-896218474);
        moveUpMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Up;
        moveUpMenuItem.Size = new System.Drawing.Size(191, 22);
        moveUpMenuItem.Text = EmbeddedStrings.LookupString(-896218495);
        moveDownMenuItem.Name = EmbeddedStrings.LookupString(-896218246);
        moveDownMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Down;
        moveDownMenuItem.Size = new System.Drawing.Size(191, 22);
        moveDownMenuItem.Text = EmbeddedStrings.LookupString(-896250651);
        menuSeparator3.Name = EmbeddedStrings.LookupString(-896207749);
        menuSeparator3.Size = new System.Drawing.Size(188, 6);
        openMenuItem.Name = EmbeddedStrings.LookupString(-896236699);
        openMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O;
        openMenuItem.Size = new System.Drawing.Size(191, 22);
        openMenuItem.Text = EmbeddedStrings.LookupString(-896253543);
        commandImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(EmbeddedStrings.LookupString(-896240915))));
        commandImageList.TransparentColor = System.Drawing.Color.Transparent;
        commandImageList.Images.SetKeyName(0, EmbeddedStrings.LookupString(-896250219));
        commandImageList.Images.SetKeyName(1, EmbeddedStrings.LookupString(-896206423));
        commandImageList.Images.SetKeyName(2, EmbeddedStrings.LookupString(-896208618));
        commandImageList.Images.SetKeyName(3, EmbeddedStrings.LookupString(-896208593));
        commandImageList.Images.SetKeyName(4, EmbeddedStrings.LookupString(-896236876));
        commandImageList.Images.SetKeyName(5, EmbeddedStrings.LookupString(-896250229));
        treePanel.SetDataTable(null);
        treePanel.SetDirty(false);
        treePanel.SetRootSelected(false);
        treePanel.Location = new System.Drawing.Point(16, 68);
        treePanel.Name = EmbeddedStrings.LookupString(-896250021);
        treePanel.Size = new System.Drawing.Size(104, 68);
        treePanel.TabIndex = 2;
        header.BackColor = System.Drawing.Color.SlateGray;
        header.Dock = System.Windows.Forms.DockStyle.Top;
        header.ForeColor = System.Drawing.Color.White;
        header.BackgroundImage((System.Drawing.Image)(resources.GetObject(EmbeddedStrings.LookupString(-896213609))));
        header.Location = new System.Drawing.Point(0, 0);
        header.Name = EmbeddedStrings.LookupString(-896208085);
        header.BottomLineVisible(true);
        header.LeftBorderVisible(true);
        header.RightBorderVisible(true);
        header.Size = new System.Drawing.Size(207, 24);
        header.TabIndex = 5;
        header.TabStop = false;
        header.Caption(EmbeddedStrings.LookupString(-896217744));
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(treePanel);
        this.Controls.Add(toolStrip);
        this.Controls.Add(header);
        this.Name = EmbeddedStrings.LookupString(-896253560);
        this.Size = new System.Drawing.Size(207, 172);
        toolStrip.ResumeLayout(false);
        toolStrip.PerformLayout();
        contextMenu.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    internal Document Source()
    {
        return source;
    }

    /// <summary>
    /// Storing a new document also swaps the new-item icon in the tree's image list for one built
    /// from that document.
    /// </summary>
    internal void Source(Document aSource)
    {
        source = aSource;
        UpdateSourceImage(source);
    }

    /// <summary>
    /// Returns the tree panel's root node, not the current selection, so IsExpanded and
    /// SelectedText act on the root; these callers expect a root node to exist.
    /// </summary>
    internal TreeNode SelectedNode()
    {
        return this.treePanel.GetRootNode();
    }

    /// <summary>
    /// Reads the selected node's value fresh from the tree panel on each call and caches it.
    /// </summary>
    internal string SelectedPath()
    {
        selectedPath = this.treePanel.GetSelectedValue();

        return selectedPath;
    }

    /// <summary>
    /// Selects by value and scrolls it into view; if no node is selected afterwards, nothing is
    /// scrolled.
    /// </summary>
    internal void SelectedPath(string aPath)
    {
        // The field keeps the requested path even when no node in the tree has that value.
        selectedPath = aPath;
        this.treePanel.SelectByValue(selectedPath);

        TreeNode tn = this.treePanel.GetLastSelectedNode();
        if (tn != null)
        {
            tn.EnsureVisible();
        }
    }

    internal bool IsExpanded()
    {
        isExpanded = SelectedNode().IsExpanded;
        return isExpanded;
    }

    /// <summary>
    /// Expands or collapses the root node; the early return keeps only one of the two branches
    /// running.
    /// </summary>
    internal void IsExpanded(bool anExpanded)
    {
        isExpanded = anExpanded;
        if (isExpanded)
        {
            SelectedNode().Expand();
            return;
        }
        SelectedNode().Collapse();
    }

    internal string SelectedText()
    {
        selectedText = SelectedNode().Text;
        return selectedText;
    }

    /// <summary>
    /// Changes the root node's displayed text directly, without going through the tree panel's
    /// rename dialog.
    /// </summary>
    internal void SelectedText(string aText)
    {
        selectedText = aText;
        SelectedNode().Text = selectedText;
    }

    /// <summary>
    /// Reads the table back from the tree panel, so the result reflects whatever the panel
    /// currently holds.
    /// </summary>
    internal System.Data.DataTable DataSource()
    {
        dataSource = this.treePanel.GetDataTable();
        return dataSource;
    }

    /// <summary>
    /// Loads a table and expands it under the root. BeginUpdate suspends redrawing during the load,
    /// and the finally block calls EndUpdate even if loading throws, so the tree is not left
    /// frozen.
    /// </summary>
    internal void DataSource(System.Data.DataTable aDT)
    {
        dataSource = aDT;
        try
        {
            this.treePanel.GetTreeView().BeginUpdate();
            this.treePanel.SetDataTable(dataSource);
            this.treePanel.ExpandFromTable(SelectedNode(), dataSource);
        }
        finally
        {
            this.treePanel.GetTreeView().EndUpdate();
        }
    }

    internal Control TreeViewControl()
    {
        return this.treePanel.GetTreeView();
    }

    /// <summary>
    /// Repeats the expansion for a table assigned before loading; with no table set, the tree is
    /// left as it is.
    /// </summary>
    private void TreeBrowserPanel_Load(object sender, EventArgs e)
    {
        if (dataSource != null)
        {
            this.treePanel.ExpandFromTable(SelectedNode(), dataSource);
        }
    }

    /// <summary>
    /// Pattern shared by every command handler: a wait cursor during the call, errors shown through
    /// AppUtilities.ShowError instead of propagating, and the cursor restored in finally whatever
    /// happens.
    /// </summary>
    private void AddPage_Click(object sender, System.EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            this.treePanel.AddPageNode();
        }
        catch (Exception exc)
        {
            AppUtilities.ShowError(this, exc);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Removes the selected node through the tree panel; UpdateCommandState enables this command
    /// only for item and page nodes.
    /// </summary>
    private void Delete_Click(object sender, System.EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            this.treePanel.DeleteSelected();
        }
        catch (Exception exc)
        {
            AppUtilities.ShowError(this, exc);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Returning when the dialog reports false still passes through finally, so the cursor is reset
    /// either way.
    /// </summary>
    private void Rename_Click(object sender, System.EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            bool ok = this.treePanel.RenameWithDialog();

            if (!ok)
            {
                return;
            }
        }
        catch (Exception exc)
        {
            AppUtilities.ShowError(this, exc);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Moves the selection up through the tree panel; the menu item carries the Ctrl+Up shortcut.
    /// </summary>
    private void MoveUp_Click(object sender, System.EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            this.treePanel.MoveSelectedUp();
        }
        catch (Exception exc)
        {
            AppUtilities.ShowError(this, exc);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Counterpart of MoveUp_Click; the menu item carries Ctrl+Down.
    /// </summary>
    private void MoveDown_Click(object sender, System.EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            this.treePanel.MoveSelectedDown();
        }
        catch (Exception exc)
        {
            AppUtilities.ShowError(this, exc);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Opens the selected node; UpdateCommandState enables this command only for page nodes, and
    /// the menu item carries Ctrl+O.
    /// </summary>
    private void Open_Click(object sender, System.EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            this.treePanel.OpenSelected();
        }
        catch (Exception exc)
        {
            AppUtilities.ShowError(this, exc);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Root selection enables adding pages and renaming, and nothing else.
    /// </summary>
    private void TreePanel_RootSelected(object sender, System.Windows.Forms.TreeViewEventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            UpdateCommandState(NodeLevel.Root);
        }
        catch (Exception exc)
        {
            AppUtilities.ShowError(this, exc);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Item selection enables everything except open.
    /// </summary>
    private void TreePanel_ItemSelected(object sender, System.Windows.Forms.TreeViewEventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            UpdateCommandState(NodeLevel.Item);
        }
        catch (Exception exc)
        {
            AppUtilities.ShowError(this, exc);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Page selection enables everything except adding pages.
    /// </summary>
    private void TreePanel_PageSelected(object sender, System.Windows.Forms.TreeViewEventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            UpdateCommandState(NodeLevel.Page);
        }
        catch (Exception exc)
        {
            AppUtilities.ShowError(this, exc);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Only toggles the cursor, so the enabled states stay as the previous selection left them.
    /// </summary>
    private void TreePanel_FolderSelected(object sender, System.Windows.Forms.TreeViewEventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
        }
        catch (Exception exc)
        {
            AppUtilities.ShowError(this, exc);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Looks up images by the keys given to commandImageList in InitializeComponent; a key missing
    /// from the list returns null and leaves that item without an image.
    /// </summary>
    private void SetCommandImages()
    {
        addPageButton.Image = commandImageList.Images[EmbeddedStrings.LookupString(-896250219)];
        renameButton.Image = commandImageList.Images[EmbeddedStrings.LookupString(-896250229)];
        deleteButton.Image = commandImageList.Images[EmbeddedStrings.LookupString(-896206423)];
        moveUpButton.Image = commandImageList.Images[EmbeddedStrings.LookupString(-896208593)];
        moveDownButton.Image = commandImageList.Images[EmbeddedStrings.LookupString(-896208618)];
        openButton.Image = commandImageList.Images[EmbeddedStrings.LookupString(-896236876)];
        addPageMenuItem.Image = commandImageList.Images[EmbeddedStrings.LookupString(-896250219)];
        renameMenuItem.Image = commandImageList.Images[EmbeddedStrings.LookupString(-896250229)];
        deleteMenuItem.Image = commandImageList.Images[EmbeddedStrings.LookupString(-896206423)];
        moveUpMenuItem.Image = commandImageList.Images[EmbeddedStrings.LookupString(-896208593)];
        moveDownMenuItem.Image = commandImageList.Images[EmbeddedStrings.LookupString(-896208618)];
        openMenuItem.Image = commandImageList.Images[EmbeddedStrings.LookupString(-896236876)];
    }

    /// <summary>
    /// Removing by key before adding keeps a single image under NewItemImageKey, since ImageList
    /// keys may repeat and adding alone would stack copies. RemoveByKey does nothing when the key
    /// is absent, as on the first call. RefreshImages then lets the nodes pick up the replacement.
    /// </summary>
    private void UpdateSourceImage(Document aSource)
    {
        StatusPalette.GetStatusColor(aSource);

        treePanel.GetImageList().Images.RemoveByKey(NodeTreePanel.NewItemImageKey);

        IconSetComponent iconSet = new IconSetComponent();
        Image img = iconSet.GetDocumentImage(aSource);

        treePanel.GetImageList().Images.Add(NodeTreePanel.NewItemImageKey, img);
        treePanel.RefreshImages();
    }

    /// <summary>
    /// Enablement table, applied to buttons and menu items alike. With no selection, everything is
    /// disabled; otherwise rename is on, a root allows add, an item allows add, delete and both
    /// moves, and a page allows delete, both moves and open. For example, selecting a page after an
    /// item turns add off and open on. A level outside these three changes nothing but rename.
    /// </summary>
    private void UpdateCommandState(NodeLevel level)
    {
        // Decides whether anything is selected from the tree panel's last selected node, not from
        // the level argument.
        if (treePanel.GetLastSelectedNode() == null)
        {
            addPageButton.Enabled = false;
            renameButton.Enabled = false;
            deleteButton.Enabled = false;
            moveUpButton.Enabled = false;
            moveDownButton.Enabled = false;
            openButton.Enabled = false;
            addPageMenuItem.Enabled = false;
            renameMenuItem.Enabled = false;
            deleteMenuItem.Enabled = false;
            moveUpMenuItem.Enabled = false;
            moveDownMenuItem.Enabled = false;
            openMenuItem.Enabled = false;
        }
        else
        {
            renameButton.Enabled = true;
            renameMenuItem.Enabled = true;

            switch (level)
            {
                case NodeLevel.Root:
                    addPageButton.Enabled = true;
                    deleteButton.Enabled = false;
                    moveUpButton.Enabled = false;
                    moveDownButton.Enabled = false;
                    openButton.Enabled = false;
                    addPageMenuItem.Enabled = true;
                    deleteMenuItem.Enabled = false;
                    moveUpMenuItem.Enabled = false;
                    moveDownMenuItem.Enabled = false;
                    openMenuItem.Enabled = false;
                    break;

                case NodeLevel.Item:
                    addPageButton.Enabled = true;
                    deleteButton.Enabled = true;
                    moveUpButton.Enabled = true;
                    moveDownButton.Enabled = true;
                    openButton.Enabled = false;
                    addPageMenuItem.Enabled = true;
                    deleteMenuItem.Enabled = true;
                    moveUpMenuItem.Enabled = true;
                    moveDownMenuItem.Enabled = true;
                    openMenuItem.Enabled = false;
                    break;

                case NodeLevel.Page:
                    addPageButton.Enabled = false;
                    deleteButton.Enabled = true;
                    moveUpButton.Enabled = true;
                    moveDownButton.Enabled = true;
                    openButton.Enabled = true;
                    addPageMenuItem.Enabled = false;
                    deleteMenuItem.Enabled = true;
                    moveUpMenuItem.Enabled = true;
                    moveDownMenuItem.Enabled = true;
                    openMenuItem.Enabled = true;
                    break;
            }
        }
    }
}
