using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Resources;

public sealed partial class ItemListControl : UserControl
{

	// UserControl はコンポーネントのアンセットを上書きして、後に残ったクリーンアップを実行します。
	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}


	//メモ : 以下のプロシージャは Windows フォーム デザイナで必要です。
	//フォーム デザイナを使用して変更できます。
	//コード エディタを使って変更しないでください。

	private void InitializeComponent()
	{
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItemListControl));
        this.toolStrip = new System.Windows.Forms.ToolStrip();
        this.firstSeparator = new System.Windows.Forms.ToolStripSeparator();
        this.addButton = new System.Windows.Forms.ToolStripButton();
        this.editButton = new System.Windows.Forms.ToolStripButton();
        this.deleteButton = new System.Windows.Forms.ToolStripButton();
        this.toolSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.moveUpButton = new System.Windows.Forms.ToolStripButton();
        this.moveDownButton = new System.Windows.Forms.ToolStripButton();
        this.toolSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        this.sortDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
        this.sortAscendingToolItem = new System.Windows.Forms.ToolStripMenuItem();
        this.sortDescendingToolItem = new System.Windows.Forms.ToolStripMenuItem();
        this.rightSeparator = new System.Windows.Forms.ToolStripSeparator();
        this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.addMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.editMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.menuSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.moveUpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.moveDownMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.menuSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        this.sortMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.sortAscendingMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.sortDescendingMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.imageList = new System.Windows.Forms.ImageList(this.components);
        this.itemListView = new DataListView();
        this.nameColumnHeader = new System.Windows.Forms.ColumnHeader();
        this.sectionHeader = new SectionHeader();
        this.toolStrip.SuspendLayout();
        this.contextMenu.SuspendLayout();
        this.SuspendLayout();
        // 
        // toolStrip
        // 
        this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.firstSeparator,
        this.addButton,
        this.editButton,
        this.deleteButton,
        this.toolSeparator1,
        this.moveUpButton,
        this.moveDownButton,
        this.toolSeparator2,
        this.sortDropDownButton,
        this.rightSeparator});
        this.toolStrip.Location = new System.Drawing.Point(0, 24);
        this.toolStrip.Name = "toolStrip1";
        this.toolStrip.Size = new System.Drawing.Size(200, 25);
        this.toolStrip.TabIndex = 0;
        this.toolStrip.Text = "toolStrip1";
        // 
        // firstSeparator
        // 
        this.firstSeparator.Name = "firstSeparator";
        this.firstSeparator.Size = new System.Drawing.Size(6, 25);
        // 
        // addButton
        // 
        this.addButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.addButton.Image = ((System.Drawing.Image)(resources.GetObject("cup.Image")));
        this.addButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.addButton.Name = "addButton";
        this.addButton.Size = new System.Drawing.Size(23, 22);
        this.addButton.Text = "保存";
        // 
        // editButton
        // 
        this.editButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.editButton.Image = ((System.Drawing.Image)(resources.GetObject("cvl.Image")));
        this.editButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.editButton.Name = "editButton";
        this.editButton.Size = new System.Drawing.Size(23, 22);
        this.editButton.Text = "新規";
        // 
        // deleteButton
        // 
        this.deleteButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.deleteButton.Image = ((System.Drawing.Image)(resources.GetObject("cuq.Image")));
        this.deleteButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.deleteButton.Name = "deleteButton";
        this.deleteButton.Size = new System.Drawing.Size(23, 22);
        this.deleteButton.Text = "名前変更";
        // 
        // toolSeparator1
        // 
        this.toolSeparator1.Name = "toolSeparator1";
        this.toolSeparator1.Size = new System.Drawing.Size(6, 25);
        // 
        // moveUpButton
        // 
        this.moveUpButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.moveUpButton.Image = ((System.Drawing.Image)(resources.GetObject("cus.Image")));
        this.moveUpButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.moveUpButton.Name = "moveUpButton";
        this.moveUpButton.Size = new System.Drawing.Size(23, 22);
        this.moveUpButton.Text = "ノートの上へ移動";
        // 
        // moveDownButton
        // 
        this.moveDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.moveDownButton.Image = ((System.Drawing.Image)(resources.GetObject("cut.Image")));
        this.moveDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.moveDownButton.Name = "moveDownButton";
        this.moveDownButton.Size = new System.Drawing.Size(23, 22);
        this.moveDownButton.Text = "ノートの下へ移動";
        // 
        // toolSeparator2
        // 
        this.toolSeparator2.Name = "toolSeparator2";
        this.toolSeparator2.Size = new System.Drawing.Size(6, 25);
        // 
        // sortDropDownButton
        // 
        this.sortDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.sortDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.sortAscendingToolItem,
        this.sortDescendingToolItem});
        this.sortDropDownButton.Image = ((System.Drawing.Image)(resources.GetObject("cuv.Image")));
        this.sortDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.sortDropDownButton.Name = "sortDropDownButton";
        this.sortDropDownButton.Size = new System.Drawing.Size(29, 22);
        this.sortDropDownButton.Text = "並べ替え";
        // 
        // sortAscendingToolItem
        // 
        this.sortAscendingToolItem.Name = "sortAscendingToolItem";
        this.sortAscendingToolItem.Size = new System.Drawing.Size(119, 22);
        this.sortAscendingToolItem.Text = "昇順";
        // 
        // sortDescendingToolItem
        // 
        this.sortDescendingToolItem.Name = "sortDescendingToolItem";
        this.sortDescendingToolItem.Size = new System.Drawing.Size(119, 22);
        this.sortDescendingToolItem.Text = "降順";
        // 
        // rightSeparator
        // 
        this.rightSeparator.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
        this.rightSeparator.Name = "rightSeparator";
        this.rightSeparator.Size = new System.Drawing.Size(6, 25);
        // 
        // contextMenu
        // 
        this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.addMenuItem,
        this.editMenuItem,
        this.deleteMenuItem,
        this.menuSeparator1,
        this.moveUpMenuItem,
        this.moveDownMenuItem,
        this.menuSeparator2,
        this.sortMenuItem});
        this.contextMenu.Name = "contextMenu";
        this.contextMenu.Size = new System.Drawing.Size(216, 170);
        // 
        // addMenuItem
        // 
        this.addMenuItem.Name = "addMenuItem";
        this.addMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
        this.addMenuItem.Size = new System.Drawing.Size(215, 22);
        this.addMenuItem.Text = "ノート群を新規作成";
        // 
        // editMenuItem
        // 
        this.editMenuItem.Name = "editMenuItem";
        this.editMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
        this.editMenuItem.Size = new System.Drawing.Size(215, 22);
        this.editMenuItem.Text = "新規ノートを追加";
        // 
        // deleteMenuItem
        // 
        this.deleteMenuItem.Name = "deleteMenuItem";
        this.deleteMenuItem.ShortcutKeyDisplayString = "Ctrl+Enter";
        this.deleteMenuItem.Size = new System.Drawing.Size(215, 22);
        this.deleteMenuItem.Text = "選択ノートの名前変更";
        // 
        // menuSeparator1
        // 
        this.menuSeparator1.Name = "menuSeparator1";
        this.menuSeparator1.Size = new System.Drawing.Size(212, 6);
        // 
        // moveUpMenuItem
        // 
        this.moveUpMenuItem.Name = "moveUpMenuItem";
        this.moveUpMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Up)));
        this.moveUpMenuItem.Size = new System.Drawing.Size(215, 22);
        this.moveUpMenuItem.Text = "ノートをゴミ箱に捨てる";
        // 
        // moveDownMenuItem
        // 
        this.moveDownMenuItem.Name = "moveDownMenuItem";
        this.moveDownMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Down)));
        this.moveDownMenuItem.Size = new System.Drawing.Size(215, 22);
        this.moveDownMenuItem.Text = "ノート群をゴミ箱に捨てる";
        // 
        // menuSeparator2
        // 
        this.menuSeparator2.Name = "menuSeparator2";
        this.menuSeparator2.Size = new System.Drawing.Size(212, 6);
        // 
        // sortMenuItem
        // 
        this.sortMenuItem.Name = "sortMenuItem";
        this.sortMenuItem.Size = new System.Drawing.Size(215, 22);
        this.sortMenuItem.Text = "ノート群の並べ替え";
        this.sortMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.sortAscendingMenuItem,
        this.sortDescendingMenuItem});
        // 
        // sortAscendingMenuItem
        // 
        this.sortAscendingMenuItem.Name = "sortAscendingMenuItem";
        this.sortAscendingMenuItem.Size = new System.Drawing.Size(119, 22);
        this.sortAscendingMenuItem.Text = "昇順";
        // 
        // sortDescendingMenuItem
        // 
        this.sortDescendingMenuItem.Name = "sortDescendingMenuItem";
        this.sortDescendingMenuItem.Size = new System.Drawing.Size(119, 22);
        this.sortDescendingMenuItem.Text = "降順";
        // 
        // imageList
        // 
        this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
        this.imageList.ImageSize = new System.Drawing.Size(16, 16);
        this.imageList.TransparentColor = System.Drawing.Color.Transparent;
        // 
        // itemListView
        // 
        this.itemListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.nameColumnHeader});
        this.itemListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
        this.itemListView.HideSelection = false;
        this.itemListView.LabelEdit = true;
        this.itemListView.Location = new System.Drawing.Point(4, 52);
        this.itemListView.MultiSelect = false;
        this.itemListView.Name = "itemListView";
        this.itemListView.Size = new System.Drawing.Size(188, 120);
        this.itemListView.TabIndex = 3;
        this.itemListView.UseCompatibleStateImageBehavior = false;
        this.itemListView.View = System.Windows.Forms.View.Details;
        // 
        // nameColumnHeader
        // 
        this.nameColumnHeader.Text = "名前";
        // 
        // sectionHeader
        // 
        this.sectionHeader.BackColor = System.Drawing.Color.SlateGray;
        this.sectionHeader.Dock = System.Windows.Forms.DockStyle.Top;
        this.sectionHeader.ForeColor = System.Drawing.Color.White;
        this.sectionHeader.Location = new System.Drawing.Point(0, 0);
        this.sectionHeader.Name = "sectionHeader";
        this.sectionHeader.BottomLineVisible(true);
        this.sectionHeader.LeftBorderVisible(true);
        this.sectionHeader.RightBorderVisible(true);
        this.sectionHeader.Size = new System.Drawing.Size(200, 24);
        this.sectionHeader.TabIndex = 0;
        this.sectionHeader.TabStop = false;
        this.sectionHeader.Caption("ノート群");
        // 
        // ItemListControl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.itemListView);
        this.Controls.Add(this.toolStrip);
        this.Controls.Add(this.sectionHeader);
        this.Name = "ItemListControl";
        this.Size = new System.Drawing.Size(200, 200);
        this.toolStrip.ResumeLayout(false);
        this.toolStrip.PerformLayout();
        this.contextMenu.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();

    }

}
