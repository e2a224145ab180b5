/*
 * Edits a tree of named nodes that makes up one "page", keeps pages and their nodes in two
 * DataTables, and can turn the tree into real folders on disk. The owner hands in the page table
 * and node table through SetPageTable and SetNodeTable. OpenPage_Click picks a page and rebuilds
 * the tree through LoadTreeFromTable and LoadChildNodes. SavePage_Click flattens the tree with
 * CollectNodes and passes the result to SavePage, which replaces that page's node rows.
 * ImportFolder_Click builds the tree from a directory structure instead, and
 * CreateDirectories_Click checks the tree with CheckCreateConditions and then writes it as folders
 * under the root of the right-hand directory tree. _pageKey and _pageTitle record which page row
 * the current tree belongs to, and every load, clear and save path updates them.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

public sealed partial class PageManagerForm : HideOnCloseForm
{
    /// <summary>
    /// Label given to every node that AddChildNode_Click creates; the node goes straight into label
    /// edit, so the user normally replaces it at once.
    /// </summary>
    private static readonly string NEW_NODE_TEXT = EmbeddedStrings.LookupString(-896243673);
    /// <summary>
    /// COL_KEY, COL_TITLE and COL_INDEX index rows of both the page table and the node table;
    /// COL_LEVEL, COL_PARENT and COL_PAGE are used only on node-table rows.
    /// </summary>
    private static readonly string COL_TITLE = EmbeddedStrings.LookupString(-896206348);
    private static readonly string COL_INDEX = EmbeddedStrings.LookupString(-896206356);
    private static readonly string COL_KEY = EmbeddedStrings.LookupString(-896206526);
    private static readonly string COL_LEVEL = EmbeddedStrings.LookupString(-896218064);
    private static readonly string COL_PARENT = EmbeddedStrings.LookupString(-896243688);
    private static readonly string COL_PAGE = EmbeddedStrings.LookupString(-896243703);
    //
    private System.Data.DataTable _dataLoaded;//页面表
    /// <summary>
    /// Node rows for all pages share one table, and each row carries its page key in COL_PAGE, so
    /// every load and save filters with DataTable.Select on that column.
    /// </summary>
    private System.Data.DataTable _tableStandard;//节点表
    //
    private int _nRawLeftWidth;//左面板宽度
    /// <summary>
    /// Until Shown runs, panel1 still has the designer width, so GetSavedWidth must return the
    /// stored value rather than read the panel.
    /// </summary>
    private bool _bFormShowed;//SHOW执行后为真值
    /// <summary>
    /// Empty means the tree is not tied to any page row, so the next save creates a new page;
    /// _pageTitle holds the title that was last loaded or saved and is shown as the old title in
    /// the overwrite prompt.
    /// </summary>
    private string _pageKey = string.Empty;
    private string _pageTitle = string.Empty;

    /// <summary>
    /// 构造函数
    /// </summary>
    public PageManagerForm()
    {
        // Must run first: every statement below uses controls that InitializeComponent creates.
        InitializeComponent();
        //
        this.Text = EmbeddedStrings.LookupString(-896243642);
        //
        this.panelWrapLeftSep.Width = 1;
        // The two separator panels are shrunk and hidden, so the docked panels sit next to each
        // other with no gap.
        this.panelWrapLeftSep1.Width = 1;
        this.panelWrapLeftSep.Visible = false;
        this.panelWrapLeftSep1.Visible = false;
        //
        this.panelTreeWrap.Dock = DockStyle.Fill;
        this.panel1.Dock = DockStyle.Left;
        this.panelWrapRight.Dock = DockStyle.Fill;
        this.panelWrapLeft.Dock = DockStyle.Fill;
        this.panel8.Dock = DockStyle.Top;
        this.标题TextBox.Dock = DockStyle.Bottom;
        this.panel3.Dock = DockStyle.Bottom;
        this.数据节点TreeView.Dock = DockStyle.Fill;
        this.panelExportWrap.Dock = DockStyle.Fill;
        this.panel6.Dock = DockStyle.Top;
        this.数据导出项TreeView.Dock = DockStyle.Fill;
        //
        this.数据节点TreeView.LabelEdit = true;
        this.数据节点TreeView.HideSelection = false;
        this.数据节点TreeView.DragMode(DragMode3.Move);
        this.数据节点TreeView.DropZone(DropZone.None);
        this.数据节点TreeView.ContextMenuStrip = this.contextMenuStripForTreeView;//右键
        // Overrides the designer's SetShowFiles(true) for the right-hand directory tree.
        this.数据导出项TreeView.SetShowFiles(false);
        this.数据导出项TreeView.ContextMenuStrip = this.contextMenuStripForRightControl;//右键
        //
        //事件
        this.数据节点TreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.数据节点TreeView_AfterSelect);
        this.数据节点TreeView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.数据节点TreeView_MouseDown);
        this.数据节点TreeView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.数据节点TreeView_KeyDown);
        this.数据节点TreeView.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.数据节点TreeView_AfterLabelEdit);
        this.打开ToolStripButton.Click += new System.EventHandler(this.OpenPage_Click);
        this.保存ToolStripButton.Click += new System.EventHandler(this.SavePage_Click);
        this.从目录导入ToolStripButton.Click += new System.EventHandler(this.ImportFolder_Click);
        this.添加子项ToolStripButton.Click += new System.EventHandler(this.AddChildNode_Click);
        this.删除ToolStripButton.Click += new System.EventHandler(this.DeleteNode_Click);
        this.清空ToolStripButton.Click += new System.EventHandler(this.ClearNodes_Click);
        this.创建目录ToolStripButton.Click += new System.EventHandler(this.CreateDirectories_Click);
        this.刷新ToolStripButton.Click += new System.EventHandler(this.RefreshDirectories_Click);
        this.打开文件夹ToolStripButton.Click += new System.EventHandler(this.OpenFolder_Click);
        this.打开ToolStripMenuItem.Click += new System.EventHandler(this.OpenPage_Click);
        this.保存ToolStripMenuItem.Click += new System.EventHandler(this.SavePage_Click);
        this.从目录导入ToolStripMenuItem.Click += new System.EventHandler(this.ImportFolder_Click);
        this.添加子级ToolStripMenuItem.Click += new System.EventHandler(this.AddChildNode_Click);
        this.删除ToolStripMenuItem.Click += new System.EventHandler(this.DeleteNode_Click);
        this.清空ToolStripMenuItem.Click += new System.EventHandler(this.ClearNodes_Click);
        this.创建目录ToolStripMenuItem.Click += new System.EventHandler(this.CreateDirectories_Click);
        this.刷新ToolStripMenuItem.Click += new System.EventHandler(this.RefreshDirectories_Click);
        this.打开文件夹ToolStripMenuItem.Click += new System.EventHandler(this.OpenFolder_Click);
        // Load sets icons and the initial delete-button state; Shown restores the saved left-panel
        // width.
        this.Load += new System.EventHandler(this.PageManagerForm_Load);
        this.Shown += new System.EventHandler(this.PageManagerForm_Shown);
        //
        this.pnlSep.BackColor = System.Drawing.Color.White;
    }
    /// <summary>
    /// 页面表
    /// </summary>
    /// <returns></returns>
    internal DataTable GetPageTable()
    {
        // Returns the same table object given to SetPageTable, so rows that SavePage adds are
        // visible to the caller through it.
        return this._dataLoaded;
    }
    /// <summary>
    /// 页面表（用于传入数据）
    /// </summary>
    /// <param name="table"></param>
    internal void SetPageTable(DataTable table)
    {
        // Replacing the page table also empties the tree and the title box; _pageKey and
        // _pageTitle are not reset here.
        this._dataLoaded = table;
        this.数据节点TreeView.Nodes.Clear();
        this.标题TextBox.Text = string.Empty;
    }
    /// <summary>
    /// 节点表
    /// </summary>
    /// <returns></returns>
    internal DataTable GetNodeTable()
    {
        return this._tableStandard;

    }
    /// <summary>
    /// 节点表
    /// </summary>
    /// <param name="table"></param>
    internal void SetNodeTable(DataTable table)
    {
        // Unlike SetPageTable, this only swaps the reference and leaves the current tree
        // untouched.
        this._tableStandard = table;
    }
    /// <summary>
    /// 左面板宽度
    /// </summary>
    /// <returns></returns>
    internal int GetSavedWidth()
    {
        // After the form is shown, the live panel width, which the splitter may have changed, is
        // copied into the field. Example: SetSavedWidth(300) before showing returns 300; after
        // showing and dragging the panel to 250 it returns 250.
        if (this._bFormShowed) {
            this._nRawLeftWidth = this.panel1.Width;
        }
        return this._nRawLeftWidth;
    }
    /// <summary>
    /// 左面板宽度
    /// </summary>
    /// <param name="value"></param>
    internal void SetSavedWidth(int value)
    {
        // Takes effect only when Shown runs; once the form is shown, the next GetSavedWidth
        // overwrites this value with the panel's actual width.
        this._nRawLeftWidth = value;
    }
    /// <summary>
    /// 加载
    /// </summary>
    private void PageManagerForm_Load(object sender, System.EventArgs e) {
        // Nothing is loaded in the designer, where IconSetComponent and the image lookups are not
        // wanted.
        if (this.DesignMode) {
            return;
        }
        try {
            // The node image keys passed to Nodes.Add throughout this form are resolved against
            // this image list, not against imageListForTreeView.
            IconSetComponent util = new IconSetComponent();
            this.数据节点TreeView.ImageList = util.SecondaryImages;
            // Each menu item and its matching toolbar button look up the same key in
            // imageListForTreeView, so the pair shows the same icon; a key that is not in the list
            // yields null and leaves no image.
            this.打开ToolStripMenuItem.Image = this.imageListForTreeView.Images[EmbeddedStrings.LookupString(-896245516)];
            this.保存ToolStripMenuItem.Image = this.imageListForTreeView.Images[EmbeddedStrings.LookupString(-896245546)];
            this.添加子级ToolStripMenuItem.Image = this.imageListForTreeView.Images[EmbeddedStrings.LookupString(-896245636)];
            this.删除ToolStripMenuItem.Image = this.imageListForTreeView.Images[EmbeddedStrings.LookupString(-896245652)];
            this.从目录导入ToolStripMenuItem.Image = this.imageListForTreeView.Images[EmbeddedStrings.LookupString(-896244854)];
            this.清空ToolStripMenuItem.Image = this.imageListForTreeView.Images[EmbeddedStrings.LookupString(-896245695)];
            this.打开ToolStripButton.Image = this.imageListForTreeView.Images[EmbeddedStrings.LookupString(-896245516)];
            this.保存ToolStripButton.Image = this.imageListForTreeView.Images[EmbeddedStrings.LookupString(-896245546)];
            this.添加子项ToolStripButton.Image = this.imageListForTreeView.Images[EmbeddedStrings.LookupString(-896245636)];
            this.删除ToolStripButton.Image = this.imageListForTreeView.Images[EmbeddedStrings.LookupString(-896245652)];
            this.从目录导入ToolStripButton.Image = this.imageListForTreeView.Images[EmbeddedStrings.LookupString(-896244854)];
            this.清空ToolStripButton.Image = this.imageListForTreeView.Images[EmbeddedStrings.LookupString(-896245695)];
            this.创建目录ToolStripMenuItem.Image = this.imageListForTreeView.Images[EmbeddedStrings.LookupString(-896244832)];
            this.刷新ToolStripMenuItem.Image = this.imageListForTreeView.Images[EmbeddedStrings.LookupString(-896244843)];
            this.打开文件夹ToolStripMenuItem.Image = this.imageListForTreeView.Images[EmbeddedStrings.LookupString(-896245755)];
            this.创建目录ToolStripButton.Image = this.imageListForTreeView.Images[EmbeddedStrings.LookupString(-896244832)];
            this.刷新ToolStripButton.Image = this.imageListForTreeView.Images[EmbeddedStrings.LookupString(-896244843)];
            this.打开文件夹ToolStripButton.Image = this.imageListForTreeView.Images[EmbeddedStrings.LookupString(-896245755)];
            // No node is selected yet, so this disables delete.
            this.UpdateButtons();
        } catch (Exception ex) {
            // Any failure in icon setup is reported in a dialog and the form still opens.
            AppUtilities.ShowError(this, ex);
        }
    }
    /// <summary>
    /// 界面显示后
    /// </summary>
    private void PageManagerForm_Shown(object sender, System.EventArgs e) {
        try {
            // If SetSavedWidth was never called, _nRawLeftWidth is 0 and the left panel is set to
            // width 0. The flag is set after the width is applied, so GetSavedWidth reads the live
            // width from then on; errors here are swallowed.
            this.panel1.Width = this._nRawLeftWidth;
            this._bFormShowed = true;
        } catch { }
    }
    /// <summary>
    /// 添加子级
    /// </summary>
    private void AddChildNode_Click(object sender, System.EventArgs e) {
        // With a node selected, the new node becomes its last child and the parent is expanded;
        // with no selection, as after clicking empty space, it becomes a new root. Every new node
        // gets the same key string, and saving does not use TreeView keys because CollectNodes
        // numbers the nodes again.
        try {
            this.Cursor = Cursors.WaitCursor;
            TreeNode nodeSelected = this.数据节点TreeView.SelectedNode;
            TreeNode nodeNew = null;
            if (nodeSelected != null) {
                nodeNew = nodeSelected.Nodes.Add(EmbeddedStrings.LookupString(-896245571), NEW_NODE_TEXT, EmbeddedStrings.LookupString(-896217757), EmbeddedStrings.LookupString(-896245755));
                nodeSelected.Expand();
            } else {
                nodeNew = this.数据节点TreeView.Nodes.Add(EmbeddedStrings.LookupString(-896245571), NEW_NODE_TEXT, EmbeddedStrings.LookupString(-896217757), EmbeddedStrings.LookupString(-896245755));
            }
            if (nodeNew != null) {
                this.数据节点TreeView.SelectedNode = nodeNew;
                // BeginEdit works here because the constructor set LabelEdit = true.
                nodeNew.BeginEdit();//执行标签由可见到可编辑
            }
        } catch (System.Exception ex) {
            AppUtilities.ShowError(this, ex);
        } finally {
            this.Cursor = Cursors.Default;
        }
    }
    /// <summary>
    /// 删除
    /// </summary>
    private void DeleteNode_Click(object sender, System.EventArgs e) {
        try {
            this.Cursor = Cursors.WaitCursor;
            // Removing a node also removes its whole subtree, without confirmation.
            if (this.数据节点TreeView.SelectedNode == null) {
                return;
            }
            TreeNode nodeSelected = this.数据节点TreeView.SelectedNode;//当前选中的树节点
            if (nodeSelected != null) {
                nodeSelected.Remove();
            }
            // Sets the delete buttons from whatever node the TreeView selects after the removal.
            this.UpdateButtons();
        } catch (System.Exception ex) {
            AppUtilities.ShowError(this, ex);
        } finally {
            this.Cursor = Cursors.Default;
        }
    }
    /// <summary>
    /// 清空节点
    /// </summary>
    private void ClearNodes_Click(object sender, System.EventArgs e) {
        try {
            this.Cursor = Cursors.WaitCursor;
            // Asks only when the tree has nodes. Clearing also forgets the page key, so a later
            // save creates a new page row; the title box keeps its text.
            if (!this.ConfirmClear(true)) {
                return;
            }
            this.数据节点TreeView.Nodes.Clear();
            this.UpdateButtons();
            this._pageKey = string.Empty;
            this._pageTitle = string.Empty;
        } catch (System.Exception ex) {
            AppUtilities.ShowError(this, ex);
        } finally {
            this.Cursor = Cursors.Default;
        }
    }
    /// <summary>
    /// 保存
    /// </summary>
    private void SavePage_Click(object sender, System.EventArgs e) {
        try {
            this.Cursor = Cursors.WaitCursor;
            // A title is required: an empty box warns and nothing is saved. The text is not
            // trimmed, so a title of only spaces passes.
            string title = this.标题TextBox.Text;
            if (title.Length == 0) {
                AppUtilities.ShowWarning(this, EmbeddedStrings.LookupString(-896245589));
                this.标题TextBox.Focus();
                return;
            }
            // An empty key sends SavePage down the new-page path.
            string keys = string.Empty;
            if (this._pageKey != null) {
                keys = this._pageKey;
            }
            // The counter starts at 0 and CollectNodes adds 1 before each node, so saved node keys
            // are 1, 2, 3... in pre-order, formatted with ThemeCatalog.ButtonText.
            decimal keyCounter = new decimal(0);
            ArrayList nodeList = this.CollectNodes(this.数据节点TreeView, ref keyCounter);
            NodeInfo[] nodeInfos = ((NodeInfo[])nodeList.ToArray(typeof(NodeInfo)));
            bool pageAdded = false;
            // A false return means the user cancelled the overwrite dialog and nothing was
            // written; pageAdded is true when a new page row was added.
            bool rows = this.SavePage(keys, title, nodeInfos, out pageAdded);
            if (!rows) {
                return;//点击“取消”
            }
            string mess = string.Empty;
            // The extra text is added only when SavePage created a new page row.
            if (pageAdded) {
                mess += EmbeddedStrings.LookupString(-896245390);
            }
            mess = mess + EmbeddedStrings.LookupString(-896217136) + title + EmbeddedStrings.LookupString(-896245395);
            AppUtilities.ShowInfo(this, mess);
        } catch (System.Exception ex) {
            AppUtilities.ShowError(this, ex);
        } finally {
            this.Cursor = Cursors.Default;
        }
    }
    /// <summary>
    /// 打开
    /// </summary>
    private void OpenPage_Click(object sender, System.EventArgs e) {
        try {
            this.Cursor = Cursors.WaitCursor;
            // The browser gets both tables to list pages from; Cancel returns before ConfirmClear,
            // so the current tree is untouched.
            ItemBrowserForm form = new ItemBrowserForm();
            form.SetItemsTable(this._dataLoaded);
            form.SetRelationsTable(this._tableStandard);
            if (DialogResult.Cancel == form.ShowDialog(this)) {
                return;
            }
            // Asked only after a page is chosen, and only when the tree has nodes; Cancel keeps
            // the current tree and page key.
            if (!this.ConfirmClear(false)) {
                return;
            }
            // Key and title come from the chosen page row, and are stored after the tree is
            // rebuilt, so the next save targets this page.
            System.Data.DataRow row = form.GetSelectedRow();
            string key = row[COL_KEY].ToString();
            string name = row[COL_TITLE].ToString();
            this.LoadTreeFromTable(key);
            this._pageKey = key;
            this._pageTitle = name;
            this.标题TextBox.Text = name;
            this.UpdateButtons();
        } catch (System.Exception ex) {
            AppUtilities.ShowError(this, ex);
        } finally {
            this.Cursor = Cursors.Default;
        }
    }
    /// <summary>
    /// 从目录导入
    /// </summary>
    private void ImportFolder_Click(object sender, System.EventArgs e) {
        try {
            this.Cursor = Cursors.WaitCursor;
            // The inner finally disposes the dialog on every exit, including the two early
            // returns.
            System.Windows.Forms.FolderBrowserDialog folderBrowser = new System.Windows.Forms.FolderBrowserDialog();
            try {
                folderBrowser.Description = EmbeddedStrings.LookupString(-896245430);
                if (DialogResult.Cancel == folderBrowser.ShowDialog(this)) {
                    return;
                }
                if (!this.ConfirmClear(false)) {
                    return;
                }
                string path = folderBrowser.SelectedPath;
                // Builds the tree from the folder and also puts the folder name into the title
                // box.
                this.LoadTreeFromFolder(path);
            } finally {
                folderBrowser.Dispose();
            }
            // Reached only when a folder was chosen and confirmed and the load finished. The
            // cleared key makes the imported tree save as a new page, and the early returns above
            // leave key and title unchanged.
            this.UpdateButtons();
            this._pageKey = string.Empty;
            this._pageTitle = string.Empty;
        } catch (System.Exception ex) {
            AppUtilities.ShowError(this, ex);
        } finally {
            this.Cursor = Cursors.Default;
        }
    }
    /// <summary>
    /// 在根目录下创建目录
    /// </summary>
    private void CreateDirectories_Click(object sender, System.EventArgs e) {
        try {
            this.Cursor = Cursors.WaitCursor;
            // On success this has also set the progress bar maximum to the node count, which
            // EnsureDirectory counts against.
            if (!this.CheckCreateConditions()) {
                return;
            }
            string path = this.数据导出项TreeView.GetRootPath();
            string mess = string.Empty;
            // The confirmation text shows the target root path.
            mess = mess + path + EmbeddedStrings.LookupString(-896245497);
            mess += EmbeddedStrings.LookupString(-896245266);
            if (DialogResult.Cancel == AppUtilities.ConfirmOkCancel(this, mess)) {
                return;
            }
            // EnsureDirectory adds a line only for folders that already existed or could not be
            // created. The viewer therefore opens only when at least one such folder was met, and
            // the lines are joined with nothing between them.
            ArrayList rows = new ArrayList();//日志行集合
            this.CreateDirectories(path, ref rows);
            if (0 < rows.Count) {
                string[] lines = (string[])rows.ToArray(typeof(string));
                System.Text.StringBuilder log = new System.Text.StringBuilder();
                for (int c = 0; c < lines.Length; c++) {
                    log.Append(lines[c]);
                }
                string result = log.ToString();
                TextViewerForm viewer = new TextViewerForm();
                try {
                    viewer.SetText(result);
                    viewer.ShowDialog(this);
                } finally {
                    viewer.Dispose();
                }
            }
        } catch (System.Exception ex) {
            AppUtilities.ShowError(this, ex);
        } finally {
            this.Cursor = Cursors.Default;
        }
    }
    /// <summary>
    /// 选择根目录或刷新
    /// </summary>
    private void RefreshDirectories_Click(object sender, System.EventArgs e) {
        try {
            this.Cursor = Cursors.WaitCursor;
            // The same command chooses a root when none is set and otherwise reloads the existing
            // root.
            string path = this.数据导出项TreeView.GetRootPath();
            if (path.Length == 0) {
                this.数据导出项TreeView.ChooseRootPath();
            } else {
                this.数据导出项TreeView.RefreshTree();
            }
        } catch (System.Exception ex) {
            AppUtilities.ShowError(this, ex);
        } finally {
            this.Cursor = Cursors.Default;
        }
    }
    /// <summary>
    /// 打开根目录
    /// </summary>
    private void OpenFolder_Click(object sender, System.EventArgs e) {
        try {
            this.Cursor = Cursors.WaitCursor;
            string path = this.数据导出项TreeView.GetRootPath();
            // Does nothing, without a message, when no root is set or the folder no longer exists.
            if (path.Length == 0) {
                return;
            }
            if (Directory.Exists(path)) {
                AppUtilities.TryOpenPath(path);
            }
        } catch (System.Exception ex) {
            AppUtilities.ShowError(this, ex);
        } finally {
            this.Cursor = Cursors.Default;
        }
    }
    /// <summary>
    /// 选中节点变化
    /// </summary>
    private void 数据节点TreeView_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e) {
        try {
            this.Cursor = Cursors.WaitCursor;
            // The delete buttons follow the selection; this is their only dependency.
            this.UpdateButtons();
        } catch (Exception ex) {
            AppUtilities.ShowError(this, ex);
        } finally {
            this.Cursor = Cursors.Default;
        }
    }
    /// <summary>
    /// 鼠标按下时选中节点
    /// </summary>
    private void 数据节点TreeView_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
        try {
            this.Cursor = Cursors.WaitCursor;
            // Any mouse button selects the node under the pointer, so a right-click menu acts on
            // that node. A press on empty space clears the selection, so Add then creates a root
            // node.
            TreeNode node = this.数据节点TreeView.GetNodeAt(e.X, e.Y);
            if (node == null) {
                this.数据节点TreeView.SelectedNode = null;
            } else {
                this.数据节点TreeView.SelectedNode = node;
            }
            this.UpdateButtons();
        } catch (Exception ex) {
            AppUtilities.ShowError(this, ex);
        } finally {
            this.Cursor = Cursors.Default;
        }
    }
    /// <summary>
    /// 按键：删除 + 重命名
    /// </summary>
    private void 数据节点TreeView_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
        try {
            //按键功能
            if (System.Windows.Forms.Keys.F2 == e.KeyCode) {
                TreeNode node = this.数据节点TreeView.SelectedNode;
                if (node != null) {
                    node.BeginEdit();
                }
            }
            if (System.Windows.Forms.Keys.Delete == e.KeyCode && this.删除ToolStripButton.Enabled) {
                this.DeleteNode_Click(sender, e);
            }
        } catch {
        }
    }
    /// <summary>
    /// 完成编辑
    /// </summary>
    private void 数据节点TreeView_AfterLabelEdit(object sender, System.Windows.Forms.NodeLabelEditEventArgs e) {
        try {
            this.Cursor = Cursors.WaitCursor;
            // A null label means the edit ended without a change. An empty label is cancelled so
            // the old text stays; other text is accepted, and folder-name characters are checked
            // only by CheckCreateConditions.
            if (e.Label == null) {
                return; //标签无变化
            }
            if (e.Label.Length == 0) {
                e.CancelEdit = true; //标签值为空
            }
        } catch (Exception ex) {
            AppUtilities.ShowError(this, ex);
        } finally {
            this.Cursor = Cursors.Default;
        }
    }
    /// <summary>
    /// 从节点表加载页面的树
    /// </summary>
    /// <param name="pageKey"></param>
    private void LoadTreeFromTable(string pageKey) {
        try {
            // Without a node table nothing is loaded and the current tree stays.
            if (this._tableStandard == null) {
                return;
            }
            this.数据节点TreeView.BeginUpdate();
            this.数据节点TreeView.Nodes.Clear();
            this.删除ToolStripButton.Enabled = false;
            this.删除ToolStripMenuItem.Enabled = false;
            // The marquee bar is shown with its value at the maximum, and DoEvents lets it paint
            // before the long recursive load starts.
            this.GetProgressBar().Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.GetProgressBar().Maximum = 1;
            this.GetProgressBar().Value = 0;
            this.GetProgressBar().Visible = true;
            this.GetProgressBar().Value = this.GetProgressBar().Maximum;
            Application.DoEvents();
            string filter, sort, key, title;
            System.Windows.Forms.TreeNode node;
            // Top-level rows are found by matching the page key plus a level condition. Sorting by
            // COL_INDEX restores the sibling order that CollectNodes recorded, and each row's key
            // then drives the child lookup.
            filter = COL_PAGE + EmbeddedStrings.LookupString(-896207318) + pageKey + EmbeddedStrings.LookupString(-896245335) + COL_LEVEL + EmbeddedStrings.LookupString(-896245356);
            sort = COL_INDEX;
            foreach (System.Data.DataRow row in this._tableStandard.Select(filter, sort)) {
                key = row[COL_KEY].ToString();
                title = row[COL_TITLE].ToString();
                node = 数据节点TreeView.Nodes.Add(key, title, EmbeddedStrings.LookupString(-896217757), EmbeddedStrings.LookupString(-896245755));
                this.GetStatusLabel().Text = node.FullPath;
                Application.DoEvents();
                this.LoadChildNodes(pageKey, key, node);
            }
        } finally {
            this.GetProgressBar().Visible = false;
            this.GetProgressBar().Maximum = 0;
            this.GetProgressBar().Value = 0;
            this.GetStatusLabel().Text = string.Empty;
            this.数据节点TreeView.EndUpdate();
        }
    }
    /// <summary>
    /// 加载子节点
    /// </summary>
    /// <param name="pageKey"></param>
    /// <param name="parentKey"></param>
    /// <param name="parentNode"></param>
    private void LoadChildNodes(string pageKey, string parentKey, System.Windows.Forms.TreeNode parentNode) {
        // Children of parentKey on the same page are found by adding a parent-key match to the
        // page filter, and each child recurses with its own key, so the recursion is as deep as
        // the saved tree. Rows whose parent key matches no loaded node are never reached.
        string filter, sort, key, title;
        System.Windows.Forms.TreeNode node;
        filter = COL_PAGE + EmbeddedStrings.LookupString(-896207318) + pageKey + EmbeddedStrings.LookupString(-896245335) + COL_LEVEL + EmbeddedStrings.LookupString(-896245373) + COL_PARENT + EmbeddedStrings.LookupString(-896207318) + parentKey + EmbeddedStrings.LookupString(-896207295);
        sort = COL_INDEX;
        foreach (System.Data.DataRow row in this._tableStandard.Select(filter, sort)) {
            key = row[COL_KEY].ToString();
            title = row[COL_TITLE].ToString();
            node = parentNode.Nodes.Add(key, title, EmbeddedStrings.LookupString(-896217757), EmbeddedStrings.LookupString(-896245755));
            // The status label shows each node's path, and DoEvents keeps the window responsive
            // during the load, so other UI input can run in the middle of the load.
            this.GetStatusLabel().Text = node.FullPath;
            Application.DoEvents();
            this.LoadChildNodes(pageKey, key, node);
        }
    }
    /// <summary>
    /// 从目录结构加载树
    /// </summary>
    /// <param name="strLocalDir"></param>
    private void LoadTreeFromFolder(string strLocalDir) {
        try {
            this.数据节点TreeView.BeginUpdate();
            this.数据节点TreeView.Nodes.Clear();
            this.删除ToolStripButton.Enabled = false;
            this.删除ToolStripMenuItem.Enabled = false;
            this.GetProgressBar().Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.GetProgressBar().Maximum = 1;
            this.GetProgressBar().Value = 0;
            this.GetProgressBar().Visible = true;
            this.GetProgressBar().Value = this.GetProgressBar().Maximum;
            Application.DoEvents();
            // The root node's key and Tag hold the full chosen path, and its text and the title
            // hold only the last folder name; a path ending in "proj" gives a root "proj" and the
            // title "proj".
            DirectoryInfo dirInfo = new DirectoryInfo(strLocalDir);
            string dirName = dirInfo.Name;
            System.Windows.Forms.TreeNode node = this.数据节点TreeView.Nodes.Add(strLocalDir, dirName, EmbeddedStrings.LookupString(-896217757), EmbeddedStrings.LookupString(-896245755));
            this.GetStatusLabel().Text = node.FullPath;
            Application.DoEvents();
            node.Tag = strLocalDir;
            this.LoadSubFolders(node, strLocalDir);
            node.Expand();
            this.标题TextBox.Text = dirName;
        } finally {
            this.GetProgressBar().Visible = false;
            this.GetProgressBar().Maximum = 0;
            this.GetProgressBar().Value = 0;
            this.GetStatusLabel().Text = string.Empty;
            this.数据节点TreeView.EndUpdate();
        }
    }
    /// <summary>
    /// 加载子目录
    /// </summary>
    /// <param name="tn"></param>
    /// <param name="strLocalDir"></param>
    private void LoadSubFolders(System.Windows.Forms.TreeNode tn, string strLocalDir) {
        DirectoryInfo strLocalDirInfo = new DirectoryInfo(strLocalDir);
        // Only directories become nodes, and files are ignored. An unreadable folder makes
        // GetDirectories throw, and the exception reaches ImportFolder_Click's error dialog with
        // part of the tree loaded.
        foreach (DirectoryInfo childDirInfo in strLocalDirInfo.GetDirectories()) {
            string childDir = childDirInfo.FullName;
            string childDirName = childDirInfo.Name;
            System.Windows.Forms.TreeNode childNode = tn.Nodes.Add(childDir, childDirName, EmbeddedStrings.LookupString(-896217757), EmbeddedStrings.LookupString(-896245755));
            this.GetStatusLabel().Text = childNode.FullPath;
            Application.DoEvents();
            childNode.Tag = childDir;
            // Recursion is skipped for folders with no subfolders.
            if (0 < childDirInfo.GetDirectories().Length) {
                this.LoadSubFolders(childNode, childDir);//子目录存在，递归
            }
        }
    }
    /// <summary>
    /// 根据选中状态启用删除按钮
    /// </summary>
    private void UpdateButtons() {
        // Only the delete actions depend on the selection; every other command stays enabled.
        if (this.数据节点TreeView.SelectedNode == null) {
            this.删除ToolStripButton.Enabled = false;
            this.删除ToolStripMenuItem.Enabled = false;
            return;
        }
        this.删除ToolStripButton.Enabled = true;
        this.删除ToolStripMenuItem.Enabled = true;
    }
    /// <summary>
    /// 创建目录之前，判断是否可执行
    /// </summary>
    /// <returns></returns>
    private bool CheckCreateConditions() {
        string mess = string.Empty;
        // The checks run in order (a non-empty tree, a root path set, the root existing, valid
        // node names), and the first to fail shows a warning and returns false.
        int count = this.数据节点TreeView.Nodes.Count;
        if (count == 0) {
            mess = EmbeddedStrings.LookupString(-896245363);
            AppUtilities.ShowWarning(this, mess);
            this.数据节点TreeView.Focus();
            return false;
        }
        //目标目录
        string path = this.数据导出项TreeView.GetRootPath();
        if (path.Length == 0) {
            mess = EmbeddedStrings.LookupString(-896246178);
            AppUtilities.ShowWarning(this, mess);
            this.数据导出项TreeView.Focus();
            return false;
        }
        if (!Directory.Exists(path)) {
            mess = EmbeddedStrings.LookupString(-896246231);
            mess = mess + path + EmbeddedStrings.LookupString(-896246268);
            AppUtilities.ShowWarning(this, mess);
            return false;
        }
        //目录命名
        bool hasError = false;
        TreeNode nodeError = null;
        decimal keyCounter = new decimal(0);
        // The same pre-order walk as saving is used, but only node text and the TreeNode
        // references are needed here; the first node in pre-order with an invalid name is the one
        // reported.
        ArrayList nodeList = this.CollectNodes(this.数据节点TreeView, ref keyCounter);
        NodeInfo[] nodeInfos = ((NodeInfo[])nodeList.ToArray(typeof(NodeInfo)));
        int len = nodeInfos.Length;
        for (int i = 0; i < len; i++) {
            NodeInfo info = nodeInfos[i];
            string tag = info.Title2;
            if (!this.IsValidFolderName(tag)) {
                hasError = true;
                nodeError = info.Node;
                break;
            }
        }
        if (hasError) {
            string nodeName = nodeError.Text;
            string nodePath = nodeError.FullPath;
            // The message lists the characters a file name must not contain. NUL, CR and LF are
            // left out of that list, and the other characters are joined with a separator.
            char[] invalidChars = Path.GetInvalidFileNameChars();
            System.Text.StringBuilder charBuilder = new System.Text.StringBuilder();
            for (int c = 0; c < invalidChars.Length; c++) {
                char ch = invalidChars[c];
                switch (ch) {
                    case '\0':
                        continue;
                    case '\r':
                        continue;
                    case '\n':
                        continue;
                }
                if (0 < charBuilder.Length) {
                    charBuilder.Append(EmbeddedStrings.LookupString(-896221915) + ch.ToString());
                } else {
                    charBuilder.Append(ch.ToString());
                }
            }
            string charList = charBuilder.ToString();
            mess = string.Empty;
            mess = mess + EmbeddedStrings.LookupString(-896217136) + charList + EmbeddedStrings.LookupString(-896246047);
            mess += EmbeddedStrings.LookupString(-896246064);
            mess += EmbeddedStrings.LookupString(-896212899);
            mess = mess + EmbeddedStrings.LookupString(-896246081) + nodeName + EmbeddedStrings.LookupString(-896212899);
            mess += EmbeddedStrings.LookupString(-896212899);
            mess = mess + EmbeddedStrings.LookupString(-896246126) + nodePath + EmbeddedStrings.LookupString(-896212899);
            AppUtilities.ShowWarning(this, mess);
            return false;
        }
        // The maximum equals the node count and EnsureDirectory adds one per folder, so the bar
        // reaches full when every node has been visited; skipped subtrees leave it short.
        this.GetProgressBar().Maximum = len;//执行进度条
        this.GetProgressBar().Value = 0;
        return true;
    }
    /// <summary>
    /// 判断目录名是否可用
    /// </summary>
    /// <param name="pages"></param>
    /// <returns></returns>
    private bool IsValidFolderName(string name) {
        // Name rules are delegated to AppUtilities.HasInvalidFileNameChars.
        bool exist = AppUtilities.HasInvalidFileNameChars(name);
        if (exist) {
            return false;
        }
        return true;
    }
    /// <summary>
    /// 遍历列表
    /// </summary>
    /// <returns></returns>
    private System.Collections.ArrayList CollectNodes(System.Windows.Forms.TreeView tv, ref decimal numCode) {
        // Produces a pre-order list and bumps numCode before each node. Root nodes get an empty
        // ParentKey, Index is the position among siblings and Level the depth. Example: roots A
        // (children B, C) and D give A=1/level 0/index 0, B=2/parent 1/index 0, C=3/parent 1/index
        // 1, D=4/index 1.
        ArrayList result = new ArrayList();
        System.Windows.Forms.TreeNodeCollection nodes = tv.Nodes;
        for (int i = 0; i < nodes.Count; i++) {
            System.Windows.Forms.TreeNode parentNode = nodes[i];
            numCode = decimal.Add(numCode, 1);
            string key = numCode.ToString(ThemeCatalog.ButtonText);
            string text = parentNode.Text;
            int index = parentNode.Index;
            int level = parentNode.Level;
            NodeInfo info = new NodeInfo();
            info.Key = key;
            info.Title2 = text;
            info.Index = index;
            info.Level = level;
            info.ParentKey = string.Empty;
            info.Node = parentNode;
            result.Add(info);
            if (0 < parentNode.Nodes.Count) {
                result.AddRange(this.CollectNodes(parentNode, ref numCode, key));
            }
        }
        return result;
    }
    /// <summary>
    /// 遍历列表
    /// </summary>
    /// <returns></returns>
    private System.Collections.ArrayList CollectNodes(System.Windows.Forms.TreeNode parentTN, ref decimal numCode, string parentNO) {
        // Same as the root overload, except each node's ParentKey is the key just given to
        // parentTN. Because numCode is passed by ref, numbering continues across sibling subtrees.
        ArrayList result = new ArrayList();
        System.Windows.Forms.TreeNodeCollection nodes = parentTN.Nodes;
        for (int i = 0; i < nodes.Count; i++) {
            System.Windows.Forms.TreeNode node = nodes[i];
            numCode = decimal.Add(numCode, 1);
            string key = numCode.ToString(ThemeCatalog.ButtonText);
            string text = node.Text;
            int index = node.Index;
            int level = node.Level;
            NodeInfo info = new NodeInfo();
            info.Key = key;
            info.Title2 = text;
            info.Index = index;
            info.Level = level;
            info.ParentKey = parentNO;
            info.Node = node;
            result.Add(info);
            if (0 < node.Nodes.Count) {
                result.AddRange(this.CollectNodes(node, ref numCode, key));
            }
        }
        return result;
    }
    /// <summary>
    /// 保存页面及其节点
    /// </summary>
    /// <param name="value"></param>
    /// <param name="path"></param>
    /// <param name="keyVal"></param>
    /// <param name="pen"></param>
    /// <returns></returns>
    private bool SavePage(string value, string path, NodeInfo[] keyVal, out bool pageAdded) {
        // The value parameter is the page key, path the title, and keyVal the flattened nodes. An
        // empty or unknown key means a new page. A known key opens a prompt where Cancel returns
        // false with nothing changed, IsConfirmed saves as a new page and leaves the old one
        // intact, and any other answer overwrites the existing page.
        pageAdded = false;
        string parentValue = value;
        System.Data.DataRow parentRow = null;//选中的页面行
        bool bNew = false;
        if (parentValue.Length == 0) {
            bNew = true;
        } else {
            // The page row is found by exact key match; if several rows match, the first is used.
            string selectFields = COL_KEY + EmbeddedStrings.LookupString(-896207318) + parentValue + EmbeddedStrings.LookupString(-896207295);
            System.Data.DataRow[] rows = this._dataLoaded.Select(selectFields);
            if (rows.Length == 0) {
                bNew = true;
            } else {
                parentRow = rows[0];
            }
        }
        if (!bNew) {
            MessageDialog dialog = new MessageDialog();
            try {
                string oldTitle = this._pageTitle;
                // Titles over 100 characters are cut to 100 plus a suffix, so that long titles fit
                // in the dialog.
                if (100 < oldTitle.Length) {
                    oldTitle = oldTitle.Substring(0, 100) + EmbeddedStrings.LookupString(-896242994);
                }
                string newTitle = path;
                if (100 < newTitle.Length) {
                    newTitle = newTitle.Substring(0, 100) + EmbeddedStrings.LookupString(-896242994);
                }
                string message = string.Empty;
                message += EmbeddedStrings.LookupString(-896212899);
                // The old title is mentioned only when the title box differs from the title that
                // was loaded or last saved.
                if (this._pageTitle != path) {
                    message = message + EmbeddedStrings.LookupString(-896217136) + oldTitle + EmbeddedStrings.LookupString(-896246141);
                }
                message = message + EmbeddedStrings.LookupString(-896217136) + newTitle + EmbeddedStrings.LookupString(-896245902);
                message += EmbeddedStrings.LookupString(-896245935);
                message += EmbeddedStrings.LookupString(-896212899);
                message += EmbeddedStrings.LookupString(-896245974);
                message += EmbeddedStrings.LookupString(-896245767);
                dialog.SetIcon(MessageBoxIcon.Question);
                dialog.SetMessage(message);
                dialog.Text = EmbeddedStrings.LookupString(-896245832);
                if (System.Windows.Forms.DialogResult.Cancel == dialog.ShowDialog(this)) {
                    return false;
                }
                if (dialog.IsConfirmed()) {
                    bNew = true;
                }
            } finally {
                dialog.Dispose();
            }
        }
        if (bNew) {
            // The new key comes from the page table's existing keys; pageAdded is set so the caller can
            // report that a page was added.
            value = AppUtilities.GetNextValue(this._dataLoaded, COL_KEY);
            parentRow = this._dataLoaded.NewRow();
            parentRow[COL_KEY] = value;
            this._dataLoaded.Rows.Add(parentRow);
            pageAdded = true;
        }
        // Every saved page row gets 0 in its index column.
        int col = 0;
        parentRow[COL_TITLE] = path;
        parentRow[COL_INDEX] = col;
        //清空该页面的所有节点
        string expr = COL_PAGE + EmbeddedStrings.LookupString(-896207318) + value + EmbeddedStrings.LookupString(-896207295);
        System.Data.DataRow[] nodesToChange = this._tableStandard.Select(expr);
        for (int i = nodesToChange.Length - 1; i >= 0; i--) {
            System.Data.DataRow row = nodesToChange[i];
            this._tableStandard.Rows.Remove(row);
        }
        //批量添加节点
        for (int i = 0; i < keyVal.Length; i++) {
            NodeInfo info = keyVal[i];
            System.Data.DataRow rowStandard = this._tableStandard.NewRow();
            rowStandard[COL_PAGE] = value;
            rowStandard[COL_KEY] = info.Key;
            rowStandard[COL_TITLE] = info.Title2;
            rowStandard[COL_INDEX] = info.Index;
            rowStandard[COL_LEVEL] = info.Level;
            rowStandard[COL_PARENT] = info.ParentKey;
            this._tableStandard.Rows.Add(rowStandard);
        }
        // After a save, the form points at the written page, so a second save goes through the
        // overwrite prompt.
        this._pageKey = value;
        this._pageTitle = path;
        return true;
    }
    /// <summary>
    /// 按树结构创建目录，记录日志
    /// </summary>
    /// <param name="path"></param>
    /// <param name="keys"></param>
    private void CreateDirectories(string path, ref System.Collections.ArrayList keys) {
        // The progress bar switches to Blocks so it can count against the maximum set in
        // CheckCreateConditions. The root gets a trailing separator if it lacks one, each root
        // node's text is appended as a folder name, and the directory tree is refreshed after the
        // walk.
        try {
            this.GetProgressBar().Style = System.Windows.Forms.ProgressBarStyle.Blocks;
            this.GetProgressBar().Visible = true;
            Application.DoEvents();
            string dirProject = path;
            if (!dirProject.EndsWith(EmbeddedStrings.LookupString(-896205193))) {
                dirProject += EmbeddedStrings.LookupString(-896205193);
            }
            for (int i = 0; i < this.数据节点TreeView.Nodes.Count; i++) {
                System.Windows.Forms.TreeNode node = this.数据节点TreeView.Nodes[i];
                string code = node.Text;
                string dirChild = dirProject + code;
                // Children are visited when this folder exists or was newly created; a folder
                // that could not be created is logged and its subtree is skipped entirely.
                if (this.EnsureDirectory(dirChild, ref keys) && 0 < node.Nodes.Count) {
                    this.CreateDirectories(node, dirChild, ref keys);
                }
            }
            // The right-hand tree is reloaded so that the new folders appear.
            this.数据导出项TreeView.RefreshTree();
        } finally {
            this.GetProgressBar().Visible = false;
            this.GetProgressBar().Maximum = 0;
            this.GetProgressBar().Value = 0;
            this.GetStatusLabel().Text = string.Empty;
        }
    }
    /// <summary>
    /// 创建子目录
    /// </summary>
    /// <param name="parentTN"></param>
    /// <param name="parentPath"></param>
    /// <param name="keys"></param>
    private void CreateDirectories(System.Windows.Forms.TreeNode parentTN, string parentPath, ref System.Collections.ArrayList keys) {
        // The same pattern one level down: each child's text is appended to the parent's folder
        // path, and the walk recurses only into children that have nodes of their own.
        string dirProject = parentPath;
        if (!dirProject.EndsWith(EmbeddedStrings.LookupString(-896205193))) {
            dirProject += EmbeddedStrings.LookupString(-896205193);
        }
        for (int i = 0; i < parentTN.Nodes.Count; i++) {
            System.Windows.Forms.TreeNode node = parentTN.Nodes[i];
            string code = node.Text;
            string dirChild = dirProject + code;
            if (this.EnsureDirectory(dirChild, ref keys) && 0 < node.Nodes.Count) {
                this.CreateDirectories(node, dirChild, ref keys);
            }
        }
    }
    /// <summary>
    /// 创建单个目录，已存在或失败时记录日志
    /// </summary>
    /// <param name="parentPath"></param>
    /// <param name="keys"></param>
    /// <returns></returns>
    private bool EnsureDirectory(string parentPath, ref System.Collections.ArrayList keys) {
        // Each call advances the progress bar by one, capped at the maximum, and shows the path
        // being handled.
        if (this.GetProgressBar().Value < this.GetProgressBar().Maximum) {
            this.GetProgressBar().Value = this.GetProgressBar().Value + 1;
        }
        this.GetStatusLabel().Text = parentPath;
        Application.DoEvents();
        // An existing folder is logged and returns true, so the caller still visits its children.
        if (Directory.Exists(parentPath)) { //目录存在
            keys.Add(parentPath + EmbeddedStrings.LookupString(-896245865));
            return true;//无需创建
        }
        try {
            Directory.CreateDirectory(parentPath);
        } catch (Exception) {
            // A failure is logged and returns false, so the caller skips this folder's subtree and
            // goes on with the next sibling.
            keys.Add(parentPath + EmbeddedStrings.LookupString(-896246678));
            return false;//无法创建
        }
        return true;//已创建
    }
    /// <summary>
    /// 清空前提醒用户
    /// </summary>
    /// <param name="bMustCheck"></param>
    /// <returns></returns>
    private bool ConfirmClear(bool bMustCheck) {
        // An empty tree returns true without asking. bMustCheck picks the wording of the prompt,
        // and Cancel returns false so the caller keeps the tree.
        if (0 < this.数据节点TreeView.Nodes.Count) {
            string messg = string.Empty;
            if (bMustCheck) {
                messg += EmbeddedStrings.LookupString(-896246707);
            } else {
                messg += EmbeddedStrings.LookupString(-896246776);
            }
            messg += EmbeddedStrings.LookupString(-896212899);
            messg += EmbeddedStrings.LookupString(-896211037);
            if (DialogResult.Cancel == AppUtilities.ConfirmOkCancel(this, messg)) {
                return false;
            }
        }
        return true;
    }
    /// <summary>
    /// 清空树
    /// </summary>
    internal void ClearTree() {
        // Unlike ClearNodes_Click, this does not prompt and leaves _pageKey and _pageTitle as they
        // are.
        this.数据节点TreeView.Nodes.Clear();
        this.标题TextBox.Text = string.Empty;
    }
    /// <summary>
    /// A flat record of one tree node, built by CollectNodes. Key and ParentKey are the counter
    /// strings that SavePage writes, and Node keeps the live TreeNode so CheckCreateConditions can
    /// report its text and path.
    /// </summary>
    internal sealed class NodeInfo
    {
        internal string Key;
        internal string Title2;
        internal int Index;
        internal int Level;
        internal string ParentKey;
        internal System.Windows.Forms.TreeNode Node;
        internal NodeInfo() {
        }
    }
}
