/// <summary>
/// Chart control with its own right-click menu holding one pop-out entry, bound to Ctrl+P, that
/// opens a ChartPreviewDialog showing this chart, modal to the hosting form. The constructor first
/// builds the menu and image list in InitializeComponent, then attaches the menu, the click handler
/// and the entry's icon.
/// </summary>
internal sealed class ContextMenuChart : System.Windows.Forms.DataVisualization.Charting.Chart {
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.ContextMenuStrip contextMenu;
    private System.Windows.Forms.ToolStripMenuItem popOutMenuItem;
    private System.Windows.Forms.ImageList imageList;

    public ContextMenuChart()
      {
        InitializeComponent();
        this.ContextMenuStrip = contextMenu;
        this.popOutMenuItem.Click += new System.EventHandler(this.PopOutMenuItem_Click);
        // The key must match a name given by SetKeyName in InitializeComponent (index 10), or the
        // entry gets no image.
        this.popOutMenuItem.Image = imageList.Images["Imgcctresize24x24.png"];
        this.TabStop = false;
    }

    protected override void
    Dispose(bool disposing)
      {
        if (disposing && this.components != null) {
          this.components.Dispose();
        }
        base.Dispose(disposing);
      }

    private void
    InitializeComponent()
      {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContextMenuChart));
        this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.popOutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.imageList = new System.Windows.Forms.ImageList(this.components);
        this.contextMenu.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)this).BeginInit();
        this.SuspendLayout();
        System.Windows.Forms.ToolStripItemCollection menuItems = this.contextMenu.Items;
        System.Windows.Forms.ToolStripItem[] items = new System.Windows.Forms.ToolStripItem[] { this.popOutMenuItem };
        menuItems.AddRange(items);
        this.contextMenu.Name = "cmsplot";
        this.contextMenu.Size = new System.Drawing.Size(178, 26);
        this.popOutMenuItem.Name = "tsmpop";
        this.popOutMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P));
        this.popOutMenuItem.Size = new System.Drawing.Size(177, 22);
        this.popOutMenuItem.Text = "Pop";
        this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgli.ImageStream")));
        this.imageList.TransparentColor = System.Drawing.Color.Transparent;
        this.imageList.Images.SetKeyName(0, "Application16x16.png");
        this.imageList.Images.SetKeyName(1, "Documentrefresh24x24.png");
        this.imageList.Images.SetKeyName(2, "Blankfileleft24x24.png");
        this.imageList.Images.SetKeyName(3, "Blankfile24x24.png");
        this.imageList.Images.SetKeyName(4, "Blankfileright24x24.png");
        this.imageList.Images.SetKeyName(5, "Autoscale20x20.png");
        this.imageList.Images.SetKeyName(6, "Autoscaledown24x24.png");
        this.imageList.Images.SetKeyName(7, "Autoscaleup24x24.png");
        this.imageList.Images.SetKeyName(8, "Mag16x16.png");
        this.imageList.Images.SetKeyName(9, "Lighting24x24.png");
        this.imageList.Images.SetKeyName(10, "Imgcctresize24x24.png");
        this.imageList.Images.SetKeyName(11, "Imgwtilstart24x24.png");
        this.contextMenu.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)this).EndInit();
        this.ResumeLayout(false);
      }

    private void
    PopOutMenuItem_Click(object sender, System.EventArgs e)
      {
        try {
          this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
          ShowPreview(this);
        }
        catch (System.Exception ex) {
          AppUtilities.ShowError(this, ex);
        }
        finally {
          // The cursor is reset whether the preview opened, closed or threw.
          this.Cursor = System.Windows.Forms.Cursors.Default;
        }
      }

    private void
    ShowPreview(System.Windows.Forms.DataVisualization.Charting.Chart chart)
      {
        ChartPreviewDialog dialog = new ChartPreviewDialog();

        try {
          dialog.SetChart(chart);
          dialog.ShowDialog(this.FindForm());
        }
        finally {
          ((System.IDisposable)dialog).Dispose();
        }
      }
}
