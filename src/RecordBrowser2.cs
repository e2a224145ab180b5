/*
 * A WinForms user control that shows the rows of a DataTable as a one-column list, with a toolbar
 * and a context menu for add, edit, remove, move up/down, sort by title and details. The host
 * passes the table to SetRecords, which rebuilds the list sorted by the order column. Each list
 * item keeps its DataRow in Tag, so edits, moves and sorts write back into that same table. Add
 * and edit open a modal EntryDialog3 filled with the category and group tables set beforehand.
 * Removal and selection changes are reported to the host through two delegate chains.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Web;
using System.Windows.Forms;

public sealed class RecordBrowser2 : UserControl
{
    #region Designer Generated Code
    /// <summary>
    /// Container that owns the image lists and the context menu; Dispose releases everything
    /// registered with it.
    /// </summary>
    private IContainer components;
    private Panel listPanel;
    private ToolStripButton editButton;
    private ToolStripButton removeButton;
    private ToolStripSeparator separator3;
    private ToolStripButton detailsButton;
    private ToolStripButton addButton;
    private ToolStripSeparator separator1;
    private ToolStrip toolStrip;
    private SectionHeader header;
    private ToolStripButton moveUpButton;
    private ToolStripButton moveDownButton;
    private ToolStripSeparator separator2;
    /// <summary>
    /// Named images for the toolbar buttons and menu items. ApplyImages reads them by key at Load,
    /// so a list swapped in with SetItemImages must be in place before Load to reach the buttons.
    /// </summary>
    private ImageList itemImages;
    /// <summary>
    /// Becomes the list's SmallImageList; the image key stored in each row is looked up here.
    /// </summary>
    private ImageList listImages;
    private DataListView recordList;
    private ToolStripSeparator separator4;
    private ToolStripDropDownButton sortDropDown;
    private ToolStripMenuItem sortAscendingButton;
    private ToolStripMenuItem sortDescendingButton;
    private ContextMenuStrip contextMenu;
    private ToolStripMenuItem addMenuItem;
    private ToolStripMenuItem editMenuItem;
    private ToolStripMenuItem removeMenuItem;
    private ToolStripSeparator menuSeparator1;
    private ToolStripMenuItem moveUpMenuItem;
    private ToolStripMenuItem moveDownMenuItem;
    private ToolStripSeparator menuSeparator2;
    private ToolStripMenuItem sortMenuItem;
    private ToolStripMenuItem sortAscendingMenuItem;
    private ToolStripMenuItem sortDescendingMenuItem;
    private ToolStripSeparator menuSeparator3;
    private ToolStripMenuItem detailsMenuItem;
    private DelayedToolTip toolTip;

    /// <summary>
    /// Designer layout. The positions and sizes given to listPanel and recordList are placeholders,
    /// because the constructor docks both to Fill afterwards and also hides the column header.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new Container();
        var resources = new ComponentResourceManager(typeof(RecordBrowser2));
        this.listPanel = new Panel();
        this.recordList = new DataListView();
        this.editButton = new ToolStripButton();
        this.removeButton = new ToolStripButton();
        this.separator3 = new ToolStripSeparator();
        this.detailsButton = new ToolStripButton();
        this.addButton = new ToolStripButton();
        this.separator1 = new ToolStripSeparator();
        this.toolStrip = new ToolStrip();
        this.separator4 = new ToolStripSeparator();
        this.moveUpButton = new ToolStripButton();
        this.moveDownButton = new ToolStripButton();
        this.separator2 = new ToolStripSeparator();
        this.sortDropDown = new ToolStripDropDownButton();
        this.sortAscendingButton = new ToolStripMenuItem();
        this.sortDescendingButton = new ToolStripMenuItem();
        this.itemImages = new ImageList(this.components);
        this.listImages = new ImageList(this.components);
        this.contextMenu = new ContextMenuStrip(this.components);
        this.addMenuItem = new ToolStripMenuItem();
        this.editMenuItem = new ToolStripMenuItem();
        this.removeMenuItem = new ToolStripMenuItem();
        this.menuSeparator1 = new ToolStripSeparator();
        this.moveUpMenuItem = new ToolStripMenuItem();
        this.moveDownMenuItem = new ToolStripMenuItem();
        this.menuSeparator2 = new ToolStripSeparator();
        this.sortMenuItem = new ToolStripMenuItem();
        this.sortAscendingMenuItem = new ToolStripMenuItem();
        this.sortDescendingMenuItem = new ToolStripMenuItem();
        this.menuSeparator3 = new ToolStripSeparator();
        this.detailsMenuItem = new ToolStripMenuItem();
        this.header = new SectionHeader();
        this.toolTip = new DelayedToolTip();
        this.listPanel.SuspendLayout();
        this.toolStrip.SuspendLayout();
        this.contextMenu.SuspendLayout();
        this.SuspendLayout();
        // 
        // listPanel
        // 
        this.listPanel.Controls.Add(this.recordList);
        this.listPanel.Location = new Point(4, 56);
        this.listPanel.Name = EmbeddedStrings.LookupString(-896215263);
        this.listPanel.Size = new Size(200, 263);
        this.listPanel.TabIndex = 2;
        // 
        // recordList
        // 
        this.recordList.HeaderStyle = ColumnHeaderStyle.Nonclickable;
        this.recordList.HideSelection = false;
        this.recordList.LabelEdit = true;
        this.recordList.Location = new Point(4, 4);
        this.recordList.MultiSelect = false;
        this.recordList.Name = EmbeddedStrings.LookupString(-896208211);
        this.recordList.Size = new Size(121, 97);
        this.recordList.TabIndex = 0;
        this.recordList.UseCompatibleStateImageBehavior = false;
        this.recordList.View = View.Details;
        // 
        // editButton
        // 
        this.editButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.editButton.Image = (Image)resources.GetObject(EmbeddedStrings.LookupString(-896206867));
        this.editButton.ImageTransparentColor = Color.Magenta;
        this.editButton.Name = EmbeddedStrings.LookupString(-896206908);
        this.editButton.Size = new Size(23, 22);
        this.editButton.Text = EmbeddedStrings.LookupString(-896206919);
        // 
        // removeButton
        // 
        this.removeButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.removeButton.Image = (Image)resources.GetObject(EmbeddedStrings.LookupString(-896206938));
        this.removeButton.ImageTransparentColor = Color.Magenta;
        this.removeButton.Name = EmbeddedStrings.LookupString(-896206945);
        this.removeButton.Size = new Size(23, 22);
        this.removeButton.Text = EmbeddedStrings.LookupString(-896206962);
        // 
        // separator3
        // 
        this.separator3.Name = EmbeddedStrings.LookupString(-896145491);
        this.separator3.Size = new Size(6, 25);
        // 
        // detailsButton
        // 
        this.detailsButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.detailsButton.Image = (Image)resources.GetObject(EmbeddedStrings.LookupString(-896213762));
        this.detailsButton.ImageTransparentColor = Color.Magenta;
        this.detailsButton.Name = EmbeddedStrings.LookupString(-896213803);
        this.detailsButton.Size = new Size(23, 22);
        this.detailsButton.Text = EmbeddedStrings.LookupString(-896213814);
        // 
        // addButton
        // 
        this.addButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.addButton.Image = (Image)resources.GetObject(EmbeddedStrings.LookupString(-896207102));
        this.addButton.ImageTransparentColor = Color.Magenta;
        this.addButton.Name = EmbeddedStrings.LookupString(-896206858);
        this.addButton.Size = new Size(23, 22);
        this.addButton.Text = EmbeddedStrings.LookupString(-896206880);
        // 
        // separator1
        // 
        this.separator1.Name = EmbeddedStrings.LookupString(-896207068);
        this.separator1.Size = new Size(6, 25);
        // 
        // toolStrip
        // 
        this.toolStrip.GripStyle = ToolStripGripStyle.Hidden;
        this.toolStrip.Items.AddRange(new ToolStripItem[] {this.separator1,
                this.addButton,
                this.editButton,
                this.removeButton,
                this.separator4,
                this.moveUpButton,
                this.moveDownButton,
                this.separator2,
                this.sortDropDown,
                this.separator3,
                this.detailsButton});
        this.toolStrip.Location = new Point(0, 24);
        this.toolStrip.Name = EmbeddedStrings.LookupString(-896207035);
        this.toolStrip.Size = new Size(226, 25);
        this.toolStrip.TabIndex = 1;
        this.toolStrip.Text = EmbeddedStrings.LookupString(-896207051);
        // 
        // separator4
        // 
        this.separator4.Name = EmbeddedStrings.LookupString(-896237223);
        this.separator4.Size = new Size(6, 25);
        // 
        // moveUpButton
        // 
        this.moveUpButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.moveUpButton.Image = (Image)resources.GetObject(EmbeddedStrings.LookupString(-896217641));
        this.moveUpButton.ImageTransparentColor = Color.Magenta;
        this.moveUpButton.Name = EmbeddedStrings.LookupString(-896217660);
        this.moveUpButton.Size = new Size(23, 22);
        this.moveUpButton.Text = EmbeddedStrings.LookupString(-896217673);
        // 
        // moveDownButton
        // 
        this.moveDownButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.moveDownButton.Image = (Image)resources.GetObject(EmbeddedStrings.LookupString(-896217696));
        this.moveDownButton.ImageTransparentColor = Color.Magenta;
        this.moveDownButton.Name = EmbeddedStrings.LookupString(-896217701);
        this.moveDownButton.Size = new Size(23, 22);
        this.moveDownButton.Text = EmbeddedStrings.LookupString(-896217724);
        // 
        // separator2
        // 
        this.separator2.Name = EmbeddedStrings.LookupString(-896145528);
        this.separator2.Size = new Size(6, 25);
        // 
        // sortDropDown
        // 
        this.sortDropDown.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.sortDropDown.DropDownItems.AddRange(new ToolStripItem[] {this.sortAscendingButton,
                this.sortDescendingButton});
        this.sortDropDown.Image = (Image)resources.GetObject(EmbeddedStrings.LookupString(-896218507));
        this.sortDropDown.ImageTransparentColor = Color.Magenta;
        this.sortDropDown.Name = EmbeddedStrings.LookupString(-896218520);
        this.sortDropDown.Size = new Size(29, 22);
        this.sortDropDown.Text = EmbeddedStrings.LookupString(-896218535);
        // 
        // sortAscendingButton
        // 
        this.sortAscendingButton.Name = EmbeddedStrings.LookupString(-896218550);
        this.sortAscendingButton.Size = new Size(110, 22);
        this.sortAscendingButton.Text = EmbeddedStrings.LookupString(-896218572);
        // 
        // sortDescendingButton
        // 
        this.sortDescendingButton.Name = EmbeddedStrings.LookupString(-896218583);
        this.sortDescendingButton.Size = new Size(110, 22);
        this.sortDescendingButton.Text = EmbeddedStrings.LookupString(-896218598);
        // 
        // itemImages
        // 
        this.itemImages.ImageStream = (ImageListStreamer)resources.GetObject(EmbeddedStrings.LookupString(-896206164));
        this.itemImages.TransparentColor = Color.Transparent;
        this.itemImages.Images.SetKeyName(0, EmbeddedStrings.LookupString(-896206414));
        this.itemImages.Images.SetKeyName(1, EmbeddedStrings.LookupString(-896206408));
        this.itemImages.Images.SetKeyName(2, EmbeddedStrings.LookupString(-896206423));
        this.itemImages.Images.SetKeyName(3, EmbeddedStrings.LookupString(-896208593));
        this.itemImages.Images.SetKeyName(4, EmbeddedStrings.LookupString(-896208618));
        this.itemImages.Images.SetKeyName(5, EmbeddedStrings.LookupString(-896208637));
        this.itemImages.Images.SetKeyName(6, EmbeddedStrings.LookupString(-896208632));
        this.itemImages.Images.SetKeyName(7, EmbeddedStrings.LookupString(-896208390));
        this.itemImages.Images.SetKeyName(8, EmbeddedStrings.LookupString(-896146327));
        // 
        // listImages
        // 
        this.listImages.ImageStream = (ImageListStreamer)resources.GetObject(EmbeddedStrings.LookupString(-896146346));
        this.listImages.TransparentColor = Color.Transparent;
        this.listImages.Images.SetKeyName(0, EmbeddedStrings.LookupString(-896145831));
        this.listImages.Images.SetKeyName(1, EmbeddedStrings.LookupString(-896226567));
        this.listImages.Images.SetKeyName(2, EmbeddedStrings.LookupString(-896251544));
        this.listImages.Images.SetKeyName(3, EmbeddedStrings.LookupString(-896240034));
        this.listImages.Images.SetKeyName(4, EmbeddedStrings.LookupString(-896240055));
        this.listImages.Images.SetKeyName(5, EmbeddedStrings.LookupString(-896145851));
        this.listImages.Images.SetKeyName(6, EmbeddedStrings.LookupString(-896226804));
        this.listImages.Images.SetKeyName(7, EmbeddedStrings.LookupString(-896251584));
        this.listImages.Images.SetKeyName(8, EmbeddedStrings.LookupString(-896251557));
        this.listImages.Images.SetKeyName(9, EmbeddedStrings.LookupString(-896226809));
        // 
        // contextMenu
        // 
        this.contextMenu.Items.AddRange(new ToolStripItem[] {this.addMenuItem,
                this.editMenuItem,
                this.removeMenuItem,
                this.menuSeparator1,
                this.moveUpMenuItem,
                this.moveDownMenuItem,
                this.menuSeparator2,
                this.sortMenuItem,
                this.menuSeparator3,
                this.detailsMenuItem});
        this.contextMenu.Name = EmbeddedStrings.LookupString(-896218391);
        this.contextMenu.Size = new Size(191, 176);
        // 
        // addMenuItem
        // 
        this.addMenuItem.Name = EmbeddedStrings.LookupString(-896207563);
        this.addMenuItem.ShortcutKeys = Keys.Control | Keys.N;
        this.addMenuItem.Size = new Size(190, 22);
        this.addMenuItem.Text = EmbeddedStrings.LookupString(-896218426);
        // 
        // editMenuItem
        // 
        this.editMenuItem.Name = EmbeddedStrings.LookupString(-896207586);
        this.editMenuItem.ShortcutKeys = Keys.Control | Keys.R;
        this.editMenuItem.Size = new Size(190, 22);
        this.editMenuItem.Text = EmbeddedStrings.LookupString(-896207373);
        // 
        // removeMenuItem
        // 
        this.removeMenuItem.Name = EmbeddedStrings.LookupString(-896207382);
        this.removeMenuItem.ShortcutKeyDisplayString = EmbeddedStrings.LookupString(-896207399);
        this.removeMenuItem.Size = new Size(190, 22);
        this.removeMenuItem.Text = EmbeddedStrings.LookupString(-896207417);
        // 
        // menuSeparator1
        // 
        this.menuSeparator1.Name = EmbeddedStrings.LookupString(-896146378);
        this.menuSeparator1.Size = new Size(187, 6);
        // 
        // moveUpMenuItem
        // 
        this.moveUpMenuItem.Name = EmbeddedStrings.LookupString(-896218474);
        this.moveUpMenuItem.ShortcutKeys = Keys.Control | Keys.Up;
        this.moveUpMenuItem.Size = new Size(190, 22);
        this.moveUpMenuItem.Text = EmbeddedStrings.LookupString(-896218495);
        // 
        // moveDownMenuItem
        // 
        this.moveDownMenuItem.Name = EmbeddedStrings.LookupString(-896218246);
        this.moveDownMenuItem.ShortcutKeys = Keys.Control | Keys.Down;
        this.moveDownMenuItem.Size = new Size(190, 22);
        this.moveDownMenuItem.Text = EmbeddedStrings.LookupString(-896218261);
        // 
        // menuSeparator2
        // 
        this.menuSeparator2.Name = EmbeddedStrings.LookupString(-896146386);
        this.menuSeparator2.Size = new Size(187, 6);
        // 
        // sortMenuItem
        // 
        this.sortMenuItem.DropDownItems.AddRange(new ToolStripItem[] {this.sortAscendingMenuItem,
                this.sortDescendingMenuItem});
        this.sortMenuItem.Name = EmbeddedStrings.LookupString(-896218305);
        this.sortMenuItem.Size = new Size(190, 22);
        this.sortMenuItem.Text = EmbeddedStrings.LookupString(-896218328);
        // 
        // sortAscendingMenuItem
        // 
        this.sortAscendingMenuItem.Name = EmbeddedStrings.LookupString(-896218367);
        this.sortAscendingMenuItem.Size = new Size(110, 22);
        this.sortAscendingMenuItem.Text = EmbeddedStrings.LookupString(-896218572);
        // 
        // sortDescendingMenuItem
        // 
        this.sortDescendingMenuItem.Name = EmbeddedStrings.LookupString(-896218121);
        this.sortDescendingMenuItem.Size = new Size(110, 22);
        this.sortDescendingMenuItem.Text = EmbeddedStrings.LookupString(-896218598);
        // 
        // menuSeparator3
        // 
        this.menuSeparator3.Name = EmbeddedStrings.LookupString(-896146428);
        this.menuSeparator3.Size = new Size(187, 6);
        // 
        // detailsMenuItem
        // 
        this.detailsMenuItem.Name = EmbeddedStrings.LookupString(-896213658);
        this.detailsMenuItem.Size = new Size(190, 22);
        this.detailsMenuItem.Text = EmbeddedStrings.LookupString(-896235447);
        // 
        // header
        // 
        this.header.BackColor = Color.SlateGray;
        this.header.Dock = DockStyle.Top;
        this.header.ForeColor = Color.White;
        this.header.BackgroundImage((Image)resources.GetObject(EmbeddedStrings.LookupString(-896213609)));
        this.header.Location = new Point(0, 0);
        this.header.Name = EmbeddedStrings.LookupString(-896208085);
        this.header.BottomLineVisible(true);
        this.header.LeftBorderVisible(true);
        this.header.RightBorderVisible(true);
        this.header.Size = new Size(226, 24);
        this.header.TabIndex = 0;
        this.header.TabStop = false;
        this.header.Caption(EmbeddedStrings.LookupString(-896214095));
        // 
        // toolTip
        // 
        this.toolTip.AutoPopDelay = 5000;
        this.toolTip.InitialDelay = 500;
        this.toolTip.ReshowDelay = 100;
        // 
        // RecordBrowser2
        // 
        this.AutoScaleDimensions = new SizeF(6f, 12f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.listPanel);
        this.Controls.Add(this.toolStrip);
        this.Controls.Add(this.header);
        this.Name = EmbeddedStrings.LookupString(-896146180);
        this.Size = new Size(226, 354);
        this.listPanel.ResumeLayout(false);
        this.toolStrip.ResumeLayout(false);
        this.toolStrip.PerformLayout();
        this.contextMenu.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
    #endregion

    /// <summary>
    /// Column names in the records table, read from the string table. The table must contain every
    /// one of them, or the row indexers used throughout the class throw.
    /// </summary>
    internal static readonly string IdColumn = EmbeddedStrings.LookupString(-896206526);
    internal static readonly string TitleColumn = EmbeddedStrings.LookupString(-896206348);
    internal static readonly string OrderColumn = EmbeddedStrings.LookupString(-896206356);
    internal static readonly string ImageKeyColumn = EmbeddedStrings.LookupString(-896213974);
    internal static readonly string SummaryColumn = EmbeddedStrings.LookupString(-896260861);
    internal static readonly string UsageColumn = EmbeddedStrings.LookupString(-896260854);
    internal static readonly string SourceColumn = EmbeddedStrings.LookupString(-896260623);
    internal static readonly string ExampleColumn = EmbeddedStrings.LookupString(-896206545);
    internal static readonly string NotesColumn = EmbeddedStrings.LookupString(-896260609);

    /// <summary>
    /// Multicast delegate invoked by ActivateSelected; it receives the removed record's id in a
    /// TextHolder.
    /// </summary>
    private ArchiveEventHandler activatedHandler;
    /// <summary>
    /// Multicast delegate invoked on every selection change with a ListItemState that describes the
    /// new selection.
    /// </summary>
    private FileEventHandler changedHandler;
    /// <summary>
    /// The host's table, held by reference. Rows are changed in place, and the order column is
    /// rewritten on each load, move or sort.
    /// </summary>
    private DataTable records;
    /// <summary>
    /// Not read by this class except to pass it to EntryDialog3, so a new value takes effect at the
    /// next add or edit.
    /// </summary>
    private DataTable categories;
    private DataTable groups;
    /// <summary>
    /// True only while MoveUp or MoveDown runs; reset in a finally block and exposed through
    /// IsReordering.
    /// </summary>
    private bool reordering;
    /// <summary>
    /// Cached copy of the header caption; GetTitle reads the caption again before returning it.
    /// </summary>
    private string title;
    /// <summary>
    /// Set from the string table in the constructor and kept for callers through GetBlankText and
    /// SetBlankText.
    /// </summary>
    private string blankText;
    private bool readOnly;

    /// <summary>
    /// Turns on double-buffered user painting, builds the designer layout, and then adjusts docking
    /// and columns. It sends every menu item and its toolbar twin to one shared handler, so the two
    /// always act the same. Data is not loaded here but in the Load handler.
    /// </summary>
    public RecordBrowser2()
    {
        // These styles are set before InitializeComponent, so the child controls are created on an
        // already double-buffered surface.
        this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        this.SetStyle(ControlStyles.UserPaint, true);
        this.SetStyle(ControlStyles.ResizeRedraw, true);
        this.SetStyle(ControlStyles.DoubleBuffer, true);
        this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
        InitializeComponent();
        this.listPanel.Dock = DockStyle.Fill;
        this.contextMenu.Opening += new CancelEventHandler(ContextMenu_Opening);
        this.recordList.Dock = DockStyle.Fill;
        // With the header hidden, RecordList_SelectedIndexChanged resizes the columns on every
        // selection change.
        this.recordList.HeaderStyle = ColumnHeaderStyle.None;
        this.recordList.FullRowSelect = true;
        this.recordList.ContextMenuStrip = this.contextMenu;
        // The list's only column; it holds each record's title.
        this.recordList.Columns.Add(EmbeddedStrings.LookupString(-896210432));
        // Activating a list item opens the details view. A delete request raised by the list runs
        // the same path as the remove button.
        this.recordList.AddItemActivatedHandler(new HyperlinkEventHandler(RecordList_ItemActivated));
        this.recordList.AddItemDeletedHandler(new ElementEventHandler(RecordList_ItemDeleted));
        this.recordList.SelectedIndexChanged += new EventHandler(RecordList_SelectedIndexChanged);

        // Context menu entries and toolbar buttons below are wired to the same handlers in pairs.
        this.addMenuItem.Click += new EventHandler(AddButton_Click);
        this.editMenuItem.Click += new EventHandler(EditButton_Click);
        this.removeMenuItem.Click += new EventHandler(RemoveButton_Click);
        this.moveUpMenuItem.Click += new EventHandler(MoveUpButton_Click);
        this.moveDownMenuItem.Click += new EventHandler(MoveDownButton_Click);
        this.sortAscendingMenuItem.Click += new EventHandler(SortAscending_Click);
        this.sortDescendingMenuItem.Click += new EventHandler(SortDescending_Click);
        this.detailsMenuItem.Click += new EventHandler(DetailsButton_Click);

        this.addButton.Click += new EventHandler(AddButton_Click);
        this.editButton.Click += new EventHandler(EditButton_Click);
        this.removeButton.Click += new EventHandler(RemoveButton_Click);
        this.moveUpButton.Click += new EventHandler(MoveUpButton_Click);
        this.moveDownButton.Click += new EventHandler(MoveDownButton_Click);
        this.sortAscendingButton.Click += new EventHandler(SortAscending_Click);
        this.sortDescendingButton.Click += new EventHandler(SortDescending_Click);
        this.detailsButton.Click += new EventHandler(DetailsButton_Click);
        // Loading waits for Load, so the images and rows are applied only once the control is
        // actually shown outside the designer.
        this.Load += new EventHandler(RecordBrowser2_Load);

        this.reordering = false;
        this.title = EmbeddedStrings.LookupString(-896214095);
        this.header.Caption(this.title);
        this.blankText = EmbeddedStrings.LookupString(-896145482);
        this.readOnly = false;
    }

    /// <summary>
    /// Disposes the components container, and with it the image lists and context menu, only on an
    /// explicit dispose; the base class runs in both cases.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Delegate.Combine with a null chain returns the handler alone. Adding the same handler twice
    /// makes it run twice per event.
    /// </summary>
    internal void AddActivatedHandler(ArchiveEventHandler handler)
    {
        activatedHandler = (ArchiveEventHandler)Delegate.Combine(activatedHandler, handler);
    }

    internal void RemoveActivatedHandler(ArchiveEventHandler handler)
    {
        // Delegate.Remove drops the last matching entry and returns null once the chain is empty,
        // which the null checks before invoking rely on.
        activatedHandler = (ArchiveEventHandler)Delegate.Remove(activatedHandler, handler);
    }

    internal void AddChangedHandler(FileEventHandler handler)
    {
        changedHandler = (FileEventHandler)Delegate.Combine(changedHandler, handler);
    }

    internal void RemoveChangedHandler(FileEventHandler handler)
    {
        changedHandler = (FileEventHandler)Delegate.Remove(changedHandler, handler);
    }

    /// <summary>
    /// Returns the live table, not a copy; callers see the order values this control rewrites.
    /// </summary>
    internal DataTable GetRecords()
    {
        return records;
    }

    /// <summary>
    /// Reloads at once in the stored order. A null table just empties the list, and UpdateButtons
    /// then disables the selection actions because nothing is selected.
    /// </summary>
    internal void SetRecords(DataTable value)
    {
        records = value;
        LoadItems();
        UpdateButtons();
    }

    internal DataTable GetCategories()
    {
        return categories;
    }

    /// <summary>
    /// Only stored here; the next dialog receives it.
    /// </summary>
    internal void SetCategories(DataTable value)
    {
        categories = value;
    }

    internal DataTable GetGroups()
    {
        return groups;
    }

    internal void SetGroups(DataTable value)
    {
        groups = value;
    }

    internal DataListView GetRecordList()
    {
        return recordList;
    }

    internal ToolStrip GetToolStrip()
    {
        return toolStrip;
    }

    internal ImageList GetItemImages()
    {
        return itemImages;
    }

    /// <summary>
    /// Replaces the field only. Buttons already given images by ApplyImages keep them.
    /// </summary>
    internal void SetItemImages(ImageList value)
    {
        itemImages = value;
    }

    internal bool IsReordering()
    {
        return reordering;
    }

    /// <summary>
    /// Re-reads the header so the field reflects any caption set on the header directly.
    /// </summary>
    public string GetTitle()
    {
        title = header.Caption();
        return title;
    }

    public void SetTitle(string value)
    {
        title = value;
        header.Caption(title);
    }

    internal string GetBlankText()
    {
        return blankText;
    }

    internal void SetBlankText(string value)
    {
        blankText = value;
    }

    internal bool IsReadOnly()
    {
        return readOnly;
    }

    /// <summary>
    /// Hides the header and toolbar when true and calls DisableEditing. Setting false afterwards
    /// shows them again, but does not bring back the menu entries or list settings that
    /// DisableEditing changed.
    /// </summary>
    internal void SetReadOnly(bool value)
    {
        readOnly = value;
        header.Visible = !readOnly;
        toolStrip.Visible = !readOnly;
        toolStrip.Enabled = !readOnly;
        if (readOnly)
        {
            DisableEditing();
        }
    }

    /// <summary>
    /// Hides and disables every editing entry and removes most of them from the context menu. The
    /// add entry stays in the menu but hidden, and the details entry is untouched, so details is
    /// the only action still offered. UpdateButtons can later set Enabled on these items, but their
    /// Visible stays false.
    /// </summary>
    private void DisableEditing()
    {
        this.addMenuItem.Enabled = false;
        this.addMenuItem.Visible = false;
        this.editMenuItem.Enabled = false;
        this.editMenuItem.Visible = false;
        this.removeMenuItem.Enabled = false;
        this.removeMenuItem.Visible = false;
        this.moveUpMenuItem.Enabled = false;
        this.moveUpMenuItem.Visible = false;
        this.moveDownMenuItem.Enabled = false;
        this.moveDownMenuItem.Visible = false;
        this.sortMenuItem.Enabled = false;
        this.sortMenuItem.Visible = false;
        this.sortAscendingMenuItem.Enabled = false;
        this.sortAscendingMenuItem.Visible = false;
        this.sortDescendingMenuItem.Enabled = false;
        this.sortDescendingMenuItem.Visible = false;
        // Removing the entries detaches them from the menu entirely, so the separators go as well
        // and no empty groups are left.
        this.contextMenu.Items.Remove(this.editMenuItem);
        this.contextMenu.Items.Remove(this.removeMenuItem);
        this.contextMenu.Items.Remove(this.moveUpMenuItem);
        this.contextMenu.Items.Remove(this.moveDownMenuItem);
        this.contextMenu.Items.Remove(this.sortMenuItem);
        this.contextMenu.Items.Remove(this.menuSeparator1);
        this.contextMenu.Items.Remove(this.menuSeparator2);
        this.contextMenu.Items.Remove(this.menuSeparator3);
        this.addButton.Enabled = false;
        this.addButton.Visible = false;
        this.editButton.Enabled = false;
        this.editButton.Visible = false;
        this.removeButton.Enabled = false;
        this.removeButton.Visible = false;
        this.moveUpButton.Enabled = false;
        this.moveUpButton.Visible = false;
        this.moveDownButton.Enabled = false;
        this.moveDownButton.Visible = false;
        this.sortDropDown.Enabled = false;
        this.sortDropDown.Visible = false;
        this.sortAscendingButton.Enabled = false;
        this.sortAscendingButton.Visible = false;
        this.sortDescendingButton.Enabled = false;
        this.sortDescendingButton.Visible = false;
        this.recordList.LabelEdit = false;
        this.recordList.AllowDrop = false;
    }

    /// <summary>
    /// In the designer nothing is loaded or bound.
    /// </summary>
    private void RecordBrowser2_Load(object sender, EventArgs e)
    {
        if (this.DesignMode)
        {
            return;
        }
        // Images are applied before the items are loaded, so the item image keys resolve against
        // listImages from the first paint.
        ApplyImages();
        LoadItems();
        UpdateButtons();
    }

    /// <summary>
    /// Each menu item and its toolbar twin are given the same image through the same key. If a key
    /// is missing, the ImageList key indexer returns null and that entry shows no image.
    /// </summary>
    private void ApplyImages()
    {
        recordList.SmallImageList = listImages;
        addMenuItem.Image = itemImages.Images[EmbeddedStrings.LookupString(-896206414)];
        editMenuItem.Image = itemImages.Images[EmbeddedStrings.LookupString(-896206408)];
        removeMenuItem.Image = itemImages.Images[EmbeddedStrings.LookupString(-896206423)];
        moveUpMenuItem.Image = itemImages.Images[EmbeddedStrings.LookupString(-896208593)];
        moveDownMenuItem.Image = itemImages.Images[EmbeddedStrings.LookupString(-896208618)];
        sortMenuItem.Image = itemImages.Images[EmbeddedStrings.LookupString(-896208637)];
        sortAscendingMenuItem.Image = itemImages.Images[EmbeddedStrings.LookupString(-896208632)];
        sortDescendingMenuItem.Image = itemImages.Images[EmbeddedStrings.LookupString(-896208390)];
        detailsMenuItem.Image = itemImages.Images[EmbeddedStrings.LookupString(-896146327)];
        addButton.Image = itemImages.Images[EmbeddedStrings.LookupString(-896206414)];
        editButton.Image = itemImages.Images[EmbeddedStrings.LookupString(-896206408)];
        removeButton.Image = itemImages.Images[EmbeddedStrings.LookupString(-896206423)];
        moveUpButton.Image = itemImages.Images[EmbeddedStrings.LookupString(-896208593)];
        moveDownButton.Image = itemImages.Images[EmbeddedStrings.LookupString(-896208618)];
        sortDropDown.Image = itemImages.Images[EmbeddedStrings.LookupString(-896208637)];
        sortAscendingButton.Image = itemImages.Images[EmbeddedStrings.LookupString(-896208632)];
        sortDescendingButton.Image = itemImages.Images[EmbeddedStrings.LookupString(-896208390)];
        detailsButton.Image = itemImages.Images[EmbeddedStrings.LookupString(-896146327)];
    }

    /// <summary>
    /// The default load follows the stored order column, so the user's manual ordering is kept.
    /// </summary>
    private void LoadItems()
    {
        LoadItems(OrderColumn);
    }

    /// <summary>
    /// The sort argument is a DataTable.Select sort expression. BeginUpdate is paired with
    /// EndUpdate in the finally block, even on the early return for a null table. Each row gets a
    /// list item in sorted order, and its order value is renumbered to its position. For example,
    /// stored orders 3, 7 and 10 become 0, 1 and 2.
    /// </summary>
    private void LoadItems(string sort)
    {
        try
        {
            recordList.BeginUpdate();
            ClearItems();
            if (records == null)
            {
                return;
            }
            new IconSetComponent();
            // An empty filter selects every row; only the sort applies.
            DataRow[] rows = records.Select(string.Empty, sort);
            int order = 0;
            foreach (DataRow row in rows)
            {
                string itemTitle = row[TitleColumn].ToString();
                string imageKey = row[ImageKeyColumn].ToString();
                // Items are added unselected; the reload leaves no selection behind.
                ListViewItem item = recordList.AddItem(false, new string[] { itemTitle });
                item.Tag = row;
                SetItemImage(item, imageKey);
                row[OrderColumn] = order;
                order++;
            }
            recordList.ResizeColumns();
        }
        finally
        {
            recordList.EndUpdate();
        }
    }

    /// <summary>
    /// The key is resolved against listImages; an unknown or empty key shows no image.
    /// </summary>
    private void SetItemImage(ListViewItem item, string imageKey)
    {
        item.ImageKey = imageKey;
    }

    /// <summary>
    /// Writes each item's current index into its row, so the order column mirrors the on-screen
    /// order after a move or sort.
    /// </summary>
    private void UpdateOrder()
    {
        foreach (ListViewItem item in recordList.Items)
        {
            DataRow row = (DataRow)item.Tag;
            row[OrderColumn] = item.Index;
        }
    }

    /// <summary>
    /// Clears the list items only; the table's rows are not touched.
    /// </summary>
    internal void ClearItems()
    {
        recordList.Items.Clear();
    }

    /// <summary>
    /// Opens the entry dialog and returns null on cancel before the table is touched. Otherwise it
    /// builds a new row with the next id from AppUtilities.GetNextValue and an order one past the
    /// current highest. It adds the row to the table and then adds a selected list item tagged with
    /// that row.
    /// </summary>
    internal ListViewItem AddItem(bool selected)
    {
        try
        {
            recordList.BeginUpdate();
            string itemTitle = string.Empty;
            string summary = string.Empty;
            string usage = string.Empty;
            string source = string.Empty;
            string example = string.Empty;
            string notes = string.Empty;
            string imageKey = string.Empty;
            using (EntryDialog3 dialog = new EntryDialog3())
            {
                dialog.Text = EmbeddedStrings.LookupString(-896146214);
                dialog.SetCategories(categories);
                dialog.SetGroups(groups);
                if (dialog.ShowDialog(this) == DialogResult.Cancel)
                {
                    return null;
                }
                itemTitle = dialog.GetTitle();
                summary = dialog.GetSummary();
                usage = dialog.GetUsage();
                source = dialog.GetSource();
                example = dialog.GetExample();
                notes = dialog.GetNotes();
                imageKey = dialog.GetImageKey();
            }
            // The id is taken from the existing rows in the table, so it must be computed before
            // the new row is added.
            string id = AppUtilities.GetNextValue(records, IdColumn);
            // The suffix is the same one ReloadItems appends for a descending sort, so rows[0]
            // holds the largest order. For stored orders 0, 1 and 2, rows[0] is 2 and the new row
            // gets 3.
            DataRow[] rows = records.Select(string.Empty, OrderColumn + EmbeddedStrings.LookupString(-896207147));
            int order = 0;
            if (rows.Length > 0)
            {
                // On an empty table, or a value that does not parse, order stays 0, so the new row
                // gets 1 after the increment.
                int.TryParse(rows[0][OrderColumn].ToString(), out order);
            }
            order++;
            DataRow row = records.NewRow();
            row[IdColumn] = id;
            row[TitleColumn] = itemTitle;
            row[OrderColumn] = order;
            row[SummaryColumn] = summary;
            row[UsageColumn] = usage;
            row[SourceColumn] = source;
            row[ExampleColumn] = example;
            row[NotesColumn] = notes;
            row[ImageKeyColumn] = imageKey;
            // The row joins the shared table before the list item exists, so the Tag points at a
            // live row.
            records.Rows.Add(row);
            ListViewItem item = recordList.AddItem(selected, new string[] { itemTitle });
            item.Tag = row;
            SetItemImage(item, imageKey);
            recordList.ResizeColumns();
            // Selecting and focusing the new item makes it the target of the next edit, move or
            // remove.
            item.Selected = true;
            item.Focused = true;
            return item;
        }
        finally
        {
            recordList.EndUpdate();
        }
    }

    /// <summary>
    /// Returns false when nothing is selected or the dialog is cancelled, and true after the
    /// changes are written. MultiSelect is off, so SelectedItems[0] is the only selection. The
    /// dialog starts with the row's current values.
    /// </summary>
    internal bool EditItem()
    {
        try
        {
            if (recordList.SelectedItems.Count == 0)
            {
                return false;
            }
            recordList.BeginUpdate();
            ListViewItem item = recordList.SelectedItems[0];
            DataRow row = (DataRow)item.Tag;
            string itemTitle = row[TitleColumn].ToString();
            string summary = row[SummaryColumn].ToString();
            string usage = row[UsageColumn].ToString();
            string source = row[SourceColumn].ToString();
            string example = row[ExampleColumn].ToString();
            string notes = row[NotesColumn].ToString();
            string imageKey = row[ImageKeyColumn].ToString();
            using (EntryDialog3 dialog = new EntryDialog3())
            {
                dialog.Text = EmbeddedStrings.LookupString(-896146251);
                dialog.SetCategories(categories);
                dialog.SetGroups(groups);
                dialog.SetTitle(itemTitle);
                dialog.SetSummary(summary);
                dialog.SetUsage(usage);
                dialog.SetSource(source);
                dialog.SetExample(example);
                dialog.SetNotes(notes);
                dialog.SetImageKey(imageKey);
                if (dialog.ShowDialog(this) == DialogResult.Cancel)
                {
                    return false;
                }
                itemTitle = dialog.GetTitle();
                summary = dialog.GetSummary();
                usage = dialog.GetUsage();
                source = dialog.GetSource();
                example = dialog.GetExample();
                notes = dialog.GetNotes();
                imageKey = dialog.GetImageKey();
            }
            // The list text is updated first, then every field in the row; the id and order values
            // stay unchanged.
            recordList.UpdateItem(item, new string[] { itemTitle });
            row[TitleColumn] = itemTitle;
            row[SummaryColumn] = summary;
            row[UsageColumn] = usage;
            row[SourceColumn] = source;
            row[ExampleColumn] = example;
            row[NotesColumn] = notes;
            row[ImageKeyColumn] = imageKey;
            SetItemImage(item, imageKey);
            recordList.ResizeColumns();
            // The single tooltip is rebuilt from the new values.
            toolTip.RemoveAll();
            ShowToolTip(item);
            return true;
        }
        finally
        {
            recordList.EndUpdate();
        }
    }

    /// <summary>
    /// Removes the selected item through recordList.RemoveItem. If that returns false, it stops
    /// without notifying anyone. Otherwise it passes the record's id to the activated handlers. The
    /// DataRow itself is not deleted from the table here.
    /// </summary>
    internal void ActivateSelected()
    {
        try
        {
            if (recordList.SelectedItems.Count == 0)
            {
                return;
            }
            ListViewItem item = recordList.SelectedItems[0];
            DataRow row = (DataRow)item.Tag;
            string id = row[IdColumn].ToString();
            if (!recordList.RemoveItem(item, true))
            {
                return;
            }
            recordList.ResizeColumns();
            if (activatedHandler != null)
            {
                TextHolder args = new TextHolder();
                args.SetValue(id);
                activatedHandler.Invoke(this, args);
            }
        }
        finally
        {
            // Runs on every path, including the early returns, so the tooltip always matches
            // whatever is selected after the removal.
            toolTip.RemoveAll();
            if (recordList.SelectedItems.Count > 0)
            {
                ListViewItem selectedItem = recordList.SelectedItems[0];
                ShowToolTip(selectedItem);
            }
        }
    }

    /// <summary>
    /// The reordering flag covers both the move and the renumbering. For example, with A=0, B=1 and
    /// C=2, moving C up gives A, C, B with orders A=0, C=1 and B=2.
    /// </summary>
    internal void MoveUp()
    {
        try
        {
            reordering = true;
            recordList.MoveSelectedUp();
            UpdateOrder();
        }
        finally
        {
            reordering = false;
        }
    }

    internal void MoveDown()
    {
        try
        {
            reordering = true;
            recordList.MoveSelectedDown();
            UpdateOrder();
        }
        finally
        {
            reordering = false;
        }
    }

    /// <summary>
    /// Remembers the selected record's id, then reloads sorted by title, ascending or descending.
    /// It writes the new positions into the order column, so the sort becomes the stored order.
    /// Finally it selects the same record again by comparing ids as strings; if none matches,
    /// nothing is selected.
    /// </summary>
    internal void ReloadItems(bool descending)
    {
        ListViewItem selectedItem = null;
        string selectedId = string.Empty;
        if (recordList.SelectedItems.Count > 0)
        {
            selectedItem = recordList.SelectedItems[0];
            DataRow selectedRow = (DataRow)selectedItem.Tag;
            selectedId = selectedRow[IdColumn].ToString();
        }
        string sort = TitleColumn;
        if (descending)
        {
            sort += EmbeddedStrings.LookupString(-896207147);
        }
        // LoadItems clears the list, which also drops the selection; the id captured above is used
        // to restore it.
        LoadItems(sort);
        UpdateOrder();
        UpdateButtons();
        if (selectedItem != null)
        {
            for (int i = 0; i < recordList.Items.Count; i++)
            {
                ListViewItem item = recordList.Items[i];
                DataRow row = (DataRow)item.Tag;
                string id = row[IdColumn].ToString();
                if (id == selectedId)
                {
                    item.Selected = true;
                    item.Focused = true;
                    item.EnsureVisible();
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Builds one text from the selected row and hands it to AppUtilities.TryOpenPath. The summary
    /// always comes first; each of usage, source, example and notes follows with its own heading,
    /// but only if it is not blank after trimming. Any exception is caught and ignored, so a
    /// failure shows nothing.
    /// </summary>
    private void ShowDetails()
    {
        if (recordList.SelectedItems.Count == 0)
        {
            return;
        }
        try
        {
            ListViewItem item = recordList.SelectedItems[0];
            DataRow row = (DataRow)item.Tag;
            string summary = row[SummaryColumn].ToString();
            string usage = row[UsageColumn].ToString();
            string source = row[SourceColumn].ToString();
            string example = row[ExampleColumn].ToString();
            string notes = row[NotesColumn].ToString();
            // Only the example and the notes are HTML-encoded.
            string encodedExample = HttpUtility.HtmlEncode(example);
            string encodedNotes = HttpUtility.HtmlEncode(notes);
            // The replacement runs on the already encoded notes, so the text it searches for must
            // match the encoded form.
            encodedNotes = encodedNotes.Replace(EmbeddedStrings.LookupString(-896212899), EmbeddedStrings.LookupString(-896146288));
            StringBuilder text = new StringBuilder();
            text.Append(EmbeddedStrings.LookupString(-896206238) + summary);
            bool hasSection = false;
            // The first section written uses this separator; every later one switches to the
            // second string. For example, with usage and notes filled in, usage gets the first
            // separator and notes the second.
            string separator = EmbeddedStrings.LookupString(-896146301);
            if (usage.Trim().Length > 0)
            {
                if (hasSection)
                {
                    separator = EmbeddedStrings.LookupString(-896241632);
                }
                text.Append(separator + EmbeddedStrings.LookupString(-896146293) + usage);
                hasSection = true;
            }
            if (source.Trim().Length > 0)
            {
                if (hasSection)
                {
                    separator = EmbeddedStrings.LookupString(-896241632);
                }
                text.Append(separator + EmbeddedStrings.LookupString(-896146063) + source);
                hasSection = true;
            }
            if (example.Trim().Length > 0)
            {
                if (hasSection)
                {
                    separator = EmbeddedStrings.LookupString(-896241632);
                }
                text.Append(separator + EmbeddedStrings.LookupString(-896146050) + encodedExample);
                hasSection = true;
            }
            if (notes.Trim().Length > 0)
            {
                if (hasSection)
                {
                    separator = EmbeddedStrings.LookupString(-896241632);
                }
                text.Append(separator + EmbeddedStrings.LookupString(-896146065) + encodedNotes);
                hasSection = true;
            }
            AppUtilities.TryOpenPath(text.ToString());
        }
        catch
        {
        }
    }

    /// <summary>
    /// Refreshes the enabled state just before the menu appears, so its entries reflect the current
    /// selection.
    /// </summary>
    private void ContextMenu_Opening(object sender, CancelEventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            UpdateButtons();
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
    /// Like the other action handlers, it shows a wait cursor, reports any exception through
    /// AppUtilities.ShowError and restores the cursor in finally. The result of AddItem, including
    /// null on cancel, is ignored.
    /// </summary>
    private void AddButton_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            AddItem(true);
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

    private void EditButton_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            EditItem();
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
    /// Removing is done by ActivateSelected, which also notifies the activated handlers.
    /// </summary>
    private void RemoveButton_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            ActivateSelected();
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

    private void MoveUpButton_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            MoveUp();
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

    private void MoveDownButton_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            MoveDown();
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

    private void SortAscending_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            ReloadItems(false);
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

    private void SortDescending_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            ReloadItems(true);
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
    /// Not wrapped like the other handlers, because ShowDetails catches its own exceptions.
    /// </summary>
    private void DetailsButton_Click(object sender, EventArgs e)
    {
        ShowDetails();
    }

    private void RecordList_ItemActivated(object sender, ListItemEventArgs3 e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            ShowDetails();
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
    /// Ignored in read-only mode; otherwise a delete request from the list would still remove items
    /// after the toolbar and menu entries are hidden.
    /// </summary>
    private void RecordList_ItemDeleted(object sender, ListViewItemArgs e)
    {
        if (readOnly)
        {
            return;
        }
        try
        {
            this.Cursor = Cursors.WaitCursor;
            ActivateSelected();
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
    /// A null label means the edit was cancelled and the row is left alone. The new title goes
    /// straight into the row, and pending window messages are processed before the column is
    /// resized.
    /// </summary>
    private void RecordList_AfterLabelEdit(object sender, LabelEditEventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            if (e.Label == null)
            {
                return;
            }
            string label = e.Label;
            DataRow row = (DataRow)recordList.Items[e.Item].Tag;
            row[TitleColumn] = label;
            Application.DoEvents();
            recordList.ResizeColumns();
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
    /// Refreshes buttons, column width and the tooltip, then tells the changed handlers about the
    /// new state. With no selection, the state carries false, a null item and an empty key;
    /// otherwise it carries true, the item and the row's id.
    /// </summary>
    private void RecordList_SelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            UpdateButtons();
            if (recordList.HeaderStyle == ColumnHeaderStyle.None)
            {
                recordList.ResizeColumns();
            }
            toolTip.RemoveAll();
            bool hasSelection = false;
            ListViewItem item = null;
            if (recordList.SelectedItems.Count == 0)
            {
                hasSelection = false;
            }
            else
            {
                hasSelection = true;
                item = recordList.SelectedItems[0];
                ShowToolTip(item);
            }
            if (changedHandler != null)
            {
                ListItemState state = new ListItemState();
                state.SetSelected(hasSelection);
                state.SetItem(item);
                if (item != null)
                {
                    DataRow row = (DataRow)item.Tag;
                    state.SetKey(row[IdColumn].ToString());
                }
                else
                {
                    state.SetKey(string.Empty);
                }
                changedHandler.Invoke(this, state);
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
    /// Enables or disables the selection actions depending only on whether something is selected.
    /// The add and sort entries are never touched here, so they stay enabled.
    /// </summary>
    private void UpdateButtons()
    {
        if (recordList.SelectedItems.Count == 0)
        {
            editMenuItem.Enabled = false;
            removeMenuItem.Enabled = false;
            moveUpMenuItem.Enabled = false;
            moveDownMenuItem.Enabled = false;
            editButton.Enabled = false;
            removeButton.Enabled = false;
            moveUpButton.Enabled = false;
            moveDownButton.Enabled = false;
            detailsMenuItem.Enabled = false;
            detailsButton.Enabled = false;
            return;
        }
        editMenuItem.Enabled = true;
        removeMenuItem.Enabled = true;
        moveUpMenuItem.Enabled = true;
        moveDownMenuItem.Enabled = true;
        editButton.Enabled = true;
        removeButton.Enabled = true;
        moveUpButton.Enabled = true;
        moveDownButton.Enabled = true;
        detailsMenuItem.Enabled = true;
        detailsButton.Enabled = true;
    }

    /// <summary>
    /// Reads the same columns as the static name fields, through the same string keys. It appends
    /// each value after a fixed label, even when the value is blank. The tooltip is attached to the
    /// whole list, which is why callers call RemoveAll before setting a new one.
    /// </summary>
    private void ShowToolTip(ListViewItem item)
    {
        DataRow row = (DataRow)item.Tag;
        string summary = row[EmbeddedStrings.LookupString(-896260861)].ToString();
        string usage = row[EmbeddedStrings.LookupString(-896260854)].ToString();
        string source = row[EmbeddedStrings.LookupString(-896260623)].ToString();
        string example = row[EmbeddedStrings.LookupString(-896206545)].ToString();
        string notes = row[EmbeddedStrings.LookupString(-896260609)].ToString();
        StringBuilder text = new StringBuilder(EmbeddedStrings.LookupString(-896146085));
        text.Append(summary);
        text.Append(EmbeddedStrings.LookupString(-896146102));
        text.Append(usage);
        text.Append(EmbeddedStrings.LookupString(-896146124));
        text.Append(source);
        text.Append(EmbeddedStrings.LookupString(-896146139));
        text.Append(example);
        text.Append(EmbeddedStrings.LookupString(-896146152));
        text.Append(notes);
        toolTip.SetToolTip(recordList, text.ToString());
    }

    /// <summary>
    /// Empties the list and disables the selection actions; the records table is left unchanged.
    /// </summary>
    internal void ClearAll()
    {
        recordList.Items.Clear();
        UpdateButtons();
    }
}
