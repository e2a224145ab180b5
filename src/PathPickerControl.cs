/// <summary>
/// User control for typing or browsing to a file or folder path, with a caption above a text box
/// and three icon buttons to its right. The text box holds the path: the browse handlers seed their
/// dialogs from its text and write the choice back into it, and GetPath rereads it on every call.
/// Button images are attached in the Load handler. The control's height is set to the top-docked
/// panel's height at construction and on every resize.
/// </summary>
internal sealed class PathPickerControl : System.Windows.Forms.UserControl {
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Panel controlsPanel;
    private System.Windows.Forms.Label captionLabel;
    private System.Windows.Forms.Button openFileButton;
    private System.Windows.Forms.TextBox pathTextBox;
    private System.Windows.Forms.Button openFolderButton;
    private System.Windows.Forms.Button downloadButton;
    private System.Windows.Forms.ToolTip toolTip;
    private System.Windows.Forms.ImageList imageList;
    private string caption;
    private string path;
    public PathPickerControl() {
        InitializeComponent();
        // Docked to the top, the panel stretches with the control's width, and the anchored
        // caption, text box and buttons move with it.
        controlsPanel.Dock = System.Windows.Forms.DockStyle.Top;
        // Completions from the file system and URL sources are suggested and appended as the user
        // types.
        pathTextBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
        pathTextBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.AllSystemSources;
        // The buttons are kept out of the tab order, so Tab moves between text fields only.
        openFileButton.TabStop = false;
        openFolderButton.TabStop = false;
        downloadButton.TabStop = false;

        openFileButton.Click += new System.EventHandler(this.OpenFileButton_Click);
        openFolderButton.Click += new System.EventHandler(this.OpenFolderButton_Click);
        downloadButton.Click += new System.EventHandler(this.DownloadButton_Click);
        this.Resize += new System.EventHandler(this.PathPickerControl_Resize);
        Load += new System.EventHandler(this.PathPickerControl_Load);
        // Sets the first height before any Resize event has fired.
        AdjustHeight();
    }

    protected override void
    Dispose(bool disposing) {
        if (disposing && this.components != null) {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void
    InitializeComponent() {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PathPickerControl));
        this.controlsPanel = new System.Windows.Forms.Panel();
        this.captionLabel = new System.Windows.Forms.Label();
        this.openFileButton = new System.Windows.Forms.Button();
        this.pathTextBox = new System.Windows.Forms.TextBox();
        this.openFolderButton = new System.Windows.Forms.Button();
        this.downloadButton = new System.Windows.Forms.Button();
        this.toolTip = new System.Windows.Forms.ToolTip(this.components);
        this.imageList = new System.Windows.Forms.ImageList(this.components);
        this.controlsPanel.SuspendLayout();
        this.SuspendLayout();
        this.controlsPanel.Controls.Add(this.captionLabel);
        this.controlsPanel.Controls.Add(this.openFileButton);
        this.controlsPanel.Controls.Add(this.pathTextBox);
        this.controlsPanel.Controls.Add(this.openFolderButton);
        this.controlsPanel.Controls.Add(this.downloadButton);
        this.controlsPanel.Location = new System.Drawing.Point(4, 4);
        this.controlsPanel.Name = "pnlcontrols";
        this.controlsPanel.Size = new System.Drawing.Size(402, 40);
        this.controlsPanel.TabIndex = 11;
        this.captionLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.captionLabel.Location = new System.Drawing.Point(0, 0);
        this.captionLabel.Name = "lblcaption";
        this.captionLabel.Size = new System.Drawing.Size(312, 20);
        this.captionLabel.TabIndex = 0;
        this.captionLabel.Text = "File name";
        this.captionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.openFileButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.openFileButton.Location = new System.Drawing.Point(318, 11);
        this.openFileButton.Name = "btnfileopentrans";
        this.openFileButton.Size = new System.Drawing.Size(28, 28);
        this.openFileButton.TabIndex = 2;
        this.openFileButton.UseVisualStyleBackColor = true;
        this.pathTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.pathTextBox.Location = new System.Drawing.Point(0, 20);
        this.pathTextBox.Name = "tbxpath";
        this.pathTextBox.Size = new System.Drawing.Size(318, 19);
        this.pathTextBox.TabIndex = 1;
        this.openFolderButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.openFolderButton.Location = new System.Drawing.Point(346, 11);
        this.openFolderButton.Name = "btnfolderopentrans";
        this.openFolderButton.Size = new System.Drawing.Size(28, 28);
        this.openFolderButton.TabIndex = 3;
        this.openFolderButton.UseVisualStyleBackColor = true;
        this.downloadButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.downloadButton.Location = new System.Drawing.Point(374, 11);
        this.downloadButton.Name = "btndownloadtrans";
        this.downloadButton.Size = new System.Drawing.Size(28, 28);
        this.downloadButton.TabIndex = 4;
        this.downloadButton.UseVisualStyleBackColor = true;
        this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgli.ImageStream")));
        this.imageList.TransparentColor = System.Drawing.Color.Transparent;
        this.imageList.Images.SetKeyName(0, "Documentopen24x24.png");
        this.imageList.Images.SetKeyName(1, "Folderopen24x24.png");
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.controlsPanel);
        this.Name = "Pick";
        this.Size = new System.Drawing.Size(411, 61);
        this.controlsPanel.ResumeLayout(false);
        this.controlsPanel.PerformLayout();
        this.ResumeLayout(false);
    }

    public string
    GetCaption() {
        // The label is read each time, so text set through GetCaptionLabel is returned too.
        this.caption = this.captionLabel.Text;
        return this.caption;
    }

    public void
    SetCaption(string value) {
        this.caption = value;
        this.captionLabel.Text = this.caption;
    }

    public string
    GetPath() {
        // The text box is read each time, so typed or browsed text is returned, not only the last
        // SetPath value.
        this.path = this.pathTextBox.Text;
        return this.path;
    }

    public void
    SetPath(string value) {
        this.path = value;
        this.pathTextBox.Text = this.path;
    }

    public System.Windows.Forms.Label GetCaptionLabel() {
        return this.captionLabel;
    }

    public System.Windows.Forms.TextBox GetPathTextBox() {
        return this.pathTextBox;
    }

    private void
    PathPickerControl_Load(object sender, System.EventArgs e) {
        if (this.DesignMode) {
            return;
        }

        try {
            this.toolTip.InitialDelay = 100;
            this.toolTip.SetToolTip(this.openFileButton, "");
            this.toolTip.SetToolTip(this.openFolderButton, "");
            this.toolTip.SetToolTip(this.downloadButton, "");
            this.openFileButton.Image = this.imageList.Images["Documentopen24x24.png"];
            this.openFolderButton.Image = this.imageList.Images["Folderopen24x24.png"];
            // Loaded by embedded resource name; imageList holds only the open-file and open-folder
            // icons.
            this.downloadButton.Image = IconLibrary.LoadBitmapByName("Cy.SimTrans.Gardelor.Resources.Download24x24.png");
        }
        catch (System.Exception ex) {
            AppUtilities.ShowError(this, ex);
        }
    }

    private void
    PathPickerControl_Resize(object sender, System.EventArgs e) {
        try {
            AdjustHeight();
        }
        catch (System.Exception ex) {
            AppUtilities.ShowError(this, ex);
        }
    }

    private void
    OpenFileButton_Click(object sender, System.EventArgs e) {
        try {
            try {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                string currentPath = this.pathTextBox.Text;
                System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();
                dialog.Title = ThemeCatalog.FontFamily;
                dialog.Filter = ThemeCatalog.ContentEncoding;

                // An existing file path preselects its folder and name, and an existing folder
                // path sets only the start folder. For example, C:\data\run.csv opens in C:\data
                // with run.csv filled in.
                if (System.IO.File.Exists(currentPath)) {
                    // Failures while seeding are ignored, so the dialog still opens with its
                    // defaults.
                    try {
                        System.IO.FileInfo fileInfo = new System.IO.FileInfo(currentPath);
                        dialog.InitialDirectory = fileInfo.DirectoryName;
                        dialog.FileName = fileInfo.Name;
                    }
                    catch {
                    }
                }

                if (System.IO.Directory.Exists(currentPath)) {
                    try {
                        dialog.InitialDirectory = currentPath;
                    }
                    catch {
                    }
                }

                // Cancel leaves the text box unchanged; the finally block still restores the
                // cursor.
                if (System.Windows.Forms.DialogResult.Cancel == dialog.ShowDialog(this)) {
                    return;
                }

                this.pathTextBox.Text = dialog.FileName;
            }
            catch (System.Exception ex) {
                AppUtilities.ShowError(this, ex);
            }
        }
        finally {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }

    private void
    OpenFolderButton_Click(object sender, System.EventArgs e) {
        try {
            try {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                string currentPath = this.pathTextBox.Text;
                System.Windows.Forms.FolderBrowserDialog dialog = new System.Windows.Forms.FolderBrowserDialog();
                dialog.Description = "";

                // The browser starts at the current text only when that text names an existing
                // directory.
                if (System.IO.Directory.Exists(currentPath)) {
                    try {
                        dialog.SelectedPath = currentPath;
                    }
                    catch {
                    }
                }

                if (System.Windows.Forms.DialogResult.Cancel == dialog.ShowDialog(this)) {
                    return;
                }

                this.pathTextBox.Text = dialog.SelectedPath;
            }
            catch (System.Exception ex) {
                AppUtilities.ShowError(this, ex);
            }
        }
        finally {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }

    private void
    DownloadButton_Click(object sender, System.EventArgs e) {
        try {
            try {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                try {
                    // A false result shows an information message. Exceptions from opening the
                    // path or showing the message are swallowed here.
                    if (!AppUtilities.TryOpenPath(ThemeCatalog.ListLabel)) {
                        AppUtilities.ShowInfo(this, "");
                    }
                }
                catch {
                }
            }
            catch (System.Exception ex) {
                AppUtilities.ShowError(this, ex);
            }
        }
        finally {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }

    private void
    AdjustHeight() {
        // Height follows the panel alone, so with the design sizes the control's 61 pixels become
        // the panel's 40.
        int panelHeight = this.controlsPanel.Size.Height;

        this.Height = panelHeight;
    }
}
