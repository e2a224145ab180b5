using System;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;

#pragma warning disable 1591

public sealed class RichTextEditor4 : System.Windows.Forms.UserControl
{
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Panel leftBorderPanel;
    private System.Windows.Forms.Panel topBorderPanel;
    private System.Windows.Forms.Panel rightBorderPanel;
    private System.Windows.Forms.Panel bottomBorderPanel;
    private System.Windows.Forms.RichTextBox richTextBox;
    private System.Windows.Forms.RichTextBox workRichTextBox;
    private System.Windows.Forms.ContextMenuStrip contextMenu;
    private System.Windows.Forms.ToolStripMenuItem undoMenuItem;
    private System.Windows.Forms.ToolStripMenuItem redoMenuItem;
    private System.Windows.Forms.ToolStripSeparator editSeparator1;
    private System.Windows.Forms.ToolStripMenuItem cutMenuItem;
    private System.Windows.Forms.ToolStripMenuItem copyMenuItem;
    private System.Windows.Forms.ToolStripMenuItem pasteMenuItem;
    private System.Windows.Forms.ToolStripMenuItem selectAllMenuItem;
    private System.Windows.Forms.ToolStripSeparator editSeparator2;
    private System.Windows.Forms.ToolStripMenuItem fontMenuItem;
    private System.Windows.Forms.ToolStripMenuItem colorMenuItem;
    private System.Windows.Forms.ToolStripMenuItem alignMenuItem;
    private System.Windows.Forms.ToolStripMenuItem alignLeftMenuItem;
    private System.Windows.Forms.ToolStripMenuItem alignCenterMenuItem;
    private System.Windows.Forms.ToolStripMenuItem alignRightMenuItem;
    private System.Windows.Forms.ToolStripMenuItem bulletMenuItem;
    private System.Windows.Forms.ToolStripSeparator bulletSeparator;
    private System.Windows.Forms.ToolStripMenuItem insertDateMenuItem;
    private System.Windows.Forms.ToolStripMenuItem insertDateFirstMenuItem;
    private System.Windows.Forms.ToolStripMenuItem insertDateSecondMenuItem;
    private System.Windows.Forms.ToolStripSeparator insertDateSeparator;
    private System.Windows.Forms.ToolStripMenuItem insertDateCustomMenuItem;
    private System.Windows.Forms.ToolStripSeparator applySeparator;
    private System.Windows.Forms.ToolStripMenuItem applyMenuItem;
    private System.Windows.Forms.ImageList imageList;
    private System.Windows.Forms.ToolStripMenuItem boldMenuItem;
    private System.Windows.Forms.ToolStripMenuItem italicMenuItem;
    private System.Windows.Forms.ToolStripMenuItem underlineMenuItem;
    private System.Windows.Forms.ToolStripMenuItem fontDialogMenuItem;
    private System.Windows.Forms.ToolStripMenuItem redMenuItem;
    private System.Windows.Forms.ToolStripMenuItem orangeMenuItem;
    private System.Windows.Forms.ToolStripMenuItem yellowMenuItem;
    private System.Windows.Forms.ToolStripMenuItem greenMenuItem;
    private System.Windows.Forms.ToolStripMenuItem blueMenuItem;
    private System.Windows.Forms.ToolStripMenuItem purpleMenuItem;
    private System.Windows.Forms.ToolStripMenuItem fuchsiaMenuItem;
    private System.Windows.Forms.ToolStripMenuItem blackMenuItem;
    private System.Windows.Forms.ToolStripMenuItem grayMenuItem;
    private System.Windows.Forms.ToolStripMenuItem colorDialogMenuItem;
    private Color topBorderColor;
    private Color leftBorderColor;
    private Color rightBorderColor;
    private Color bottomBorderColor;
    private bool framed;
    private int tabLength;
    private bool readOnly;
    private EventHandler applied;

    private FormattingToolStrip toolbar;
    private bool updatingToolbar;

    [System.Runtime.InteropServices.DllImport("User32.dll", EntryPoint = "SendMessage")]
    private static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, int[] lParam);

    public RichTextEditor4()
    {
        this.SetStyle(ControlStyles.ResizeRedraw, true);

        // この呼び出しはデザイナーで必要です。
        InitializeComponent();

        this.BackColor = richTextBox.BackColor;

        this.Padding = new Padding(1);

        this.topBorderPanel.Height = 1;
        this.leftBorderPanel.Width = 1;
        this.rightBorderPanel.Width = 1;
        this.bottomBorderPanel.Height = 1;
        this.bottomBorderPanel.Dock = DockStyle.Bottom;
        this.rightBorderPanel.Dock = DockStyle.Right;
        this.topBorderPanel.Dock = DockStyle.Top;
        this.leftBorderPanel.Dock = DockStyle.Left;
        this.SetTopBorderColor(Color.SlateGray);
        this.SetLeftBorderColor(Color.SlateGray);
        this.SetRightBorderColor(Color.SlateGray);
        this.SetBottomBorderColor(Color.SlateGray);
        this.SetFramed(false);
        this.tabLength = 4;
        this.readOnly = this.richTextBox.ReadOnly;

        this.workRichTextBox.Dock = DockStyle.Fill;
        this.richTextBox.Dock = DockStyle.Fill;
        this.richTextBox.AcceptsTab = true;
        this.richTextBox.BorderStyle = BorderStyle.None;
        this.richTextBox.HideSelection = false;
        this.richTextBox.LanguageOption = RichTextBoxLanguageOptions.UIFonts;
        this.richTextBox.EnableAutoDragDrop = true;
        this.richTextBox.DetectUrls = true;
        this.workRichTextBox.BorderStyle = BorderStyle.None;
        this.workRichTextBox.Visible = false;

        this.BackColorChanged += new EventHandler(this.OnControlBackColorChanged);
        richTextBox.HandleCreated += new EventHandler(this.OnEditorHandleCreated);
        this.richTextBox.LinkClicked += new LinkClickedEventHandler(this.OnLinkClicked);

        this.WireMenuEvents();

        this.AssignMenuImages();

        this.ContextMenuStrip = this.contextMenu;
        this.FontChanged += new EventHandler(this.OnControlFontChanged);
        richTextBox.ReadOnlyChanged += new EventHandler(this.OnEditorReadOnlyChanged);
        this.richTextBox.FontChanged += new EventHandler(this.OnEditorFontChanged);
        System.Drawing.Font originalFont = this.richTextBox.Font;
        this.richTextBox.Font = new System.Drawing.Font(EmbeddedStrings.LookupString(-896220833), 10F);
        this.richTextBox.SelectionFont = new System.Drawing.Font(EmbeddedStrings.LookupString(-896220833), 10F);
        this.richTextBox.ContextMenuStrip = this.contextMenu;

        this.richTextBox.TextChanged += new EventHandler(this.OnEditorTextChanged);
        this.richTextBox.KeyDown += new KeyEventHandler(this.OnEditorKeyDown);
        this.richTextBox.KeyPress += new KeyPressEventHandler(this.OnEditorKeyPress);
    }

    protected override void Dispose( bool disposing )
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }

        base.Dispose( disposing );
    }

    #region コンポーネント デザイナで生成されたコード

    /// <summary> 
    /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
    /// コード エディタで変更しないでください。
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RichTextEditor4));
        this.leftBorderPanel = new System.Windows.Forms.Panel();
        this.topBorderPanel = new System.Windows.Forms.Panel();
        this.rightBorderPanel = new System.Windows.Forms.Panel();
        this.bottomBorderPanel = new System.Windows.Forms.Panel();
        this.richTextBox = new System.Windows.Forms.RichTextBox();
        this.workRichTextBox = new System.Windows.Forms.RichTextBox();
        this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.undoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.redoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.editSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.cutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.copyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.pasteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.selectAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.editSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        this.fontMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.boldMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.italicMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.underlineMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.fontDialogMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.colorMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.redMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.orangeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.yellowMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.greenMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.blueMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.purpleMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.fuchsiaMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.grayMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.blackMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.colorDialogMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.alignMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.alignLeftMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.alignCenterMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.alignRightMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.bulletMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.bulletSeparator = new System.Windows.Forms.ToolStripSeparator();
        this.insertDateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.insertDateFirstMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.insertDateSecondMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.insertDateSeparator = new System.Windows.Forms.ToolStripSeparator();
        this.insertDateCustomMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.applySeparator = new System.Windows.Forms.ToolStripSeparator();
        this.applyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.imageList = new System.Windows.Forms.ImageList(this.components);
        this.contextMenu.SuspendLayout();
        this.SuspendLayout();
        // 
        // leftBorderPanel
        // 
        this.leftBorderPanel.Location = new System.Drawing.Point(3, 43);
        this.leftBorderPanel.Name = EmbeddedStrings.LookupString(-896219424);
        this.leftBorderPanel.Size = new System.Drawing.Size(9, 63);
        this.leftBorderPanel.TabIndex = 8;
        // 
        // topBorderPanel
        // 
        this.topBorderPanel.Location = new System.Drawing.Point(32, 3);
        this.topBorderPanel.Name = EmbeddedStrings.LookupString(-896206137);
        this.topBorderPanel.Size = new System.Drawing.Size(84, 12);
        this.topBorderPanel.TabIndex = 7;
        // 
        // rightBorderPanel
        // 
        this.rightBorderPanel.Location = new System.Drawing.Point(139, 68);
        this.rightBorderPanel.Name = EmbeddedStrings.LookupString(-896219407);
        this.rightBorderPanel.Size = new System.Drawing.Size(9, 63);
        this.rightBorderPanel.TabIndex = 6;
        // 
        // bottomBorderPanel
        // 
        this.bottomBorderPanel.Location = new System.Drawing.Point(19, 135);
        this.bottomBorderPanel.Name = EmbeddedStrings.LookupString(-896206127);
        this.bottomBorderPanel.Size = new System.Drawing.Size(84, 12);
        this.bottomBorderPanel.TabIndex = 5;
        // 
        // richTextBox
        // 
        this.richTextBox.Location = new System.Drawing.Point(24, 24);
        this.richTextBox.Name = EmbeddedStrings.LookupString(-896142424);
        this.richTextBox.Size = new System.Drawing.Size(88, 84);
        this.richTextBox.TabIndex = 9;
        this.richTextBox.Text = "";
        // 
        // workRichTextBox
        // 
        this.workRichTextBox.Location = new System.Drawing.Point(40, 40);
        this.workRichTextBox.Name = EmbeddedStrings.LookupString(-896142439);
        this.workRichTextBox.Size = new System.Drawing.Size(88, 84);
        this.workRichTextBox.TabIndex = 10;
        this.workRichTextBox.Text = "";
        // 
        // contextMenu
        // 
        this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.undoMenuItem,
        this.redoMenuItem,
        this.editSeparator1,
        this.cutMenuItem,
        this.copyMenuItem,
        this.pasteMenuItem,
        this.selectAllMenuItem,
        this.editSeparator2,
        this.fontMenuItem,
        this.colorMenuItem,
        this.alignMenuItem,
        this.bulletMenuItem,
        this.bulletSeparator,
        this.insertDateMenuItem,
        this.applySeparator,
        this.applyMenuItem});
        this.contextMenu.Name = EmbeddedStrings.LookupString(-896207524);
        this.contextMenu.Size = new System.Drawing.Size(236, 314);
        // 
        // undoMenuItem
        // 
        this.undoMenuItem.Name = EmbeddedStrings.LookupString(-896237470);
        this.undoMenuItem.ShortcutKeyDisplayString = EmbeddedStrings.LookupString(-896237485);
        this.undoMenuItem.Size = new System.Drawing.Size(235, 22);
        this.undoMenuItem.Text = EmbeddedStrings.LookupString(-896237474);
        // 
        // redoMenuItem
        // 
        this.redoMenuItem.Name = EmbeddedStrings.LookupString(-896237513);
        this.redoMenuItem.ShortcutKeyDisplayString = EmbeddedStrings.LookupString(-896237536);
        this.redoMenuItem.Size = new System.Drawing.Size(235, 22);
        this.redoMenuItem.Text = EmbeddedStrings.LookupString(-896237549);
        // 
        // editSeparator1
        // 
        this.editSeparator1.Name = EmbeddedStrings.LookupString(-896237564);
        this.editSeparator1.Size = new System.Drawing.Size(232, 6);
        // 
        // cutMenuItem
        // 
        this.cutMenuItem.Name = EmbeddedStrings.LookupString(-896237333);
        this.cutMenuItem.ShortcutKeyDisplayString = EmbeddedStrings.LookupString(-896237355);
        this.cutMenuItem.Size = new System.Drawing.Size(235, 22);
        this.cutMenuItem.Text = EmbeddedStrings.LookupString(-896237376);
        // 
        // copyMenuItem
        // 
        this.copyMenuItem.Name = EmbeddedStrings.LookupString(-896207470);
        this.copyMenuItem.ShortcutKeyDisplayString = EmbeddedStrings.LookupString(-896237383);
        this.copyMenuItem.Size = new System.Drawing.Size(235, 22);
        this.copyMenuItem.Text = EmbeddedStrings.LookupString(-896237404);
        // 
        // pasteMenuItem
        // 
        this.pasteMenuItem.Name = EmbeddedStrings.LookupString(-896237409);
        this.pasteMenuItem.ShortcutKeyDisplayString = EmbeddedStrings.LookupString(-896237425);
        this.pasteMenuItem.Size = new System.Drawing.Size(235, 22);
        this.pasteMenuItem.Text = EmbeddedStrings.LookupString(-896236231);
        // 
        // selectAllMenuItem
        // 
        this.selectAllMenuItem.Name = EmbeddedStrings.LookupString(-896237190);
        this.selectAllMenuItem.ShortcutKeyDisplayString = EmbeddedStrings.LookupString(-896237202);
        this.selectAllMenuItem.Size = new System.Drawing.Size(235, 22);
        this.selectAllMenuItem.Text = EmbeddedStrings.LookupString(-896212359);
        // 
        // editSeparator2
        // 
        this.editSeparator2.Name = EmbeddedStrings.LookupString(-896237223);
        this.editSeparator2.Size = new System.Drawing.Size(232, 6);
        // 
        // fontMenuItem
        // 
        this.fontMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.boldMenuItem,
        this.italicMenuItem,
        this.underlineMenuItem,
        this.fontDialogMenuItem});
        this.fontMenuItem.Name = EmbeddedStrings.LookupString(-896237260);
        this.fontMenuItem.Size = new System.Drawing.Size(235, 22);
        this.fontMenuItem.Text = EmbeddedStrings.LookupString(-896142453);
        // 
        // boldMenuItem
        // 
        this.boldMenuItem.Name = EmbeddedStrings.LookupString(-896143236);
        this.boldMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.B)));
        this.boldMenuItem.Size = new System.Drawing.Size(189, 22);
        this.boldMenuItem.Text = EmbeddedStrings.LookupString(-896143251);
        // 
        // italicMenuItem
        // 
        this.italicMenuItem.Name = EmbeddedStrings.LookupString(-896143294);
        this.italicMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.I)));
        this.italicMenuItem.Size = new System.Drawing.Size(189, 22);
        this.italicMenuItem.Text = EmbeddedStrings.LookupString(-896143311);
        // 
        // underlineMenuItem
        // 
        this.underlineMenuItem.Name = EmbeddedStrings.LookupString(-896143322);
        this.underlineMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.U)));
        this.underlineMenuItem.Size = new System.Drawing.Size(189, 22);
        this.underlineMenuItem.Text = EmbeddedStrings.LookupString(-896143334);
        // 
        // fontDialogMenuItem
        // 
        this.fontDialogMenuItem.Name = EmbeddedStrings.LookupString(-896143345);
        this.fontDialogMenuItem.Size = new System.Drawing.Size(189, 22);
        this.fontDialogMenuItem.Text = EmbeddedStrings.LookupString(-896143134);
        // 
        // colorMenuItem
        // 
        this.colorMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.redMenuItem,
        this.orangeMenuItem,
        this.yellowMenuItem,
        this.greenMenuItem,
        this.blueMenuItem,
        this.purpleMenuItem,
        this.fuchsiaMenuItem,
        this.grayMenuItem,
        this.blackMenuItem,
        this.colorDialogMenuItem});
        this.colorMenuItem.Name = EmbeddedStrings.LookupString(-896237312);
        this.colorMenuItem.Size = new System.Drawing.Size(235, 22);
        this.colorMenuItem.Text = EmbeddedStrings.LookupString(-896143161);
        // 
        // redMenuItem
        // 
        this.redMenuItem.Name = EmbeddedStrings.LookupString(-896240609);
        this.redMenuItem.Size = new System.Drawing.Size(152, 22);
        this.redMenuItem.Text = EmbeddedStrings.LookupString(-896240631);
        // 
        // orangeMenuItem
        // 
        this.orangeMenuItem.Name = EmbeddedStrings.LookupString(-896240392);
        this.orangeMenuItem.Size = new System.Drawing.Size(152, 22);
        this.orangeMenuItem.Text = EmbeddedStrings.LookupString(-896240401);
        // 
        // yellowMenuItem
        // 
        this.yellowMenuItem.Name = EmbeddedStrings.LookupString(-896240418);
        this.yellowMenuItem.Size = new System.Drawing.Size(152, 22);
        this.yellowMenuItem.Text = EmbeddedStrings.LookupString(-896240435);
        // 
        // greenMenuItem
        // 
        this.greenMenuItem.Name = EmbeddedStrings.LookupString(-896240452);
        this.greenMenuItem.Size = new System.Drawing.Size(152, 22);
        this.greenMenuItem.Text = EmbeddedStrings.LookupString(-896240468);
        // 
        // blueMenuItem
        // 
        this.blueMenuItem.Name = EmbeddedStrings.LookupString(-896240509);
        this.blueMenuItem.Size = new System.Drawing.Size(152, 22);
        this.blueMenuItem.Text = EmbeddedStrings.LookupString(-896240500);
        // 
        // purpleMenuItem
        // 
        this.purpleMenuItem.Name = EmbeddedStrings.LookupString(-896240285);
        this.purpleMenuItem.Size = new System.Drawing.Size(152, 22);
        this.purpleMenuItem.Text = EmbeddedStrings.LookupString(-896240302);
        // 
        // fuchsiaMenuItem
        // 
        this.fuchsiaMenuItem.Name = EmbeddedStrings.LookupString(-896240319);
        this.fuchsiaMenuItem.Size = new System.Drawing.Size(152, 22);
        this.fuchsiaMenuItem.Text = EmbeddedStrings.LookupString(-896240334);
        // 
        // grayMenuItem
        // 
        this.grayMenuItem.Name = EmbeddedStrings.LookupString(-896240351);
        this.grayMenuItem.Size = new System.Drawing.Size(152, 22);
        this.grayMenuItem.Text = EmbeddedStrings.LookupString(-896240366);
        // 
        // blackMenuItem
        // 
        this.blackMenuItem.Name = EmbeddedStrings.LookupString(-896240383);
        this.blackMenuItem.Size = new System.Drawing.Size(152, 22);
        this.blackMenuItem.Text = EmbeddedStrings.LookupString(-896240143);
        // 
        // colorDialogMenuItem
        // 
        this.colorDialogMenuItem.Name = EmbeddedStrings.LookupString(-896143172);
        this.colorDialogMenuItem.Size = new System.Drawing.Size(152, 22);
        this.colorDialogMenuItem.Text = EmbeddedStrings.LookupString(-896143210);
        // 
        // alignMenuItem
        // 
        this.alignMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.alignLeftMenuItem,
        this.alignCenterMenuItem,
        this.alignRightMenuItem});
        this.alignMenuItem.Name = EmbeddedStrings.LookupString(-896237093);
        this.alignMenuItem.Size = new System.Drawing.Size(235, 22);
        this.alignMenuItem.Text = EmbeddedStrings.LookupString(-896237105);
        // 
        // alignLeftMenuItem
        // 
        this.alignLeftMenuItem.Name = EmbeddedStrings.LookupString(-896237146);
        this.alignLeftMenuItem.Size = new System.Drawing.Size(142, 22);
        this.alignLeftMenuItem.Text = EmbeddedStrings.LookupString(-896237161);
        // 
        // alignCenterMenuItem
        // 
        this.alignCenterMenuItem.Name = EmbeddedStrings.LookupString(-896237174);
        this.alignCenterMenuItem.Size = new System.Drawing.Size(142, 22);
        this.alignCenterMenuItem.Text = EmbeddedStrings.LookupString(-896237959);
        // 
        // alignRightMenuItem
        // 
        this.alignRightMenuItem.Name = EmbeddedStrings.LookupString(-896237998);
        this.alignRightMenuItem.Size = new System.Drawing.Size(142, 22);
        this.alignRightMenuItem.Text = EmbeddedStrings.LookupString(-896238014);
        // 
        // bulletMenuItem
        // 
        this.bulletMenuItem.Name = EmbeddedStrings.LookupString(-896238027);
        this.bulletMenuItem.Size = new System.Drawing.Size(235, 22);
        this.bulletMenuItem.Text = EmbeddedStrings.LookupString(-896238044);
        // 
        // bulletSeparator
        // 
        this.bulletSeparator.Name = EmbeddedStrings.LookupString(-896238051);
        this.bulletSeparator.Size = new System.Drawing.Size(232, 6);
        // 
        // insertDateMenuItem
        // 
        this.insertDateMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.insertDateFirstMenuItem,
        this.insertDateSecondMenuItem,
        this.insertDateSeparator,
        this.insertDateCustomMenuItem});
        this.insertDateMenuItem.Name = EmbeddedStrings.LookupString(-896237825);
        this.insertDateMenuItem.Size = new System.Drawing.Size(235, 22);
        this.insertDateMenuItem.Text = EmbeddedStrings.LookupString(-896237844);
        // 
        // insertDateFirstMenuItem
        // 
        this.insertDateFirstMenuItem.Name = EmbeddedStrings.LookupString(-896237877);
        this.insertDateFirstMenuItem.Size = new System.Drawing.Size(250, 22);
        this.insertDateFirstMenuItem.Text = EmbeddedStrings.LookupString(-896237895);
        // 
        // insertDateSecondMenuItem
        // 
        this.insertDateSecondMenuItem.Name = EmbeddedStrings.LookupString(-896237926);
        this.insertDateSecondMenuItem.Size = new System.Drawing.Size(250, 22);
        this.insertDateSecondMenuItem.Text = EmbeddedStrings.LookupString(-896237944);
        // 
        // insertDateSeparator
        // 
        this.insertDateSeparator.Name = EmbeddedStrings.LookupString(-896263222);
        this.insertDateSeparator.Size = new System.Drawing.Size(247, 6);
        // 
        // insertDateCustomMenuItem
        // 
        this.insertDateCustomMenuItem.Name = EmbeddedStrings.LookupString(-896237745);
        this.insertDateCustomMenuItem.Size = new System.Drawing.Size(250, 22);
        this.insertDateCustomMenuItem.Text = EmbeddedStrings.LookupString(-896237786);
        // 
        // applySeparator
        // 
        this.applySeparator.Name = EmbeddedStrings.LookupString(-896215637);
        this.applySeparator.Size = new System.Drawing.Size(232, 6);
        // 
        // applyMenuItem
        // 
        this.applyMenuItem.Name = EmbeddedStrings.LookupString(-896208346);
        this.applyMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
        this.applyMenuItem.Size = new System.Drawing.Size(235, 22);
        this.applyMenuItem.Text = EmbeddedStrings.LookupString(-896208353);
        // 
        // imageList
        // 
        this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(EmbeddedStrings.LookupString(-896206164))));
        this.imageList.TransparentColor = System.Drawing.Color.Transparent;
        this.imageList.Images.SetKeyName(0, EmbeddedStrings.LookupString(-896206444));
        this.imageList.Images.SetKeyName(1, EmbeddedStrings.LookupString(-896236785));
        this.imageList.Images.SetKeyName(2, EmbeddedStrings.LookupString(-896236555));
        this.imageList.Images.SetKeyName(3, EmbeddedStrings.LookupString(-896236575));
        this.imageList.Images.SetKeyName(4, EmbeddedStrings.LookupString(-896236562));
        this.imageList.Images.SetKeyName(5, EmbeddedStrings.LookupString(-896206450));
        this.imageList.Images.SetKeyName(6, EmbeddedStrings.LookupString(-896208479));
        this.imageList.Images.SetKeyName(7, EmbeddedStrings.LookupString(-896236581));
        this.imageList.Images.SetKeyName(8, EmbeddedStrings.LookupString(-896217017));
        this.imageList.Images.SetKeyName(9, EmbeddedStrings.LookupString(-896217038));
        this.imageList.Images.SetKeyName(10, EmbeddedStrings.LookupString(-896236597));
        this.imageList.Images.SetKeyName(11, EmbeddedStrings.LookupString(-896213643));
        this.imageList.Images.SetKeyName(12, EmbeddedStrings.LookupString(-896233813));
        this.imageList.Images.SetKeyName(13, EmbeddedStrings.LookupString(-896207535));
        this.imageList.Images.SetKeyName(14, EmbeddedStrings.LookupString(-896233840));
        this.imageList.Images.SetKeyName(15, EmbeddedStrings.LookupString(-896236612));
        this.imageList.Images.SetKeyName(16, EmbeddedStrings.LookupString(-896236631));
        this.imageList.Images.SetKeyName(17, EmbeddedStrings.LookupString(-896236647));
        this.imageList.Images.SetKeyName(18, EmbeddedStrings.LookupString(-896227292));
        this.imageList.Images.SetKeyName(19, EmbeddedStrings.LookupString(-896236662));
        this.imageList.Images.SetKeyName(20, EmbeddedStrings.LookupString(-896237449));
        this.imageList.Images.SetKeyName(21, EmbeddedStrings.LookupString(-896240213));
        this.imageList.Images.SetKeyName(22, EmbeddedStrings.LookupString(-896240899));
        this.imageList.Images.SetKeyName(23, EmbeddedStrings.LookupString(-896241117));
        this.imageList.Images.SetKeyName(24, EmbeddedStrings.LookupString(-896241140));
        this.imageList.Images.SetKeyName(25, EmbeddedStrings.LookupString(-896241101));
        this.imageList.Images.SetKeyName(26, EmbeddedStrings.LookupString(-896240947));
        this.imageList.Images.SetKeyName(27, EmbeddedStrings.LookupString(-896241043));
        this.imageList.Images.SetKeyName(28, EmbeddedStrings.LookupString(-896241149));
        this.imageList.Images.SetKeyName(29, EmbeddedStrings.LookupString(-896241108));
        this.imageList.Images.SetKeyName(30, EmbeddedStrings.LookupString(-896241053));
        this.imageList.Images.SetKeyName(31, EmbeddedStrings.LookupString(-896241060));
        this.imageList.Images.SetKeyName(32, EmbeddedStrings.LookupString(-896240240));
        this.imageList.Images.SetKeyName(33, EmbeddedStrings.LookupString(-896240253));
        // 
        // RichTextEditor4
        // 
        this.Controls.Add(this.richTextBox);
        this.Controls.Add(this.workRichTextBox);
        this.Controls.Add(this.leftBorderPanel);
        this.Controls.Add(this.topBorderPanel);
        this.Controls.Add(this.rightBorderPanel);
        this.Controls.Add(this.bottomBorderPanel);
        this.Name = EmbeddedStrings.LookupString(-896142989);
        this.contextMenu.ResumeLayout(false);
        this.ResumeLayout(false);

    }
    #endregion

    internal System.Windows.Forms.RichTextBox GetEditor()
    {
        return this.richTextBox;
    }

    public Color GetTopBorderColor()
    {
        return this.topBorderColor;
    }

    public void SetTopBorderColor(Color color)
    {
        if (Color.Empty == color)
        {
            this.topBorderColor = Color.Black;
        }
        else
        {
            this.topBorderColor = color;
        }

        this.topBorderPanel.BackColor = this.topBorderColor;
    }

    public Color GetLeftBorderColor()
    {
        return this.leftBorderColor;
    }

    public void SetLeftBorderColor(Color color)
    {
        if (Color.Empty == color)
        {
            this.leftBorderColor = Color.Black;
        }
        else
        {
            this.leftBorderColor = color;
        }

        this.leftBorderPanel.BackColor = this.leftBorderColor;
    }

    public Color GetRightBorderColor()
    {
        return this.rightBorderColor;
    }

    public void SetRightBorderColor(Color color)
    {
        if (Color.Empty == color)
        {
            this.rightBorderColor = Color.Black;
        }
        else
        {
            this.rightBorderColor = color;
        }

        this.rightBorderPanel.BackColor = this.rightBorderColor;
    }

    public Color GetBottomBorderColor()
    {
        return this.bottomBorderColor;
    }

    public void SetBottomBorderColor(Color color)
    {
        if (Color.Empty == color)
        {
            this.bottomBorderColor = Color.Black;
        }
        else
        {
            this.bottomBorderColor = color;
        }

        this.bottomBorderPanel.BackColor = this.bottomBorderColor;
    }

    public bool IsFramed()
    {
        return this.framed;
    }

    public void SetFramed(bool value)
    {
        if (value != this.framed)
        {
            this.framed = value;

            if (this.framed)
            {
                this.Padding = new Padding(2);
            }
            else
            {
                this.Padding = new Padding(1);
            }

            this.Invalidate();
        }

        this.bottomBorderPanel.Visible = false;
        this.rightBorderPanel.Visible = false;
        this.topBorderPanel.Visible = false;
        this.leftBorderPanel.Visible = false;
    }

    public int GetTabLength()
    {
        return this.tabLength;
    }

    [System.ComponentModel.Localizable(true)]
    [System.ComponentModel.DefaultValue(4)]
    [System.ComponentModel.Category("Appearance")]
    [System.ComponentModel.Description("タブ文字のスペース文字数を取得または設定します。")]
    public int TabLength
    {
        set
        {
            if (value < 2 || 16 < value)
            {
                string message = string.Format(EmbeddedStrings.LookupString(-896143002), value);
                throw new ArgumentException(message);
            }

            this.tabLength = value;
            this.SetTabStops(this.tabLength * 4);
        }
    }

    public bool GetReadOnly()
    {
        this.readOnly = this.richTextBox.ReadOnly;
        return this.readOnly;
    }

    public void SetReadOnly(bool value)
    {
        if (value != this.readOnly)
        {
            this.readOnly = value;
            this.richTextBox.ReadOnly = this.readOnly;
        }
    }

    internal void SetFontFamily(string familyName)
    {
        this.ApplyFontFamily(this.richTextBox, this.workRichTextBox, familyName);
    }

    internal void SetFontSize(float size)
    {
        this.ApplyFontSize(this.richTextBox, this.workRichTextBox, size);
    }

    internal void ToggleBold()
    {
        this.ApplyBold(this.richTextBox, this.workRichTextBox);
    }

    internal void ToggleItalic()
    {
        this.ApplyItalic(this.richTextBox, this.workRichTextBox);
    }

    internal void ToggleUnderline()
    {
        this.ApplyUnderline(this.richTextBox, this.workRichTextBox);
    }

    internal void ToggleStrikeout()
    {
        this.ApplyStrikeout(this.richTextBox, this.workRichTextBox);
    }

    internal System.Drawing.Font GetSelectionFont()
    {
        System.Drawing.Font font = this.GetFirstSelectionFont(this.richTextBox, this.workRichTextBox);
        return font;
    }

    internal Color GetSelectionColor()
    {
        Color color = this.GetFirstSelectionColor(this.richTextBox, this.workRichTextBox);
        return color;
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        this.PaintBorder(e);
    }

    private void OnControlBackColorChanged(object sender, EventArgs e)
    {
        try
        {
            this.richTextBox.BackColor = this.BackColor;
        }
        catch
        {
            this.BackColor = this.richTextBox.BackColor;
        }
    }

    private void OnEditorHandleCreated(object sender, EventArgs e)
    {
        if (this.DesignMode)
        {
            return;
        }

        this.SetTabStops(this.tabLength * 4);
    }

    private void OnLinkClicked(object sender, System.Windows.Forms.LinkClickedEventArgs e)
    {
        try
        {
            string link = e.LinkText;
            this.OpenLink(link);
        }
        catch
        {
        }
    }

    private void OnControlFontChanged(object sender, EventArgs e)
    {
        this.richTextBox.Font = this.Font;
    }

    private void OnEditorFontChanged(object sender, EventArgs e)
    {
        this.SetTabStops(this.tabLength * 4);
    }

    private void OnEditorTextChanged(object sender, EventArgs e)
    {
        this.UpdateUndoRedoButtons();
    }

    private void OnEditorKeyDown(object sender, KeyEventArgs e)
    {
        this.UpdateUndoRedoButtons();
    }

    private void OnEditorKeyPress(object sender, KeyPressEventArgs e)
    {
        this.UpdateUndoRedoButtons();
    }

    private void PaintBorder(PaintEventArgs e)
    {
        Rectangle bounds = this.ClientRectangle;

        if (bounds.Width <= 0 || bounds.Height <= 0)
        {
            return;
        }

        Graphics graphics = e.Graphics;
        int left = bounds.X;
        int top = bounds.Y;
        int width = bounds.Width;
        int height = bounds.Height;
        int right = width - 1;
        int bottom = height - 1;

        System.Drawing.Brush backBrush = new SolidBrush(this.BackColor);

        try
        {
            graphics.FillRectangle(backBrush, bounds);
        }
        finally
        {
            backBrush.Dispose();
        }

        if (this.framed)
        {
            System.Drawing.Pen leftPen = new System.Drawing.Pen(this.leftBorderColor);

            try
            {
                graphics.DrawLine(leftPen, left, top, left, bottom);
            }
            finally
            {
                leftPen.Dispose();
            }

            System.Drawing.Pen topPen = new System.Drawing.Pen(this.topBorderColor);

            try
            {
                graphics.DrawLine(topPen, left, top, right, top);
            }
            finally
            {
                topPen.Dispose();
            }

            System.Drawing.Pen rightPen = new System.Drawing.Pen(this.rightBorderColor);

            try
            {
                graphics.DrawLine(rightPen, right, top, right, bottom);
            }
            finally
            {
                rightPen.Dispose();
            }

            System.Drawing.Pen bottomPen = new System.Drawing.Pen(this.bottomBorderColor);

            try
            {
                graphics.DrawLine(bottomPen, left, bottom, right, bottom);
            }
            finally
            {
                bottomPen.Dispose();
            }
        }
    }

    private void ApplyFontFamily(RichTextBox editor, RichTextBox work, string familyName)
    {
        System.Drawing.Font selectionFont = editor.SelectionFont;
        string selectedRtf = editor.SelectedRtf;
        int start = editor.SelectionStart;
        int length = editor.SelectionLength;

        if (length == 0)
        {
            return;
        }

        work.Rtf = editor.Rtf;
        System.Windows.Forms.RichTextBox temp = new System.Windows.Forms.RichTextBox();
        temp.Rtf = this.richTextBox.Rtf;

        for (int index = start; index < start + length; index++)
        {
            temp.SelectionStart = index;
            temp.SelectionLength = 1;
            System.Drawing.Font font = temp.SelectionFont;
            string name = familyName;

            try
            {
                font = this.WithFamily(font, name);
                temp.SelectionFont = font;
            }
            catch
            {
            }
        }

        temp.SelectionStart = start;
        temp.SelectionLength = length;
        editor.SelectedRtf = temp.SelectedRtf;
        temp.Dispose();
        this.RestoreSelection(editor, work, start, length);
    }

    private void ApplyFontSize(RichTextBox editor, RichTextBox work, float size)
    {
        System.Drawing.Font selectionFont = editor.SelectionFont;
        string selectedRtf = editor.SelectedRtf;
        int start = editor.SelectionStart;
        int length = editor.SelectionLength;

        if (length == 0)
        {
            return;
        }

        work.Rtf = editor.Rtf;
        System.Windows.Forms.RichTextBox temp = new System.Windows.Forms.RichTextBox();
        temp.Rtf = this.richTextBox.Rtf;

        for (int index = start; index < start + length; index++)
        {
            temp.SelectionStart = index;
            temp.SelectionLength = 1;
            System.Drawing.Font font = temp.SelectionFont;
            float newSize = size;

            try
            {
                font = this.WithSize(font, newSize);
                temp.SelectionFont = font;
            }
            catch
            {
            }
        }

        temp.SelectionStart = start;
        temp.SelectionLength = length;
        editor.SelectedRtf = temp.SelectedRtf;
        temp.Dispose();
        this.RestoreSelection(editor, work, start, length);
    }

    private void ApplyBold(RichTextBox editor, RichTextBox work)
    {
        System.Drawing.Font selectionFont = editor.SelectionFont;
        string selectedRtf = editor.SelectedRtf;
        int start = editor.SelectionStart;
        int length = editor.SelectionLength;

        if (length == 0)
        {
            return;
        }

        work.Rtf = editor.Rtf;
        bool bold = false;
        System.Windows.Forms.RichTextBox temp = new System.Windows.Forms.RichTextBox();
        temp.Rtf = this.richTextBox.Rtf;

        for (int index = start; index < start + length; index++)
        {
            temp.SelectionStart = index;
            temp.SelectionLength = 1;
            System.Drawing.Font font = temp.SelectionFont;

            if (index == start)
            {
                bold = !font.Bold;
            }

            FontStyle style = this.BuildFontStyle(bold, font.Italic, font.Underline, font.Strikeout);

            try
            {
                font = this.WithStyle(font, style);
                temp.SelectionFont = font;
            }
            catch
            {
            }
        }

        temp.SelectionStart = start;
        temp.SelectionLength = length;
        editor.SelectedRtf = temp.SelectedRtf;
        temp.Dispose();
        this.RestoreSelection(editor, work, start, length);
    }

    private void ApplyItalic(RichTextBox editor, RichTextBox work)
    {
        System.Drawing.Font selectionFont = editor.SelectionFont;
        string selectedRtf = editor.SelectedRtf;
        int start = editor.SelectionStart;
        int length = editor.SelectionLength;

        if (length == 0)
        {
            return;
        }

        work.Rtf = editor.Rtf;
        bool italic = false;
        System.Windows.Forms.RichTextBox temp = new System.Windows.Forms.RichTextBox();
        temp.Rtf = this.richTextBox.Rtf;

        for (int index = start; index < start + length; index++)
        {
            temp.SelectionStart = index;
            temp.SelectionLength = 1;
            System.Drawing.Font font = temp.SelectionFont;

            if (index == start)
            {
                italic = !font.Italic;
            }

            FontStyle style = this.BuildFontStyle(font.Bold, italic, font.Underline, font.Strikeout);

            try
            {
                font = this.WithStyle(font, style);
                temp.SelectionFont = font;
            }
            catch
            {
            }
        }

        temp.SelectionStart = start;
        temp.SelectionLength = length;
        editor.SelectedRtf = temp.SelectedRtf;
        temp.Dispose();
        this.RestoreSelection(editor, work, start, length);
    }

    private void ApplyUnderline(RichTextBox editor, RichTextBox work)
    {
        System.Drawing.Font selectionFont = editor.SelectionFont;
        string selectedRtf = editor.SelectedRtf;
        int start = editor.SelectionStart;
        int length = editor.SelectionLength;

        if (length == 0)
        {
            return;
        }

        work.Rtf = editor.Rtf;
        bool underline = false;
        System.Windows.Forms.RichTextBox temp = new System.Windows.Forms.RichTextBox();
        temp.Rtf = this.richTextBox.Rtf;

        for (int index = start; index < start + length; index++)
        {
            temp.SelectionStart = index;
            temp.SelectionLength = 1;
            System.Drawing.Font font = temp.SelectionFont;

            if (index == start)
            {
                underline = !font.Underline;
            }

            FontStyle style = this.BuildFontStyle(font.Bold, font.Italic, underline, font.Strikeout);

            try
            {
                font = this.WithStyle(font, style);
                temp.SelectionFont = font;
            }
            catch
            {
            }
        }

        temp.SelectionStart = start;
        temp.SelectionLength = length;
        editor.SelectedRtf = temp.SelectedRtf;
        temp.Dispose();
        this.RestoreSelection(editor, work, start, length);
    }

    private void ApplyStrikeout(RichTextBox editor, RichTextBox work)
    {
        System.Drawing.Font selectionFont = editor.SelectionFont;
        string selectedRtf = editor.SelectedRtf;
        int start = editor.SelectionStart;
        int length = editor.SelectionLength;

        if (length == 0)
        {
            return;
        }

        work.Rtf = editor.Rtf;
        bool strikeout = false;
        System.Windows.Forms.RichTextBox temp = new System.Windows.Forms.RichTextBox();
        temp.Rtf = this.richTextBox.Rtf;

        for (int index = start; index < start + length; index++)
        {
            temp.SelectionStart = index;
            temp.SelectionLength = 1;
            System.Drawing.Font font = temp.SelectionFont;

            if (index == start)
            {
                strikeout = !font.Strikeout;
            }

            FontStyle style = this.BuildFontStyle(font.Bold, font.Italic, font.Underline, strikeout);

            try
            {
                font = this.WithStyle(font, style);
                temp.SelectionFont = font;
            }
            catch
            {
            }
        }

        temp.SelectionStart = start;
        temp.SelectionLength = length;
        editor.SelectedRtf = temp.SelectedRtf;
        temp.Dispose();
        this.RestoreSelection(editor, work, start, length);
    }

    private System.Drawing.Font WithStyle(System.Drawing.Font font, FontStyle style)
    {
        System.Drawing.Font result = new System.Drawing.Font(font.Name, font.Size, style);
        return result;
    }

    private System.Drawing.Font WithFamily(System.Drawing.Font font, string familyName)
    {
        System.Drawing.Font result = new System.Drawing.Font(familyName, font.Size, font.Style);
        return result;
    }

    private System.Drawing.Font WithSize(System.Drawing.Font font, float size)
    {
        System.Drawing.Font result = new System.Drawing.Font(font.Name, size, font.Style);
        return result;
    }

    private FontStyle BuildFontStyle(bool bold, bool italic, bool underline, bool strikeout)
    {
        FontStyle style = FontStyle.Regular;

        if (bold)
        {
            style |= FontStyle.Bold;
        }

        if (italic)
        {
            style |= FontStyle.Italic;
        }

        if (underline)
        {
            style |= FontStyle.Underline;
        }

        if (strikeout)
        {
            style |= FontStyle.Strikeout;
        }

        return style;
    }

    private void RestoreSelection(RichTextBox editor, RichTextBox work, int start, int length)
    {
        editor.SelectionStart = start;
        editor.SelectionLength = length;
    }

    private System.Drawing.Font GetFirstSelectionFont(RichTextBox editor, RichTextBox work)
    {
        System.Drawing.Font font = null;
        string selectedRtf = editor.SelectedRtf;
        work.Rtf = selectedRtf;
        int textLength = this.workRichTextBox.TextLength;

        for (int index = 0; index < textLength; index++)
        {
            work.SelectionStart = index;
            work.SelectionLength = 1;
            font = work.SelectionFont;

            if (index == 0)
            {
                break;
            }
        }

        return font;
    }

    private Color GetFirstSelectionColor(RichTextBox editor, RichTextBox work)
    {
        Color color = Color.Empty;
        string selectedRtf = editor.SelectedRtf;
        work.Rtf = selectedRtf;
        int textLength = this.workRichTextBox.TextLength;

        for (int index = 0; index < textLength; index++)
        {
            work.SelectionStart = index;
            work.SelectionLength = 1;
            color = work.SelectionColor;

            if (index == 0)
            {
                break;
            }
        }

        return color;
    }

    private bool OpenLink(string link)
    {
        Uri uri;

        if (!Uri.TryCreate(link, UriKind.Absolute, out uri) || !IsBrowsableScheme(uri))
        {
            return false;
        }

        try
        {
            System.Diagnostics.Process.Start(uri.AbsoluteUri);
        }
        catch
        {
            return false;
        }

        return true;
    }

    private static bool IsBrowsableScheme(Uri uri)
    {
        string scheme = uri.Scheme;
        return scheme == Uri.UriSchemeHttp
            || scheme == Uri.UriSchemeHttps
            || scheme == Uri.UriSchemeFtp
            || scheme == Uri.UriSchemeMailto;
    }

    internal void SetTabStops(int tabStop)
    {
        SendMessage(this.richTextBox.Handle, 203, 1, new int[] { tabStop });
    }

    internal void AddApplied(System.EventHandler handler)
    {
        System.EventHandler current = this.applied;
        System.EventHandler expected;

        do
        {
            expected = current;
            System.EventHandler combined = (System.EventHandler)System.Delegate.Combine(expected, handler);
            current = System.Threading.Interlocked.CompareExchange(ref this.applied, combined, expected);
        }
        while ((object)current != (object)expected);
    }

    internal void RemoveApplied(System.EventHandler handler)
    {
        System.EventHandler current = this.applied;
        System.EventHandler expected;

        do
        {
            expected = current;
            System.EventHandler removed = (System.EventHandler)System.Delegate.Remove(expected, handler);
            current = System.Threading.Interlocked.CompareExchange(ref this.applied, removed, expected);
        }
        while ((object)current != (object)expected);
    }

    private void WireMenuEvents()
    {
        this.contextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.OnContextMenuOpening);
        this.undoMenuItem.Click += new System.EventHandler(this.OnUndoClick);
        this.redoMenuItem.Click += new System.EventHandler(this.OnRedoClick);
        this.cutMenuItem.Click += new System.EventHandler(this.OnCutClick);
        this.copyMenuItem.Click += new System.EventHandler(this.OnCopyClick);
        this.pasteMenuItem.Click += new System.EventHandler(this.OnPasteClick);
        this.selectAllMenuItem.Click += new System.EventHandler(this.OnSelectAllClick);
        this.fontDialogMenuItem.Click += new System.EventHandler(this.OnFontDialogClick);
        this.colorDialogMenuItem.Click += new System.EventHandler(this.OnColorDialogClick);
        this.alignLeftMenuItem.Click += new System.EventHandler(this.OnAlignLeftClick);
        this.alignCenterMenuItem.Click += new System.EventHandler(this.OnAlignCenterClick);
        this.alignRightMenuItem.Click += new System.EventHandler(this.OnAlignRightClick);
        this.bulletMenuItem.Click += new System.EventHandler(this.OnBulletClick);
        this.insertDateFirstMenuItem.Click += new System.EventHandler(this.OnInsertDateFirstClick);
        this.insertDateSecondMenuItem.Click += new System.EventHandler(this.OnInsertDateSecondClick);
        this.insertDateCustomMenuItem.Click += new System.EventHandler(this.OnInsertDateCustomClick);
        this.applyMenuItem.Click += new System.EventHandler(this.OnApplyClick);
        this.boldMenuItem.Click += new System.EventHandler(this.OnBoldClick);
        this.italicMenuItem.Click += new System.EventHandler(this.OnItalicClick);
        this.underlineMenuItem.Click += new System.EventHandler(this.OnUnderlineClick);
        this.redMenuItem.Click += new System.EventHandler(this.OnRedClick);
        this.orangeMenuItem.Click += new System.EventHandler(this.OnOrangeClick);
        this.yellowMenuItem.Click += new System.EventHandler(this.OnYellowClick);
        this.greenMenuItem.Click += new System.EventHandler(this.OnGreenClick);
        this.blueMenuItem.Click += new System.EventHandler(this.OnBlueClick);
        this.purpleMenuItem.Click += new System.EventHandler(this.OnPurpleClick);
        this.fuchsiaMenuItem.Click += new System.EventHandler(this.OnFuchsiaClick);
        this.grayMenuItem.Click += new System.EventHandler(this.OnGrayClick);
        this.blackMenuItem.Click += new System.EventHandler(this.OnBlackClick);
    }

    private void AssignMenuImages()
    {
        this.undoMenuItem.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896236562)];
        this.redoMenuItem.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896236575)];
        this.cutMenuItem.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896236785)];
        this.copyMenuItem.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896206444)];
        this.pasteMenuItem.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896236555)];
        this.fontMenuItem.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896236612)];
        this.colorMenuItem.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896236631)];
        this.alignMenuItem.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896236581)];
        this.alignLeftMenuItem.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896233813)];
        this.alignCenterMenuItem.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896207535)];
        this.alignRightMenuItem.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896233840)];
        this.insertDateMenuItem.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896236647)];
        this.insertDateFirstMenuItem.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896227292)];
        this.insertDateSecondMenuItem.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896236662)];
        this.bulletMenuItem.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896237449)];
        this.applyMenuItem.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896206450)];
        this.boldMenuItem.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896240213)];
        this.italicMenuItem.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896240240)];
        this.underlineMenuItem.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896240253)];
        this.redMenuItem.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896241053)];
        this.orangeMenuItem.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896241043)];
        this.yellowMenuItem.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896241060)];
        this.greenMenuItem.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896241101)];
        this.blueMenuItem.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896241117)];
        this.purpleMenuItem.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896241108)];
        this.fuchsiaMenuItem.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896241149)];
        this.grayMenuItem.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896241140)];
        this.blackMenuItem.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896240899)];
    }

    private void OnContextMenuOpening(object sender, System.ComponentModel.CancelEventArgs e)
    {
        try
        {
            this.undoMenuItem.Enabled = this.richTextBox.CanUndo;
            this.redoMenuItem.Enabled = this.richTextBox.CanRedo;
        }
        catch (System.Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
    }

    private void OnUndoClick(object sender, EventArgs e)
    {
        try
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                if (this.richTextBox.CanUndo)
                {
                    this.richTextBox.Undo();
                }
            }
            catch (System.Exception ex)
            {
                AppUtilities.ShowError(this, ex);
            }
        }
        finally
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.UpdateUndoRedoButtons();
        }
    }

    private void OnRedoClick(object sender, EventArgs e)
    {
        try
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                if (this.richTextBox.CanRedo)
                {
                    this.richTextBox.Redo();
                }
            }
            catch (System.Exception ex)
            {
                AppUtilities.ShowError(this, ex);
            }
        }
        finally
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.UpdateUndoRedoButtons();
        }
    }

    private void OnCutClick(object sender, EventArgs e)
    {
        try
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                this.richTextBox.Cut();
            }
            catch (System.Exception ex)
            {
                AppUtilities.ShowError(this, ex);
            }
        }
        finally
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }

    private void OnCopyClick(object sender, EventArgs e)
    {
        try
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                this.richTextBox.Copy();
            }
            catch (System.Exception ex)
            {
                AppUtilities.ShowError(this, ex);
            }
        }
        finally
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }

    private void OnPasteClick(object sender, EventArgs e)
    {
        try
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                this.richTextBox.Paste();
            }
            catch (System.Exception ex)
            {
                AppUtilities.ShowError(this, ex);
            }
        }
        finally
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }

    private void OnSelectAllClick(object sender, EventArgs e)
    {
        try
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                this.richTextBox.SelectAll();
            }
            catch (System.Exception ex)
            {
                AppUtilities.ShowError(this, ex);
            }
        }
        finally
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }

    private void OnBoldClick(object sender, EventArgs e)
    {
        try
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                this.ToggleBold();
            }
            catch (System.Exception ex)
            {
                AppUtilities.ShowError(this, ex);
            }
        }
        finally
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }

    private void OnItalicClick(object sender, EventArgs e)
    {
        try
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                this.ToggleItalic();
            }
            catch (System.Exception ex)
            {
                AppUtilities.ShowError(this, ex);
            }
        }
        finally
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }

    private void OnUnderlineClick(object sender, EventArgs e)
    {
        try
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                this.ToggleUnderline();
            }
            catch (System.Exception ex)
            {
                AppUtilities.ShowError(this, ex);
            }
        }
        finally
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }

    private void OnFontDialogClick(object sender, EventArgs e)
    {
        try
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                System.Windows.Forms.FontDialog dialog = new System.Windows.Forms.FontDialog();

                try
                {
                    System.Drawing.Font font = this.GetFirstSelectionFont(this.richTextBox, this.workRichTextBox);

                    if (font == null)
                    {
                        font = this.richTextBox.SelectionFont;
                    }

                    dialog.Font = font;
                    dialog.ShowHelp = false;

                    if (System.Windows.Forms.DialogResult.Cancel == dialog.ShowDialog())
                    {
                        return;
                    }

                    font = dialog.Font;
                    this.richTextBox.SelectionFont = font;
                }
                finally
                {
                    dialog.Dispose();
                }
            }
            catch (System.Exception ex)
            {
                AppUtilities.ShowError(this, ex);
            }
        }
        finally
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }

    private void OnRedClick(object sender, EventArgs e)
    {
        try
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                this.richTextBox.SelectionColor = Color.Red;
            }
            catch (System.Exception ex)
            {
                AppUtilities.ShowError(this, ex);
            }
        }
        finally
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }

    private void OnOrangeClick(object sender, EventArgs e)
    {
        try
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                this.richTextBox.SelectionColor = Color.Orange;
            }
            catch (System.Exception ex)
            {
                AppUtilities.ShowError(this, ex);
            }
        }
        finally
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }

    private void OnYellowClick(object sender, EventArgs e)
    {
        try
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                this.richTextBox.SelectionColor = Color.Yellow;
            }
            catch (System.Exception ex)
            {
                AppUtilities.ShowError(this, ex);
            }
        }
        finally
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }

    private void OnGreenClick(object sender, EventArgs e)
    {
        try
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                this.richTextBox.SelectionColor = Color.Green;
            }
            catch (System.Exception ex)
            {
                AppUtilities.ShowError(this, ex);
            }
        }
        finally
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }

    private void OnBlueClick(object sender, EventArgs e)
    {
        try
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                this.richTextBox.SelectionColor = Color.Blue;
            }
            catch (System.Exception ex)
            {
                AppUtilities.ShowError(this, ex);
            }
        }
        finally
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }

    private void OnPurpleClick(object sender, EventArgs e)
    {
        try
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                this.richTextBox.SelectionColor = Color.Purple;
            }
            catch (System.Exception ex)
            {
                AppUtilities.ShowError(this, ex);
            }
        }
        finally
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }

    private void OnFuchsiaClick(object sender, EventArgs e)
    {
        try
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                this.richTextBox.SelectionColor = Color.Fuchsia;
            }
            catch (System.Exception ex)
            {
                AppUtilities.ShowError(this, ex);
            }
        }
        finally
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }

    private void OnGrayClick(object sender, EventArgs e)
    {
        try
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                this.richTextBox.SelectionColor = Color.Gray;
            }
            catch (System.Exception ex)
            {
                AppUtilities.ShowError(this, ex);
            }
        }
        finally
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }

    private void OnBlackClick(object sender, EventArgs e)
    {
        try
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                this.richTextBox.SelectionColor = Color.Black;
            }
            catch (System.Exception ex)
            {
                AppUtilities.ShowError(this, ex);
            }
        }
        finally
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }

    private void OnColorDialogClick(object sender, EventArgs e)
    {
        try
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                System.Windows.Forms.ColorDialog dialog = new System.Windows.Forms.ColorDialog();

                try
                {
                    Color color = this.GetFirstSelectionColor(this.richTextBox, this.workRichTextBox);

                    if (color.IsEmpty)
                    {
                        color = this.richTextBox.SelectionColor;
                    }

                    dialog.Color = color;
                    dialog.ShowHelp = false;

                    if (System.Windows.Forms.DialogResult.Cancel == dialog.ShowDialog())
                    {
                        return;
                    }

                    color = dialog.Color;
                    this.richTextBox.SelectionColor = color;
                }
                finally
                {
                    dialog.Dispose();
                }
            }
            catch (System.Exception ex)
            {
                AppUtilities.ShowError(this, ex);
            }
        }
        finally
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }

    private void OnAlignLeftClick(object sender, EventArgs e)
    {
        try
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                this.richTextBox.SelectionAlignment = HorizontalAlignment.Left;
            }
            catch (System.Exception ex)
            {
                AppUtilities.ShowError(this, ex);
            }
        }
        finally
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }

    private void OnAlignCenterClick(object sender, EventArgs e)
    {
        try
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                this.richTextBox.SelectionAlignment = HorizontalAlignment.Center;
            }
            catch (System.Exception ex)
            {
                AppUtilities.ShowError(this, ex);
            }
        }
        finally
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }

    private void OnAlignRightClick(object sender, EventArgs e)
    {
        try
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                this.richTextBox.SelectionAlignment = HorizontalAlignment.Right;
            }
            catch (System.Exception ex)
            {
                AppUtilities.ShowError(this, ex);
            }
        }
        finally
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }

    private void OnBulletClick(object sender, EventArgs e)
    {
        try
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                bool bullet = this.richTextBox.SelectionBullet;
                this.richTextBox.SelectionBullet = !bullet;
            }
            catch (System.Exception ex)
            {
                AppUtilities.ShowError(this, ex);
            }
        }
        finally
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }

    private void OnInsertDateFirstClick(object sender, EventArgs e)
    {
        try
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                string text = System.DateTime.Now.ToString(ThemeCatalog.ConfigFile);
                this.richTextBox.SelectedText = text;
            }
            catch (System.Exception ex)
            {
                AppUtilities.ShowError(this, ex);
            }
        }
        finally
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }

    private void OnInsertDateSecondClick(object sender, EventArgs e)
    {
        try
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                string text = System.DateTime.Now.ToString(ThemeCatalog.ConfigValue);
                this.richTextBox.SelectedText = text;
            }
            catch (System.Exception ex)
            {
                AppUtilities.ShowError(this, ex);
            }
        }
        finally
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }

    private void OnInsertDateCustomClick(object sender, EventArgs e)
    {
        try
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                DateFormatForm form = new DateFormatForm();

                try
                {
                    if (System.Windows.Forms.DialogResult.Cancel == form.ShowDialog(this))
                    {
                        return;
                    }

                    string text = form.PreviewText();
                    this.richTextBox.SelectedText = text;
                }
                finally
                {
                    form.Dispose();
                }
            }
            catch (System.Exception ex)
            {
                AppUtilities.ShowError(this, ex);
            }
        }
        finally
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }

    private void OnApplyClick(object sender, EventArgs e)
    {
        try
        {
            if (this.applied != null)
            {
                this.applied(this, e);
            }
        }
        catch (System.Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
    }

    private void OnEditorReadOnlyChanged(object sender, EventArgs e)
    {
        bool editable = !this.GetReadOnly();
        this.undoMenuItem.Visible = editable;
        this.redoMenuItem.Visible = editable;
        this.editSeparator1.Visible = editable;
        this.cutMenuItem.Visible = editable;
        this.pasteMenuItem.Visible = editable;
        this.editSeparator2.Visible = editable;
        this.fontMenuItem.Visible = editable;
        this.colorMenuItem.Visible = editable;
        this.alignMenuItem.Visible = editable;
        this.alignLeftMenuItem.Visible = editable;
        this.alignCenterMenuItem.Visible = editable;
        this.alignRightMenuItem.Visible = editable;
        this.bulletMenuItem.Visible = editable;
        this.insertDateMenuItem.Visible = editable;
        this.bulletSeparator.Visible = editable;
        this.insertDateFirstMenuItem.Visible = editable;
        this.insertDateSecondMenuItem.Visible = editable;
        this.insertDateCustomMenuItem.Visible = editable;
        this.insertDateSeparator.Visible = editable;
        this.undoMenuItem.Enabled = editable;
        this.redoMenuItem.Enabled = editable;
        this.cutMenuItem.Enabled = editable;
        this.pasteMenuItem.Enabled = editable;
        this.fontMenuItem.Enabled = editable;
        this.colorMenuItem.Enabled = editable;
        this.alignMenuItem.Enabled = editable;
        this.alignLeftMenuItem.Enabled = editable;
        this.alignCenterMenuItem.Enabled = editable;
        this.alignRightMenuItem.Enabled = editable;
        this.bulletMenuItem.Enabled = editable;
        this.insertDateMenuItem.Enabled = editable;
        this.insertDateFirstMenuItem.Enabled = editable;
        this.insertDateSecondMenuItem.Enabled = editable;
        this.insertDateCustomMenuItem.Enabled = editable;
    }

    internal void BindToolbar(FormattingToolStrip strip)
    {
        this.toolbar = strip;
        this.toolbar.SetEditor(this);
        this.richTextBox.SelectionChanged += new System.EventHandler(this.OnEditorSelectionChanged);
        this.toolbar.FontFamilyBox.SelectedIndexChanged += new System.EventHandler(this.OnFontFamilySelected);
        this.toolbar.FontSizeBox.SelectedIndexChanged += new System.EventHandler(this.OnFontSizeSelected);

        strip.SetState(ControlMode.RichText);
        strip.ToolButtonFirst.Click += new System.EventHandler(this.OnUndoClick);
        strip.ToolButtonSecond.Click += new System.EventHandler(this.OnRedoClick);
        strip.ToolButtonThird.Click += new System.EventHandler(this.OnCutClick);
        strip.ToolButtonFourth.Click += new System.EventHandler(this.OnCopyClick);
        strip.ToolButtonFifth.Click += new System.EventHandler(this.OnPasteClick);
        strip.ListMenuItemOne.Click += new System.EventHandler(this.OnAlignLeftClick);
        strip.ListMenuItemTwo.Click += new System.EventHandler(this.OnAlignCenterClick);
        strip.ListMenuItemThree.Click += new System.EventHandler(this.OnAlignRightClick);
        strip.ToolButtonNinth.Click += new System.EventHandler(this.OnBulletClick);
        strip.ToolButtonTenth.Click += new System.EventHandler(this.OnApplyClick);
        strip.ToolButtonSixth.Click += new System.EventHandler(this.OnBoldClick);
        strip.ToolButtonSeventh.Click += new System.EventHandler(this.OnItalicClick);
        strip.ToolButtonEighth.Click += new System.EventHandler(this.OnUnderlineClick);
        strip.MoreMenuItemOne.Click += new System.EventHandler(this.OnRedClick);
        strip.MoreMenuItemTwo.Click += new System.EventHandler(this.OnOrangeClick);
        strip.MoreMenuItemThree.Click += new System.EventHandler(this.OnYellowClick);
        strip.MoreMenuItemFour.Click += new System.EventHandler(this.OnGreenClick);
        strip.MoreMenuItemFive.Click += new System.EventHandler(this.OnBlueClick);
        strip.MoreMenuItemSix.Click += new System.EventHandler(this.OnPurpleClick);
        strip.MoreMenuItemSeven.Click += new System.EventHandler(this.OnFuchsiaClick);
        strip.MoreMenuItemEight.Click += new System.EventHandler(this.OnGrayClick);
        strip.MoreMenuItemNine.Click += new System.EventHandler(this.OnBlackClick);

        if (this.toolbar != null)
        {
            this.undoMenuItem.EnabledChanged += new System.EventHandler(this.OnUndoEnabledChanged);
            this.redoMenuItem.EnabledChanged += new System.EventHandler(this.OnRedoEnabledChanged);
        }

        this.UpdateUndoRedoButtons();
    }

    private void OnEditorSelectionChanged(object sender, EventArgs e)
    {
        if (!this.richTextBox.Visible)
        {
            return;
        }

        try
        {
            if (this.toolbar != null)
            {
                this.UpdateToolbarFont();
            }
        }
        catch (System.Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
    }

    private void UpdateToolbarFont()
    {
        try
        {
            this.updatingToolbar = true;
            System.Drawing.Font font = this.GetFirstSelectionFont(this.richTextBox, this.workRichTextBox);

            if (font == null)
            {
                font = this.richTextBox.SelectionFont;
            }

            this.toolbar.SetFont(font);
        }
        finally
        {
            this.updatingToolbar = false;
        }
    }

    private void OnFontFamilySelected(object sender, EventArgs e)
    {
        if (this.updatingToolbar)
        {
            return;
        }

        try
        {
            System.Windows.Forms.ToolStripComboBox comboBox = this.toolbar.FontFamilyBox;
            string familyName = comboBox.SelectedItem.ToString();
            this.SetFontFamily(familyName);
        }
        catch (System.Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
    }

    private void OnFontSizeSelected(object sender, EventArgs e)
    {
        if (this.updatingToolbar)
        {
            return;
        }

        try
        {
            System.Windows.Forms.ToolStripComboBox comboBox = this.toolbar.FontSizeBox;
            string text = comboBox.SelectedItem.ToString();
            float size = 9F;

            if (float.TryParse(text, out size))
            {
                this.SetFontSize(size);
            }
        }
        catch (System.Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
    }

    private void OnUndoEnabledChanged(object sender, EventArgs e)
    {
        this.toolbar.ToolButtonFirst.Enabled = this.undoMenuItem.Enabled;
    }

    private void OnRedoEnabledChanged(object sender, EventArgs e)
    {
        this.toolbar.ToolButtonSecond.Enabled = this.redoMenuItem.Enabled;
    }

    private void UpdateUndoRedoButtons()
    {
        if (this.toolbar != null)
        {
            this.toolbar.ToolButtonFirst.Enabled = this.richTextBox.CanUndo;
            this.toolbar.ToolButtonSecond.Enabled = this.richTextBox.CanRedo;
        }
    }
}
