/*
 * A dialog that holds a title and one image, shown stretched as the background of an inner panel.
 * Images come from a file dialog, from the clipboard (a bitmap or the first file in a file-drop
 * list), or from files dragged onto the panel. Each path ends by setting
 * imagePanel.BackgroundImage, whose change event enables Save and writes the image size to the
 * status label. A title taken from the file name fills the title box only while it is empty.
 * Drag-and-drop shares state across events: DragEnter loads candidates into the dropped fields,
 * DragOver reads the accept flag, and DragDrop applies the image and resets them.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using System.Collections.Specialized;
using System.Drawing;

public sealed class ImageViewerForm : StatusBarForm
{
    private string caption;
    private System.Drawing.Image currentImage;
    private bool dropAccepted;
    private string[] droppedFiles;
    private string droppedFilePath;
    private string droppedDescription;
    private System.Drawing.Image droppedImage;
    private string droppedTitle;
    private System.ComponentModel.IContainer components;
    private LabeledTextBox titleTextBox;
    private System.Windows.Forms.Button loadButton;
    private System.Windows.Forms.Button pasteButton;
    private DelayedToolTip toolTip;
    private BorderPanel borderPanel;
    private System.Windows.Forms.Button saveButton;
    private System.Windows.Forms.GroupBox imageGroupBox;
    private System.Windows.Forms.Panel imagePanel;

    public ImageViewerForm()
    {
        InitializeComponent();
        // Replaces the caption set in InitializeComponent.
        this.Text = EmbeddedStrings.LookupString(-896235871);

        this.imagePanel.Dock = DockStyle.Fill;
        this.imagePanel.BackgroundImageLayout = ImageLayout.Stretch;
        this.imagePanel.AutoScroll = true;
        this.imagePanel.AllowDrop = true;
        // Save starts disabled and is switched on by OnBackgroundImageChanged once the panel holds
        // an image.
        this.saveButton.Enabled = false;

        this.loadButton.Click += new System.EventHandler(this.OnLoadClick);
        this.pasteButton.Click += new System.EventHandler(this.OnPasteClick);
        this.saveButton.Click += new System.EventHandler(this.OnSaveClick);
        this.imagePanel.BackgroundImageChanged += new System.EventHandler(this.OnBackgroundImageChanged);
        this.imagePanel.DragEnter += new System.Windows.Forms.DragEventHandler(this.OnImageDragEnter);
        this.imagePanel.DragOver += new System.Windows.Forms.DragEventHandler(this.OnImageDragOver);
        this.imagePanel.DragDrop += new System.Windows.Forms.DragEventHandler(this.OnImageDragDrop);
        this.Load += new System.EventHandler(this.OnFormLoad);
    }

    /// <summary>
    /// Reads the title box on each call, so text the user typed is returned.
    /// </summary>
    internal string Caption()
    {
        this.caption = this.titleTextBox.Text;
        return this.caption;
    }

    internal void Caption(string value)
    {
        this.caption = value;
        this.titleTextBox.Text = this.caption;
    }

    /// <summary>
    /// Reads the panel on each call, so it returns whatever image was last loaded, pasted or
    /// dropped.
    /// </summary>
    internal Image CurrentImage()
    {
        this.currentImage = this.imagePanel.BackgroundImage;
        return this.currentImage;
    }

    /// <summary>
    /// Assigning the panel's background raises BackgroundImageChanged, which updates the Save
    /// button and the status label as for any other load.
    /// </summary>
    internal void CurrentImage(Image value)
    {
        this.currentImage = value;
        this.imagePanel.BackgroundImage = this.currentImage;
    }

    private void OnFormLoad(object sender, EventArgs e)
    {
        if (this.DesignMode == true)
            return;
    }

    private void OnBackgroundImageChanged(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            // A null image, as set by OnClearClick, disables Save and empties the status text.
            if (this.imagePanel.BackgroundImage == null)
            {
                this.saveButton.Enabled = false;
                this.GetStatusLabel().Text = string.Empty;
            }
            else
            {
                this.saveButton.Enabled = true;

                Image image = this.imagePanel.BackgroundImage;
                int imageWidth = image.Width;
                int imageHeight = image.Height;

                string str;
                // The status text is the two looked-up strings with the width and height between
                // them, so a 640 by 480 image shows the first string, 640, the second string, 480.
                object[] parts = { EmbeddedStrings.LookupString(-896236542), imageWidth, EmbeddedStrings.LookupString(-896236303), imageHeight };
                str = string.Concat(parts);
                this.GetStatusLabel().Text = str;
            }
        }
        catch (System.Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    private void OnLoadClick(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            string fileName = ShowOpenDialog();
            // An empty name is ShowOpenDialog's signal that the dialog was cancelled.
            if (fileName.Length == 0)
                return;
            string description = string.Empty;
            string title = string.Empty;
            Image image = LoadImageFromFile(fileName, out description, out title);
            // A file that cannot be read as an image leaves the current image in place without a
            // message.
            if (image == null)
                return;
            this.imagePanel.BackgroundImage = image;
            // The file-derived title is used only when the box is empty, so a title the user typed
            // is kept.
            if (this.titleTextBox.Text.Length == 0)
                this.titleTextBox.Text = title;
        }
        catch (System.Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    private void OnPasteClick(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            string description = string.Empty;
            string title = string.Empty;
            // Unlike a load from file, a null result here produces a warning before returning.
            Image image = LoadImageFromClipboard(out description, out title);
            if (image == null)
            {
                string text = EmbeddedStrings.LookupString(-896236289);
                AppUtilities.ShowWarning(this, text);
                return;
            }
            this.imagePanel.BackgroundImage = image;
            if (this.titleTextBox.Text.Length == 0)
                this.titleTextBox.Text = title;
        }
        catch (System.Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    private void OnClearClick(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            // Setting null raises BackgroundImageChanged, which disables Save and clears the
            // status text.
            this.imagePanel.BackgroundImage = null;
        }
        catch (System.Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    private void OnSaveClick(object sender, EventArgs e)
    {
        try
        {
            if (this.imagePanel.BackgroundImage != null)
            {
                string fileName = ShowSaveDialog();
                if (fileName.Length == 0)
                    return;
                Image image = this.imagePanel.BackgroundImage;
                // Image.Save with only a path picks the encoder from the image's own format rather
                // than from the extension chosen in the dialog.
                image.Save(fileName);
            }
        }
        catch (System.Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
    }

    private string ShowOpenDialog()
    {
        OpenFileDialog dialog = new OpenFileDialog();
        dialog.Filter = ThemeCatalog.HeaderText;
        dialog.Title = ThemeCatalog.FontFamily;
        DialogResult result = dialog.ShowDialog(this);
        // Any result other than Cancel returns the chosen path.
        if (DialogResult.Cancel == result)
            return string.Empty;
        string filePath = dialog.FileName;
        return filePath;
    }

    private string ShowSaveDialog()
    {
        SaveFileDialog dialog = new SaveFileDialog();
        dialog.Filter = ThemeCatalog.ContentEncoding;
        dialog.Title = ThemeCatalog.FontStyle;
        DialogResult result = dialog.ShowDialog(this);
        if (DialogResult.Cancel == result)
            return string.Empty;
        string filePath = dialog.FileName;
        return filePath;
    }

    /// <summary>
    /// Title is the file name without extension, so a path ending in cat.png gives cat; it is set
    /// before the image is loaded and is filled even when loading fails.
    /// </summary>
    private Image LoadImageFromFile(string path, out string description, out string title)
    {
        Image image = null;
        description = string.Empty;
        title = string.Empty;
        FileInfo fileInfo = new FileInfo(path);
        string name = fileInfo.Name;
        title = GetTitleFromPath(path);
        try
        {
            // A failure to read the type name is ignored, leaving description empty and letting
            // the image load go on.
            IconExtractor.ExtractedIconInfo info = IconExtractor.GetInfo(path);
            description = info.TypeName;
        }
        catch
        {
        }
        // May return null, and every caller checks for that before using the image.
        image = AppUtilities.TryLoadImage(path);
        return image;
    }

    private Image LoadImageFromClipboard(out string description, out string title)
    {
        description = string.Empty;
        title = string.Empty;
        // Clipboard.GetImage returns null when no bitmap is present, and only then is the
        // file-drop list tried.
        Image image = Clipboard.GetImage();
        if (image == null)
        {
            StringCollection fileDropList = Clipboard.GetFileDropList();
            // The count check covers a clipboard with no file list; only the first listed file is
            // tried.
            if ((fileDropList != null) && (0 < fileDropList.Count))
            {
                string str = fileDropList[0];
                image = this.LoadImageFromFile(str, out description, out title);
            }
        }
        return image;
    }

    /// <summary>
    /// Loading happens here on entry rather than at drop time, so DragOver can accept or refuse
    /// without touching the files again.
    /// </summary>
    private void OnImageDragEnter(object sender, DragEventArgs e)
    {
        // All drag state is reset first so nothing from an earlier drag leaks into this one.
        this.dropAccepted = false;
        this.droppedFiles = null;
        this.droppedFilePath = null;
        this.droppedDescription = null;
        this.droppedImage = null;
        this.droppedTitle = null;
        // FileDrop data is a string array for file drags; other drags, such as text, give null and
        // leave the drop refused.
        object data = e.Data.GetData(DataFormats.FileDrop);
        if (data != null)
        {
            System.Type type = data.GetType();
            if (type == typeof(string[]))
            {
                this.droppedFiles = (string[])data;
                // Every dropped file is tried and each successful load overwrites the previous
                // one, so the last loadable file is the one applied.
                for (int count = 0; count < this.droppedFiles.Length; count++)
                {
                    string filePath = this.droppedFiles[count];
                    Image image = this.LoadImageFromFile(filePath, out this.droppedDescription, out this.droppedTitle);
                    if (image != null)
                    {
                        this.droppedImage = image;
                        this.droppedFilePath = filePath;
                        this.dropAccepted = true;
                    }
                }
            }
        }
    }

    /// <summary>
    /// DragOver fires repeatedly while the pointer moves; it only reads the flag set in DragEnter.
    /// </summary>
    private void OnImageDragOver(object sender, DragEventArgs e)
    {
        if (!this.dropAccepted)
        {
            e.Effect = DragDropEffects.None;
            return;
        }
        e.Effect = DragDropEffects.Copy;
    }

    private void OnImageDragDrop(object sender, DragEventArgs e)
    {
        try
        {
            // Both checks are repeated here because the state comes from DragEnter.
            if (this.dropAccepted)
                if (this.droppedImage != null)
                {
                    this.imagePanel.BackgroundImage = this.droppedImage;
                    if (this.titleTextBox.Text.Length == 0)
                        this.titleTextBox.Text = this.droppedTitle;
                }
        }
        catch (System.Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            // Cleared in finally so the next drag starts empty even if applying the image threw.
            this.dropAccepted = false;
            this.droppedFiles = null;
            this.droppedFilePath = null;
            this.droppedDescription = null;
            this.droppedImage = null;
            this.droppedTitle = null;
        }
    }

    /// <summary>
    /// Returns false to reject the dialog: the title is checked first and gets focus when empty,
    /// then the image must be present.
    /// </summary>
    protected override bool Validate()
    {
        if (this.titleTextBox.Text.Length == 0)
        {
            string message = EmbeddedStrings.LookupString(-896211846);
            AppUtilities.ShowWarning(this, message);
            this.titleTextBox.Focus();
            return false;
        }
        if (this.imagePanel.BackgroundImage == null)
        {
            string message = EmbeddedStrings.LookupString(-896236362);
            AppUtilities.ShowWarning(this, message);
            return false;
        }
        return true;
    }

    private string GetTitleFromPath(string path)
    {
        string title = Path.GetFileNameWithoutExtension(path);
        return title;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null)) { components.Dispose(); }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.titleTextBox = new LabeledTextBox();
        this.loadButton = new System.Windows.Forms.Button();
        this.pasteButton = new System.Windows.Forms.Button();
        this.toolTip = new DelayedToolTip();
        this.imagePanel = new System.Windows.Forms.Panel();
        this.saveButton = new System.Windows.Forms.Button();
        this.borderPanel = new BorderPanel();
        this.imageGroupBox = new System.Windows.Forms.GroupBox();
        this.borderPanel.SuspendLayout();
        this.imageGroupBox.SuspendLayout();
        this.SuspendLayout();
        // 
        // cancelButton
        // 
        this.cancelButton.Location = new System.Drawing.Point(287, 354);
        this.cancelButton.TabIndex = 4;
        // 
        // okButton
        // 
        this.okButton.Location = new System.Drawing.Point(8, 354);
        this.okButton.TabIndex = 3;
        // 
        // divider
        // 
        this.divider.Location = new System.Drawing.Point(4, 346);
        this.divider.Size = new System.Drawing.Size(367, 2);
        this.divider.TabIndex = 2;
        // 
        // titleTextBox
        // 
        this.titleTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.titleTextBox.SetLabelText(EmbeddedStrings.LookupString(-896213255));
        this.titleTextBox.Location = new System.Drawing.Point(8, 4);
        this.titleTextBox.Name = EmbeddedStrings.LookupString(-896205948);
        this.titleTextBox.Size = new System.Drawing.Size(360, 43);
        this.titleTextBox.TabIndex = 0;
        // 
        // loadButton
        // 
        this.loadButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.loadButton.Location = new System.Drawing.Point(272, 20);
        this.loadButton.Name = EmbeddedStrings.LookupString(-896236389);
        this.loadButton.Size = new System.Drawing.Size(80, 28);
        this.loadButton.TabIndex = 1;
        this.loadButton.Text = EmbeddedStrings.LookupString(-896236408);
        this.toolTip.SetToolTip(this.loadButton, EmbeddedStrings.LookupString(-896236185));
        this.loadButton.UseVisualStyleBackColor = true;
        // 
        // pasteButton
        // 
        this.pasteButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.pasteButton.Location = new System.Drawing.Point(272, 52);
        this.pasteButton.Name = EmbeddedStrings.LookupString(-896236216);
        this.pasteButton.Size = new System.Drawing.Size(80, 28);
        this.pasteButton.TabIndex = 2;
        this.pasteButton.Text = EmbeddedStrings.LookupString(-896236231);
        this.toolTip.SetToolTip(this.pasteButton, EmbeddedStrings.LookupString(-896236270));
        this.pasteButton.UseVisualStyleBackColor = true;
        // 
        // toolTip
        // 
        this.toolTip.AutoPopDelay = 5000;
        this.toolTip.InitialDelay = 500;
        this.toolTip.IsBalloon = true;
        this.toolTip.ReshowDelay = 100;
        this.toolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
        this.toolTip.ToolTipTitle = EmbeddedStrings.LookupString(-896236063);
        // 
        // imagePanel
        // 
        this.imagePanel.BackColor = System.Drawing.Color.White;
        this.imagePanel.Location = new System.Drawing.Point(0, 0);
        this.imagePanel.Name = EmbeddedStrings.LookupString(-896214488);
        this.imagePanel.Size = new System.Drawing.Size(256, 256);
        this.imagePanel.TabIndex = 0;
        this.toolTip.SetToolTip(this.imagePanel, EmbeddedStrings.LookupString(-896236072));
        // 
        // saveButton
        // 
        this.saveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.saveButton.Location = new System.Drawing.Point(272, 250);
        this.saveButton.Name = EmbeddedStrings.LookupString(-896236137);
        this.saveButton.Size = new System.Drawing.Size(80, 28);
        this.saveButton.TabIndex = 3;
        this.saveButton.Text = EmbeddedStrings.LookupString(-896211691);
        this.toolTip.SetToolTip(this.saveButton, EmbeddedStrings.LookupString(-896236159));
        this.saveButton.UseVisualStyleBackColor = true;
        // 
        // borderPanel
        // 
        this.borderPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.borderPanel.SetBorderColor(System.Drawing.Color.LightSlateGray);
        this.borderPanel.Controls.Add(this.imagePanel);
        this.borderPanel.Location = new System.Drawing.Point(8, 20);
        this.borderPanel.Name = EmbeddedStrings.LookupString(-896209206);
        this.borderPanel.Size = new System.Drawing.Size(258, 258);
        this.borderPanel.TabIndex = 0;
        // 
        // imageGroupBox
        // 
        this.imageGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.imageGroupBox.Controls.Add(this.loadButton);
        this.imageGroupBox.Controls.Add(this.saveButton);
        this.imageGroupBox.Controls.Add(this.borderPanel);
        this.imageGroupBox.Controls.Add(this.pasteButton);
        this.imageGroupBox.Location = new System.Drawing.Point(8, 52);
        this.imageGroupBox.Name = EmbeddedStrings.LookupString(-896236950);
        this.imageGroupBox.Size = new System.Drawing.Size(360, 286);
        this.imageGroupBox.TabIndex = 1;
        this.imageGroupBox.TabStop = false;
        this.imageGroupBox.Text = EmbeddedStrings.LookupString(-896235871);
        // 
        // ImageViewerForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(376, 412);
        this.Controls.Add(this.imageGroupBox);
        this.Controls.Add(this.titleTextBox);
        this.Name = EmbeddedStrings.LookupString(-896236965);
        this.Text = EmbeddedStrings.LookupString(-896236965);
        this.Controls.SetChildIndex(this.okButton, 0);
        this.Controls.SetChildIndex(this.cancelButton, 0);
        this.Controls.SetChildIndex(this.divider, 0);
        this.Controls.SetChildIndex(this.titleTextBox, 0);
        this.Controls.SetChildIndex(this.imageGroupBox, 0);
        this.borderPanel.ResumeLayout(false);
        this.imageGroupBox.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();

    }
}
