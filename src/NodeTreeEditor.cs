/*
 * Hosts a TreeView in which every node hangs below one fixed root, and converts that tree to and
 * from a DataTable with one row per descendant: level, index, index path, parent path, key,
 * expanded state, icon key and an optional comment. Each node carries a TextPair tag whose primary
 * text is the key and whose secondary text is the comment, and folder nodes are told apart only by
 * their FolderImageKey icon. Adding a node rewrites the table first so AppUtilities.GetNextValue
 * can derive a new key from it, while SetDataTable rebuilds the tree level by level from a table.
 * Selection, label edits, deletion and drag and drop are passed on to registered callbacks
 * according to the kind of node. A drag places a clone of the dragged subtree at the drop site
 * inside DoDragDrop, gives a copy new keys, removes the original on a move, and raises the moved
 * callback afterwards.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

/// <summary>
/// ノードをツリー表示し、DataTableとの相互変換、ドラッグ&ドロップによる移動を行うユーザーコントロール。
/// </summary>
internal sealed class NodeTreeEditor : UserControl
{
	#region メンバー変数

	// ノード削除後のイベント用の変数。
	private TreeViewEventHandler _NodeDeleted = null;
	// ルートノード選択のイベント用の変数。
	private TreeViewEventHandler _RootNodeSelected = null;
	// ルート以外のノード選択のイベント用の変数。
	private TreeViewEventHandler _ChildNodeSelected = null;
	// フォルダノード選択のイベント用の変数。
	private TreeViewEventHandler _FolderSelected = null;
	// フォルダ以外のノード選択のイベント用の変数。
	private TreeViewEventHandler _NodeSelected = null;
	// フォルダノードのラベル編集のイベント用の変数。
	private NodeLabelEditEventHandler _FolderLabelEdited = null;
	// 項目ノードのラベル編集のイベント用の変数。
	private NodeLabelEditEventHandler _ItemLabelEdited = null;

	/// <summary>
	/// ツリーの内容を格納するデータ。
	/// </summary>
	private DataTable _Table = null;
	/// <summary>
	/// 全ての表示を読み取り専用とするかどうか。
	/// </summary>
	private bool _IsReadOnly = false;
	/// <summary>
	/// ルートノードが選択されているかどうか。
	/// </summary>
	private bool _RootSelected;

	/// <summary>
	/// ルートノード。
	/// </summary>
	private TreeNode _RootNode;
	/// <summary>
	/// 新規項目の既定の名称。
	/// </summary>
	private string _DefaultItemText;
	/// <summary>
	/// 新規フォルダの既定の名称。
	/// </summary>
	private string _DefaultFolderText;
	/// <summary>
	/// 取得した選択ノード。
	/// </summary>
	private TreeNode _CapturedNode;
	/// <summary>
	/// ツリー更新中かどうか。
	/// </summary>
	private bool _IsUpdating;

	/// <summary>
	/// ドラッグ&ドロップの動作モード。
	/// </summary>
	private DragMode _DragMode;

	/// <summary>
	/// ドロップ先の配置方法。
	/// </summary>
	private DropPlacement _DropPlacement;

	// ノード移動のイベント用の変数。
	private EventQueueHandler _NodeMoved;

	/// <summary>
	/// 正常にドロップが終了しているかどうか。
	/// </summary>
	private bool _DropOk;

	/// <summary>
	/// ドロップにより追加されたノード。
	/// </summary>
	private TreeNode _DroppedNode;

	/// <summary>
	/// ドロップ先（ツリービューか親ノード）。
	/// </summary>
	private object _DropTarget;

	/// <summary>
	/// デザインで使用される項目。
	/// </summary>
	private IContainer components;

	/// <summary>
	/// ビュー。
	/// </summary>
	private TreeView _View;

	/// <summary>
	/// ツリーで使用するアイコン。
	/// </summary>
	private ImageList _Imagelist;

	/// <summary>
	/// アイコン'項目'を示す文字列
	/// </summary>
	internal static readonly string ItemImageKey = EmbeddedStrings.LookupString(-896217316);
	/// <summary>
	/// アイコン'末端項目'を示す文字列
	/// </summary>
	internal static readonly string LeafImageKey = EmbeddedStrings.LookupString(-896208578);
	/// <summary>
	/// アイコン'フォルダ'を示す文字列
	/// </summary>
	internal static readonly string FolderImageKey = EmbeddedStrings.LookupString(-896217335);

	/// <summary>
	/// Column names of the table that mirrors the tree: WriteChildRows fills these columns with one
	/// row per node below the root, and LoadNodesFromTable reads them back. The comment column is
	/// optional on both sides, and the tree-node column is only added to the working clone used
	/// while loading.
	/// </summary>
	private static readonly string COL_NAME_ITEMNAME = EmbeddedStrings.LookupString(-896206348);
	private static readonly string COL_NAME_LEVEL = EmbeddedStrings.LookupString(-896218064);
	private static readonly string COL_NAME_INDEX = EmbeddedStrings.LookupString(-896206356);
	private static readonly string COL_NAME_PATH = EmbeddedStrings.LookupString(-896206526);
	private static readonly string COL_NAME_KEY = EmbeddedStrings.LookupString(-896213959);
	private static readonly string COL_NAME_PARENT_LEVEL = EmbeddedStrings.LookupString(-896218102);
	private static readonly string COL_NAME_PARENT_INDEX = EmbeddedStrings.LookupString(-896217864);
	private static readonly string COL_NAME_PARENT_PATH = EmbeddedStrings.LookupString(-896217874);
	private static readonly string COL_NAME_EXPANDED = EmbeddedStrings.LookupString(-896218026);
	private static readonly string COL_NAME_IMAGE_KEY = EmbeddedStrings.LookupString(-896213974);
	private static readonly string COL_NAME_COMMENT = EmbeddedStrings.LookupString(-896217890);
	private static readonly string COL_NAME_TREENODE = EmbeddedStrings.LookupString(-896218052);
	#endregion

	#region コンストラクタ
	/// <summary>
	/// Sets up the inner view and creates the single root node that every other node is added
	/// below. The root carries an empty TextPair tag and the item icon. AfterSelect is subscribed
	/// here, and the other view events are subscribed in InitializeComponent.
	/// </summary>
	public NodeTreeEditor()
	{
		// コントロールの描画に関して、再描画方式を設定。
		this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
		this.SetStyle(ControlStyles.UserPaint, true);
		this.SetStyle(ControlStyles.ResizeRedraw, true);
		this.SetStyle(ControlStyles.DoubleBuffer, true);
		this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);

		//コンポーネントを配置し、初期化
		this.InitializeComponent();

		this._View.Dock = DockStyle.Fill;
		this._View.HideSelection = false;
		// This separator belongs to the view only; the paths stored in the table are built by
		// GetNodePath with ThemeCatalog.ButtonTag, not from TreeNode.FullPath.
		this._View.PathSeparator = ThemeCatalog.CookieName;
		this._View.ImageList = this._Imagelist;
		this._View.LabelEdit = true;

		this._RootSelected = false;
		this._IsUpdating = false;
		this._DefaultItemText = EmbeddedStrings.LookupString(-896217295);
		this._DefaultFolderText = EmbeddedStrings.LookupString(-896217312);
		// The root is added straight to the view's own collection, so it has Level 0 and its
		// children have Level 1, which is the level LoadNodesFromTable starts from.
		this._RootNode = this._View.Nodes.Add(EmbeddedStrings.LookupString(-896217327));
		this._RootNode.ImageKey = ItemImageKey;
		this._RootNode.SelectedImageKey = ItemImageKey;
		this._RootNode.Tag = new TextPair();
		// Dragging starts in MOVE_MODE with TYPE1_Mine_To_Brother placement, and both settings are
		// read again on every drag event after SetDragMode or SetDropPlacement.
		this._DragMode = DragMode.MOVE_MODE;
		this._DropPlacement = DropPlacement.TYPE1_Mine_To_Brother;
		this._DropOk = false;
		this._DroppedNode = null;
		this._DropTarget = null;

		// ノードが選択された時のコールバックを設定。
		this._View.AfterSelect += new TreeViewEventHandler(this._AfterSelect_Callback);
	}
	#endregion

	#region イベント登録
	/// <summary>
	/// Adds a handler without a lock. The current delegate list is read and combined with value
	/// into a new list, and CompareExchange stores that list only if the field still holds the list
	/// that was read. If another thread changed the field in between, CompareExchange returns the
	/// newer list and the loop retries with it. A null value leaves the list unchanged.
	/// </summary>
	internal void AddNodeDeletedHandler(TreeViewEventHandler value)
	{
		TreeViewEventHandler current = this._NodeDeleted;
		TreeViewEventHandler handler;
		do
		{
			handler = current;
			TreeViewEventHandler combined = (TreeViewEventHandler)Delegate.Combine(handler, value);
			current = Interlocked.CompareExchange<TreeViewEventHandler>(ref this._NodeDeleted, combined, handler);
		}
		while (current != handler);
	}

	/// <summary>
	/// Removes a handler with the same compare-and-retry loop. Delegate.Remove drops the last
	/// occurrence of value, and a value that is not registered leaves the list as it was. Removing
	/// the only handler sets the field to null, and the raising code checks for null before
	/// invoking.
	/// </summary>
	internal void RemoveNodeDeletedHandler(TreeViewEventHandler value)
	{
		TreeViewEventHandler current = this._NodeDeleted;
		TreeViewEventHandler handler;
		do
		{
			handler = current;
			TreeViewEventHandler removed = (TreeViewEventHandler)Delegate.Remove(handler, value);
			current = Interlocked.CompareExchange<TreeViewEventHandler>(ref this._NodeDeleted, removed, handler);
		}
		while (current != handler);
	}

	/// <summary>
	/// Same compare-and-retry registration, for the callback that _AfterSelect_Callback raises when
	/// the root node is selected.
	/// </summary>
	internal void AddRootNodeSelectedHandler(TreeViewEventHandler value)
	{
		TreeViewEventHandler current = this._RootNodeSelected;
		TreeViewEventHandler handler;
		do
		{
			handler = current;
			TreeViewEventHandler combined = (TreeViewEventHandler)Delegate.Combine(handler, value);
			current = Interlocked.CompareExchange<TreeViewEventHandler>(ref this._RootNodeSelected, combined, handler);
		}
		while (current != handler);
	}

	/// <summary>
	/// Same compare-and-retry removal, for the root-selection callback.
	/// </summary>
	internal void RemoveRootNodeSelectedHandler(TreeViewEventHandler value)
	{
		TreeViewEventHandler current = this._RootNodeSelected;
		TreeViewEventHandler handler;
		do
		{
			handler = current;
			TreeViewEventHandler removed = (TreeViewEventHandler)Delegate.Remove(handler, value);
			current = Interlocked.CompareExchange<TreeViewEventHandler>(ref this._RootNodeSelected, removed, handler);
		}
		while (current != handler);
	}

	/// <summary>
	/// Same compare-and-retry registration, for the callback raised when any non-folder node other
	/// than the root is selected.
	/// </summary>
	internal void AddChildNodeSelectedHandler(TreeViewEventHandler value)
	{
		TreeViewEventHandler current = this._ChildNodeSelected;
		TreeViewEventHandler handler;
		do
		{
			handler = current;
			TreeViewEventHandler combined = (TreeViewEventHandler)Delegate.Combine(handler, value);
			current = Interlocked.CompareExchange<TreeViewEventHandler>(ref this._ChildNodeSelected, combined, handler);
		}
		while (current != handler);
	}

	/// <summary>
	/// Same compare-and-retry removal, for the child-selection callback.
	/// </summary>
	internal void RemoveChildNodeSelectedHandler(TreeViewEventHandler value)
	{
		TreeViewEventHandler current = this._ChildNodeSelected;
		TreeViewEventHandler handler;
		do
		{
			handler = current;
			TreeViewEventHandler removed = (TreeViewEventHandler)Delegate.Remove(handler, value);
			current = Interlocked.CompareExchange<TreeViewEventHandler>(ref this._ChildNodeSelected, removed, handler);
		}
		while (current != handler);
	}

	/// <summary>
	/// Same compare-and-retry registration, for the callback raised when a node with the folder
	/// icon is selected.
	/// </summary>
	internal void AddFolderSelectedHandler(TreeViewEventHandler value)
	{
		TreeViewEventHandler current = this._FolderSelected;
		TreeViewEventHandler handler;
		do
		{
			handler = current;
			TreeViewEventHandler combined = (TreeViewEventHandler)Delegate.Combine(handler, value);
			current = Interlocked.CompareExchange<TreeViewEventHandler>(ref this._FolderSelected, combined, handler);
		}
		while (current != handler);
	}

	/// <summary>
	/// Same compare-and-retry removal, for the folder-selection callback.
	/// </summary>
	internal void RemoveFolderSelectedHandler(TreeViewEventHandler value)
	{
		TreeViewEventHandler current = this._FolderSelected;
		TreeViewEventHandler handler;
		do
		{
			handler = current;
			TreeViewEventHandler removed = (TreeViewEventHandler)Delegate.Remove(handler, value);
			current = Interlocked.CompareExchange<TreeViewEventHandler>(ref this._FolderSelected, removed, handler);
		}
		while (current != handler);
	}

	/// <summary>
	/// Same compare-and-retry registration, for the callback raised on every non-folder selection,
	/// the root included, before the root or child callback.
	/// </summary>
	internal void AddNodeSelectedHandler(TreeViewEventHandler value)
	{
		TreeViewEventHandler current = this._NodeSelected;
		TreeViewEventHandler handler;
		do
		{
			handler = current;
			TreeViewEventHandler combined = (TreeViewEventHandler)Delegate.Combine(handler, value);
			current = Interlocked.CompareExchange<TreeViewEventHandler>(ref this._NodeSelected, combined, handler);
		}
		while (current != handler);
	}

	/// <summary>
	/// Same compare-and-retry removal, for the non-folder selection callback.
	/// </summary>
	internal void RemoveNodeSelectedHandler(TreeViewEventHandler value)
	{
		TreeViewEventHandler current = this._NodeSelected;
		TreeViewEventHandler handler;
		do
		{
			handler = current;
			TreeViewEventHandler removed = (TreeViewEventHandler)Delegate.Remove(handler, value);
			current = Interlocked.CompareExchange<TreeViewEventHandler>(ref this._NodeSelected, removed, handler);
		}
		while (current != handler);
	}

	/// <summary>
	/// Same compare-and-retry registration, for the callback raised after a label edit on a folder
	/// node.
	/// </summary>
	internal void AddFolderLabelEditedHandler(NodeLabelEditEventHandler value)
	{
		NodeLabelEditEventHandler current = this._FolderLabelEdited;
		NodeLabelEditEventHandler handler;
		do
		{
			handler = current;
			NodeLabelEditEventHandler combined = (NodeLabelEditEventHandler)Delegate.Combine(handler, value);
			current = Interlocked.CompareExchange<NodeLabelEditEventHandler>(ref this._FolderLabelEdited, combined, handler);
		}
		while (current != handler);
	}

	/// <summary>
	/// Same compare-and-retry removal, for the folder label callback.
	/// </summary>
	internal void RemoveFolderLabelEditedHandler(NodeLabelEditEventHandler value)
	{
		NodeLabelEditEventHandler current = this._FolderLabelEdited;
		NodeLabelEditEventHandler handler;
		do
		{
			handler = current;
			NodeLabelEditEventHandler removed = (NodeLabelEditEventHandler)Delegate.Remove(handler, value);
			current = Interlocked.CompareExchange<NodeLabelEditEventHandler>(ref this._FolderLabelEdited, removed, handler);
		}
		while (current != handler);
	}

	/// <summary>
	/// Same compare-and-retry registration, for the callback raised after a label edit on a node
	/// whose icon is exactly ItemImageKey.
	/// </summary>
	internal void AddItemLabelEditedHandler(NodeLabelEditEventHandler value)
	{
		NodeLabelEditEventHandler current = this._ItemLabelEdited;
		NodeLabelEditEventHandler handler;
		do
		{
			handler = current;
			NodeLabelEditEventHandler combined = (NodeLabelEditEventHandler)Delegate.Combine(handler, value);
			current = Interlocked.CompareExchange<NodeLabelEditEventHandler>(ref this._ItemLabelEdited, combined, handler);
		}
		while (current != handler);
	}

	/// <summary>
	/// Same compare-and-retry removal, for the item label callback.
	/// </summary>
	internal void RemoveItemLabelEditedHandler(NodeLabelEditEventHandler value)
	{
		NodeLabelEditEventHandler current = this._ItemLabelEdited;
		NodeLabelEditEventHandler handler;
		do
		{
			handler = current;
			NodeLabelEditEventHandler removed = (NodeLabelEditEventHandler)Delegate.Remove(handler, value);
			current = Interlocked.CompareExchange<NodeLabelEditEventHandler>(ref this._ItemLabelEdited, removed, handler);
		}
		while (current != handler);
	}
	#endregion

	#region パブリック関数
	/// <summary>
	/// ツリービューを取得する。
	/// </summary>
	/// <returns>ツリービュー</returns>
	public TreeView GetTreeView()
	{
		return this._View;
	}

	/// <summary>
	/// ツリーアイコンを取得する。
	/// </summary>
	/// <returns>ツリーアイコン</returns>
	public ImageList GetImageList()
	{
		return this._Imagelist;
	}

	/// <summary>
	/// ツリーアイコンを設定する。
	/// </summary>
	/// <param name="imagelist">ツリーアイコン</param>
	public void SetImageList(ImageList imagelist)
	{
		// Both the field and the view are switched to the new list, and RefreshImages then
		// reassigns the icon keys of the top-level nodes so that they are looked up again in it.
		this._Imagelist = imagelist;
		this._View.ImageList = this._Imagelist;

		this.RefreshImages();
	}

	/// <summary>
	/// ツリーの内容を格納したDataTableを取得する。
	/// </summary>
	/// <returns>ツリーの内容を格納したDataTable</returns>
	public DataTable GetDataTable()
	{
		// ツリーの内容をテーブルへ書き出す。
		this.WriteNodesToTable();

		// Returns the same instance that was passed to SetDataTable, rewritten from the current
		// tree. Its rows are cleared and refilled again by every later write, including those done
		// by InsertNode, AddFolderWithDialog and copy drops. With no table set, null is returned.
		return this._Table;
	}

	/// <summary>
	/// ツリーの内容を格納したDataTableを設定する。
	/// </summary>
	/// <param name="table">ツリーの内容を格納したDataTable</param>
	public void SetDataTable(DataTable table)
	{
		// Only the reference is kept. LoadNodesFromTable sorts and filters a copy, and later
		// writes go back into this same instance. Passing null empties the tree below the root.
		this._Table = table;
		this.LoadNodesFromTable();
	}

	/// <summary>
	/// 全ての表示を読み取り専用とするかどうかを取得する。
	/// </summary>
	/// <returns>全ての表示を読み取り専用とするかどうか</returns>
	public bool GetIsReadOnly()
	{
		return this._IsReadOnly;
	}

	/// <summary>
	/// 全ての表示を読み取り専用とするかどうかを設定する。
	/// </summary>
	/// <param name="isReadOnly">全ての表示を読み取り専用とするかどうか</param>
	public void SetIsReadOnly(bool isReadOnly)
	{
		this._IsReadOnly = isReadOnly;
	}

	/// <summary>
	/// ルートノードが選択されているかどうかを取得する。
	/// </summary>
	/// <returns>ルートノードが選択されているかどうか</returns>
	public bool RefreshRootSelected()
	{
		// The flag is recomputed from the view's current selection on each call, because clicks,
		// keys and drops change the selection without updating the flag.
		this._RootSelected = false;
		if (this._RootNode == this._View.SelectedNode)
		{
			this._RootSelected = true;
		}
		return this._RootSelected;
	}

	/// <summary>
	/// ルートノードを選択するかどうかを設定する。
	/// </summary>
	/// <param name="selectRootNode">ルートノードを選択するかどうか</param>
	public void SetRootSelected(bool selectRootNode)
	{
		// False only clears the flag and leaves the selection alone. True selects the root, and
		// when the selection actually changes this raises the selection callbacks.
		this._RootSelected = selectRootNode;
		if (this._RootNode != null && this._RootSelected)
		{
			this._View.SelectedNode = this._RootNode;
		}
	}

	/// <summary>
	/// ルートノードを取得する。
	/// </summary>
	/// <returns>ルートノード</returns>
	public TreeNode GetRootNode()
	{
		return this._RootNode;
	}
	#endregion

	#region 内部関数
	/// <summary>
	/// 選択ノードのキーを取得する。
	/// </summary>
	/// <returns>選択ノードのキー</returns>
	internal string GetSelectedKey()
	{
		// When nothing is selected, the root is selected first, which raises the selection
		// callbacks, and the root's key is returned. Reading the key can therefore change the
		// selection.
		string key = null;

		// 選択ノードが無い場合。
		if (this._View.SelectedNode == null)
		{
			// ルートノードを選択し、そのキーとする。
			this._View.SelectedNode = this._RootNode;
			key = PairReader.GetPrimaryText(this._RootNode.Tag);
		}
		else
		{
			// 選択ノードからキーを取得。
			key = PairReader.GetPrimaryText(this._View.SelectedNode.Tag);
		}
		return key;
	}

	/// <summary>
	/// フォルダノードが選択されているかどうかを取得する。
	/// </summary>
	/// <returns>フォルダノードが選択されているかどうか</returns>
	internal bool IsFolderSelected()
	{
		bool isFolder = false;
		TreeNode node = this._View.SelectedNode;
		// A node counts as a folder only when its ImageKey equals FolderImageKey. Changing a
		// node's icon therefore changes how selection, insertion, label edits and drops treat it.
		if (node != null && NodeTreeEditor.FolderImageKey == node.ImageKey)
		{
			isFolder = true;
		}
		return isFolder;
	}

	/// <summary>
	/// 新規項目の既定の名称を取得する。
	/// </summary>
	/// <returns>新規項目の既定の名称</returns>
	internal string GetDefaultItemText()
	{
		return this._DefaultItemText;
	}

	/// <summary>
	/// 新規項目の既定の名称を設定する。
	/// </summary>
	/// <param name="text">新規項目の既定の名称</param>
	internal void SetDefaultItemText(string text)
	{
		this._DefaultItemText = text;
	}

	/// <summary>
	/// 新規フォルダの既定の名称を取得する。
	/// </summary>
	/// <returns>新規フォルダの既定の名称</returns>
	internal string GetDefaultFolderText()
	{
		return this._DefaultFolderText;
	}

	/// <summary>
	/// 新規フォルダの既定の名称を設定する。
	/// </summary>
	/// <param name="text">新規フォルダの既定の名称</param>
	internal void SetDefaultFolderText(string text)
	{
		this._DefaultFolderText = text;
	}

	/// <summary>
	/// 選択ノードを取得する。
	/// </summary>
	/// <returns>選択ノード</returns>
	internal TreeNode CaptureSelectedNode()
	{
		// Records the selection in _CapturedNode as well as returning it; the result is null when
		// nothing is selected.
		this._CapturedNode = this._View.SelectedNode;
		return this._CapturedNode;
	}

	/// <summary>
	/// ツリー更新中かどうかを取得する。
	/// </summary>
	/// <returns>ツリー更新中かどうか</returns>
	internal bool IsUpdating()
	{
		// True only while MoveSelectedUp, MoveSelectedDown or a DragOver pass is running, so
		// selection handlers reached from those steps can tell them apart from ordinary selection.
		return this._IsUpdating;
	}

	/// <summary>
	/// 項目ノードを作成する。
	/// </summary>
	/// <returns>ノードを作成できたかどうか</returns>
	internal bool AddLeafItem()
	{
		// Always a non-folder node with the default name and an empty comment, placed through
		// InsertNode.
		return this.AddItem(false);
	}

	/// <summary>
	/// 既定の名称でノードを作成する。
	/// </summary>
	/// <param name="isFolder">フォルダノードかどうか</param>
	/// <returns>ノードを作成できたかどうか</returns>
	internal bool AddItem(bool isFolder)
	{
		return this.InsertNode(isFolder, null, string.Empty);
	}

	/// <summary>
	/// 選択ノードの直下にノードを作成し、編集状態にする。
	/// </summary>
	/// <param name="isFolder">フォルダノードかどうか</param>
	/// <param name="itemName">ノードの名称（nullの場合は既定の名称）</param>
	/// <param name="comment">コメント</param>
	/// <returns>ノードを作成できたかどうか</returns>
	internal bool InsertNode(bool isFolder, string itemName, string comment)
	{
		TreeNode selectedNode = this._View.SelectedNode;
		if (selectedNode == null)
		{
			selectedNode = this._RootNode;
		}
		// A new node is only added under a node that does not show the folder icon; with no
		// selection it is added under the root node.
		if (NodeTreeEditor.FolderImageKey == selectedNode.ImageKey)
		{
			return false;
		}

		// A null itemName gets a fixed prefix followed by the default folder or item text; any
		// other value, even an empty string, is used as given.
		string newItemName = String.Empty;
		if (itemName == null)
		{
			newItemName = EmbeddedStrings.LookupString(-896217098);
			if (isFolder)
			{
				newItemName += this._DefaultFolderText;
			}
			else
			{
				newItemName += this._DefaultItemText;
			}
		}
		else
		{
			newItemName = itemName;
		}

		// キーの採番のため、テーブルを現在のツリーの内容で更新しておく。
		this.WriteNodesToTable();

		// 選択されているノードの直下へノード追加。
		TreeNode newNode = selectedNode.Nodes.Add(newItemName);

		// The table was written before the node was added, so it holds every existing key but no
		// row for the new node. GetNextValue derives the next key from the key column of that
		// snapshot.
		string key = AppUtilities.GetNextValue(this._Table, COL_NAME_KEY);

		TextPair tag = new TextPair();
		tag.SetPrimary(key);
		tag.SetSecondary(comment);

		newNode.Tag = tag;

		// The icon stored here decides later behavior: a folder icon blocks insertion and drops
		// under the node, and _AfterLabelEdit_Callback raises a callback only for the folder or
		// item icon.
		string icon = NodeTreeEditor.LeafImageKey;
		if (isFolder)
		{
			icon = NodeTreeEditor.FolderImageKey;
		}
		newNode.ImageKey = icon;
		newNode.SelectedImageKey = icon;

		// 展開しておく。
		if ( ! selectedNode.IsExpanded)
		{
			selectedNode.Expand();
		}
		// Selecting the new node raises _AfterSelect_Callback before editing starts, so selection
		// handlers see the node while it still has its default name.
		this._View.SelectedNode = newNode;
		if ( ! newNode.IsVisible)
		{
			newNode.EnsureVisible();
		}
		// 編集状態へ移行。
		newNode.BeginEdit();
		// True is returned as soon as editing starts; the typed name is applied later in
		// _AfterLabelEdit_Callback.
		return true;
	}

	/// <summary>
	/// ダイアログで名称を入力させ、選択ノードの直下にノードを作成する。
	/// </summary>
	/// <returns>ノードを作成できたかどうか</returns>
	internal bool AddFolderWithDialog()
	{
		// Cancelling the dialog returns false and changes nothing. Unlike InsertNode, this path
		// sets no icon, makes no folder check and starts no label edit.
		InputDialog fm = new InputDialog();
		fm.Text = EmbeddedStrings.LookupString(-896206880);
		if (DialogResult.Cancel == fm.ShowDialog(this))
		{
			return false;
		}

		string newItemName = fm.InputText();
		TreeNode node = this._View.SelectedNode;

		// The node is added before the table is rewritten, so the table also gets a row for it.
		// That row has no key, because the node's Tag is still null when it is written.
		TreeNode newNode = node.Nodes.Add(newItemName);

		// キーの採番のため、テーブルを現在のツリーの内容で更新しておく。
		this.WriteNodesToTable();
		string key = AppUtilities.GetNextValue(this._Table, COL_NAME_KEY);

		TextPair tag = new TextPair();
		tag.SetPrimary(key);
		tag.SetSecondary(String.Empty);
		newNode.Tag = tag;

		this._View.SelectedNode = newNode;
		return true;
	}

	/// <summary>
	/// 選択ノードを編集状態にする。
	/// </summary>
	/// <returns>編集状態にできたかどうか</returns>
	internal bool EditSelectedLabel()
	{
		// Expects a selected node. True is returned once editing starts, and the result goes
		// through the label-edit callbacks.
		TreeNode node = this._View.SelectedNode;
		node.BeginEdit();
		return true;
	}

	/// <summary>
	/// ダイアログを使用して選択ノードの名称を変更する。
	/// </summary>
	/// <returns>名称を変更できたかどうか</returns>
	internal bool RenameSelected()
	{
		// Setting Text directly, as done below, does not go through the label-edit callbacks, so a
		// rename made through the dialog raises no folder or item label event.
		TreeNode selectedNode = this._View.SelectedNode;
		string name = selectedNode.Text;

		using (SearchDialog fm = new SearchDialog())
		{
			fm.Text = EmbeddedStrings.LookupString(-896217119);
			fm.SetCaption(name);
			if (DialogResult.Cancel == fm.ShowDialog(this))
			{
				return false;
			}
			name = fm.GetCaption();
		}

		selectedNode.Text = name;
		return true;
	}

	/// <summary>
	/// 確認の上、選択ノードを削除する。
	/// </summary>
	/// <returns>ノードを削除できたかどうか</returns>
	internal bool DeleteSelected()
	{
		// Nothing selected and the root node are both refused with false, before any confirmation
		// is shown.
		TreeNode selectedNode = this._View.SelectedNode;
		if (selectedNode == null)
		{
			return false;
		}

		if (this._RootNode == selectedNode)
		{
			// ルートノードは消せないため。
			return false;
		}

		string text = selectedNode.Text;
		string message = string.Empty;

		// フォルダノードを削除する場合のメッセージ
		if (NodeTreeEditor.FolderImageKey == selectedNode.ImageKey)
		{
			// Folder nodes get a shorter message built around the node text. Other nodes get extra
			// leading text before the same closing part.
			message = message + EmbeddedStrings.LookupString(-896217136) + text + EmbeddedStrings.LookupString(-896217128);
			message += EmbeddedStrings.LookupString(-896211037);
		}
		else
		{
			message += EmbeddedStrings.LookupString(-896217159);
			message += EmbeddedStrings.LookupString(-896217216);
			message += EmbeddedStrings.LookupString(-896212899);
			message = message + EmbeddedStrings.LookupString(-896217136) + text + EmbeddedStrings.LookupString(-896217128);
			message += EmbeddedStrings.LookupString(-896211037);
		}
		// Only Cancel keeps the node; any other result goes on to removal.
		if (DialogResult.Cancel == AppUtilities.ConfirmOkCancel(this, message))
		{
			return false;
		}

		// ノードを削除する。
		this._View.Nodes.Remove(selectedNode);

		// 削除したノードを通知する。
		if (this._NodeDeleted != null)
		{
			// Handlers receive the removed node, with its subtree, after the removal call. In this
			// code the deleted callback is raised only here, not from RemoveNodesByKeys.
			TreeViewEventArgs args = new TreeViewEventArgs(selectedNode);
			this._NodeDeleted(this, args);
		}
		return true;
	}

	/// <summary>
	/// 指定したキーを持つノードを削除する。
	/// </summary>
	/// <param name="deletedKeys">削除するノードのキー</param>
	internal void RemoveNodesByKeys(String[] deletedKeys)
	{
		string key;
		// Each key is looked up in the whole tree below the root. Keys that match no node are
		// skipped, and no deleted callback is raised. A null array throws when its Length is read.
		for (int i = 0; i < deletedKeys.Length; i++)
		{
			key = deletedKeys[i];
			TreeNode node = this.FindNodeByKey(key);
			if (node != null)
			{
				this._View.Nodes.Remove(node);
			}
		}
	}

	/// <summary>
	/// 上へノードを移動する。
	/// </summary>
	/// <returns>上へノードを移動できたかどうか</returns>
	internal bool MoveSelectedUp()
	{
		try
		{
			// The flag and the update suspension are set before any check, so the finally block
			// undoes them after every early return as well as after a move.
			this._IsUpdating = true;

			this._View.SuspendLayout();
			this._View.BeginUpdate();

			TreeNode node = this._View.SelectedNode;
			if (node == null)
			{
				return false;
			}
			// The root is refused here. Any other top-level node is refused by the parent check
			// below, because it has no parent.
			if (this._RootNode == node)
			{
				// ルートノードは移動できないため。
				return false;
			}
			TreeNode parent = node.Parent;
			if (parent == null)
			{
				return false;
			}
			// A node that is the only child has no sibling to swap with.
			int brotherCount = parent.Nodes.Count;
			if (1 == brotherCount)
			{
				// 兄弟が居無いため。
				return false;
			}
			// Example: with siblings A, B, C and B selected at index 1, the target is 0. Removing
			// B leaves A, C, and inserting at 0 gives B, A, C.
			int index = node.Index;
			if (index == 0)
			{
				// 上に移動できないため。
				return false;
			}

			// 移動先となる添字
			int tointIndex = index - 1;

			// ノードを削除し。
			parent.Nodes.Remove(node);
			// 上へ挿入。
			parent.Nodes.Insert(tointIndex, node);

			// 移動したノードを選択しておく。
			this._View.SelectedNode = node;

			return true;
		}
		finally
		{
			this._View.EndUpdate();
			this._View.ResumeLayout();
			this._IsUpdating = false;
		}
	}

	/// <summary>
	/// 下へノードを移動する。
	/// </summary>
	/// <returns>下へノードを移動できたかどうか</returns>
	internal bool MoveSelectedDown()
	{
		try
		{
			// Same flag, suspension and finally handling as MoveSelectedUp.
			this._IsUpdating = true;

			this._View.SuspendLayout();
			this._View.BeginUpdate();

			TreeNode node = this._View.SelectedNode;
			if (node == null)
			{
				return false;
			}
			if (this._RootNode == node)
			{
				// ルートノードは移動できないため。
				return false;
			}
			TreeNode parent = node.Parent;
			if (parent == null)
			{
				return false;
			}
			int brotherCount = parent.Nodes.Count;
			if (1 == brotherCount)
			{
				// 兄弟が居無いため。
				return false;
			}
			// Example: with siblings A, B, C and B at index 1, the target is 2. Removing B leaves
			// A, C, and inserting at 2 gives A, C, B. The last sibling cannot move down.
			int index = node.Index;
			if (index == (brotherCount - 1))
			{
				// 下に移動できないため。
				return false;
			}

			// 移動先となる添字
			int towardIndex = index + 1;

			// ノードを削除し。
			parent.Nodes.Remove(node);
			// 下へ挿入。
			parent.Nodes.Insert(towardIndex,  node);

			// 移動したノードを選択しておく。
			this._View.SelectedNode = node;

			return true;
		}
		finally
		{
			this._View.EndUpdate();
			this._View.ResumeLayout();
			this._IsUpdating = false;
		}
	}

	/// <summary>
	/// 一旦、ツリーをすべて消去する。
	/// </summary>
	internal void ClearItems()
	{
		// Only the root's children are removed. The root keeps its text and tag and becomes the
		// selection. The table is not touched until the next write.
		this._RootNode.Nodes.Clear();
		this._View.SelectedNode = this._RootNode;
	}

	/// <summary>
	/// ノードのアイコンを再設定する。
	/// </summary>
	internal void RefreshImages()
	{
		// Goes over the top-level nodes of the view, that is the root added in the constructor,
		// and reassigns each one's own keys so that they are looked up again in the current image
		// list.
		for (int i = 0; i < this._View.Nodes.Count; i++)
		{
			TreeNode node = this._View.Nodes[i];
			node.ImageKey = node.ImageKey;
			node.SelectedImageKey = node.SelectedImageKey;

			// ノードの配下ノードを処理する。
			this.VisitDescendants(node);
		}
	}

	/// <summary>
	/// 配下ノードを順に辿る。
	/// </summary>
	/// <param name="rootNode">開始とするノード</param>
	internal void VisitDescendants(TreeNode rootNode)
	{
		if (0 < rootNode.Nodes.Count)
		{
			ArrayList allNodes = this.GetAllNodes(rootNode);
			for (int i = 0; i < allNodes.Count; i++)
			{
				TreeNode node = (TreeNode)allNodes[i];
			}
		}
	}

	/// <summary>
	/// キーを指定してノードを選択する。
	/// </summary>
	/// <param name="key">選択するノードのキー</param>
	internal void SelectByKey(String key)
	{
		// 指定が無い場合は、ルートノードを選択する。
		if (key.Length == 0)
		{
			// An empty key selects the root. The key must not be null, because its Length is read
			// first. A key that matches no node leaves the selection unchanged.
			this._View.SelectedNode = this._RootNode;
			return;
		}
		TreeNode node = this.FindNodeByKey(key);
		if (node != null)
		{
			this._View.SelectedNode = node;
		}
	}

	/// <summary>
	/// キーを指定して、ノードを探す。
	/// </summary>
	/// <param name="key">ノードのキー</param>
	/// <returns>発見したノードか、null</returns>
	internal TreeNode FindNodeByKey(String key)
	{
		// Searches the root's descendants in GetAllNodes order and returns the first whose primary
		// tag text equals the key as a string value. The root itself is never compared.
		ArrayList allNodes = this.GetAllNodes(this._RootNode);
		for (int i = 0; i < allNodes.Count; i++)
		{
			TreeNode node = (TreeNode)allNodes[i];
			if (PairReader.GetPrimaryText(node.Tag) == key)
			{
				return node;
			}
		}
		return null;
	}

	/// <summary>
	/// キーを指定して、指定ノードの配下からノードを探す。
	/// </summary>
	/// <param name="key">ノードのキー</param>
	/// <param name="tNode">開始とするノード</param>
	/// <returns>発見したノードか、null</returns>
	internal TreeNode FindChildByKey(string key, TreeNode tNode)
	{
		// An empty key returns the start node itself. Otherwise only the start node's descendants
		// are searched, and null is returned when none matches.
		if (key.Length == 0)
		{
			return tNode;
		}

		ArrayList stateObjects = this.GetAllNodes(tNode);
		for (int i = 0; i < stateObjects.Count; i++)
		{
			TreeNode node = (TreeNode)stateObjects[i];
			if (PairReader.GetPrimaryText(node.Tag) == key)
			{
				return node;
			}
		}
		return null;
	}

	/// <summary>
	/// テーブルの展開状態に従ってノードを展開する。
	/// </summary>
	/// <param name="rootNode">親ノード</param>
	/// <param name="table">展開状態を格納したDataTable</param>
	internal void ExpandNodesFromTable(TreeNode rootNode, DataTable table)
	{
		// ツリーの子供を回す。
		TreeNodeCollection childNodes = rootNode.Nodes;
		// Every tagged node at any depth, reached through the recursion below, is matched to the
		// table row for its key. Nodes are only expanded here, never collapsed, and a node whose
		// key has no row keeps its current state.
		foreach (TreeNode node in childNodes)
		{
			if (node.Tag != null)
			{
				String key = PairReader.GetPrimaryText(node.Tag);
				try
				{
					// Any exception from building or running the filter, or from reading the
					// expanded column, is swallowed. A bad row therefore only leaves that node
					// unexpanded.
					String filter = EmbeddedStrings.LookupString(-896218015) + key + EmbeddedStrings.LookupString(-896207295);
					DataRow[] rows = table.Select(filter);
					// 該当する行の'展開'ステータスを参照する。
					if (0 < rows.Length)
					{
						DataRow row = rows[0];
						// The column's text is parsed with Boolean.TryParse. Bools written by
						// WriteChildRows read back as true or false, and unparsable text counts as
						// not expanded.
						String r = row[COL_NAME_EXPANDED].ToString();
						bool b = false;
						Boolean.TryParse(r, out b);
						if (b)
						{
							node.Expand();
						}
					}
				}
				catch
				{
				}
			}

			if (0 < node.Nodes.Count)
			{
				// ノードを再帰処理する。
				this.ExpandNodesFromTable(node, table);
			}
		}
	}

	/// <summary>
	/// ノードのパスを作成する。
	/// </summary>
	/// <param name="brandchNode">末端から親に向かって、パスを作成するノード。</param>
	/// <returns>ノードのパス</returns>
	internal String GetNodePath(TreeNode branchNode)
	{
		// 現在インデックス
		int index = branchNode.Index;
		// Builds the path from the node up to the root: each ancestor's index is formatted with
		// ThemeCatalog.ButtonText and put in front, joined with ThemeCatalog.ButtonTag. Example: a
		// node at index 2, whose parent is at index 1 below the root at index 0, gives the entries
		// 0, 1, 2 in that order. The root on its own gives just its index.
		String path = index.ToString(ThemeCatalog.ButtonText);

		// 親から順にインデックスを連結する。
		String parentPath = path;
		TreeNode currentNode = branchNode;
		while (true)
		{
			// 親ノード
			TreeNode parentNode = currentNode.Parent;
			if (parentNode == null)
			{
				break;
			}

			// 親インデックス
			int parentIndex = parentNode.Index;
			String pIndex = parentIndex.ToString(ThemeCatalog.ButtonText);
			parentPath = pIndex + ThemeCatalog.ButtonTag + parentPath;

			// The walk stops after adding the root's index, so every path below the root starts
			// with it. A node with no parent ends the walk as well.
			if (parentNode == this._RootNode)
			{
				break;
			}

			currentNode = parentNode;
		}
		return parentPath;
	}
	#endregion

	#region プライベート関数
	/// <summary>
	/// DataTableからツリーを再作成する。
	/// </summary>
	private void LoadNodesFromTable()
	{
		// The root's children are cleared before the null check, so a null table leaves only the
		// root.
		this._RootNode.Nodes.Clear();

		if (this._Table == null)
		{
			return;
		}

		// Sorting and filtering run on the DefaultView of a copy, so the caller's table and its
		// own default view stay unchanged.
		DataTable table = this._Table.Copy();

		// 最大の水準を取得する。
		DataView view = table.DefaultView;
		// The loop below runs from level 1 up to the level read from the first sorted row. An
		// empty table leaves 0 and builds nothing. The value goes through Convert.ToInt32, so a
		// non-numeric level throws.
		int level = 0;
		view.Sort = EmbeddedStrings.LookupString(-896218047);
		if (0 < view.Count)
		{
			DataRowView vw = view[0];
			level = Convert.ToInt32(vw[COL_NAME_LEVEL]);
		}

		// 親を探すため、作成したノードを格納するテーブル。
		DataTable clone = this._Table.Clone();
		if (!clone.Columns.Contains(COL_NAME_TREENODE))
		{
			clone.Columns.Add(COL_NAME_TREENODE, typeof(Object));
		}

		// Levels are handled in increasing order, so every parent one level up is already recorded
		// in the clone when its children are handled. Example: a level 3 row with parent path 0,
		// 1, 2 is attached to the level 2 node recorded with path 0, 1, 2.
		for (int i = 1; i <= level; i++)
		{
			// 水準で絞込
			view.RowFilter = EmbeddedStrings.LookupString(-896218071) + i;
			view.Sort = EmbeddedStrings.LookupString(-896218092);
			for (int j = 0; j < view.Count; j++)
			{
				DataRowView vw = view[j];
				String text = vw[COL_NAME_ITEMNAME].ToString();
				String parentPath = vw[COL_NAME_PARENT_PATH].ToString();
				String key = vw[COL_NAME_KEY].ToString();
				String icon = vw[COL_NAME_IMAGE_KEY].ToString();
				String comment = String.Empty;
				// The comment column is optional; without it, every node gets an empty comment.
				if (table.Columns.Contains(COL_NAME_COMMENT))
				{
					comment = vw[COL_NAME_COMMENT].ToString();
				}

				// ツリーへ表示
				TreeNode childNode = new TreeNode();
				childNode.Text = text;
				childNode.ImageKey = icon;
				childNode.SelectedImageKey = icon;

				TextPair tag = new TextPair();
				tag.SetPrimary(key);
				tag.SetSecondary(comment);
				childNode.Tag = tag;

				// Level 1 rows are children of the root, which has Level 0, so they need no parent
				// lookup.
				if (i == 1)
				{
					// ルートの子供
					this._RootNode.Nodes.Add(childNode);
				}
				else
				{
					// フィルタリングで親を探す。
					DataView view2 = clone.DefaultView;
					// The parent is found by matching this row's stored parent path against the
					// paths of nodes already built, and the first match in the view is used. With
					// no match, the node is recorded in the clone but not added to the tree.
					view2.RowFilter = EmbeddedStrings.LookupString(-896217905) + parentPath + EmbeddedStrings.LookupString(-896207295);
					if (0 < view2.Count)
					{
						DataRowView vw2 = view2[0];
						// 親に対して、子供を追加する。
						TreeNode treeNode = (TreeNode)vw2[COL_NAME_TREENODE];
						treeNode.Nodes.Add(childNode);
					}
				}

				// Parsed the same way as in ExpandNodesFromTable; unparsable text leaves the node
				// collapsed.
				String isExpand = vw[COL_NAME_EXPANDED].ToString();
				bool expanded = false;
				Boolean.TryParse(isExpand, out expanded);
				if (expanded)
				{
					childNode.Expand();
				}

				// 作成したノードを記録する。
				DataRow newRow = clone.NewRow();
				// Of these copied columns, only the path and the node object are read back, by the
				// parent lookup above.
				newRow[COL_NAME_ITEMNAME] = vw[COL_NAME_ITEMNAME];
				newRow[COL_NAME_LEVEL] = vw[COL_NAME_LEVEL];
				newRow[COL_NAME_INDEX] = vw[COL_NAME_INDEX];
				newRow[COL_NAME_PATH] = vw[COL_NAME_PATH];
				newRow[COL_NAME_KEY] = vw[COL_NAME_KEY];
				newRow[COL_NAME_PARENT_LEVEL] = vw[COL_NAME_PARENT_LEVEL];
				newRow[COL_NAME_PARENT_INDEX] = vw[COL_NAME_PARENT_INDEX];
				newRow[COL_NAME_PARENT_PATH] = vw[COL_NAME_PARENT_PATH];
				newRow[COL_NAME_EXPANDED] = vw[COL_NAME_EXPANDED];
				newRow[COL_NAME_IMAGE_KEY] = vw[COL_NAME_IMAGE_KEY];
				newRow[COL_NAME_TREENODE] = childNode;
				clone.Rows.Add(newRow);
			}
		}
	}

	/// <summary>
	/// ツリーの内容をDataTableへ書き出す。
	/// </summary>
	private void WriteNodesToTable()
	{
		// Without a table nothing is written. Otherwise all rows are cleared first, so the table
		// always holds the whole current tree rather than a merge.
		if (this._Table == null)
		{
			return;
		}

		this._Table.Rows.Clear();

		// The root itself gets no row; rows start with its children at level 1.
		this.WriteChildRows(this._RootNode);
	}

	/// <summary>
	/// 配下ノードをDataRowに格納する。
	/// </summary>
	/// <param name="parentNode">親となるノード</param>
	private void WriteChildRows(TreeNode parentNode)
	{
		// ツリーの子供を回す。
		TreeNodeCollection childNodeS = parentNode.Nodes;

		foreach (TreeNode node in childNodeS)
		{
			// Rows are added with each node's row before the rows of its children.
			// LoadNodesFromTable does not depend on this order, because it regroups the rows by
			// level.
			DataRow row = this._Table.NewRow();
			row[COL_NAME_ITEMNAME] = node.Text;
			row[COL_NAME_LEVEL] = node.Level;
			row[COL_NAME_INDEX] = node.Index;
			String path = this.GetNodePath(node);
			row[COL_NAME_PATH] = path;
			// A node without a tag gets no key and no comment, so those columns keep their
			// defaults.
			if (node.Tag != null)
			{
				String iKey = String.Empty;
				String iComment = String.Empty;
				PairReader.ExtractPair(node.Tag, out iKey, out iComment);
				row[COL_NAME_KEY] = iKey;
				if (this._Table.Columns.Contains(COL_NAME_COMMENT))
				{
					row[COL_NAME_COMMENT] = iComment;
				}
			}
			row[COL_NAME_PARENT_LEVEL] = parentNode.Level;
			row[COL_NAME_PARENT_INDEX] = parentNode.Index;

			// The parent columns describe the direct parent, so all children of the root share the
			// root's one-entry path.
			String parentPath = this.GetNodePath(parentNode);
			row[COL_NAME_PARENT_PATH] = parentPath;

			bool isExpanded = false;
			if (node.IsExpanded)
			{
				isExpanded = true;
			}
			// Stored as a bool and read back through Boolean.TryParse on its text in both loading
			// paths.
			row[COL_NAME_EXPANDED] = isExpanded;

			String icon = node.ImageKey;
			// The icon key is the only record of whether a node is a folder, so it is saved and
			// restored unchanged.
			row[COL_NAME_IMAGE_KEY] = icon;

			this._Table.Rows.Add(row);

			// ノードを再帰処理する場合。
			if (0 < node.Nodes.Count)
			{
				this.WriteChildRows(node);
			}
		}
	}

	/// <summary>
	/// 配下ノードを再帰処理で集める。
	/// </summary>
	/// <param name="parentNode">上位ノード</param>
	/// <returns>ノードの一覧</returns>
	private ArrayList GetAllNodes(TreeNode parentNode)
	{
		// Collects depth first, each node before its children: for root children A (with A1, A2)
		// and B, the list is A, A1, A2, B. The start node is not included. Every level builds its
		// own list, which is copied into the caller's list.
		ArrayList stateObjects = new ArrayList();
		TreeNodeCollection childNodeS = parentNode.Nodes;

		foreach (TreeNode childNode in childNodeS)
		{
			stateObjects.Add(childNode);
			if (0 < childNode.Nodes.Count)
			{
				ArrayList subStateObjects = this.GetAllNodes(childNode);
				for (int i = 0; i < subStateObjects.Count; i++)
				{
					stateObjects.Add(subStateObjects[i]);
				}
			}
		}
		return stateObjects;
	}
	#endregion

	#region コールバック
	private void _ContextMenu_Callback(object sender, TreeNodeMouseClickEventArgs e)
	{
		// Only right clicks move the selection, so a context menu works on the clicked node; left
		// clicks are left to the view's own handling.
		if (e.Button == MouseButtons.Right)
		{
			// 右クリックしたときのみ、選択状態を更新する。
			this._View.SelectedNode = e.Node;
		}
	}

	/// <summary>
	/// キー操作に応じて、ノードの削除、編集を行う。
	/// </summary>
	/// <param name="sender">イベント発生者</param>
	/// <param name="e">イベント引数</param>
	private void _DataViewer_Callback(object sender, KeyEventArgs e)
	{
		try
		{
			// Delete goes through DeleteSelected, which still asks for confirmation and refuses
			// the root. F2 starts editing the selection. Exceptions are shown instead of
			// propagating, and the cursor is restored in every case.
			this.Cursor = Cursors.WaitCursor;
			if (Keys.Delete == e.KeyCode)
			{
				this.DeleteSelected();
			}
			if (Keys.F2 == e.KeyCode && this._View.SelectedNode != null)
			{
				this._View.SelectedNode.BeginEdit();
			}
		}
		catch (Exception er)
		{
			AppUtilities.ShowError(this, er);
		}
		finally
		{
			this.Cursor = Cursors.Default;
		}
	}

	/// <summary>
	/// ノードの編集開始時に、コンテキストメニューを無効にする。
	/// </summary>
	/// <param name="sender">イベント発生者</param>
	/// <param name="e">イベント引数</param>
	private void _BeforeLabelEdit_Callback(object sender, NodeLabelEditEventArgs e)
	{
		// The context menu stays disabled while a label is being edited. It is enabled again in
		// the finally block of _AfterLabelEdit_Callback, which also runs when the edit returns
		// early.
		this.Cursor = Cursors.Default;
		if (this.ContextMenuStrip != null)
		{
			this.ContextMenuStrip.Enabled = false;
		}
	}

	/// <summary>
	/// ノードの編集終了時に、名称を反映し、ノードの種類に応じたイベントを発生させる。
	/// </summary>
	/// <param name="sender">イベント発生者</param>
	/// <param name="e">イベント引数</param>
	private void _AfterLabelEdit_Callback(object sender, NodeLabelEditEventArgs e)
	{
		try
		{
			this.Cursor = Cursors.WaitCursor;
			// A null label means the edit produced no new text, so nothing is applied or raised;
			// the finally block still enables the menu again.
			if (e.Label == null)
			{
				return;
			}
			string item = e.Label;
			// Labels longer than ThemeCatalog.MaxBufferSize are cut to that many characters.
			if (ThemeCatalog.MaxBufferSize < item.Length)
			{
				item = item.Substring(0, ThemeCatalog.MaxBufferSize);
			}
			// The node text is set before the callbacks run, so handlers find the shortened name
			// in e.Node.Text, while e.Label still holds the full typed text.
			e.Node.Text = item;

			// フォルダノードの場合。
			if (FolderImageKey == e.Node.ImageKey)
			{
				if (this._FolderLabelEdited != null)
				{
					this._FolderLabelEdited(this, e);
				}
			}
			else if (ItemImageKey == e.Node.ImageKey && this._ItemLabelEdited != null)
			{
				// Reached only for the item icon; a node with any other non-folder icon raises no
				// label callback.
				this._ItemLabelEdited(this, e);
			}
		}
		catch (Exception ex)
		{
			AppUtilities.ShowError(this, ex);
		}
		finally
		{
			this.Cursor = Cursors.Default;
			if (this.ContextMenuStrip != null)
			{
				this.ContextMenuStrip.Enabled = true;
			}
		}
	}

	private void _AfterSelect_Callback(object sender, TreeViewEventArgs e)
	{
		try
		{
			// Folder selections raise only the folder callback. Every other node raises the node
			// callback first and then either the root or the child callback. Selections made in
			// code, as in InsertNode and GetSelectedKey, also come through here.
			this.Cursor = Cursors.WaitCursor;

			// フォルダノードの場合
			if (FolderImageKey == e.Node.ImageKey)
			{
				if (this._FolderSelected != null)
				{
					this._FolderSelected(this, e);
				}
			}
			else
			{
				if (this._NodeSelected != null)
				{
					this._NodeSelected(this, e);
				}

				// ルートノードがクリックされた場合。
				if (this._RootNode == e.Node)
				{
					if (this._RootNodeSelected != null)
					{
						this._RootNodeSelected(this, e);
					}
				}
				// それ以外のノードがクリックされた場合。
				else if (this._ChildNodeSelected != null)
				{
					this._ChildNodeSelected(this, e);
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
	#endregion

	#region アクセサ
	/// <summary>
	/// ドラッグ&ドロップの動作モードを取得する。
	/// </summary>
	/// <returns>ドラッグ&ドロップの動作モード</returns>
	internal DragMode GetDragMode()
	{
		return this._DragMode;
	}

	/// <summary>
	/// ドラッグ&ドロップの動作モードを設定する。
	/// </summary>
	/// <param name="value">ドラッグ&ドロップの動作モード</param>
	internal void SetDragMode(DragMode value)
	{
		this._DragMode = value;
	}

	/// <summary>
	/// ドロップ先の配置方法を取得する。
	/// </summary>
	/// <returns>ドロップ先の配置方法</returns>
	internal DropPlacement GetDropPlacement()
	{
		return this._DropPlacement;
	}

	/// <summary>
	/// ドロップ先の配置方法を設定する。
	/// </summary>
	/// <param name="value">ドロップ先の配置方法</param>
	internal void SetDropPlacement(DropPlacement value)
	{
		// Read on every DragOver and drop, so the new placement applies from the next drag event.
		this._DropPlacement = value;
	}

	/// <summary>
	/// Same compare-and-retry registration, for the callback raised by OnNodeMoved after a
	/// completed drop.
	/// </summary>
	internal void AddNodeMovedHandler(EventQueueHandler value)
	{
		EventQueueHandler current = this._NodeMoved;
		EventQueueHandler handler;
		do
		{
			handler = current;
			EventQueueHandler combined = (EventQueueHandler)Delegate.Combine(handler, value);
			current = Interlocked.CompareExchange<EventQueueHandler>(ref this._NodeMoved, combined, handler);
		}
		while (current != handler);
	}

	/// <summary>
	/// Same compare-and-retry removal, for the moved callback.
	/// </summary>
	internal void RemoveNodeMovedHandler(EventQueueHandler value)
	{
		EventQueueHandler current = this._NodeMoved;
		EventQueueHandler handler;
		do
		{
			handler = current;
			EventQueueHandler removed = (EventQueueHandler)Delegate.Remove(handler, value);
			current = Interlocked.CompareExchange<EventQueueHandler>(ref this._NodeMoved, removed, handler);
		}
		while (current != handler);
	}
	#endregion

	#region コールバック（D&D）
	/// <summary>
	/// Handles the view's ItemDrag event, which starts a drag; all the work is in the core method.
	/// </summary>
	private void _AfterDragDropCompleted_Callback(object sender, ItemDragEventArgs e)
	{
		this._AfterDragDropCompleted_Callback_Core(sender, e);
	}

	/// <summary>
	/// Click mode starts no drag. Otherwise the dragged node is selected and DoDragDrop runs, and
	/// that call does not return until the drop has finished. By the time the result is checked,
	/// _DragDrop_Callback has already added the clone and recorded _DropOk, _DroppedNode and
	/// _DropTarget.
	/// </summary>
	private void _AfterDragDropCompleted_Callback_Core(object sender, ItemDragEventArgs e)
	{
		try
		{
			if (DragMode.CLICK_MODE == this._DragMode)
			{
				return;
			}

			TreeView view = (TreeView)sender;
			view.SelectedNode = (TreeNode)e.Item;
			view.Focus();

			DragDropEffects result = view.DoDragDrop(e.Item, DragDropEffects.All);
			// On a move, the original is removed only after its clone has been placed at the drop
			// site, so the moved subtree that remains is the clone. A copy leaves the original in
			// place.
			if (DragDropEffects.Move == result)
			{
				view.Nodes.Remove((TreeNode)e.Item);
			}

			// 成功した場合のみ、移動イベントを発生させる。
			if (DragDropEffects.Move == result || DragDropEffects.Copy == result)
			{
				// The moved callback is raised only when the result is move or copy and the drop
				// handler reported that a clone was placed.
				if (this._DropOk)
				{
					NodeEventArgs2 info = new NodeEventArgs2();
					// Value holds the TreeView for a drop onto empty space, or else the node that
					// received the clone.
					info.Value = this._DropTarget;
					info.Node = this._DroppedNode;
					this.OnNodeMoved(info);
				}
			}
		}
		finally
		{
			// ドロップ先を解除する。
			this._DropTarget = null;
			// 追加したノードを解除する。
			this._DroppedNode = null;
		}
	}

	private void _DragOver_Callback(object sender, DragEventArgs e)
	{
		try
		{
			// _IsUpdating is set while the core runs, so selection handlers reached when DragOver
			// selects a target can recognize the situation. Any exception refuses the drop.
			this._IsUpdating = true;

			this._DragOver_Callback_Core(sender, e);
		}
		catch
		{
			e.Effect = DragDropEffects.None;
		}
		finally
		{
			this._IsUpdating = false;
		}
	}

	private void _DragOver_Callback_Core(object sender, DragEventArgs e)
	{
		// Decides the effect in two stages: first from the data type, the drag mode and the
		// allowed effects, then from the node under the pointer. A refusal at either stage leaves
		// DragDropEffects.None.
		if (DragMode.CLICK_MODE == this._DragMode)
		{
			return;
		}
		if (e.Data.GetDataPresent(typeof(TreeNode)))
		{
			// Only COPY_MODE ever offers Copy, and only while Ctrl is held and the source allows
			// copying. Without Ctrl, or in MOVE_MODE, Move is offered when it is allowed.
			if (DragMode.COPY_MODE == this._DragMode)
			{
				// Ctrlキーが押されている場合はコピー
				if ((e.KeyState & 8) == 8 && (e.AllowedEffect & DragDropEffects.Copy) == DragDropEffects.Copy)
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
		{
			e.Effect = DragDropEffects.None;
		}

		if (DragDropEffects.None != e.Effect)
		{
			TreeView view = (TreeView)sender;
			// 移動するノード。
			TreeNode dragNode = (TreeNode)e.Data.GetData(typeof(TreeNode));
			// マウスポインタのスクリーン座標を、ツリービューコントロールの座標に変換する。
			TreeNode targetNode = view.GetNodeAt(view.PointToClient(new Point(e.X, e.Y)));
			// A null node means that no node is under the pointer.
			if (targetNode != null)
			{
				// 前後のノードが見えるようにスクロールする。
				TreeNode topNode = view.TopNode;
				// Hovering over the top visible node brings the node above it into view, and
				// hovering over any other node brings the node below into view, so the drag
				// scrolls the list one node at a time.
				if (topNode == targetNode)
				{
					TreeNode parevNode = targetNode.PrevVisibleNode;
					if (parevNode != null && ! parevNode.IsVisible)
					{
						parevNode.EnsureVisible();
					}
				}
				else
				{
					TreeNode nextNode = targetNode.NextVisibleNode;
					if (nextNode != null && ! nextNode.IsVisible)
					{
						nextNode.EnsureVisible();
					}
				}
			}

			// Folder nodes never accept a drop, whatever the placement.
			if (targetNode != null && FolderImageKey == targetNode.ImageKey)
			{
				e.Effect = DragDropEffects.None;
				return;
			}

			bool canDrop = false;
			switch (this._DropPlacement)
			{
				// For TYPE0, empty space keeps the effect chosen above, and GetCopyToObject treats
				// such a drop as one directly below the root.
				case DropPlacement.TYPE0_Mine_To_Parent:
					{
						if (targetNode == null)
						{
							return;
						}
						// A copy only needs a different target in the same view. A move also
						// refuses a target inside the dragged subtree, which would make the node
						// its own descendant, and refuses the dragged node's current parent.
						if (DragMode.COPY_MODE == this._DragMode && DragDropEffects.Copy == e.Effect)
						{
							if (targetNode != null && targetNode != dragNode && CanTransferToAnotherNodeAndCoefficient(dragNode, targetNode))
							{
								canDrop = true;
							}
						}
						else if (targetNode != null && targetNode != dragNode && ! CanTransferToAnotherNodeButNoCoefficient(dragNode, targetNode) && CanTransferToAnotherNodeAndCoefficient(dragNode, targetNode) && ! CanTransferToAnotherNodeButCoefficient(targetNode, dragNode))
						{
							canDrop = true;
						}
						if (canDrop)
						{
							// Selecting the accepted target highlights where the clone will go.
							// This raises the selection callbacks during the drag, with
							// _IsUpdating set.
							if (! targetNode.IsSelected)
							{
								view.SelectedNode = targetNode;
							}
						}
						else
						{
							e.Effect = DragDropEffects.None;
						}
						break;
					}
				// Same checks as TYPE0, but a null target leaves canDrop false, so empty space is
				// refused.
				case DropPlacement.TYPE1_Mine_To_Brother:
					{
						if (DragMode.COPY_MODE == this._DragMode && DragDropEffects.Copy == e.Effect)
						{
							if (targetNode != null && targetNode != dragNode && CanTransferToAnotherNodeAndCoefficient(dragNode, targetNode))
							{
								canDrop = true;
							}
						}
						else if (targetNode != null && targetNode != dragNode && ! CanTransferToAnotherNodeButNoCoefficient(dragNode, targetNode) && CanTransferToAnotherNodeAndCoefficient(dragNode, targetNode) && ! CanTransferToAnotherNodeButCoefficient(targetNode, dragNode))
						{
							canDrop = true;
						}
						if (canDrop)
						{
							if (! targetNode.IsSelected)
							{
								view.SelectedNode = targetNode;
							}
						}
						else
						{
							e.Effect = DragDropEffects.None;
						}
						break;
					}
				case DropPlacement.TYPE2_Parent_To_Mine:
					{
						// ルート直下にのみドロップできる。
						if (targetNode == null)
						{
							return;
						}
						// Any node under the pointer refuses the drop. Only empty space keeps the
						// effect, and GetCopyToObject adds such a drop below the root.
						e.Effect = DragDropEffects.None;
						break;
					}
			}
		}
	}

	private void _DragDrop_Callback(object sender, DragEventArgs e)
	{
		// Drops that carry a ListViewItem change nothing here.
		if (e.Data.GetDataPresent(typeof(ListViewItem)))
		{
			return;
		}

		bool canCopyThis = false;
		object copyToObject = null;
		TreeNode copyToTreeNode = null;

		// ドロップされた位置にノードを追加する。
		this.GetCopyToObject(sender, e, out canCopyThis, out copyToObject, out copyToTreeNode);

		// コピーには新しいキーのタグを持たせる。
		if (canCopyThis && DragDropEffects.Copy == e.Effect)
		{
			// A copy gets new keys for the clone and all its descendants, so FindNodeByKey cannot
			// meet the same key twice. A move keeps the existing keys, because the original is
			// removed after DoDragDrop returns.
			this.RenewCopiedTags(copyToTreeNode);
		}

		// 成功を記録する。
		this._DropOk = canCopyThis;
		// 追加したノードを記録する。
		this._DroppedNode = copyToTreeNode;
		// ドロップ先を記録する。
		this._DropTarget = copyToObject;
	}

	/// <summary>
	/// コピーしたノードとその配下のノードに、InsertNode と同じ採番で新しいキーのタグを付ける。
	/// </summary>
	/// <param name="node">コピーしたノード</param>
	private void RenewCopiedTags(TreeNode node)
	{
		// キーの採番のため、テーブルを現在のツリーの内容で更新しておく。
		this.WriteNodesToTable();

		// The table is rewritten before every key, in each recursive call too, and the clone is
		// already in the tree. Each new key is therefore derived with the keys just given to the
		// clone and its earlier descendants counted. The comment part of the old tag is kept.
		TextPair tag = new TextPair();
		tag.SetPrimary(AppUtilities.GetNextValue(this._Table, COL_NAME_KEY));
		tag.SetSecondary(PairReader.GetSecondaryText(node.Tag));
		node.Tag = tag;

		// Children get their new keys after their parent, in the same order as GetAllNodes.
		foreach (TreeNode child in node.Nodes)
		{
			this.RenewCopiedTags(child);
		}
	}

	private void GetCopyToObject(object sender, DragEventArgs e, out bool canCopyThis, out object copyToObject, out TreeNode copyToTreeNode)
	{
		// All outputs start as failure, so every early return means that no clone was placed.
		canCopyThis = false;
		copyToObject = null;
		copyToTreeNode = null;
		if (DragMode.CLICK_MODE == this._DragMode)
		{
			return;
		}

		if (e.Data.GetDataPresent(typeof(TreeNode)))
		{
			TreeView view = (TreeView)sender;
			// 移動するノード
			TreeNode newTreeNode = (TreeNode)e.Data.GetData(typeof(TreeNode));
			// マウスポインタのスクリーン座標を、ツリービューコントロールの座標に変換する。
			TreeNode parentNode = view.GetNodeAt(view.PointToClient(new Point(e.X, e.Y)));
			// A folder under the pointer refuses the drop; this return leaves e.Effect as it was.
			if (parentNode != null && FolderImageKey == parentNode.ImageKey)
			{
				return;
			}

			bool canDrop = false;
			switch (this._DropPlacement)
			{
				case DropPlacement.TYPE0_Mine_To_Parent:
					{
						// A drop on empty space adds the clone directly under the root node.
						if (parentNode == null)
						{
							// ルート直下へ追加する場合。
							TreeNode rootCopy = (TreeNode)newTreeNode.Clone();
							this._RootNode.Nodes.Add(rootCopy);
							view.SelectedNode = rootCopy;
							canCopyThis = true;
							// The view itself is reported as the drop target when the clone goes
							// directly below the root.
							copyToObject = view;
							copyToTreeNode = rootCopy;
							return;
						}
						// The acceptance checks repeat those of _DragOver_Callback_Core, so a drop
						// is accepted on the same terms under which it was offered during
						// DragOver.
						if (DragMode.COPY_MODE == this._DragMode && DragDropEffects.Copy == e.Effect)
						{
							if (parentNode != null && parentNode != newTreeNode && CanTransferToAnotherNodeAndCoefficient(newTreeNode, parentNode))
							{
								canDrop = true;
							}
						}
						else if (parentNode != null && parentNode != newTreeNode && !CanTransferToAnotherNodeButNoCoefficient(newTreeNode, parentNode) && CanTransferToAnotherNodeAndCoefficient(newTreeNode, parentNode) && !CanTransferToAnotherNodeButCoefficient(parentNode, newTreeNode))
						{
							canDrop = true;
						}
						if (canDrop)
						{
							// The clone, with its subtree, is added below the target, and the
							// target is expanded to show it. On a move the source is removed
							// later, after DoDragDrop returns.
							TreeNode childCopy = (TreeNode)newTreeNode.Clone();
							parentNode.Nodes.Add(childCopy);
							parentNode.Expand();
							view.SelectedNode = childCopy;
							canCopyThis = true;
							copyToObject = parentNode;
							copyToTreeNode = childCopy;
							return;
						}
						e.Effect = DragDropEffects.None;
						return;
					}
				// TYPE1 places the clone like the non-empty case of TYPE0, as a child of the node
				// under the pointer, and refuses empty space.
				case DropPlacement.TYPE1_Mine_To_Brother:
					{
						if (DragMode.COPY_MODE == this._DragMode && DragDropEffects.Copy == e.Effect)
						{
							if (parentNode != null && parentNode != newTreeNode && CanTransferToAnotherNodeAndCoefficient(newTreeNode, parentNode))
							{
								canDrop = true;
							}
						}
						else if (parentNode != null && parentNode != newTreeNode && !CanTransferToAnotherNodeButNoCoefficient(newTreeNode, parentNode) && CanTransferToAnotherNodeAndCoefficient(newTreeNode, parentNode) && !CanTransferToAnotherNodeButCoefficient(parentNode, newTreeNode))
						{
							canDrop = true;
						}
						if (canDrop)
						{
							TreeNode childCopy = (TreeNode)newTreeNode.Clone();
							parentNode.Nodes.Add(childCopy);
							parentNode.Expand();
							view.SelectedNode = childCopy;
							canCopyThis = true;
							copyToObject = parentNode;
							copyToTreeNode = childCopy;
							return;
						}
						e.Effect = DragDropEffects.None;
						return;
					}
				case DropPlacement.TYPE2_Parent_To_Mine:
					{
						// Only empty space is accepted: the clone is added directly below the root
						// and the view is reported as the target.
						if (parentNode == null)
						{
							// ルート直下へ追加する場合。
							TreeNode rootCopy = (TreeNode)newTreeNode.Clone();
							this._RootNode.Nodes.Add(rootCopy);
							view.SelectedNode = rootCopy;
							canCopyThis = true;
							copyToObject = view;
							copyToTreeNode = rootCopy;
							return;
						}
						e.Effect = DragDropEffects.None;
						return;
					}
				// An unknown placement returns without a clone and without changing the effect.
				default:
					return;
			}
		}
		// Data that is not a TreeNode is refused.
		e.Effect = DragDropEffects.None;
	}

	private void _DragLeave_CallBack(object sender, EventArgs e)
	{
	}

	private void _DragEnter_CallBack(object sender, DragEventArgs e)
	{
	}

	/// <summary>
	/// dragNodeがtargetNodeの祖先かどうか。
	/// </summary>
	/// <param name="dragNode">移動元</param>
	/// <param name="targetNode">移動先</param>
	/// <returns>dragNodeがtargetNodeの祖先かどうか</returns>
	private bool CanTransferToAnotherNodeButNoCoefficient(TreeNode dragNode, TreeNode targetNode)
	{
		// True when dragNode is any ancestor of targetNode, found by walking up from the target's
		// parent. Example: dragging A over the path A, B, C checks C's parent B, then B's parent
		// A, and returns true. A top-level target has no parent and gives false.
		if (targetNode.Parent == dragNode)
		{
			return true;
		}
		return targetNode.Parent != null && this.CanTransferToAnotherNodeButNoCoefficient(dragNode, targetNode.Parent);
	}

	/// <summary>
	/// dragNodeがtargetNodeの親かどうか。
	/// </summary>
	/// <param name="dragNode">親の候補</param>
	/// <param name="targetNode">子の候補</param>
	/// <returns>dragNodeがtargetNodeの親かどうか</returns>
	private bool CanTransferToAnotherNodeButCoefficient(TreeNode dragNode, TreeNode targetNode)
	{
		// True only for the direct parent. The callers pass the arguments in swapped order, so
		// there it asks whether the target is the dragged node's current parent.
		if (targetNode.Parent == dragNode)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// 二つのノードが同じツリービューに属するかどうか。
	/// </summary>
	/// <param name="dragNode">移動元</param>
	/// <param name="targetNode">移動先</param>
	/// <returns>同じツリービューに属するかどうか</returns>
	private bool CanTransferToAnotherNodeAndCoefficient(TreeNode dragNode, TreeNode targetNode)
	{
		// Compares the owning TreeView references, so nodes dragged in from another view are
		// refused.
		if (dragNode.TreeView == targetNode.TreeView)
		{
			return true;
		}
		return false;
	}
	#endregion

	#region D&Dイベント発火処理
	/// <summary>
	/// ノード移動のイベントを発生させる。
	/// </summary>
	/// <param name="args">ドロップ先と追加したノード</param>
	private void OnNodeMoved(NodeEventArgs2 args)
	{
		// Raised only at the end of a drag whose drop placed a clone.
		if (this._NodeMoved != null)
		{
			this._NodeMoved(this, args);
		}
	}
	#endregion

	#region コンポーネント
	/// <summary>
	/// Objectを解放する。
	/// </summary>
	/// <param name="disposing">解放するかどうか</param>
	protected override void Dispose(bool disposing)
	{
		// The container disposes the components registered in it, including the image list created
		// in InitializeComponent, and base disposal then takes care of the child view.
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
	/// コード エディタで変更しないでください。
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this._View = new System.Windows.Forms.TreeView();
		this._Imagelist = new System.Windows.Forms.ImageList(this.components);
		this.SuspendLayout();
		// 
		// _View
		// 
		this._View.AllowDrop = true;
		this._View.ImageIndex = 0;
		this._View.ImageList = this._Imagelist;
		this._View.Location = new System.Drawing.Point(8, 8);
		this._View.Name = EmbeddedStrings.LookupString(-896217925);
		this._View.SelectedImageIndex = 0;
		this._View.Size = new System.Drawing.Size(121, 97);
		this._View.TabIndex = 0;
		this._View.BeforeLabelEdit += new NodeLabelEditEventHandler(this._BeforeLabelEdit_Callback);
		this._View.AfterLabelEdit += new NodeLabelEditEventHandler(this._AfterLabelEdit_Callback);
		this._View.ItemDrag += new ItemDragEventHandler(this._AfterDragDropCompleted_Callback);
		this._View.NodeMouseClick += new TreeNodeMouseClickEventHandler(this._ContextMenu_Callback);
		this._View.DragDrop += new DragEventHandler(this._DragDrop_Callback);
		this._View.DragEnter += new DragEventHandler(this._DragEnter_CallBack);
		this._View.DragOver += new DragEventHandler(this._DragOver_Callback);
		this._View.DragLeave += new EventHandler(this._DragLeave_CallBack);
		this._View.KeyDown += new KeyEventHandler(this._DataViewer_Callback);
		// 
		// _Imagelist
		// 
		this._Imagelist.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
		this._Imagelist.ImageSize = new System.Drawing.Size(16, 16);
		this._Imagelist.TransparentColor = System.Drawing.Color.Transparent;
		// 
		// NodeTreeEditor
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this._View);
		this.Name = EmbeddedStrings.LookupString(-896217948);
		this.ResumeLayout(false);
	}
	#endregion
}
