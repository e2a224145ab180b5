partial class ItemListPanel
{
    /// <summary> 
    /// 必要なデザイナ変数です。
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// 使用中のリソースをすべて解放します。
    /// </summary>
    /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows フォーム デザイナで生成されたコード

    /// <summary>
    /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
    /// コード エディタで変更しないでください。
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItemListPanel));
        this.m_ListView = new DataListView();
        this.オブジェクト = new System.Windows.Forms.ColumnHeader();
        this.m_ToolStrip = new System.Windows.Forms.ToolStrip();
        this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.btnListNew = new System.Windows.Forms.ToolStripButton();
        this.btnListUpdate = new System.Windows.Forms.ToolStripButton();
        this.btnListDelete = new System.Windows.Forms.ToolStripButton();
        this.m_SmallImageList = new System.Windows.Forms.ImageList(this.components);
        this.m_ListContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.mniListNew = new System.Windows.Forms.ToolStripMenuItem();
        this.mniListUpdate = new System.Windows.Forms.ToolStripMenuItem();
        this.mniListDelete = new System.Windows.Forms.ToolStripMenuItem();
        this.imageList1 = new System.Windows.Forms.ImageList(this.components);
        this.lblTitle = new SectionHeader();
        this.m_ToolStrip.SuspendLayout();
        this.m_ListContextMenuStrip.SuspendLayout();
        this.SuspendLayout();
        // 
        // m_ListView
        // 
        this.m_ListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.オブジェクト});
        this.m_ListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
        this.m_ListView.HideSelection = false;
        this.m_ListView.LabelEdit = true;
        this.m_ListView.Location = new System.Drawing.Point(4, 64);
        this.m_ListView.MultiSelect = false;
        this.m_ListView.Name = "m_ListView";
        this.m_ListView.Size = new System.Drawing.Size(132, 133);
        this.m_ListView.TabIndex = 9;
        this.m_ListView.UseCompatibleStateImageBehavior = false;
        this.m_ListView.View = System.Windows.Forms.View.Details;
        // 
        // オブジェクト
        // 
        this.オブジェクト.Text = "Object";
        // 
        // m_ToolStrip
        // 
        this.m_ToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.m_ToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.toolStripSeparator1,
        this.btnListNew,
        this.btnListUpdate,
        this.btnListDelete});
        this.m_ToolStrip.Location = new System.Drawing.Point(0, 24);
        this.m_ToolStrip.Name = "m_ToolStrip";
        this.m_ToolStrip.Size = new System.Drawing.Size(183, 25);
        this.m_ToolStrip.TabIndex = 10;
        this.m_ToolStrip.Text = "toolStrip1";
        // 
        // toolStripSeparator1
        // 
        this.toolStripSeparator1.Name = "toolStripSeparator1";
        this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
        // 
        // btnListNew
        // 
        this.btnListNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.btnListNew.Image = ((System.Drawing.Image)(resources.GetObject("btnListNew.Image")));
        this.btnListNew.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.btnListNew.Name = "btnListNew";
        this.btnListNew.Size = new System.Drawing.Size(23, 22);
        this.btnListNew.Text = "刷新(&N)";
        // 
        // btnListUpdate
        // 
        this.btnListUpdate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.btnListUpdate.Image = ((System.Drawing.Image)(resources.GetObject("btnListUpdate.Image")));
        this.btnListUpdate.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.btnListUpdate.Name = "btnListUpdate";
        this.btnListUpdate.Size = new System.Drawing.Size(23, 22);
        this.btnListUpdate.Text = "編集(&R)";
        // 
        // btnListDelete
        // 
        this.btnListDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.btnListDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnListDelete.Image")));
        this.btnListDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.btnListDelete.Name = "btnListDelete";
        this.btnListDelete.Size = new System.Drawing.Size(23, 22);
        this.btnListDelete.Text = "デリート(&D)";
        // 
        // m_SmallImageList
        // 
        this.m_SmallImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_SmallImageList.ImageStream")));
        this.m_SmallImageList.TransparentColor = System.Drawing.Color.Transparent;
        this.m_SmallImageList.Images.SetKeyName(0, "Frm_New.bmp");
        this.m_SmallImageList.Images.SetKeyName(1, "Frm_Update.bmp");
        this.m_SmallImageList.Images.SetKeyName(2, "Frm_Delete.bmp");
        this.m_SmallImageList.Images.SetKeyName(3, "Frm_位置揃上.bmp");
        this.m_SmallImageList.Images.SetKeyName(4, "Frm_位置揃左.bmp");
        this.m_SmallImageList.Images.SetKeyName(5, "Frm_位置揃下.bmp");
        // 
        // m_ListContextMenuStrip
        // 
        this.m_ListContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.mniListNew,
        this.mniListUpdate,
        this.mniListDelete});
        this.m_ListContextMenuStrip.Name = "m_ListContextMenuStrip";
        this.m_ListContextMenuStrip.Size = new System.Drawing.Size(178, 92);
        // 
        // mniListNew
        // 
        this.mniListNew.Name = "mniListNew";
        this.mniListNew.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
        this.mniListNew.Size = new System.Drawing.Size(177, 22);
        this.mniListNew.Text = "INSERT (作成+Ctrl+N)";
        // 
        // mniListUpdate
        // 
        this.mniListUpdate.Name = "mniListUpdate";
        this.mniListUpdate.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
        this.mniListUpdate.Size = new System.Drawing.Size(177, 22);
        this.mniListUpdate.Text = "UPDATE (改正+Ctrl+R)";
        // 
        // mniListDelete
        // 
        this.mniListDelete.Name = "mniListDelete";
        this.mniListDelete.ShortcutKeyDisplayString = "DELETE (削除+Ctrl+D)";
        this.mniListDelete.Size = new System.Drawing.Size(177, 22);
        this.mniListDelete.Text = "DELETE (削除+Ctrl+D)";
        // 
        // imageList1
        // 
        this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
        this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
        this.imageList1.Images.SetKeyName(0, "Icon_鍵.ico");
        // 
        // lblTitle
        // 
        this.lblTitle.BackColor = System.Drawing.Color.SlateGray;
        this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
        this.lblTitle.ForeColor = System.Drawing.Color.White;
        this.lblTitle.Location = new System.Drawing.Point(0, 0);
        this.lblTitle.Name = "lblTitle";
        this.lblTitle.BottomLineVisible(true);
        this.lblTitle.LeftBorderVisible(true);
        this.lblTitle.RightBorderVisible(true);
        this.lblTitle.Size = new System.Drawing.Size(183, 24);
        this.lblTitle.TabIndex = 0;
        this.lblTitle.TabStop = false;
        this.lblTitle.Caption("テスト項目名");
        // 
        // EventList
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.m_ListView);
        this.Controls.Add(this.m_ToolStrip);
        this.Controls.Add(this.lblTitle);
        this.Name = "EventList";
        this.Size = new System.Drawing.Size(183, 234);
        this.m_ToolStrip.ResumeLayout(false);
        this.m_ToolStrip.PerformLayout();
        this.m_ListContextMenuStrip.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion

    private SectionHeader lblTitle;
    private System.Windows.Forms.ColumnHeader オブジェクト;
    private System.Windows.Forms.ToolStrip m_ToolStrip;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripButton btnListNew;
    private System.Windows.Forms.ToolStripButton btnListUpdate;
    private System.Windows.Forms.ToolStripButton btnListDelete;
    private System.Windows.Forms.ImageList m_SmallImageList;
    private System.Windows.Forms.ContextMenuStrip m_ListContextMenuStrip;
    private System.Windows.Forms.ToolStripMenuItem mniListNew;
    private System.Windows.Forms.ToolStripMenuItem mniListUpdate;
    private System.Windows.Forms.ToolStripMenuItem mniListDelete;
    private System.Windows.Forms.ImageList imageList1;
    private DataListView m_ListView;
}
