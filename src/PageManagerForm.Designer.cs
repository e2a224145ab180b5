partial class PageManagerForm {
    private System.ComponentModel.IContainer components;

    private System.Windows.Forms.Panel panel1;

    private System.Windows.Forms.Panel panelWrapLeft;

    private System.Windows.Forms.Label labelDataFilePath;

    private System.Windows.Forms.Panel panelWrapLeftSep;

    private System.Windows.Forms.Panel panelWrapRight;

    private System.Windows.Forms.Panel panelExportWrap;

    private System.Windows.Forms.Label labelExportTo;

    private System.Windows.Forms.Panel panelWrapLeftSep1;

    private System.Windows.Forms.ToolStrip toolStrip1;

    private System.Windows.Forms.ToolStripButton 添加子项ToolStripButton;

    private System.Windows.Forms.ToolStripButton 删除ToolStripButton;

    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;

    private System.Windows.Forms.ToolStripButton 打开ToolStripButton;

    private System.Windows.Forms.ToolStrip toolStrip2;

    private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;

    private System.Windows.Forms.ToolStripButton 创建目录ToolStripButton;

    private System.Windows.Forms.ToolStripButton 保存ToolStripButton;

    private System.Windows.Forms.ToolStripButton 从目录导入ToolStripButton;

    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;

    private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;

    private System.Windows.Forms.Panel panel8;

    private System.Windows.Forms.Panel panel6;

    private DirectoryTreeView 数据导出项TreeView;

    private DragDropTreeView 数据节点TreeView;

    private System.Windows.Forms.Panel panel3;

    private System.Windows.Forms.Label labelTree;

    private System.Windows.Forms.TextBox 标题TextBox;

    private System.Windows.Forms.ContextMenuStrip contextMenuStripForTreeView;

    private System.Windows.Forms.ToolStripMenuItem 打开ToolStripMenuItem;

    private System.Windows.Forms.ToolStripMenuItem 保存ToolStripMenuItem;

    private System.Windows.Forms.ToolStripMenuItem 从目录导入ToolStripMenuItem;

    private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;

    private System.Windows.Forms.ToolStripMenuItem 添加子级ToolStripMenuItem;

    private System.Windows.Forms.ToolStripMenuItem 删除ToolStripMenuItem;

    private System.Windows.Forms.ContextMenuStrip contextMenuStripForRightControl;

    private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;

    private System.Windows.Forms.ToolStripButton 刷新ToolStripButton;

    private System.Windows.Forms.ToolStripMenuItem 创建目录ToolStripMenuItem;

    private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;

    private System.Windows.Forms.ToolStripMenuItem 刷新ToolStripMenuItem;

    private System.Windows.Forms.ImageList imageListForTreeView;

    private System.Windows.Forms.ToolStripButton 清空ToolStripButton;

    private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;

    private System.Windows.Forms.ToolStripMenuItem 清空ToolStripMenuItem;

    private System.Windows.Forms.ToolStripButton 打开文件夹ToolStripButton;

    private System.Windows.Forms.ToolStripMenuItem 打开文件夹ToolStripMenuItem;

    private SectionHeader panel10;

    private SectionHeader panel5;

    private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;

    private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;

    private System.Windows.Forms.Panel panelTreeWrap;

    private ThinSplitter pnlSep;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
        // Only the designer container is released here; toolstrip images, the tree views and the
        // panels are disposed as child controls by the base Form.
        if (disposing && (components != null)) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageManagerForm));
        panel1 = new System.Windows.Forms.Panel();
        panelWrapLeft = new System.Windows.Forms.Panel();
        数据节点TreeView = new DragDropTreeView();
        panel3 = new System.Windows.Forms.Panel();
        labelTree = new System.Windows.Forms.Label();
        标题TextBox = new System.Windows.Forms.TextBox();
        panel8 = new System.Windows.Forms.Panel();
        labelDataFilePath = new System.Windows.Forms.Label();
        toolStrip1 = new System.Windows.Forms.ToolStrip();
        toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        添加子项ToolStripButton = new System.Windows.Forms.ToolStripButton();
        删除ToolStripButton = new System.Windows.Forms.ToolStripButton();
        toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        清空ToolStripButton = new System.Windows.Forms.ToolStripButton();
        toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
        保存ToolStripButton = new System.Windows.Forms.ToolStripButton();
        打开ToolStripButton = new System.Windows.Forms.ToolStripButton();
        toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
        从目录导入ToolStripButton = new System.Windows.Forms.ToolStripButton();
        panelWrapLeftSep = new System.Windows.Forms.Panel();
        panel10 = new SectionHeader();
        panelWrapRight = new System.Windows.Forms.Panel();
        panelExportWrap = new System.Windows.Forms.Panel();
        数据导出项TreeView = new DirectoryTreeView();
        panel6 = new System.Windows.Forms.Panel();
        labelExportTo = new System.Windows.Forms.Label();
        toolStrip2 = new System.Windows.Forms.ToolStrip();
        toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
        创建目录ToolStripButton = new System.Windows.Forms.ToolStripButton();
        toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
        刷新ToolStripButton = new System.Windows.Forms.ToolStripButton();
        打开文件夹ToolStripButton = new System.Windows.Forms.ToolStripButton();
        panelWrapLeftSep1 = new System.Windows.Forms.Panel();
        panel5 = new SectionHeader();
        contextMenuStripForTreeView = new System.Windows.Forms.ContextMenuStrip(components);
        添加子级ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        删除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
        清空ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
        保存ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        打开ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
        从目录导入ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        contextMenuStripForRightControl = new System.Windows.Forms.ContextMenuStrip(components);
        创建目录ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
        刷新ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        打开文件夹ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        imageListForTreeView = new System.Windows.Forms.ImageList(components);
        panelTreeWrap = new System.Windows.Forms.Panel();
        pnlSep = new ThinSplitter();
        panel1.SuspendLayout();
        panelWrapLeft.SuspendLayout();
        panel3.SuspendLayout();
        panel8.SuspendLayout();
        toolStrip1.SuspendLayout();
        panelWrapRight.SuspendLayout();
        panelExportWrap.SuspendLayout();
        panel6.SuspendLayout();
        toolStrip2.SuspendLayout();
        contextMenuStripForTreeView.SuspendLayout();
        contextMenuStripForRightControl.SuspendLayout();
        panelTreeWrap.SuspendLayout();
        SuspendLayout();
        //
        // panel1
        //
        panel1.BackColor = System.Drawing.SystemColors.Control;
        panel1.Controls.Add(panelWrapLeft);
        panel1.Controls.Add(toolStrip1);
        panel1.Controls.Add(panelWrapLeftSep);
        panel1.Controls.Add(panel10);
        panel1.Dock = System.Windows.Forms.DockStyle.Left;
        panel1.Location = new System.Drawing.Point(0, 0);
        panel1.Name = EmbeddedStrings.LookupString(-896214488);
        panel1.Size = new System.Drawing.Size(212, 440);
        panel1.TabIndex = 0;
        //
        // panelWrapLeft
        //
        panelWrapLeft.Controls.Add(数据节点TreeView);
        panelWrapLeft.Controls.Add(panel3);
        panelWrapLeft.Controls.Add(标题TextBox);
        panelWrapLeft.Controls.Add(panel8);
        panelWrapLeft.Location = new System.Drawing.Point(4, 64);
        panelWrapLeft.Name = EmbeddedStrings.LookupString(-896243462);
        panelWrapLeft.Size = new System.Drawing.Size(196, 364);
        panelWrapLeft.TabIndex = 0;
        //
        // 数据节点TreeView
        //
        数据节点TreeView.AllowDrop = true;
        数据节点TreeView.Location = new System.Drawing.Point(4, 32);
        数据节点TreeView.Name = EmbeddedStrings.LookupString(-896243475);
        数据节点TreeView.Size = new System.Drawing.Size(184, 268);
        数据节点TreeView.TabIndex = 4;
        //
        // panel3
        //
        panel3.BackColor = System.Drawing.Color.Gray;
        panel3.Controls.Add(labelTree);
        panel3.ForeColor = System.Drawing.Color.White;
        panel3.Location = new System.Drawing.Point(8, 308);
        panel3.Name = EmbeddedStrings.LookupString(-896243520);
        panel3.Size = new System.Drawing.Size(180, 24);
        panel3.TabIndex = 5;
        //
        // labelTree
        //
        labelTree.Location = new System.Drawing.Point(4, 4);
        labelTree.Name = EmbeddedStrings.LookupString(-896243523);
        labelTree.Size = new System.Drawing.Size(144, 16);
        labelTree.TabIndex = 0;
        labelTree.Text = EmbeddedStrings.LookupString(-896243561);
        labelTree.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        // 标题TextBox
        //
        标题TextBox.Dock = System.Windows.Forms.DockStyle.Bottom;
        标题TextBox.Location = new System.Drawing.Point(0, 345);
        标题TextBox.Name = EmbeddedStrings.LookupString(-896243344);
        标题TextBox.Size = new System.Drawing.Size(196, 19);
        标题TextBox.TabIndex = 6;
        //
        // panel8
        //
        panel8.BackColor = System.Drawing.Color.Gray;
        panel8.Controls.Add(labelDataFilePath);
        panel8.ForeColor = System.Drawing.Color.White;
        panel8.Location = new System.Drawing.Point(4, 4);
        panel8.Name = EmbeddedStrings.LookupString(-896243350);
        panel8.Size = new System.Drawing.Size(180, 24);
        panel8.TabIndex = 2;
        //
        // labelDataFilePath
        //
        labelDataFilePath.Location = new System.Drawing.Point(4, 4);
        labelDataFilePath.Name = EmbeddedStrings.LookupString(-896243385);
        labelDataFilePath.Size = new System.Drawing.Size(144, 16);
        labelDataFilePath.TabIndex = 0;
        labelDataFilePath.Text = EmbeddedStrings.LookupString(-896233872);
        labelDataFilePath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        // toolStrip1
        //
        toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            toolStripSeparator1,
            添加子项ToolStripButton,
            删除ToolStripButton,
            toolStripSeparator2,
            清空ToolStripButton,
            toolStripSeparator3,
            保存ToolStripButton,
            打开ToolStripButton,
            toolStripSeparator4,
            从目录导入ToolStripButton});
        toolStrip1.Location = new System.Drawing.Point(0, 24);
        toolStrip1.Name = EmbeddedStrings.LookupString(-896243398);
        toolStrip1.Size = new System.Drawing.Size(204, 25);
        toolStrip1.TabIndex = 3;
        toolStrip1.Text = EmbeddedStrings.LookupString(-896207035);
        //
        // toolStripSeparator1
        //
        toolStripSeparator1.Name = EmbeddedStrings.LookupString(-896207436);
        toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
        //
        // 添加子项ToolStripButton
        //
        添加子项ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        添加子项ToolStripButton.Image = (System.Drawing.Image)(resources.GetObject(EmbeddedStrings.LookupString(-896243409)));
        添加子项ToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        添加子项ToolStripButton.Name = EmbeddedStrings.LookupString(-896243448);
        添加子项ToolStripButton.Size = new System.Drawing.Size(23, 22);
        添加子项ToolStripButton.Text = EmbeddedStrings.LookupString(-896243225);
        //
        // 删除ToolStripButton
        //
        删除ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        删除ToolStripButton.Image = (System.Drawing.Image)(resources.GetObject(EmbeddedStrings.LookupString(-896243240)));
        删除ToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        删除ToolStripButton.Name = EmbeddedStrings.LookupString(-896243266);
        删除ToolStripButton.Size = new System.Drawing.Size(23, 22);
        删除ToolStripButton.Text = EmbeddedStrings.LookupString(-896243302);
        //
        // toolStripSeparator2
        //
        toolStripSeparator2.Name = EmbeddedStrings.LookupString(-896207068);
        toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
        //
        // 清空ToolStripButton
        //
        清空ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        清空ToolStripButton.Image = (System.Drawing.Image)(resources.GetObject(EmbeddedStrings.LookupString(-896244109)));
        清空ToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        清空ToolStripButton.Name = EmbeddedStrings.LookupString(-896244142);
        清空ToolStripButton.Size = new System.Drawing.Size(23, 22);
        清空ToolStripButton.Text = EmbeddedStrings.LookupString(-896244145);
        //
        // toolStripSeparator3
        //
        toolStripSeparator3.Name = EmbeddedStrings.LookupString(-896208312);
        toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
        //
        // 保存ToolStripButton
        //
        保存ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        保存ToolStripButton.Image = (System.Drawing.Image)(resources.GetObject(EmbeddedStrings.LookupString(-896244206)));
        保存ToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        保存ToolStripButton.Name = EmbeddedStrings.LookupString(-896244211);
        保存ToolStripButton.Size = new System.Drawing.Size(23, 22);
        保存ToolStripButton.Text = EmbeddedStrings.LookupString(-896243994);
        //
        // 打开ToolStripButton
        //
        打开ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        打开ToolStripButton.Image = (System.Drawing.Image)(resources.GetObject(EmbeddedStrings.LookupString(-896244003)));
        打开ToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        打开ToolStripButton.Name = EmbeddedStrings.LookupString(-896244040);
        打开ToolStripButton.Size = new System.Drawing.Size(23, 22);
        打开ToolStripButton.Text = EmbeddedStrings.LookupString(-896244079);
        //
        // toolStripSeparator4
        //
        toolStripSeparator4.Name = EmbeddedStrings.LookupString(-896244088);
        toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
        //
        // 从目录导入ToolStripButton
        //
        从目录导入ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        从目录导入ToolStripButton.Image = (System.Drawing.Image)(resources.GetObject(EmbeddedStrings.LookupString(-896243867)));
        从目录导入ToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        从目录导入ToolStripButton.Name = EmbeddedStrings.LookupString(-896243899);
        从目录导入ToolStripButton.Size = new System.Drawing.Size(23, 22);
        从目录导入ToolStripButton.Text = EmbeddedStrings.LookupString(-896243933);
        //
        // panelWrapLeftSep
        //
        panelWrapLeftSep.BackColor = System.Drawing.Color.Silver;
        panelWrapLeftSep.Dock = System.Windows.Forms.DockStyle.Right;
        panelWrapLeftSep.Location = new System.Drawing.Point(204, 24);
        panelWrapLeftSep.Name = EmbeddedStrings.LookupString(-896243948);
        panelWrapLeftSep.Size = new System.Drawing.Size(8, 416);
        panelWrapLeftSep.TabIndex = 2;
        //
        // panel10
        //
        panel10.BackColor = System.Drawing.Color.SlateGray;
        panel10.Dock = System.Windows.Forms.DockStyle.Top;
        panel10.ForeColor = System.Drawing.Color.White;
        panel10.BackgroundImage((System.Drawing.Image)(resources.GetObject(EmbeddedStrings.LookupString(-896243959))));
        panel10.Location = new System.Drawing.Point(0, 0);
        panel10.Name = EmbeddedStrings.LookupString(-896243736);
        panel10.BottomLineVisible(true);
        panel10.LeftBorderVisible(true);
        panel10.RightBorderVisible(true);
        panel10.Size = new System.Drawing.Size(212, 24);
        panel10.TabIndex = 0;
        panel10.TabStop = false;
        panel10.Caption(EmbeddedStrings.LookupString(-896243773));
        //
        // panelWrapRight
        //
        panelWrapRight.Controls.Add(panelExportWrap);
        panelWrapRight.Controls.Add(toolStrip2);
        panelWrapRight.Controls.Add(panelWrapLeftSep1);
        panelWrapRight.Controls.Add(panel5);
        panelWrapRight.Location = new System.Drawing.Point(220, 4);
        panelWrapRight.Name = EmbeddedStrings.LookupString(-896243784);
        panelWrapRight.Size = new System.Drawing.Size(348, 432);
        panelWrapRight.TabIndex = 1;
        //
        // panelExportWrap
        //
        panelExportWrap.Controls.Add(数据导出项TreeView);
        panelExportWrap.Controls.Add(panel6);
        panelExportWrap.Location = new System.Drawing.Point(12, 52);
        panelExportWrap.Name = EmbeddedStrings.LookupString(-896243800);
        panelExportWrap.Size = new System.Drawing.Size(332, 376);
        panelExportWrap.TabIndex = 1;
        //
        // 数据导出项TreeView
        //
        数据导出项TreeView.BackColor = System.Drawing.SystemColors.Window;
        数据导出项TreeView.Cursor = System.Windows.Forms.Cursors.Default;
        数据导出项TreeView.ForeColor = System.Drawing.SystemColors.WindowText;
        数据导出项TreeView.SetShowFiles(true);
        数据导出项TreeView.Location = new System.Drawing.Point(4, 32);
        数据导出项TreeView.Name = EmbeddedStrings.LookupString(-896243838);
        数据导出项TreeView.SetRootPath(string.Empty);
        数据导出项TreeView.Size = new System.Drawing.Size(324, 340);
        数据导出项TreeView.TabIndex = 4;
        //
        // panel6
        //
        panel6.BackColor = System.Drawing.Color.Gray;
        panel6.Controls.Add(labelExportTo);
        panel6.ForeColor = System.Drawing.Color.White;
        panel6.Location = new System.Drawing.Point(4, 4);
        panel6.Name = EmbeddedStrings.LookupString(-896244620);
        panel6.Size = new System.Drawing.Size(316, 24);
        panel6.TabIndex = 3;
        //
        // labelExportTo
        //
        labelExportTo.Location = new System.Drawing.Point(4, 4);
        labelExportTo.Name = EmbeddedStrings.LookupString(-896244656);
        labelExportTo.Size = new System.Drawing.Size(196, 16);
        labelExportTo.TabIndex = 0;
        labelExportTo.Text = EmbeddedStrings.LookupString(-896244662);
        labelExportTo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        // toolStrip2
        //
        toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            toolStripSeparator5,
            创建目录ToolStripButton,
            toolStripSeparator6,
            刷新ToolStripButton,
            打开文件夹ToolStripButton});
        toolStrip2.Location = new System.Drawing.Point(8, 24);
        toolStrip2.Name = EmbeddedStrings.LookupString(-896244697);
        toolStrip2.Size = new System.Drawing.Size(340, 25);
        toolStrip2.TabIndex = 5;
        toolStrip2.Text = EmbeddedStrings.LookupString(-896207051);
        //
        // toolStripSeparator5
        //
        toolStripSeparator5.Name = EmbeddedStrings.LookupString(-896207749);
        toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
        //
        // 创建目录ToolStripButton
        //
        创建目录ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        创建目录ToolStripButton.Image = (System.Drawing.Image)(resources.GetObject(EmbeddedStrings.LookupString(-896244711)));
        创建目录ToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        创建目录ToolStripButton.Name = EmbeddedStrings.LookupString(-896244492);
        创建目录ToolStripButton.Size = new System.Drawing.Size(23, 22);
        创建目录ToolStripButton.Text = EmbeddedStrings.LookupString(-896244499);
        //
        // toolStripSeparator6
        //
        toolStripSeparator6.Name = EmbeddedStrings.LookupString(-896225867);
        toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
        //
        // 刷新ToolStripButton
        //
        刷新ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        刷新ToolStripButton.Image = (System.Drawing.Image)(resources.GetObject(EmbeddedStrings.LookupString(-896244532)));
        刷新ToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        刷新ToolStripButton.Name = EmbeddedStrings.LookupString(-896244561);
        刷新ToolStripButton.Size = new System.Drawing.Size(23, 22);
        刷新ToolStripButton.Text = EmbeddedStrings.LookupString(-896244608);
        //
        // 打开文件夹ToolStripButton
        //
        打开文件夹ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        打开文件夹ToolStripButton.Image = (System.Drawing.Image)(resources.GetObject(EmbeddedStrings.LookupString(-896244359)));
        打开文件夹ToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        打开文件夹ToolStripButton.Name = EmbeddedStrings.LookupString(-896244394);
        打开文件夹ToolStripButton.Size = new System.Drawing.Size(23, 22);
        打开文件夹ToolStripButton.Text = EmbeddedStrings.LookupString(-896244407);
        //
        // panelWrapLeftSep1
        //
        panelWrapLeftSep1.BackColor = System.Drawing.Color.Silver;
        panelWrapLeftSep1.Dock = System.Windows.Forms.DockStyle.Left;
        panelWrapLeftSep1.Location = new System.Drawing.Point(0, 24);
        panelWrapLeftSep1.Name = EmbeddedStrings.LookupString(-896244446);
        panelWrapLeftSep1.Size = new System.Drawing.Size(8, 408);
        panelWrapLeftSep1.TabIndex = 0;
        //
        // panel5
        //
        panel5.BackColor = System.Drawing.Color.SlateGray;
        panel5.Dock = System.Windows.Forms.DockStyle.Top;
        panel5.ForeColor = System.Drawing.Color.White;
        panel5.BackgroundImage((System.Drawing.Image)(resources.GetObject(EmbeddedStrings.LookupString(-896244458))));
        panel5.Location = new System.Drawing.Point(0, 0);
        panel5.Name = EmbeddedStrings.LookupString(-896244233);
        panel5.BottomLineVisible(true);
        panel5.LeftBorderVisible(true);
        panel5.RightBorderVisible(true);
        panel5.Size = new System.Drawing.Size(348, 24);
        panel5.TabIndex = 0;
        panel5.TabStop = false;
        panel5.Caption(EmbeddedStrings.LookupString(-896244252));
        //
        // contextMenuStripForTreeView
        //
        contextMenuStripForTreeView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            添加子级ToolStripMenuItem,
            删除ToolStripMenuItem,
            toolStripSeparator7,
            清空ToolStripMenuItem,
            toolStripSeparator8,
            保存ToolStripMenuItem,
            打开ToolStripMenuItem,
            toolStripSeparator9,
            从目录导入ToolStripMenuItem});
        contextMenuStripForTreeView.Name = EmbeddedStrings.LookupString(-896244271);
        contextMenuStripForTreeView.Size = new System.Drawing.Size(312, 154);
        //
        // 添加子级ToolStripMenuItem
        //
        添加子级ToolStripMenuItem.Name = EmbeddedStrings.LookupString(-896244275);
        添加子级ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N;
        添加子级ToolStripMenuItem.Size = new System.Drawing.Size(311, 22);
        添加子级ToolStripMenuItem.Text = EmbeddedStrings.LookupString(-896244316);
        //
        // 删除ToolStripMenuItem
        //
        删除ToolStripMenuItem.Name = EmbeddedStrings.LookupString(-896244337);
        删除ToolStripMenuItem.ShortcutKeyDisplayString = EmbeddedStrings.LookupString(-896207399);
        删除ToolStripMenuItem.Size = new System.Drawing.Size(311, 22);
        删除ToolStripMenuItem.Text = EmbeddedStrings.LookupString(-896245141);
        //
        // toolStripSeparator7
        //
        toolStripSeparator7.Name = EmbeddedStrings.LookupString(-896225947);
        toolStripSeparator7.Size = new System.Drawing.Size(308, 6);
        //
        // 清空ToolStripMenuItem
        //
        清空ToolStripMenuItem.Name = EmbeddedStrings.LookupString(-896245180);
        清空ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E;
        清空ToolStripMenuItem.Size = new System.Drawing.Size(311, 22);
        清空ToolStripMenuItem.Text = EmbeddedStrings.LookupString(-896245215);
        //
        // toolStripSeparator8
        //
        toolStripSeparator8.Name = EmbeddedStrings.LookupString(-896226651);
        toolStripSeparator8.Size = new System.Drawing.Size(308, 6);
        //
        // 保存ToolStripMenuItem
        //
        保存ToolStripMenuItem.Name = EmbeddedStrings.LookupString(-896245236);
        保存ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R;
        保存ToolStripMenuItem.Size = new System.Drawing.Size(311, 22);
        保存ToolStripMenuItem.Text = EmbeddedStrings.LookupString(-896245019);
        //
        // 打开ToolStripMenuItem
        //
        打开ToolStripMenuItem.Name = EmbeddedStrings.LookupString(-896245042);
        打开ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T;
        打开ToolStripMenuItem.Size = new System.Drawing.Size(311, 22);
        打开ToolStripMenuItem.Text = EmbeddedStrings.LookupString(-896245081);
        //
        // toolStripSeparator9
        //
        toolStripSeparator9.Name = EmbeddedStrings.LookupString(-896227311);
        toolStripSeparator9.Size = new System.Drawing.Size(308, 6);
        //
        // 从目录导入ToolStripMenuItem
        //
        从目录导入ToolStripMenuItem.Name = EmbeddedStrings.LookupString(-896245112);
        从目录导入ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F;
        从目录导入ToolStripMenuItem.Size = new System.Drawing.Size(311, 22);
        从目录导入ToolStripMenuItem.Text = EmbeddedStrings.LookupString(-896244890);
        //
        // contextMenuStripForRightControl
        //
        contextMenuStripForRightControl.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            创建目录ToolStripMenuItem,
            toolStripSeparator10,
            刷新ToolStripMenuItem,
            打开文件夹ToolStripMenuItem});
        contextMenuStripForRightControl.Name = EmbeddedStrings.LookupString(-896244919);
        contextMenuStripForRightControl.Size = new System.Drawing.Size(325, 76);
        //
        // 创建目录ToolStripMenuItem
        //
        创建目录ToolStripMenuItem.Name = EmbeddedStrings.LookupString(-896244956);
        创建目录ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E;
        创建目录ToolStripMenuItem.Size = new System.Drawing.Size(324, 22);
        创建目录ToolStripMenuItem.Text = EmbeddedStrings.LookupString(-896244963);
        //
        // toolStripSeparator10
        //
        toolStripSeparator10.Name = EmbeddedStrings.LookupString(-896225825);
        toolStripSeparator10.Size = new System.Drawing.Size(321, 6);
        //
        // 刷新ToolStripMenuItem
        //
        刷新ToolStripMenuItem.Name = EmbeddedStrings.LookupString(-896244754);
        刷新ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
        刷新ToolStripMenuItem.Size = new System.Drawing.Size(324, 22);
        刷新ToolStripMenuItem.Text = EmbeddedStrings.LookupString(-896205170);
        //
        // 打开文件夹ToolStripMenuItem
        //
        打开文件夹ToolStripMenuItem.Name = EmbeddedStrings.LookupString(-896241256);
        打开文件夹ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O;
        打开文件夹ToolStripMenuItem.Size = new System.Drawing.Size(324, 22);
        打开文件夹ToolStripMenuItem.Text = EmbeddedStrings.LookupString(-896244793);
        //
        // imageListForTreeView
        //
        imageListForTreeView.ImageStream = (System.Windows.Forms.ImageListStreamer)(resources.GetObject(EmbeddedStrings.LookupString(-896206164)));
        imageListForTreeView.TransparentColor = System.Drawing.Color.Transparent;
        imageListForTreeView.Images.SetKeyName(0, EmbeddedStrings.LookupString(-896244832));
        imageListForTreeView.Images.SetKeyName(1, EmbeddedStrings.LookupString(-896244843));
        imageListForTreeView.Images.SetKeyName(2, EmbeddedStrings.LookupString(-896244854));
        imageListForTreeView.Images.SetKeyName(3, EmbeddedStrings.LookupString(-896245636));
        imageListForTreeView.Images.SetKeyName(4, EmbeddedStrings.LookupString(-896245652));
        imageListForTreeView.Images.SetKeyName(5, EmbeddedStrings.LookupString(-896245695));
        imageListForTreeView.Images.SetKeyName(6, EmbeddedStrings.LookupString(-896245705));
        imageListForTreeView.Images.SetKeyName(7, EmbeddedStrings.LookupString(-896245714));
        imageListForTreeView.Images.SetKeyName(8, EmbeddedStrings.LookupString(-896217757));
        imageListForTreeView.Images.SetKeyName(9, EmbeddedStrings.LookupString(-896245755));
        imageListForTreeView.Images.SetKeyName(10, EmbeddedStrings.LookupString(-896245516));
        imageListForTreeView.Images.SetKeyName(11, EmbeddedStrings.LookupString(-896245546));
        //
        // panelTreeWrap
        //
        panelTreeWrap.Controls.Add(panelWrapRight);
        panelTreeWrap.Controls.Add(pnlSep);
        panelTreeWrap.Controls.Add(panel1);
        panelTreeWrap.Location = new System.Drawing.Point(0, 0);
        panelTreeWrap.Name = EmbeddedStrings.LookupString(-896245581);
        panelTreeWrap.Size = new System.Drawing.Size(576, 440);
        panelTreeWrap.TabIndex = 0;
        //
        // pnlSep
        //
        pnlSep.Location = new System.Drawing.Point(212, 0);
        pnlSep.Name = EmbeddedStrings.LookupString(-896209663);
        pnlSep.Size = new System.Drawing.Size(4, 440);
        pnlSep.TabIndex = 4;
        pnlSep.TabStop = false;
        //
        // PageManagerForm
        //
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(592, 466);
        Controls.Add(panelTreeWrap);
        Icon = (System.Drawing.Icon)(resources.GetObject(EmbeddedStrings.LookupString(-896214967)));
        Name = EmbeddedStrings.LookupString(-896232198);
        Text = EmbeddedStrings.LookupString(-896232198);
        Controls.SetChildIndex(panelTreeWrap, 0);
        panel1.ResumeLayout(false);
        panel1.PerformLayout();
        panelWrapLeft.ResumeLayout(false);
        panelWrapLeft.PerformLayout();
        panel3.ResumeLayout(false);
        panel8.ResumeLayout(false);
        toolStrip1.ResumeLayout(false);
        toolStrip1.PerformLayout();
        panelWrapRight.ResumeLayout(false);
        panelWrapRight.PerformLayout();
        panelExportWrap.ResumeLayout(false);
        panel6.ResumeLayout(false);
        toolStrip2.ResumeLayout(false);
        toolStrip2.PerformLayout();
        contextMenuStripForTreeView.ResumeLayout(false);
        contextMenuStripForRightControl.ResumeLayout(false);
        panelTreeWrap.ResumeLayout(false);
        ResumeLayout(false);
        PerformLayout();

    }

    #endregion
}
