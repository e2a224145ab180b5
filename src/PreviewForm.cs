/*
 * Tool window that shows an image stretched over a panel, with a title and a file path shown in
 * the status label returned by GetStatusLabel. ShowPreview sets all three. The panel's right-click
 * menu then reads the path back from that label and opens either the file or its folder through
 * AppUtilities.TryOpenPath. The menu items are enabled only while a path is shown. When the user
 * closes the form it is hidden, not disposed, so the same instance can be shown again with a new
 * preview.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

public sealed class PreviewForm : StatusBarForm2 {
    private IContainer components; // Required by the Windows Form Designer
    private Panel backgroundPanel;
    private ContextMenuStrip contextMenu;
    private ToolStripMenuItem openFileMenuItem;
    private ToolStripMenuItem openFolderMenuItem;

    private ImageList menuImages = null;
    public PreviewForm() {
        InitializeComponent();

        // Add any constructor code after InitializeComponent call
        this.Text = string.Empty;

        // Handlers are attached after InitializeComponent because the menu and items they hook are
        // created there.
        Load += new EventHandler(PreviewForm_Load);
        this.FormClosing += new FormClosingEventHandler(PreviewForm_FormClosing);
        contextMenu.Opening += new CancelEventHandler(ContextMenu_Opening); //tasto dx sul winzard
        openFileMenuItem.Click += new EventHandler(OpenFileMenuItem_Click);
        openFolderMenuItem.Click += new EventHandler(OpenFolderMenuItem_Click);

        // The panel carries the context menu, so right-clicks anywhere on the image area open it
        // once Load docks the panel to fill the form.
        backgroundPanel.BackColor = SystemColors.Window;
        backgroundPanel.ContextMenuStrip = contextMenu;     
    }

    protected override void Dispose(bool disposing) {
        // Dispose of custom resources.
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent() {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PreviewForm));
        this.backgroundPanel = new System.Windows.Forms.Panel();
        this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.openFileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.menuImages = new System.Windows.Forms.ImageList(this.components);
        this.openFolderMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.contextMenu.SuspendLayout();
        this.SuspendLayout();
        // 
        // picBackground
        // 
        this.backgroundPanel.Location = new System.Drawing.Point(4, 4);
        this.backgroundPanel.Name = "picBackground";
        this.backgroundPanel.Size = new System.Drawing.Size(184, 136);
        this.backgroundPanel.TabIndex = 3;
        // 
        // csh
        // 
        this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openFileMenuItem,
            this.openFolderMenuItem});
        this.contextMenu.Name = "csh";
        this.contextMenu.Size = new System.Drawing.Size(195, 48);
        // 
        // cbs
        // 
        this.openFileMenuItem.Name = "cbs";
        this.openFileMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
        this.openFileMenuItem.Size = new System.Drawing.Size(194, 22);
        this.openFileMenuItem.Text = "Apri file percorso evidenziato";
        // 
        // fig
        // 
        this.menuImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("fig.ImageStream")));
        this.menuImages.TransparentColor = System.Drawing.Color.Transparent;
        this.menuImages.Images.SetKeyName(0, "Open.ico");
        this.menuImages.Images.SetKeyName(1, "Folder.ico");
        // 
        // row
        // 
        this.openFolderMenuItem.Name = "row";
        this.openFolderMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
        this.openFolderMenuItem.Size = new System.Drawing.Size(194, 22);
        this.openFolderMenuItem.Text = "Range Pratica";
        // 
        // wzard
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(192, 166);
        this.Controls.Add(this.backgroundPanel);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.Name = "wzard";
        this.Text = "wzard";
        this.Controls.SetChildIndex(this.backgroundPanel, 0);
        this.contextMenu.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    private void PreviewForm_Load(object sender, EventArgs e) {
        // In the designer the handler returns at once and leaves the designed layout as it is.
        if (this.DesignMode) { return; }

        try {
            this.Cursor = Cursors.WaitCursor;
            backgroundPanel.Dock = DockStyle.Fill;
            backgroundPanel.BackgroundImageLayout = ImageLayout.Stretch;
            // These keys match the names set with SetKeyName in InitializeComponent; an unknown
            // key gives null and leaves the item without an image.
            openFileMenuItem.Image = menuImages.Images["Open.ico"];
            openFolderMenuItem.Image = menuImages.Images["Folder.ico"];
        } catch (Exception ex) {
            AppUtilities.ShowError(this, ex);
        } finally {
            // Restored in finally so that a failure reported above does not leave the wait cursor
            // showing.
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }
    /// <summary>
    /// Both items are disabled first and enabled again only for a non-empty path; whether the path
    /// exists is checked later, on click.
    /// </summary>
    private void ContextMenu_Opening(object sender, CancelEventArgs e) {
        openFileMenuItem.Enabled = false;
        openFolderMenuItem.Enabled = false;
        string path = GetStatusLabel().Text;
        if (0 < path.Length) {
            openFileMenuItem.Enabled = true;
            openFolderMenuItem.Enabled = true;
        }
    }
    private void OpenFileMenuItem_Click(object sender, EventArgs e) {
        string path = GetStatusLabel().Text;
        // A path that names a folder, or that no longer exists, does nothing.
        if (File.Exists(path)) {
            AppUtilities.TryOpenPath(path);
        }
    }
    private void OpenFolderMenuItem_Click(object sender, EventArgs e) {
        string path = GetStatusLabel().Text;
        // DirectoryName is the parent folder, e.g. C:\a\b.png gives C:\a; a root path gives null,
        // and Directory.Exists returns false for it.
        FileInfo fileInfo = new  FileInfo(path);
        string directory = fileInfo.DirectoryName;
        if (Directory.Exists(directory)) {
            AppUtilities.TryOpenPath(directory);
        }
    }
    private void PreviewForm_FormClosing(object sender, FormClosingEventArgs e) {
        // Only closes started by the user are cancelled; other reasons, such as application exit,
        // close the form normally.
        if (e.CloseReason == CloseReason.UserClosing) {
            e.Cancel = true; //siamo obbligati a chiudere la mask nel click del tastino dalla main form
            this.Hide();
        }
    }
    internal void ShowPreview(Image img,string key,string title,string path) {
        try {
            // If assigning the image throws, the panel is cleared and the error goes no further.
            backgroundPanel.BackgroundImage = img;
        } catch {
            backgroundPanel.BackgroundImage = null;
        }

        this.Text = title; //indicates it's destination usually the same mask name where we came from
        // The open-file and open-folder actions read this path back from the status label.
        GetStatusLabel().Text = path;
    }
}
