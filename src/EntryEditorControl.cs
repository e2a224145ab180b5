/*
 * Lists the child rows of a DataTable that belong to one parent key and edits four rich-text
 * sections of the selected row. Setting ParentKey rebuilds the list by filtering and sorting the
 * table. Selecting an item loads the row's four RTF columns into four editors, and every editor
 * change writes all four back into the row and refreshes that item's plain-text previews. Add,
 * edit, delete and renumber commands come from toolbar buttons, a context menu and list events,
 * and the handlers pass exceptions to AppUtilities.ShowError. The updatingText flag stops editor
 * loads made by the code from being written back. Table must be set before ParentKey is given a
 * non-empty key, because the reload queries it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

public sealed class EntryEditorControl : UserControl
{
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.Panel panel1;
	private DataListView lsv;
	private System.Windows.Forms.ToolStrip tlb;
	private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
	private System.Windows.Forms.ToolStripButton cmdBaru;
	private System.Windows.Forms.ToolStripButton cmdHapus;
	private System.Windows.Forms.ColumnHeader columnHeader1;
	private System.Windows.Forms.ColumnHeader columnHeader2;
	private System.Windows.Forms.ColumnHeader columnHeader3;
	private System.Windows.Forms.ColumnHeader columnHeader4;
	private System.Windows.Forms.ColumnHeader columnHeader5;
	private System.Windows.Forms.ColumnHeader columnHeader6;
	private BorderPanel pnlEN;
	private RichTextEditor2 txtEN;
	private GradientPanel lblEN;
	private BorderPanel pnlAM;
	private RichTextEditor2 txtAM;
	private GradientPanel lblAM;
	private BorderPanel pnlPO;
	private RichTextEditor2 txtPO;
	private GradientPanel lblPO;
	private BorderPanel panel6;
	private RichTextEditor2 txtAR;
	private GradientPanel lblAR;
	private System.Windows.Forms.ImageList imgForm;
	private System.Windows.Forms.ContextMenuStrip mnSurah;
	private System.Windows.Forms.ToolStripMenuItem mnSBaru;
	private System.Windows.Forms.ToolStripMenuItem mnSHapus;
	private System.Windows.Forms.ToolStripButton cmdEdit;
	private System.Windows.Forms.ToolStripMenuItem mnSMalam;
	private SectionHeader panel4;
	private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
	private System.Windows.Forms.ToolStripMenuItem mnSPutar;
	private System.Windows.Forms.Panel panel2;
	private System.Windows.Forms.Panel pnlText;
	private System.Windows.Forms.Panel panel3;
	private ThinSplitter splitter2;
	private ThinSplitter splitter4;
	private ThinSplitter splitter5;
	private ThinSplitter splitter3;

	#region Event Listeners
	public EntryEditorControl()
	{
		InitializeComponent();
		// The designer places these controls at fixed positions. Docking them to Fill here makes
		// the list and editors follow the control's size.
		this.panel1.Dock = DockStyle.Fill;
		this.panel2.Dock = DockStyle.Fill;
		this.pnlText.Dock = DockStyle.Fill;
		this.lsv.Dock = DockStyle.Fill;
		this.panel6.Dock = DockStyle.Fill;
		this.txtEN.Dock = DockStyle.Fill;
		this.txtAM.Dock = DockStyle.Fill;
		this.txtPO.Dock = DockStyle.Fill;
		this.txtAR.Dock = DockStyle.Fill;
		this.lblEN.Height = 24;
		this.lblAM.Height = 24;
		this.lblPO.Height = 24;
		this.lblAR.Height = 24;
		// With docking, the control at the back of the z-order is laid out first. Bringing each
		// label forward and then its editor leaves the editor in front, so the Top-docked label
		// takes its strip first and the Fill editor gets the rest.
		this.lblEN.BringToFront();
		this.lblAM.BringToFront();
		this.lblPO.BringToFront();
		this.lblAR.BringToFront();
		this.txtEN.BringToFront();
		this.txtAM.BringToFront();
		this.txtPO.BringToFront();
		this.txtAR.BringToFront();
		// These captions replace the ones set in InitializeComponent. Txt_PrintRequested puts them
		// into print titles.
		this.lblEN.Text = "ARABIC";
		this.lblAM.Text = "PO: Semenanjung";
		this.lblPO.Text = "ENGLISH: Amatullah";
		this.lblAR.Text = "EN: Pickhall";
		this.lblEN.SetGradientTop(Color.White);
		this.lblEN.SetGradientBottom(Color.FromArgb(161, 127, 255));
		this.lblEN.ForeColor = Color.Black;
		this.lblAM.SetGradientTop(Color.White);
		this.lblAM.SetGradientBottom(Color.FromArgb(255, 216, 0));
		this.lblAM.ForeColor = Color.Black;
		this.lblPO.SetGradientTop(Color.White);
		this.lblPO.SetGradientBottom(Color.FromArgb(255, 127, 182));
		this.lblPO.ForeColor = Color.Black;
		this.lblAR.SetGradientTop(Color.White);
		this.lblAR.SetGradientBottom(Color.FromArgb(127, 255, 142));
		this.lblAR.ForeColor = Color.Black;
		this.lsv.FullRowSelect = true;
		this.lsv.SmallImageList = this.imgForm;
		this.lsv.ContextMenuStrip = this.mnSurah;
		this.lsv.SelectedIndexChanged += new EventHandler(Lsv_SelectedIndexChanged);
		// Activating an item opens the edit dialog, as cmdEdit does. The item-deleted event runs
		// the same delete path as cmdHapus.
		this.lsv.AddItemActivatedHandler(new HyperlinkEventHandler(Lsv_ItemActivated));
		this.lsv.AddItemDeletedHandler(new ElementEventHandler(Lsv_ItemDeleted));
		this.txtEN.TextChanged += new EventHandler(txtEN_TextChanged);
		this.txtAM.TextChanged += new EventHandler(txtAM_TextChanged);
		this.txtPO.TextChanged += new EventHandler(txtPO_TextChanged);
		this.txtAR.TextChanged += new EventHandler(txtAR_TextChanged);
		this.txtEN.AddPrintRequested(new EventHandler(Txt_PrintRequested));
		this.txtAM.AddPrintRequested(new EventHandler(Txt_PrintRequested));
		this.txtPO.AddPrintRequested(new EventHandler(Txt_PrintRequested));
		this.txtAR.AddPrintRequested(new EventHandler(Txt_PrintRequested));
		this.mnSurah.Opening += new System.ComponentModel.CancelEventHandler(MnSurah_Opening);
		// Each toolbar button and its context-menu twin share one handler, so both routes behave
		// the same.
		this.cmdBaru.Click += new EventHandler(MnSSusunBaru_Click);
		this.cmdEdit.Click += new EventHandler(MnSSusunMalam_Click);
		this.cmdHapus.Click += new EventHandler(MnSSusunHapus_Click);
		this.mnSBaru.Click += new EventHandler(MnSSusunBaru_Click);
		this.mnSMalam.Click += new EventHandler(MnSSusunMalam_Click);
		this.mnSHapus.Click += new EventHandler(MnSSusunHapus_Click);
		this.mnSPutar.Click += new EventHandler(MnSSusunPutar_Click);
		this.Load += new EventHandler(MSurah_Load);
		this.Resize += new EventHandler(MSurah_Resize);
		// This hidden RichTextBox is never added to Controls. RtfToText uses it only to turn
		// stored RTF into plain text for the list previews.
		this.rtfConverter = new RichTextBox();
		// The control starts read-only with empty editors. LoadSurah lifts read-only once a
		// non-empty parent key has been set.
		this.ReadOnly(true);
		this.HeaderVisible(true);
		this.WrapText(false);
	}
	#endregion

	#region Member Declarations
	/// <summary>
	/// These are column names in ppTable. Surah holds the parent key and Nama the per-row key used
	/// for reselection and SelectByKey. Arabic is the item title and Bil its number. Ar, Mn, Bi and
	/// En hold the RTF of the four editors.
	/// </summary>
	private static readonly string KEY_Surah = "Surah";
	private static readonly string KEY_Nama = "Nama";
	private static readonly string KEY_Arabic = "Arabic";
	private static readonly string KEY_Terjemahan = "Terjemahan";
	private static readonly string KEY_Bil = "Bil";
	private static readonly string KEY_Ar = "Ar";
	private static readonly string KEY_Mn = "Mn";
	private static readonly string KEY_Bi = "Bi";
	private static readonly string KEY_En = "En";

	// Overrides dispose to clean up the component list.
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}
	/// <summary>
	/// Builds the layout. The list sits in panel3 on the left with splitter2 beside it. pnlText
	/// stacks three Top-docked sections with splitters between them, and panel6 takes the remaining
	/// space once the constructor docks it to Fill.
	/// </summary>
	private void InitializeComponent()
	{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EntryEditorControl));
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pnlText = new System.Windows.Forms.Panel();
            this.panel6 = new BorderPanel();
            this.txtAR = new RichTextEditor2();
            this.lblAR = new GradientPanel();
            this.splitter3 = new ThinSplitter();
            this.pnlPO = new BorderPanel();
            this.txtPO = new RichTextEditor2();
            this.lblPO = new GradientPanel();
            this.splitter4 = new ThinSplitter();
            this.pnlAM = new BorderPanel();
            this.txtAM = new RichTextEditor2();
            this.lblAM = new GradientPanel();
            this.splitter5 = new ThinSplitter();
            this.pnlEN = new BorderPanel();
            this.txtEN = new RichTextEditor2();
            this.lblEN = new GradientPanel();
            this.splitter2 = new ThinSplitter();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lsv = new DataListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.tlb = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.cmdBaru = new System.Windows.Forms.ToolStripButton();
            this.cmdEdit = new System.Windows.Forms.ToolStripButton();
            this.cmdHapus = new System.Windows.Forms.ToolStripButton();
            this.panel4 = new SectionHeader();
            this.imgForm = new System.Windows.Forms.ImageList(this.components);
            this.mnSurah = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnSBaru = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSMalam = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSHapus = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnSPutar = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnlText.SuspendLayout();
            this.panel6.SuspendLayout();
            this.pnlPO.SuspendLayout();
            this.pnlAM.SuspendLayout();
            this.pnlEN.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tlb.SuspendLayout();
            this.mnSurah.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.tlb);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Location = new System.Drawing.Point(8, 8);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(848, 612);
            this.panel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.pnlText);
            this.panel2.Controls.Add(this.splitter2);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Location = new System.Drawing.Point(8, 60);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(816, 540);
            this.panel2.TabIndex = 2;
            // 
            // pnlText
            // 
            this.pnlText.Controls.Add(this.panel6);
            this.pnlText.Controls.Add(this.splitter3);
            this.pnlText.Controls.Add(this.pnlPO);
            this.pnlText.Controls.Add(this.splitter4);
            this.pnlText.Controls.Add(this.pnlAM);
            this.pnlText.Controls.Add(this.splitter5);
            this.pnlText.Controls.Add(this.pnlEN);
            this.pnlText.Location = new System.Drawing.Point(400, 0);
            this.pnlText.Name = EmbeddedStrings.LookupString(-896141323);
            this.pnlText.Size = new System.Drawing.Size(416, 452);
            this.pnlText.TabIndex = 1;
            // 
            // panel6
            // 
            this.panel6.SetBorderColor(System.Drawing.Color.LightSlateGray);
            this.panel6.Controls.Add(this.txtAR);
            this.panel6.Controls.Add(this.lblAR);
            this.panel6.Location = new System.Drawing.Point(0, 300);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(416, 70);
            this.panel6.TabIndex = 3;
            // 
            // txtAR
            // 
            this.txtAR.AcceptsTab = true;
            this.txtAR.BackColor = System.Drawing.SystemColors.Window;
            this.txtAR.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtAR.EnableAutoDragDrop = true;
            this.txtAR.Location = new System.Drawing.Point(8, 24);
            this.txtAR.Name = "txtAR";
            this.txtAR.Size = new System.Drawing.Size(184, 28);
            this.txtAR.TabIndex = 1;
            this.txtAR.Text = "";
            this.txtAR.WordWrap = false;
            // 
            // lblAR
            // 
            this.lblAR.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblAR.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblAR.Location = new System.Drawing.Point(0, 0);
            this.lblAR.Name = "lblAR";
            this.lblAR.Size = new System.Drawing.Size(416, 20);
            this.lblAR.TabIndex = 0;
            this.lblAR.Text = "ARABIC";
            // 
            // splitter3
            // 
            this.splitter3.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter3.Location = new System.Drawing.Point(0, 156);
            this.splitter3.Name = EmbeddedStrings.LookupString(-896209460);
            this.splitter3.Size = new System.Drawing.Size(416, 3);
            this.splitter3.TabIndex = 2;
            this.splitter3.TabStop = false;
            // 
            // pnlPO
            // 
            this.pnlPO.SetBorderColor(System.Drawing.Color.LightSlateGray);
            this.pnlPO.Controls.Add(this.txtPO);
            this.pnlPO.Controls.Add(this.lblPO);
            this.pnlPO.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPO.Location = new System.Drawing.Point(0, 106);
            this.pnlPO.Name = EmbeddedStrings.LookupString(-896141402);
            this.pnlPO.Size = new System.Drawing.Size(416, 50);
            this.pnlPO.TabIndex = 2;
            // 
            // txtPO
            // 
            this.txtPO.AcceptsTab = true;
            this.txtPO.BackColor = System.Drawing.SystemColors.Window;
            this.txtPO.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPO.EnableAutoDragDrop = true;
            this.txtPO.Location = new System.Drawing.Point(4, 24);
            this.txtPO.Name = "txtPO";
            this.txtPO.Size = new System.Drawing.Size(188, 32);
            this.txtPO.TabIndex = 1;
            this.txtPO.Text = "";
            this.txtPO.WordWrap = false;
            // 
            // lblPO
            // 
            this.lblPO.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblPO.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblPO.Location = new System.Drawing.Point(0, 0);
            this.lblPO.Name = "lblPO";
            this.lblPO.Size = new System.Drawing.Size(416, 20);
            this.lblPO.TabIndex = 0;
            this.lblPO.Text = "PO: Semenanjung";
            // 
            // splitter4
            // 
            this.splitter4.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter4.Location = new System.Drawing.Point(0, 103);
            this.splitter4.Name = EmbeddedStrings.LookupString(-896209788);
            this.splitter4.Size = new System.Drawing.Size(416, 3);
            this.splitter4.TabIndex = 4;
            this.splitter4.TabStop = false;
            // 
            // pnlAM
            // 
            this.pnlAM.SetBorderColor(System.Drawing.Color.LightSlateGray);
            this.pnlAM.Controls.Add(this.txtAM);
            this.pnlAM.Controls.Add(this.lblAM);
            this.pnlAM.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlAM.Location = new System.Drawing.Point(0, 53);
            this.pnlAM.Name = EmbeddedStrings.LookupString(-896142229);
            this.pnlAM.Size = new System.Drawing.Size(416, 50);
            this.pnlAM.TabIndex = 1;
            // 
            // txtAM
            // 
            this.txtAM.AcceptsTab = true;
            this.txtAM.BackColor = System.Drawing.SystemColors.Window;
            this.txtAM.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtAM.EnableAutoDragDrop = true;
            this.txtAM.Location = new System.Drawing.Point(2, 24);
            this.txtAM.Name = "txtAM";
            this.txtAM.Size = new System.Drawing.Size(190, 32);
            this.txtAM.TabIndex = 1;
            this.txtAM.Text = "";
            this.txtAM.WordWrap = false;
            // 
            // lblAM
            // 
            this.lblAM.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblAM.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblAM.Location = new System.Drawing.Point(0, 0);
            this.lblAM.Name = "lblAM";
            this.lblAM.Size = new System.Drawing.Size(416, 20);
            this.lblAM.TabIndex = 0;
            this.lblAM.Text = "ENGLISH: Amatullah";
            // 
            // splitter5
            // 
            this.splitter5.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter5.Location = new System.Drawing.Point(0, 50);
            this.splitter5.Name = EmbeddedStrings.LookupString(-896209812);
            this.splitter5.Size = new System.Drawing.Size(416, 3);
            this.splitter5.TabIndex = 3;
            this.splitter5.TabStop = false;
            // 
            // pnlEN
            // 
            this.pnlEN.SetBorderColor(System.Drawing.Color.LightSlateGray);
            this.pnlEN.Controls.Add(this.txtEN);
            this.pnlEN.Controls.Add(this.lblEN);
            this.pnlEN.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlEN.Location = new System.Drawing.Point(0, 0);
            this.pnlEN.Name = EmbeddedStrings.LookupString(-896142303);
            this.pnlEN.Size = new System.Drawing.Size(416, 50);
            this.pnlEN.TabIndex = 0;
            // 
            // txtEN
            // 
            this.txtEN.AcceptsTab = true;
            this.txtEN.BackColor = System.Drawing.SystemColors.Window;
            this.txtEN.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtEN.EnableAutoDragDrop = true;
            this.txtEN.Location = new System.Drawing.Point(4, 24);
            this.txtEN.Name = "txtEN";
            this.txtEN.Size = new System.Drawing.Size(192, 32);
            this.txtEN.TabIndex = 1;
            this.txtEN.Text = "";
            this.txtEN.WordWrap = false;
            // 
            // lblEN
            // 
            this.lblEN.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblEN.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblEN.Location = new System.Drawing.Point(0, 0);
            this.lblEN.Name = "lblEN";
            this.lblEN.Size = new System.Drawing.Size(416, 20);
            this.lblEN.TabIndex = 0;
            this.lblEN.Text = "EN: Pickhall";
            // 
            // splitter2
            // 
            this.splitter2.Location = new System.Drawing.Point(384, 0);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(3, 540);
            this.splitter2.TabIndex = 5;
            this.splitter2.TabStop = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lsv);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(384, 540);
            this.panel3.TabIndex = 0;
            // 
            // lsv
            // 
            this.lsv.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6});
            this.lsv.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lsv.HideSelection = false;
            this.lsv.LabelEdit = true;
            this.lsv.Location = new System.Drawing.Point(4, 4);
            this.lsv.MultiSelect = false;
            this.lsv.Name = "lsv";
            this.lsv.Size = new System.Drawing.Size(372, 504);
            this.lsv.TabIndex = 0;
            this.lsv.UseCompatibleStateImageBehavior = false;
            this.lsv.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Bil";
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Ar";
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Mn";
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Bi";
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "En";
            // 
            // tlb
            // 
            this.tlb.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tlb.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.cmdBaru,
            this.cmdEdit,
            this.cmdHapus});
            this.tlb.Location = new System.Drawing.Point(0, 24);
            this.tlb.Name = "tlb";
            this.tlb.Size = new System.Drawing.Size(848, 25);
            this.tlb.TabIndex = 1;
            this.tlb.Text = "toolStrip1";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // cmdBaru
            // 
            this.cmdBaru.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.cmdBaru.Image = ((System.Drawing.Image)(resources.GetObject("cmdBaru.Image")));
            this.cmdBaru.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdBaru.Name = "cmdBaru";
            this.cmdBaru.Size = new System.Drawing.Size(23, 22);
            this.cmdBaru.Text = "Baru";
            // 
            // cmdEdit
            // 
            this.cmdEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.cmdEdit.Image = ((System.Drawing.Image)(resources.GetObject("cmdEdit.Image")));
            this.cmdEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdEdit.Name = "cmdEdit";
            this.cmdEdit.Size = new System.Drawing.Size(23, 22);
            this.cmdEdit.Text = "Ubah";
            // 
            // cmdHapus
            // 
            this.cmdHapus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.cmdHapus.Image = ((System.Drawing.Image)(resources.GetObject("cmdHapus.Image")));
            this.cmdHapus.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdHapus.Name = "cmdHapus";
            this.cmdHapus.Size = new System.Drawing.Size(23, 22);
            this.cmdHapus.Text = "Hapus";
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.SlateGray;
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.ForeColor = System.Drawing.Color.White;
            this.panel4.BackgroundImage(((System.Drawing.Image)(resources.GetObject("panel4.Image"))));
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.BottomLineVisible(true);
            this.panel4.LeftBorderVisible(true);
            this.panel4.RightBorderVisible(true);
            this.panel4.Size = new System.Drawing.Size(848, 24);
            this.panel4.TabIndex = 0;
            this.panel4.TabStop = false;
            this.panel4.Caption("Bacaan Al-Quran");
            // 
            // imgForm
            // 
            this.imgForm.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgForm.ImageStream")));
            this.imgForm.TransparentColor = System.Drawing.Color.Transparent;
            this.imgForm.Images.SetKeyName(0, "New.png");
            this.imgForm.Images.SetKeyName(1, "surah-arabic.png");
            this.imgForm.Images.SetKeyName(2, "surah-nama.png");
            this.imgForm.Images.SetKeyName(3, "surah-english.png");
            // 
            // mnSurah
            // 
            this.mnSurah.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnSBaru,
            this.mnSMalam,
            this.mnSHapus,
            this.toolStripMenuItem1,
            this.mnSPutar});
            this.mnSurah.Name = "mnSurah";
            this.mnSurah.Size = new System.Drawing.Size(179, 98);
            // 
            // mnSBaru
            // 
            this.mnSBaru.Name = "mnSBaru";
            this.mnSBaru.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.mnSBaru.Size = new System.Drawing.Size(178, 22);
            this.mnSBaru.Text = "Tambah";
            // 
            // mnSMalam
            // 
            this.mnSMalam.Name = "mnSMalam";
            this.mnSMalam.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
            this.mnSMalam.Size = new System.Drawing.Size(178, 22);
            this.mnSMalam.Text = "Ubah";
            // 
            // mnSHapus
            // 
            this.mnSHapus.Name = "mnSHapus";
            this.mnSHapus.ShortcutKeyDisplayString = "Ctrl + R";
            this.mnSHapus.Size = new System.Drawing.Size(178, 22);
            this.mnSHapus.Text = "Hapus  (DEL)";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(175, 6);
            // 
            // mnSPutar
            // 
            this.mnSPutar.Name = "mnSPutar";
            this.mnSPutar.Size = new System.Drawing.Size(178, 22);
            this.mnSPutar.Text = "Susun Semula...";
            // 
            // ListViewAyat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "ListViewAyat";
            this.Size = new System.Drawing.Size(864, 625);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.pnlText.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.pnlPO.ResumeLayout(false);
            this.pnlAM.ResumeLayout(false);
            this.pnlEN.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.tlb.ResumeLayout(false);
            this.tlb.PerformLayout();
            this.mnSurah.ResumeLayout(false);
            this.ResumeLayout(false);

	}
	/// <summary>
	/// Each list item's Tag is a row of this table, so writing to the tagged row changes the table
	/// directly.
	/// </summary>
	private DataTable ppTable;
	private string ppSurah;
	internal DataTable Table()
	{
		return ppTable;
	}
	internal void Table(DataTable value)
	{
		ppTable=value;
	}
	internal string ParentKey()
	{
		return ppSurah;
	}
	internal void ParentKey(string value)
	{
		// Assigning the key reloads the list at once, with nothing selected.
		this.ppSurah = value;
		HSenaraiWak();
	}
	/// <summary>
	/// This text is passed as the footer to the print setup in Txt_PrintRequested.
	/// </summary>
	private string ppHelaian;
	internal string FooterText()
	{
		return ppHelaian;
	}
	internal void FooterText(string value)
	{
		ppHelaian=value;
	}
	private bool ppRead;
	internal bool ReadOnly()
	{
		return this.ppRead;
	}
	/// <summary>
	/// Setting read-only disables the toolbar, the menu and all four editors. Clearing it
	/// re-enables only the toolbar and the menu; Lsv_SelectedIndexChanged enables the editors when
	/// a row is selected.
	/// </summary>
	internal void ReadOnly(bool value)
	{
		this.ppRead=value;
		if(this.ppRead)
		{
			this.tlb.Enabled = false;
			this.mnSurah.Enabled = false;
			this.txtEN.Enabled = false;
			this.txtAM.Enabled = false;
			this.txtPO.Enabled = false;
			this.txtAR.Enabled = false;
		}
		else
		{
			this.tlb.Enabled = true;
			this.mnSurah.Enabled = true;
		}
	}
	private int ppListWidth;
	/// <summary>
	/// The getter reads panel3's live width, so a width changed by dragging splitter2 is reported
	/// rather than the last value set.
	/// </summary>
	public int ListWidth()
	{
		this.ppListWidth = this.panel3.Width;
		return this.ppListWidth;
	}
	public void ListWidth(int value)
	{
		this.ppListWidth = value;
		this.panel3.Width = this.ppListWidth;
	}
	private int ppFirstHeight;
	/// <summary>
	/// The first, second and third heights map to pnlEN, pnlAM and pnlPO. panel6 fills whatever
	/// height is left, so it has no setter.
	/// </summary>
	public int FirstSectionHeight()
	{
		this.ppFirstHeight = this.pnlEN.Height;
		return this.ppFirstHeight;
	}
	public void FirstSectionHeight(int value)
	{
		this.ppFirstHeight = value;
		this.pnlEN.Height = this.ppFirstHeight;
	}
	private int ppSecondHeight;
	public int SecondSectionHeight()
	{
		this.ppSecondHeight = this.pnlAM.Height;
		return this.ppSecondHeight;
	}
	public void SecondSectionHeight(int value)
	{
		this.ppSecondHeight = value;
		this.pnlAM.Height = this.ppSecondHeight;
	}
	private int ppThirdHeight;
	public int ThirdSectionHeight()
	{
		this.ppThirdHeight = this.pnlPO.Height;
		return this.ppThirdHeight;
	}
	public void ThirdSectionHeight(int value)
	{
		this.ppThirdHeight = value;
		this.pnlPO.Height = this.ppThirdHeight;
	}
	private bool ppHeaderVisible;
	internal bool HeaderVisible()
	{
		return this.ppHeaderVisible;
	}
	internal void HeaderVisible(bool value)
	{
		this.ppHeaderVisible = value;
		this.panel4.Visible = this.ppHeaderVisible;
	}
	private bool ppWrapText;
	public bool WrapText()
	{
		return this.ppWrapText;
	}
	public void WrapText(bool value)
	{
		this.ppWrapText = value;
		this.txtEN.WordWrap = this.ppWrapText;
		this.txtAM.WordWrap = this.ppWrapText;
		this.txtPO.WordWrap = this.ppWrapText;
		this.txtAR.WordWrap = this.ppWrapText;
	}
	private string ppSesi;
	/// <summary>
	/// Returns the selected row's Nama, or an empty string when nothing is selected. The result is
	/// also stored in ppSesi, which replaces any value given to the setter before SelectByKey reads
	/// it.
	/// </summary>
	internal string SelectedKey()
	{
		bool bPos = this.lsv.SelectedItems.Count == 0;
		if(bPos == true)
		{
			ppSesi = string.Empty;
		}
		else
		{
			DataRow dr = (DataRow)this.lsv.SelectedItems[0].Tag;
			ppSesi = dr[KEY_Nama].ToString();
		}
		return ppSesi;
	}
	/// <summary>
	/// Only stores the key. SelectByKey performs the selection.
	/// </summary>
	internal void SelectedKey(string value)
	{
		ppSesi = value;
	}
	private RichTextBox rtfConverter;
	/// <summary>
	/// This is true only while SetSectionTexts assigns the editors. The four TextChanged handlers
	/// check it so those assignments do not call TModel.
	/// </summary>
	private bool updatingText;
	#endregion

	#region Handlers
	void MSurah_Load(object sender, EventArgs e)
	{
		// In the designer there is no data and no runtime images to load.
		if(this.DesignMode)
		{
			return;
		}
		try
		{
			LoadIconSurah();
			EnableButton();
		}
		catch (Exception ex)
		{
			AppUtilities.ShowError(this, ex);
		}
	}
	void MSurah_Resize(object sender, EventArgs e)
	{
		// The gradient labels and bordered panels are repainted so their drawing matches the new
		// size.
		this.lblEN.Refresh();
		this.lblAM.Refresh();
		this.lblPO.Refresh();
		this.lblAR.Refresh();
		this.pnlEN.Refresh();
		this.pnlAM.Refresh();
		this.pnlPO.Refresh();
		this.panel6.Refresh();
	}
	void LoadIconSurah()
	{
		// Toolbar and menu images are replaced with entries from imgForm looked up by key. List
		// items use index 0 of the same list.
		this.cmdBaru.Image = this.imgForm.Images["surah-arabic.png"];
		this.cmdEdit.Image = this.imgForm.Images["surah-nama.png"];
		this.cmdHapus.Image = this.imgForm.Images["surah-english.png"];
		this.mnSBaru.Image = this.imgForm.Images["surah-arabic.png"];
		this.mnSMalam.Image = this.imgForm.Images["surah-nama.png"];
		this.mnSHapus.Image = this.imgForm.Images["surah-english.png"];
	}
	void Lsv_SelectedIndexChanged(object sender, EventArgs e)
	{
		try
		{
			// Updates are suspended so that clearing and loading the editors and resizing columns
			// redraw once. EndUpdate and the cursor reset sit in finally.
			this.lsv.BeginUpdate();
			this.Cursor = Cursors.WaitCursor;
			EnableButton();
			ResizeColumns();
			if(this.lsv.SelectedItems.Count == 0)
			{
				SetSectionTexts(string.Empty, string.Empty, string.Empty, string.Empty);
				this.txtEN.Enabled = false;
				this.txtAM.Enabled = false;
				this.txtPO.Enabled = false;
				this.txtAR.Enabled = false;
				return;
			}
			ListViewItem lvi = this.lsv.SelectedItems[0];
			DataRow dr = (DataRow)lvi.Tag;
			string Ar = dr[KEY_Ar].ToString();
			string Mn = dr[KEY_Mn].ToString();
			string Bi = dr[KEY_Bi].ToString();
			string En = dr[KEY_En].ToString();
			// Ar goes to txtEN, Mn to txtAM, Bi to txtPO and En to txtAR. TModel writes back with
			// the same pairing, so the two must be kept in step.
			SetSectionTexts(Ar, Mn, Bi, En);
			// The editors open for typing only when a row is selected and the control is not
			// read-only.
			this.txtEN.Enabled = !this.ppRead;
			this.txtAM.Enabled = !this.ppRead;
			this.txtPO.Enabled = !this.ppRead;
			this.txtAR.Enabled = !this.ppRead;
		}
		catch (Exception ex)
		{
			AppUtilities.ShowError(this, ex);
		}
		finally
		{
			this.Cursor = Cursors.Default;
			this.lsv.EndUpdate();
		}
	}
	void Lsv_ItemActivated(object sender, ListItemEventArgs3 e)
	{
		try
		{
			this.Cursor = Cursors.WaitCursor;
			this.MSusunMalam();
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
	void Lsv_ItemDeleted(object sender, ListViewItemArgs e)
	{
		try
		{
			this.Cursor = Cursors.WaitCursor;
			this.MSusunHapus();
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
	void MnSurah_Opening(object sender, CancelEventArgs e)
	{
		try
		{
			// Renumbering needs at least one item, so the menu entry is disabled on an empty list
			// each time the menu opens.
			if(this.lsv.Items.Count == 0)
			{
				this.mnSPutar.Enabled = false;
			}
			else
			{
				this.mnSPutar.Enabled = true;
			}
		}
		catch (Exception ex)
		{
			AppUtilities.ShowError(this, ex);
		}
	}
	void MnSSusunBaru_Click(object sender, EventArgs e)
	{
		try
		{
			this.Cursor = Cursors.WaitCursor;
			this.MSusunBaru();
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
	void MnSSusunMalam_Click(object sender, EventArgs e)
	{
		try
		{
			this.Cursor = Cursors.WaitCursor;
			this.MSusunMalam();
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
	void MnSSusunHapus_Click(object sender, EventArgs e)
	{
		try
		{
			this.Cursor = Cursors.WaitCursor;
			this.MSusunHapus();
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
	void MnSSusunPutar_Click(object sender, EventArgs e)
	{
		try
		{
			this.Cursor = Cursors.WaitCursor;
			this.SusunSurah();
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
	void Txt_PrintRequested(object sender, EventArgs e)
	{
		// A print request with no selected row does nothing.
		if(this.lsv.SelectedItems.Count == 0)
		{
			return;
		}
		try
		{
			this.Cursor = Cursors.WaitCursor;
			// The sender is one of the four editors. Its label caption becomes the section part of
			// the title.
			RichTextEditor2 box = (RichTextEditor2)sender;
			string section = string.Empty;
			if(box == this.txtEN)
			{
				section = this.lblEN.Text;
			}
			if(box == this.txtAM)
			{
				section = this.lblAM.Text;
			}
			if(box == this.txtPO)
			{
				section = this.lblPO.Text;
			}
			if(box == this.txtAR)
			{
				section = this.lblAR.Text;
			}
			// The title is the selected item's text, then a looked-up separator string, then the
			// section caption. The editor's RTF is printed as it stands.
			string title = this.lsv.SelectedItems[0].Text + EmbeddedStrings.LookupString(-896211177) + section;
			string rtf = box.Rtf;
			string footer = this.ppHelaian;
			AppUtilities.ShowPrintSetup(this.FindForm(), title, rtf, footer);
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
	/// <summary>
	/// All four TextChanged handlers do the same work: any edit in any editor copies all four
	/// editors into the selected row.
	/// </summary>
	private void txtEN_TextChanged(object sender, EventArgs e)
	{
		if(updatingText)
		{
			return;
		}
		try
		{
			TModel();
		}
		catch (Exception ex)
		{
			AppUtilities.ShowError(this, ex);
		}
	}
	private void txtAM_TextChanged(object sender, EventArgs e)
	{
		if(updatingText)
		{
			return;
		}
		try
		{
			TModel();
		}
		catch (Exception ex)
		{
			AppUtilities.ShowError(this, ex);
		}
	}
	private void txtPO_TextChanged(object sender, EventArgs e)
	{
		if(updatingText)
		{
			return;
		}
		try
		{
			TModel();
		}
		catch (Exception ex)
		{
			AppUtilities.ShowError(this, ex);
		}
	}
	private void txtAR_TextChanged(object sender, EventArgs e)
	{
		if(updatingText)
		{
			return;
		}
		try
		{
			TModel();
		}
		catch (Exception ex)
		{
			AppUtilities.ShowError(this, ex);
		}
	}
	#endregion

	#region Logic
	/// <summary>
	/// Adds a row under the current parent key and returns null if the dialog is cancelled. The
	/// dialog opens with the next number; for example, when NextNumber finds Bil 7 it suggests 8.
	/// The row is added to ppTable, and LoadSurah then rebuilds the list and reselects the new row
	/// by its Nama.
	/// </summary>
	private ListViewItem MSusunBaru()
	{
		try
		{
			this.lsv.BeginUpdate();
			string title = string.Empty;
			decimal? number = NextNumber();
			string Ar = string.Empty;
			string Mn = string.Empty;
			string Bi = string.Empty;
			string En = string.Empty;
			string numberText = number.ToString();
			ValueInputDialog inputDialog = new ValueInputDialog();
			try
			{
				inputDialog.Text = "Tambah";
				inputDialog.SetNumber(number);
				if(DialogResult.Cancel == inputDialog.ShowDialog(this))
				{
					return null;
				}
				title = inputDialog.GetText();
				number = inputDialog.GetNumber();
				numberText = number.ToString();
			}
			finally
			{
				inputDialog.Dispose();
			}
			// A fresh Nama value is taken from the table through AppUtilities.GetNextValue.
			// LoadSurah relies on it to find this row again.
			string key = AppUtilities.GetNextValue(this.ppTable, KEY_Nama);
			DataRow dr = this.ppTable.NewRow();
			dr[KEY_Surah] = this.ppSurah;
			dr[KEY_Nama] = key;
			dr[KEY_Arabic] = title;
			dr[KEY_Bil] = number;
			// New rows start with this column at 0 and empty section columns.
			dr[KEY_Terjemahan] = 0;
			this.ppTable.Rows.Add(dr);
			ListViewItem lst = this.lsv.AddItem(true, new string[] {title, numberText, Ar, Mn, Bi, En});
			lst.Tag = dr;
			lst.ImageIndex = 0;
			LoadSurah(lst);
			return lst;
		}
		finally
		{
			this.lsv.EndUpdate();
		}
	}
	/// <summary>
	/// Edits the selected row's title and number through the same dialog; the section texts are
	/// left as they are. The rebuilt list re-sorts by the new number and keeps the row selected.
	/// </summary>
	private void MSusunMalam()
	{
		try
		{
			if(this.lsv.SelectedItems.Count == 0)
			{
				return;
			}
			this.lsv.BeginUpdate();
			ListViewItem lvi = this.lsv.SelectedItems[0];
			DataRow dr = (DataRow)lvi.Tag;
			string title = dr[KEY_Arabic].ToString();
			// NextNumber is the fallback. If Bil cannot be converted, for example when it holds
			// DBNull, the exception is caught and the fallback stays.
			decimal? number = NextNumber();
			try
			{
				number = Convert.ToDecimal(dr[KEY_Bil]);
			}
			catch
			{
			}
			string Ar = dr[KEY_Ar].ToString();
			string Mn = dr[KEY_Mn].ToString();
			string Bi = dr[KEY_Bi].ToString();
			string En = dr[KEY_En].ToString();
			string numberText = number.ToString();
			ValueInputDialog inputDialog = new ValueInputDialog();
			try
			{
				inputDialog.Text = "Kemaskini";
				inputDialog.SetText(title);
				inputDialog.SetNumber(number);
				if(DialogResult.Cancel == inputDialog.ShowDialog(this))
				{
					return;
				}
				title = inputDialog.GetText();
				number = inputDialog.GetNumber();
				numberText = number.ToString();
			}
			finally
			{
				inputDialog.Dispose();
			}
			// Only the parent key, title and number are written. The RTF columns change only
			// through TModel.
			dr[KEY_Surah] = this.ppSurah;
			dr[KEY_Arabic] = title;
			dr[KEY_Bil] = number;
			this.lsv.UpdateItem(lvi, new string[] {title, numberText, Ar, Mn, Bi, En});
			LoadSurah(lvi);
		}
		finally
		{
			this.lsv.EndUpdate();
		}
	}
	private void MSusunHapus()
	{
		try
		{
			if(this.lsv.SelectedItems.Count == 0)
			{
				return;
			}
			// Removal is handed to the list's RemoveItem. This method does not touch ppTable
			// itself.
			this.lsv.BeginUpdate();
			ListViewItem lvi = this.lsv.SelectedItems[0];
			if(!this.lsv.RemoveItem(lvi, true))
			{
				return;
			}
		}
		finally
		{
			this.lsv.EndUpdate();
		}
	}
	/// <summary>
	/// Renumbers rows 1 to n in their current list order and writes each number both to the row's
	/// Bil and to the item's number column. Items showing 2, 5 and 9 become 1, 2 and 3.
	/// </summary>
	void SusunSurah()
	{
		// This local is the index of the number column in SubItems, not the Bil column of the
		// table.
		int Bil = 1;
		for (int i = 0; i < this.lsv.Items.Count; i++)
		{
			int Ayat4 = i + 1;
			ListViewItem lvi = this.lsv.Items[i];
			DataRow dr = (DataRow)lvi.Tag;
			dr[KEY_Bil] = Ayat4;
			lvi.SubItems[Bil].Text = Ayat4.ToString();
		}
	}
	public void HSenaraiWak()
	{
		LoadSurah(null);
	}
	/// <summary>
	/// Rebuilds the list from ppTable. An empty parent key leaves the list empty and the control
	/// read-only. When lviSelec is given, the item whose row has the same Nama is selected again
	/// after the reload.
	/// </summary>
	void LoadSurah(ListViewItem lviSelec)
	{
		try
		{
			this.lsv.BeginUpdate();
			this.lsv.Items.Clear();
			ReadOnly(true);
			SetSectionTexts(string.Empty, string.Empty, string.Empty, string.Empty);
			if(this.ppSurah.Length == 0)
			{
				return;
			}
			ReadOnly(false);
			string surahString = string.Empty;
			if(lviSelec !=  null)
			{
				DataRow dr = (DataRow)lviSelec.Tag;
				surahString = dr[KEY_Nama].ToString();
			}
			ListViewItem selected = null;
			// The filter matches only rows whose parent key equals ppSurah. Single quotes are
			// doubled so that a quote in the key cannot end the filter literal.
			string filter = KEY_Surah + " = '" + this.ppSurah.Replace("'", "''") + "'";
			// Rows are ordered by Bil and then by title, joined with a looked-up sort separator.
			string sort = KEY_Bil + EmbeddedStrings.LookupString(-896207119) + KEY_Arabic;
			foreach (DataRow dRow in this.ppTable.Select(filter, sort))
			{
				string title = dRow[KEY_Arabic].ToString();
				string number = dRow[KEY_Bil].ToString();
				string Ar = dRow[KEY_Ar].ToString();
				string Mn = dRow[KEY_Mn].ToString();
				string Bi = dRow[KEY_Bi].ToString();
				string En = dRow[KEY_En].ToString();
				// Each preview is the section's RTF turned into text, trimmed, cut to its first
				// line and truncated by AppUtilities to 20. RefreshSelectedItem builds previews
				// the same way.
				Ar = RtfToText(Ar).Trim();
				Mn = RtfToText(Mn).Trim();
				Bi = RtfToText(Bi).Trim();
				En = RtfToText(En).Trim();
				Ar = AppUtilities.Truncate(AppUtilities.GetFirstLine(Ar), 20);
				Mn = AppUtilities.Truncate(AppUtilities.GetFirstLine(Mn), 20);
				Bi = AppUtilities.Truncate(AppUtilities.GetFirstLine(Bi), 20);
				En = AppUtilities.Truncate(AppUtilities.GetFirstLine(En), 20);
				ListViewItem lst = this.lsv.AddItem(false, new string[] {title, number, Ar, Mn, Bi, En});
				lst.ImageIndex = 0;
				lst.Tag = dRow;
				if(lviSelec !=  null)
				{
					if(dRow[KEY_Nama].ToString() == surahString)
					{
						selected = lst;
					}
				}
			}
			ResizeColumns();
			if(selected !=  null)
			{
				selected.Selected = true;
				selected.Focused = true;
				this.lsv.EnsureVisible(selected.Index);
			}
		}
		finally
		{
			EnableButton();
			this.lsv.EndUpdate();
		}
	}
	/// <summary>
	/// Parses through the hidden RichTextBox. The value must be RTF that the control accepts, or
	/// the Rtf setter throws and the calling handler reports the error.
	/// </summary>
	private string RtfToText(string value)
	{
		this.rtfConverter.Rtf = value;
		string text = this.rtfConverter.Text;
		return text;
	}
	/// <summary>
	/// Edit and delete need a selected item. Add is governed only by ReadOnly, through the toolbar
	/// and menu Enabled states.
	/// </summary>
	void EnableButton()
	{
		if(this.lsv.SelectedItems.Count == 0)
		{
			this.cmdHapus.Enabled = false;
			this.cmdEdit.Enabled = false;
			this.mnSHapus.Enabled = false;
			this.mnSMalam.Enabled = false;
			return;
		}
		this.cmdHapus.Enabled = true;
		this.cmdEdit.Enabled = true;
		this.mnSHapus.Enabled = true;
		this.mnSMalam.Enabled = true;
	}
	/// <summary>
	/// Takes the Bil of the first row in the given sort order for this parent key, adds one and
	/// caps the result at 999. With no rows it returns 1. A first-row Bil of 12 gives 13, and 999
	/// stays 999.
	/// </summary>
	private int NextNumber()
	{
		string filter = KEY_Surah + " = '" + this.ppSurah.Replace("'", "''") + "'";
		string sort = KEY_Bil + EmbeddedStrings.LookupString(-896207147);
		DataRow[] rows = this.ppTable.Select(filter, sort);
		int number = 0;
		if(0 < rows.Length)
		{
			DataRow dr = rows[0];
			number = Convert.ToInt32(dr[KEY_Bil]);
		}
		number++;
		if(999 < number)
		{
			number = 999;
		}
		return number;
	}
	/// <summary>
	/// The flag is cleared in finally, so a failed assignment cannot leave the TextChanged handlers
	/// muted.
	/// </summary>
	private void SetSectionTexts(string first, string second, string third, string fourth)
	{
		try
		{
			this.updatingText = true;
			this.txtEN.Rtf = first;
			this.txtAM.Rtf = second;
			this.txtPO.Rtf = third;
			this.txtAR.Rtf = fourth;
		}
		finally
		{
			this.updatingText = false;
		}
	}
	/// <summary>
	/// Copies all four editors into the selected row using the pairing set in
	/// Lsv_SelectedIndexChanged, then refreshes that item's previews.
	/// </summary>
	private void TModel()
	{
		if(this.lsv.SelectedItems.Count == 0)
		{
			return;
		}
		ListViewItem lvi = this.lsv.SelectedItems[0];
		DataRow dr = (DataRow)lvi.Tag;
		string Ar = this.txtEN.Rtf;
		string Mn = this.txtAM.Rtf;
		string Bi = this.txtPO.Rtf;
		string En = this.txtAR.Rtf;
		dr[KEY_Ar] = Ar;
		dr[KEY_Mn] = Mn;
		dr[KEY_Bi] = Bi;
		dr[KEY_En] = En;
		RefreshSelectedItem();
	}
	/// <summary>
	/// Redraws only the selected item from its row, with the same preview steps LoadSurah uses, so
	/// typing does not reload the whole list.
	/// </summary>
	private void RefreshSelectedItem()
	{
		if(this.lsv.SelectedItems.Count == 0)
		{
			return;
		}
		ListViewItem lvi = this.lsv.SelectedItems[0];
		DataRow dr = (DataRow)lvi.Tag;
		string title = dr[KEY_Arabic].ToString();
		string number = dr[KEY_Bil].ToString();
		string Ar = dr[KEY_Ar].ToString();
		string Mn = dr[KEY_Mn].ToString();
		string Bi = dr[KEY_Bi].ToString();
		string En = dr[KEY_En].ToString();
		Ar = RtfToText(Ar).Trim();
		Mn = RtfToText(Mn).Trim();
		Bi = RtfToText(Bi).Trim();
		En = RtfToText(En).Trim();
		Ar = AppUtilities.Truncate(AppUtilities.GetFirstLine(Ar), 20);
		Mn = AppUtilities.Truncate(AppUtilities.GetFirstLine(Mn), 20);
		Bi = AppUtilities.Truncate(AppUtilities.GetFirstLine(Bi), 20);
		En = AppUtilities.Truncate(AppUtilities.GetFirstLine(En), 20);
		this.lsv.UpdateItem(lvi, new string[] {title, number, Ar, Mn, Bi, En});
		lvi.ImageIndex = 0;
	}
	/// <summary>
	/// Each column is fitted to its content and then raised to a minimum width: 60, or 30 for the
	/// number column. Content 20 wide in the number column becomes 30, and 45 in the title column
	/// becomes 60.
	/// </summary>
	private void ResizeColumns()
	{
		for (int i = 0; i < this.lsv.Columns.Count; i++)
		{
			this.lsv.Columns[i].AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
			int minWidth = 60;
			if(i == 1)
			{
				minWidth = 30;
			}
			if(this.lsv.Columns[i].Width < minWidth)
			{
				this.lsv.Columns[i].Width = minWidth;
			}
		}
	}
	/// <summary>
	/// Empties the list and editors but leaves ppSurah, ppTable and the read-only state as they
	/// are.
	/// </summary>
	internal void ClearAll()
	{
		this.lsv.Items.Clear();
		EnableButton();
		SetSectionTexts(string.Empty, string.Empty, string.Empty, string.Empty);
	}
	/// <summary>
	/// Selects the first item whose row's Nama equals ppSesi. No match leaves the selection
	/// unchanged, and any exception during the search is caught and ignored.
	/// </summary>
	internal void SelectByKey()
	{
		try
		{
			for (int i = 0; i < this.lsv.Items.Count; i++)
			{
				DataRow dr = (DataRow)this.lsv.Items[i].Tag;
				string key = dr[KEY_Nama].ToString();
				if(this.ppSesi == key)
				{
					ListViewItem lvi = this.lsv.Items[i];
					lvi.Selected = true;
					lvi.Focused = true;
					lvi.EnsureVisible();
					break;
				}
			}
		}
		catch
		{
		}
	}
	#endregion
}
