/*
 * A WinForms user control that lists the rows of a DataTable that match a search value, in three
 * columns, with a toolbar and context menu for adding, editing, deleting, moving, sorting, copying
 * and saving them. SetDataTable and SetSearchText both end in ReloadItems, which runs LoadItems to
 * select the matching rows, fill the DataListView and renumber the order column. Each list item
 * keeps its DataRow in Tag, and editing, deleting, moving and sorting all reach the data through
 * that Tag. Each toolbar button is wired to the same handler as its context menu twin, and each
 * handler wraps its work in a wait cursor and an error dialog. Set a table and a non-empty search
 * value first, since an empty value disables the tools and leaves the list empty.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

/// <summary>
/// テーブル一覧コントロールクラス
/// </summary>
public sealed class RecordListControl : UserControl
{
    /// <summary>
    /// Column names of the bound DataTable, read once at type load and used as indexers on every
    /// DataRow; the table passed to SetDataTable must contain all of these columns or row access
    /// throws.
    /// </summary>
    internal static readonly string FilterColumnName = EmbeddedStrings.LookupString(-896231853);
    internal static readonly string TitleColumnName = EmbeddedStrings.LookupString(-896206348);
    internal static readonly string OrderColumnName = EmbeddedStrings.LookupString(-896206356);
    internal static readonly string KeyColumnName = EmbeddedStrings.LookupString(-896206526);
    internal static readonly string DetailColumnName = EmbeddedStrings.LookupString(-896206395);
    internal static readonly string NoteColumnName = EmbeddedStrings.LookupString(-896246290);
    internal static readonly string ExtraColumnName = EmbeddedStrings.LookupString(-896206367);


    /// <summary>
    /// 構築子
    /// </summary>
    public RecordListControl()
    {
        // 各スタイル設定
        this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        // UserPaint, double buffering and AllPaintingInWmPaint together let the control paint
        // itself off-screen, and ResizeRedraw repaints it fully on every resize.
        this.SetStyle(ControlStyles.UserPaint, true);
        this.SetStyle(ControlStyles.ResizeRedraw, true);
        this.SetStyle(ControlStyles.DoubleBuffer, true);
        this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);

        // Must run before any line below, because every control field it assigns is null until
        // then.
        this.InitializeComponent();

        // ======================
        // コントロールイベント
        // ======================

        // 親コンテキストメニューが表示される直前
        this.contextMenu.Opening += new CancelEventHandler(this.ContextMenu_Opening);

        // ======================
        // テーブル一覧イベント
        // ======================

        // テーブル一覧表示設定
        this.listView.Dock = DockStyle.Fill;
        // These settings replace some values set in InitializeComponent; in particular HeaderStyle
        // becomes None, which is the condition ListView_SelectedIndexChanged checks before
        // auto-sizing columns.
        this.listView.SmallImageList = this.imageList;
        this.listView.HeaderStyle = ColumnHeaderStyle.None;
        this.listView.FullRowSelect = true;
        this.listView.ContextMenuStrip = this.contextMenu;
        this.listView.AllowDrop = true;
        // Both list events go to overloads of ListView_ItemEvent that differ only by argument
        // type: activating an item opens the edit dialog, and the delete event runs DeleteItem.
        this.listView.AddItemActivatedHandler(new HyperlinkEventHandler(this.ListView_ItemEvent));
        this.listView.AddItemDeletedHandler(new ElementEventHandler(this.ListView_ItemEvent));

        // 選択インデックス変更通知
        this.listView.SelectedIndexChanged += new EventHandler(this.ListView_SelectedIndexChanged);
        

        // ======================
        // コンテキストメニューイベント
        // ======================

        // 新規作成メニュー選択
        this.addMenuItem.Click += new EventHandler(this.AddItem_Click);
        
        // 編集メニュー選択
        this.editMenuItem.Click += new EventHandler(this.EditItem_Click);
        
        // 削除メニュー選択
        this.deleteMenuItem.Click += new EventHandler(this.DeleteItem_Click);
        
        // 行上移動メニュー選択
        this.moveUpMenuItem.Click += new EventHandler(this.MoveItemUp_Click);
        
        // 行下移動メニュー選択
        this.moveDownMenuItem.Click += new EventHandler(this.MoveItemDown_Click);
        
        // 昇順並び替えメニュー選択
        this.sortAscendingMenuItem.Click += new EventHandler(this.SortAscending_Click);

        // 降順並び替えメニュー選択
        this.sortDescendingMenuItem.Click += new EventHandler(this.SortDescending_Click);
        

        // エクスポートメニュー選択
        this.copyMenuItem.Click += new EventHandler(this.CopyToClipboard_Click);

        // ファイル保存メニュー選択
        this.saveMenuItem.Click += new EventHandler(this.SaveToFile_Click);

        // ======================
        // ツールボックスイベント
        // ======================

        this.addButton.Click += new EventHandler(this.AddItem_Click);
        // Each toolbar button shares its handler with the matching context menu item, so both
        // entry points behave the same.
        this.editButton.Click += new EventHandler(this.EditItem_Click);
        this.deleteButton.Click += new EventHandler(this.DeleteItem_Click);
        this.moveUpButton.Click += new EventHandler(this.MoveItemUp_Click);
        this.moveDownButton.Click += new EventHandler(this.MoveItemDown_Click);
        this.sortAscendingButtonItem.Click += new EventHandler(this.SortAscending_Click);
        this.sortDescendingButtonItem.Click += new EventHandler(this.SortDescending_Click);


        // Icons are assigned on Load rather than here so that SetIcons can skip design mode and so
        // that an ImageList given to SetImageList before Load is the one used.
        this.Load += new EventHandler(this.RecordListControl_Load);


        // ==========
        // 親コントロール初期化
        // ==========
        this.isReordering = false;
        // The same caption string is also assigned to the title column and the section header
        // inside InitializeComponent.
        this.headerText = EmbeddedStrings.LookupString(-896142816);
        this.sectionHeader.Caption(this.headerText);

        // ==========
        // このコントロール初期化
        // ==========

        // ソース名称
        this.sourceName = EmbeddedStrings.LookupString(-896159638);

        // 先頭区切り表示
        this.SetLeadingSeparatorVisible(true);

        // 末尾区切り非表示
        this.SetTrailingSeparatorVisible(false);

        // 絞り込み値
        this.searchText = string.Empty;
    }


    /// <summary>
    /// テーブルデータ
    /// </summary>
    private DataTable dataTable;

    /// <summary>
    /// 行移動中か true:移動中
    /// </summary>
    private bool isReordering;

    /// <summary>
    /// ヘッダーキャプション
    /// </summary>
    private string headerText;


    /// <summary>
    /// ソース名称
    /// </summary>
    private string sourceName;


    /// <summary>
    /// 先頭区切り表示状態か false:非表示 true:表示
    /// </summary>
    private bool leadingSeparatorVisible;
    
    /// <summary>
    /// 末尾区切り表示状態か false:非表示 true:表示
    /// </summary>
    private bool trailingSeparatorVisible;

    /// <summary>
    /// 絞り込み値
    /// </summary>
    private string searchText;
    
    
    /// <summary>
    /// 編集不可状態か false:編集可能 true:編集不可
    /// </summary>
    private bool isReadOnly;
    
    /// <summary>
    /// ヘッダー表示状態か false:非表示 true:表示
    /// </summary>
    private bool headerVisible;

    /// <summary>
    /// Cache of a row key: GetSelectedKey overwrites it from the current selection and
    /// SetSelectedKey sets it directly; SelectItemByKey later searches the list for it.
    /// </summary>
    private string selectedKey;


    /// <summary>
    /// Owns the context menu and image list, which receive it in their constructors, so Dispose
    /// frees them through this container.
    /// </summary>
    private IContainer components;
    private ToolStrip toolStrip;
    private ToolStripButton addButton;
    private ToolStripButton deleteButton;
    private ToolStripSeparator toolSeparator1;
    private ToolStripButton moveUpButton;
    private ToolStripButton moveDownButton;
    private ToolStripSeparator toolSeparator2;
    private ToolStripDropDownButton sortDropDownButton;
    private ToolStripMenuItem sortAscendingButtonItem;
    private ToolStripMenuItem sortDescendingButtonItem;
    private ContextMenuStrip contextMenu;
    private ToolStripMenuItem addMenuItem;
    private ToolStripMenuItem deleteMenuItem;
    private ToolStripSeparator menuSeparator1;
    private ToolStripMenuItem moveUpMenuItem;
    private ToolStripMenuItem moveDownMenuItem;
    private ToolStripSeparator menuSeparator2;
    private ToolStripMenuItem sortMenuItem;
    private ToolStripMenuItem sortAscendingMenuItem;
    private ToolStripMenuItem sortDescendingMenuItem;
    private ImageList imageList;
    private DataListView listView;
    private ColumnHeader titleColumnHeader;
    private ToolStripButton editButton;
    private ToolStripMenuItem editMenuItem;
    private ToolStripSeparator leadingSeparator;
    private ToolStripSeparator trailingSeparator;
    private SectionHeader sectionHeader;
    private ToolStripSeparator menuSeparator3;
    private ToolStripMenuItem copyMenuItem;
    private ToolStripMenuItem saveMenuItem;
    private ColumnHeader detailColumnHeader;
    private ColumnHeader noteColumnHeader;
    
    
    /// <summary>
    /// 終了処理を行います。
    /// </summary>
    /// <param name="disposing"></param>
    protected override void Dispose(bool disposing)
    {
        // The components are freed only on explicit disposal, not when called from a finalizer,
        // and only if InitializeComponent created the container.
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// 初期化処理を行います。
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecordListControl));
        this.toolStrip = new System.Windows.Forms.ToolStrip();
        this.leadingSeparator = new System.Windows.Forms.ToolStripSeparator();
        this.addButton = new System.Windows.Forms.ToolStripButton();
        this.editButton = new System.Windows.Forms.ToolStripButton();
        this.deleteButton = new System.Windows.Forms.ToolStripButton();
        this.toolSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.moveUpButton = new System.Windows.Forms.ToolStripButton();
        this.moveDownButton = new System.Windows.Forms.ToolStripButton();
        this.toolSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        this.sortDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
        this.sortAscendingButtonItem = new System.Windows.Forms.ToolStripMenuItem();
        this.sortDescendingButtonItem = new System.Windows.Forms.ToolStripMenuItem();
        this.trailingSeparator = new System.Windows.Forms.ToolStripSeparator();
        this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.addMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.editMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.menuSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.moveUpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.moveDownMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.menuSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        this.sortMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.sortAscendingMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.sortDescendingMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.menuSeparator3 = new System.Windows.Forms.ToolStripSeparator();
        this.copyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.saveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.imageList = new System.Windows.Forms.ImageList(this.components);
        this.listView = new DataListView();
        this.titleColumnHeader = new ColumnHeader();
        this.sectionHeader = new SectionHeader();
        this.detailColumnHeader = new ColumnHeader();
        this.noteColumnHeader = new ColumnHeader();
        this.toolStrip.SuspendLayout();
        this.contextMenu.SuspendLayout();
        this.SuspendLayout();
        // 
        // toolStrip
        // 
        this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        ToolStripItemCollection toolStripItems = this.toolStrip.Items;
        ToolStripItem[] toolItems = new ToolStripItem[10];
        toolItems[0] = this.leadingSeparator;
        toolItems[1] = this.addButton;
        toolItems[2] = this.editButton;
        toolItems[3] = this.deleteButton;
        toolItems[4] = this.toolSeparator1;
        toolItems[5] = this.moveUpButton;
        toolItems[6] = this.moveDownButton;
        toolItems[7] = this.toolSeparator2;
        toolItems[8] = this.sortDropDownButton;
        toolItems[9] = this.trailingSeparator;
        toolStripItems.AddRange(toolItems);
        this.toolStrip.Location = new System.Drawing.Point(0, 24);
        this.toolStrip.Name = EmbeddedStrings.LookupString(-896207035);
        this.toolStrip.Size = new System.Drawing.Size(200, 25);
        this.toolStrip.TabIndex = 0;
        this.toolStrip.Text = EmbeddedStrings.LookupString(-896207035);
        // 
        // leadingSeparator
        // 
        this.leadingSeparator.Name = EmbeddedStrings.LookupString(-896217612);
        this.leadingSeparator.Size = new System.Drawing.Size(6, 25);
        // 
        // addButton
        // 
        this.addButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.addButton.Image = (Image)resources.GetObject(EmbeddedStrings.LookupString(-896207102));
        this.addButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.addButton.Name = EmbeddedStrings.LookupString(-896206858);
        this.addButton.Size = new System.Drawing.Size(23, 22);
        this.addButton.Text = EmbeddedStrings.LookupString(-896206880);
        // 
        // editButton
        // 
        this.editButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.editButton.Image = (Image)resources.GetObject(EmbeddedStrings.LookupString(-896206867));
        this.editButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.editButton.Name = EmbeddedStrings.LookupString(-896206908);
        this.editButton.Size = new System.Drawing.Size(23, 22);
        this.editButton.Text = EmbeddedStrings.LookupString(-896206919);
        // 
        // deleteButton
        // 
        this.deleteButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.deleteButton.Image = (Image)resources.GetObject(EmbeddedStrings.LookupString(-896206938));
        this.deleteButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.deleteButton.Name = EmbeddedStrings.LookupString(-896206945);
        this.deleteButton.Size = new System.Drawing.Size(23, 22);
        this.deleteButton.Text = EmbeddedStrings.LookupString(-896206962);
        // 
        // toolSeparator1
        // 
        this.toolSeparator1.Name = EmbeddedStrings.LookupString(-896207068);
        this.toolSeparator1.Size = new System.Drawing.Size(6, 25);
        // 
        // moveUpButton
        // 
        this.moveUpButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.moveUpButton.Image = (Image)resources.GetObject(EmbeddedStrings.LookupString(-896217641));
        this.moveUpButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.moveUpButton.Name = EmbeddedStrings.LookupString(-896217660);
        this.moveUpButton.Size = new System.Drawing.Size(23, 22);
        this.moveUpButton.Text = EmbeddedStrings.LookupString(-896217673);
        // 
        // moveDownButton
        // 
        this.moveDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.moveDownButton.Image = (Image)resources.GetObject(EmbeddedStrings.LookupString(-896217696));
        this.moveDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.moveDownButton.Name = EmbeddedStrings.LookupString(-896217701);
        this.moveDownButton.Size = new System.Drawing.Size(23, 22);
        this.moveDownButton.Text = EmbeddedStrings.LookupString(-896217724);
        // 
        // toolSeparator2
        // 
        this.toolSeparator2.Name = EmbeddedStrings.LookupString(-896207749);
        this.toolSeparator2.Size = new System.Drawing.Size(6, 25);
        // 
        // sortDropDownButton
        // 
        this.sortDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.sortDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.sortAscendingButtonItem,
        this.sortDescendingButtonItem});
        this.sortDropDownButton.Image = (Image)resources.GetObject(EmbeddedStrings.LookupString(-896218507));
        this.sortDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.sortDropDownButton.Name = EmbeddedStrings.LookupString(-896218520);
        this.sortDropDownButton.Size = new System.Drawing.Size(29, 22);
        this.sortDropDownButton.Text = EmbeddedStrings.LookupString(-896218535);
        // 
        // sortAscendingButtonItem
        // 
        this.sortAscendingButtonItem.Name = EmbeddedStrings.LookupString(-896218550);
        this.sortAscendingButtonItem.Size = new System.Drawing.Size(110, 22);
        this.sortAscendingButtonItem.Text = EmbeddedStrings.LookupString(-896218572);
        // 
        // sortDescendingButtonItem
        // 
        this.sortDescendingButtonItem.Name = EmbeddedStrings.LookupString(-896218583);
        this.sortDescendingButtonItem.Size = new System.Drawing.Size(110, 22);
        this.sortDescendingButtonItem.Text = EmbeddedStrings.LookupString(-896218598);
        // 
        // trailingSeparator
        // 
        this.trailingSeparator.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
        this.trailingSeparator.Name = EmbeddedStrings.LookupString(-896218609);
        this.trailingSeparator.Size = new System.Drawing.Size(6, 25);
        // 
        // contextMenu
        // 
        ToolStripItemCollection menuItems = this.contextMenu.Items;
        ToolStripItem[] contextItems = new ToolStripItem[11];
        contextItems[0] = this.addMenuItem;
        contextItems[1] = this.editMenuItem;
        contextItems[2] = this.deleteMenuItem;
        contextItems[3] = this.menuSeparator1;
        contextItems[4] = this.moveUpMenuItem;
        contextItems[5] = this.moveDownMenuItem;
        contextItems[6] = this.menuSeparator2;
        contextItems[7] = this.sortMenuItem;
        contextItems[8] = this.menuSeparator3;
        contextItems[9] = this.copyMenuItem;
        contextItems[10] = this.saveMenuItem;
        menuItems.AddRange(contextItems);
        this.contextMenu.Name = EmbeddedStrings.LookupString(-896218391);
        this.contextMenu.Size = new System.Drawing.Size(191, 198);
        // 
        // addMenuItem
        // 
        this.addMenuItem.Name = EmbeddedStrings.LookupString(-896207563);
        this.addMenuItem.ShortcutKeys = Keys.N | Keys.Control;
        this.addMenuItem.Size = new System.Drawing.Size(190, 22);
        this.addMenuItem.Text = EmbeddedStrings.LookupString(-896207577);
        // 
        // editMenuItem
        // 
        this.editMenuItem.Name = EmbeddedStrings.LookupString(-896207586);
        this.editMenuItem.ShortcutKeys = Keys.R | Keys.Control;
        this.editMenuItem.Size = new System.Drawing.Size(190, 22);
        this.editMenuItem.Text = EmbeddedStrings.LookupString(-896207373);
        // 
        // deleteMenuItem
        // 
        this.deleteMenuItem.Name = EmbeddedStrings.LookupString(-896207382);
        this.deleteMenuItem.ShortcutKeyDisplayString = EmbeddedStrings.LookupString(-896207399);
        this.deleteMenuItem.Size = new System.Drawing.Size(190, 22);
        this.deleteMenuItem.Text = EmbeddedStrings.LookupString(-896207417);
        // 
        // menuSeparator1
        // 
        this.menuSeparator1.Name = EmbeddedStrings.LookupString(-896218437);
        this.menuSeparator1.Size = new System.Drawing.Size(187, 6);
        // 
        // moveUpMenuItem
        // 
        this.moveUpMenuItem.Name = EmbeddedStrings.LookupString(-896218474);
        this.moveUpMenuItem.ShortcutKeys = Keys.Up | Keys.Control;
        this.moveUpMenuItem.Size = new System.Drawing.Size(190, 22);
        this.moveUpMenuItem.Text = EmbeddedStrings.LookupString(-896218495);
        // 
        // moveDownMenuItem
        // 
        this.moveDownMenuItem.Name = EmbeddedStrings.LookupString(-896218246);
        this.moveDownMenuItem.ShortcutKeys = Keys.Down | Keys.Control;
        this.moveDownMenuItem.Size = new System.Drawing.Size(190, 22);
        this.moveDownMenuItem.Text = EmbeddedStrings.LookupString(-896218261);
        // 
        // menuSeparator2
        // 
        this.menuSeparator2.Name = EmbeddedStrings.LookupString(-896218276);
        this.menuSeparator2.Size = new System.Drawing.Size(187, 6);
        // 
        // sortMenuItem
        // 
        this.sortMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.sortAscendingMenuItem,
        this.sortDescendingMenuItem});
        this.sortMenuItem.Name = EmbeddedStrings.LookupString(-896218305);
        this.sortMenuItem.Size = new System.Drawing.Size(190, 22);
        this.sortMenuItem.Text = EmbeddedStrings.LookupString(-896218328);
        // 
        // sortAscendingMenuItem
        // 
        this.sortAscendingMenuItem.Name = EmbeddedStrings.LookupString(-896218367);
        this.sortAscendingMenuItem.Size = new System.Drawing.Size(110, 22);
        this.sortAscendingMenuItem.Text = EmbeddedStrings.LookupString(-896218572);
        // 
        // sortDescendingMenuItem
        // 
        this.sortDescendingMenuItem.Name = EmbeddedStrings.LookupString(-896218121);
        this.sortDescendingMenuItem.Size = new System.Drawing.Size(110, 22);
        this.sortDescendingMenuItem.Text = EmbeddedStrings.LookupString(-896218598);
        // 
        // menuSeparator3
        // 
        this.menuSeparator3.Name = EmbeddedStrings.LookupString(-896207436);
        this.menuSeparator3.Size = new System.Drawing.Size(187, 6);
        // 
        // copyMenuItem
        // 
        this.copyMenuItem.Name = EmbeddedStrings.LookupString(-896207470);
        this.copyMenuItem.Size = new System.Drawing.Size(190, 22);
        this.copyMenuItem.Text = EmbeddedStrings.LookupString(-896207485);
        // 
        // saveMenuItem
        // 
        this.saveMenuItem.Name = EmbeddedStrings.LookupString(-896208264);
        this.saveMenuItem.Size = new System.Drawing.Size(190, 22);
        this.saveMenuItem.Text = EmbeddedStrings.LookupString(-896208279);
        // 
        // imageList
        // 
        this.imageList.ImageStream = ((ImageListStreamer)(resources.GetObject(EmbeddedStrings.LookupString(-896206164))));
        this.imageList.TransparentColor = System.Drawing.Color.Transparent;
        this.imageList.Images.SetKeyName(0, EmbeddedStrings.LookupString(-896142591));
        this.imageList.Images.SetKeyName(1, EmbeddedStrings.LookupString(-896206414));
        this.imageList.Images.SetKeyName(2, EmbeddedStrings.LookupString(-896206408));
        this.imageList.Images.SetKeyName(3, EmbeddedStrings.LookupString(-896206423));
        this.imageList.Images.SetKeyName(4, EmbeddedStrings.LookupString(-896208593));
        this.imageList.Images.SetKeyName(5, EmbeddedStrings.LookupString(-896208618));
        this.imageList.Images.SetKeyName(6, EmbeddedStrings.LookupString(-896208637));
        this.imageList.Images.SetKeyName(7, EmbeddedStrings.LookupString(-896208390));
        this.imageList.Images.SetKeyName(8, EmbeddedStrings.LookupString(-896208632));
        this.imageList.Images.SetKeyName(9, EmbeddedStrings.LookupString(-896206444));
        this.imageList.Images.SetKeyName(10, EmbeddedStrings.LookupString(-896206463));
        // 
        // listView
        // 
        ListView.ColumnHeaderCollection columns = this.listView.Columns;
        ColumnHeader[] columnHeaders = new ColumnHeader[3];
        columnHeaders[0] = this.titleColumnHeader;
        columnHeaders[1] = this.detailColumnHeader;
        columnHeaders[2] = this.noteColumnHeader;
        columns.AddRange(columnHeaders);
        this.listView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
        this.listView.HideSelection = false;
        this.listView.LabelEdit = true;
        this.listView.Location = new System.Drawing.Point(4, 48);
        this.listView.MultiSelect = false;
        this.listView.Name = EmbeddedStrings.LookupString(-896208211);
        this.listView.Size = new System.Drawing.Size(188, 120);
        this.listView.TabIndex = 3;
        this.listView.UseCompatibleStateImageBehavior = false;
        this.listView.View = System.Windows.Forms.View.Details;
        // 
        // titleColumnHeader
        // 
        this.titleColumnHeader.Text = EmbeddedStrings.LookupString(-896142816);
        // 
        // sectionHeader
        // 
        this.sectionHeader.BackColor = System.Drawing.Color.SlateGray;
        this.sectionHeader.Dock = System.Windows.Forms.DockStyle.Top;
        this.sectionHeader.ForeColor = System.Drawing.Color.White;
        this.sectionHeader.BackgroundImage(((Image)(resources.GetObject(EmbeddedStrings.LookupString(-896213609)))));
        this.sectionHeader.Location = new System.Drawing.Point(0, 0);
        this.sectionHeader.Name = EmbeddedStrings.LookupString(-896208085);
        this.sectionHeader.BottomLineVisible(true);
        this.sectionHeader.LeftBorderVisible(true);
        this.sectionHeader.RightBorderVisible(true);
        this.sectionHeader.Size = new System.Drawing.Size(200, 24);
        this.sectionHeader.TabIndex = 0;
        this.sectionHeader.TabStop = false;
        this.sectionHeader.Caption(EmbeddedStrings.LookupString(-896142816));
        // 
        // detailColumnHeader
        // 
        this.detailColumnHeader.Text = EmbeddedStrings.LookupString(-896159649);
        // 
        // noteColumnHeader
        // 
        this.noteColumnHeader.Text = EmbeddedStrings.LookupString(-896159694);
        // 
        // RecordListControl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.listView);
        this.Controls.Add(this.toolStrip);
        this.Controls.Add(this.sectionHeader);
        this.Name = EmbeddedStrings.LookupString(-896159707);
        this.Size = new System.Drawing.Size(200, 200);
        this.toolStrip.ResumeLayout(false);
        this.toolStrip.PerformLayout();
        this.contextMenu.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();

    }


    /// <summary>
    /// テーブルデータ取得
    /// </summary>
    /// <returns></returns>
    internal DataTable GetDataTable()
    {
        // Returns the table reference itself; rows changed through the list stay visible to the
        // caller because both share this object.
        return this.dataTable;
    }
    /// <summary>
    /// テーブルデータ設定
    /// </summary>
    /// <param name="table"></param>
    internal void SetDataTable(DataTable table)
    {
        // Replacing the table refills the list at once using the current search value and order
        // column, then refreshes tool states for the now empty selection.
        this.dataTable = table;

        this.ReloadItems();
        this.UpdateToolState();
    }


    /// <summary>
    /// テーブル一覧取得
    /// </summary>
    /// <returns></returns>
    internal DataListView GetListView()
    {
        // Exposes the inner list so outside code can work with it directly; changes made there
        // bypass LoadItems and the order renumbering.
        return this.listView;
    }
    
    /// <summary>
    /// ツールストリップ取得
    /// </summary>
    /// <returns></returns>
    internal ToolStrip GetToolStrip()
    {
        return this.toolStrip;
    }
    
    /// <summary>
    /// アイコン画像取得
    /// </summary>
    /// <returns></returns>
    internal ImageList GetImageList()
    {
        return this.imageList;
    }
    /// <summary>
    /// アイコン画像設定
    /// </summary>
    /// <param name="list"></param>
    internal void SetImageList(ImageList list)
    {
        // Only the field changes; the list and the tool icons pick up the new list when SetIcons
        // runs on Load, so calling this after Load has no visible effect until icons are set
        // again.
        this.imageList = list;
    }
    
    /// <summary>
    /// 行移動中取得 true:移動中
    /// </summary>
    /// <returns></returns>
    internal bool GetIsReordering()
    {
        // True only while MoveItemUp or MoveItemDown is running, which lets code that reacts to
        // list changes tell a move apart from other edits.
        return this.isReordering;
    }
    
    /// <summary>
    /// キャプション取得
    /// </summary>
    /// <returns></returns>
    public string GetHeaderText()
    {
        // Reads the caption back from the section header so the field matches whatever the header
        // currently shows.
        this.headerText = this.sectionHeader.Caption();

        return this.headerText;
    }
    /// <summary>
    /// キャプション設定
    /// </summary>
    /// <param name="caption"></param>
    public void SetHeaderText(string caption)
    {
        this.headerText = caption;
        // Keeps the field and the displayed header caption in step; the title column header is not
        // changed.
        this.sectionHeader.Caption(this.headerText);
    }


    /// <summary>
    /// ソース名称取得
    /// </summary>
    /// <returns></returns>
    internal string GetSourceName()
    {
        return this.sourceName;
    }
    /// <summary>
    /// ソース名称設定
    /// </summary>
    /// <param name="text"></param>
    internal void SetSourceName(string text)
    {
        this.sourceName = text;
    }


    /// <summary>
    /// 先頭区切り表示状態取得
    /// </summary>
    /// <returns></returns>
    internal bool GetLeadingSeparatorVisible()
    {
        return this.leadingSeparatorVisible;
    }
    /// <summary>
    /// 先頭区切り表示状態設定
    /// </summary>
    /// <param name="visible"></param>
    internal void SetLeadingSeparatorVisible(bool visible)
    {
        this.leadingSeparatorVisible = visible;
        // Stores the flag and applies it to the separator at once, so the getter always matches
        // what is shown.
        this.leadingSeparator.Visible = this.leadingSeparatorVisible;
    }


    /// <summary>
    /// 末尾区切り表示状態取得
    /// </summary>
    /// <returns></returns>
    internal bool GetTrailingSeparatorVisible()
    {
        return this.trailingSeparatorVisible;
    }
    /// <summary>
    /// 末尾区切り表示状態設定
    /// </summary>
    /// <param name="visible"></param>
    internal void SetTrailingSeparatorVisible(bool visible)
    {
        this.trailingSeparatorVisible = visible;
        // Stores the flag and applies it to the right-aligned trailing separator at once.
        this.trailingSeparator.Visible = this.trailingSeparatorVisible;
    }


    /// <summary>
    /// 絞り込み値取得
    /// </summary>
    /// <returns></returns>
    public string GetSearchText()
    {
        return this.searchText;
    }
    /// <summary>
    /// 絞り込み値設定
    /// </summary>
    /// <param name="text"></param>
    public void SetSearchText(string text)
    {
        // The text must not be null, because its Length is read next.
        this.searchText = text;

        // An empty search value makes the control read-only by disabling the whole toolbar and
        // context menu; any non-empty value enables them again.
        if (this.searchText.Length == 0)
        {
            this.SetIsReadOnly(true);
        }
        else
        {
            this.SetIsReadOnly(false);
        }

        // Reloads with the default order column; with an empty value LoadItems clears the list and
        // adds nothing.
        this.ReloadItems();
    }


    /// <summary>
    /// 編集不可状態取得
    /// </summary>
    /// <returns></returns>
    internal bool GetIsReadOnly()
    {
        return this.isReadOnly;
    }
    /// <summary>
    /// 編集不可状態設定
    /// </summary>
    /// <param name="readOnly"></param>
    internal void SetIsReadOnly(bool readOnly)
    {
        this.isReadOnly = readOnly;

        // Enabled on the whole tool strip and context menu overrides the per-item states from
        // UpdateToolState without changing them.
        if (this.isReadOnly)
        {
            this.toolStrip.Enabled = false;
            this.contextMenu.Enabled = false;
        }
        else
        {
            this.toolStrip.Enabled = true;
            this.contextMenu.Enabled = true;
        }
    }


    /// <summary>
    /// タイトル表示状態取得
    /// </summary>
    /// <returns></returns>
    internal bool GetHeaderVisible()
    {
        return this.headerVisible;
    }
    /// <summary>
    /// タイトル表示状態設定
    /// </summary>
    /// <param name="visible"></param>
    internal void SetHeaderVisible(bool visible)
    {
        this.headerVisible = visible;
        // Shows or hides the top section header; the field records the last value set.
        this.sectionHeader.Visible = this.headerVisible;
    }


    /// <summary>
    /// 選択テーブルキー名称を取得します。
    /// </summary>
    /// <returns></returns>
    internal string GetSelectedKey()
    {
        // With nothing selected the cached key is reset to an empty string, so a later
        // SelectItemByKey matches no row unless a row key is itself empty.
        if (this.listView.SelectedItems.Count == 0)
        {
            this.selectedKey = string.Empty;
            return this.selectedKey;
        }

        // Relies on every item's Tag holding its DataRow, as LoadItems and AddItem set it;
        // MultiSelect is off, so the first selected item is the only one.
        DataRow row = (DataRow)this.listView.SelectedItems[0].Tag;

        this.selectedKey = row[KeyColumnName].ToString();

        return this.selectedKey;
    }
    /// <summary>
    /// 選択テーブルキー名称を設定します。
    /// </summary>
    /// <param name="keyName"></param>
    internal void SetSelectedKey(string keyName)
    {
        this.selectedKey = keyName;
    }


    /// <summary>
    /// コントロールが読み込まれました。
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void RecordListControl_Load(object sender, System.EventArgs e)
    {
        // Skips icon setup in the designer, where the image resources and lookups are not needed.
        if (this.DesignMode)
        {
            return;
        }

        this.SetIcons();
    }


    /// <summary>
    /// アイコン設定
    /// </summary>
    private void SetIcons()
    {
        // Reattaches the list in case SetImageList replaced it after the constructor assigned the
        // original one.
        this.listView.SmallImageList = this.imageList;

        // Images are looked up by key; ImageList returns null for a key it does not hold, which
        // leaves the item without an icon instead of throwing.
        this.addMenuItem.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896206414)];
        this.editMenuItem.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896206408)];
        this.deleteMenuItem.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896206423)];
        this.moveUpMenuItem.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896208593)];
        this.moveDownMenuItem.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896208618)];
        this.sortMenuItem.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896208637)];
        this.sortAscendingMenuItem.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896208632)];
        this.sortDescendingMenuItem.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896208390)];
        this.copyMenuItem.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896206444)];
        this.saveMenuItem.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896206463)];

        // Each toolbar button gets the same key as its menu twin above, so the two always show the
        // same image.
        this.addButton.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896206414)];
        this.editButton.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896206408)];
        this.deleteButton.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896206423)];
        this.moveUpButton.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896208593)];
        this.moveDownButton.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896208618)];
        this.sortDropDownButton.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896208637)];
        this.sortAscendingButtonItem.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896208632)];
        this.sortDescendingButtonItem.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896208390)];
    }


    /// <summary>
    /// リスト項目再読込
    /// </summary>
    private void ReloadItems()
    {
        // The default order column keeps the saved order; ReloadSorted calls LoadItems directly
        // with a title sort instead.
        this.LoadItems(OrderColumnName);
    }
    /// <summary>
    /// リスト項目設定
    /// </summary>
    /// <param name="sortOrder"></param>
    private void LoadItems(string sortOrder)
    {
        try
        {
            // Every return inside this try still runs the finally block, so EndUpdate always pairs
            // with this BeginUpdate and tool states are always refreshed.
            this.listView.BeginUpdate();

            // The list is emptied before the checks below, so a null table or an empty search
            // value leaves it empty.
            this.ClearItems();

            if (this.dataTable == null)
            {
                return;
            }

            // 絞り込み値なしなら終了
            if (this.searchText.Length == 0)
            {
                return;
            }

            // Builds a DataTable.Select filter from the filter column name, two fixed strings and
            // the raw search value; the same expression is rebuilt in AddItem so new rows match
            // the current view.
            string query = EmbeddedStrings.LookupString(-896207318) + this.searchText + EmbeddedStrings.LookupString(-896207295);

            string key = FilterColumnName + query;

            // Select returns only the matching rows, ordered by the sortOrder expression.
            DataRow[] sorted = this.dataTable.Select(key, sortOrder);

            int n = 0;

            // Each row is shown with its title and two formatted values, while the row itself
            // keeps the raw text.
            for (int i = 0; i < sorted.Length; i++)
            {
                DataRow row = sorted[i];

                string name = row[TitleColumnName].ToString();
                string table = row[DetailColumnName].ToString();
                string comment = row[NoteColumnName].ToString();

                // Only the displayed strings pass through the AppUtilities formatters; EditItem
                // later reads the unformatted values back from the row.
                string table2 = AppUtilities.FormatDate(table, ThemeCatalog.ConfigFile);
                string comment2 = AppUtilities.FormatMonthDay(comment, ThemeCatalog.ConfigName);

                ListViewItem item = this.listView.AddItem(false, new string[] { name, table2, comment2 });

                // The Tag link is what every other operation uses to find the row behind an item.
                item.Tag = row;

                this.SetItemImage(item);

                // Renumbers the order column from zero in the order just loaded, closing any gaps:
                // rows with stored orders 2, 5 and 9 become 0, 1 and 2.
                row[OrderColumnName] = n;

                n++;
            }

            // Runs once after all items are added, sizing the columns to the widest text.
            this.listView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
        }
        finally
        {
            this.UpdateToolState();
            this.listView.EndUpdate();
        }
    }
    /// <summary>
    /// リスト項目描画設定
    /// </summary>
    /// <param name="item"></param>
    private void SetItemImage(ListViewItem item)
    {
        // Every item gets the first image in the list, whose key is set first in
        // InitializeComponent.
        item.ImageIndex = 0;
    }
    /// <summary>
    /// リスト項目並び順設定
    /// </summary>
    private void UpdateItemOrder()
    {
        // Writes each item's current list position into its row's order column, so the table
        // follows what the user sees; moving the item at index 2 up makes its order 1 and the
        // displaced row's order 2.
        foreach (ListViewItem li in this.listView.Items)
        {
            int n = li.Index;

            DataRow dataRow = (DataRow)li.Tag;

            dataRow[OrderColumnName] = n;
        }
    }


    /// <summary>
    /// リスト項目クリア
    /// </summary>
    internal void ClearItems()
    {
        // Removes only list items; the DataRows in the table are left untouched.
        this.listView.Items.Clear();
    }


    /// <summary>
    /// ツールがクリックされました。
    /// 新規作成クリック
    /// </summary>
    /// <returns></returns>
    internal ListViewItem AddItem()
    {
        // Returns the new item, or null when the dialog is cancelled; EndUpdate still runs in the
        // finally block on that early return.
        ListViewItem result;

        try
        {
            this.listView.BeginUpdate();

            // 入力初期値設定
            string name = string.Empty;
            string table = string.Empty;
            string comment = string.Empty;
            string keyName = string.Empty;
            
            // 入力画面表示
            using (TaskEditorForm dialog = new TaskEditorForm())
            {
                // The dialog opens with empty fields; its four values become the title, detail,
                // note and extra columns.
                dialog.Text = EmbeddedStrings.LookupString(-896159718);

                // キャンセルなら終了
                if (DialogResult.Cancel == dialog.ShowDialog(this))
                {
                    return null;
                }

                name = dialog.Title();
                table = dialog.StartDate();
                comment = dialog.EndDate();
                keyName = dialog.Notes();
            }

            // テーブルキー採番
            string autoKeyName = AppUtilities.GetNextValue(this.dataTable, KeyColumnName);

            // Same filter expression as LoadItems, so only rows visible under the current search
            // value are counted.
            string term = FilterColumnName + EmbeddedStrings.LookupString(-896207318) + this.searchText + EmbeddedStrings.LookupString(-896207295);
            // Orders by the order column with the same suffix ReloadSorted appends when descending
            // is true, and takes its first row's order value as the base.
            string order = OrderColumnName + EmbeddedStrings.LookupString(-896207147);

            DataRow[] countTable = this.dataTable.Select(term, order);

            // 行位置
            int position = 0;

            // With no matching rows, or an order value that does not parse, position stays 0, so
            // the new row gets order 1; if the first row's order is 4, the new row gets 5.
            if (0 < countTable.Length)
            {
                string number = countTable[0][OrderColumnName].ToString();

                int.TryParse(number, out position);
            }

            position++;

            DataRow newRow = this.dataTable.NewRow();

            // The key comes from AppUtilities.GetNextValue over the key column of the whole table,
            // not only the filtered rows.
            newRow[KeyColumnName] = autoKeyName;
            // Storing the current search value in the filter column makes the new row match the
            // LoadItems filter, so it stays in the list on the next reload.
            newRow[FilterColumnName] = this.searchText;
            newRow[TitleColumnName] = name;
            newRow[OrderColumnName] = position;
            newRow[DetailColumnName] = table;
            newRow[NoteColumnName] = comment;
            newRow[ExtraColumnName] = keyName;

            // The row is added to the table before the list item, so the item's Tag always points
            // at a row that belongs to the table.
            this.dataTable.Rows.Add(newRow);

            string table2 = AppUtilities.FormatDate(table, ThemeCatalog.ConfigFile);
            string comment2 = AppUtilities.FormatMonthDay(comment, ThemeCatalog.ConfigName);

            ListViewItem item = this.listView.AddItem(true, new string[] { name, table2, comment2 });

            item.Tag = newRow;

            this.SetItemImage(item);
            
            this.listView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
            
            // Selecting the new item raises the selection change, which refreshes the tool states.
            item.Selected = true;
            item.Focused = true;

            result = item;
        }
        finally
        {
            this.listView.EndUpdate();
        }
        return result;
    }


    /// <summary>
    /// ツールがクリックされました。
    /// 編集クリック
    /// </summary>
    /// <returns></returns>
    internal bool EditItem()
    {
        bool result;

        try
        {
            // With nothing selected there is nothing to edit; the method returns false and no
            // dialog opens.
            if (this.listView.SelectedItems.Count == 0)
            {
                return false;
            }

            this.listView.BeginUpdate();

            ListViewItem item = this.listView.SelectedItems[0];
            DataRow row = (DataRow)item.Tag;

            string name = row[TitleColumnName].ToString();
            string table = row[DetailColumnName].ToString();
            string comment = row[NoteColumnName].ToString();
            // The dialog is seeded with the row's raw values, not the formatted text shown in the
            // list.
            string keyName = row[ExtraColumnName].ToString();

            using (TaskEditorForm dialog = new TaskEditorForm())
            {
                dialog.Text = EmbeddedStrings.LookupString(-896159729);
                dialog.Title(name);
                dialog.StartDate(table);
                dialog.EndDate(comment);
                dialog.Notes(keyName);

                // キャンセルなら終了
                if (DialogResult.Cancel == dialog.ShowDialog(this))
                {
                    return false;
                }

                name = dialog.Title();
                table = dialog.StartDate();
                comment = dialog.EndDate();
                keyName = dialog.Notes();
            }

            // The row is updated first; the list then shows the formatted forms of the same
            // values.
            row[TitleColumnName] = name;
            row[DetailColumnName] = table;
            row[NoteColumnName] = comment;
            row[ExtraColumnName] = keyName;

            string table2 = AppUtilities.FormatDate(table, ThemeCatalog.ConfigFile);
            string comment2 = AppUtilities.FormatMonthDay(comment, ThemeCatalog.ConfigName);

            // Rewrites the item's text in place, so it keeps its position and selection.
            this.listView.UpdateItem(item, new string[] { name, table2, comment2 });

            item.Tag = row;

            this.SetItemImage(item);
            this.listView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);

            result = true;
        }
        finally
        {
            this.listView.EndUpdate();
        }
        return result;
    }


    /// <summary>
    /// ツールがクリックされました。
    /// 削除クリック
    /// </summary>
    internal void DeleteItem()
    {
        if (this.listView.SelectedItems.Count == 0)
        {
            return;
        }

        ListViewItem item = this.listView.SelectedItems[0];

        string name = item.Text;

        DataRow row = (DataRow)item.Tag;

        string keyName = row[KeyColumnName].ToString();

        // Removal goes through DataListView.RemoveItem; when it returns false the method stops
        // without resizing columns.
        if (!this.listView.RemoveItem(item, true))
        {
            return;
        }

        this.listView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
    }


    /// <summary>
    /// ツールがクリックされました。
    /// 行上移動クリック
    /// </summary>
    internal void MoveItemUp()
    {
        try
        {
            // The flag is raised for the move and cleared in finally, so it never stays set after
            // an exception.
            this.isReordering = true;

            this.listView.MoveSelectedUp();
            // After the list moves the item, the order column is rewritten from the new list
            // positions.
            this.UpdateItemOrder();
        }
        finally
        {
            this.isReordering = false;
        }
    }


    /// <summary>
    /// ツールがクリックされました。
    /// 行下移動クリック
    /// </summary>
    internal void MoveItemDown()
    {
        try
        {
            this.isReordering = true;

            this.listView.MoveSelectedDown();
            // Same as moving up: the list moves first, then every row's order is rewritten from
            // list indexes.
            this.UpdateItemOrder();
        }
        finally
        {
            this.isReordering = false;
        }
    }


    /// <summary>
    /// 名称順に並び替えてリスト項目を設定します。
    /// </summary>
    /// <param name="descending"></param>
    internal void ReloadSorted(bool descending)
    {
        ListViewItem selectedItem = null;
        string selectedKeyName = string.Empty;

        // The selected row's key is saved because LoadItems clears the list and the old item
        // object is gone afterwards.
        if (0 < this.listView.SelectedItems.Count)
        {
            selectedItem = this.listView.SelectedItems[0];

            DataRow item = (DataRow)selectedItem.Tag;

            selectedKeyName = item[KeyColumnName].ToString();
        }

        // Sorts by the title column; the descending flag appends the same suffix AddItem uses with
        // the order column.
        string sortBy = TitleColumnName;

        if (descending)
        {
            sortBy += EmbeddedStrings.LookupString(-896207147);
        }

        // LoadItems sorts, refills and numbers the rows from zero, so the sorted order becomes the
        // new saved order.
        this.LoadItems(sortBy);

        // Writes order values from list indexes again; after LoadItems these match the numbers it
        // already assigned.
        this.UpdateItemOrder();

        this.UpdateToolState();

        // The selection is restored by key; if the row no longer matches the filter, no item is
        // selected.
        if (selectedItem != null)
        {
            for (int n = 0; n < this.listView.Items.Count; n++)
            {
                ListViewItem item = this.listView.Items[n];

                DataRow row = (DataRow)item.Tag;

                string keyName = row[KeyColumnName].ToString();

                if (keyName == selectedKeyName)
                {
                    item.Selected = true;
                    item.Focused = true;
                    // Scrolls so the restored item is in view, then returns at the first match.
                    item.EnsureVisible();

                    return;
                }
            }
        }
    }


    /// <summary>
    /// クリップボードへエクスポートします。
    /// </summary>
    private void CopyToClipboard()
    {
        // The list is turned into text by AppUtilities.ListViewToText; with an empty result
        // nothing is copied and no message appears.
        string tsv = AppUtilities.ListViewToText(this.listView, false);

        if (0 < tsv.Length)
        {
            Clipboard.SetText(tsv);

            AppUtilities.ShowInfo(this, EmbeddedStrings.LookupString(-896207170));
        }
    }


    /// <summary>
    /// ファイルに保存します。
    /// </summary>
    private void SaveToFile()
    {
        SaveFileDialog dialog = new SaveFileDialog();

        // Dialog title and file filter come from ThemeCatalog values.
        dialog.Title = ThemeCatalog.FontStyle;
        dialog.Filter = ThemeCatalog.ExtensionText;

        // キャンセルなら終了
        if (DialogResult.Cancel == dialog.ShowDialog(this))
        {
            return;
        }

        string path = dialog.FileName;

        string tsv = AppUtilities.ListViewToText(this.listView, false);

        try
        {
            // The file is written with code page 932, the Windows Japanese Shift_JIS encoding,
            // replacing any existing file at that path.
            File.WriteAllText(path, tsv, System.Text.Encoding.GetEncoding(932));
        }
        catch
        {
            AppUtilities.ShowWarning(this, EmbeddedStrings.LookupString(-896207225));
        }
    }


    /// <summary>
    /// コンテキストメニューが表示されます。
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ContextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            // Refreshes the selection-dependent items just before the menu appears, so their state
            // matches the current selection.
            this.UpdateToolState();
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }


    /// <summary>
    /// ツールボックスツールがクリックされました。
    /// 新規作成クリック
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void AddItem_Click(object sender, System.EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            // The returned item or null is not needed here; a cancelled dialog simply ends the
            // action.
            this.AddItem();
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }


    /// <summary>
    /// ツールボックスツールがクリックされました。
    /// 編集クリック
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void EditItem_Click(object sender, System.EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            // The bool result is ignored here; a cancel or an empty selection leaves everything as
            // it was.
            this.EditItem();
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }


    /// <summary>
    /// ツールボックスツールがクリックされました。
    /// 削除クリック
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void DeleteItem_Click(object sender, System.EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            this.DeleteItem();
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }


    /// <summary>
    /// ツールボックスツールがクリックされました。
    /// 行上移動クリック
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void MoveItemUp_Click(object sender, System.EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            this.MoveItemUp();
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }


    /// <summary>
    /// ツールボックスツールがクリックされました。
    /// 行下移動クリック
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void MoveItemDown_Click(object sender, System.EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            this.MoveItemDown();
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }


    /// <summary>
    /// ツールボックスツールがクリックされました。
    /// テーブル名昇順クリック
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void SortAscending_Click(object sender, System.EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            // Ascending sort by title; the current selection is restored afterwards by row key.
            this.ReloadSorted(false);
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }


    /// <summary>
    /// ツールボックスツールがクリックされました。
    /// テーブル名降順クリック
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void SortDescending_Click(object sender, System.EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            // Same as ascending but with the descending suffix on the sort expression.
            this.ReloadSorted(true);
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }


    /// <summary>
    /// ツールボックスツールがクリックされました。
    /// エクスポートクリック
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void CopyToClipboard_Click(object sender, System.EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            this.CopyToClipboard();
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }


    /// <summary>
    /// ツールボックスツールがクリックされました。
    /// ファイル保存クリック
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void SaveToFile_Click(object sender, System.EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            this.SaveToFile();
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }


    /// <summary>
    /// 項目が実行されました。
    /// 編集
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ListView_ItemEvent(object sender, ListItemEventArgs3 e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            // Activating an item opens the same edit dialog as the Edit tool.
            this.EditItem();
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }


    /// <summary>
    /// 項目削除
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ListView_ItemEvent(object sender, ListViewItemArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            // The list's delete event runs DeleteItem on the current selection.
            this.DeleteItem();
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }


    /// <summary>
    /// テーブル名称変更されました。
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ListView_AfterLabelEdit(object sender, LabelEditEventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            // A null label means the edit was cancelled, so the row keeps its title.
            if (e.Label == null)
            {
                return;
            }

            string name = e.Label;

            // e.Item is the item's index in the list, which leads to its row through Tag.
            ListViewItem item = this.listView.Items[e.Item];

            DataRow row = (DataRow)item.Tag;

            row[TitleColumnName] = name;

            // Pending window messages are processed first, and the column width is recalculated
            // only after that.
            Application.DoEvents();

            this.listView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }
    
    
    /// <summary>
    /// 選択インデックスが変更されました。
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ListView_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            this.UpdateToolState();

            // Auto-sizing here happens only when the header is hidden, which the constructor sets.
            if (this.listView.HeaderStyle == ColumnHeaderStyle.None)
            {
                this.listView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
            }
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }


    /// <summary>
    /// ツールの有効状態を設定
    /// </summary>
    private void UpdateToolState()
    {
        // Edit, delete and both move tools need a selection; add, sort, copy and save are never
        // disabled here.
        if (this.listView.SelectedItems.Count == 0)
        {
            this.editMenuItem.Enabled = false;
            this.deleteMenuItem.Enabled = false;
            this.moveUpMenuItem.Enabled = false;
            this.moveDownMenuItem.Enabled = false;

            this.editButton.Enabled = false;
            this.deleteButton.Enabled = false;
            this.moveUpButton.Enabled = false;
            this.moveDownButton.Enabled = false;
        }
        else
        {
            this.editMenuItem.Enabled = true;
            this.deleteMenuItem.Enabled = true;
            this.moveUpMenuItem.Enabled = true;
            this.moveDownMenuItem.Enabled = true;

            this.editButton.Enabled = true;
            this.deleteButton.Enabled = true;
            this.moveUpButton.Enabled = true;
            this.moveDownButton.Enabled = true;
        }
    }
    
    
    /// <summary>
    /// 全クリア
    /// </summary>
    internal void ClearAll()
    {
        // Clears the list items only, then disables the selection-dependent tools now that nothing
        // is selected.
        this.listView.Items.Clear();

        this.UpdateToolState();
    }
    
    
    /// <summary>
    /// 行選択
    /// </summary>
    internal void SelectItemByKey()
    {
        try
        {
            // Looks for the row whose key equals the cached selectedKey and selects the first
            // match.
            for (int n = 0; n < this.listView.Items.Count; n++)
            {
                DataRow row = (DataRow)this.listView.Items[n].Tag;

                string keyName = row[KeyColumnName].ToString();

                if (this.selectedKey == keyName)
                {
                    ListViewItem item = this.listView.Items[n];
                    item.Selected = true;
                    item.Focused = true;
                    item.EnsureVisible();

                    break;
                }
            }
        }
        catch
        { }
    }
}
