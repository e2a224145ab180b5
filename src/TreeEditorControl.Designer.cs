using System.Drawing;
using System.Windows.Forms;

public sealed partial class TreeEditorControl : UserControl
{
    private System.ComponentModel.IContainer components = null;
    private ToolStrip _tsToolBar;
    private ToolStripButton _tsbtnNew;
    private ToolStripButton _tsbtnRename;
    private ToolStripSeparator _tsseparator1;
    private ToolStripButton _tsbtnDelete;
    private ToolStripButton _tsbtnDetail;
    private ToolStripSeparator _tsseparator2;
    private ToolStripDropDownButton _tsddbtnSort;
    private ToolStripMenuItem _tsmiSortMine;
    private ContextMenuStrip _cms;
    private ToolStripMenuItem _miNew;
    private ToolStripMenuItem _miRename;
    private ToolStripSeparator _misperator1;
    private ToolStripMenuItem _miDelete;
    private ToolStripMenuItem _miDetail;
    private ToolStripSeparator _misperator2;
    private ToolStripMenuItem _miSort;
    private ToolStripMenuItem _miSortMine;
    private ToolStripMenuItem _tsmiSortAll;
    private ToolStripMenuItem _miSortAll;
    private ImageList _mnt;
    private ToolStripButton _tsbtnSortMine;
    private ToolStripMenuItem _miSortMine2;
    private ToolStripSeparator _toolStripSeparator1;
    private ToolStripSeparator _toolStripSeparator2;
    private DataTreeView2 _treeview;
    private SectionHeader _lblTitle;

    /// <summary>
    /// 使用中のリソースをすべてクリーンアップします。
    /// </summary>
    /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// InitializeComponent は、各属性定義を行います
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TreeEditorControl));
        this._tsToolBar = new System.Windows.Forms.ToolStrip();
        this._toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        this._tsbtnNew = new System.Windows.Forms.ToolStripButton();
        this._tsbtnRename = new System.Windows.Forms.ToolStripButton();
        this._tsbtnDelete = new System.Windows.Forms.ToolStripButton();
        this._tsseparator1 = new System.Windows.Forms.ToolStripSeparator();
        this._tsbtnDetail = new System.Windows.Forms.ToolStripButton();
        this._tsbtnSortMine = new System.Windows.Forms.ToolStripButton();
        this._tsseparator2 = new System.Windows.Forms.ToolStripSeparator();
        this._tsddbtnSort = new System.Windows.Forms.ToolStripDropDownButton();
        this._tsmiSortMine = new System.Windows.Forms.ToolStripMenuItem();
        this._tsmiSortAll = new System.Windows.Forms.ToolStripMenuItem();
        this._toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this._cms = new System.Windows.Forms.ContextMenuStrip(this.components);
        this._miNew = new System.Windows.Forms.ToolStripMenuItem();
        this._miRename = new System.Windows.Forms.ToolStripMenuItem();
        this._miDelete = new System.Windows.Forms.ToolStripMenuItem();
        this._misperator1 = new System.Windows.Forms.ToolStripSeparator();
        this._miDetail = new System.Windows.Forms.ToolStripMenuItem();
        this._miSortMine = new System.Windows.Forms.ToolStripMenuItem();
        this._misperator2 = new System.Windows.Forms.ToolStripSeparator();
        this._miSort = new System.Windows.Forms.ToolStripMenuItem();
        this._miSortAll = new System.Windows.Forms.ToolStripMenuItem();
        this._miSortMine2 = new System.Windows.Forms.ToolStripMenuItem();
        this._mnt = new System.Windows.Forms.ImageList(this.components);
        this._treeview = new DataTreeView2();
        this._lblTitle = new SectionHeader();
        this._tsToolBar.SuspendLayout();
        this._cms.SuspendLayout();
        this.SuspendLayout();
        // 
        // _tsToolBar
        // 
        this._tsToolBar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this._tsToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this._toolStripSeparator2,
        this._tsbtnNew,
        this._tsbtnRename,
        this._tsbtnDelete,
        this._tsseparator1,
        this._tsbtnDetail,
        this._tsbtnSortMine,
        this._tsseparator2,
        this._tsddbtnSort,
        this._toolStripSeparator1});
        this._tsToolBar.Location = new System.Drawing.Point(0, 24);
        this._tsToolBar.Name = "_tsToolBar";
        this._tsToolBar.Size = new System.Drawing.Size(200, 25);
        this._tsToolBar.TabIndex = 0;
        this._tsToolBar.Text = "_tsToolBar";
        // 
        // _toolStripSeparator2
        // 
        this._toolStripSeparator2.Name = "_toolStripSeparator2";
        this._toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
        // 
        // _tsbtnNew
        // 
        this._tsbtnNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this._tsbtnNew.Image = ((System.Drawing.Image)(resources.GetObject("_tsbtnNew.Image")));
        this._tsbtnNew.ImageTransparentColor = System.Drawing.Color.Magenta;
        this._tsbtnNew.Name = "_tsbtnNew";
        this._tsbtnNew.Size = new System.Drawing.Size(23, 22);
        this._tsbtnNew.Text = "新IPROJECT";
        // 
        // _tsbtnRename
        // 
        this._tsbtnRename.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this._tsbtnRename.Image = ((System.Drawing.Image)(resources.GetObject("_tsbtnRename.Image")));
        this._tsbtnRename.ImageTransparentColor = System.Drawing.Color.Magenta;
        this._tsbtnRename.Name = "_tsbtnRename";
        this._tsbtnRename.Size = new System.Drawing.Size(23, 22);
        this._tsbtnRename.Text = "選択IPROJECT名の変更";
        // 
        // _tsbtnDelete
        // 
        this._tsbtnDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this._tsbtnDelete.Image = ((System.Drawing.Image)(resources.GetObject("_tsbtnDelete.Image")));
        this._tsbtnDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
        this._tsbtnDelete.Name = "_tsbtnDelete";
        this._tsbtnDelete.Size = new System.Drawing.Size(23, 22);
        this._tsbtnDelete.Text = "選択IPROJECTの削除";
        // 
        // _tsseparator1
        // 
        this._tsseparator1.Name = "_tsseparator1";
        this._tsseparator1.Size = new System.Drawing.Size(6, 25);
        // 
        // _tsbtnDetail
        // 
        this._tsbtnDetail.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this._tsbtnDetail.Image = ((System.Drawing.Image)(resources.GetObject("_tsbtnDetail.Image")));
        this._tsbtnDetail.ImageTransparentColor = System.Drawing.Color.Magenta;
        this._tsbtnDetail.Name = "_tsbtnDetail";
        this._tsbtnDetail.Size = new System.Drawing.Size(23, 22);
        this._tsbtnDetail.Text = "IPROJECTの一覧を表示";
        // 
        // _tsbtnSortMine
        // 
        this._tsbtnSortMine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this._tsbtnSortMine.Image = ((System.Drawing.Image)(resources.GetObject("_tsbtnSortMine.Image")));
        this._tsbtnSortMine.ImageTransparentColor = System.Drawing.Color.Magenta;
        this._tsbtnSortMine.Name = "_tsbtnSortMine";
        this._tsbtnSortMine.Size = new System.Drawing.Size(23, 22);
        this._tsbtnSortMine.Text = "全てのIPROJECTのソート";
        // 
        // _tsseparator2
        // 
        this._tsseparator2.Name = "_tsseparator2";
        this._tsseparator2.Size = new System.Drawing.Size(6, 25);
        // 
        // _tsddbtnSort
        // 
        this._tsddbtnSort.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this._tsddbtnSort.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this._tsmiSortMine,
        this._tsmiSortAll});
        this._tsddbtnSort.Image = ((System.Drawing.Image)(resources.GetObject("_tsddbtnSort.Image")));
        this._tsddbtnSort.ImageTransparentColor = System.Drawing.Color.Magenta;
        this._tsddbtnSort.Name = "_tsddbtnSort";
        this._tsddbtnSort.Size = new System.Drawing.Size(29, 22);
        this._tsddbtnSort.Text = "ソート";
        // 
        // _tsmiSortMine
        // 
        this._tsmiSortMine.Name = "_tsmiSortMine";
        this._tsmiSortMine.Size = new System.Drawing.Size(110, 22);
        this._tsmiSortMine.Text = "全てのIPROJECT";
        // 
        // _tsmiSortAll
        // 
        this._tsmiSortAll.Name = "_tsmiSortAll";
        this._tsmiSortAll.Size = new System.Drawing.Size(110, 22);
        this._tsmiSortAll.Text = "IPROJECT配下全て";
        // 
        // _toolStripSeparator1
        // 
        this._toolStripSeparator1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
        this._toolStripSeparator1.Name = "_toolStripSeparator1";
        this._toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
        // 
        // _cms
        // 
        this._cms.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this._miNew,
        this._miRename,
        this._miDelete,
        this._misperator1,
        this._miDetail,
        this._miSortMine,
        this._misperator2,
        this._miSort});
        this._cms.Name = "_cms";
        this._cms.Size = new System.Drawing.Size(191, 148);
        // 
        // _miNew
        // 
        this._miNew.Name = "_miNew";
        this._miNew.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
        this._miNew.Size = new System.Drawing.Size(190, 22);
        this._miNew.Text = "新IPROJECT";
        // 
        // _miRename
        // 
        this._miRename.Name = "_miRename";
        this._miRename.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
        this._miRename.Size = new System.Drawing.Size(190, 22);
        this._miRename.Text = "名称変更";
        // 
        // _miDelete
        // 
        this._miDelete.Name = "_miDelete";
        this._miDelete.ShortcutKeyDisplayString = "Del";
        this._miDelete.Size = new System.Drawing.Size(190, 22);
        this._miDelete.Text = "削除";
        // 
        // _misperator1
        // 
        this._misperator1.Name = "_misperator1";
        this._misperator1.Size = new System.Drawing.Size(187, 6);
        // 
        // _miDetail
        // 
        this._miDetail.Name = "_miDetail";
        this._miDetail.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.MButton)
                    | System.Windows.Forms.Keys.Space)
                    | System.Windows.Forms.Keys.Control)));
        this._miDetail.Size = new System.Drawing.Size(190, 22);
        this._miDetail.Text = "IPROJECTを再表示";
        // 
        // _miSortMine
        // 
        this._miSortMine.Name = "_miSortMine";
        this._miSortMine.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Space)
                    | System.Windows.Forms.Keys.Control)));
        this._miSortMine.Size = new System.Drawing.Size(190, 22);
        this._miSortMine.Text = "全てのIPROJECT";
        // 
        // _misperator2
        // 
        this._misperator2.Name = "_misperator2";
        this._misperator2.Size = new System.Drawing.Size(187, 6);
        // 
        // _miSort
        // 
        this._miSort.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this._miSortAll,
        this._miSortMine2});
        this._miSort.Name = "_miSort";
        this._miSort.Size = new System.Drawing.Size(190, 22);
        this._miSort.Text = "ソート";
        // 
        // _miSortAll
        // 
        this._miSortAll.Name = "_miSortAll";
        this._miSortAll.Size = new System.Drawing.Size(110, 22);
        this._miSortAll.Text = "全てのIPROJECT";
        // 
        // _miSortMine2
        // 
        this._miSortMine2.Name = "_miSortMine2";
        this._miSortMine2.Size = new System.Drawing.Size(110, 22);
        this._miSortMine2.Text = "IPROJECT配下全て";
        // 
        // _mnt
        // 
        this._mnt.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
        this._mnt.ImageSize = new System.Drawing.Size(16, 16);
        this._mnt.TransparentColor = System.Drawing.Color.Transparent;
        // 
        // _treeview
        // 
        this._treeview.FullRowSelect = true;
        this._treeview.HideSelection = false;
        this._treeview.ItemHeight = 18;
        this._treeview.LabelEdit = true;
        this._treeview.Location = new System.Drawing.Point(8, 56);
        this._treeview.Name = "_treeview";
        this._treeview.ShowLines = false;
        this._treeview.ShowRootLines = false;
        this._treeview.Size = new System.Drawing.Size(144, 120);
        this._treeview.TabIndex = 1;
        // 
        // _lblTitle
        // 
        this._lblTitle.BackColor = System.Drawing.Color.SlateGray;
        this._lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
        this._lblTitle.ForeColor = System.Drawing.Color.White;
        this._lblTitle.Location = new System.Drawing.Point(0, 0);
        this._lblTitle.Name = "_lblTitle";
        this._lblTitle.BottomLineVisible(true);
        this._lblTitle.LeftBorderVisible(true);
        this._lblTitle.RightBorderVisible(true);
        this._lblTitle.Size = new System.Drawing.Size(200, 24);
        this._lblTitle.TabIndex = 0;
        this._lblTitle.TabStop = false;
        this._lblTitle.Caption("IPROJECT一覧");
        // 
        // TreeEditorControl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this._treeview);
        this.Controls.Add(this._tsToolBar);
        this.Controls.Add(this._lblTitle);
        this.Name = "TreeEditorControl";
        this.Size = new System.Drawing.Size(200, 200);
        this._tsToolBar.ResumeLayout(false);
        this._tsToolBar.PerformLayout();
        this._cms.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
