using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System;
using System.Collections;

/// <summary>
/// ファイルシステム管理画面
/// </summary>
public sealed class TreeDataForm : HideOnCloseForm
{

    #region 定義

    /// <summary>
    /// ノードプロパティダイアログ
    /// </summary>
    private PreviewForm _dialogNodeProperties;

    /// <summary>
    /// ノードプロパティバー初期化有無
    /// </summary>
    private bool _isInitNodeProperty = false;

    /// <summary>
    /// ファイルツリーデータ
    /// </summary>
    private DataTable _fileTreeTable;

    /// <summary>
    /// ファイルリストデータ
    /// </summary>
    private DataTable _fileListTable;

    /// <summary>
    /// Explorer TreeView ノードWidth
    /// </summary>
    private int _nodeWidth = 0;

    /// <summary>
    /// Explorer TreeView ノードHeight
    /// </summary>
    private int _nodeHeight = 0;

    /// <summary>
    /// 大アイコン表示有無
    /// </summary>
    private bool _showFilter = false;

    /// <summary>
    /// パス
    /// </summary>
    private string _currentPath;

    /// <summary>
    /// 全展開有無
    /// </summary>
    private bool _rootFolderEnable = false;

    /// <summary>
    /// ノード文字列
    /// </summary>
    private string _rootFolder;


    private System.ComponentModel.IContainer components;
    private ImageList imgExplorer;
    private DirectoryBrowser _fileTree;
    private FileListControl _fileList;
    private BorderPanel _fileProp;
    private FileInfoView fileProp1;
    private System.Windows.Forms.Panel pnlLeft;
    private System.Windows.Forms.Panel panel3;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Panel pnlBottom;
    private ThinSplitter splitterFileList;
    private ThinSplitter splitterFileProperty;


    #endregion

    #region 初期化
    /// <summary>
    /// ファイルシステム管理画面
    /// </summary>
    public TreeDataForm()
    {
        InitializeComponent();

        // 名称設定
        this.Text = EmbeddedStrings.LookupString(-896252507);


        #region レイアウト

        this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
        this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Fill;

        this._fileTree.Dock = System.Windows.Forms.DockStyle.Fill;
        this._fileList.Dock = System.Windows.Forms.DockStyle.Fill;
        this.fileProp1.Dock = System.Windows.Forms.DockStyle.Fill;


        this._fileTree.AddNodeSelected(new TreeViewEventHandler(_fileTree_AfterSelect));
        this._fileTree.AddNodeExpanded(new TreeViewEventHandler(fileTreeView_AfterExpand));
        this._fileTree.AddNodeChecked(new TreeViewEventHandler(fileTree_AfterCheck));
        this._fileTree.AddNodeEdited(new TreeViewEventHandler(fileTree_NodeEdited));

        #endregion

        this._fileList.SetProgressBar(GetProgressBar());
        this._fileList.SetStatusLabel(GetStatusLabel());

        this._fileList.AddChanged(new System.EventHandler(FileList_ButtonClick));

        this._fileList.AddFileSelected(new PathEventHandler(FileList_SelectedIndexChanged));
        this._fileList.AddBackgroundClicked(new System.EventHandler(FileList_BackgroundClick));
        this._fileList.AddRenamed(new ExecuteEventHandler(FileList_NewFolderEvent));

        //プロパティ
        this.Load += new System.EventHandler(this.FileSystem_Load);
        this.VisibleChanged += new System.EventHandler(this.FileSystem_VisibleChanged);

        this.Shown += new System.EventHandler(this.FileSystem_Shown);

        this.splitterFileList.BackColor = System.Drawing.Color.White;
        this.splitterFileProperty.BackColor = System.Drawing.Color.White;

        this._fileList.GetHeader().Visible = false;
    }

    #endregion

    #region プロパティ
    /// <summary>
    /// 非表示状態の取得
    /// </summary>
    protected internal override bool GetIsHidden()
    {
        return base.GetIsHidden();
    }

    /// <summary>
    /// 非表示状態の設定
    /// </summary>
    protected internal override void SetIsHidden(bool value)
    {
        base.SetIsHidden(value);

        this._fileList.SetCancelRequested(GetIsHidden());
    }

    /// <summary>
    /// ファイルツリー
    /// </summary>
    internal DataTable SourceTable
    {
        get
        {
            _fileTreeTable = this._fileTree.GetData();

            return _fileTreeTable;
        }
        set
        {
            _fileTreeTable = value;

            this._fileList.SetCurrentFolder(null);

            this.fileProp1.ClearItems();

            if (_dialogNodeProperties != null)
            {
                _dialogNodeProperties.ShowPreview(null, string.Empty, string.Empty, string.Empty);
            }

            this._fileTree.SetData(_fileTreeTable);
        }
    }

    /// <summary>
    /// ファイルリスト
    /// </summary>
    internal DataTable FilteredTable
    {
        get
        {
            return _fileListTable;
        }
        set
        {
            _fileListTable = value;

            this.fileProp1.ClearItems();

            if (_dialogNodeProperties != null)
            {
                _dialogNodeProperties.ShowPreview(null, string.Empty, string.Empty, string.Empty);
            }

            this._fileList.SetEntries(_fileListTable);
        }
    }

    /// <summary>
    /// 左側幅
    /// </summary>
    internal int LeftPanelWidth
    {
        get
        {
            if (_isInitNodeProperty)
            {
                _nodeWidth = this.panel1.Width;
            }
            return _nodeWidth;
        }
        set
        {
            _nodeWidth = value;
        }
    }

    /// <summary>
    /// 下側高さ
    /// </summary>
    internal int BottomPanelHeight
    {
        get
        {
            if (_isInitNodeProperty)
            {
                _nodeHeight = this._fileProp.Height;
            }
            return _nodeHeight;
        }
        set
        {
            _nodeHeight = value;
        }
    }

    /// <summary>
    /// 大アイコン表示有無
    /// </summary>
    internal bool ShowDetails
    {
        get
        {
            if (_isInitNodeProperty)
            {
                _showFilter = this._fileList.IsLargeIconView();
            }
            return _showFilter;
        }
        set
        {
            _showFilter = value;

            this._fileList.SetLargeIconView(_showFilter);
        }
    }

    /// <summary>
    /// パス
    /// </summary>
    internal string SelectedPath
    {
        get
        {
            _currentPath = this._fileTree.GetPath();

            return _currentPath;
        }
        set
        {
            _currentPath = value;

            //選択対象が空
            this._fileTree.GetTree().GetTreeView().SelectedNode = null;
        }
    }

    /// <summary>
    /// 全展開有無
    /// </summary>
    internal bool ExpandAll
    {
        get
        {
            _rootFolderEnable = this._fileTree.GetExpanded();

            return _rootFolderEnable;
        }

        set
        {
            _rootFolderEnable = value;

            this._fileTree.SetExpanded(_rootFolderEnable);
        }
    }

    /// <summary>
    /// ノード文字列
    /// </summary>
    internal string FilterText
    {
        get
        {
            _rootFolder = this._fileTree.GetNodeText();

            return _rootFolder;
        }

        set
        {
            _rootFolder = value;

            this._fileTree.SetNodeText(_rootFolder);
        }
    }

    #endregion

    #region イベント
    /// <summary>
    /// 画面が読み込まれた際に呼ばれます
    /// </summary>
    /// <param name="sender">イベント生成元</param>
    /// <param name="e">イベント引数</param>
    private void FileSystem_Load(object sender, EventArgs e)
    {
        if (DesignMode)
            return;

        try
        {
            Cursor = Cursors.WaitCursor;

            //プロパティウインドウの作成
            _dialogNodeProperties = new PreviewForm();
            _dialogNodeProperties.ShowInTaskbar = false;
            _dialogNodeProperties.FormBorderStyle = FormBorderStyle.Sizable;
            _dialogNodeProperties.StartPosition = FormStartPosition.Manual;

            int width = this.Width / 3;
            int height = this.Height / 3;
            int offset = 30;  //余白

            _dialogNodeProperties.Location = new System.Drawing.Point(this.Left + (this.Width - width) - offset,
                                                                      this.Top + (this.Height - height) - offset);
            _dialogNodeProperties.Size = new System.Drawing.Size(width, height);
            _dialogNodeProperties.Owner = this;
            _dialogNodeProperties.Show(this);

            //初期化
            if (this._fileTree.GetTreeControl().SelectedNode == null)
            {
                this._fileList.SetCurrentFolder(null);

                this._fileList.SetLocked(true);

                _dialogNodeProperties.ShowPreview(null,
                                                  string.Empty,
                                                  string.Empty,
                                                  string.Empty);
                fileProp1.ClearItems();

                GetStatusLabel().Text = string.Empty;
            }

        }
        catch (Exception err)
        {
            AppUtilities.ShowError(this, err);
        }
        finally
        {

            Cursor = Cursors.Default;
        }



    }

    /// <summary>
    /// 表示状態が変更された際に呼ばれます
    /// </summary>
    /// <param name="sender">イベント生成元</param>
    /// <param name="e">イベント引数</param>
    private void FileSystem_VisibleChanged(object sender, EventArgs e)
    {
        _dialogNodeProperties.Visible = this.Visible;
    }

    /// <summary>
    /// 最初に表示された際呼ばれます
    /// </summary>
    /// <param name="sender">イベント生成元</param>
    /// <param name="e">イベント引数</param>
    private void FileSystem_Shown(object sender, EventArgs e)
    {
        try
        {
            // ノードプロパティバー
            this.panel1.Width = _nodeWidth;
            this._fileProp.Height = _nodeHeight;

            this._isInitNodeProperty = true;
        }
        catch
        {
            // 異常時はなにもしない
        }
    }

    /// <summary>
    /// ノードが展開された際に呼ばれます
    /// </summary>
    /// <param name="sender">イベント生成元</param>
    /// <param name="e">イベント引数</param>
    private void fileTreeView_AfterExpand(object sender, TreeViewEventArgs e)
    {
        ShowNodeFolder(e.Node);
    }


    /// <summary>
    /// ノードが選択された際に呼ばれます
    /// </summary>
    /// <param name="sender">イベント生成元</param>
    /// <param name="e">イベント引数</param>
    private void _fileTree_AfterSelect(object sender, TreeViewEventArgs e)
    {
        ShowNodeFolder(e.Node);
    }

    /// <summary>
    /// ノードのフォルダをファイル一覧に表示します
    /// </summary>
    /// <param name="node">対象ノード</param>
    private void ShowNodeFolder(TreeNode node)
    {
        try
        {
            Cursor = Cursors.WaitCursor;

            if (this._fileTree.IsTreeLoaded())
                return;

            TextPair data = PairReader.CastPair(node.Tag);

            string path = data.GetPrimary();

            try
            {
                this._fileTree.Enabled = false;

                this._fileList.SetCurrentFolder(path);

                //プロパティの見直し
                if (_dialogNodeProperties != null)
                {
                    _dialogNodeProperties.ShowPreview(null, string.Empty, string.Empty, string.Empty);
                }
                fileProp1.ClearItems();
                GetStatusLabel().Text = string.Empty;
            }
            finally
            {
                this._fileTree.Enabled = true;
                this._fileTree.Focus();

            }

            this._fileList.SetLocked(false);

        }
        catch (Exception err)
        {
            AppUtilities.ShowError(this, err);
        }
        finally
        {
            Cursor = Cursors.Default;
        }

    }

    /// <summary>
    /// ノードのチェックが変更された際に呼ばれます
    /// </summary>
    /// <param name="sender">イベント生成元</param>
    /// <param name="e">イベント引数</param>
    private void fileTree_AfterCheck(object sender, TreeViewEventArgs e)
    {
    }

    #region ListView イベント

    /// <summary>
    /// 子ノードの削除処理
    /// </summary>
    /// <param name="sender">イベント生成元</param>
    /// <param name="e">イベント引数</param>
    private void fileTree_NodeEdited(object sender, TreeViewEventArgs e)
    {
        try
        {
            Cursor = Cursors.WaitCursor;

            TreeNode node = e.Node;
            string path = PairReader.CastPair(node.Tag).GetPrimary();
            ArrayList pathList = ChildNodePath(node);

            // 自分自身
            if (!pathList.Contains(path))
                pathList.Add(path);

            // 子ノードのフォルダ配下を削除
            for (int i = 0; i < pathList.Count; i++)
            {
                string targetPath = pathList[i].ToString();
                string filter = "ParentFolderPath = '" + targetPath.Replace("'", "''") + "'";
                DataRow[] rows = _fileListTable.Select(filter);

                for (int j = rows.Length - 1; j >= 0; j--)
                {
                    _fileListTable.Rows.Remove(rows[j]);
                }
            }
        }
        catch (Exception err)
        {
            AppUtilities.ShowError(this, err);
        }
        finally
        {
            Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// 子ノードパスの取得処理
    /// </summary>
    /// <param name="node">選択されたノード</param>
    private ArrayList ChildNodePath(TreeNode node)
    {
        ArrayList pathList = new ArrayList();

        for (int i = 0; i < node.Nodes.Count; i++)
        {
            TreeNode childNode = node.Nodes[i];
            string path = PairReader.CastPair(childNode.Tag).GetPrimary();

            if (!pathList.Contains(path))
                pathList.Add(path);

            // 子ノード
            if (0 < childNode.Nodes.Count)
                pathList.AddRange(ChildNodePath(childNode));
        }

        return pathList;
    }

    /// <summary>
    /// プロパティボタン処理
    /// </summary>
    /// <param name="sender">イベント生成元</param>
    /// <param name="e">イベント引数</param>
    private void FileList_ButtonClick(object sender, EventArgs e)
    {
        try
        {
            if (_dialogNodeProperties.Visible)
            {
                _dialogNodeProperties.Focus();
            }
            else
            {
                _dialogNodeProperties.Show(this);
            }
        }
        catch
        {
            // 異常時はなにもしない
        }
    }
    #endregion

    #endregion

    #region 処理

    /// <summary>
    /// ファイル一覧 選択時のイベント
    /// </summary>
    /// <param name="sender">イベント生成元</param>
    /// <param name="e">イベント引数</param>
    private void FileList_SelectedIndexChanged(object sender, TextPayloadEventArgs e)
    {
        try
        {
            if (e.Payload() == null)
            {
                Image image = null;
                using (IconSetComponent read = new IconSetComponent())
                {
                    image = read.GetQuaternaryImage();
                }
                string pathCentain = e.Text();

                if (_dialogNodeProperties != null)
                {
                    _dialogNodeProperties.ShowPreview(image, string.Empty, pathCentain, string.Empty);
                }
                fileProp1.SetPlaceholder(pathCentain);
                fileProp1.SetFileInfo(null);

                GetStatusLabel().Text = string.Empty;
            }
            else
            {
                DataItem state = e.Payload();

                Image image = state.thumbnail;
                string name = state.name;
                string type = state.author;
                string pathCentain = e.Text();

                if (_dialogNodeProperties != null)
                {
                    _dialogNodeProperties.ShowPreview(image, name, pathCentain, type);
                }
                fileProp1.SetPlaceholder(pathCentain);

                fileProp1.SetFileInfo(state);

                GetStatusLabel().Text = type;

            }
        }
        catch
        {
            // 異常時はなにもしない
        }
    }

    /// <summary>
    /// ファイル一覧 余白クリック時のイベント
    /// </summary>
    /// <param name="sender">イベント生成元</param>
    /// <param name="e">イベント引数</param>
    private void FileList_BackgroundClick(object sender, EventArgs e)
    {
        try
        {
            if (_dialogNodeProperties != null)
            {
                _dialogNodeProperties.ShowPreview(null, string.Empty, string.Empty, string.Empty);
            }
            fileProp1.ClearItems();

            GetStatusLabel().Text = string.Empty;
        }
        catch
        {
            // 異常時はなにもしない
        }
    }

    /// <summary>
    /// フォルダ作成時に呼ばれます
    /// </summary>
    /// <param name="sender">イベント生成元</param>
    /// <param name="e">イベント引数</param>
    private void FileList_NewFolderEvent(object sender, TreeNodeInfo2 e)
    {
        try
        {
            string path = string.Empty;

            PathPickerDialog form = new PathPickerDialog();
            try
            {
                form.SetCurrentNode(this._fileTree.CurrentNode());
                form.SetTargetNode(this._fileTree.GetTreeControl().SelectedNode);
                form.SetTitle(e.DisplayName);
                form.SetImagePath(e.SourceName);

                if (DialogResult.Cancel == form.ShowDialog(this))
                {
                    e.IsSelected = true;
                    return;
                }
                path = form.GetSelectedKind();
            }
            finally
            {
                form.Dispose();
            }
            //フォルダ一覧更新
            e.Note = path;
        }
        catch
        {
            // 異常時はなにもしない
        }
    }
    #endregion

    #region 公開メソッド

    /// <summary>
    /// 表示を初期状態に戻します
    /// </summary>
    internal void ResetView()
    {
        if (!this._fileList.Enabled)
            this._fileList.SetCancelRequested(true);

        this._fileList.SetCurrentFolder(null);
        this._fileList.SetLocked(true);

        if (_dialogNodeProperties != null)
        {
            _dialogNodeProperties.ShowPreview(null, string.Empty, string.Empty, string.Empty);
        }
        this.fileProp1.ClearItems();
        GetStatusLabel().Text = string.Empty;
        this._fileTree.SelectCurrentNode();
    }

    #endregion

    #region Disposeメソッド
    /// <summary>
    /// リソースを破棄する
    /// </summary>
    /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }
    #endregion

    #region コンポーネント デザイナーで生成されたコード
    /// <summary>
    /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
    /// コード エディタで変更しないでください。
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(TreeDataForm));
        _fileTree = new DirectoryBrowser();
        _fileList = new FileListControl();
        _fileProp = new BorderPanel();
        fileProp1 = new FileInfoView();
        imgExplorer = new ImageList(components);
        pnlLeft = new Panel();
        panel3 = new Panel();
        pnlBottom = new Panel();
        splitterFileProperty = new ThinSplitter();
        splitterFileList = new ThinSplitter();
        panel1 = new Panel();
        _fileProp.SuspendLayout();
        pnlLeft.SuspendLayout();
        panel3.SuspendLayout();
        pnlBottom.SuspendLayout();
        panel1.SuspendLayout();
        SuspendLayout();
        // 
        // fileTree
        // 
        _fileTree.Location = new Point(4, 4);
        _fileTree.Name = "fileTree";
        _fileTree.Size = new Size(152, 476);
        _fileTree.TabIndex = 0;
        // 
        // fileList
        // 
        _fileList.Location = new Point(4, 4);
        _fileList.Name = "fileList";
        _fileList.Size = new Size(312, 152);
        _fileList.TabIndex = 0;
        // 
        // fileProp
        // 
        _fileProp.SetBorderColor(SystemColors.ControlDark);
        _fileProp.Controls.Add(fileProp1);
        _fileProp.Dock = DockStyle.Bottom;
        _fileProp.Location = new Point(0, 300);
        _fileProp.Name = "fileProp";
        _fileProp.Size = new Size(392, 172);
        _fileProp.TabIndex = 1;
        // 
        // fileProp1
        // 
        fileProp1.Location = new Point(8, 4);
        fileProp1.Name = "fileProp1";
        fileProp1.Size = new Size(340, 144);
        fileProp1.TabIndex = 4;
        // 
        // imgExplorer
        // 
        imgExplorer.ColorDepth = ColorDepth.Depth32Bit;
        imgExplorer.ImageSize = new Size(16, 16);
        imgExplorer.TransparentColor = Color.Transparent;
        // 
        // pnlLeft
        // 
        pnlLeft.Controls.Add(panel3);
        pnlLeft.Controls.Add(splitterFileList);
        pnlLeft.Controls.Add(panel1);
        pnlLeft.Location = new Point(4, 4);
        pnlLeft.Name = "panel1";
        pnlLeft.Size = new Size(580, 492);
        pnlLeft.TabIndex = 6;
        // 
        // panel3
        // 
        panel3.Controls.Add(pnlBottom);
        panel3.Controls.Add(splitterFileProperty);
        panel3.Controls.Add(_fileProp);
        panel3.Location = new Point(176, 8);
        panel3.Name = "panel3";
        panel3.Size = new Size(392, 472);
        panel3.TabIndex = 8;
        // 
        // pnlBottom
        // 
        pnlBottom.Controls.Add(_fileList);
        pnlBottom.Location = new Point(12, 8);
        pnlBottom.Name = "pnlBottom";
        pnlBottom.Size = new Size(364, 188);
        pnlBottom.TabIndex = 0;
        // 
        // splitterFileProperty
        // 
        splitterFileProperty.Dock = DockStyle.Bottom;
        splitterFileProperty.Location = new Point(0, 297);
        splitterFileProperty.Name = "splitterFileProperty";
        splitterFileProperty.Size = new Size(392, 3);
        splitterFileProperty.TabIndex = 10;
        splitterFileProperty.TabStop = false;
        // 
        // splitterFileList
        // 
        splitterFileList.Location = new Point(164, 0);
        splitterFileList.Name = "splitterFileList";
        splitterFileList.Size = new Size(3, 492);
        splitterFileList.TabIndex = 9;
        splitterFileList.TabStop = false;
        // 
        // panel1
        // 
        panel1.Controls.Add(_fileTree);
        panel1.Dock = DockStyle.Left;
        panel1.Location = new Point(0, 0);
        panel1.Name = "pnlRight";
        panel1.Size = new Size(164, 492);
        panel1.TabIndex = 7;
        // 
        // Form1
        // 
        AutoScaleDimensions = new SizeF(6F, 12F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(592, 526);
        Controls.Add(pnlLeft);
        Icon = (Icon)resources.GetObject("$this.Icon");
        Name = "E56160";
        Text = "E56160";
        Controls.SetChildIndex(pnlLeft, 0);
        _fileProp.ResumeLayout(false);
        pnlLeft.ResumeLayout(false);
        panel3.ResumeLayout(false);
        pnlBottom.ResumeLayout(false);
        panel1.ResumeLayout(false);
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion
}
