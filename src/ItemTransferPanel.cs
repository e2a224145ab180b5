/*
 * Shows two checkbox list views, taken from two ImageBrowserForm instances, and lets the user move
 * rows between the left (source) list and the right (target) list by button, left double-click or
 * drag-and-drop, and reorder the right list with up and down buttons. SetData stores a DataTable;
 * SplitByMatch copies it, sends rows found in a second table to the right browser and leaves the
 * rest on the left. BuildTargetTable reads the right list back in display order into a new table.
 * SetData must run before SplitByMatch or BuildTargetTable, because both call methods on the
 * stored table. Handlers show a wait cursor and report exceptions through AppUtilities.ShowError.
 */
#pragma warning disable CS0436

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

public sealed partial class ItemTransferPanel : System.Windows.Forms.UserControl {
    /// <summary>
    /// Column names are looked up in the constructor. The key column is read in MoveItems and
    /// MoveItem, the order column is written in SplitByMatch and BuildTargetTable, and the match
    /// column links source rows to the match table.
    /// </summary>
    private string keyColumnName;
    private string orderColumnName;
    private string matchColumnName;
    /// <summary>
    /// Both list views come from the browsers after InitializeComponent. Their items are expected
    /// to carry a DataRow in Tag, which BuildTargetTable and the move methods cast directly.
    /// </summary>
    private DataListView leftList;
    private DataListView rightList;
    /// <summary>
    /// Null until SetData is called; SplitByMatch and BuildTargetTable throw a
    /// NullReferenceException if it is still null.
    /// </summary>
    private System.Data.DataTable sourceTable;

    public ItemTransferPanel() {
        keyColumnName = EmbeddedStrings.LookupString(-896206348);
        orderColumnName = EmbeddedStrings.LookupString(-896206356);
        matchColumnName = EmbeddedStrings.LookupString(-896240674);
        //この呼び出しはデザイナーで必要です。
        InitializeComponent();

        // Must follow InitializeComponent, which is what creates leftBrowser and rightBrowser.
        leftList = leftBrowser.GetListView();
        rightList = rightBrowser.GetListView();

        // Checkboxes drive the arrow buttons, which act on CheckedItems, while double-click and
        // the up and down buttons act on SelectedItems instead.
        leftList.CheckBoxes = true;
        rightList.CheckBoxes = true;

        // The image list is attached here, so each button can choose one of its images by key.
        this.moveRightButton.ImageList = this.arrowImageList;
        this.moveLeftButton.ImageList = this.arrowImageList;
        this.moveUpButton.ImageList = this.arrowImageList;
        this.moveDownButton.ImageList = this.arrowImageList;

        //----
        this.moveRightButton.ImageKey = EmbeddedStrings.LookupString(-896253124);
        // Each key is looked up with the same id used for an image name in InitializeComponent, so
        // each button shows one of those four arrow images.
        this.moveLeftButton.ImageKey = EmbeddedStrings.LookupString(-896253143);
        this.moveUpButton.ImageKey = EmbeddedStrings.LookupString(-896208593);
        this.moveDownButton.ImageKey = EmbeddedStrings.LookupString(-896208618);

        sourceTable = null;

        //----【機能】ボタンのクリックで移動・並べ替えする
        this.moveRightButton.Click += new System.EventHandler(this.MoveRightButton_Click);
        // All four handlers share the wait-cursor and ShowError pattern; up and down act only on
        // the right list.
        this.moveLeftButton.Click += new System.EventHandler(this.MoveLeftButton_Click);
        this.moveUpButton.Click += new System.EventHandler(this.MoveUpButton_Click);
        this.moveDownButton.Click += new System.EventHandler(this.MoveDownButton_Click);

        //----【機能】DoubleClick(左ボタン)で移動する
        this.leftList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.LeftList_MouseDoubleClick);
        this.rightList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.RightList_MouseDoubleClick);

        //----【機能】ドラッグ＆ドロップで他の listView へ移動できるようにする
        this.leftList.AllowDrop = true;
        // Dragging starts a drag of the item itself; DragOver and DragDrop on this list accept
        // only items coming from the other list.
        this.leftList.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.LeftList_ItemDrag);
        this.leftList.DragOver += new System.Windows.Forms.DragEventHandler(this.LeftList_DragOver);
        this.leftList.DragDrop += new System.Windows.Forms.DragEventHandler(this.LeftList_DragDrop);

        // Mirror of the left-list wiring, with the roles of the two lists swapped.
        this.rightList.AllowDrop = true;
        this.rightList.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.RightList_ItemDrag);
        this.rightList.DragOver += new System.Windows.Forms.DragEventHandler(this.RightList_DragOver);
        this.rightList.DragDrop += new System.Windows.Forms.DragEventHandler(this.RightList_DragDrop);

        //----
        this.toolTip.SetToolTip(this.moveRightButton, EmbeddedStrings.LookupString(-896255314));
        // Tooltip texts are looked up by id in the same way as the image keys.
        this.toolTip.SetToolTip(this.moveLeftButton, EmbeddedStrings.LookupString(-896255329));
        this.toolTip.SetToolTip(this.moveUpButton, EmbeddedStrings.LookupString(-896217673));
        this.toolTip.SetToolTip(this.moveDownButton, EmbeddedStrings.LookupString(-896217724));
    }

    //----
    public System.Data.DataTable GetData() {
        return sourceTable;
    }

    public void SetData(System.Data.DataTable table) {
        // Only the reference is stored; nothing is reloaded here, so the lists change only when
        // SplitByMatch is called.
        sourceTable = table;
    }

    //----【実装】
    internal DataListView GetSourceView() {
        return leftList;
    }

    //----【実装】
    internal DataListView GetTargetView() {
        return rightList;
    }

    //----【実装】指定テーブルに一致する行を右側へ、それ以外を左側へ振り分ける
    internal void SplitByMatch(System.Data.DataTable matchTable) {
        // Copy brings schema and rows, while Clone brings the schema alone. The left table
        // therefore starts with every row and the right one starts empty with the same columns, so
        // ItemArray can be assigned between them. sourceTable itself is never modified.
        System.Data.DataTable leftTable = sourceTable.Copy();
        System.Data.DataTable rightTable = sourceTable.Clone();

        // 逆順でループ
        for (int i = (leftTable.Rows.Count - 1); (0 <= i); i--) {
            // The loop runs backwards because rows are removed from leftTable inside it. A forward
            // loop would skip the row after each removal.
            System.Data.DataRow row = leftTable.Rows[i];
            // A DBNull value turns into an empty string here and is still used in the filter.
            string matchValue = (row[matchColumnName]).ToString();

            System.Data.DataRow[] matches = matchTable.Select(matchColumnName + EmbeddedStrings.LookupString(-896207318) + (matchValue + EmbeddedStrings.LookupString(-896207295)));
            // Only the first match supplies the order value, and any further matches are ignored.
            // Since the loop runs backwards, matching rows A, B, C are added to rightTable as C,
            // B, A.
            if ((0 < matches.Length)) {
                System.Data.DataRow newRow = rightTable.NewRow();
                // All column values are copied first; then the order column is overwritten with
                // the value from the match table.
                newRow.ItemArray = row.ItemArray;
                newRow[orderColumnName] = (matches[0])[orderColumnName];
                rightTable.Rows.Add(newRow);

                // Removes the row from the copy only, so rows with no match stay on the left.
                leftTable.Rows.Remove(row);
            }
        }

        // Each browser is given its new table and then rebuilt, replacing any items the user had
        // moved before.
        this.leftBrowser.SetTable(leftTable);
        this.leftBrowser.ReloadItems();
        rightBrowser.SetTable(rightTable);
        rightBrowser.ReloadItems();
    }

    //----【実装】
    internal System.Data.DataTable BuildTargetTable() {
        // Builds a fresh table with sourceTable's schema and copies each right-list row into it in
        // display order. The order column is renumbered from zero: a list showing X, Y, Z gives
        // orders 0, 1, 2, whatever their earlier values were. A Tag that is not a DataRow throws
        // here, and nothing in this method catches it.
        System.Data.DataTable result = sourceTable.Clone();

        for (int index = 0; (index < rightList.Items.Count); index++) {
            System.Windows.Forms.ListViewItem item = rightList.Items[index];
            System.Data.DataRow sourceRow = (System.Data.DataRow)item.Tag;

            System.Data.DataRow newRow = result.NewRow();
            newRow.ItemArray = sourceRow.ItemArray;
            newRow[orderColumnName] = index; // 並び順の番号

            result.Rows.Add(newRow);
        }

        return result;
    }

    //----【実装】
    internal void ClickMoveRight() {
        // Goes through the same handler as a real click, so errors are shown with ShowError
        // instead of being thrown to the caller.
        this.MoveRightButton_Click(this.moveRightButton, new System.EventArgs());
    }

    //----【実装】
    internal void ClickMoveLeft() {
        this.MoveLeftButton_Click(this.moveLeftButton, new System.EventArgs());
    }

    //----【処理】
    private void MoveRightButton_Click(object sender, System.EventArgs e) {
        // The finally block resets the cursor on every path, including the early return for an
        // empty selection.
        try {
            // Cursor の状態
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            if ((0 == leftList.CheckedItems.Count)) {
                return;
            }

            // Passes the live checked collection of the left list; MoveItems copies every item
            // before it removes any.
            System.Windows.Forms.ListView.CheckedListViewItemCollection checkedItems = leftList.CheckedItems;
            MoveItems(leftList, rightList, checkedItems);
        } catch (System.Exception ex) {
            //----自フォームにエラー発生時に出すメッセージ
            AppUtilities.ShowError(this, ex);
        } finally {
            // Cursor の状態
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }

    //----【処理】
    private void MoveLeftButton_Click(object sender, System.EventArgs e) {
        try {
            // Cursor の状態
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            // Nothing checked on the right means nothing to move back.
            if ((0 == rightList.CheckedItems.Count)) {
                return;
            }

            System.Windows.Forms.ListView.CheckedListViewItemCollection checkedItems = rightList.CheckedItems;
            MoveItems(rightList, leftList, checkedItems);
        } catch (System.Exception ex) {
            //----自フォームにエラー発生時に出すメッセージ
            AppUtilities.ShowError(this, ex);
        } finally {
            // Cursor の状態
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }

    //----【処理】
    private void MoveUpButton_Click(object sender, System.EventArgs e) {
        try {
            // Cursor の状態
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            // Reordering applies only to the right list and uses the selection, not the
            // checkboxes.
            if ((0 == rightList.SelectedItems.Count)) {
                return;
            }

            rightList.MoveSelectedUp();
        } catch (System.Exception ex) {
            //----自フォームにエラー発生時に出すメッセージ
            AppUtilities.ShowError(this, ex);
        } finally {
            // Cursor の状態
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }

    //----【処理】
    private void MoveDownButton_Click(object sender, System.EventArgs e) {
        try {
            // Cursor の状態
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            // Same guard as the up button; the list method does the actual reordering.
            if ((0 == rightList.SelectedItems.Count)) {
                return;
            }

            rightList.MoveSelectedDown();
        } catch (System.Exception ex) {
            //----自フォームにエラー発生時に出すメッセージ
            AppUtilities.ShowError(this, ex);
        } finally {
            // Cursor の状態
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }

    //----【イベントハンドラ】
    private void LeftList_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e) {
        try {
            // Cursor の状態
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            // Other mouse buttons return early, and the cursor is still reset in finally.
            if ((System.Windows.Forms.MouseButtons.Left != e.Button)) {
                return;
            }

            if ((0 == leftList.SelectedItems.Count)) {
                return;
            }

            // Only the first selected item moves, even when several are selected.
            System.Windows.Forms.ListViewItem item = leftList.SelectedItems[0];
            MoveItem(leftList, rightList, item);
        } catch (System.Exception ex) {
            //----自フォームにエラー発生時に出すメッセージ
            AppUtilities.ShowError(this, ex);
        } finally {
            // Cursor の状態
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }


    //----【イベントハンドラ】
    private void RightList_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e) {
        try {
            // Cursor の状態
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            if ((System.Windows.Forms.MouseButtons.Left != e.Button)) {
                return;
            }

            if ((0 == rightList.SelectedItems.Count)) {
                return;
            }

            // Same as the left-list double-click, moving in the opposite direction.
            System.Windows.Forms.ListViewItem item = rightList.SelectedItems[0];
            MoveItem(rightList, leftList, item);
        } catch (System.Exception ex) {
            //----自フォームにエラー発生時に出すメッセージ
            AppUtilities.ShowError(this, ex);
        } finally {
            // Cursor の状態
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }

    //----【処理】
    private void MoveItems(DataListView from, DataListView to, System.Windows.Forms.ListView.CheckedListViewItemCollection items) {
        // Works in two passes: first every item is added to the target in collection order, then
        // every item is removed from the source. The collection belongs to the source list and
        // shrinks as items leave it, so the copies must all be made before any removal.
        try {
            // Lock Layout
            leftList.SuspendLayout();
            rightList.SuspendLayout();
            leftList.BeginUpdate();
            rightList.BeginUpdate();

            for (int i = 0; (i < items.Count); i++) {
                System.Windows.Forms.ListViewItem item = items[i];
                System.Data.DataRow row = (System.Data.DataRow)item.Tag;
                string key = (row[keyColumnName]).ToString();

                // The new item gets only the text, the image key and the row; subitems and the
                // checked state are not carried over, so moved items arrive unchecked.
                System.Windows.Forms.ListViewItem newItem = to.Items.Add(item.Text);
                newItem.ImageKey = item.ImageKey;
                newItem.Tag = row;
            }

            // 逆順でループ
            for (int j = (items.Count - 1); (0 <= j); j--) {
                // Removing from the last entry backwards keeps the earlier entries of the
                // collection and their Index values unchanged until they are used.
                from.Items.RemoveAt(items[j].Index);
            }

            // Both lists are resized, since one list gained items and the other lost them.
            leftList.ResizeColumns();
            rightList.ResizeColumns();
        } finally {
            // Lock Layout Finalize
            leftList.EndUpdate();
            rightList.EndUpdate();
            leftList.ResumeLayout();
            rightList.ResumeLayout();
        }
    }

    //----【処理】
    private void MoveItem(DataListView from, DataListView to, System.Windows.Forms.ListViewItem item) {
        // Moves one item without freezing either list. The original is removed first, and its
        // text, image key and row are then reused for a new item in the target. There is no try
        // block here, so exceptions reach the calling handler.
        System.Data.DataRow row = (System.Data.DataRow)item.Tag;
        string key = (row[keyColumnName]).ToString();

        from.Items.Remove(item);
        System.Windows.Forms.ListViewItem newItem = to.Items.Add(item.Text);
        newItem.ImageKey = item.ImageKey;
        newItem.Tag = row;

        leftList.ResizeColumns();
        rightList.ResizeColumns();
    }

    //----【イベントハンドラ】
    private void LeftList_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e) {
        // DoDragDrop blocks until the drop ends, so the wait cursor stays up during the whole
        // drag. The target's DragDrop handler, which does the move, runs before this call returns.
        try {
            // Cursor の状態
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            if ((System.Windows.Forms.MouseButtons.Left != e.Button)) {
                return;
            }


            object dragged = e.Item;
            // A drag with no item has nothing to move.
            if (dragged == null) {
                return;
            }

            System.Windows.Forms.ListViewItem item = (System.Windows.Forms.ListViewItem)dragged;
            System.Windows.Forms.ListView listView = item.ListView;
            // The ListViewItem itself is the drag data, so DragOver and DragDrop can recover it
            // and check which list owns it.
            System.Windows.Forms.DragDropEffects effect = listView.DoDragDrop(e.Item, (System.Windows.Forms.DragDropEffects.All));
        } catch (System.Exception ex) {
            //----自フォームにエラー発生時に出すメッセージ
            AppUtilities.ShowError(this, ex);
        } finally {
            // Cursor の状態
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }

    //----【イベントハンドラ】
    private void LeftList_DragOver(object sender, System.Windows.Forms.DragEventArgs e) {
        // A drop is allowed only when the item is owned by the right list and its Tag is exactly a
        // DataRow; GetType equality also rejects subclasses. Dragging within the left list is
        // refused, so drag-and-drop cannot reorder it. Copy is shown as the effect even though the
        // item is moved.
        try {
            bool reject = true;

            if (e.Data.GetDataPresent(typeof(System.Windows.Forms.ListViewItem))) {
                System.Windows.Forms.ListViewItem item = (System.Windows.Forms.ListViewItem)e.Data.GetData(typeof(System.Windows.Forms.ListViewItem));
                System.Windows.Forms.ListView listView = item.ListView;

                // 右側の listView のコントールであれば表示する
                if (((object)listView == (object)rightList) && (item.Tag != null) && item.Tag.GetType() == typeof(System.Data.DataRow)) {
                    e.Effect = System.Windows.Forms.DragDropEffects.Copy;

                    //----
                    reject = false;
                }
            }

            if (reject) {
                e.Effect = System.Windows.Forms.DragDropEffects.None;
            }
        } catch (System.Exception ex) {
            //----自フォームにエラー発生時に出すメッセージ
            AppUtilities.ShowError(this, ex);
        }
    }

    //----【イベントハンドラ】
    private void LeftList_DragDrop(object sender, System.Windows.Forms.DragEventArgs e) {
        // Repeats the DragOver test on the dropped data, then moves the item from the right list
        // to the left one.
        try {
            bool reject = true;

            if (e.Data.GetDataPresent(typeof(System.Windows.Forms.ListViewItem))) {
                System.Windows.Forms.ListViewItem item = (System.Windows.Forms.ListViewItem)e.Data.GetData(typeof(System.Windows.Forms.ListViewItem));
                System.Windows.Forms.ListView listView = item.ListView;

                // 右側の listView のコントールであれば表示する
                if (((object)listView == (object)rightList) && (item.Tag != null) && item.Tag.GetType() == typeof(System.Data.DataRow)) {
                    e.Effect = System.Windows.Forms.DragDropEffects.Copy;

                    //----
                    reject = false;

                    //----
                    MoveItem(rightList, leftList, item);
                }
            }

            if (reject) {
                e.Effect = System.Windows.Forms.DragDropEffects.None;
            }
        } catch (System.Exception ex) {
            //----自フォームにエラー発生時に出すメッセージ
            AppUtilities.ShowError(this, ex);
        }
    }

    //----【イベントハンドラ】
    private void RightList_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e) {
        // Mirror of LeftList_ItemDrag for items dragged out of the right list.
        try {
            // Cursor の状態
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            if ((System.Windows.Forms.MouseButtons.Left != e.Button)) {
                return;
            }


            object dragged = e.Item;
            if (dragged == null) {
                return;
            }

            System.Windows.Forms.ListViewItem item = (System.Windows.Forms.ListViewItem)dragged;
            System.Windows.Forms.ListView listView = item.ListView;
            System.Windows.Forms.DragDropEffects effect = listView.DoDragDrop(e.Item, (System.Windows.Forms.DragDropEffects.All));
        } catch (System.Exception ex) {
            //----自フォームにエラー発生時に出すメッセージ
            AppUtilities.ShowError(this, ex);
        } finally {
            // Cursor の状態
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }

    //----【イベントハンドラ】
    private void RightList_DragOver(object sender, System.Windows.Forms.DragEventArgs e) {
        // Accepts only DataRow-tagged items that are owned by the left list, mirroring
        // LeftList_DragOver.
        try {
            bool reject = true;

            if (e.Data.GetDataPresent(typeof(System.Windows.Forms.ListViewItem))) {
                System.Windows.Forms.ListViewItem item = (System.Windows.Forms.ListViewItem)e.Data.GetData(typeof(System.Windows.Forms.ListViewItem));
                System.Windows.Forms.ListView listView = item.ListView;

                // 左側の listView のコントールであれば表示する
                if (((object)listView == (object)leftList) && (item.Tag != null) && item.Tag.GetType() == typeof(System.Data.DataRow)) {
                    e.Effect = System.Windows.Forms.DragDropEffects.Copy;

                    //----
                    reject = false;
                }
            }

            if (reject) {
                e.Effect = System.Windows.Forms.DragDropEffects.None;
            }
        } catch (System.Exception ex) {
            //----自フォームにエラー発生時に出すメッセージ
            AppUtilities.ShowError(this, ex);
        }
    }

    //----【イベントハンドラ】
    private void RightList_DragDrop(object sender, System.Windows.Forms.DragEventArgs e) {
        // Repeats the test and moves a dropped left-list item onto the end of the right list,
        // where the up and down buttons can then place it.
        try {
            bool reject = true;

            if (e.Data.GetDataPresent(typeof(System.Windows.Forms.ListViewItem))) {
                System.Windows.Forms.ListViewItem item = (System.Windows.Forms.ListViewItem)e.Data.GetData(typeof(System.Windows.Forms.ListViewItem));
                System.Windows.Forms.ListView listView = item.ListView;

                // 左側の listView のコントールであれば表示する
                if (((object)listView == (object)leftList) && (item.Tag != null) && item.Tag.GetType() == typeof(System.Data.DataRow)) {
                    e.Effect = System.Windows.Forms.DragDropEffects.Copy;

                    //----
                    reject = false;

                    //----
                    MoveItem(leftList, rightList, item);
                }
            }

            if (reject) {
                e.Effect = System.Windows.Forms.DragDropEffects.None;
            }
        } catch (System.Exception ex) {
            //----自フォームにエラー発生時に出すメッセージ
            AppUtilities.ShowError(this, ex);
        }
    }
}
