/*
 * Shows a small OK/cancel dialog with one labeled text box in a panel and returns the entered text
 * through GetInfoText. The constructor calls init, which moves the okButton, cancelButton and
 * divider inherited from OkCancelDialog; it relies on the base constructor, which runs first, to
 * have created them.
 */
using System.Windows.Forms;

public sealed class InfoDialog : OkCancelDialog

{
    private System.ComponentModel.IContainer components;
    private Panel panel;
    LabeledTextBox labeledTextBox;
    public InfoDialog() : base()
    {
        init();  //InitializeComponent
        this.Text = "暗号鍵変更";
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }


    /// <summary>
    /// The panel is anchored on every side so it resizes with the dialog, and the labeled text box
    /// is docked to its top so it spans the panel's width; the buttons sit below the divider.
    /// </summary>
    private void init()
    {
        this.panel = new Panel();
        this.labeledTextBox = new LabeledTextBox();
        this.panel.SuspendLayout();
        this.SuspendLayout();
        // 
        // cancelButton
        // 
        this.cancelButton.Location = new System.Drawing.Point(134, 68);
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
        this.divider.Size = new System.Drawing.Size(214, 2);
        this.divider.TabIndex = 1;
        // 
        // panel
        // 
        this.panel.Anchor = ((AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.panel.Controls.Add(this.labeledTextBox);
        this.panel.Location = new System.Drawing.Point(8, 8);
        this.panel.Name = "mzfeke";
        this.panel.Size = new System.Drawing.Size(206, 46);
        this.panel.TabIndex = 0;
        // 
        // labeledTextBox
        // 
        this.labeledTextBox.SetLabelText("暗号鍵");
        this.labeledTextBox.Dock = DockStyle.Top;
        this.labeledTextBox.Location = new System.Drawing.Point(0, 0);
        this.labeledTextBox.Name = "labeledTextBox";
        this.labeledTextBox.Size = new System.Drawing.Size(206, 43);
        this.labeledTextBox.TabIndex = 0;
        // 
        // InfoDialog
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(222, 104);
        this.Controls.Add(this.panel);
        this.Name = "暗号鍵変更";
        this.Text = "暗号鍵変更";
        // Each call moves its control to the front, so the panel ends first and okButton last in
        // z-order among these four.
        this.Controls.SetChildIndex(this.okButton, 0);
        this.Controls.SetChildIndex(this.cancelButton, 0);
        this.Controls.SetChildIndex(this.divider, 0);
        this.Controls.SetChildIndex(this.panel, 0);
        this.panel.ResumeLayout(false);
        this.ResumeLayout(false);

    }

    /// <summary>
    /// Returns the labeled box's Text as it stands at the time of the call, with no trimming or
    /// checks.
    /// </summary>
    internal string GetInfoText()
    {
        return labeledTextBox.Text;
    }

}
