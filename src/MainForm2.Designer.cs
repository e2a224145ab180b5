#region Using Directives

using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

#endregion

#pragma warning disable 1591

public sealed class MainForm2 : DoubleBufferedControl
{
	#region Fields - Private

	private System.ComponentModel.IContainer components;
    private BorderPanel panel4;
    private EntryEditorControl propertiesGrid1;
    private ContextMenuStrip contextMenuStrip1;
    private ToolStripMenuItem toolTip1;
    private ToolStripMenuItem debounceMenuItem;
    private ToolStripMenuItem setIMEModeToolStripMenuItem;
    private ImageList imageList1;
    private RecordBrowser gridControl;
    private PageBrowserControl toolboxControl1;
    private System.Windows.Forms.TabControl tabControl1;
    private System.Windows.Forms.TabPage tabPage3;
    private System.Windows.Forms.TabPage tabPage5;
    private RecordListControl fieldControl;
    private System.Windows.Forms.Panel panel5;
    private System.Windows.Forms.Panel panel6;
    private System.Windows.Forms.Panel panel7;
    private ThinSplitter splitter3;
    private System.Windows.Forms.Panel panel8;
    private ThinSplitter splitter4;
    private DataTable fieldType1;
    private DataTable fieldType4;
    private DataTable fieldType3;
    private DataTable fieldType2;
    private DataTable fieldType5;
    private MainForm4 gridData;
    private int bottomPanelHeight;
    private int leftPanelWidth;
    private int treeSelection;
    private int detailsOffset;
    private int detailsLevel;
    private int detailsWidth;
    private int detailsRowHeight;
    private int gridFirstColumn;
    private int gridSecondColumn;
    private int tabControl1index;
    private string treeFilter;
    private bool treeShowAll;
    private string treeCaption;
    #endregion
    #region Fields - Other

    private static readonly string FieldName = "Code";

    #endregion

	#region Constructors

	public MainForm2()
	{
		InitializeComponent();
        this.panel4.Dock = DockStyle.Fill;
        this.panel5.BringToFront();
        this.panel5.Dock = DockStyle.Fill;
		this.panel7.Dock = DockStyle.Fill;
		this.toolboxControl1.Dock = DockStyle.Fill;
		this.tabControl1.Dock = DockStyle.Fill;
        this.fieldControl.Dock = DockStyle.Fill;
        this.propertiesGrid1.Dock = DockStyle.Fill;
        this.gridControl.Dock = DockStyle.Fill;
        this.toolboxControl1.SetIcons(this.imageList1);
        
        this.fieldControl.SetHeaderVisible(false);
        this.propertiesGrid1.HeaderVisible(false);
        this.tabControl1.ImageList = imageList1;

        this.toolboxControl1.AddSelectionChanged(new ValueEventHandler(OnPageSelectionChanged));
        this.toolboxControl1.AddNodeInvoked(new AnchorEventHandler(OnPageNodeInvoked));
        
        this.Load += OnLoad;

	}

    #endregion
    #region Methods - Protected

    
    protected override void Dispose(bool disposing) {
        if (disposing && (this.components != null)) {
            this.components.Dispose();
        }

        base.Dispose(disposing);
    }

    #endregion

    #region Methods - Private

    private void InitializeComponent()
    {
       this.components = new System.ComponentModel.Container();
       System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm2));
       this.toolboxControl1 = new PageBrowserControl();
       this.tabControl1 = new System.Windows.Forms.TabControl();
       this.tabPage3 = new System.Windows.Forms.TabPage();
       this.fieldControl = new RecordListControl();
       this.tabPage5 = new System.Windows.Forms.TabPage();
       this.propertiesGrid1 = new EntryEditorControl();
       this.panel4 = new BorderPanel();
       this.panel5 = new System.Windows.Forms.Panel();
       this.panel7 = new System.Windows.Forms.Panel();
       this.splitter3 = new ThinSplitter();
       this.panel8 = new System.Windows.Forms.Panel();
       this.splitter4 = new ThinSplitter();
       this.panel6 = new System.Windows.Forms.Panel();
       this.gridControl = new RecordBrowser();
       this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
       this.toolTip1 = new System.Windows.Forms.ToolStripMenuItem();
       this.debounceMenuItem = new System.Windows.Forms.ToolStripMenuItem();
       this.setIMEModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
       this.imageList1 = new System.Windows.Forms.ImageList(this.components);
       this.tabControl1.SuspendLayout();
       this.tabPage3.SuspendLayout();
       this.tabPage5.SuspendLayout();
       this.panel4.SuspendLayout();
       this.panel5.SuspendLayout();
       this.panel7.SuspendLayout();
       this.panel8.SuspendLayout();
       this.panel6.SuspendLayout();
       this.contextMenuStrip1.SuspendLayout();
       this.SuspendLayout();
       // 
       // toolboxControl1
       // 
       this.toolboxControl1.Location = new System.Drawing.Point(4, 4);
       this.toolboxControl1.Name = "toolboxControl1";
       this.toolboxControl1.Size = new System.Drawing.Size(176, 228);
       this.toolboxControl1.SetEditorHeight(106);
       this.toolboxControl1.TabIndex = 0;
       // 
       // tabControl1
       // 
       this.tabControl1.Controls.Add(this.tabPage3);
       this.tabControl1.Controls.Add(this.tabPage5);
       this.tabControl1.ItemSize = new System.Drawing.Size(59, 24);
       this.tabControl1.Location = new System.Drawing.Point(6, 4);
       this.tabControl1.Name = "tabControl1";
       this.tabControl1.SelectedIndex = 0;
       this.tabControl1.Size = new System.Drawing.Size(638, 340);
       this.tabControl1.TabIndex = 0;
       // 
       // tabPage3
       // 
       this.tabPage3.Controls.Add(this.fieldControl);
       this.tabPage3.Location = new System.Drawing.Point(4, 28);
       this.tabPage3.Name = "tabPage3";
       this.tabPage3.Size = new System.Drawing.Size(630, 308);
       this.tabPage3.TabIndex = 0;
       this.tabPage3.Text = "Form";
       this.tabPage3.UseVisualStyleBackColor = true;
       // 
       // fieldControl
       // 
       this.fieldControl.Location = new System.Drawing.Point(4, 4);
       this.fieldControl.Name = "fieldControl";
       this.fieldControl.SetSearchText(string.Empty);
       this.fieldControl.Size = new System.Drawing.Size(200, 188);
       this.fieldControl.TabIndex = 0;
       this.fieldControl.SetHeaderText("Form");
       // 
       // tabPage5
       // 
       this.tabPage5.Controls.Add(this.propertiesGrid1);
       this.tabPage5.Location = new System.Drawing.Point(4, 28);
       this.tabPage5.Name = "tabPage5";
       this.tabPage5.Size = new System.Drawing.Size(630, 308);
       this.tabPage5.TabIndex = 1;
       this.tabPage5.Text = "Fields";
       this.tabPage5.UseVisualStyleBackColor = true;
       // 
       // propertiesGrid1
       // 
       this.propertiesGrid1.Cursor = System.Windows.Forms.Cursors.Default;
       this.propertiesGrid1.Location = new System.Drawing.Point(4, 4);
       this.propertiesGrid1.Name = "propertiesGrid1";
       this.propertiesGrid1.WrapText(false);
       this.propertiesGrid1.Size = new System.Drawing.Size(608, 292);
       this.propertiesGrid1.ListWidth(90);
       this.propertiesGrid1.ThirdSectionHeight(80);
       this.propertiesGrid1.SecondSectionHeight(80);
       this.propertiesGrid1.FirstSectionHeight(80);
       this.propertiesGrid1.TabIndex = 0;
       // 
       // panel4
       // 
       this.panel4.SetBorderColor(System.Drawing.Color.LightSlateGray);
       this.panel4.Controls.Add(this.panel5);
       this.panel4.Location = new System.Drawing.Point(4, 4);
       this.panel4.Name = "panel4";
       this.panel4.Size = new System.Drawing.Size(904, 620);
       this.panel4.TabIndex = 0;
       // 
       // panel5
       // 
       this.panel5.Controls.Add(this.panel7);
       this.panel5.Controls.Add(this.splitter3);
       this.panel5.Controls.Add(this.panel8);
       this.panel5.Controls.Add(this.splitter4);
       this.panel5.Controls.Add(this.panel6);
       this.panel5.Location = new System.Drawing.Point(8, 8);
       this.panel5.Name = "panel5";
       this.panel5.Size = new System.Drawing.Size(884, 600);
       this.panel5.TabIndex = 0;
       // 
       // panel7
       // 
       this.panel7.Controls.Add(this.tabControl1);
       this.panel7.Location = new System.Drawing.Point(200, 4);
       this.panel7.Name = "panel7";
       this.panel7.Size = new System.Drawing.Size(656, 352);
       this.panel7.TabIndex = 1;
       // 
       // splitter3
       // 
       this.splitter3.Location = new System.Drawing.Point(192, 0);
       this.splitter3.Name = "splitter3";
       this.splitter3.Size = new System.Drawing.Size(3, 369);
       this.splitter3.TabIndex = 8;
       this.splitter3.TabStop = false;
       // 
       // panel8
       // 
       this.panel8.Controls.Add(this.toolboxControl1);
       this.panel8.Dock = System.Windows.Forms.DockStyle.Left;
       this.panel8.Location = new System.Drawing.Point(0, 0);
       this.panel8.Name = "panel8";
       this.panel8.Size = new System.Drawing.Size(192, 369);
       this.panel8.TabIndex = 0;
       // 
       // splitter4
       // 
       this.splitter4.Dock = System.Windows.Forms.DockStyle.Bottom;
       this.splitter4.Location = new System.Drawing.Point(0, 369);
       this.splitter4.Name = "splitter4";
       this.splitter4.Size = new System.Drawing.Size(884, 3);
       this.splitter4.TabIndex = 10;
       this.splitter4.TabStop = false;
       // 
       // panel6
       // 
       this.panel6.Controls.Add(this.gridControl);
       this.panel6.Dock = System.Windows.Forms.DockStyle.Bottom;
       this.panel6.Location = new System.Drawing.Point(0, 372);
       this.panel6.Name = "panel6";
       this.panel6.Size = new System.Drawing.Size(884, 228);
       this.panel6.TabIndex = 2;
       // 
       // gridControl
       // 
       this.gridControl.Cursor = System.Windows.Forms.Cursors.Default;
       this.gridControl.Location = new System.Drawing.Point(4, 2);
       this.gridControl.Name = "gridControl";
       this.gridControl.Size = new System.Drawing.Size(712, 216);
       this.gridControl.SetFirstColumnWidth(548);
       this.gridControl.SetSecondColumnWidth(364);
       this.gridControl.TabIndex = 0;
       // 
       // contextMenuStrip1
       // 
       this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolTip1,
            this.debounceMenuItem,
            this.setIMEModeToolStripMenuItem});
       this.contextMenuStrip1.Name = "contextMenuStrip1";
       this.contextMenuStrip1.Size = new System.Drawing.Size(216, 70);
       // 
       // toolTip1
       // 
       this.toolTip1.Name = "toolTip1";
       this.toolTip1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control)));
       this.toolTip1.Size = new System.Drawing.Size(215, 22);
       this.toolTip1.Text = "Toggle Tooltip";
       // 
       // debounceMenuItem
       // 
       this.debounceMenuItem.Name = "debounceMenuItem";
       this.debounceMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.R | System.Windows.Forms.Keys.Control)));
       this.debounceMenuItem.Size = new System.Drawing.Size(215, 22);
       this.debounceMenuItem.Text = "Toggle Debounce Timer";
       // 
       // setIMEModeToolStripMenuItem
       // 
       this.setIMEModeToolStripMenuItem.Name = "setIMEModeToolStripMenuItem";
       this.setIMEModeToolStripMenuItem.ShortcutKeyDisplayString = "";
       this.setIMEModeToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
       this.setIMEModeToolStripMenuItem.Text = "Set IME Mode";
       // 
       // imageList1
       // 
       this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
       this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
       this.imageList1.Images.SetKeyName(0, "form.bmp");
       this.imageList1.Images.SetKeyName(1, "10036_24x24.bmp");
       this.imageList1.Images.SetKeyName(2, "10063_32x32.bmp");
       this.imageList1.Images.SetKeyName(3, "10055_24x24.bmp");
       this.imageList1.Images.SetKeyName(4, "cell_16x16.bmp");
       this.imageList1.Images.SetKeyName(5, "cell_32x32.gif");
       this.imageList1.Images.SetKeyName(6, "cell_48x48.gif");
       this.imageList1.Images.SetKeyName(7, "cell_256x256.bmp");
       this.imageList1.Images.SetKeyName(8, "10530_16x16.bmp");
       this.imageList1.Images.SetKeyName(9, "toggle_on.gif");
       this.imageList1.Images.SetKeyName(10, "form.bmp");
       // 
       // MainForm2
       // 
       this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
       this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
       this.Controls.Add(this.panel4);
       this.Name = "MainForm2";
       this.Size = new System.Drawing.Size(919, 635);
       this.tabControl1.ResumeLayout(false);
       this.tabPage3.ResumeLayout(false);
       this.tabPage5.ResumeLayout(false);
       this.panel4.ResumeLayout(false);
       this.panel5.ResumeLayout(false);
       this.panel7.ResumeLayout(false);
       this.panel8.ResumeLayout(false);
       this.panel6.ResumeLayout(false);
       this.contextMenuStrip1.ResumeLayout(false);
       this.ResumeLayout(false);

    }

        internal DataTable GetTreeTable()
        {
            fieldType1 = this.toolboxControl1.LoadDataSource();

            return fieldType1;
        }
        internal void SetTreeTable(DataTable dataTable)
        {
            fieldType1 = dataTable;
            this.toolboxControl1.SetDataSource(fieldType1);
        }
        internal DataTable GetNotesTable()
        {
            return fieldType4;
        }

        internal void SetNotesTable(DataTable dataTable)
        {
            fieldType4 = dataTable;
            this.fieldControl.SetDataTable(fieldType4);
        }
        internal DataTable GetDetailsTable()
        {
            return fieldType3;
        }

        internal void SetDetailsTable(DataTable dataTable)
        {
            fieldType3 = dataTable;
            this.propertiesGrid1.Table(fieldType3);
        }
        internal DataTable GetGridTable()
        {
            return fieldType2;
        }

        internal void SetGridTable(DataTable dataTable)
        {
            fieldType2 = dataTable;
            this.gridControl.SetDataTable(fieldType2);
        }

        internal DataTable GetExtraTable()
        {
            return fieldType5;
        }

        internal void SetExtraTable(DataTable dataTable)
        {
            fieldType5 = dataTable;
            this.gridControl.SetExtraTable(fieldType5);
        }

        internal MainForm4 GetGridData()
        {
            return gridData;
        }

        internal void SetGridData(MainForm4 data)
        {
            gridData = data;
            this.gridControl.SetSourceInfo(gridData);
        }

        internal int GetBottomPanelHeight()
        {
            bottomPanelHeight = this.panel6.Height;
            return bottomPanelHeight;
        }

        internal void SetBottomPanelHeight(int num)
        {
            bottomPanelHeight = num;
            this.panel6.Height = bottomPanelHeight;
        }
        internal int GetLeftPanelWidth()
        {
            leftPanelWidth = this.panel8.Width;
            return leftPanelWidth;

        }

        internal void SetLeftPanelWidth(int num)
        {

            leftPanelWidth = num;
            this.panel8.Width = leftPanelWidth;
        }

        internal int GetTreeSelection()
        {
            treeSelection = this.toolboxControl1.GetEditorHeight();
            return treeSelection;
        }

        internal void SetTreeSelection(int num)
        {
            treeSelection = num;
            this.toolboxControl1.SetEditorHeight(treeSelection);
        }
        internal int GetDetailsOffset()
        {
            detailsOffset = this.propertiesGrid1.ListWidth();
            return detailsOffset;
        }
        internal void SetDetailsOffset(int num)
        {
            detailsOffset = num;
            this.propertiesGrid1.ListWidth(detailsOffset);
        }

        internal int GetDetailsLevel()
        {
            detailsLevel = this.propertiesGrid1.FirstSectionHeight();
            return detailsLevel;
        }

        internal void SetDetailsLevel(int num)
        {
            detailsLevel = num;
            this.propertiesGrid1.FirstSectionHeight(detailsLevel);
        }

        internal int GetDetailsWidth()
        {
            detailsWidth = this.propertiesGrid1.SecondSectionHeight();
            return detailsWidth;
        }

        internal void SetDetailsWidth(int num)
        {
            detailsWidth = num;
            this.propertiesGrid1.SecondSectionHeight(detailsWidth);
        }

        internal int GetDetailsRowHeight()
        {
            detailsRowHeight = this.propertiesGrid1.ThirdSectionHeight();
            return detailsRowHeight;
        }

        internal void SetDetailsRowHeight(int num)
        {
            detailsRowHeight = num;
            this.propertiesGrid1.ThirdSectionHeight(detailsRowHeight);
        }

        internal int GetGridFirstColumn()
        {
            gridFirstColumn = this.gridControl.GetFirstColumnWidth();
            return gridFirstColumn;
        }

        internal void SetGridFirstColumn(int num)
        {
            gridFirstColumn = num;
            this.gridControl.SetFirstColumnWidth(gridFirstColumn);
        }

        internal int GetGridSecondColumn()
        {
            gridSecondColumn = this.gridControl.GetSecondColumnWidth();
            return gridSecondColumn;
        }

        internal void SetGridSecondColumn(int num)
        {
            gridSecondColumn = num;
            this.gridControl.SetSecondColumnWidth(gridSecondColumn);
        }

        internal int GetSelectedTabIndex()
        {
            tabControl1index = this.tabControl1.SelectedIndex;
            return tabControl1index;
        }

        internal void SetSelectedTabIndex(int num)
        {
            tabControl1index = num;
            this.tabControl1.SelectedIndex = tabControl1index;
        }

        public bool IsDetailsEnabled()
        {
            return this.propertiesGrid1.WrapText();
        }

        public void SetDetailsEnabled(bool value1)
        {
            this.propertiesGrid1.WrapText(value1);
        }

        internal string GetTreeFilter()
        {
            
            treeFilter = this.toolboxControl1.GetSelectedPath();

            return treeFilter;
        }

        internal void SetTreeFilter(string s)
        {
            treeFilter = s;
            this.toolboxControl1.SelectPath(treeFilter);
        }

        internal string GetNotesText()
        {
            
            return this.fieldControl.GetSelectedKey();
        }

        internal void SetNotesText(string s)
        {
            this.fieldControl.SetSelectedKey(s);
            this.fieldControl.SelectItemByKey();
        }

        internal string GetDetailsText()
        {
            return this.propertiesGrid1.SelectedKey();
        }

        internal void SetDetailsText(string s)
        {

            this.propertiesGrid1.SelectedKey(s);
            this.propertiesGrid1.SelectByKey();
        }

        internal bool GetTreeShowAll()
        {
            treeShowAll = this.toolboxControl1.IsNodeExpanded();
            return treeShowAll;
        }

        internal void SetTreeShowAll(bool value)
        {
            treeShowAll = value;
            this.toolboxControl1.SetNodeExpanded(treeShowAll);
        }

        internal string GetTreeCaption()
        {
            treeCaption = this.toolboxControl1.GetNodeText();
            return treeCaption;
        }

        internal void SetTreeCaption(string s)
        {
            treeCaption = s;
            this.toolboxControl1.SetNodeText(treeCaption);
        }
        
    #endregion

    #region Events - Handlers

        private void OnLoad(object sender, EventArgs e)
        {
           
            if (DesignMode)
            {
                return;
            }

            try
            {
                this.tabPage3.ImageKey = "form.bmp";
                this.tabPage5.ImageKey = "toggle_on.gif";

                this.propertiesGrid1.SelectByKey();
            }
            catch (System.Exception exception)
            {
                AppUtilities.ShowError(this, exception);
            }
        }

        private void OnPageSelectionChanged(object sender, TreeNodeState e)
        {
            try
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;

                    if (e.IsChecked())
                    {
                        TreeNode node = e.Node();
                        TextHolder3 wizardNodeTag = TextExtractor.Unpack(node.Tag);
                        
                        string type = wizardNodeTag.GetFirstText();
                        string text = node.Text;
                        this.gridControl.SetScope(type);
                        this.fieldControl.SetSearchText(type);
                        this.propertiesGrid1.ParentKey(type);
                        this.propertiesGrid1.FooterText(text);

                    }
                    else
                    {
                        this.gridControl.SetScope(string.Empty);
                        this.fieldControl.SetSearchText(string.Empty);
                        this.propertiesGrid1.ParentKey(string.Empty);
                        this.propertiesGrid1.FooterText(string.Empty);
                    }
                }
                catch (Exception exception)
                {
                    AppUtilities.ShowError(this, exception);
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void OnPageNodeInvoked(object sender, NodeEventArgs e)
        {
            try
            {

                try
                {

                    this.Cursor = Cursors.WaitCursor;
                    
                        TreeNode tn = e.GetTreeNode();
                        TextHolder3 wizardNodeTag = TextExtractor.Unpack(tn.Tag);
                        string rootCode = wizardNodeTag.GetFirstText();

                        ArrayList nodes = AppUtilities.FlattenTreeNodes(tn);

                        TreeNode[] treeNode = (TreeNode[])nodes.ToArray(typeof(TreeNode));
                        ArrayList signCode = new ArrayList();
                        signCode.Add(rootCode);
                        for (int i = 0; i < treeNode.Length; i++)
                        {
                            TreeNode codesTreeNode = treeNode[i];
                            TextHolder3 codesWizardNodeTag = TextExtractor.Unpack(codesTreeNode.Tag);
                            string code = codesWizardNodeTag.GetFirstText();
                            if (!signCode.Contains(code))
                            {
                                signCode.Add(code);
                            }
                        }

                        for (int j = 0; j < signCode.Count; j++)
                        {
                            string codesText = signCode[j].ToString();

                            string filter = FieldName + @" = '" + codesText.Replace("'", "''") + @"'";

                            DataRow[] drs = fieldType4.Select(filter);
                            DataRow[] drs1 = fieldType3.Select(filter);
                            DataRow[] drs2 = fieldType2.Select(filter);
                            DataRow[] drs3 = fieldType5.Select(filter);

                            for (int i = drs.Length - 1; i >= 0; i--)
                            {
                                fieldType4.Rows.Remove(drs[i]);
                            }

                            for (int i = drs1.Length - 1; i >= 0; i--)
                            {
                                fieldType3.Rows.Remove(drs1[i]);
                            }

                            for (int i = drs2.Length - 1; i >= 0; i--)
                            {
                                fieldType2.Rows.Remove(drs2[i]);
                            }

                            for (int i = drs3.Length - 1; i >= 0; i--)
                            {
                                fieldType5.Rows.Remove(drs3[i]);
                            }
                        }
                    
                }
                catch (System.Exception exc)
                {
                    AppUtilities.ShowError(this, exc);
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        internal void ResetEditors()
        {
            this.fieldControl.SetSearchText(string.Empty);
            this.propertiesGrid1.ParentKey(string.Empty);
            this.gridControl.SetScope(string.Empty);
            this.fieldControl.ClearAll();
            this.toolboxControl1.ResetSelection();
            this.propertiesGrid1.ClearAll();
            this.gridControl.ClearRecords();

        }


    #endregion
}
