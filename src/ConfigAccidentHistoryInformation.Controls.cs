using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

public sealed partial class ChecklistView
{

    #region デザイナーで生成されたコード
    //--------------------------------------------------------------------------
    /// <summary>
    /// デザイナ サポートに必要なメソッドです。
    /// このメソッドの内容をコード エディタで変更しないでください。
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChecklistView));
        this.imageList1 = new System.Windows.Forms.ImageList(this.components);
        this.toolStripMain = new System.Windows.Forms.ToolStrip();
        this.toolStripMainSeparatorFile = new System.Windows.Forms.ToolStripSeparator();
        this.toolStripMainEditList = new System.Windows.Forms.ToolStripButton();
        this.toolStripMainSeparatorControl = new System.Windows.Forms.ToolStripSeparator();
        this.toolStripMainOpenFile = new System.Windows.Forms.ToolStripButton();
        this.toolStripMainCopyToOtherCase = new System.Windows.Forms.ToolStripButton();
        this.contextMenuStripControl = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.toolStripMenuItemOpenFile = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripContextMenuSeparatorControl = new System.Windows.Forms.ToolStripSeparator();
        this.toolStripMenuItemCopyToOtherCase = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripMenuItemViewChildren = new System.Windows.Forms.ToolStripMenuItem();
        this.listView = new SortableListView();
        this.columnHeaderFileList = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
        this.toolStripMain.SuspendLayout();
        this.contextMenuStripControl.SuspendLayout();
        this.SuspendLayout();
        // 
        // imageList1
        // 
        this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
        this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
        this.imageList1.Images.SetKeyName(0, "16ClipboardCopy");
        this.imageList1.Images.SetKeyName(1, "16ClipboardForward");
        this.imageList1.Images.SetKeyName(2, "16ClipboardPaste");
        // 
        // toolStripMain
        // 
        this.toolStripMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.toolStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.toolStripMainSeparatorFile,
        this.toolStripMainEditList,
        this.toolStripMainSeparatorControl,
        this.toolStripMainCopyToOtherCase,
        this.toolStripMainOpenFile});
        this.toolStripMain.Location = new System.Drawing.Point(0, 0);
        this.toolStripMain.Name = "toolStripMain";
        this.toolStripMain.Size = new System.Drawing.Size(399, 25);
        this.toolStripMain.TabIndex = 4;
        this.toolStripMain.Text = "toolStrip1";
        // 
        // toolStripMainSeparatorFile
        // 
        this.toolStripMainSeparatorFile.Name = "toolStripMainSeparatorFile";
        this.toolStripMainSeparatorFile.Size = new System.Drawing.Size(6, 25);
        // 
        // toolStripMainEditList
        // 
        this.toolStripMainEditList.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.toolStripMainEditList.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMainEditList.Image")));
        this.toolStripMainEditList.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.toolStripMainEditList.Name = "toolStripMainEditList";
        this.toolStripMainEditList.Size = new System.Drawing.Size(23, 22);
        this.toolStripMainEditList.Text = "事故詳細を見る";
        // 
        // toolStripMainSeparatorControl
        // 
        this.toolStripMainSeparatorControl.Name = "toolStripMainSeparatorControl";
        this.toolStripMainSeparatorControl.Size = new System.Drawing.Size(6, 25);
        // 
        // toolStripMainOpenFile
        // 
        this.toolStripMainOpenFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.toolStripMainOpenFile.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMainOpenFile.Image")));
        this.toolStripMainOpenFile.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.toolStripMainOpenFile.Name = "toolStripMainOpenFile";
        this.toolStripMainOpenFile.Size = new System.Drawing.Size(23, 22);
        this.toolStripMainOpenFile.Text = "選択項目を描画する";
        // 
        // toolStripMainCopyToOtherCase
        // 
        this.toolStripMainCopyToOtherCase.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.toolStripMainCopyToOtherCase.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMainCopyToOtherCase.Image")));
        this.toolStripMainCopyToOtherCase.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.toolStripMainCopyToOtherCase.Name = "toolStripMainCopyToOtherCase";
        this.toolStripMainCopyToOtherCase.Size = new System.Drawing.Size(23, 22);
        this.toolStripMainCopyToOtherCase.Text = "選択項目をコピーする";
        // 
        // contextMenuStripControl
        // 
        this.contextMenuStripControl.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.toolStripMenuItemOpenFile,
        this.toolStripContextMenuSeparatorControl,
        this.toolStripMenuItemCopyToOtherCase,
        this.toolStripMenuItemViewChildren});
        this.contextMenuStripControl.Name = "contextMenuStripControl";
        this.contextMenuStripControl.Size = new System.Drawing.Size(187, 76);
        // 
        // toolStripMenuItemOpenFile
        // 
        this.toolStripMenuItemOpenFile.Name = "toolStripMenuItemOpenFile";
        this.toolStripMenuItemOpenFile.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
        this.toolStripMenuItemOpenFile.Size = new System.Drawing.Size(186, 22);
        this.toolStripMenuItemOpenFile.Text = "事故詳細を見る(&E)";
        // 
        // toolStripContextMenuSeparatorControl
        // 
        this.toolStripContextMenuSeparatorControl.Name = "toolStripContextMenuSeparatorControl";
        this.toolStripContextMenuSeparatorControl.Size = new System.Drawing.Size(183, 6);
        // 
        // toolStripMenuItemCopyToOtherCase
        // 
        this.toolStripMenuItemCopyToOtherCase.Name = "toolStripMenuItemCopyToOtherCase";
        this.toolStripMenuItemCopyToOtherCase.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
        this.toolStripMenuItemCopyToOtherCase.Size = new System.Drawing.Size(186, 22);
        this.toolStripMenuItemCopyToOtherCase.Text = "コピー(&C)";
        // 
        // toolStripMenuItemViewChildren
        // 
        this.toolStripMenuItemViewChildren.Name = "toolStripMenuItemViewChildren";
        this.toolStripMenuItemViewChildren.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L)));
        this.toolStripMenuItemViewChildren.Size = new System.Drawing.Size(186, 22);
        this.toolStripMenuItemViewChildren.Text = "開く(&L)";
        // 
        // listView
        // 
        this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.columnHeaderFileList});
        this.listView.FullRowSelect = true;
        this.listView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
        this.listView.HideSelection = false;
        this.listView.Location = new System.Drawing.Point(4, 32);
        this.listView.SetColumnWidth(70);
        this.listView.MultiSelect = false;
        this.listView.Name = "listView";
        this.listView.Size = new System.Drawing.Size(388, 180);
        this.listView.TabIndex = 3;
        this.listView.UseCompatibleStateImageBehavior = false;
        this.listView.View = System.Windows.Forms.View.Details;
        // 
        // columnHeaderFileList
        // 
        this.columnHeaderFileList.Text = "事故履歴";
        // 
        // ChecklistView
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.listView);
        this.Controls.Add(this.toolStripMain);
        this.Name = "CClpFileList";
        this.Size = new System.Drawing.Size(399, 220);
        this.toolStripMain.ResumeLayout(false);
        this.toolStripMain.PerformLayout();
        this.contextMenuStripControl.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();

    }
    //--------------------------------------------------------------------------
    #endregion
}
