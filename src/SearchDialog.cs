/*
 * A small OK/Cancel dialog holding one labeled text box: callers put text in with SetCaption and
 * read the user's entry back with GetCaption. InitializeComponent places the panel and text box
 * above the inherited buttons and divider.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.ComponentModel.Design;
using System.Windows.Forms.VisualStyles;

public sealed class SearchDialog : OkCancelDialog
{
    #region Designer generated code
    private System.Windows.Forms.ImageList imageList;
    private System.Data.DataTable dataTable;

    private string caption;

    // Required designer variable.
    private System.ComponentModel.IContainer components;

    private System.Windows.Forms.Panel panel;
    private LabeledTextBox labeledTextBox;


    public SearchDialog() {
        // InitializeComponent must run before GetCaption or SetCaption, since both use
        // labeledTextBox.
        InitializeComponent();
    }

    internal System.Windows.Forms.ImageList GetImageList() {
        return imageList;
    }
    
    internal void SetImageList(System.Windows.Forms.ImageList value) {
        imageList = value;
    }
    
    internal DataTable GetDataTable7() {
        return dataTable;
    }
    
    internal void SetDataTable7(System.Data.DataTable value) {
        dataTable = value;
    }

    /// <summary>
    /// Gets the text entered in the text box
    /// </summary>
    /// <returns>The entered text</returns>
    public string GetCaption() {
        // The cached caption is refreshed from the box on each read, so it holds the user's edits
        // rather than the last SetCaption value.
        caption = this.labeledTextBox.Text;
        return caption;

    }


    /// <summary>
    /// Sets the text shown in the text box
    /// </summary>
    /// <param name="value">The text to show</param>
    public void SetCaption(string value) {
        caption = value;
        this.labeledTextBox.Text = caption;
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing ) {
        // The base Dispose runs whether or not disposing is true.
        if( disposing ) {
            if( components != null ) {
                components.Dispose();
            }
        }
        base.Dispose( disposing );
    }

    /// <summary>
    /// Each SetChildIndex(…, 0) moves a control to the front, so the divider ends frontmost and the
    /// panel backmost.
    /// </summary>
    private void InitializeComponent()
    {
        this.panel = new System.Windows.Forms.Panel();
        this.labeledTextBox = new LabeledTextBox();
        this.panel.SuspendLayout();
        this.SuspendLayout();
        // 
        // cancelButton
        // 
        this.cancelButton.Location = new System.Drawing.Point(204, 68);
        this.cancelButton.TabIndex = 3;
        // 
        // okButton
        // 
        this.okButton.Location = new System.Drawing.Point(8, 68);
        this.okButton.TabIndex = 2;
        // 
        // divider
        // 
        this.divider.Location = new System.Drawing.Point(4, 60);
        this.divider.TabIndex = 1;
        // 
        // panel
        // 
        this.panel.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.panel.Controls.Add(this.labeledTextBox);
        this.panel.Location = new System.Drawing.Point(8, 8);
        this.panel.Name = EmbeddedStrings.LookupString(-896214149);
        this.panel.Size = new System.Drawing.Size(276, 46);
        this.panel.TabIndex = 0;
        // 
        // labeledTextBox
        // 
        this.labeledTextBox.SetLabelText(EmbeddedStrings.LookupString(-896213255));
        this.labeledTextBox.Dock = System.Windows.Forms.DockStyle.Top;
        this.labeledTextBox.Location = new System.Drawing.Point(0, 0);
        this.labeledTextBox.Name = EmbeddedStrings.LookupString(-896205948);
        this.labeledTextBox.Size = new System.Drawing.Size(276, 43);
        this.labeledTextBox.TabIndex = 0;
        // 
        // SearchDialog
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(292, 104);
        this.Controls.Add(this.panel);
        this.Name = EmbeddedStrings.LookupString(-896217955);
        this.Text = EmbeddedStrings.LookupString(-896217955);
        this.Controls.SetChildIndex(this.panel, 0);
        this.Controls.SetChildIndex(this.okButton, 0);
        this.Controls.SetChildIndex(this.cancelButton, 0);
        this.Controls.SetChildIndex(this.divider, 0);
        this.panel.ResumeLayout(false);
        this.ResumeLayout(false);

    }
    #endregion
}
