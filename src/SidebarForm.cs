using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

public sealed class SidebarForm : DataBoundForm {
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Panel handlePanel;
    private System.Windows.Forms.Panel handleButton;
    private GradientPanel2 contentPanel;
    private System.Windows.Forms.ContextMenuStrip contextMenu;
    private System.Windows.Forms.ToolStripMenuItem toggleMenuItem;
    private DelayedToolTip toolTip;
    private System.Windows.Forms.ImageList verticalHandleImages;
    private System.Windows.Forms.ImageList horizontalHandleImages;
    private System.Windows.Forms.ImageList menuImages;
    private System.Windows.Forms.ToolStripSeparator menuSeparator;
    private System.Windows.Forms.ToolStripMenuItem admitMenuItem;
    private System.Windows.Forms.ToolStripMenuItem departMenuItem;
    private System.Windows.Forms.ToolStripMenuItem carMenuItem;
    private RecordBrowser2 recordBrowser;
    private GroupedItemsView groupedView;
    private ShellBrowser shellBrowser;
    private GradientPanel2 recordPage;
    private GradientPanel2 groupedPage;
    private GradientPanel2 shellPage;
    private System.Windows.Forms.Panel tabStrip;
    private CaptionLabel recordTab;
    private CaptionLabel groupedTab;
    private CaptionLabel shellTab;
    private System.Data.DataTable keyTable;
    private System.Data.DataTable valueTable;
    private System.Data.DataTable valueDetailTable;
    private System.Data.DataTable treeTable;
    private DockEdge dockEdge;
    int expandedLeft;
    int expandedTop;
    int expandedWidth;
    int expandedHeight;
    private DisplayStyle activeTab;
    private static readonly int ResizeBorder = 5;
    private System.Windows.Forms.Timer screenTimer;
    private bool expanded;
    int screenWidth;
    int screenHeight;
    private System.Drawing.Image leftEdgeImage;
    private System.Drawing.Image topEdgeImage;
    private System.Drawing.Image rightEdgeImage;
    private System.Drawing.Image bottomEdgeImage;
    private static readonly System.Drawing.Size HandleSize = new Size(20, 60);
    private static readonly int ContentPadding = 5;
    private bool dragging;
    private Point dragOrigin;
    private int resizeBorder = ResizeBorder;
    private static System.Drawing.Size ExpandedMinimumSize = new System.Drawing.Size(200, 200);
    private static System.Drawing.Size CollapsedMinimumSize = new System.Drawing.Size(0, 0);
    private static readonly System.Drawing.Color HandleTransparentColor = System.Drawing.Color.FromArgb(128, 128, 128);
    public SidebarForm() {
        InitializeComponent();
        this.Text = ThemeCatalog.LeadingBracket;
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.Manual;
        this.TransparencyKey = HandleTransparentColor;
        this.TopMost = true;
        this.MinimumSize = CollapsedMinimumSize;
        Rectangle workingArea = Screen.PrimaryScreen.WorkingArea;
        screenWidth = workingArea.Width;
        screenHeight = workingArea.Height;
        expanded = false;
        // The handle panel starts square at 20x20; OnHandlePanelDockChanged later sizes the handle
        // inside it.
        this.handlePanel.Size = new Size(HandleSize.Width, HandleSize.Width);
        this.handlePanel.BackColor = HandleTransparentColor;
        this.contentPanel.Dock = DockStyle.Fill;
        this.tabStrip.Dock = DockStyle.Top;
        this.shellPage.Dock = DockStyle.Fill;
        this.groupedPage.Dock = DockStyle.Fill;
        this.recordPage.Dock = DockStyle.Fill;
        this.shellBrowser.Dock = DockStyle.Fill;
        this.groupedView.Dock = DockStyle.Fill;
        this.recordBrowser.Dock = DockStyle.Fill;
        this.contentPanel.SetInnerBorderVisible(false);
        this.contentPanel.SetBorderDarkColor(Color.FromArgb(0, 94, 127));
        this.contentPanel.SetGradientStartColor(Color.FromArgb(128, 221, 255));
        this.contentPanel.SetGradientEndColor(Color.FromArgb(239, 251, 255));
        this.contentPanel.SetGradientDirection(GradientStyle2.Vertical);
        this.contentPanel.Padding = new Padding(ContentPadding);
        this.shellPage.Padding = new Padding(4);
        this.groupedPage.Padding = new Padding(4);
        this.recordPage.Padding = new Padding(4);
        this.shellBrowser.SetReadOnly(true);
        this.recordBrowser.SetReadOnly(true);
        this.shellBrowser.GetListView().BorderStyle = BorderStyle.None;
        this.groupedView.ListView().BorderStyle = BorderStyle.None;
        this.recordBrowser.GetRecordList().BorderStyle = BorderStyle.None;
        this.handleButton.ContextMenuStrip = this.contextMenu;

        this.Load += this.OnFormLoad;
        this.handleButton.MouseDown += this.OnHandleButtonMouseDown;
        this.handleButton.MouseMove += this.OnHandleButtonMouseMove;
        this.handleButton.MouseUp += this.OnHandleButtonMouseUp;
        this.handleButton.MouseClick += this.OnHandleButtonMouseClick;
        this.handleButton.MouseDoubleClick += this.OnHandleButtonMouseDoubleClick;
        this.handlePanel.DockChanged += this.OnHandlePanelDockChanged;
        this.handlePanel.MouseMove += this.OnHandlePanelMouseMove;
        this.contextMenu.Opening += this.OnContextMenuOpening;
        this.toggleMenuItem.Click += this.OnToggleMenuItemClick;
        this.admitMenuItem.Click += this.OnAdmitMenuItemClick;
        this.departMenuItem.Click += this.OnDepartMenuItemClick;
        this.carMenuItem.Click += this.OnCarMenuItemClick;

        // Runs UpdateLayout before the edge images are loaded, so no background image is applied
        // yet; DockEdge.None leaves the location at (0,0).
        this.SetDockEdge(DockEdge.None);
        this.Activated += this.OnFormActivated;
        this.Deactivate += this.OnFormDeactivate;
        this.Resize += this.OnFormResize;
        this.leftEdgeImage = this.verticalHandleImages.Images[EmbeddedStrings.LookupString(-896233813)];
        this.rightEdgeImage = this.verticalHandleImages.Images[EmbeddedStrings.LookupString(-896233840)];

        this.topEdgeImage = this.horizontalHandleImages.Images[EmbeddedStrings.LookupString(-896233828)];
        this.bottomEdgeImage = this.horizontalHandleImages.Images[EmbeddedStrings.LookupString(-896233846)];
        this.admitMenuItem.Image = this.menuImages.Images[EmbeddedStrings.LookupString(-896266567)];
        this.departMenuItem.Image = this.menuImages.Images[EmbeddedStrings.LookupString(-896158515)];
        this.carMenuItem.Image = this.menuImages.Images[EmbeddedStrings.LookupString(-896158533)];

        this.handleButton.MouseEnter += this.OnHandleButtonMouseEnter;
        this.toolTip.SetToolTip(this.handleButton, EmbeddedStrings.LookupString(-896233683));

        this.contentPanel.MouseDown += this.OnContentPanelMouseDown;
        this.contentPanel.MouseMove += this.OnContentPanelMouseMove;

        this.shellTab.SetText(EmbeddedStrings.LookupString(-896217744));
        this.groupedTab.SetText(EmbeddedStrings.LookupString(-896211391));
        this.recordTab.SetText(EmbeddedStrings.LookupString(-896210795));
        this.shellTab.SetTextColor(Color.White);
        this.groupedTab.SetTextColor(Color.White);
        this.recordTab.SetTextColor(Color.White);

        this.shellTab.SetHighlightColor(this.shellPage.GetGradientStartColor());
        this.groupedTab.SetHighlightColor(this.groupedPage.GetGradientStartColor());
        this.recordTab.SetHighlightColor(this.recordPage.GetGradientStartColor());

        this.shellTab.Click += this.OnTabClick;
        this.groupedTab.Click += this.OnTabClick;
        this.recordTab.Click += this.OnTabClick;

        // Runs after the tab click handlers are attached, and makes the first page the only
        // visible one.
        this.SetActiveTab(DisplayStyle.Admit);

        this.handleButton.MouseMove += this.OnChildMouseMove;
        this.handlePanel.MouseMove += this.OnChildMouseMove;
        this.tabStrip.MouseMove += this.OnChildMouseMove;
        this.shellPage.MouseMove += this.OnChildMouseMove;
        this.groupedPage.MouseMove += this.OnChildMouseMove;
        this.recordPage.MouseMove += this.OnChildMouseMove;
        this.shellBrowser.MouseMove += this.OnChildMouseMove;
        this.groupedView.MouseMove += this.OnChildMouseMove;
        this.recordBrowser.MouseMove += this.OnChildMouseMove;
    }

    protected override void Dispose(bool disposing) {
        if (disposing) {
            if (this.components != null) {
                this.components.Dispose();
            }
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent() {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SidebarForm));
        this.handlePanel = new System.Windows.Forms.Panel();
        this.handleButton = new System.Windows.Forms.Panel();
        this.contentPanel = new GradientPanel2();
        this.recordPage = new GradientPanel2();
        this.recordBrowser = new RecordBrowser2();
        this.groupedPage = new GradientPanel2();
        this.groupedView = new GroupedItemsView();
        this.shellPage = new GradientPanel2();
        this.shellBrowser = new ShellBrowser();
        this.tabStrip = new System.Windows.Forms.Panel();
        this.recordTab = new CaptionLabel();
        this.groupedTab = new CaptionLabel();
        this.shellTab = new CaptionLabel();
        this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.toggleMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.menuSeparator = new System.Windows.Forms.ToolStripSeparator();
        this.admitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.departMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.carMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolTip = new DelayedToolTip();
        this.verticalHandleImages = new System.Windows.Forms.ImageList(this.components);
        this.horizontalHandleImages = new System.Windows.Forms.ImageList(this.components);
        this.menuImages = new System.Windows.Forms.ImageList(this.components);
        this.handlePanel.SuspendLayout();
        this.contentPanel.SuspendLayout();
        this.recordPage.SuspendLayout();
        this.groupedPage.SuspendLayout();
        this.shellPage.SuspendLayout();
        this.tabStrip.SuspendLayout();
        this.contextMenu.SuspendLayout();
        this.SuspendLayout();
        this.handlePanel.Controls.Add(this.handleButton);
        this.handlePanel.Location = new System.Drawing.Point(8, 8);
        this.handlePanel.Name = EmbeddedStrings.LookupString(-896233515);
        this.handlePanel.Size = new System.Drawing.Size(200, 24);
        this.handlePanel.TabIndex = 4;
        this.handleButton.Location = new System.Drawing.Point(68, 0);
        this.handleButton.Name = EmbeddedStrings.LookupString(-896233532);
        this.handleButton.Size = new System.Drawing.Size(80, 20);
        this.handleButton.TabIndex = 6;
        this.contentPanel.Controls.Add(this.recordPage);
        this.contentPanel.Controls.Add(this.groupedPage);
        this.contentPanel.Controls.Add(this.shellPage);
        this.contentPanel.Controls.Add(this.tabStrip);
        this.contentPanel.SetGradientDirection(GradientStyle2.Vertical);
        this.contentPanel.Location = new System.Drawing.Point(12, 56);
        this.contentPanel.Name = EmbeddedStrings.LookupString(-896209432);
        this.contentPanel.Size = new System.Drawing.Size(268, 408);
        this.contentPanel.TabIndex = 6;
        this.recordPage.Controls.Add(this.recordBrowser);
        this.recordPage.SetGradientEndColor(System.Drawing.Color.FromArgb(192, 192, 0));
        this.recordPage.Location = new System.Drawing.Point(20, 204);
        this.recordPage.Name = EmbeddedStrings.LookupString(-896158551);
        this.recordPage.Padding = new System.Windows.Forms.Padding(4);
        this.recordPage.SetInnerBorderVisible(false);
        this.recordPage.SetOuterBorderVisible(false);
        this.recordPage.Size = new System.Drawing.Size(192, 188);
        this.recordPage.SetGradientStartColor(System.Drawing.Color.FromArgb(255, 255, 192));
        this.recordPage.TabIndex = 5;
        this.recordBrowser.Location = new System.Drawing.Point(8, 12);
        this.recordBrowser.Name = EmbeddedStrings.LookupString(-896214053);
        this.recordBrowser.Size = new System.Drawing.Size(144, 136);
        this.recordBrowser.TabIndex = 2;
        this.recordBrowser.SetTitle(EmbeddedStrings.LookupString(-896214095));
        this.groupedPage.Controls.Add(this.groupedView);
        this.groupedPage.SetGradientEndColor(System.Drawing.Color.FromArgb(0, 192, 0));
        this.groupedPage.Location = new System.Drawing.Point(132, 72);
        this.groupedPage.Name = EmbeddedStrings.LookupString(-896158564);
        this.groupedPage.Padding = new System.Windows.Forms.Padding(4);
        this.groupedPage.SetInnerBorderVisible(false);
        this.groupedPage.SetOuterBorderVisible(false);
        this.groupedPage.Size = new System.Drawing.Size(128, 124);
        this.groupedPage.SetGradientStartColor(System.Drawing.Color.FromArgb(192, 255, 192));
        this.groupedPage.TabIndex = 4;
        this.groupedView.Location = new System.Drawing.Point(4, 4);
        this.groupedView.Name = EmbeddedStrings.LookupString(-896158577);
        this.groupedView.Size = new System.Drawing.Size(64, 68);
        this.groupedView.TabIndex = 1;
        this.shellPage.Controls.Add(this.shellBrowser);
        this.shellPage.SetGradientEndColor(System.Drawing.Color.FromArgb(192, 0, 192));
        this.shellPage.Location = new System.Drawing.Point(12, 68);
        this.shellPage.Name = EmbeddedStrings.LookupString(-896158365);
        this.shellPage.Padding = new System.Windows.Forms.Padding(4);
        this.shellPage.SetInnerBorderVisible(false);
        this.shellPage.SetOuterBorderVisible(false);
        this.shellPage.Size = new System.Drawing.Size(100, 124);
        this.shellPage.SetGradientStartColor(System.Drawing.Color.FromArgb(255, 192, 255));
        this.shellPage.TabIndex = 3;
        this.shellBrowser.Location = new System.Drawing.Point(8, 12);
        this.shellBrowser.Name = EmbeddedStrings.LookupString(-896240823);
        this.shellBrowser.Size = new System.Drawing.Size(80, 84);
        this.shellBrowser.TabIndex = 0;
        this.tabStrip.BackColor = System.Drawing.Color.Transparent;
        this.tabStrip.Controls.Add(this.recordTab);
        this.tabStrip.Controls.Add(this.groupedTab);
        this.tabStrip.Controls.Add(this.shellTab);
        this.tabStrip.Location = new System.Drawing.Point(8, 8);
        this.tabStrip.Name = EmbeddedStrings.LookupString(-896158379);
        this.tabStrip.Size = new System.Drawing.Size(200, 24);
        this.tabStrip.TabIndex = 6;
        this.recordTab.Location = new System.Drawing.Point(124, 0);
        this.recordTab.Name = EmbeddedStrings.LookupString(-896158400);
        this.recordTab.Size = new System.Drawing.Size(60, 24);
        this.recordTab.TabIndex = 2;
        this.recordTab.SetText(EmbeddedStrings.LookupString(-896214493));
        this.groupedTab.Location = new System.Drawing.Point(64, 0);
        this.groupedTab.Name = EmbeddedStrings.LookupString(-896158405);
        this.groupedTab.Size = new System.Drawing.Size(60, 24);
        this.groupedTab.TabIndex = 1;
        this.groupedTab.SetText(EmbeddedStrings.LookupString(-896213100));
        this.shellTab.Location = new System.Drawing.Point(4, 0);
        this.shellTab.Name = EmbeddedStrings.LookupString(-896158426);
        this.shellTab.Size = new System.Drawing.Size(60, 24);
        this.shellTab.TabIndex = 0;
        this.shellTab.SetText(EmbeddedStrings.LookupString(-896230962));
        this.contextMenu.Items.AddRange(
            new System.Windows.Forms.ToolStripItem[] {
				this.toggleMenuItem,
				this.menuSeparator,
				this.admitMenuItem,
				this.departMenuItem,
				this.carMenuItem});
        this.contextMenu.Name = EmbeddedStrings.LookupString(-896233560);
        this.contextMenu.Size = new System.Drawing.Size(165, 98);
        this.toggleMenuItem.Name = EmbeddedStrings.LookupString(-896233594);
        this.toggleMenuItem.Size = new System.Drawing.Size(164, 22);
        this.toggleMenuItem.Text = EmbeddedStrings.LookupString(-896234374);
        this.menuSeparator.Name = EmbeddedStrings.LookupString(-896158440);
        this.menuSeparator.Size = new System.Drawing.Size(161, 6);
        this.admitMenuItem.Name = EmbeddedStrings.LookupString(-896265188);
        this.admitMenuItem.Size = new System.Drawing.Size(164, 22);
        this.admitMenuItem.Text = EmbeddedStrings.LookupString(-896264971);
        this.departMenuItem.Name = EmbeddedStrings.LookupString(-896158213);
        this.departMenuItem.Size = new System.Drawing.Size(164, 22);
        this.departMenuItem.Text = EmbeddedStrings.LookupString(-896158235);
        this.carMenuItem.Name = EmbeddedStrings.LookupString(-896158246);
        this.carMenuItem.Size = new System.Drawing.Size(164, 22);
        this.carMenuItem.Text = EmbeddedStrings.LookupString(-896158260);
        this.toolTip.AutoPopDelay = 5000;
        this.toolTip.InitialDelay = 500;
        this.toolTip.ReshowDelay = 100;
        this.verticalHandleImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(EmbeddedStrings.LookupString(-896234029))));
        this.verticalHandleImages.TransparentColor = System.Drawing.Color.Transparent;
        this.verticalHandleImages.Images.SetKeyName(0, EmbeddedStrings.LookupString(-896233840));
        this.horizontalHandleImages.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
        this.horizontalHandleImages.ImageSize = new System.Drawing.Size(60, 20);
        this.horizontalHandleImages.TransparentColor = System.Drawing.Color.Transparent;
        this.menuImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(EmbeddedStrings.LookupString(-896234071))));
        this.menuImages.TransparentColor = System.Drawing.Color.Transparent;
        this.menuImages.Images.SetKeyName(0, EmbeddedStrings.LookupString(-896234102));
        this.menuImages.Images.SetKeyName(1, EmbeddedStrings.LookupString(-896234892));
        this.menuImages.Images.SetKeyName(2, EmbeddedStrings.LookupString(-896234908));
        this.menuImages.Images.SetKeyName(3, EmbeddedStrings.LookupString(-896234924));
        this.menuImages.Images.SetKeyName(4, EmbeddedStrings.LookupString(-896266567));
        this.menuImages.Images.SetKeyName(5, EmbeddedStrings.LookupString(-896158515));
        this.menuImages.Images.SetKeyName(6, EmbeddedStrings.LookupString(-896158533));
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(292, 487);
        this.Controls.Add(this.contentPanel);
        this.Controls.Add(this.handlePanel);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        this.Name = EmbeddedStrings.LookupString(-896158291);
        this.Text = EmbeddedStrings.LookupString(-896234969);
        this.handlePanel.ResumeLayout(false);
        this.contentPanel.ResumeLayout(false);
        this.recordPage.ResumeLayout(false);
        this.groupedPage.ResumeLayout(false);
        this.shellPage.ResumeLayout(false);
        this.tabStrip.ResumeLayout(false);
        this.contextMenu.ResumeLayout(false);
        this.ResumeLayout(false);

    }
    internal System.Data.DataTable GetKeyTable() {
        return this.keyTable;
    }

    internal void SetKeyTable(System.Data.DataTable table) {
        this.keyTable = table;
    }

    internal System.Data.DataTable GetValueTable() {
        return this.valueTable;
    }

    internal void SetValueTable(System.Data.DataTable table) {
        this.valueTable = table;
    }

    internal System.Data.DataTable GetValueDetailTable() {
        return this.valueDetailTable;
    }

    internal void SetValueDetailTable(System.Data.DataTable table) {
        this.valueDetailTable = table;
    }

    internal System.Data.DataTable GetTreeTable() {
        return this.treeTable;
    }

    internal void SetTreeTable(System.Data.DataTable table) {
        this.treeTable = table;
    }

    internal DockEdge GetDockEdge() {
        return this.dockEdge;
    }

    internal void SetDockEdge(DockEdge edge) {
        this.dockEdge = edge;
        this.UpdateLayout();
    }

    /// <summary>
    /// For top or bottom docks the live handle position is the source of truth, so the cached
    /// offset is refreshed before it is returned.
    /// </summary>
    internal int GetExpandedLeft() {
        if (this.dockEdge == DockEdge.Top || this.dockEdge == DockEdge.Bottom) {
            this.expandedLeft = this.handleButton.Left;
        }
        return this.expandedLeft;
    }

    internal void SetExpandedLeft(int left) {
        this.expandedLeft = left;
        this.handleButton.Left = this.expandedLeft;
    }

    /// <summary>
    /// Same as GetExpandedLeft, but along the vertical axis for left or right docks.
    /// </summary>
    internal int GetExpandedTop() {
        if (this.dockEdge == DockEdge.Left || this.dockEdge == DockEdge.Right) {
            this.expandedTop = this.handleButton.Top;
        }
        return this.expandedTop;
    }

    internal void SetExpandedTop(int top) {
        this.expandedTop = top;
        this.handleButton.Top = this.expandedTop;
    }

    internal int GetExpandedWidth() {
        return this.expandedWidth;
    }

    internal void SetExpandedWidth(int width) {
        this.expandedWidth = width;
    }

    internal int GetExpandedHeight() {
        return this.expandedHeight;
    }

    internal void SetExpandedHeight(int height) {
        this.expandedHeight = height;
    }

    internal DisplayStyle GetActiveTab() {
        return this.activeTab;
    }

    /// <summary>
    /// Routes through OnTabClick so page visibility and activeTab stay in step. A value outside the
    /// three cases leaves the visible pages unchanged.
    /// </summary>
    internal void SetActiveTab(DisplayStyle tab) {
        activeTab = tab;
        EventArgs args = new EventArgs();
        switch (this.activeTab) {
            case DisplayStyle.Admit: this.OnTabClick(this.shellTab, args); break;
            case DisplayStyle.Depart: this.OnTabClick(this.groupedTab, args); break;
            case DisplayStyle.Car: this.OnTabClick(this.recordTab, args); break;
        }
    }

    internal void ShowOnTop() {
        this.TopMost = true;
        this.Show();
    }
    internal void DoNothing() {
    }

    internal void SetExpandedSize(int width, int height) {
        this.expandedWidth = width;
        this.expandedHeight = height;
        this.UpdateLayout();
    }

    internal void ExpandPanel() {
        this.SetExpanded(true);
    }
    protected override CreateParams CreateParams {
        get {
            CreateParams createParams = base.CreateParams;
            // Adds WS_EX_TOOLWINDOW (0x80) to the extended style, which keeps the window off the
            // taskbar and out of the Alt+Tab list; the handle is meant to be reached only at its
            // screen edge.
            createParams.ExStyle = createParams.ExStyle | 0x80;
            return createParams;
        }
    }

    private void OnFormLoad(object sender, System.EventArgs e) {
        if (!this.DesignMode) {
            // No interval is set, so the timer runs at the Windows Forms default of 100 ms.
            this.screenTimer = new System.Windows.Forms.Timer();
            this.screenTimer.Start();
            this.screenTimer.Tick += this.OnScreenTimerTick;
        }
        Screen[] screens = Screen.AllScreens;
    }

    /// <summary>
    /// Polls the primary working area because nothing else here reacts to resolution or taskbar
    /// changes; the layout is recomputed only when the size differs.
    /// </summary>
    private void OnScreenTimerTick(object sender, System.EventArgs e) {
        Rectangle workingArea = Screen.PrimaryScreen.WorkingArea;
        int width = workingArea.Width;
        int height = workingArea.Height;
        if (this.screenWidth == width && this.screenHeight == height) {
            return;
        }
        this.screenWidth = width;
        this.screenHeight = height;
        this.UpdateLayout();
    }

    private void OnFormActivated(object sender, System.EventArgs e) {
        this.TopMost = true;
    }

    private void OnHandlePanelMouseMove(object sender, System.Windows.Forms.MouseEventArgs e) {
        this.Refresh();
    }

    /// <summary>
    /// Handle orientation follows the panel's dock side. Left or right docking gives a 20x60
    /// vertical handle; top or bottom gives 60x20. The handle's saved offset along the edge is then
    /// put back.
    /// </summary>
    private void OnHandlePanelDockChanged(object sender, System.EventArgs e) {
        if (this.handlePanel.Dock == DockStyle.Left || this.handlePanel.Dock == DockStyle.Right) {
            this.handleButton.Size = new Size(HandleSize.Width, HandleSize.Height);
            this.handleButton.Left = 0;
            this.handleButton.Width = this.handlePanel.Width;
        } else {
            this.handleButton.Size = new Size(HandleSize.Height, HandleSize.Width);
            this.handleButton.Top = 0;
            this.handleButton.Height = this.handlePanel.Height;
        }
        switch (dockEdge) {
            case DockEdge.Left:
                this.handleButton.Top = expandedTop;
                break;
            case DockEdge.Right:
                this.handleButton.Top = expandedTop;
                break;
            case DockEdge.Top:
                this.handleButton.Left = expandedLeft;
                break;
            case DockEdge.Bottom:
                this.handleButton.Left = expandedLeft;
                break;
        }
    }

    private void OnHandleButtonMouseClick(object sender, System.Windows.Forms.MouseEventArgs e) {
    }

    private void OnHandleButtonMouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e) {
        if (e.Button != MouseButtons.Left) return;
        this.ToggleExpanded();
    }

    private void OnHandleButtonMouseEnter(object sender, System.EventArgs e) {
        this.UpdateToolTip();
    }

    private void OnHandleButtonMouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
        if (e.Button != MouseButtons.Left) return;
        this.dragOrigin = new Point(e.X, e.Y);
        this.dragOrigin = this.handleButton.PointToScreen(dragOrigin);
        dragging = true;
    }

    /// <summary>
    /// Drags the handle along the docked edge only, using screen coordinates so the handle moving
    /// under the pointer doesn't distort the delta. dragOrigin is advanced after every step, so
    /// each move applies just the increment since the last event.
    /// </summary>
    private void OnHandleButtonMouseMove(object sender, MouseEventArgs e) {
        if (e.Button != MouseButtons.Left) return;
        if (!dragging) {
            return;
        }
        Point current = new Point(e.X, e.Y);
        current = this.handleButton.PointToScreen(current);
        if (this.dragOrigin != current) {
            if (dockEdge == DockEdge.Left || dockEdge == DockEdge.Right) {
                this.handleButton.Top = this.handleButton.Location.Y + current.Y - this.dragOrigin.Y;
                this.dragOrigin = current;
                expandedTop = this.handleButton.Top;
            } else {
                this.handleButton.Left = this.handleButton.Location.X + current.X - this.dragOrigin.X;
                this.dragOrigin = current;
                expandedLeft = this.handleButton.Left;
            }
        }
    }

    private void OnHandleButtonMouseUp(object sender, MouseEventArgs e) {
        if (e.Button != MouseButtons.Left) return;
        this.dragging = false;
    }

    private void OnContextMenuOpening(object sender, CancelEventArgs e) {
        if (this.expanded) {
            this.toggleMenuItem.Text = EmbeddedStrings.LookupString(-896234983);
        } else {
            this.toggleMenuItem.Text = EmbeddedStrings.LookupString(-896234374);
        }
        this.UpdateToggleMenuImage();
    }

    private void OnToggleMenuItemClick(object sender, EventArgs e) {
        this.ToggleExpanded();
    }

    /// <summary>
    /// Sets the tab before toggling; if the panel is already expanded, this collapses it instead of
    /// switching the tab.
    /// </summary>
    private void OnAdmitMenuItemClick(object sender, EventArgs e) {
        this.activeTab = DisplayStyle.Admit;
        this.ToggleExpanded();
    }

    private void OnDepartMenuItemClick(object sender, EventArgs e) {
        this.activeTab = DisplayStyle.Depart;
        this.ToggleExpanded();
    }

    private void OnCarMenuItemClick(object sender, EventArgs e) {
        this.activeTab = DisplayStyle.Car;
        this.ToggleExpanded();
    }

    /// <summary>
    /// Remembers the width the user resized to, so the next expand restores it; collapsed widths
    /// are never stored.
    /// </summary>
    private void OnFormResize(object sender, System.EventArgs e) {
        try {
            if (this.expanded) {
                this.expandedWidth = this.Width;
            }
        }
        catch {
        }
    }

    /// <summary>
    /// Any loss of activation collapses the panel, including a click in another application.
    /// </summary>
    private void OnFormDeactivate(object sender, System.EventArgs e) {
        this.SetExpanded(false);
    }

    private void OnTabClick(object sender, System.EventArgs e) {
        if (this.shellTab == sender) {
            this.shellPage.Visible = true;
            this.groupedPage.Visible = false;
            this.recordPage.Visible = false;
            activeTab = DisplayStyle.Admit;
        } else if (this.groupedTab == sender) {
            this.shellPage.Visible = false;
            this.groupedPage.Visible = true;
            this.recordPage.Visible = false;
            activeTab = DisplayStyle.Depart;
        } else if (this.recordTab == sender) {
            this.shellPage.Visible = false;
            this.groupedPage.Visible = false;
            this.recordPage.Visible = true;
            activeTab = DisplayStyle.Car;
        }
    }

    private void OnContentPanelMouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
        try {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left && this.WindowState == FormWindowState.Normal) {
                int hitTest = 0;
                hitTest = this.GetResizeHitTest(this.Size.Width, this.Size.Height, e.X, e.Y);
                if (hitTest == 10) {
                    WindowNative.TryReleaseCapture();
                    // Releasing capture and sending WM_NCLBUTTONDOWN (161) with HTLEFT (10) hands
                    // the drag to the system's own border-resize loop. Only the left border is
                    // honoured here, so the expanded panel widens toward the screen centre from a
                    // right-docked position.
                    WindowNative.SendWindowMessage(this.Handle, 161, hitTest, 0);
                }
            }
        }
        catch (Exception) {
        }
    }

    private void OnContentPanelMouseMove(object sender, System.Windows.Forms.MouseEventArgs e) {
        try {
            int hitTest = 0;
            hitTest = this.GetResizeHitTest(this.Size.Width, this.Size.Height, e.X, e.Y);
            // Must match the single code OnContentPanelMouseDown acts on, so the resize cursor
            // appears only where a drag will really resize.
            if (hitTest == 10) {
                this.Cursor = Cursors.SizeWE;
            } else {
                this.Cursor = Cursors.Default;
            }
        }
        catch (Exception) {
        }
    }

    /// <summary>
    /// Returns a Win32 hit-test code for a point in window coordinates: 10 left, 11 right, 12 top,
    /// 15 bottom, 13/14/16/17 corners, 0 inside. The corner checks run last so they override the
    /// single-edge codes. Example with width 300: x = 2 gives 10 and x = 297 gives 11, since each
    /// must lie within 5 pixels of that edge.
    /// </summary>
    private int GetResizeHitTest(int width, int height, int x, int y) {
        this.resizeBorder = ResizeBorder;
        int hitTest = 0;
        bool[] nearEdge = new bool[4];
        nearEdge[0] = x < this.resizeBorder;
        nearEdge[1] = y < this.resizeBorder;
        nearEdge[2] = x > width - this.resizeBorder;
        nearEdge[3] = y > height - this.resizeBorder;
        if (nearEdge[0] == true) {
            if ((nearEdge[1] == false) || (nearEdge[3] == false)) {
                hitTest = 10;
            }
        }
        if (nearEdge[1] == true) {
            if ((nearEdge[0] == false) || (nearEdge[2] == false)) {
                hitTest = 12;
            }
        }
        if (nearEdge[2] == true) {
            if ((nearEdge[1] == false) || (nearEdge[3] == false)) {
                hitTest = 11;
            }
        }
        if (nearEdge[3] == true) {
            if ((nearEdge[0] == false) || (nearEdge[2] == false)) {
                hitTest = 15;
            }
        }
        if ((nearEdge[0] == true) && (nearEdge[1] == true)) {
            hitTest = 13;
        }
        if ((nearEdge[0] == true) && (nearEdge[3] == true)) {
            hitTest = 16;
        }
        if ((nearEdge[2] == true) && (nearEdge[1] == true)) {
            hitTest = 14;
        }
        if ((nearEdge[2] == true) && (nearEdge[3] == true)) {
            hitTest = 17;
        }
        return hitTest;
    }

    /// <summary>
    /// Children copy their own cursor to the form, but any sizing cursor is reset to the default.
    /// This stops a resize cursor set over the content border from sticking once the pointer moves
    /// onto a child.
    /// </summary>
    private void OnChildMouseMove(object sender, System.Windows.Forms.MouseEventArgs e) {
        try {
            this.Cursor = ((Control)sender).Cursor;
            if (Cursors.SizeWE == this.Cursor ||
                Cursors.SizeNS == this.Cursor ||
                Cursors.SizeNWSE == this.Cursor ||
                Cursors.SizeNESW == this.Cursor) {
                this.Cursor = Cursors.Default;
            }
        }
        catch {
        }
    }

    private void ToggleExpanded() {
        bool expand = !this.expanded;
        SetExpanded(expand);
    }

    /// <summary>
    /// Data tables are pushed into the views on every expand, so tables replaced through the
    /// setters appear the next time the panel opens. MinimumSize is changed before Width in both
    /// branches; otherwise the old minimum would clamp the new width.
    /// </summary>
    private void SetExpanded(bool expand) {
        expanded = expand;
        if (expand) {
            this.shellBrowser.SetItemTable(this.keyTable);
            this.groupedView.GroupTable(this.valueTable);
            this.groupedView.ItemTable(this.valueDetailTable);
            this.recordBrowser.SetRecords(this.treeTable);
            // The window is shifted left by the handle width before the handle panel is hidden.
            this.Left = this.Left - HandleSize.Width;
            this.handlePanel.Visible = false;
            this.MinimumSize = ExpandedMinimumSize;
            this.Width = expandedWidth;
        } else {
            this.MinimumSize = CollapsedMinimumSize;
            this.Width = HandleSize.Width;
            this.handlePanel.Visible = !expand;
        }
        this.UpdateLayout();
        this.tabStrip.Enabled = expanded;
        this.shellPage.Enabled = expanded;
        this.groupedPage.Enabled = expanded;
        this.recordPage.Enabled = expanded;
        this.tabStrip.Visible = expanded;
        this.shellPage.Visible = expanded;
        this.groupedPage.Visible = expanded;
        this.recordPage.Visible = expanded;

        if (expand) {
            this.SetActiveTab(this.activeTab);
            switch (this.activeTab) {
                case DisplayStyle.Admit:
                    this.shellBrowser.Focus();
                    break;
                case DisplayStyle.Depart:
                    this.groupedView.Focus();
                    break;
                case DisplayStyle.Car:
                    this.recordBrowser.Focus();
                    break;
            }
            // Clearing the transparency key while expanded keeps content pixels that happen to be
            // RGB(128,128,128) from turning see-through; collapsed, the key makes the handle
            // panel's background transparent around the handle image.
            this.TransparencyKey = Color.Empty;
        } else {
            this.TransparencyKey = HandleTransparentColor;
            this.handlePanel.Visible = true;
        }
        this.Refresh();
        // Pumps pending messages so the resize and repaint finish before control returns to the
        // menu or mouse handler that called this.
        Application.DoEvents();
    }
    /// <summary>
    /// Places the window against the docked edge of the primary working area. When collapsed the
    /// width is HandleSize.Width (20) and, for the left or top edge, the window is moved off-screen
    /// by the expanded size so only the handle strip is visible. Example: left dock, expandedWidth
    /// 300, collapsed gives Location.X = -300.
    /// </summary>
    private void UpdateLayout() {
        int width = expandedWidth;
        int height = expandedHeight;
        int top = 0;
        int left = 0;
        switch (dockEdge) {
            case DockEdge.Left:
            case DockEdge.Right:
                width = expandedWidth;
                height = screenHeight;
                top = 0;
                break;
            case DockEdge.Top:
            case DockEdge.Bottom:
                width = screenWidth;
                // Top and bottom docks reserve HandleSize.Width (20) pixels of height for the
                // horizontal handle strip in addition to the content height.
                height = expandedHeight + HandleSize.Width;
                left = 0;
                break;
        }
        if (expanded) {
            this.Size = new Size(width, height);
        } else {
            this.Size = new Size(HandleSize.Width, height);
        }
        DockStyle dock = DockStyle.None;
        System.Drawing.Image image = null;
        switch (dockEdge) {
            case DockEdge.Left:
                if (expanded) {
                    left = 0;
                } else {
                    left = -expandedWidth;
                }
                // The handle panel docks on the side facing the screen centre, opposite the edge
                // the window is attached to, so it stays reachable when the window is collapsed.
                dock = DockStyle.Right;
                image = this.leftEdgeImage;
                break;

            case DockEdge.Right:
                if (expanded) {
                    // Uses this.Width, which has just been set above, so the expanded window ends
                    // flush with the right edge of the working area.
                    left = screenWidth - this.Width;
                } else {
                    left = screenWidth - HandleSize.Width;
                }
                dock = DockStyle.Left;
                image = this.rightEdgeImage;
                break;
            case DockEdge.Top:
                if (expanded) {
                    top = 0;
                } else {
                    top = -expandedHeight;
                }
                dock = DockStyle.Bottom;
                image = topEdgeImage;
                break;
            case DockEdge.Bottom:
                if (expanded) {
                    top = screenHeight - this.Height;
                } else {
                    top = screenHeight - HandleSize.Width;
                }
                dock = DockStyle.Top;
                image = bottomEdgeImage;
                break;
        }
        this.Location = new Point(left, top);
        this.handlePanel.Dock = dock;
        this.handleButton.BackgroundImage = image;
    }

    private void UpdateToolTip() {
        string text = string.Empty;
        if (expanded) {
            text = EmbeddedStrings.LookupString(-896158331);
        } else {
            text = EmbeddedStrings.LookupString(-896159128);
        }
        text += EmbeddedStrings.LookupString(-896234801);
        this.toolTip.SetToolTip(this.handleButton, text);
    }

    private void UpdateToggleMenuImage() {
        Image image = null;
        switch (dockEdge) {
            case DockEdge.Left:
                if (expanded) {
                    image = this.menuImages.Images[EmbeddedStrings.LookupString(-896234908)];
                } else {
                    image = this.menuImages.Images[EmbeddedStrings.LookupString(-896234924)];
                }
                break;
            case DockEdge.Right:
                if (expanded) {
                    image = this.menuImages.Images[EmbeddedStrings.LookupString(-896234924)];
                } else {
                    image = this.menuImages.Images[EmbeddedStrings.LookupString(-896234908)];
                }
                break;
            case DockEdge.Top:
                if (expanded) {
                    image = this.menuImages.Images[EmbeddedStrings.LookupString(-896234102)];
                } else {
                    image = this.menuImages.Images[EmbeddedStrings.LookupString(-896234892)];
                }
                break;
            case DockEdge.Bottom:
                if (expanded) {
                    image = this.menuImages.Images[EmbeddedStrings.LookupString(-896234892)];
                } else {
                    image = this.menuImages.Images[EmbeddedStrings.LookupString(-896234102)];
                }
                break;
        }
        this.toggleMenuItem.Image = image;
    }
}
