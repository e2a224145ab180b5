partial class NoteEditorPanel
{
    #region Fields

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Splitter splitter;
    private System.Windows.Forms.Panel treePanel;
    private System.Windows.Forms.Panel editorPanel;
    private RichTextEditor4 richTextEditor;
    private NodeTreeView nodeTreeView;
    private System.Windows.Forms.ToolStrip treeToolStrip;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripButton addFolderButton;
    private System.Windows.Forms.ToolStripButton addItemButton;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripButton deleteButton;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    private System.Windows.Forms.ToolStripButton moveUpButton;
    private System.Windows.Forms.ToolStripButton moveDownButton;
    private System.Windows.Forms.ImageList treeImageList;
    private System.Windows.Forms.ContextMenuStrip nodeContextMenu;
    private System.Windows.Forms.ToolStripMenuItem addFolderMenuItem;
    private System.Windows.Forms.ToolStripMenuItem addItemMenuItem;
    private System.Windows.Forms.ToolStripSeparator menuSeparator1;
    private System.Windows.Forms.ToolStripMenuItem deleteMenuItem;
    private System.Windows.Forms.ToolStripSeparator menuSeparator2;
    private System.Windows.Forms.ToolStripMenuItem moveUpMenuItem;
    private System.Windows.Forms.ToolStripMenuItem moveDownMenuItem;
    private System.Windows.Forms.ImageList commandImageList;
    private System.Windows.Forms.ToolStripButton renameButton;
    private System.Windows.Forms.ToolStripMenuItem renameMenuItem;
    private FormattingToolStrip formattingToolStrip;
    private System.Windows.Forms.ToolStripSeparator menuSeparator3;
    private System.Windows.Forms.ToolStripMenuItem exportMenuItem;
    private SectionHeader sectionHeader;

    #endregion

    #region Methods

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NoteEditorPanel));
        this.splitter = new System.Windows.Forms.Splitter();
        this.treePanel = new System.Windows.Forms.Panel();
        this.nodeTreeView = new NodeTreeView();
        this.treeToolStrip = new System.Windows.Forms.ToolStrip();
        this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.addFolderButton = new System.Windows.Forms.ToolStripButton();
        this.addItemButton = new System.Windows.Forms.ToolStripButton();
        this.renameButton = new System.Windows.Forms.ToolStripButton();
        this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        this.deleteButton = new System.Windows.Forms.ToolStripButton();
        this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
        this.moveUpButton = new System.Windows.Forms.ToolStripButton();
        this.moveDownButton = new System.Windows.Forms.ToolStripButton();
        this.editorPanel = new System.Windows.Forms.Panel();
        this.richTextEditor = new RichTextEditor4();
        this.formattingToolStrip = new FormattingToolStrip();
        this.treeImageList = new System.Windows.Forms.ImageList(this.components);
        this.nodeContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.addFolderMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.addItemMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.renameMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.menuSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.menuSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        this.moveUpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.moveDownMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.menuSeparator3 = new System.Windows.Forms.ToolStripSeparator();
        this.exportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.commandImageList = new System.Windows.Forms.ImageList(this.components);
        this.sectionHeader = new SectionHeader();
        this.treePanel.SuspendLayout();
        this.treeToolStrip.SuspendLayout();
        this.editorPanel.SuspendLayout();
        this.nodeContextMenu.SuspendLayout();
        this.SuspendLayout();
        //
        // splitter
        //
        this.splitter.Location = new System.Drawing.Point(160, 24);
        this.splitter.Name = EmbeddedStrings.LookupString(-896246630);
        this.splitter.Size = new System.Drawing.Size(3, 251);
        this.splitter.TabIndex = 3;
        this.splitter.TabStop = false;
        //
        // treePanel
        //
        this.treePanel.Controls.Add(this.nodeTreeView);
        this.treePanel.Controls.Add(this.treeToolStrip);
        this.treePanel.Dock = System.Windows.Forms.DockStyle.Left;
        this.treePanel.Location = new System.Drawing.Point(0, 24);
        this.treePanel.Name = EmbeddedStrings.LookupString(-896250011);
        this.treePanel.Size = new System.Drawing.Size(160, 251);
        this.treePanel.TabIndex = 1;
        //
        // nodeTreeView
        //
        this.nodeTreeView.SetNodeTable(null);
        this.nodeTreeView.SetModified(false);
        this.nodeTreeView.SetRootSelected(false);
        this.nodeTreeView.Location = new System.Drawing.Point(20, 68);
        this.nodeTreeView.Name = EmbeddedStrings.LookupString(-896250021);
        this.nodeTreeView.Size = new System.Drawing.Size(104, 68);
        this.nodeTreeView.TabIndex = 1;
        //
        // treeToolStrip
        //
        this.treeToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.treeToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
                                {
                                    this.toolStripSeparator1,
                                    this.addFolderButton,
                                    this.addItemButton,
                                    this.renameButton,
                                    this.toolStripSeparator2,
                                    this.deleteButton,
                                    this.toolStripSeparator3,
                                    this.moveUpButton,
                                    this.moveDownButton
                                });
        this.treeToolStrip.Location = new System.Drawing.Point(0, 0);
        this.treeToolStrip.Name = EmbeddedStrings.LookupString(-896250036);
        this.treeToolStrip.Size = new System.Drawing.Size(160, 25);
        this.treeToolStrip.TabIndex = 0;
        this.treeToolStrip.Text = EmbeddedStrings.LookupString(-896207051);
        //
        // toolStripSeparator1
        //
        this.toolStripSeparator1.Name = EmbeddedStrings.LookupString(-896207068);
        this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
        //
        // addFolderButton
        //
        this.addFolderButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.addFolderButton.Image = ((System.Drawing.Image)(resources.GetObject(EmbeddedStrings.LookupString(-896250076))));
        this.addFolderButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.addFolderButton.Name = EmbeddedStrings.LookupString(-896250112);
        this.addFolderButton.Size = new System.Drawing.Size(23, 22);
        this.addFolderButton.Text = EmbeddedStrings.LookupString(-896249862);
        //
        // addItemButton
        //
        this.addItemButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.addItemButton.Image = ((System.Drawing.Image)(resources.GetObject(EmbeddedStrings.LookupString(-896262748))));
        this.addItemButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.addItemButton.Name = EmbeddedStrings.LookupString(-896262756);
        this.addItemButton.Size = new System.Drawing.Size(23, 22);
        this.addItemButton.Text = EmbeddedStrings.LookupString(-896263566);
        //
        // renameButton
        //
        this.renameButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.renameButton.Image = ((System.Drawing.Image)(resources.GetObject(EmbeddedStrings.LookupString(-896249901))));
        this.renameButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.renameButton.Name = EmbeddedStrings.LookupString(-896249910);
        this.renameButton.Size = new System.Drawing.Size(23, 22);
        this.renameButton.Text = EmbeddedStrings.LookupString(-896217119);
        //
        // toolStripSeparator2
        //
        this.toolStripSeparator2.Name = EmbeddedStrings.LookupString(-896249921);
        this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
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
        // toolStripSeparator3
        //
        this.toolStripSeparator3.Name = EmbeddedStrings.LookupString(-896249955);
        this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
        //
        // moveUpButton
        //
        this.moveUpButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.moveUpButton.Image = ((System.Drawing.Image)(resources.GetObject(EmbeddedStrings.LookupString(-896217641))));
        this.moveUpButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.moveUpButton.Name = EmbeddedStrings.LookupString(-896217660);
        this.moveUpButton.Size = new System.Drawing.Size(23, 22);
        this.moveUpButton.Text = EmbeddedStrings.LookupString(-896217673);
        //
        // moveDownButton
        //
        this.moveDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.moveDownButton.Image = ((System.Drawing.Image)(resources.GetObject(EmbeddedStrings.LookupString(-896217696))));
        this.moveDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.moveDownButton.Name = EmbeddedStrings.LookupString(-896217701);
        this.moveDownButton.Size = new System.Drawing.Size(23, 22);
        this.moveDownButton.Text = EmbeddedStrings.LookupString(-896217724);
        //
        // editorPanel
        //
        this.editorPanel.Controls.Add(this.richTextEditor);
        this.editorPanel.Controls.Add(this.formattingToolStrip);
        this.editorPanel.Location = new System.Drawing.Point(192, 28);
        this.editorPanel.Name = EmbeddedStrings.LookupString(-896263575);
        this.editorPanel.Size = new System.Drawing.Size(572, 180);
        this.editorPanel.TabIndex = 2;
        //
        // richTextEditor
        //
        this.richTextEditor.BackColor = System.Drawing.SystemColors.Window;
        this.richTextEditor.SetBottomBorderColor(System.Drawing.Color.SlateGray);
        this.richTextEditor.SetLeftBorderColor(System.Drawing.Color.SlateGray);
        this.richTextEditor.Location = new System.Drawing.Point(8, 32);
        this.richTextEditor.Name = EmbeddedStrings.LookupString(-896263634);
        this.richTextEditor.Padding = new System.Windows.Forms.Padding(2);
        this.richTextEditor.SetReadOnly(false);
        this.richTextEditor.SetRightBorderColor(System.Drawing.Color.SlateGray);
        this.richTextEditor.SetFramed(true);
        this.richTextEditor.Size = new System.Drawing.Size(84, 56);
        this.richTextEditor.TabIndex = 1;
        this.richTextEditor.SetTopBorderColor(System.Drawing.Color.SlateGray);
        //
        // formattingToolStrip
        //
        this.formattingToolStrip.SetFont(new System.Drawing.Font(EmbeddedStrings.LookupString(-896205668), 9F));
        this.formattingToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.formattingToolStrip.Location = new System.Drawing.Point(0, 0);
        this.formattingToolStrip.Name = EmbeddedStrings.LookupString(-896263679);
        this.formattingToolStrip.SetEditor(null);
        this.formattingToolStrip.Size = new System.Drawing.Size(572, 25);
        this.formattingToolStrip.TabIndex = 2;
        this.formattingToolStrip.Text = EmbeddedStrings.LookupString(-896263435);
        //
        // treeImageList
        //
        this.treeImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(EmbeddedStrings.LookupString(-896206164))));
        this.treeImageList.TransparentColor = System.Drawing.Color.Transparent;
        this.treeImageList.Images.SetKeyName(0, EmbeddedStrings.LookupString(-896217316));
        this.treeImageList.Images.SetKeyName(1, EmbeddedStrings.LookupString(-896208578));
        this.treeImageList.Images.SetKeyName(2, EmbeddedStrings.LookupString(-896217335));
        //
        // nodeContextMenu
        //
        this.nodeContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
                                                 {
                                                     this.addFolderMenuItem,
                                                     this.addItemMenuItem,
                                                     this.renameMenuItem,
                                                     this.menuSeparator1,
                                                     this.deleteMenuItem,
                                                     this.menuSeparator2,
                                                     this.moveUpMenuItem,
                                                     this.moveDownMenuItem,
                                                     this.menuSeparator3,
                                                     this.exportMenuItem
                                                 });
        this.nodeContextMenu.Name = EmbeddedStrings.LookupString(-896250781);
        this.nodeContextMenu.Size = new System.Drawing.Size(192, 176);
        //
        // addFolderMenuItem
        //
        this.addFolderMenuItem.Name = EmbeddedStrings.LookupString(-896250788);
        this.addFolderMenuItem.Size = new System.Drawing.Size(191, 22);
        this.addFolderMenuItem.Text = EmbeddedStrings.LookupString(-896250826);
        //
        // addItemMenuItem
        //
        this.addItemMenuItem.Name = EmbeddedStrings.LookupString(-896263591);
        this.addItemMenuItem.Size = new System.Drawing.Size(191, 22);
        this.addItemMenuItem.Text = EmbeddedStrings.LookupString(-896263601);
        //
        // renameMenuItem
        //
        this.renameMenuItem.Name = EmbeddedStrings.LookupString(-896250857);
        this.renameMenuItem.Size = new System.Drawing.Size(191, 22);
        this.renameMenuItem.Text = EmbeddedStrings.LookupString(-896250876);
        //
        // menuSeparator1
        //
        this.menuSeparator1.Name = EmbeddedStrings.LookupString(-896207436);
        this.menuSeparator1.Size = new System.Drawing.Size(188, 6);
        //
        // deleteMenuItem
        //
        this.deleteMenuItem.Name = EmbeddedStrings.LookupString(-896207382);
        this.deleteMenuItem.ShortcutKeyDisplayString = EmbeddedStrings.LookupString(-896207399);
        this.deleteMenuItem.Size = new System.Drawing.Size(191, 22);
        this.deleteMenuItem.Text = EmbeddedStrings.LookupString(-896207417);
        //
        // menuSeparator2
        //
        this.menuSeparator2.Name = EmbeddedStrings.LookupString(-896208312);
        this.menuSeparator2.Size = new System.Drawing.Size(188, 6);
        //
        // moveUpMenuItem
        //
        this.moveUpMenuItem.Name = EmbeddedStrings.LookupString(-896218474);
        this.moveUpMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Up | System.Windows.Forms.Keys.Control;
        this.moveUpMenuItem.Size = new System.Drawing.Size(191, 22);
        this.moveUpMenuItem.Text = EmbeddedStrings.LookupString(-896218495);
        //
        // moveDownMenuItem
        //
        this.moveDownMenuItem.Name = EmbeddedStrings.LookupString(-896218246);
        this.moveDownMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Down | System.Windows.Forms.Keys.Control;
        this.moveDownMenuItem.Size = new System.Drawing.Size(191, 22);
        this.moveDownMenuItem.Text = EmbeddedStrings.LookupString(-896250651);
        //
        // menuSeparator3
        //
        this.menuSeparator3.Name = EmbeddedStrings.LookupString(-896207749);
        this.menuSeparator3.Size = new System.Drawing.Size(188, 6);
        //
        // exportMenuItem
        //
        this.exportMenuItem.Name = EmbeddedStrings.LookupString(-896250691);
        this.exportMenuItem.Size = new System.Drawing.Size(191, 22);
        this.exportMenuItem.Text = EmbeddedStrings.LookupString(-896250734);
        //
        // commandImageList
        //
        this.commandImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(EmbeddedStrings.LookupString(-896240915))));
        this.commandImageList.TransparentColor = System.Drawing.Color.Transparent;
        this.commandImageList.Images.SetKeyName(0, EmbeddedStrings.LookupString(-896250219));
        this.commandImageList.Images.SetKeyName(1, EmbeddedStrings.LookupString(-896206423));
        this.commandImageList.Images.SetKeyName(2, EmbeddedStrings.LookupString(-896208618));
        this.commandImageList.Images.SetKeyName(3, EmbeddedStrings.LookupString(-896208593));
        this.commandImageList.Images.SetKeyName(4, EmbeddedStrings.LookupString(-896250505));
        this.commandImageList.Images.SetKeyName(5, EmbeddedStrings.LookupString(-896250229));
        this.commandImageList.Images.SetKeyName(6, EmbeddedStrings.LookupString(-896249996));
        //
        // sectionHeader
        //
        this.sectionHeader.BackColor = System.Drawing.Color.SlateGray;
        this.sectionHeader.Dock = System.Windows.Forms.DockStyle.Top;
        this.sectionHeader.ForeColor = System.Drawing.Color.White;
        this.sectionHeader.BackgroundImage(((System.Drawing.Image)(resources.GetObject(EmbeddedStrings.LookupString(-896213609)))));
        this.sectionHeader.Location = new System.Drawing.Point(0, 0);
        this.sectionHeader.Name = EmbeddedStrings.LookupString(-896208085);
        this.sectionHeader.BottomLineVisible(true);
        this.sectionHeader.LeftBorderVisible(true);
        this.sectionHeader.RightBorderVisible(true);
        this.sectionHeader.Size = new System.Drawing.Size(805, 24);
        this.sectionHeader.TabIndex = 5;
        this.sectionHeader.TabStop = false;
        this.sectionHeader.Caption(EmbeddedStrings.LookupString(-896230236));
        //
        // NoteEditorPanel
        //
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.editorPanel);
        this.Controls.Add(this.splitter);
        this.Controls.Add(this.treePanel);
        this.Controls.Add(this.sectionHeader);
        this.Name = EmbeddedStrings.LookupString(-896269563);
        this.Size = new System.Drawing.Size(805, 275);
        this.treePanel.ResumeLayout(false);
        this.treePanel.PerformLayout();
        this.treeToolStrip.ResumeLayout(false);
        this.treeToolStrip.PerformLayout();
        this.editorPanel.ResumeLayout(false);
        this.editorPanel.PerformLayout();
        this.nodeContextMenu.ResumeLayout(false);
        this.ResumeLayout(false);
    }

    #endregion
}
