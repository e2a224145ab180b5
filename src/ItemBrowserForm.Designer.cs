using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

partial class ItemBrowserForm {
    private System.Windows.Forms.ColumnHeader itemColumnHeader;
    private System.Data.DataTable itemsTable;
    private System.Data.DataTable relationsTable;
    private System.Data.DataRow selectedRow;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.ToolStrip toolStrip;

    private System.Windows.Forms.ContextMenuStrip contextMenu;
    private System.Windows.Forms.ToolStripButton deleteButton;
    private System.Windows.Forms.ToolStripButton copyButton;
    private System.Windows.Forms.ToolStripButton pasteButton;

    private System.Windows.Forms.ToolStripMenuItem deleteMenuItem;
    private System.Windows.Forms.ToolStripMenuItem copyMenuItem;
    private System.Windows.Forms.ToolStripMenuItem pasteMenuItem;

    private System.Windows.Forms.Panel contentPanel;
    private DataListView itemListView;
    private System.Windows.Forms.TreeView relationsTreeView;
    private System.Windows.Forms.ImageList imageList;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
    /// <summary>
    /// Empty means nothing is marked for copying; paste checks the length before use.
    /// </summary>
    private string copiedKey = string.Empty;
    private SectionHeader sectionHeader;
    private Panel innerPanel;
    private Panel listPanel;
    private Panel treePanel;
    private ThinSplitter splitter;
    #region Windows フォーム デザイナで生成されたコード

    /// <summary>
    /// Releases the designer components, including the context menu and image list.
    /// </summary>
    protected override void Dispose(bool disposing) {
        if (disposing && (this.components != null)) {
            this.components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// InitializeComponent
    /// </summary>
    private void InitializeComponent() {
        this.components = new System.ComponentModel.Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(ItemBrowserForm));
        this.toolStrip = new System.Windows.Forms.ToolStrip();
        this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
        this.deleteButton = new System.Windows.Forms.ToolStripButton();
        this.copyButton = new System.Windows.Forms.ToolStripButton();
        this.pasteButton = new System.Windows.Forms.ToolStripButton();
        this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.copyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.pasteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.contentPanel = new System.Windows.Forms.Panel();
        this.innerPanel = new System.Windows.Forms.Panel();
        this.treePanel = new System.Windows.Forms.Panel();
        this.relationsTreeView = new System.Windows.Forms.TreeView();
        this.splitter = new ThinSplitter();
        this.listPanel = new System.Windows.Forms.Panel();
        this.itemListView = new DataListView();
        this.itemColumnHeader = new System.Windows.Forms.ColumnHeader();
        this.imageList = new System.Windows.Forms.ImageList(this.components);

        this.sectionHeader = new SectionHeader();

        this.toolStrip.SuspendLayout();
        this.contextMenu.SuspendLayout();
        this.contentPanel.SuspendLayout();
        this.innerPanel.SuspendLayout();
        this.treePanel.SuspendLayout();
        this.listPanel.SuspendLayout();
        this.SuspendLayout();

        this.cancelButton.Location = new System.Drawing.Point(406, 360);
        this.okButton.Location = new System.Drawing.Point(8, 360);
        this.divider.Location = new System.Drawing.Point(4, 352);
        this.divider.Size = new System.Drawing.Size(486, 2);
        this.divider.Visible = false;

        this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.toolStripSeparator,
        this.deleteButton,
        this.copyButton,
        this.pasteButton});
        this.toolStrip.Location = new System.Drawing.Point(0, 24);
        this.toolStrip.Name = EmbeddedStrings.LookupString(-896207035);
        this.toolStrip.Size = new System.Drawing.Size(494, 25);
        this.toolStrip.TabIndex = 4;
        this.toolStrip.Text = EmbeddedStrings.LookupString(-896207051);

        this.toolStripSeparator.Name = EmbeddedStrings.LookupString(-896207068);
        this.toolStripSeparator.Size = new System.Drawing.Size(6, 25);

        this.deleteButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.deleteButton.Image = ((System.Drawing.Image)(resources.GetObject(EmbeddedStrings.LookupString(-896206938))));
        this.deleteButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.deleteButton.Name = EmbeddedStrings.LookupString(-896206945);
        this.deleteButton.Size = new System.Drawing.Size(23, 22);
        this.deleteButton.Text = EmbeddedStrings.LookupString(-896206962);

        this.copyButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.copyButton.Image = ((System.Drawing.Image)(resources.GetObject(EmbeddedStrings.LookupString(-896227313))));
        this.copyButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.copyButton.Name = EmbeddedStrings.LookupString(-896227102);
        this.copyButton.Size = new System.Drawing.Size(23, 22);
        this.copyButton.Text = EmbeddedStrings.LookupString(-896239625);

        this.pasteButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.pasteButton.Image = ((System.Drawing.Image)(resources.GetObject(EmbeddedStrings.LookupString(-896246624))));
        this.pasteButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.pasteButton.Name = EmbeddedStrings.LookupString(-896239646);
        this.pasteButton.Size = new System.Drawing.Size(23, 22);
        this.pasteButton.Text = EmbeddedStrings.LookupString(-896239662);

        this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.deleteMenuItem,
        this.copyMenuItem,
        this.pasteMenuItem});
        this.contextMenu.Name = EmbeddedStrings.LookupString(-896207524);
        this.contextMenu.Size = new System.Drawing.Size(166, 92);

        this.deleteMenuItem.Name = EmbeddedStrings.LookupString(-896207382);
        this.deleteMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.D | System.Windows.Forms.Keys.Control)));
        this.deleteMenuItem.Size = new System.Drawing.Size(165, 22);
        this.deleteMenuItem.Text = EmbeddedStrings.LookupString(-896207417);

        this.copyMenuItem.Name = EmbeddedStrings.LookupString(-896207470);
        this.copyMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Control)));
        this.copyMenuItem.Size = new System.Drawing.Size(165, 22);
        this.copyMenuItem.Text = EmbeddedStrings.LookupString(-896237404);

        this.pasteMenuItem.Name = EmbeddedStrings.LookupString(-896237409);
        this.pasteMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Control)));
        this.pasteMenuItem.Size = new System.Drawing.Size(165, 22);
        this.pasteMenuItem.Text = EmbeddedStrings.LookupString(-896236231);

        this.contentPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
        | System.Windows.Forms.AnchorStyles.Left)
        | System.Windows.Forms.AnchorStyles.Right)));
        this.contentPanel.Controls.Add(this.innerPanel);
        this.contentPanel.Location = new System.Drawing.Point(0, 49);
        this.contentPanel.Name = EmbeddedStrings.LookupString(-896214149);
        this.contentPanel.Size = new System.Drawing.Size(494, 304);
        this.contentPanel.TabIndex = 7;

        this.innerPanel.Location = new System.Drawing.Point(4, 4);
        this.innerPanel.Name = EmbeddedStrings.LookupString(-896245581);
        this.innerPanel.Size = new System.Drawing.Size(484, 284);
        this.innerPanel.TabIndex = 4;
        this.innerPanel.Controls.Add(this.treePanel);
        this.innerPanel.Controls.Add(this.splitter);
        this.innerPanel.Controls.Add(this.listPanel);

        this.treePanel.Controls.Add(this.relationsTreeView);
        this.treePanel.Location = new System.Drawing.Point(172, 4);
        this.treePanel.Name = EmbeddedStrings.LookupString(-896242761);
        this.treePanel.Size = new System.Drawing.Size(304, 272);
        this.treePanel.TabIndex = 7;

        this.relationsTreeView.Location = new System.Drawing.Point(6, 4);
        this.relationsTreeView.Name = EmbeddedStrings.LookupString(-896217925);
        this.relationsTreeView.Size = new System.Drawing.Size(290, 188);
        this.relationsTreeView.TabIndex = 0;

        this.splitter.Location = new System.Drawing.Point(164, 0);
        this.splitter.Name = EmbeddedStrings.LookupString(-896246630);
        this.splitter.Size = new System.Drawing.Size(4, 284);
        this.splitter.TabIndex = 6;
        this.splitter.TabStop = false;

        this.listPanel.Controls.Add(this.itemListView);
        this.listPanel.Dock = System.Windows.Forms.DockStyle.Left;
        this.listPanel.Location = new System.Drawing.Point(0, 0);
        this.listPanel.Name = EmbeddedStrings.LookupString(-896209432);
        this.listPanel.Size = new System.Drawing.Size(164, 284);
        this.listPanel.TabIndex = 5;

        this.itemListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.itemColumnHeader});
        this.itemListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
        this.itemListView.HideSelection = false;
        this.itemListView.LabelEdit = true;
        this.itemListView.Location = new System.Drawing.Point(4, 4);
        this.itemListView.MultiSelect = false;
        this.itemListView.Name = EmbeddedStrings.LookupString(-896208211);
        this.itemListView.Size = new System.Drawing.Size(152, 188);
        this.itemListView.TabIndex = 0;
        this.itemListView.UseCompatibleStateImageBehavior = false;
        this.itemListView.View = System.Windows.Forms.View.Details;

        this.itemColumnHeader.Text = EmbeddedStrings.LookupString(-896210432);

        this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(EmbeddedStrings.LookupString(-896206164))));
        this.imageList.TransparentColor = System.Drawing.Color.Transparent;
        this.imageList.Images.SetKeyName(0, EmbeddedStrings.LookupString(-896246601));
        this.imageList.Images.SetKeyName(1, EmbeddedStrings.LookupString(-896206423));
        this.imageList.Images.SetKeyName(2, EmbeddedStrings.LookupString(-896206444));
        this.imageList.Images.SetKeyName(3, EmbeddedStrings.LookupString(-896236555));
        this.imageList.Images.SetKeyName(4, EmbeddedStrings.LookupString(-896217757));
        this.imageList.Images.SetKeyName(5, EmbeddedStrings.LookupString(-896245755));

        this.sectionHeader.BackColor = System.Drawing.Color.SlateGray;
        this.sectionHeader.Dock = System.Windows.Forms.DockStyle.Top;
        this.sectionHeader.ForeColor = System.Drawing.Color.White;
        this.sectionHeader.BackgroundImage(((System.Drawing.Image)(resources.GetObject(EmbeddedStrings.LookupString(-896213609)))));
        this.sectionHeader.Location = new System.Drawing.Point(0, 0);
        this.sectionHeader.Name = EmbeddedStrings.LookupString(-896208085);
        this.sectionHeader.BottomLineVisible(true);
        this.sectionHeader.LeftBorderVisible(true);
        this.sectionHeader.RightBorderVisible(true);
        this.sectionHeader.Size = new System.Drawing.Size(494, 24);
        this.sectionHeader.TabIndex = 8;
        this.sectionHeader.TabStop = false;
        this.sectionHeader.Caption(EmbeddedStrings.LookupString(-896246646));

        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(494, 418);
        this.Controls.Add(this.contentPanel);
        this.Controls.Add(this.toolStrip);
        this.Controls.Add(this.sectionHeader);
        this.Name = EmbeddedStrings.LookupString(-896246401);
        this.Text = EmbeddedStrings.LookupString(-896246401);

        this.Controls.SetChildIndex(this.sectionHeader, 0);
        this.Controls.SetChildIndex(this.toolStrip, 0);
        this.Controls.SetChildIndex(this.okButton, 0);
        this.Controls.SetChildIndex(this.cancelButton, 0);
        this.Controls.SetChildIndex(this.divider, 0);
        this.Controls.SetChildIndex(this.contentPanel, 0);

        this.toolStrip.ResumeLayout(false);
        this.toolStrip.PerformLayout();
        this.contextMenu.ResumeLayout(false);
        this.contentPanel.ResumeLayout(false);
        this.innerPanel.ResumeLayout(false);
        this.treePanel.ResumeLayout(false);
        this.listPanel.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
     }

    #endregion

}
