/*
 * Extends OkCancelDialog with a status strip holding a progress bar, hidden at start, and a label
 * that stretches across the remaining width. The form is made resizable with minimize and maximize
 * boxes. Derived forms report progress through the protected fields or the getters.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public class StatusBarForm : OkCancelDialog
{
    private string _defaultStatusMessage;
    private IContainer _components;
    protected StatusStrip StatusBar;
    protected ToolStripStatusLabel StatusLabel;
    protected ToolStripProgressBar ProgressBar;

    public StatusBarForm()
    {
        InitializeComponent();

        this.FormBorderStyle = FormBorderStyle.Sizable;
        this.MaximizeBox = true;
        this.MinimizeBox = true;

        this.StatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.ProgressBar.Visible = false;
    }

    /// <summary>
    /// Returns the last value passed to SetStatusText, not the label's current text, so text
    /// written through GetStatusLabel is not reflected here.
    /// </summary>
    internal string GetStatusText()
    {
        return _defaultStatusMessage;
    }

    internal void SetStatusText(string value)
    {
        _defaultStatusMessage = value;
        this.StatusLabel.Text = _defaultStatusMessage;
    }

    internal ToolStripStatusLabel GetStatusLabel()
    {
        return this.StatusLabel;
    }

    internal ToolStripProgressBar GetProgressBar()
    {
        return this.ProgressBar;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && _components != null)
        {
            _components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Moves the inherited OK and Cancel buttons and divider above the status strip, which is
    /// docked along the bottom of a 292 by 266 client area.
    /// </summary>
    private void InitializeComponent()
    {
        this.StatusBar = new System.Windows.Forms.StatusStrip();
        this.StatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
        this.ProgressBar = new System.Windows.Forms.ToolStripProgressBar();
        this.StatusBar.SuspendLayout();
        this.SuspendLayout();
        //
        //cancelButton
        //
        this.cancelButton.Location = new System.Drawing.Point(204, 208);
        //
        //okButton
        //
        this.okButton.Location = new System.Drawing.Point(8, 208);
        //
        //divider
        //
        this.divider.Location = new System.Drawing.Point(4, 200);
        //
        //StatusBar
        //
        this.StatusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.ProgressBar,
        this.StatusLabel});
        this.StatusBar.Location = new System.Drawing.Point(0, 244);
        this.StatusBar.Name = "StatusStrip";
        this.StatusBar.Size = new System.Drawing.Size(292, 22);
        this.StatusBar.TabIndex = 3;
        this.StatusBar.Text = "StatusStrip";
        //
        //StatusLabel
        //
        this.StatusLabel.AutoSize = false;
        this.StatusLabel.Name = "StatusMessageToolStripStatusLabel";
        this.StatusLabel.Size = new System.Drawing.Size(175, 17);
        this.StatusLabel.Spring = true;
        //
        //ProgressBar
        //
        this.ProgressBar.Name = "StatusProgressBar";
        this.ProgressBar.Size = new System.Drawing.Size(100, 16);
        //
        //StatusBarForm
        //
        this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 12.0f);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(292, 266);
        this.Controls.Add(this.StatusBar);
        this.Name = "MessageShowingForm";
        this.Text = "MessageShowingForm";
        this.Controls.SetChildIndex(this.StatusBar, 0);
        this.Controls.SetChildIndex(this.okButton, 0);
        this.Controls.SetChildIndex(this.cancelButton, 0);
        this.Controls.SetChildIndex(this.divider, 0);
        this.StatusBar.ResumeLayout(false);
        this.StatusBar.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
