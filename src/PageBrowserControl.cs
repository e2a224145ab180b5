/*
 * Hosts a tree of nodes with a toolbar, a context menu and a note editor docked beneath it, and
 * routes every edit command to the NodeTreeControl it wraps. Each toolbar button and its matching
 * menu item share one click handler, which calls nodeTree inside a wait cursor and shows any
 * exception through AppUtilities.ShowError. Selection events from nodeTree set which commands are
 * enabled through UpdateCommandStates and raise the selectionChanged event. Selecting a folder
 * loads the text stored in the node's Tag into the note editor and enables it, and edits typed
 * there are written back into the selected node's Tag unless suppressTextChanged is set. Node
 * deletion is forwarded to subscribers of nodeInvoked.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

public sealed class PageBrowserControl : System.Windows.Forms.UserControl
{	
	private System.ComponentModel.IContainer components;
	private SectionHeader titleHeader;
	private UndoTextBox2 noteTextBox;
	private SectionHeader noteHeader;
	private System.Windows.Forms.Panel mainPanel;
	private ThinSplitter noteSplitter;
	private System.Windows.Forms.Panel notePanel;
	private System.Windows.Forms.Panel treePanel;
	private NodeTreeControl nodeTree;
	private System.Windows.Forms.ContextMenuStrip treeContextMenu;
	private System.Windows.Forms.ToolStripMenuItem addItemMenuItem;
	private System.Windows.Forms.ToolStripMenuItem addFolderMenuItem;
	private System.Windows.Forms.ToolStripSeparator menuSeparator1;
	private System.Windows.Forms.ToolStripMenuItem deleteMenuItem;
	private System.Windows.Forms.ToolStripSeparator menuSeparator2;
	private System.Windows.Forms.ToolStripMenuItem moveUpMenuItem;
	private System.Windows.Forms.ToolStripMenuItem moveDownMenuItem;
	private System.Windows.Forms.ToolStripSeparator menuSeparator3;
	private System.Windows.Forms.ToolStripMenuItem expandMenuItem;
	private System.Windows.Forms.ToolStrip toolStrip;
	private System.Windows.Forms.ToolStripSeparator toolSeparator1;
	private System.Windows.Forms.ToolStripButton addItemButton;
	private System.Windows.Forms.ToolStripButton addFolderButton;
	private System.Windows.Forms.ToolStripSeparator toolSeparator2;
	private System.Windows.Forms.ToolStripButton deleteButton;
	private System.Windows.Forms.ToolStripSeparator toolSeparator3;
	private System.Windows.Forms.ToolStripButton moveUpButton;
	private System.Windows.Forms.ToolStripButton moveDownButton;
	private System.Windows.Forms.ImageList nodeImages;
	private System.Windows.Forms.ImageList buttonImages;
	private System.Windows.Forms.ToolStripButton propertiesButton;
	private System.Windows.Forms.ToolStripMenuItem propertiesMenuItem;
	private System.Windows.Forms.ToolStripMenuItem renameMenuItem;
	private System.Windows.Forms.ToolStripButton renameButton;
	/// <summary>
	/// Subscribers to selection changes; added and removed through AddSelectionChanged and
	/// RemoveSelectionChanged, and null while there are none.
	/// </summary>
	private ValueEventHandler selectionChanged;
	/// <summary>
	/// Subscribers told when nodeTree reports a deleted node; null while there are none.
	/// </summary>
	private AnchorEventHandler nodeInvoked;
	/// <summary>
	/// The table last passed in or read back; PageBrowserControl_Load expands the tree from it if
	/// it was set before the control loaded.
	/// </summary>
	private DataTable dataSource;
	private String selectedPath;
	private Boolean nodeExpanded;
	private String nodeText;
	private String defaultText;
	private Boolean titleVisible;
	private Int32 editorHeight;
	/// <summary>
	/// While true, NoteTextBox_TextChanged returns at once, so programmatic changes to the editor
	/// are not copied into a node's Tag.
	/// </summary>
	private Boolean suppressTextChanged;
	
	#region "Constructors"
	/// <summary>
	/// Constructor
	/// </summary>
	public PageBrowserControl()
	{
		
		#region "Make sure the control is double-buffered and repaints itself when it should"
		// Double buffering with all painting done in WM_PAINT keeps resizing and redrawing from
		// flickering.
		this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
		this.SetStyle(ControlStyles.UserPaint, true);
		this.SetStyle(ControlStyles.ResizeRedraw, true);
		this.SetStyle(ControlStyles.DoubleBuffer, true);
		this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
		#endregion //"Make sure the control is double-buffered and repaints itself when it should" 
	
		// Every child control is created here, so all the setup below must come after this call.
		InitializeComponent();
		mainPanel.Dock = DockStyle.Fill;
		treePanel.Dock = DockStyle.Fill;
		nodeTree.Dock = DockStyle.Fill;
		noteTextBox.Dock = DockStyle.Fill;
		nodeTree.ContextMenuStrip = treeContextMenu;
		nodeTree.Dock = DockStyle.Fill;
		// The tree gets its new-node prefix and caption before any data is bound.
		nodeTree.NewNodePrefix2("MUSHIM");
		nodeTree.Caption2("MUSHIM");
		nodeTree.Images(nodeImages);
		// The toolbar buttons and context menu items go to the same handlers, so both ways of
		// running a command behave the same.
		addItemButton.Click += new System.EventHandler(this.AddItem_Click);
		addFolderButton.Click += new System.EventHandler(this.AddFolder_Click);
		propertiesButton.Click += new System.EventHandler(this.EditProperties_Click);
		renameButton.Click += new System.EventHandler(this.Rename_Click);
		deleteButton.Click += new System.EventHandler(this.Delete_Click);
		moveUpButton.Click += new System.EventHandler(this.MoveUp_Click);
		moveDownButton.Click += new System.EventHandler(this.MoveDown_Click);
		addItemMenuItem.Click += new System.EventHandler(this.AddItem_Click);
		addFolderMenuItem.Click += new System.EventHandler(this.AddFolder_Click);
		propertiesMenuItem.Click += new System.EventHandler(this.EditProperties_Click);
		renameMenuItem.Click += new System.EventHandler(this.Rename_Click);
		deleteMenuItem.Click += new System.EventHandler(this.Delete_Click);
		moveUpMenuItem.Click += new System.EventHandler(this.MoveUp_Click);
		moveDownMenuItem.Click += new System.EventHandler(this.MoveDown_Click);
		// Each kind of selection in the tree has its own handler, and each handler updates the
		// enabled commands for that kind of node.
		nodeTree.AddRootNodeSelected(new TreeViewEventHandler(this.Tree_RootSelected));
		nodeTree.AddItemSelected(new TreeViewEventHandler(this.Tree_ItemSelected));
		nodeTree.AddFolderSelected(new TreeViewEventHandler(this.Tree_FolderSelected));
		nodeTree.AddNodeSelected(new TreeViewEventHandler(this.Tree_NodeSelected));
		nodeTree.AddFolderLabelEdited(new System.Windows.Forms.NodeLabelEditEventHandler(this.Tree_FolderLabelEdited));
		nodeTree.AddNodeDeleted(new TreeViewEventHandler(this.Tree_NodeDeleted));
		// Runs after InitializeComponent because it reads buttonImages, which is loaded there, and
		// it replaces the images the designer set on the buttons.
		SetButtonImages();
		// Overrides the designer's SlateGray colour and background image on the note header.
		noteHeader.BackColor = System.Drawing.Color.Gray;
		noteHeader.ForeColor = System.Drawing.Color.White;
		noteHeader.BottomLineVisible(false);
		noteHeader.BackgroundImage(null);
		noteTextBox.TextChanged += new System.EventHandler(this.NoteTextBox_TextChanged);
		Load += new System.EventHandler(this.PageBrowserControl_Load);
		nodeText = "MUSHIM";
		titleHeader.Caption(nodeText);
		defaultText = (String) ("" + "MUSHIM" + "");
		// The title header starts hidden; SetTitleVisible can show it again.
		SetTitleVisible(false);
		// The expand command and the separator before it are taken out of the context menu, and
		// the item is also disabled and hidden, so it cannot be reached from there.
		treeContextMenu.Items.Remove(expandMenuItem);
		expandMenuItem.Enabled = false;
		expandMenuItem.Visible = false;
		treeContextMenu.Items.Remove(menuSeparator3);
	}
	#endregion //"Constructors"
	
	internal static readonly String PrimaryResourceKey = ("" + "MUSHYM" + "");
	
	internal static readonly String SecondaryResourceKey = ("" + "MUSHOM" + "");
	
	internal static readonly String TertiaryResourceKey = ("" + "MUSHOMCHECK" + "");
	
	internal static readonly String QuaternaryResourceKey = ("" + "MUSHLY" + "");
	
	internal static readonly String QuinaryResourceKey = ("" + "MUSHLYLINE" + "");
	
	internal static readonly String SenaryResourceKey = ("" + "MUSHMSG" + "");

	/// <summary>
	/// components owns the context menu and both image lists, because they were constructed with
	/// it, so disposing it releases them; base.Dispose handles the child controls.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			if(components != null)
			{
				components.Dispose();
			}
		}
		base.Dispose( disposing );
	}
	
	/// <summary>
	/// Builds the layout between SuspendLayout and ResumeLayout so docking is computed once at the
	/// end. Docking is applied in reverse order of Controls.Add: in mainPanel the bottom-docked
	/// notePanel is placed first, then the splitter above it, then treePanel fills the rest, which
	/// the constructor sets to Fill. Images for the buttons and for both image lists are read from
	/// the control's embedded resources by key.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageBrowserControl));
		this.mainPanel = new System.Windows.Forms.Panel();
		this.treePanel = new System.Windows.Forms.Panel();
		this.nodeTree = new NodeTreeControl();
		this.noteSplitter = new ThinSplitter();
		this.notePanel = new System.Windows.Forms.Panel();
		this.noteTextBox = new UndoTextBox2();
		this.noteHeader = new SectionHeader();
		this.titleHeader = new SectionHeader();
		this.treeContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
		this.addItemMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.addFolderMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.propertiesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.renameMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.menuSeparator1 = new System.Windows.Forms.ToolStripSeparator();
		this.deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.menuSeparator2 = new System.Windows.Forms.ToolStripSeparator();
		this.moveUpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.moveDownMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.menuSeparator3 = new System.Windows.Forms.ToolStripSeparator();
		this.expandMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStrip = new System.Windows.Forms.ToolStrip();
		this.toolSeparator1 = new System.Windows.Forms.ToolStripSeparator();
		this.addItemButton = new System.Windows.Forms.ToolStripButton();
		this.addFolderButton = new System.Windows.Forms.ToolStripButton();
		this.propertiesButton = new System.Windows.Forms.ToolStripButton();
		this.renameButton = new System.Windows.Forms.ToolStripButton();
		this.toolSeparator2 = new System.Windows.Forms.ToolStripSeparator();
		this.deleteButton = new System.Windows.Forms.ToolStripButton();
		this.toolSeparator3 = new System.Windows.Forms.ToolStripSeparator();
		this.moveUpButton = new System.Windows.Forms.ToolStripButton();
		this.moveDownButton = new System.Windows.Forms.ToolStripButton();
		this.nodeImages = new System.Windows.Forms.ImageList(this.components);
		this.buttonImages = new System.Windows.Forms.ImageList(this.components);
		this.mainPanel.SuspendLayout();
		this.treePanel.SuspendLayout();
		this.notePanel.SuspendLayout();
		this.treeContextMenu.SuspendLayout();
		this.toolStrip.SuspendLayout();
		this.SuspendLayout();
		// 
		// mainPanel
		// 
		this.mainPanel.Controls.Add(this.treePanel);
		this.mainPanel.Controls.Add(this.noteSplitter);
		this.mainPanel.Controls.Add(this.notePanel);
		this.mainPanel.Location = new System.Drawing.Point(8, 56);
		this.mainPanel.Name = "Na";
		this.mainPanel.Size = new System.Drawing.Size(224, 312);
		this.mainPanel.TabIndex = 3;

		// 
		// treePanel
		// 
		this.treePanel.Controls.Add(this.nodeTree);
		this.treePanel.Location = new System.Drawing.Point(0, 12);
		this.treePanel.Name = "Nh";
		this.treePanel.Size = new System.Drawing.Size(208, 168);
		this.treePanel.TabIndex = 6;
		// 
		// nodeTree
		// 
		this.nodeTree.Table2((System.Data.DataTable) null);
		this.nodeTree.IsDirty2(false);
		this.nodeTree.RootSelected2(false);
		this.nodeTree.Location = new System.Drawing.Point(8, 8);
		this.nodeTree.Name = "Oa";
		this.nodeTree.Size = new System.Drawing.Size(104, 68);
		this.nodeTree.TabIndex = 6;
		// 
		// noteSplitter
		// 
		this.noteSplitter.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.noteSplitter.Location = new System.Drawing.Point(0, 193);
		this.noteSplitter.Name = "Nj";
		this.noteSplitter.Size = new System.Drawing.Size(224, 3);
		this.noteSplitter.TabIndex = 5;
		this.noteSplitter.TabStop = false;
		// 
		// notePanel
		// 
		this.notePanel.Controls.Add(this.noteTextBox);
		this.notePanel.Controls.Add(this.noteHeader);
		this.notePanel.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.notePanel.Location = new System.Drawing.Point(0, 196);
		this.notePanel.Name = "Oc";
		this.notePanel.Size = new System.Drawing.Size(224, 116);
		this.notePanel.TabIndex = 4;
		// 
		// noteTextBox
		// 
		this.noteTextBox.AcceptsReturn = true;
		this.noteTextBox.AcceptsTab = true;
		this.noteTextBox.SetUndoEnabled(false);
		this.noteTextBox.SetRedoEnabled(false);
		this.noteTextBox.Location = new System.Drawing.Point(12, 34);
		this.noteTextBox.Multiline = true;
		this.noteTextBox.Name = "Nb";
		this.noteTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
		this.noteTextBox.Size = new System.Drawing.Size(192, 64);
		this.noteTextBox.StartUndoRedoText = null;
		this.noteTextBox.TabIndex = 1;
		// 
		// noteHeader
		// 
		this.noteHeader.BackColor = System.Drawing.Color.SlateGray;
		this.noteHeader.Dock = System.Windows.Forms.DockStyle.Top;
		this.noteHeader.ForeColor = System.Drawing.Color.White;
		this.noteHeader.BackgroundImage(((System.Drawing.Image)(resources.GetObject("gqb6rc"))));
		this.noteHeader.Location = new System.Drawing.Point(0, 0);
		this.noteHeader.Name = "Nbsp";
		this.noteHeader.BottomLineVisible(true);
		this.noteHeader.LeftBorderVisible(true);
		this.noteHeader.RightBorderVisible(true);
		this.noteHeader.Size = new System.Drawing.Size(224, 24);
		this.noteHeader.TabIndex = 0;
		this.noteHeader.TabStop = false;
		this.noteHeader.Caption("Short URL#");
		// 
		// titleHeader
		// 
		this.titleHeader.BackColor = System.Drawing.Color.SlateGray;
		this.titleHeader.Dock = System.Windows.Forms.DockStyle.Top;
		this.titleHeader.ForeColor = System.Drawing.Color.White;
		this.titleHeader.BackgroundImage(((System.Drawing.Image)(resources.GetObject("gpz6rc"))));
		this.titleHeader.Location = new System.Drawing.Point(0, 0);
		this.titleHeader.Name = "Nc";
		this.titleHeader.BottomLineVisible(true);
		this.titleHeader.LeftBorderVisible(true);
		this.titleHeader.RightBorderVisible(true);
		this.titleHeader.Size = new System.Drawing.Size(243, 24);
		this.titleHeader.TabIndex = 0;
		this.titleHeader.TabStop = false;
		this.titleHeader.Caption("MUSHIM");
		// 
		// treeContextMenu
		// 
		this.treeContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.addItemMenuItem,
        this.addFolderMenuItem,
        this.propertiesMenuItem,
        this.renameMenuItem,
        this.menuSeparator1,
        this.deleteMenuItem,
        this.menuSeparator2,
        this.moveUpMenuItem,
        this.moveDownMenuItem,
        this.menuSeparator3,
        this.expandMenuItem});
		this.treeContextMenu.Name = "Nd";
		this.treeContextMenu.Size = new System.Drawing.Size(192, 198);
		// 
		// addItemMenuItem
		// 
		this.addItemMenuItem.Name = "Ne";
		this.addItemMenuItem.Size = new System.Drawing.Size(191, 22);
		this.addItemMenuItem.Text = "MUSHNEW";
		// 
		// addFolderMenuItem
		// 
		this.addFolderMenuItem.Name = "Nbspnbsp";
		this.addFolderMenuItem.Size = new System.Drawing.Size(191, 22);
		this.addFolderMenuItem.Text = "MUSHFOLDER";
		// 
		// propertiesMenuItem
		// 
		this.propertiesMenuItem.Name = "Nf";
		this.propertiesMenuItem.Size = new System.Drawing.Size(191, 22);
		this.propertiesMenuItem.Text = "MUSHSPLIT";
		// 
		// renameMenuItem
		// 
		this.renameMenuItem.Name = "Nn";
		this.renameMenuItem.Size = new System.Drawing.Size(191, 22);
		this.renameMenuItem.Text = "MUSHTEXT";
		// 
		// menuSeparator1
		// 
		this.menuSeparator1.Name = "Ni";
		this.menuSeparator1.Size = new System.Drawing.Size(188, 6);
		// 
		// deleteMenuItem
		// 
		this.deleteMenuItem.Name = "Nbspnbspnbsp";
		this.deleteMenuItem.ShortcutKeyDisplayString = "Ctrl+X";
		this.deleteMenuItem.Size = new System.Drawing.Size(191, 22);
		this.deleteMenuItem.Text = "MUSHCUT";
		// 
		// menuSeparator2
		// 
		this.menuSeparator2.Name = "Nj";
		this.menuSeparator2.Size = new System.Drawing.Size(188, 6);
		// 
		// moveUpMenuItem
		// 
		this.moveUpMenuItem.Name = "Nk";
		this.moveUpMenuItem.ShortcutKeys = System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Control;
		this.moveUpMenuItem.Size = new System.Drawing.Size(191, 22);
		this.moveUpMenuItem.Text = "MUSHPROMOTE";
		// 
		// moveDownMenuItem
		// 
		this.moveDownMenuItem.Name = "Nl";
		this.moveDownMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Control;
		this.moveDownMenuItem.Size = new System.Drawing.Size(191, 22);
		this.moveDownMenuItem.Text = "MUSHDEMOTE";
		// 
		// menuSeparator3
		// 
		this.menuSeparator3.Name = "Nm";
		this.menuSeparator3.Size = new System.Drawing.Size(188, 6);
		// 
		// expandMenuItem
		// 
		this.expandMenuItem.Name = "Nn";
		this.expandMenuItem.Size = new System.Drawing.Size(191, 22);
		this.expandMenuItem.Text = "MUSHEXPAND";
		// 
		// toolStrip
		// 
		this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
		this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.toolSeparator1,
        this.addItemButton,
        this.addFolderButton,
        this.propertiesButton,
        this.renameButton,
        this.toolSeparator2,
        this.deleteButton,
        this.toolSeparator3,
        this.moveUpButton,
        this.moveDownButton});
		this.toolStrip.Location = new System.Drawing.Point(0, 24);
		this.toolStrip.Name = "No";
		this.toolStrip.Size = new System.Drawing.Size(243, 25);
		this.toolStrip.TabIndex = 5;
		this.toolStrip.Text = "MUSHTB";
		// 
		// toolSeparator1
		// 
		this.toolSeparator1.Name = "Np";
		this.toolSeparator1.Size = new System.Drawing.Size(6, 25);
		// 
		// addItemButton
		// 
		this.addItemButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.addItemButton.Image = ((System.Drawing.Image)(resources.GetObject("gqt.Image")));
		this.addItemButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.addItemButton.Name = "Nq";
		this.addItemButton.Size = new System.Drawing.Size(23, 22);
		this.addItemButton.Text = "Add";
		// 
		// addFolderButton
		// 
		this.addFolderButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.addFolderButton.Image = ((System.Drawing.Image)(resources.GetObject("gqu.Image")));
		this.addFolderButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.addFolderButton.Name = "Nr";
		this.addFolderButton.Size = new System.Drawing.Size(23, 22);
		this.addFolderButton.Text = "Folder";
		// 
		// propertiesButton
		// 
		this.propertiesButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.propertiesButton.Image = ((System.Drawing.Image)(resources.GetObject("grc.Image")));
		this.propertiesButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.propertiesButton.Name = "Ns";
		this.propertiesButton.Size = new System.Drawing.Size(23, 22);
		this.propertiesButton.Text = "Split";
		// 
		// renameButton
		// 
		this.renameButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.renameButton.Image = ((System.Drawing.Image)(resources.GetObject("grf.Image")));
		this.renameButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.renameButton.Name = "Nt";
		this.renameButton.Size = new System.Drawing.Size(23, 22);
		this.renameButton.Text = "Text";
		// 
		// toolSeparator2
		// 
		this.toolSeparator2.Name = "Nu";
		this.toolSeparator2.Size = new System.Drawing.Size(6, 25);
		// 
		// deleteButton
		// 
		this.deleteButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.deleteButton.Image = ((System.Drawing.Image)(resources.GetObject("gqw.Image")));
		this.deleteButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.deleteButton.Name = "Nv";
		this.deleteButton.Size = new System.Drawing.Size(23, 22);
		this.deleteButton.Text = "Cut";
		// 
		// toolSeparator3
		// 
		this.toolSeparator3.Name = "Nw";
		this.toolSeparator3.Size = new System.Drawing.Size(6, 25);
		// 
		// moveUpButton
		// 
		this.moveUpButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.moveUpButton.Image = ((System.Drawing.Image)(resources.GetObject("gqy.Image")));
		this.moveUpButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.moveUpButton.Name = "Nx";
		this.moveUpButton.Size = new System.Drawing.Size(23, 22);
		this.moveUpButton.Text = "Promote";
		// 
		// moveDownButton
		// 
		this.moveDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.moveDownButton.Image = ((System.Drawing.Image)(resources.GetObject("gqz.Image")));
		this.moveDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.moveDownButton.Name = "Ny";
		this.moveDownButton.Size = new System.Drawing.Size(23, 22);
		this.moveDownButton.Text = "Demote";
		// 
		// nodeImages
		// 
		this.nodeImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("gra.ImageStream")));
		this.nodeImages.TransparentColor = System.Drawing.Color.Transparent;
		this.nodeImages.Images.SetKeyName(0, "");
		this.nodeImages.Images.SetKeyName(1, "");
		this.nodeImages.Images.SetKeyName(2, "");
		// 
		// buttonImages
		// 
		this.buttonImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("grb.ImageStream")));
		this.buttonImages.TransparentColor = System.Drawing.Color.Transparent;
		this.buttonImages.Images.SetKeyName(0, "Tr");
		this.buttonImages.Images.SetKeyName(1, "Tq");
		this.buttonImages.Images.SetKeyName(2, "Sx");
		this.buttonImages.Images.SetKeyName(3, "Ojg");
		this.buttonImages.Images.SetKeyName(4, "Pdx");
		this.buttonImages.Images.SetKeyName(5, "Pfw");
		this.buttonImages.Images.SetKeyName(6, "Uv");
		this.buttonImages.Images.SetKeyName(7, "Ns");
		// 
		// PageBrowserControl
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.mainPanel);
		this.Controls.Add(this.toolStrip);
		this.Controls.Add(this.titleHeader);
		this.Name = "Nz";
		this.Size = new System.Drawing.Size(243, 374);
		this.mainPanel.ResumeLayout(false);
		this.treePanel.ResumeLayout(false);
		this.notePanel.ResumeLayout(false);
		this.notePanel.PerformLayout();
		this.treeContextMenu.ResumeLayout(false);
		this.toolStrip.ResumeLayout(false);
		this.toolStrip.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();

	}
	
	/// <summary>
	/// Adds a handler that fires when the node state changes.
	/// </summary>
	internal void AddSelectionChanged(ValueEventHandler value)
	{
		// Adds a handler without a lock: the current list is combined with the new handler, and
		// CompareExchange stores the result only if the field still holds the list that was read.
		ValueEventHandler previous;
		ValueEventHandler current = this.selectionChanged;
		ValueEventHandler combined;
		do
		{
			previous = current;
			combined = (ValueEventHandler) System.Delegate.Combine(previous, value);
			// If another thread changed the field in the meantime, CompareExchange returns the
			// newer list, the loop sees it differs from previous, and it retries with that list.
			current = System.Threading.Interlocked.CompareExchange<ValueEventHandler>(ref this.selectionChanged, combined, previous);
		}
		while ((object) current != (object) previous);
	}

	/// <summary>
	/// Removes a handler that fires when the node state changes.
	/// </summary>
	internal void RemoveSelectionChanged(ValueEventHandler value)
	{
		ValueEventHandler previous;
		ValueEventHandler current = this.selectionChanged;
		ValueEventHandler combined;
		do
		{
			previous = current;
			// Delegate.Remove gives back the same list if the handler is not in it, and null once
			// the last handler is removed.
			combined = (ValueEventHandler) System.Delegate.Remove(previous, value);
			current = System.Threading.Interlocked.CompareExchange<ValueEventHandler>(ref this.selectionChanged, combined, previous);
		}
		while ((object) current != (object) previous);
	}
	
	/// <summary>
	/// Adds a handler that fires when a node is forwarded.
	/// </summary>
	internal void AddNodeInvoked(AnchorEventHandler value)
	{
		// Uses the same compare-and-retry loop as AddSelectionChanged, applied to nodeInvoked.
		AnchorEventHandler previous;
		AnchorEventHandler current = this.nodeInvoked;
		AnchorEventHandler combined;
		do
		{
			previous = current;
			combined = (AnchorEventHandler) System.Delegate.Combine(previous, value);
			current = System.Threading.Interlocked.CompareExchange<AnchorEventHandler>(ref this.nodeInvoked, combined, previous);
		}
		while ((object) current != (object) previous);
	}

	/// <summary>
	/// Removes a handler that fires when a node is forwarded.
	/// </summary>
	internal void RemoveNodeInvoked(AnchorEventHandler value)
	{
		AnchorEventHandler previous;
		AnchorEventHandler current = this.nodeInvoked;
		AnchorEventHandler combined;
		do
		{
			previous = current;
			combined = (AnchorEventHandler) System.Delegate.Remove(previous, value);
			current = System.Threading.Interlocked.CompareExchange<AnchorEventHandler>(ref this.nodeInvoked, combined, previous);
		}
		while ((object) current != (object) previous);
	}

	/// <summary>
	/// Gets the data table.
	/// </summary>
	internal System.Data.DataTable LoadDataSource()
	{
		// Reads the table back from the tree, so rows the tree has changed are included, and keeps
		// it in dataSource.
		dataSource = nodeTree.Table2();
		return dataSource;
	}
	/// <summary>
	/// Sets the data table.
	/// </summary>
	internal void SetDataSource(System.Data.DataTable value)
	{
		dataSource = value;
		try
		{
			// BeginUpdate stops the tree from redrawing while it is rebuilt; EndUpdate in the
			// finally block turns redrawing back on even if binding or expanding throws.
			nodeTree.GetTreeView().BeginUpdate();
			nodeTree.Table2(dataSource);
			// Expansion starts from the node that GetSelectedNode returns, which is the root.
			nodeTree.ExpandFromTable(GetSelectedNode(), dataSource);
		}
		finally
		{
			nodeTree.GetTreeView().EndUpdate();
		}
	}
	/// <summary>
	/// Gets the tree control.
	/// </summary>
	internal System.Windows.Forms.TreeView GetTree()
	{
		return nodeTree.GetTreeView();
	}
	/// <summary>
	/// Gets the note text box.
	/// </summary>
	internal System.Windows.Forms.TextBox GetNoteEditor()
	{
		return noteTextBox;
	}

	/// <summary>
	/// Gets the image list.
	/// </summary>
	internal System.Windows.Forms.ImageList GetIcons()
	{
		return nodeImages;
	}
	/// <summary>
	/// Sets the image list.
	/// </summary>
	internal void SetIcons(System.Windows.Forms.ImageList value)
	{
		nodeImages = value;
	}


	/// <summary>
	/// Gets the key of the selected node.
	/// </summary>
	internal String GetSelectedPath()
	{
		// The key is read from the tree on each call; selectedPath only holds the last value read.
		selectedPath = nodeTree.GetSelectedKey();
		return selectedPath;
	}
	/// <summary>
	/// Selects the node with the given key and scrolls it into view.
	/// </summary>
	internal void SelectPath(String value)
	{
		selectedPath = value;
		nodeTree.SelectByKey(selectedPath);

		// The node is read back after SelectByKey, so it is null if no node has that key.
		System.Windows.Forms.TreeNode selectedNode = nodeTree.CaptureSelectedNode();
		try
		{
			// A null node or a top-level node with no Parent throws here, and the empty catch
			// swallows it, so in those cases the parent is simply not expanded.
			selectedNode.Parent.Expand();
		}
		catch{}
		if(selectedNode != null)
		{
			selectedNode.EnsureVisible();
		}
	}

	/// <summary>
	/// Gets whether the selected node is expanded.
	/// </summary>
	internal Boolean IsNodeExpanded()
	{
		// Works on the root node returned by GetSelectedNode, not on the user's current selection.
		nodeExpanded = GetSelectedNode().IsExpanded;
		return nodeExpanded;
	}
	/// <summary>
	/// Sets whether the selected node is expanded.
	/// </summary>
	internal void SetNodeExpanded(Boolean value)
	{
		nodeExpanded = value;
		// true expands the root node and false collapses it; only the root's own state changes.
		if(nodeExpanded == true)
		{
			GetSelectedNode().Expand();
		}
		else
		{
			GetSelectedNode().Collapse();
		}
	}

	/// <summary>
	/// Gets the selected node's display name.
	/// </summary>
	internal String GetNodeText()
	{
		// Reads the root node's label, not the current selection's.
		nodeText = GetSelectedNode().Text;
		return nodeText;
	}
	/// <summary>
	/// Sets the selected node's display name.
	/// </summary>
	internal void SetNodeText(String value)
	{
		nodeText = value;
		GetSelectedNode().Text = nodeText;
	}

	/// <summary>
	/// Gets the default text.
	/// </summary>
	internal String GetDefaultText()
	{
		return defaultText;
	}
	/// <summary>
	/// Sets the default text.
	/// </summary>
	internal void SetDefaultText(String value)
	{
		defaultText = value;
	}

	/// <summary>
	/// Gets whether to show the title bar.
	/// </summary>
	internal Boolean IsTitleVisible()
	{
		return titleVisible;
	}
	/// <summary>
	/// Sets whether to show the title bar.
	/// </summary>
	internal void SetTitleVisible(Boolean value)
	{
		titleVisible = value;
		// Hiding the docked title header lets the toolbar and panels move up into its space.
		titleHeader.Visible = titleVisible;
	}


	/// <summary>
	/// Gets the height of the note panel.
	/// </summary>
	public int GetEditorHeight()
	{
		// Read from the panel each time, so a height changed by dragging the splitter is returned.
		editorHeight = notePanel.Height;
		return editorHeight;
	}
	/// <summary>
	/// Sets the height of the note panel.
	/// </summary>
	public void SetEditorHeight(int value)
	{
		editorHeight = value;
		// notePanel is docked to the bottom, so a new height moves the splitter and shrinks or
		// grows the tree area above it.
		notePanel.Height = editorHeight;
	}

	/// <summary>
	/// Gets the root node.
	/// </summary>
	internal System.Windows.Forms.TreeNode GetSelectedNode()
	{
		// Returns the tree's root node from RootNode2, not the current selection; each caller in
		// this class uses it as the root.
		return nodeTree.RootNode2();
	}

	/// <summary>
	/// Fires when the user control loads. We use this to set some display properties.
	/// </summary>
	private void PageBrowserControl_Load(object sender, System.EventArgs e)
	{
		// Nothing is loaded while the control is shown in the designer.
		if(this.DesignMode)
		{
			return;
		}
		// Covers a table set before the control loaded, so its expansion state is applied once the
		// control exists.
		if(dataSource != null)
		{
			nodeTree.ExpandFromTable(GetSelectedNode(), dataSource);
		}
		// The note editor stays disabled until a folder is selected; Tree_FolderSelected enables
		// it.
		notePanel.Enabled = false;
	}

	/// <summary>
	/// Adds an item node.
	/// </summary>
	private void AddItem_Click(object sender, System.EventArgs e)
	{
		try
		{
			// All the command handlers follow this pattern: a wait cursor, then the tree call, any
			// exception shown to the user, and the cursor restored in finally.
			this.Cursor = Cursors.WaitCursor;
			nodeTree.AddItemNode();
		}
		catch(System.Exception ex)
		{
			AppUtilities.ShowError(this, ex);
		}
		finally
		{
			this.Cursor = Cursors.Default;
		}
	}

	/// <summary>
	/// Adds a folder node and shows its text.
	/// </summary>
	private void AddFolder_Click(object sender, System.EventArgs e)
	{
		try
		{
			this.Cursor = Cursors.WaitCursor;
			String key = String.Empty;
			String text = String.Empty;
			// AddFolder reports through its return value whether a folder was made, and hands back
			// its key and text.
			Boolean added = nodeTree.AddFolder(out key, out text);
			if(added)
			{
				// This sets Text directly instead of calling SetEditorText, so
				// NoteTextBox_TextChanged runs and stores the text in the Tag of whichever node is
				// selected at that moment.
				noteTextBox.Text = text;
			}
		}
		catch(System.Exception ex)
		{
			AppUtilities.ShowError(this, ex);
		}
		finally
		{
			this.Cursor = Cursors.Default;
		}
	}

	/// <summary>
	/// Edits the selected node's properties and shows its text.
	/// </summary>
	private void EditProperties_Click(object sender, System.EventArgs e)
	{
		try
		{
			this.Cursor = Cursors.WaitCursor;
			String key = String.Empty;
			String text = String.Empty;
			// When EditNodeProperties returns true, the text it hands back goes into the editor.
			Boolean edited = nodeTree.EditNodeProperties(out key, out text);
			if(edited)
			{
				// As in AddFolder_Click, the direct assignment also writes the text back to the
				// selected node's Tag through TextChanged.
				noteTextBox.Text = text;
			}
		}
		catch(System.Exception ex)
		{
			AppUtilities.ShowError(this, ex);
		}
		finally
		{
			this.Cursor = Cursors.Default;
		}
	}

	/// <summary>
	/// Renames the selected node.
	/// </summary>
	private void Rename_Click(object sender, System.EventArgs e)
	{
		try
		{
			this.Cursor = Cursors.WaitCursor;
			Boolean renamed = nodeTree.RenameSelected();
			if(renamed == false)
			{
				// The early return still runs the finally block, so the cursor is restored.
				return;
			}
		}
		catch(System.Exception ex)
		{
			AppUtilities.ShowError(this, ex);
		}
		finally
		{
			this.Cursor = Cursors.Default;
		}
	}

	/// <summary>
	/// Deletes the selected node.
	/// </summary>
	private void Delete_Click(object sender, System.EventArgs e)
	{
		try
		{
			this.Cursor = Cursors.WaitCursor;
			nodeTree.DeleteSelected();
		}
		catch(System.Exception ex)
		{
			AppUtilities.ShowError(this, ex);
		}
		finally
		{
			this.Cursor = Cursors.Default;
		}
	}

	/// <summary>
	/// Moves the selected node up.
	/// </summary>
	private void MoveUp_Click(object sender, System.EventArgs e)
	{
		try
		{
			this.Cursor = Cursors.WaitCursor;
			nodeTree.MoveSelectedUp();
		}
		catch(System.Exception ex)
		{
			AppUtilities.ShowError(this, ex);
		}
		finally
		{
			this.Cursor = Cursors.Default;
		}
	}

	/// <summary>
	/// Moves the selected node down.
	/// </summary>
	private void MoveDown_Click(object sender, System.EventArgs e)
	{
		try
		{
			this.Cursor = Cursors.WaitCursor;
			nodeTree.MoveSelectedDown();
		}
		catch(System.Exception ex)
		{
			AppUtilities.ShowError(this, ex);
		}
		finally
		{
			this.Cursor = Cursors.Default;
		}
	}

	/// <summary>
	/// Updates the commands for the root node and fires the change event.
	/// </summary>
	private void Tree_RootSelected(object sender, System.Windows.Forms.TreeViewEventArgs e)
	{
		try
		{
			this.Cursor = Cursors.WaitCursor;

			// Sets the commands for the root before subscribers hear of the change, so they see
			// the updated command states.
			UpdateCommandStates(NodeLevel.Root);

			RaiseSelectionChanged(true, e.Node);
		}
		catch(System.Exception ex)
		{
			AppUtilities.ShowError(this, ex);
		}
		finally
		{
			this.Cursor = Cursors.Default;
		}
	}


	/// <summary>
	/// Updates the commands for an item node and fires the change event.
	/// </summary>
	private void Tree_ItemSelected(object sender, System.Windows.Forms.TreeViewEventArgs e)
	{
		try
		{
			this.Cursor = Cursors.WaitCursor;

			UpdateCommandStates(NodeLevel.Item);

			RaiseSelectionChanged(true, e.Node);
		}
		catch(System.Exception ex)
		{
			AppUtilities.ShowError(this, ex);
		}
		finally
		{
			this.Cursor = Cursors.Default;
		}
	}

	/// <summary>
	/// Loads the node's text into the view.
	/// </summary>
	private void Tree_FolderSelected(object sender, System.Windows.Forms.TreeViewEventArgs e)
	{
		try
		{
			this.Cursor = Cursors.WaitCursor;

			TextExtractor.SecondText(e.Node.Tag);
			// The local nodeText hides the field of the same name, so the field does not change
			// here.
			String nodeText = TextExtractor.ThirdText(e.Node.Tag);

			// Assigning the text fires NoteTextBox_TextChanged, which writes the same text into
			// the Tag of the node the tree reports as selected.
			noteTextBox.Text = nodeText;

			notePanel.Enabled = true;

			UpdateCommandStates(NodeLevel.Folder);
			
			
			RaiseSelectionChanged(true, e.Node);
		}
		catch(System.Exception ex)
		{
			AppUtilities.ShowError(this, ex);
		}
		finally
		{
			this.Cursor = Cursors.Default;
		}
	}

	/// <summary>
	/// Clears and disables the note editor.
	/// </summary>
	private void Tree_NodeSelected(object sender, System.Windows.Forms.TreeViewEventArgs e)
	{
		try
		{
			this.Cursor = Cursors.WaitCursor;

			// The text is cleared through SetEditorText so the clear is not written into the
			// Tag of whatever node is selected when this runs.
			SetEditorText(String.Empty);

			// With the note panel disabled, the cleared editor can't be typed into until a folder
			// is selected.
			notePanel.Enabled = false;

		}
		catch(System.Exception ex)
		{
			AppUtilities.ShowError(this, ex);
		}
		finally
		{
			this.Cursor = Cursors.Default;
		}
	}

	/// <summary>
	/// Receives folder label edits from nodeTree and does nothing with them.
	/// </summary>
	private void Tree_FolderLabelEdited(object sender, System.Windows.Forms.NodeLabelEditEventArgs e)
	{
	}

	/// <summary>
	/// Forwards the node.
	/// </summary>
	private void Tree_NodeDeleted(object sender, System.Windows.Forms.TreeViewEventArgs e)
	{
		try
		{
			if(nodeInvoked != null)
			{
				NodeEventArgs args = new NodeEventArgs();
				args.SetTreeNode(e.Node);
				// The sender passed on is the one nodeTree raised with, and the args carry the
				// deleted node.
				nodeInvoked(sender, args);
			}
		}
		catch(System.Exception ex)
		{
			AppUtilities.ShowError(this, ex);
		}
	}

	/// <summary>
	/// Sets the button and menu images.
	/// </summary>
	private void SetButtonImages()
	{
		// Images are looked up by the keys set in InitializeComponent; the lookup gives null for a
		// key the list lacks, which leaves the item with no image.
		addItemButton.Image = buttonImages.Images["Tr"];
		addFolderButton.Image = buttonImages.Images["Ns"];
		propertiesButton.Image = buttonImages.Images["Uv"];
		renameButton.Image = buttonImages.Images["Tq"];
		deleteButton.Image = buttonImages.Images["Ojg"];
		moveUpButton.Image = buttonImages.Images["Pdx"];
		moveDownButton.Image = buttonImages.Images["Pfw"];

		
		// Each menu item gets the same image as its matching toolbar button.
		addItemMenuItem.Image = buttonImages.Images["Tr"];
		addFolderMenuItem.Image = buttonImages.Images["Ns"];
		propertiesMenuItem.Image = buttonImages.Images["Uv"];
		renameMenuItem.Image = buttonImages.Images["Tq"];
		deleteMenuItem.Image = buttonImages.Images["Ojg"];
		moveUpMenuItem.Image = buttonImages.Images["Pdx"];
		moveDownMenuItem.Image = buttonImages.Images["Pfw"];
		expandMenuItem.Image = buttonImages.Images["Sx"];
	}

	/// <summary>
	/// Replaces the item node icon for the given document.
	/// </summary>
	private void UpdateStatusIcon(Document document)
	{
		StatusPalette.GetStatusColor(document);

		// The old image is removed before the new one is added under the same key, so a lookup by
		// ItemImageKey finds the new image and not an earlier one.
		nodeTree.Images().Images.RemoveByKey(NodeTreeView.ItemImageKey);
		IconSetComponent iconSet = new IconSetComponent();
		Image img = iconSet.GetDocumentImage(document);
		nodeTree.Images().Images.Add(NodeTreeView.ItemImageKey, img);
		// Nodes are refreshed so they show the image now stored under the key.
		nodeTree.RefreshNodeImages();
	}

	/// <summary>
	/// Sets the enabledness of toolbar buttons based on the selected node.
	/// </summary>
	private void UpdateCommandStates(NodeLevel level)
	{
		// With no node selected, every command is disabled, rename included, and the method
		// returns.
		if(nodeTree.CaptureSelectedNode() == null)
		{
			//Disable all menu items.
			addItemButton.Enabled = false;
			addFolderButton.Enabled = false;
			propertiesButton.Enabled = false;
			renameButton.Enabled = false;
			deleteButton.Enabled = false;
			moveUpButton.Enabled = false;
			moveDownButton.Enabled = false;
			
			addItemMenuItem.Enabled = false;
			addFolderMenuItem.Enabled = false;
			propertiesMenuItem.Enabled = false;
			renameMenuItem.Enabled = false;
			deleteMenuItem.Enabled = false;
			moveUpMenuItem.Enabled = false;
			moveDownMenuItem.Enabled = false;
			return;
		}
		
		//Enable the rename commands
		renameButton.Enabled = true;
		renameMenuItem.Enabled = true;

		NodeLevel currentLevel = level;
		// Root: add item and add folder on; properties, delete and moves off. Item: all on except
		// properties. Folder: properties, delete and moves on; both adds off. A level not listed
		// here leaves everything but rename unchanged.
		switch(currentLevel)
		{
		case NodeLevel.Root:
			addItemButton.Enabled = true;
			addFolderButton.Enabled = true;
			propertiesButton.Enabled = false;
			deleteButton.Enabled = false;
			moveUpButton.Enabled = false;
			moveDownButton.Enabled = false;

			addItemMenuItem.Enabled = true;
			addFolderMenuItem.Enabled = true;
			propertiesMenuItem.Enabled = false;
			deleteMenuItem.Enabled = false;
			moveUpMenuItem.Enabled = false;
			moveDownMenuItem.Enabled = false;
			break;
		case NodeLevel.Item:
			addItemButton.Enabled = true;
			addFolderButton.Enabled = true;
			propertiesButton.Enabled = false;
			deleteButton.Enabled = true;
			moveUpButton.Enabled = true;
			moveDownButton.Enabled = true;

			addItemMenuItem.Enabled = true;
			addFolderMenuItem.Enabled = true;
			propertiesMenuItem.Enabled = false;
			deleteMenuItem.Enabled = true;
			moveUpMenuItem.Enabled = true;
			moveDownMenuItem.Enabled = true;
			break;
		case NodeLevel.Folder:
			addItemButton.Enabled = false;
			addFolderButton.Enabled = false;
			propertiesButton.Enabled = true;
			deleteButton.Enabled = true;
			moveUpButton.Enabled = true;
			moveDownButton.Enabled = true;
			
			addItemMenuItem.Enabled = false;
			addFolderMenuItem.Enabled = false;
			propertiesMenuItem.Enabled = true;
			deleteMenuItem.Enabled = true;
			moveUpMenuItem.Enabled = true;
			moveDownMenuItem.Enabled = true;
			break;
		}
	}

	/// <summary>
	/// Maintains the selection.
	/// </summary>
	internal void ReselectNode()
	{
		// Selects the root node, because GetSelectedNode returns the root.
		nodeTree.GetTreeView().SelectedNode = GetSelectedNode();
	}

	/// <summary>
	/// Sets the editor text without writing it back to the selected node.
	/// </summary>
	private void SetEditorText(String txtValue)
	{
		try
		{
			// The flag stays set while the text changes, so TextChanged doesn't write into a node;
			// finally clears it even if the assignment throws.
			suppressTextChanged = true;
			noteTextBox.Text = txtValue;
			// The same text is also stored as StartUndoRedoText on the editor.
			noteTextBox.StartUndoRedoText = txtValue;
		}
		finally
		{
			suppressTextChanged = false;
		}
	}

	/// <summary>
	/// Updates the selected node from the control.
	/// </summary>
	private void NoteTextBox_TextChanged(object sender, System.EventArgs e)
	{
		if(suppressTextChanged)
		{
			return;
		}
		try
		{
			this.Cursor = Cursors.WaitCursor;
			// The text goes to the node selected at the moment the change happens; with no
			// selection it is dropped.
			System.Windows.Forms.TreeNode thisNode = nodeTree.CaptureSelectedNode();
			if(thisNode != null)
			{
				TextHolder3 data = TextExtractor.Unpack(thisNode.Tag);
				data.SetThirdText(noteTextBox.Text);
				// The updated holder is stored back in Tag, so the node keeps the edited text.
				thisNode.Tag = data;
			}
		}
		catch(System.Exception ex)
		{
			AppUtilities.ShowError(this, ex);
		}
		finally
		{
			this.Cursor = Cursors.Default;
		}
	}

	/// <summary>
	/// Fires the change event for the selected node.
	/// </summary>
	private void RaiseSelectionChanged()
	{
		RaiseSelectionChanged(true, nodeTree.CaptureSelectedNode());
	}

	/// <summary>
	/// Fires the change event.
	/// </summary>
	/// <param name="value">the state value to pass on</param>
	/// <param name="node">the node, if any</param>
	private void RaiseSelectionChanged(Boolean value, System.Windows.Forms.TreeNode node)
	{
		// The event is raised only when there are subscribers; the sender is nodeTree rather than
		// this control, and every caller in this class passes true.
		if(selectionChanged != null)
		{
			TreeNodeState state = new TreeNodeState();
			state.IsChecked(value);
			state.Node(node);
			selectionChanged(nodeTree, state);
		}
	}

	/// <summary>
	/// Selects the root node and clears the editor.
	/// </summary>
	internal void ResetSelection()
	{
		nodeTree.GetTreeView().SelectedNode = GetSelectedNode();
		// The commands are set for the root directly, and the editor is cleared without writing
		// into the root's Tag.
		UpdateCommandStates(NodeLevel.Root);
		SetEditorText(String.Empty);
	}

}//class
