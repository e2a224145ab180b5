/*
 * A TreeView whose nodes stand for rows of a DataTable, each node carrying its DataRow in Tag, and
 * which writes user actions back to those rows. SetDataTable checks the table for the id, text and
 * order columns, and GetDataTable hands it back unfiltered. The mouse and key handlers turn left
 * double-clicks and Enter into the activated event and Delete into the delete-request event. Label
 * edits write the new text into the row and raise the rename event. The move methods shift the
 * selected node among the top-level nodes while movingNode is set, and UpdateNodeOrder copies node
 * positions into the order column.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

public sealed class DataTreeView2 : TreeView {
    private IContainer components;
    /// <summary>
    /// 節點編號
    /// </summary>
    private static readonly string UID = EmbeddedStrings.LookupString(-896206526);
    /// <summary>
    /// 節點文字
    /// </summary>
    private static readonly string Text = EmbeddedStrings.LookupString(-896206348);
    /// <summary>
    /// 排列順序
    /// </summary>
    private static readonly string Order = EmbeddedStrings.LookupString(-896206356);
    /// <summary>
    /// Assigned only by SetDataTable; GetDataTable dereferences it, so it needs SetDataTable to
    /// have been called first.
    /// </summary>
    DataTable nodeTable;
    bool movingNode;
    /// <summary>
    /// Set by a mouse-down that changes the selection and cleared by the next BeforeLabelEdit, so a
    /// click that selects a node doesn't also start renaming it.
    /// </summary>
    bool clickChangedSelection;
    /// <summary>
    /// Sets the tree's display options, including label editing and full-row selection, and wires
    /// the mouse, key and label-edit handlers that drive the custom events.
    /// </summary>
    public DataTreeView2() {
        // 這個呼叫是 Windows.Forms 設計工具所必要的。
        InitializeComponent();
        ShowLines = false;
        ShowRootLines = false;
        HideSelection = false;
        LabelEdit = true;
        FullRowSelect = true;
        MouseDoubleClick += new MouseEventHandler(this.OnTreeMouseDoubleClick);
        MouseDown += new MouseEventHandler(this.OnTreeMouseDown);
        KeyDown += new KeyEventHandler(this.OnTreeKeyDown);
        KeyPress += new KeyPressEventHandler(this.OnTreeKeyPress);
        base.BeforeLabelEdit += new NodeLabelEditEventHandler(this.OnTreeBeforeLabelEdit);
        base.AfterLabelEdit += new NodeLabelEditEventHandler(this.OnTreeAfterLabelEdit);
        clickChangedSelection = false;
        movingNode = false;
    }
    /// <summary>
    /// 清除任何使用中的資源。
    /// </summary>
    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    #region 元件設計工具產生的程式碼
    /// <summary>
    /// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器修改
    /// 這個方法的內容。
    /// </summary>
    private void InitializeComponent() {
        components = new System.ComponentModel.Container();
    }
    #endregion
    SelectionEventHandler nodeActivated;
    /// <summary>
    /// Lock-free subscribe: the combined delegate is stored only if the field still holds the value
    /// read, otherwise the loop retries with the newer value. The other add and remove methods work
    /// the same way.
    /// </summary>
    internal void AddNodeActivatedHandler(SelectionEventHandler handler) {
        SelectionEventHandler ty = nodeActivated;
        SelectionEventHandler tx;
        do {
            tx = ty;
            SelectionEventHandler tw = (SelectionEventHandler) Delegate.Combine(tx, handler);
            ty = System.Threading.Interlocked.CompareExchange(ref nodeActivated, tw, tx);
        } while (ty != tx);
    }
    internal void RemoveNodeActivatedHandler(SelectionEventHandler handler) {
        SelectionEventHandler ty = nodeActivated;
        SelectionEventHandler tx;
        do {
            tx = ty;
            SelectionEventHandler tw = (SelectionEventHandler) Delegate.Remove(tx, handler);
            ty = System.Threading.Interlocked.CompareExchange(ref nodeActivated, tw, tx);
        } while (ty != tx);
    }
    QueryEventHandler nodeDeleteRequested;
    internal void AddNodeDeleteRequestedHandler(QueryEventHandler handler) {
        QueryEventHandler ty = nodeDeleteRequested;
        QueryEventHandler tx;
        do {
            tx = ty;
            QueryEventHandler tw = (QueryEventHandler) Delegate.Combine(tx, handler);
            ty = System.Threading.Interlocked.CompareExchange(ref nodeDeleteRequested, tw, tx);
        } while (ty != tx);
    }
    internal void RemoveNodeDeleteRequestedHandler(QueryEventHandler handler) {
        QueryEventHandler ty = nodeDeleteRequested;
        QueryEventHandler tx;
        do {
            tx = ty;
            QueryEventHandler tw = (QueryEventHandler) Delegate.Remove(tx, handler);
            ty = System.Threading.Interlocked.CompareExchange(ref nodeDeleteRequested, tw, tx);
        } while (ty != tx);
    }
    RenameEventHandler nodeRenamed;
    internal void AddNodeRenamedHandler(RenameEventHandler handler) {
        RenameEventHandler ty = nodeRenamed;
        RenameEventHandler tx;
        do {
            tx = ty;
            RenameEventHandler tw = (RenameEventHandler) Delegate.Combine(tx, handler);
            ty = System.Threading.Interlocked.CompareExchange(ref nodeRenamed, tw, tx);
        } while (ty != tx);
    }
    internal void RemoveNodeRenamedHandler(RenameEventHandler handler) {
        RenameEventHandler ty = nodeRenamed;
        RenameEventHandler tx;
        do {
            tx = ty;
            RenameEventHandler tw = (RenameEventHandler) Delegate.Remove(tx, handler);
            ty = System.Threading.Interlocked.CompareExchange(ref nodeRenamed, tw, tx);
        } while (ty != tx);
    }
    /// <summary>
    /// 取得節點資料表
    /// </summary>
    /// <returns></returns>
    internal DataTable GetDataTable() {
        // Clearing the default view's filter and sort means callers reading through DefaultView
        // see all rows in stored order.
        DataView view = nodeTable.DefaultView;
        view.RowFilter = string.Empty;
        view.Sort = string.Empty;
        return nodeTable;
    }
    /// <summary>
    /// 設定節點資料表
    /// </summary>
    /// <remarks>
    /// ●傳入的資料表必須具備編號、文字與排列順序欄位。
    /// </remarks>
    internal void SetDataTable(DataTable table) {
        // The field is assigned before the column checks, so a table that fails a check remains
        // assigned when the ApplicationException is thrown. A null table throws on its Columns
        // access.
        nodeTable = table;
        if (!nodeTable.Columns.Contains(UID)) {
            throw (new ApplicationException(EmbeddedStrings.LookupString(-896228174)));
        }
        if (!nodeTable.Columns.Contains(Text)) {
            throw (new ApplicationException(EmbeddedStrings.LookupString(-896228178)));
        }
        if (!nodeTable.Columns.Contains(Order)) {
            throw (new ApplicationException(EmbeddedStrings.LookupString(-896228215)));
        }
    }
    /// <summary>
    /// 檢視是否為程式碼進行「移動」的節點異動選取工作程序
    /// </summary>
    /// <returns></returns>
    internal bool IsMoving() {
        // True only while MoveSelectedNodeUp or MoveSelectedNodeDown is removing, reinserting and
        // reselecting a node, so code watching selection can tell those changes from user ones.
        return movingNode;
    }
    string selectedKey;
    /// <summary>
    /// 回傳目前節點的編號
    /// </summary>
    /// <returns></returns>
    internal string GetSelectedKey() {
        // Also overwrites selectedKey; returns an empty string when there is no selection or the node
        // has no Tag.
        selectedKey = string.Empty;
        if (SelectedNode !=null) {
            TreeNode node = SelectedNode;
            if (node.Tag !=null) {
                DataRow row = (DataRow) node.Tag;
                selectedKey = row[UID].ToString();
            }
        }
        return selectedKey;
    }
    /// <summary>
    /// 設定節點路徑
    /// </summary>
    /// <param name="key"></param>
    internal void SetSelectedKey(string key) {
        selectedKey = key;
    }
    /// <summary>
    /// 上移
    /// </summary>
    internal void MoveSelectedNodeUp() {
        TreeNode node = SelectedNode;
        if (node == null) {
            return;
        }
        // The move works on the control's top-level Nodes collection. Example: the node at index 2
        // is removed and reinserted at 1, and the node that was at 1 shifts to 2.
        int index = node.Index;
        if (index == 0) {
            return;
        }
        index--;
        try {
            movingNode = true;
            BeginUpdate();
            Nodes.Remove(node);
            Nodes.Insert(index, node);
            // Removing the node drops the selection, so it is reselected after reinsertion.
            SelectedNode = node;
            node.EnsureVisible();
        } finally {
            movingNode = false;
            EndUpdate();
        }
    }
    /// <summary>
    /// 下移
    /// </summary>
    internal void MoveSelectedNodeDown() {
        TreeNode node = SelectedNode;
        if (node == null) {
            return;
        }
        int index = node.Index;
        // With three nodes, index 2 returns here. Index 0 is removed, leaving two, and reinserted
        // at 1, after its old neighbour.
        if ((Nodes.Count - 1) == index) {
            return;
        }
        index++;
        try {
            movingNode = true;
            BeginUpdate();
            Nodes.Remove(node);
            Nodes.Insert(index, node);
            SelectedNode = node;
            node.EnsureVisible();
        } finally {
            movingNode = false;
            EndUpdate();
        }
    }
    /// <summary>
    /// 刪除節點
    /// </summary>
    /// <returns></returns>
    internal bool RemoveNode(TreeNode node, bool confirm) {
        // A Cancel answer returns false and leaves both the node and its row in place.
        if (confirm) {
            string nodeText = node.Text;
            string message = ThemeCatalog.BuildTag(nodeText);
            if (DialogResult.Cancel == AppUtilities.ConfirmOkCancel(this, message)) {
                return false;
            }
        }
        // The tree node goes first; then, only when Tag is exactly a DataRow still attached to a
        // table, that row is removed from the table's Rows.
        Nodes.Remove(node);
        if (node.Tag !=null) {
            if (node.Tag.GetType() == typeof(DataRow)) {
                DataRow row = (DataRow) node.Tag;
                if (row.Table !=null) {
                    DataTable table = row.Table;
                    table.Rows.Remove(row);
                }
            }
        }
        return true;
    }
    /// <summary>
    /// 透過「編號」檢測節點之存在
    /// </summary>
    /// <param name="key"></param>
    internal void SelectNodeByKey(string key) {
        // An empty key leaves the current selection untouched, while a null key throws on Length.
        if (key.Length == 0) {
            return;
        }
        TreeNode foundNode = null;
        // The first node whose id column text equals the key wins. If a tagged node's Tag isn't a
        // DataRow, the method returns at once with the selection unchanged, and no match clears
        // the selection.
        foreach (TreeNode node in GetAllNodes()) {
            if (node.Tag !=null) {
                if (node.Tag.GetType() != typeof(DataRow)) {
                    return;
                }
                DataRow row = (DataRow) node.Tag;
                string nodeKey = row[UID].ToString();
                if (nodeKey == key) {
                    foundNode = node;
                    break;
                }
            }
        }
        if (foundNode !=null) {
            SelectedNode = foundNode;
        } else {
            SelectedNode = null;
        }
    }
    private void OnTreeMouseDown(object sender, MouseEventArgs e) {
        // The click selects the node itself and records whether it changed the selection, which
        // OnTreeBeforeLabelEdit then reads.
        TreeNode clickedNode = GetNodeAt(e.Location);
        if (clickedNode !=null) {
            if (SelectedNode == null) {
                clickChangedSelection = true;
            } else if (SelectedNode != clickedNode) {
                clickChangedSelection = true;
            }
            SelectedNode = clickedNode;
        }
    }
    private void OnTreeMouseDoubleClick(object sender, MouseEventArgs e) {
        try {
            this.Cursor = Cursors.WaitCursor;
            // Only a left double-click activates. Any exception from an activation handler is
            // shown to the user, and the cursor is restored.
            if (MouseButtons.Left == e.Button) {
                RaiseNodeActivated();
            }
        } catch (Exception ex) {
            AppUtilities.ShowError(this, ex);
        } finally { this.Cursor = Cursors.Default; }
    }
    private void OnTreeKeyDown(object sender, KeyEventArgs e) {
        if (SelectedNode == null) {
            return;
        }
        // Enter and Delete are handled as key-down events; with nothing selected the method
        // returns before any of them.
        switch (e.KeyCode) {
            case Keys.Enter:
                RaiseNodeActivated();
                break;
            case Keys.Delete:
                RaiseNodeDeleteRequested();
                break;
            case Keys.F2:
                if (LabelEdit) {
                    SelectedNode.BeginEdit();
                }
                break;
            default:
                break;
        }
    }
    private void OnTreeKeyPress(object sender, KeyPressEventArgs e) {
        try {
            // Marking the Enter character handled stops further processing of the key press;
            // activation already happened in OnTreeKeyDown.
            if (e.KeyChar == '\r') {
                e.Handled = true;
            }
        } catch {
        }
    }
    private void OnTreeAfterLabelEdit(object sender, NodeLabelEditEventArgs e) {
        try {
            this.Cursor = Cursors.WaitCursor;
            // A null label means the edit produced no new text, so nothing is written.
            if (e.Label == null) {
                return;
            }
            string label = e.Label;
            // Cancelling an empty edit keeps the node's previous text.
            if (e.Label.Length == 0) {
                e.CancelEdit = true;
                return;
            }
            // Longer labels are cut to ThemeCatalog.MaxBufferSize characters. With a limit of 10,
            // a 12-character label keeps its first 10 before being stored and sent to handlers.
            if (ThemeCatalog.MaxBufferSize < label.Length) {
                label = label.Substring(0, ThemeCatalog.MaxBufferSize);
            }
            TreeNode node = e.Node;
            // The cast assumes Tag holds a DataRow; a null or other Tag throws, and the catch
            // shows the error.
            DataRow row = (DataRow) node.Tag;
            row[Text] = label;
            if (nodeRenamed !=null) {
                TextEventArgs7 args = new TextEventArgs7();
                args.SetText(label);
                nodeRenamed(this, args);
            }
        } catch (Exception ex) {
            AppUtilities.ShowError(this, ex);
        } finally {
            this.Cursor = Cursors.Default;
        }
    }
    private void OnTreeBeforeLabelEdit(object sender, NodeLabelEditEventArgs e) {
        try {
            // Reset in finally so the flag affects only this one edit attempt.
            if (clickChangedSelection) {
                e.CancelEdit = true;
            }
        } finally {
            clickChangedSelection = false;
        }
    }
    /// <summary>
    /// Shared by Enter and left double-click; it does nothing without a selection or subscribers.
    /// </summary>
    private void RaiseNodeActivated() {
        if (SelectedNode !=null) {
            if (nodeActivated !=null) {
                TreeNodeEventArgs2 args = new TreeNodeEventArgs2();
                args.SetTreeNode(SelectedNode);
                nodeActivated(this, args);
            }
        }
    }
    /// <summary>
    /// 執行其他自訂事件
    /// </summary>
    private void RaiseNodeDeleteRequested() {
        // It only notifies subscribers with the selected node and removes nothing itself.
        if (SelectedNode !=null) {
            if (nodeDeleteRequested !=null) {
                TreeNodeEventArgs args = new TreeNodeEventArgs();
                args.SetNode(SelectedNode);
                nodeDeleteRequested(this, args);
            }
        }
    }
    /// <summary>
    /// 透過節點排列之工作程序，重新註記節點資料表內的「排列順序」
    /// </summary>
    private void UpdateNodeOrder() {
        int index;
        DataRow row;
        // Only top-level nodes are numbered. After a move, nodes at positions 0, 1 and 2 get 0, 1
        // and 2 in the order column.
        foreach (TreeNode node in Nodes) {
            index = node.Index;
            row = (DataRow) node.Tag;
            row[Order] = index;
        }
    }
    /// <summary>
    /// 點選某個節點
    /// </summary>
    /// <param name="node"></param>
    private void SelectAndShowNode(TreeNode node) {
        SelectedNode = node;
        node.EnsureVisible();
    }
    internal TreeNode[] GetAllNodes() {
        // The node list is copied into a typed array so callers can iterate TreeNode without
        // casts.
        ArrayList nodes = CollectNodes(this);
        return (TreeNode[]) nodes.ToArray(typeof(TreeNode));
    }
    internal ArrayList CollectNodes(TreeView tree) {
        ArrayList nodes = new ArrayList();
        TreeNodeCollection rootNodes = tree.Nodes;
        // All roots come first, then each root's subtree, and each level lists its direct children
        // before their descendants. With roots A and B, where A has child A1 and A1 has child A1a,
        // the result is A, B, A1, A1a.
        nodes.AddRange(rootNodes);
        foreach (TreeNode node in rootNodes) {
            if (0 < node.Nodes.Count) {
                nodes.AddRange(CollectChildNodes(node));
            }
        }
        return nodes;
    }
    internal ArrayList CollectChildNodes(TreeNode parent) {
        ArrayList nodes = new ArrayList();
        TreeNodeCollection childNodes = parent.Nodes;
        // Recursion goes one level per call, so the depth of the stack matches the depth of the
        // tree.
        nodes.AddRange(childNodes);
        foreach (TreeNode node in childNodes) {
            if (0 < node.Nodes.Count) {
                nodes.AddRange(CollectChildNodes(node));
            }
        }
        return nodes;
    }
}
