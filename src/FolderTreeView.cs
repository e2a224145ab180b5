/*
 * A Windows Forms user control that shows a hierarchy in a TreeView and keeps it in step with a
 * DataTable the caller supplies. Each node carries a SearchRecord tag whose first field acts as
 * the node's key, and its ImageKey marks its kind: nodes whose key equals FolderImageKey are
 * leaves that take no children and accept no drops. SetTable builds the nodes from the table level
 * by level; Table() clears the same table and refills it from the tree, so the two methods are the
 * load and save halves of one round trip. Add, rename, delete and move operations act on the
 * selected node and raise events. Drag and drop adds clones: the drop handler stores its result in
 * fields, and the drag starter reads them after DoDragDrop returns, removes the original on a move
 * and raises NodeDragDropped.
 */
#region Using

using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

#endregion

/// <summary>
/// FolderTreeView 에 대한 요약 설명입니다.
/// </summary>
internal sealed class FolderTreeView : System.Windows.Forms.UserControl
{
	#region Define Constants

	/// <summary>
	/// The code uses these keys as node kinds as well as images. A node whose ImageKey equals
	/// FolderImageKey is treated as a leaf: AddNode and drops refuse it, and IsItemSelected reports
	/// it. Every other key is treated as a container.
	/// </summary>
	internal static readonly string RootImageKey	= "FolderClosed";
	internal static readonly string ItemImageKey	= "FolderOpened";
	internal static readonly string FolderImageKey	= "Item";

	#endregion

	#region Define Event Handlers

	/// <summary>
	/// NodeRemoved is raised by DeleteNode() after the node has been taken out of the tree; the
	/// four selection events are raised from tv_AfterSelect.
	/// </summary>
	internal event TreeViewEventHandler NodeRemoved;
	internal event TreeViewEventHandler NodeRootSelected;
	internal event TreeViewEventHandler NodeChildSelected;
	internal event TreeViewEventHandler NodeItemSelected;
	internal event TreeViewEventHandler NodeFolderSelected;

	/// <summary>
	/// Both rename events are raised from tv_AfterLabelEdit after the trimmed text has already been
	/// written to the node.
	/// </summary>
	internal event NodeLabelEditEventHandler BeforeFolderRename;
	internal event NodeLabelEditEventHandler BeforeItemRename;

	/// <summary>
	/// Raised through OnDragDropped from tv_ItemDragEx, after DoDragDrop returns with Move or Copy
	/// and the drop handler has reported success.
	/// </summary>
	internal event EventQueueHandler NodeDragDropped;

	#endregion

	#region Fields

	/// <summary>
	/// The caller's table acts as both input and output: SetTable reads it, and GetDataTable clears
	/// its rows and refills them from the tree, so anyone holding this reference sees its contents
	/// replaced.
	/// </summary>
	private System.Data.DataTable dataTable;
	/// <summary>
	/// Only the constructor and SetModified write this flag; no tree operation in this class sets
	/// it.
	/// </summary>
	private bool isModified;
	private bool rootSelected;
	private TreeNode rootNode;
	private string newItemName;
	private string newFolderName;
	private TreeNode currentNode;
	private DragMode dragMode;
	private DropPlacement dropPosition;
	private DragDropEffects dragEffect;
	/// <summary>
	/// These three drop results are written by tv_DragDrop while DoDragDrop is running inside
	/// tv_ItemDragEx, and are read there once DoDragDrop returns.
	/// </summary>
	private bool isDropped;
	private TreeNode droppedNode;
	private object dropTarget;
	private string textValue;

	/// <summary>
	/// 필수 디자이너 변수입니다.
	/// </summary>
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.TreeView treeView;
	private System.Windows.Forms.ImageList imageList;

	#endregion

	/// <summary>
	/// InitializeComponent has to run before the tree is configured, because it is the method that
	/// creates treeView and imageList.
	/// </summary>
	public FolderTreeView()
	{
		this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
		this.SetStyle(ControlStyles.UserPaint, true);
		this.SetStyle(ControlStyles.ResizeRedraw, true);
		this.SetStyle(ControlStyles.DoubleBuffer, true);
		this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);

		//
		// 필수적인 Windows Forms 디자이너 지원입니다.
		//
		InitializeComponent();

		treeView.Dock = DockStyle.Fill;
		treeView.HideSelection = false;
		treeView.PathSeparator = ThemeCatalog.CookieName;
		treeView.ImageList = imageList;
		treeView.LabelEdit = true;

		// initialize variables...
		isModified = false;
		// Default labels for new nodes; AddNode puts "New" in front of whichever of the two it
		// picks.
		newItemName = EmbeddedStrings.LookupString(-896217295);
		newFolderName = EmbeddedStrings.LookupString(-896217312);

		// Model Root Node Setting...
		rootNode				= treeView.Nodes.Add(EmbeddedStrings.LookupString(-896217327));
		rootNode.ImageKey = RootImageKey;
		rootNode.SelectedImageKey = RootImageKey;

		// The root gets an empty record so that GetSelectedKey and FindNode can read a tag from it
		// just as from any other node.
		SearchRecord dr		= new SearchRecord();
		rootNode.Tag			= dr;

		// With Move and BreadthFirst, a drag is accepted only onto an existing non-leaf node, and
		// the original node is removed after the drop.
		this.dragMode		= global::DragMode.Move;
		this.dropPosition	= DropPlacement.BreadthFirst;

		this.isDropped		= false;
		this.droppedNode	= null;
		this.dropTarget		= null;
		
		this.textValue		= string.Empty;

		// The other tree events are wired in InitializeComponent; AfterSelect is attached here,
		// after the root node has been added.
		this.treeView.AfterSelect +=new TreeViewEventHandler(tv_AfterSelect);
	}

	#region Pubilc Method

	/// <summary>
	/// The inner TreeView is returned as it is, so callers can change nodes without going through
	/// this class.
	/// </summary>
	public TreeView GetTreeView()
	{
		return treeView;
	}

	public ImageList Images()
	{
		return this.imageList;
	}

	/// <summary>
	/// After the list is swapped, RefreshImages reassigns the image keys so the nodes resolve
	/// against the new list.
	/// </summary>
	public void SetImages(ImageList value)
	{
		this.imageList = value;
		this.treeView.ImageList	= this.imageList;

		this.RefreshImages();	// 깨진 이미지 나오는 현상 대처...
	}

	/// <summary>
	/// The table is rebuilt from the current tree before it is returned, so its rows always reflect
	/// the nodes as they stand now. When no table was set, GetDataTable does nothing and null is
	/// returned.
	/// </summary>
	public DataTable Table()
	{
		this.GetDataTable();
		return this.dataTable;
	}

	/// <summary>
	/// Nodes are built from a copy of the table, so the caller's rows stay untouched until Table()
	/// is next called.
	/// </summary>
	public void SetTable(DataTable value)
	{
		this.dataTable		= value;
		this.SetDataTable();
	}

	public bool IsModified()
	{
		return this.isModified;
	}

	public void SetModified(bool value)
	{
		this.isModified	= value;
	}

	/// <summary>
	/// The result is recomputed from the actual selection, so an earlier SetRootSelected(true) is
	/// ignored if the user has since selected another node.
	/// </summary>
	public bool GetRootSelected()
	{
		this.rootSelected		= false;
		if (this.rootNode == this.treeView.SelectedNode) this.rootSelected = true;

		return this.rootSelected;
	}

	/// <summary>
	/// Passing false only stores the flag and leaves the selection as it is.
	/// </summary>
	public void SetRootSelected(bool value)
	{
		this.rootSelected	= value;
		if (this.rootNode != null && this.rootSelected) this.treeView.SelectedNode = this.rootNode;
	}

	public TreeNode RootNode()
	{
		return this.rootNode;
	}

	/// <summary>
	/// With nothing selected, the root is selected first, which fires AfterSelect and its events,
	/// and the root's key is returned.
	/// </summary>
	internal string GetSelectedKey()
	{
		string node_path		= null;

		if (this.treeView.SelectedNode == null)
		{
			this.treeView.SelectedNode	= this.rootNode;
			node_path				= SearchRecordHelper.ReadFirstField(this.rootNode.Tag);
		}	
		else node_path				= SearchRecordHelper.ReadFirstField(this.treeView.SelectedNode.Tag);

		return node_path;
	}

	internal bool IsItemSelected()
	{
		bool selected		= false;
		TreeNode node		= this.treeView.SelectedNode;
		// True only when a selected node's ImageKey equals FolderImageKey, i.e. a leaf.
		if (node != null && FolderImageKey == node.ImageKey) selected = true;
		return selected;
	}

	#endregion

	#region Internal Method

	internal string NewItemName()
	{
		return this.newItemName;
	}

	internal void SetNewItemName(string value)
	{
		this.newItemName	= value;
	}

	internal string NewFolderName()
	{
		return this.newFolderName;
	}

	internal void SetNewFolderName(string value)
	{
		this.newFolderName	= value;
	}

	public TreeNode GetCurrentNode()
	{
		this.currentNode	= treeView.SelectedNode;
		return currentNode;
	}

	#endregion

	#region Internal Methods

	/// <summary>
	/// 트리뷰에 폴더를 추가한다.
	/// </summary>
	/// <returns></returns>
	internal bool AddFolder()
	{
		// Passes isItem false, so the new node gets ItemImageKey and behaves as a container.
		return this.AddNode(false);
	}

	internal bool AddNode( bool isItem )
	{
		// A null name makes AddNode use its default label; all tag fields apart from the generated
		// key are left empty.
		return this.AddNode( isItem, null, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty );
	}

	/// <summary>
	/// 트리뷰에 노드를 추가한다.
	/// </summary>
	internal bool AddNode( bool isItem, string node_name, string keyCD, string toKeyCD, string formID, string paramDesc, string appID, string miSeq )
	{
		// A node must be selected. A leaf, i.e. a node whose ImageKey equals FolderImageKey,
		// refuses children, and the method returns false without changing anything.
		TreeNode selected					= treeView.SelectedNode;
		if (FolderImageKey == selected.ImageKey) return false;

		string name						= string.Empty;
		if (node_name == null)
		{
			// Example: with isItem true the label becomes "New" followed by newFolderName; with
			// false, "New" followed by newItemName.
			name = "New";
			if (isItem) name += this.newFolderName;
			else		name += this.newItemName;
		}
		else
		{
			name = node_name;
		}

		// 테이블을 가져온다.
		this.GetDataTable();

		TreeNode node					= selected.Nodes.Add( name );
		string maxKeyCD					= AppUtilities.GetNextValue( this.dataTable, "KeyCD" );

		// The generated key goes into the title, the same slot SetDataTable fills with the row's
		// KeyCD. The caller's arguments fill the remaining six slots in order.
		SearchRecord tag				= new SearchRecord();			
		tag.SetTitle(maxKeyCD);
		tag.SetAuthor(keyCD);
		tag.SetSummary(toKeyCD);
		tag.SetPath(formID);
		tag.SetOwner(paramDesc);
		tag.SetStatus(appID);
		tag.SetNote(miSeq);

		node.Tag						= tag;

		// The image key records the node's kind; GetChildNodeData saves it in the ImageKey column
		// and SetDataTable restores it from there.
		string keyName					= FolderTreeView.ItemImageKey;
		if (isItem)						keyName = FolderTreeView.FolderImageKey;

		node.ImageKey					= keyName;
		node.SelectedImageKey			= keyName;

		// The parent is expanded and the new node scrolled into view so it is on screen when its
		// label editor opens.
		if( !selected.IsExpanded ) selected.Expand();
		this.treeView.SelectedNode = node;

		if( !node.IsVisible ) node.EnsureVisible();

		// it will edit...	
		node.BeginEdit();
        
		return true;
	}
	
	/// <summary>
	/// 트리뷰에 폴더를 추가한다.
	/// </summary>
	/// <returns></returns>
	internal bool AddFolderByInput()
	{
		// Unlike AddNode, this path does not refuse a leaf as the parent, sets no ImageKey (so the
		// node counts as a container) and starts no in-place edit. Cancel returns false with
		// nothing added.
		InputDialog msg	= new InputDialog();
		msg.Text = "새로운 폴더 명을 입력하세요.";

		if( DialogResult.Cancel == msg.ShowDialog( this ) ) return false;
		
		string name			= msg.InputText();

		TreeNode selected	= this.treeView.SelectedNode;
		TreeNode node		= selected.Nodes.Add( name );

		// 테이블을 가져온다.
		this.GetDataTable();

		string maxKeyCD					= AppUtilities.GetNextValue( this.dataTable, "KeyCD" );

		SearchRecord tag				= new SearchRecord();			
		tag.SetTitle(maxKeyCD);
		tag.SetAuthor(string.Empty);
		tag.SetSummary(string.Empty);
		tag.SetPath(string.Empty);
		tag.SetOwner(string.Empty);
		tag.SetStatus(string.Empty);
		tag.SetNote(string.Empty);
		node.Tag						= tag;

		this.treeView.SelectedNode			= node;

		return true;
	}

	/// <summary>
	/// 선택된 노드를 수정한다.
	/// </summary>
	/// <returns></returns>
	internal bool EditNode()
	{
		// Needs a selected node; the label change is finished later in tv_AfterLabelEdit.
		TreeNode node		= this.treeView.SelectedNode;
		node.BeginEdit();
		return true;
	}

	/// <summary>
	/// 선택된 폴더를 수정한다.
	/// </summary>
	/// <returns></returns>
	internal bool EditNodeByInput()
	{
		TreeNode node			= this.treeView.SelectedNode;
		string name				= node.Text;

		// The dialog is filled with the current label. The OK result is written straight to
		// node.Text, which skips tv_AfterLabelEdit, so neither the length cap nor the rename
		// events apply on this path.
		SearchDialog msg = new SearchDialog();
		try
		{
			msg.Text = "수정할 폴더 명을 입력하세요.";
			msg.SetCaption(name);

			if( DialogResult.Cancel == msg.ShowDialog( this ) ) return false;
			name					= msg.GetCaption();
		}
		finally
		{
			msg.Dispose();
		}

		node.Text				= name;
		return true;
	}

	/// <summary>
	/// 선텍된 노드를 삭제한다.
	/// </summary>
	/// <returns></returns>
	internal bool DeleteNode()
	{
		TreeNode node			= this.treeView.SelectedNode;
		// Nothing is deleted when nothing is selected, and the root can never be deleted.
		if( node == null ) return false;
		if ( this.rootNode == node ) return false;

		string name				= node.Text;
		string message			= string.Empty;
		// Leaves and containers get different confirmation texts; the container text adds extra
		// lines before the part that names the node.
		if (FolderImageKey == node.ImageKey)
		{
			message = message + EmbeddedStrings.LookupString(-896217136) + name + EmbeddedStrings.LookupString(-896217128);
			message += EmbeddedStrings.LookupString(-896211037);
		}
		else
		{
			message += EmbeddedStrings.LookupString(-896217159);
			message += EmbeddedStrings.LookupString(-896217216);
			message += EmbeddedStrings.LookupString(-896212899);
			message = message + EmbeddedStrings.LookupString(-896217136) + name + EmbeddedStrings.LookupString(-896217128);
			message += EmbeddedStrings.LookupString(-896211037);
		}

		// On Cancel the method returns false and the tree is unchanged.
		if (DialogResult.Cancel == AppUtilities.ConfirmOkCancel(this, message)) return false;
		
		string keyCD			= SearchRecordHelper.ReadFirstField( node.Tag );

		// get following sibling nodes
		TreeNode[] childNodes	= this.GetNextSiblingNodes( node );
		ArrayList keyCDs		= new ArrayList();
		for( int i = 0; i < childNodes.Length; i++ )
		{
			keyCDs.Add( SearchRecordHelper.ReadFirstField( childNodes[i].Tag ) );	
		}
		string[] strKeyCDs		= (string[])keyCDs.ToArray( typeof( string ) );

		// TreeNodeCollection.Remove detaches a node from whatever parent it has, so removing
		// through the top-level collection also works for nested nodes. The node's whole subtree
		// goes with it.
		this.treeView.Nodes.Remove( node );

		// The detached node keeps its Tag, so handlers can still read its key through e.Node.
		if( this.NodeRemoved != null )
		{					
			TreeViewEventArgs e		= new TreeViewEventArgs( node );
			this.NodeRemoved( this, e );
		}

		return true;
	}
	
	/// <summary>
	/// kEYcd 의 line 들을 모두 삭제한다.
	/// </summary>
	internal void DeleteNode( string[] keyCDs )
	{
		// Each key is searched from the root with a full walk. Keys that are not found are
		// skipped, and so is a key whose node has already left the tree along with an ancestor
		// removed earlier in the loop.
		for (int i = 0; i < keyCDs.Length; i++)
		{
			string keyCD			= keyCDs[i];
			TreeNode node			= this.FindNode(keyCD);
			if (node != null)		this.treeView.Nodes.Remove(node);
		}
	}

	/// <summary>
	/// 선택된 노드를 위로 올린다.
	/// </summary>
	/// <returns></returns>
	internal bool GetUp()
	{
		// BeginUpdate and SuspendLayout sit inside the try, so every early return still reaches
		// the finally that pairs them with EndUpdate and ResumeLayout.
		try
		{
			this.treeView.SuspendLayout();
			this.treeView.BeginUpdate();

			TreeNode node			= this.treeView.SelectedNode;
			if (node == null) return false;
			// The root cannot move, and neither can a first child or an only child. Example: a
			// node at index 2 among four siblings is removed and reinserted at index 1.
			if (this.rootNode == node) return false;

			TreeNode parentNode		= node.Parent;
			if (parentNode == null) return false;

			int childrenCount		= parentNode.Nodes.Count;			
			if (1 == childrenCount) return false;

			int index				= node.Index;
			if (index == 0) return false;

			int upperIndex			= index - 1;
			TreeNode upperNode		= parentNode.Nodes[upperIndex];

			parentNode.Nodes.Remove(node);
			parentNode.Nodes.Insert(upperIndex, node);
			// Removing the node moves the selection elsewhere, so it is selected again after being
			// reinserted.
			this.treeView.SelectedNode	= node;

			return true;
		}
		finally
		{
			this.treeView.EndUpdate();
			this.treeView.ResumeLayout();
		}
	}

	/// <summary>
	/// 선태된 노드를 아래로 내린다.
	/// </summary>
	/// <returns></returns>
	internal bool GetDown()
	{
		try
		{
			this.treeView.SuspendLayout();
			this.treeView.BeginUpdate();

			TreeNode node			= this.treeView.SelectedNode;
			if (node == null) return false;
			if (this.rootNode == node) return false;

			TreeNode parentNode		= node.Parent;
			if (parentNode == null) return false;
			
			int childrenCount		= parentNode.Nodes.Count;
			if (1 == childrenCount) return false;

			int index				= node.Index;
			// Example: for the node at index 1 of 3, removal leaves two siblings, and inserting at
			// index 2 appends it, so it ends up last. A node already at index childrenCount - 1 is
			// refused.
			if ((childrenCount - 1) == index) return false;

			int downIndex			= index + 1;
			TreeNode downNode		= parentNode.Nodes[downIndex];

			parentNode.Nodes.Remove(node);
			parentNode.Nodes.Insert(downIndex, node);
			this.treeView.SelectedNode	= node;

			return true;
		}
		finally
		{
			this.treeView.EndUpdate();
			this.treeView.ResumeLayout();
		}
	}

	/// <summary>
	/// Clear Nodes
	/// </summary>
	internal void ClearItems()
	{
		// Only the root's children are cleared; the root stays. Selecting it again fires the
		// AfterSelect events.
		this.rootNode.Nodes.Clear();
		
		this.treeView.SelectedNode	= this.rootNode;
	}

	internal void RefreshImages()
	{			
		// The loop covers only top-level nodes, which is normally just the root, so deeper nodes
		// do not have their keys reassigned here.
		for (int i = 0; i < this.treeView.Nodes.Count; i++)
		{
			TreeNode node			= this.treeView.Nodes[i];

			// this is bug ("...ErrorImage"에러 해결할목적)
			node.ImageKey			= node.ImageKey;
			node.SelectedImageKey	= node.SelectedImageKey;

			this.SetTreeNodeImage(node);
		}
	}

	internal void SetTreeNodeImage(TreeNode node)
	{
		if (0 < node.Nodes.Count)
		{
			ArrayList cNodes = GetRowedChildNodes(node);
			for (int i = 0; i < cNodes.Count; i++)
			{
				TreeNode n = (TreeNode)cNodes[i];
			}
		}
	}

	/// <summary>
	/// Select Node by ID
	/// </summary>
	internal void SelectNode(string keyCD)
	{
		// An empty key selects the root. A key that matches no node leaves the selection
		// unchanged.
		if (keyCD.Length == 0)
		{ 
			this.treeView.SelectedNode	= this.rootNode;
			return;
		}

		TreeNode node			= this.FindNode(keyCD);
		if (node != null)		treeView.SelectedNode = node;
	}
    
	/// <summary>
	/// 특정 Tag 값을 가진 노드 검색
	/// </summary>
	internal TreeNode FindNode( string keyCD )
	{
		// The search walks the tree depth-first from the root, and the first node in that order
		// with a matching first tag field wins. The root itself is never compared.
		ArrayList nodes			= GetRowedChildNodes( this.rootNode );
		for (int i = 0; i < nodes.Count; i++)
		{
			TreeNode node		= (TreeNode)nodes[i];
			if( SearchRecordHelper.ReadFirstField( node.Tag ) == keyCD ) return node;
		}

		return null;
	}

	internal TreeNode FindNode( string keyCD, TreeNode beginNode )
	{
		// An empty key returns beginNode itself; otherwise only nodes below beginNode are
		// searched.
		if( keyCD.Length == 0 ) return beginNode;
		ArrayList nodes			= GetRowedChildNodes( beginNode );
		for (int i = 0; i < nodes.Count; i++)
		{
			TreeNode node		= (TreeNode)nodes[i];
			if( SearchRecordHelper.ReadFirstField( node.Tag ) == keyCD ) return node;
		}

		return null;
	}

	/// <summary>
	/// For each node this looks up the rows whose ToKeyCD equals the node's key and expands the
	/// node when the first such row's Expanded parses as true. It then recurses into the node's
	/// children whether or not a match was found.
	/// </summary>
	internal void ExpandedVisitedNode(TreeNode beginNode, DataTable dataSource)
	{
		TreeNodeCollection nodes				= beginNode.Nodes;
		foreach(TreeNode node in nodes)
		{
			if (node.Tag != null)
			{
				string keyCD			= SearchRecordHelper.ReadFirstField(node.Tag);
				try
				{
					string rowFilter	= "ToKeyCD = '" + keyCD + "'";
					DataRow[] rows		= dataSource.Select(rowFilter);
					if (0 < rows.Length)
					{
						DataRow row			= rows[0];
						string IsExpanded	= row["Expanded"].ToString();
						bool isExpanded		= false;						
						bool.TryParse(IsExpanded, out isExpanded);
						if (isExpanded) node.Expand();
					}
				}
				catch
				{
				}
			}

			// Recursive Of Child Node...
			if (0 < node.Nodes.Count) this.ExpandedVisitedNode(node, dataSource);
		}
	}

	/// <summary>
	/// gets node treepath
	/// </summary>
	/// <param name="node"></param>
	/// <returns></returns>
	internal string BuildPath(TreeNode node)
	{
		// initialize ...
		int index		= node.Index;
		// The path runs from the root index down to the node's own index, with
		// ThemeCatalog.ButtonTag between the parts. Example: for a node at index 2 whose parent is
		// at index 1 under the root at index 0, the path grows from "2" to "1" sep "2" and then to
		// "0" sep "1" sep "2", and the loop stops at the root. Each index is formatted with
		// ThemeCatalog.ButtonText.
		string path		= index.ToString(ThemeCatalog.ButtonText);
		
		// gets parents node...
		TreeNode pathNode = node;
		while (true)
		{
			// gets node...
			TreeNode parentNode = pathNode.Parent;
			if (parentNode == null) break;

			// get path...
			int ix				= parentNode.Index;
			string str			= ix.ToString(ThemeCatalog.ButtonText);
			path				= str + ThemeCatalog.ButtonTag + path;

			// iterate until RootNode...
			if (parentNode == this.rootNode) break;

			pathNode			= parentNode;
		}

		return path;
	}

	/// <summary>
	/// Set [Tree data table] to [Tree view]
	/// </summary>
	private void SetDataTable()
	{
		// The old nodes are cleared first, so a null table leaves the root with no children.
		this.rootNode.Nodes.Clear();
		if (this.dataTable == null) return;

		// The work happens on a copy, so changing Sort and RowFilter does not touch the caller's
		// table or its default view.
		DataTable table				= this.dataTable.Copy();
		DataView view				= table.DefaultView;
		// Once sorted by ToLevel, the first row holds the lowest level and the last row the
		// highest. Example: ToLevel values 0 to 2 make the loop run for levels 0, 1 and 2.
		view.Sort					= "ToLevel ASC, SortSeq ASC";
		
		int minLevel				= 0;
		int maxLevel				= 0;
		if (0 < view.Count)
		{
			minLevel				= Convert.ToInt32(view[0]["ToLevel"]);
			DataRowView row			= view[view.Count - 1];
			maxLevel				= Convert.ToInt32(row["ToLevel"]);				
		}

		// The visited table is an empty copy of the schema plus a PrimaryKey column that holds
		// each created TreeNode. Later levels use it to find a parent node by TreePath.
		DataTable visited				= this.dataTable.Clone();
		if (!visited.Columns.Contains("PrimaryKey"))
		{
			visited.Columns.Add("PrimaryKey", typeof(object));
		}

		// Levels are processed in ascending order so every parent node exists before its children
		// are placed. Within a level, rows are sorted by Level, Index and ToIndex, so siblings are
		// added in their saved index order.
		for (int level = minLevel; level <= maxLevel; level++)
		{
			view.RowFilter				= "ToLevel = " + level;
			view.Sort					= "Level ASC, Index ASC, ToIndex ASC";

			for (int i = 0; i < view.Count; i++)
			{
				DataRowView row			= view[i];				

				string name				= row["Name"].ToString();
				int aLevel				= Convert.ToInt32(row["Level"]);
				int index				= Convert.ToInt32(row["Index"]);
				string treePath			= row["TreePath"].ToString();
				int toLevel				= Convert.ToInt32(row["ToLevel"]);
				int toIndex				= Convert.ToInt32(row["ToIndex"]);
				string toTreePath		= row["ToTreePath"].ToString();
				string keyCD			= row["KeyCD"].ToString();
				string formID			= row["FormID"].ToString();
				string paramDesc		= row["ParamDesc"].ToString();
				string appID			= row["ApplicationID"].ToString();
				string miSeq			= row["MessageSeq"].ToString();
				string status			= row[EmbeddedStrings.LookupString(-896218226)].ToString();
				string note				= row[EmbeddedStrings.LookupString(-896206367)].ToString();

				TreeNode node			= new TreeNode();
				node.Text				= name;

				string imageKey			= row["ImageKey"].ToString();
				node.ImageKey			= imageKey;
				node.SelectedImageKey	= imageKey;

				SearchRecord tag		= new SearchRecord();
				tag.SetTitle(keyCD);
				tag.SetAuthor(formID);
				tag.SetSummary(paramDesc);
				tag.SetPath(appID);
				tag.SetOwner(miSeq);
				tag.SetStatus(status);
				tag.SetNote(note);
				node.Tag				= tag;

				// Rows at the lowest level go straight under the root. This matches
				// GetChildNodeData, which writes ToLevel 0 for the root's children.
				if (level == minLevel)
				{
					// one step...
					this.rootNode.Nodes.Add(node);
				}
				else
				{
					// step...
					DataView cView		= visited.DefaultView;
					// A child is attached to the created node whose TreePath equals its own
					// ToTreePath. When no such node exists, the new node is never added to the
					// tree.
					cView.RowFilter		= "TreePath = '" + toTreePath + "'";
					if (0 < cView.Count)
					{	
						DataRowView cRow	= cView[0];
						TreeNode sNode		= (TreeNode)cRow["PrimaryKey"];
						sNode.Nodes.Add(node);
					}
				}
				
				// expand...
				string expanded			= row["Expanded"].ToString();
				bool bExpanded			= false;
				bool.TryParse(expanded, out bExpanded);
				if (bExpanded) node.Expand();

				// Only the listed columns plus PrimaryKey are copied into visited; TreePath and
				// PrimaryKey are the two that the parent lookup uses.
				DataRow add				= visited.NewRow();
				add["Name"]			= row["Name"];
				add["Level"]		= row["Level"];
				add["Index"]		= row["Index"];
				add["TreePath"]		= row["TreePath"];
				add["KeyCD"]		= row["KeyCD"];
				add["ToLevel"]		= row["ToLevel"];
				add["ToIndex"]		= row["ToIndex"];
				add["ToTreePath"]	= row["ToTreePath"];
				add["Expanded"]		= row["Expanded"];
				add["ImageKey"]		= row["ImageKey"];
				add["PrimaryKey"]	= node;
				visited.Rows.Add(add);
			}				
		}
	}

	private void GetDataTable()
	{
		// With no table set nothing happens. Otherwise every row is cleared, including any the
		// tree never produced, and the rows are rewritten from the nodes.
		if (dataTable == null) return;

		dataTable.Rows.Clear();
		this.GetChildNodeData(rootNode);
	}

	/// <summary>
	/// One row is written per node in depth-first order, and the root itself gets no row. Level and
	/// Index describe the node; ToLevel, ToIndex and ToTreePath describe its parent. Example: the
	/// root's child at index 3 gets Level 1, Index 3, ToLevel 0, and ToTreePath equal to
	/// BuildPath(root).
	/// </summary>
	private void GetChildNodeData(TreeNode beginNode)
	{
		TreeNodeCollection nodes	= beginNode.Nodes;
		foreach (TreeNode node in nodes) 
		{
			DataRow row		= dataTable.NewRow();
			row["Name"]		= node.Text;
			row["Level"]	= node.Level;
			row["Index"]	= node.Index;

			string treePath	= this.BuildPath(node);
			row["TreePath"]	= treePath;
			
			// A node without a tag leaves KeyCD and the other tag columns unset.
			if (node.Tag != null)
			{
				// gets tag
				string keyCD		= string.Empty;
				string formID		= string.Empty;
				string paramDesc	= string.Empty;
				string appID		= string.Empty;
				string miSeq		= string.Empty;
				string status		= string.Empty;
				string note			= string.Empty;

				SearchRecordHelper.ReadAllFields(node.Tag, out keyCD, out formID, out paramDesc, out appID, out miSeq, out status, out note);

				row["KeyCD"]			= keyCD;
				row["FormID"]			= formID;
				row["ParamDesc"]		= paramDesc;
				row["ApplicationID"]	= appID;
				row["MessageSeq"]		= miSeq;
				row[EmbeddedStrings.LookupString(-896218226)]	= status;
				row[EmbeddedStrings.LookupString(-896206367)]	= note;
			}

			row["ToLevel"]	= beginNode.Level;
			row["ToIndex"]	= beginNode.Index;
			string toTreePath = this.BuildPath(beginNode);
			row["ToTreePath"]	= toTreePath;

			bool isExpanded = false;
			if (node.IsExpanded) isExpanded = true;
			// Expanded is stored as a bool; SetDataTable reads it back with ToString and
			// bool.TryParse.
			row["Expanded"]		= isExpanded;

			string imageKey		= node.ImageKey;
			row["ImageKey"]		= imageKey;

			dataTable.Rows.Add(row);
			if (0 < node.Nodes.Count) this.GetChildNodeData(node);
		}
	}

	/// <summary>
	/// 자식 노드들을 모두 목록에 담는다.
	/// </summary>
	/// <param name="beginNode"></param>
	private ArrayList GetRowedChildNodes( TreeNode beginNode )
	{
		// The nodes below beginNode are flattened depth-first, and beginNode itself is left out.
		// Example: root with children A (A1, A2) and B gives A, A1, A2, B.
		ArrayList nodes		= new ArrayList();
		TreeNodeCollection childNodes = beginNode.Nodes;
		foreach (TreeNode node in childNodes) 
		{
			nodes.Add( node );
			if ( 0 < node.Nodes.Count )
			{
				ArrayList childs = this.GetRowedChildNodes( node );
				for (int i = 0; i < childs.Count; i++)
				{
					nodes.Add( childs[i] );
				}
			}
		}

		return nodes;
	}

	private TreeNode[] GetNextSiblingNodes( TreeNode beginNode )
	{
		// The node must have a parent. Example: for index 1 among four siblings, the result holds
		// the siblings at indexes 2 and 3, in order.
		TreeNode pNode	= beginNode.Parent;
		ArrayList nodes	= new ArrayList();
		int index		= beginNode.Index;
		for (int i = 0; i < pNode.Nodes.Count; i++)
		{
			if( i > index )
				nodes.Add( pNode.Nodes[i] );
		}
        
		TreeNode[] impNodes = (TreeNode[])nodes.ToArray( typeof( TreeNode ) );
		return impNodes;
	}

	#endregion

	#region Design Event Handler(TreeView)Methods

	/// <summary>
	/// mouse click...
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="e"></param>
	private void tv_MouseClick( object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e )
	{
		if( e.Button == System.Windows.Forms.MouseButtons.Right )
		{
			// A right click selects the clicked node, so later actions act on it.
			this.treeView.SelectedNode = e.Node;
		}
	}
	
	private void tv_KeyDown( object sender, System.Windows.Forms.KeyEventArgs e )
	{
		try
		{
			this.Cursor = Cursors.WaitCursor;

			// Delete runs the confirming DeleteNode(), and F2 starts a label edit. Errors are
			// shown instead of being thrown, and the cursor is always restored.
			if ( Keys.Delete == e.KeyCode )
			{					
				this.DeleteNode();
			}
			else if ( Keys.F2 == e.KeyCode )
			{
				if( this.treeView.SelectedNode != null )
					this.treeView.SelectedNode.BeginEdit();
			}
		}
		catch( Exception ex )
		{
			AppUtilities.ShowError( this, ex );
		}
		finally
		{
			this.Cursor = Cursors.Default;
		}
	}

	private void tv_BeforeLabelEdit( object sender, System.Windows.Forms.NodeLabelEditEventArgs e )
	{
		try
		{				
		}
		finally
		{
			this.Cursor = Cursors.Default;
			// The context menu is disabled while a label is being edited; tv_AfterLabelEdit's
			// finally enables it again.
			if (this.ContextMenuStrip != null) ContextMenuStrip.Enabled = false;
		}
	}

	private void tv_AfterLabelEdit( object sender, System.Windows.Forms.NodeLabelEditEventArgs e )
	{
		try
		{
			this.Cursor						= Cursors.WaitCursor;
			
			// Simple...
			if (e.Label == null) return;

			// reset...
			string label		= e.Label;
			// A label longer than ThemeCatalog.MaxBufferSize is cut to that many characters; for
			// example, a label one character over the limit loses its last character.
			if (ThemeCatalog.MaxBufferSize < label.Length)
				label = label.Substring(0, ThemeCatalog.MaxBufferSize);
			
			e.Node.Text			= label;

			// The node's image key picks the event: FolderImageKey nodes raise BeforeFolderRename,
			// RootImageKey nodes raise BeforeItemRename, and ItemImageKey nodes raise neither.
			if (FolderTreeView.FolderImageKey == e.Node.ImageKey)
			{					
				if (this.BeforeFolderRename != null)
					this.BeforeFolderRename(this, e);
			}
			else if (FolderTreeView.RootImageKey == e.Node.ImageKey)
			{
				if (this.BeforeItemRename != null)
					this.BeforeItemRename(this, e);
			}
		}
		catch( Exception ex )
		{
			AppUtilities.ShowError( this, ex );
		}
		finally
		{
			this.Cursor = Cursors.Default;
			if (this.ContextMenuStrip != null) ContextMenuStrip.Enabled = true;
		}
	}

	private void tv_AfterSelect( object sender, System.Windows.Forms.TreeViewEventArgs e )
	{
		try
		{
			this.Cursor = Cursors.WaitCursor;

			// Leaves raise only NodeItemSelected. Any other node raises NodeFolderSelected and
			// then either NodeRootSelected or NodeChildSelected, so selecting the root fires two
			// events in that order.
			if ( FolderTreeView.FolderImageKey == e.Node.ImageKey )
			{
				if( this.NodeItemSelected != null )
					this.NodeItemSelected( this, e );
			}
			else
			{
				if( this.NodeFolderSelected != null )
					this.NodeFolderSelected( this, e );

				if ( e.Node == this.rootNode )
				{
					if( this.NodeRootSelected != null )
						this.NodeRootSelected( this, e );
				}
				else
				{
					if( this.NodeChildSelected != null )
						this.NodeChildSelected( this, e );
				}
			}
		}
		catch (Exception ex) // 이외의 예외처리(Internal Exception)...
		{
			AppUtilities.ShowError(this, ex);
		}
		finally
		{
			this.Cursor = Cursors.Default;
		}
		
	}

	/// <summary>
	/// drang & drop...
	/// </summary>
	internal DragMode DragMode()
	{
		return this.dragMode;
	}

	internal void SetDragMode(DragMode value)
	{
		this.dragMode = value;
	}

	internal DropPlacement DropPosition()
	{
		return this.dropPosition;
	}

	internal void SetDropPosition(DropPlacement value)
	{
		this.dropPosition = value;
	}

	private void tv_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
	{
		this.tv_ItemDragEx(sender, e);
	}

	private void tv_ItemDragEx(object sender, System.Windows.Forms.ItemDragEventArgs e)
	{
		try
		{
			// AutoMove turns off this control's drag handling: dragging, drag-over and drop all
			// return at once.
			if (global::DragMode.AutoMove == this.dragMode) return;

			// set node selection by item drag...				
			TreeView treeView				= (TreeView)sender;
			// The dragged node is selected and the tree focused, so the user sees which node is
			// moving.
			treeView.SelectedNode			= (TreeNode)e.Item;
			treeView.Focus();						// by focus, selection is visible (recognition ...)

			// initialize...
			DragDropEffects moveOrCopy		= treeView.DoDragDrop(e.Item, DragDropEffects.All);
			if (DragDropEffects.Move == moveOrCopy)
			{	// move all nodes(cut + paste node)
				// The drop has already added a clone, so on Move the original is removed; a move
				// is therefore a clone followed by a removal. On Copy the original stays.
				treeView.Nodes.Remove((TreeNode)e.Item);
			}
			
			if (DragDropEffects.Move == moveOrCopy ||
				DragDropEffects.Copy == moveOrCopy)
			{
				// Event arguments carry the new parent (a node, or the TreeView for a top-level
				// drop) and the clone that was added.
				if (this.isDropped)
				{
					NodeEventArgs2 dropped	= new NodeEventArgs2();
					dropped.Value	= this.dropTarget;
					dropped.Node	= this.droppedNode;
					this.OnDragDropped(dropped);
				}
			}
		}
		finally
		{
			// initialize...
			this.dragEffect = DragDropEffects.None;
			this.dropTarget = null;
			this.droppedNode = null;
		}
	}

	private void tv_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
	{
		try
		{
			// Any exception while evaluating the hover rejects the drop instead of escaping the
			// handler.
			this.tv_DragOverEx(sender, e);
		}
		catch
		{
			e.Effect	= DragDropEffects.None;
		}
	}
    
	private void tv_DragOverEx( object sender, System.Windows.Forms.DragEventArgs e )
	{
		if (global::DragMode.AutoMove == this.dragMode) return;

		// set drag root and root node...
		if( e.Data.GetDataPresent( typeof( TreeNode ) ) )
		{
			if (global::DragMode.AutoCopyMove == this.dragMode)
			{	// CTRL = copy otherwise = move
				// Bit 8 of KeyState is the Ctrl key. In AutoCopyMove, Ctrl gives Copy when Copy is
				// allowed; otherwise Move when allowed, else None. Other modes can only move.
				if ((e.KeyState & 8) == 8 && // CTRL
					(e.AllowedEffect & DragDropEffects.Copy) == DragDropEffects.Copy)
				{
					e.Effect = DragDropEffects.Copy;
				}
				else if ((e.AllowedEffect & DragDropEffects.Move) == DragDropEffects.Move)
				{
					e.Effect = DragDropEffects.Move;
				}
				else
				{
					e.Effect = DragDropEffects.None;
				}
			}
			else
			{	// move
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

		this.dragEffect				= e.Effect;

		// check target node for copy or move...
		if( DragDropEffects.None != e.Effect )
		{
			TreeView ctl_tree		= (TreeView)sender;
			TreeNode ctl_drag		= (TreeNode)e.Data.GetData( typeof( TreeNode ) );
			// Drag coordinates arrive in screen space and are converted to client space for the
			// hit test.
			TreeNode ctl_target		= ctl_tree.GetNodeAt( ctl_tree.PointToClient( new Point( e.X, e.Y ) ) );

			// Auto Scroll Up/dwon
			if (ctl_target != null)
			{	// Condition Expression...
				TreeNode ctl_topNode		= ctl_tree.TopNode;
				// Hovering over the top visible node brings the node above it into view; hovering
				// anywhere else brings the next node into view, so the tree scrolls during a drag.
				if (ctl_topNode == ctl_target)
				{	// TopNode is Selected...
					TreeNode ctl_prevVisible	= ctl_target.PrevVisibleNode;
					if (ctl_prevVisible != null && !ctl_prevVisible.IsVisible)
						ctl_prevVisible.EnsureVisible();
				}
				else
				{
					TreeNode ctl_nextVisible	= ctl_target.NextVisibleNode;
					if (ctl_nextVisible != null && !ctl_nextVisible.IsVisible)
						ctl_nextVisible.EnsureVisible();
				}
			}
			
			// if the drop target is a folder, this is  drop denial...
			if (ctl_target != null && FolderTreeView.FolderImageKey == ctl_target.ImageKey)
			{
				e.Effect						= DragDropEffects.None;
				return;
			}

			bool isDropedStatus	= false;
			// A move needs a target that differs from the dragged node, is not inside the dragged
			// node's subtree, belongs to the same TreeView and is not already its parent. A copy
			// checks only the first and third. Example: dragging A onto its child A1 is refused as
			// a move but allowed as a copy.
			switch (this.dropPosition)
			{
				case DropPlacement.All:
				{
					// With All and no node under the cursor, the effect set above stands, so the
					// empty area accepts a top-level drop.
					if (ctl_target == null) break;
                    
					if (global::DragMode.AutoCopyMove == this.dragMode && 
						DragDropEffects.Copy == e.Effect)
					{
						if (ctl_target != null &&
							ctl_target != ctl_drag &&
							this.IsBreadthNodeDrop(ctl_drag, ctl_target))
							isDropedStatus = true;
					}
					else
					{
						if (ctl_target != null &&
							ctl_target != ctl_drag &&
							!this.IsNodeParentEqual(ctl_drag, ctl_target) &&
							this.IsBreadthNodeDrop(ctl_drag, ctl_target) &&
							!this.IsParentNode(ctl_target, ctl_drag))
							isDropedStatus = true;
					}

					if (isDropedStatus)
					{
						// A valid target is selected as feedback, which fires the AfterSelect
						// events during the drag.
						if(!ctl_target.IsSelected) ctl_tree.SelectedNode = ctl_target;
					}
					else
					{							
						e.Effect = DragDropEffects.None;							
					}

					break;
				}
				case DropPlacement.BreadthFirst:					
				{
					if (global::DragMode.AutoCopyMove == this.dragMode && 
						DragDropEffects.Copy == e.Effect)
					{
						if (ctl_target != null &&
							ctl_target != ctl_drag &&
							this.IsBreadthNodeDrop(ctl_drag, ctl_target))
							isDropedStatus = true;
					}
					else
					{
						if (ctl_target != null &&
							ctl_target != ctl_drag &&
							!this.IsNodeParentEqual(ctl_drag, ctl_target) &&
							this.IsBreadthNodeDrop(ctl_drag, ctl_target) &&
							!this.IsParentNode(ctl_target, ctl_drag))
							isDropedStatus = true;
					}

					if (isDropedStatus)
					{
						if(!ctl_target.IsSelected) ctl_tree.SelectedNode = ctl_target;
					}
					else
					{							
						e.Effect = DragDropEffects.None;							
					}
					break;
				}
				case DropPlacement.Leaf:
				{
					// Leaf refuses every existing node; only the empty area below the nodes
					// accepts a drop.
					if (ctl_target == null) break;
					e.Effect = DragDropEffects.None;
					break;
				}
			}
		}
	}

	private void tv_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
	{
		// 1. listview에서 드래그 & 드랍 되지 못하도록 한다...
		if (e.Data.GetDataPresent(typeof(ListViewItem))) return;

		bool isDropedStatus	= false;
		object dataSource	= null;
		TreeNode ownerNode	= null;

		// The results are kept in fields because tv_ItemDragEx can act on them only after
		// DoDragDrop returns.
		this.tv_DragDropEx(sender, e, out isDropedStatus, out dataSource, out ownerNode);

		this.isDropped		= isDropedStatus;
		this.droppedNode	= ownerNode;
		this.dropTarget		= dataSource;
	}

	private void tv_DragDropEx(object sender, System.Windows.Forms.DragEventArgs e, 
		out bool isDropedStatus, out object dataSource, out TreeNode ownerNode)
	{
		// The out values default to no drop, so every early return reports failure.
		isDropedStatus	= false;
		dataSource		= null;
		ownerNode		= null;

		if (global::DragMode.AutoMove == this.dragMode) return;
			
		if (e.Data.GetDataPresent(typeof(TreeNode)))
		{	
			TreeView tree					= (TreeView)sender;
			TreeNode dragNode				= (TreeNode)e.Data.GetData(typeof(TreeNode));
			TreeNode targetNode				= tree.GetNodeAt(tree.PointToClient(new Point(e.X, e.Y)));
			
			// if the drop target is a folder, this is drop denial...
			if (targetNode != null && FolderTreeView.FolderImageKey == targetNode.ImageKey)
			{
				return;
			}

			switch (this.dropPosition)
			{
				case DropPlacement.All:
				{
					if (targetNode == null)
					{
						// A drop on the empty area adds the clone at the tree's top level, beside
						// the root, and reports the TreeView as the new parent.
						TreeNode clone_node		= (TreeNode)dragNode.Clone();
						tree.Nodes.Add(clone_node);
						tree.SelectedNode		= clone_node;
						
						isDropedStatus			= true;
						dataSource				= tree;
						ownerNode				= clone_node;
					}
					else
					{
						if (global::DragMode.AutoCopyMove == this.dragMode && 
							DragDropEffects.Copy == e.Effect)
						{
							if (targetNode != null &&
								targetNode != dragNode &&
								this.IsBreadthNodeDrop(dragNode, targetNode))
								isDropedStatus	= true;
						}
						else
						{
							if (targetNode != null &&
								targetNode != dragNode &&
								!this.IsNodeParentEqual(dragNode, targetNode) &&
								this.IsBreadthNodeDrop(dragNode, targetNode) &&
								!this.IsParentNode(targetNode, dragNode))
								isDropedStatus	= true;
						}
                        
						if (isDropedStatus)
						{
							// TreeNode.Clone copies the node together with its whole subtree. The
							// target is expanded so the clone is visible, and the clone is
							// selected.
							TreeNode clone_node		= (TreeNode)dragNode.Clone();
							targetNode.Nodes.Add(clone_node);
							targetNode.Expand();

							tree.SelectedNode		= clone_node;
							
							dataSource				= targetNode;
							ownerNode				= clone_node;
						}
						else
						{							
							// Setting None makes DoDragDrop return None, so tv_ItemDragEx neither
							// removes the original nor raises the event.
							e.Effect = DragDropEffects.None;							
						}
					}
					break;
				}
				case DropPlacement.BreadthFirst:
				{
					if (global::DragMode.AutoCopyMove == this.dragMode && 
						DragDropEffects.Copy == e.Effect)
					{
						if (targetNode != null &&
							targetNode != dragNode &&
							this.IsBreadthNodeDrop(dragNode, targetNode))
							isDropedStatus = true;
					}
					else
					{
						if (targetNode != null &&
							targetNode != dragNode &&
							!this.IsNodeParentEqual(dragNode, targetNode) &&
							this.IsBreadthNodeDrop(dragNode, targetNode) &&
							!this.IsParentNode(targetNode, dragNode))
							isDropedStatus = true;
					}
                    
					if (isDropedStatus)
					{
						TreeNode clone_node		= (TreeNode)dragNode.Clone();
						targetNode.Nodes.Add(clone_node);
						targetNode.Expand();

						tree.SelectedNode		= clone_node;
						
						dataSource				= targetNode;
						ownerNode				= clone_node;
					}
					else
					{							
						e.Effect = DragDropEffects.None;							
					}
					break;
				}
				case DropPlacement.Leaf:
				{
					// Only a drop on the empty area succeeds; the clone goes to the top level, as
					// with All.
					if (targetNode == null)
					{
						TreeNode clone_node		= (TreeNode)dragNode.Clone();
						tree.Nodes.Add(clone_node);
						tree.SelectedNode		= clone_node;
						
						isDropedStatus			= true;
						dataSource				= tree;
						ownerNode				= clone_node;
					}
					else
					{
						e.Effect = DragDropEffects.None;
					}
					break;
				}
			}
		}
		else
		{
			e.Effect = DragDropEffects.None;
		}
	}

	private void tv_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
	{
	}

	private void tv_DragLeave(object sender, System.EventArgs e)
	{		
	}

	// TreeNode operation...
	private bool IsNodeParentEqual( TreeNode dragNode, TreeNode beginNode )
	{
		// This walks up from beginNode through its ancestors and returns true when dragNode is one
		// of them, meaning beginNode lies inside dragNode's subtree. beginNode itself is not
		// compared.
		TreeNode parent		= beginNode;
		while(true)
		{
			parent					= parent.Parent;
			if (parent == null) break;
			if (parent == dragNode) return true;
		}
        
		return false;
	}

	private bool IsParentNode( TreeNode parentNode, TreeNode node )
	{
		// Called as IsParentNode(target, drag), it refuses to move a node onto its current direct
		// parent.
		if (node.Parent == parentNode) return true;
		return false;
	}

	/// <summary>
	/// 트리 구조상 같은 트리인지를 검사한다.
	/// </summary>
	/// <param name="dragNode"></param>
	/// <param name="beginNode"></param>
	/// <returns></returns>
	private bool IsBreadthNodeDrop(TreeNode dragNode, TreeNode beginNode)
	{
		// Both nodes must belong to the same TreeView, which rules out nodes dragged in from
		// another tree.
		if (dragNode.TreeView == beginNode.TreeView) return true;
		return false;
	}

	private void OnDragDropped(NodeEventArgs2 e)
	{
		if (this.NodeDragDropped != null)
			this.NodeDragDropped(this, e);
	}

	#endregion

	#region Component Designer generated code
	/// <summary>
	/// Dispose는 아래에 지정된 다른 리소스를 정리합니다.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		// imageList was created with the components container, so it is disposed here together
		// with the container.
		if( disposing && components != null )
		{
			components.Dispose();
		}
		base.Dispose( disposing );
	}

	/// <summary>
	/// 디자이너 지원에 필요한 메서드입니다.
	/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.treeView = new System.Windows.Forms.TreeView();
		this.imageList = new System.Windows.Forms.ImageList(this.components);
		this.SuspendLayout();
		// 
		// treeView
		// 
		this.treeView.AllowDrop = true;
		this.treeView.ImageIndex = 0;
		this.treeView.ImageList = this.imageList;
		this.treeView.Location = new System.Drawing.Point(8, 8);
		this.treeView.Name = "treeView";
		this.treeView.SelectedImageIndex = 0;
		this.treeView.Size = new System.Drawing.Size(121, 97);
		this.treeView.TabIndex = 0;
		this.treeView.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tv_BeforeLabelEdit);
		this.treeView.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tv_AfterLabelEdit);
		this.treeView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tv_ItemDrag);
		this.treeView.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tv_MouseClick);
		this.treeView.DragDrop += new System.Windows.Forms.DragEventHandler(this.tv_DragDrop);
		this.treeView.DragEnter += new System.Windows.Forms.DragEventHandler(this.tv_DragEnter);
		this.treeView.DragOver += new System.Windows.Forms.DragEventHandler(this.tv_DragOver);
		this.treeView.DragLeave += new System.EventHandler(this.tv_DragLeave);
		this.treeView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tv_KeyDown);
		// 
		// imageList
		// 
		this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
		this.imageList.ImageSize = new System.Drawing.Size(16, 16);
		this.imageList.TransparentColor = System.Drawing.Color.Transparent;
		// 
		// FolderTreeView
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.treeView);
		this.Name = "FolderTreeView";
		this.ResumeLayout(false);

	}
	#endregion
}
