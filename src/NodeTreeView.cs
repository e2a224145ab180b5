/*
 * Hosts a tree with one fixed root node whose descendants are items or folders, each node carrying
 * a TextPair tag whose primary text acts as the node's key. The node kind is read from the node's
 * ImageKey, and folder nodes can't take children or drops. The tree mirrors a flat DataTable:
 * SetNodeTable rebuilds the nodes level by level from its rows, and WriteNodesToTable flattens the
 * tree back into rows, which also runs before each new key is issued so AppUtilities.GetNextValue
 * sees current keys. Selection, renaming, removal and drag moves are reported through private
 * delegate fields with lock-free add and remove methods. During a drag, UpdateDragEffect picks the
 * effect, OnTreeDragDrop places a clone and records it, and StartNodeDrag then removes the
 * original on a move, raises the node-moved event and clears the drop fields.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;


sealed class NodeTreeView : System.Windows.Forms.UserControl
{
	#region Image keys

	/// <summary>
	/// The image keys double as node-kind markers: code throughout compares a node's ImageKey with
	/// FolderImageKey or ItemImageKey to decide which rules and events apply, so changing a node's
	/// image changes how it behaves.
	/// </summary>
	internal static readonly string RootImageKey = EmbeddedStrings.LookupString(-896217316);
	internal static readonly string ItemImageKey = EmbeddedStrings.LookupString(-896208578);
	internal static readonly string FolderImageKey = EmbeddedStrings.LookupString(-896217335);

	#endregion

	/// <summary>
	/// Each handler field holds a combined delegate built by its Add/Remove method pair; it is null
	/// when nothing is attached, which is why every raise site checks for null first.
	/// </summary>
	private TreeViewEventHandler nodeRemovedHandlers;
	private TreeViewEventHandler rootSelectedHandlers;
	private TreeViewEventHandler itemSelectedHandlers;
	private TreeViewEventHandler folderSelectedHandlers;
	private TreeViewEventHandler nodeSelectedHandlers;
	private NodeLabelEditEventHandler folderRenamedHandlers;
	private NodeLabelEditEventHandler itemRenamedHandlers;

	/// <summary>
	/// Flat row form of the tree. While null, WriteNodesToTable does nothing and LoadTreeFromTable
	/// leaves only the root.
	/// </summary>
	private DataTable nodeTable = null;
	/// <summary>
	/// Changed only through SetModified and the constructor; nothing in this class sets it when the
	/// tree is edited.
	/// </summary>
	private bool modified = false;
	/// <summary>
	/// Cache recomputed from the live selection by IsRootSelected on every call.
	/// </summary>
	private bool rootSelected = false;
	private System.Windows.Forms.TreeNode root;
	private string itemLabel = null;
	private string folderLabel = null;

	private System.Windows.Forms.TreeNode lastSelectedNode;
	/// <summary>
	/// treeMode decides whether dragging is possible and whether Ctrl gives a copy; dropPlacement
	/// decides where a dragged node may land.
	/// </summary>
	private DragMode treeMode = DragMode.Move;
	private DropPlacement dropPlacement = DropPlacement.NodeOnly;

	/// <summary>
	/// The drop fields below are written by OnTreeDragDrop while DoDragDrop is still running inside
	/// StartNodeDrag, then read and cleared by StartNodeDrag once DoDragDrop returns.
	/// </summary>
	private EventQueueHandler nodeMovedHandlers;
	private System.Windows.Forms.DragDropEffects currentEffect = System.Windows.Forms.DragDropEffects.None;
	private bool dropCreated = false;
	private TreeNode droppedNode = null;
	private Object dropSource = null;
	private string pendingText = string.Empty;

	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.TreeView tree;
	private System.Windows.Forms.ImageList imageList;

	#region Windows Forms Designer Generated Code

	/// <summary>
	/// Wires every tree event except AfterSelect, which the constructor attaches after the root
	/// exists. The tree is later docked to fill the control, so the location and size set here are
	/// overridden.
	/// </summary>
	private void InitializeComponent()
	{
		components = new System.ComponentModel.Container();
		tree = new System.Windows.Forms.TreeView();
		imageList = new System.Windows.Forms.ImageList(this.components);
		this.SuspendLayout();
		// 
		// tree
		// 
		tree.AllowDrop = true;
		tree.ImageIndex = 0;
		tree.ImageList = this.imageList;
		tree.Location = new System.Drawing.Point(8, 8);
		tree.Name = EmbeddedStrings.LookupString(-896217925);
		tree.SelectedImageIndex = 0;
		tree.Size = new System.Drawing.Size(121, 97);
		tree.TabIndex = 0;
		tree.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.OnBeforeLabelEdit);
		tree.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.OnAfterLabelEdit);
		tree.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.OnItemDrag);
		tree.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.OnTreeNodeMouseClick);
		tree.DragDrop += new System.Windows.Forms.DragEventHandler(this.OnTreeDragDrop);
		tree.DragEnter += new System.Windows.Forms.DragEventHandler(this.OnTreeDragEnter);
		tree.DragOver += new System.Windows.Forms.DragEventHandler(this.OnTreeDragOver);
		tree.DragLeave += new System.EventHandler(this.OnTreeDragLeave);
		tree.KeyDown += new KeyEventHandler(this.OnTreeKeyDown);
		// 
		// imageList
		// 
		imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
		imageList.ImageSize = new System.Drawing.Size(16, 16);
		this.imageList.TransparentColor = System.Drawing.Color.Transparent;
		// 
		// NodeTreeView
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.AddRange(new System.Windows.Forms.Control[] {
																	  tree});
		this.Name = EmbeddedStrings.LookupString(-896217948);
		this.ResumeLayout(false);

	}

	#endregion

	#region 	// Constructors and Destructors

	public NodeTreeView()
	{
		// Double buffering with all painting in WM_PAINT lets the control redraw without flicker
		// on resize.
		this.SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.ResizeRedraw, true);

		InitializeComponent();

		// Runs after InitializeComponent so these settings win over the designer values;
		// HideSelection false keeps the selected node highlighted while focus is elsewhere.
		tree.Dock = System.Windows.Forms.DockStyle.Fill;
		tree.HideSelection = false;

		tree.PathSeparator = ThemeCatalog.CookieName;

		tree.ImageList = this.imageList;
		tree.LabelEdit = true;

		modified = false;

		itemLabel = EmbeddedStrings.LookupString(-896217295);
		folderLabel = EmbeddedStrings.LookupString(-896217312);

		// The root is created once and never replaced; LoadTreeFromTable and ClearChildren clear
		// only its children, so references to root stay valid for the control's life.
		root = tree.Nodes.Add(EmbeddedStrings.LookupString(-896217327));
		root.ImageKey = RootImageKey;
		root.SelectedImageKey = RootImageKey;
		TextPair rootNodeConfig = new TextPair();
		root.Tag = rootNodeConfig;

		treeMode = DragMode.Move;
		dropPlacement = DropPlacement.NodeOnly;

		dropCreated = false;
		droppedNode = null;
		dropSource = null;
		pendingText = string.Empty;

		// Attached last, once the root and its tag exist, so OnAfterSelect can always compare the
		// selected node against root.
		tree.AfterSelect += new TreeViewEventHandler(this.OnAfterSelect);
	}

	#endregion

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		// Only managed cleanup happens when disposing; components owns the designer-created
		// ImageList, so that list is disposed here too.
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
	/// Lock-free add: read the field, build the combined delegate, and CompareExchange stores it
	/// only if the field still holds the value read; if another thread changed it meanwhile, the
	/// loop retries with the value it saw.
	/// </summary>
	internal void AddNodeRemovedHandler(TreeViewEventHandler value)
	{
		TreeViewEventHandler oldHandler = this.nodeRemovedHandlers;
		TreeViewEventHandler currentHandler;
		do
		{
			currentHandler = oldHandler;
			TreeViewEventHandler newHandler = (TreeViewEventHandler)System.Delegate.Combine(currentHandler, value);
			oldHandler = System.Threading.Interlocked.CompareExchange(ref this.nodeRemovedHandlers, newHandler, currentHandler);
		}
		while (oldHandler != currentHandler);
	}

	/// <summary>
	/// Same compare-and-swap loop with Delegate.Remove; removing the last attached handler leaves
	/// the field null, and removing one that isn't attached leaves it unchanged.
	/// </summary>
	internal void RemoveNodeRemovedHandler(TreeViewEventHandler value)
	{
		TreeViewEventHandler oldHandler = this.nodeRemovedHandlers;
		TreeViewEventHandler currentHandler;
		do
		{
			currentHandler = oldHandler;
			TreeViewEventHandler newHandler = (TreeViewEventHandler)System.Delegate.Remove(currentHandler, value);
			oldHandler = System.Threading.Interlocked.CompareExchange(ref this.nodeRemovedHandlers, newHandler, currentHandler);
		}
		while (oldHandler != currentHandler);
	}

	/// <summary>
	/// Same compare-and-swap pattern as AddNodeRemovedHandler, for the root-selected event.
	/// </summary>
	internal void AddRootSelectedHandler(TreeViewEventHandler value)
	{
		TreeViewEventHandler oldHandler = this.rootSelectedHandlers;
		TreeViewEventHandler currentHandler;
		do
		{
			currentHandler = oldHandler;
			TreeViewEventHandler newHandler = (TreeViewEventHandler)System.Delegate.Combine(currentHandler, value);
			oldHandler = System.Threading.Interlocked.CompareExchange(ref this.rootSelectedHandlers, newHandler, currentHandler);
		}
		while (oldHandler != currentHandler);
	}

	internal void RemoveRootSelectedHandler(TreeViewEventHandler value)
	{
		TreeViewEventHandler oldHandler = this.rootSelectedHandlers;
		TreeViewEventHandler currentHandler;
		do
		{
			currentHandler = oldHandler;
			TreeViewEventHandler newHandler = (TreeViewEventHandler)System.Delegate.Remove(currentHandler, value);
			oldHandler = System.Threading.Interlocked.CompareExchange(ref this.rootSelectedHandlers, newHandler, currentHandler);
		}
		while (oldHandler != currentHandler);
	}

	/// <summary>
	/// Same compare-and-swap pattern, for the event raised when a non-root, non-folder node is
	/// selected.
	/// </summary>
	internal void AddItemSelectedHandler(TreeViewEventHandler value)
	{
		TreeViewEventHandler oldHandler = this.itemSelectedHandlers;
		TreeViewEventHandler currentHandler;
		do
		{
			currentHandler = oldHandler;
			TreeViewEventHandler newHandler = (TreeViewEventHandler)System.Delegate.Combine(currentHandler, value);
			oldHandler = System.Threading.Interlocked.CompareExchange(ref this.itemSelectedHandlers, newHandler, currentHandler);
		}
		while (oldHandler != currentHandler);
	}

	internal void RemoveItemSelectedHandler(TreeViewEventHandler value)
	{
		TreeViewEventHandler oldHandler = this.itemSelectedHandlers;
		TreeViewEventHandler currentHandler;
		do
		{
			currentHandler = oldHandler;
			TreeViewEventHandler newHandler = (TreeViewEventHandler)System.Delegate.Remove(currentHandler, value);
			oldHandler = System.Threading.Interlocked.CompareExchange(ref this.itemSelectedHandlers, newHandler, currentHandler);
		}
		while (oldHandler != currentHandler);
	}

	/// <summary>
	/// Same compare-and-swap pattern, for the folder-selected event.
	/// </summary>
	internal void AddFolderSelectedHandler(TreeViewEventHandler value)
	{
		TreeViewEventHandler oldHandler = this.folderSelectedHandlers;
		TreeViewEventHandler currentHandler;
		do
		{
			currentHandler = oldHandler;
			TreeViewEventHandler newHandler = (TreeViewEventHandler)System.Delegate.Combine(currentHandler, value);
			oldHandler = System.Threading.Interlocked.CompareExchange(ref this.folderSelectedHandlers, newHandler, currentHandler);
		}
		while (oldHandler != currentHandler);
	}

	internal void RemoveFolderSelectedHandler(TreeViewEventHandler value)
	{
		TreeViewEventHandler oldHandler = this.folderSelectedHandlers;
		TreeViewEventHandler currentHandler;
		do
		{
			currentHandler = oldHandler;
			TreeViewEventHandler newHandler = (TreeViewEventHandler)System.Delegate.Remove(currentHandler, value);
			oldHandler = System.Threading.Interlocked.CompareExchange(ref this.folderSelectedHandlers, newHandler, currentHandler);
		}
		while (oldHandler != currentHandler);
	}

	/// <summary>
	/// Same compare-and-swap pattern, for the event raised on every non-folder selection, root
	/// included.
	/// </summary>
	internal void AddNodeSelectedHandler(TreeViewEventHandler value)
	{
		TreeViewEventHandler oldHandler = this.nodeSelectedHandlers;
		TreeViewEventHandler currentHandler;
		do
		{
			currentHandler = oldHandler;
			TreeViewEventHandler newHandler = (TreeViewEventHandler)System.Delegate.Combine(currentHandler, value);
			oldHandler = System.Threading.Interlocked.CompareExchange(ref this.nodeSelectedHandlers, newHandler, currentHandler);
		}
		while (oldHandler != currentHandler);
	}

	internal void RemoveNodeSelectedHandler(TreeViewEventHandler value)
	{
		TreeViewEventHandler oldHandler = this.nodeSelectedHandlers;
		TreeViewEventHandler currentHandler;
		do
		{
			currentHandler = oldHandler;
			TreeViewEventHandler newHandler = (TreeViewEventHandler)System.Delegate.Remove(currentHandler, value);
			oldHandler = System.Threading.Interlocked.CompareExchange(ref this.nodeSelectedHandlers, newHandler, currentHandler);
		}
		while (oldHandler != currentHandler);
	}


	/// <summary>
	/// Same compare-and-swap pattern, for renames of nodes carrying the folder image key.
	/// </summary>
	internal void AddFolderRenamedHandler(NodeLabelEditEventHandler value)
	{
		NodeLabelEditEventHandler oldHandler = this.folderRenamedHandlers;
		NodeLabelEditEventHandler currentHandler;
		do
		{
			currentHandler = oldHandler;
			NodeLabelEditEventHandler newHandler = (NodeLabelEditEventHandler)System.Delegate.Combine(currentHandler, value);
			oldHandler = System.Threading.Interlocked.CompareExchange(ref this.folderRenamedHandlers, newHandler, currentHandler);
		}
		while (oldHandler != currentHandler);
	}

	internal void RemoveFolderRenamedHandler(NodeLabelEditEventHandler value)
	{
		NodeLabelEditEventHandler oldHandler = this.folderRenamedHandlers;
		NodeLabelEditEventHandler currentHandler;
		do
		{
			currentHandler = oldHandler;
			NodeLabelEditEventHandler newHandler = (NodeLabelEditEventHandler)System.Delegate.Remove(currentHandler, value);
			oldHandler = System.Threading.Interlocked.CompareExchange(ref this.folderRenamedHandlers, newHandler, currentHandler);
		}
		while (oldHandler != currentHandler);
	}

	/// <summary>
	/// Same compare-and-swap pattern, for renames of nodes carrying the item image key.
	/// </summary>
	internal void AddItemRenamedHandler(NodeLabelEditEventHandler value)
	{
		NodeLabelEditEventHandler oldHandler = this.itemRenamedHandlers;
		NodeLabelEditEventHandler currentHandler;
		do
		{
			currentHandler = oldHandler;
			NodeLabelEditEventHandler newHandler = (NodeLabelEditEventHandler)System.Delegate.Combine(currentHandler, value);
			oldHandler = System.Threading.Interlocked.CompareExchange(ref this.itemRenamedHandlers, newHandler, currentHandler);
		}
		while (oldHandler != currentHandler);
	}

	internal void RemoveItemRenamedHandler(NodeLabelEditEventHandler value)
	{
		NodeLabelEditEventHandler oldHandler = this.itemRenamedHandlers;
		NodeLabelEditEventHandler currentHandler;
		do
		{
			currentHandler = oldHandler;
			NodeLabelEditEventHandler newHandler = (NodeLabelEditEventHandler)System.Delegate.Remove(currentHandler, value);
			oldHandler = System.Threading.Interlocked.CompareExchange(ref this.itemRenamedHandlers, newHandler, currentHandler);
		}
		while (oldHandler != currentHandler);
	}

	/// <summary>
	/// Returns the inner TreeView itself, so callers can change nodes directly without going
	/// through this control's events.
	/// </summary>
	public System.Windows.Forms.TreeView GetTreeView()
	{
		return tree;
	}

	public System.Windows.Forms.ImageList GetImageList()
	{
		return imageList;
	}

	/// <summary>
	/// Swaps the list and reassigns node image keys so the tree looks them up again in the new
	/// list. The previous designer list stays in components and is disposed with the control.
	/// </summary>
	public void SetImageList(System.Windows.Forms.ImageList value)
	{
		imageList = value;
		tree.ImageList = imageList;

		RefreshImageKeys();
	}

	/// <summary>
	/// Rewrites the rows from the current nodes first, then returns the same table instance that
	/// was set; returns null if no table was ever set.
	/// </summary>
	public DataTable GetNodeTable()
	{
		WriteNodesToTable();
		return nodeTable;
	}
	/// <summary>
	/// Rebuilds the whole tree from the new table; passing null leaves only the root.
	/// </summary>
	public void SetNodeTable(DataTable value)
	{
		nodeTable = value;
		LoadTreeFromTable();
	}

	public bool IsModified()
	{
		return modified;
	}
	public void SetModified(bool value)
	{
		modified = value;
	}

	/// <summary>
	/// Recomputes the flag from the actual selection, so a value stored by SetRootSelected does not
	/// survive a later selection change.
	/// </summary>
	public bool IsRootSelected()
	{
		rootSelected = false;
		if(root == tree.SelectedNode)
		{
			rootSelected = true;
		}

		return rootSelected;
	}

	/// <summary>
	/// True selects the root, which raises the selection events; false only stores the flag and
	/// leaves the current selection unchanged.
	/// </summary>
	public void SetRootSelected(bool value)
	{
		rootSelected = value;
		if(root != null)
		{
			if(rootSelected)
			{
				tree.SelectedNode = root;
			}
		}
	}

	public TreeNode GetRootNode()
	{
		return root;
	}

	/// <summary>
	/// With nothing selected, this selects the root first, which runs OnAfterSelect and its
	/// handlers, then returns the root's key.
	/// </summary>
	internal string GetSelectedItemKey()
	{
		string tagValue = null;

		if(tree.SelectedNode == null) 
		{
			tree.SelectedNode = root;
			tagValue = PairReader.GetPrimaryText(root.Tag);
		}
		else
		{
			tagValue = PairReader.GetPrimaryText(tree.SelectedNode.Tag);
		}

		return tagValue;
	}

	/// <summary>
	/// A node counts as a folder only by its ImageKey, so nodes added by AddFolder, which get no
	/// image key, are not reported as folders.
	/// </summary>
	internal bool IsFolderSelected()
	{
		bool thirdLevel = false;
		System.Windows.Forms.TreeNode selectedNode = tree.SelectedNode;

		if(selectedNode != null)
		{
			if(FolderImageKey == selectedNode.ImageKey) 
			{
				thirdLevel = true;
			}
		}

		return thirdLevel;
	}

	internal string GetItemLabel()
	{
		return itemLabel;
	}

	internal void SetItemLabel(string value)
	{
		itemLabel = value;
	}

	internal string GetFolderLabel()
	{
		return folderLabel;
	}

	internal void SetFolderLabel(string value)
	{
		folderLabel = value;
	}

	/// <summary>
	/// Reads the current selection at call time and stores it, so it returns the node selected now.
	/// </summary>
	public TreeNode GetLastSelectedNode()
	{
		lastSelectedNode = tree.SelectedNode;
		return lastSelectedNode;
	}

	/// <summary>
	/// Adds an item node with the default item name under the selected node.
	/// </summary>
	internal bool AddItem()
	{
		return AddNode(false);
	}

	/// <summary>
	/// forFile true gives the new node the folder image key; the name defaults from the label
	/// fields.
	/// </summary>
	internal bool AddNode(bool forFile)
	{
		return InsertNode(forFile, null, string.Empty);
	}

	/// <summary>
	/// Adds a child under the selected node, or under the root with no selection, and starts label
	/// editing on it. A folder node can't take children.
	/// </summary>
	internal bool InsertNode(bool forFile, string text, string nameWithoutExtension)
	{
		System.Windows.Forms.TreeNode parentNode = tree.SelectedNode;
		if(parentNode == null)
		{
			parentNode = root;
		}

		// Folders can't hold children; the method returns false without changing the tree or the
		// table.
		if(FolderImageKey == parentNode.ImageKey) 
		{
			return false;
		}

		string name = string.Empty;

		// A null text builds a default from a fixed prefix plus the folder or item label; any
		// non-null text, even empty, is used exactly as given.
		if(text == null)
		{
			name = EmbeddedStrings.LookupString(-896217098);
			if(forFile)
			{
				name += folderLabel;
			}
			else
			{
				name += itemLabel;
			}
		}
		else
		{
			name = text;
		}

		// The table is rewritten before the new node exists, so GetNextValue sees every existing
		// key and the new node's key is based on all of them.
		WriteNodesToTable();

		TreeNode newNode = parentNode.Nodes.Add(name);
		string newID = AppUtilities.GetNextValue(nodeTable, EmbeddedStrings.LookupString(-896213959));
		TextPair nodeConfig = new TextPair();
		nodeConfig.SetPrimary(newID);
		nodeConfig.SetSecondary(nameWithoutExtension);
		newNode.Tag = nodeConfig;
		string newImageKey = ItemImageKey;
		if(forFile)
		{
			newImageKey = FolderImageKey;
		}

		newNode.ImageKey = newImageKey;
		newNode.SelectedImageKey = newImageKey;

		// Expanding the parent and scrolling to the node makes the label edit start on a visible
		// node.
		if(false == parentNode.IsExpanded)
		{
			parentNode.Expand();
		}

		tree.SelectedNode = newNode;
		if(false == newNode.IsVisible)
		{
			newNode.EnsureVisible();
		}

		// The typed label arrives in OnAfterLabelEdit, which may shorten it and raises the folder-
		// or item-renamed event.
		newNode.BeginEdit();

		return true;
	}

	/// <summary>
	/// Asks for a name and adds a node under the selected node, so it requires a selection. The
	/// node gets no image key, and unlike InsertNode it is added before the table refresh, so its
	/// row is written without a key before its own key is issued.
	/// </summary>
	internal bool AddFolder()
	{
		InputDialog askForm = new InputDialog();
		askForm.Text = EmbeddedStrings.LookupString(-896206880);
		if(DialogResult.Cancel == askForm.ShowDialog(this))
		{
			return false;
		}

		string pluralName = askForm.InputText();

		TreeNode selectedNode = tree.SelectedNode;
		TreeNode node = selectedNode.Nodes.Add(pluralName);

		WriteNodesToTable();

		string newID = AppUtilities.GetNextValue(nodeTable, EmbeddedStrings.LookupString(-896213959));
		TextPair nodeConfig = new TextPair();
		nodeConfig.SetPrimary(newID);
		nodeConfig.SetSecondary(string.Empty);
		node.Tag = nodeConfig;

		tree.SelectedNode = node;

		return true;
	}

	/// <summary>
	/// Requires a selected node; the rename result goes through OnAfterLabelEdit like any label
	/// edit.
	/// </summary>
	internal bool BeginRename()
	{
		TreeNode selectedNode = tree.SelectedNode;
		selectedNode.BeginEdit();
		return true;
	}

	/// <summary>
	/// Requires a selected node. The new text is assigned directly, not through label editing, so
	/// no renamed event is raised and no length limit is applied.
	/// </summary>
	internal bool EditNodeText()
	{
		TreeNode selectedNode = tree.SelectedNode;
		string withoutExt = selectedNode.Text;

		using(SearchDialog renameForm = new SearchDialog())
		{
			renameForm.Text = EmbeddedStrings.LookupString(-896217119);
			renameForm.SetCaption(withoutExt);
			if(DialogResult.Cancel == renameForm.ShowDialog(this))
			{
				return false;
			}

			withoutExt = renameForm.GetCaption();
		}

		selectedNode.Text = withoutExt;

		return true;
	}

	/// <summary>
	/// Refuses when nothing or the root is selected. After the user confirms, it removes the node
	/// with its whole subtree and raises the node-removed event; Cancel leaves the tree untouched.
	/// </summary>
	internal bool DeleteSelected()
	{
		TreeNode selectedNode = tree.SelectedNode;
		if(selectedNode == null)
		{
			return false;
		}

		if(root == selectedNode)
		{
			return false;
		}

		string withoutExt = selectedNode.Text;

		string dialogMsg = string.Empty;
		// Folders get a shorter confirmation text; any other node gets three extra lines before
		// the name.
		if(FolderImageKey == selectedNode.ImageKey) 
		{
			dialogMsg += EmbeddedStrings.LookupString(-896217136) + withoutExt + EmbeddedStrings.LookupString(-896217128);
			dialogMsg += EmbeddedStrings.LookupString(-896211037);
		}
		else
		{
			dialogMsg += EmbeddedStrings.LookupString(-896217159);
			dialogMsg += EmbeddedStrings.LookupString(-896217216);
			dialogMsg += EmbeddedStrings.LookupString(-896212899);
			dialogMsg += EmbeddedStrings.LookupString(-896217136) + withoutExt + EmbeddedStrings.LookupString(-896217128);
			dialogMsg += EmbeddedStrings.LookupString(-896211037);
		}

		if(DialogResult.Cancel == AppUtilities.ConfirmOkCancel(this, dialogMsg))
		{
			return false;
		}

		string nodeID =  PairReader.GetPrimaryText(selectedNode.Tag);

		TreeNode[] nodesToBeRemoved = GetFollowingSiblings(selectedNode);
		ArrayList recycleIDs = new ArrayList();
		for(int i = 0; i < nodesToBeRemoved.Length; i++)
		{
			recycleIDs.Add(PairReader.GetPrimaryText(nodesToBeRemoved[i].Tag));
		}

		string[] accRecycleIDs = (string[])recycleIDs.ToArray(typeof(String));

		// TreeNodeCollection.Remove detaches the node from its real parent, so calling it on the
		// top-level collection also works for nested nodes.
		tree.Nodes.Remove(selectedNode);

		// Handlers receive the node after it has been detached, so its Parent and TreeView are
		// already null.
		if(nodeRemovedHandlers != null)
		{
			System.Windows.Forms.TreeViewEventArgs e = new System.Windows.Forms.TreeViewEventArgs(selectedNode);
			nodeRemovedHandlers(this, e);
		}

		return true;
	}

	/// <summary>
	/// Each key is searched anywhere below the root and missing keys are skipped. If a parent is
	/// removed before one of its descendants' keys is processed, that descendant is no longer found
	/// and is skipped.
	/// </summary>
	internal void RemoveNodesByKeys(string[] recycleIDs)
	{
		for(int i = 0; i < recycleIDs.Length; i++)
		{
			string recycledID = recycleIDs[i];
			TreeNode recycledNode = FindNodeByKey(recycledID);
			if(recycledNode != null)
			{
				tree.Nodes.Remove(recycledNode);
			}
		}

	}

	/// <summary>
	/// Swaps the selected node with its previous sibling. Example: a node at index 2 of 4 is
	/// removed and reinserted at index 1, so the former index-1 sibling shifts to 2. The finally
	/// block ends the update even on the early false returns.
	/// </summary>
	internal bool MoveSelectedUp()
	{
		try
		{
			tree.SuspendLayout();
			tree.BeginUpdate();

			TreeNode selectedNode = tree.SelectedNode;
			if(selectedNode == null)
			{
				return false;
			}

			if(root == selectedNode)
			{
				return false;
			}

			// Only top-level nodes have no parent, and the root was already refused, so this
			// mainly guards nodes added outside the root.
			TreeNode parentNode = selectedNode.Parent;
			if(parentNode == null)
			{
				return false;
			}

			int nodeCount = parentNode.Nodes.Count;
			if(1 == nodeCount)
			{
				return false;
			}
			int curIndex = selectedNode.Index;
			if(0 == curIndex)
			{
				return false;
			}

			int newIndex = curIndex - 1;
			TreeNode exchangingNode = parentNode.Nodes[newIndex];
			parentNode.Nodes.Remove(selectedNode);
			parentNode.Nodes.Insert(newIndex, selectedNode);

			// Removing the node clears the selection, so it is reselected; this raises
			// OnAfterSelect again.
			tree.SelectedNode = selectedNode;

			return true;
		}
		finally
		{
			tree.EndUpdate();
			tree.ResumeLayout();
		}
	}

	/// <summary>
	/// Mirrors MoveSelectedUp. Example: a node at index 1 of 4 is removed, leaving 3 siblings, and
	/// reinserted at index 2, which places it after the sibling that was at index 2.
	/// </summary>
	internal bool MoveSelectedDown()
	{
		try
		{
			tree.SuspendLayout();
			tree.BeginUpdate();

			TreeNode selectedNode = tree.SelectedNode;
			if(selectedNode == null)
			{
				return false;
			}

			if(root == selectedNode)
			{
				return false;
			}

			TreeNode parentNode = selectedNode.Parent;
			if(parentNode == null)
			{
				return false;
			}

			int nodeCount = parentNode.Nodes.Count;
			if(1 == nodeCount)
			{
				return false;
			}
			int curIndex = selectedNode.Index;
			// The last child has no following sibling to swap with.
			if(nodeCount - 1 == curIndex)
			{
				return false;
			}

			int newIndex = curIndex + 1;
			TreeNode exchangingNode = parentNode.Nodes[newIndex];
			parentNode.Nodes.Remove(selectedNode);
			parentNode.Nodes.Insert(newIndex, selectedNode);

			tree.SelectedNode = selectedNode;

			return true;
		}
		finally
		{
			tree.EndUpdate();
			tree.ResumeLayout();
		}
	}

	/// <summary>
	/// Removes every node below the root but keeps the root, then selects it, which raises the
	/// root-selected event.
	/// </summary>
	internal void ClearChildren()
	{
		this.root.Nodes.Clear();
		tree.SelectedNode = root;
	}

	/// <summary>
	/// Reassigning a key to itself makes the tree resolve the image again from the current list;
	/// only the top-level nodes are handled in this loop.
	/// </summary>
	internal void RefreshImageKeys()
	{
		for(int i = 0; i < tree.Nodes.Count; i++)
		{
			TreeNode node = tree.Nodes[i];
			node.ImageKey = node.ImageKey;
			node.SelectedImageKey = node.SelectedImageKey;

			RefreshNodeImages(node);
		}
	}

	internal void RefreshNodeImages(TreeNode node)
	{
		int nodeCount = node.Nodes.Count;

		if(0 < nodeCount)
		{
			ArrayList list = CollectDescendants(node);
			for(int i = 0; i < list.Count; i++)
			{
				TreeNode child = (TreeNode)list[i];
			}
		}
	}

	/// <summary>
	/// An empty key selects the root; an unknown key leaves the selection as it is.
	/// </summary>
	internal void SelectByKey(string selectedNodeID)
	{
		if(selectedNodeID.Length == 0)
		{
			tree.SelectedNode = root;
			return;
		}

		TreeNode selectedNode = FindNodeByKey(selectedNodeID);
		if(selectedNode != null)
		{
			tree.SelectedNode = selectedNode;
		}
	}

	/// <summary>
	/// Searches all descendants of the root in pre-order with ordinal string comparison; the root
	/// itself is never matched, and with duplicate keys the first node in pre-order wins.
	/// </summary>
	internal TreeNode FindNodeByKey(string nodeID)
	{
		ArrayList nodes = CollectDescendants(root);
		for(int i = 0; i < nodes.Count; i++)
		{
			TreeNode node = (TreeNode)nodes[i];
			if(PairReader.GetPrimaryText(node.Tag) == nodeID)
			{
				return node;
			}
		}

		return null;
	}

	/// <summary>
	/// An empty key returns the start node itself; otherwise the search covers only nodes below
	/// rootNode.
	/// </summary>
	internal TreeNode FindChildByKey(string nodeID, TreeNode rootNode)
	{
		if(nodeID.Length == 0)
		{
			return rootNode;
		}

		ArrayList nodes = CollectDescendants(rootNode);
		for(int i = 0; i < nodes.Count; i++)
		{
			TreeNode node = (TreeNode)nodes[i];
			if(PairReader.GetPrimaryText(node.Tag) == nodeID)
			{
				return node;
			}
		}

		return null;
	}

	/// <summary>
	/// Expands nodes whose row in data has a true expanded flag; it never collapses. Only the first
	/// matching row counts, a value that can't be parsed as a bool counts as false, and any
	/// exception from the filter or column read is ignored for that node.
	/// </summary>
	internal void ExpandFromTable(TreeNode parentNode, DataTable data)
	{
		TreeNodeCollection nodes = parentNode.Nodes;
		foreach(TreeNode node in nodes)
		{
			if(node.Tag != null)
			{
				string id = PairReader.GetPrimaryText(node.Tag);
				try
				{
					string filter = EmbeddedStrings.LookupString(-896218015) + id + EmbeddedStrings.LookupString(-896207295);
					DataRow[] foundRows;
					foundRows = data.Select(filter);
					if(0 < foundRows.Length)
					{
						DataRow row = foundRows[0];
						string expandedText = row[EmbeddedStrings.LookupString(-896218026)].ToString();
						bool bResult = false;
						bool.TryParse(expandedText, out bResult);
						if(bResult)
						{
							node.Expand();
						}
					}
				}
				catch
				{
				}
			}

			
			// Recursion goes on for children even when the parent had no tag.
			if(0 < node.Nodes.Count)
			{
				ExpandFromTable(node, data);
			}
		}
	}

	/// <summary>
	/// Builds a position path of sibling indexes from the top-level node down, joined by
	/// ThemeCatalog.ButtonTag. Example: a node at index 2 under a node at index 0 under the root
	/// (index 0) gives "0", then "0"+sep+"2", then "0"+sep+"0"+sep+"2", stopping at the root.
	/// </summary>
	internal string BuildNodePath(TreeNode eachNode)
	{
		int siblingIndex = eachNode.Index;
		string res;
		res = siblingIndex.ToString(ThemeCatalog.ButtonText);


		string strPath = res;
		System.Windows.Forms.TreeNode tempNode = eachNode;

		while(true)
		{
			System.Windows.Forms.TreeNode parentNode = tempNode.Parent;
			if(parentNode == null)
			{
				break;
			}

			int parentIndex = parentNode.Index;
			string parentRes = parentIndex.ToString(ThemeCatalog.ButtonText);
			strPath = parentRes + ThemeCatalog.ButtonTag + strPath;
				
			// The root's own index is included before the loop stops; for the root itself the path
			// is just its own index.
			if(parentNode == this.root)
			{
				break;
			}

			tempNode = parentNode;
		}

		return strPath;
	}

	/// <summary>
	/// Rebuilds the nodes under the root from nodeTable, one level at a time, so every parent
	/// exists before its children look it up by path.
	/// </summary>
	private void LoadTreeFromTable()
	{
		root.Nodes.Clear();
		if(nodeTable == null)
		{
			return;
		}

		// Works on a copy so the view's sort and filter never touch the caller's table. The first
		// row of the sorted view supplies maxLevel, and levels 1 to maxLevel are built.
		DataTable sortedTable = nodeTable.Copy();
		DataView view = sortedTable.DefaultView;
		int maxLevel = 0;
		view.Sort = EmbeddedStrings.LookupString(-896218047);
		if(0 < view.Count)
		{
			DataRowView deepestRow = view[0];
			maxLevel = Convert.ToInt32(deepestRow[EmbeddedStrings.LookupString(-896218064)]);
		}

		// Same schema plus an object column holding each created TreeNode, so a later row can
		// fetch its parent node by matching the parent path.
		DataTable builtTable = nodeTable.Clone();
		if(false == builtTable.Columns.Contains(EmbeddedStrings.LookupString(-896218052)))
		{
			builtTable.Columns.Add(EmbeddedStrings.LookupString(-896218052), typeof(object));
		}

		for(int level = 1; level <= maxLevel; level++)
		{
			// Restricts the view to one level and sorts it, which fixes the order siblings are
			// added in.
			view.RowFilter = EmbeddedStrings.LookupString(-896218071) + level;
			view.Sort = EmbeddedStrings.LookupString(-896218092);
			for(int i = 0; i < view.Count; i++)
			{
				DataRowView rowView = view[i];
				string text = rowView[EmbeddedStrings.LookupString(-896206348)].ToString();
				int nodeLevel = Convert.ToInt32(rowView[EmbeddedStrings.LookupString(-896218064)]);
				int nodeIndex = Convert.ToInt32(rowView[EmbeddedStrings.LookupString(-896206356)]);
				string path = rowView[EmbeddedStrings.LookupString(-896206526)].ToString();
				int parentLevel = Convert.ToInt32(rowView[EmbeddedStrings.LookupString(-896218102)]);
				int parentIndex = Convert.ToInt32(rowView[EmbeddedStrings.LookupString(-896217864)]);
				string parentPath = rowView[EmbeddedStrings.LookupString(-896217874)].ToString();
				string nodeID = rowView[EmbeddedStrings.LookupString(-896213959)].ToString();
				string imageKey = rowView[EmbeddedStrings.LookupString(-896213974)].ToString();
				string nameWithoutExtension = rowView[EmbeddedStrings.LookupString(-896217890)].ToString();

				TreeNode node = new TreeNode();
				node.Text = text;
				node.ImageKey = imageKey;
				node.SelectedImageKey = imageKey;
				TextPair nodeConfig = new TextPair();
				nodeConfig.SetPrimary(nodeID);
				nodeConfig.SetSecondary(nameWithoutExtension);
				node.Tag = nodeConfig;

				// Level 1 rows are the root's children, since AppendNodeRows writes TreeNode.Level
				// and the root is level 0.
				if(level == 1)
				{
					root.Nodes.Add(node);
				}
				else
				{
					DataView builtView = builtTable.DefaultView;
					// The parent is found among already built rows by parent path; if no row
					// matches, the node is never attached but is still recorded below.
					builtView.RowFilter = EmbeddedStrings.LookupString(-896217905) + parentPath + EmbeddedStrings.LookupString(-896207295);
					if(0 < builtView.Count)
					{
						DataRowView parentRow = builtView[0];
						TreeNode parentNode = (TreeNode)parentRow[EmbeddedStrings.LookupString(-896218052)];
						parentNode.Nodes.Add(node);
					}
				}

				string expandedText = rowView[EmbeddedStrings.LookupString(-896218026)].ToString();
				bool bExpanded = false;
				bool.TryParse(expandedText, out bExpanded);
				if(bExpanded)
				{
					node.Expand();
				}

				// Records the created node and its path so nodes on the next level can find it as
				// a parent.
				DataRow builtRow = builtTable.NewRow();
				builtRow[EmbeddedStrings.LookupString(-896206348)] = rowView[EmbeddedStrings.LookupString(-896206348)];
				builtRow[EmbeddedStrings.LookupString(-896218064)] = rowView[EmbeddedStrings.LookupString(-896218064)];
				builtRow[EmbeddedStrings.LookupString(-896206356)] = rowView[EmbeddedStrings.LookupString(-896206356)];
				builtRow[EmbeddedStrings.LookupString(-896206526)] = rowView[EmbeddedStrings.LookupString(-896206526)];
				builtRow[EmbeddedStrings.LookupString(-896213959)] = rowView[EmbeddedStrings.LookupString(-896213959)];
				builtRow[EmbeddedStrings.LookupString(-896218102)] = rowView[EmbeddedStrings.LookupString(-896218102)];
				builtRow[EmbeddedStrings.LookupString(-896217864)] = rowView[EmbeddedStrings.LookupString(-896217864)];
				builtRow[EmbeddedStrings.LookupString(-896217874)] = rowView[EmbeddedStrings.LookupString(-896217874)];
				builtRow[EmbeddedStrings.LookupString(-896218026)] = rowView[EmbeddedStrings.LookupString(-896218026)];
				builtRow[EmbeddedStrings.LookupString(-896213974)] = rowView[EmbeddedStrings.LookupString(-896213974)];
				builtRow[EmbeddedStrings.LookupString(-896218052)] = node;
				builtTable.Rows.Add(builtRow);
			}
		}
	}

	/// <summary>
	/// Replaces every row with one per node below the root, written in pre-order; the root gets no
	/// row of its own.
	/// </summary>
	private void WriteNodesToTable()
	{
		if(nodeTable == null)
		{
			return;
		}

		nodeTable.Rows.Clear();

		AppendNodeRows(this.root);
	}

	/// <summary>
	/// Writes one row per node, then recurses into its children. Example: the root's child at index
	/// 1 gets level 1, index 1, its path, and parent level 0, parent index 0 and parent path "0",
	/// the root's own path.
	/// </summary>
	private void AppendNodeRows(TreeNode parentNode)
	{
		TreeNodeCollection nodes = parentNode.Nodes;
		foreach(TreeNode node in nodes)
		{
			DataRow row = nodeTable.NewRow();
			row[EmbeddedStrings.LookupString(-896206348)] = node.Text;
			row[EmbeddedStrings.LookupString(-896218064)] = node.Level;
			row[EmbeddedStrings.LookupString(-896206356)] = node.Index;
			string path = BuildNodePath(node);
			row[EmbeddedStrings.LookupString(-896206526)] = path;

			// Nodes without a tag keep the key and name columns at their defaults.
			if(node.Tag != null)
			{
				string nodeID = string.Empty;
				string nameWithoutExtension = string.Empty;
				PairReader.ExtractPair(node.Tag, out nodeID, out nameWithoutExtension);

				row[EmbeddedStrings.LookupString(-896213959)] = nodeID;
				row[EmbeddedStrings.LookupString(-896217890)] = nameWithoutExtension;
			}

			row[EmbeddedStrings.LookupString(-896218102)] = parentNode.Level; 
			row[EmbeddedStrings.LookupString(-896217864)] = parentNode.Index; 
			string parentPath = BuildNodePath(parentNode);
			row[EmbeddedStrings.LookupString(-896217874)] = parentPath;

			bool bExpanded = false;
			if(node.IsExpanded)
			{
				bExpanded = true;
			}

			row[EmbeddedStrings.LookupString(-896218026)] = bExpanded;

			string imageKey = node.ImageKey;
			row[EmbeddedStrings.LookupString(-896213974)] = imageKey;

			nodeTable.Rows.Add(row);

			if(0 < node.Nodes.Count)
			{
				AppendNodeRows(node);
			}
		}
	}

	/// <summary>
	/// Returns every descendant in pre-order (a node, then its subtree, then its next sibling); the
	/// start node is excluded.
	/// </summary>
	private ArrayList CollectDescendants(TreeNode parentNode)
	{
		ArrayList list = new ArrayList();

		TreeNodeCollection nodes = parentNode.Nodes;
		foreach(TreeNode node in nodes)
		{
			list.Add(node);

			if(0 < node.Nodes.Count)
			{
				ArrayList childNodes = CollectDescendants(node);
				for(int i = 0; i < childNodes.Count; i++)
				{
					list.Add(childNodes[i]);
				}
			}
		}

		return list;
	}

	/// <summary>
	/// Returns the siblings after the node, in index order; the node must have a parent.
	/// </summary>
	private TreeNode[] GetFollowingSiblings(TreeNode node)
	{
		TreeNode parentNode = node.Parent;
		ArrayList list = new ArrayList();
		int myIndex = node.Index;
		for(int i = 0; i < parentNode.Nodes.Count; i++)
		{
			if(i > myIndex)
			{
				list.Add(parentNode.Nodes[i]);
			}
		}

		TreeNode[] res = (TreeNode[])list.ToArray(typeof(System.Windows.Forms.TreeNode));

		return res;
	}

	/// <summary>
	/// Gives the node and all its descendants fresh keys and keeps each secondary name. The node
	/// must already be in the tree: the table is rewritten before each key, so each new key
	/// accounts for those just assigned. Nodes with no tag are skipped, but their children are
	/// still processed.
	/// </summary>
	private void AssignNewKeys(TreeNode node)
	{
		if(node.Tag != null)
		{
			WriteNodesToTable();
			string nodeID = string.Empty;
			string nameWithoutExtension = string.Empty;
			PairReader.ExtractPair(node.Tag, out nodeID, out nameWithoutExtension);
			TextPair nodeConfig = new TextPair();
			nodeConfig.SetPrimary(AppUtilities.GetNextValue(nodeTable, EmbeddedStrings.LookupString(-896213959)));
			nodeConfig.SetSecondary(nameWithoutExtension);
			node.Tag = nodeConfig;
		}

		foreach(TreeNode child in node.Nodes)
		{
			AssignNewKeys(child);
		}
	}

	/// <summary>
	/// Selecting on right-click makes context-menu actions apply to the node under the mouse.
	/// </summary>
	private void OnTreeNodeMouseClick(object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e)
	{
		if(e.Button == System.Windows.Forms.MouseButtons.Right)
		{
			tree.SelectedNode = e.Node;
		}
	}

	/// <summary>
	/// Delete asks for confirmation and removes the selected node; F2 starts label editing. Errors
	/// are shown to the user and the cursor is reset in finally.
	/// </summary>
	private void OnTreeKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
	{
		try
		{
			this.Cursor = Cursors.WaitCursor;

			if(System.Windows.Forms.Keys.Delete == e.KeyCode)
			{
				DeleteSelected();
			}

			if(System.Windows.Forms.Keys.F2 == e.KeyCode)
			{
				if(tree.SelectedNode != null)
				{
					tree.SelectedNode.BeginEdit();
				}
			}
		}
		catch( Exception ex )
		{
			AppUtilities.ShowError(this, ex);
		}
		finally
		{
			this.Cursor = Cursors.Default;
		}
	}

	/// <summary>
	/// The context menu is disabled for the duration of a label edit; OnAfterLabelEdit turns it
	/// back on in its finally block.
	/// </summary>
	private void OnBeforeLabelEdit(object sender, System.Windows.Forms.NodeLabelEditEventArgs e)
	{
		try
		{
		}
		finally
		{
			this.Cursor = Cursors.Default;
			if(this.ContextMenuStrip != null)
			{
				this.ContextMenuStrip.Enabled = false;
			}
		}
	}

	/// <summary>
	/// A null label means the edit produced no new text; the early return still runs the finally
	/// block, so the context menu is re-enabled.
	/// </summary>
	private void OnAfterLabelEdit(object sender, System.Windows.Forms.NodeLabelEditEventArgs e)
	{
		try
		{
			this.Cursor = Cursors.WaitCursor;

			if(e.Label == null)
			{
				return;
			}

			string withoutExt = e.Label;
			int length = e.Label.Length;
			// Labels longer than ThemeCatalog.MaxBufferSize are cut to exactly that many
			// characters.
			if(ThemeCatalog.MaxBufferSize < withoutExt.Length)
			{
				withoutExt = withoutExt.Substring(0, ThemeCatalog.MaxBufferSize);
			}

			e.Node.Text = withoutExt;

			// Folders raise the folder-renamed event. Among other nodes, only those with the item
			// image key raise the item-renamed event.
			if(FolderImageKey == e.Node.ImageKey) 
			{
				if(folderRenamedHandlers != null) 
				{
					folderRenamedHandlers(this, e);
				}
			}
			else
			{
				// The root carries RootImageKey, so renaming it raises neither event, and nor does
				// renaming a node without an image key.
				if(ItemImageKey == e.Node.ImageKey)
				{
					if(itemRenamedHandlers != null) 
					{
						itemRenamedHandlers(this, e);
					}
				}
			}
		}
		catch( Exception ex )
		{
			AppUtilities.ShowError(this, ex);
		}
		finally
		{
			this.Cursor = Cursors.Default;
			if(this.ContextMenuStrip != null)
			{
				this.ContextMenuStrip.Enabled = true;
			}
		}
	}

	/// <summary>
	/// Folders raise only the folder event. Any other node raises the node-selected event first,
	/// then the root event for the root or the item event for every other node, including nodes
	/// without an image key.
	/// </summary>
	private void OnAfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
	{
		try
		{
			this.Cursor = Cursors.WaitCursor;

			if(FolderImageKey == e.Node.ImageKey) 
			{
				if(folderSelectedHandlers != null) 
				{
					folderSelectedHandlers(this, e);
				}
			}
			else
			{
				if(nodeSelectedHandlers != null) 
				{
					nodeSelectedHandlers(this, e);
				}

				if(e.Node == root)
				{
					if(rootSelectedHandlers != null) 
					{
						rootSelectedHandlers(this, e);
					}
				}
				else
				{
					if(itemSelectedHandlers != null)
					{
						itemSelectedHandlers(this, e);
					}
				}
			}

		}
		catch( Exception ex )
		{
			AppUtilities.ShowError(this, ex);
		}
		finally
		{
			this.Cursor = Cursors.Default;
		}
	}

	internal DragMode GetTreeMode()
	{
		return treeMode;
	}


	internal void SetTreeMode(DragMode value)
	{
		treeMode = value;
	}

	internal DropPlacement GetDropPlacement()
	{
		return dropPlacement;
	}

	internal void SetDropPlacement(DropPlacement value)
	{
		dropPlacement = value;
	}
	
	internal void AddNodeMovedHandler(EventQueueHandler value)
	{
		EventQueueHandler oldHandler = this.nodeMovedHandlers;
		EventQueueHandler currentHandler;
		do
		{
			currentHandler = oldHandler;
			EventQueueHandler newHandler = (EventQueueHandler)System.Delegate.Combine(currentHandler, value);
			oldHandler = System.Threading.Interlocked.CompareExchange(ref this.nodeMovedHandlers, newHandler, currentHandler);
		}
		while (oldHandler != currentHandler);
	}

	internal void RemoveNodeMovedHandler(EventQueueHandler value)
	{
		EventQueueHandler oldHandler = this.nodeMovedHandlers;
		EventQueueHandler currentHandler;
		do
		{
			currentHandler = oldHandler;
			EventQueueHandler newHandler = (EventQueueHandler)System.Delegate.Remove(currentHandler, value);
			oldHandler = System.Threading.Interlocked.CompareExchange(ref this.nodeMovedHandlers, newHandler, currentHandler);
		}
		while (oldHandler != currentHandler);
	}

	private void OnItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
	{
		StartNodeDrag(sender, e);
	}

	/// <summary>
	/// DoDragDrop blocks until the drop finishes, and OnTreeDragDrop runs inside it and places a
	/// clone at the target. A move is therefore a clone plus removal of the original here, while a
	/// copy keeps the original. The node-moved event fires only when the drop created a node.
	/// </summary>
	private void StartNodeDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
	{
		try
		{

			if(DragMode.None == treeMode)
			{
				return;
			}

			System.Windows.Forms.TreeView treeView = (System.Windows.Forms.TreeView)sender;
			// Selecting and focusing the dragged node makes the tree show what is being dragged.
			treeView.SelectedNode =(System.Windows.Forms.TreeNode)e.Item;
			treeView.Focus();

			System.Windows.Forms.DragDropEffects dde = treeView.DoDragDrop(e.Item, System.Windows.Forms.DragDropEffects.All);
			if(System.Windows.Forms.DragDropEffects.Move == dde)
			{
				// Removal detaches the original from its actual parent; the clone placed by the
				// drop stays.
				treeView.Nodes.Remove((System.Windows.Forms.TreeNode) e.Item);
			}

			if(System.Windows.Forms.DragDropEffects.Move == dde 
				|| System.Windows.Forms.DragDropEffects.Copy == dde)
			{
				if(nodeMovedHandlers != null)
				{
					if(dropCreated) 
					{
						NodeEventArgs2 args = new NodeEventArgs2();
						args.Value = dropSource;
						args.Node = droppedNode;
						OnNodeMoved(args);
					}
				}
			}
		}
		finally
		{
			// Clears the per-drag state even when the drag fails, so the next drag starts without
			// a stale source or node.
			currentEffect = System.Windows.Forms.DragDropEffects.None;
			dropSource = null;
			droppedNode = null;
		}
	}
	/// <summary>
	/// Any exception while computing the effect refuses the drop instead of propagating out of the
	/// drag loop.
	/// </summary>
	private void OnTreeDragOver(object sender, System.Windows.Forms.DragEventArgs e)
	{
		try
		{
			UpdateDragEffect(sender, e);
		}
		catch
		{
			e.Effect = System.Windows.Forms.DragDropEffects.None;
		}
	}

	/// <summary>
	/// Sets the drag effect for the current cursor position and scrolls the tree near its edges.
	/// Only TreeNode data is accepted; in None mode the effect is left as it arrived.
	/// </summary>
	private void UpdateDragEffect(object sender, System.Windows.Forms.DragEventArgs e)
	{
		if(DragMode.None == treeMode)
		{
			return;
		}

		if(e.Data.GetDataPresent(typeof(System.Windows.Forms.TreeNode)))
		{
			if(DragMode.MoveOrCopy == treeMode)
			{
				// KeyState bit 8 is the Ctrl key: in MoveOrCopy mode Ctrl gives Copy when the
				// source allows it, otherwise Move when allowed, else None.
				if((e.KeyState & 8) == 8
					&& (e.AllowedEffect & System.Windows.Forms.DragDropEffects.Copy) == System.Windows.Forms.DragDropEffects.Copy)
				{
					e.Effect = System.Windows.Forms.DragDropEffects.Copy;
				}
				else
				{
					if((e.AllowedEffect & System.Windows.Forms.DragDropEffects.Move) == System.Windows.Forms.DragDropEffects.Move)
					{
						e.Effect = System.Windows.Forms.DragDropEffects.Move;
					}
					else
					{
						e.Effect = System.Windows.Forms.DragDropEffects.None;
					}
				}
			}
			else
			{
				if((e.AllowedEffect & System.Windows.Forms.DragDropEffects.Move) == System.Windows.Forms.DragDropEffects.Move)
				{
					e.Effect = System.Windows.Forms.DragDropEffects.Move;
				}
				else
				{
					e.Effect = System.Windows.Forms.DragDropEffects.None;
				}
			}
		}
		else
		{
			e.Effect = System.Windows.Forms.DragDropEffects.None;
		}

		currentEffect = e.Effect;


		if(System.Windows.Forms.DragDropEffects.None != e.Effect)
		{
			System.Windows.Forms.TreeView treeView = (System.Windows.Forms.TreeView)sender;
			System.Windows.Forms.TreeNode dragNode = (System.Windows.Forms.TreeNode)e.Data.GetData(typeof(System.Windows.Forms.TreeNode));
			System.Windows.Forms.TreeNode destinationNode = treeView.GetNodeAt(treeView.PointToClient(new System.Drawing.Point(e.X, e.Y)));

			if(destinationNode != null)
			{
				// Hovering the top visible node scrolls up by revealing the node above it;
				// hovering any other node reveals the node below, which scrolls down near the
				// bottom edge.
				TreeNode topNode = treeView.TopNode;
				if(topNode == destinationNode)
				{
					TreeNode upperNode = destinationNode.PrevVisibleNode;
					if(upperNode != null)
					{
						if(false == upperNode.IsVisible)
						{
							upperNode.EnsureVisible();
						}
					}
				}
				else
				{
					TreeNode lowerNode = destinationNode.NextVisibleNode;
					if(lowerNode != null)
					{
						if(false == lowerNode.IsVisible)
						{
							lowerNode.EnsureVisible();
						}
					}
				}
			}

			if(destinationNode != null)
			{
				// Folders accept no drops.
				if(FolderImageKey == destinationNode.ImageKey) 
				{
					{
						e.Effect = System.Windows.Forms.DragDropEffects.None;
						return;
					}
				}
			}

			bool bPossibleToDrop = false;
			switch(dropPlacement)
			{
				case DropPlacement.NodeOrRoot:
					{
						// Empty space under NodeOrRoot keeps the chosen effect, because
						// DropDraggedNode adds the clone under the root.
						if(destinationNode == null)
						{
							return;
						}

						// A copy needs only a different node in the same tree. A move also refuses
						// dropping onto the node's own descendants and onto its current parent.
						if(DragMode.MoveOrCopy == treeMode
							&& System.Windows.Forms.DragDropEffects.Copy == e.Effect)
						{
							if(destinationNode != null
								&& destinationNode != dragNode
								&& this.IsSameTree(dragNode, destinationNode))
							{
								bPossibleToDrop = true;
							}
						}
						else
						{
							if(destinationNode != null
								&& destinationNode != dragNode
								&& false == this.IsAncestor(dragNode, destinationNode)
								&& this.IsSameTree(dragNode, destinationNode)
								&& false == this.IsParent(destinationNode, dragNode))
							{
								bPossibleToDrop = true;
							}
						}

						if(bPossibleToDrop)
						{
							// Selecting the valid target gives the user a highlight of where the
							// node will land.
							if(false == destinationNode.IsSelected)
							{
								treeView.SelectedNode = destinationNode;
							}
						}
						else
						{
							e.Effect = System.Windows.Forms.DragDropEffects.None;
						}
						break;
					}
				// NodeOnly needs a node under the cursor; over empty space the conditions fail and
				// the effect becomes None.
				case DropPlacement.NodeOnly:
					{
						if(DragMode.MoveOrCopy == treeMode
							&& System.Windows.Forms.DragDropEffects.Copy == e.Effect)
						{
							if(destinationNode != null
								&& destinationNode != dragNode
								&& this.IsSameTree(dragNode, destinationNode))
							{
								bPossibleToDrop = true;
							}
						}
						else
						{
							if(destinationNode != null
								&& destinationNode != dragNode
								&& false == this.IsAncestor(dragNode, destinationNode)
								&& this.IsSameTree(dragNode, destinationNode)
								&& false == this.IsParent(destinationNode, dragNode))
							{
								bPossibleToDrop = true;
							}
						}

						if(bPossibleToDrop)
						{
							if(false == destinationNode.IsSelected)
							{
								treeView.SelectedNode = destinationNode;
							}
						}
						else
						{
							e.Effect = System.Windows.Forms.DragDropEffects.None;
						}
						break;
					}

				// RootOnly accepts only empty space, which puts the node under the root; any node
				// under the cursor refuses the drop.
				case DropPlacement.RootOnly:
					{
						if(destinationNode == null)
						{
							return;
						}

						e.Effect = System.Windows.Forms.DragDropEffects.None;
						break;
					}
				default:
					{
						return;
					}
			}
		}
	}

	/// <summary>
	/// Chooses Copy with Ctrl (when allowed) or Move whenever a node is under the cursor, ignoring
	/// mode and placement, and selects that node.
	/// </summary>
	private void SelectNodeUnderCursor(object sender, System.Windows.Forms.DragEventArgs e)
	{
		System.Windows.Forms.TreeNode destinationNode = tree.GetNodeAt(tree.PointToClient(new System.Drawing.Point(e.X, e.Y)));
		if(destinationNode != null)
		{
			if((e.KeyState & 8) == 8
				&& (e.AllowedEffect & System.Windows.Forms.DragDropEffects.Copy) == System.Windows.Forms.DragDropEffects.Copy)
			{
				e.Effect = System.Windows.Forms.DragDropEffects.Copy;
			}
			else
			{
				e.Effect = System.Windows.Forms.DragDropEffects.Move;
			}
		}
		else
		{
			e.Effect = System.Windows.Forms.DragDropEffects.None;
		}

		if(System.Windows.Forms.DragDropEffects.None != e.Effect)
		{
			tree.SelectedNode = destinationNode;
		}
	}

	/// <summary>
	/// ListViewItem data is ignored here. The drop result is stored in the drop fields so
	/// StartNodeDrag can raise the node-moved event after DoDragDrop returns.
	/// </summary>
	private void OnTreeDragDrop(object sender, System.Windows.Forms.DragEventArgs e)
	{
		if(e.Data.GetDataPresent(typeof(System.Windows.Forms.ListViewItem)))
		{
			return;
		}

		bool created = false;
		object source = null;
		System.Windows.Forms.TreeNode newNode = null;
		DropDraggedNode(sender, e, out created, out source, out newNode);

		dropCreated = created;
		droppedNode = newNode;
		dropSource = source;
	}

	/// <summary>
	/// The same rules as UpdateDragEffect, applied at drop time. A drop on empty space adds the
	/// clone under the root, with the TreeView as source.
	/// </summary>
	private void DropDraggedNode(object sender, System.Windows.Forms.DragEventArgs e, out bool created, out object source, out System.Windows.Forms.TreeNode newNode)
	{
		created = false;
		source = null;
		newNode = null;

		if(DragMode.None == treeMode)
		{
			return;
		}

		if(e.Data.GetDataPresent(typeof(System.Windows.Forms.TreeNode)))
		{
			System.Windows.Forms.TreeView treeView = (System.Windows.Forms.TreeView)sender;
			System.Windows.Forms.TreeNode dragNode = (System.Windows.Forms.TreeNode)e.Data.GetData(typeof(System.Windows.Forms.TreeNode));
			System.Windows.Forms.TreeNode destinationNode = treeView.GetNodeAt(treeView.PointToClient(new System.Drawing.Point(e.X, e.Y)));

			if(destinationNode != null)
			{
				if(FolderImageKey == destinationNode.ImageKey) 
				{
					return;
				}
			}

			bool bPossibleToDrop = false;
			switch(dropPlacement)
			{
				case DropPlacement.NodeOrRoot:
					{
						if(destinationNode == null)
						{
							// The dragged node is cloned rather than reparented; on a move
							// StartNodeDrag removes the original, so the clone keeps the original
							// keys.
							TreeNode cloned = (TreeNode)dragNode.Clone(); 
							root.Nodes.Add(cloned);
							treeView.SelectedNode = cloned;

							created = true;
							source = treeView;
							newNode = cloned;
							return;
						}

						if(DragMode.MoveOrCopy == treeMode
							&& System.Windows.Forms.DragDropEffects.Copy == e.Effect)
						{
							if(destinationNode != null
								&& destinationNode != dragNode
								&& this.IsSameTree(dragNode, destinationNode))
							{
								bPossibleToDrop = true;
							}
						}
						else
						{
							if(destinationNode != null
								&& destinationNode != dragNode
								&& false == this.IsAncestor(dragNode, destinationNode)
								&& this.IsSameTree(dragNode, destinationNode)
								&& false == this.IsParent(destinationNode, dragNode))
							{
								bPossibleToDrop = true;
							}
						}

						if(bPossibleToDrop)
						{
							TreeNode cloned = (TreeNode)dragNode.Clone(); 
							destinationNode.Nodes.Add(cloned);
							if(DragMode.MoveOrCopy == treeMode
								&& System.Windows.Forms.DragDropEffects.Copy == e.Effect)
							{
								// Only a copy gets new keys, so the original and its copy don't
								// share keys in the tree.
								AssignNewKeys(cloned);
							}
							destinationNode.Expand();
							treeView.SelectedNode = cloned;

							created = true;
							// The value handed to node-moved handlers is the destination node
							// here, but the TreeView for drops on empty space.
							source = destinationNode;
							newNode = cloned;
						}
						else
						{
							e.Effect = System.Windows.Forms.DragDropEffects.None;
						}
						break;
					}
				case DropPlacement.NodeOnly:
					{
						if(DragMode.MoveOrCopy == treeMode
							&& System.Windows.Forms.DragDropEffects.Copy == e.Effect)
						{
							if(destinationNode != null
								&& destinationNode != dragNode
								&& this.IsSameTree(dragNode, destinationNode))
							{
								bPossibleToDrop = true;
							}
						}
						else
						{
							if(destinationNode != null
								&& destinationNode != dragNode
								&& false == this.IsAncestor(dragNode, destinationNode)
								&& this.IsSameTree(dragNode, destinationNode)
								&& false == this.IsParent(destinationNode, dragNode))
							{
								bPossibleToDrop = true;
							}
						}

						if(bPossibleToDrop)
						{
							TreeNode cloned = (TreeNode)dragNode.Clone(); 
							destinationNode.Nodes.Add(cloned);
							if(DragMode.MoveOrCopy == treeMode
								&& System.Windows.Forms.DragDropEffects.Copy == e.Effect)
							{
								AssignNewKeys(cloned);
							}
							destinationNode.Expand();
							treeView.SelectedNode = cloned;

							created = true;
							source = destinationNode;
							newNode = cloned;
						}
						else
						{
							e.Effect = System.Windows.Forms.DragDropEffects.None;
						}
						break;
					}
				case DropPlacement.RootOnly:
					{
						if(destinationNode == null)
						{
							TreeNode cloned = (TreeNode)dragNode.Clone(); 
							root.Nodes.Add(cloned);
							treeView.SelectedNode = cloned;

							created = true;
							source = treeView;
							newNode = cloned;
							return;
						}

						e.Effect = System.Windows.Forms.DragDropEffects.None;
						break;
					}
				default:
					{
						return;
					}
			}
		}
		else
		{
			e.Effect = System.Windows.Forms.DragDropEffects.None;
		}
	}

	private void OnTreeDragLeave(object sender, System.EventArgs e)
	{
	}

	private void OnTreeDragEnter(object sender, System.Windows.Forms.DragEventArgs e)
	{
	}

	/// <summary>
	/// True if upstreamNode is any ancestor of node. Example: with A over B over C, IsAncestor(A,
	/// C) checks C's parent B, then recurses on B, whose parent is A, and returns true.
	/// </summary>
	private bool IsAncestor(System.Windows.Forms.TreeNode upstreamNode, System.Windows.Forms.TreeNode node)
	{
		if(node.Parent == upstreamNode)
		{
			return true;
		}

		if(node.Parent == null)
		{
			return false;
		}

		bool res = IsAncestor(upstreamNode, node.Parent);
		return res;
	}

	/// <summary>
	/// True only for the direct parent; deeper ancestors return false.
	/// </summary>
	private bool IsParent(System.Windows.Forms.TreeNode srcNode, System.Windows.Forms.TreeNode node)
	{
		if(node.Parent == srcNode)
		{
			return true;
		}

		return false;
	}

	/// <summary>
	/// Compares the owning TreeView; two detached nodes both have a null TreeView and compare
	/// equal.
	/// </summary>
	private bool IsSameTree(System.Windows.Forms.TreeNode srcNode, System.Windows.Forms.TreeNode node)
	{
		if(srcNode.TreeView == node.TreeView)
		{
			return true;
		}

		return false;
	}

	/// <summary>
	/// Returns all nodes, the root included, as an array built from CollectTreeNodes.
	/// </summary>
	private System.Windows.Forms.TreeNode[] GetAllNodes()
	{
		ArrayList childRepresentativeNodes = CollectTreeNodes(tree);
		TreeNode[] res = (TreeNode[])childRepresentativeNodes.ToArray(typeof(TreeNode));
		return res;
	}


	/// <summary>
	/// Lists the top-level nodes first, then, for each one, its descendants from CollectNodesOf.
	/// </summary>
	private ArrayList CollectTreeNodes(System.Windows.Forms.TreeView treeView)
	{
		ArrayList list = new ArrayList();
		TreeNodeCollection nodes = treeView.Nodes;
		list.AddRange(nodes);
		foreach(TreeNode node in nodes)
		{
			if(0 < node.Nodes.Count)
			{
				list.AddRange(CollectNodesOf(node));
			}
		}
		
		return list;
	}

	private ArrayList CollectNodesOf(System.Windows.Forms.TreeNode node)
	{
		ArrayList list = new ArrayList();
		TreeNodeCollection nodes = node.Nodes;
		list.AddRange(nodes);
		foreach(TreeNode child in nodes)
		{
			if(0 < node.Nodes.Count)
			{
				list.AddRange(CollectNodesOf(child));
			}
		}
		
		return list;
	}

	#region Delegate

	/// <summary>
	/// Raises the node-moved event with the drop details when any handler is attached.
	/// </summary>
	private void OnNodeMoved(NodeEventArgs2 e)
	{
		if(nodeMovedHandlers != null) 
		{
			nodeMovedHandlers(this, e);
		}
	}

	#endregion
}
