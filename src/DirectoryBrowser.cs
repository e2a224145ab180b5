/*
 * Wraps a NodeTreeEditor in a folder panel with a toolbar and a context menu. Each toolbar button
 * and its matching menu item share one click handler, so an action runs the same tree call from
 * either place. The editor's tree notifications pass through private handlers that update which
 * buttons are enabled and then re-raise them through four subscription lists. Most get/set pairs
 * forward to the editor or its root node and cache the last value in a field. SetData and the Load
 * handler both expand nodes from the stored DataTable, so data set before the control loads is
 * still applied.
 */
using System;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

public sealed partial class DirectoryBrowser : UserControl
{
	/// <summary>
	/// Subscriber list re-raised for the editor's root-node-selected notification. nodeExpanded,
	/// nodeChecked and nodeEdited below are re-raised for the child-node-selected, node-selected
	/// and node-deleted notifications, as wired in the constructor.
	/// </summary>
	private TreeViewEventHandler nodeSelected;

	private TreeViewEventHandler nodeExpanded;

	private TreeViewEventHandler nodeChecked;

	private TreeViewEventHandler nodeEdited;

	/// <summary>
	/// Kept so GetIcon returns what SetIcon last stored; the image itself is rebuilt in
	/// UpdateIconImages.
	/// </summary>
	private Document icon;
	/// <summary>
	/// Last table given to SetData or read back by GetData; UserControlLoad uses it to expand nodes
	/// again once the control loads.
	/// </summary>
	private DataTable data;
	/// <summary>
	/// These four only mirror the last value read or written. Each getter refreshes its field from
	/// the live control first, so the fields never drive the UI on their own.
	/// </summary>
	private string path;
	private bool expanded;
	private string nodeText;
	private int panelWidth;

	public DirectoryBrowser()
	{
		this.InitializeComponent();
		// Docking both the panel and the editor to Fill overrides the fixed sizes set in
		// InitializeComponent, so the tree takes the available space.
		this.panLeft.Dock = DockStyle.Fill;
		this.objFolderBrowser.ContextMenuStrip = this.ctxFolderBrowser;
		this.objFolderBrowser.Dock = DockStyle.Fill;
		this.objFolderBrowser.SetDefaultItemText("Item");
		this.objFolderBrowser.SetDefaultFolderText("Folders");
		this.objFolderBrowser.SetImageList(this.imgFolderBrowser);
		// Toolbar buttons and context-menu items are bound to the same five handlers, so changing
		// a handler changes both entry points.
		this.btnFolderNew.Click += new EventHandler(this.btnFolderNewClick);
		this.btnFolderOpen.Click += new EventHandler(this.btnFolderOpenClick);
		this.btnFolderRename.Click += new EventHandler(this.btnFolderRenameClick);
		this.btnFolderCopy.Click += new EventHandler(this.btnFolderCopyClick);
		this.btnFolderDelete.Click += new EventHandler(this.btnFolderDeleteClick);
		this.ctiFolderNew.Click += new EventHandler(this.btnFolderNewClick);
		this.ctiFolderOpen.Click += new EventHandler(this.btnFolderOpenClick);
		this.ctiFolderRename.Click += new EventHandler(this.btnFolderRenameClick);
		this.ctiFolderCopy.Click += new EventHandler(this.btnFolderCopyClick);
		this.ctiFolderDelete.Click += new EventHandler(this.btnFolderDeleteClick);
		// The editor's four notifications go to handlers that adjust button states and re-raise
		// them to this control's own subscribers.
		this.objFolderBrowser.AddRootNodeSelectedHandler(new TreeViewEventHandler(this.ucFolderBrowserFolderSelected));
		this.objFolderBrowser.AddChildNodeSelectedHandler(new TreeViewEventHandler(this.ucFolderBrowserRenameFolderClicked));
		this.objFolderBrowser.AddNodeSelectedHandler(new TreeViewEventHandler(this.ucFolderBrowserCopyFolderClicked));
		this.objFolderBrowser.AddNodeDeletedHandler(new TreeViewEventHandler(this.ucFolderBrowserDeleteFolderClicked));
		this.Load += new EventHandler(this.UserControlLoad);
		// Localize runs before ctiOptions is removed from the menu, so that item still gets its
		// image.
		this.Localize();
		this.ucHead.Visible = false;
		// Removing the settings item and its separator leaves the menu ending at the delete item.
		// ctiOptions is also hidden and disabled, though ucFolderBrowserButtonStateShow still sets
		// its Enabled flag.
		this.ctxFolderBrowser.Items.Remove(this.ctiOptions);
		this.ctiOptions.Visible = false;
		this.ctiOptions.Enabled = false;
		this.ctxFolderBrowser.Items.Remove(this.ctsSep5);
	}

	/// <summary>
	/// Lock-free subscribe: builds a combined delegate from a snapshot and stores it only if the
	/// field still holds that snapshot. If another thread changed the field in between,
	/// CompareExchange returns the newer value and the loop retries with it, so no concurrent
	/// subscription is lost.
	/// </summary>
	internal void AddNodeSelected(TreeViewEventHandler value)
	{
	    TreeViewEventHandler treeViewEventHandler = this.nodeSelected;
	    TreeViewEventHandler treeViewEventHandler2;
	    do
	    {
	        treeViewEventHandler2 = treeViewEventHandler;
	        TreeViewEventHandler value2 = (TreeViewEventHandler)Delegate.Combine(treeViewEventHandler2, value);
	        treeViewEventHandler = Interlocked.CompareExchange<TreeViewEventHandler>(ref this.nodeSelected, value2, treeViewEventHandler2);
	    }
	    while (treeViewEventHandler != treeViewEventHandler2);
	}

	/// <summary>
	/// Same compare-and-swap loop as AddNodeSelected, but with Delegate.Remove; removing a handler
	/// that is not subscribed leaves the list unchanged.
	/// </summary>
	internal void RemoveNodeSelected(TreeViewEventHandler value)
	{
	    TreeViewEventHandler treeViewEventHandler = this.nodeSelected;
	    TreeViewEventHandler treeViewEventHandler2;
	    do
	    {
	        treeViewEventHandler2 = treeViewEventHandler;
	        TreeViewEventHandler value2 = (TreeViewEventHandler)Delegate.Remove(treeViewEventHandler2, value);
	        treeViewEventHandler = Interlocked.CompareExchange<TreeViewEventHandler>(ref this.nodeSelected, value2, treeViewEventHandler2);
	    }
	    while (treeViewEventHandler != treeViewEventHandler2);
	}

	/// <summary>
	/// Subscribes to the re-raised child-node-selected notification, using the same retry loop as
	/// AddNodeSelected.
	/// </summary>
	internal void AddNodeExpanded(TreeViewEventHandler value)
	{
	    TreeViewEventHandler treeViewEventHandler = this.nodeExpanded;
	    TreeViewEventHandler treeViewEventHandler2;
	    do
	    {
	        treeViewEventHandler2 = treeViewEventHandler;
	        TreeViewEventHandler value2 = (TreeViewEventHandler)Delegate.Combine(treeViewEventHandler2, value);
	        treeViewEventHandler = Interlocked.CompareExchange<TreeViewEventHandler>(ref this.nodeExpanded, value2, treeViewEventHandler2);
	    }
	    while (treeViewEventHandler != treeViewEventHandler2);
	}

	internal void RemoveNodeExpanded(TreeViewEventHandler value)
	{
	    TreeViewEventHandler treeViewEventHandler = this.nodeExpanded;
	    TreeViewEventHandler treeViewEventHandler2;
	    do
	    {
	        treeViewEventHandler2 = treeViewEventHandler;
	        TreeViewEventHandler value2 = (TreeViewEventHandler)Delegate.Remove(treeViewEventHandler2, value);
	        treeViewEventHandler = Interlocked.CompareExchange<TreeViewEventHandler>(ref this.nodeExpanded, value2, treeViewEventHandler2);
	    }
	    while (treeViewEventHandler != treeViewEventHandler2);
	}

	/// <summary>
	/// Subscribes to the re-raised notification wired through AddNodeSelectedHandler, using the
	/// same retry loop.
	/// </summary>
	internal void AddNodeChecked(TreeViewEventHandler value)
	{
	    TreeViewEventHandler treeViewEventHandler = this.nodeChecked;
	    TreeViewEventHandler treeViewEventHandler2;
	    do
	    {
	        treeViewEventHandler2 = treeViewEventHandler;
	        TreeViewEventHandler value2 = (TreeViewEventHandler)Delegate.Combine(treeViewEventHandler2, value);
	        treeViewEventHandler = Interlocked.CompareExchange<TreeViewEventHandler>(ref this.nodeChecked, value2, treeViewEventHandler2);
	    }
	    while (treeViewEventHandler != treeViewEventHandler2);
	}

	internal void RemoveNodeChecked(TreeViewEventHandler value)
	{
	    TreeViewEventHandler treeViewEventHandler = this.nodeChecked;
	    TreeViewEventHandler treeViewEventHandler2;
	    do
	    {
	        treeViewEventHandler2 = treeViewEventHandler;
	        TreeViewEventHandler value2 = (TreeViewEventHandler)Delegate.Remove(treeViewEventHandler2, value);
	        treeViewEventHandler = Interlocked.CompareExchange<TreeViewEventHandler>(ref this.nodeChecked, value2, treeViewEventHandler2);
	    }
	    while (treeViewEventHandler != treeViewEventHandler2);
	}

	/// <summary>
	/// Subscribes to the re-raised node-deleted notification, using the same retry loop.
	/// </summary>
	internal void AddNodeEdited(TreeViewEventHandler value)
	{
	    TreeViewEventHandler treeViewEventHandler = this.nodeEdited;
	    TreeViewEventHandler treeViewEventHandler2;
	    do
	    {
	        treeViewEventHandler2 = treeViewEventHandler;
	        TreeViewEventHandler value2 = (TreeViewEventHandler)Delegate.Combine(treeViewEventHandler2, value);
	        treeViewEventHandler = Interlocked.CompareExchange<TreeViewEventHandler>(ref this.nodeEdited, value2, treeViewEventHandler2);
	    }
	    while (treeViewEventHandler != treeViewEventHandler2);
	}

	internal void RemoveNodeEdited(TreeViewEventHandler value)
	{
	    TreeViewEventHandler treeViewEventHandler = this.nodeEdited;
	    TreeViewEventHandler treeViewEventHandler2;
	    do
	    {
	        treeViewEventHandler2 = treeViewEventHandler;
	        TreeViewEventHandler value2 = (TreeViewEventHandler)Delegate.Remove(treeViewEventHandler2, value);
	        treeViewEventHandler = Interlocked.CompareExchange<TreeViewEventHandler>(ref this.nodeEdited, value2, treeViewEventHandler2);
	    }
	    while (treeViewEventHandler != treeViewEventHandler2);
	}

	internal Document GetIcon()
	{
	    return this.icon;
	}

	/// <summary>
	/// Stores the document and immediately rebuilds the item image from it.
	/// </summary>
	internal void SetIcon(Document value)
	{
	    this.icon = value;
	    this.UpdateIconImages(this.icon);
	}

	/// <summary>
	/// Always returns the editor's root node, not the selected one. The Expanded and NodeText
	/// accessors and SelectCurrentNode therefore all act on the root.
	/// </summary>
	internal TreeNode CurrentNode()
	{
		return this.objFolderBrowser.GetRootNode();
	}

	/// <summary>
	/// Reads the table back from the editor rather than returning the cached one, and refreshes the
	/// cache.
	/// </summary>
	internal DataTable GetData()
	{
	    this.data = this.objFolderBrowser.GetDataTable();
	    return this.data;
	}

	/// <summary>
	/// The table is cached before loading so UserControlLoad can expand its nodes again if the
	/// control has not loaded yet.
	/// </summary>
	internal void SetData(DataTable value)
	{
	    this.data = value;
	    try
	    {
	        // BeginUpdate suspends redrawing while nodes are rebuilt and expanded. EndUpdate in
	        // the finally block resumes it even if loading throws; otherwise the tree would stay
	        // frozen.
	        this.objFolderBrowser.GetTreeView().BeginUpdate();
	        this.objFolderBrowser.SetDataTable(this.data);
	        this.objFolderBrowser.ExpandNodesFromTable(this.CurrentNode(), this.data);
	    }
	    finally
	    {
	        this.objFolderBrowser.GetTreeView().EndUpdate();
	    }
	}

	internal string GetPath()
	{
	    this.path = this.objFolderBrowser.GetSelectedKey();
	    return this.path;
	}

	/// <summary>
	/// Selects the node whose key matches, expands its parent and scrolls it into view.
	/// </summary>
	internal void SetPath(string value)
	{
	    this.path = value;
	    this.objFolderBrowser.SelectByKey(this.path);
	    TreeNode treeNode = this.objFolderBrowser.CaptureSelectedNode();
	    // Exceptions from Parent.Expand are swallowed. For the root node Parent is null, so the
	    // selection still stands without any parent being expanded.
	    try
	    {
	        treeNode.Parent.Expand();
	    }
	    catch
	    {
	    }
	    // If no node matched the key, CaptureSelectedNode may return null; nothing is scrolled then.
	    if (treeNode != null)
	    {
	        // EnsureVisible expands any collapsed ancestors and scrolls the tree until the node is
	        // shown.
	        treeNode.EnsureVisible();
	    }
	}

	/// <summary>
	/// Reads IsExpanded from the root at call time, so the result reflects the tree's state, not
	/// the last value passed to SetExpanded.
	/// </summary>
	internal bool GetExpanded()
	{
	    this.expanded = this.CurrentNode().IsExpanded;
	    return this.expanded;
	}

	internal void SetExpanded(bool value)
	{
	    this.expanded = value;
	    if (this.expanded)
	    {
	        this.CurrentNode().Expand();
	        return;
	    }
	    this.CurrentNode().Collapse();
	}

	internal string GetNodeText()
	{
	    this.nodeText = this.CurrentNode().Text;
	    return this.nodeText;
	}

	internal void SetNodeText(string value)
	{
	    this.nodeText = value;
	    this.CurrentNode().Text = this.nodeText;
	}

	/// <summary>
	/// Reads and writes panLeft.Width directly; the field holds only a copy.
	/// </summary>
	internal int GetPanelWidth()
	{
	    this.panelWidth = this.panLeft.Width;
	    return this.panelWidth;
	}

	internal void SetPanelWidth(int value)
	{
	    this.panelWidth = value;
	    this.panLeft.Width = this.panelWidth;
	}

	internal NodeTreeEditor GetTree()
	{
	    return this.objFolderBrowser;
	}

	internal TreeView GetTreeControl()
	{
	    return this.objFolderBrowser.GetTreeView();
	}

	/// <summary>
	/// Returns the editor's IsUpdating result unchanged.
	/// </summary>
	internal bool IsTreeLoaded()
	{
	    return this.objFolderBrowser.IsUpdating();
	}

	/// <summary>
	/// Makes the root node the TreeView's selected node.
	/// </summary>
	internal void SelectCurrentNode()
	{
	    this.objFolderBrowser.GetTreeView().SelectedNode = this.CurrentNode();
	}

	/// <summary>
	/// Repeats the expansion that SetData performs, so a table assigned before the control loaded
	/// still has its nodes expanded. Without a table this handler does nothing.
	/// </summary>
	private void UserControlLoad(object sender, EventArgs e)
	{
		if (this.data != null)
		{
			this.objFolderBrowser.ExpandNodesFromTable(this.CurrentNode(), this.data);
		}
	}

	/// <summary>
	/// Calls AddItem(false) under a wait cursor. Any exception is shown to the user, and the
	/// finally block restores the default cursor.
	/// </summary>
	private void btnFolderNewClick(object sender, EventArgs e)
	{
		try
		{
			base.Cursor = Cursors.WaitCursor;
			this.objFolderBrowser.AddItem(false);
		}
		catch (Exception ex)
		{
			AppUtilities.ShowError(this, ex);
		}
		finally
		{
			base.Cursor = Cursors.Default;
		}
	}

	/// <summary>
	/// Calls RenameSelected. The early return when it reports false still runs the finally block,
	/// so the cursor is reset on every path.
	/// </summary>
	private void btnFolderOpenClick(object sender, EventArgs e)
	{
		try
		{
			base.Cursor = Cursors.WaitCursor;
			bool flag = this.objFolderBrowser.RenameSelected();
			if (!flag)
			{
				return;
			}
		}
		catch (Exception ex)
		{
			AppUtilities.ShowError(this, ex);
		}
		finally
		{
			base.Cursor = Cursors.Default;
		}
	}

	/// <summary>
	/// Calls DeleteSelected under a wait cursor, with the same error display and cursor reset as
	/// the other toolbar handlers.
	/// </summary>
	private void btnFolderRenameClick(object sender, EventArgs e)
	{
		try
		{
			base.Cursor = Cursors.WaitCursor;
			this.objFolderBrowser.DeleteSelected();
		}
		catch (Exception ex)
		{
			AppUtilities.ShowError(this, ex);
		}
		finally
		{
			base.Cursor = Cursors.Default;
		}
	}

	/// <summary>
	/// Calls MoveSelectedUp; the context-menu item bound here carries the Ctrl+Up shortcut.
	/// </summary>
	private void btnFolderCopyClick(object sender, EventArgs e)
	{
		try
		{
			base.Cursor = Cursors.WaitCursor;
			this.objFolderBrowser.MoveSelectedUp();
		}
		catch (Exception ex)
		{
			AppUtilities.ShowError(this, ex);
		}
		finally
		{
			base.Cursor = Cursors.Default;
		}
	}

	/// <summary>
	/// Calls MoveSelectedDown; the context-menu item bound here carries the Ctrl+Down shortcut.
	/// </summary>
	private void btnFolderDeleteClick(object sender, EventArgs e)
	{
		try
		{
			base.Cursor = Cursors.WaitCursor;
			this.objFolderBrowser.MoveSelectedDown();
		}
		catch (Exception ex)
		{
			AppUtilities.ShowError(this, ex);
		}
		finally
		{
			base.Cursor = Cursors.Default;
		}
	}

	/// <summary>
	/// On root selection, sets root-level button states and then re-raises to nodeSelected
	/// subscribers. An exception from a subscriber is shown here instead of propagating to the
	/// editor.
	/// </summary>
	private void ucFolderBrowserFolderSelected(object sender, TreeViewEventArgs e)
	{
		try
		{
			base.Cursor = Cursors.WaitCursor;
			this.ucFolderBrowserButtonStateShow(NodeLevel.Root);
			if (this.nodeSelected != null)
			{
				this.nodeSelected(sender, e);
			}
		}
		catch (Exception ex)
		{
			AppUtilities.ShowError(this, ex);
		}
		finally
		{
			base.Cursor = Cursors.Default;
		}
	}

	/// <summary>
	/// On child selection, sets folder-level button states and then re-raises to nodeExpanded
	/// subscribers.
	/// </summary>
	private void ucFolderBrowserRenameFolderClicked(object sender, TreeViewEventArgs e)
	{
		try
		{
			base.Cursor = Cursors.WaitCursor;
			this.ucFolderBrowserButtonStateShow(NodeLevel.Folder);
			if (this.nodeExpanded != null)
			{
				this.nodeExpanded(sender, e);
			}
		}
		catch (Exception ex)
		{
			AppUtilities.ShowError(this, ex);
		}
		finally
		{
			base.Cursor = Cursors.Default;
		}
	}

	/// <summary>
	/// Re-raises to nodeChecked subscribers without touching button states.
	/// </summary>
	private void ucFolderBrowserCopyFolderClicked(object sender, TreeViewEventArgs e)
	{
		try
		{
			base.Cursor = Cursors.WaitCursor;
			if (this.nodeChecked != null)
			{
				this.nodeChecked(sender, e);
			}
		}
		catch (Exception ex)
		{
			AppUtilities.ShowError(this, ex);
		}
		finally
		{
			base.Cursor = Cursors.Default;
		}
	}

	/// <summary>
	/// Re-raises to nodeEdited subscribers; unlike the other handlers, it leaves the cursor
	/// unchanged.
	/// </summary>
	private void ucFolderBrowserDeleteFolderClicked(object sender, TreeViewEventArgs e)
	{
		try
		{
			if (this.nodeEdited != null)
			{
				this.nodeEdited(sender, e);
			}
		}
		catch (Exception ex)
		{
			AppUtilities.ShowError(this, ex);
		}
	}

	/// <summary>
	/// Assigns toolbar and menu images by key from imgToolbarSmall, so each button and its menu
	/// twin show the same picture. A key missing from the list yields a null image rather than an
	/// error.
	/// </summary>
	private void Localize()
	{
		this.btnFolderNew.Image = this.imgToolbarSmall.Images["btnFolderNew.Image"];
		this.btnFolderOpen.Image = this.imgToolbarSmall.Images["btnFolderOpen.Image"];
		this.btnFolderRename.Image = this.imgToolbarSmall.Images["btnFolderRename.Image"];
		this.btnFolderCopy.Image = this.imgToolbarSmall.Images["btnFolderCopy.Image"];
		this.btnFolderDelete.Image = this.imgToolbarSmall.Images["btnFolderDelete.Image"];
		this.ctiFolderNew.Image = this.imgToolbarSmall.Images["btnFolderNew.Image"];
		this.ctiFolderOpen.Image = this.imgToolbarSmall.Images["btnFolderOpen.Image"];
		this.ctiFolderRename.Image = this.imgToolbarSmall.Images["btnFolderRename.Image"];
		this.ctiFolderCopy.Image = this.imgToolbarSmall.Images["btnFolderCopy.Image"];
		this.ctiFolderDelete.Image = this.imgToolbarSmall.Images["btnFolderDelete.Image"];
		this.ctiOptions.Image = this.imgToolbarSmall.Images["ctiOptions.Image"];
	}

	/// <summary>
	/// Replaces the image stored under NodeTreeView.ItemImageKey with one built from the document,
	/// then asks the editor to refresh its images.
	/// </summary>
	private void UpdateIconImages(Document value)
	{
		StatusPalette.GetStatusColor(value);
		// Removing the old image first keeps a single entry under the key. A lookup by key finds
		// the first match and would otherwise keep returning the old image.
		this.objFolderBrowser.GetImageList().Images.RemoveByKey(NodeTreeView.ItemImageKey);
		IconSetComponent iconSet = new IconSetComponent();
		Image value2 = iconSet.GetDocumentImage(value);
		this.objFolderBrowser.GetImageList().Images.Add(NodeTreeView.ItemImageKey, value2);
		this.objFolderBrowser.RefreshImages();
	}

	/// <summary>
	/// Enables toolbar buttons and menu items by node level, always setting each button and its
	/// menu item together so they never disagree.
	/// </summary>
	private void ucFolderBrowserButtonStateShow(NodeLevel value)
	{
		// With no selected node, everything, including Open, is disabled regardless of level.
		if (this.objFolderBrowser.CaptureSelectedNode() != null)
		{
			this.btnFolderOpen.Enabled = true;
			this.ctiFolderOpen.Enabled = true;
			switch (value)
			{
			// Root: only New and Open stay enabled.
			case NodeLevel.Root:
				this.btnFolderNew.Enabled = true;
				this.btnFolderRename.Enabled = false;
				this.btnFolderCopy.Enabled = false;
				this.btnFolderDelete.Enabled = false;
				this.ctiFolderNew.Enabled = true;
				this.ctiFolderRename.Enabled = false;
				this.ctiFolderCopy.Enabled = false;
				this.ctiFolderDelete.Enabled = false;
				this.ctiOptions.Enabled = false;
				return;
			// Folder: every action is enabled except settings.
			case NodeLevel.Folder:
				this.btnFolderNew.Enabled = true;
				this.btnFolderRename.Enabled = true;
				this.btnFolderCopy.Enabled = true;
				this.btnFolderDelete.Enabled = true;
				this.ctiFolderNew.Enabled = true;
				this.ctiFolderRename.Enabled = true;
				this.ctiFolderCopy.Enabled = true;
				this.ctiFolderDelete.Enabled = true;
				this.ctiOptions.Enabled = false;
				return;
			// Item: New is disabled, while rename, copy, delete and settings are enabled.
			case NodeLevel.Item:
				this.btnFolderNew.Enabled = false;
				this.btnFolderRename.Enabled = true;
				this.btnFolderCopy.Enabled = true;
				this.btnFolderDelete.Enabled = true;
				this.ctiFolderNew.Enabled = false;
				this.ctiFolderRename.Enabled = true;
				this.ctiFolderCopy.Enabled = true;
				this.ctiFolderDelete.Enabled = true;
				this.ctiOptions.Enabled = true;
				return;
			// Any other level leaves the remaining states as they were; only Open has been enabled
			// above.
			default:
				return;
			}
		}
		else
		{
			this.btnFolderNew.Enabled = false;
			this.btnFolderOpen.Enabled = false;
			this.btnFolderRename.Enabled = false;
			this.btnFolderCopy.Enabled = false;
			this.btnFolderDelete.Enabled = false;
			this.ctiFolderNew.Enabled = false;
			this.ctiFolderOpen.Enabled = false;
			this.ctiFolderRename.Enabled = false;
			this.ctiFolderCopy.Enabled = false;
			this.ctiFolderDelete.Enabled = false;
			this.ctiOptions.Enabled = false;
		}
	}
}
