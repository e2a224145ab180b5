using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Sorts ListView items by the text of one sub-item column, ignoring case; the column and order
/// start at 0 and None.
/// </summary>
public sealed class ListViewItemComparer : System.Collections.IComparer
{
	private int sortColumn;

	private System.Windows.Forms.SortOrder sortOrder;

	private System.Collections.CaseInsensitiveComparer comparer;

	public ListViewItemComparer()
	{
		this.sortColumn = 0;
		this.sortOrder = System.Windows.Forms.SortOrder.None;
		this.comparer = new System.Collections.CaseInsensitiveComparer();
	}

	public int Compare(object x, object y)
	{
		System.Windows.Forms.ListViewItem itemX;
		itemX = (System.Windows.Forms.ListViewItem)x;
		System.Windows.Forms.ListViewItem itemY;
		itemY = (System.Windows.Forms.ListViewItem)y;
		int result;
		// A negative column leaves every pair equal, so the list keeps its current order.
		if (this.sortColumn < 0)
		{
			return 0;
		}
		// SubItems is indexed directly, so a column past an item's sub-item count throws instead
		// of comparing.
		result = this.comparer.Compare(itemX.SubItems[this.sortColumn].Text, itemY.SubItems[this.sortColumn].Text);
		if (this.sortOrder == System.Windows.Forms.SortOrder.Ascending)
		{
			return result;
		}
		if (this.sortOrder == System.Windows.Forms.SortOrder.Descending)
		{
			return -result;
		}
		// With SortOrder.None every pair compares equal, so sorting changes nothing.
		return 0;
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

	/// <summary>
	/// The inner tree is built and docked before the control copies its colours, so the host starts
	/// with the tree's look.
	/// </summary>
	public DirectoryTreeView()
	{
		this.component = new System.ComponentModel.Component();
		this.SetStyle(System.Windows.Forms.ControlStyles.SupportsTransparentBackColor, true);
		this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);
		this.SetStyle(System.Windows.Forms.ControlStyles.ResizeRedraw, true);
		this.SetStyle(System.Windows.Forms.ControlStyles.DoubleBuffer, true);
		this.SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);
		this.myv();
		base.BackColor = this.treeView.BackColor;
		base.ForeColor = this.treeView.ForeColor;
		this.treeView.Dock = System.Windows.Forms.DockStyle.Fill;
		// Nothing is loaded here; the tree is cleared and defaults are set, and filling the
		// folders waits for the Load event handler.
		this.isInitialized = false;
		this.treeView.Nodes.Clear();
		this.treeView.PathSeparator = EmbeddedStrings.LookupString(-896205193);
		this.treeView.LabelEdit = false;
		// A fixed 18-pixel row height, set before the image list is attached.
		this.treeView.ItemHeight = 18;
		this.currentPath = string.Empty;
		this.expandMode = ExpandMode.OnDemand;
		this.autoExpand = true;
		this.sortMode = SortMode.Ascending;
		this.showFiles = false;
		this.treeView.ImageList = this.imageList;
		// AfterExpand, BeforeExpand and MouseUp all use handlers named zf, told apart only by
		// their delegate signatures.
		this.treeView.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.zf);
		this.treeView.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.zf);
		this.treeView.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.zh);
		this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.zg);
		this.treeView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.zf);
		// The inner tree is passed to zf once, before Load is hooked, so this runs while the
		// control is built.
		this.zf(this.treeView);
		base.Load += new System.EventHandler(this.zf);
		base.ContextMenuStripChanged += new System.EventHandler(this.zg);
	}

	/// <summary>
	/// These overrides copy the stored handler and never call the base method, so these
	/// property-change events are not raised.
	/// </summary>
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

	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}
}
