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
    DataTable sortNodeTable;
    bool mnuProgrammaticSelect;
    bool mousedoubleclicked;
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
        mousedoubleclicked = false;
        mnuProgrammaticSelect = false;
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
    internal void AddNodeActivatedHandler(SelectionEventHandler mstcn) {
        // Lock-free add: retries the compare-exchange until no other thread replaced the handler
        // list between the read and the swap, so a concurrent add or remove is never lost.
        SelectionEventHandler ty = nodeActivated;
        SelectionEventHandler tx;
        do {
            tx = ty;
            SelectionEventHandler tw = (SelectionEventHandler) Delegate.Combine(tx, mstcn);
            ty = System.Threading.Interlocked.CompareExchange(ref nodeActivated, tw, tx);
        } while (ty != tx);
    }
    internal void RemoveNodeActivatedHandler(SelectionEventHandler mstcn) {
        // Same retry loop as the add, using Delegate.Remove; removing a handler that was never
        // added leaves the list unchanged.
        SelectionEventHandler ty = nodeActivated;
        SelectionEventHandler tx;
        do {
            tx = ty;
            SelectionEventHandler tw = (SelectionEventHandler) Delegate.Remove(tx, mstcn);
            ty = System.Threading.Interlocked.CompareExchange(ref nodeActivated, tw, tx);
        } while (ty != tx);
    }
    QueryEventHandler nodeDeleteRequested;
    internal void AddNodeDeleteRequestedHandler(QueryEventHandler mstcn) {
        QueryEventHandler ty = nodeDeleteRequested;
        QueryEventHandler tx;
        do {
            tx = ty;
            QueryEventHandler tw = (QueryEventHandler) Delegate.Combine(tx, mstcn);
            ty = System.Threading.Interlocked.CompareExchange(ref nodeDeleteRequested, tw, tx);
        } while (ty != tx);
    }
    internal void RemoveNodeDeleteRequestedHandler(QueryEventHandler mstcn) {
        QueryEventHandler ty = nodeDeleteRequested;
        QueryEventHandler tx;
        do {
            tx = ty;
            QueryEventHandler tw = (QueryEventHandler) Delegate.Remove(tx, mstcn);
            ty = System.Threading.Interlocked.CompareExchange(ref nodeDeleteRequested, tw, tx);
        } while (ty != tx);
    }
    RenameEventHandler nodeRenamed;
    internal void AddNodeRenamedHandler(RenameEventHandler mstcn) {
        RenameEventHandler ty = nodeRenamed;
        RenameEventHandler tx;
        do {
            tx = ty;
            RenameEventHandler tw = (RenameEventHandler) Delegate.Combine(tx, mstcn);
            ty = System.Threading.Interlocked.CompareExchange(ref nodeRenamed, tw, tx);
        } while (ty != tx);
    }
    internal void RemoveNodeRenamedHandler(RenameEventHandler mstcn) {
        RenameEventHandler ty = nodeRenamed;
        RenameEventHandler tx;
        do {
            tx = ty;
            RenameEventHandler tw = (RenameEventHandler) Delegate.Remove(tx, mstcn);
            ty = System.Threading.Interlocked.CompareExchange(ref nodeRenamed, tw, tx);
        } while (ty != tx);
    }
    /// <summary>
    /// 取得節點資料表
    /// </summary>
    /// <returns></returns>
    internal DataTable GetDataTable() {
        // Clears the default view's filter and sort before the table is handed out, so callers see
        // every row in its stored order.
        DataView vzz = sortNodeTable.DefaultView;
        vzz.RowFilter = string.Empty;
        vzz.Sort = string.Empty;
        return sortNodeTable;
    }
    /// <summary>
    /// 設定節點資料表
    /// </summary>
    /// <remarks>
    /// ●傳入的資料表必須具備編號、文字與排列順序欄位。
    /// </remarks>
    internal void SetDataTable(DataTable mstcn) {
        // The table is stored before the column checks, so a table that fails them still stays
        // assigned.
        sortNodeTable = mstcn;
        if (!sortNodeTable.Columns.Contains(UID)) {
            throw (new ApplicationException(EmbeddedStrings.LookupString(-896228174)));
        }
        if (!sortNodeTable.Columns.Contains(Text)) {
            throw (new ApplicationException(EmbeddedStrings.LookupString(-896228178)));
        }
        if (!sortNodeTable.Columns.Contains(Order)) {
            throw (new ApplicationException(EmbeddedStrings.LookupString(-896228215)));
        }
    }
    /// <summary>
    /// 檢視是否為程式碼進行「移動」的節點異動選取工作程序
    /// </summary>
    /// <returns></returns>
    internal bool IsMoving() {
        return mnuProgrammaticSelect;
    }
    string sortPath;
    /// <summary>
    /// 回傳目前節點的編號
    /// </summary>
    /// <returns></returns>
    internal string GetSelectedKey() {
        // Also overwrites sortPath; returns an empty string when there is no selection or the node
        // has no Tag.
        sortPath = string.Empty;
        if (SelectedNode !=null) {
            TreeNode btx = SelectedNode;
            if (btx.Tag !=null) {
                DataRow jlygx = (DataRow) btx.Tag;
                sortPath = jlygx[UID].ToString();
            }
        }
        return sortPath;
    }
    /// <summary>
    /// 設定節點路徑
    /// </summary>
    /// <param name="mstcn"></param>
    internal void SetSelectedKey(string mstcn) {
        sortPath = mstcn;
    }
    /// <summary>
    /// 上移
    /// </summary>
    internal void MoveSelectedNodeUp() {
        TreeNode mtpkq = SelectedNode;
        if (mtpkq == null) {
            return;
        }
        int xksnw = mtpkq.Index;
        if (xksnw == 0) {
            return;
        }
        xksnw--;
        try {
            // Set before the remove and insert so handlers can ask IsMoving and ignore the
            // selection changes this move causes; reset in finally even if the move throws.
            mnuProgrammaticSelect = true;
            BeginUpdate();
            // A node must leave the collection before it can be re-inserted. Example: a node at
            // index 3 is removed and put back at index 2, which swaps it with its previous
            // sibling.
            Nodes.Remove(mtpkq);
            Nodes.Insert(xksnw, mtpkq);
            SelectedNode = mtpkq;
            mtpkq.EnsureVisible();
        } finally {
            mnuProgrammaticSelect = false;
            EndUpdate();
        }
    }
    /// <summary>
    /// 下移
    /// </summary>
    internal void MoveSelectedNodeDown() {
        TreeNode mtpkq = SelectedNode;
        if (mtpkq == null) {
            return;
        }
        int xksnw = mtpkq.Index;
        // The last root node cannot move down. Only root nodes are moved, because Nodes is the
        // top-level collection.
        if ((Nodes.Count - 1) == xksnw) {
            return;
        }
        xksnw++;
        try {
            mnuProgrammaticSelect = true;
            BeginUpdate();
            Nodes.Remove(mtpkq);
            Nodes.Insert(xksnw, mtpkq);
            SelectedNode = mtpkq;
            mtpkq.EnsureVisible();
        } finally {
            mnuProgrammaticSelect = false;
            EndUpdate();
        }
    }
    /// <summary>
    /// 刪除節點
    /// </summary>
    /// <returns></returns>
    internal bool RemoveNode(TreeNode mstcn, bool mcrdq) {
        if (mcrdq) {
            string bqza = mstcn.Text;
            string paek = ThemeCatalog.BuildTag(bqza);
            if (DialogResult.Cancel == AppUtilities.ConfirmOkCancel(this, paek)) {
                return false;
            }
        }
        // The node is taken off the tree before its row is removed, and the confirmation dialog
        // runs first, so Cancel leaves both the tree and the table unchanged.
        Nodes.Remove(mstcn);
        if (mstcn.Tag !=null) {
            // Only a Tag whose type is exactly DataRow is deleted from its table; a row already
            // detached from a table is left alone.
            if (mstcn.Tag.GetType() == typeof(DataRow)) {
                DataRow geqpo = (DataRow) mstcn.Tag;
                if (geqpo.Table !=null) {
                    DataTable lznyq = geqpo.Table;
                    lznyq.Rows.Remove(geqpo);
                }
            }
        }
        return true;
    }
    /// <summary>
    /// 透過「編號」檢測節點之存在
    /// </summary>
    /// <param name="mstcn"></param>
    internal void SelectNodeByKey(string mstcn) {
        // An empty key leaves the selection as it was; an unknown key clears it.
        if (mstcn.Length == 0) {
            return;
        }
        TreeNode fmdad = null;
        foreach (TreeNode bikw in GetAllNodes()) {
            if (bikw.Tag !=null) {
                // Stops the whole search when any tagged node is not a DataRow, and leaves the
                // selection as it was instead of clearing it.
                if (bikw.Tag.GetType() != typeof(DataRow)) {
                    return;
                }
                DataRow ytttr = (DataRow) bikw.Tag;
                string heuwk = ytttr[UID].ToString();
                if (heuwk == mstcn) {
                    fmdad = bikw;
                    break;
                }
            }
        }
        // Keys are compared as the string form of the UID column, so a numeric key must be passed
        // in its ToString form.
        if (fmdad !=null) {
            SelectedNode = fmdad;
        } else {
            SelectedNode = ((TreeNode) null);
        }
    }
    private void OnTreeMouseDown(object sender, MouseEventArgs e) {
        TreeNode fejwu = GetNodeAt(e.Location);
        if (fejwu !=null) {
            // Mark a click that changes the selection, so BeforeLabelEdit can tell it apart from a
            // second click on the current node.
            if (SelectedNode == null) {
                mousedoubleclicked = true;
            } else if (SelectedNode != fejwu) {
                mousedoubleclicked = true;
            }
            SelectedNode = fejwu;
        }
    }
    private void OnTreeMouseDoubleClick(object sender, MouseEventArgs e) {
        try {
            this.Cursor = Cursors.WaitCursor;
            if (MouseButtons.Left == e.Button) {
                RaiseNodeActivated();
            }
        } catch (Exception iajfi) {
            AppUtilities.ShowError(this, iajfi);
        } finally { this.Cursor = Cursors.Default; }
    }
    private void OnTreeKeyDown(object sender, KeyEventArgs e) {
        if (SelectedNode == null) {
            return;
        }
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
            // Swallow the Enter character so the control does not beep; Enter itself is handled in
            // KeyDown as activation.
            if (e.KeyChar == '\r') {
                e.Handled = true;
            }
        } catch {
        }
    }
    private void OnTreeAfterLabelEdit(object sender, NodeLabelEditEventArgs e) {
        try {
            this.Cursor = Cursors.WaitCursor;
            // A null label means the edit ended without a change, for example by Escape, so
            // nothing is written to the row.
            if (e.Label == null) {
                return;
            }
            string pfqbr = e.Label;
            // An empty name is refused, and the node keeps its old text.
            if (e.Label.Length == 0) {
                e.CancelEdit = true;
                return;
            }
            // Longer names are cut to MaxBufferSize characters before they are stored; the node
            // itself still shows the full label that was typed.
            if (ThemeCatalog.MaxBufferSize < pfqbr.Length) {
                pfqbr = pfqbr.Substring(0, ThemeCatalog.MaxBufferSize);
            }
            TreeNode myooe = e.Node;
            // Assumes every editable node carries its DataRow in Tag; any other Tag throws here
            // and is reported by ShowError.
            DataRow oen = (DataRow) myooe.Tag;
            oen[Text] = pfqbr;
            if (nodeRenamed !=null) {
                TextEventArgs7 orslt = new TextEventArgs7();
                orslt.SetText(pfqbr);
                nodeRenamed(this, orslt);
            }
        } catch (Exception mvoik) {
            AppUtilities.ShowError(this, mvoik);
        } finally {
            this.Cursor = Cursors.Default;
        }
    }
    private void OnTreeBeforeLabelEdit(object sender, NodeLabelEditEventArgs e) {
        try {
            // A press on a node other than the selected one (or with nothing selected) sets this
            // flag, so the label edit the TreeView starts for that click is cancelled; only a
            // click on the already selected node, or F2, starts an edit.
            if (mousedoubleclicked) {
                e.CancelEdit = true;
            }
        } finally {
            // Cleared in finally so the flag affects one edit attempt only and a later click on
            // the selected node can edit.
            mousedoubleclicked = false;
        }
    }
    private void RaiseNodeActivated() {
        if (SelectedNode !=null) {
            if (nodeActivated !=null) {
                TreeNodeEventArgs2 ikdln = new TreeNodeEventArgs2();
                ikdln.SetTreeNode(SelectedNode);
                nodeActivated(this, ikdln);
            }
        }
    }
    /// <summary>
    /// 執行其他自訂事件
    /// </summary>
    private void RaiseNodeDeleteRequested() {
        if (SelectedNode !=null) {
            if (nodeDeleteRequested !=null) {
                TreeNodeEventArgs jrkpa = new TreeNodeEventArgs();
                jrkpa.SetNode(SelectedNode);
                nodeDeleteRequested(this, jrkpa);
            }
        }
    }
    /// <summary>
    /// 透過節點排列之工作程序，重新註記節點資料表內的「排列順序」
    /// </summary>
    private void UpdateNodeOrder() {
        int mqsbl;
        DataRow abpey;
        // Writes each root node's position (0-based) into the Order column; only top-level nodes
        // are numbered.
        foreach (TreeNode mstcn in Nodes) {
            mqsbl = mstcn.Index;
            abpey = (DataRow) mstcn.Tag;
            abpey[Order] = mqsbl;
        }
    }
    /// <summary>
    /// 點選某個節點
    /// </summary>
    /// <param name="mstcn"></param>
    private void SelectAndShowNode(TreeNode mstcn) {
        SelectedNode = mstcn;
        mstcn.EnsureVisible();
    }
    internal TreeNode[] GetAllNodes() {
        ArrayList qgl = CollectNodes(this);
        return (TreeNode[]) qgl.ToArray(typeof(TreeNode));
    }
    /// <summary>
    /// Returns root nodes first, then the descendants of each root depth-first, so the list is not
    /// in display order.
    /// </summary>
    internal ArrayList CollectNodes(TreeView mstcn) {
        ArrayList abst = new ArrayList();
        TreeNodeCollection lzyo = mstcn.Nodes;
        // AddRange on a TreeNodeCollection copies the nodes as they are at this moment; later
        // changes to the tree are not reflected in the list.
        abst.AddRange(lzyo);
        foreach (TreeNode qwr20 in lzyo) {
            if (0 < qwr20.Nodes.Count) {
                abst.AddRange(CollectChildNodes(qwr20));
            }
        }
        return abst;
    }
    internal ArrayList CollectChildNodes(TreeNode mstcn) {
        ArrayList abst = new ArrayList();
        TreeNodeCollection lzyo = mstcn.Nodes;
        abst.AddRange(lzyo);
        foreach (TreeNode qwr20 in lzyo) {
            if (0 < qwr20.Nodes.Count) {
                abst.AddRange(CollectChildNodes(qwr20));
            }
        }
        return abst;
    }
}
