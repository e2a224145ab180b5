/*
 * Lists the rows of a DataTable that belong to the current scope in a two-column list, and shows
 * the selected row's fields in a grouped detail list below a splitter. Toolbar buttons and
 * context-menu items share click handlers that add, edit, delete, open and search records.
 * SetDataTable and SetScope both rebuild the list through LoadList and re-evaluate which commands
 * are enabled. A selection change drives ShowDetails and raises the selected or changed callbacks.
 * Add and edit go through a modal editor whose values are written into DataRow columns, then the
 * list is reloaded with that row reselected.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

/// <summary>
/// The control keeps no copy of the data: each list item's Tag holds the DataRow it shows. Edits
/// write straight into that row, so the table passed to SetDataTable changes in place.
/// </summary>
public sealed class RecordBrowser : UserControl
{
    private IContainer components;
    private DataListView recordListView;
    private ColumnHeader nameColumnHeader;
    private ToolStrip toolStrip;
    private ToolStripSeparator leadingSeparator;
    private ToolStripButton addButton;
    private ToolStripButton deleteButton;
    private ToolStripButton editButton;
    private ImageList commandImageList;
    private ContextMenuStrip recordContextMenu;
    private ToolStripMenuItem addMenuItem;
    private ToolStripMenuItem editMenuItem;
    private ToolStripMenuItem deleteMenuItem;
    private ImageList recordImageList;
    private ToolStripSeparator editSeparator;
    private SectionHeader sectionHeader;
    private ToolStripButton openButton;
    private ToolStripSeparator menuSeparator;
    private ToolStripMenuItem openMenuItem;
    private ColumnHeader kindColumnHeader;
    private ToolStripSeparator searchSeparator;
    private ToolStripButton searchButton;
    private SortableListView detailListView;
    private ColumnHeader detailCaptionColumnHeader;
    private ColumnHeader detailValueColumnHeader;
    private ContextMenuStrip detailContextMenu;
    private ToolStripMenuItem detailOpenMenuItem;
    private Panel contentPanel;
    private Panel listPanel;
    private ThinSplitter splitter;
    private Panel detailPanel;
    private Panel outerPanel;
    private ItemInfoPanel infoPanel;
    private BorderPanel borderPanel;
    /// <summary>
    /// Subscriber lists for the three callbacks. Each is null while nobody is subscribed, which is
    /// why every raise site tests for null first.
    /// </summary>
    private LinkEventHandler selectedHandler;
    /// <summary>
    /// Raised from RecordListView_SelectedIndexChanged when the selection becomes empty, with that
    /// event's own EventArgs passed through.
    /// </summary>
    private EventHandler changedHandler;
    /// <summary>
    /// Receives the edited label text from RecordListView_LabelChanged, wrapped in a new
    /// TextEventArgs4.
    /// </summary>
    private LoadEventHandler commandHandler;
    /// <summary>
    /// Source of every row the list shows. While it is null, LoadList leaves the list empty.
    /// </summary>
    private DataTable dataTable;
    /// <summary>
    /// Only rows whose ScopeColumn matches this text are listed, and new rows are stamped with it.
    /// Null or empty makes SetScope switch the control to read-only.
    /// </summary>
    private string scope;
    /// <summary>
    /// Written only by SetReadOnly, which also enables or disables the commands to match.
    /// </summary>
    private bool isReadOnly;
    private MainForm4 sourceInfo;
    private ItemListControl viewState;
    private TreeBrowserControl recordStore;
    private DataTable lookupTable;
    private DataTable extraTable;
    /// <summary>
    /// Last detail-pane height read or written by GetPanelHeight and SetPanelHeight. The live value
    /// is detailPanel.Height.
    /// </summary>
    private int panelHeight;
    private ListViewGroup nameGroup;
    private ListViewGroup contactGroup;
    private ListViewGroup detailGroup;
    private ListViewGroup communicationGroup;
    /// <summary>
    /// The three groups that ShowDetails assigns detail rows to. It is filled by CreateGroups
    /// during Load and is null before then.
    /// </summary>
    private ListViewGroup[] detailGroups;

    public RecordBrowser()
    {
        // InitializeComponent places controls at fixed designer coordinates; the Dock settings
        // below then make the panels and lists follow the control's size instead.
        this.InitializeComponent();
        this.outerPanel.Dock = DockStyle.Fill;
        this.contentPanel.Dock = DockStyle.Fill;
        this.listPanel.Dock = DockStyle.Fill;
        this.recordListView.Dock = DockStyle.Fill;
        this.borderPanel.Dock = DockStyle.Fill;
        // Docking is laid out from the back of the z-order to the front. The fill-docked detail
        // list is brought to the front last, so it takes only the space left under the top-docked
        // info panel.
        this.infoPanel.BringToFront();
        this.detailListView.BringToFront();
        this.infoPanel.Dock = DockStyle.Top;
        this.detailListView.Dock = DockStyle.Fill;
        this.recordListView.FullRowSelect = true;
        this.recordListView.SmallImageList = this.recordImageList;
        this.recordListView.ContextMenuStrip = this.recordContextMenu;
        this.recordListView.SelectedIndexChanged += new EventHandler(this.RecordListView_SelectedIndexChanged);
        this.recordListView.AddItemActivatedHandler(new HyperlinkEventHandler(this.RecordListView_ItemActivated));
        this.recordListView.AddItemDeletedHandler(new ElementEventHandler(this.RecordListView_ItemDeleted));
        this.recordListView.AddLabelChangedHandler(new ScanEventHandler(this.RecordListView_LabelChanged));
        // Overrides the LabelEdit = true set in InitializeComponent. AddNamedRecord switches it
        // back on just before starting an edit.
        this.recordListView.LabelEdit = false;
        this.detailListView.HeaderStyle = ColumnHeaderStyle.None;
        this.detailListView.FullRowSelect = true;
        this.detailListView.LabelEdit = false;
        this.detailListView.SmallImageList = this.commandImageList;
        this.detailListView.BackColor = Color.White;
        this.detailListView.ContextMenuStrip = this.detailContextMenu;
        // Each menu item and its toolbar button share one handler, so both paths run the same code
        // and show errors the same way.
        this.addMenuItem.Click += new EventHandler(this.AddButton_Click);
        this.editMenuItem.Click += new EventHandler(this.EditButton_Click);
        this.deleteMenuItem.Click += new EventHandler(this.DeleteButton_Click);
        this.openMenuItem.Click += new EventHandler(this.OpenButton_Click);
        this.addButton.Click += new EventHandler(this.AddButton_Click);
        this.editButton.Click += new EventHandler(this.EditButton_Click);
        this.deleteButton.Click += new EventHandler(this.DeleteButton_Click);
        this.openButton.Click += new EventHandler(this.OpenButton_Click);
        this.searchButton.Click += new EventHandler(this.SearchButton_Click);
        this.recordContextMenu.Opening += new CancelEventHandler(this.RecordContextMenu_Opening);
        this.detailContextMenu.Opening += new CancelEventHandler(this.DetailContextMenu_Opening);
        this.detailOpenMenuItem.Click += new EventHandler(this.DetailOpenMenuItem_Click);
        this.detailListView.AddItemEnterHandler(new EntryEventHandler(this.DetailListView_ItemEnter));
        base.Load += new EventHandler(this.RecordBrowser_Load);
        // Assigned directly rather than through SetScope. That skips RefreshList and SetReadOnly,
        // so isReadOnly stays false until a scope is set.
        this.scope = string.Empty;
        this.dataTable = null;
    }

    /// <summary>
    /// Column names are looked up once when the type loads and used as DataRow indexers throughout.
    /// Any table given to SetDataTable must contain every one of these columns, or reads and writes
    /// throw.
    /// </summary>
    internal static readonly string IdColumn = EmbeddedStrings.LookupString(-896206526);
    internal static readonly string GivenNameColumn = EmbeddedStrings.LookupString(-896213002);
    internal static readonly string FamilyNameColumn = EmbeddedStrings.LookupString(-896213017);
    internal static readonly string CityColumn = EmbeddedStrings.LookupString(-896213033);
    internal static readonly string RegionColumn = EmbeddedStrings.LookupString(-896213056);
    internal static readonly string KindColumn = EmbeddedStrings.LookupString(-896213072);
    internal static readonly string NotesColumn = EmbeddedStrings.LookupString(-896213060);
    internal static readonly string PhoneColumn = EmbeddedStrings.LookupString(-896213080);
    internal static readonly string EmailColumn = EmbeddedStrings.LookupString(-896213100);
    internal static readonly string WebsiteColumn = EmbeddedStrings.LookupString(-896213118);
    internal static readonly string FaxColumn = EmbeddedStrings.LookupString(-896213112);
    internal static readonly string CodeColumn = EmbeddedStrings.LookupString(-896213892);
    internal static readonly string EndDateColumn = EmbeddedStrings.LookupString(-896213906);
    internal static readonly string TagsColumn = EmbeddedStrings.LookupString(-896213921);
    internal static readonly string StatusColumn = EmbeddedStrings.LookupString(-896213944);
    internal static readonly string ScopeColumn = EmbeddedStrings.LookupString(-896213959);
    internal static readonly string DisplayNameColumn = EmbeddedStrings.LookupString(-896206348);
    internal static readonly string SortOrderColumn = EmbeddedStrings.LookupString(-896206356);
    internal static readonly string ReferenceColumn = EmbeddedStrings.LookupString(-896212929);
    internal static readonly string ExtraTextColumn = EmbeddedStrings.LookupString(-896212956);
    internal static readonly string GroupKeyColumn = EmbeddedStrings.LookupString(-896213974);
    internal static readonly string ExtraKeyColumn = EmbeddedStrings.LookupString(-896213989);
    /// <summary>
    /// DefaultRecordName names rows created by AddDefaultRecord. The captions label the left column
    /// of the detail rows built in ShowDetails.
    /// </summary>
    private static readonly string DefaultRecordName = EmbeddedStrings.LookupString(-896214005);
    private static readonly string KindCaption = EmbeddedStrings.LookupString(-896211731);
    private static readonly string NotesCaption = EmbeddedStrings.LookupString(-896211766);
    private static readonly string PhoneCaption = EmbeddedStrings.LookupString(-896211797);
    private static readonly string CodeCaption = EmbeddedStrings.LookupString(-896211836);
    private static readonly string EndDateCaption = EmbeddedStrings.LookupString(-896211595);
    private static readonly string TagsCaption = EmbeddedStrings.LookupString(-896211610);
    private static readonly string StatusCaption = EmbeddedStrings.LookupString(-896211625);
    private static readonly string FaxCaption = EmbeddedStrings.LookupString(-896211642);
    private static readonly string EmailCaption = EmbeddedStrings.LookupString(-896211657);
    private static readonly string WebsiteCaption = EmbeddedStrings.LookupString(-896211680);

    /// <summary>
    /// The image lists and both context menus were created with this.components as their container,
    /// so disposing the container releases them with the control.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the control tree. The toolbar and the header are added straight to the control. The
    /// outer panel holds contentPanel, which holds the record list panel, a bottom splitter and the
    /// bottom detail panel; the detail panel holds the bordered detail list and info panel. Layout
    /// is suspended on each container while properties are set and resumed in the same set at the
    /// end. The constructor later replaces most of the fixed locations here with docking.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(RecordBrowser));
        this.toolStrip = new ToolStrip();
        this.leadingSeparator = new ToolStripSeparator();
        this.addButton = new ToolStripButton();
        this.editButton = new ToolStripButton();
        this.deleteButton = new ToolStripButton();
        this.editSeparator = new ToolStripSeparator();
        this.openButton = new ToolStripButton();
        this.searchSeparator = new ToolStripSeparator();
        this.searchButton = new ToolStripButton();
        this.commandImageList = new ImageList(this.components);
        this.recordContextMenu = new ContextMenuStrip(this.components);
        this.addMenuItem = new ToolStripMenuItem();
        this.editMenuItem = new ToolStripMenuItem();
        this.deleteMenuItem = new ToolStripMenuItem();
        this.menuSeparator = new ToolStripSeparator();
        this.openMenuItem = new ToolStripMenuItem();
        this.recordImageList = new ImageList(this.components);
        this.detailContextMenu = new ContextMenuStrip(this.components);
        this.detailOpenMenuItem = new ToolStripMenuItem();
        this.contentPanel = new Panel();
        this.listPanel = new Panel();
        this.recordListView = new DataListView();
        this.nameColumnHeader = new ColumnHeader();
        this.kindColumnHeader = new ColumnHeader();
        this.splitter = new ThinSplitter();
        this.detailPanel = new Panel();
        this.borderPanel = new BorderPanel();
        this.detailListView = new SortableListView();
        this.detailCaptionColumnHeader = new ColumnHeader();
        this.detailValueColumnHeader = new ColumnHeader();
        this.infoPanel = new ItemInfoPanel();
        this.outerPanel = new Panel();
        this.sectionHeader = new SectionHeader();
        this.toolStrip.SuspendLayout();
        this.recordContextMenu.SuspendLayout();
        this.detailContextMenu.SuspendLayout();
        this.contentPanel.SuspendLayout();
        this.listPanel.SuspendLayout();
        this.detailPanel.SuspendLayout();
        this.borderPanel.SuspendLayout();
        this.outerPanel.SuspendLayout();
        base.SuspendLayout();
        this.toolStrip.GripStyle = ToolStripGripStyle.Hidden;
        ToolStripItemCollection range = this.toolStrip.Items;
        ToolStripItem[] items = new ToolStripItem[] { this.leadingSeparator, this.addButton, this.editButton, this.deleteButton, this.editSeparator, this.openButton, this.searchSeparator, this.searchButton };
        range.AddRange(items);
        this.toolStrip.Location = new Point(0, 0x18);
        this.toolStrip.Name = EmbeddedStrings.LookupString(-896207035);
        this.toolStrip.Size = new Size(0x1a9, 0x19);
        this.toolStrip.TabIndex = 1;
        this.toolStrip.Text = EmbeddedStrings.LookupString(-896207051);
        this.leadingSeparator.Name = EmbeddedStrings.LookupString(-896207068);
        this.leadingSeparator.Size = new Size(6, 0x19);
        this.addButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.addButton.Image = (Image) resources.GetObject(EmbeddedStrings.LookupString(-896207102));
        this.addButton.ImageTransparentColor = Color.Magenta;
        this.addButton.Name = EmbeddedStrings.LookupString(-896206858);
        this.addButton.Size = new Size(0x17, 0x16);
        this.addButton.Text = EmbeddedStrings.LookupString(-896206880);
        this.editButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.editButton.Image = (Image) resources.GetObject(EmbeddedStrings.LookupString(-896206867));
        this.editButton.ImageTransparentColor = Color.Magenta;
        this.editButton.Name = EmbeddedStrings.LookupString(-896206908);
        this.editButton.Size = new Size(0x17, 0x16);
        this.editButton.Text = EmbeddedStrings.LookupString(-896206919);
        this.deleteButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.deleteButton.Image = (Image) resources.GetObject(EmbeddedStrings.LookupString(-896206938));
        this.deleteButton.ImageTransparentColor = Color.Magenta;
        this.deleteButton.Name = EmbeddedStrings.LookupString(-896206945);
        this.deleteButton.Size = new Size(0x17, 0x16);
        this.deleteButton.Text = EmbeddedStrings.LookupString(-896206962);
        this.editSeparator.Name = EmbeddedStrings.LookupString(-896207749);
        this.editSeparator.Size = new Size(6, 0x19);
        this.openButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.openButton.Image = (Image) resources.GetObject(EmbeddedStrings.LookupString(-896213762));
        this.openButton.ImageTransparentColor = Color.Magenta;
        this.openButton.Name = EmbeddedStrings.LookupString(-896213803);
        this.openButton.Size = new Size(0x17, 0x16);
        this.openButton.Text = EmbeddedStrings.LookupString(-896213814);
        this.searchSeparator.Name = EmbeddedStrings.LookupString(-896208312);
        this.searchSeparator.Size = new Size(6, 0x19);
        this.searchButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.searchButton.Image = (Image) resources.GetObject(EmbeddedStrings.LookupString(-896213825));
        this.searchButton.ImageTransparentColor = Color.Magenta;
        this.searchButton.Name = EmbeddedStrings.LookupString(-896213870);
        this.searchButton.Size = new Size(0x17, 0x16);
        this.searchButton.Text = EmbeddedStrings.LookupString(-896213239);
        this.commandImageList.ImageStream = (ImageListStreamer) resources.GetObject(EmbeddedStrings.LookupString(-896206164));
        this.commandImageList.TransparentColor = Color.Transparent;
        this.commandImageList.Images.SetKeyName(0, EmbeddedStrings.LookupString(-896206414));
        this.commandImageList.Images.SetKeyName(1, EmbeddedStrings.LookupString(-896206408));
        this.commandImageList.Images.SetKeyName(2, EmbeddedStrings.LookupString(-896206423));
        this.commandImageList.Images.SetKeyName(3, EmbeddedStrings.LookupString(-896213885));
        this.commandImageList.Images.SetKeyName(4, EmbeddedStrings.LookupString(-896213880));
        this.commandImageList.Images.SetKeyName(5, EmbeddedStrings.LookupString(-896213643));
        ToolStripItemCollection items2 = this.recordContextMenu.Items;
        items = new ToolStripItem[] { this.addMenuItem, this.editMenuItem, this.deleteMenuItem, this.menuSeparator, this.openMenuItem };
        items2.AddRange(items);
        this.recordContextMenu.Name = EmbeddedStrings.LookupString(-896207524);
        this.recordContextMenu.Size = new Size(0xb3, 0x62);
        this.addMenuItem.Name = EmbeddedStrings.LookupString(-896207563);
        this.addMenuItem.ShortcutKeys = Keys.N | Keys.Control;
        this.addMenuItem.Size = new Size(0xb2, 0x16);
        this.addMenuItem.Text = EmbeddedStrings.LookupString(-896207577);
        this.editMenuItem.Name = EmbeddedStrings.LookupString(-896207586);
        this.editMenuItem.ShortcutKeys = Keys.R | Keys.Control;
        this.editMenuItem.Size = new Size(0xb2, 0x16);
        this.editMenuItem.Text = EmbeddedStrings.LookupString(-896207373);
        this.deleteMenuItem.Name = EmbeddedStrings.LookupString(-896207382);
        this.deleteMenuItem.ShortcutKeyDisplayString = EmbeddedStrings.LookupString(-896207399);
        this.deleteMenuItem.Size = new Size(0xb2, 0x16);
        this.deleteMenuItem.Text = EmbeddedStrings.LookupString(-896207417);
        this.menuSeparator.Name = EmbeddedStrings.LookupString(-896207436);
        this.menuSeparator.Size = new Size(0xaf, 6);
        this.openMenuItem.Name = EmbeddedStrings.LookupString(-896213658);
        this.openMenuItem.Size = new Size(0xb2, 0x16);
        this.openMenuItem.Text = EmbeddedStrings.LookupString(-896213669);
        this.recordImageList.ImageStream = (ImageListStreamer) resources.GetObject(EmbeddedStrings.LookupString(-896208132));
        this.recordImageList.TransparentColor = Color.Transparent;
        this.recordImageList.Images.SetKeyName(0, EmbeddedStrings.LookupString(-896213712));
        ToolStripItemCollection items3 = this.detailContextMenu.Items;
        items = new ToolStripItem[] { this.detailOpenMenuItem };
        items3.AddRange(items);
        this.detailContextMenu.Name = EmbeddedStrings.LookupString(-896207524);
        this.detailContextMenu.Size = new Size(0xa7, 0x1a);
        this.detailOpenMenuItem.Name = EmbeddedStrings.LookupString(-896213726);
        this.detailOpenMenuItem.Size = new Size(0xa6, 0x16);
        this.detailOpenMenuItem.Text = EmbeddedStrings.LookupString(-896213669);
        this.contentPanel.Controls.Add(this.listPanel);
        this.contentPanel.Controls.Add(this.splitter);
        this.contentPanel.Controls.Add(this.detailPanel);
        this.contentPanel.Location = new Point(4, 4);
        this.contentPanel.Name = EmbeddedStrings.LookupString(-896213733);
        this.contentPanel.Size = new Size(0x188, 0x174);
        this.contentPanel.TabIndex = 2;
        this.listPanel.Controls.Add(this.recordListView);
        this.listPanel.Location = new Point(8, 8);
        this.listPanel.Name = EmbeddedStrings.LookupString(-896209432);
        this.listPanel.Size = new Size(0xac, 0xc4);
        this.listPanel.TabIndex = 0;
        ListView.ColumnHeaderCollection columns = this.recordListView.Columns;
        ColumnHeader[] headerArray1 = new ColumnHeader[] { this.nameColumnHeader, this.kindColumnHeader };
        columns.AddRange(headerArray1);
        this.recordListView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
        this.recordListView.HideSelection = false;
        this.recordListView.LabelEdit = true;
        this.recordListView.Location = new Point(4, 4);
        this.recordListView.MultiSelect = false;
        this.recordListView.Name = EmbeddedStrings.LookupString(-896208211);
        this.recordListView.Size = new Size(156, 0x48);
        this.recordListView.TabIndex = 0;
        this.recordListView.UseCompatibleStateImageBehavior = false;
        this.recordListView.View = System.Windows.Forms.View.Details;
        this.nameColumnHeader.Text = EmbeddedStrings.LookupString(-896210432);
        this.kindColumnHeader.Text = EmbeddedStrings.LookupString(-896213323);
        this.splitter.Dock = DockStyle.Bottom;
        this.splitter.Location = new Point(0, 0xd1);
        this.splitter.Name = EmbeddedStrings.LookupString(-896209663);
        this.splitter.Size = new Size(0x188, 3);
        this.splitter.TabIndex = 5;
        this.splitter.TabStop = false;
        this.detailPanel.Controls.Add(this.borderPanel);
        this.detailPanel.Dock = DockStyle.Bottom;
        this.detailPanel.Location = new Point(0, 0xd4);
        this.detailPanel.Name = EmbeddedStrings.LookupString(-896213746);
        this.detailPanel.Size = new Size(0x188, 160);
        this.detailPanel.TabIndex = 1;
        this.borderPanel.SetBorderColor(Color.LightSlateGray);
        this.borderPanel.Controls.Add(this.detailListView);
        this.borderPanel.Controls.Add(this.infoPanel);
        this.borderPanel.Location = new Point(8, 8);
        this.borderPanel.Name = EmbeddedStrings.LookupString(-896213512);
        this.borderPanel.Size = new Size(0x174, 140);
        this.borderPanel.TabIndex = 0;
        this.detailListView.BorderStyle = BorderStyle.None;
        ListView.ColumnHeaderCollection columns3 = this.detailListView.Columns;
        ColumnHeader[] headerArray2 = new ColumnHeader[] { this.detailCaptionColumnHeader, this.detailValueColumnHeader };
        columns3.AddRange(headerArray2);
        this.detailListView.FullRowSelect = true;
        this.detailListView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
        this.detailListView.HideSelection = false;
        this.detailListView.Location = new Point(4, 0x38);
        this.detailListView.SetColumnWidth(70);
        this.detailListView.MultiSelect = false;
        this.detailListView.Name = EmbeddedStrings.LookupString(-896213548);
        this.detailListView.Size = new Size(156, 0x48);
        this.detailListView.TabIndex = 1;
        this.detailListView.UseCompatibleStateImageBehavior = false;
        this.detailListView.View = System.Windows.Forms.View.Details;
        this.detailCaptionColumnHeader.Text = string.Empty;
        this.detailValueColumnHeader.Text = string.Empty;
        this.infoPanel.BackColor = Color.White;
        this.infoPanel.Location = new Point(4, 4);
        this.infoPanel.Name = EmbeddedStrings.LookupString(-896213553);
        this.infoPanel.Size = new Size(0x110, 0x30);
        this.infoPanel.TabIndex = 0;
        this.outerPanel.Controls.Add(this.contentPanel);
        this.outerPanel.Location = new Point(4, 0x34);
        this.outerPanel.Name = EmbeddedStrings.LookupString(-896213600);
        this.outerPanel.Size = new Size(0x198, 0x180);
        this.outerPanel.TabIndex = 7;
        this.sectionHeader.BackColor = Color.SlateGray;
        this.sectionHeader.Dock = DockStyle.Top;
        this.sectionHeader.ForeColor = Color.White;
        this.sectionHeader.BackgroundImage((Image) resources.GetObject(EmbeddedStrings.LookupString(-896213609)));
        this.sectionHeader.Location = new Point(0, 0);
        this.sectionHeader.Name = EmbeddedStrings.LookupString(-896208085);
        this.sectionHeader.BottomLineVisible(true);
        this.sectionHeader.LeftBorderVisible(true);
        this.sectionHeader.RightBorderVisible(true);
        this.sectionHeader.Size = new Size(0x1a9, 0x18);
        this.sectionHeader.TabIndex = 0;
        this.sectionHeader.TabStop = false;
        this.sectionHeader.Caption(EmbeddedStrings.LookupString(-896214414));
        base.AutoScaleDimensions = new SizeF(6f, 12f);
        base.AutoScaleMode = AutoScaleMode.Font;
        base.Controls.Add(this.outerPanel);
        base.Controls.Add(this.toolStrip);
        base.Controls.Add(this.sectionHeader);
        base.Name = EmbeddedStrings.LookupString(-896214429);
        base.Size = new Size(0x1a9, 0x1bd);
        this.toolStrip.ResumeLayout(false);
        this.toolStrip.PerformLayout();
        this.recordContextMenu.ResumeLayout(false);
        this.detailContextMenu.ResumeLayout(false);
        this.contentPanel.ResumeLayout(false);
        this.listPanel.ResumeLayout(false);
        this.detailPanel.ResumeLayout(false);
        this.borderPanel.ResumeLayout(false);
        this.outerPanel.ResumeLayout(false);
        base.ResumeLayout(false);
        base.PerformLayout();
    }

    /// <summary>
    /// Adds a subscriber without a lock. It combines the handler with a snapshot of the field, then
    /// swaps the result in only if the field still equals that snapshot. If another thread changed
    /// the field in between, CompareExchange returns the newer value and the loop retries from it,
    /// so neither update is lost.
    /// </summary>
    internal void AddSelectedHandler(LinkEventHandler handler)
    {
        LinkEventHandler current = this.selectedHandler;
        LinkEventHandler left;
        do
        {
            left = current;
            LinkEventHandler right = (LinkEventHandler) Delegate.Combine(left, handler);
            current = Interlocked.CompareExchange<LinkEventHandler>(ref this.selectedHandler, right, left);
        }
        while (current != left);
    }

    /// <summary>
    /// Same compare-and-swap retry as AddSelectedHandler. Delegate.Remove returns the list
    /// unchanged when the handler is absent, and returns null when the last handler goes, which
    /// puts the field back to its no-subscriber state.
    /// </summary>
    internal void RemoveSelectedHandler(LinkEventHandler handler)
    {
        LinkEventHandler current = this.selectedHandler;
        LinkEventHandler left;
        do
        {
            left = current;
            LinkEventHandler right = (LinkEventHandler) Delegate.Remove(left, handler);
            current = Interlocked.CompareExchange<LinkEventHandler>(ref this.selectedHandler, right, left);
        }
        while (current != left);
    }

    /// <summary>
    /// Lock-free add for the changed callback, using the same retry loop as AddSelectedHandler.
    /// </summary>
    internal void AddChangedHandler(EventHandler handler)
    {
        EventHandler current = this.changedHandler;
        EventHandler left;
        do
        {
            left = current;
            EventHandler right = (EventHandler) Delegate.Combine(left, handler);
            current = Interlocked.CompareExchange<EventHandler>(ref this.changedHandler, right, left);
        }
        while (current != left);
    }

    /// <summary>
    /// Lock-free remove for the changed callback. Removing the only subscriber sets the field back
    /// to null.
    /// </summary>
    internal void RemoveChangedHandler(EventHandler handler)
    {
        EventHandler current = this.changedHandler;
        EventHandler left;
        do
        {
            left = current;
            EventHandler right = (EventHandler) Delegate.Remove(left, handler);
            current = Interlocked.CompareExchange<EventHandler>(ref this.changedHandler, right, left);
        }
        while (current != left);
    }

    /// <summary>
    /// Lock-free add for the label-change callback, with the same snapshot-and-retry loop.
    /// </summary>
    internal void AddCommandHandler(LoadEventHandler handler)
    {
        LoadEventHandler current = this.commandHandler;
        LoadEventHandler left;
        do
        {
            left = current;
            LoadEventHandler right = (LoadEventHandler) Delegate.Combine(left, handler);
            current = Interlocked.CompareExchange<LoadEventHandler>(ref this.commandHandler, right, left);
        }
        while (current != left);
    }

    /// <summary>
    /// Lock-free remove for the label-change callback. It leaves the field null once nobody is
    /// subscribed.
    /// </summary>
    internal void RemoveCommandHandler(LoadEventHandler handler)
    {
        LoadEventHandler current = this.commandHandler;
        LoadEventHandler left;
        do
        {
            left = current;
            LoadEventHandler right = (LoadEventHandler) Delegate.Remove(left, handler);
            current = Interlocked.CompareExchange<LoadEventHandler>(ref this.commandHandler, right, left);
        }
        while (current != left);
    }

    /// <summary>
    /// Returns the table itself, not a copy, so changes made by the caller show on the next reload.
    /// </summary>
    internal DataTable GetDataTable()
    {
        return this.dataTable;
    }

    /// <summary>
    /// Swapping the table rebuilds the list with nothing selected and then recomputes command
    /// enablement. Passing null leaves the list empty.
    /// </summary>
    internal void SetDataTable(DataTable value)
    {
        this.dataTable = value;
        this.RefreshList();
        this.UpdateCommandStates();
    }

    internal string GetScope()
    {
        return this.scope;
    }

    /// <summary>
    /// The list is rebuilt before the read-only state changes. For a null or empty scope, LoadList
    /// has already left the list empty, and SetReadOnly(true) then clears the details as well.
    /// </summary>
    internal void SetScope(string value)
    {
        this.scope = value;
        this.RefreshList();
        this.UpdateCommandStates();
        if (this.scope == null)
        {
            this.SetReadOnly(true);
        }
        else if (this.scope.Length == 0)
        {
            this.SetReadOnly(true);
        }
        else
        {
            this.SetReadOnly(false);
        }
    }

    internal DataListView GetRecordList()
    {
        return this.recordListView;
    }

    internal ToolStrip GetToolStrip()
    {
        return this.toolStrip;
    }

    internal bool IsReadOnly()
    {
        return this.isReadOnly;
    }

    /// <summary>
    /// Read-only disables add, edit, delete and open on both the toolbar and the menu, and clears
    /// the detail pane; search stays enabled. Leaving read-only enables only add directly and lets
    /// UpdateCommandStates enable the rest according to the current selection.
    /// </summary>
    internal void SetReadOnly(bool value)
    {
        this.isReadOnly = value;
        if (this.isReadOnly)
        {
            this.addButton.Enabled = false;
            this.editButton.Enabled = false;
            this.deleteButton.Enabled = false;
            this.openButton.Enabled = false;
            this.addMenuItem.Enabled = false;
            this.editMenuItem.Enabled = false;
            this.deleteMenuItem.Enabled = false;
            this.openMenuItem.Enabled = false;
            this.ShowDetails((DataRow) null);
        }
        else
        {
            this.addButton.Enabled = true;
            this.addMenuItem.Enabled = true;
            this.UpdateCommandStates();
        }
    }

    /// <summary>
    /// The editor dialogs receive this value through SetDataSource each time one is opened.
    /// </summary>
    internal MainForm4 GetSourceInfo()
    {
        return this.sourceInfo;
    }

    internal void SetSourceInfo(MainForm4 value)
    {
        this.sourceInfo = value;
    }

    internal ItemListControl GetViewState()
    {
        return this.viewState;
    }

    internal void SetViewState(ItemListControl value)
    {
        this.viewState = value;
    }

    /// <summary>
    /// SearchRecord calls SetFilterText on this object, so it must be set before search is used, or
    /// the call throws and the error is shown.
    /// </summary>
    internal TreeBrowserControl GetRecordStore()
    {
        return this.recordStore;
    }

    internal void SetRecordStore(TreeBrowserControl value)
    {
        this.recordStore = value;
    }

    /// <summary>
    /// Handed to the editor as its primary table. It is stored as is and read only when a dialog
    /// opens.
    /// </summary>
    public DataTable GetLookupTable()
    {
        return this.lookupTable;
    }

    public void SetLookupTable(DataTable value)
    {
        this.lookupTable = value;
    }

    /// <summary>
    /// Handed to the editor through SetLookupTable when adding or editing.
    /// </summary>
    public DataTable GetExtraTable()
    {
        return this.extraTable;
    }

    public void SetExtraTable(DataTable value)
    {
        this.extraTable = value;
    }

    /// <summary>
    /// Reads the live height so a size changed by dragging the splitter is reported, and caches it
    /// in the field.
    /// </summary>
    internal int GetPanelHeight()
    {
        this.panelHeight = this.detailPanel.Height;
        return this.panelHeight;
    }

    /// <summary>
    /// Sets the bottom-docked detail panel's height; the list above it fills whatever space
    /// remains.
    /// </summary>
    internal void SetPanelHeight(int value)
    {
        this.panelHeight = value;
        this.detailPanel.Height = this.panelHeight;
    }

    /// <summary>
    /// The two list column widths are exposed separately so a caller can save and restore them.
    /// </summary>
    internal int GetFirstColumnWidth()
    {
        return this.nameColumnHeader.Width;
    }

    internal void SetFirstColumnWidth(int value)
    {
        this.nameColumnHeader.Width = value;
    }

    internal int GetSecondColumnWidth()
    {
        return this.kindColumnHeader.Width;
    }

    internal void SetSecondColumnWidth(int value)
    {
        this.kindColumnHeader.Width = value;
    }

    /// <summary>
    /// Empties the record list and the detail pane together, so no details stay on screen for a row
    /// that is no longer listed.
    /// </summary>
    internal void ResetList()
    {
        this.recordListView.Items.Clear();
        for (int i = 0; i < this.recordListView.Items.Count; i++)
        {
            this.recordListView.SelectedItems[i].Selected = false;
            this.recordListView.SelectedItems[i].Focused = false;
        }
        this.ShowDetails((DataRow) null);
    }

    /// <summary>
    /// Skipped in the designer. Images are fetched by the key names given in InitializeComponent,
    /// so those keys must stay in step with the ones here. Groups are created here, which means a
    /// ShowDetails call made before Load has no groups to assign.
    /// </summary>
    private void RecordBrowser_Load(object sender, EventArgs e)
    {
        if (!base.DesignMode)
        {
            this.recordListView.View = System.Windows.Forms.View.Details;
            this.addMenuItem.Image = this.commandImageList.Images[EmbeddedStrings.LookupString(-896206414)];
            this.editMenuItem.Image = this.commandImageList.Images[EmbeddedStrings.LookupString(-896206408)];
            this.deleteMenuItem.Image = this.commandImageList.Images[EmbeddedStrings.LookupString(-896206423)];
            this.openMenuItem.Image = this.commandImageList.Images[EmbeddedStrings.LookupString(-896213885)];
            this.addButton.Image = this.commandImageList.Images[EmbeddedStrings.LookupString(-896206414)];
            this.editButton.Image = this.commandImageList.Images[EmbeddedStrings.LookupString(-896206408)];
            this.deleteButton.Image = this.commandImageList.Images[EmbeddedStrings.LookupString(-896206423)];
            this.openButton.Image = this.commandImageList.Images[EmbeddedStrings.LookupString(-896213885)];
            this.searchButton.Image = this.commandImageList.Images[EmbeddedStrings.LookupString(-896213880)];
            this.detailOpenMenuItem.Image = this.commandImageList.Images[EmbeddedStrings.LookupString(-896213885)];
            this.UpdateCommandStates();
            this.recordListView.ResizeColumns();
            this.CreateGroups();
        }
    }

    /// <summary>
    /// With a selection, the row's display name and the list item are sent to the selected callback
    /// before the details are shown. With none, the changed callback receives this event's
    /// arguments and the details are cleared. Any exception is shown to the user, and the cursor is
    /// reset in finally.
    /// </summary>
    private void RecordListView_SelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            this.UpdateCommandStates();
            if (0 < this.recordListView.SelectedItems.Count)
            {
                ListViewItem item = this.recordListView.SelectedItems[0];
                DataRow tag = (DataRow) item.Tag;
                string s = tag[DisplayNameColumn].ToString();
                if (this.selectedHandler != null)
                {
                    ListItemEventArgs2 args = new ListItemEventArgs2();
                    args.SetText(s);
                    args.SetListItem(item);
                    this.selectedHandler(this, args);
                }
                this.ShowDetails(tag);
            }
            else
            {
                if (this.changedHandler != null)
                {
                    this.changedHandler(this, e);
                }
                this.ShowDetails((DataRow) null);
            }
            this.recordListView.ResizeColumns();
        }
        catch (Exception exception)
        {
            AppUtilities.ShowError(this, exception);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Activating an item opens it for editing, the same as the Edit command.
    /// </summary>
    private void RecordListView_ItemActivated(object sender, ListItemEventArgs3 e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            this.SaveRecord();
        }
        catch (Exception exception)
        {
            AppUtilities.ShowError(this, exception);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Routes the list's delete notification to the same code as the Delete command.
    /// </summary>
    private void RecordListView_ItemDeleted(object sender, ListViewItemArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            this.DeleteSelectedRecord();
        }
        catch (Exception exception)
        {
            AppUtilities.ShowError(this, exception);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Only forwards the new label text to the command callback. This handler writes nothing to the
    /// DataRow, so any change to the row's name depends on a subscriber.
    /// </summary>
    private void RecordListView_LabelChanged(object sender, TextEventArgs2 e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            if (this.commandHandler != null)
            {
                TextEventArgs4 args = new TextEventArgs4();
                args.Text(e.GetText());
                this.commandHandler(this, args);
            }
        }
        catch (Exception exception)
        {
            AppUtilities.ShowError(this, exception);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Passing null rebuilds the list with nothing reselected.
    /// </summary>
    private void RefreshList()
    {
        this.LoadList((ListViewItem) null);
    }

    /// <summary>
    /// Clears and refills the list inside BeginUpdate and EndUpdate, so there is a single repaint.
    /// The early returns still reach the finally block. When selectedItem is given, its row id is
    /// captured first and matched against each new row, so the same record comes back selected in a
    /// freshly created item.
    /// </summary>
    private void LoadList(ListViewItem selectedItem)
    {
        try
        {
            this.recordListView.BeginUpdate();
            this.ResetList();
            if (this.dataTable == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(this.scope))
            {
                return;
            }
            string str2 = string.Empty;
            DataRow tag = null;
            if (selectedItem != null)
            {
                tag = (DataRow) selectedItem.Tag;
                str2 = tag[IdColumn].ToString();
            }
            // Filter text is the scope column name, one embedded fragment, the scope value as is,
            // and a closing fragment. A scope containing characters special to DataTable.Select
            // expressions changes how the filter is parsed.
            string filterExpression = ScopeColumn + EmbeddedStrings.LookupString(-896207318) + this.scope + EmbeddedStrings.LookupString(-896207295);
            // Rows are ordered by city, then region, then given name, then family name, using the
            // same separator fragment between each column.
            string sort = CityColumn + EmbeddedStrings.LookupString(-896207119) + RegionColumn + EmbeddedStrings.LookupString(-896207119) + GivenNameColumn + EmbeddedStrings.LookupString(-896207119) + FamilyNameColumn;
            foreach (DataRow row in this.dataTable.Select(filterExpression, sort))
            {
                string name = row[DisplayNameColumn].ToString();
                string kind = row[KindColumn].ToString();
                ListViewItem item = this.recordListView.AddItem(false, new string[] { name, kind });
                item.Tag = row;
                item.ImageIndex = 0;
                if (selectedItem != null)
                {
                    string id = row[IdColumn].ToString();
                    // Ids are compared as strings. For example, if the selected row's id converts
                    // to "7", only a row whose id also converts to "7" is reselected and focused.
                    if (id == str2)
                    {
                        item.Selected = true;
                        item.Focused = true;
                    }
                }
            }
            this.recordListView.ResizeColumns();
        }
        finally
        {
            this.recordListView.EndUpdate();
        }
    }

    /// <summary>
    /// Enablement is recomputed just before the menu shows, so edit, delete and open match the
    /// selection at that moment.
    /// </summary>
    private void RecordContextMenu_Opening(object sender, CancelEventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            this.UpdateCommandStates();
        }
        catch (Exception exception)
        {
            AppUtilities.ShowError(this, exception);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Shared by the toolbar button and the menu item. The returned item is not used here.
    /// </summary>
    private void AddButton_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            this.AddRecord();
        }
        catch (Exception exception)
        {
            AppUtilities.ShowError(this, exception);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Edit runs the same dialog path as activating an item. A false result (no selection or
    /// cancel) is ignored.
    /// </summary>
    private void EditButton_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            this.SaveRecord();
        }
        catch (Exception exception)
        {
            AppUtilities.ShowError(this, exception);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Shared handler for the delete button and menu item. Errors from the list's removal are shown
    /// to the user.
    /// </summary>
    private void DeleteButton_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            this.DeleteSelectedRecord();
        }
        catch (Exception exception)
        {
            AppUtilities.ShowError(this, exception);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Shared by the open button and menu item. Failures to open are already absorbed inside
    /// OpenSelectedRecord.
    /// </summary>
    private void OpenButton_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            this.OpenSelectedRecord();
        }
        catch (Exception exception)
        {
            AppUtilities.ShowError(this, exception);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Runs the search dialog. An exception such as one from an unset record store is shown to the
    /// user.
    /// </summary>
    private void SearchButton_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            this.SearchRecord();
        }
        catch (Exception exception)
        {
            AppUtilities.ShowError(this, exception);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// The menu is offered only for a selected detail row whose Tag is a non-empty string.
    /// ShowDetails tags only the first three rows, so on the other seven rows, or on a tagged row
    /// with an empty value, the menu is cancelled.
    /// </summary>
    private void DetailContextMenu_Opening(object sender, CancelEventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            if (this.detailListView.SelectedItems.Count == 0)
            {
                e.Cancel = true;
            }
            else if (this.detailListView.SelectedItems[0].Tag == null)
            {
                e.Cancel = true;
            }
            else
            {
                string str = this.detailListView.SelectedItems[0].Tag.ToString();
                if (str.Length == 0)
                {
                    e.Cancel = true;
                }
            }
        }
        catch (Exception exception)
        {
            AppUtilities.ShowError(this, exception);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Relies on Opening having ensured a selection. The path is an embedded prefix plus the row's
    /// Tag text, and a failure to open it is dropped without a message.
    /// </summary>
    private void DetailOpenMenuItem_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            if (this.detailListView.SelectedItems[0].Tag == null)
            {
                return;
            }
            string str = this.detailListView.SelectedItems[0].Tag.ToString();
            string file = EmbeddedStrings.LookupString(-896206238) + str;
            try
            {
                AppUtilities.TryOpenPath(file);
            }
            catch
            {
            }
        }
        catch (Exception exception)
        {
            AppUtilities.ShowError(this, exception);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Pressing Enter on a detail row opens it the same way as the menu item. Rows with a null or
    /// empty Tag are ignored, and every exception is swallowed so nothing is shown.
    /// </summary>
    private void DetailListView_ItemEnter(object sender, ListItemEventArgs2 e)
    {
        try
        {
            ListViewItem item = e.GetListItem();
            if (item.Tag != null)
            {
                string str = item.Tag.ToString();
                if (str.Length != 0)
                {
                    string file = EmbeddedStrings.LookupString(-896206238) + str;
                    AppUtilities.TryOpenPath(file);
                }
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Returns null if the dialog is cancelled; the outer finally still calls EndUpdate. The
    /// fifteen editor getters map to columns in a fixed order, and SaveRecord uses the same order
    /// in both directions, so the two methods must change together.
    /// </summary>
    internal ListViewItem AddRecord()
    {
        try
        {
            this.recordListView.BeginUpdate();
            string str = string.Empty;
            string str2 = string.Empty;
            string str3 = string.Empty;
            string str4 = string.Empty;
            string str5 = string.Empty;
            string str6 = string.Empty;
            string str7 = string.Empty;
            string str8 = string.Empty;
            string str9 = string.Empty;
            string str10 = string.Empty;
            string str11 = string.Empty;
            string str12 = string.Empty;
            string str13 = string.Empty;
            string str14 = string.Empty;
            string str15 = string.Empty;
            EntryEditorForm2 frm = new EntryEditorForm2();
            try
            {
                frm.Text = EmbeddedStrings.LookupString(-896214443);
                frm.SetDataSource(this.sourceInfo);
                frm.SetPrimaryTable(this.lookupTable);
                frm.SetLookupTable(this.extraTable);
                if (DialogResult.Cancel == frm.ShowDialog(this))
                {
                    return null;
                }
                str = frm.GetFirstValue();
                str2 = frm.GetSecondValue();
                str3 = frm.GetFirstField();
                str4 = frm.GetSecondField();
                str5 = frm.GetThirdField();
                str6 = frm.GetFourthField();
                str7 = frm.GetFifthField();
                str8 = frm.GetRemark();
                str9 = frm.GetExtra();
                str10 = frm.GetTag();
                str11 = frm.GetCode();
                str12 = frm.GetCategory();
                str13 = frm.GetNote();
                str14 = frm.GetMemo();
                str15 = frm.GetColorChoice();
            }
            finally
            {
                frm.Dispose();
            }
            // The new id comes from the shared helper applied to the id column of the whole table,
            // not just the current scope.
            string str17 = AppUtilities.GetNextValue(this.dataTable, IdColumn);
            // Sorts every row by SortOrderColumn plus an embedded suffix, reads the first row's
            // value and adds one. An empty table or an unparsable value leaves 0, so the new row
            // gets 1; a first value of "12" gives 13.
            string filterExpression = EmbeddedStrings.LookupString(-896207147);
            string sort = SortOrderColumn + filterExpression;
            DataRow[] rowArray = this.dataTable.Select(string.Empty, sort);
            int num2 = 0;
            if (0 < rowArray.Length)
            {
                string str19 = rowArray[0][SortOrderColumn].ToString();
                int.TryParse(str19, out num2);
            }
            num2++;
            DataRow row = this.dataTable.NewRow();
            row[IdColumn] = str17;
            row[GivenNameColumn] = str;
            row[FamilyNameColumn] = str2;
            row[CityColumn] = str3;
            row[RegionColumn] = str4;
            row[KindColumn] = str5;
            row[NotesColumn] = str6;
            row[PhoneColumn] = str7;
            row[EmailColumn] = str8;
            row[WebsiteColumn] = str9;
            row[FaxColumn] = str10;
            row[CodeColumn] = str11;
            row[EndDateColumn] = str12;
            row[TagsColumn] = str13;
            row[StatusColumn] = str14;
            row[GroupKeyColumn] = str15;
            row[ScopeColumn] = this.scope;
            // The display name is given name, separator, family name, trimmed of surrounding
            // whitespace. It is stored so LoadList and the selection callback can read it without
            // joining the names again.
            string str20 = str + EmbeddedStrings.LookupString(-896211177) + str2;
            str20 = str20.Trim();
            row[DisplayNameColumn] = str20;
            row[SortOrderColumn] = num2;
            // The row joins the table before the list is touched, so the rebuild in LoadList finds
            // it through the scope filter.
            this.dataTable.Rows.Add(row);
            ListViewItem item = this.recordListView.AddItem(true, new string[] { str20, str5 });
            item.Tag = row;
            item.ImageIndex = 0;
            // LoadList clears and rebuilds the list, so the new row reappears selected in a fresh
            // item. The item returned is the one created just above.
            this.LoadList(item);
            return item;
        }
        finally
        {
            this.recordListView.EndUpdate();
        }
    }

    /// <summary>
    /// Creates a row named with the embedded default text and puts it into label editing.
    /// </summary>
    internal ListViewItem AddDefaultRecord()
    {
        return this.AddNamedRecord(DefaultRecordName);
    }

    /// <summary>
    /// Sets only scope, id, display name and sort order, leaving every other column at the table's
    /// default. The item is appended without a reload, so it stays at the end of the list instead
    /// of its sorted place until the next LoadList.
    /// </summary>
    internal ListViewItem AddNamedRecord(string name)
    {
        try
        {
            this.recordListView.BeginUpdate();
            string str = AppUtilities.GetNextValue(this.dataTable, IdColumn);
            string filterExpression = EmbeddedStrings.LookupString(-896207147);
            string sort = SortOrderColumn + filterExpression;
            DataRow[] rowArray = this.dataTable.Select(string.Empty, sort);
            int num = 0;
            if (0 < rowArray.Length)
            {
                string str3 = rowArray[0][SortOrderColumn].ToString();
                int.TryParse(str3, out num);
            }
            num++;
            DataRow row = this.dataTable.NewRow();
            row[ScopeColumn] = this.scope;
            row[IdColumn] = str;
            row[DisplayNameColumn] = name;
            row[SortOrderColumn] = num;
            this.dataTable.Rows.Add(row);
            ListViewItem item = this.recordListView.Items.Add(name);
            item.Tag = row;
            item.ImageIndex = 0;
            this.recordListView.ResizeColumns();
            item.Selected = true;
            item.Focused = true;
            // Label editing starts at once so the default name can be overwritten. The constructor
            // turns LabelEdit off, and BeginEdit needs it on.
            this.recordListView.LabelEdit = true;
            item.BeginEdit();
            return item;
        }
        finally
        {
            this.recordListView.EndUpdate();
        }
    }

    /// <summary>
    /// Returns false when nothing is selected or the dialog is cancelled, leaving the row
    /// untouched. Otherwise it prefills the editor from the row's columns, writes the returned
    /// values back into the same DataRow, recomputes the display name, and reloads the list with
    /// the row reselected.
    /// </summary>
    internal bool SaveRecord()
    {
        try
        {
            if (this.recordListView.SelectedItems.Count == 0)
            {
                return false;
            }
            ListViewItem item = this.recordListView.SelectedItems[0];
            DataRow tag = (DataRow) item.Tag;
            string str = tag[GivenNameColumn].ToString();
            string str2 = tag[FamilyNameColumn].ToString();
            string str3 = tag[CityColumn].ToString();
            string str4 = tag[RegionColumn].ToString();
            string str5 = tag[KindColumn].ToString();
            string str6 = tag[NotesColumn].ToString();
            string str7 = tag[PhoneColumn].ToString();
            string str8 = tag[EmailColumn].ToString();
            string str9 = tag[WebsiteColumn].ToString();
            string str10 = tag[FaxColumn].ToString();
            string str11 = tag[CodeColumn].ToString();
            string str12 = tag[EndDateColumn].ToString();
            string str13 = tag[TagsColumn].ToString();
            string str14 = tag[StatusColumn].ToString();
            string str15 = tag[GroupKeyColumn].ToString();
            EntryEditorForm2 frm = new EntryEditorForm2();
            try
            {
                frm.Text = EmbeddedStrings.LookupString(-896214456);
                frm.SetDataSource(this.sourceInfo);
                frm.SetPrimaryTable(this.lookupTable);
                frm.SetLookupTable(this.extraTable);
                frm.SetFirstValue(str);
                frm.SetSecondValue(str2);
                frm.SetFirstField(str3);
                frm.SetSecondField(str4);
                frm.SetThirdField(str5);
                frm.SetFourthField(str6);
                frm.SetFifthField(str7);
                frm.SetRemark(str8);
                frm.SetExtra(str9);
                frm.SetTag(str10);
                frm.SetCode(str11);
                frm.SetCategory(str12);
                frm.SetNote(str13);
                frm.SetMemo(str14);
                frm.SetColorChoice(str15);
                if (DialogResult.Cancel == frm.ShowDialog(this))
                {
                    return false;
                }
                str = frm.GetFirstValue();
                str2 = frm.GetSecondValue();
                str3 = frm.GetFirstField();
                str4 = frm.GetSecondField();
                str5 = frm.GetThirdField();
                str6 = frm.GetFourthField();
                str7 = frm.GetFifthField();
                str8 = frm.GetRemark();
                str9 = frm.GetExtra();
                str10 = frm.GetTag();
                str11 = frm.GetCode();
                str12 = frm.GetCategory();
                str13 = frm.GetNote();
                str14 = frm.GetMemo();
                str15 = frm.GetColorChoice();
            }
            finally
            {
                frm.Dispose();
            }
            tag[GivenNameColumn] = str;
            tag[FamilyNameColumn] = str2;
            tag[CityColumn] = str3;
            tag[RegionColumn] = str4;
            tag[KindColumn] = str5;
            tag[NotesColumn] = str6;
            tag[PhoneColumn] = str7;
            tag[EmailColumn] = str8;
            tag[WebsiteColumn] = str9;
            tag[FaxColumn] = str10;
            tag[CodeColumn] = str11;
            tag[EndDateColumn] = str12;
            tag[TagsColumn] = str13;
            tag[StatusColumn] = str14;
            tag[GroupKeyColumn] = str15;
            string str16 = str + EmbeddedStrings.LookupString(-896211177) + str2;
            str16 = str16.Trim();
            tag[DisplayNameColumn] = str16;
            // Updates the visible item before the reload, even though LoadList rebuilds the list
            // straight after from the updated row.
            this.recordListView.UpdateItem(item, new string[] { str16, str5 });
            item.Tag = tag;
            item.ImageIndex = 0;
            this.LoadList(item);
            return true;
        }
        finally
        {
            this.recordListView.EndUpdate();
        }
    }

    /// <summary>
    /// Passes only the first selected item to the list's removal with the flag set to true. With no
    /// selection nothing happens.
    /// </summary>
    private void DeleteSelectedRecord()
    {
        if (this.recordListView.SelectedItems.Count != 0)
        {
            this.recordListView.RemoveItem(this.recordListView.SelectedItems[0], true);
        }
    }

    /// <summary>
    /// Opens a path made from an embedded prefix and the row's kind column. Failures are swallowed,
    /// so the user sees nothing when the path cannot be opened.
    /// </summary>
    private void OpenSelectedRecord()
    {
        if (this.recordListView.SelectedItems.Count != 0)
        {
            ListViewItem item = this.recordListView.SelectedItems[0];
            DataRow tag = (DataRow) item.Tag;
            string str = tag[KindColumn].ToString();
            string file = EmbeddedStrings.LookupString(-896206238) + str;
            try
            {
                AppUtilities.TryOpenPath(file);
            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// Clearing before AddRange keeps a second Load from registering the groups twice. Only the
    /// three groups held in detailGroups are added to the detail list.
    /// </summary>
    private void CreateGroups()
    {
        this.nameGroup = new ListViewGroup(EmbeddedStrings.LookupString(-896206348), EmbeddedStrings.LookupString(-896210432));
        this.contactGroup = new ListViewGroup(EmbeddedStrings.LookupString(-896214493), EmbeddedStrings.LookupString(-896210795));
        this.detailGroup = new ListViewGroup(EmbeddedStrings.LookupString(-896212956), EmbeddedStrings.LookupString(-896210565));
        this.communicationGroup = new ListViewGroup(EmbeddedStrings.LookupString(-896213100), EmbeddedStrings.LookupString(-896211391));
        this.detailGroups = new ListViewGroup[] { this.contactGroup, this.detailGroup, this.communicationGroup };
        this.detailListView.Groups.Clear();
        this.detailListView.Groups.AddRange(this.detailGroups);
    }

    /// <summary>
    /// Clears the details first so stale values never mix with new ones. A null row collapses the
    /// info panel. A row fills the header with the name pair, the city and region pair, and the
    /// group key, then adds ten caption and value rows: three under contactGroup, four under
    /// detailGroup and three under communicationGroup.
    /// </summary>
    private void ShowDetails(DataRow row)
    {
        try
        {
            this.detailListView.BeginUpdate();
            this.detailListView.Items.Clear();
            this.infoPanel.SetFirstValue(string.Empty);
            this.infoPanel.SetSecondValue(string.Empty);
            this.infoPanel.SetCategory(string.Empty);
            if (row == null)
            {
                this.infoPanel.SetCollapsed(true);
            }
            else
            {
                string str = row[GivenNameColumn].ToString();
                string str2 = row[FamilyNameColumn].ToString();
                string str3 = row[CityColumn].ToString();
                string str4 = row[RegionColumn].ToString();
                string str5 = str + EmbeddedStrings.LookupString(-896211177) + str2;
                string text5 = str3 + EmbeddedStrings.LookupString(-896211177) + str4;
                string str7 = row[KindColumn].ToString();
                string str8 = row[NotesColumn].ToString();
                string str9 = row[PhoneColumn].ToString();
                string str10 = row[CodeColumn].ToString();
                string str11 = row[EndDateColumn].ToString();
                string str12 = row[TagsColumn].ToString();
                string str13 = row[StatusColumn].ToString();
                string str14 = row[FaxColumn].ToString();
                string str15 = row[EmailColumn].ToString();
                string str16 = row[WebsiteColumn].ToString();
                string str17 = row[GroupKeyColumn].ToString();
                this.infoPanel.SetFirstValue(str5);
                this.infoPanel.SetSecondValue(text5);
                this.infoPanel.SetCategory(str17);
                this.infoPanel.SetCollapsed(false);
                ListViewItem item = this.detailListView.AddRow(false, new string[] { KindCaption, str7 });
                ListViewItem item2 = this.detailListView.AddRow(false, new string[] { NotesCaption, str8 });
                ListViewItem item3 = this.detailListView.AddRow(false, new string[] { PhoneCaption, str9 });
                // Only these three rows carry a Tag, so they are the only ones the detail menu and
                // Enter can open.
                item.Tag = str7;
                item2.Tag = str8;
                item3.Tag = str9;
                ListViewItem item4 = this.detailListView.AddRow(false, new string[] { CodeCaption, str10 });
                ListViewItem item5 = this.detailListView.AddRow(false, new string[] { EndDateCaption, str11 });
                ListViewItem item6 = this.detailListView.AddRow(false, new string[] { TagsCaption, str12 });
                ListViewItem item7 = this.detailListView.AddRow(false, new string[] { StatusCaption, str13 });
                ListViewItem item8 = this.detailListView.AddRow(false, new string[] { FaxCaption, str14 });
                ListViewItem item9 = this.detailListView.AddRow(false, new string[] { EmailCaption, str15 });
                ListViewItem item10 = this.detailListView.AddRow(false, new string[] { WebsiteCaption, str16 });
                item.Group = this.contactGroup;
                item2.Group = this.contactGroup;
                item3.Group = this.contactGroup;
                item4.Group = this.detailGroup;
                item5.Group = this.detailGroup;
                item6.Group = this.detailGroup;
                item7.Group = this.detailGroup;
                item8.Group = this.communicationGroup;
                item9.Group = this.communicationGroup;
                item10.Group = this.communicationGroup;
                // Columns are sized to the new content because values differ in length from one
                // row to the next.
                this.detailListView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
            }
        }
        finally
        {
            this.detailListView.EndUpdate();
        }
    }

    /// <summary>
    /// Cancel returns before the record store or the list is touched. On OK, the chosen label
    /// becomes the store's filter text and the chosen value is matched against the id column to
    /// select the record, then focus returns to the list.
    /// </summary>
    private void SearchRecord()
    {
        string str;
        string index = string.Empty;
        SearchForm frm = new SearchForm();
        try
        {
            frm.SetSourceTable(this.dataTable);
            if (DialogResult.Cancel != frm.ShowDialog(this))
            {
                index = frm.GetSelectedLabel();
                str = frm.GetSelectedValue();
            }
            else
            {
                return;
            }
        }
        finally
        {
            frm.Dispose();
        }
        this.recordStore.SetFilterText(index);
        this.recordListView.SelectItemByValue(IdColumn, str);
        this.recordListView.Focus();
    }

    /// <summary>
    /// Edit, delete and open are enabled exactly when a record is selected, on both the toolbar and
    /// the menu. Add and search are left as they are.
    /// </summary>
    private void UpdateCommandStates()
    {
        if (this.recordListView.SelectedItems.Count == 0)
        {
            this.editMenuItem.Enabled = false;
            this.deleteMenuItem.Enabled = false;
            this.openMenuItem.Enabled = false;
            this.editButton.Enabled = false;
            this.deleteButton.Enabled = false;
            this.openButton.Enabled = false;
        }
        else
        {
            this.editMenuItem.Enabled = true;
            this.deleteMenuItem.Enabled = true;
            this.openMenuItem.Enabled = true;
            this.editButton.Enabled = true;
            this.deleteButton.Enabled = true;
            this.openButton.Enabled = true;
        }
    }

    /// <summary>
    /// Empties only the visible list and disables the selection-based commands. The DataTable and
    /// the detail pane are left unchanged.
    /// </summary>
    internal void ClearRecords()
    {
        this.recordListView.Items.Clear();
        this.UpdateCommandStates();
    }
}
