using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Chart = System.Windows.Forms.DataVisualization.Charting.Chart;

/// <summary>
/// Shows a picture of a chart in a window of its own, from which it is copied to the clipboard or
/// saved as an image file.
/// </summary>
internal class ChartPreviewDialog : Form
{
    private ToolStrip toolStrip;
    private ToolStripButton copyButton;
    private ToolStripButton saveButton;
    private PictureBox pictureBox;

    public ChartPreviewDialog()
    {
        this.toolStrip = new ToolStrip();
        this.copyButton = new ToolStripButton();
        this.saveButton = new ToolStripButton();
        this.pictureBox = new PictureBox();
        this.SuspendLayout();
        this.toolStrip.GripStyle = ToolStripGripStyle.Hidden;
        this.toolStrip.Items.AddRange(new ToolStripItem[] { this.copyButton, this.saveButton });
        this.copyButton.Name = "copyButton";
        this.copyButton.Text = "Copy";
        this.copyButton.Click += new EventHandler(this.CopyButtonClick);
        this.saveButton.Name = "saveButton";
        this.saveButton.Text = "Save";
        this.saveButton.Click += new EventHandler(this.SaveButtonClick);
        this.pictureBox.BackColor = Color.White;
        this.pictureBox.Dock = DockStyle.Fill;
        this.pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
        this.Controls.Add(this.pictureBox);
        this.Controls.Add(this.toolStrip);
        this.ClientSize = new Size(720, 480);
        this.MinimizeBox = false;
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    /// <summary>
    /// Takes a picture of the chart as it is drawn now; the window is titled with its first title.
    /// </summary>
    internal void SetChart(Chart chart)
    {
        using (MemoryStream stream = new MemoryStream())
        {
            chart.SaveImage(stream, ImageFormat.Png);
            this.pictureBox.Image = new Bitmap(stream);
        }
        this.Text = chart.Titles.Count > 0 ? chart.Titles[0].Text : chart.Text;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.pictureBox.Image != null)
        {
            this.pictureBox.Image.Dispose();
        }
        base.Dispose(disposing);
    }

    private void CopyButtonClick(object sender, EventArgs e)
    {
        try
        {
            Clipboard.SetImage(this.pictureBox.Image);
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
    }

    private void SaveButtonClick(object sender, EventArgs e)
    {
        using (SaveFileDialog save = new SaveFileDialog())
        {
            save.Filter = "PNG (*.png)|*.png";
            save.FileName = this.Text;
            if (save.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            try
            {
                this.pictureBox.Image.Save(save.FileName, ImageFormat.Png);
            }
            catch (Exception ex)
            {
                AppUtilities.ShowError(this, ex);
            }
        }
    }
}
