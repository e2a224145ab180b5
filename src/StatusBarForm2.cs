using System.Windows.Forms;

/// <summary>
/// A window with a status strip at its foot: a hidden progress bar and a springing message label.
/// </summary>
public class StatusBarForm2 : DataBoundForm
{
    protected StatusStrip statusStrip;
    private ToolStripStatusLabel statusLabel;
    private ToolStripProgressBar progressBar;

    public StatusBarForm2()
    {
        this.statusStrip = new StatusStrip();
        this.statusLabel = new ToolStripStatusLabel();
        this.progressBar = new ToolStripProgressBar();
        this.statusStrip.SuspendLayout();
        this.SuspendLayout();
        this.statusStrip.Items.AddRange(new ToolStripItem[] { this.progressBar, this.statusLabel });
        this.statusStrip.Name = "statusStrip";
        this.statusLabel.Name = "statusLabel";
        this.statusLabel.Spring = true;
        this.statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.progressBar.Name = "progressBar";
        this.progressBar.Visible = false;
        this.Controls.Add(this.statusStrip);
        this.statusStrip.ResumeLayout(false);
        this.statusStrip.PerformLayout();
        this.ResumeLayout(false);
    }

    internal ToolStripStatusLabel GetStatusLabel()
    {
        return this.statusLabel;
    }

    internal ToolStripProgressBar GetProgressBar()
    {
        return this.progressBar;
    }
}
