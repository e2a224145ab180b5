using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

/// <summary> Encapsuliung des aus der Datentabelle generieren Widerspruchviewers inkl. seiner Verhaltensweisen und Aussehens. </summary>
public sealed class FloatingToolbar : DataBoundForm
{
    #region Windows Form Designer Steuerelement-Variablen
    /// <summary> Wird zur Verwaltung des Formular-Designers und der von ihm verwalteten Steuerelemente verwendet. </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> Wird als Rahmen für die geöffnete Ansicht benötigt. </summary>
    private Panel panelOuter;

    /// <summary> Das Ansichtsobjekt. </summary>
    private EntryListControl viewer;

    /// <summary> Panel für das Direkten Ein- und Ausklappsverhalten. </summary>
    private Panel panelInner;

    /// <summary> Rahmen mit Farbverlauf für die Anzeige. </summary>
    private GradientPanel2 tableInput;

    /// <summary> Kontextmenü. </summary>
    private ContextMenuStrip cms;

    /// <summary> Kontextmenü. </summary>
    private ToolStripMenuItem cms1;

    /// <summary> Tooltips. </summary>
    private DelayedToolTip toolTip;

    /// <summary> Symbole. </summary>
    private ImageList ilButtons;

    /// <summary> Symbole. </summary>
    private ImageList ilDockButtons;

    /// <summary> Symbole. </summary>
    private ImageList ilContextMenuStrip;

    /// <summary> Trennstrich. </summary>
    private ToolStripSeparator toolStripSeparator1;

    /// <summary> Kontextmenü. </summary>
    private ToolStripMenuItem cms2;

    /// <summary> Trennstrich. </summary>
    private ToolStripSeparator toolStripSeparator2;

    /// <summary> Kontextmenü. </summary>
    private ToolStripMenuItem cmsDetach;

    /// <summary> Trennstrich. </summary>
    private ToolStripSeparator toolStripSeparator3;

    /// <summary> Kontextmenü. </summary>
    private ToolStripMenuItem cms_Q;

    /// <summary> Kontextmenü. </summary>
    private ToolStripMenuItem cms_I;

    /// <summary> Kontextmenü. </summary>
    private ToolStripMenuItem cms_II;

    /// <summary> Kontextmenü. </summary>
    private ToolStripMenuItem cms_III;

    /// <summary> Kontextmenü. </summary>
    private ToolStripMenuItem cms_IV;

    /// <summary> Datentabelle. </summary>
    private DataTable dt;

    /// <summary> Dockingrichtung. </summary>
    private DockEdge dockingMode;

    /// <summary> Koordinaten für gedockten Zustand. </summary>
    private int leftPos;

    /// <summary> Koordinaten für gedockten Zustand. </summary>
    private int topPos;

    /// <summary> Breite des Fensters. </summary>
    private int attachedWidth;

    /// <summary> Höhe des Fensters. </summary>
    private int attachedHeight;

    /// <summary> Für zyklische Autorefreshvorgänge. </summary>
    private Timer tCircle;

    /// <summary> Ausgeklappter Zustand. </summary>
    private bool activateMode;

    /// <summary> Bildschirmbreite. </summary>
    private int screenX;

    /// <summary> Bildschirmhöhe. </summary>
    private int screenY;

    /// <summary> Öffnungsbild. </summary>
    private Image imgWing0;

    /// <summary> Öffnungsbild. </summary>
    private Image imgWing1;

    /// <summary> Öffnungsbild. </summary>
    private Image imgWing2;

    /// <summary> Öffnungsbild. </summary>
    private Image imgWing3;

    /// <summary> Maustaste gedrückt. </summary>
    private bool mousedown;

    /// <summary> Letzte Mausposition. </summary>
    private Point oldPoint;
    #endregion

    /// <summary> Konstruktor. </summary>
    public FloatingToolbar()
    {
        // The designer sets Text to "Desktop"; it is replaced here before the form is shown.
        InitializeComponent();
        this.Text = ThemeCatalog.LeadingBracket;
        ShowIcon = false;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.Manual;
        // Magenta pixels become see-through, so the parts of the form not covered by the handle or
        // the list are invisible and let clicks pass through.
        TransparencyKey = Color.Magenta;
        TopMost = true;
        // Only the primary screen is measured; every placement below assumes the strip lives on
        // that monitor, and TimerTick keeps these values current.
        Rectangle rect = Screen.PrimaryScreen.Bounds;
        screenX = rect.Width;
        screenY = rect.Height;
        activateMode = false;
        // The outer panel starts square at 20 by 20; placing() docks it to an edge right after, so
        // only its thickness across the edge matters.
        panelOuter.Size = new Size(AttachedSize.Width, AttachedSize.Width);
        // Matches TransparencyKey so the strip along the edge stays transparent apart from the
        // handle.
        panelOuter.BackColor = Color.Magenta;
        tableInput.Dock = DockStyle.Fill;
        viewer.Dock = DockStyle.Fill;
        tableInput.Padding = new Padding(4);
        tableInput.SetInnerBorderVisible(false);
        tableInput.SetOuterBorderVisible(false);
        tableInput.SetGradientStartColor(Color.SteelBlue);
        tableInput.SetGradientEndColor(Color.LightBlue);
        panelInner.ContextMenuStrip = cms;
        Load += new EventHandler(FormLoad);
        panelInner.MouseDown += new MouseEventHandler(Panel_MouseDown);
        panelInner.MouseMove += new MouseEventHandler(Panel_MouseMove);
        panelInner.MouseUp += new MouseEventHandler(Panel_MouseUp);
        panelInner.MouseClick += new MouseEventHandler(Panel_MouseClick);
        // Only the inner panel reacts to double-click, so the list can be opened only from the
        // handle itself.
        panelInner.MouseDoubleClick += new MouseEventHandler(panel1_MouseDoubleClick);
        panelOuter.DockChanged += new EventHandler(pl_DockChanged);
        // The menu item keeps its "Doppelklick" shortcut text from the designer and only gets its
        // caption replaced here.
        cms2.Text = ThemeCatalog.LeadingBracket + EmbeddedStrings.LookupString(-896233798);
        cms.Opening += new System.ComponentModel.CancelEventHandler(cms_Opening);
        cms1.Click += new EventHandler(cms1_Click);
        // Every quadrant item, the mode item and the detach item share one handler that does
        // nothing, so clicking them has no effect.
        cms_Q.Click += new EventHandler(cms_Q_Click);
        cms_I.Click += new EventHandler(cms_Q_Click);
        cms_II.Click += new EventHandler(cms_Q_Click);
        cms_III.Click += new EventHandler(cms_Q_Click);
        cms_IV.Click += new EventHandler(cms_Q_Click);
        cms2.Click += new EventHandler(cms_Q_Click);
        cmsDetach.Click += new EventHandler(cms_Q_Click);
        // Run after the handlers are attached so pl_DockChanged fires for the first docking; with
        // None neither the form nor the handle are moved to an edge.
        SetDockEdge(DockEdge.None);
        Activated += new EventHandler(Win_Activated);
        // The wing images are split over two lists; the number in the key does not match the field
        // name, for example imgWing1 holds IMG_WING2.
        imgWing0 = ilButtons.Images["IMG_WING1.bmp"];
        imgWing2 = ilButtons.Images["IMG_WING3.bmp"];
        imgWing1 = ilDockButtons.Images["IMG_WING2.bmp"];
        imgWing3 = ilDockButtons.Images["IMG_WING4.bmp"];
        cms_Q.Image = ilContextMenuStrip.Images["user_query_16.png"];
        cms_I.Image = ilContextMenuStrip.Images["user_find_2_16.png"];
        cms_II.Image = ilContextMenuStrip.Images["user_query2_16.png"];
        cms_III.Image = ilContextMenuStrip.Images["Hole_Ansicht16.png"];
        cms_IV.Image = ilContextMenuStrip.Images["Hole_Ansichten16.png"];
        cms2.Image = ilContextMenuStrip.Images["Fenster_85.png"];
        cmsDetach.Image = ilContextMenuStrip.Images["Abmelden_16.png"];
        panelInner.MouseEnter += new EventHandler(Panel_MouseEnter);
        viewer.ExtrasVisible = true;
        toolTip.SetToolTip(panelInner, EmbeddedStrings.LookupString(-896233683));
        // The second tooltip is bound to the inner item list of the viewer rather than to the
        // viewer, so it shows over the entries themselves.
        toolTip.SetToolTip(viewer.GetItemList(), EmbeddedStrings.LookupString(-896233716));
    }

    /// <summary> Größe des eingeklappten Griffs. </summary>
    private static readonly Size AttachedSize = new Size(20, 60);

    /// <summary> Methode für das Ende der Instanz. </summary>
    /// <param name="disposing"> Verwaltete Ressourcen freigeben. </param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary> Wird von der Konstruktorhilfsprozedur übernommen. </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EntryListControl));
        this.panelOuter = new System.Windows.Forms.Panel();
        this.panelInner = new System.Windows.Forms.Panel();
        this.viewer = new EntryListControl();
        this.tableInput = new GradientPanel2();
        this.cms = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.cms1 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.cms_Q = new System.Windows.Forms.ToolStripMenuItem();
        this.cms_I = new System.Windows.Forms.ToolStripMenuItem();
        this.cms_II = new System.Windows.Forms.ToolStripMenuItem();
        this.cms_III = new System.Windows.Forms.ToolStripMenuItem();
        this.cms_IV = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        this.cms2 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
        this.cmsDetach = new System.Windows.Forms.ToolStripMenuItem();
        this.toolTip = new DelayedToolTip();
        this.ilButtons = new System.Windows.Forms.ImageList(this.components);
        this.ilDockButtons = new System.Windows.Forms.ImageList(this.components);
        this.ilContextMenuStrip = new System.Windows.Forms.ImageList(this.components);
        this.panelOuter.SuspendLayout();
        this.tableInput.SuspendLayout();
        this.cms.SuspendLayout();
        this.SuspendLayout();
        //
        // panelOuter
        //
        this.panelOuter.Controls.Add(this.panelInner);
        this.panelOuter.Location = new System.Drawing.Point(80, 8);
        this.panelOuter.Name = "panelOuter";
        this.panelOuter.Size = new System.Drawing.Size(200, 24);
        this.panelOuter.TabIndex = 4;
        //
        // panelInner
        //
        this.panelInner.Location = new System.Drawing.Point(68, 0);
        this.panelInner.Name = "panelInner";
        this.panelInner.Size = new System.Drawing.Size(80, 20);
        this.panelInner.TabIndex = 6;
        //
        // viewer
        //
        this.viewer.Location = new System.Drawing.Point(8, 8);
        this.viewer.Name = "viewer";
        this.viewer.Size = new System.Drawing.Size(172, 84);
        this.viewer.TabIndex = 5;
        //
        // tableInput
        //
        this.tableInput.Controls.Add(this.viewer);
        this.tableInput.Location = new System.Drawing.Point(84, 56);
        this.tableInput.Name = "tableInput";
        this.tableInput.Size = new System.Drawing.Size(200, 100);
        this.tableInput.TabIndex = 6;
        //
        // cms
        //
        this.cms.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.cms1,
        this.toolStripSeparator1,
        this.cms_Q,
        this.cms_I,
        this.cms_II,
        this.cms_III,
        this.cms_IV,
        this.toolStripSeparator2,
        this.cms2,
        this.toolStripSeparator3,
        this.cmsDetach});
        this.cms.Name = "cms";
        this.cms.Size = new System.Drawing.Size(159, 198);
        //
        // cms1
        //
        this.cms1.Name = "cms1";
        this.cms1.Size = new System.Drawing.Size(158, 22);
        this.cms1.Text = "Widerspruch einblenden";
        //
        // toolStripSeparator1
        //
        this.toolStripSeparator1.Name = "toolStripSeparator1";
        this.toolStripSeparator1.Size = new System.Drawing.Size(155, 6);
        //
        // cms_Q
        //
        this.cms_Q.Name = "cms_Q";
        this.cms_Q.Size = new System.Drawing.Size(158, 22);
        this.cms_Q.Text = "Alle";
        //
        // cms_I
        //
        this.cms_I.Name = "cms_I";
        this.cms_I.Size = new System.Drawing.Size(158, 22);
        this.cms_I.Text = "Linker oberer \"Q\"";
        //
        // cms_II
        //
        this.cms_II.Name = "cms_II";
        this.cms_II.Size = new System.Drawing.Size(158, 22);
        this.cms_II.Text = "Rechter oberer \"Q\"";
        //
        // cms_III
        //
        this.cms_III.Name = "cms_III";
        this.cms_III.Size = new System.Drawing.Size(158, 22);
        this.cms_III.Text = "Linker unterer \"Q\"";
        //
        // cms_IV
        //
        this.cms_IV.Name = "cms_IV";
        this.cms_IV.Size = new System.Drawing.Size(158, 22);
        this.cms_IV.Text = "Rechter unterer \"Q\"";
        //
        // toolStripSeparator2
        //
        this.toolStripSeparator2.Name = "toolStripSeparator2";
        this.toolStripSeparator2.Size = new System.Drawing.Size(155, 6);
        //
        // cms2
        //
        this.cms2.Name = "cms2";
        this.cms2.ShortcutKeyDisplayString = "Doppelklick";
        this.cms2.Size = new System.Drawing.Size(158, 22);
        this.cms2.Text = "Modus";
        //
        // toolStripSeparator3
        //
        this.toolStripSeparator3.Name = "toolStripSeparator3";
        this.toolStripSeparator3.Size = new System.Drawing.Size(155, 6);
        //
        // cmsDetach
        //
        this.cmsDetach.Name = "cmsDetach";
        this.cmsDetach.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt)));
        this.cmsDetach.Size = new System.Drawing.Size(158, 22);
        this.cmsDetach.Text = "Loslösen";
        //
        // toolTip
        //
        this.toolTip.AutoPopDelay = 5000;
        this.toolTip.InitialDelay = 500;
        this.toolTip.ReshowDelay = 100;
        //
        // ilButtons
        //
        this.ilButtons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilButtons.ImageStream")));
        this.ilButtons.TransparentColor = System.Drawing.Color.Transparent;
        this.ilButtons.Images.SetKeyName(0, "IMG_WING1.bmp");
        this.ilButtons.Images.SetKeyName(1, "IMG_WING3.bmp");
        //
        // ilDockButtons
        //
        this.ilDockButtons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilDockButtons.ImageStream")));
        this.ilDockButtons.TransparentColor = System.Drawing.Color.Transparent;
        this.ilDockButtons.Images.SetKeyName(0, "IMG_WING4.bmp");
        this.ilDockButtons.Images.SetKeyName(1, "IMG_WING2.bmp");
        //
        // ilContextMenuStrip
        //
        this.ilContextMenuStrip.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilContextMenuStrip.ImageStream")));
        this.ilContextMenuStrip.TransparentColor = System.Drawing.Color.Transparent;
        this.ilContextMenuStrip.Images.SetKeyName(0, "Text1_16.png");
        this.ilContextMenuStrip.Images.SetKeyName(1, "Tab_16.png");
        this.ilContextMenuStrip.Images.SetKeyName(2, "Tab_full_16.png");
        this.ilContextMenuStrip.Images.SetKeyName(3, "Tab_zoomIn_16.png");
        this.ilContextMenuStrip.Images.SetKeyName(4, "Abmelden_16.png");
        this.ilContextMenuStrip.Images.SetKeyName(5, "Fenster_85.png");
        this.ilContextMenuStrip.Images.SetKeyName(6, "user_find_2_16.png");
        this.ilContextMenuStrip.Images.SetKeyName(7, "Hole_Ansicht16.png");
        this.ilContextMenuStrip.Images.SetKeyName(8, "user_query_16.png");
        this.ilContextMenuStrip.Images.SetKeyName(9, "Hole_Ansichten16.png");
        this.ilContextMenuStrip.Images.SetKeyName(10, "user_query2_16.png");
        //
        // Desktop
        //
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(292, 266);
        this.Controls.Add(this.tableInput);
        this.Controls.Add(this.panelOuter);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        this.Name = "Desktop";
        this.Text = "Desktop";
        this.panelOuter.ResumeLayout(false);
        this.tableInput.ResumeLayout(false);
        this.cms.ResumeLayout(false);
        this.ResumeLayout(false);
    }

    /// <summary> Handling für die Datentabelle. </summary>
    /// <returns> Die Datentabelle. </returns>
    internal DataTable GetDataTable2()
    {
        return dt;
    }

    /// <summary> Handling für die Datentabelle. </summary>
    /// <param name="value"> Die Datentabelle. </param>
    internal void SetDataTable2(DataTable value)
    {
        dt = value;
        // The table is forwarded at once; a later change to dt alone would not reach the viewer.
        this.viewer.SetTable(dt);
    }

    /// <summary> Handling für die Dockingrichtung. </summary>
    /// <returns> Die Dockingrichtung. </returns>
    internal DockEdge GetDockEdge()
    {
        return dockingMode;
    }

    /// <summary> Handling für die Dockingrichtung. </summary>
    /// <param name="value"> Richtungsvorgabe. </param>
    internal void SetDockEdge(DockEdge value)
    {
        dockingMode = value;
        // Repositions and resizes the whole form right away, so calling this before the slide
        // sizes are set places it with a width or height of zero.
        placing();
        this.viewer.SetStatusKind(dockingMode);
    }

    /// <summary> Handling für die linke Position des Griffs. </summary>
    /// <returns> Linke Position. </returns>
    internal int GetFloatLeft()
    {
        // Along the top and bottom edges the handle moves horizontally, so the live panel position
        // is read first; on the other edges the stored value is returned as is.
        if (dockingMode == DockEdge.Down || dockingMode == DockEdge.Up)
        {
            leftPos = panelInner.Left;
        }
        return leftPos;
    }

    /// <summary> Handling für die linke Position des Griffs. </summary>
    /// <param name="value"> Positionsanweisung. </param>
    internal void SetFloatLeft(int value)
    {
        leftPos = value;
        // Takes effect right away; pl_DockChanged puts the handle back at leftPos on every dock
        // change for Up and Down.
        panelInner.Left = leftPos;
    }

    /// <summary> Handling für die obere Position des Griffs. </summary>
    /// <returns> Obere Position. </returns>
    internal int GetFloatTop()
    {
        // Mirrors GetFloatLeft: on the left and right edges the handle moves vertically.
        if (dockingMode == DockEdge.Right || dockingMode == DockEdge.Left)
        {
            topPos = panelInner.Top;
        }
        return topPos;
    }

    /// <summary> Handling für die obere Position des Griffs. </summary>
    /// <param name="value"> Anweisung für Zielkoordinaten. </param>
    internal void SetFloatTop(int value)
    {
        topPos = value;
        panelInner.Top = topPos;
    }

    /// <summary> Handling für die Breite. </summary>
    /// <returns> Breite. </returns>
    internal int GetSlideX()
    {
        return attachedWidth;
    }

    /// <summary> Handling für die Breite. </summary>
    /// <param name="value"> Breite. </param>
    internal void SetSlideX(int value)
    {
        // Only stored; the form is not resized until placing() runs, for example through SetSlide
        // or Toggle.
        attachedWidth = value;
    }

    /// <summary> Handling für die Höhe. </summary>
    /// <returns> Höhe. </returns>
    internal int GetSlideY()
    {
        return attachedHeight;
    }

    /// <summary> Handling für die Höhe. </summary>
    /// <param name="value"> Höhe. </param>
    internal void SetSlideY(int value)
    {
        attachedHeight = value;
    }

    /// <summary> Anzeige. </summary>
    internal void ShowPanel()
    {
        viewer.ReloadEntries();
        // Set again before Show, as another topmost window may have pushed this one back.
        TopMost = true;
        Show();
    }

    /// <summary> Anzeige. </summary>
    internal void RefreshPanel()
    {
        viewer.ReloadEntries();
    }

    /// <summary> Schalter. </summary>
    /// <param name="inWidth"> Zielkoordinate. </param>
    /// <param name="inHeight"> Zielkoordinate. </param>
    internal void SetSlide(int inWidth, int inHeight)
    {
        attachedWidth = inWidth;
        attachedHeight = inHeight;
        // Both sizes are set before one placing() call, so the form is laid out once instead of
        // twice.
        placing();
    }

    /// <summary> Schalter. </summary>
    internal void PinPanel()
    {
        // Forces the open state; calling it when already open only runs the layout again.
        Toggle(true);
    }

    /// <summary> Optik. </summary>
    /// <returns> CreateParams. </returns>
    protected override CreateParams CreateParams
    {
        get
        {
            CreateParams res = base.CreateParams;
            // WS_EX_TOOLWINDOW keeps the window out of the Alt+Tab list, matching ShowInTaskbar =
            // false.
            res.ExStyle |= 0x80; // include WS_EX_TOOLWINDOW
            return res;
        }
    }

    /// <summary> Startet die Überwachung der Bildschirmgröße. </summary>
    /// <param name="sender"> Absender. </param>
    /// <param name="e"> Ereignisdaten. </param>
    private void FormLoad(object sender, EventArgs e)
    {
        // In the designer no timer may run, otherwise the designer surface would be moved.
        if (this.DesignMode)
        {
            return;
        }

        // Uses the default interval of 100 ms. Starting before Tick is attached is fine, since no
        // tick can arrive while this handler is still running.
        tCircle = new Timer();
        tCircle.Start();
        tCircle.Tick += new EventHandler(TimerTick);
    }

    /// <summary> Prüft zyklisch auf eine geänderte Bildschirmgröße. </summary>
    /// <param name="sender"> Absender. </param>
    /// <param name="e"> Ereignisdaten. </param>
    private void TimerTick(object sender, EventArgs e)
    {
        Rectangle rect = Screen.PrimaryScreen.Bounds;
        int w = rect.Width;
        int h = rect.Height;
        // Only a real change in resolution triggers a layout, so regular ticks do not move the
        // form or undo a drag of the handle.
        if (screenX != w || screenY != h)
        {
            screenX = w;
            screenY = h;
            placing();
        }
    }

    /// <summary> Hält das Fenster im Vordergrund. </summary>
    /// <param name="sender"> Absender. </param>
    /// <param name="e"> Ereignisdaten. </param>
    void Win_Activated(object sender, EventArgs e)
    {
        TopMost = true;
    }

    /// <summary> Handler für das Verschieben. </summary>
    /// <param name="sender"> Absender. </param>
    /// <param name="e"> Ereignisdaten. </param>
    private void pl_DockChanged(object sender, EventArgs e)
    {
        // Docked Left or Right the outer panel is a vertical strip, so the handle is 20 wide and
        // 60 high; otherwise it is turned to 60 by 20.
        if (panelOuter.Dock == DockStyle.Left || panelOuter.Dock == DockStyle.Right)
        {
            panelInner.Size = new Size(AttachedSize.Width, AttachedSize.Height);
            panelInner.Left = 0;
            // Stretches the handle across the full thickness of the strip.
            panelInner.Width = panelOuter.Width;
        }
        else
        {
            panelInner.Size = new Size(AttachedSize.Height, AttachedSize.Width);
            panelInner.Top = 0;
            panelInner.Height = panelOuter.Height;
        }

        // Brings back the saved offset along the edge, so a redock keeps the position the handle
        // was dragged to.
        switch (dockingMode)
        {
            case DockEdge.Right:
                panelInner.Top = topPos;
                break;
            case DockEdge.Left:
                panelInner.Top = topPos;
                break;
            case DockEdge.Down:
                panelInner.Left = leftPos;
                break;
            case DockEdge.Up:
                panelInner.Left = leftPos;
                break;
        }
    }

    /// <summary> Anweisung. </summary>
    /// <param name="sender"> Absender. </param>
    /// <param name="e"> Ereignisdaten. </param>
    private void Panel_MouseClick(object sender, MouseEventArgs e)
    {
    }

    /// <summary> Anweisung. </summary>
    /// <param name="sender"> Absender. </param>
    /// <param name="e"> Ereignisdaten. </param>
    private void panel1_MouseDoubleClick(object sender, MouseEventArgs e)
    {
        if (e.Button != MouseButtons.Left)
        {
            return;
        }
        Toggle();
    }

    /// <summary> Anweisung. </summary>
    /// <param name="sender"> Absender. </param>
    /// <param name="e"> Ereignisdaten. </param>
    private void Panel_MouseEnter(object sender, EventArgs e)
    {
        PlaceToolTip();
    }

    /// <summary> Anweisung. </summary>
    /// <param name="sender"> Absender. </param>
    /// <param name="e"> Ereignisdaten. </param>
    private void Panel_MouseDown(object sender, MouseEventArgs e)
    {
        if (e.Button != MouseButtons.Left)
        {
            return;
        }
        // Stored in screen coordinates because the handle moves under the mouse; client
        // coordinates would shift with every step and the drag would jitter.
        oldPoint = new Point(e.X, e.Y);
        oldPoint = panelInner.PointToScreen(oldPoint);
        mousedown = true;
    }

    /// <summary> Anweisung. </summary>
    /// <param name="sender"> Absender. </param>
    /// <param name="e"> Ereignisdaten. </param>
    private void Panel_MouseMove(object sender, MouseEventArgs e)
    {
        if (e.Button != MouseButtons.Left)
        {
            return;
        }

        if (!mousedown)
        {
            return;
        }

        Point newPoint = new Point(e.X, e.Y);
        newPoint = panelInner.PointToScreen(newPoint);

        // Holding the button without moving still raises MouseMove; this check skips those events.
        if (oldPoint != newPoint)
        {
            switch (dockingMode)
            {
                case DockEdge.Right:
                case DockEdge.Left:
                    // Adds the screen delta to the current top, for example Top 100 with the mouse
                    // going from 300 to 310 gives 110. The value is not limited, so the handle can
                    // leave the strip.
                    panelInner.Top = (panelInner.Location.Y + newPoint.Y) - oldPoint.Y;
                    oldPoint = newPoint;
                    topPos = panelInner.Top;
                    break;
                // Also runs for None, where leftPos changes even though placing() does not use it.
                default:
                    panelInner.Left = (panelInner.Location.X + newPoint.X) - oldPoint.X;
                    oldPoint = newPoint;
                    leftPos = panelInner.Left;
                    break;
            }
        }
    }

    /// <summary> Anweisung. </summary>
    /// <param name="sender"> Absender. </param>
    /// <param name="e"> Ereignisdaten. </param>
    private void Panel_MouseUp(object sender, MouseEventArgs e)
    {
        if (e.Button != MouseButtons.Left)
        {
            return;
        }
        mousedown = false;
    }

    /// <summary> Anweisung. </summary>
    /// <param name="sender"> Absender. </param>
    /// <param name="e"> Ereignisdaten. </param>
    private void cms_Opening(object sender, System.ComponentModel.CancelEventArgs e)
    {
        // The caption is chosen while the menu opens so it always matches the current state.
        if (activateMode)
        {
            cms1.Text = "Widerspruch ausblenden";
        }
        else
        {
            cms1.Text = "Widerspruch einblenden";
        }
        SetImages();
    }

    /// <summary> Anweisung. </summary>
    /// <param name="sender"> Absender. </param>
    /// <param name="e"> Ereignisdaten. </param>
    private void cms1_Click(object sender, EventArgs e)
    {
        Toggle();
    }

    /// <summary> Anweisung. </summary>
    /// <param name="sender"> Absender. </param>
    /// <param name="e"> Ereignisdaten. </param>
    private void cms_Q_Click(object sender, EventArgs e)
    {
    }

    /// <summary> Schalter. </summary>
    private void Toggle()
    {
        bool newActivateMode = !activateMode;
        Toggle(newActivateMode);
    }

    /// <summary> Schalter. </summary>
    /// <param name="toggleMode"> Ausgeklappt oder eingeklappt. </param>
    private void Toggle(bool toggleMode)
    {
        activateMode = toggleMode;
        placing();
        // A collapsed viewer is disabled so it cannot take focus or input while hidden.
        viewer.Enabled = activateMode;

        if (toggleMode)
        {
            // Focus only after placing(), when the viewer is enabled and visible.
            viewer.Focus();
        }
    }

    /// <summary> Koordinaten. </summary>
    private void placing()
    {
        // With DockEdge.None the form keeps exactly the stored slide size and sits at 0,0.
        int x = attachedWidth;
        int y = attachedHeight;
        int locX = 0;
        int locY = 0;
        switch (dockingMode)
        {
            case DockEdge.Right:
            case DockEdge.Left:
                // The form is the slide width plus the 20 pixel handle wide and as tall as the
                // screen, for example 300 + 20 = 320 by 1080.
                x = attachedWidth + AttachedSize.Width;
                y = screenY;
                locX = 0;
                break;
            case DockEdge.Down:
            case DockEdge.Up:
                x = screenX;
                // AttachedSize.Width is used because the handle is turned on a horizontal edge, so
                // its thickness is 20.
                y = attachedHeight + AttachedSize.Width;
                locY = 0;
                break;
        }
        // The size is set before the cases below, which read this.Width and this.Height.
        Size = new Size(x, y);

        DockStyle dock = DockStyle.None;
        Image img = null;
        switch (dockingMode)
        {
            case DockEdge.Right:
                if (activateMode)
                {
                    locX = 0;
                }
                else
                {
                    // Collapsed, the form sits off the left edge of the screen by the slide width,
                    // so only the 20 pixel handle strip on its right can be seen.
                    locX = -attachedWidth;
                }
                dock = DockStyle.Right;
                img = imgWing0;
                break;
            case DockEdge.Left:
                if (activateMode)
                {
                    // For example 1920 - 320 = 1600: the whole form lies on screen against the
                    // right edge.
                    locX = screenX - this.Width;
                }
                else
                {
                    // Collapsed, only the first 20 pixels, where the handle is, lie on screen.
                    locX = screenX - AttachedSize.Width;
                }
                dock = DockStyle.Left;
                img = imgWing2;
                break;
            case DockEdge.Down:
                if (activateMode)
                {
                    locY = 0;
                }
                else
                {
                    // Collapsed, everything but the bottom 20 pixel strip lies above the screen.
                    locY = -attachedHeight;
                }
                dock = DockStyle.Bottom;
                img = imgWing1;
                break;
            case DockEdge.Up:
                if (activateMode)
                {
                    locY = screenY - this.Height;
                }
                else
                {
                    // Collapsed, only the top 20 pixel strip remains at the bottom of the screen.
                    locY = screenY - AttachedSize.Width;
                }
                dock = DockStyle.Top;
                img = imgWing3;
                break;
        }
        Location = new Point(locX, locY);
        // The panel's Dock is the opposite of the enum name (Right to left screen edge, Down to
        // top); it puts the handle on the side next to the screen border.
        panelOuter.Dock = dock;
        // With DockEdge.None the handle has no background image.
        panelInner.BackgroundImage = img;
    }

    /// <summary> Tip. </summary>
    private void PlaceToolTip()
    {
        string tip = string.Empty;
        if (activateMode)
        {
            // The two tips differ only in the middle part, which follows the open or closed state.
            tip = EmbeddedStrings.LookupString(-896234996) + ThemeCatalog.LeadingBracket + EmbeddedStrings.LookupString(-896234779);
        }
        else
        {
            tip = EmbeddedStrings.LookupString(-896234996) + ThemeCatalog.LeadingBracket + EmbeddedStrings.LookupString(-896234790);
        }
        tip += EmbeddedStrings.LookupString(-896234801);
        // Set again on every mouse enter so the text follows the state at that moment.
        toolTip.SetToolTip(panelInner, tip);
    }

    /// <summary> Symbol. </summary>
    private void SetImages()
    {
        // With DockEdge.None the menu item ends up without an image.
        Image img = null;
        switch (dockingMode)
        {
            case DockEdge.Right:
                if (activateMode)
                {
                    // The Left and Up cases use the same images in swapped order, since the handle
                    // sits on the other side of the screen.
                    img = ilContextMenuStrip.Images["Tab_full_16.png"];
                }
                else
                {
                    img = ilContextMenuStrip.Images["Tab_zoomIn_16.png"];
                }
                break;
            case DockEdge.Left:
                if (activateMode)
                {
                    img = ilContextMenuStrip.Images["Tab_zoomIn_16.png"];
                }
                else
                {
                    img = ilContextMenuStrip.Images["Tab_full_16.png"];
                }
                break;
            case DockEdge.Down:
                if (activateMode)
                {
                    img = ilContextMenuStrip.Images["Text1_16.png"];
                }
                else
                {
                    img = ilContextMenuStrip.Images["Tab_16.png"];
                }
                break;
            case DockEdge.Up:
                if (activateMode)
                {
                    img = ilContextMenuStrip.Images["Tab_16.png"];
                }
                else
                {
                    img = ilContextMenuStrip.Images["Text1_16.png"];
                }
                break;
        }
        cms1.Image = img;
    }
}
