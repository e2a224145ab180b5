/*
 * Shows a folder tree beside a file list, with a combo box above that lists every tree node for
 * quick jumps. Callers set the source node, the tables and the flat-view flag; on Load the source
 * node is cloned into rootNode, shown in the tree and flattened into the combo box, and then the
 * remaining handlers are attached and the first combo entry is selected. Picking a combo entry
 * finds the tree node whose Tag string matches and selects it. The tree's AfterSelect then makes
 * the explorer control show that folder, writes the item count to the status label and syncs the
 * combo back, with suppressEvents stopping the two handlers from re-entering each other. The
 * context menu handlers read the DataRow in the Tag of the first selected list item to decide
 * which entries appear and what to open.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

	internal sealed class ExplorerForm : StatusBarForm2 {

	// ----------
	// 元になる TreeNode です。
	//----------
	private TreeNode					sourceNode					= null;
	// ----------
	// 文字列データを格納しておく DataTable です。
	// ----------
	private DataTable					sourceTable					= null;
	// ----------
	// アイテムのデータを格納しておく DataTable です。
	// ----------
	private DataTable					itemTable					= null;
	// ----------
	// 表示モードの判定値です。
	// ----------
	private bool flatView;
	// ----------
	// 文字列データのコピーを格納しておく DataTable です。
	// ----------
	private DataTable					sourceTableCopy					= null;
	// ----------
	// アイテムのデータのコピーを格納しておく DataTable です。
	// ----------
	private DataTable					itemTableCopy					= null;
	// ----------
	// TreeView に表示用のアイテムをキャッシュしておく TreeNode です。
	// ----------
	private TreeNode					rootNode					= null;
	// ----------
	// イベント処理の重複を抑止したい場合に利用します。
	// ----------
	private bool				suppressEvents					= false;
	// ----------
	// ListView です。
	// ----------
	private ListView					listView					= null;
	// ----------
	// Designer で 生成しているイベント処理を行うコンポーネント群です。
	// ----------
	private System.ComponentModel.IContainer	components					= null;
	// ----------
	// Designer で 生成している TreeView です。
	// ----------
	private TreeView					treeView					= null;
	// ----------
	// Designer で 生成している UserControlListView です。
	// ----------
	private FileExplorerControl					fileExplorer					= null;
	// ----------
	// Designer で 生成している ImageList です。
	// ----------
	private ImageList					treeImageList					= null;
	// ----------
	// Designer で 生成している ポップアップ メニュー です。
	// ----------
	private ContextMenuStrip				contextMenu					= null;
	// ----------
	// Designer で 生成している ToolStripMenuItem です。
	// ----------
	private ToolStripMenuItem				startMenuItem					= null;
	// ----------
	// Designer で 生成している ToolStripSeparator です。
	// ----------
	private ToolStripSeparator				openSeparator					= null;
	// ----------
	// Designer で 生成している ToolStripMenuItem です。
	// ----------
	private ToolStripMenuItem				infoMenuItem					= null;
	// ----------
	// Designer で 生成している ComboBox です。
	// ----------
	private ImageComboBox                    				nodeComboBox					= null;
	// ----------
	// Designer で 生成している ImageList です。
	// ----------
	private ImageList					menuImageList					= null;
	// ----------
	// Designer で 生成している ToolStripMenuItem です。
	// ----------
	private ToolStripMenuItem				openMenuItem					= null;
	// ----------
	// Designer で 生成している ToolStripMenuItem です。
	// ----------
	private ToolStripMenuItem				openLocationMenuItem					= null;
	// ----------
	// Designer で 生成している ToolStripSeparator です。
	// ----------
	private ToolStripSeparator				infoSeparator					= null;
	// ----------
	// Designer で 生成している Panel です。
	// ----------
	private Panel						mainPanel					= null;
	// ----------
	// Designer で 生成している Panel です。
	// ----------
	private Panel						treePanel					= null;
	// ----------
	// Designer で 生成している Panel です。
	// ----------
	private Panel						listPanel					= null;
	// ----------
	// Designer で 生成している Splitter です。
	// ----------
	private ThinSplitter              splitter					= null;

	/**
	 *  <code>ExplorerForm</code> をデフォルトの値で作成します。
	 */
	public ExplorerForm() {
		// InitializeComponent must run first, because every control set up below is created there.
		this.InitializeComponent();

		this.Text							= EmbeddedStrings.LookupString(-896254040);

		// Docking here overrides the fixed locations and sizes given in InitializeComponent, so
		// the controls fill their panels.
		this.nodeComboBox.Dock						= DockStyle.Top;
		this.mainPanel.Dock						= DockStyle.Fill;
		this.listPanel.Dock						= DockStyle.Fill;
		this.treeView.Dock						= DockStyle.Fill;
		this.fileExplorer.Dock						= DockStyle.Fill;
		this.splitter.BackColor						= Color.White;
		// The context menu belongs to the explorer list, not to the tree, so it only opens over
		// list items.
		this.fileExplorer.ContextMenuStrip				= this.contextMenu;
		this.nodeComboBox.SetImageList(this.treeImageList);
		this.treeView.LabelEdit						= false;
		this.treeView.HideSelection					= false;
		this.treeView.ImageList						= this.treeImageList;
		this.fileExplorer.SetLabelEditable(false);
		this.fileExplorer.SetActionsEnabled(true);
		// This runs after InitializeComponent's LargeIcon layout, so the list starts in small-icon
		// mode.
		this.fileExplorer.SetLayout(ViewMode.SmallIcon);
		// Only Load is wired here; the other handlers are attached in ExplorerForm_Load after
		// rootNode exists, and their code depends on it.
		this.Load							+= new EventHandler(this.ExplorerForm_Load);
		this.suppressEvents						= false;
		// The cached ListView is what ContextMenu_Opening and OpenLocationMenuItem_Click read the
		// selection from.
		this.listView							= this.fileExplorer.GetListView();
	}

	// ----------
	// 以下のパブリック プロクシィは受け取られたデータを格納または取得します。
	// ----------
	
	/**
	 *  public ゲッタです。
	 */
	internal TreeNode GetSourceNode()							{ return this.sourceNode; }
	
	/**
	 *  public セッタです。
	 *
	 *  @param    <code>value</code> ルート ノード。
	 */
	internal void SetSourceNode(TreeNode value)						{ this.sourceNode = value; }
	
	/**
	 *  public ゲッタです。
	 */
	internal DataTable GetSourceTable()						{ return this.sourceTable; }
	
	/**
	 *  public セッタです。
	 *
	 *  @param    <code>value</code> 文字列データ。
	 */
	internal void SetSourceTable(DataTable value)					{
		this.sourceTable = value;
		// Copy duplicates both the schema and the rows; a null value throws at this line.
		this.sourceTableCopy = this.sourceTable.Copy();
	}
	
	/**
	 *  public ゲッタです。
	 */
	internal DataTable GetItemTable()						{ return this.itemTable; }
	
	/**
	 *  public セッタです。
	 *
	 *  @param    <code>value</code> アイテムのデータ。
	 */
	internal void SetItemTable(DataTable value)					{
		this.itemTable = value;
		this.itemTableCopy = this.itemTable.Copy();

		// The explorer control is bound to the copy, so row changes made through it do not touch
		// the table the caller passed in.
		this.fileExplorer.SetItemTable(this.itemTableCopy);
	}

	/**
	 *  public ゲッタです。
	 */
	public bool GetFlatView()							{ return this.flatView; }
	
	/**
	 *  public セッタです。
	 *
	 *  @param    <code>value</code> 判定値。
	 */
	public void SetFlatView(bool value)						{
		this.flatView = value;
		// The flag is also forwarded to the explorer control, so later changes take effect on the
		// visible list as well as the stored value.
		this.fileExplorer.SetShowHidden(this.flatView);
	}

	// ----------
	// 以下はイベント ハンドラです。
	// ----------

	/**
	 *  フォームのロードが完了した後のイベント ハンドラです。
	 *
	 *  @param    <code>sender</code> イベントの起点となるオブジェクト。
	 *  @param    <code>e</code>      パラメータ。
	 */
	private void ExplorerForm_Load(object sender, EventArgs e) {
		try {
			// The wait cursor is restored in finally, even when loading fails and the error is
			// shown.
			this.Cursor = Cursors.WaitCursor;

			// The three lookups give the same key names that InitializeComponent assigns to images
			// 8, 5 and 6 of menuImageList.
			this.openLocationMenuItem.Image = this.menuImageList.Images[EmbeddedStrings.LookupString(-896214801)];
			this.startMenuItem.Image = this.menuImageList.Images[EmbeddedStrings.LookupString(-896254071)];
			this.infoMenuItem.Image = this.menuImageList.Images[EmbeddedStrings.LookupString(-896254854)];

			// SetSourceNode must be called before the form loads, because a null sourceNode throws
			// here. Cloning the node and its subtree keeps the caller's node out of this TreeView.
			this.rootNode = (TreeNode)this.sourceNode.Clone();

			this.Text = rootNode.Text;

			// The tree must hold rootNode before the handlers are attached, because selecting the
			// first combo entry below relies on it.
			this.ShowRootNode();
			this.FillComboBox(this.nodeComboBox);

			this.treeView.AfterSelect						+= new TreeViewEventHandler(this.TreeView_AfterSelect);
			this.nodeComboBox.SelectedIndexChanged					+= new EventHandler(this.NodeComboBox_SelectedIndexChanged);
			this.contextMenu.Opening						+= new System.ComponentModel.CancelEventHandler(this.ContextMenu_Opening);
			this.openMenuItem.Click							+= new EventHandler(this.OpenMenuItem_Click);
			this.openLocationMenuItem.Click							+= new EventHandler(this.OpenLocationMenuItem_Click);
			this.startMenuItem.Click							+= new EventHandler(this.StartMenuItem_Click);
			this.infoMenuItem.Click							+= new EventHandler(this.InfoMenuItem_Click);

			// Selecting index 0 fires the combo handler just attached, which selects the root
			// node; AfterSelect then fills the list. FillComboBox always adds the root, so the
			// count is at least 1 once it succeeds.
			if (0 < this.nodeComboBox.Items.Count) {
				this.nodeComboBox.SelectedIndex = 0;
			}
		}
		catch (Exception ex) {
			AppUtilities.ShowError(this, ex);
		}
		finally {
			this.Cursor = Cursors.Default;
		}
	}

	/**
	 *  ポップアップ メニューが表示される前のイベント ハンドラです。
	 *
	 *  @param    <code>sender</code> イベントの起点となるオブジェクト。
	 *  @param    <code>e</code>      パラメータ。
	 */
	private void ContextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e) {
		try {
			this.Cursor = Cursors.WaitCursor;

			// ----------
			// ここで、選択状態に応じてメニュー項目の有効状態を切り替えます。
			// ----------
			if (0 == this.listView.SelectedItems.Count) {
				this.openLocationMenuItem.Enabled = false;
				this.startMenuItem.Enabled = false;
				this.infoMenuItem.Enabled = false;
			} else {
				this.openLocationMenuItem.Enabled = true;
				this.startMenuItem.Enabled = true;
				this.infoMenuItem.Enabled = true;
			}

			// ----------
			// ここで、表示状況を調べます。
			// ----------
			this.openMenuItem.Visible = false;
			// All open-related entries are hidden first and shown again below only when the
			// selected item's kind and path allow them.
			this.openLocationMenuItem.Visible = false;
			this.openSeparator.Visible = false;

			// With nothing selected, the menu still opens, but only the disabled start and info
			// entries remain visible.
			if (0 == this.listView.SelectedItems.Count) {
				return;
			}

			// Only the first selected item counts, even when several items are selected.
			ListViewItem		i = this.listView.SelectedItems[0];
			// The Tag holds the DataRow behind the item; the kind, title and path come from its
			// named columns.
			DataRow			d = (DataRow)i.Tag;

			Int32			kindValue	= Convert.ToInt32(d[EmbeddedStrings.LookupString(-896221023)]);
			ItemKind		k	= (ItemKind)kindValue;
			String			title	= d[EmbeddedStrings.LookupString(-896206348)].ToString();
			String			path	= d[EmbeddedStrings.LookupString(-896217772)].ToString();

			Int32			imageIndex = i.ImageIndex;
			Image			image = null;
			// The bounds check leaves image null when the item's index is past the end of the
			// small image list.
			if (imageIndex < this.fileExplorer.GetSmallImageList().Images.Count) {
				image = this.fileExplorer.GetSmallImageList().Images[imageIndex];
			}
			if (ItemKind.Folder == k) {
				// A folder gets an open entry labelled with its title and a suffix, showing the
				// folder's own icon.
				this.openMenuItem.Text = title + EmbeddedStrings.LookupString(-896240715);
				this.openMenuItem.Image = image;
				this.openMenuItem.ShortcutKeyDisplayString = EmbeddedStrings.LookupString(-896240722);
				this.openMenuItem.Visible = true;

				// A bad path throws, and a folder with no parent (a drive root) throws on
				// Parent.FullName. Either way the error is swallowed and the location entry stays
				// hidden.
				try {
					System.IO.DirectoryInfo		info = new System.IO.DirectoryInfo(path);
					String				folder = info.Parent.FullName;
					if (System.IO.Directory.Exists(folder)) {
						this.openLocationMenuItem.Visible = true;
					}
				}
				catch {
				}
				// The separator is always shown for a folder, because its open entry is always
				// visible.
				this.openSeparator.Visible = true;
			}
			else if (ItemKind.File == k) {
				try {
					System.IO.FileInfo		info = new System.IO.FileInfo(path);
					String				folder = info.DirectoryName;
					if (System.IO.Directory.Exists(folder)) {
						this.openLocationMenuItem.Visible = true;
					}
				}
				catch {
				}
				// A file has no open entry, so the separator shows only when the location entry
				// does.
				this.openSeparator.Visible = this.openLocationMenuItem.Visible;
			}
			else {
				// Kinds other than folder and file show neither the open entry nor the separator.
				this.openMenuItem.Visible = false;
				this.openSeparator.Visible = false;
			}
		}
		catch (Exception ex) {
			AppUtilities.ShowError(this, ex);
		}
		finally {
			this.Cursor = Cursors.Default;
		}
	}

	/**
	 *  開くメニューがクリックされたときのイベント ハンドラです。
	 *
	 *  @param    <code>sender</code> イベントの起点となるオブジェクト。
	 *  @param    <code>e</code>      パラメータ。
	 */
	private void OpenMenuItem_Click(object sender, EventArgs e) {
		try {
			this.Cursor = Cursors.WaitCursor;

			// The explorer control acts on its own current selection.
			this.fileExplorer.OpenSubmenuForSelected();
		}
		catch (Exception ex) {
			AppUtilities.ShowError(this, ex);
		}
		finally {
			this.Cursor = Cursors.Default;
		}
	}

	/**
	 *  格納場所を開くメニューがクリックされたときのイベント ハンドラです。
	 *
	 *  @param    <code>sender</code> イベントの起点となるオブジェクト。
	 *  @param    <code>e</code>      パラメータ。
	 */
	private void OpenLocationMenuItem_Click(object sender, EventArgs e) {
		try {
			// With nothing selected, the click does nothing.
			if (0 == this.listView.SelectedItems.Count) {
				return;
			}

			ListViewItem				i = this.listView.SelectedItems[0];
			DataRow					d = (DataRow)i.Tag;

			Int32					kindValue	= Convert.ToInt32(d[EmbeddedStrings.LookupString(-896221023)]);
			ItemKind				k	= (ItemKind)kindValue;
			String					title	= d[EmbeddedStrings.LookupString(-896206348)].ToString();
			String					path	= d[EmbeddedStrings.LookupString(-896217772)].ToString();

			// A file opens the directory that contains it; a folder opens its parent. Failures
			// from bad paths or a missing parent are swallowed silently.
			if (ItemKind.File == k) {

				// ファイルの場合は、そのファイルを含むフォルダです。

				try {
					System.IO.FileInfo	info = new System.IO.FileInfo(path);
					String			p = info.DirectoryName;

					AppUtilities.TryOpenPath(p);
				}
				catch {
				}
			}

			if (ItemKind.Folder == k) {

				// フォルダの場合は、その親フォルダです。

				try {
					System.IO.DirectoryInfo	info = new System.IO.DirectoryInfo(path);
					String			p = info.Parent.FullName;

					AppUtilities.TryOpenPath(p);
				}
				catch {
				}
			}
		}
		catch (Exception ex) {
			AppUtilities.ShowError(this, ex);
		}
		finally {
			this.Cursor = Cursors.Default;
		}
	}

	/**
	 *  スタート メニューがクリックされたときのイベント ハンドラです。
	 *
	 *  @param    <code>sender</code> イベントの起点となるオブジェクト。
	 *  @param    <code>e</code>      パラメータ。
	 */
	private void StartMenuItem_Click(object sender, EventArgs e) {
		try {
			this.Cursor = Cursors.WaitCursor;

			// ----------
			// 選択されているアイテムを開きます。
			// ----------
			this.fileExplorer.OpenSelectedItem();
		}
		catch (Exception ex) {
			AppUtilities.ShowError(this, ex);
		}
		finally {
			this.Cursor = Cursors.Default;
		}
	}

	/**
	 *  情報メニューがクリックされたときのイベント ハンドラです。
	 *
	 *  @param    <code>sender</code> イベントの起点となるオブジェクト。
	 *  @param    <code>e</code>      パラメータ。
	 */
	private void InfoMenuItem_Click(object sender, EventArgs e) {
		try {
			this.Cursor = Cursors.WaitCursor;

			// A new details dialog is built on every click, with its buttons hidden.
			ItemDetailsForm		dialog = new ItemDetailsForm();

			dialog.ButtonVisible(false);

			// The menu keeps this entry disabled while nothing is selected, so the first selected
			// item is read directly.
			ListViewItem			i = this.fileExplorer.GetListView().SelectedItems[0];
			DataRow				d = (DataRow)i.Tag;

			// The dialog receives the item's small icon, the text of its second column, its kind,
			// and three fields from the row.
			dialog.Populate(
				this.fileExplorer.GetSmallImageList().Images[i.ImageIndex],
				i.SubItems[1].Text,
				(ItemKind)Convert.ToInt32(d[EmbeddedStrings.LookupString(-896221023)]),
				d[EmbeddedStrings.LookupString(-896206348)].ToString(),
				d[EmbeddedStrings.LookupString(-896254865)].ToString(),
				d[EmbeddedStrings.LookupString(-896217772)].ToString()
			);

			// Nothing is read back from the dialog after it closes.
			if (DialogResult.Cancel == dialog.ShowDialog(this)) {
				return;
			}
		}
		catch (Exception ex) {
			AppUtilities.ShowError(this, ex);
		}
		finally {
			this.Cursor = Cursors.Default;
		}
	}

	/**
	 *  ComboBox の選択が変更されたときのイベント ハンドラです。
	 *
	 *  @param    <code>sender</code> イベントの起点となるオブジェクト。
	 *  @param    <code>e</code>      パラメータ。
	 */
	private void NodeComboBox_SelectedIndexChanged(object sender, EventArgs e) {
		// While AfterSelect is moving the combo to match the tree, this handler returns at once,
		// so the tree selection is not set a second time.
		if (this.suppressEvents) {
			return;
		}

		try {
			this.Cursor = Cursors.WaitCursor;

			ImageItem	r = (ImageItem)this.nodeComboBox.SelectedItem;
			// The secondary text holds the node's Tag string, set in FillComboBox.
			String	id = r.GetSecondaryText();

			// If no node has this id, the tree selection stays as it was and no AfterSelect
			// follows.
			this.SelectNodeByTag(id);

			TreeNode	n = this.treeView.SelectedNode;
			if (null != n) {
				n.EnsureVisible();
			}
		}
		catch (Exception ex) {
			AppUtilities.ShowError(this, ex);
		}
		finally {
			this.Cursor = Cursors.Default;
		}
	}

	// ----------
	// 以下は標準処理です。
	// ----------

	/**
	 *  TreeView のノードが選択されたときに呼び出されます。
	 *
	 *  @param    <code>sender</code> イベントを通知したオブジェクト。
	 *  @param    <code>e</code> イベントの情報。
	 */
	private void TreeView_AfterSelect(object sender, TreeViewEventArgs e) {

		try {
			// The flag is set before the combo's SelectedIndex is changed below, so the combo
			// handler ignores that change.
			this.suppressEvents = true;

			this.Cursor = Cursors.WaitCursor;

			TreeNode	n = e.Node;
			// Every node must have a Tag; its string is both the folder id the explorer shows and
			// the key used to match combo entries.
			String	id = n.Tag.ToString();
			String	t = n.Text;

			this.fileExplorer.SetCurrentFolder(id);
			this.fileExplorer.ShowFolder(id);

			Int32				c = this.fileExplorer.GetListView().Items.Count;
			// For example, a node titled "Docs" showing 12 items gives "Docs", the first fragment,
			// "12" and the second fragment.
			this.GetStatusLabel().Text = t + EmbeddedStrings.LookupString(-896254883) + c + EmbeddedStrings.LookupString(-896254908);

			ImageItem				r = (ImageItem)this.nodeComboBox.SelectedItem;
			String				selectedId = r.GetSecondaryText();
			// The combo is updated only when it does not already match. The scan stops at the
			// first entry with the same id, so with duplicate tags the first entry wins.
			if (id != selectedId) {
				for (int i = 0; i < this.nodeComboBox.Items.Count; i++) {
					ImageItem			r0 = (ImageItem)this.nodeComboBox.Items[i];
					String			id0 = r0.GetSecondaryText();
					if (id0 == id) {
						this.nodeComboBox.SelectedIndex = i;
						break;
					}
				}
			}
		}
		catch (Exception ex) {
			AppUtilities.ShowError(this, ex);
		}
		finally
		{
			// The flag is reset in finally, so an exception cannot leave the combo handler
			// switched off.
			this.suppressEvents = false;
			this.Cursor = Cursors.Default;
		}
	}

	/**
	 *  ルート ノードを TreeView に表示します。
	 */
	private void ShowRootNode() {
		// Clearing first keeps the tree at a single root if this runs more than once.
		this.treeView.Nodes.Clear();
		this.treeView.Nodes.Add(this.rootNode);
		// Only the root's direct children are expanded.
		this.rootNode.Expand();
	}

	/**
	 *  ノードの一覧を ComboBox にセットします。
	 *
	 *  @param    <code>combo</code>  ノードをセットする ComboBox。
	 */
	private void FillComboBox(ImageComboBox combo) {

		// CollectNodes leaves out its starting node, which is why the root is added separately
		// below.
		ArrayList	nodes = this.CollectNodes(this.rootNode);

		Int32		indent = 0;
		// Every entry uses this one image key, which is also the key of image 0 in treeImageList.
		String	k = EmbeddedStrings.LookupString(-896208578);
		ImageItem		r = new ImageItem(this.rootNode.Text, k, indent, this.rootNode.Tag);
		r.SetSecondaryText(this.rootNode.Tag.ToString());
		combo.Items.Add(r);

		for (Int32 i = 0; i < nodes.Count; i++) {
			TreeNode		n = (TreeNode)nodes[i];

			Int32			l = n.Level;
			// The indent grows with depth; for example, a node at level 2 is indented twice the
			// padding of a node at level 1.
			indent = l * ThemeCatalog.DefaultPadding;
			ImageItem			r0 = new ImageItem(n.Text, k, indent, n.Tag);
			r0.SetSecondaryText(n.Tag.ToString());
			combo.Items.Add(r0);
		}

		// At most 20 rows show in the drop-down before it scrolls.
		Int32				dd = 20;
		this.nodeComboBox.MaxDropDownItems = dd;
	}

	/**
	 *  TreeNode を再帰的に走査して、ノード群コレクションを返します。
	 *
	 *  @param    <code>parent</code> TreeViewに格納されているノード。
	 *  @return   ノード群コレクション。
	 */
	private ArrayList CollectNodes(TreeNode parent) {

		// The nodes are returned in pre-order: each child is followed by all of its descendants.
		// For example, a tree with A (holding A1) and B under the start node gives [A, A1, B]. A
		// new list is built on each call, and the recursion goes as deep as the tree.
		ArrayList	cl = new ArrayList();

		TreeNodeCollection	cn = parent.Nodes;
		foreach (TreeNode n in cn) {
			cl.Add(n);

			if (0 < n.Nodes.Count) {
				ArrayList	cl0 = this.CollectNodes(n);
				for (Int32 i0 = 0; i0 < cl0.Count; i0++) {
					cl.Add(cl0[i0]);
				}
			}
		}

		return cl;
	}

	/**
	 *  アイテムなどの選択を行います。
	 *
	 *  @param    <code>id</code> 選択するアイテムのノード ID。
	 */
	internal void SelectNodeByTag(String id) {
		// An id with no matching node leaves the selection unchanged.
		TreeNode	tn = this.FindNodeByTag(id);
		if (null != tn) {
			this.treeView.SelectedNode = tn;
		}
	}

	/**
	 *  ノード ID に一致するノードを検索します。
	 *
	 *  @param    <code>tag</code> 検索するノード ID。
	 *  @return   ノード ID に一致するノード。
	 */
	internal TreeNode FindNodeByTag(String tag) {

		// The root is tested first because CollectNodes does not return it.
		String	id = this.rootNode.Tag.ToString();
		if (tag == id) {
			return this.rootNode;
		}

		ArrayList	nodes = this.CollectNodes(this.rootNode);
		for (int i = 0; i < nodes.Count; i++) {
			TreeNode	n = (TreeNode)nodes[i];
			// Tags are compared as exact strings; the first match in pre-order is returned, and
			// null is returned when nothing matches.
			if (n.Tag.ToString() == tag) {
				return n;
			}
		}

		return null;
	}

	/**
	 *  指定したノード以下からノード ID に一致するノードを検索します。
	 *
	 *  @param    <code>tag</code> 検索するノード ID。
	 *  @param    <code>parent</code> 検索を始めるノード。
	 *  @return   ノード ID に一致する子ノード。
	 */
	internal TreeNode FindNodeByTagUnder(String tag, TreeNode parent) {

		// Works like FindNodeByTag, but searches only the given node and its subtree.
		String	id = parent.Tag.ToString();
		if (tag == id) {
			return parent;
		}

		ArrayList	nodes = this.CollectNodes(parent);
		for (int i = 0; i < nodes.Count; i++) {
			TreeNode	n = (TreeNode)nodes[i];
			if (n.Tag.ToString() == tag) {
				return n;
			}
		}

		return null;
	}

	/**
	 *  クリーンアップする処理を行います。
	 *
	 *  @param    <code>disposing</code> マネージ リソースを破棄する場合は true。
	 */
	protected override void Dispose(bool disposing) {

		if (disposing && this.components != null) {
			// The container holds the image lists and the context menu, which InitializeComponent
			// created with it.
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	/**
	 *  コンポーネントの初期化を行います。
	 */
	private void InitializeComponent() {

		this.components					= new System.ComponentModel.Container();

		System.ComponentModel.ComponentResourceManager
		resources = new System.ComponentModel.ComponentResourceManager(typeof(ExplorerForm));

		this.treeView					= new TreeView();
		this.fileExplorer					= new FileExplorerControl();
		this.treeImageList					= new ImageList(this.components);
		this.contextMenu					= new ContextMenuStrip(this.components);
		this.openMenuItem					= new ToolStripMenuItem();
		this.openLocationMenuItem					= new ToolStripMenuItem();
		this.openSeparator					= new ToolStripSeparator();
		this.startMenuItem					= new ToolStripMenuItem();
		this.infoSeparator					= new ToolStripSeparator();
		this.infoMenuItem					= new ToolStripMenuItem();
		this.nodeComboBox					= new ImageComboBox();
		this.menuImageList					= new ImageList(this.components);
		this.mainPanel					= new Panel();
		this.listPanel					= new Panel();
		this.splitter					= new ThinSplitter();
		this.treePanel					= new Panel();
		this.contextMenu.SuspendLayout();
		this.mainPanel.SuspendLayout();
		this.listPanel.SuspendLayout();
		this.treePanel.SuspendLayout();
		this.SuspendLayout();

		this.treeView.Location							= new Point(4, 4);
		this.treeView.Name								= EmbeddedStrings.LookupString(-896217925);
		this.treeView.Size								= new Size(144, 348);
		this.treeView.TabIndex							= 0;

		this.fileExplorer.SetValueTable(null);
		this.fileExplorer.SetCurrentFolder(null);
		this.fileExplorer.SetLayout(ViewMode.LargeIcon);
		this.fileExplorer.SetCategoryTable(null);
		this.fileExplorer.SetItemTable(null);
		this.fileExplorer.Location							= new Point(4, 4);
		this.fileExplorer.Name								= EmbeddedStrings.LookupString(-896254941);
		this.fileExplorer.Size								= new Size(352, 348);
		this.fileExplorer.TabIndex							= 0;

		this.treeImageList.ImageStream							= (ImageListStreamer)resources.GetObject(EmbeddedStrings.LookupString(-896208550));
		this.treeImageList.TransparentColor						= Color.Transparent;
		this.treeImageList.Images.SetKeyName(0,						EmbeddedStrings.LookupString(-896208578));

		this.contextMenu.Items.AddRange(new ToolStripItem[] {
			this.openMenuItem,
			this.openLocationMenuItem,
			this.openSeparator,
			this.startMenuItem,
			this.infoSeparator,
			this.infoMenuItem});
		this.contextMenu.Name								= EmbeddedStrings.LookupString(-896207524);
		this.contextMenu.Size								= new Size(170, 126);

		this.openMenuItem.Name								= EmbeddedStrings.LookupString(-896241634);
		this.openMenuItem.Size								= new Size(169, 22);
		this.openMenuItem.Text								= EmbeddedStrings.LookupString(-896241417);

		this.openLocationMenuItem.Name								= EmbeddedStrings.LookupString(-896215464);
		this.openLocationMenuItem.Size								= new Size(169, 22);
		this.openLocationMenuItem.Text								= EmbeddedStrings.LookupString(-896241428);

		this.openSeparator.Name								= EmbeddedStrings.LookupString(-896254960);
		this.openSeparator.Size								= new Size(166, 6);

		this.startMenuItem.Name								= EmbeddedStrings.LookupString(-896241459);
		this.startMenuItem.Size								= new Size(169, 22);
		this.startMenuItem.Text								= EmbeddedStrings.LookupString(-896254964);

		this.infoSeparator.Name								= EmbeddedStrings.LookupString(-896207068);
		this.infoSeparator.Size								= new Size(166, 6);

		this.infoMenuItem.Name								= EmbeddedStrings.LookupString(-896254743);
		this.infoMenuItem.Size								= new Size(169, 22);
		this.infoMenuItem.Text								= EmbeddedStrings.LookupString(-896254782);

		this.nodeComboBox.DrawMode							= DrawMode.OwnerDrawFixed;
		this.nodeComboBox.DropDownStyle							= ComboBoxStyle.DropDownList;
		this.nodeComboBox.FormattingEnabled						= true;
		this.nodeComboBox.ItemHeight							= 18;
		this.nodeComboBox.Location							= new Point(0, 0);
		this.nodeComboBox.Name								= EmbeddedStrings.LookupString(-896254805);
		this.nodeComboBox.Size								= new Size(628, 24);
		this.nodeComboBox.TabIndex							= 0;

		this.menuImageList.ImageStream							= (ImageListStreamer)resources.GetObject(EmbeddedStrings.LookupString(-896206164));
		this.menuImageList.TransparentColor						= Color.Transparent;
		this.menuImageList.Images.SetKeyName(0,						EmbeddedStrings.LookupString(-896254848));
		this.menuImageList.Images.SetKeyName(1,						EmbeddedStrings.LookupString(-896254603));
		this.menuImageList.Images.SetKeyName(2,						EmbeddedStrings.LookupString(-896254620));
		this.menuImageList.Images.SetKeyName(3,						EmbeddedStrings.LookupString(-896254635));
		this.menuImageList.Images.SetKeyName(4,						EmbeddedStrings.LookupString(-896254649));
		this.menuImageList.Images.SetKeyName(5,						EmbeddedStrings.LookupString(-896254071));
		this.menuImageList.Images.SetKeyName(6,						EmbeddedStrings.LookupString(-896254854));
		this.menuImageList.Images.SetKeyName(7,						EmbeddedStrings.LookupString(-896206444));
		this.menuImageList.Images.SetKeyName(8,						EmbeddedStrings.LookupString(-896214801));
		this.menuImageList.Images.SetKeyName(9,						EmbeddedStrings.LookupString(-896206463));

		this.mainPanel.Controls.Add(this.listPanel);
		this.mainPanel.Controls.Add(this.splitter);
		this.mainPanel.Controls.Add(this.treePanel);
		this.mainPanel.Location							= new Point(4, 28);
		this.mainPanel.Name								= EmbeddedStrings.LookupString(-896245581);
		this.mainPanel.Size								= new Size(620, 388);
		this.mainPanel.TabIndex							= 1;

		this.listPanel.Controls.Add(this.fileExplorer);
		this.listPanel.Location							= new Point(192, 4);
		this.listPanel.Name								= EmbeddedStrings.LookupString(-896209432);
		this.listPanel.Size								= new Size(396, 372);
		this.listPanel.TabIndex							= 1;

		this.splitter.Location							= new Point(180, 0);
		this.splitter.Name								= EmbeddedStrings.LookupString(-896209663);
		this.splitter.Size								= new Size(3, 388);
		this.splitter.TabIndex							= 8;
		this.splitter.TabStop							= false;

		this.treePanel.Controls.Add(this.treeView);
		this.treePanel.Dock								= DockStyle.Left;
		this.treePanel.Location							= new Point(0, 0);
		this.treePanel.Name								= EmbeddedStrings.LookupString(-896242761);
		this.treePanel.Size								= new Size(180, 388);
		this.treePanel.TabIndex							= 0;

		this.AutoScaleDimensions						= new SizeF(6F, 12F);
		this.AutoScaleMode							= AutoScaleMode.Font;
		this.ClientSize								= new Size(632, 446);
		this.Controls.Add(this.mainPanel);
		this.Controls.Add(this.nodeComboBox);
		this.Icon								= (Icon)resources.GetObject(EmbeddedStrings.LookupString(-896214967));
		this.Name								= EmbeddedStrings.LookupString(-896254670);
		this.Text								= EmbeddedStrings.LookupString(-896254670);

		this.Controls.SetChildIndex(this.nodeComboBox, 0);
		this.Controls.SetChildIndex(this.mainPanel, 0);
		this.contextMenu.ResumeLayout(false);
		this.mainPanel.ResumeLayout(false);
		this.listPanel.ResumeLayout(false);
		this.treePanel.ResumeLayout(false);
		this.ResumeLayout(false);
		this.PerformLayout();

	}
	}
