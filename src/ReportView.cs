/*
 * Shows a ledger report: a key tree at the upper left, a LedgerView at the upper right, and two
 * tabs below, each pairing a totals list with a three-series chart. Selecting a tree node pushes
 * its key into the ledger view as search text. Later refreshes (month change, data refresh, period
 * combo change) read that key back from the ledger view, so the ledger view holds the selection
 * that every chart rebuild shares. CreateChart either clears both tabs for a blank key or rebuilds
 * them from RecordData: the first tab aggregates IncomeColumn and ExpenseColumn for each of twelve
 * months, the second for each distinct row that FilterTable returns. Layout sizes, tab, period and
 * selected key are exposed as properties so a host can save and restore them, and OnLoad reapplies
 * the stored key and period.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Data;

using System.Windows.Forms.DataVisualization.Charting;

using Label = System.Windows.Forms.Label;
using ComboBox = System.Windows.Forms.ComboBox;
using TabControl = System.Windows.Forms.TabControl;
using TabPage = System.Windows.Forms.TabPage;
using DataTable = System.Data.DataTable;
using DataRow = System.Data.DataRow;
using ListViewItem = System.Windows.Forms.ListViewItem;
using Chart = System.Windows.Forms.DataVisualization.Charting.Chart;

public sealed class ReportView : UserControl
{
  /// <summary>
  /// Default chart titles, resolved once per type; CreateChart restores them when the key is blank
  /// and CreateChart1Chart/CreateChart2Chart append them to an optional year prefix.
  /// </summary>
  readonly static string m_chart1_title = EmbeddedStrings.LookupString(-896207999);
  readonly static string m_chart2_title = EmbeddedStrings.LookupString(-896208784);
  /// <summary>
  /// Column read from the DataRow held in each tree node's Tag; SelectedKey and OnLoad compare this
  /// value against the stored key.
  /// </summary>
  readonly static string m_field_iid = EmbeddedStrings.LookupString(-896206526);

  /// <summary>
  /// Backing tables for NavigatorData, RecordData and SummaryData; the chart code queries only
  /// m_dtgakufu and does nothing while it is null.
  /// </summary>
  DataTable m_dtmasuImages;
  DataTable m_dtgakufu;
  DataTable m_dtgakusyoImages;

  /// <summary>
  /// Cached layout values; each getter refreshes its field from the live control first, so a read
  /// always reflects splitter drags rather than the last assigned value.
  /// </summary>
  int m_split_distance0;
  int m_split_distance1;
  int m_split_distance2;
  int m_split_distance3;
  int m_selected_tab_page;

  /// <summary>
  /// Series colours for series 0, 1 and 2 of both charts, followed by the two chart background
  /// secondary colours.
  /// </summary>
  Color m_color_0;
  Color m_color_1;
  Color m_color_2;

  Color m_backcolor_2;
  Color m_backcolor_3;

  /// <summary>
  /// Key and period index kept between a property set and OnLoad, so values assigned before the
  /// control loads are applied once the tree and combo are ready.
  /// </summary>
  string m_treeview_selected_id;
  string m_lenids_selected_id;

  /// <summary>
  /// Owns the image lists and context menus created in InitializeComponent; Dispose releases them
  /// through this container.
  /// </summary>
  IContainer components;
  BorderPanel m_osimagev;
  TreeEditorControl m_ultreesearch;
  internal ImageList treeImages;
  LedgerView m_ultreeview;
  ImageList m_imagelist6;
  TabControl m_tabcontrol2;
  TabPage m_tabitem;
  TabPage m_tabitem2;
  Chart m_chart1;
  DataListView m_detailsview_cs;
  ColumnHeader m_column_cs_0;
  ColumnHeader m_column_cs_1;
  ColumnHeader m_column_cs_2;
  DataListView m_detailsview_gaku;
  ColumnHeader m_column_gaku_0;
  ColumnHeader m_column_gaku_1;
  ColumnHeader m_column_gaku_2;
  Chart m_chart2;
  BorderPanel m_osimagev_cs;
  BorderPanel m_osimagev_gaku;
  SectionHeader m_rtbline;
  ColumnHeader m_column_cs_3;
  ColumnHeader m_column_gaku_3;
  Panel m_panel1;
  Label m_label1;
  ComboBox m_combobox3;
  ContextMenuStrip m_context_cs;
  ToolStripMenuItem m_context_cs_00;
  ToolStripMenuItem m_context_cs_01;
  ContextMenuStrip m_context_gaku;
  ToolStripMenuItem m_context_gaku_00;
  ToolStripMenuItem m_context_gaku_01;
  ContextMenuStrip m_context_ch1;
  ToolStripMenuItem m_context_ch1_00;
  ContextMenuStrip m_context_ch2;
  ToolStripMenuItem m_context_ch2_00;
  Panel m_splitcontainer1;
  Panel m_panel3;
  Panel m_splitcontainer2;
  ThinSplitter m_splitter1;
  Panel m_panel4;
  Panel m_splitcontainer3;
  ThinSplitter m_splitter2;
  Panel m_splitcontainer5;
  ThinSplitter m_splitter3;
  Panel m_treeview_container_panel;
  Panel m_splitcontainer7;
  ThinSplitter m_splitter4;
  Panel m_panel8;

  /// <summary>
  /// Builds the controls, then docks them, wires the menus and events, and assigns colours. The
  /// colour setters write to Series[0..2] of both charts, so they must run after
  /// InitializeComponent has added those series.
  /// </summary>
  public ReportView()
  {
    InitializeComponent();

    m_osimagev.Dock = DockStyle.Fill;
    m_splitcontainer1.Dock = DockStyle.Fill;
    m_splitcontainer1.BringToFront();

    m_splitcontainer2.Dock = DockStyle.Fill;
    m_splitcontainer3.Dock = DockStyle.Fill;
    m_splitcontainer5.Dock = DockStyle.Fill;
    m_splitcontainer7.Dock = DockStyle.Fill;

    m_ultreesearch.Dock = DockStyle.Fill;
    m_ultreeview.Dock = DockStyle.Fill;
    
    m_rtbline.Dock = DockStyle.Top;
    m_tabcontrol2.Dock = DockStyle.Fill;
 
    m_detailsview_cs.Dock = DockStyle.Fill;
    m_osimagev_cs.Dock = DockStyle.Fill;

    // BringToFront moves the chart to the front of the z-order inside its border panel before it
    // is docked to fill.
    m_chart1.BringToFront();
    m_chart1.Dock = DockStyle.Fill;

    m_detailsview_gaku.Dock = DockStyle.Fill;
    m_osimagev_gaku.Dock = DockStyle.Fill;
    m_chart2.BringToFront();
    m_chart2.Dock = DockStyle.Fill;

    m_label1.Dock = DockStyle.Left;

    m_combobox3.Dock = DockStyle.Fill;

    m_ultreesearch.SetNewItemText(EmbeddedStrings.LookupString(-896207873));
    m_ultreesearch.SetImageList(treeImages);

    m_detailsview_cs.FullRowSelect = true;
    m_detailsview_cs.LabelEdit = false;
    m_detailsview_cs.SmallImageList = m_imagelist6;
    m_detailsview_cs.ContextMenuStrip = m_context_cs;

    m_detailsview_gaku.FullRowSelect = true;
    m_detailsview_gaku.LabelEdit = false;
    m_detailsview_gaku.SmallImageList = m_imagelist6;
    m_detailsview_gaku.ContextMenuStrip = m_context_gaku;

    m_rtbline.BackColor = Color.Gray;
    m_rtbline.ForeColor = Color.White;
    m_rtbline.BottomLineVisible(false);
    m_rtbline.Caption(EmbeddedStrings.LookupString(-896207890));

    m_chart1.ContextMenuStrip = m_context_ch1;
    m_chart2.ContextMenuStrip = m_context_ch2;

    m_combobox3.DropDownStyle = ComboBoxStyle.DropDownList;

    m_chart1.Titles[0].Text = m_chart1_title;
    m_chart2.Titles[0].Text = m_chart2_title;

    // Runs the resize trick once on each empty list, so the columns start sized to their headers.
    ClearLVI1();
    ClearLVI2();

    // Tree selection drives the whole view; ledger month changes and data refreshes only rebuild
    // the charts from the key the ledger view already holds.
    m_ultreesearch.AddSelectionChangedHandler(new ResultEventHandler(m_treesearch_SelectedNode));
    m_ultreeview.SubscribeMonthChanged(new JobEventHandler(OnLedgerMonthChanged));
    m_ultreeview.SubscribeDataRefreshed(new EventHandler(OnLedgerDataRefreshed));

    m_combobox3.SelectedIndexChanged += new EventHandler(m_combobox3_SelectedIndexChanged);

    m_context_cs_00.Click += new EventHandler(m_context_cs_00_Click);
    m_context_cs_01.Click += new EventHandler(m_context_cs_01_Click);

    m_context_gaku_00.Click += new EventHandler(m_context_gaku_00_Click);
    m_context_gaku_01.Click += new EventHandler(m_context_gaku_01_Click);

    m_context_ch1_00.Click += new EventHandler(m_context_ch1_00_Click);
    m_context_ch2_00.Click += new EventHandler(m_context_ch2_00_Click);

    Load += new EventHandler(this.OnLoad);

    PrimaryColor = Color.FromArgb(128, 128, 255);
    SecondaryColor = Color.FromArgb(255, 128, 128);
    TertiaryColor = Color.FromArgb(128, 255, 128);
    ChartBackColor = Color.FromArgb(239, 255, 255);
    ChartAreaColor = Color.FromArgb(255, 255, 239);

    // The SelectedIndexChanged handler is already attached, so setting index 0 here runs it once
    // during construction. Index 0 is the entry IsAllLenid treats as restricting to the selected
    // year.
    m_combobox3.Items.Clear();
    m_combobox3.Items.Add(EmbeddedStrings.LookupString(-896207909));
    m_combobox3.Items.Add(EmbeddedStrings.LookupString(-896207966));
    m_combobox3.SelectedIndex = 0;
  }

  /// <summary>
  /// Setting the table hands it to the tree editor, which builds its nodes from it; the getter only
  /// returns the stored reference.
  /// </summary>
  internal DataTable NavigatorData { get { return m_dtmasuImages; } set { m_dtmasuImages = value; m_ultreesearch.SetTable(m_dtmasuImages); } }
  /// <summary>
  /// This is the table every chart and list rebuild aggregates over; assigning it also feeds the
  /// ledger view but does not redraw the charts by itself.
  /// </summary>
  internal DataTable RecordData { get { return m_dtgakufu; } set { m_dtgakufu = value; m_ultreeview.Records(m_dtgakufu); } }
  internal DataTable SummaryData { get { return m_dtgakusyoImages; } set { m_dtgakusyoImages = value; m_ultreeview.BackupRecords(m_dtgakusyoImages); } }

  /// <summary>
  /// TopPanelHeight sizes the upper area, TreePanelWidth the tree column, and ListPanelWidth and
  /// SecondListWidth the list columns on the two tabs.
  /// </summary>
  internal int TopPanelHeight { get { m_split_distance0 = m_panel3.Height; return m_split_distance0; } set { m_split_distance0 = value; m_panel3.Height = m_split_distance0; } }
  internal int TreePanelWidth { get { m_split_distance1 = m_panel4.Width; return m_split_distance1; } set { m_split_distance1 = value; m_panel4.Width = m_split_distance1; } }
  internal int ListPanelWidth { get { m_split_distance2 = m_treeview_container_panel.Width; return m_split_distance2; } set { m_split_distance2 = value; m_treeview_container_panel.Width = m_split_distance2; } }
  internal int SecondListWidth { get { m_split_distance3 = m_panel8.Width; return m_split_distance3; } set { m_split_distance3 = value; m_panel8.Width = m_split_distance3; } }
  internal int SelectedTabIndex { get { m_selected_tab_page = m_tabcontrol2.SelectedIndex; return m_selected_tab_page; } set { m_selected_tab_page = value; m_tabcontrol2.SelectedIndex = m_selected_tab_page; } }

  /// <summary>
  /// Each colour setter styles the series at the same index in both charts, setting primary and
  /// secondary colour, clearing the border dash style, and writing one custom property. An index
  /// beyond the three designer series would throw.
  /// </summary>
  internal Color PrimaryColor { get { return m_color_0; } set { m_color_0 = value; m_chart1.Series[0].Color = m_color_0; m_chart1.Series[0].BackSecondaryColor = m_color_0; m_chart1.Series[0].BorderDashStyle = ChartDashStyle.NotSet; m_chart1.Series[0][EmbeddedStrings.LookupString(-896208795)] = EmbeddedStrings.LookupString(-896208806); m_chart2.Series[0].Color = m_color_0; m_chart2.Series[0].BackSecondaryColor = m_color_0; m_chart2.Series[0].BorderDashStyle = ChartDashStyle.NotSet; m_chart2.Series[0][EmbeddedStrings.LookupString(-896208795)] = EmbeddedStrings.LookupString(-896208806); } }
  internal Color SecondaryColor { get { return m_color_1; } set { m_color_1 = value; m_chart1.Series[1].Color = m_color_1; m_chart1.Series[1].BackSecondaryColor = m_color_1; m_chart1.Series[1].BorderDashStyle = ChartDashStyle.NotSet; m_chart1.Series[1][EmbeddedStrings.LookupString(-896208795)] = EmbeddedStrings.LookupString(-896208806); m_chart2.Series[1].Color = m_color_1; m_chart2.Series[1].BackSecondaryColor = m_color_1; m_chart2.Series[1].BorderDashStyle = ChartDashStyle.NotSet; m_chart2.Series[1][EmbeddedStrings.LookupString(-896208795)] = EmbeddedStrings.LookupString(-896208806); } }
  internal Color TertiaryColor { get { return m_color_2; } set { m_color_2 = value; m_chart1.Series[2].Color = m_color_2; m_chart1.Series[2].BackSecondaryColor = m_color_2; m_chart1.Series[2].BorderDashStyle = ChartDashStyle.NotSet; m_chart1.Series[2][EmbeddedStrings.LookupString(-896208795)] = EmbeddedStrings.LookupString(-896208806); m_chart2.Series[2].Color = m_color_2; m_chart2.Series[2].BackSecondaryColor = m_color_2; m_chart2.Series[2].BorderDashStyle = ChartDashStyle.NotSet; m_chart2.Series[2][EmbeddedStrings.LookupString(-896208795)] = EmbeddedStrings.LookupString(-896208806); } }
  internal Color ChartBackColor { get { return m_backcolor_2; } set { m_backcolor_2 = value; m_chart1.BackSecondaryColor = m_backcolor_2; m_chart2.BackSecondaryColor = m_backcolor_2; } }
  internal Color ChartAreaColor { get { return m_backcolor_3; } set { m_backcolor_3 = value; m_chart1.ChartAreas[0].BackSecondaryColor = m_backcolor_3; m_chart2.ChartAreas[0].BackSecondaryColor = m_backcolor_3; } }

  /// <summary>
  /// The getter returns an empty string when nothing is selected. The setter stores the key, then
  /// scans only top-level nodes and selects and scrolls to the first whose row value matches. Any
  /// exception, such as a Tag that is not a DataRow, is swallowed, leaving the stored key in place
  /// for OnLoad.
  /// </summary>
  internal string SelectedKey { get { if (m_ultreesearch.GetTree().SelectedNode == null) { m_treeview_selected_id = string.Empty; } else { DataRow e = (DataRow)m_ultreesearch.GetTree().SelectedNode.Tag; m_treeview_selected_id = e[m_field_iid].ToString(); } return m_treeview_selected_id; } set { m_treeview_selected_id = value; try { for (int i = 0; i < m_ultreesearch.GetTree().Nodes.Count; i++) { DataRow ln = (DataRow)m_ultreesearch.GetTree().Nodes[i].Tag; string s = ln[m_field_iid].ToString(); if (m_treeview_selected_id == s) { TreeNode tn = m_ultreesearch.GetTree().Nodes[i]; m_ultreesearch.GetTree().SelectedNode = tn; tn.EnsureVisible(); break; } } } catch { } } }
  /// <summary>
  /// The period is exchanged as the combo index in string form. A non-numeric value is ignored, and
  /// an out-of-range index throws inside the try and is swallowed, leaving the previous selection.
  /// </summary>
  internal string SelectedPeriodIndex { get { m_lenids_selected_id = m_combobox3.SelectedIndex.ToString(); return m_lenids_selected_id; } set { m_lenids_selected_id = value; try { int i = 0; if (int.TryParse(m_lenids_selected_id, out i)) { m_combobox3.SelectedIndex = i; } } catch { } } }

  /// <summary>
  /// On load (skipped in the designer) the view first resets to an empty state: blank search text
  /// and title, cleared charts, disabled list menus. It then assigns menu and tab images by key and
  /// reapplies the stored period and key.
  /// </summary>
  void OnLoad(object sender, EventArgs e)
  {
    if (this.DesignMode) return;

    try
    {
      m_ultreeview.SearchText(string.Empty);
      m_ultreeview.ReportTitle(string.Empty);

      CreateChart(string.Empty);
      UpdateListMenus(string.Empty);

      m_context_cs_00.Image = m_imagelist6.Images[EmbeddedStrings.LookupString(-896206444)];
      m_context_cs_01.Image = m_imagelist6.Images[EmbeddedStrings.LookupString(-896206463)];

      m_context_gaku_00.Image = m_imagelist6.Images[EmbeddedStrings.LookupString(-896206444)];
      m_context_gaku_01.Image = m_imagelist6.Images[EmbeddedStrings.LookupString(-896206463)];

      m_context_ch1_00.Image = m_imagelist6.Images[EmbeddedStrings.LookupString(-896206450)];
      m_context_ch2_00.Image = m_imagelist6.Images[EmbeddedStrings.LookupString(-896206450)];

      m_tabcontrol2.ImageList = m_imagelist6;

      m_tabitem.ImageKey = EmbeddedStrings.LookupString(-896208821);
      m_tabitem2.ImageKey = EmbeddedStrings.LookupString(-896208843);

      // Reapplying the period raises SelectedIndexChanged, which rebuilds the charts from the
      // ledger view's current search text.
      try
      {
        int i = 0;
        if (int.TryParse(m_lenids_selected_id, out i))
        {
          m_combobox3.SelectedIndex = i;
        }
      }
      catch
      {
      }

      // Same top-level scan as the SelectedKey setter; selecting the node here lets the tree
      // editor's selection event drive the normal rebuild path.
      try
      {
        for (int i = 0; i < m_ultreesearch.GetTree().Nodes.Count; i++)
        {
          DataRow ln = (DataRow)m_ultreesearch.GetTree().Nodes[i].Tag;
          string s = ln[m_field_iid].ToString();
          if (m_treeview_selected_id == s)
          {
            TreeNode tn = m_ultreesearch.GetTree().Nodes[i];
            m_ultreesearch.GetTree().SelectedNode = tn;
            tn.EnsureVisible();
            break;
          }
        }
      }
      catch
      {
      }
    }
    catch (Exception ex)
    {
      AppUtilities.ShowError(this, ex);
    }
  }

  /// <summary>
  /// A selected node passes its label as the key and its text as the report title; a deselection
  /// passes empty strings, which clears both tabs and disables the list menus. The key is pushed
  /// into the ledger view before CreateChart, because later handlers read it back from there.
  /// </summary>
  void m_treesearch_SelectedNode(object sender, TreeNodeInfo e)
  {
    try
    {
      Cursor = Cursors.WaitCursor;

      string iid = string.Empty;
      string title = string.Empty;

      if (e.GetIsSelected())
      {
        iid = e.GetLabel();
        title = e.GetTreeNode().Text;
      }
      else
      {
        iid = string.Empty;
        title = string.Empty;
      }

      m_ultreeview.SearchText(iid);
      m_ultreeview.ReportTitle(title);

      CreateChart(iid);
      UpdateListMenus(iid);
    }
    catch (Exception ex)
    {
      AppUtilities.ShowError(this, ex);
    }
    finally
    {
      Cursor = Cursors.Default;
    }
  }

  /// <summary>
  /// Month change, data refresh and period change all share this shape: wait cursor, rebuild from
  /// the ledger view's current key, error dialog on failure, cursor restored in finally.
  /// </summary>
  void OnLedgerMonthChanged(object sender, ValueEventArgs e)
  {
    try
    {
      Cursor = Cursors.WaitCursor;

      string iid = m_ultreeview.SearchText();

      CreateChart(iid);
    }
    catch (Exception ex)
    {
      AppUtilities.ShowError(this, ex);
    }
    finally
    {
      Cursor = Cursors.Default;
    }
  }

  void OnLedgerDataRefreshed(object sender, EventArgs e)
  {
    try
    {
      Cursor = Cursors.WaitCursor;

      string iid = m_ultreeview.SearchText();

      CreateChart(iid);
    }
    catch (Exception ex)
    {
      AppUtilities.ShowError(this, ex);
    }
    finally
    {
      Cursor = Cursors.Default;
    }
  }

  void m_combobox3_SelectedIndexChanged(object sender, EventArgs e)
  {
    try
    {
      Cursor = Cursors.WaitCursor;

      string iid = m_ultreeview.SearchText();

      CreateChart(iid);
    }
    catch (Exception ex)
    {
      AppUtilities.ShowError(this, ex);
    }
    finally
    {
      Cursor = Cursors.Default;
    }
  }

  /// <summary>
  /// The list menu handlers pass their own list to a shared helper, so copy and save behave the
  /// same on both tabs.
  /// </summary>
  void m_context_cs_00_Click(object sender, EventArgs e)
  {
    try
    {
      Cursor = Cursors.WaitCursor;
      DetailsViewClipboardCopy(m_detailsview_cs);
    }
    catch (Exception ex)
    {
      AppUtilities.ShowError(this, ex);
    }
    finally
    {
      Cursor = Cursors.Default;
    }
  }

  void m_context_cs_01_Click(object sender, EventArgs e)
  {
    try
    {
      Cursor = Cursors.WaitCursor;
      DetailsViewFileSave(m_detailsview_cs);
    }
    catch (Exception ex)
    {
      AppUtilities.ShowError(this, ex);
    }
    finally
    {
      Cursor = Cursors.Default;
    }
  }

  void m_context_gaku_00_Click(object sender, EventArgs e)
  {
    try
    {
      Cursor = Cursors.WaitCursor;
      DetailsViewClipboardCopy(m_detailsview_gaku);
    }
    catch (Exception ex)
    {
      AppUtilities.ShowError(this, ex);
    }
    finally
    {
      Cursor = Cursors.Default;
    }
  }

  void m_context_gaku_01_Click(object sender, EventArgs e)
  {
    try
    {
      Cursor = Cursors.WaitCursor;
      DetailsViewFileSave(m_detailsview_gaku);
    }
    catch (Exception ex)
    {
      AppUtilities.ShowError(this, ex);
    }
    finally
    {
      Cursor = Cursors.Default;
    }
  }

  void m_context_ch1_00_Click(object sender, EventArgs e)
  {
    try
    {
      Cursor = Cursors.WaitCursor;
      ChartClipboardCopy(m_chart1);
    }
    catch (Exception ex)
    {
      AppUtilities.ShowError(this, ex);
    }
    finally
    {
      Cursor = Cursors.Default;
    }
  }

  void m_context_ch2_00_Click(object sender, EventArgs e)
  {
    try
    {
      Cursor = Cursors.WaitCursor;
      ChartClipboardCopy(m_chart2);
    }
    catch (Exception ex)
    {
      AppUtilities.ShowError(this, ex);
    }
    finally
    {
      Cursor = Cursors.Default;
    }
  }

  /// <summary>
  /// A key that is empty or whitespace clears both lists and gives each chart an empty DataTable.
  /// The title is set to empty and then back to the default text. Any other key rebuilds both tabs.
  /// </summary>
  void CreateChart(string iid)
  {
    if (iid.Trim().Length == 0)
    {
      m_detailsview_cs.Items.Clear();
      m_chart1.DataSource = new DataTable();
      m_chart1.Titles[0].Text = string.Empty;
      m_chart1.Titles[0].Text = m_chart1_title;
      m_detailsview_gaku.Items.Clear();
      m_chart2.DataSource = new DataTable();
      m_chart2.Titles[0].Text = string.Empty;
      m_chart2.Titles[0].Text = m_chart2_title;
    }
    else
    {
      CreateChart1Gakufu(iid);
      CreateChart2Gakusyo(iid);
    }
  }

  /// <summary>
  /// Both builders return without touching the view when RecordData is null, so the previous lists
  /// and charts stay on screen.
  /// </summary>
  void CreateChart1Gakufu(string iid)
  {
    if (m_dtgakufu == null) return;

    bool isAll = IsAllLenid();
    DataTable dt = CreateChart1DataTable(iid, isAll);
    CreateChart1Chart(dt, isAll);
  }

  void CreateChart2Gakusyo(string iid)
  {
    if (m_dtgakufu == null) return;

    bool isAll = IsAllLenid();
    DataTable dt = CreateChart2DataTable(iid, isAll);
    CreateChart2Chart(dt, isAll);
  }

  /// <summary>
  /// Builds one row per month, 1 to 12, plus a total list item. Each month has a filter on
  /// SearchColumn = key, the selected year when IsAllLenid is true, and MonthColumn = j. The
  /// IncomeColumn and ExpenseColumn aggregates are taken over that filter, and null or DBNull
  /// becomes 0. For example, aggregates of 500 and 200 give a net of 300, and each of the three
  /// values is added to its running total.
  /// </summary>
  DataTable CreateChart1DataTable(string iid, bool isAll)
  {
    DataTable dt;
    decimal pitch_sum0 = 0;
    decimal pitch_sum1 = 0;
    decimal pitch_sum2 = 0;

    try
    {
      // BeginUpdate/EndUpdate wrap the refill, and the finally guarantees EndUpdate even if
      // Compute throws on a bad filter.
      m_detailsview_cs.BeginUpdate();
      m_detailsview_cs.Items.Clear();

      dt = new DataTable();
      dt.Columns.Add(EmbeddedStrings.LookupString(-896206539), typeof(int));
      dt.Columns.Add(EmbeddedStrings.LookupString(-896208857), typeof(string));
      dt.Columns.Add(EmbeddedStrings.LookupString(-896206567), typeof(decimal));
      dt.Columns.Add(EmbeddedStrings.LookupString(-896206581), typeof(decimal));
      dt.Columns.Add(EmbeddedStrings.LookupString(-896208873), typeof(decimal));
      dt.Columns.Add(EmbeddedStrings.LookupString(-896208895), typeof(string));
      dt.Columns.Add(EmbeddedStrings.LookupString(-896208652), typeof(string));
      dt.Columns.Add(EmbeddedStrings.LookupString(-896208657), typeof(string));
      dt.Columns.Add(EmbeddedStrings.LookupString(-896208703), typeof(string));

      int year = m_ultreeview.SelectedYear();

      for (int j = 1; j <= 12; j++)
      {
        // Chart X label for month j; the list label in page is formatted separately with its own
        // format string.
        string strSQL1 = j.ToString() + EmbeddedStrings.LookupString(-896206285);

        string strSQL2 = EmbeddedStrings.LookupString(-896207312);
        strSQL2 += EmbeddedStrings.LookupString(-896207298);
        strSQL2 += LedgerView.SearchColumn;
        strSQL2 += EmbeddedStrings.LookupString(-896207318);
        // The key is concatenated directly into the filter expression, so it must contain nothing
        // that the DataTable expression parser would read as syntax.
        strSQL2 += iid;
        strSQL2 += EmbeddedStrings.LookupString(-896207295);
        if (isAll)
        {
          strSQL2 += EmbeddedStrings.LookupString(-896207298);
          strSQL2 += LedgerView.YearColumn;
          strSQL2 += EmbeddedStrings.LookupString(-896207351);
          strSQL2 += year;
        }
        strSQL2 += EmbeddedStrings.LookupString(-896207298);
        strSQL2 += LedgerView.MonthColumn;
        strSQL2 += EmbeddedStrings.LookupString(-896207351);
        strSQL2 += j;

        // Compute evaluates the aggregate over only the rows matching strSQL2 and returns DBNull
        // when no row matches, which the checks below turn into 0.
        object objSum1 = m_dtgakufu.Compute(EmbeddedStrings.LookupString(-896208716) + LedgerView.IncomeColumn + EmbeddedStrings.LookupString(-896208735), strSQL2);
        object objSum2 = m_dtgakufu.Compute(EmbeddedStrings.LookupString(-896208716) + LedgerView.ExpenseColumn + EmbeddedStrings.LookupString(-896208735), strSQL2);

        decimal d_sum1 = 0;
        decimal d_sum2 = 0;

        if ((objSum1 != null) && (System.DBNull.Value != objSum1))
        {
          d_sum1 = System.Convert.ToDecimal(objSum1);
        }

        if ((objSum2 != null) && (System.DBNull.Value != objSum2))
        {
          d_sum2 = System.Convert.ToDecimal(objSum2);
        }

        decimal d_sum = d_sum1 - d_sum2;

        pitch_sum0 += d_sum1;
        pitch_sum1 += d_sum2;
        pitch_sum2 += d_sum;

        string page = j.ToString(EmbeddedStrings.LookupString(-896207111)) + EmbeddedStrings.LookupString(-896206285);
        string s_sum1 = d_sum1.ToString(ThemeCatalog.StyleClass);
        string s_sum2 = d_sum2.ToString(ThemeCatalog.StyleClass);
        string s_sum3 = d_sum.ToString(ThemeCatalog.StyleClass);

        DataRow dr = dt.NewRow();
        dr[EmbeddedStrings.LookupString(-896206539)] = j;
        dr[EmbeddedStrings.LookupString(-896208857)] = strSQL1;
        dr[EmbeddedStrings.LookupString(-896206567)] = d_sum1;
        dr[EmbeddedStrings.LookupString(-896206581)] = d_sum2;
        dr[EmbeddedStrings.LookupString(-896208873)] = d_sum;
        dr[EmbeddedStrings.LookupString(-896208895)] = page;
        dr[EmbeddedStrings.LookupString(-896208652)] = s_sum1;
        dr[EmbeddedStrings.LookupString(-896208657)] = s_sum2;
        dr[EmbeddedStrings.LookupString(-896208703)] = s_sum3;
        dt.Rows.Add(dr);

        // Each month item carries its month number in Tag, so code reading a selection can recover
        // the month without parsing the label.
        ListViewItem lvi = m_detailsview_cs.AddItem(false, new string[] { page, s_sum1, s_sum2, s_sum3 });
        lvi.Tag = j;
        lvi.ImageKey = EmbeddedStrings.LookupString(-896208821);
      }
      
      string s_pitch_sum0 = pitch_sum0.ToString(ThemeCatalog.StyleClass);
      string s_pitch_sum1 = pitch_sum1.ToString(ThemeCatalog.StyleClass);
      string s_pitch_sum2 = pitch_sum2.ToString(ThemeCatalog.StyleClass);

      // The total row is added only to the list, not to dt, so the chart shows the twelve months
      // alone.
      ListViewItem lvi0 = m_detailsview_cs.AddItem(false, new string[] { EmbeddedStrings.LookupString(-896208727), s_pitch_sum0, s_pitch_sum1, s_pitch_sum2 });
      lvi0.ImageKey = EmbeddedStrings.LookupString(-896208746);

      // The throwaway-column resize runs after all items are in, so the widths fit the new
      // contents.
      ClearLVI1();
    }
    finally
    {
      m_detailsview_cs.EndUpdate();        
    }
    return dt;
  }

  /// <summary>
  /// Starts from FilterTable's distinct, sorted rows for the key and adds three decimal and three
  /// text columns. For each row it aggregates IncomeColumn and ExpenseColumn over records matching
  /// the key, the optional year, and that row's description. If no rows exist it returns null
  /// before any columns are added; the finally still runs EndUpdate, but no total row is added and
  /// the columns are not resized.
  /// </summary>
  DataTable CreateChart2DataTable(string iid, bool isAll)
  {
    DataTable dt;
    string name;
    string strSQL1;

    try
    {
      m_detailsview_gaku.BeginUpdate();
      m_detailsview_gaku.Items.Clear();

      // FilterTable works on a copy, so the columns added below never change RecordData itself.
      dt = FilterTable(m_dtgakufu, iid);

      if (dt.Rows.Count == 0) return null;

      dt.Columns.Add(EmbeddedStrings.LookupString(-896206567), typeof(decimal));
      dt.Columns.Add(EmbeddedStrings.LookupString(-896206581), typeof(decimal));
      dt.Columns.Add(EmbeddedStrings.LookupString(-896208873), typeof(decimal));
      dt.Columns.Add(EmbeddedStrings.LookupString(-896208652), typeof(string));
      dt.Columns.Add(EmbeddedStrings.LookupString(-896208657), typeof(string));
      dt.Columns.Add(EmbeddedStrings.LookupString(-896208703), typeof(string));

      int year = m_ultreeview.SelectedYear();

      strSQL1 = EmbeddedStrings.LookupString(-896207312);
      strSQL1 += EmbeddedStrings.LookupString(-896207298);
      strSQL1 += LedgerView.SearchColumn;
      strSQL1 += EmbeddedStrings.LookupString(-896207318);
      strSQL1 += iid;
      strSQL1 += EmbeddedStrings.LookupString(-896207295);
      if (isAll)
      {
        strSQL1 += EmbeddedStrings.LookupString(-896207298);
        strSQL1 += LedgerView.YearColumn;
        strSQL1 += EmbeddedStrings.LookupString(-896207351);
        strSQL1 += year;
      }

      decimal pitch_sum3 = 0;
      decimal pitch_sum4 = 0;
      decimal pitch_sum5 = 0;

      for (int i = 0; i < dt.Rows.Count; i++)
      {
        DataRow dr = dt.Rows[i];

        name = dr[LedgerView.DescriptionColumn].ToString();
        // A blank description is shown under a fixed substitute label, but the filter below still
        // uses the raw value.
        if (name.Trim().Length == 0)
        {
          name = EmbeddedStrings.LookupString(-896208519);
        }
        // The description has one looked-up string replaced by another before it is spliced into
        // the filter, so the value can sit inside the comparison.
        string s = dr[LedgerView.DescriptionColumn].ToString().Replace(EmbeddedStrings.LookupString(-896207295), EmbeddedStrings.LookupString(-896207287));

        string strSQL2 = strSQL1;
        strSQL2 += EmbeddedStrings.LookupString(-896207298);
        strSQL2 += LedgerView.DescriptionColumn;
        strSQL2 += EmbeddedStrings.LookupString(-896207318);
        strSQL2 += s;
        strSQL2 += EmbeddedStrings.LookupString(-896207295);

        string strSQL3 = EmbeddedStrings.LookupString(-896208716) + LedgerView.IncomeColumn + EmbeddedStrings.LookupString(-896208735);
        string strSQL4 = EmbeddedStrings.LookupString(-896208716) + LedgerView.ExpenseColumn + EmbeddedStrings.LookupString(-896208735);

        object item = m_dtgakufu.Compute(strSQL3, strSQL2);

        decimal d_sum3 = 0;

        // Convert.ToDecimal throws on DBNull (no matching rows), and the empty catch leaves the
        // value at 0.
        try
        {
          d_sum3 = System.Convert.ToDecimal(item);
        }
        catch
        {
        }

        object objSum5 = m_dtgakufu.Compute(strSQL4, strSQL2);

        decimal d_sum4 = 0;

        try
        {
          d_sum4 = System.Convert.ToDecimal(objSum5);
        }
        catch
        {
        }
        
        // Only rows with a non-zero income or expense get a list item and values in the added
        // columns. Rows where both are zero keep null values and stay in dt, so they are still
        // bound to the chart.
        if ((new decimal(0) != d_sum3) || (new decimal(0) != d_sum4))
        {
          decimal d_sum5 = d_sum3 - d_sum4;

          pitch_sum3 += d_sum3;
          pitch_sum4 += d_sum4;
          pitch_sum5 += d_sum5;

          string s_sum3 = d_sum3.ToString(ThemeCatalog.StyleClass);
          string s_sum4 = d_sum4.ToString(ThemeCatalog.StyleClass);
          string s_sum5 = d_sum5.ToString(ThemeCatalog.StyleClass);

          // The substitute label replaces a blank description in dt too, so the chart's X axis
          // shows the same label as the list.
          dr[LedgerView.DescriptionColumn] = name;
          dr[EmbeddedStrings.LookupString(-896206567)] = d_sum3;
          dr[EmbeddedStrings.LookupString(-896206581)] = d_sum4;
          dr[EmbeddedStrings.LookupString(-896208873)] = d_sum5;
          dr[EmbeddedStrings.LookupString(-896208652)] = s_sum3;
          dr[EmbeddedStrings.LookupString(-896208657)] = s_sum4;
          dr[EmbeddedStrings.LookupString(-896208703)] = s_sum5;

          ListViewItem lvi = m_detailsview_gaku.AddItem(false, new string[] { name, s_sum3, s_sum4, s_sum5 });
          // The list item's Tag holds the display name, including the substitute label for a blank
          // description.
          lvi.Tag = name;
          lvi.ImageKey = EmbeddedStrings.LookupString(-896208843);
        }
      }

      string s1 = pitch_sum3.ToString(ThemeCatalog.StyleClass);
      string s2 = pitch_sum4.ToString(ThemeCatalog.StyleClass);
      string s3 = pitch_sum5.ToString(ThemeCatalog.StyleClass);

      ListViewItem lvi0 = m_detailsview_gaku.AddItem(false, new string[] { EmbeddedStrings.LookupString(-896208727), s1, s2, s3 });
      lvi0.ImageKey = EmbeddedStrings.LookupString(-896208746);

      ClearLVI2();
    }
    finally
    {
      m_detailsview_gaku.EndUpdate();
    }
    return dt;
  }

  /// <summary>
  /// When IsAllLenid is true, the title starts with the selected year and a looked-up suffix. The
  /// table is then bound, and series 0, 1 and 2 take the month label column as X and the income,
  /// expense and net columns as Y.
  /// </summary>
  void CreateChart1Chart(DataTable dt, bool isAll)
  {
    string strTitle = string.Empty;
    if (isAll)
    {
      int year = m_ultreeview.SelectedYear();
      strTitle = strTitle + year + EmbeddedStrings.LookupString(-896208766);
    }
    strTitle += m_chart1_title;

    m_chart1.Titles[0].Text = strTitle;
    m_chart1.DataSource = dt;

    m_chart1.ChartAreas[0].AxisY.MajorGrid.LineColor = Color.Gray;
    m_chart1.ChartAreas[0].AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Solid;
    m_chart1.ChartAreas[0].AxisY.MinorGrid.LineColor = Color.Gray;
    m_chart1.ChartAreas[0].AxisY.MinorGrid.LineDashStyle = ChartDashStyle.Dot;
    m_chart1.ChartAreas[0].AxisY.LabelStyle.Format = EmbeddedStrings.LookupString(-896208755);

    m_chart1.Series[0].XValueType = ChartValueType.String;
    m_chart1.Series[0].XValueMember = EmbeddedStrings.LookupString(-896208857);
    m_chart1.Series[0].YValueMembers = EmbeddedStrings.LookupString(-896206567);
    m_chart1.Series[1].XValueType = ChartValueType.String;
    m_chart1.Series[1].XValueMember = EmbeddedStrings.LookupString(-896208857);
    m_chart1.Series[1].YValueMembers = EmbeddedStrings.LookupString(-896206581);
    m_chart1.Series[2].XValueType = ChartValueType.String;
    m_chart1.Series[2].XValueMember = EmbeddedStrings.LookupString(-896208857);
    m_chart1.Series[2].YValueMembers = EmbeddedStrings.LookupString(-896208873);

    // An interval of 1 places a label on every category, so all twelve month labels appear.
    m_chart1.ChartAreas[0].AxisX.Interval = (double)1;
  }

  /// <summary>
  /// Same binding as the first chart, but X comes from LedgerView.DescriptionColumn; a null dt from
  /// CreateChart2DataTable leaves the chart with no data source.
  /// </summary>
  void CreateChart2Chart(DataTable dt, bool isAll)
  {
    string strTitle = string.Empty;
    if (isAll)
    {
      int year = m_ultreeview.SelectedYear();
      strTitle = strTitle + year + EmbeddedStrings.LookupString(-896208766);
    }
    strTitle += m_chart2_title;

    m_chart2.Titles[0].Text = strTitle;
    m_chart2.DataSource = dt;

    m_chart2.ChartAreas[0].AxisY.MajorGrid.LineColor = Color.Gray;
    m_chart2.ChartAreas[0].AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Solid;
    m_chart2.ChartAreas[0].AxisY.MinorGrid.LineColor = Color.Gray;
    m_chart2.ChartAreas[0].AxisY.MinorGrid.LineDashStyle = ChartDashStyle.Dot;
    m_chart2.ChartAreas[0].AxisY.LabelStyle.Format = EmbeddedStrings.LookupString(-896208755);

    m_chart2.Series[0].XValueType = ChartValueType.String;
    m_chart2.Series[0].XValueMember = LedgerView.DescriptionColumn;
    m_chart2.Series[0].YValueMembers = EmbeddedStrings.LookupString(-896206567);
    m_chart2.Series[1].XValueType = ChartValueType.String;
    m_chart2.Series[1].XValueMember = LedgerView.DescriptionColumn;
    m_chart2.Series[1].YValueMembers = EmbeddedStrings.LookupString(-896206581);
    m_chart2.Series[2].XValueType = ChartValueType.String;
    m_chart2.Series[2].XValueMember = LedgerView.DescriptionColumn;
    m_chart2.Series[2].YValueMembers = EmbeddedStrings.LookupString(-896208873);

    m_chart2.ChartAreas[0].AxisX.Interval = (double)1;
  }

  /// <summary>
  /// Convenience overload: an empty key applies no row filter, so distinct values are taken across
  /// all rows.
  /// </summary>
  static internal DataTable FilterTable(DataTable dtgakufu)
  {
    return FilterTable(dtgakufu, string.Empty);
  }

  /// <summary>
  /// Copies the table, restricts it to SearchColumn = key when the key is non-empty, and projects
  /// it to distinct values of one column. The result is sorted by that column into a fresh table,
  /// so callers may add columns freely.
  /// </summary>
  static internal DataTable FilterTable(DataTable dtgakufu, string iid)
  {
    DataTable dt = dtgakufu.Copy();

    DataView dataView = new DataView(dt);

    string strFilter;

    if (0 < iid.Length)
    {
      strFilter = LedgerView.SearchColumn + EmbeddedStrings.LookupString(-896207318) + iid + EmbeddedStrings.LookupString(-896207295);
      dataView.RowFilter = strFilter;
    }

    DataTable dt1 = dataView.ToTable(EmbeddedStrings.LookupString(-896208544), true, EmbeddedStrings.LookupString(-896206545));

    DataView dataview1 = dt1.DefaultView;
    dataview1.Sort = EmbeddedStrings.LookupString(-896206545);
    DataTable dt2 = dataview1.ToTable();

    return dt2;
  }

  /// <summary>
  /// Refills a combo with a leading blank entry followed by the distinct, sorted, non-blank values
  /// for the key, then selects the blank. A null table clears the combo and resets the selection,
  /// swallowing any exception.
  /// </summary>
  static internal void FillComboBox(DataTable dtgakufu, ComboBox cmb, string iid)
  {
    cmb.Items.Clear();

    if (dtgakufu != null)
    {
      DataTable dt = FilterTable(dtgakufu, iid);

      cmb.Items.Add(string.Empty);

      for (int i = 0; i < dt.Rows.Count; i++)
      {
        DataRow row = dt.Rows[i];
        string text = row[EmbeddedStrings.LookupString(-896206545)].ToString();
        if (text.Trim().Length == 0) continue;
        cmb.Items.Add(text);
      }

      cmb.SelectedIndex = 0;
    }
    else
    {
      try
      {
        cmb.SelectedIndex = -1;
      }
      catch
      {
      }
    }
  }

  /// <summary>
  /// Adds an empty column, calls ResizeColumns, then removes the column again, so the real columns
  /// are resized while the column set ends unchanged.
  /// </summary>
  void ClearLVI1()
  {
    ColumnHeader ch = m_detailsview_cs.Columns.Add(string.Empty);

    m_detailsview_cs.ResizeColumns();

    m_detailsview_cs.Columns.Remove(ch);
  }

  void ClearLVI2()
  {
    ColumnHeader ch = m_detailsview_gaku.Columns.Add(string.Empty);

    m_detailsview_gaku.ResizeColumns();

    m_detailsview_gaku.Columns.Remove(ch);
  }

  /// <summary>
  /// Only combo index 0 returns true; the builders then also filter on the selected year and prefix
  /// the chart titles with it.
  /// </summary>
  bool IsAllLenid()
  {
    bool result = false;

    if (m_combobox3.SelectedIndex == 0)
    {
      result = true;
    }

    return result;
  }

  /// <summary>
  /// Converts the list to text and sets the clipboard only when that text is non-empty, confirming
  /// with an info message; an empty list does nothing.
  /// </summary>
  void DetailsViewClipboardCopy(ListView lvi)
  {
    string s = AppUtilities.ListViewToText(lvi);

    if (0 < s.Length)
    {
      Clipboard.SetText(s);
      AppUtilities.ShowInfo(this, EmbeddedStrings.LookupString(-896207170));
    }
  }

  /// <summary>
  /// A cancelled dialog returns at once. Otherwise the list text is written in code page 932
  /// (Shift_JIS), and a write failure shows a warning instead of throwing.
  /// </summary>
  void DetailsViewFileSave(ListView lvi)
  {
    SaveFileDialog save = new SaveFileDialog();

    save.Title = ThemeCatalog.FontStyle;
    save.Filter = ThemeCatalog.ExtensionText;
    DialogResult result = save.ShowDialog(this);
    if (DialogResult.Cancel == result) return;

    string fileName = save.FileName;

    string title = AppUtilities.ListViewToText(lvi);

    try
    {
      File.WriteAllText(fileName, title, System.Text.Encoding.GetEncoding(932));
    }
    catch
    {
      AppUtilities.ShowWarning(this, EmbeddedStrings.LookupString(-896207225));
    }
  }

  /// <summary>
  /// Shows the chart in a modal ChartPreviewDialog and disposes the dialog in finally, even if
  /// SetChart or ShowDialog throws.
  /// </summary>
  void ChartClipboardCopy(Chart cht)
  {
    ChartPreviewDialog dialog = new ChartPreviewDialog();

    try
    {
      dialog.SetChart(cht);
      dialog.ShowDialog(this);
    }
    finally
    {
      dialog.Dispose();
    }
  }

  /// <summary>
  /// List menus are enabled only for a non-empty key. Unlike CreateChart, this does not trim, so a
  /// whitespace key enables the menus while the lists stay cleared.
  /// </summary>
  void UpdateListMenus(string iid)
  {
    bool isGakufu = false;

    if (iid.Length == 0)
    {
      isGakufu = false;
    }
    else
    {
      isGakufu = true;
    }

    m_context_cs.Enabled = isGakufu;
    m_context_gaku.Enabled = isGakufu;
  }

  /// <summary>
  /// Resets the ledger view, clears its search text and empties both tabs; the list menus keep
  /// their current enabled state.
  /// </summary>
  internal void ResetView()
  {
    m_ultreeview.ResetView();
    m_ultreeview.SearchText(string.Empty);
    CreateChart(string.Empty);
  }

  /// <summary>
  /// Releases the container-owned components before the base control disposes its child controls.
  /// </summary>
  protected override void Dispose(bool disposing)
  {
    if (disposing && components != null)
    {
      components.Dispose();
    }
    base.Dispose(disposing);
  }

  /// <summary>
  /// Builds the control tree: a bordered panel holds a top panel (tree editor left, splitter,
  /// ledger view) and a splitter. Below them sit a section header, the period label and combo, and
  /// a tab control whose two tabs each hold a list, a splitter and a bordered chart. Each chart
  /// gets one area, one legend, three series and one title; the colour setters and chart builders
  /// depend on Series[0..2] and Titles[0]. Image list keys set here are the ones OnLoad and the
  /// list builders look up by name, and layout is suspended until everything is added.
  /// </summary>
  void InitializeComponent()
  {
    components = new Container();
    ComponentResourceManager resources = new ComponentResourceManager(typeof(ReportView));
    ChartArea chartArea1 = new ChartArea();
    Legend legend1 = new Legend();
    Series series1 = new Series();
    Series series2 = new Series();
    Series series3 = new Series();
    Title title1 = new Title();
    ChartArea chartArea2 = new ChartArea();
    Legend legend2 = new Legend();
    Series series4 = new Series();
    Series series5 = new Series();
    Series series6 = new Series();
    Title title2 = new Title();
    treeImages = new ImageList(components);
    m_imagelist6 = new ImageList(components);
    m_context_cs = new ContextMenuStrip(components);
    m_context_cs_00 = new ToolStripMenuItem();
    m_context_cs_01 = new ToolStripMenuItem();
    m_context_gaku = new ContextMenuStrip(components);
    m_context_gaku_00 = new ToolStripMenuItem();
    m_context_gaku_01 = new ToolStripMenuItem();
    m_context_ch1 = new ContextMenuStrip(components);
    m_context_ch1_00 = new ToolStripMenuItem();
    m_context_ch2 = new ContextMenuStrip(components);
    m_context_ch2_00 = new ToolStripMenuItem();
    m_osimagev = new BorderPanel();
    m_splitcontainer1 = new Panel();
    m_splitcontainer2 = new Panel();
    m_panel1 = new Panel();
    m_combobox3 = new ComboBox();
    m_label1 = new Label();
    m_tabcontrol2 = new TabControl();
    m_tabitem = new TabPage();
    m_splitcontainer5 = new Panel();
    m_osimagev_cs = new BorderPanel();
    m_chart1 = new Chart();
    m_splitter3 = new ThinSplitter();
    m_treeview_container_panel = new Panel();
    m_detailsview_cs = new DataListView();
    m_column_cs_0 = new ColumnHeader();
    m_column_cs_1 = new ColumnHeader();
    m_column_cs_2 = new ColumnHeader();
    m_column_cs_3 = new ColumnHeader();
    m_tabitem2 = new TabPage();
    m_splitcontainer7 = new Panel();
    m_osimagev_gaku = new BorderPanel();
    m_chart2 = new Chart();
    m_splitter4 = new ThinSplitter();
    m_panel8 = new Panel();
    m_detailsview_gaku = new DataListView();
    m_column_gaku_0 = new ColumnHeader();
    m_column_gaku_1 = new ColumnHeader();
    m_column_gaku_2 = new ColumnHeader();
    m_column_gaku_3 = new ColumnHeader();
    m_rtbline = new SectionHeader();
    m_splitter1 = new ThinSplitter();
    m_panel3 = new Panel();
    m_splitcontainer3 = new Panel();
    m_ultreeview = new LedgerView();
    m_splitter2 = new ThinSplitter();
    m_panel4 = new Panel();
    m_ultreesearch = new TreeEditorControl();
    m_context_cs.SuspendLayout();
    m_context_gaku.SuspendLayout();
    m_context_ch1.SuspendLayout();
    m_context_ch2.SuspendLayout();
    m_osimagev.SuspendLayout();
    m_splitcontainer1.SuspendLayout();
    m_splitcontainer2.SuspendLayout();
    m_panel1.SuspendLayout();
    m_tabcontrol2.SuspendLayout();
    m_tabitem.SuspendLayout();
    m_splitcontainer5.SuspendLayout();
    m_osimagev_cs.SuspendLayout();
    ((ISupportInitialize)m_chart1).BeginInit();
    m_treeview_container_panel.SuspendLayout();
    m_tabitem2.SuspendLayout();
    m_splitcontainer7.SuspendLayout();
    m_osimagev_gaku.SuspendLayout();
    ((ISupportInitialize)m_chart2).BeginInit();
    m_panel8.SuspendLayout();
    m_panel3.SuspendLayout();
    m_splitcontainer3.SuspendLayout();
    m_panel4.SuspendLayout();
    SuspendLayout();

    treeImages.ImageStream = (ImageListStreamer)resources.GetObject(EmbeddedStrings.LookupString(-896208550));
    treeImages.TransparentColor = Color.Transparent;
    treeImages.Images.SetKeyName(0, EmbeddedStrings.LookupString(-896208578));
    treeImages.Images.SetKeyName(1, EmbeddedStrings.LookupString(-896206414));
    treeImages.Images.SetKeyName(2, EmbeddedStrings.LookupString(-896206408));
    treeImages.Images.SetKeyName(3, EmbeddedStrings.LookupString(-896206423));
    treeImages.Images.SetKeyName(4, EmbeddedStrings.LookupString(-896208593));
    treeImages.Images.SetKeyName(5, EmbeddedStrings.LookupString(-896208618));
    treeImages.Images.SetKeyName(6, EmbeddedStrings.LookupString(-896208637));
    treeImages.Images.SetKeyName(7, EmbeddedStrings.LookupString(-896208632));
    treeImages.Images.SetKeyName(8, EmbeddedStrings.LookupString(-896208390));

    m_imagelist6.ImageStream = (ImageListStreamer)resources.GetObject(EmbeddedStrings.LookupString(-896206164));
    m_imagelist6.TransparentColor = Color.Transparent;
    m_imagelist6.Images.SetKeyName(0, EmbeddedStrings.LookupString(-896206228));
    m_imagelist6.Images.SetKeyName(1, EmbeddedStrings.LookupString(-896206247));
    m_imagelist6.Images.SetKeyName(2, EmbeddedStrings.LookupString(-896208405));
    m_imagelist6.Images.SetKeyName(3, EmbeddedStrings.LookupString(-896208428));
    m_imagelist6.Images.SetKeyName(4, EmbeddedStrings.LookupString(-896208443));
    m_imagelist6.Images.SetKeyName(5, EmbeddedStrings.LookupString(-896208457));
    m_imagelist6.Images.SetKeyName(6, EmbeddedStrings.LookupString(-896208843));
    m_imagelist6.Images.SetKeyName(7, EmbeddedStrings.LookupString(-896208821));
    m_imagelist6.Images.SetKeyName(8, EmbeddedStrings.LookupString(-896206444));
    m_imagelist6.Images.SetKeyName(9, EmbeddedStrings.LookupString(-896208479));
    m_imagelist6.Images.SetKeyName(10, EmbeddedStrings.LookupString(-896206450));
    m_imagelist6.Images.SetKeyName(11, EmbeddedStrings.LookupString(-896208746));
    m_imagelist6.Images.SetKeyName(12, EmbeddedStrings.LookupString(-896206463));

    m_context_cs.Items.AddRange(new ToolStripItem[] { m_context_cs_00, m_context_cs_01 });
    m_context_cs.Name = EmbeddedStrings.LookupString(-896208467);
    m_context_cs.Size = new Size(149, 48);

    m_context_cs_00.Name = EmbeddedStrings.LookupString(-896208497);
    m_context_cs_00.Size = new Size(148, 22);
    m_context_cs_00.Text = EmbeddedStrings.LookupString(-896209307);

    m_context_cs_01.Name = EmbeddedStrings.LookupString(-896209344);
    m_context_cs_01.Size = new Size(148, 22);
    m_context_cs_01.Text = EmbeddedStrings.LookupString(-896208279);

    m_context_gaku.Items.AddRange(new ToolStripItem[] { m_context_gaku_00, m_context_gaku_01 });
    m_context_gaku.Name = EmbeddedStrings.LookupString(-896208467);
    m_context_gaku.Size = new Size(149, 48);

    m_context_gaku_00.Name = EmbeddedStrings.LookupString(-896209346);
    m_context_gaku_00.Size = new Size(148, 22);
    m_context_gaku_00.Text = EmbeddedStrings.LookupString(-896209307);

    m_context_gaku_01.Name = EmbeddedStrings.LookupString(-896209388);
    m_context_gaku_01.Size = new Size(148, 22);
    m_context_gaku_01.Text = EmbeddedStrings.LookupString(-896208279);

    m_context_ch1.Items.AddRange(new ToolStripItem[] { m_context_ch1_00 });
    m_context_ch1.Name = EmbeddedStrings.LookupString(-896208467);
    m_context_ch1.Size = new Size(154, 26);

    m_context_ch1_00.Name = EmbeddedStrings.LookupString(-896209166);
    m_context_ch1_00.ShortcutKeys = Keys.Control | Keys.P;
    m_context_ch1_00.Size = new Size(153, 22);
    m_context_ch1_00.Text = EmbeddedStrings.LookupString(-896208353);

    m_context_ch2.Items.AddRange(new ToolStripItem[] { m_context_ch2_00 });
    m_context_ch2.Name = EmbeddedStrings.LookupString(-896208467);
    m_context_ch2.Size = new Size(154, 26);

    m_context_ch2_00.Name = EmbeddedStrings.LookupString(-896209170);
    m_context_ch2_00.ShortcutKeys = Keys.Control | Keys.P;
    m_context_ch2_00.Size = new Size(153, 22);
    m_context_ch2_00.Text = EmbeddedStrings.LookupString(-896208353);

    m_osimagev.SetBorderColor(Color.LightSlateGray);
    m_osimagev.Controls.Add(m_splitcontainer1);
    m_osimagev.Location = new Point(4, 4);
    m_osimagev.Name = EmbeddedStrings.LookupString(-896209206);
    m_osimagev.Size = new Size(948, 684);
    m_osimagev.TabIndex = 0;

    m_splitcontainer1.Controls.Add(m_splitcontainer2);
    m_splitcontainer1.Controls.Add(m_splitter1);
    m_splitcontainer1.Controls.Add(m_panel3);
    m_splitcontainer1.Location = new Point(8, 4);
    m_splitcontainer1.Name = EmbeddedStrings.LookupString(-896209223);
    m_splitcontainer1.Size = new Size(932, 668);
    m_splitcontainer1.TabIndex = 0;

    m_splitcontainer2.Controls.Add(m_panel1);
    m_splitcontainer2.Controls.Add(m_tabcontrol2);
    m_splitcontainer2.Controls.Add(m_rtbline);
    m_splitcontainer2.Location = new Point(12, 240);
    m_splitcontainer2.Name = EmbeddedStrings.LookupString(-896209236);
    m_splitcontainer2.Size = new Size(672, 380);
    m_splitcontainer2.TabIndex = 1;

    m_panel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    m_panel1.Controls.Add(m_combobox3);
    m_panel1.Controls.Add(m_label1);
    m_panel1.Location = new Point(132, 28);
    m_panel1.Name = EmbeddedStrings.LookupString(-896209251);
    m_panel1.Size = new Size(536, 20);
    m_panel1.TabIndex = 2;

    m_combobox3.FormattingEnabled = true;
    m_combobox3.Location = new Point(88, 0);
    m_combobox3.Name = EmbeddedStrings.LookupString(-896209037);
    m_combobox3.Size = new Size(224, 20);
    m_combobox3.TabIndex = 1;

    m_label1.Location = new Point(4, 0);
    m_label1.Name = EmbeddedStrings.LookupString(-896209053);
    m_label1.Size = new Size(80, 16);
    m_label1.TabIndex = 0;
    m_label1.Text = EmbeddedStrings.LookupString(-896209069);
    m_label1.TextAlign = ContentAlignment.MiddleRight;

    m_tabcontrol2.Controls.Add(m_tabitem);
    m_tabcontrol2.Controls.Add(m_tabitem2);
    m_tabcontrol2.ItemSize = new Size(42, 24);
    m_tabcontrol2.Location = new Point(4, 68);
    m_tabcontrol2.Name = EmbeddedStrings.LookupString(-896209078);
    m_tabcontrol2.SelectedIndex = 0;
    m_tabcontrol2.Size = new Size(660, 284);
    m_tabcontrol2.TabIndex = 1;

    m_tabitem.Controls.Add(m_splitcontainer5);
    m_tabitem.Location = new Point(4, 28);
    m_tabitem.Name = EmbeddedStrings.LookupString(-896209095);
    m_tabitem.Size = new Size(652, 252);
    m_tabitem.TabIndex = 0;
    m_tabitem.Text = EmbeddedStrings.LookupString(-896209108);
    m_tabitem.UseVisualStyleBackColor = true;

    m_splitcontainer5.Controls.Add(m_osimagev_cs);
    m_splitcontainer5.Controls.Add(m_splitter3);
    m_splitcontainer5.Controls.Add(m_treeview_container_panel);
    m_splitcontainer5.Location = new Point(4, 8);
    m_splitcontainer5.Name = EmbeddedStrings.LookupString(-896209127);
    m_splitcontainer5.Size = new Size(648, 225);
    m_splitcontainer5.TabIndex = 4;

    m_osimagev_cs.SetBorderColor(Color.LightSlateGray);
    m_osimagev_cs.Controls.Add(m_chart1);
    m_osimagev_cs.Location = new Point(224, 4);
    m_osimagev_cs.Name = EmbeddedStrings.LookupString(-896209144);
    m_osimagev_cs.Size = new Size(412, 196);
    m_osimagev_cs.TabIndex = 1;

    m_chart1.BackGradientStyle = GradientStyle.TopBottom;
    m_chart1.BackSecondaryColor = Color.FromArgb(223, 255, 255);
    m_chart1.BorderlineColor = Color.Empty;
    m_chart1.BorderSkin.PageColor = Color.Empty;
    chartArea1.BackColor = Color.White;
    chartArea1.BackGradientStyle = GradientStyle.TopBottom;
    chartArea1.BackSecondaryColor = Color.FromArgb(255, 255, 239);
    chartArea1.Name = EmbeddedStrings.LookupString(-896208928);
    m_chart1.ChartAreas.Add(chartArea1);
    legend1.BorderColor = Color.SlateGray;
    legend1.Name = EmbeddedStrings.LookupString(-896208937);
    legend1.ShadowOffset = 4;
    m_chart1.Legends.Add(legend1);
    m_chart1.Location = new Point(4, 4);
    m_chart1.Name = EmbeddedStrings.LookupString(-896208959);
    series1.ChartArea = EmbeddedStrings.LookupString(-896208928);
    series1.Legend = EmbeddedStrings.LookupString(-896208937);
    series1.Name = EmbeddedStrings.LookupString(-896208031);
    series1.ShadowOffset = 4;
    series2.ChartArea = EmbeddedStrings.LookupString(-896208928);
    series2.Legend = EmbeddedStrings.LookupString(-896208937);
    series2.Name = EmbeddedStrings.LookupString(-896208018);
    series2.ShadowOffset = 4;
    series3.ChartArea = EmbeddedStrings.LookupString(-896208928);
    series3.Legend = EmbeddedStrings.LookupString(-896208937);
    series3.Name = EmbeddedStrings.LookupString(-896208970);
    series3.ShadowOffset = 4;
    m_chart1.Series.Add(series1);
    m_chart1.Series.Add(series2);
    m_chart1.Series.Add(series3);
    m_chart1.Size = new Size(400, 180);
    m_chart1.TabIndex = 0;
    m_chart1.Text = EmbeddedStrings.LookupString(-896208989);
    title1.Name = EmbeddedStrings.LookupString(-896208978);
    title1.Text = EmbeddedStrings.LookupString(-896208999);
    m_chart1.Titles.Add(title1);

    m_splitter3.Location = new Point(212, 0);
    m_splitter3.Name = EmbeddedStrings.LookupString(-896209812);
    m_splitter3.Size = new Size(3, 225);
    m_splitter3.TabIndex = 6;
    m_splitter3.TabStop = false;

    m_treeview_container_panel.Controls.Add(m_detailsview_cs);
    m_treeview_container_panel.Dock = DockStyle.Left;
    m_treeview_container_panel.Location = new Point(0, 0);
    m_treeview_container_panel.Name = EmbeddedStrings.LookupString(-896209852);
    m_treeview_container_panel.Size = new Size(212, 225);
    m_treeview_container_panel.TabIndex = 0;

    m_detailsview_cs.Columns.AddRange(new ColumnHeader[] { m_column_cs_0, m_column_cs_1, m_column_cs_2, m_column_cs_3 });
    m_detailsview_cs.HeaderStyle = ColumnHeaderStyle.Nonclickable;
    m_detailsview_cs.HideSelection = false;
    m_detailsview_cs.LabelEdit = true;
    m_detailsview_cs.Location = new Point(4, 5);
    m_detailsview_cs.MultiSelect = false;
    m_detailsview_cs.Name = EmbeddedStrings.LookupString(-896209857);
    m_detailsview_cs.Size = new Size(204, 196);
    m_detailsview_cs.TabIndex = 0;
    m_detailsview_cs.UseCompatibleStateImageBehavior = false;
    m_detailsview_cs.View = View.Details;

    m_column_cs_0.Text = EmbeddedStrings.LookupString(-896207010);
    m_column_cs_1.Text = EmbeddedStrings.LookupString(-896208031);
    m_column_cs_1.TextAlign = HorizontalAlignment.Right;
    m_column_cs_2.Text = EmbeddedStrings.LookupString(-896208018);
    m_column_cs_2.TextAlign = HorizontalAlignment.Right;
    m_column_cs_3.Text = EmbeddedStrings.LookupString(-896208970);
    m_column_cs_3.TextAlign = HorizontalAlignment.Right;

    m_tabitem2.Controls.Add(m_splitcontainer7);
    m_tabitem2.Location = new Point(4, 28);
    m_tabitem2.Name = EmbeddedStrings.LookupString(-896209903);
    m_tabitem2.Size = new Size(652, 252);
    m_tabitem2.TabIndex = 1;
    m_tabitem2.Text = EmbeddedStrings.LookupString(-896209916);
    m_tabitem2.UseVisualStyleBackColor = true;

    m_splitcontainer7.Controls.Add(m_osimagev_gaku);
    m_splitcontainer7.Controls.Add(m_splitter4);
    m_splitcontainer7.Controls.Add(m_panel8);
    m_splitcontainer7.Location = new Point(4, 8);
    m_splitcontainer7.Name = EmbeddedStrings.LookupString(-896209673);
    m_splitcontainer7.Size = new Size(648, 241);
    m_splitcontainer7.TabIndex = 4;

    m_osimagev_gaku.SetBorderColor(Color.LightSlateGray);
    m_osimagev_gaku.Controls.Add(m_chart2);
    m_osimagev_gaku.Location = new Point(224, 4);
    m_osimagev_gaku.Name = EmbeddedStrings.LookupString(-896209690);
    m_osimagev_gaku.Size = new Size(404, 192);
    m_osimagev_gaku.TabIndex = 1;

    m_chart2.BackGradientStyle = GradientStyle.TopBottom;
    m_chart2.BackSecondaryColor = Color.PaleTurquoise;
    m_chart2.BorderlineColor = Color.Empty;
    m_chart2.BorderSkin.PageColor = Color.Empty;
    chartArea2.BackColor = Color.White;
    chartArea2.BackGradientStyle = GradientStyle.TopBottom;
    chartArea2.BackSecondaryColor = Color.FromArgb(255, 255, 192);
    chartArea2.Name = EmbeddedStrings.LookupString(-896208928);
    m_chart2.ChartAreas.Add(chartArea2);
    legend2.BorderColor = Color.SlateGray;
    legend2.Name = EmbeddedStrings.LookupString(-896208937);
    legend2.ShadowOffset = 4;
    m_chart2.Legends.Add(legend2);
    m_chart2.Location = new Point(8, 4);
    m_chart2.Name = EmbeddedStrings.LookupString(-896209698);
    series4.ChartArea = EmbeddedStrings.LookupString(-896208928);
    series4.Legend = EmbeddedStrings.LookupString(-896208937);
    series4.Name = EmbeddedStrings.LookupString(-896208031);
    series4.ShadowOffset = 4;
    series5.ChartArea = EmbeddedStrings.LookupString(-896208928);
    series5.Legend = EmbeddedStrings.LookupString(-896208937);
    series5.Name = EmbeddedStrings.LookupString(-896208018);
    series5.ShadowOffset = 4;
    series6.ChartArea = EmbeddedStrings.LookupString(-896208928);
    series6.Legend = EmbeddedStrings.LookupString(-896208937);
    series6.Name = EmbeddedStrings.LookupString(-896208970);
    series6.ShadowOffset = 4;
    m_chart2.Series.Add(series4);
    m_chart2.Series.Add(series5);
    m_chart2.Series.Add(series6);
    m_chart2.Size = new Size(388, 176);
    m_chart2.TabIndex = 0;
    m_chart2.Text = EmbeddedStrings.LookupString(-896208989);
    title2.Name = EmbeddedStrings.LookupString(-896208978);
    title2.Text = EmbeddedStrings.LookupString(-896209741);
    m_chart2.Titles.Add(title2);

    m_splitter4.Location = new Point(212, 0);
    m_splitter4.Name = EmbeddedStrings.LookupString(-896209788);
    m_splitter4.Size = new Size(3, 241);
    m_splitter4.TabIndex = 6;
    m_splitter4.TabStop = false;

    m_panel8.Controls.Add(m_detailsview_gaku);
    m_panel8.Dock = DockStyle.Left;
    m_panel8.Location = new Point(0, 0);
    m_panel8.Name = EmbeddedStrings.LookupString(-896209540);
    m_panel8.Size = new Size(212, 241);
    m_panel8.TabIndex = 0;

    m_detailsview_gaku.Columns.AddRange(new ColumnHeader[] { m_column_gaku_0, m_column_gaku_1, m_column_gaku_2, m_column_gaku_3 });
    m_detailsview_gaku.HeaderStyle = ColumnHeaderStyle.Nonclickable;
    m_detailsview_gaku.HideSelection = false;
    m_detailsview_gaku.LabelEdit = true;
    m_detailsview_gaku.Location = new Point(3, 5);
    m_detailsview_gaku.MultiSelect = false;
    m_detailsview_gaku.Name = EmbeddedStrings.LookupString(-896209577);
    m_detailsview_gaku.Size = new Size(192, 196);
    m_detailsview_gaku.TabIndex = 2;
    m_detailsview_gaku.UseCompatibleStateImageBehavior = false;
    m_detailsview_gaku.View = View.Details;

    m_column_gaku_0.Text = EmbeddedStrings.LookupString(-896208241);
    m_column_gaku_1.Text = EmbeddedStrings.LookupString(-896208031);
    m_column_gaku_1.TextAlign = HorizontalAlignment.Right;
    m_column_gaku_2.Text = EmbeddedStrings.LookupString(-896208018);
    m_column_gaku_2.TextAlign = HorizontalAlignment.Right;
    m_column_gaku_3.Text = EmbeddedStrings.LookupString(-896208970);
    m_column_gaku_3.TextAlign = HorizontalAlignment.Right;

    m_rtbline.BackColor = Color.SlateGray;
    m_rtbline.Dock = DockStyle.Top;
    m_rtbline.ForeColor = Color.White;
    m_rtbline.BackgroundImage((Image)resources.GetObject(EmbeddedStrings.LookupString(-896209591)));
    m_rtbline.Location = new Point(0, 0);
    m_rtbline.Name = EmbeddedStrings.LookupString(-896209617);
    m_rtbline.BottomLineVisible(false);
    m_rtbline.LeftBorderVisible(false);
    m_rtbline.RightBorderVisible(false);
    m_rtbline.Size = new Size(672, 24);
    m_rtbline.TabIndex = 0;
    m_rtbline.TabStop = false;
    m_rtbline.Caption(null);

    m_splitter1.Dock = DockStyle.Top;
    m_splitter1.Location = new Point(0, 224);
    m_splitter1.Name = EmbeddedStrings.LookupString(-896209663);
    m_splitter1.Size = new Size(932, 3);
    m_splitter1.TabIndex = 1;
    m_splitter1.TabStop = false;

    m_panel3.Controls.Add(m_splitcontainer3);
    m_panel3.Controls.Add(m_splitter2);
    m_panel3.Controls.Add(m_panel4);
    m_panel3.Dock = DockStyle.Top;
    m_panel3.Location = new Point(0, 0);
    m_panel3.Name = EmbeddedStrings.LookupString(-896209415);
    m_panel3.Size = new Size(932, 224);
    m_panel3.TabIndex = 0;

    m_splitcontainer3.Controls.Add(m_ultreeview);
    m_splitcontainer3.Location = new Point(208, 4);
    m_splitcontainer3.Name = EmbeddedStrings.LookupString(-896209432);
    m_splitcontainer3.Size = new Size(460, 192);
    m_splitcontainer3.TabIndex = 1;

    m_ultreeview.Location = new Point(4, 4);
    m_ultreeview.SelectedMonth(5);
    m_ultreeview.Name = EmbeddedStrings.LookupString(-896209446);
    m_ultreeview.Size = new Size(444, 180);
    m_ultreeview.TabIndex = 0;
    m_ultreeview.SelectedYear(2011);

    m_splitter2.Location = new Point(200, 0);
    m_splitter2.Name = EmbeddedStrings.LookupString(-896209460);
    m_splitter2.Size = new Size(3, 224);
    m_splitter2.TabIndex = 4;
    m_splitter2.TabStop = false;

    m_panel4.Controls.Add(m_ultreesearch);
    m_panel4.Dock = DockStyle.Left;
    m_panel4.Location = new Point(0, 0);
    m_panel4.Name = EmbeddedStrings.LookupString(-896209500);
    m_panel4.Size = new Size(200, 224);
    m_panel4.TabIndex = 0;

    m_ultreesearch.Location = new Point(4, 4);
    m_ultreesearch.Name = EmbeddedStrings.LookupString(-896209514);
    m_ultreesearch.Size = new Size(188, 184);
    m_ultreesearch.TabIndex = 0;
    m_ultreesearch.SetAddress(EmbeddedStrings.LookupString(-896209521));

    AutoScaleDimensions = new SizeF(6f, 12f);
    AutoScaleMode = AutoScaleMode.Font;
    Controls.Add(m_osimagev);
    Name = EmbeddedStrings.LookupString(-896210316);
    Size = new Size(968, 708);

    m_context_cs.ResumeLayout(false);
    m_context_gaku.ResumeLayout(false);
    m_context_ch1.ResumeLayout(false);
    m_context_ch2.ResumeLayout(false);
    m_osimagev.ResumeLayout(false);
    m_splitcontainer1.ResumeLayout(false);
    m_splitcontainer2.ResumeLayout(false);
    m_panel1.ResumeLayout(false);
    m_tabcontrol2.ResumeLayout(false);
    m_tabitem.ResumeLayout(false);
    m_splitcontainer5.ResumeLayout(false);
    m_osimagev_cs.ResumeLayout(false);
    ((ISupportInitialize)m_chart1).EndInit();
    m_treeview_container_panel.ResumeLayout(false);
    m_tabitem2.ResumeLayout(false);
    m_splitcontainer7.ResumeLayout(false);
    m_osimagev_gaku.ResumeLayout(false);
    ((ISupportInitialize)m_chart2).EndInit();
    m_panel8.ResumeLayout(false);
    m_panel3.ResumeLayout(false);
    m_splitcontainer3.ResumeLayout(false);
    m_panel4.ResumeLayout(false);
    ResumeLayout(false);
  }
}
