using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

partial class EditorControl
{
    protected override void Dispose(bool disposing)
    {
        if (disposing && (null != components))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources
            = new System.ComponentModel.ComponentResourceManager(typeof(EditorControl));
        this.leftBorderPanel = new System.Windows.Forms.Panel();
        this.topBorderPanel = new System.Windows.Forms.Panel();
        this.rightBorderPanel = new System.Windows.Forms.Panel();
        this.bottomBorderPanel = new System.Windows.Forms.Panel();
        this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.editMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
        this.editMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
        this.editSeparator = new System.Windows.Forms.ToolStripSeparator();
        this.editMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
        this.copyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.editMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
        this.selectAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.viewSeparator = new System.Windows.Forms.ToolStripSeparator();
        this.formatMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.formatMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
        this.formatMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
        this.formatMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
        this.formatMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
        this.charsetMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.charsetMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
        this.charsetMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
        this.charsetMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
        this.charsetMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
        this.charsetMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
        this.charsetMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
        this.charsetMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
        this.charsetMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
        this.charsetMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
        this.charsetMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
        this.eolMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.eolMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
        this.eolMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
        this.eolMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
        this.languageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.searchSeparator = new System.Windows.Forms.ToolStripSeparator();
        this.searchMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.searchMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
        this.searchMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
        this.searchItemSeparator = new System.Windows.Forms.ToolStripSeparator();
        this.searchMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
        this.printSeparator = new System.Windows.Forms.ToolStripSeparator();
        this.printMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.saveAsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.imageList = new System.Windows.Forms.ImageList(this.components);
        this.textBox = new UndoTextBox2();
        this.contextMenu.SuspendLayout();
        this.SuspendLayout();
        // 
        // leftBorderPanel
        // 
        this.leftBorderPanel.Location = new System.Drawing.Point(3, 43);
        this.leftBorderPanel.Name = "leftBorderPanel";
        this.leftBorderPanel.Size = new System.Drawing.Size(9, 63);
        this.leftBorderPanel.TabIndex = 8;
        // 
        // topBorderPanel
        // 
        this.topBorderPanel.Location = new System.Drawing.Point(32, 3);
        this.topBorderPanel.Name = "topBorderPanel";
        this.topBorderPanel.Size = new System.Drawing.Size(84, 12);
        this.topBorderPanel.TabIndex = 7;
        // 
        // rightBorderPanel
        // 
        this.rightBorderPanel.Location = new System.Drawing.Point(139, 68);
        this.rightBorderPanel.Name = "rightBorderPanel";
        this.rightBorderPanel.Size = new System.Drawing.Size(9, 63);
        this.rightBorderPanel.TabIndex = 6;
        // 
        // bottomBorderPanel
        // 
        this.bottomBorderPanel.Location = new System.Drawing.Point(19, 135);
        this.bottomBorderPanel.Name = "bottomBorderPanel";
        this.bottomBorderPanel.Size = new System.Drawing.Size(84, 12);
        this.bottomBorderPanel.TabIndex = 5;
        // 
        // contextMenu
        // 
        this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.editMenuItem1,
        this.editMenuItem2,
        this.editSeparator,
        this.editMenuItem3,
        this.copyMenuItem,
        this.editMenuItem4,
        this.selectAllMenuItem,
        this.viewSeparator,
        this.formatMenuItem,
        this.charsetMenuItem,
        this.eolMenuItem,
        this.languageMenuItem,
        this.searchSeparator,
        this.searchMenuItem,
        this.printSeparator,
        this.printMenuItem,
        this.saveAsMenuItem});
        this.contextMenu.Name = "contextMenu";
        this.contextMenu.Size = new System.Drawing.Size(197, 336);
        // 
        // editMenuItem1
        // 
        this.editMenuItem1.Name = "editMenuItem1";
        this.editMenuItem1.ShortcutKeyDisplayString = "Ctrl+Ins";
        this.editMenuItem1.Size = new System.Drawing.Size(196, 22);
        this.editMenuItem1.Text = "C&opy";
        // 
        // editMenuItem2
        // 
        this.editMenuItem2.Name = "editMenuItem2";
        this.editMenuItem2.ShortcutKeyDisplayString = "Ctrl+A";
        this.editMenuItem2.Size = new System.Drawing.Size(196, 22);
        this.editMenuItem2.Text = "Select &All";
        // 
        // editSeparator
        // 
        this.editSeparator.Name = "editSeparator";
        this.editSeparator.Size = new System.Drawing.Size(193, 6);
        // 
        // editMenuItem3
        // 
        this.editMenuItem3.Name = "editMenuItem3";
        this.editMenuItem3.ShortcutKeyDisplayString = "⇑↓";
        this.editMenuItem3.Size = new System.Drawing.Size(196, 22);
        this.editMenuItem3.Text = "&Go to line...";
        // 
        // copyMenuItem
        // 
        this.copyMenuItem.Name = "copyMenuItem";
        this.copyMenuItem.ShortcutKeyDisplayString = "Alt+↵";
        this.copyMenuItem.Size = new System.Drawing.Size(196, 22);
        this.copyMenuItem.Text = "&Properties";
        // 
        // editMenuItem4
        // 
        this.editMenuItem4.Name = "editMenuItem4";
        this.editMenuItem4.ShortcutKeyDisplayString = "Ctrl+F";
        this.editMenuItem4.Size = new System.Drawing.Size(196, 22);
        this.editMenuItem4.Text = "Word &wrap";
        // 
        // selectAllMenuItem
        // 
        this.selectAllMenuItem.Name = "selectAllMenuItem";
        this.selectAllMenuItem.ShortcutKeyDisplayString = "Ctrl+E";
        this.selectAllMenuItem.Size = new System.Drawing.Size(196, 22);
        this.selectAllMenuItem.Text = "&Large ruler";
        // 
        // viewSeparator
        // 
        this.viewSeparator.Name = "viewSeparator";
        this.viewSeparator.Size = new System.Drawing.Size(193, 6);
        // 
        // formatMenuItem
        // 
        this.formatMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.formatMenuItem1,
        this.formatMenuItem2,
        this.formatMenuItem3,
        this.formatMenuItem4});
        this.formatMenuItem.Name = "formatMenuItem";
        this.formatMenuItem.Size = new System.Drawing.Size(196, 22);
        this.formatMenuItem.Text = "Si&ze";
        // 
        // formatMenuItem1
        // 
        this.formatMenuItem1.Name = "formatMenuItem1";
        this.formatMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.B)));
        this.formatMenuItem1.Size = new System.Drawing.Size(158, 22);
        this.formatMenuItem1.Text = "8&px Arial";
        // 
        // formatMenuItem2
        // 
        this.formatMenuItem2.Name = "formatMenuItem2";
        this.formatMenuItem2.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.I)));
        this.formatMenuItem2.Size = new System.Drawing.Size(158, 22);
        this.formatMenuItem2.Text = "10&px Arial";
        // 
        // formatMenuItem3
        // 
        this.formatMenuItem3.Name = "formatMenuItem3";
        this.formatMenuItem3.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.U)));
        this.formatMenuItem3.Size = new System.Drawing.Size(158, 22);
        this.formatMenuItem3.Text = "12&px Arial";
        // 
        // formatMenuItem4
        // 
        this.formatMenuItem4.Name = "formatMenuItem4";
        this.formatMenuItem4.Size = new System.Drawing.Size(158, 22);
        this.formatMenuItem4.Text = "16px &Arial";
        // 
        // charsetMenuItem
        // 
        this.charsetMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.charsetMenuItem1,
        this.charsetMenuItem2,
        this.charsetMenuItem3,
        this.charsetMenuItem4,
        this.charsetMenuItem5,
        this.charsetMenuItem6,
        this.charsetMenuItem7,
        this.charsetMenuItem8,
        this.charsetMenuItem9,
        this.charsetMenuItem10});
        this.charsetMenuItem.Name = "charsetMenuItem";
        this.charsetMenuItem.Size = new System.Drawing.Size(196, 22);
        this.charsetMenuItem.Text = "&Charset";
        // 
        // charsetMenuItem1
        // 
        this.charsetMenuItem1.Name = "charsetMenuItem1";
        this.charsetMenuItem1.Size = new System.Drawing.Size(122, 22);
        this.charsetMenuItem1.Text = "ASCII";
        // 
        // charsetMenuItem2
        // 
        this.charsetMenuItem2.Name = "charsetMenuItem2";
        this.charsetMenuItem2.Size = new System.Drawing.Size(122, 22);
        this.charsetMenuItem2.Text = "CP437";
        // 
        // charsetMenuItem3
        // 
        this.charsetMenuItem3.Name = "charsetMenuItem3";
        this.charsetMenuItem3.Size = new System.Drawing.Size(122, 22);
        this.charsetMenuItem3.Text = "CP850";
        // 
        // charsetMenuItem4
        // 
        this.charsetMenuItem4.Name = "charsetMenuItem4";
        this.charsetMenuItem4.Size = new System.Drawing.Size(122, 22);
        this.charsetMenuItem4.Text = "CP858";
        // 
        // charsetMenuItem5
        // 
        this.charsetMenuItem5.Name = "charsetMenuItem5";
        this.charsetMenuItem5.Size = new System.Drawing.Size(122, 22);
        this.charsetMenuItem5.Text = "EBCDIC";
        // 
        // charsetMenuItem6
        // 
        this.charsetMenuItem6.Name = "charsetMenuItem6";
        this.charsetMenuItem6.Size = new System.Drawing.Size(122, 22);
        this.charsetMenuItem6.Text = "ISO-8859-1";
        // 
        // charsetMenuItem7
        // 
        this.charsetMenuItem7.Name = "charsetMenuItem7";
        this.charsetMenuItem7.Size = new System.Drawing.Size(122, 22);
        this.charsetMenuItem7.Text = "ISO-8859-15";
        // 
        // charsetMenuItem8
        // 
        this.charsetMenuItem8.Name = "charsetMenuItem8";
        this.charsetMenuItem8.Size = new System.Drawing.Size(122, 22);
        this.charsetMenuItem8.Text = "UTF-8";
        // 
        // charsetMenuItem9
        // 
        this.charsetMenuItem9.Name = "charsetMenuItem9";
        this.charsetMenuItem9.Size = new System.Drawing.Size(122, 22);
        this.charsetMenuItem9.Text = "UTF-32";
        // 
        // charsetMenuItem10
        // 
        this.charsetMenuItem10.Name = "charsetMenuItem10";
        this.charsetMenuItem10.Size = new System.Drawing.Size(122, 22);
        this.charsetMenuItem10.Text = "Default";
        // 
        // eolMenuItem
        // 
        this.eolMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.eolMenuItem1,
        this.eolMenuItem2,
        this.eolMenuItem3});
        this.eolMenuItem.Name = "eolMenuItem";
        this.eolMenuItem.Size = new System.Drawing.Size(196, 22);
        this.eolMenuItem.Text = "&EOL";
        // 
        // eolMenuItem1
        // 
        this.eolMenuItem1.Name = "eolMenuItem1";
        this.eolMenuItem1.Size = new System.Drawing.Size(131, 22);
        this.eolMenuItem1.Text = "LF (Unix)";
        // 
        // eolMenuItem2
        // 
        this.eolMenuItem2.Name = "eolMenuItem2";
        this.eolMenuItem2.Size = new System.Drawing.Size(131, 22);
        this.eolMenuItem2.Text = "CR (Mac)";
        // 
        // eolMenuItem3
        // 
        this.eolMenuItem3.Name = "eolMenuItem3";
        this.eolMenuItem3.Size = new System.Drawing.Size(131, 22);
        this.eolMenuItem3.Text = "CRLF (Win)";
        // 
        // languageMenuItem
        // 
        this.languageMenuItem.Name = "languageMenuItem";
        this.languageMenuItem.Size = new System.Drawing.Size(196, 22);
        this.languageMenuItem.Text = "&Language";
        // 
        // searchSeparator
        // 
        this.searchSeparator.Name = "searchSeparator";
        this.searchSeparator.Size = new System.Drawing.Size(193, 6);
        // 
        // searchMenuItem
        // 
        this.searchMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.searchMenuItem1,
        this.searchMenuItem2,
        this.searchItemSeparator,
        this.searchMenuItem3});
        this.searchMenuItem.Name = "searchMenuItem";
        this.searchMenuItem.Size = new System.Drawing.Size(196, 22);
        this.searchMenuItem.Text = "Se&arch";
        // 
        // searchMenuItem1
        // 
        this.searchMenuItem1.Name = "searchMenuItem1";
        this.searchMenuItem1.Size = new System.Drawing.Size(222, 22);
        this.searchMenuItem1.Text = "Search &Web with Bing";
        // 
        // searchMenuItem2
        // 
        this.searchMenuItem2.Name = "searchMenuItem2";
        this.searchMenuItem2.Size = new System.Drawing.Size(222, 22);
        this.searchMenuItem2.Text = "Search &2ch with Google";
        // 
        // searchItemSeparator
        // 
        this.searchItemSeparator.Name = "searchItemSeparator";
        this.searchItemSeparator.Size = new System.Drawing.Size(219, 6);
        // 
        // searchMenuItem3
        // 
        this.searchMenuItem3.Name = "searchMenuItem3";
        this.searchMenuItem3.Size = new System.Drawing.Size(222, 22);
        this.searchMenuItem3.Text = "Look up &English dictionary";
        // 
        // printSeparator
        // 
        this.printSeparator.Name = "printSeparator";
        this.printSeparator.Size = new System.Drawing.Size(193, 6);
        // 
        // printMenuItem
        // 
        this.printMenuItem.Name = "printMenuItem";
        this.printMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
        this.printMenuItem.Size = new System.Drawing.Size(196, 22);
        this.printMenuItem.Text = "P&roperties";
        // 
        // saveAsMenuItem
        // 
        this.saveAsMenuItem.Name = "saveAsMenuItem";
        this.saveAsMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
        this.saveAsMenuItem.Size = new System.Drawing.Size(196, 22);
        this.saveAsMenuItem.Text = "&Save as";
        // 
        // imageList
        // 
        this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("fae.ImageStream")));
        this.imageList.TransparentColor = System.Drawing.Color.Transparent;
        this.imageList.Images.SetKeyName(0, "001_011.png");
        this.imageList.Images.SetKeyName(1, "001_028.png");
        this.imageList.Images.SetKeyName(2, "001_007.png");
        this.imageList.Images.SetKeyName(3, "001_010.png");
        this.imageList.Images.SetKeyName(4, "001_009.png");
        this.imageList.Images.SetKeyName(5, "001_015.png");
        this.imageList.Images.SetKeyName(6, "001_004.png");
        this.imageList.Images.SetKeyName(7, "001_022.png");
        this.imageList.Images.SetKeyName(8, "002_201.png");
        this.imageList.Images.SetKeyName(9, "002_159.png");
        this.imageList.Images.SetKeyName(10, "008_015.png");
        this.imageList.Images.SetKeyName(11, "018_131.png");
        this.imageList.Images.SetKeyName(12, "002_031.png");
        this.imageList.Images.SetKeyName(13, "002_022.png");
        this.imageList.Images.SetKeyName(14, "002_010.png");
        this.imageList.Images.SetKeyName(15, "002_083.png");
        this.imageList.Images.SetKeyName(16, "002_082.png");
        this.imageList.Images.SetKeyName(17, "002_076.png");
        this.imageList.Images.SetKeyName(18, "002_145.png");
        this.imageList.Images.SetKeyName(19, "002_077.png");
        this.imageList.Images.SetKeyName(20, "002_100.png");
        this.imageList.Images.SetKeyName(21, "004_064.png");
        this.imageList.Images.SetKeyName(22, "004_022.png");
        this.imageList.Images.SetKeyName(23, "004_050.png");
        this.imageList.Images.SetKeyName(24, "004_004.png");
        this.imageList.Images.SetKeyName(25, "004_024.png");
        this.imageList.Images.SetKeyName(26, "004_050.png");
        this.imageList.Images.SetKeyName(27, "004_010.png");
        this.imageList.Images.SetKeyName(28, "004_011.png");
        this.imageList.Images.SetKeyName(29, "004_048.png");
        this.imageList.Images.SetKeyName(30, "004_056.png");
        this.imageList.Images.SetKeyName(31, "004_057.png");
        this.imageList.Images.SetKeyName(32, "009_030.png");
        this.imageList.Images.SetKeyName(33, "009_028.png");
        this.imageList.Images.SetKeyName(34, "001_005.png");
        // 
        // textBox
        // 
        this.textBox.Location = new System.Drawing.Point(24, 32);
        this.textBox.Name = "textBox";
        this.textBox.Size = new System.Drawing.Size(100, 19);
        this.textBox.TabIndex = 9;
        // 
        // EditorControl
        // 
        this.Controls.Add(this.textBox);
        this.Controls.Add(this.leftBorderPanel);
        this.Controls.Add(this.topBorderPanel);
        this.Controls.Add(this.rightBorderPanel);
        this.Controls.Add(this.bottomBorderPanel);
        this.Name = "EditorControl";
        this.contextMenu.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    private System.ComponentModel.IContainer components;
    private Panel leftBorderPanel;
    private Panel topBorderPanel;
    private Panel rightBorderPanel;
    private Panel bottomBorderPanel;
    private ContextMenuStrip contextMenu;
    private ToolStripMenuItem editMenuItem1;
    private ToolStripMenuItem editMenuItem2;
    private ToolStripSeparator editSeparator;
    private ToolStripMenuItem editMenuItem3;
    private ToolStripMenuItem copyMenuItem;
    private ToolStripMenuItem editMenuItem4;
    private ToolStripMenuItem selectAllMenuItem;
    private ToolStripSeparator viewSeparator;
    private ToolStripMenuItem formatMenuItem;
    private ToolStripMenuItem charsetMenuItem;
    private ToolStripMenuItem eolMenuItem;
    private ToolStripMenuItem eolMenuItem1;
    private ToolStripMenuItem eolMenuItem2;
    private ToolStripMenuItem eolMenuItem3;
    private ToolStripMenuItem languageMenuItem;
    private ToolStripSeparator searchSeparator;
    private ToolStripMenuItem searchMenuItem;
    private ToolStripMenuItem searchMenuItem1;
    private ToolStripMenuItem searchMenuItem2;
    private ToolStripSeparator searchItemSeparator;
    private ToolStripMenuItem searchMenuItem3;
    private ToolStripSeparator printSeparator;
    private ToolStripMenuItem printMenuItem;
    private ImageList imageList;
    private ToolStripMenuItem formatMenuItem1;
    private ToolStripMenuItem formatMenuItem2;
    private ToolStripMenuItem formatMenuItem3;
    private ToolStripMenuItem formatMenuItem4;
    private ToolStripMenuItem charsetMenuItem1;
    private ToolStripMenuItem charsetMenuItem2;
    private ToolStripMenuItem charsetMenuItem3;
    private ToolStripMenuItem charsetMenuItem4;
    private ToolStripMenuItem charsetMenuItem5;
    private ToolStripMenuItem charsetMenuItem6;
    private ToolStripMenuItem charsetMenuItem7;
    private ToolStripMenuItem charsetMenuItem9;
    private ToolStripMenuItem charsetMenuItem8;
    private ToolStripMenuItem charsetMenuItem10;
    private UndoTextBox2 textBox;
    private ToolStripMenuItem saveAsMenuItem;
}
