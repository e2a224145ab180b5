/*
 * Hosts an ExplorerTreeView that fills the control and passes settings on to it. The item height
 * and check-box getters re-read the value from the inner tree and refresh the cached field, while
 * the show-lines flag is passed on through SetAutoExpand. Root nodes are reloaded when the handle
 * is created and when the item height changes. A context menu set on the host is copied onto the
 * inner tree.
 */
using System;
using System.Windows.Forms;

public sealed class TreeViewHost : System.Windows.Forms.UserControl
{
    private System.ComponentModel.IContainer components;
    private ExplorerTreeView treeView;
    private int itemHeight;
    private bool showLines;
    private string filterText;
    private string statusText;
    private bool checkBoxes;

    public TreeViewHost()
    {
        this.InitializeComponent();

        this.treeView.Dock = DockStyle.Fill;

        // itemHeight starts at 0, so 16 differs, and this first call always applies the height and
        // reloads the roots.
        this.SetItemHeight(16);
        // The designer sets the inner tree's ShowLines to false; this flag goes to SetAutoExpand
        // instead.
        this.SetShowLines(true);
        this.filterText = string.Empty;
        this.statusText = string.Empty;
        this.checkBoxes = false;

        // Roots reload once the window handle exists, in addition to any reload done by
        // SetItemHeight.
        this.HandleCreated += new EventHandler(this.TreeViewHost_HandleCreated);
        this.ContextMenuStripChanged += new EventHandler(this.TreeViewHost_ContextMenuStripChanged);
    }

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
        this.treeView = new ExplorerTreeView();
        this.SuspendLayout();
        this.treeView.Location = new System.Drawing.Point(4, 4);
        this.treeView.Name = "treeView";
        this.treeView.ShowLines = false;
        this.treeView.Size = new System.Drawing.Size(121, 97);
        this.treeView.TabIndex = 0;

        this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

        this.Controls.Add(this.treeView);
        this.Name = "CustomTreeView";
        this.ResumeLayout(false);
    }

    private void TreeViewHost_HandleCreated(object sender, System.EventArgs e)
    {
        this.treeView.ReloadRootNodes();
    }

    private void TreeViewHost_ContextMenuStripChanged(object sender, System.EventArgs e)
    {
        // Keeps the inner tree's menu in step with the host's, including null when the menu is
        // removed.
        this.treeView.ContextMenuStrip = this.ContextMenuStrip;
    }

    public int GetItemHeight()
    {
        // Refreshes the cached field from the tree, so the value returned is always the tree's
        // own.
        this.itemHeight = this.treeView.ItemHeight;
        return this.itemHeight;
    }

    public void SetItemHeight(int value)
    {
        // Compares with the cached field, not the tree's current value; an unchanged value skips
        // the reload.
        if (this.itemHeight != value)
        {
            this.itemHeight = value;
            this.treeView.ItemHeight = this.itemHeight;
            this.treeView.ReloadRootNodes();
        }
    }
    public bool GetShowLines()
    {
        return this.showLines;
    }
    public void SetShowLines(bool value)
    {
        this.showLines = value;
        this.treeView.SetAutoExpand(this.showLines);
    }
    public string GetFilterText()
    {
        return this.filterText;
    }
    public void SetFilterText(string value)
    {
        // Only stores the value; no tree call follows it.
        if (this.filterText != value)
        {
            this.filterText = value;
        }
    }
    public string GetStatusText()
    {
        return this.statusText;
    }
    public bool GetCheckBoxes()
    {
        // Like GetItemHeight, re-reads the inner tree's setting before returning it.
        this.checkBoxes = this.treeView.CheckBoxes;
        return this.checkBoxes;
    }
    public void SetCheckBoxes(bool value)
    {
        this.checkBoxes = value;
        this.treeView.CheckBoxes = this.checkBoxes;
    }
    public void ResetTree()
    {
        // Delegates to ExpandSelectedNode on the inner tree.
        this.treeView.ExpandSelectedNode();
    }
    public void RefreshTree()
    {
        this.treeView.RefreshTree();
    }
    public sealed class DesignTimeHelper
    {
        public DesignTimeHelper()
        {
        }
    }
}
