public sealed partial class DatedItemBrowser : System.Windows.Forms.UserControl
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null)) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DatedItemBrowser));
        iconImageList = new System.Windows.Forms.ImageList(components);
        itemImageList = new System.Windows.Forms.ImageList(components);
        toolStrip = new System.Windows.Forms.ToolStrip();
        leadingSeparator = new System.Windows.Forms.ToolStripSeparator();
        newItemButton = new System.Windows.Forms.ToolStripButton();
        renameItemButton = new System.Windows.Forms.ToolStripButton();
        deleteItemButton = new System.Windows.Forms.ToolStripButton();
        middleSeparator = new System.Windows.Forms.ToolStripSeparator();
        rightSeparator = new System.Windows.Forms.ToolStripSeparator();
        openItemButton = new System.Windows.Forms.ToolStripButton();
        itemContextMenu = new System.Windows.Forms.ContextMenuStrip(components);
        newItemMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        renameItemMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        deleteItemMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        menuSeparator = new System.Windows.Forms.ToolStripSeparator();
        openItemMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        itemListView = new DataListView();
        titleColumnHeader = new System.Windows.Forms.ColumnHeader();
        pathColumnHeader = new System.Windows.Forms.ColumnHeader();
        toolStrip.SuspendLayout();
        itemContextMenu.SuspendLayout();
        SuspendLayout();
        // 
        // iconImageList
        // 
        this.iconImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(EmbeddedStrings.LookupString(-896206164))));
        this.iconImageList.TransparentColor = System.Drawing.Color.Transparent;
        this.iconImageList.Images.SetKeyName(0, EmbeddedStrings.LookupString(-896206414));
        this.iconImageList.Images.SetKeyName(1, EmbeddedStrings.LookupString(-896206408));
        this.iconImageList.Images.SetKeyName(2, EmbeddedStrings.LookupString(-896206423));
        this.iconImageList.Images.SetKeyName(3, EmbeddedStrings.LookupString(-896236876));
        // 
        // itemImageList
        // 
        this.itemImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
        this.itemImageList.ImageSize = new System.Drawing.Size(16, 16);
        this.itemImageList.TransparentColor = System.Drawing.Color.Transparent;

        this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.leadingSeparator, this.newItemButton, this.renameItemButton, this.deleteItemButton, this.middleSeparator, this.rightSeparator, this.openItemButton });
        this.toolStrip.Location = new System.Drawing.Point(0, 0);
        this.toolStrip.Name = EmbeddedStrings.LookupString(-896207035);
        this.toolStrip.Size = new System.Drawing.Size(243, 25);
        this.toolStrip.TabIndex = 4;
        this.toolStrip.Text = EmbeddedStrings.LookupString(-896207035);
        // 
        // leadingSeparator
        // 
        this.leadingSeparator.Name = EmbeddedStrings.LookupString(-896217612);
        this.leadingSeparator.Size = new System.Drawing.Size(6, 25);
        // 
        // newItemButton
        // 
        this.newItemButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.newItemButton.Image = ((System.Drawing.Image)(resources.GetObject(EmbeddedStrings.LookupString(-896207102))));
        this.newItemButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.newItemButton.Name = EmbeddedStrings.LookupString(-896206858);
        this.newItemButton.Size = new System.Drawing.Size(23, 22);
        this.newItemButton.Text = EmbeddedStrings.LookupString(-896206880);
        // 
        // renameItemButton
        // 
        this.renameItemButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.renameItemButton.Image = ((System.Drawing.Image)(resources.GetObject(EmbeddedStrings.LookupString(-896206867))));
        this.renameItemButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.renameItemButton.Name = EmbeddedStrings.LookupString(-896206908);
        this.renameItemButton.Size = new System.Drawing.Size(23, 22);
        this.renameItemButton.Text = EmbeddedStrings.LookupString(-896206919);
        // 
        // deleteItemButton
        // 
        this.deleteItemButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.deleteItemButton.Image = ((System.Drawing.Image)(resources.GetObject(EmbeddedStrings.LookupString(-896206938))));
        this.deleteItemButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.deleteItemButton.Name = EmbeddedStrings.LookupString(-896206945);
        this.deleteItemButton.Size = new System.Drawing.Size(23, 22);
        this.deleteItemButton.Text = EmbeddedStrings.LookupString(-896206962);
        // 
        // middleSeparator
        // 
        this.middleSeparator.Name = EmbeddedStrings.LookupString(-896207068);
        this.middleSeparator.Size = new System.Drawing.Size(6, 25);
        // 
        // rightSeparator
        // 
        this.rightSeparator.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
        this.rightSeparator.Name = EmbeddedStrings.LookupString(-896218609);
        this.rightSeparator.Size = new System.Drawing.Size(6, 25);
        // 
        // openItemButton
        // 
        this.openItemButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.openItemButton.Image = ((System.Drawing.Image)(resources.GetObject(EmbeddedStrings.LookupString(-896236895))));
        this.openItemButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.openItemButton.Name = EmbeddedStrings.LookupString(-896236908);
        this.openItemButton.Size = new System.Drawing.Size(23, 22);
        this.openItemButton.Text = EmbeddedStrings.LookupString(-896236923);
        // 
        // itemContextMenu
        // 
        this.itemContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.newItemMenuItem, this.renameItemMenuItem, this.deleteItemMenuItem, this.menuSeparator, this.openItemMenuItem });
        this.itemContextMenu.Name = EmbeddedStrings.LookupString(-896218391);
        this.itemContextMenu.Size = new System.Drawing.Size(179, 120);
        // 
        // newItemMenuItem
        // 
        this.newItemMenuItem.Name = EmbeddedStrings.LookupString(-896207563);
        this.newItemMenuItem.ShortcutKeys = (System.Windows.Forms.Keys)(((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control)));
        this.newItemMenuItem.Size = new System.Drawing.Size(178, 22);
        this.newItemMenuItem.Text = EmbeddedStrings.LookupString(-896207577);
        // 
        // renameItemMenuItem
        // 
        this.renameItemMenuItem.Name = EmbeddedStrings.LookupString(-896207586);
        this.renameItemMenuItem.ShortcutKeys = (System.Windows.Forms.Keys)(((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.R | System.Windows.Forms.Keys.Control)));
        this.renameItemMenuItem.Size = new System.Drawing.Size(178, 22);
        this.renameItemMenuItem.Text = EmbeddedStrings.LookupString(-896207373);
        // 
        // deleteItemMenuItem
        // 
        this.deleteItemMenuItem.Name = EmbeddedStrings.LookupString(-896207382);
        this.deleteItemMenuItem.ShortcutKeyDisplayString = EmbeddedStrings.LookupString(-896207399);
        this.deleteItemMenuItem.Size = new System.Drawing.Size(178, 22);
        this.deleteItemMenuItem.Text = EmbeddedStrings.LookupString(-896207417);
        // 
        // menuSeparator
        // 
        this.menuSeparator.Name = EmbeddedStrings.LookupString(-896236686);
        this.menuSeparator.Size = new System.Drawing.Size(175, 6);
        // 
        // openItemMenuItem
        // 
        this.openItemMenuItem.Name = EmbeddedStrings.LookupString(-896236699);
        this.openItemMenuItem.ShortcutKeys = (System.Windows.Forms.Keys)(((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control)));
        this.openItemMenuItem.Size = new System.Drawing.Size(178, 22);
        this.openItemMenuItem.Text = EmbeddedStrings.LookupString(-896234374);
        // 
        // itemListView
        // 
        this.itemListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.titleColumnHeader, this.pathColumnHeader });
        this.itemListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
        this.itemListView.HideSelection = false;
        this.itemListView.LabelEdit = true;
        this.itemListView.Location = new System.Drawing.Point(4, 32);
        this.itemListView.MultiSelect = false;
        this.itemListView.Name = EmbeddedStrings.LookupString(-896208211);
        this.itemListView.Size = new System.Drawing.Size(184, 92);
        this.itemListView.TabIndex = 6;
        this.itemListView.UseCompatibleStateImageBehavior = false;
        this.itemListView.View = System.Windows.Forms.View.Details;
        // 
        // titleColumnHeader
        // 
        this.titleColumnHeader.Text = EmbeddedStrings.LookupString(-896210432);
        // 
        // pathColumnHeader
        // 
        this.pathColumnHeader.Text = EmbeddedStrings.LookupString(-896236714);
        // 
        // DatedItemBrowser
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.itemListView);
        this.Controls.Add(this.toolStrip);
        this.Name = EmbeddedStrings.LookupString(-896236729);
        this.Size = new System.Drawing.Size(243, 150);
        this.toolStrip.ResumeLayout(false);
        this.toolStrip.PerformLayout();
        this.itemContextMenu.ResumeLayout(false);
        ResumeLayout(false);
        PerformLayout();
    }
}
