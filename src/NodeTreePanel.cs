/*
 * A UserControl that hosts a tree of folder and page nodes (programs, documents and links), each
 * tagged with a TextPair that holds a key and a path. The tree is saved to and rebuilt from a
 * DataTable. SetDataTable rebuilds the tree through BuildTreeFromTable. GetDataTable and every add
 * method flatten the current tree back with WriteTreeToTable, so new keys can be drawn from the
 * table. A hidden WebBrowser fetches the titles of dropped links. Selection changes go out through
 * separate handler lists for pages, folders, the root and non-root folders. Editing commands act
 * on the selected node.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Threading;


	internal sealed partial class NodeTreePanel : UserControl{
		
		/// <summary>
		/// Hidden browser that loads dropped links only to read their titles. The title handler
		/// swaps in a fresh instance after each title arrives.
		/// </summary>
		private WebBrowser titleBrowser;
		
		/// <summary>
		/// The title handler writes the loaded page title into whichever of these is set, then
		/// clears both.
		/// </summary>
		private TreeNode pendingLinkNode;
		private DataRow pendingLinkRow;
		
		#region Events
		/// <summary>
		/// These handler lists are raised from TreeView_AfterSelect, and nodeRemovedHandler from
		/// DeleteSelected. All of them use the same compare-exchange add and remove pattern.
		/// </summary>
		private TreeViewEventHandler nodeRemovedHandler;
		private TreeViewEventHandler rootSelectedHandler;
		private TreeViewEventHandler itemSelectedHandler;
		private TreeViewEventHandler pageSelectedHandler;
		private TreeViewEventHandler folderSelectedHandler;
		#endregion
		
		/// <summary>
		/// Flat store of the tree. WriteTreeToTable clears it and rewrites every row each time it
		/// runs.
		/// </summary>
		private DataTable dataTable;
		private bool dirty;
		private bool rootSelected;
		
		/// <summary>
		/// A node's kind is read only from its ImageKey. IsPageNode treats Program, Document and
		/// Link keys as pages and anything else as a folder, including nodes with NewItemImageKey.
		/// </summary>
		internal static readonly string FolderImageKey = EmbeddedStrings.LookupString(-896217316);
		internal static readonly string NewItemImageKey = EmbeddedStrings.LookupString(-896208578);
		internal static readonly string ProgramImageKey = EmbeddedStrings.LookupString(-896214875);
		internal static readonly string DocumentImageKey = EmbeddedStrings.LookupString(-896217757);
		internal static readonly string LinkImageKey = EmbeddedStrings.LookupString(-896217746);
		
		/// <summary>
		/// The root node is created here and kept for the control's lifetime. BuildTreeFromTable
		/// and ClearChildren clear only its children. Its TextPair tag is empty. Defaults are
		/// MoveOnly drags with IntoNode placement.
		/// </summary>
		public NodeTreePanel(){
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.ResizeRedraw, true);
			this.SetStyle(ControlStyles.DoubleBuffer, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.InitializeComponent();
			
			this.titleBrowser=new WebBrowser();
			this.titleBrowser.ScriptErrorsSuppressed=true;
			this.titleBrowser.DocumentTitleChanged+=new EventHandler(this.TitleBrowser_DocumentTitleChanged);
			
			this.treeView.Dock=DockStyle.Fill;
			this.treeView.HideSelection=false;
			this.treeView.PathSeparator=ThemeCatalog.CookieName;
			this.treeView.ImageList=this.imageList;
			this.treeView.LabelEdit=true;
			
			this.dirty=false;
			this.newItemPrefix=EmbeddedStrings.LookupString(-896217295);
			this.newItemSuffix=EmbeddedStrings.LookupString(-896217744);
			
			this.rootNode=this.treeView.Nodes.Add(EmbeddedStrings.LookupString(-896217327));
			this.rootNode.ImageKey=NodeTreePanel.FolderImageKey;
			this.rootNode.SelectedImageKey=NodeTreePanel.FolderImageKey;
			TextPair pair=new TextPair();
			this.rootNode.Tag=pair;
			
			this.dragMode=DragMode.MoveOnly;
			this.dropPlacement=DropPlacement.IntoNode;
			this.dropSucceeded=false;
			this.droppedNode=null;
			this.dropTarget=null;
			
			this.treeView.BeforeLabelEdit+=new NodeLabelEditEventHandler(this.TreeView_BeforeLabelEdit);
			this.treeView.AfterLabelEdit+=new NodeLabelEditEventHandler(this.TreeView_AfterLabelEdit);
			this.treeView.ItemDrag+=new ItemDragEventHandler(this.TreeView_ItemDrag);
			this.treeView.NodeMouseClick+=new TreeNodeMouseClickEventHandler(this.TreeView_NodeMouseClick);
			this.treeView.DragDrop+=new DragEventHandler(this.TreeView_DragDrop);
			this.treeView.DragEnter+=new DragEventHandler(this.TreeView_DragEnter);
			this.treeView.DragOver+=new DragEventHandler(this.TreeView_DragOver);
			this.treeView.KeyDown+=new KeyEventHandler(this.TreeView_KeyDown);
			this.treeView.AfterSelect+=new TreeViewEventHandler(this.TreeView_AfterSelect);
			this.treeView.NodeMouseDoubleClick+=new TreeNodeMouseClickEventHandler(this.TreeView_NodeMouseDoubleClick);
		}
		
		#region Events
		/// <summary>
		/// Adds and removes use a compare-exchange retry loop, so concurrent changes to the same
		/// list are not lost.
		/// </summary>
		internal void AddNodeRemovedHandler(TreeViewEventHandler handler){
			TreeViewEventHandler current=nodeRemovedHandler, original;
			do{
				original=current;
				TreeViewEventHandler combined=(TreeViewEventHandler)Delegate.Combine(original, handler);
				current=Interlocked.CompareExchange(ref nodeRemovedHandler, combined, original);
			}while(current!=original);
		}
		internal void RemoveNodeRemovedHandler(TreeViewEventHandler handler){
			TreeViewEventHandler current=nodeRemovedHandler, original;
			do{
				original=current;
				TreeViewEventHandler combined=(TreeViewEventHandler)Delegate.Remove(original, handler);
				current=Interlocked.CompareExchange(ref nodeRemovedHandler, combined, original);
			}while(current!=original);
		}
		internal void AddRootSelectedHandler(TreeViewEventHandler handler){
			TreeViewEventHandler current=rootSelectedHandler, original;
			do{
				original=current;
				TreeViewEventHandler combined=(TreeViewEventHandler)Delegate.Combine(original, handler);
				current=Interlocked.CompareExchange(ref rootSelectedHandler, combined, original);
			}while(current!=original);
		}
		internal void RemoveRootSelectedHandler(TreeViewEventHandler handler){
			TreeViewEventHandler current=rootSelectedHandler, original;
			do{
				original=current;
				TreeViewEventHandler combined=(TreeViewEventHandler)Delegate.Remove(original, handler);
				current=Interlocked.CompareExchange(ref rootSelectedHandler, combined, original);
			}while(current!=original);
		}
		internal void AddItemSelectedHandler(TreeViewEventHandler handler){
			TreeViewEventHandler current=itemSelectedHandler, original;
			do{
				original=current;
				TreeViewEventHandler combined=(TreeViewEventHandler)Delegate.Combine(original, handler);
				current=Interlocked.CompareExchange(ref itemSelectedHandler, combined, original);
			}while(current!=original);
		}
		internal void RemoveItemSelectedHandler(TreeViewEventHandler handler){
			TreeViewEventHandler current=itemSelectedHandler, original;
			do{
				original=current;
				TreeViewEventHandler combined=(TreeViewEventHandler)Delegate.Remove(original, handler);
				current=Interlocked.CompareExchange(ref itemSelectedHandler, combined, original);
			}while(current!=original);
		}
		internal void AddPageSelectedHandler(TreeViewEventHandler handler){
			TreeViewEventHandler current=pageSelectedHandler, original;
			do{
				original=current;
				TreeViewEventHandler combined=(TreeViewEventHandler)Delegate.Combine(original, handler);
				current=Interlocked.CompareExchange(ref pageSelectedHandler, combined, original);
			}while(current!=original);
		}
		internal void RemovePageSelectedHandler(TreeViewEventHandler handler){
			TreeViewEventHandler current=pageSelectedHandler, original;
			do{
				original=current;
				TreeViewEventHandler combined=(TreeViewEventHandler)Delegate.Remove(original, handler);
				current=Interlocked.CompareExchange(ref pageSelectedHandler, combined, original);
			}while(current!=original);
		}
		internal void AddFolderSelectedHandler(TreeViewEventHandler handler){
			TreeViewEventHandler current=folderSelectedHandler, original;
			do{
				original=current;
				TreeViewEventHandler combined=(TreeViewEventHandler)Delegate.Combine(original, handler);
				current=Interlocked.CompareExchange(ref folderSelectedHandler, combined, original);
			}while(current!=original);
		}
		internal void RemoveFolderSelectedHandler(TreeViewEventHandler handler){
			TreeViewEventHandler current=folderSelectedHandler, original;
			do{
				original=current;
				TreeViewEventHandler combined=(TreeViewEventHandler)Delegate.Remove(original, handler);
				current=Interlocked.CompareExchange(ref folderSelectedHandler, combined, original);
			}while(current!=original);
		}
		#endregion
		
		public TreeView GetTreeView(){
			return treeView;
		}
		
		private ImageList imageList;
		public ImageList GetImageList(){
			return imageList;
		}
		/// <summary>
		/// Assigns the list to the tree view and then reapplies node image keys so they resolve
		/// against the new list.
		/// </summary>
		public void SetImageList(ImageList value){
			imageList=value;
			this.treeView.ImageList=this.imageList;
			this.RefreshImages();
		}
		
		
		/// <summary>
		/// Flattens the tree first, so the returned table reflects all current edits; returns null
		/// if no table has been set.
		/// </summary>
		public DataTable GetDataTable(){
			this.WriteTreeToTable();
			return this.dataTable;
		}
		/// <summary>
		/// Replacing the table rebuilds the tree from it; a null table leaves the root with no
		/// children.
		/// </summary>
		public void SetDataTable(DataTable value){
			this.dataTable=value;
			this.BuildTreeFromTable();
		}
		
		public bool IsDirty(){
			return this.dirty;
		}
		public void SetDirty(bool value){
			this.dirty=value;
		}
		
		/// <summary>
		/// Recomputed from the actual selection on each call, overwriting any value passed to
		/// SetRootSelected.
		/// </summary>
		public bool IsRootSelected(){
			this.rootSelected=false;
			if(this.rootNode==this.treeView.SelectedNode){
				this.rootSelected=true;
			}
			return this.rootSelected;
		}
		/// <summary>
		/// Passing false only records the flag and does not change the selection.
		/// </summary>
		public void SetRootSelected(bool value){
			this.rootSelected=value;
			if(this.rootNode!=null && this.rootSelected){
				this.treeView.SelectedNode=this.rootNode;
			}
		}
		
		private TreeNode rootNode;
		public TreeNode GetRootNode(){
			return this.rootNode;
		}
		/// <summary>
		/// With nothing selected, the root is selected as a side effect, which raises the
		/// AfterSelect handlers before the root's key is returned.
		/// </summary>
		internal string GetSelectedValue(){
			string value=null;
			if(this.treeView.SelectedNode==null){
				this.treeView.SelectedNode=this.rootNode;
				value=PairReader.GetPrimaryText(this.rootNode.Tag);
			}else{
				value=PairReader.GetPrimaryText(this.treeView.SelectedNode.Tag);
			}
			return value;
		}
		
		internal bool IsPageSelected(){
			bool selected=false;
			TreeNode node=this.treeView.SelectedNode;
			if(node!=null && this.IsPageNode(node)){
				selected=true;
			}
			return selected;
		}
		
		private string newItemPrefix;
		internal string GetNewItemPrefix(){
			return this.newItemPrefix;
		}
		internal void SetNewItemPrefix(string value){
			this.newItemPrefix=value;
		}
		private string newItemSuffix;
		internal string GetNewItemSuffix(){
			return this.newItemSuffix;
		}
		internal void SetNewItemSuffix(string value){
			this.newItemSuffix=value;
		}
		
		private TreeNode lastSelectedNode;
		public TreeNode GetLastSelectedNode(){
			this.lastSelectedNode=this.treeView.SelectedNode;
			return this.lastSelectedNode;
		}
		
		/// <summary>
		/// Requires a selected node to act as the parent. The new node is added before
		/// WriteTreeToTable, so GetNextValue sees every existing key. The new node's row carries no
		/// key because its Tag is still null. The node then enters label editing.
		/// </summary>
		internal bool AddPageNode(){
			string text=EmbeddedStrings.LookupString(-896217098)+this.newItemPrefix;
			
			TreeNode parent=this.treeView.SelectedNode;
			TreeNode node=parent.Nodes.Add(text);
			this.WriteTreeToTable();
			string key=AppUtilities.GetNextValue(this.dataTable, EmbeddedStrings.LookupString(-896213959));
			TextPair pair=new TextPair();
			pair.SetPrimary(key);
			pair.SetSecondary(string.Empty);
			node.Tag=pair;
			string imageKey=NodeTreePanel.NewItemImageKey;
			node.ImageKey=imageKey;
			node.SelectedImageKey=imageKey;
			
			if(!parent.IsExpanded){
				parent.Expand();
			}
			this.treeView.SelectedNode=node;
			node.BeginEdit();
			return true;
		}
		
		/// <summary>
		/// An unknown kind returns null before the tree is touched. Otherwise the node goes under
		/// SelectedNode, so callers select the intended parent first. The path is stored as the
		/// secondary text.
		/// </summary>
		internal TreeNode AddItemNode(ItemKind kind, string text, string path){
			string imageKey=string.Empty;
			switch(kind){
				case ItemKind.Program:{
					imageKey=NodeTreePanel.ProgramImageKey;
				}
				break;
				
				case ItemKind.Document:{
					imageKey=NodeTreePanel.DocumentImageKey;
				}
				break;

				case ItemKind.Link:{
					imageKey=NodeTreePanel.LinkImageKey;
				}
				break;
				
				default:{
					return null;
				}
			}
			
			TreeNode parent;
			TreeNode node;
			parent=this.treeView.SelectedNode;
			node=parent.Nodes.Add(text);
			this.WriteTreeToTable();
			string key=AppUtilities.GetNextValue(this.dataTable, EmbeddedStrings.LookupString(-896213959));
			TextPair pair=new TextPair();
			pair.SetPrimary(key);
			pair.SetSecondary(path);
			node.Tag=pair;
			node.ImageKey=imageKey;
			node.SelectedImageKey=imageKey;
			
			if(!parent.IsExpanded){
				parent.Expand();
			}
			return node;
		}
		
		/// <summary>
		/// Cancel adds nothing and returns false. The folder gets no ImageKey, so it shows the
		/// tree's default image and IsPageNode treats it as a folder.
		/// </summary>
		internal bool AddFolderWithPrompt(){
			InputDialog dialog=new InputDialog();
			dialog.Text=EmbeddedStrings.LookupString(-896206880);
			if(DialogResult.Cancel==dialog.ShowDialog(this)){
				return false;
			}
			string text=dialog.InputText();
			
			TreeNode parent=this.treeView.SelectedNode;
			TreeNode node=parent.Nodes.Add(text);
			this.WriteTreeToTable();
			
			string key=AppUtilities.GetNextValue(this.dataTable, EmbeddedStrings.LookupString(-896213959));
			TextPair pair=new TextPair();
			pair.SetPrimary(key);
			pair.SetSecondary(string.Empty);
			node.Tag=pair;
			
			this.treeView.SelectedNode=node;
			return true;
		}
		
		internal bool BeginRenameSelected(){
			TreeNode node=this.treeView.SelectedNode;
			node.BeginEdit();
			return true;
		}
		
		/// <summary>
		/// The dialog's caption replaces the node text directly, with no length limit applied here.
		/// </summary>
		internal bool RenameWithDialog(){
			TreeNode node=this.treeView.SelectedNode;
			string text=node.Text;
			using(SearchDialog dialog=new SearchDialog()){
				dialog.Text=EmbeddedStrings.LookupString(-896217119);
				dialog.SetCaption(text);
				if(DialogResult.Cancel==dialog.ShowDialog(this)){
					return false;
				}
				text=dialog.GetCaption();
			}
			node.Text=text;
			return true;
		}
		
		/// <summary>
		/// The root and an empty selection are refused. Page and folder nodes get differently
		/// composed confirmation messages. After removal, nodeRemovedHandler receives the removed
		/// node.
		/// </summary>
		internal bool DeleteSelected(){
			TreeNode node=this.treeView.SelectedNode;
			if(node==null){
				return false;
			}
			if(this.rootNode==node){
				return false;
			}
			string text=node.Text;
			string message=string.Empty;
			if(this.IsPageNode(node)){
				message=message+EmbeddedStrings.LookupString(-896217136)+text+EmbeddedStrings.LookupString(-896217128);
				message+=EmbeddedStrings.LookupString(-896211037);
			}else{
				message+=EmbeddedStrings.LookupString(-896217159);
				message+=EmbeddedStrings.LookupString(-896217216);
				message+=EmbeddedStrings.LookupString(-896212899);
				message=message+EmbeddedStrings.LookupString(-896217136)+text+EmbeddedStrings.LookupString(-896217128);
				message+=EmbeddedStrings.LookupString(-896211037);
			}
			
			if(DialogResult.Cancel==AppUtilities.ConfirmOkCancel(this, message)){
				return false;
			}
			
			this.treeView.Nodes.Remove(node);
			if(this.nodeRemovedHandler!=null){
				this.nodeRemovedHandler(this, new TreeViewEventArgs(node));
			}
			return true;
		}
		
		/// <summary>
		/// BeginUpdate suppresses repainting during the remove and insert, and finally ends the
		/// update even on an early return. The root, nodes without a parent, only children and
		/// first children are refused. A node at index 2 moves to index 1.
		/// </summary>
		internal bool MoveSelectedUp(){
			try{
				this.treeView.SuspendLayout();
				this.treeView.BeginUpdate();
				
				TreeNode node=this.treeView.SelectedNode;
				if(node==null){
					return false;
				}
				if(this.rootNode==node){
					return false;
				}
				TreeNode parent=node.Parent;
				if(parent==null){
					return false;
				}
				
				int count=parent.Nodes.Count;
				if(1==count){
					return false;
				}
				int index=node.Index;
				if(0==index){
					return false;
				}
				
				int newIndex=index-1;
				parent.Nodes.Remove(node);
				parent.Nodes.Insert(newIndex, node);
				
				this.treeView.SelectedNode=node;
				return true;
			}finally{
				this.treeView.EndUpdate();
				this.treeView.ResumeLayout();
			}
		}
		
		/// <summary>
		/// Mirror of MoveSelectedUp. The last child, at index count-1, is refused. With 3 siblings,
		/// the node at index 1 moves to index 2.
		/// </summary>
		internal bool MoveSelectedDown(){
			try{
				this.treeView.SuspendLayout();
				this.treeView.BeginUpdate();
				
				TreeNode node=this.treeView.SelectedNode;
				if(node==null){
					return false;
				}
				if(this.rootNode==node){
					return false;
				}
				TreeNode parent=node.Parent;
				if(parent==null){
					return false;
				}
				
				int count=parent.Nodes.Count;
				if(1==count){
					return false;
				}
				int index=node.Index;
				if(count-1==index){
					return false;
				}
				
				int newIndex=index+1;
				parent.Nodes.Remove(node);
				parent.Nodes.Insert(newIndex, node);
				
				this.treeView.SelectedNode=node;
				return true;
			}finally{
				this.treeView.EndUpdate();
				this.treeView.ResumeLayout();
			}
		}

		
		/// <summary>
		/// Removes everything under the root and selects the root, which stays in place.
		/// </summary>
		internal void ClearChildren(){
			this.rootNode.Nodes.Clear();
			this.treeView.SelectedNode=this.rootNode;
		}

		
		/// <summary>
		/// Only page nodes are opened, using the path stored as their secondary text.
		/// </summary>
		internal void OpenSelected(){
			
			TreeNode node=this.treeView.SelectedNode;
			if(node==null){
				return;
			}
			
			bool isPage=this.IsPageNode(node);
			if(isPage){
				string path=PairReader.GetSecondaryText(node.Tag);
				AppUtilities.TryOpenPath(path);
			}
		}
		
		internal void RefreshImages(){
			
			TreeNode node;
			for(int i=0;i<this.treeView.Nodes.Count;i++){
				node=this.treeView.Nodes[i];
				// Reassigning each key makes the node resolve it again against the current image
				// list.
				node.ImageKey=node.ImageKey;
				node.SelectedImageKey=node.SelectedImageKey;
				this.RefreshNodeImages(node);
			}
		}
		
		internal void RefreshNodeImages(TreeNode node){
			
			if(0<node.Nodes.Count){
				ArrayList descendants=this.CollectDescendants(node);
				for(int i=0;i<descendants.Count;i++){
					TreeNode descendant=(TreeNode)descendants[i];
				}
			}
		}
		
		/// <summary>
		/// An empty value selects the root. A value with no match leaves the selection unchanged.
		/// </summary>
		internal void SelectByValue(string value){
			
			if(value.Length==0){
				this.treeView.SelectedNode=this.rootNode;
				return;
			}
			TreeNode node=FindNodeByValue(value);
			if(node!=null){
				this.treeView.SelectedNode=node;
			}
		}
		
		/// <summary>
		/// Searches every node below the root depth-first, parents before children, and returns the
		/// first node whose key matches. The root itself is not checked.
		/// </summary>
		internal TreeNode FindNodeByValue(string value){
			ArrayList descendants=this.CollectDescendants(this.rootNode);
			for(int i=0;i<descendants.Count;i++){
				TreeNode node=(TreeNode)descendants[i];
				if(PairReader.GetPrimaryText(node.Tag)==value){
					return node;
				}
			}
			return null;
		}
		
		/// <summary>
		/// Searches all descendants of parent, not only direct children. An empty value returns
		/// parent itself.
		/// </summary>
		internal TreeNode FindChildByValue(string value, TreeNode parent){
			
			if(value.Length==0){
				return parent;
			}
			ArrayList descendants=this.CollectDescendants(parent);
			for(int i=0;i<descendants.Count;i++){
				TreeNode node=(TreeNode)descendants[i];
				if(PairReader.GetPrimaryText(node.Tag)==value){
					return node;
				}
			}
			return null;
		}
		
		/// <summary>
		/// Looks up each tagged child's first row by key and expands the child if that row's
		/// expanded column parses as true. Any failure in the select or parse skips only that node.
		/// The recursion into children runs for every child, tagged or not.
		/// </summary>
		internal void ExpandFromTable(TreeNode parent, DataTable table){
			
			TreeNodeCollection children=parent.Nodes;
			foreach(TreeNode child in children){
				
				if(child.Tag!=null){
					string key=PairReader.GetPrimaryText(child.Tag);
					try{
						string filter=EmbeddedStrings.LookupString(-896218015)+key+EmbeddedStrings.LookupString(-896207295);
						DataRow[] rows=table.Select(filter);
						if(0<rows.Length){
							DataRow row=rows[0];
							string expandedText=row[EmbeddedStrings.LookupString(-896218026)].ToString();
							bool expanded=false;
							bool.TryParse(expandedText, out expanded);
							if(expanded){
								child.Expand();
							}
						}
					}catch{
					}
				}
				
				if(0<child.Nodes.Count){
					this.ExpandFromTable(child, table);
				}
			}
		}
		
		#region Private
		/// <summary>
		/// Builds a path of sibling indices from the root down, each formatted with ButtonText and
		/// joined with ButtonTag. For a grandchild at index 1, under a child at index 2, under the
		/// root at index 0, the indices 0, 2 and 1 are joined in that order. The root alone gives
		/// just its own index.
		/// </summary>
		internal string BuildNodePath(TreeNode node){
			int index=node.Index;
			string indexText=index.ToString(ThemeCatalog.ButtonText);
			string path=indexText;
			TreeNode current=node;
			TreeNode parent;
			while(true){
				parent=current.Parent;
				if(parent==null){
					break;
				}
				int parentIndex=parent.Index;
				string parentText=parentIndex.ToString(ThemeCatalog.ButtonText);
				path=parentText+ThemeCatalog.ButtonTag+path;
				if(parent==this.rootNode){
					break;
				}
				current=parent;
			}
			return path;
		}
		
		/// <summary>
		/// Rebuilds the tree one level at a time, so every parent node exists before its children.
		/// built starts as an empty clone of the schema plus an object column that holds each
		/// created TreeNode, and children find their parent by filtering built on their parent
		/// path. A row whose parent path has no match is not added. An empty table gives maxLevel
		/// 0, and nothing is built.
		/// </summary>
		private void BuildTreeFromTable(){
			this.rootNode.Nodes.Clear();
			
			if(this.dataTable==null){
				return;
			}
			// Sorting and filtering act on a copy's view, so the caller's table and its default
			// view stay untouched.
			DataTable copy=this.dataTable.Copy();
			DataView view=copy.DefaultView;
			
			int maxLevel=0;
			view.Sort=(EmbeddedStrings.LookupString(-896218047));
			DataRowView first;
			if(0<view.Count){
				first=view[0];
				// The first row after this sort supplies maxLevel, the deepest level the loop
				// below visits.
				maxLevel=Convert.ToInt32(first[EmbeddedStrings.LookupString(-896218064)]);
			}
			
			DataTable built=this.dataTable.Clone();
			if(!built.Columns.Contains(EmbeddedStrings.LookupString(-896218052))){
				built.Columns.Add(EmbeddedStrings.LookupString(-896218052), typeof(object));
			}
			
			for(int level=1;level<=maxLevel;level++){
				
				view.RowFilter=(EmbeddedStrings.LookupString(-896218071)+level);
				view.Sort=(EmbeddedStrings.LookupString(-896218092));
				
				for(int i=0;i<view.Count;i++){
					DataRowView row=view[i];
					
					string text=row[EmbeddedStrings.LookupString(-896206348)].ToString();
					string parentPath=row[EmbeddedStrings.LookupString(-896217874)].ToString();
					string key=row[EmbeddedStrings.LookupString(-896213959)].ToString();
					string imageKey=row[EmbeddedStrings.LookupString(-896213974)].ToString();
					string value=row[EmbeddedStrings.LookupString(-896217772)].ToString();
					
					TreeNode node=new TreeNode();
					node.Text=text;
					node.ImageKey=imageKey;
					node.SelectedImageKey=imageKey;
					TextPair pair =new TextPair();
					pair.SetPrimary(key);
					pair.SetSecondary(value);
					node.Tag=pair;
					
					// Level 1 rows are the root's children, matching child.Level as WriteChildRows
					// records it.
					if(level==1){
						this.rootNode.Nodes.Add(node);
					}else{
						DataView builtView =built.DefaultView;
						builtView.RowFilter=(EmbeddedStrings.LookupString(-896217905)+parentPath+EmbeddedStrings.LookupString(-896207295));
						if(0<builtView.Count){
							DataRowView parentRow=builtView[0];
							TreeNode parent=(TreeNode)parentRow[EmbeddedStrings.LookupString(-896218052)];
							parent.Nodes.Add(node);
						}
					}
					
					string expandedText=row[EmbeddedStrings.LookupString(-896218026)].ToString();
					bool expanded=false;
					bool.TryParse(expandedText, out expanded);
					if(expanded){
						node.Expand();
					}
					
					DataRow builtRow=built.NewRow();
					builtRow[EmbeddedStrings.LookupString(-896206348)]=row[EmbeddedStrings.LookupString(-896206348)];
					builtRow[EmbeddedStrings.LookupString(-896218064)] =row[EmbeddedStrings.LookupString(-896218064)];
					builtRow[EmbeddedStrings.LookupString(-896206356)] =  row[EmbeddedStrings.LookupString(-896206356)];
					builtRow[EmbeddedStrings.LookupString(-896206526)]= row[EmbeddedStrings.LookupString(-896206526)];
					builtRow[EmbeddedStrings.LookupString(-896213959)]=  row[EmbeddedStrings.LookupString(-896213959)];
					builtRow[EmbeddedStrings.LookupString(-896218102)]= row[EmbeddedStrings.LookupString(-896218102)];
					builtRow[EmbeddedStrings.LookupString(-896217864)]= row[EmbeddedStrings.LookupString(-896217864)];
					builtRow[EmbeddedStrings.LookupString(-896217874)]=  row[EmbeddedStrings.LookupString(-896217874)];
					builtRow[EmbeddedStrings.LookupString(-896218026)] =row[EmbeddedStrings.LookupString(-896218026)];
					builtRow[EmbeddedStrings.LookupString(-896213974)]=row[EmbeddedStrings.LookupString(-896213974)];
					builtRow[EmbeddedStrings.LookupString(-896218052)]=node;
					built.Rows.Add(builtRow);
				}
			}
		}
		
		/// <summary>
		/// Clears all rows and writes the tree back depth-first, parents before children. With no
		/// table set it does nothing.
		/// </summary>
		private void WriteTreeToTable(){
			if(this.dataTable==null){
				return;
			}
			this.dataTable.Rows.Clear();
			this.WriteChildRows(this.rootNode);
		}
		
		/// <summary>
		/// Each row records the child's text, level, index and path, its tag's key and value, its
		/// parent's level, index and path, whether it is expanded, and its image key.
		/// BuildTreeFromTable reads these columns back.
		/// </summary>
		private void WriteChildRows(TreeNode parent){
			
			TreeNodeCollection children=parent.Nodes;
			foreach(TreeNode child in children){
				
				DataRow row=this.dataTable.NewRow();
				row[EmbeddedStrings.LookupString(-896206348)]=child.Text;
				row[EmbeddedStrings.LookupString(-896218064)] =child.Level;
				row[EmbeddedStrings.LookupString(-896206356)] =  child.Index;
				string path=this.BuildNodePath(child);
				row[EmbeddedStrings.LookupString(-896206526)]=  path;
				
				if(child.Tag!=null){
					string key=string.Empty;
					string value=string.Empty;
					PairReader.ExtractPair(child.Tag, out key, out value);
					row[EmbeddedStrings.LookupString(-896213959)]=key;
					row[EmbeddedStrings.LookupString(-896217772)]=value;
				}
				row[EmbeddedStrings.LookupString(-896218102)]=  parent.Level;
				row[EmbeddedStrings.LookupString(-896217864)]=  parent.Index;
				string parentPath=this.BuildNodePath(parent);
				row[EmbeddedStrings.LookupString(-896217874)]=parentPath;
				bool expanded=false;
				if(child.IsExpanded){
					expanded=true;
				}
				row[EmbeddedStrings.LookupString(-896218026)]= expanded;
				string imageKey=child.ImageKey;
				row[EmbeddedStrings.LookupString(-896213974)] =  imageKey;
				
				this.dataTable.Rows.Add(row);
				
				if(0<child.Nodes.Count){
					this.WriteChildRows(child);
				}
			}
		}
		
		/// <summary>
		/// Returns every node below parent in depth-first order, excluding parent itself. A with
		/// children B (holding C) and D gives B, C, D.
		/// </summary>
		private ArrayList CollectDescendants(TreeNode parent){
			
			ArrayList result=new ArrayList();
			
			TreeNodeCollection children=parent.Nodes;
			foreach(TreeNode child in children){
				result.Add(child);
				if(0<child.Nodes.Count){
					ArrayList descendants=this.CollectDescendants(child);
					for(int i=0;i<descendants.Count;i++){
						result.Add(descendants[i]);
					}
				}
			}
			return result;
		}
		
		/// <summary>
		/// A right-click selects the clicked node, so context-menu commands act on that node.
		/// </summary>
		private void TreeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e){
			if(e.Button==MouseButtons.Right){
				this.treeView.SelectedNode=e.Node;
			}
		}
		
		/// <summary>
		/// Delete asks to remove the selected node, F2 starts an in-place rename, and Return opens
		/// a selected page. Errors are shown rather than thrown.
		/// </summary>
		private void TreeView_KeyDown(object sender, KeyEventArgs e){
			try{
				this.Cursor = Cursors.WaitCursor;
				
				if(Keys.Delete==e.KeyCode){
					this.DeleteSelected();
				}
				
				if(Keys.F2==e.KeyCode){
					if(this.treeView.SelectedNode!=null){
						this.treeView.SelectedNode.BeginEdit();
					}
				}
				
				if(Keys.Return==e.KeyCode){
					if(this.treeView.SelectedNode!=null){
						this.OpenSelected();
					}
				}
			}catch(Exception ex){
				AppUtilities.ShowError(this, ex);
			}finally{
				this.Cursor = Cursors.Default;
			}
		}
		
		/// <summary>
		/// The context menu is disabled during in-place editing; AfterLabelEdit turns it back on.
		/// </summary>
		private void TreeView_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e){
			try{
			}finally{
				this.Cursor = Cursors.Default;
				if(this.ContextMenuStrip!=null){
					this.ContextMenuStrip.Enabled=false;
				}
			}
		}
		
		private void TreeView_AfterLabelEdit(object sender, NodeLabelEditEventArgs e){
			try{
				this.Cursor = Cursors.WaitCursor;
				
				// A null label means the edit was cancelled.
				if(e.Label==null){
					return;
				}
				string label=e.Label;
				if(ThemeCatalog.MaxBufferSize<label.Length){
					label=label.Substring(0, ThemeCatalog.MaxBufferSize);
				}
			}catch(Exception ex){
				AppUtilities.ShowError(this, ex);
			}finally{
				this.Cursor = Cursors.Default;
				if(this.ContextMenuStrip!=null){
					this.ContextMenuStrip.Enabled=true;
				}
			}
		}
		
		/// <summary>
		/// Unlike OpenSelected, this does not check IsPageNode; it tries whatever secondary text
		/// the clicked node carries.
		/// </summary>
		private void TreeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e){
			
			if(e.Button!=MouseButtons.Left){
				return;
			}
			try{
				this.Cursor = Cursors.WaitCursor;
				
				string path=PairReader.GetSecondaryText(e.Node.Tag);
				AppUtilities.TryOpenPath(path);
			}catch(Exception ex){
				AppUtilities.ShowError(this, ex);
			}finally{
				this.Cursor = Cursors.Default;
			}
		}
		
		#endregion
		
		#region private
		/// <summary>
		/// A page raises only the page handlers. Any other node raises the folder handlers first,
		/// then the root handlers for the root or the item handlers for every other folder.
		/// </summary>
		private void TreeView_AfterSelect(object sender, TreeViewEventArgs e){
			
			try{
				this.Cursor = Cursors.WaitCursor;
				bool isPage=this.IsPageNode(e.Node);
				if(isPage){
					if(this.pageSelectedHandler!=null){
						this.pageSelectedHandler(this, e);
					}
				}else{
					if(this.folderSelectedHandler!=null){
						this.folderSelectedHandler(this, e);
					}
					if(this.rootNode==e.Node){
						if(this.rootSelectedHandler!=null){
							this.rootSelectedHandler(this, e);
						}
					}else{
						if(this.itemSelectedHandler!=null){
							this.itemSelectedHandler(this, e);
						}
					}
				}
			}catch(Exception ex){
				AppUtilities.ShowError(this, ex);
			}finally{
				this.Cursor = Cursors.Default;
			}
		}
		#endregion
		
		/// <summary>
		/// ReadOnly blocks node drags and node drops. ReadWrite also allows Ctrl-copy. Any other
		/// mode, including the MoveOnly default, allows moves only.
		/// </summary>
		private DragMode dragMode;
		
		internal DragMode GetDragMode(){
			return this.dragMode;
		}
		internal void SetDragMode(DragMode value){
			this.dragMode=value;
		}
	}
