/*
 * Lets the user enter one path in a labeled text box inside an OK/Cancel dialog, either by typing
 * with autocomplete or through file and folder pickers. Callers seed the box with SetPath and read
 * it back with GetPath, and both keep the path field in step with the box. Tooltips and button
 * images are attached in the Load handler rather than the constructor. Every button handler shows
 * a wait cursor that its finally block resets, and Validate rejects an empty box.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

/////////////////////////////////////////////////////////////////////////////

public sealed class PathEditorForm : OkCancelDialog
{
	/// <summary>
	/// Owns the tooltip and image list, so disposing it in Dispose releases both.
	/// </summary>
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.Label promptLabel;
	private LabeledTextBox pathBox;
	private System.Windows.Forms.Button chooseFileButton;
	private System.Windows.Forms.Button chooseFolderButton;
	private System.Windows.Forms.Button launchButton;
	private System.Windows.Forms.ToolTip toolTip;
	private System.Windows.Forms.ImageList imageList;
    /// <summary>
    /// Cached copy of the path; it is current only right after GetPath or SetPath, since edits in
    /// the box do not update it.
    /// </summary>
    private string path;

    /// <summary>
    /// Runs after InitializeComponent, so the title set here replaces the one set there; the three
    /// small buttons drop out of the tab order so keyboard focus skips them.
    /// </summary>
    public PathEditorForm()
	{
        InitializeComponent();
        this.TopMost = true;

        this.Text = EmbeddedStrings.LookupString(-896247882);
        this.pathBox.GetTextBox().AutoCompleteMode = AutoCompleteMode.SuggestAppend;
        this.pathBox.GetTextBox().AutoCompleteSource = AutoCompleteSource.AllSystemSources;
        this.chooseFileButton.TabStop = false;
        this.chooseFolderButton.TabStop = false;
        this.launchButton.TabStop = false;
        this.chooseFileButton.Click += new System.EventHandler(this.ChooseFileButton_Click);
        this.chooseFolderButton.Click += new System.EventHandler(this.ChooseFolderButton_Click);
        this.launchButton.Click += new System.EventHandler(this.LaunchButton_Click);
        this.Load += new System.EventHandler(this.PathEditorForm_Load);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null){
            components.Dispose ();
        }
        base.Dispose(disposing);
    }

	/// <summary>
	/// Lays out the prompt, the path box and three 28-pixel buttons at x 320, 348 and 376 in a 414
	/// by 148 client area. The image-list keys named here must match the keys the Load handler
	/// reads. Each SetChildIndex call moves a control to index 0, so the last one,
	/// chooseFileButton, ends up at the front of the z-order.
	/// </summary>
	private void InitializeComponent()
	{
        this.components = new System.ComponentModel.Container();

        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PathEditorForm));

        this.promptLabel = new System.Windows.Forms.Label();
        this.pathBox = new LabeledTextBox();
        this.chooseFileButton = new System.Windows.Forms.Button();
        this.chooseFolderButton = new System.Windows.Forms.Button();
        this.launchButton = new System.Windows.Forms.Button();
        this.toolTip = new System.Windows.Forms.ToolTip (this.components);
        this.imageList = new System.Windows.Forms.ImageList (this.components);
        this.SuspendLayout();

        // cancelButton

        this.cancelButton.Location = new System.Drawing.Point(326, 112);
        this.cancelButton.TabIndex = 7;

        // okButton

        this.okButton.Location = new System.Drawing.Point(8, 112);
        this.okButton.TabIndex = 6;

        // divider

        this.divider.Location = new System.Drawing.Point(4, 104);
        this.divider.Size = new System.Drawing.Size(406, 2);
        this.divider.TabIndex = 5;

        // promptLabel

        this.promptLabel.Location = new System.Drawing.Point(8, 12);
        this.promptLabel.Name = EmbeddedStrings.LookupString(-896214918);
        this.promptLabel.Size = new System.Drawing.Size(232, 24);
        this.promptLabel.TabIndex = 0;
        this.promptLabel.Text = EmbeddedStrings.LookupString(-896247895);
        this.promptLabel.TextAlign = ContentAlignment.MiddleLeft;

        // pathBox

        this.pathBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.pathBox.SetLabelText (EmbeddedStrings.LookupString(-896237036));
        this.pathBox.Location = new System.Drawing.Point(16, 44);
        this.pathBox.Name = EmbeddedStrings.LookupString(-896236813);
        this.pathBox.Size = new System.Drawing.Size(304, 43);
        this.pathBox.TabIndex = 1;

        // chooseFileButton

        this.chooseFileButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.chooseFileButton.Location = new System.Drawing.Point(320, 60);
        this.chooseFileButton.Name = EmbeddedStrings.LookupString(-896247922);
        this.chooseFileButton.Size = new System.Drawing.Size(28, 28);
        this.chooseFileButton.TabIndex = 2;
        this.chooseFileButton.UseVisualStyleBackColor = true;

        // chooseFolderButton

        this.chooseFolderButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.chooseFolderButton.Location = new System.Drawing.Point(348, 60);
        this.chooseFolderButton.Name = EmbeddedStrings.LookupString(-896248712);
        this.chooseFolderButton.Size = new System.Drawing.Size(28, 28);
        this.chooseFolderButton.TabIndex = 3;
        this.chooseFolderButton.UseVisualStyleBackColor = true;

        // launchButton

        this.launchButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.launchButton.Location = new System.Drawing.Point(376, 60);
        this.launchButton.Name = EmbeddedStrings.LookupString(-896248728);
        this.launchButton.Size = new System.Drawing.Size(28, 28);
        this.launchButton.TabIndex = 4;
        this.launchButton.UseVisualStyleBackColor = true;

        // imageList

        this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(EmbeddedStrings.LookupString(-896206164))));
        this.imageList.TransparentColor = System.Drawing.Color.Transparent;
        this.imageList.Images.SetKeyName(0, EmbeddedStrings.LookupString(-896214875));
        this.imageList.Images.SetKeyName(1, EmbeddedStrings.LookupString(-896217757));

        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(414, 148);
        this.Controls.Add(this.chooseFileButton);
        this.Controls.Add(this.chooseFolderButton);
        this.Controls.Add(this.launchButton);
        this.Controls.Add(this.promptLabel);
        this.Controls.Add(this.pathBox);
        this.Name = EmbeddedStrings.LookupString(-896248741);
        this.Text = EmbeddedStrings.LookupString(-896248741);
        this.Controls.SetChildIndex(this.okButton, 0);
        this.Controls.SetChildIndex(this.cancelButton, 0);
        this.Controls.SetChildIndex(this.divider, 0);
        this.Controls.SetChildIndex(this.pathBox, 0);
        this.Controls.SetChildIndex(this.promptLabel, 0);
        this.Controls.SetChildIndex(this.launchButton, 0);
        this.Controls.SetChildIndex(this.chooseFolderButton, 0);
        this.Controls.SetChildIndex(this.chooseFileButton, 0);
        this.ResumeLayout(false);
    }

    /// <summary>
    /// Reads the box rather than the cached field, so edits made after SetPath are returned.
    /// </summary>
    internal string GetPath()
	{
        this.path = this.pathBox.Text;
        return this.path;
    }

    internal void SetPath(string s)
	{
        this.path = s;
        this.pathBox.Text = this.path;
    }

    //////////////////////////////////

    private void PathEditorForm_Load(object sender, System.EventArgs e)
	{
        // Skips tooltip and image setup while the form is hosted in the designer.
        if(this.DesignMode){
            return;
        }

        try{
            this.Cursor = Cursors.WaitCursor;

            this.toolTip.InitialDelay = 100;
            this.toolTip.SetToolTip (this.chooseFileButton, EmbeddedStrings.LookupString(-896248781));
            this.toolTip.SetToolTip (this.chooseFolderButton, EmbeddedStrings.LookupString(-896243933));
            this.toolTip.SetToolTip (this.launchButton, EmbeddedStrings.LookupString(-896248794));

            // Looks up images by the same keys assigned in InitializeComponent; a key that matches
            // nothing yields no image.
            this.chooseFileButton.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896214875)];
            this.chooseFolderButton.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896217757)];
            this.launchButton.Image = IconLibrary.LoadBitmapByName (EmbeddedStrings.LookupString(-896248587));
        }
        catch (Exception ex){
            AppUtilities.ShowError (this, ex);
        }
        finally{
            this.Cursor = Cursors.Default;
        }
    }

    private void ChooseFileButton_Click(object sender, System.EventArgs e)
	{
        try{
            this.Cursor = Cursors.WaitCursor;

            string dir = this.pathBox.Text;

            OpenFileDialog dialog = new OpenFileDialog();

            dialog.Title = ThemeCatalog.FontFamily;
            dialog.Filter = ThemeCatalog.ContentEncoding;

            // An existing file opens the dialog in its folder with its name preselected, e.g.
            // C:\data\a.txt gives folder C:\data and name a.txt. An existing folder opens in that
            // folder, and any other text leaves the dialog defaults.
            if(File.Exists(dir)){
                try{
                    FileInfo dirInfo = new FileInfo (dir);

                    dialog.InitialDirectory = dirInfo.DirectoryName;
                    dialog.FileName = dirInfo.Name;
                }
                catch{
                }
            }

            if(Directory.Exists(dir)){
                try{
                    dialog.InitialDirectory = dir;
                }
                catch{
                }
            }

            // Cancel leaves the box unchanged; the finally block still restores the cursor.
            if(DialogResult.Cancel == dialog.ShowDialog (this)){
                return;
            }

            this.pathBox.Text = dialog.FileName;
        }
        catch (Exception ex){
            AppUtilities.ShowError (this, ex);
        }
        finally{
            this.Cursor = Cursors.Default;
        }
    }

    private void ChooseFolderButton_Click(object sender, System.EventArgs e)
	{
        try{
            this.Cursor = Cursors.WaitCursor;

            string dir = this.pathBox.Text;

            FolderBrowserDialog dialog = new FolderBrowserDialog();

            dialog.Description = EmbeddedStrings.LookupString(-896248594);

            // Preselects the folder only when the box names an existing directory.
            if(Directory.Exists(dir)){
                try{
                    dialog.SelectedPath = dir;
                }
                catch{
                }
            }

            if(DialogResult.Cancel == dialog.ShowDialog (this)){
                return;
            }

            this.pathBox.Text = dialog.SelectedPath;
        }
        catch (Exception ex){
            AppUtilities.ShowError (this, ex);
        }
        finally{
            this.Cursor = Cursors.Default;
        }
    }

    private void LaunchButton_Click(object sender, System.EventArgs e)
	{
        try{
            this.Cursor = Cursors.WaitCursor;

            try{
                // Opens the location given by ThemeCatalog.ListLabel, independent of the box
                // contents. A false result shows a notice, and the inner catch swallows any
                // exception here, so the outer handler never sees it.
                if(!AppUtilities.TryOpenPath (ThemeCatalog.ListLabel)){
                    AppUtilities.ShowInfo (this, EmbeddedStrings.LookupString(-896248641));
                }
            }
            catch{
            }
        }
        catch (Exception ex){
            AppUtilities.ShowError (this, ex);
        }
        finally{
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Refuses an empty box by showing the prompt text as the message and returning focus to the
    /// box; whitespace-only text passes.
    /// </summary>
    protected override bool Validate()
    {
        string s = this.pathBox.Text;

        if(s == string.Empty){
            AppUtilities.ShowInfo (this, EmbeddedStrings.LookupString(-896247895));
            this.pathBox.Focus();
            return false;
        }

        return true;
    }
}
