using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

public sealed partial class TreeBrowserControl : UserControl
{
    private ImageList _iconImages;
    private IContainer components;
    private ToolStrip _toolStrip;
    private ToolStripButton _newButton;
    private ToolStripButton _deleteButton;
    private ToolStripSeparator _toolSeparator1;
    private ToolStripButton _moveUpButton;
    private ToolStripButton _moveDownButton;
    private ToolStripSeparator _toolSeparator2;
    private ToolStripDropDownButton _sortDropDownButton;
    private ToolStripMenuItem _sortAscendingToolItem;
    private ToolStripMenuItem _sortDescendingToolItem;
    private ContextMenuStrip _contextMenu;
    private ToolStripMenuItem _newMenuItem;
    private ToolStripMenuItem _deleteMenuItem;
    private ToolStripSeparator _menuSeparator1;
    private ToolStripMenuItem _moveUpMenuItem;
    private ToolStripMenuItem _moveDownMenuItem;
    private ToolStripSeparator _menuSeparator2;
    private ToolStripMenuItem _sortMenuItem;
    private ToolStripMenuItem _sortAscendingMenuItem;
    private ToolStripMenuItem _sortDescendingMenuItem;
    private ImageList _imageList;
    private ToolStripButton _editButton;
    private ToolStripMenuItem _editMenuItem;
    private ToolStripSeparator _leadingSeparator;
    private ToolStripSeparator _trailingSeparator;
    private SectionHeader _header;
    private DataTreeView2 _tree;

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        //////////////////////////////////////////////////////////////////////////        
        this.components = new Container();

        System.ComponentModel.ComponentResourceManager resources=new System.ComponentModel.ComponentResourceManager(typeof(TreeEditorControl));

        this._toolStrip = new ToolStrip();
        this._leadingSeparator = new ToolStripSeparator();
        this._newButton = new ToolStripButton();
        this._editButton = new ToolStripButton();
        this._deleteButton = new ToolStripButton();
        this._toolSeparator1 = new ToolStripSeparator();
        this._moveUpButton = new ToolStripButton();
        this._moveDownButton = new ToolStripButton();
        this._toolSeparator2 = new ToolStripSeparator();
        this._sortDropDownButton = new ToolStripDropDownButton();
        this._sortAscendingToolItem = new ToolStripMenuItem();
        this._sortDescendingToolItem = new ToolStripMenuItem();
        this._trailingSeparator = new ToolStripSeparator();
        this._contextMenu = new ContextMenuStrip(this.components);
        this._newMenuItem = new ToolStripMenuItem();
        this._editMenuItem = new ToolStripMenuItem();
        this._deleteMenuItem = new ToolStripMenuItem();
        this._menuSeparator1 = new ToolStripSeparator();
        this._moveUpMenuItem = new ToolStripMenuItem();
        this._moveDownMenuItem = new ToolStripMenuItem();
        this._menuSeparator2 = new ToolStripSeparator();
        this._sortMenuItem = new ToolStripMenuItem();
        this._sortAscendingMenuItem = new ToolStripMenuItem();
        this._sortDescendingMenuItem = new ToolStripMenuItem();
        this._imageList = new ImageList(this.components);
        this._tree = new DataTreeView2();
        this._header = new SectionHeader();
        this._toolStrip.SuspendLayout();
        this._contextMenu.SuspendLayout();
        this.SuspendLayout();

        this._toolStrip.GripStyle = ToolStripGripStyle.Hidden;
        this._toolStrip.Items.AddRange(new ToolStripItem[] { this._leadingSeparator,
            this._newButton, this._editButton, this._deleteButton, this._toolSeparator1, this._moveUpButton,
            this._moveDownButton, this._toolSeparator2, this._sortDropDownButton, this._trailingSeparator});
        this._toolStrip.Location = new System.Drawing.Point(0, 24);
        this._toolStrip.Name = EmbeddedStrings.LookupString(-896207035);

        this._toolStrip.Size = new System.Drawing.Size(200, 25);
        this._toolStrip.TabIndex = 0;
        this._toolStrip.Text = EmbeddedStrings.LookupString(-896207035);

        this._leadingSeparator.Name = EmbeddedStrings.LookupString(-896217612);
        this._leadingSeparator.Size = new System.Drawing.Size(6, 25);

        this._newButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this._newButton.Image = (Image)resources.GetObject(EmbeddedStrings.LookupString(-896207102));
        this._newButton.ImageTransparentColor = Color.Magenta;
        this._newButton.Name = EmbeddedStrings.LookupString(-896206858);
        this._newButton.Size = new System.Drawing.Size(23, 22);
        this._newButton.Text = EmbeddedStrings.LookupString(-896206880);


        ////////////////////////
        this._editButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this._editButton.Image = (Image)resources.GetObject(EmbeddedStrings.LookupString(-896206867));
        this._editButton.ImageTransparentColor = Color.Magenta;
        this._editButton.Name = EmbeddedStrings.LookupString(-896206908);
        this._editButton.Size = new System.Drawing.Size(23, 22);
        this._editButton.Text = EmbeddedStrings.LookupString(-896206919);

        this._deleteButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this._deleteButton.Image = (Image)resources.GetObject(EmbeddedStrings.LookupString(-896206938));
        this._deleteButton.ImageTransparentColor = Color.Magenta;
        this._deleteButton.Name = EmbeddedStrings.LookupString(-896206945);
        this._deleteButton.Size = new System.Drawing.Size(23, 22);
        this._deleteButton.Text = EmbeddedStrings.LookupString(-896206962);
        ////////////////////////

        this._toolSeparator1.Name = EmbeddedStrings.LookupString(-896207068);
        this._toolSeparator1.Size = new System.Drawing.Size(6, 25);

        this._moveUpButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this._moveUpButton.Image = (Image)resources.GetObject(EmbeddedStrings.LookupString(-896217641));
        this._moveUpButton.ImageTransparentColor = Color.Magenta;
        this._moveUpButton.Name = EmbeddedStrings.LookupString(-896217660);
        this._moveUpButton.Size = new System.Drawing.Size(23, 22);
        this._moveUpButton.Text = EmbeddedStrings.LookupString(-896217673);

        this._moveDownButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this._moveDownButton.Image = (Image)resources.GetObject(EmbeddedStrings.LookupString(-896217696));
        this._moveDownButton.ImageTransparentColor = Color.Magenta;
        this._moveDownButton.Name = EmbeddedStrings.LookupString(-896217701);
        this._moveDownButton.Size = new System.Drawing.Size(23, 22);
        this._moveDownButton.Text = EmbeddedStrings.LookupString(-896217724);

        this._toolSeparator2.Name = EmbeddedStrings.LookupString(-896207749);
        this._toolSeparator2.Size = new System.Drawing.Size(6, 25);

        this._sortDropDownButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this._sortDropDownButton.DropDownItems.AddRange(new ToolStripItem[] { this._sortAscendingToolItem, this._sortDescendingToolItem});
        this._sortDropDownButton.Image = (Image)resources.GetObject(EmbeddedStrings.LookupString(-896218507));
        this._sortDropDownButton.ImageTransparentColor = Color.Magenta;
        this._sortDropDownButton.Name = EmbeddedStrings.LookupString(-896218520);
        this._sortDropDownButton.Size = new System.Drawing.Size(29, 22);
        this._sortDropDownButton.Text = EmbeddedStrings.LookupString(-896218535);

        this._sortAscendingToolItem.Name = EmbeddedStrings.LookupString(-896218550);
        this._sortAscendingToolItem.Size = new System.Drawing.Size(110, 22);
        this._sortAscendingToolItem.Text = EmbeddedStrings.LookupString(-896218572);

        this._sortDescendingToolItem.Name = EmbeddedStrings.LookupString(-896218583);
        this._sortDescendingToolItem.Size = new System.Drawing.Size(110, 22);
        this._sortDescendingToolItem.Text = EmbeddedStrings.LookupString(-896218598);

        this._trailingSeparator.Alignment = ToolStripItemAlignment.Right;
        this._trailingSeparator.Name = EmbeddedStrings.LookupString(-896218609);
        this._trailingSeparator.Size = new System.Drawing.Size(6, 25);

        this._contextMenu.Items.AddRange(new ToolStripItem[]{
            this._newMenuItem
            , this._editMenuItem
            , this._deleteMenuItem
            , this._menuSeparator1
            , this._moveUpMenuItem
            , this._moveDownMenuItem
            , this._menuSeparator2
            , this._sortMenuItem
        });

        this._contextMenu.Name = EmbeddedStrings.LookupString(-896218391);
        this._contextMenu.Size = new System.Drawing.Size(191, 148);

        this._newMenuItem.Name = EmbeddedStrings.LookupString(-896207563);
        this._newMenuItem.ShortcutKeys = (Keys)(Keys.Control | Keys.N);
        this._newMenuItem.Size = new System.Drawing.Size(190, 22);
        this._newMenuItem.Text = EmbeddedStrings.LookupString(-896218426);

        this._editMenuItem.Name = EmbeddedStrings.LookupString(-896207586);
        this._editMenuItem.ShortcutKeys = (Keys)(Keys.Control | Keys.R);
        this._editMenuItem.Size = new System.Drawing.Size(190, 22);
        this._editMenuItem.Text = EmbeddedStrings.LookupString(-896207373);

        this._deleteMenuItem.Name = EmbeddedStrings.LookupString(-896207382);
        this._deleteMenuItem.ShortcutKeyDisplayString = EmbeddedStrings.LookupString(-896207399);
        this._deleteMenuItem.Size = new System.Drawing.Size(190, 22);
        this._deleteMenuItem.Text = EmbeddedStrings.LookupString(-896207417);

        this._menuSeparator1.Name = EmbeddedStrings.LookupString(-896218437);
        this._menuSeparator1.Size = new System.Drawing.Size(187, 6);

        this._moveUpMenuItem.Name = EmbeddedStrings.LookupString(-896218474);
        this._moveUpMenuItem.ShortcutKeys = (Keys)(Keys.Control | Keys.Up);
        this._moveUpMenuItem.Size = new System.Drawing.Size(190, 22);
        this._moveUpMenuItem.Text = EmbeddedStrings.LookupString(-896218495);

        this._moveDownMenuItem.Name = EmbeddedStrings.LookupString(-896218246);
        this._moveDownMenuItem.ShortcutKeys = (Keys)(Keys.Control | Keys.Down);
        this._moveDownMenuItem.Size = new System.Drawing.Size(190, 22);
        this._moveDownMenuItem.Text = EmbeddedStrings.LookupString(-896218261);

        this._menuSeparator2.Name = EmbeddedStrings.LookupString(-896218276);
        this._menuSeparator2.Size = new System.Drawing.Size(187, 6);

        this._sortMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this._sortAscendingMenuItem, this._sortDescendingMenuItem});
        this._sortMenuItem.Name = EmbeddedStrings.LookupString(-896218305);
        this._sortMenuItem.Size = new System.Drawing.Size(190, 22);
        this._sortMenuItem.Text = EmbeddedStrings.LookupString(-896218328);

        this._sortAscendingMenuItem.Name = EmbeddedStrings.LookupString(-896218367);
        this._sortAscendingMenuItem.Size = new System.Drawing.Size(110, 22);
        this._sortAscendingMenuItem.Text = EmbeddedStrings.LookupString(-896218572);

        this._sortDescendingMenuItem.Name = EmbeddedStrings.LookupString(-896218121);
        this._sortDescendingMenuItem.Size = new System.Drawing.Size(110, 22);
        this._sortDescendingMenuItem.Text = EmbeddedStrings.LookupString(-896218598);

        this._imageList.ColorDepth = ColorDepth.Depth32Bit;
        this._imageList.ImageSize = new System.Drawing.Size(16, 16);
        this._imageList.TransparentColor = Color.Transparent;

        //////////////////////////////////////////////////////////////////////////

        this._tree.FullRowSelect = true;
        this._tree.HideSelection = false;
        this._tree.ItemHeight = 18;
        this._tree.LabelEdit = true;
        this._tree.Location = new System.Drawing.Point(8, 56);
        this._tree.Name = EmbeddedStrings.LookupString(-896217925);
        this._tree.ShowLines = false;
        this._tree.ShowRootLines = false;
        this._tree.Size = new System.Drawing.Size(144, 120);
        this._tree.TabIndex = 1;
        
        this._header.BackColor = System.Drawing.Color.SlateGray;
        this._header.Dock = System.Windows.Forms.DockStyle.Top;
        this._header.ForeColor = System.Drawing.Color.White;
        this._header.Location = new System.Drawing.Point(0, 0);
        this._header.Name = EmbeddedStrings.LookupString(-896208085);
        this._header.BottomLineVisible(true);
        this._header.LeftBorderVisible(true);
        this._header.RightBorderVisible(true);
        this._header.Size = new System.Drawing.Size(200, 24);
        this._header.TabIndex = 0;
        this._header.TabStop = false;
        this._header.Caption(EmbeddedStrings.LookupString(-896217295));

        this.AutoScaleDimensions = new SizeF(6f, 12f);
        this.AutoScaleMode = AutoScaleMode.Font;

        this.Controls.Add((System.Windows.Forms.Control)this._tree);
        this.Controls.Add((System.Windows.Forms.Control)this._toolStrip);
        this.Controls.Add((System.Windows.Forms.Control)this._header);
        this.Name = EmbeddedStrings.LookupString(-896218140);
        this.Size = new System.Drawing.Size(200, 200);
        this._toolStrip.ResumeLayout(false);
        this._toolStrip.PerformLayout();
        this._contextMenu.ResumeLayout(false);

        this.ResumeLayout(false);

        this.PerformLayout();
    }
}
