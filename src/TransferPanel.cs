/*
 * Lets the user move data rows between a candidate list and an adopted list, each an
 * ImageGalleryView whose inner DataListView shows checkboxes. SetSourceTable must be called before
 * Populate, which splits a copy of the source table by key against an already-adopted table.
 * GetSelectedTable later rebuilds a table in the adopted list's order. Items move by checking them
 * and pressing a button, by double-clicking or by dragging to the other list, and every path
 * relies on the DataRow each item carries in Tag.
 */
using System;
using System.Data;
using System.Windows.Forms;

/// <summary>
/// 候補リストと採用リストの間で項目を移動するパネルです。
/// </summary>
public sealed partial class TransferPanel : UserControl {
  #region クラス変数

  /// <summary>
  /// Column names shared by all rows (display text, sort order and key), read once from
  /// EmbeddedStrings in the constructor.
  /// </summary>
  private string gcTextField;
  private string gcOrderField;
  private string gcKeyField;
  /// <summary>
  /// Full source table; it is null until SetSourceTable, and both Populate and GetSelectedTable
  /// dereference it.
  /// </summary>
  private DataTable gcDataTable;

  /// <summary>
  /// Inner list views of the two gallery views, cached after InitializeComponent creates them.
  /// </summary>
  private DataListView gcCandidateTagList;
  private DataListView gcSelectedTagList;

  #endregion

  #region コンストラクタ

  /// <summary>
  /// デフォルトコンストラクタです。
  /// </summary>
  public TransferPanel () {
    this.gcTextField = EmbeddedStrings.LookupString (-896206348);
    this.gcOrderField = EmbeddedStrings.LookupString (-896206356);
    this.gcKeyField = EmbeddedStrings.LookupString (-896240674);
    // Must run before the views' lists are fetched and the buttons configured, because those
    // controls are created there.
    this.InitializeComponent ();
    this.gcCandidateTagList = this.gcCandidateView.GetListView ();
    this.gcSelectedTagList = this.gcSelectedView.GetListView ();
    this.gcCandidateTagList.CheckBoxes = true;
    this.gcSelectedTagList.CheckBoxes = true;
    // The image keys match the names given to the ImageList entries in InitializeComponent, so
    // each button shows its own icon.
    this.gcSelectedAddButton.ImageList = this.gcImageList;
    this.gcCandidateAddButton.ImageList = this.gcImageList;
    this.gcSelectedRemoveButton.ImageList = this.gcImageList;
    this.gcCandidateRemoveButton.ImageList = this.gcImageList;
    this.gcSelectedAddButton.ImageKey = EmbeddedStrings.LookupString (-896253124);
    this.gcCandidateAddButton.ImageKey = EmbeddedStrings.LookupString (-896253143);
    this.gcSelectedRemoveButton.ImageKey = EmbeddedStrings.LookupString (-896208593);
    this.gcCandidateRemoveButton.ImageKey = EmbeddedStrings.LookupString (-896208618);
    this.gcDataTable = null;
    this.gcSelectedAddButton.Click += new EventHandler (this.SelectedAddButton_Click);
    this.gcCandidateAddButton.Click += new EventHandler (this.CandidateAddButton_Click);
    this.gcSelectedRemoveButton.Click += new EventHandler (this.SelectedRemoveButton_Click);
    this.gcCandidateRemoveButton.Click += new EventHandler (this.CandidateRemoveButton_Click);
    this.gcCandidateTagList.MouseDoubleClick += new MouseEventHandler (this.CandidateTagList_MouseDoubleClick);
    this.gcSelectedTagList.MouseDoubleClick += new MouseEventHandler (this.SelectedTagList_MouseDoubleClick);
    // Both lists accept drops, but each DragOver handler admits only items dragged from the other
    // list.
    this.gcCandidateTagList.AllowDrop = true;
    this.gcCandidateTagList.ItemDrag += new ItemDragEventHandler (this.CandidateTagList_ItemDrag);
    this.gcCandidateTagList.DragOver += new DragEventHandler (this.CandidateTagList_DragOver);
    this.gcCandidateTagList.DragDrop += new DragEventHandler (this.CandidateTagList_DragDrop);
    this.gcSelectedTagList.AllowDrop = true;
    this.gcSelectedTagList.ItemDrag += new ItemDragEventHandler (this.SelectedTagList_ItemDrag);
    this.gcSelectedTagList.DragOver += new DragEventHandler (this.SelectedTagList_DragOver);
    this.gcSelectedTagList.DragDrop += new DragEventHandler (this.SelectedTagList_DragDrop);
    this.gcToolTip.SetToolTip (this.gcSelectedAddButton, EmbeddedStrings.LookupString (-896255314));
    this.gcToolTip.SetToolTip (this.gcCandidateAddButton, EmbeddedStrings.LookupString (-896255329));
    this.gcToolTip.SetToolTip (this.gcSelectedRemoveButton, EmbeddedStrings.LookupString (-896217673));
    this.gcToolTip.SetToolTip (this.gcCandidateRemoveButton, EmbeddedStrings.LookupString (-896217724));
  }

  #endregion

  #region フィールド

  /// <summary>
  /// 元になる DataTable を取得します。
  /// </summary>
  public DataTable GetSourceTable () {
    return this.gcDataTable;
  }

  /// <summary>
  /// 元になる DataTable を設定します。
  /// </summary>
  public void SetSourceTable (DataTable value) {
    this.gcDataTable = value;
  }

  /// <summary>
  /// 候補タグリストビューを取得します。
  /// </summary>
  internal DataListView GetAvailableList () {
    return this.gcCandidateTagList;
  }

  /// <summary>
  /// 採用タグリストビューを取得します。
  /// </summary>
  internal DataListView GetSelectedList () {
    return this.gcSelectedTagList;
  }

  #endregion

  #region パブリックメソッド

  /// <summary>
  /// 採用済みの DataTable を元に候補リストと採用リストを作成します。
  /// </summary>
  internal void Populate (DataTable selectedTable) {
    // Copy keeps the rows for the candidate side; Clone gives an empty table with the same columns
    // for the adopted side.
    DataTable mcCandidateTable = this.gcDataTable.Copy ();
    DataTable mcSelectedTable = this.gcDataTable.Clone ();
    // Walks backwards because matched rows are removed from mcCandidateTable during the loop;
    // going forwards would skip the row after each removal.
    for (int i = mcCandidateTable.Rows.Count - 1; i >= 0; i = i - 1) {
      DataRow mcRow = mcCandidateTable.Rows[i];
      string mcKey = mcRow[this.gcKeyField].ToString ();
      // Filters the adopted table on the key column with mcKey; a null selectedTable throws here.
      DataRow[] mcFoundRows = selectedTable.Select (this.gcKeyField + EmbeddedStrings.LookupString (-896253019) + mcKey + EmbeddedStrings.LookupString (-896207295));
      if (0 < mcFoundRows.Length) {
        DataRow mcOutRow = mcSelectedTable.NewRow ();
        mcOutRow.ItemArray = mcRow.ItemArray;
        // The adopted side keeps the order value stored in the adopted table, not the source's;
        // when several rows match a key, the first one found wins.
        mcOutRow[this.gcOrderField] = mcFoundRows[0][this.gcOrderField];
        mcSelectedTable.Rows.Add (mcOutRow);
        mcCandidateTable.Rows.Remove (mcRow);
      }
    }
    // Because of the backward loop, mcSelectedTable receives its matches in reverse source order.
    this.gcCandidateView.ItemTable (mcCandidateTable);
    this.gcCandidateView.RefreshItems ();
    this.gcSelectedView.ItemTable (mcSelectedTable);
    this.gcSelectedView.RefreshItems ();
  }

  /// <summary>
  /// SelectedTagList の並び順で DataTable を作成します。
  /// </summary>
  internal DataTable GetSelectedTable () {
    // Reads each item's DataRow from Tag. The order field is overwritten with the item's position,
    // so a list of three items yields order values 0, 1 and 2 whatever they held before.
    DataTable mcDataTable = this.gcDataTable.Clone ();
    for (int i = 0; i < this.gcSelectedTagList.Items.Count; i = i + 1) {
      ListViewItem gcItem = this.gcSelectedTagList.Items[i];
      DataRow mcInRow = (DataRow)gcItem.Tag;
      DataRow mcOutRow = mcDataTable.NewRow ();
      mcOutRow.ItemArray = mcInRow.ItemArray;
      mcOutRow[this.gcOrderField] = i;
      mcDataTable.Rows.Add (mcOutRow);
    }
    return mcDataTable;
  }

  /// <summary>
  /// 追加ボタンの処理を実行します。
  /// </summary>
  internal void TriggerAdd () {
    // Runs the same path as the button that moves checked candidates into the adopted list.
    this.SelectedAddButton_Click (this.gcSelectedAddButton, new EventArgs ());
  }

  /// <summary>
  /// 削除ボタンの処理を実行します。
  /// </summary>
  internal void TriggerRemove () {
    // Moves the checked adopted items back to the candidate list, through the same handler as that
    // button.
    this.CandidateAddButton_Click (this.gcCandidateAddButton, new EventArgs ());
  }

  #endregion

  #region プライベートメソッド

  /// <summary>
  /// SelectedAddButton が Click されたときに呼出されます。
  /// </summary>
  private void SelectedAddButton_Click (object sender, System.EventArgs e) {
    try {
      this.Cursor = Cursors.WaitCursor;
      // Nothing checked means nothing to move; the finally block still restores the cursor.
      if (0 == this.gcCandidateTagList.CheckedItems.Count) {
        return;
      }
      ListView.CheckedListViewItemCollection gcCheckedItems = this.gcCandidateTagList.CheckedItems;
      this.MoveListView (this.gcCandidateTagList, this.gcSelectedTagList, gcCheckedItems);
    }
    catch (System.Exception x) {
      AppUtilities.ShowError (this, x);
    }
    finally {
      this.Cursor = Cursors.Default;
    }
  }

  /// <summary>
  /// CandidateAddButton が Click されたときに呼出されます。
  /// </summary>
  private void CandidateAddButton_Click (object sender, System.EventArgs e) {
    try {
      this.Cursor = Cursors.WaitCursor;
      // The same guard as above, applied to the adopted list.
      if (0 == this.gcSelectedTagList.CheckedItems.Count) {
        return;
      }
      ListView.CheckedListViewItemCollection gcCheckedItems = this.gcSelectedTagList.CheckedItems;
      this.MoveListView (this.gcSelectedTagList, this.gcCandidateTagList, gcCheckedItems);
    }
    catch (System.Exception x) {
      AppUtilities.ShowError (this, x);
    }
    finally {
      this.Cursor = Cursors.Default;
    }
  }

  /// <summary>
  /// SelectedRemoveButton が Click されたときに呼出されます。
  /// </summary>
  private void SelectedRemoveButton_Click (object sender, System.EventArgs e) {
    try {
      this.Cursor = Cursors.WaitCursor;
      // Reorders the adopted list: this button moves its selected item up, and
      // CandidateRemoveButton moves it down.
      if (0 == this.gcSelectedTagList.SelectedItems.Count) {
        return;
      }
      this.gcSelectedTagList.MoveSelectedUp ();
    }
    catch (System.Exception x) {
      AppUtilities.ShowError (this, x);
    }
    finally {
      this.Cursor = Cursors.Default;
    }
  }

  /// <summary>
  /// CandidateRemoveButton が Click されたときに呼出されます。
  /// </summary>
  private void CandidateRemoveButton_Click (object sender, System.EventArgs e) {
    try {
      this.Cursor = Cursors.WaitCursor;
      // Both reorder buttons check the adopted list's selection, not the candidate list's.
      if (0 == this.gcSelectedTagList.SelectedItems.Count) {
        return;
      }
      this.gcSelectedTagList.MoveSelectedDown ();
    }
    catch (System.Exception x) {
      AppUtilities.ShowError (this, x);
    }
    finally {
      this.Cursor = Cursors.Default;
    }
  }

  /// <summary>
  /// CandidateTagList が MouseDoubleClick されたときに呼出されます。
  /// </summary>
  private void CandidateTagList_MouseDoubleClick (object sender, MouseEventArgs e) {
    try {
      this.Cursor = Cursors.WaitCursor;
      // Only a left double-click moves an item, and only the first selected item is moved.
      if (e.Button != MouseButtons.Left) {
        return;
      }
      if (this.gcCandidateTagList.SelectedItems.Count == 0) {
        return;
      }
      ListViewItem gcSelectedItem = this.gcCandidateTagList.SelectedItems[0];
      this.MoveListView (this.gcCandidateTagList, this.gcSelectedTagList, gcSelectedItem);
    }
    catch (System.Exception x) {
      AppUtilities.ShowError (this, x);
    }
    finally {
      this.Cursor = Cursors.Default;
    }
  }

  /// <summary>
  /// SelectedTagList が MouseDoubleClick されたときに呼出されます。
  /// </summary>
  private void SelectedTagList_MouseDoubleClick (object sender, MouseEventArgs e) {
    try {
      this.Cursor = Cursors.WaitCursor;
      if (e.Button != MouseButtons.Left) {
        return;
      }
      if (this.gcSelectedTagList.SelectedItems.Count == 0) {
        return;
      }
      ListViewItem gcSelectedItem = this.gcSelectedTagList.SelectedItems[0];
      this.MoveListView (this.gcSelectedTagList, this.gcCandidateTagList, gcSelectedItem);
    }
    catch (System.Exception x) {
      AppUtilities.ShowError (this, x);
    }
    finally {
      this.Cursor = Cursors.Default;
    }
  }

  /// <summary>
  /// CheckedListViewItemCollection の ListViewItem を ListView に移動します。
  /// </summary>
  private void MoveListView (DataListView scrListView, DataListView dstListView,
                             ListView.CheckedListViewItemCollection srcCheckedItems) {
    try {
      // Layout and redraw are suspended on both lists during the move and resumed in finally, so a
      // failure part-way does not leave either list frozen.
      this.gcCandidateTagList.SuspendLayout ();
      this.gcSelectedTagList.SuspendLayout ();

      this.gcCandidateTagList.BeginUpdate ();
      this.gcSelectedTagList.BeginUpdate ();

      // All checked items are copied to the destination before any is removed, since removing an
      // item from the source also removes it from the live CheckedItems collection.
      for (int i = 0; i < srcCheckedItems.Count; i = i + 1) {
        ListViewItem gcSrcItem = srcCheckedItems[i];
        DataRow mcDataRow = (DataRow)gcSrcItem.Tag;
        object mcObject = mcDataRow[this.gcTextField];
        string mcString = mcObject.ToString ();
        ListViewItem gcDstItem = dstListView.Items.Add (gcSrcItem.Text);
        gcDstItem.ImageKey = gcSrcItem.ImageKey;
        gcDstItem.Tag = mcDataRow;
      }

      // Removal runs from the last checked item to the first. For example, with items 1, 4 and 6
      // checked, 6 is removed first, then 4, then 1, and each collection lookup stays in range as
      // it shrinks.
      for (int i = srcCheckedItems.Count - 1; i >= 0; i = i - 1) {
        scrListView.Items.RemoveAt (srcCheckedItems[i].Index);
      }

      // Column widths are recomputed for both lists after their items change.
      this.gcCandidateTagList.ResizeColumns ();
      this.gcSelectedTagList.ResizeColumns ();
    }
    finally {
      this.gcCandidateTagList.EndUpdate ();
      this.gcSelectedTagList.EndUpdate ();
      this.gcCandidateTagList.ResumeLayout ();
      this.gcSelectedTagList.ResumeLayout ();
    }
  }

  /// <summary>
  /// ListViewItem を ListView に移動します。
  /// </summary>
  private void MoveListView (DataListView scrListView, DataListView dstListView,
                             ListViewItem srcItem) {
    DataRow mcDataRow = (DataRow)srcItem.Tag;
    object mcObject = mcDataRow[this.gcTextField];
    string mcString = mcObject.ToString ();
    // Removing first is harmless because srcItem's Text, ImageKey and Tag are still read
    // afterwards to build the new item.
    scrListView.Items.Remove (srcItem);
    ListViewItem gcItem = dstListView.Items.Add (srcItem.Text);
    gcItem.ImageKey = srcItem.ImageKey;
    gcItem.Tag = mcDataRow;
    this.gcCandidateTagList.ResizeColumns ();
    this.gcSelectedTagList.ResizeColumns ();
  }

  /// <summary>
  /// CandidateTagList で Drag が開始されたときに呼出されます。
  /// </summary>
  private void CandidateTagList_ItemDrag (object sender, ItemDragEventArgs e) {
    try {
      this.Cursor = Cursors.WaitCursor;
      if (MouseButtons.Left == e.Button) {
        object obj = e.Item;
        if (obj != null) {
          ListViewItem gcItem = (ListViewItem)obj;
          ListView mcListView = gcItem.ListView;
          // DoDragDrop blocks until the drop ends, so the move made in the target's DragDrop
          // handler happens within this call, under the wait cursor.
          DragDropEffects mcEffects = mcListView.DoDragDrop (e.Item, DragDropEffects.All);
        }
      }
    }
    catch (System.Exception x) {
      AppUtilities.ShowError (this, x);
    }
    finally {
      this.Cursor = Cursors.Default;
    }
  }

  /// <summary>
  /// CandidateTagList で Drag DataObject が Valid かどうかチェックする。
  /// </summary>
  private void CandidateTagList_DragOver (object sender, DragEventArgs e) {
    try {
      bool mcFlag = true;
      // Accepts only a ListViewItem from the adopted list whose Tag is exactly a DataRow. The
      // exact type test rejects subclasses, and any other data sets the effect to None.
      if (e.Data.GetDataPresent (typeof (ListViewItem))) {
        ListViewItem gcItem = (ListViewItem)(e.Data.GetData (typeof (ListViewItem)));
        ListView mcListView = gcItem.ListView;
        if (mcListView == this.gcSelectedTagList) {
          if (gcItem.Tag != null) {
            if (gcItem.Tag.GetType () == typeof (DataRow)) {
              e.Effect = DragDropEffects.Copy;
              mcFlag = false;
            }
          }
        }
      }
      if (mcFlag) {
        e.Effect = DragDropEffects.None;
      }
    }
    catch (System.Exception x) {
      AppUtilities.ShowError (this, x);
    }
  }

  /// <summary>
  /// CandidateTagList に Drop されたときに呼出されます。
  /// </summary>
  private void CandidateTagList_DragDrop (object sender, DragEventArgs e) {
    try {
      bool mcFlag = true;
      if (e.Data.GetDataPresent (typeof (ListViewItem))) {
        ListViewItem gcItem = (ListViewItem)(e.Data.GetData (typeof (ListViewItem)));
        ListView mcListView = gcItem.ListView;
        if (mcListView == this.gcSelectedTagList) {
          if (gcItem.Tag != null) {
            if (gcItem.Tag.GetType () == typeof (DataRow)) {
              e.Effect = DragDropEffects.Copy;
              mcFlag = false;
              // The effect is reported as Copy, but the item is actually moved out of the adopted
              // list.
              this.MoveListView (this.gcSelectedTagList, this.gcCandidateTagList, gcItem);
            }
          }
        }
      }
      if (mcFlag) {
        e.Effect = DragDropEffects.None;
      }
    }
    catch (System.Exception x) {
      AppUtilities.ShowError (this, x);
    }
  }

  /// <summary>
  /// SelectedTagList で Drag が開始されたときに呼出されます。
  /// </summary>
  private void SelectedTagList_ItemDrag (object sender, ItemDragEventArgs e) {
    try {
      this.Cursor = Cursors.WaitCursor;
      if (MouseButtons.Left == e.Button) {
        object obj = e.Item;
        if (obj != null) {
          ListViewItem gcItem = (ListViewItem)obj;
          ListView mcListView = gcItem.ListView;
          DragDropEffects mcEffects = mcListView.DoDragDrop (e.Item, DragDropEffects.All);
        }
      }
    }
    catch (System.Exception x) {
      AppUtilities.ShowError (this, x);
    }
    finally {
      this.Cursor = Cursors.Default;
    }
  }

  /// <summary>
  /// SelectedTagList で Drag DataObject が Valid かどうかチェックする。
  /// </summary>
  private void SelectedTagList_DragOver (object sender, DragEventArgs e) {
    try {
      bool mcFlag = true;
      if (e.Data.GetDataPresent (typeof (ListViewItem))) {
        ListViewItem gcItem = (ListViewItem)(e.Data.GetData (typeof (ListViewItem)));
        ListView mcListView = gcItem.ListView;
        // Mirrors the candidate-side check: only items dragged from the candidate list are
        // admitted.
        if (mcListView == this.gcCandidateTagList) {
          if (gcItem.Tag != null) {
            if (gcItem.Tag.GetType () == typeof (DataRow)) {
              e.Effect = DragDropEffects.Copy;
              mcFlag = false;
            }
          }
        }
      }
      if (mcFlag) {
        e.Effect = DragDropEffects.None;
      }
    }
    catch (System.Exception x) {
      AppUtilities.ShowError (this, x);
    }
  }

  /// <summary>
  /// SelectedTagList に Drop されたときに呼出されます。
  /// </summary>
  private void SelectedTagList_DragDrop (object sender, DragEventArgs e) {
    try {
      bool mcFlag = true;
      if (e.Data.GetDataPresent (typeof (ListViewItem))) {
        ListViewItem gcItem = (ListViewItem)(e.Data.GetData (typeof (ListViewItem)));
        ListView mcListView = gcItem.ListView;
        if (mcListView == this.gcCandidateTagList) {
          if (gcItem.Tag != null) {
            if (gcItem.Tag.GetType () == typeof (DataRow)) {
              e.Effect = DragDropEffects.Copy;
              mcFlag = false;
              // Moves the dragged candidate into the adopted list, appending it at the end.
              this.MoveListView (this.gcCandidateTagList, this.gcSelectedTagList, gcItem);
            }
          }
        }
      }
      if (mcFlag) {
        e.Effect = DragDropEffects.None;
      }
    }
    catch (System.Exception x) {
      AppUtilities.ShowError (this, x);
    }
  }
  #endregion
}
