/*
 * Dialog for moving item rows between two category views, each showing the tree node chosen in its
 * own combo box. On load it copies the caller's item table and binds that one copy to both views.
 * It fills both combos with the root node and all its descendants. Rows move through MoveAssign by
 * the arrow buttons (checked rows), by double-click (selected row) or by drag and drop. The
 * buttons, double-click and drag-over all refuse when both combos name the same category. When the
 * dialog validates, it confirms leftover checks, renumbers rows per parent and writes the copy
 * back to the item table.
 */
using System;
using System.Drawing;
using System.Data;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;

public sealed class ItemAssignmentForm : OkCancelDialog
{
  #region フィールド　DataTable

  /// <summary>
  /// カタログテーブル
  /// </summary>
  private DataTable _CatalogTable = null;

  /// <summary>
  /// 引数として渡されてきたパラメータリスト
  /// </summary>
  private DataTable _Table = null;

  /// <summary>
  /// 編集用に複製したパラメータリスト
  /// </summary>
  private DataTable _SuperTable = null;

  /// <summary>
  /// 上ビューに表示するパラメータリスト
  /// </summary>
  private DataTable _UpTable = null;

  /// <summary>
  /// 下ビューに表示するパラメータリスト
  /// </summary>
  private DataTable _DownTable = null;

  #endregion


  #region フィールド　その他

  /// <summary>
  /// コンボボックスで最初に選択するカテゴリ
  /// </summary>
  private string _HoldCategory = null;

  /// <summary>
  /// 上ビューのリストビュー
  /// </summary>
  private ListView _UpUpListView = null;

  /// <summary>
  /// 下ビューのリストビュー
  /// </summary>
  private ListView _DownUpListView = null;

  private ImageComboBox UpComboBox;		// 上のカテゴリ選択コンボボックス
  private ImageComboBox DownComboBox;	// 下のカテゴリ選択コンボボックス

  private FileExplorerControl UpView;	// 上ビュー
  private FileExplorerControl DownView;	// 下ビュー

  private System.Windows.Forms.TreeView ContentTreeView;	// ツリービュー
  /// <summary>
  /// Must be set through SetRootNode before the form loads, because FillComboItems reads its Text
  /// and Tag and walks its children.
  /// </summary>
  private System.Windows.Forms.TreeNode TopNode;	// カテゴリの一番上

  private System.ComponentModel.IContainer components;	// 必要なデザイナ変数です。

  protected System.Windows.Forms.Label leftLabel;			// 左 
  protected System.Windows.Forms.Label rightLabel;		// 右 

  private System.Windows.Forms.Button ToDestinationButton;	// 移動ボタン>>
  private System.Windows.Forms.Button ToSourceButton;	// 移動ボタン<<
  /// <summary>
  /// コントロールを配置する親パネル
  /// </summary>
  private System.Windows.Forms.Panel panel1;
  /// <summary>
  /// 割り当てを変更したい時に押すボタンに表示するアイコン
  /// </summary>
  private System.Windows.Forms.ImageList imageList1;

  /// <summary>
  /// ヒントをつけるためのコンポーネント
  /// </summary>
  private DelayedToolTip _Tooltip;

  #endregion

  /// <summary>
  /// 割り当て画面のコンストラクタ
  /// </summary>
  public ItemAssignmentForm()
  {
    // Windows フォーム デザイナ サポートに必要
    InitializeComponent();

    // Both buttons draw from imageList1; the keys below come from the same lookups that name
    // entries 1 and 2 of that list in InitializeComponent, so they match.
    ToDestinationButton.ImageList = imageList1;
    ToSourceButton.ImageList = imageList1;

    ToDestinationButton.ImageKey = EmbeddedStrings.LookupString(-896253124);
    ToSourceButton.ImageKey = EmbeddedStrings.LookupString(-896253143);

    // ラベル編集を禁止する
    UpView.SetLabelEditable(false);
    // The drag handlers are attached to each control's inner ListView, because that is where
    // ItemDrag, DragOver and DragDrop are raised for the rows.
    DownView.SetLabelEditable(false);

    UpView.GetListView().AllowDrop = true;
    UpView.GetListView().ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.UpView_ItemDrag);
    UpView.GetListView().DragOver += new System.Windows.Forms.DragEventHandler(this.UpView_DragOver);
    UpView.GetListView().DragDrop += new System.Windows.Forms.DragEventHandler(this.UpView_DragDrop);
    DownView.GetListView().AllowDrop = true;
    DownView.GetListView().ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.DownView_ItemDrag);
    DownView.GetListView().DragOver += new System.Windows.Forms.DragEventHandler(this.DownView_DragOver);
    DownView.GetListView().DragDrop += new System.Windows.Forms.DragEventHandler(this.DownView_DragDrop);

    // Load and FormClosed are wired here rather than in InitializeComponent, so the data setup
    // below runs only on a real load.
    this.Load += new System.EventHandler(this.ItemAssignmentForm_Load);
    this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ItemAssignmentForm_FormClosed);

    // Tooltips go on the two arrow buttons, which show only an icon.
    _Tooltip.SetToolTip(ToDestinationButton, EmbeddedStrings.LookupString(-896255314));
    _Tooltip.SetToolTip(ToSourceButton, EmbeddedStrings.LookupString(-896255329));
  }

  /// <summary>
  /// カタログテーブルのゲッタ
  /// </summary>
  internal DataTable GetCatalogTable()
  {
    return (this._CatalogTable);
  }

  /// <summary>
  /// カタログテーブルのセッタ
  /// </summary>
  internal void SetCatalogTable(DataTable value)
  {
    this._CatalogTable = value;
  }

  /// <summary>
  /// 引数として渡されたパラメータリストのゲッタ
  /// </summary>
  internal DataTable GetItemTable()
  {
    // After a validated close this returns the renumbered copy that RenumberRows assigned, not the
    // table passed to SetItemTable.
    return (this._Table);
  }


  /// <summary>
  /// 引数として渡されたパラメータリストのセッタ
  /// </summary>
  internal void SetItemTable(DataTable value)
  {
    // Must be called before the form loads; ItemAssignmentForm_Load copies this table and
    // dereferences it without a null check.
    this._Table = value;
  }

  /// <summary>
  /// コンボボックスが指定する、選択するべきカテゴリを渡す
  /// </summary>
  internal string GetSelectedKey()
  {
    return (this._HoldCategory);
  }

  /// <summary>
  /// コンボボックスが指定する、選択するべきカテゴリを設定
  /// </summary>
  internal void SetSelectedKey(string value)
  {
    // Matched in ItemAssignmentForm_Load against each combo item's secondary text, which is its
    // node's Tag as a string; a value with no match leaves the upper combo on index 0.
    this._HoldCategory = value;
  }

  /// <summary>
  /// ゲッタ
  /// </summary>
  internal TreeView GetTreeView()
  {
    return (this.ContentTreeView);
  }
  /// <summary>
  /// セッタ
  /// </summary>
  internal void SetTreeView(TreeView value)
  {
    this.ContentTreeView = value;
  }

  /// <summary>
  /// ゲッタ
  /// </summary>
  internal TreeNode GetRootNode()
  {
    return (this.TopNode);
  }
  /// <summary>
  /// セッタ
  /// </summary>
  internal void SetRootNode(TreeNode value)
  {
    // The root whose subtree becomes the combo entries; it is read only when the form loads, so
    // later changes do not refill the combos.
    this.TopNode = value;
  }

  /// <summary>
  /// データの準備
  /// </summary>
  private void ItemAssignmentForm_Load(object sender, System.EventArgs e)
  {
    // In the designer no tables or root node are supplied, so the data setup is skipped.
    if (this.DesignMode)
    {
      return;
    }

    try
    {
      this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

      // Clearing AcceptButton stops Enter from triggering the accept button while rows are being
      // handled in the views.
      this.AcceptButton = null;

      // Edits go to a copy, so the caller's table stays untouched unless Validate succeeds and
      // RenumberRows copies the result back.
      _SuperTable = _Table.Copy();
      // Both views share the one copied table, so moving a row between views changes what each
      // view filters out of that same table.
      _UpTable = _SuperTable;
      _DownTable = _SuperTable;

      UpComboBox.SetImageList(this.imageList1);
      DownComboBox.SetImageList(this.imageList1);

      // Both combos get the same list built from TopNode, so index i names the same category in
      // each.
      this.FillComboItems(UpComboBox);
      this.FillComboItems(DownComboBox);

      // リストビューにデータを設定する
      UpView.SetItemTable(_UpTable);
      DownView.SetItemTable(_DownTable);
      UpView.SetLabelEditable(false);
      DownView.SetLabelEditable(false);
      UpView.SetActionsEnabled(false);
      DownView.SetActionsEnabled(false);
      UpView.SetLayout(ViewMode.Details);
      DownView.SetLayout(ViewMode.Details);

      // よけいなリフレッシュをしないために, まずはインスタンスを保存しておく
      _UpUpListView = UpView.GetListView();
      _DownUpListView = DownView.GetListView();

      // チェックボックスがあることを保証する
      _UpUpListView.CheckBoxes = true;
      _DownUpListView.CheckBoxes = true;

      // コンボボックスに初期値を設定
      UpComboBox.SelectedIndex = 0;
      DownComboBox.SelectedIndex = 0;

      // 指定されたカテゴリをコンボボックスで選択する
      for (int i = 0; i < UpComboBox.Items.Count; i++)
      {
        ImageItem item = (ImageItem)UpComboBox.Items[i];
        if (item.GetSecondaryText() == this._HoldCategory)
        {
          UpComboBox.SelectedIndex = i;
          break;
        }
      }
    }
    catch (Exception ex)
    {
      // Any failure during setup is reported, and the form stays open with whatever was loaded up
      // to that point.
      AppUtilities.ShowError(this, ex);
    }
    finally
    {
      this.Cursor = System.Windows.Forms.Cursors.Default;
    }

  }

  /// <summary>
  /// 終了直後イベントハンドラ
  /// </summary>
  private void ItemAssignmentForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
  {
    // The working tables are dropped on close, but _Table is kept so GetItemTable still returns
    // the result.
    _SuperTable = null;
    _UpTable = null;
    _DownTable = null;
  }


  /// <summary>
  /// トップノードをたどりながらコンボ項目を作成する
  /// </summary>
  private void FillComboItems(ImageComboBox values)
  {
    // The descendants come in depth-first order, so each child is listed directly under its parent
    // in the combo.
    ArrayList nodes = CollectDescendants(TopNode);

    int indent = 0;
    // Every entry uses the same icon key, the one registered as entry 0 of imageList1.
    string imageKey = EmbeddedStrings.LookupString(-896208578);

    // まずトップノード
    ImageItem topItem = new ImageItem(TopNode.Text, imageKey, indent, TopNode.Tag);
    // The secondary text is the node's Tag as a string; this is the category key passed to
    // ShowFolder and compared by IsDifferentCategory. A null Tag would throw here.
    topItem.SetSecondaryText(TopNode.Tag.ToString());

    values.Items.Add(topItem);

    // 子孫ノードを1つずつ追加する
    for (int i = 0; i < nodes.Count; i++)
    {
      // Assumes the list holds only TreeNode objects, which CollectDescendants guarantees.
      System.Windows.Forms.TreeNode node = (System.Windows.Forms.TreeNode)nodes[i];

      // 階層に応じたインデント
      int level = node.Level;
      // The indent grows linearly with depth. For example, a Level 2 node is indented twice as far
      // as a Level 1 node, while the top item keeps an indent of 0.
      indent = level * ThemeCatalog.DefaultPadding;
      ImageItem item = new ImageItem(node.Text, imageKey, indent, node.Tag);
      item.SetSecondaryText(node.Tag.ToString());

      values.Items.Add(item);
    }

  }


  /// <summary>
  /// 指定ノードの子孫を列挙する
  /// </summary>
  /// <param name="startNode">開始ノード</param>
  private ArrayList CollectDescendants(System.Windows.Forms.TreeNode startNode)
  {
    // Builds a pre-order list that excludes startNode itself. For example, a start node with
    // children A (holding A1 and A2) and B yields A, A1, A2, B. A node with no children yields an
    // empty list.
    ArrayList result = new ArrayList();
    TreeNodeCollection children = startNode.Nodes;

    foreach (System.Windows.Forms.TreeNode child in children)
    {
      result.Add(child);
      if (0 < child.Nodes.Count)
      {
        // Recursion depth equals the tree depth below startNode.
        ArrayList descendants = CollectDescendants(child);
        for (int i = 0; i < descendants.Count; i++)
        {
          result.Add(descendants[i]);
        }
      }
    }
    return (result);
  }


  /// <summary>
  /// ソースコンボボックス変更: 選択されたカテゴリの項目を上ビューに表示する
  /// </summary>
  private void UpComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
  {
    try
    {
      this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

      ImageItem selected = (ImageItem)UpComboBox.SelectedItem;
      string category = selected.GetSecondaryText();

      // The view shows only the rows whose category matches this key from the shared table.
      UpView.ShowFolder(category);
    }
    catch (Exception ex)
    {
      AppUtilities.ShowError(this, ex);
    }
    finally
    {
      this.Cursor = System.Windows.Forms.Cursors.Default;
    }
  }

  /// <summary>
  /// 宛先コンボボックス変更: 選択されたカテゴリの項目を下ビューに表示する
  /// </summary>
  private void DownComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
  {
    try
    {
      this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

      ImageItem selected = (ImageItem)DownComboBox.SelectedItem;
      string category = selected.GetSecondaryText();

      DownView.ShowFolder(category);
    }
    catch (Exception ex)
    {
      AppUtilities.ShowError(this, ex);
    }
    finally
    {
      this.Cursor = System.Windows.Forms.Cursors.Default;
    }
  }

  /// <summary>
  /// 上ビューでチェックされた行を下ビューへ移動する
  /// </summary>
  private void ToDestinationButton_Click(object sender, System.EventArgs e)
  {
    try
    {
      this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

      // With nothing checked the click does nothing and shows no message.
      if (_UpUpListView.CheckedItems.Count == 0)
      {
        return;
      }
      string srcCategory;
      string destCategory;
      // When both combos show the same category, IsDifferentCategory warns and the move is
      // skipped.
      if (this.IsDifferentCategory(out srcCategory, out destCategory) == false)
      {
        return;
      }

      System.Windows.Forms.ListView.CheckedListViewItemCollection items = _UpUpListView.CheckedItems;
      // CheckedItems is passed as the live collection; MoveAssign removes the rows only after
      // reading all of them.
      this.MoveAssign(UpView, DownView, items);
    }
    catch (Exception ex)
    {
      AppUtilities.ShowError(this, ex);
    }
    finally
    {
      this.Cursor = System.Windows.Forms.Cursors.Default;
    }
  }

  /// <summary>
  /// 下ビューでチェックされた行を上ビューへ移動する
  /// </summary>
  private void ToSourceButton_Click(object sender, System.EventArgs e)
  {
    try
    {
      this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

      // Mirror of ToDestinationButton_Click, moving checked rows from the lower view to the upper
      // one.
      if (_DownUpListView.CheckedItems.Count == 0)
      {
        return;
      }
      string srcCategory;
      string destCategory;
      if (this.IsDifferentCategory(out srcCategory, out destCategory) == false)
      {
        return;
      }

      System.Windows.Forms.ListView.CheckedListViewItemCollection items = _DownUpListView.CheckedItems;
      this.MoveAssign(DownView, UpView, items);
    }
    catch (Exception ex)
    {
      AppUtilities.ShowError(this, ex);
    }
    finally
    {
      this.Cursor = System.Windows.Forms.Cursors.Default;
    }
  }

  /// <summary>
  /// 上ビューの行のダブルクリックにより、その行を下ビューへ移動する
  /// </summary>
  private void UpView_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
  {
    try
    {
      this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

      // Only a left double-click moves a row; other buttons are ignored.
      if (System.Windows.Forms.MouseButtons.Left != e.Button)
      {
        return;
      }
      // Only the first selected row is moved, even when several are selected.
      if (_UpUpListView.SelectedItems.Count == 0)
      {
        return;
      }
      string srcCategory;
      string destCategory;
      // The same-category check runs before the row is read, so an equal pair only warns.
      if (this.IsDifferentCategory(out srcCategory, out destCategory) == false)
      {
        return;
      }

      // 選択行を取得する
      System.Windows.Forms.ListViewItem item = _UpUpListView.SelectedItems[0];

      // 反対側のビューへ移動する
      this.MoveAssign(UpView, DownView, item);
    }
    catch (Exception ex)
    {
      AppUtilities.ShowError(this, ex);
    }
    finally
    {
      this.Cursor = System.Windows.Forms.Cursors.Default;
    }
  }

  /// <summary>
  /// 下ビューの行のダブルクリックにより、その行を上ビューへ移動する
  /// </summary>
  private void DownView_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
  {
    try
    {
      this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

      // マウスの左クリックを判定する
      if (System.Windows.Forms.MouseButtons.Left != e.Button)
      {
        return;
      }
      // Mirror of the upper double-click, moving the lower view's first selected row upward.
      if (_DownUpListView.SelectedItems.Count == 0)
      {
        return;
      }
      string srcCategory;
      string destCategory;
      if (this.IsDifferentCategory(out srcCategory, out destCategory) == false)
      {
        return;
      }


      // 選択行を取得する
      ListViewItem item = _DownUpListView.SelectedItems[0];

      // 反対側のビューへ移動する
      this.MoveAssign(DownView, UpView, item);
    }
    catch (Exception ex)
    {
      AppUtilities.ShowError(this, ex);
    }
    finally
    {
      this.Cursor = System.Windows.Forms.Cursors.Default;
    }
  }

  /// <summary>
  /// コンボボックスに載っているカテゴリが異なるかを判定する
  /// </summary>
  /// <param name="fromCategory">分類 from</param>
  /// <param name="toCategory">分類 to</param>
  private bool IsDifferentCategory(out string fromCategory, out string toCategory)
  {
    // The two-argument form always shows the warning; the drag-over handlers call the
    // three-argument form with warning false.
    return (IsDifferentCategory(true, out fromCategory, out toCategory));
  }

  /// <summary>
  /// コンボボックスに載っているカテゴリが異なるかを判定する
  /// </summary>
  /// <param name="warning">警告ダイアログを出すか否か</param>
  /// <param name="fromCategory">分類 from</param>
  /// <param name="toCategory">分類 to</param>
  private bool IsDifferentCategory(bool warning, out string fromCategory, out string toCategory)
  {
    // Both combos must have a selected ImageItem here; a null selection would throw, and callers
    // catch that and report it.
    fromCategory = ((ImageItem)UpComboBox.SelectedItem).GetSecondaryText();
    toCategory = ((ImageItem)DownComboBox.SelectedItem).GetSecondaryText();

    // 同じ機能種別同士なら割当は何もしない
    if (string.Compare(fromCategory, toCategory) == 0)
    {
      if (warning == true)
      {
        AppUtilities.ShowWarning(this, EmbeddedStrings.LookupString(-896255352));
      }
      return (false);
    }

    return (true);
  }

  /// <summary>
  /// チェックされた行を移動先ビューへ移動する
  /// </summary>
  /// <param name="sourceView">移動元ビュー</param>
  /// <param name="destinationView">移動先ビュー</param>
  /// <param name="collection">コレクション</param>
  private void MoveAssign(FileExplorerControl sourceView, FileExplorerControl destinationView, System.Windows.Forms.ListView.CheckedListViewItemCollection collection)
  {
    // collectionを移動元ビューから移動先ビューへ移動する
    for (int i = 0; i < collection.Count; i++)
    {
      // Each item's Tag is expected to be the DataRow it displays; the row's kind, name, value and
      // parent columns are read to recreate it on the other side.
      System.Windows.Forms.ListViewItem item = collection[i];
      System.Data.DataRow row = (System.Data.DataRow)item.Tag;
      // The kind column is converted to int and cast to ItemKind, so it must hold a value that
      // Convert.ToInt32 accepts.
      int kindValue = System.Convert.ToInt32(row[EmbeddedStrings.LookupString(-896221023)]);
      ItemKind kind = (ItemKind)kindValue;
      string name = row[EmbeddedStrings.LookupString(-896206348)].ToString();
      string value = row[EmbeddedStrings.LookupString(-896254865)].ToString();
      string parent = row[EmbeddedStrings.LookupString(-896217772)].ToString();
      destinationView.AddItem(kind, name, value, parent);
    }
    // Removal waits until after the loop, because CheckedItems is a live view and removing rows
    // during the loop would shift the indices being read.
    sourceView.RemoveCheckedItems(collection);

    // Only the destination's columns are resized after the batch.
    destinationView.ResizeColumns();
  }

  /// <summary>
  /// 1行を移動先ビューへ移動する
  /// </summary>
  /// <param name="sourceView">移動元ビュー</param>
  /// <param name="destinationView">移動先ビュー</param>
  /// <param name="item">操作対象行</param>
  private void MoveAssign(FileExplorerControl sourceView, FileExplorerControl destinationView, System.Windows.Forms.ListViewItem item)
  {
    // The values are read from the row before RemoveItem, so they are already captured when the
    // item leaves the source view.
    System.Data.DataRow row = (System.Data.DataRow)item.Tag;
    int kindValue = System.Convert.ToInt32(row[EmbeddedStrings.LookupString(-896221023)]);
    ItemKind kind = (ItemKind)kindValue;
    string name = row[EmbeddedStrings.LookupString(-896206348)].ToString();
    string value = row[EmbeddedStrings.LookupString(-896254865)].ToString();
    string parent = row[EmbeddedStrings.LookupString(-896217772)].ToString();

    // Unlike the batch form, this one removes the row first and then adds it.
    sourceView.RemoveItem(item);
    destinationView.AddItem(kind, name, value, parent);
  }


  /// <summary>
  /// 終了前の確認と、変更のテーブルへの反映を行う
  /// </summary>
  protected override bool Validate()
  {
    // When rows are still checked and the user declines, this returns false before anything is
    // renumbered or written back.
    bool ret = this.ConfirmUnmovedChecks();

    if (!ret)
    {
      return (false);
    }

    // Renumbering and write-back happen only once the close is confirmed.
    this.RenumberRows();

    return (true);
  }

  /// <summary>
  /// スーパーテーブルにした変更を、テーブルに反映させる
  /// </summary>
  private bool RenumberRows()
  {

    // The sort expression must put rows with the same parent next to each other, because the
    // counter below resets on every change of parent.
    string sort = EmbeddedStrings.LookupString(-896255165);
    // An empty filter selects every row of the working table in the requested order.
    DataRow[] rows = _SuperTable.Select(string.Empty, sort);

    // 親ノードで連番するカウンタ
    int num = 0;

    // 1つずつ見ていく
    string lastParent = string.Empty;

    // For example, rows with parents P, P, Q, Q, Q get 0, 1, 0, 1, 2. If a parent reappeared after
    // another parent, its numbering would restart at 0.
    for (int i = 0; i < rows.Length; i++)
    {
      DataRow row = rows[i];

      string parent = row[EmbeddedStrings.LookupString(-896213959)].ToString();
      // The comparison starts from an empty string, so the first row resets to 0 unless its parent
      // text is empty, in which case the counter simply continues from 0.
      if (string.Compare(parent, lastParent) != 0)
      {
        num = 0;
        // 親ノード変化に伴って, 連番を0からやりなおす
        lastParent = parent;
      }
      // The counter is written into the working copy's rows, so the order column of _SuperTable
      // changes as well.
      row[EmbeddedStrings.LookupString(-896206356)] = num;

      num++;
    }

    // The caller's reference is replaced with a fresh copy of the edited table, and GetItemTable
    // returns that copy.
    _Table = _SuperTable.Copy();

    return (true);
  }

  /// <summary>
  /// 上ビューのドラッグの最初に一度だけ呼ばれるドラッグハンドラ
  /// </summary>
  private void UpView_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
  {
    try
    {
      this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

      // Only a left-button drag starts drag and drop.
      if (System.Windows.Forms.MouseButtons.Left == e.Button)
      {
        object item = e.Item;
        if (item != null)
        {
          // The ListViewItem itself is the drag data, which the drop handlers retrieve with
          // GetData(typeof(ListViewItem)).
          System.Windows.Forms.ListViewItem listViewItem = (System.Windows.Forms.ListViewItem)item;
          System.Windows.Forms.ListView listView = listViewItem.ListView;
          // ドラッグ開始
          System.Windows.Forms.DragDropEffects result = listView.DoDragDrop(e.Item, System.Windows.Forms.DragDropEffects.All);
        }
      }
    }
    catch (Exception ex)
    {
      AppUtilities.ShowError(this, ex);
    }
    finally
    {
      this.Cursor = System.Windows.Forms.Cursors.Default;
    }
  }

  /// <summary>
  /// 上ビュー上をドラッグ中に呼ばれるドラッグハンドラ
  /// </summary>
  private void UpView_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
  {
    try
    {
      // The drop effect stays None unless every condition below holds, which gives the no-drop
      // cursor and blocks the drop.
      bool hasNormalDrop = true;

      // ドラッグ中の本体
      if (e.Data.GetDataPresent(typeof(System.Windows.Forms.ListViewItem)))
      {
        System.Windows.Forms.ListViewItem draggedItem = (System.Windows.Forms.ListViewItem)e.Data.GetData(typeof(System.Windows.Forms.ListViewItem));
        System.Windows.Forms.ListView sourceList = draggedItem.ListView;
        // The category check runs with warning false because DragOver fires repeatedly while the
        // mouse moves, and a dialog on each event would interrupt the drag.
        string fromCategory, toCategory;

        // 下ビューからのドラッグで、行データを持ち、カテゴリが異なる場合のみ受け付ける
        if (sourceList == _DownUpListView && draggedItem.Tag != null
          && draggedItem.Tag.GetType() == typeof(System.Data.DataRow) && this.IsDifferentCategory(false, out fromCategory, out toCategory) == true)
        {
          // カーソルの形状設定
          e.Effect = System.Windows.Forms.DragDropEffects.Copy;
          // With the effect Copy, Windows Forms will raise DragDrop on this list; with None, it
          // will not.
          hasNormalDrop = false;
        }
      }

      if (hasNormalDrop)
      {
        // カーソルの形状設定
        e.Effect = System.Windows.Forms.DragDropEffects.None;
      }
    }
    catch (Exception ex)
    {
      AppUtilities.ShowError(this, ex);
    }
  }

  /// <summary>
  /// 上ビューへのドロップ
  /// </summary>
  private void UpView_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
  {
    try
    {
      // The drop checks only the source list and the DataRow tag; the category check was already
      // made in DragOver.
      bool hasNormalDrop = true;

      // ドラッグ中の本体
      if (e.Data.GetDataPresent(typeof(System.Windows.Forms.ListViewItem)))
      {
        // The item's ListView still points at the lower view at this point, since MoveAssign has
        // not yet removed it.
        System.Windows.Forms.ListViewItem draggedItem = (System.Windows.Forms.ListViewItem)e.Data.GetData(typeof(System.Windows.Forms.ListViewItem));
        System.Windows.Forms.ListView sourceList = draggedItem.ListView;

        // 下ビューからのドラッグで、行データを持つ場合のみ受け付ける
        if (sourceList == _DownUpListView && draggedItem.Tag != null
          && draggedItem.Tag.GetType() == typeof(System.Data.DataRow))
        {
          // カーソルの形状設定
          e.Effect = System.Windows.Forms.DragDropEffects.Copy;
          hasNormalDrop = false;

          // ビューの差し替え
          this.MoveAssign(DownView, UpView, draggedItem);
        }
      }

      if (hasNormalDrop)
      {
        // カーソルの形状設定
        e.Effect = System.Windows.Forms.DragDropEffects.None;
      }
    }
    catch (Exception ex)
    {
      AppUtilities.ShowError(this, ex);
    }
  }

  /// <summary>
  /// 下ビューのドラッグ開始
  /// </summary>
  private void DownView_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
  {
    try
    {
      this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

      // Same as UpView_ItemDrag, starting a drag from the lower view.
      if (System.Windows.Forms.MouseButtons.Left == e.Button)
      {
        object item = e.Item;
        if (item != null)
        {
          System.Windows.Forms.ListViewItem listViewItem = (System.Windows.Forms.ListViewItem)item;
          System.Windows.Forms.ListView listView = listViewItem.ListView;
          System.Windows.Forms.DragDropEffects result = listView.DoDragDrop(e.Item, System.Windows.Forms.DragDropEffects.All);
        }
      }
    }
    catch (Exception ex)
    {
      AppUtilities.ShowError(this, ex);
    }
    finally
    {
      this.Cursor = System.Windows.Forms.Cursors.Default;
    }
  }

  /// <summary>
  /// 下ビュー上をドラッグ中に呼ばれるドラッグハンドラ
  /// </summary>
  private void DownView_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
  {
    try
    {
      // Accepts only rows dragged from the upper view, and only when the two categories differ;
      // all other drags get the effect None.
      bool hasNormalDrop = true;

      // ドラッグ中の本体
      if (e.Data.GetDataPresent(typeof(System.Windows.Forms.ListViewItem)))
      {
        System.Windows.Forms.ListViewItem draggedItem = (System.Windows.Forms.ListViewItem)e.Data.GetData(typeof(System.Windows.Forms.ListViewItem));
        System.Windows.Forms.ListView sourceList = draggedItem.ListView;
        // Warnings are suppressed here for the same reason as in UpView_DragOver.
        string fromCategory, toCategory;

        // 上ビューからのドラッグで、行データを持ち、カテゴリが異なる場合のみ受け付ける
        if (sourceList == _UpUpListView && draggedItem.Tag != null
          && draggedItem.Tag.GetType() == typeof(System.Data.DataRow) && this.IsDifferentCategory(false, out fromCategory, out toCategory) == true)
        {
          // カーソルの形状設定
          e.Effect = System.Windows.Forms.DragDropEffects.Copy;
          hasNormalDrop = false;
        }
      }

      if (hasNormalDrop)
      {
        // カーソルの形状設定
        e.Effect = System.Windows.Forms.DragDropEffects.None;
      }
    }
    catch (Exception ex)
    {
      AppUtilities.ShowError(this, ex);
    }
  }



  /// <summary>
  /// 下ビューへのドロップ
  /// </summary>
  private void DownView_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
  {
    try
    {
      // Mirror of UpView_DragDrop; an accepted drop moves the row from the upper view to the lower
      // one.
      bool hasNormalDrop = true;

      // ドラッグ中の本体
      if (e.Data.GetDataPresent(typeof(System.Windows.Forms.ListViewItem)))
      {
        System.Windows.Forms.ListViewItem draggedItem = (System.Windows.Forms.ListViewItem)e.Data.GetData(typeof(System.Windows.Forms.ListViewItem));
        System.Windows.Forms.ListView sourceList = draggedItem.ListView;

        // 上ビューからのドラッグで、行データを持つ場合のみ受け付ける
        if (sourceList == _UpUpListView && draggedItem.Tag != null
          && draggedItem.Tag.GetType() == typeof(System.Data.DataRow))
        {
          // カーソルの形状設定
          e.Effect = System.Windows.Forms.DragDropEffects.Copy;
          hasNormalDrop = false;

          // ビューの差し替え
          this.MoveAssign(UpView, DownView, draggedItem);
        }
      }

      if (hasNormalDrop)
      {
        // カーソルの形状設定
        e.Effect = System.Windows.Forms.DragDropEffects.None;
      }
    }
    catch (Exception ex)
    {
      AppUtilities.ShowError(this, ex);
    }
  }

  /// <summary>
  /// チェックが残っている場合に、終了してよいかを確認する
  /// </summary>
  private bool ConfirmUnmovedChecks()
  {
    // Checked rows left in either view may be rows the user meant to move, so the count on each
    // side decides whether to ask.
    int upCount = UpView.GetListView().CheckedItems.Count;
    int downCount = DownView.GetListView().CheckedItems.Count;

    // With no checks left on either side, the dialog closes without asking.
    if (upCount == 0 && downCount == 0)
    {
      return (true);
    }

    string message = string.Empty;
    // Exactly one of these three conditions can hold, so the message starts with one side-specific
    // part, followed by the three fixed parts below.
    if (0 < upCount && 0 < downCount)
    {
      message += EmbeddedStrings.LookupString(-896255179);
    }
    if (0 < upCount && downCount == 0)
    {
      message += EmbeddedStrings.LookupString(-896255198);
    }
    if (upCount == 0 && 0 < downCount)
    {
      message += EmbeddedStrings.LookupString(-896255191);
    }
    message += EmbeddedStrings.LookupString(-896255216);
    message += EmbeddedStrings.LookupString(-896254999);
    message += EmbeddedStrings.LookupString(-896242435);

    // Only OK allows the close to go on; any other answer keeps the dialog open.
    if (System.Windows.Forms.DialogResult.OK == AppUtilities.ConfirmOkCancel(this, message))
    {
      return (true);
    }
    return (false);
  }

  /// <summary>
  /// リソースが使用されているかどうかを示す値。falseの場合はアンマネージ リソースのみを破棄します。
  /// </summary>
  protected override void Dispose(bool disposing)
  {
    // Only the designer container's components are disposed here; the base class handles the rest.
    if (disposing)
    {
      if (this.components != null)
      {
        this.components.Dispose();
      }
    }
    base.Dispose(disposing);
  }

  #region Windows フォーム デザイナで生成されたコード 

  /// <summary>
  /// フォーム デザイナに必要なメソッドです。このメソッドの内容をエディタでは変更しないでください。
  /// </summary>

  private void InitializeComponent()
  {
    this.components = new System.ComponentModel.Container();
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItemAssignmentForm));
    this.UpComboBox = new ImageComboBox();
    this.UpView = new FileExplorerControl();
    this.leftLabel = new System.Windows.Forms.Label();
    this.rightLabel = new System.Windows.Forms.Label();
    this.DownComboBox = new ImageComboBox();
    this.DownView = new FileExplorerControl();
    this.ToDestinationButton = new System.Windows.Forms.Button();
    this.ToSourceButton = new System.Windows.Forms.Button();
    this.panel1 = new System.Windows.Forms.Panel();
    this.imageList1 = new System.Windows.Forms.ImageList(this.components);
    this._Tooltip = new DelayedToolTip();
    this.panel1.SuspendLayout();
    this.SuspendLayout();
    // cancelButton
    this.cancelButton.Location = new System.Drawing.Point(406, 332);
    this.cancelButton.TabIndex = 3;
    // okButton
    this.okButton.Location = new System.Drawing.Point(8, 332);
    this.okButton.TabIndex = 2;
    // divider
    this.divider.Location = new System.Drawing.Point(4, 322);
    this.divider.Size = new System.Drawing.Size(486, 2);
    this.divider.TabIndex = 1;
    // UpComboBox
    this.UpComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
    this.UpComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
    this.UpComboBox.FormattingEnabled = true;
    this.UpComboBox.ItemHeight = 18;
    this.UpComboBox.Location = new System.Drawing.Point(4, 28);
    this.UpComboBox.Name = EmbeddedStrings.LookupString(-896255026);
    this.UpComboBox.Size = new System.Drawing.Size(220, 24);
    this.UpComboBox.TabIndex = 1;
    this.UpComboBox.SelectedIndexChanged += new System.EventHandler(this.UpComboBox_SelectedIndexChanged);
    // UpView
    this.UpView.SetValueTable(null);
    this.UpView.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
    this.UpView.SetCurrentFolder(null);
    this.UpView.SetLayout(ViewMode.LargeIcon);
    this.UpView.SetCategoryTable(null);
    this.UpView.SetItemTable(null);
    this.UpView.Location = new System.Drawing.Point(4, 56);
    this.UpView.Name = EmbeddedStrings.LookupString(-896255057);
    this.UpView.Size = new System.Drawing.Size(220, 252);
    this.UpView.TabIndex = 4;
    this.UpView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.UpView_MouseDoubleClick);
    // leftLabel
    this.leftLabel.Location = new System.Drawing.Point(4, 4);
    this.leftLabel.Name = EmbeddedStrings.LookupString(-896255104);
    this.leftLabel.Size = new System.Drawing.Size(220, 24);
    this.leftLabel.TabIndex = 0;
    this.leftLabel.Text = EmbeddedStrings.LookupString(-896255885);
    this.leftLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
    // rightLabel
    this.rightLabel.Location = new System.Drawing.Point(260, 4);
    this.rightLabel.Name = EmbeddedStrings.LookupString(-896255918);
    this.rightLabel.Size = new System.Drawing.Size(220, 24);
    this.rightLabel.TabIndex = 2;
    this.rightLabel.Text = EmbeddedStrings.LookupString(-896255906);
    this.rightLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
    // DownComboBox
    this.DownComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
    this.DownComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
    this.DownComboBox.FormattingEnabled = true;
    this.DownComboBox.ItemHeight = 18;
    this.DownComboBox.Location = new System.Drawing.Point(260, 28);
    this.DownComboBox.Name = EmbeddedStrings.LookupString(-896250282);
    this.DownComboBox.Size = new System.Drawing.Size(220, 24);
    this.DownComboBox.TabIndex = 3;
    this.DownComboBox.SelectedIndexChanged += new System.EventHandler(this.DownComboBox_SelectedIndexChanged);
    // DownView
    this.DownView.SetValueTable(null);
    this.DownView.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
    this.DownView.SetCurrentFolder(null);
    this.DownView.SetLayout(ViewMode.LargeIcon);
    this.DownView.SetCategoryTable(null);
    this.DownView.SetItemTable(null);
    this.DownView.Location = new System.Drawing.Point(260, 56);
    this.DownView.Name = EmbeddedStrings.LookupString(-896255939);
    this.DownView.Size = new System.Drawing.Size(220, 252);
    this.DownView.TabIndex = 7;
    this.DownView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.DownView_MouseDoubleClick);
    // ToDestinationButton
    this.ToDestinationButton.Location = new System.Drawing.Point(228, 136);
    this.ToDestinationButton.Name = EmbeddedStrings.LookupString(-896253180);
    this.ToDestinationButton.Size = new System.Drawing.Size(28, 28);
    this.ToDestinationButton.TabIndex = 5;
    this.ToDestinationButton.UseVisualStyleBackColor = true;
    this.ToDestinationButton.Click += new System.EventHandler(this.ToDestinationButton_Click);
    // ToSourceButton
    this.ToSourceButton.Location = new System.Drawing.Point(228, 200);
    this.ToSourceButton.Name = EmbeddedStrings.LookupString(-896253164);
    this.ToSourceButton.Size = new System.Drawing.Size(28, 28);
    this.ToSourceButton.TabIndex = 6;
    this.ToSourceButton.UseVisualStyleBackColor = true;
    this.ToSourceButton.Click += new System.EventHandler(this.ToSourceButton_Click);
    // panel1
    this.panel1.Controls.Add(this.leftLabel);
    this.panel1.Controls.Add(this.ToSourceButton);
    this.panel1.Controls.Add(this.UpView);
    this.panel1.Controls.Add(this.ToDestinationButton);
    this.panel1.Controls.Add(this.UpComboBox);
    this.panel1.Controls.Add(this.rightLabel);
    this.panel1.Controls.Add(this.DownView);
    this.panel1.Controls.Add(this.DownComboBox);
    this.panel1.Location = new System.Drawing.Point(4, 4);
    this.panel1.Name = EmbeddedStrings.LookupString(-896255984);
    this.panel1.Size = new System.Drawing.Size(484, 316);
    this.panel1.TabIndex = 0;
    // imageList1
    this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(EmbeddedStrings.LookupString(-896206164))));
    this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
    this.imageList1.Images.SetKeyName(0, EmbeddedStrings.LookupString(-896208578));
    this.imageList1.Images.SetKeyName(1, EmbeddedStrings.LookupString(-896253124));
    this.imageList1.Images.SetKeyName(2, EmbeddedStrings.LookupString(-896253143));
    // _Tooltip
    this._Tooltip.AutoPopDelay = 5000;
    this._Tooltip.InitialDelay = 500;
    this._Tooltip.ReshowDelay = 100;
    // ItemAssignmentForm
    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.ClientSize = new System.Drawing.Size(494, 368);
    this.Controls.Add(this.panel1);
    this.Name = EmbeddedStrings.LookupString(-896256000);
    this.Text = EmbeddedStrings.LookupString(-896255759);
    this.Controls.SetChildIndex(this.okButton, 0);
    this.Controls.SetChildIndex(this.cancelButton, 0);
    this.Controls.SetChildIndex(this.divider, 0);
    this.Controls.SetChildIndex(this.panel1, 0);
    this.panel1.ResumeLayout(false);
    this.ResumeLayout(false);

  }
  #endregion
}
