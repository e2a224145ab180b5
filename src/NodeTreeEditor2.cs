/*
 * Hosts a WinForms TreeView under a fixed top node and keeps it in step with a DataTable in which
 * each row describes one node by its text, level, sibling index, index path, tag, parent's level,
 * index and path, and expanded state. SetDataTable rebuilds the tree level by level from that
 * table, and GetDataTable writes the current tree back into the same table object before returning
 * it. The add, rename, delete and move-up/down commands act on the selected node, and delete also
 * asks the FileExplorerControl given to SetNodeStore to remove rows for every removed tag.
 * Dragging a node inside the tree clones its subtree under the drop target; a move is finished by
 * removing the original after DoDragDrop returns, and then the node-dropped handlers run. List
 * view items whose Tag is a DataRow are instead copied or retagged into the table for the node
 * they land on.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.Data;

public sealed class NodeTreeEditor2 : System.Windows.Forms.UserControl {

	/// <summary>
	/// Column names, sort expressions and row-filter pieces, resolved once from EmbeddedStrings
	/// when the type initializes. Each Filter*Prefix value is joined with a value and FilterSuffix
	/// to build a DataView.RowFilter or DataTable.Select expression.
	/// </summary>
	private static readonly string ColumnText = EmbeddedStrings.LookupString(-896206348);
	private static readonly string ColumnLevel = EmbeddedStrings.LookupString(-896218064);
	private static readonly string ColumnIndex = EmbeddedStrings.LookupString(-896206356);
	private static readonly string ColumnPath = EmbeddedStrings.LookupString(-896206526);
	private static readonly string ColumnTag = EmbeddedStrings.LookupString(-896213959);
	private static readonly string ColumnParentLevel = EmbeddedStrings.LookupString(-896218102);
	private static readonly string ColumnParentIndex = EmbeddedStrings.LookupString(-896217864);
	private static readonly string ColumnParentPath = EmbeddedStrings.LookupString(-896217874);
	private static readonly string ColumnExpanded = EmbeddedStrings.LookupString(-896218026);
	private static readonly string ColumnNode = EmbeddedStrings.LookupString(-896218052);
	private static readonly string SortForLevelMax = EmbeddedStrings.LookupString(-896218047);
	private static readonly string SortWithinLevel = EmbeddedStrings.LookupString(-896218092);
	private static readonly string FilterLevelPrefix = EmbeddedStrings.LookupString(-896218071);
	private static readonly string FilterPathPrefix = EmbeddedStrings.LookupString(-896217905);
	private static readonly string FilterTagPrefix = EmbeddedStrings.LookupString(-896218015);
	private static readonly string FilterListTagPrefix = EmbeddedStrings.LookupString(-896252544);
	private static readonly string FilterSuffix = EmbeddedStrings.LookupString(-896207295);

	protected override void Dispose( bool disposing ) {
		if( disposing ) {
			if (components != null) {
				components.Dispose();
			}
		}
		base.Dispose( disposing );
	}
	
	/// <summary>
	/// Creates the TreeView and its ImageList, whose images are streamed from this control's
	/// resources, and wires every tree event this class handles. The constructor adjusts the tree
	/// further after this runs.
	/// </summary>
	private void InitializeComponent() {
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NodeTreeEditor2));
		this.TreeView = new System.Windows.Forms.TreeView();
		this.ImageList = new System.Windows.Forms.ImageList(this.components);
		this.SuspendLayout();
		// 
		// TreeView
		// 
		this.TreeView.AllowDrop = true;
		this.TreeView.ImageIndex = 0;
		this.TreeView.ImageList = this.ImageList;
		this.TreeView.Location = new System.Drawing.Point(8, 8);
		this.TreeView.Name = "TreeView";
		this.TreeView.SelectedImageIndex = 0;
		this.TreeView.Size = new System.Drawing.Size(121, 97);
		this.TreeView.TabIndex = 0;
		this.TreeView.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.OnBeforeLabelEdit);
		this.TreeView.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.OnAfterLabelEdit);
		this.TreeView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.OnItemDrag);
		this.TreeView.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.OnNodeMouseClick);
		this.TreeView.DragDrop += new System.Windows.Forms.DragEventHandler(this.OnDragDrop);
		this.TreeView.DragEnter += new System.Windows.Forms.DragEventHandler(this.OnDragEnter);
		this.TreeView.DragOver += new System.Windows.Forms.DragEventHandler(this.OnDragOver);
		this.TreeView.DragLeave += new System.EventHandler(this.OnDragLeave);
		this.TreeView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
		// 
		// ImageList
		// 
		this.ImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageList.ImageStream")));
		this.ImageList.TransparentColor = System.Drawing.Color.Transparent;
		this.ImageList.Images.SetKeyName(0, "");
		// 
		// TreeViewControl
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.TreeView);
		this.Name = "TreeViewControl";
		this.ResumeLayout(false);

	}
	
	private System.ComponentModel.IContainer components;
	private TreeView TreeView;
	private System.Windows.Forms.ImageList ImageList;

	/// <summary>
	/// Table the tree is read from and written to. SetDataTable replaces it, and each
	/// TreeViewToTable clears and refills it, or creates it through DataSetFactory when it is still
	/// null.
	/// </summary>
	private DataTable _table;
	private bool _isModified;
	/// <summary>
	/// Holds the result of the last IsRootSelected or SetRootSelected call; a selection change made
	/// any other way doesn't update it.
	/// </summary>
	private bool _SelectedNodeIsTop;
	/// <summary>
	/// Synthetic root holding every data node; it is never written as a row, and delete and move
	/// refuse it.
	/// </summary>
	private TreeNode _TopLevelNode;
	/// <summary>
	/// Store asked to remove rows by tag when nodes are deleted; it must be set through
	/// SetNodeStore before DeleteSelectedNode gets past its confirmation.
	/// </summary>
	private FileExplorerControl parent;
	/// <summary>
	/// Drag mode: None disables tree drags and drops, Copy lets Ctrl choose a copy, and any other
	/// value only moves.
	/// </summary>
	private DragMode2 _DropOn;
	/// <summary>
	/// Picks which drop rules OnDragOver_Body and OnDragDrop_Body apply.
	/// </summary>
	private DropPosition _selectionType;
	private JumpEventHandler _nodeDropped;
	/// <summary>
	/// Last effect worked out in OnDragOver_Body; it is reset to None when the drag this control
	/// started ends.
	/// </summary>
	private DragDropEffects _DropEffect;
	/// <summary>
	/// Handed from OnDragDrop to OnItemDrag_Body: set during the drop, read after DoDragDrop
	/// returns, then the node and data are cleared.
	/// </summary>
	private bool _moveFlag;
	private TreeNode _copyOrMoveNode;
	private object _copyOrMoveData;
	private string _bufferedString;
	
	public NodeTreeEditor2() : base()
	{
		// Double-buffered user painting of the control with a transparent back colour allowed.
		this.SetStyle( ControlStyles.SupportsTransparentBackColor, true);
		this.SetStyle( ControlStyles.UserPaint, true);
		this.SetStyle( ControlStyles.ResizeRedraw, true);
		this.SetStyle( ControlStyles.DoubleBuffer, true);
		this.SetStyle( ControlStyles.AllPaintingInWmPaint, true);

		InitializeComponent();
		
		TreeView.Dock = System.Windows.Forms.DockStyle.Fill;
		TreeView.HideSelection = false;
		// TreeNode.FullPath joins node texts with this separator.
		TreeView.PathSeparator = ThemeCatalog.CookieName;
		TreeView.ImageList = ImageList;
		TreeView.LabelEdit = true;
		_isModified = false;
		// The top node's empty tag is what SelectNodeByTag("") and GetSelectedTag rely on to stand
		// for the top itself.
		_TopLevelNode = TreeView.Nodes.Add( "TOP");
		_TopLevelNode.Tag = string.Empty;
		// Defaults: drags move nodes, and drops follow the ExplorerStyleTreeView rules.
		_DropOn = DragMode2.Move;
		_selectionType = DropPosition.ExplorerStyleTreeView;

		_moveFlag = false;
		_copyOrMoveNode = null;
		_copyOrMoveData = null;
		_bufferedString = string.Empty;
	}
	
	public TreeView GetTreeView()
	{
		return TreeView;
	}
	
	public ImageList GetImageList()
	{
		return ImageList;
	}
	
	/// <summary>
	/// Rebuilds _table from the tree on every call, so a reference obtained earlier sees its rows
	/// replaced as well.
	/// </summary>
	public DataTable GetDataTable()
	{
		TreeViewToTable();
		return _table;
	}
	
	/// <summary>
	/// Takes the table by reference and rebuilds the tree from it; a null table leaves only the top
	/// node.
	/// </summary>
	public void SetDataTable( DataTable table)
	{
		_table = table;
		TableToTreeView();
	}

	public bool GetIsModified()
	{
		return _isModified;
	}
	
	public void SetIsModified( bool value)
	{
		_isModified = value;
	}
	
	/// <summary>
	/// Recomputes the flag from the current selection each time before returning it.
	/// </summary>
	public bool IsRootSelected()
	{
		_SelectedNodeIsTop = false;
		if (_TopLevelNode == TreeView.SelectedNode)
		{
			_SelectedNodeIsTop = true;
		}
		return _SelectedNodeIsTop;
	}
	
	/// <summary>
	/// True selects the top node; false only stores the flag and leaves the selection as it is.
	/// </summary>
	public void SetRootSelected( bool value)
	{
		_SelectedNodeIsTop = value;
		if (_TopLevelNode != null && _SelectedNodeIsTop)
		{
			TreeView.SelectedNode = _TopLevelNode;
		}
	}
	
	public TreeNode GetRootNode()
	{
		return _TopLevelNode;
	}
	
	public FileExplorerControl GetNodeStore()
	{
		return parent;
	}
	
	public void SetNodeStore( FileExplorerControl prop)
	{
		parent = prop;
	}
	
	/// <summary>
	/// With nothing selected, this selects the top node as a side effect and returns its empty tag.
	/// </summary>
	internal string GetSelectedTag()
	{
		string name = null;
		
		if (TreeView.SelectedNode == null)
		{
			TreeView.SelectedNode = _TopLevelNode;
			name = _TopLevelNode.Tag.ToString();
		}
		else
		{
			name = TreeView.SelectedNode.Tag.ToString();
		}
		return name;
	}

	/// <summary>
	/// Returns false on Cancel. Otherwise it adds a child named from the dialog input under the
	/// selected node, tags it and selects it.
	/// </summary>
	internal bool ShowAddNodeDialog()
	{
		InputDialog f = new InputDialog();
		f.Text = "New Directory Insert";
		DialogResult dr = f.ShowDialog(this);
		if(dr == DialogResult.Cancel)
		{
			return false;	
		}
		string name = f.InputText();
		
		// A node must be selected here; ClearNodes and GetSelectedTag leave the top node selected.
		TreeNode parentNode = TreeView.SelectedNode;
		
		TreeNode node = parentNode.Nodes.Add( name);
		
		// The tree is written to _table first so GetNextValue derives the new tag from the tags
		// now in the tree. The new node is already in the tree but has no tag yet, so its row
		// carries no tag value.
		TreeViewToTable();
		string tableName = AppUtilities.GetNextValue(_table, ColumnTag);
		node.Tag = tableName;
		
		TreeView.SelectedNode = node;
		return true;
	}
	/// <summary>
	/// Changes only the node's text; its tag, and so its rows in the store, stay the same. A node
	/// must be selected.
	/// </summary>
	internal bool ShowRenameDialog()
	{
		TreeNode node = TreeView.SelectedNode;
		string oldText = node.Text;
		InputDialog f = new InputDialog();
		f.Text = "Directory name rename";
		f.InputText( oldText);
		DialogResult dr = f.ShowDialog( this);
		if(dr == DialogResult.Cancel)
		{
			return false;	
		}
		string s = f.InputText();	// 変更後
		node.Text = s;
		return true;
	}
	/// <summary>
	/// Returns false for no selection, for the top node, or on Cancel. Otherwise it removes the
	/// subtree and its rows.
	/// </summary>
	internal bool DeleteSelectedNode()
	{
		TreeNode node = TreeView.SelectedNode;
		if (node == null)
		{
			return false;	
		}
		if (_TopLevelNode == node)
		{
			return false;
		}

		String s = string.Empty;
		s = s + "Confirm delete of node.";
		s = s + System.Environment.NewLine;
		s = s + System.Environment.NewLine;
		s = s + "[" + node.Text + "]" + System.Environment.NewLine + System.Environment.NewLine;
		s = s + "This will drop the corresponding table. ";
		
		DialogResult d1 = AppUtilities.ConfirmOkCancel( this, s);
		if(d1 == DialogResult.Cancel)
		{
			return false;	
		}
		string tableCaption = node.Tag.ToString();
		// Tags of every descendant, in pre-order, so their rows can be removed along with the
		// node's own.
		TreeNode[] childrenNodes = (TreeNode[])GetNodeAllArrayList( node).ToArray( typeof( TreeNode));
		ArrayList childrenTable1 = new ArrayList();
		
		for( int i = 0; i < childrenNodes.Length; i++)
		{
			childrenTable1.Add( childrenNodes[i].Tag.ToString());
		}
		string[] childrenTable2 = (string[])childrenTable1.ToArray( typeof( string));
		
		// The node and all its children leave the tree, and rows matching their tags are
		// removed from the store.
		TreeView.Nodes.Remove( node);
		parent.RemoveRowsMatching( tableCaption);
		for( int i = 0; i < childrenTable2.Length; i++)
		{
			parent.RemoveRowsMatching( childrenTable2[i]);
		}
		return true;
	}
	
	/// <summary>
	/// Swaps the selected node with its previous sibling and keeps it selected. It returns false
	/// for no selection, the top node, a node with no parent, an only child or a first child.
	/// </summary>
	internal bool MoveNodeUp()
	{
		try
		{
			// The finally block ends the update and resumes layout on every return path, including
			// the early false ones.
			TreeView.SuspendLayout();
			TreeView.BeginUpdate();
			TreeNode currentNode = TreeView.SelectedNode;
			if (currentNode == null)
			{
				return false;	
			}
			if (_TopLevelNode == currentNode)
			{
				return false;
			}
			int currentIndex = currentNode.Index;
			TreeNode parentNode = currentNode.Parent;
			if (parentNode == null)
			{
				return false;	
			}
			
			int count = parentNode.Nodes.Count;
			if ( count == 1)
			{
				return false;
			}

			if (currentIndex == 0)
			{
				return false;	
			}
			int nextIndex = currentIndex - 1;
			TreeNode nextNode = parentNode.Nodes[nextIndex];
			String tableName = nextNode.Tag.ToString();
			String tableName2 = currentNode.Tag.ToString();
			// Example: children [A,B,C] with C selected (index 2): after Remove the list is [A,B],
			// and Insert at 1 gives [A,C,B].
			parentNode.Nodes.Remove( currentNode);
			parentNode.Nodes.Insert( nextIndex, currentNode);
			TreeView.SelectedNode = currentNode;
			return true;
		}
		finally
		{
			TreeView.EndUpdate();
			TreeView.ResumeLayout();
		}
	}

	/// <summary>
	/// Mirror of MoveNodeUp: swaps the selected node with its next sibling, and returns false when
	/// it is already last or can't move.
	/// </summary>
	internal bool MoveNodeDown()
	{
		try
		{
			TreeView.SuspendLayout();
			TreeView.BeginUpdate();
			TreeNode currentNode = TreeView.SelectedNode;
			if (currentNode == null)
			{
				return false;	
			}
			if (_TopLevelNode == currentNode)
			{
				return false;
			}
			int currentIndex = currentNode.Index;

			TreeNode parentNode = currentNode.Parent;
			if (parentNode == null)
			{
				return false;	
			}
			
			int count = parentNode.Nodes.Count;
			if ( count == 1)
			{
				return false;
			}
			if (count - 1 == currentIndex)
			{
				return false;	
			}
			int nextIndex = currentIndex + 1;
			TreeNode nextNode = parentNode.Nodes[nextIndex];
			String tableName = nextNode.Tag.ToString();
			String tableName2 = currentNode.Tag.ToString();
			// Example: children [A,B,C] with B selected (index 1): after Remove the list is [A,C],
			// and Insert at 2 gives [A,C,B].
			parentNode.Nodes.Remove( currentNode);
			parentNode.Nodes.Insert( nextIndex, currentNode);
			TreeView.SelectedNode = currentNode;

			return true;
		}
		finally
		{
			TreeView.EndUpdate();
			TreeView.ResumeLayout();
		}
	}

	/// <summary>
	/// Removes every node below the top and selects the top; _table is untouched until the next
	/// write from the tree.
	/// </summary>
	internal void ClearNodes()
	{
		_TopLevelNode.Nodes.Clear();
		TreeView.SelectedNode = _TopLevelNode;
	}
	
	/// <summary>
	/// An empty string selects the top node. A tag that matches no node leaves the selection
	/// unchanged.
	/// </summary>
	internal void SelectNodeByTag( string s)
	{
		if (s.Length == 0)
		{
			TreeView.SelectedNode = _TopLevelNode;	
			return;
		}
		TreeNode node = FindNodeByTag( s);
		if ( node != null)
		{
			TreeView.SelectedNode = node;	
		}
	}

	/// <summary>
	/// Pre-order search of every node below the top; the top itself is never matched, and with
	/// duplicate tags the first in pre-order wins.
	/// </summary>
	internal TreeNode FindNodeByTag( string nodeCaption)
	{
		ArrayList nodeArray = GetNodeAllArrayList( _TopLevelNode);
		for( int i = 0; i < nodeArray.Count; i++)
		{
			TreeNode node = (TreeNode)nodeArray[i];
			if (node.Tag.ToString() == nodeCaption)
			{
				return node;
			}
		}
		return null;
	}
	
	/// <summary>
	/// Same search limited to caller's descendants; an empty tag returns caller itself.
	/// </summary>
	internal TreeNode FindChildNodeByTag( string nodeCaption, TreeNode caller)
	{
		if (nodeCaption.Length == 0)
		{
			return caller;	
		}
		ArrayList nodeArray = GetNodeAllArrayList( caller);
		for( int i = 0; i < nodeArray.Count; i++)
		{
			TreeNode node = (TreeNode)nodeArray[i];
			if (node.Tag.ToString() == nodeCaption)
			{
				return node;
			}
		}
		return null;		
	}

	/// <summary>
	/// Expands each node below topNode whose first matching row has a ColumnExpanded value that
	/// parses as true. It never collapses a node.
	/// </summary>
	internal void ExpandNodesFromData( TreeNode topNode, DataTable table)
	{
		TreeNodeCollection nodes = topNode.Nodes;
		foreach( TreeNode node in nodes)
		{
			if (node.Tag != null)
			{
				string t = node.Tag.ToString();
				try
				{
					// Any exception from building or running this filter is swallowed, so that
					// node keeps its state while recursion into its children still goes on.
					string s = FilterTagPrefix + t + FilterSuffix;
					DataRow[] rows = table.Select( s);
					if (0 < rows.Length)
					{
						DataRow row = rows[0];
						string expandOption = row[ColumnExpanded].ToString();
						bool expandFlag = false;
						// A value bool.TryParse can't read leaves expandFlag false.
						bool.TryParse( expandOption, out expandFlag);
						if (expandFlag)
						{
							node.Expand();
						}
					}
				}
				catch{}
			}
			if (0 < node.Nodes.Count)
			{
				ExpandNodesFromData( node, table);
			}
		}		
	}

	/// <summary>
	/// Builds the node's index path from the top node down, joining indexes formatted with
	/// ThemeCatalog.ButtonText by ThemeCatalog.ButtonTag. Both ColumnPath and ColumnParentPath come
	/// from it.
	/// </summary>
	internal string BuildNodePath( TreeNode caller)
	{
		int index = caller.Index;
		String myLevelIndex = index.ToString( ThemeCatalog.ButtonText);
		String captionLine = myLevelIndex;
		
		TreeNode curNode = caller;
		while( true)
		{
			TreeNode upperNode = curNode.Parent;
			if ( upperNode == null)
			{
				break;	
			}
			int upperLevelIndex = upperNode.Index;
			string upperLevelIndex2 = upperLevelIndex.ToString( ThemeCatalog.ButtonText);
			// Example: top (index 0) → A (index 1) → B (index 2): for B this gives "2", then
			// "1"+S+"2", then "0"+S+"1"+S+"2", with S as ThemeCatalog.ButtonTag. The top node
			// alone gives just its own index.
			captionLine = upperLevelIndex2 + ThemeCatalog.ButtonTag + captionLine;
			if ( upperNode == _TopLevelNode)
			{
				break;
			}
			curNode = upperNode;
		}
		return captionLine;	
	}
	
	/// <summary>
	/// Rebuilds the tree from _table one level at a time, so a row's parent node exists before the
	/// row is handled.
	/// </summary>
	private void TableToTreeView()
	{
		_TopLevelNode.Nodes.Clear();
		if (_table == null)
		{
			return;
		}
		// Sorting and filtering work on a copy, so _table's own DefaultView is left alone.
		DataTable copyTable = _table.Copy();
		DataView view = copyTable.DefaultView;
		int levelMax = 0;
		// The first row's level under SortForLevelMax becomes the loop bound, so that sort has to
		// put the deepest level first.
		view.Sort = SortForLevelMax;
		if (0 < view.Count)
		{
			DataRowView vi = view[0];
			levelMax = Convert.ToInt32( vi[ColumnLevel]);
		}
		
		// Same schema plus a ColumnNode column, filled as nodes are made, so a parent path can be
		// looked up to get its TreeNode.
		DataTable copyTable1 = _table.Clone();
		if (!copyTable1.Columns.Contains( ColumnNode))
		{
			copyTable1.Columns.Add( ColumnNode, typeof( object));
		}
		// Levels start at 1 because rows written from the tree give the top node's children level
		// 1; rows at level 0 or below are never read.
		for( int level = 1; level <= levelMax; level++)
		{
			view.RowFilter = FilterLevelPrefix + level;
			view.Sort = SortWithinLevel;
			for( int i = 0; i < view.Count; i++)
			{
				DataRowView v = view[i];
				string nodeCaption = v[ColumnText].ToString();
				int nodeLevel = Convert.ToInt32( v[ColumnLevel]);
				int nodeIndex = Convert.ToInt32( v[ColumnIndex]);
				string nodeCaptionLine = v[ColumnPath].ToString();
				int parentLevel = Convert.ToInt32( v[ColumnParentLevel]);
				int parentIndex = Convert.ToInt32( v[ColumnParentIndex]);
				string parentCaptionLine = v[ColumnParentPath].ToString();
				string nodedirName = v[ColumnTag].ToString();
				
				TreeNode node = new TreeNode();
				node.Text = nodeCaption;
				node.Tag = nodedirName;
				// Level-1 rows attach straight under the top node, whatever their parent path
				// says.
				if (level == 1)
				{
					_TopLevelNode.Nodes.Add( node);
				}
				else
				{		
					DataView view1 = copyTable1.DefaultView;
					// The parent is found by matching this row's parent path against the paths of
					// rows already added. Example: a row with parent path "0 S 1" attaches under
					// the node built from the row whose path is "0 S 1".
					view1.RowFilter = FilterPathPrefix + parentCaptionLine + FilterSuffix;
					// When no row has that path the new node is attached nowhere, but its row is
					// still recorded below.
					if (0 < view1.Count)
					{
						DataRowView vi = view1[0];
						TreeNode upperNode = (TreeNode)vi[ColumnNode];
						upperNode.Nodes.Add( node);	
					}
				}
				string expandOption = v[ColumnExpanded].ToString();
				bool expandFlag = false;
				bool.TryParse( expandOption, out expandFlag);
				if (expandFlag)
				{
					node.Expand();
				}
				// Records the row with its new TreeNode so rows at the next level can find it by
				// path.
				DataRow r = copyTable1.NewRow();
				r[ColumnText] = v[ColumnText];
				r[ColumnLevel] = v[ColumnLevel];
				r[ColumnIndex] = v[ColumnIndex];
				r[ColumnPath] = v[ColumnPath];
				r[ColumnTag] = v[ColumnTag];
				r[ColumnParentLevel] = v[ColumnParentLevel];
				r[ColumnParentIndex] = v[ColumnParentIndex];
				r[ColumnParentPath] = v[ColumnParentPath];
				r[ColumnExpanded] = v[ColumnExpanded];
				r[ColumnNode] = node;
				copyTable1.Rows.Add( r);
			}			
		}
	}
	
	/// <summary>
	/// A null _table is created from DataSetFactory's default DataSet by the name
	/// ThemeCatalog.RegistryPath; an existing table keeps its object and schema and loses only its
	/// rows.
	/// </summary>
	private void TreeViewToTable()
	{
		if (_table == null)
		{
			DataSet ds = DataSetFactory.CreateDefaultDataSet();
			_table = ds.Tables[ThemeCatalog.RegistryPath];
		}
		else
		{
			_table.Rows.Clear();
		}
		RecTreeViewToTable( _TopLevelNode);
	}
	
	/// <summary>
	/// Adds one row per node below caller in pre-order, each row coming before those of its
	/// children.
	/// </summary>
	private void RecTreeViewToTable( TreeNode caller)
	{
		TreeNodeCollection nodes = caller.Nodes;
		foreach( TreeNode node in nodes)
		{
			DataRow row = _table.NewRow();
			row[ColumnText] = node.Text;
			// TreeNode.Level counts from the top node, which is 0, so its children get level 1,
			// matching the loop in TableToTreeView.
			row[ColumnLevel] = node.Level;
			row[ColumnIndex] = node.Index;
			String curLevelIndex = BuildNodePath( node);
			row[ColumnPath] = curLevelIndex;
			if (node.Tag != null)
			{
				row[ColumnTag] = node.Tag.ToString();
			}	
			// For children of the top node the parent values are the top node's level 0, index 0
			// and a path of just its index.
			row[ColumnParentLevel] = caller.Level;
			row[ColumnParentIndex] = caller.Index;
			String callerLevelIndex = BuildNodePath( caller);
			row[ColumnParentPath] = callerLevelIndex;
			bool exFlag = false;
			if (node.IsExpanded)
			{
				exFlag = true;	
			}
			row[ColumnExpanded] = exFlag;
			_table.Rows.Add( row);
			if ( 0 < node.Nodes.Count)
			{
				RecTreeViewToTable( node);
			}	
		}
	}
	
	/// <summary>
	/// Returns every descendant of node in pre-order, without node itself; an empty list for a
	/// leaf.
	/// </summary>
	private ArrayList GetNodeAllArrayList( TreeNode node)
	{
		ArrayList treeArray = new ArrayList();
		TreeNodeCollection nodes = node.Nodes;
		foreach( TreeNode one in nodes)
		{
			treeArray.Add( one);
			if (0 < one.Nodes.Count)
			{
				ArrayList descendants = GetNodeAllArrayList( one);
				for( int i = 0; i < descendants.Count; i++)
				{
					treeArray.Add( descendants[i]);
				}
			}
		}
		return treeArray;
	}
	
	/// <summary>
	/// Siblings that follow node within its parent, in order; node must have a parent.
	/// </summary>
	private TreeNode[] GetNodeAfterCaller( TreeNode node)
	{
		TreeNode parentNode = node.Parent;
		ArrayList nodes = new ArrayList();
		int callerIndex = node.Index;
		int i;
		for( i = 0; i < parentNode.Nodes.Count; i++)
		{
			if (callerIndex < i)
			{
				nodes.Add( (TreeNode)parentNode.Nodes[i]);	
			}
		}
		TreeNode [] ret = (TreeNode[]) nodes.ToArray( typeof( TreeNode));
		return ret;
	}

	/// <summary>
	/// A right click selects the clicked node first, so commands that read SelectedNode act on it.
	/// </summary>
	private void OnNodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
	{
		if (e.Button == MouseButtons.Right)
		{
			TreeView.SelectedNode = e.Node;
		}
	}

	/// <summary>
	/// Delete runs DeleteSelectedNode with its confirmation, and F2 starts editing the selected
	/// node's label. Errors are shown, and the cursor is restored either way.
	/// </summary>
	private void OnKeyDown(object sender, KeyEventArgs e)
	{
		try
		{
			this.Cursor = Cursors.WaitCursor;
			if( Keys.Delete == e.KeyCode)
			{
				DeleteSelectedNode();
			}
			if( Keys.F2 == e.KeyCode)
			{
				if( TreeView.SelectedNode != null)
				{
					TreeView.SelectedNode.BeginEdit();
				}
			}
		}
		catch( Exception ex)
		{
			AppUtilities.ShowError( this, ex);
		}
		finally
		{
			this.Cursor = Cursors.Default;
		}
	}
	
	/// <summary>
	/// Turns off this control's ContextMenuStrip while a label is edited; OnAfterLabelEdit turns it
	/// back on. Both expect a ContextMenuStrip to be assigned.
	/// </summary>
	private void OnBeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
	{
		try
		{
		}
		finally
		{
			this.Cursor = Cursors.Default;
			this.ContextMenuStrip.Enabled = false;
		}
	}
	
	private void OnAfterLabelEdit(object sender, NodeLabelEditEventArgs e)
	{
		try
		{
			this.Cursor = Cursors.WaitCursor;
			// A null label means the edit ended without a change, so the node keeps its text.
			if ( e.Label == null)
			{
				return;
			}
			string s = e.Label;
			// Cancelling an empty label keeps the old text, so a node never ends up nameless
			// through inline editing.
			if ( e.Label.Length == 0)
			{
				e.CancelEdit = true;
				return;
			}
			if ( ThemeCatalog.MaxBufferSize < s.Length)
			{
				s = s.Substring( 0, ThemeCatalog.MaxBufferSize);
			}
		}
		catch( Exception ex)
		{
			AppUtilities.ShowError( this, ex);
		}
		finally
		{
			this.Cursor = Cursors.Default;
			this.ContextMenuStrip.Enabled = true;
		}
	}
	
	internal DragMode2 GetDragMode()
	{
		return _DropOn;	
	}
	
	internal void SetDragMode( DragMode2 type)
	{
		_DropOn = type;	
	}
	
	internal DropPosition GetDropPosition()
	{
		return _selectionType;	
	}
	internal void SetDropPosition( DropPosition type)
	{
		_selectionType = type;	
	}

	/// <summary>
	/// Handlers are combined into one multicast delegate and run in the order they were added.
	/// </summary>
	internal void AddNodeDroppedHandler( JumpEventHandler handler)
	{
		_nodeDropped = (JumpEventHandler)Delegate.Combine( _nodeDropped, handler);
	}

	/// <summary>
	/// Delegate.Remove takes out the last matching entry; when none are left the field becomes null
	/// and no event is raised.
	/// </summary>
	internal void RemoveNodeDroppedHandler( JumpEventHandler handler)
	{
		_nodeDropped = (JumpEventHandler)Delegate.Remove( _nodeDropped, handler);
	}

	private void OnItemDrag(object sender, ItemDragEventArgs e)
	{
		OnItemDrag_Body( sender, e);
	}

	/// <summary>
	/// Starts the drag from the tree and finishes it after DoDragDrop returns. A drop on this tree
	/// runs OnDragDrop inside that call and fills the handoff fields first.
	/// </summary>
	private void OnItemDrag_Body(object sender, ItemDragEventArgs e)
	{
		try
		{
			if ( DragMode2.None == _DropOn)
			{
				return;
			}
			TreeView tree = (TreeView) sender;
			tree.SelectedNode = (TreeNode) e.Item;
			tree.Focus();
			
			// DoDragDrop blocks until the drop ends and returns the effect the drop target left,
			// which is None when the drop was refused.
			DragDropEffects drop = tree.DoDragDrop(e.Item, DragDropEffects.All);		
			if( drop == DragDropEffects.Move)
			{
				// A drop already added a clone under the target, so after a move the original
				// dragged node is handed to Remove and only the clone stays.
				tree.Nodes.Remove( (TreeNode) e.Item);			
			}
			if( drop == DragDropEffects.Move || drop == DragDropEffects.Copy)
			{
				// _moveFlag is set only by a drop that added a clone, so handlers get the clone
				// and its new parent node or the TreeView.
				if ( _moveFlag)
				{
					NodeEventArgs3 e1 = new NodeEventArgs3();
					e1.nodeValue = _copyOrMoveData;
					e1.node = _copyOrMoveNode;
					OnNodeDroppedFunc( e1);	
				}
			}
		}
		finally
		{
			// Clears the per-drag state on every exit, including the early return when dragging is
			// disabled.
			_DropEffect = DragDropEffects.None;
			_copyOrMoveData = null;
			_copyOrMoveNode = null;
		}	
	}
	
	/// <summary>
	/// List items are accepted only when their Tag is a DataRow; anything else that isn't a list
	/// item goes to the tree-node rules.
	/// </summary>
	private void OnDragOver(object sender, DragEventArgs e)
	{
		if (e.Data.GetDataPresent(typeof(System.Windows.Forms.ListViewItem)))
		{
			System.Windows.Forms.ListViewItem draggedItem = (System.Windows.Forms.ListViewItem)e.Data.GetData(typeof(System.Windows.Forms.ListViewItem));
			if (draggedItem.Tag != null)
			{
				// Exact type comparison, so a row of a class derived from DataRow is refused.
				if (draggedItem.Tag.GetType() == typeof(DataRow))
				{
					OnDragOver_FromListViewItem( sender, e);
				}
				else
				{
					e.Effect = DragDropEffects.None;
				}
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}
		else
		{
			OnDragOver_Body( sender, e);
		}
	}

	/// <summary>
	/// Works out the effect for a dragged TreeNode, scrolls the tree near its edges, and selects a
	/// valid target as hover feedback. With the None drag mode the effect is left unchanged.
	/// </summary>
	private void OnDragOver_Body(object sender, DragEventArgs e)
	{
		if ( DragMode2.None == _DropOn)
		{
			return;
		}
		if (e.Data.GetDataPresent(typeof(System.Windows.Forms.TreeNode)))
		{
			if ( DragMode2.Copy == _DropOn)
			{
				// Bit 8 of KeyState is the Ctrl key; with Ctrl held and Copy allowed the drag
				// copies, otherwise it falls back to Move when that is allowed.
				if((e.KeyState & 8) == 8 &&
					(e.AllowedEffect & DragDropEffects.Copy) == DragDropEffects.Copy)
				{
					e.Effect = DragDropEffects.Copy;	
				}
				else
				{
					if ((e.AllowedEffect & DragDropEffects.Move) == DragDropEffects.Move)
					{
						e.Effect = DragDropEffects.Move;	
					}
					else
					{
						e.Effect = DragDropEffects.None;	
					}
				}
			}
			else
			{
				if ((e.AllowedEffect & DragDropEffects.Move) == DragDropEffects.Move)
				{
					e.Effect = DragDropEffects.Move;	
				}
				else
				{
					e.Effect = DragDropEffects.None;	
				}
			}
		}
		else
		{
			e.Effect = DragDropEffects.None;	
		}
		// Taken before the DropPosition checks below, which may still turn the effect into None.
		_DropEffect = e.Effect;
		if( e.Effect != DragDropEffects.None)
		{
			TreeView tree = (TreeView) sender;
			TreeNode source = (TreeNode) e.Data.GetData(typeof(TreeNode));
			Point pt = new Point( e.X, e.Y);
			System.Drawing.Point p2 = tree.PointToClient( pt);
		
			TreeNode target = tree.GetNodeAt( p2);
			if (target != null)
			{
				// Hovering over the first visible node shows the node above it, and hovering
				// elsewhere shows the next one, so holding a drag near an edge scrolls the tree.
				TreeNode topNode = tree.TopNode;
				if (topNode == target)
				{
					TreeNode previousNode = target.PrevVisibleNode;
					if (previousNode != null )
					{
						if ( !previousNode.IsVisible)
						{
							previousNode.EnsureVisible();	
						}
					}
				}
				else
				{
					TreeNode nextNode = target.NextVisibleNode;
					if (nextNode != null )
					{
						if ( !nextNode.IsVisible)
						{
							nextNode.EnsureVisible();	
						}
					}
				}
			}

			bool flag = false;
			switch( _selectionType)
			{		
			// Over empty space the effect is kept, which allows the drop that adds a clone under
			// the top node.
			case DropPosition.DataTable:
				if (target == null)
				{
					return;
				}
				if( DragMode2.Copy == _DropOn && DragDropEffects.Copy == e.Effect)
				{
					if (target != null	&&	 target != source)
					{
						if (IsSameTreeView( source, target))
						{
							flag = true;
						}
					}
				}
				else
				{
					// A move needs a target other than the source, not inside the source's
					// subtree, in the same tree, and not the source's current parent. A copy needs
					// only the first and third of these.
					if (target != null	&&	 target != source	&& !IsMovingToUnder( source, target)	&&			IsSameTreeView( source, target)		&&			!IsMovingToPrevious( target, source))
					{
						flag = true;
					}
				}
				if (flag)
				{
					if(!target.IsSelected)
					{
						tree.SelectedNode = target;
					}
				}
				else
				{
					e.Effect = DragDropEffects.None;	
				}
				break;
			case DropPosition.ExplorerStyleTreeView:
				if( DragMode2.Copy == _DropOn && DragDropEffects.Copy == e.Effect)
				{
					if (target != null	&&	 target != source)
					{
						if (IsSameTreeView( source, target))
						{
							flag = true;
						}
					}
				}
				else
				{
					if (target != null	&&	 target != source	&& !IsMovingToUnder( source, target)	&&			IsSameTreeView( source, target)		&&			!IsMovingToPrevious( target, source))
					{
						flag = true;
					}
				}
				if (flag)
				{
					if(!target.IsSelected)
					{
						tree.SelectedNode = target;
					}
				}
				else
				{
					e.Effect = DragDropEffects.None;	
				}
				break;
			// Any node refuses the drop here; only empty space keeps the effect, and
			// OnDragDrop_Body then adds the clone under the top node.
			case DropPosition.ExplorerTreeView:
				if (target != null)
				{
					e.Effect = DragDropEffects.None;	
				}
				break;
			default:
				return;
			}
		}
	}

	/// <summary>
	/// Over a node, Ctrl with Copy allowed copies and anything else moves; over empty space the
	/// drop is refused. The hovered node is selected as feedback.
	/// </summary>
	private void OnDragOver_FromListViewItem( object sender, DragEventArgs e)
	{
		TreeView tree = TreeView;
		TreeNode target = tree.GetNodeAt( tree.PointToClient( new Point( e.X, e.Y)));
		if (target != null)
		{
			if((e.KeyState & 8) == 8 &&
				(e.AllowedEffect & DragDropEffects.Copy) == DragDropEffects.Copy)
			{
				e.Effect = DragDropEffects.Copy;	
			}
			else
			{
				e.Effect = DragDropEffects.Move;	
			}
		}
		else
		{
			e.Effect = DragDropEffects.None;	
		}
		if( e.Effect != DragDropEffects.None)
		{
			tree.SelectedNode = target;
		}
	}

	/// <summary>
	/// A list item whose Tag isn't a DataRow goes to neither branch, so such a drop does nothing.
	/// </summary>
	private void OnDragDrop(object sender, DragEventArgs e)
	{
		if (e.Data.GetDataPresent(typeof(System.Windows.Forms.ListViewItem)))
		{
			System.Windows.Forms.ListViewItem draggedItem = (System.Windows.Forms.ListViewItem)e.Data.GetData(typeof(System.Windows.Forms.ListViewItem));
			if (draggedItem.Tag != null && draggedItem.Tag.GetType() == typeof(DataRow))
			{
				OnDragDrop_FromListView( sender, e);
				return;
			}
		}
		else
		{
			bool moveFlag = false;
			object copyOrMoveData = null;
			TreeNode copyOrMoveNode = null;
			OnDragDrop_Body( sender, e, out moveFlag, out copyOrMoveData, out copyOrMoveNode);
			// Stored for OnItemDrag_Body, which reads them after DoDragDrop returns in the control
			// that started the drag.
			_moveFlag = moveFlag;
			_copyOrMoveNode = copyOrMoveNode;
			_copyOrMoveData = copyOrMoveData;
		}
	}

	/// <summary>
	/// Repeats the OnDragOver_Body checks at drop time and adds a clone of the source, children and
	/// tags included, under the accepted target. A refused drop sets the effect to None, so the
	/// drag source keeps its original.
	/// </summary>
	private void OnDragDrop_Body(object sender, DragEventArgs e, out bool moveFlag, out object copyOrMoveData, out TreeNode copyOrMoveNode)
	{
		moveFlag = false;
		copyOrMoveData = null;
		copyOrMoveNode = null;
		if ( DragMode2.None == _DropOn)
		{
			return;
		}
		if (e.Data.GetDataPresent(typeof(System.Windows.Forms.TreeNode)))
		{
			TreeView tree = (TreeView) sender;
			TreeNode source = (TreeNode) e.Data.GetData(typeof(TreeNode));
			TreeNode target = tree.GetNodeAt( tree.PointToClient( new Point( e.X, e.Y)));

			bool flag = false;
			switch( _selectionType)
			{
			case DropPosition.DataTable:
				// Dropping on empty space adds a clone directly under the top node.
				if (target == null)
				{
					TreeNode rootCopy = (TreeNode) source.Clone();
					_TopLevelNode.Nodes.Add( rootCopy);
					tree.SelectedNode = rootCopy;
					moveFlag = true;
					copyOrMoveData = tree;
					copyOrMoveNode = rootCopy;
					return;
				}
				if( DragMode2.Copy == _DropOn && DragDropEffects.Copy == e.Effect)
				{
					if (target != null	&&	 target != source	&&	IsSameTreeView( source, target))
					{
						flag = true;
					}
				}
				else
				{
					if (target != null	&&	 target != source	&& !IsMovingToUnder( source, target)	&&			IsSameTreeView( source, target)		&&			!IsMovingToPrevious( target, source))
					{
						flag = true;
					}
				}
				if (flag)
				{
					// The target is expanded and the clone selected so the result shows right
					// away; copyOrMoveData is the new parent node.
					TreeNode copy = (TreeNode) source.Clone();
					target.Nodes.Add( copy);
					target.Expand();
					tree.SelectedNode = copy;
					moveFlag = true;
					copyOrMoveData = target;
					copyOrMoveNode = copy;
					return;
				}
				e.Effect = DragDropEffects.None;
				return;
			case DropPosition.ExplorerStyleTreeView:
				if( DragMode2.Copy == _DropOn && DragDropEffects.Copy == e.Effect)
				{
					if (target != null	&&	 target != source	&&	IsSameTreeView( source, target))
					{
						flag = true;
					}
				}
				else
				{
					if (target != null	&&	 target != source	&& !IsMovingToUnder( source, target)	&&			IsSameTreeView( source, target)		&&			!IsMovingToPrevious( target, source))
					{
						flag = true;
					}
				}
				if (flag)
				{
					TreeNode copy = (TreeNode) source.Clone();
					target.Nodes.Add( copy);
					target.Expand();
					tree.SelectedNode = copy;
					moveFlag = true;
					copyOrMoveData = target;
					copyOrMoveNode = copy;
					return;
				}
				e.Effect = DragDropEffects.None;
				return;
			// Only empty space accepts the drop, adding the clone under the top node with the
			// TreeView as copyOrMoveData.
			case DropPosition.ExplorerTreeView:
				if (target == null)
				{
					TreeNode rootCopy = (TreeNode) source.Clone();
					_TopLevelNode.Nodes.Add( rootCopy);
					tree.SelectedNode = rootCopy;
					moveFlag = true;
					copyOrMoveData = tree;
					copyOrMoveNode = rootCopy;
					return;
				}
				e.Effect = DragDropEffects.None;
				return;
			default:
				return;
			}
		}
		// Data that isn't a TreeNode is refused.
		e.Effect = DragDropEffects.None;
	}

	/// <summary>
	/// Files a dropped DataRow under the target node's tag at the end of that tag's rows. Copy adds
	/// a new row with the same values, and Move changes the dragged row in place.
	/// </summary>
	private void OnDragDrop_FromListView( object sender, DragEventArgs e)
	{
		TreeView tree = TreeView;
		Point pt = new Point( e.X, e.Y);
		System.Drawing.Point p2 = tree.PointToClient( pt);
		
		TreeNode target = tree.GetNodeAt( p2);
		if (target != null)
		{
			String tableCaption = target.Tag.ToString();
			System.Windows.Forms.ListViewItem draggedItem = (System.Windows.Forms.ListViewItem)e.Data.GetData(typeof(System.Windows.Forms.ListViewItem));
			DataRow row = (DataRow)draggedItem.Tag;
			DataTable table = row.Table;
			DataView v = table.DefaultView;
			// The count of rows already carrying the target's tag becomes the next index. Example:
			// 3 such rows give index 3. The filter stays set on the row table's DefaultView
			// afterwards.
			v.RowFilter = FilterListTagPrefix + tableCaption + FilterSuffix;
			int CountToLast = v.Count;
			if( DragDropEffects.Copy == e.Effect)
			{
				DataRow newRow = table.NewRow();
				newRow.ItemArray = row.ItemArray;
				newRow[ColumnIndex] = CountToLast;				// 追加なので
				newRow[ColumnTag] = tableCaption;				// 追加なので
				table.Rows.Add( newRow);
			}
			else if( DragDropEffects.Move == e.Effect)
			{
				row[ColumnIndex] = CountToLast;				// 追加なので
				row[ColumnTag] = tableCaption;				// 追加なので
			}
			// Clearing the selection first makes selecting the target a real change even when it
			// was already selected.
			tree.SelectedNode = null;
			tree.SelectedNode = target;
		}
	}
	
	private void OnDragEnter(object sender, DragEventArgs e)
	{	
		_bufferedString = string.Empty;	
		Object v = e.Data.GetData( typeof( ListViewItem));
		if ( v != null)
		{
			ListViewItem item = (ListViewItem)v;
			ListView  t = item.ListView;
		}
	}
	
	private void OnDragLeave(object sender, EventArgs e)
	{
	}
	
	/// <summary>
	/// Walks up the target's ancestors; true when the source is any of them. Example: for source A
	/// and target A→B→C this finds A as C's grandparent and returns true.
	/// </summary>
	private bool IsMovingToUnder( TreeNode sourceNode, TreeNode targetNode)
	{
		if (targetNode.Parent == sourceNode)
		{
			return true;
		}
		if ( targetNode.Parent != null)
		{
			return IsMovingToUnder( sourceNode, targetNode.Parent);
		}
		return false;

	}
	/// <summary>
	/// True when targetNode's parent is sourceNode. The drop code passes (target, source), so it
	/// asks whether the source already sits directly under the target.
	/// </summary>
	private bool IsMovingToPrevious( TreeNode sourceNode, TreeNode targetNode)
	{
		if (targetNode.Parent == sourceNode)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// True when both nodes belong to the same TreeView, which also holds when both belong to none.
	/// </summary>
	private bool IsSameTreeView( TreeNode sourceNode, TreeNode targetNode)
	{
		if (sourceNode.TreeView == targetNode.TreeView)
		{
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// Every node of this control's tree as an array, with the top node first.
	/// </summary>
	private TreeNode[] GetAllTreeNodes()
	{
		ArrayList ret = GetAllTreeNodes( TreeView);		
		return (TreeNode [])ret.ToArray( typeof( TreeNode));
	}
	
	private ArrayList GetAllTreeNodes( TreeView tree)
	{
		ArrayList treeArray = new ArrayList();
		TreeNodeCollection nodes = tree.Nodes;
		treeArray.AddRange( nodes);
		foreach( TreeNode node in nodes)
		{
			if (0 < node.Nodes.Count)
			{
				treeArray.AddRange(GetAllChildTreeNodes( node));
			}
		}
		return treeArray;
	}
	
	/// <summary>
	/// Returns caller's direct children first, then each child's descendants gathered the same way.
	/// </summary>
	private ArrayList GetAllChildTreeNodes( TreeNode caller)
	{
		ArrayList treeArray = new ArrayList();
		TreeNodeCollection nodes = caller.Nodes;
		treeArray.AddRange( nodes);
		foreach( TreeNode node in nodes)
		{
			if (0 < caller.Nodes.Count)
			{
				treeArray.AddRange(GetAllChildTreeNodes( node));
			}
		}
		return treeArray;
	}

	/// <summary>
	/// Raises the node-dropped handlers with this control as sender; nothing happens when none are
	/// registered.
	/// </summary>
	private void OnNodeDroppedFunc( NodeEventArgs3 e)
	{
		if ( _nodeDropped != null)
		{
			_nodeDropped( this, e);
		}
	}
}
