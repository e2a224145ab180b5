/*
 * A user control with a caption above three text boxes, which are separated by two labels; the
 * contents of the boxes are joined into one string for callers in this assembly.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

public sealed class RangeInput : System.Windows.Forms.UserControl
{
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.TextBox firstTextBox;
    private System.Windows.Forms.Label firstSeparatorLabel;
    private System.Windows.Forms.Label secondSeparatorLabel;
    private System.Windows.Forms.TextBox secondTextBox;
    private System.Windows.Forms.TextBox thirdTextBox;
    private System.Windows.Forms.Label captionLabel;

    public RangeInput()
    {
        InitializeComponent();

        if (!this.DesignMode)
        {
            firstTextBox.Focus();
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing == true && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        firstTextBox = new System.Windows.Forms.TextBox();
        firstSeparatorLabel = new System.Windows.Forms.Label();
        secondSeparatorLabel = new System.Windows.Forms.Label();
        secondTextBox = new System.Windows.Forms.TextBox();
        thirdTextBox = new System.Windows.Forms.TextBox();
        captionLabel = new System.Windows.Forms.Label();
        this.SuspendLayout();


        firstTextBox.Location = new System.Drawing.Point(4, 28);
        firstTextBox.Name = EmbeddedStrings.LookupString(-896253646);
        firstTextBox.Size = new System.Drawing.Size(80, 19);
        firstTextBox.TabIndex = 1;
        firstSeparatorLabel.Location = new System.Drawing.Point(88, 28);
        firstSeparatorLabel.Name = EmbeddedStrings.LookupString(-896205841);
        firstSeparatorLabel.Size = new System.Drawing.Size(24, 19);
        firstSeparatorLabel.TabIndex = 2;
        firstSeparatorLabel.Text = EmbeddedStrings.LookupString(-896253664);
        firstSeparatorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        secondSeparatorLabel.Location = new System.Drawing.Point(200, 28);
        secondSeparatorLabel.Name = EmbeddedStrings.LookupString(-896205901);
        secondSeparatorLabel.Size = new System.Drawing.Size(24, 19);
        secondSeparatorLabel.TabIndex = 4;
        secondSeparatorLabel.Text = EmbeddedStrings.LookupString(-896253664);
        secondSeparatorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        secondTextBox.Location = new System.Drawing.Point(116, 28);
        secondTextBox.Name = EmbeddedStrings.LookupString(-896253656);
        secondTextBox.Size = new System.Drawing.Size(80, 19);
        secondTextBox.TabIndex = 3;
        thirdTextBox.Location = new System.Drawing.Point(228, 28);
        thirdTextBox.Name = EmbeddedStrings.LookupString(-896253666);
        thirdTextBox.Size = new System.Drawing.Size(80, 19);
        thirdTextBox.TabIndex = 5;
        captionLabel.Location = new System.Drawing.Point(4, 4);
        captionLabel.Name = EmbeddedStrings.LookupString(-896206730);
        captionLabel.Size = new System.Drawing.Size(300, 20);
        captionLabel.TabIndex = 0;
        captionLabel.Text = EmbeddedStrings.LookupString(-896253684);
        captionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;


        this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 12.0F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(captionLabel);
        this.Controls.Add(thirdTextBox);
        this.Controls.Add(secondSeparatorLabel);
        this.Controls.Add(secondTextBox);
        this.Controls.Add(firstSeparatorLabel);
        this.Controls.Add(firstTextBox);
        this.Name = EmbeddedStrings.LookupString(-896253477);
        this.Size = new System.Drawing.Size(312, 52);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    /// <summary>
    /// Joins the three boxes in tab order, with the same looked-up separator between each pair;
    /// empty boxes still get their separators, so three empty boxes give just the two separators.
    /// </summary>
    internal string GetCombinedText()
    {
        return firstTextBox.Text + EmbeddedStrings.LookupString(-896231958) + secondTextBox.Text + EmbeddedStrings.LookupString(-896231958) + thirdTextBox.Text;
    }
}
