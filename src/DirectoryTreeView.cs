/*
 * Shows a folder tree below a chosen root inside a user control, and supplies a column comparer
 * for list views. The constructor builds the inner TreeView and hooks its events; Load marks the
 * control initialized and reads the tree, and after that SetRootPath rereads it at once. Folders
 * are filled lazily: CreateNode gives each folder a blank child, BeforeExpand replaces that child
 * with the real entries, and in on-demand mode AfterCollapse puts the blank back. Each node's Tag
 * holds its full path, which selection copies into currentPath.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Compares two ListViewItems by the text of one subitem, ignoring case under the current culture's
/// rules, and negates the result for descending order.
/// </summary>
public sealed class ListViewItemComparer : System.Collections.IComparer
{
	private int sortColumn;

	private System.Windows.Forms.SortOrder sortOrder;

	private System.Collections.CaseInsensitiveComparer comparer;

	public ListViewItemComparer()
	{
		this.sortColumn = 0;
		// With the default None order, Compare returns 0 for every pair until SetSortOrder is
		// called.
		this.sortOrder = System.Windows.Forms.SortOrder.None;
		this.comparer = new System.Collections.CaseInsensitiveComparer();
	}

	/// <summary>
	/// Example: for the texts "apple" and "Banana" the case-insensitive compare gives a negative
	/// value. Ascending returns it, so apple comes first; Descending returns its negation; None
	/// returns 0.
	/// </summary>
	public int Compare(object x, object y)
	{
		System.Windows.Forms.ListViewItem itemX;
		itemX = (System.Windows.Forms.ListViewItem)x;
		System.Windows.Forms.ListViewItem itemY;
		itemY = (System.Windows.Forms.ListViewItem)y;
		int result;
		// A negative column means no sort column, so every pair counts as equal and no subitem is
		// read.
		if (this.sortColumn < 0)
		{
			return 0;
		}
		result = this.comparer.Compare(itemX.SubItems[this.sortColumn].Text, itemY.SubItems[this.sortColumn].Text);
		if (this.sortOrder == System.Windows.Forms.SortOrder.Ascending)
		{
			return result;
		}
		if (this.sortOrder == System.Windows.Forms.SortOrder.Descending)
		{
			return -result;
		}
		return 0;
	}

	internal int GetSortColumn()
	{
		return this.sortColumn;
	}

	internal void SetSortColumn(int column)
	{
		this.sortColumn = column;
	}

	internal void SetSortOrder(System.Windows.Forms.SortOrder order)
	{
		this.sortOrder = order;
	}

	internal System.Windows.Forms.SortOrder GetSortOrder()
	{
		return this.sortOrder;
	}
}

[System.Drawing.ToolboxBitmap(typeof(DirectoryTreeView), "DirectoryTreeView.ico")]
[System.ComponentModel.DefaultEvent("SelectedDirectoryChanged")]
public sealed partial class DirectoryTreeView : System.Windows.Forms.UserControl
{
	private ItemEventHandler itemHandler;

	private string currentPath;

	private bool autoExpand;

	private ExpandMode expandMode;

	private string rootPath;

	private bool showFiles;

	private bool isLoading;

	private bool isInitialized;

	private SortMode sortMode;

	private bool isUpdating;

	private ChangeWatcher watcher;

	private System.ComponentModel.Component component;

	private System.Windows.Forms.TreeNode rootNode;

	private System.Windows.Forms.TreeNode lastSelectedNode;

	private System.EventHandler autoSizeChangedHandler;

	private System.EventHandler autoValidateChangedHandler;

	private System.EventHandler backgroundImageChangedHandler;

	private System.EventHandler backgroundImageLayoutChangedHandler;

	private System.EventHandler imeModeChangedHandler;

	private System.EventHandler marginChangedHandler;

	private System.EventHandler paddingChangedHandler;

	private System.EventHandler rightToLeftChangedHandler;

	private System.ComponentModel.IContainer components;

	private System.Windows.Forms.TreeView treeView;

	private System.Windows.Forms.ImageList imageList;

	public DirectoryTreeView()
	{
		this.component = new System.ComponentModel.Component();
		this.SetStyle(System.Windows.Forms.ControlStyles.SupportsTransparentBackColor, true);
		this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);
		this.SetStyle(System.Windows.Forms.ControlStyles.ResizeRedraw, true);
		this.SetStyle(System.Windows.Forms.ControlStyles.DoubleBuffer, true);
		this.SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);
		this.InitializeComponent();
		// The control takes the inner tree's default colors so its own background matches the tree
		// it hosts.
		base.BackColor = this.treeView.BackColor;
		base.ForeColor = this.treeView.ForeColor;
		this.treeView.Dock = System.Windows.Forms.DockStyle.Fill;
		// Stays false until Load fires; SetRootPath only rereads the tree once it is true.
		this.isInitialized = false;
		this.treeView.Nodes.Clear();
		this.treeView.PathSeparator = EmbeddedStrings.LookupString(-896205193);
		this.treeView.LabelEdit = false;
		this.treeView.ItemHeight = 18;
		this.currentPath = string.Empty;
		this.expandMode = ExpandMode.OnDemand;
		this.autoExpand = true;
		this.sortMode = SortMode.Ascending;
		this.showFiles = false;
		// Node images come from imageList, which InitializeComponent places in the components
		// container so that Dispose frees it.
		this.treeView.ImageList = this.imageList;
		this.treeView.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.TreeView_AfterExpand);
		this.treeView.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.TreeView_BeforeExpand);
		this.treeView.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.TreeView_AfterCollapse);
		this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TreeView_AfterSelect);
		this.treeView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TreeView_MouseUp);
		// The inner tree is passed to LoadTree once, before Load is hooked, so this runs while the
		// control is built.
		this.LoadTree(this.treeView);
		// Load sets isInitialized and reads the tree again, this time with whatever root was set
		// before the control was shown.
		base.Load += new System.EventHandler(this.DirectoryTreeView_Load);
		base.ContextMenuStripChanged += new System.EventHandler(this.DirectoryTreeView_ContextMenuStripChanged);
	}

	protected override void OnAutoSizeChanged(System.EventArgs e)
	{
		System.EventHandler handler;
		handler = this.autoSizeChangedHandler;
	}

	protected override void OnAutoValidateChanged(System.EventArgs e)
	{
		System.EventHandler handler;
		handler = this.autoValidateChangedHandler;
	}

	protected override void OnBackgroundImageChanged(System.EventArgs e)
	{
		System.EventHandler handler;
		handler = this.backgroundImageChangedHandler;
	}

	protected override void OnBackgroundImageLayoutChanged(System.EventArgs e)
	{
		System.EventHandler handler;
		handler = this.backgroundImageLayoutChangedHandler;
	}

	protected override void OnImeModeChanged(System.EventArgs e)
	{
		System.EventHandler handler;
		handler = this.imeModeChangedHandler;
	}

	protected override void OnMarginChanged(System.EventArgs e)
	{
		System.EventHandler handler;
		handler = this.marginChangedHandler;
	}

	protected override void OnPaddingChanged(System.EventArgs e)
	{
		System.EventHandler handler;
		handler = this.paddingChangedHandler;
	}

	protected override void OnRightToLeftChanged(System.EventArgs e)
	{
		System.EventHandler handler;
		handler = this.rightToLeftChangedHandler;
	}

	/// <summary>
	/// Disposing components also frees the image list created inside it.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	public string GetRootPath()
	{
		return this.rootPath;
	}

	/// <summary>
	/// Once the control has loaded, a new root is read at once.
	/// </summary>
	public void SetRootPath(string value)
	{
		this.rootPath = value;
		if (this.isInitialized)
		{
			this.LoadTree(this.treeView);
		}
	}

	/// <summary>
	/// Takes effect on the next expand or reload; folders already filled keep their current
	/// entries.
	/// </summary>
	public void SetShowFiles(bool value)
	{
		this.showFiles = value;
	}

	/// <summary>
	/// Unlike SetRootPath, this rereads even before Load has run.
	/// </summary>
	public void RefreshTree()
	{
		this.LoadTree(this.treeView);
	}

	/// <summary>
	/// Lets the user pick the root folder; Cancel keeps the current one.
	/// </summary>
	public void ChooseRootPath()
	{
		using (System.Windows.Forms.FolderBrowserDialog dialog = new System.Windows.Forms.FolderBrowserDialog())
		{
			// The dialog opens with the current root preselected.
			dialog.SelectedPath = this.rootPath;
			if (dialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
			{
				this.SetRootPath(dialog.SelectedPath);
			}
		}
	}

	/// <summary>
	/// Creates the inner tree and a 32-bit image list owned by components, then adds the tree to
	/// the control while layout is suspended.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.treeView = new System.Windows.Forms.TreeView();
		this.imageList = new System.Windows.Forms.ImageList(this.components);
		this.SuspendLayout();
		this.treeView.HideSelection = false;
		this.treeView.Name = "treeView";
		this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
		this.Controls.Add(this.treeView);
		this.Name = "DirectoryTreeView";
		this.ResumeLayout(false);
	}

	/// <summary>
	/// Reads the tree again from the root folder; the root shows its full path, the folders below
	/// it their names.
	/// </summary>
	private void LoadTree(System.Windows.Forms.TreeView tree)
	{
		// BeginUpdate and EndUpdate bracket the rebuild so the tree redraws once; Clear drops
		// every node, so selection and expansion are lost on each reload.
		tree.BeginUpdate();
		tree.Nodes.Clear();
		// Reset so that AfterCollapse no longer spares an old root; it stays null when no root is
		// loaded.
		this.rootNode = null;
		// A null, empty or missing root path yields an empty tree rather than an exception.
		if (!string.IsNullOrEmpty(this.rootPath) && System.IO.Directory.Exists(this.rootPath))
		{
			this.rootNode = this.CreateNode(this.rootPath, this.rootPath, true);
			tree.Nodes.Add(this.rootNode);
			// Expanding the root raises BeforeExpand, which replaces its blank child with the
			// root's entries.
			this.rootNode.Expand();
		}
		tree.EndUpdate();
	}

	private System.Windows.Forms.TreeNode CreateNode(string text, string path, bool isFolder)
	{
		System.Windows.Forms.TreeNode node = new System.Windows.Forms.TreeNode(text);
		// Tag holds the full path that BeforeExpand lists and AfterSelect copies; text is only the
		// label.
		node.Tag = path;
		// A folder gets an empty child so it shows an expand button until it is opened.
		if (isFolder)
		{
			node.Nodes.Add(new System.Windows.Forms.TreeNode());
		}
		return node;
	}

	/// <summary>
	/// Fills a folder's node with its subfolders and, when files are shown, its files, in
	/// ascending order.
	/// </summary>
	private void TreeView_BeforeExpand(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
	{
		// A BeforeExpand raised while another fill is under way returns at once and leaves that
		// node as it is.
		if (this.isLoading)
		{
			return;
		}
		this.isLoading = true;
		try
		{
			string path = (string)e.Node.Tag;
			// The blank child, or the entries from an earlier expand, are dropped first, so every
			// expand reads the disk again.
			e.Node.Nodes.Clear();
			// If this throws UnauthorizedAccessException or IOException, the handlers below
			// swallow it, and the already cleared node is left with no children and no expand
			// button.
			string[] folders = System.IO.Directory.GetDirectories(path);
			// The full paths share the parent prefix, so this orders by name: C:\a\Beta and
			// C:\a\alpha sort as alpha, then Beta.
			System.Array.Sort(folders, System.StringComparer.OrdinalIgnoreCase);
			foreach (string folder in folders)
			{
				// Folders come before files, and each folder node gets its own blank child so it
				// can be opened in turn.
				e.Node.Nodes.Add(this.CreateNode(System.IO.Path.GetFileName(folder), folder, true));
			}
			if (this.showFiles)
			{
				// A failure here keeps the folder nodes already added and only leaves out the
				// files.
				string[] files = System.IO.Directory.GetFiles(path);
				System.Array.Sort(files, System.StringComparer.OrdinalIgnoreCase);
				foreach (string file in files)
				{
					// File nodes get no blank child, so they show no expand button.
					e.Node.Nodes.Add(this.CreateNode(System.IO.Path.GetFileName(file), file, false));
				}
			}
		}
		catch (System.UnauthorizedAccessException)
		{
		}
		catch (System.IO.IOException)
		{
		}
		finally
		{
			// Cleared in finally so that one failed listing does not block later expands.
			this.isLoading = false;
		}
	}

	private void TreeView_AfterExpand(object sender, System.Windows.Forms.TreeViewEventArgs e)
	{
		// Scrolls so the expanded node stays in view after its children are added.
		e.Node.EnsureVisible();
	}

	/// <summary>
	/// On demand, a closed folder drops its children so the next opening reads them again.
	/// </summary>
	private void TreeView_AfterCollapse(object sender, System.Windows.Forms.TreeViewEventArgs e)
	{
		// The root is excluded so collapsing it keeps its entries. Other nodes get one blank child
		// back so they still show an expand button.
		if (this.expandMode == ExpandMode.OnDemand && e.Node != this.rootNode)
		{
			e.Node.Nodes.Clear();
			e.Node.Nodes.Add(new System.Windows.Forms.TreeNode());
		}
	}

	private void TreeView_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
	{
		this.lastSelectedNode = e.Node;
		// Casting a null Tag, such as a blank child's, sets currentPath to null.
		this.currentPath = (string)e.Node.Tag;
	}

	/// <summary>
	/// A right click selects the node under the mouse before the context menu opens.
	/// </summary>
	private void TreeView_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		// Clicks on empty space give null and change nothing.
		System.Windows.Forms.TreeNode node = this.treeView.GetNodeAt(e.X, e.Y);
		if (e.Button == System.Windows.Forms.MouseButtons.Right && node != null)
		{
			this.treeView.SelectedNode = node;
		}
	}

	private void DirectoryTreeView_Load(object sender, System.EventArgs e)
	{
		// Set before loading so that later SetRootPath calls reread the tree at once.
		this.isInitialized = true;
		this.LoadTree(this.treeView);
	}

	private void DirectoryTreeView_ContextMenuStripChanged(object sender, System.EventArgs e)
	{
		// The inner tree fills the control and receives the clicks, so the menu set on this
		// control is passed on to it.
		this.treeView.ContextMenuStrip = this.ContextMenuStrip;
	}
}
