/*
 * Lets the user pick an image file, shows a 16×16 thumbnail of it in a framed preview panel, and
 * edits a name that is filled from the file's base name. Callers pass values in and read them out
 * through Get/Set pairs. The getters read from the controls, so changes made in the dialog are
 * returned. Validate warns and returns false when the image or the name is missing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

public sealed class ImagePickerForm : OkCancelDialog
{
    private IContainer components;
    private Button buttonSelectImage;
    private Panel panelTypeColorBorder;
    private Panel panelTypeColoring;
    private GroupBox groupBox;
    private LabeledTextBox typeNameBox;
    /// <summary>
    /// 画像選択ボタンの表示が有効ならば真。既定は 真。
    /// </summary>
    private bool enableAddButton;
    private Image typeImageBefore;
    private string typeNameBefore;

    public ImagePickerForm()
    {
        InitializeComponent();
        Text = gardelor.Resources.Caption_EditTypeImageForm;
        // Filling the 32×32 border panel, whose padding is 1, leaves a one-pixel LightSlateGray
        // frame around the preview.
        panelTypeColoring.Dock = DockStyle.Fill;
        panelTypeColoring.BackgroundImageLayout = ImageLayout.Center;
        buttonSelectImage.Click += buttonSelectImage_Click;
        enableAddButton = true;
        typeImageBefore = null;
        typeNameBefore = String.Empty;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.buttonSelectImage = new System.Windows.Forms.Button();
        this.panelTypeColorBorder = new System.Windows.Forms.Panel();
        this.panelTypeColoring = new System.Windows.Forms.Panel();
        this.groupBox = new System.Windows.Forms.GroupBox();
        this.typeNameBox = new LabeledTextBox();
        this.panelTypeColorBorder.SuspendLayout();
        this.groupBox.SuspendLayout();
        this.SuspendLayout();
        // 
        // cancelButton
        // 
        this.cancelButton.Location = new System.Drawing.Point(186, 140);
        this.cancelButton.TabIndex = 3;
        // 
        // okButton
        // 
        this.okButton.Location = new System.Drawing.Point(8, 140);
        this.okButton.TabIndex = 2;
        // 
        // divider
        // 
        this.divider.Location = new System.Drawing.Point(4, 132);
        this.divider.Size = new System.Drawing.Size(266, 2);
        this.divider.TabIndex = 1;
        // 
        // buttonSelectImage
        // 
        this.buttonSelectImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.buttonSelectImage.Location = new System.Drawing.Point(140, 28);
        this.buttonSelectImage.Name = "buttonSelectImage";
        this.buttonSelectImage.Size = new System.Drawing.Size(108, 28);
        this.buttonSelectImage.TabIndex = 1;
        this.buttonSelectImage.Text = "……";
        this.buttonSelectImage.UseVisualStyleBackColor = true;
        // 
        // panelTypeColorBorder
        // 
        this.panelTypeColorBorder.BackColor = System.Drawing.Color.LightSlateGray;
        this.panelTypeColorBorder.Controls.Add(this.panelTypeColoring);
        this.panelTypeColorBorder.Location = new System.Drawing.Point(12, 24);
        this.panelTypeColorBorder.Name = "panelTypeColorBorder";
        this.panelTypeColorBorder.Padding = new System.Windows.Forms.Padding(1);
        this.panelTypeColorBorder.Size = new System.Drawing.Size(32, 32);
        this.panelTypeColorBorder.TabIndex = 0;
        // 
        // panelTypeColoring
        // 
        this.panelTypeColoring.BackColor = System.Drawing.Color.White;
        this.panelTypeColoring.Location = new System.Drawing.Point(4, 4);
        this.panelTypeColoring.Name = "panelTypeColoring";
        this.panelTypeColoring.Size = new System.Drawing.Size(24, 22);
        this.panelTypeColoring.TabIndex = 0;
        // 
        // groupBox
        // 
        this.groupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
        | System.Windows.Forms.AnchorStyles.Right)));
        this.groupBox.Controls.Add(this.typeNameBox);
        this.groupBox.Controls.Add(this.buttonSelectImage);
        this.groupBox.Controls.Add(this.panelTypeColorBorder);
        this.groupBox.Location = new System.Drawing.Point(8, 12);
        this.groupBox.Name = "groupBox";
        this.groupBox.Size = new System.Drawing.Size(256, 112);
        this.groupBox.TabIndex = 0;
        this.groupBox.TabStop = false;
        this.groupBox.Text = "種類（下図）";
        // 
        // typeNameBox
        // 
        this.typeNameBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
        | System.Windows.Forms.AnchorStyles.Right)));
        this.typeNameBox.SetLabelText(EmbeddedStrings.LookupString(-896213255));
        this.typeNameBox.Location = new System.Drawing.Point(12, 60);
        this.typeNameBox.Name = "typeNameBox";
        this.typeNameBox.Size = new System.Drawing.Size(236, 43);
        this.typeNameBox.TabIndex = 2;
        // 
        // ImagePickerForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(274, 176);
        this.Controls.Add(this.groupBox);
        this.Name = "EditTypeImageForm";
        this.Text = "半透明を含む画像";
        this.Controls.SetChildIndex(this.okButton, 0);
        this.Controls.SetChildIndex(this.cancelButton, 0);
        this.Controls.SetChildIndex(this.divider, 0);
        this.Controls.SetChildIndex(this.groupBox, 0);
        this.panelTypeColorBorder.ResumeLayout(false);
        this.groupBox.ResumeLayout(false);
        this.ResumeLayout(false);

    }

    public bool GetBrowseVisible()
    {
        return this.enableAddButton;
    }

    public void SetBrowseVisible(bool value)
    {
        this.enableAddButton = value;
        // The flag is kept separately, so GetBrowseVisible returns the value last set.
        buttonSelectImage.Visible = enableAddButton;
    }

    public Image GetPreviewImage()
    {
        // Reads the panel rather than the field, so a thumbnail chosen with the button is
        // returned; the field is overwritten as a side effect.
        this.typeImageBefore = panelTypeColoring.BackgroundImage;
        return this.typeImageBefore;
    }

    public void SetPreviewImage(Image value)
    {
        this.typeImageBefore = value;
        panelTypeColoring.BackgroundImage = typeImageBefore;
    }

    public string GetPath()
    {
        this.typeNameBefore = typeNameBox.Text;
        return this.typeNameBefore;
    }

    public void SetPath(String value)
    {
        this.typeNameBefore = value;
        typeNameBox.Text = typeNameBefore;
    }

    private void buttonSelectImage_Click(Object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            String path = OldSelectImageFileDialog();
            // An empty path means the file dialog was cancelled; the finally block still restores
            // the cursor.
            if (path.Length == 0)
            {
                return;
            }
            Size size = new Size(16, 16);
            Image image = AppUtilities.LoadThumbnail(path, size);
            // A null thumbnail still replaces the preview and clears it, while the name box keeps
            // its old text.
            panelTypeColoring.BackgroundImage = image;
            if (image != null)
            {
                String text = Path.GetFileNameWithoutExtension(path);
                typeNameBox.Text = text;
            }
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    private String OldSelectImageFileDialog()
    {
        OpenFileDialog dialog = new OpenFileDialog();
        dialog.Filter = ThemeCatalog.HeaderText;
        dialog.Title  = ThemeCatalog.FontFamily;
        // Only Cancel gives an empty string; any other result returns FileName.
        if (DialogResult.Cancel == dialog.ShowDialog(this))
        {
            return String.Empty;
        }
        String path = dialog.FileName;
        return path;
    }

    protected override bool Validate()
    {
        // The image is checked first, so a missing name is reported only once an image exists, and
        // only that case moves focus.
        if (GetPreviewImage() == null)
        {
            AppUtilities.ShowWarning(gardelor.Resources.Message_InputImage);
            return false;
        }
        if (GetPath().Length == 0)
        {
            AppUtilities.ShowWarning(gardelor.Resources.Message_InputTypeName);
            typeNameBox.Focus();
            return false;
        }
        return true;
    }
}
