sealed partial class ObjectBrowser
{

    #region Windows 窗体设计器生成的代码

    /// <summary>
    /// 必需的设计器变量。
    /// </summary>
    private System.ComponentModel.IContainer components;
    private BorderPanel panel3;
    internal global::System.Windows.Forms.ImageList IconList;
    private TreeBrowserControl userControlTreeView1;
    private RecordBrowser userControlListView1;
    private global::System.Windows.Forms.Panel pnlOrg;
    private global::System.Windows.Forms.Panel Panel5;
    private ThinSplitter splitter2;
    private global::System.Windows.Forms.Panel pnlOrgTree;
    private ThinSplitter splitter4;
    private global::System.Windows.Forms.Panel pnlLeft;
    private RecordBrowser2 userControlTreeView2;

    /// <summary> 
    /// 清理所有正在使用的资源。
    /// </summary>
    /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary> 
    /// 设计器支持所需的方法 - 不要使用代码编辑器修改
    /// 此方法的内容。
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ObjectBrowser));
        this.IconList = new System.Windows.Forms.ImageList(this.components);
        this.panel3 = new BorderPanel();
        this.pnlOrg = new System.Windows.Forms.Panel();
        this.Panel5 = new System.Windows.Forms.Panel();
        this.userControlListView1 = new RecordBrowser();
        this.splitter2 = new ThinSplitter();
        this.pnlOrgTree = new System.Windows.Forms.Panel();
        this.userControlTreeView1 = new TreeBrowserControl();
        this.splitter4 = new ThinSplitter();
        this.pnlLeft = new System.Windows.Forms.Panel();
        this.userControlTreeView2 = new RecordBrowser2();
        this.panel3.SuspendLayout();
        this.pnlOrg.SuspendLayout();
        this.Panel5.SuspendLayout();
        this.pnlOrgTree.SuspendLayout();
        this.pnlLeft.SuspendLayout();
        this.SuspendLayout();
        // 
        // IconList
        // 
        this.IconList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListCommon.ImageStream")));
        this.IconList.TransparentColor = System.Drawing.Color.Transparent;
        this.IconList.Images.SetKeyName(0, "");
        this.IconList.Images.SetKeyName(1, "");
        this.IconList.Images.SetKeyName(2, "");
        this.IconList.Images.SetKeyName(3, "");
        this.IconList.Images.SetKeyName(4, "1001.ico");
        this.IconList.Images.SetKeyName(5, "DownArrow.BMP");
        this.IconList.Images.SetKeyName(6, "left.bmp");
        this.IconList.Images.SetKeyName(7, "1010.ico");
        this.IconList.Images.SetKeyName(8, "1.gif");
        // 
        // panel3
        // 
        this.panel3.SetBorderColor(System.Drawing.Color.LightSlateGray);
        this.panel3.Controls.Add(this.pnlOrg);
        this.panel3.Location = new System.Drawing.Point(8, 8);
        this.panel3.Name = "panel3";
        this.panel3.Size = new System.Drawing.Size(756, 672);
        this.panel3.TabIndex = 6;
        // 
        // pnlOrg
        // 
        this.pnlOrg.Controls.Add(this.Panel5);
        this.pnlOrg.Controls.Add(this.splitter2);
        this.pnlOrg.Controls.Add(this.pnlOrgTree);
        this.pnlOrg.Controls.Add(this.splitter4);
        this.pnlOrg.Controls.Add(this.pnlLeft);
        this.pnlOrg.Location = new System.Drawing.Point(8, 8);
        this.pnlOrg.Name = "pnlOrg";
        this.pnlOrg.Size = new System.Drawing.Size(732, 644);
        this.pnlOrg.TabIndex = 7;
        // 
        // Panel5
        // 
        this.Panel5.Controls.Add(this.userControlListView1);
        this.Panel5.Location = new System.Drawing.Point(220, 8);
        this.Panel5.Name = "Panel5";
        this.Panel5.Size = new System.Drawing.Size(256, 616);
        this.Panel5.TabIndex = 1;
        // 
        // userControlListView1
        // 
        this.userControlListView1.SetExtraTable(null);
        this.userControlListView1.Location = new System.Drawing.Point(8, 4);
        this.userControlListView1.Name = "userControlListView1";
        this.userControlListView1.SetLookupTable(null);
        this.userControlListView1.Size = new System.Drawing.Size(232, 504);
        this.userControlListView1.TabIndex = 0;
        // 
        // splitter2
        // 
        this.splitter2.Location = new System.Drawing.Point(208, 0);
        this.splitter2.Name = "splitter2";
        this.splitter2.Size = new System.Drawing.Size(3, 644);
        this.splitter2.TabIndex = 1;
        this.splitter2.TabStop = false;
        // 
        // pnlOrgTree
        // 
        this.pnlOrgTree.Controls.Add(this.userControlTreeView1);
        this.pnlOrgTree.Dock = System.Windows.Forms.DockStyle.Left;
        this.pnlOrgTree.Location = new System.Drawing.Point(0, 0);
        this.pnlOrgTree.Name = "pnlOrgTree";
        this.pnlOrgTree.Size = new System.Drawing.Size(208, 644);
        this.pnlOrgTree.TabIndex = 0;
        // 
        // userControlTreeView1
        // 
        this.userControlTreeView1.Location = new System.Drawing.Point(4, 4);
        this.userControlTreeView1.Name = "userControlTreeView1";
        this.userControlTreeView1.Size = new System.Drawing.Size(164, 412);
        this.userControlTreeView1.TabIndex = 0;
        this.userControlTreeView1.SetStorePath(EmbeddedStrings.LookupString(-896214025));
        // 
        // splitter4
        // 
        this.splitter4.Dock = System.Windows.Forms.DockStyle.Right;
        this.splitter4.Location = new System.Drawing.Point(497, 0);
        this.splitter4.Name = "splitter4";
        this.splitter4.Size = new System.Drawing.Size(3, 644);
        this.splitter4.TabIndex = 9;
        this.splitter4.TabStop = false;
        // 
        // pnlLeft
        // 
        this.pnlLeft.Controls.Add(this.userControlTreeView2);
        this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Right;
        this.pnlLeft.Location = new System.Drawing.Point(500, 0);
        this.pnlLeft.Name = "pnlLeft";
        this.pnlLeft.Size = new System.Drawing.Size(232, 644);
        this.pnlLeft.TabIndex = 8;
        // 
        // userControlTreeView2
        // 
        this.userControlTreeView2.Location = new System.Drawing.Point(24, 4);
        this.userControlTreeView2.Name = "userControlTreeView2";
        this.userControlTreeView2.Size = new System.Drawing.Size(200, 354);
        this.userControlTreeView2.TabIndex = 2;
        this.userControlTreeView2.SetTitle(EmbeddedStrings.LookupString(-896214095));
        // 
        // ObjectBrowser
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.panel3);
        this.Name = "ObjectBrowser";
        this.Size = new System.Drawing.Size(772, 692);
        this.panel3.ResumeLayout(false);
        this.pnlOrg.ResumeLayout(false);
        this.Panel5.ResumeLayout(false);
        this.pnlOrgTree.ResumeLayout(false);
        this.pnlLeft.ResumeLayout(false);
        this.ResumeLayout(false);
    }
    #endregion
}
