/*
 * A WinForms user control that pairs a FolderTreeView, bound to a DataTable, with an
 * EntryEditorPanel showing the record of the selected item node. Toolbar buttons and context-menu
 * items share one set of handlers that forward add, insert, sub-item, delete and move commands to
 * the tree. The tree raises separate events for root, group and item selection; these set which
 * commands are enabled, and item selection loads that node's record into the editor. A host drives
 * the control through get/set pairs, and a menu item writes the selected table rows to a Shift_JIS
 * text file.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Drawing.Design;

/// <summary>
/// Docking is decided by Controls.Add order in InitializeComponent. borderPanel is added first and
/// sectionHeader last, so the header docks Top first, then treePanel and the splitter dock Left,
/// and borderPanel fills whatever space remains.
/// </summary>
public sealed class DataTreeEditor : UserControl {

    /// <summary>
    /// Owns the two ImageLists and the context menu, which are created with this container, so
    /// Dispose releases them through it.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Splitter splitter;
    private System.Windows.Forms.Panel treePanel;
    private System.Windows.Forms.Panel detailPanel;
    private FolderTreeView folderTree;
    private System.Windows.Forms.ToolStrip toolStrip;
    private System.Windows.Forms.ToolStripSeparator toolSeparator1;
    private System.Windows.Forms.ToolStripButton addButton;
    private System.Windows.Forms.ToolStripButton insertButton;
    private System.Windows.Forms.ToolStripSeparator toolSeparator2;
    private System.Windows.Forms.ToolStripButton deleteButton;
    private System.Windows.Forms.ToolStripSeparator toolSeparator3;
    private System.Windows.Forms.ToolStripButton moveUpButton;
    private System.Windows.Forms.ToolStripButton moveDownButton;
    private System.Windows.Forms.ImageList treeImageList;
    private System.Windows.Forms.ContextMenuStrip treeContextMenu;
    private System.Windows.Forms.ToolStripMenuItem addMenuItem;
    private System.Windows.Forms.ToolStripMenuItem insertMenuItem;
    private System.Windows.Forms.ToolStripSeparator menuSeparator1;
    private System.Windows.Forms.ToolStripMenuItem deleteMenuItem;
    private System.Windows.Forms.ToolStripSeparator menuSeparator2;
    private System.Windows.Forms.ToolStripMenuItem moveUpMenuItem;
    private System.Windows.Forms.ToolStripMenuItem moveDownMenuItem;
    private System.Windows.Forms.ImageList commandImageList;
    private System.Windows.Forms.ToolStripButton subItemButton;
    private System.Windows.Forms.ToolStripMenuItem subItemMenuItem;
    private System.Windows.Forms.ToolStripSeparator menuSeparator3;
    private System.Windows.Forms.ToolStripMenuItem showListMenuItem;
    private SectionHeader sectionHeader;
    private HeaderPanel titlePanel;
    private System.Windows.Forms.Label titleLabel;
    private EntryEditorPanel entryEditor;
    private BorderPanel borderPanel;
    /// <summary>
    /// Set only through SetNodeData; each assignment rebuilds the tree's item icon from it.
    /// </summary>
    private Document document;
    /// <summary>
    /// Cached copy; GetDataTable refreshes it from the tree, and DataTreeEditor_Load reads it to
    /// re-expand nodes.
    /// </summary>
    private System.Data.DataTable dataTable;
    /// <summary>
    /// These four fields are caches that each getter overwrites from the live control before
    /// returning, so they are never read as the source of truth.
    /// </summary>
    private string key;
    private bool expanded;
    private string nodeText;
    private int panelWidth;

    /// <summary>
    /// Event wiring comes after InitializeComponent because every control it touches must already
    /// exist.
    /// </summary>
    public DataTreeEditor() {
        this.InitializeComponent();
        // These Dock settings replace the fixed designer positions, so the detail area and the
        // tree resize with the control.
        this.borderPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.detailPanel.BringToFront();
        this.detailPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.entryEditor.Dock = System.Windows.Forms.DockStyle.Fill;
        this.folderTree.ContextMenuStrip = this.treeContextMenu;
        this.folderTree.Dock = System.Windows.Forms.DockStyle.Fill;
        // The root key is set before any table is loaded, since SetTable hangs rows under this
        // root.
        SearchRecordHelper.ReadRecord(this.folderTree.RootNode().Tag).SetTitle(EmbeddedStrings.LookupString(-896217295));
        // Only the root's display text is set here; its record title was set on the line above.
        this.folderTree.RootNode().Text = "サンプル";
        this.folderTree.SetImages(this.treeImageList);
        // Each toolbar button and its context-menu twin share a handler, so both always run the
        // same code.
        this.addButton.Click += new System.EventHandler(this.AddButton_Click);
        this.insertButton.Click += new System.EventHandler(this.InsertButton_Click);
        this.subItemButton.Click += new System.EventHandler(this.SubItemButton_Click);
        this.deleteButton.Click += new System.EventHandler(this.DeleteButton_Click);
        this.moveUpButton.Click += new System.EventHandler(this.MoveUpButton_Click);
        this.moveDownButton.Click += new System.EventHandler(this.MoveDownButton_Click);
        this.addMenuItem.Click += new System.EventHandler(this.AddButton_Click);
        this.insertMenuItem.Click += new System.EventHandler(this.InsertButton_Click);
        this.subItemMenuItem.Click += new System.EventHandler(this.SubItemButton_Click);
        this.deleteMenuItem.Click += new System.EventHandler(this.DeleteButton_Click);
        this.moveUpMenuItem.Click += new System.EventHandler(this.MoveUpButton_Click);
        this.moveDownMenuItem.Click += new System.EventHandler(this.MoveDownButton_Click);
        this.showListMenuItem.Click += new System.EventHandler(this.ExportButton_Click);
        // The tree raises a separate event for each node level, and each handler passes its own
        // NodeLevel to UpdateCommandState.
        this.folderTree.NodeRootSelected += new System.Windows.Forms.TreeViewEventHandler(this.Tree_RootSelected);
        this.folderTree.NodeChildSelected += new System.Windows.Forms.TreeViewEventHandler(this.Tree_GroupSelected);
        this.folderTree.NodeItemSelected += new System.Windows.Forms.TreeViewEventHandler(this.Tree_ItemSelected);
        // Removing a node clears and disables the detail panel through Tree_SelectionCleared.
        this.folderTree.NodeRemoved += new System.Windows.Forms.TreeViewEventHandler(this.Tree_SelectionCleared);
        this.folderTree.BeforeItemRename += new System.Windows.Forms.NodeLabelEditEventHandler(this.Tree_LabelEdited);
        this.Load += new System.EventHandler(this.DataTreeEditor_Load);
        // Runs after InitializeComponent and replaces the button images loaded from resources
        // there with entries from commandImageList.
        this.SetCommandImages();
        this.titlePanel.SetHighlightColor(System.Drawing.Color.White);
        this.titlePanel.SetBorderColor(System.Drawing.Color.Silver);
        this.titlePanel.SetGradientStartColor(System.Drawing.Color.White);
        this.titlePanel.SetGradientEndColor(System.Drawing.Color.FromArgb(223, 223, 223));
        // The header is still laid out and docked Top, but it stays hidden unless a host shows it.
        this.sectionHeader.Visible = false;
        this.splitter.BackColor = System.Drawing.Color.White;
    }

    protected override void Dispose(bool disposing) {
        if (disposing && this.components != null) {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Layouts are suspended while the children are configured and resumed at the end, so docking
    /// is computed once, after all Controls.Add calls.
    /// </summary>
    private void InitializeComponent() {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataTreeEditor));
        this.splitter = new System.Windows.Forms.Splitter();
        this.treePanel = new System.Windows.Forms.Panel();
        this.folderTree = new FolderTreeView();
        this.toolStrip = new System.Windows.Forms.ToolStrip();
        this.toolSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.addButton = new System.Windows.Forms.ToolStripButton();
        this.insertButton = new System.Windows.Forms.ToolStripButton();
        this.subItemButton = new System.Windows.Forms.ToolStripButton();
        this.toolSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        this.deleteButton = new System.Windows.Forms.ToolStripButton();
        this.toolSeparator3 = new System.Windows.Forms.ToolStripSeparator();
        this.moveUpButton = new System.Windows.Forms.ToolStripButton();
        this.moveDownButton = new System.Windows.Forms.ToolStripButton();
        this.detailPanel = new System.Windows.Forms.Panel();
        this.entryEditor = new EntryEditorPanel();
        this.titlePanel = new HeaderPanel();
        this.titleLabel = new System.Windows.Forms.Label();
        this.treeImageList = new System.Windows.Forms.ImageList(this.components);
        this.treeContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.addMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.insertMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.subItemMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.menuSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.menuSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        this.moveUpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.moveDownMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.menuSeparator3 = new System.Windows.Forms.ToolStripSeparator();
        this.showListMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.commandImageList = new System.Windows.Forms.ImageList(this.components);
        this.sectionHeader = new SectionHeader();
        this.borderPanel = new BorderPanel();
        this.treePanel.SuspendLayout();
        this.toolStrip.SuspendLayout();
        this.detailPanel.SuspendLayout();
        this.titlePanel.SuspendLayout();
        this.treeContextMenu.SuspendLayout();
        this.borderPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // splitter
        // 
        this.splitter.Location = new System.Drawing.Point(160, 24);
        this.splitter.Name = "splitter";
        this.splitter.Size = new System.Drawing.Size(3, 395);
        this.splitter.TabIndex = 2;
        this.splitter.TabStop = false;
        // 
        // treePanel
        // 
        this.treePanel.Controls.Add(this.folderTree);
        this.treePanel.Controls.Add(this.toolStrip);
        this.treePanel.Dock = System.Windows.Forms.DockStyle.Left;
        this.treePanel.Location = new System.Drawing.Point(0, 24);
        this.treePanel.Name = "treePanel";
        this.treePanel.Size = new System.Drawing.Size(160, 395);
        this.treePanel.TabIndex = 1;
        // 
        // folderTree
        // 
        this.folderTree.SetTable(null);
        this.folderTree.GetTreeView().CheckBoxes = false;
        this.folderTree.GetTreeView().LabelEdit = false;
        this.folderTree.Location = new System.Drawing.Point(20, 68);
        this.folderTree.Name = "folderTree";
        this.folderTree.Size = new System.Drawing.Size(104, 68);
        this.folderTree.TabIndex = 1;
        // 
        // toolStrip
        // 
        this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.toolSeparator1,
        this.addButton,
        this.insertButton,
        this.subItemButton,
        this.toolSeparator2,
        this.deleteButton,
        this.toolSeparator3,
        this.moveUpButton,
        this.moveDownButton});
        this.toolStrip.Location = new System.Drawing.Point(0, 0);
        this.toolStrip.Name = "toolStrip";
        this.toolStrip.Size = new System.Drawing.Size(160, 25);
        this.toolStrip.TabIndex = 0;
        this.toolStrip.Text = "ＴｏｏｌＳｔｒｉｐ";
        // 
        // toolSeparator1
        // 
        this.toolSeparator1.Name = "toolSeparator1";
        this.toolSeparator1.Size = new System.Drawing.Size(6, 25);
        // 
        // addButton
        // 
        this.addButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.addButton.Image = ((System.Drawing.Image)(resources.GetObject("djd.Image")));
        this.addButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.addButton.Name = "addButton";
        this.addButton.Size = new System.Drawing.Size(23, 22);
        this.addButton.Text = "追加";
        // 
        // insertButton
        // 
        this.insertButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.insertButton.Image = ((System.Drawing.Image)(resources.GetObject("dje.Image")));
        this.insertButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.insertButton.Name = "insertButton";
        this.insertButton.Size = new System.Drawing.Size(23, 22);
        this.insertButton.Text = "挿入";
        // 
        // subItemButton
        // 
        this.subItemButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.subItemButton.Image = ((System.Drawing.Image)(resources.GetObject("dju.Image")));
        this.subItemButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.subItemButton.Name = "subItemButton";
        this.subItemButton.Size = new System.Drawing.Size(23, 22);
        this.subItemButton.Text = "サブ項目";
        // 
        // toolSeparator2
        // 
        this.toolSeparator2.Name = "toolSeparator2";
        this.toolSeparator2.Size = new System.Drawing.Size(6, 25);
        // 
        // deleteButton
        // 
        this.deleteButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.deleteButton.Image = ((System.Drawing.Image)(resources.GetObject("djg.Image")));
        this.deleteButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.deleteButton.Name = "deleteButton";
        this.deleteButton.Size = new System.Drawing.Size(23, 22);
        this.deleteButton.Text = "削除";
        // 
        // toolSeparator3
        // 
        this.toolSeparator3.Name = "toolSeparator3";
        this.toolSeparator3.Size = new System.Drawing.Size(6, 25);
        // 
        // moveUpButton
        // 
        this.moveUpButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.moveUpButton.Image = ((System.Drawing.Image)(resources.GetObject("dji.Image")));
        this.moveUpButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.moveUpButton.Name = "moveUpButton";
        this.moveUpButton.Size = new System.Drawing.Size(23, 22);
        this.moveUpButton.Text = "順序を上へ";
        // 
        // moveDownButton
        // 
        this.moveDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.moveDownButton.Image = ((System.Drawing.Image)(resources.GetObject("djj.Image")));
        this.moveDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.moveDownButton.Name = "moveDownButton";
        this.moveDownButton.Size = new System.Drawing.Size(23, 22);
        this.moveDownButton.Text = "順序を下へ";
        // 
        // detailPanel
        // 
        this.detailPanel.Controls.Add(this.entryEditor);
        this.detailPanel.Controls.Add(this.titlePanel);
        this.detailPanel.Location = new System.Drawing.Point(8, 8);
        this.detailPanel.Name = "detailPanel";
        this.detailPanel.Size = new System.Drawing.Size(460, 296);
        this.detailPanel.TabIndex = 2;
        // 
        // entryEditor
        // 
        this.entryEditor.Cursor = System.Windows.Forms.Cursors.Default;
        this.entryEditor.Location = new System.Drawing.Point(8, 28);
        this.entryEditor.Name = "entryEditor";
        this.entryEditor.Size = new System.Drawing.Size(428, 252);
        this.entryEditor.TabIndex = 1;
        // 
        // titlePanel
        // 
        this.titlePanel.Controls.Add(this.titleLabel);
        this.titlePanel.Dock = System.Windows.Forms.DockStyle.Top;
        this.titlePanel.Location = new System.Drawing.Point(0, 0);
        this.titlePanel.Name = "titlePanel";
        this.titlePanel.SetRounded(false);
        this.titlePanel.Size = new System.Drawing.Size(460, 25);
        this.titlePanel.TabIndex = 0;
        // 
        // titleLabel
        // 
        this.titleLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.titleLabel.BackColor = System.Drawing.Color.Transparent;
        this.titleLabel.Location = new System.Drawing.Point(4, 4);
        this.titleLabel.Name = "titleLabel";
        this.titleLabel.Size = new System.Drawing.Size(454, 19);
        this.titleLabel.TabIndex = 0;
        this.titleLabel.Text = "タイトル";
        this.titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // treeImageList
        // 
        this.treeImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("djk.ImageStream")));
        this.treeImageList.TransparentColor = System.Drawing.Color.Transparent;
        this.treeImageList.Images.SetKeyName(0, "ogIZ.png");
        this.treeImageList.Images.SetKeyName(1, "sPpA.ico");
        this.treeImageList.Images.SetKeyName(2, "wNO4.ico");
        // 
        // treeContextMenu
        // 
        this.treeContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.addMenuItem,
        this.insertMenuItem,
        this.subItemMenuItem,
        this.menuSeparator1,
        this.deleteMenuItem,
        this.menuSeparator2,
        this.moveUpMenuItem,
        this.moveDownMenuItem,
        this.menuSeparator3,
        this.showListMenuItem});
        this.treeContextMenu.Name = "treeContextMenu";
        this.treeContextMenu.Size = new System.Drawing.Size(192, 176);
        // 
        // addMenuItem
        // 
        this.addMenuItem.Name = "addMenuItem";
        this.addMenuItem.Size = new System.Drawing.Size(191, 22);
        this.addMenuItem.Text = "入力項目を追加";
        // 
        // insertMenuItem
        // 
        this.insertMenuItem.Name = "insertMenuItem";
        this.insertMenuItem.Size = new System.Drawing.Size(191, 22);
        this.insertMenuItem.Text = "入力項目を挿入";
        // 
        // subItemMenuItem
        // 
        this.subItemMenuItem.Name = "subItemMenuItem";
        this.subItemMenuItem.Size = new System.Drawing.Size(191, 22);
        this.subItemMenuItem.Text = "入力項目をサブ項目化";
        // 
        // menuSeparator1
        // 
        this.menuSeparator1.Name = "menuSeparator1";
        this.menuSeparator1.Size = new System.Drawing.Size(188, 6);
        // 
        // deleteMenuItem
        // 
        this.deleteMenuItem.Name = "deleteMenuItem";
        this.deleteMenuItem.ShortcutKeyDisplayString = "Ctrl+SPACE";
        this.deleteMenuItem.Size = new System.Drawing.Size(191, 22);
        this.deleteMenuItem.Text = "入力項目の削除";
        // 
        // menuSeparator2
        // 
        this.menuSeparator2.Name = "menuSeparator2";
        this.menuSeparator2.Size = new System.Drawing.Size(188, 6);
        // 
        // moveUpMenuItem
        // 
        this.moveUpMenuItem.Name = "moveUpMenuItem";
        this.moveUpMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Up)));
        this.moveUpMenuItem.Size = new System.Drawing.Size(191, 22);
        this.moveUpMenuItem.Text = "順序を上へ";
        // 
        // moveDownMenuItem
        // 
        this.moveDownMenuItem.Name = "moveDownMenuItem";
        this.moveDownMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Down)));
        this.moveDownMenuItem.Size = new System.Drawing.Size(191, 22);
        this.moveDownMenuItem.Text = "順序を下へ";
        // 
        // menuSeparator3
        // 
        this.menuSeparator3.Name = "menuSeparator3";
        this.menuSeparator3.Size = new System.Drawing.Size(188, 6);
        // 
        // showListMenuItem
        // 
        this.showListMenuItem.Name = "showListMenuItem";
        this.showListMenuItem.Size = new System.Drawing.Size(191, 22);
        this.showListMenuItem.Text = "項目の一覧を表示";
        // 
        // commandImageList
        // 
        this.commandImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("djt.ImageStream")));
        this.commandImageList.TransparentColor = System.Drawing.Color.Transparent;
        this.commandImageList.Images.SetKeyName(0, "DR8O.ico");
        this.commandImageList.Images.SetKeyName(1, "zrkA.ico");
        this.commandImageList.Images.SetKeyName(2, "f32v.ico");
        this.commandImageList.Images.SetKeyName(3, "nztM.ico");
        this.commandImageList.Images.SetKeyName(4, "KaJO.ico");
        this.commandImageList.Images.SetKeyName(5, "yItM.ico");
        this.commandImageList.Images.SetKeyName(6, "CX4s.ico");
        // 
        // sectionHeader
        // 
        this.sectionHeader.BackColor = System.Drawing.Color.SlateGray;
        this.sectionHeader.Dock = System.Windows.Forms.DockStyle.Top;
        this.sectionHeader.ForeColor = System.Drawing.Color.White;
        this.sectionHeader.BackgroundImage(((System.Drawing.Image)(resources.GetObject(EmbeddedStrings.LookupString(-896213609)))));
        this.sectionHeader.Location = new System.Drawing.Point(0, 0);
        this.sectionHeader.Name = "sectionHeader";
        this.sectionHeader.BottomLineVisible(true);
        this.sectionHeader.LeftBorderVisible(true);
        this.sectionHeader.RightBorderVisible(true);
        this.sectionHeader.Size = new System.Drawing.Size(805, 24);
        this.sectionHeader.TabIndex = 0;
        this.sectionHeader.TabStop = false;
        this.sectionHeader.Caption("サンプル");
        // 
        // borderPanel
        // 
        this.borderPanel.SetBorderColor(System.Drawing.Color.LightSlateGray);
        this.borderPanel.Controls.Add(this.detailPanel);
        this.borderPanel.Location = new System.Drawing.Point(172, 28);
        this.borderPanel.Name = "borderPanel";
        this.borderPanel.Size = new System.Drawing.Size(612, 380);
        this.borderPanel.TabIndex = 3;
        // 
        // DataTreeEditor
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.borderPanel);
        this.Controls.Add(this.splitter);
        this.Controls.Add(this.treePanel);
        this.Controls.Add(this.sectionHeader);
        this.Name = "DataTreeEditor";
        this.Size = new System.Drawing.Size(805, 419);
        this.treePanel.ResumeLayout(false);
        this.treePanel.PerformLayout();
        this.toolStrip.ResumeLayout(false);
        this.toolStrip.PerformLayout();
        this.detailPanel.ResumeLayout(false);
        this.titlePanel.ResumeLayout(false);
        this.treeContextMenu.ResumeLayout(false);
        this.borderPanel.ResumeLayout(false);
        this.ResumeLayout(false);

    }

    internal Document GetNodeData() {
        return document;
    }

    /// <summary>
    /// The icon is rebuilt on every assignment, even when the same document is passed again.
    /// </summary>
    internal void SetNodeData(Document value) {
        document = value;
        UpdateItemImage(document);
    }


    /// <summary>
    /// Always returns the tree's root node, whatever is selected. IsNodeExpanded, GetNodeText,
    /// SetNodeText and SelectCurrentNode therefore all act on the root.
    /// </summary>
    internal System.Windows.Forms.TreeNode GetSelectedTreeNode() {
        return folderTree.RootNode();
    }

    internal System.Data.DataTable GetDataTable() {
        dataTable = folderTree.Table();
        return dataTable;
    }

    /// <summary>
    /// BeginUpdate and EndUpdate stop the tree repainting while it is rebuilt from the new table.
    /// EndUpdate sits in finally, so painting resumes even if binding throws.
    /// </summary>
    internal void SetDataTable(System.Data.DataTable value) {
        dataTable = value;
        try {
            folderTree.GetTreeView().BeginUpdate();
            folderTree.SetTable(dataTable);
            // Expansion is replayed from the root over the new table. DataTreeEditor_Load repeats
            // this for a table assigned before the control loaded.
            folderTree.ExpandedVisitedNode(this.GetSelectedTreeNode(), dataTable);
        } finally {
            folderTree.GetTreeView().EndUpdate();
        }
    }


    internal string GetKey() {
        key = folderTree.GetSelectedKey();
        return key;
    }

    /// <summary>
    /// The field keeps the requested key even when the tree has no node with that key.
    /// </summary>
    internal void SelectNodeByKey(string value) {
        key = value;
        folderTree.SelectNode(key);
        TreeNode node = folderTree.GetCurrentNode();
        try {
            // A node with no parent throws here, and the empty catch lets selection go on; if
            // SelectByKey finds no match and the current node is null, nothing is scrolled below.
            node.Parent.Expand();
        } catch { }
        // Scrolling happens only when a node is current, whether or not expanding its parent
        // succeeded.
        if (node != null) {
            node.EnsureVisible();
        }
    }

    internal bool IsNodeExpanded() {
        expanded = this.GetSelectedTreeNode().IsExpanded;
        return expanded;
    }

    internal void SetNodeExpanded(bool value) {
        expanded = value;
        if (expanded) {
            this.GetSelectedTreeNode().Expand();
        } else {
            this.GetSelectedTreeNode().Collapse();
        }
    }

    internal string GetNodeText() {
        nodeText = this.GetSelectedTreeNode().Text;
        return nodeText;
    }

    internal void SetNodeText(string value) {
        nodeText = value;
        this.GetSelectedTreeNode().Text = nodeText;
    }

    internal int GetPanelWidth() {
        panelWidth = treePanel.Width;
        return panelWidth;
    }

    internal void SetPanelWidth(int value) {
        panelWidth = value;
        treePanel.Width = panelWidth;
    }

    internal System.Windows.Forms.TreeView GetTreeView() {
        return folderTree.GetTreeView();
    }

    internal System.Windows.Forms.Control GetDetailControl() {
        return entryEditor;
    }

    /// <summary>
    /// Selecting the root empties the editor fields but leaves detailPanel's Enabled state
    /// unchanged.
    /// </summary>
    internal void SelectCurrentNode() {
        folderTree.GetTreeView().SelectedNode = this.GetSelectedTreeNode();
        entryEditor.ClearFields();
    }

    private void DataTreeEditor_Load(object sender, System.EventArgs e) {
        
        if (dataTable != null) {
            folderTree.ExpandedVisitedNode(this.GetSelectedTreeNode(), dataTable);
        }
    }

    /// <summary>
    /// Every command handler follows one pattern: show the wait cursor, call the tree, report any
    /// exception through AppUtilities.ShowError, and reset the cursor in finally. The cursor
    /// therefore returns to default after an error or an early return.
    /// </summary>
    private void AddButton_Click(object sender, System.EventArgs e) {
        
        try {
            Cursor = Cursors.WaitCursor;
            folderTree.AddNode(false);

        } catch (System.Exception x) {
            AppUtilities.ShowError(this, x);
        } finally {
            Cursor = Cursors.Default;
        }
    }

    private void InsertButton_Click(object sender, System.EventArgs e) {
        
        try {
            Cursor = Cursors.WaitCursor;
            folderTree.AddNode(true);

        } catch (System.Exception x) {
            AppUtilities.ShowError(this, x);
        } finally {
            Cursor = Cursors.Default;
        }
    }

    private void SubItemButton_Click(object sender, System.EventArgs e) {
        
        try {
            Cursor = Cursors.WaitCursor;
            // A false result ends the handler early; the outer finally still restores the cursor.
            bool ret = folderTree.AddFolderByInput();
            if (!ret) {
                return;
            }

        } catch (System.Exception x) {
            AppUtilities.ShowError(this, x);
        } finally {
            Cursor = Cursors.Default;
        }
    }

    private void DeleteButton_Click(object sender, System.EventArgs e) {
        
        try {
            Cursor = Cursors.WaitCursor;
            folderTree.DeleteNode();

        } catch (System.Exception x) {
            AppUtilities.ShowError(this, x);
        } finally {
            Cursor = Cursors.Default;
        }
    }

    private void MoveUpButton_Click(object sender, System.EventArgs e) {
        
        try {
            Cursor = Cursors.WaitCursor;
            folderTree.GetUp();

        } catch (System.Exception x) {
            AppUtilities.ShowError(this, x);
        } finally {
            Cursor = Cursors.Default;
        }
    }

    private void MoveDownButton_Click(object sender, System.EventArgs e) {
        
        try {
            Cursor = Cursors.WaitCursor;
            folderTree.GetDown();

        } catch (System.Exception x) {
            AppUtilities.ShowError(this, x);
        } finally {
            Cursor = Cursors.Default;
        }
    }

    private void ExportButton_Click(object sender, System.EventArgs e) {
        
        try {
            Cursor = Cursors.WaitCursor;
            // The inner finally disposes the dialog on every path, including Cancel and a failed
            // write.
            SaveFileDialog dialog = new SaveFileDialog();
            try {
                dialog.Filter = ThemeCatalog.ExtensionText;
                dialog.Title = ThemeCatalog.FontStyle;
                if (DialogResult.Cancel == dialog.ShowDialog(this)) {
                    return;
                }
                string path = dialog.FileName;
                string text = this.BuildExportText();
                // Code page 932 is Shift_JIS. The text is built only after a file name is chosen,
                // so cancelling never reads the table.
                System.IO.File.WriteAllText(path, text, System.Text.Encoding.GetEncoding(932)/*shift_jis*/);

            } finally {
                dialog.Dispose();
            }
        } catch (System.Exception x) {
            AppUtilities.ShowError(this, x);
        } finally {
            Cursor = Cursors.Default;
        }
    }

    private void Tree_RootSelected(object sender, System.Windows.Forms.TreeViewEventArgs e) {
        
        try {
            Cursor = Cursors.WaitCursor;
            // Root and group selection only change which commands are enabled; they leave the
            // title and the editor as they were.
            this.UpdateCommandState(NodeLevel.Root);

        } catch (System.Exception x) {
            AppUtilities.ShowError(this, x);
        } finally {
            Cursor = Cursors.Default;
        }
    }

    private void Tree_GroupSelected(object sender, System.Windows.Forms.TreeViewEventArgs e) {
        
        try {
            Cursor = Cursors.WaitCursor;
            this.UpdateCommandState(NodeLevel.Group);

        } catch (System.Exception x) {
            AppUtilities.ShowError(this, x);
        } finally {
            Cursor = Cursors.Default;
        }
    }

    private void Tree_ItemSelected(object sender, System.Windows.Forms.TreeViewEventArgs e) {
        
        try {
            Cursor = Cursors.WaitCursor;
            titleLabel.Text = e.Node.Text;
            // The record comes from the node's Tag, while the title comes from the node's text
            // rather than from the record.
            SearchRecord uc = SearchRecordHelper.ReadRecord(e.Node.Tag);
            uc.GetTitle();
            string title = titleLabel.Text;
            string text = uc.GetAuthor();
            string path = uc.GetSummary();
            string pattern = uc.GetPath();
            string key = uc.GetOwner();
            string preset = uc.GetStatus();
            string option = uc.GetNote();
            // LoadEntry takes its seven strings by position, so the read order above must match
            // its parameter order.
            entryEditor.LoadEntry(title, text, path, pattern, key, preset, option);
            entryEditor.SetSelectedNode(e.Node);
            // Re-enables the panel that Tree_SelectionCleared disables.
            detailPanel.Enabled = true;
            this.UpdateCommandState(NodeLevel.Item);

        } catch (System.Exception x) {
            AppUtilities.ShowError(this, x);
        } finally {
            Cursor = Cursors.Default;
        }
    }

    private void Tree_SelectionCleared(object sender, System.Windows.Forms.TreeViewEventArgs e) {
        
        try {
            Cursor = Cursors.WaitCursor;
            titleLabel.Text = string.Empty;
            entryEditor.ClearFields();
            detailPanel.Enabled = false;

        } catch (System.Exception x) {
            AppUtilities.ShowError(this, x);
        } finally {
            Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Runs before a rename commits. It copies e.Node.Text into the title and, unlike the other
    /// handlers, leaves the cursor alone.
    /// </summary>
    private void Tree_LabelEdited(object sender, System.Windows.Forms.NodeLabelEditEventArgs e) {
        try {
            titleLabel.Text = e.Node.Text;

        } catch (System.Exception x) {
            AppUtilities.ShowError(this, x);
        }
    }

    /// <summary>
    /// Images are looked up by key. A button and its menu twin get the same key, so they always
    /// show the same icon.
    /// </summary>
    private void SetCommandImages() {
        addButton.Image = commandImageList.Images["DR8O.ico"];
        insertButton.Image = commandImageList.Images["KaJO.ico"];
        subItemButton.Image = commandImageList.Images["yItM.ico"];
        deleteButton.Image = commandImageList.Images["zrkA.ico"];
        moveUpButton.Image = commandImageList.Images["nztM.ico"];
        moveDownButton.Image = commandImageList.Images["f32v.ico"];
        addMenuItem.Image = commandImageList.Images["DR8O.ico"];
        insertMenuItem.Image = commandImageList.Images["KaJO.ico"];
        subItemMenuItem.Image = commandImageList.Images["yItM.ico"];
        deleteMenuItem.Image = commandImageList.Images["zrkA.ico"];
        moveUpMenuItem.Image = commandImageList.Images["nztM.ico"];
        moveDownMenuItem.Image = commandImageList.Images["f32v.ico"];
        showListMenuItem.Image = commandImageList.Images["CX4s.ico"];
    }

    /// <summary>
    /// Removing the old image under ItemImageKey before adding the new one leaves exactly one image
    /// under that key. RefreshImages then redraws the nodes that use it.
    /// </summary>
    private void UpdateItemImage(Document value) {
        StatusPalette.GetStatusColor(value);
        folderTree.Images().Images.RemoveByKey(NodeTreeView.ItemImageKey);
        IconSetComponent image_builder = new IconSetComponent();
        Image image = image_builder.GetDocumentImage(value);
        folderTree.Images().Images.Add(NodeTreeView.ItemImageKey, image);
        folderTree.RefreshImages();
    }

    /// <summary>
    /// With no current node, every command, the list export included, is disabled and the level is
    /// ignored.
    /// </summary>
    private void UpdateCommandState(NodeLevel value) {
        if (folderTree.GetCurrentNode() == null) {
            addButton.Enabled = false;
            insertButton.Enabled = false;
            subItemButton.Enabled = false;
            deleteButton.Enabled = false;
            moveUpButton.Enabled = false;
            moveDownButton.Enabled = false;
            addMenuItem.Enabled = false;
            insertMenuItem.Enabled = false;
            subItemMenuItem.Enabled = false;
            deleteMenuItem.Enabled = false;
            moveUpMenuItem.Enabled = false;
            moveDownMenuItem.Enabled = false;
            showListMenuItem.Enabled = false;
            return;
        }
        
        // Once some node is current, sub-item and list export are enabled at every level.
        subItemButton.Enabled = true;
        subItemMenuItem.Enabled = true;
        showListMenuItem.Enabled = true;
        NodeLevel state = value;
        // Root enables only add and insert; group enables all five actions; item enables delete
        // and moves but not add or insert. A NodeLevel outside these three cases leaves the five
        // actions as they were.
        switch (state) {
            case NodeLevel.Root:
                addButton.Enabled = true;
                insertButton.Enabled = true;
                deleteButton.Enabled = false;
                moveUpButton.Enabled = false;
                moveDownButton.Enabled = false;
                addMenuItem.Enabled = true;
                insertMenuItem.Enabled = true;
                deleteMenuItem.Enabled = false;
                moveUpMenuItem.Enabled = false;
                moveDownMenuItem.Enabled = false;
                break;
            case NodeLevel.Group:
                addButton.Enabled = true;
                insertButton.Enabled = true;
                deleteButton.Enabled = true;
                moveUpButton.Enabled = true;
                moveDownButton.Enabled = true;
                addMenuItem.Enabled = true;
                insertMenuItem.Enabled = true;
                deleteMenuItem.Enabled = true;
                moveUpMenuItem.Enabled = true;
                moveDownMenuItem.Enabled = true;
                break;
            case NodeLevel.Item:
                addButton.Enabled = false;
                insertButton.Enabled = false;
                deleteButton.Enabled = true;
                moveUpButton.Enabled = true;
                moveDownButton.Enabled = true;
                addMenuItem.Enabled = false;
                insertMenuItem.Enabled = false;
                deleteMenuItem.Enabled = true;
                moveUpMenuItem.Enabled = true;
                moveDownMenuItem.Enabled = true;
                break;
        }
    }

    /// <summary>
    /// Builds one record per selected row. For example, a table of five rows with two marked
    /// selected yields two records, in the order Select returns them.
    /// </summary>
    private string BuildExportText() {
        string text = string.Empty;
        DataTable table = folderTree.Table();
        // Select filters on the boolean column by expression; if that column is missing it throws,
        // and ExportButton_Click reports the error.
        DataRow[] rows = table.Select("選択 = True");
        StringBuilder text_builder = new StringBuilder();
        for (int i = 0; i < rows.Length; i++) {
            DataRow row = rows[i];
            string tag = row["埋込文字列"].ToString();
            string val = row["挿入文字列"].ToString();
            string include_val = string.Empty;
            // If reading the insert-file column throws, the third field stays empty. If only the
            // transform throws, the untransformed column value is kept.
            try {
                include_val = row["挿入ファイル"].ToString();
                include_val = AppUtilities.TransformTextAlternate(include_val, AppUtilities.BuildLongCode(), AppUtilities.BuildShortCode());
            } catch { }
            // Each record is three fields joined by the same looked-up separator and closed by a
            // second looked-up terminator string.
            text_builder.Append(tag + EmbeddedStrings.LookupString(-896212924) + val + EmbeddedStrings.LookupString(-896212924) + include_val + EmbeddedStrings.LookupString(-896212899));
        }
        text = text_builder.ToString();
        return text;
    }
}
