/*
 * Shows the rows of a shared DataTable whose folder column matches the current folder as a list of
 * files with shell icons, and lets the user add, move, delete, open and inspect them. The host
 * supplies the table and the folder through SetEntries and SetCurrentFolder, and each of those
 * calls rebuilds the list through LoadItems. Every ListViewItem is tagged with its DataRow, so
 * later commands read and write the row directly. Toolbar buttons and context-menu items share one
 * handler per command. Adding by dialog or by drag-and-drop appends a row to the table and an item
 * to the view, while selection, move and properties actions are reported to the host through
 * subscribed delegates.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

/// <summary>
/// Hosts a header, a tool strip and a DataListView. The view is single-select, so every command
/// acts on SelectedItems[0].
/// </summary>
public sealed class FileListControl : UserControl
{
	private IContainer components;
	private DataListView listView;
	private ToolStrip toolStrip;
	private ToolStripSeparator toolStripSeparator1;
	private ToolStripButton addButton;
	private ToolStripSeparator toolStripSeparator2;
	private ToolStripButton deleteButton;
	private ToolStripDropDownButton viewsDropDownButton;
	private ToolStripMenuItem detailsDropDownItem;
	private ToolStripMenuItem largeIconsDropDownItem;
	private ToolStripButton openButton;
	private ToolStripButton openFolderButton;
	private ToolStripSeparator toolStripSeparator3;
	private ContextMenuStrip contextMenu;
	private ToolStripMenuItem addMenuItem;
	private ToolStripMenuItem deleteMenuItem;
	private ToolStripSeparator toolStripSeparator4;
	private ToolStripMenuItem openMenuItem;
	private ToolStripMenuItem openFolderMenuItem;
	private ToolStripSeparator toolStripSeparator5;
	private ToolStripMenuItem viewsMenuItem;
	private ToolStripMenuItem detailsMenuItem;
	private ToolStripMenuItem largeIconsMenuItem;
	private ImageList smallImageList;
	private ImageList largeImageList;
	private ColumnHeader nameColumnHeader;
	private ColumnHeader locationColumnHeader;
	private ColumnHeader typeColumnHeader;
	private ToolStripSeparator toolStripSeparator6;
	private ToolStripMenuItem propertiesMenuItem;
	private ToolStripButton propertiesButton;
	private ImageList menuImageList;
	private SectionHeader header;
	private ToolStripButton moveButton;
	private ToolStripMenuItem moveMenuItem;

	/// <summary>
	/// Subscriber lists for the four notifications. They are changed only through the Add/Remove
	/// methods below and are invoked only when non-null.
	/// </summary>
	private EventHandler changed;
	private PathEventHandler fileSelected;
	private EventHandler backgroundClicked;
	private ExecuteEventHandler renamed;
	/// <summary>
	/// Table shared with the host. Rows whose folder column equals currentFolder are the ones
	/// shown. While it is null, LoadItems shows nothing and AddFileItem cannot create rows.
	/// </summary>
	private DataTable entries;
	/// <summary>
	/// Null until the host sets a folder. While it is null, LoadItems stops early and all three
	/// drag handlers return at once.
	/// </summary>
	private string currentFolder;
	/// <summary>
	/// Read back by IsLocked. SetLocked also switches the tool strip and menus to match.
	/// </summary>
	private bool locked;
	/// <summary>
	/// Defaults to the containing form on Load when the host has not set one.
	/// </summary>
	private Control parentControl;
	/// <summary>
	/// Optional host status-bar parts. Every use checks them for null, so the control works without
	/// them.
	/// </summary>
	private ToolStripProgressBar progressBar;
	private ToolStripLabel statusLabel;
	/// <summary>
	/// Read only by FileListControl_Load, so SetLargeIconView takes effect only if it is called
	/// before the control loads.
	/// </summary>
	private bool largeIconView;
	/// <summary>
	/// Polled by LoadItems after each item it adds. LoadItems resets it once a load has been cut
	/// short.
	/// </summary>
	private bool cancelRequested;
	/// <summary>
	/// Set by ListView_DragEnter and consumed by ListView_DragDrop. dragAccepted decides the
	/// DragOver effect, and draggedPaths holds the already-clipped strings to import.
	/// </summary>
	private bool dragAccepted;
	private string[] draggedPaths;

	/// <summary>
	/// Column names of the entries table. Every row read or created here uses them, so the host's
	/// table must contain all five columns.
	/// </summary>
	private static readonly string NameColumn = EmbeddedStrings.LookupString(-896206348);
	private static readonly string SortOrderColumn = EmbeddedStrings.LookupString(-896206356);
	private static readonly string IdColumn = EmbeddedStrings.LookupString(-896206526);
	private static readonly string FolderColumn = EmbeddedStrings.LookupString(-896213959);
	private static readonly string PathColumn = EmbeddedStrings.LookupString(-896251244);

	/// <summary>
	/// Wires both the context-menu items and the toolbar buttons to the same Click handlers, so
	/// each command behaves identically from either place.
	/// </summary>
	public FileListControl()
	{
		this.InitializeComponent();
		// Docking is set here rather than in InitializeComponent. Fill makes the list take
		// whatever space the header and tool strip leave.
		this.listView.Dock = DockStyle.Fill;
		this.listView.FullRowSelect = true;
		this.listView.LargeImageList = this.largeImageList;
		this.listView.SmallImageList = this.smallImageList;
		this.listView.ContextMenuStrip = this.contextMenu;
		this.listView.SelectedIndexChanged += new EventHandler(this.ListView_SelectedIndexChanged);
		this.listView.AddItemActivatedHandler(new HyperlinkEventHandler(this.ListView_ItemActivated));
		this.listView.AddItemDeletedHandler(new ElementEventHandler(this.ListView_ItemDeleted));
		this.listView.AllowDrop = true;
		this.listView.DragEnter += new DragEventHandler(this.ListView_DragEnter);
		this.listView.DragLeave += new EventHandler(this.ListView_DragLeave);
		this.listView.DragOver += new DragEventHandler(this.ListView_DragOver);
		this.listView.DragDrop += new DragEventHandler(this.ListView_DragDrop);
		this.addMenuItem.Click += new EventHandler(this.AddClick);
		this.deleteMenuItem.Click += new EventHandler(this.DeleteClick);
		this.openMenuItem.Click += new EventHandler(this.OpenClick);
		this.openFolderMenuItem.Click += new EventHandler(this.OpenFolderClick);
		this.detailsMenuItem.Click += new EventHandler(this.DetailsClick);
		this.largeIconsMenuItem.Click += new EventHandler(this.LargeIconsClick);
		this.propertiesMenuItem.Click += new EventHandler(this.PropertiesClick);
		this.addButton.Click += new EventHandler(this.AddClick);
		this.deleteButton.Click += new EventHandler(this.DeleteClick);
		this.openButton.Click += new EventHandler(this.OpenClick);
		this.openFolderButton.Click += new EventHandler(this.OpenFolderClick);
		this.detailsDropDownItem.Click += new EventHandler(this.DetailsClick);
		this.largeIconsDropDownItem.Click += new EventHandler(this.LargeIconsClick);
		this.propertiesButton.Click += new EventHandler(this.PropertiesClick);
		this.moveMenuItem.Click += new EventHandler(this.MoveClick);
		this.moveButton.Click += new EventHandler(this.MoveClick);
		this.contextMenu.Opening += new CancelEventHandler(this.ContextMenu_Opening);
		base.Load += new EventHandler(this.FileListControl_Load);
		this.currentFolder = null;
		this.entries = null;
		this.parentControl = null;
		this.progressBar = null;
		this.cancelRequested = false;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds and lays out the child controls. Menu-image keys set here with SetKeyName are looked
	/// up again by the same string ids in FileListControl_Load.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new Container();
		ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(FileListControl));
		this.toolStrip = new ToolStrip();
		this.toolStripSeparator1 = new ToolStripSeparator();
		this.addButton = new ToolStripButton();
		this.moveButton = new ToolStripButton();
		this.deleteButton = new ToolStripButton();
		this.toolStripSeparator2 = new ToolStripSeparator();
		this.openButton = new ToolStripButton();
		this.openFolderButton = new ToolStripButton();
		this.toolStripSeparator3 = new ToolStripSeparator();
		this.viewsDropDownButton = new ToolStripDropDownButton();
		this.detailsDropDownItem = new ToolStripMenuItem();
		this.largeIconsDropDownItem = new ToolStripMenuItem();
		this.propertiesButton = new ToolStripButton();
		this.contextMenu = new ContextMenuStrip(this.components);
		this.addMenuItem = new ToolStripMenuItem();
		this.moveMenuItem = new ToolStripMenuItem();
		this.deleteMenuItem = new ToolStripMenuItem();
		this.toolStripSeparator4 = new ToolStripSeparator();
		this.openMenuItem = new ToolStripMenuItem();
		this.openFolderMenuItem = new ToolStripMenuItem();
		this.toolStripSeparator5 = new ToolStripSeparator();
		this.viewsMenuItem = new ToolStripMenuItem();
		this.detailsMenuItem = new ToolStripMenuItem();
		this.largeIconsMenuItem = new ToolStripMenuItem();
		this.toolStripSeparator6 = new ToolStripSeparator();
		this.propertiesMenuItem = new ToolStripMenuItem();
		this.smallImageList = new ImageList(this.components);
		this.largeImageList = new ImageList(this.components);
		this.menuImageList = new ImageList(this.components);
		this.listView = new DataListView();
		this.nameColumnHeader = new ColumnHeader();
		this.typeColumnHeader = new ColumnHeader();
		this.locationColumnHeader = new ColumnHeader();
		this.header = new SectionHeader();
		this.toolStrip.SuspendLayout();
		this.contextMenu.SuspendLayout();
		base.SuspendLayout();
		this.toolStrip.GripStyle = ToolStripGripStyle.Hidden;
		this.toolStrip.Items.AddRange(new ToolStripItem[10]
		{
			this.toolStripSeparator1,
			this.addButton,
			this.moveButton,
			this.deleteButton,
			this.toolStripSeparator2,
			this.openButton,
			this.openFolderButton,
			this.toolStripSeparator3,
			this.viewsDropDownButton,
			this.propertiesButton
		});
		this.toolStrip.Location = new Point(0, 24);
		this.toolStrip.Name = EmbeddedStrings.LookupString(-896207035);
		this.toolStrip.Size = new Size(273, 25);
		this.toolStrip.TabIndex = 8;
		this.toolStrip.Text = EmbeddedStrings.LookupString(-896207051);
		this.toolStripSeparator1.Name = EmbeddedStrings.LookupString(-896207068);
		this.toolStripSeparator1.Size = new Size(6, 25);
		this.addButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
		this.addButton.Image = (Image)componentResourceManager.GetObject(EmbeddedStrings.LookupString(-896207102));
		this.addButton.ImageTransparentColor = Color.Magenta;
		this.addButton.Name = EmbeddedStrings.LookupString(-896206858);
		this.addButton.Size = new Size(23, 22);
		this.addButton.Text = EmbeddedStrings.LookupString(-896206880);
		this.moveButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
		this.moveButton.Image = (Image)componentResourceManager.GetObject(EmbeddedStrings.LookupString(-896251263));
		this.moveButton.ImageTransparentColor = Color.Magenta;
		this.moveButton.Name = EmbeddedStrings.LookupString(-896251038);
		this.moveButton.Size = new Size(23, 22);
		this.moveButton.Text = EmbeddedStrings.LookupString(-896249415);
		this.deleteButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
		this.deleteButton.Image = (Image)componentResourceManager.GetObject(EmbeddedStrings.LookupString(-896206938));
		this.deleteButton.ImageTransparentColor = Color.Magenta;
		this.deleteButton.Name = EmbeddedStrings.LookupString(-896206945);
		this.deleteButton.Size = new Size(23, 22);
		this.deleteButton.Text = EmbeddedStrings.LookupString(-896206962);
		this.toolStripSeparator2.Name = EmbeddedStrings.LookupString(-896207749);
		this.toolStripSeparator2.Size = new Size(6, 25);
		this.openButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
		this.openButton.Image = (Image)componentResourceManager.GetObject(EmbeddedStrings.LookupString(-896236895));
		this.openButton.ImageTransparentColor = Color.Magenta;
		this.openButton.Name = EmbeddedStrings.LookupString(-896236908);
		this.openButton.Size = new Size(23, 22);
		this.openButton.Text = EmbeddedStrings.LookupString(-896236923);
		this.openFolderButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
		this.openFolderButton.Image = (Image)componentResourceManager.GetObject(EmbeddedStrings.LookupString(-896251047));
		this.openFolderButton.ImageTransparentColor = Color.Magenta;
		this.openFolderButton.Name = EmbeddedStrings.LookupString(-896251082);
		this.openFolderButton.Size = new Size(23, 22);
		this.openFolderButton.Text = EmbeddedStrings.LookupString(-896244407);
		this.toolStripSeparator3.Name = EmbeddedStrings.LookupString(-896207436);
		this.toolStripSeparator3.Size = new Size(6, 25);
		this.viewsDropDownButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
		this.viewsDropDownButton.DropDownItems.AddRange(new ToolStripItem[2]
		{
			this.detailsDropDownItem,
			this.largeIconsDropDownItem
		});
		this.viewsDropDownButton.Image = (Image)componentResourceManager.GetObject(EmbeddedStrings.LookupString(-896251095));
		this.viewsDropDownButton.ImageTransparentColor = Color.Magenta;
		this.viewsDropDownButton.Name = EmbeddedStrings.LookupString(-896251108);
		this.viewsDropDownButton.Size = new Size(29, 22);
		this.viewsDropDownButton.Text = EmbeddedStrings.LookupString(-896226212);
		this.detailsDropDownItem.Name = EmbeddedStrings.LookupString(-896251123);
		this.detailsDropDownItem.ShortcutKeyDisplayString = EmbeddedStrings.LookupString(-896250912);
		this.detailsDropDownItem.Size = new Size(171, 22);
		this.detailsDropDownItem.Text = EmbeddedStrings.LookupString(-896250925);
		this.largeIconsDropDownItem.Name = EmbeddedStrings.LookupString(-896250944);
		this.largeIconsDropDownItem.ShortcutKeyDisplayString = EmbeddedStrings.LookupString(-896250952);
		this.largeIconsDropDownItem.Size = new Size(171, 22);
		this.largeIconsDropDownItem.Text = EmbeddedStrings.LookupString(-896250965);
		this.propertiesButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
		this.propertiesButton.Image = (Image)componentResourceManager.GetObject(EmbeddedStrings.LookupString(-896251006));
		this.propertiesButton.ImageTransparentColor = Color.Magenta;
		this.propertiesButton.Name = EmbeddedStrings.LookupString(-896251781);
		this.propertiesButton.Size = new Size(23, 22);
		this.propertiesButton.Text = EmbeddedStrings.LookupString(-896251798);
		this.contextMenu.Items.AddRange(new ToolStripItem[10]
		{
			this.addMenuItem,
			this.moveMenuItem,
			this.deleteMenuItem,
			this.toolStripSeparator4,
			this.openMenuItem,
			this.openFolderMenuItem,
			this.toolStripSeparator5,
			this.viewsMenuItem,
			this.toolStripSeparator6,
			this.propertiesMenuItem
		});
		this.contextMenu.Name = EmbeddedStrings.LookupString(-896207524);
		this.contextMenu.Size = new Size(208, 176);
		this.addMenuItem.Name = EmbeddedStrings.LookupString(-896207563);
		this.addMenuItem.ShortcutKeys = Keys.Control | Keys.N;
		this.addMenuItem.Size = new Size(207, 22);
		this.addMenuItem.Text = EmbeddedStrings.LookupString(-896207577);
		this.moveMenuItem.Name = EmbeddedStrings.LookupString(-896251839);
		this.moveMenuItem.ShortcutKeys = Keys.Control | Keys.E;
		this.moveMenuItem.Size = new Size(207, 22);
		this.moveMenuItem.Text = EmbeddedStrings.LookupString(-896251848);
		this.deleteMenuItem.Name = EmbeddedStrings.LookupString(-896207382);
		this.deleteMenuItem.ShortcutKeyDisplayString = EmbeddedStrings.LookupString(-896207399);
		this.deleteMenuItem.Size = new Size(207, 22);
		this.deleteMenuItem.Text = EmbeddedStrings.LookupString(-896207417);
		this.toolStripSeparator4.Name = EmbeddedStrings.LookupString(-896208312);
		this.toolStripSeparator4.Size = new Size(204, 6);
		this.openMenuItem.Name = EmbeddedStrings.LookupString(-896236699);
		this.openMenuItem.ShortcutKeys = Keys.Control | Keys.O;
		this.openMenuItem.Size = new Size(207, 22);
		this.openMenuItem.Text = EmbeddedStrings.LookupString(-896234374);
		this.openFolderMenuItem.Name = EmbeddedStrings.LookupString(-896215464);
		this.openFolderMenuItem.ShortcutKeys = Keys.Control | Keys.F;
		this.openFolderMenuItem.Size = new Size(207, 22);
		this.openFolderMenuItem.Text = EmbeddedStrings.LookupString(-896215501);
		this.toolStripSeparator5.Name = EmbeddedStrings.LookupString(-896225947);
		this.toolStripSeparator5.Size = new Size(204, 6);
		this.viewsMenuItem.DropDownItems.AddRange(new ToolStripItem[2]
		{
			this.detailsMenuItem,
			this.largeIconsMenuItem
		});
		this.viewsMenuItem.Name = EmbeddedStrings.LookupString(-896251901);
		this.viewsMenuItem.Size = new Size(207, 22);
		this.viewsMenuItem.Text = EmbeddedStrings.LookupString(-896223359);
		this.detailsMenuItem.Name = EmbeddedStrings.LookupString(-896251892);
		this.detailsMenuItem.ShortcutKeys = Keys.Control | Keys.D;
		this.detailsMenuItem.Size = new Size(171, 22);
		this.detailsMenuItem.Text = EmbeddedStrings.LookupString(-896250925);
		this.largeIconsMenuItem.Name = EmbeddedStrings.LookupString(-896251677);
		this.largeIconsMenuItem.ShortcutKeys = Keys.Control | Keys.S;
		this.largeIconsMenuItem.Size = new Size(171, 22);
		this.largeIconsMenuItem.Text = EmbeddedStrings.LookupString(-896250965);
		this.toolStripSeparator6.Name = EmbeddedStrings.LookupString(-896225825);
		this.toolStripSeparator6.Size = new Size(204, 6);
		this.propertiesMenuItem.Name = EmbeddedStrings.LookupString(-896251689);
		this.propertiesMenuItem.ShortcutKeys = Keys.Control | Keys.I;
		this.propertiesMenuItem.Size = new Size(207, 22);
		this.propertiesMenuItem.Text = EmbeddedStrings.LookupString(-896251706);
		this.smallImageList.ColorDepth = ColorDepth.Depth32Bit;
		this.smallImageList.ImageSize = new Size(16, 16);
		this.smallImageList.TransparentColor = Color.Transparent;
		this.largeImageList.ColorDepth = ColorDepth.Depth32Bit;
		this.largeImageList.ImageSize = new Size(48, 48);
		this.largeImageList.TransparentColor = Color.Transparent;
		this.menuImageList.ImageStream = (ImageListStreamer)componentResourceManager.GetObject(EmbeddedStrings.LookupString(-896206164));
		this.menuImageList.TransparentColor = Color.Transparent;
		this.menuImageList.Images.SetKeyName(0, EmbeddedStrings.LookupString(-896206414));
		this.menuImageList.Images.SetKeyName(1, EmbeddedStrings.LookupString(-896206423));
		this.menuImageList.Images.SetKeyName(2, EmbeddedStrings.LookupString(-896236876));
		this.menuImageList.Images.SetKeyName(3, EmbeddedStrings.LookupString(-896214801));
		this.menuImageList.Images.SetKeyName(4, EmbeddedStrings.LookupString(-896238305));
		this.menuImageList.Images.SetKeyName(5, EmbeddedStrings.LookupString(-896251729));
		this.menuImageList.Images.SetKeyName(6, EmbeddedStrings.LookupString(-896251747));
		this.listView.Columns.AddRange(new ColumnHeader[3]
		{
			this.nameColumnHeader,
			this.typeColumnHeader,
			this.locationColumnHeader
		});
		this.listView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
		this.listView.HideSelection = false;
		this.listView.LabelEdit = true;
		this.listView.Location = new Point(4, 72);
		this.listView.MultiSelect = false;
		this.listView.Name = EmbeddedStrings.LookupString(-896208211);
		this.listView.Size = new Size(168, 116);
		this.listView.TabIndex = 0;
		this.listView.UseCompatibleStateImageBehavior = false;
		this.listView.View = View.Details;
		this.nameColumnHeader.Text = EmbeddedStrings.LookupString(-896210432);
		this.typeColumnHeader.Text = EmbeddedStrings.LookupString(-896241174);
		this.locationColumnHeader.Text = EmbeddedStrings.LookupString(-896241261);
		this.header.BackColor = Color.SlateGray;
		this.header.Dock = DockStyle.Top;
		this.header.ForeColor = Color.White;
		this.header.BackgroundImage((Image)componentResourceManager.GetObject(EmbeddedStrings.LookupString(-896213609)));
		this.header.Location = new Point(0, 0);
		this.header.Name = EmbeddedStrings.LookupString(-896208085);
		this.header.BottomLineVisible(true);
		this.header.LeftBorderVisible(true);
		this.header.RightBorderVisible(true);
		this.header.Size = new Size(273, 24);
		this.header.TabIndex = 0;
		this.header.TabStop = false;
		this.header.Caption(EmbeddedStrings.LookupString(-896235871));
		base.AutoScaleDimensions = new SizeF(6f, 12f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.Controls.Add(this.listView);
		base.Controls.Add(this.toolStrip);
		base.Controls.Add(this.header);
		base.Name = EmbeddedStrings.LookupString(-896251536);
		base.Size = new Size(273, 243);
		this.toolStrip.ResumeLayout(false);
		this.toolStrip.PerformLayout();
		this.contextMenu.ResumeLayout(false);
		base.ResumeLayout(false);
		base.PerformLayout();
	}

	/// <summary>
	/// Adds a handler without locking. It builds a combined delegate from a snapshot and publishes
	/// it with CompareExchange, retrying whenever another thread replaced the field in between, so
	/// concurrent adds are not lost.
	/// </summary>
	internal void AddChanged(EventHandler handler)
	{
		EventHandler eventHandler = this.changed;
		EventHandler eventHandler2;
		do
		{
			eventHandler2 = eventHandler;
			EventHandler value = (EventHandler)Delegate.Combine(eventHandler2, handler);
			eventHandler = Interlocked.CompareExchange(ref this.changed, value, eventHandler2);
		}
		while ((object)eventHandler != eventHandler2);
	}

	/// <summary>
	/// Same compare-and-swap retry as AddChanged, using Delegate.Remove. Removing a handler that
	/// was never added leaves the list as it was.
	/// </summary>
	internal void RemoveChanged(EventHandler handler)
	{
		EventHandler eventHandler = this.changed;
		EventHandler eventHandler2;
		do
		{
			eventHandler2 = eventHandler;
			EventHandler value = (EventHandler)Delegate.Remove(eventHandler2, handler);
			eventHandler = Interlocked.CompareExchange(ref this.changed, value, eventHandler2);
		}
		while ((object)eventHandler != eventHandler2);
	}

	/// <summary>
	/// Same lock-free add pattern for the selection notification raised by
	/// ListView_SelectedIndexChanged.
	/// </summary>
	internal void AddFileSelected(PathEventHandler handler)
	{
		PathEventHandler eventHandler = this.fileSelected;
		PathEventHandler eventHandler2;
		do
		{
			eventHandler2 = eventHandler;
			PathEventHandler value = (PathEventHandler)Delegate.Combine(eventHandler2, handler);
			eventHandler = Interlocked.CompareExchange(ref this.fileSelected, value, eventHandler2);
		}
		while ((object)eventHandler != eventHandler2);
	}

	internal void RemoveFileSelected(PathEventHandler handler)
	{
		PathEventHandler eventHandler = this.fileSelected;
		PathEventHandler eventHandler2;
		do
		{
			eventHandler2 = eventHandler;
			PathEventHandler value = (PathEventHandler)Delegate.Remove(eventHandler2, handler);
			eventHandler = Interlocked.CompareExchange(ref this.fileSelected, value, eventHandler2);
		}
		while ((object)eventHandler != eventHandler2);
	}

	internal void AddBackgroundClicked(EventHandler handler)
	{
		EventHandler eventHandler = this.backgroundClicked;
		EventHandler eventHandler2;
		do
		{
			eventHandler2 = eventHandler;
			EventHandler value = (EventHandler)Delegate.Combine(eventHandler2, handler);
			eventHandler = Interlocked.CompareExchange(ref this.backgroundClicked, value, eventHandler2);
		}
		while ((object)eventHandler != eventHandler2);
	}

	internal void RemoveBackgroundClicked(EventHandler handler)
	{
		EventHandler eventHandler = this.backgroundClicked;
		EventHandler eventHandler2;
		do
		{
			eventHandler2 = eventHandler;
			EventHandler value = (EventHandler)Delegate.Remove(eventHandler2, handler);
			eventHandler = Interlocked.CompareExchange(ref this.backgroundClicked, value, eventHandler2);
		}
		while ((object)eventHandler != eventHandler2);
	}

	/// <summary>
	/// Same lock-free add pattern for the delegate that MoveClick consults before changing a row's
	/// folder.
	/// </summary>
	internal void AddRenamed(ExecuteEventHandler handler)
	{
		ExecuteEventHandler eventHandler = this.renamed;
		ExecuteEventHandler eventHandler2;
		do
		{
			eventHandler2 = eventHandler;
			ExecuteEventHandler value = (ExecuteEventHandler)Delegate.Combine(eventHandler2, handler);
			eventHandler = Interlocked.CompareExchange(ref this.renamed, value, eventHandler2);
		}
		while ((object)eventHandler != eventHandler2);
	}

	internal void RemoveRenamed(ExecuteEventHandler handler)
	{
		ExecuteEventHandler eventHandler = this.renamed;
		ExecuteEventHandler eventHandler2;
		do
		{
			eventHandler2 = eventHandler;
			ExecuteEventHandler value = (ExecuteEventHandler)Delegate.Remove(eventHandler2, handler);
			eventHandler = Interlocked.CompareExchange(ref this.renamed, value, eventHandler2);
		}
		while ((object)eventHandler != eventHandler2);
	}

	internal DataTable GetEntries()
	{
		return this.entries;
	}

	/// <summary>
	/// Replaces the table and rebuilds the view at once. Passing null empties the list.
	/// </summary>
	internal void SetEntries(DataTable table)
	{
		this.entries = table;
		this.LoadItems();
		this.UpdateCommandState();
	}

	internal string GetCurrentFolder()
	{
		return this.currentFolder;
	}

	/// <summary>
	/// Changes which rows are shown and rebuilds the view. The folder is compared as a literal in
	/// the row filter built by LoadItems.
	/// </summary>
	internal void SetCurrentFolder(string folder)
	{
		this.currentFolder = folder;
		this.LoadItems();
		this.UpdateCommandState();
	}

	internal DataListView GetListView()
	{
		return this.listView;
	}

	internal ToolStrip GetToolStrip()
	{
		return this.toolStrip;
	}

	internal SectionHeader GetHeader()
	{
		return this.header;
	}

	internal bool IsLocked()
	{
		return this.locked;
	}

	/// <summary>
	/// Disables the tool strip and the context menu as a whole. The two view items are switched
	/// along with them.
	/// </summary>
	internal void SetLocked(bool value)
	{
		this.locked = value;
		if (this.locked)
		{
			this.toolStrip.Enabled = false;
			this.contextMenu.Enabled = false;
			this.detailsMenuItem.Enabled = false;
			this.largeIconsMenuItem.Enabled = false;
		}
		else
		{
			this.toolStrip.Enabled = true;
			this.contextMenu.Enabled = true;
			this.detailsMenuItem.Enabled = true;
			this.largeIconsMenuItem.Enabled = true;
		}
	}

	internal Control GetParentControl()
	{
		return this.parentControl;
	}

	internal void SetParentControl(Control control)
	{
		this.parentControl = control;
	}

	internal ToolStripProgressBar GetProgressBar()
	{
		return this.progressBar;
	}

	internal void SetProgressBar(ToolStripProgressBar bar)
	{
		this.progressBar = bar;
	}

	internal ToolStripLabel GetStatusLabel()
	{
		return this.statusLabel;
	}

	internal void SetStatusLabel(ToolStripLabel label)
	{
		this.statusLabel = label;
	}

	/// <summary>
	/// Derives its result from the list view's current View rather than the stored flag, and writes
	/// that result back into largeIconView.
	/// </summary>
	internal bool IsLargeIconView()
	{
		this.largeIconView = false;
		if (this.listView.View == View.LargeIcon)
		{
			this.largeIconView = true;
		}
		return this.largeIconView;
	}

	internal void SetLargeIconView(bool value)
	{
		this.largeIconView = value;
	}

	internal bool IsCancelRequested()
	{
		return this.cancelRequested;
	}

	internal void SetCancelRequested(bool value)
	{
		this.cancelRequested = value;
	}

	/// <summary>
	/// Removes every item from the view. The image lists are left as they are.
	/// </summary>
	internal void ClearItems()
	{
		this.listView.Items.Clear();
		for (int i = 0; i < this.listView.Items.Count; i++)
		{
			this.listView.SelectedItems[i].Selected = false;
			this.listView.SelectedItems[i].Focused = false;
		}
	}

	/// <summary>
	/// Skipped in the designer. Applies the initial view chosen by largeIconView, keeping the check
	/// marks of both view menus in step, and then attaches the menu images by key.
	/// </summary>
	private void FileListControl_Load(object sender, EventArgs e)
	{
		if (this.DesignMode)
		{
			return;
		}
		if (this.parentControl == null)
		{
			Control form = this.FindForm();
			this.parentControl = form;
		}
		this.listView.View = View.Details;
		this.detailsMenuItem.Checked = true;
		this.largeIconsMenuItem.Checked = false;
		this.detailsDropDownItem.Checked = true;
		this.largeIconsDropDownItem.Checked = false;
		if (this.largeIconView)
		{
			this.listView.View = View.LargeIcon;
			this.detailsMenuItem.Checked = false;
			this.largeIconsMenuItem.Checked = true;
			this.detailsDropDownItem.Checked = false;
			this.largeIconsDropDownItem.Checked = true;
		}
		this.addMenuItem.Image = this.menuImageList.Images[EmbeddedStrings.LookupString(-896206414)];
		this.deleteMenuItem.Image = this.menuImageList.Images[EmbeddedStrings.LookupString(-896206423)];
		this.openMenuItem.Image = this.menuImageList.Images[EmbeddedStrings.LookupString(-896236876)];
		this.openFolderMenuItem.Image = this.menuImageList.Images[EmbeddedStrings.LookupString(-896214801)];
		this.viewsMenuItem.Image = this.menuImageList.Images[EmbeddedStrings.LookupString(-896238305)];
		this.propertiesMenuItem.Image = this.menuImageList.Images[EmbeddedStrings.LookupString(-896251729)];
		this.moveMenuItem.Image = this.menuImageList.Images[EmbeddedStrings.LookupString(-896251747)];
		this.addButton.Image = this.menuImageList.Images[EmbeddedStrings.LookupString(-896206414)];
		this.deleteButton.Image = this.menuImageList.Images[EmbeddedStrings.LookupString(-896206423)];
		this.openButton.Image = this.menuImageList.Images[EmbeddedStrings.LookupString(-896236876)];
		this.openFolderButton.Image = this.menuImageList.Images[EmbeddedStrings.LookupString(-896214801)];
		this.viewsDropDownButton.Image = this.menuImageList.Images[EmbeddedStrings.LookupString(-896238305)];
		this.propertiesButton.Image = this.menuImageList.Images[EmbeddedStrings.LookupString(-896251729)];
		this.moveButton.Image = this.menuImageList.Images[EmbeddedStrings.LookupString(-896251747)];
		this.UpdateCommandState();
	}

	/// <summary>
	/// With an item selected, sends its name and a DataItem built from its path to fileSelected.
	/// CreateDataItem returns null for a missing file, so handlers can receive a null payload. With
	/// nothing selected, backgroundClicked receives the original event args.
	/// </summary>
	private void ListView_SelectedIndexChanged(object sender, EventArgs e)
	{
		try
		{
			this.Cursor = Cursors.WaitCursor;
			this.UpdateCommandState();
			if (0 < this.listView.SelectedItems.Count)
			{
				ListViewItem listViewItem = this.listView.SelectedItems[0];
				DataRow dataRow = (DataRow)listViewItem.Tag;
				string path = dataRow[PathColumn].ToString();
				string name = dataRow[NameColumn].ToString();
				if (this.fileSelected != null)
				{
					TextPayloadEventArgs value = new TextPayloadEventArgs();
					value.Text(name);
					DataItem dataItem = this.CreateDataItem(name, path);
					value.Payload(dataItem);
					this.fileSelected(this, value);
				}
			}
			else if (this.backgroundClicked != null)
			{
				this.backgroundClicked(this, e);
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

	private void ListView_ItemActivated(object sender, ListItemEventArgs3 e)
	{
		try
		{
			this.Cursor = Cursors.WaitCursor;
			this.OpenSelected();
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

	private void ListView_ItemDeleted(object sender, ListViewItemArgs e)
	{
		try
		{
			this.Cursor = Cursors.WaitCursor;
			this.DeleteSelected();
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
	/// Rebuilds the view from the rows of the current folder, sorted by name. The control is
	/// disabled while Application.DoEvents lets the progress bar and status label repaint.
	/// </summary>
	private void LoadItems()
	{
		bool flag = false;
		try
		{
			// The clear and the disabling happen before the null checks, so with no table or no
			// folder the list stays empty, and the finally block still re-enables the control.
			this.ClearItems();
			base.Enabled = false;
			this.listView.BeginUpdate();
			if (this.entries == null)
			{
				return;
			}
			if (this.currentFolder == null)
			{
				return;
			}
			// Single quotes in the folder are doubled, which is how a DataTable filter expression
			// escapes a quote inside a string literal. For example, a folder value of Bob's
			// becomes Bob''s.
			string filterExpression = FolderColumn + EmbeddedStrings.LookupString(-896207318) + this.currentFolder.Replace("'", "''") + EmbeddedStrings.LookupString(-896207295);
			string sort = NameColumn;
			DataRow[] array = this.entries.Select(filterExpression, sort);
			if (this.progressBar != null)
			{
				this.progressBar.Maximum = array.Length;
				this.progressBar.Value = 0;
				this.progressBar.Visible = true;
				Application.DoEvents();
			}
			for (int i = 0; i < array.Length; i++)
			{
				// The bound check keeps Value from passing Maximum, which would throw.
				if (this.progressBar != null && this.progressBar.Value < this.progressBar.Maximum)
				{
					this.progressBar.Value += 1;
				}
				DataRow dataRow = array[i];
				string path = dataRow[PathColumn].ToString();
				string name = dataRow[NameColumn].ToString();
				if (this.statusLabel != null)
				{
					this.statusLabel.Text = path;
				}
				Application.DoEvents();
				Image largeIcon = null;
				Image smallIcon = null;
				string type = string.Empty;
				Icon icon = null;
				new FileInfo(path);
				// A failure anywhere in the shell lookup leaves the type empty and the icon null,
				// so the fallback images below are used instead of aborting the load.
				try
				{
					IconExtractor.ExtractedIconInfo iconInfo = IconExtractor.GetInfo(path);
					type = iconInfo.TypeName;
					icon = iconInfo.SmallIcon;
					smallIcon = icon.ToBitmap();
				}
				catch
				{
				}
				largeIcon = AppUtilities.TryLoadImage(path);
				// The large-image list is 48 by 48, so the image is fitted to that box first. When
				// no image results, the IconSetComponent image takes its place.
				largeIcon = AppUtilities.FitImageToBox(largeIcon, 48, 48);
				using (IconSetComponent iconSet = new IconSetComponent())
				{
					if (largeIcon == null)
					{
						largeIcon = iconSet.GetQuaternaryImage();
					}
					if (icon == null)
					{
						smallIcon = iconSet.GetTertiaryImage();
					}
				}
				// Exactly one image is appended to each list per item, so both lists grow in step
				// and Count - 1 is the index of this item's image in either list.
				this.largeImageList.Images.Add(largeIcon);
				if (icon != null)
				{
					this.smallImageList.Images.Add(icon);
				}
				else
				{
					this.smallImageList.Images.Add(smallIcon);
				}
				string[] items = new string[3]
				{
					name,
					type,
					path
				};
				ListViewItem item = this.listView.AddItem(false, items);
				item.Tag = dataRow;
				item.ImageIndex = this.smallImageList.Images.Count - 1;
				// A cancel is only noticed after the current item has been added. The flag tells
				// the finally block that the loop was cut short.
				if (this.cancelRequested)
				{
					flag = true;
					return;
				}
			}
			this.listView.ResizeColumns();
		}
		finally
		{
			this.listView.EndUpdate();
			if (this.progressBar != null)
			{
				this.progressBar.Visible = false;
			}
			if (this.statusLabel != null)
			{
				this.statusLabel.Text = string.Empty;
			}
			base.Enabled = true;
			// When the load was cancelled, the partial list is cleared and the request is reset so
			// that the next load runs normally.
			if (this.cancelRequested && flag)
			{
				this.ClearItems();
				this.cancelRequested = false;
			}
		}
	}

	/// <summary>
	/// Refreshes the enabled state just before the menu appears, so the items match the current
	/// selection.
	/// </summary>
	private void ContextMenu_Opening(object sender, CancelEventArgs e)
	{
		try
		{
			this.Cursor = Cursors.WaitCursor;
			this.UpdateCommandState();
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

	private void AddClick(object sender, EventArgs e)
	{
		try
		{
			this.Cursor = Cursors.WaitCursor;
			this.AddFile();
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

	private void DeleteClick(object sender, EventArgs e)
	{
		try
		{
			this.Cursor = Cursors.WaitCursor;
			this.DeleteSelected();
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

	private void OpenClick(object sender, EventArgs e)
	{
		try
		{
			this.Cursor = Cursors.WaitCursor;
			this.OpenSelected();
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

	private void OpenFolderClick(object sender, EventArgs e)
	{
		try
		{
			this.Cursor = Cursors.WaitCursor;
			this.OpenSelectedFolder();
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

	private void DetailsClick(object sender, EventArgs e)
	{
		try
		{
			this.Cursor = Cursors.WaitCursor;
			this.ShowDetails();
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

	private void LargeIconsClick(object sender, EventArgs e)
	{
		try
		{
			this.Cursor = Cursors.WaitCursor;
			this.ShowLargeIcons();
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
	/// Has no error handling of its own, so an exception from a changed handler is not shown by
	/// this control.
	/// </summary>
	private void PropertiesClick(object sender, EventArgs e)
	{
		if (this.changed != null)
		{
			this.changed(sender, e);
		}
	}

	/// <summary>
	/// Lets the renamed handlers decide the destination. After they run, an IsSelected value of
	/// true stops the move, and otherwise Note holds the new folder. For example, a row in folder A
	/// with Note B has its folder column set to B and leaves the view, because the view only shows
	/// rows of the current folder. When Note equals A, nothing changes.
	/// </summary>
	private void MoveClick(object sender, EventArgs e)
	{
		if (this.listView.SelectedItems.Count == 0)
		{
			return;
		}
		try
		{
			this.Cursor = Cursors.WaitCursor;
			if (this.renamed != null)
			{
				ListViewItem listViewItem = this.listView.SelectedItems[0];
				DataRow dataRow = (DataRow)listViewItem.Tag;
				string name = dataRow[NameColumn].ToString();
				string path = dataRow[PathColumn].ToString();
				TreeNodeInfo2 value = new TreeNodeInfo2(name, path);
				this.renamed(sender, value);
				if (value.IsSelected)
				{
					return;
				}
				string left = dataRow[FolderColumn].ToString();
				string right = value.Note;
				if (left != right)
				{
					dataRow[FolderColumn] = right;
					this.listView.Items.Remove(listViewItem);
				}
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
	/// Returns an empty string when the user cancels. AddFile treats that as "add nothing".
	/// </summary>
	private string ChooseFile()
	{
		OpenFileDialog openFileDialog = new OpenFileDialog();
		openFileDialog.Filter = ThemeCatalog.HeaderText;
		openFileDialog.Title = ThemeCatalog.FontFamily;
		if (DialogResult.Cancel == openFileDialog.ShowDialog(this))
		{
			return string.Empty;
		}
		string fileName = openFileDialog.FileName;
		return fileName;
	}

	private ListViewItem AddFile()
	{
		string text = this.ChooseFile();
		if (text.Length == 0)
		{
			return null;
		}
		return this.AddFileItem(text, true);
	}

	/// <summary>
	/// Appends one row and one item for a file. The table must already be set. Name is the file
	/// part of the path, so C:\docs\a.txt gives a.txt.
	/// </summary>
	private ListViewItem AddFileItem(string path, bool selectItem)
	{
		Image largeIcon = null;
		Image smallIcon = null;
		string type = string.Empty;
		Icon icon = null;
		string name = new FileInfo(path).Name;
		try
		{
			IconExtractor.ExtractedIconInfo iconInfo = IconExtractor.GetInfo(path);
			type = iconInfo.TypeName;
			icon = iconInfo.SmallIcon;
			smallIcon = icon.ToBitmap();
		}
		catch
		{
		}
		largeIcon = AppUtilities.TryLoadImage(path);
		largeIcon = AppUtilities.FitImageToBox(largeIcon, 48, 48);
		using (IconSetComponent iconSet = new IconSetComponent())
		{
			if (largeIcon == null)
			{
				largeIcon = iconSet.GetQuaternaryImage();
			}
			if (icon == null)
			{
				smallIcon = iconSet.GetTertiaryImage();
			}
		}
		this.largeImageList.Images.Add(largeIcon);
		if (icon != null)
		{
			this.smallImageList.Images.Add(icon);
		}
		else
		{
			this.smallImageList.Images.Add(smallIcon);
		}
		DataRow dataRow = this.entries.NewRow();
		// GetNextValue supplies the id for the new row from the existing ids in the table.
		string text2 = AppUtilities.GetNextValue(this.entries, IdColumn);
		dataRow[IdColumn] = text2;
		dataRow[NameColumn] = name;
		// The sort order is the number of items already shown, so with three items in the view the
		// new row gets 3.
		dataRow[SortOrderColumn] = this.listView.Items.Count;
		dataRow[FolderColumn] = this.currentFolder;
		dataRow[PathColumn] = path;
		this.entries.Rows.Add(dataRow);
		string[] items = new string[3]
		{
			name,
			type,
			path
		};
		ListViewItem listViewItem = this.listView.AddItem(selectItem, items);
		listViewItem.Tag = dataRow;
		listViewItem.ImageIndex = this.smallImageList.Images.Count - 1;
		// Drag-and-drop passes false so that only the last imported item is selected afterwards.
		if (selectItem)
		{
			listViewItem.Selected = true;
			listViewItem.Focused = true;
		}
		return listViewItem;
	}

	/// <summary>
	/// Acts only on the first selected item and leaves removal to the list view's RemoveItem.
	/// </summary>
	private void DeleteSelected()
	{
		if (this.listView.SelectedItems.Count == 0)
		{
			return;
		}
		ListViewItem listViewItem = this.listView.SelectedItems[0];
		this.listView.RemoveItem(listViewItem, true);
	}

	/// <summary>
	/// Does nothing when the stored path no longer names an existing file.
	/// </summary>
	private void OpenSelected()
	{
		if (this.listView.SelectedItems.Count == 0)
		{
			return;
		}
		ListViewItem listViewItem = this.listView.SelectedItems[0];
		DataRow dataRow = (DataRow)listViewItem.Tag;
		string path = dataRow[PathColumn].ToString();
		if (!File.Exists(path))
		{
			return;
		}
		AppUtilities.TryOpenPath(path);
	}

	/// <summary>
	/// Opens the file's containing directory, for example C:\docs for C:\docs\a.txt, even if the
	/// file itself has gone. It does nothing when that directory is missing.
	/// </summary>
	private void OpenSelectedFolder()
	{
		if (this.listView.SelectedItems.Count == 0)
		{
			return;
		}
		ListViewItem listViewItem = this.listView.SelectedItems[0];
		DataRow dataRow = (DataRow)listViewItem.Tag;
		string path = dataRow[PathColumn].ToString();
		FileInfo fileInfo = new FileInfo(path);
		string directoryName = fileInfo.DirectoryName;
		if (!Directory.Exists(directoryName))
		{
			return;
		}
		AppUtilities.TryOpenPath(directoryName);
	}

	private void ShowDetails()
	{
		this.listView.View = View.Details;
		this.detailsMenuItem.Checked = true;
		this.largeIconsMenuItem.Checked = false;
		this.detailsDropDownItem.Checked = true;
		this.largeIconsDropDownItem.Checked = false;
	}

	private void ShowLargeIcons()
	{
		this.listView.View = View.LargeIcon;
		this.detailsMenuItem.Checked = false;
		this.largeIconsMenuItem.Checked = true;
		this.detailsDropDownItem.Checked = false;
		this.largeIconsDropDownItem.Checked = true;
	}

	/// <summary>
	/// Only the selection-dependent commands (delete, open, open folder and move) are switched
	/// here. Add, views and properties keep their state.
	/// </summary>
	private void UpdateCommandState()
	{
		if (this.listView.SelectedItems.Count == 0)
		{
			this.deleteMenuItem.Enabled = false;
			this.openMenuItem.Enabled = false;
			this.openFolderMenuItem.Enabled = false;
			this.deleteButton.Enabled = false;
			this.openButton.Enabled = false;
			this.openFolderButton.Enabled = false;
			this.moveMenuItem.Enabled = false;
			this.moveButton.Enabled = false;
		}
		else
		{
			this.deleteMenuItem.Enabled = true;
			this.openMenuItem.Enabled = true;
			this.openFolderMenuItem.Enabled = true;
			this.deleteButton.Enabled = true;
			this.openButton.Enabled = true;
			this.openFolderButton.Enabled = true;
			this.moveMenuItem.Enabled = true;
			this.moveButton.Enabled = true;
		}
	}

	/// <summary>
	/// Collects file metadata and images for the selection event. Unlike LoadItems, it does not fit
	/// the large image to 48 by 48.
	/// </summary>
	private DataItem CreateDataItem(string title, string path)
	{
		if (!File.Exists(path))
		{
			return null;
		}
		Image largeIcon = null;
		Image smallIcon = null;
		string accessedOn = string.Empty;
		string type = string.Empty;
		Icon icon = null;
		FileInfo fileInfo = new FileInfo(path);
		string name = fileInfo.Name;
		decimal length = fileInfo.Length;
		DateTime lastWriteTime = fileInfo.LastWriteTime;
		DateTime creationTime = fileInfo.CreationTime;
		DateTime lastAccessTime = fileInfo.LastAccessTime;
		string directory = fileInfo.DirectoryName;
		FileAttributes attributes = fileInfo.Attributes;
		try
		{
			IconExtractor.ExtractedIconInfo iconInfo = IconExtractor.GetInfo(path);
			accessedOn = iconInfo.DisplayName;
			type = iconInfo.TypeName;
			icon = iconInfo.SmallIcon;
			smallIcon = icon.ToBitmap();
		}
		catch
		{
		}
		largeIcon = AppUtilities.TryLoadImage(path);
		using (IconSetComponent iconSet = new IconSetComponent())
		{
			if (largeIcon == null)
			{
				largeIcon = iconSet.GetQuaternaryImage();
			}
			if (icon == null)
			{
				smallIcon = iconSet.GetTertiaryImage();
			}
		}
		return new DataItem(title, name, length, lastWriteTime, creationTime, lastAccessTime, accessedOn, type, path, directory, attributes, largeIcon, smallIcon);
	}

	/// <summary>
	/// Parses the dragged data once and stores the result for DragOver and DragDrop. Text data is
	/// split into lines and each line into at most two kept fields. Each field is cleaned and
	/// clipped to ThemeCatalog.MaxBufferSize characters; with a limit of 5, abcdefgh would become
	/// abcde. File-drop data, when present as a string array, replaces any text result.
	/// </summary>
	private void ListView_DragEnter(object sender, DragEventArgs e)
	{
		if (this.currentFolder == null)
		{
			return;
		}
		this.dragAccepted = false;
		this.draggedPaths = null;
		object data = e.Data.GetData(DataFormats.Text);
		object data2 = e.Data.GetData(DataFormats.FileDrop);
		int maxLength = ThemeCatalog.MaxBufferSize;
		if (data != null)
		{
			string dropped = data.ToString();
			dropped = dropped.Replace(EmbeddedStrings.LookupString(-896212899), EmbeddedStrings.LookupString(-896217785));
			dropped = dropped.Replace('\r', '\n');
			// Regex.Split treats the separator string as a regular expression, while the Replace
			// calls treat the same strings literally.
			string[] array = Regex.Split(dropped, EmbeddedStrings.LookupString(-896217785));
			ArrayList arrayList = new ArrayList();
			for (int i = 0; i < array.Length; i++)
			{
				string text = array[i];
				// Lines that are empty after trimming are dropped, so they never become paths.
				if (text.Trim().Length == 0)
				{
					continue;
				}
				string[] array2 = Regex.Split(text, EmbeddedStrings.LookupString(-896212924));
				int num3 = array2.Length;
				// With two or more fields, only the first two are kept, rejoined with the
				// separator. Any third field is discarded.
				if (1 < num3)
				{
					string text2 = array2[0];
					text2 = text2.Trim();
					text2 = text2.Replace(EmbeddedStrings.LookupString(-896212899), string.Empty);
					text2 = text2.Replace(EmbeddedStrings.LookupString(-896217777), string.Empty);
					text2 = text2.Replace(EmbeddedStrings.LookupString(-896217785), string.Empty);
					text2 = text2.Replace(EmbeddedStrings.LookupString(-896212924), string.Empty);
					int num4 = text2.Length;
					if (maxLength < num4)
					{
						num4 = maxLength;
					}
					text2 = text2.Substring(0, num4);
					string text3 = array2[1];
					text3 = text3.Trim();
					text3 = text3.Replace(EmbeddedStrings.LookupString(-896212899), string.Empty);
					text3 = text3.Replace(EmbeddedStrings.LookupString(-896217777), string.Empty);
					text3 = text3.Replace(EmbeddedStrings.LookupString(-896217785), string.Empty);
					text3 = text3.Replace(EmbeddedStrings.LookupString(-896212924), string.Empty);
					int num5 = text3.Length;
					if (maxLength < num5)
					{
						num5 = maxLength;
					}
					text3 = text3.Substring(0, num5);
					text = text2 + EmbeddedStrings.LookupString(-896212924) + text3;
				}
				else
				{
					string text4 = array2[0];
					text4 = text4.Trim();
					text4 = text4.Replace(EmbeddedStrings.LookupString(-896212899), string.Empty);
					text4 = text4.Replace(EmbeddedStrings.LookupString(-896217777), string.Empty);
					text4 = text4.Replace(EmbeddedStrings.LookupString(-896217785), string.Empty);
					text4 = text4.Replace(EmbeddedStrings.LookupString(-896212924), string.Empty);
					int num6 = text4.Length;
					if (maxLength < num6)
					{
						num6 = maxLength;
					}
					text4 = text4.Substring(0, num6);
					text = text4;
				}
				arrayList.Add(text);
			}
			arrayList.TrimToSize();
			this.draggedPaths = (string[])arrayList.ToArray(typeof(string));
			this.dragAccepted = true;
		}
		if (data2 == null)
		{
			return;
		}
		Type type = data2.GetType();
		// Any other file-drop type leaves the text result, if there was one, in place.
		if (type != typeof(string[]))
		{
			return;
		}
		ArrayList arrayList2 = new ArrayList();
		string[] array3 = (string[])data2;
		foreach (string text5 in array3)
		{
			string text6 = text5;
			int num7 = text6.Length;
			if (maxLength < num7)
			{
				num7 = maxLength;
			}
			text6 = text6.Substring(0, num7);
			arrayList2.Add(text6);
		}
		// Sorted with the default string comparer, so files are added in sorted order rather than
		// drag order.
		arrayList2.Sort();
		arrayList2.TrimToSize();
		this.draggedPaths = (string[])arrayList2.ToArray(typeof(string));
		this.dragAccepted = true;
	}

	private void ListView_DragLeave(object sender, EventArgs e)
	{
	}

	/// <summary>
	/// Fires repeatedly while the pointer moves over the list. It shows Copy only for data that
	/// DragEnter could parse.
	/// </summary>
	private void ListView_DragOver(object sender, DragEventArgs e)
	{
		if (this.currentFolder == null)
		{
			return;
		}
		if (!this.dragAccepted)
		{
			e.Effect = DragDropEffects.None;
		}
		else
		{
			e.Effect = DragDropEffects.Copy;
		}
	}

	/// <summary>
	/// Imports the stored paths. Directories are opened rather than added, with their errors
	/// ignored. Existing files become rows in the current folder, and anything else is skipped. For
	/// example, dropping a folder and the files a.txt and b.txt opens the folder, adds two items
	/// and selects b.txt.
	/// </summary>
	private void ListView_DragDrop(object sender, DragEventArgs e)
	{
		if (this.currentFolder == null)
		{
			return;
		}
		int num = this.draggedPaths.Length;
		Form form = this.FindForm();
		bool flag = false;
		// The form is disabled only for drops of more than one path, where the DoEvents calls
		// could otherwise let input reach it. The finally block re-enables it in every case.
		if (1 < num)
		{
			flag = true;
		}
		if (flag)
		{
			form.Enabled = false;
		}
		try
		{
			this.listView.BeginUpdate();
			if (!this.dragAccepted)
			{
				return;
			}
			int num2 = 0;
			ListViewItem listViewItem = null;
			if (this.progressBar != null)
			{
				this.progressBar.Maximum = num;
				this.progressBar.Value = 0;
				this.progressBar.Visible = true;
				Application.DoEvents();
			}
			// The progress bar steps at the top of each pass, including the final one that breaks
			// out, and the bound check stops it at Maximum.
			while (true)
			{
				if (this.progressBar != null && this.progressBar.Value < this.progressBar.Maximum)
				{
					this.progressBar.Value += 1;
				}
				Application.DoEvents();
				if (num2 == num)
				{
					break;
				}
				string text = this.draggedPaths[num2];
				num2++;
				string text2 = text;
				if (Directory.Exists(text2))
				{
					try
					{
						AppUtilities.TryOpenPath(text2);
						continue;
					}
					catch
					{
						continue;
					}
				}
				if (File.Exists(text2))
				{
					ListViewItem listViewItem2 = this.AddFileItem(text2, false);
					listViewItem = listViewItem2;
				}
			}
			if (listViewItem != null)
			{
				listViewItem.Selected = true;
				listViewItem.Focused = true;
			}
			// Clears the drag state only after a successful import, so the next DragEnter starts
			// fresh.
			this.dragAccepted = false;
			this.draggedPaths = null;
		}
		catch (Exception ex)
		{
			AppUtilities.ShowError(this, ex);
		}
		finally
		{
			form.Enabled = true;
			if (this.progressBar != null)
			{
				this.progressBar.Visible = false;
			}
			this.listView.EndUpdate();
		}
	}
}
