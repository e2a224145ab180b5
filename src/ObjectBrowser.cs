/*
 * Lays out three panes: a tree on the left, a record list in the middle, and a second record
 * control docked on the right. The table setters pass each DataTable to one or two child controls.
 * Selecting a tree node limits the list to that node row's FIELD_ID value, and the tree's
 * node-activated event deletes matching rows from the list table. Keys passed to SelectTreeKey and
 * SelectListKey are stored and applied again in KU_Load, so they can be set before the control
 * loads.
 */
using System;
using System.Data;
using System.Windows.Forms;


sealed public partial class ObjectBrowser : UserControl
{

    //~*~*~* 属性 和 方法 *~*~*~

    static readonly string FIELD_ID = EmbeddedStrings.LookupString(-896206526);
    /// <summary>
    /// FIELD_CODE is the column filtered in userControlTreeView1_ItemSaved, while FIELD_ID is the
    /// column read from every tree node and list item row.
    /// </summary>
    static readonly string FIELD_CODE = EmbeddedStrings.LookupString(-896213959);
    internal static readonly string StringKeyV = EmbeddedStrings.LookupString(-896211104);
    internal static readonly string StringKeyW = EmbeddedStrings.LookupString(-896211092);
    internal static readonly string StringKeyX = EmbeddedStrings.LookupString(-896211110);
    internal static readonly string StringKeyY = EmbeddedStrings.LookupString(-896211130);
    internal static readonly string StringKeyZ = EmbeddedStrings.LookupString(-896211145);

    #region 当前状态_

    /// <summary>
    /// These fields hold the last tree key and list key; the Get methods overwrite them with the
    /// current selection, and KU_Load reads them.
    /// </summary>
    private string mo单位;
    private string mo编号;

    #endregion

    #region 数据绑定_

    //DataBinding_

    private DataTable mo平行库房;
    private DataTable mo库房;
    private DataTable mo库坐标;
    private MainForm4 mo平行库存;
    private DataTable mo库房存货;
    private DataTable mo库区存货;

    #endregion

    internal DataTable GetTreeTable() { return mo平行库房; }
    /// <summary>
    /// The same table feeds both the left tree and the categories of the right-hand control.
    /// </summary>
    internal void SetTreeTable(DataTable VsCodeName) { mo平行库房 = VsCodeName; userControlTreeView1.SetDataTable(mo平行库房); userControlTreeView2.SetCategories(mo平行库房); }

    internal DataTable GetListTable() { return mo库房; }
    /// <summary>
    /// mo库房 is also the table userControlTreeView1_ItemSaved deletes rows from. If it is null when
    /// that event fires, the exception is caught and reported through AppUtilities.ShowError.
    /// </summary>
    internal void SetListTable(DataTable VsCodeName) { mo库房 = VsCodeName; userControlListView1.SetDataTable(mo库房); userControlTreeView2.SetGroups(mo库房); }

    internal DataTable GetDetailTable() { return mo库坐标; }
    internal void SetDetailTable(DataTable VsCodeName) { mo库坐标 = VsCodeName; this.userControlTreeView2.SetRecords(mo库坐标); }

    internal MainForm4 GetListSource() {
        return mo平行库存;
    }
    internal void SetListSource(MainForm4 VsCodeName) { mo平行库存 = VsCodeName; userControlListView1.SetSourceInfo(mo平行库存);  }

    public DataTable GetColumnTable() { return mo库房存货; }
    public void SetColumnTable(DataTable VsCodeName) {

        mo库房存货 = VsCodeName;
        userControlListView1.SetLookupTable(mo库房存货);
    }
    public DataTable GetRowTable() { return mo库区存货; }
    public void SetRowTable(DataTable VsCodeName) {

        mo库区存货 = VsCodeName;
        userControlListView1.SetExtraTable(mo库区存货);
    }

    int moTreeWidth;
    int moDetailWidth;
    int moListHeight;

    /// <summary>
    /// Reads the live panel width rather than returning the cached value, so any resizing since
    /// SetTreeWidth is reflected.
    /// </summary>
    internal int GetTreeWidth()
    {
        moTreeWidth = pnlOrgTree.Width;
        return moTreeWidth;
    }

    internal void SetTreeWidth(int VsCodeName)
    {
        moTreeWidth = VsCodeName;
        pnlOrgTree.Width = moTreeWidth;
    }

	internal int GetDetailWidth()
    {
        moDetailWidth = pnlLeft.Width;
        return moDetailWidth;
    }

    internal void SetDetailWidth(int VsCodeName)
    {
        moDetailWidth = VsCodeName;
        pnlLeft.Width = moDetailWidth;
    }

    internal int GetListHeight()
    {
        moListHeight = userControlListView1.GetPanelHeight();
        return moListHeight;
    }

    internal void SetListHeight(int VsCodeName)
    {
        moListHeight = VsCodeName;
        userControlListView1.SetPanelHeight(moListHeight);
    }

    /// <summary>
    /// Returns an empty string when no node is selected. Otherwise the node's Tag must be a
    /// DataRow; a cast or column failure here is not caught.
    /// </summary>
    internal string GetSelectedTreeKey()
    {
        if (userControlTreeView1.GetTree().SelectedNode == null)
        {
            mo单位 = string.Empty;
        }
        else
        {
            DataRow d = (DataRow)userControlTreeView1.GetTree().SelectedNode.Tag;
            mo单位 = d[FIELD_ID].ToString();
        }
        return mo单位;
    }

    /// <summary>
    /// Only top-level nodes are searched, and a match is only scrolled into view, not selected. A
    /// bad Tag or missing column ends the search silently; the stored key is kept either way for
    /// KU_Load.
    /// </summary>
    internal void SelectTreeKey(string VsCodeName)
    {
        mo单位 = VsCodeName;

        try
        {
            for (int i = 0; i < userControlTreeView1.GetTree().Nodes.Count; i++)
            {
                DataRow d = (DataRow)userControlTreeView1.GetTree().Nodes[i].Tag;

                string v = d[FIELD_ID].ToString();

                // This is an exact string comparison, so a key of "07" does not match a row value
                // of "7".
                if (mo单位 == v)
                {
                    TreeNode tn = userControlTreeView1.GetTree().Nodes[i];
                    tn.EnsureVisible();
                    break;
                }
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Only the first selected item is used when several are selected.
    /// </summary>
    internal string GetSelectedListKey()
    {
        if (userControlListView1.GetRecordList().SelectedItems.Count == 0)
        {
            mo编号 = string.Empty;
        }
        else
        {
            DataRow d = (DataRow)userControlListView1.GetRecordList().
                SelectedItems[0].Tag;

            mo编号 = d[FIELD_ID].ToString();
        }
        return mo编号;
    }

    internal void SelectListKey(string VsCodeName)
    {
        mo编号 = VsCodeName;

        try
        {
            for (int i = 0; i < userControlListView1.GetRecordList().Items.Count; i++)
            {
                DataRow d = (DataRow)userControlListView1.
                    GetRecordList().Items[i].Tag;

                string v = d[FIELD_ID].ToString();

                if (mo编号 == v)
                {
                    ListViewItem tn = userControlListView1.GetRecordList().Items[i];
                    tn.Selected = (true);
                    tn.Focused = (true);
                    tn.EnsureVisible();
                    break;
                }
            }
        }
        catch
        {
        }
    }

    #region -eventos이벤트들

    /// <summary>
    /// Runs once on Load, after the child controls exist. It gives the list the tree as its record
    /// store, clears the list scope, then repeats the tree and list key searches using mo单位 and
    /// mo编号. Each search has its own try/catch, so a failure in the tree search still lets the list
    /// search run.
    /// </summary>
    void KU_Load(object sender, EventArgs e)
    {
        try
        {
            Cursor = Cursors.WaitCursor;


            userControlListView1.SetRecordStore(userControlTreeView1);
            userControlListView1.SetScope(string.Empty);

            #region 加载时，树形和列表与其它子控件同步

            try
            {
                for (int i = 0; i < userControlTreeView1.GetTree().Nodes.Count; i++)
                {
                    DataRow d = (DataRow)userControlTreeView1.GetTree().Nodes[i].Tag;

                    string v = d[FIELD_ID].ToString();

                    if (mo单位 == v)
                    {
                        TreeNode tn = userControlTreeView1.GetTree().Nodes[i];
                        tn.EnsureVisible();
                        break;
                    }
                }
            }
            catch
            {
            }


            try
            {
                for (int i = 0; i < userControlListView1.GetRecordList().Items.Count; i++)
                {
                    DataRow d = (DataRow)userControlListView1.
                        GetRecordList().Items[i].Tag;

                    string v = d[FIELD_ID].ToString();

                    if (mo编号 == v)
                    {
                        ListViewItem tn = userControlListView1.GetRecordList().Items[i];
                        tn.Selected = (true);
                        tn.Focused = (true);
                        tn.EnsureVisible();
                        break;
                    }
                }
            }
            catch
            {
            }

            #endregion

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
    /// No selected node clears the scope; otherwise the list is limited to the node row's FIELD_ID.
    /// Errors are shown to the user, and the cursor is reset in finally.
    /// </summary>
    void userControlTreeView1_AfterSelect(object sender, TreeNodeInfo e)
    {
        try
        {
            Cursor = Cursors.WaitCursor;

            if (userControlTreeView1.GetTree().SelectedNode == null)
            {
                userControlListView1.SetScope(string.Empty);
            }
            else
            {
                TreeNode tn = userControlTreeView1.GetTree().SelectedNode;
                DataRow d = (DataRow)tn.Tag;

                string v = d[FIELD_ID].ToString();

                userControlListView1.SetScope(v);

            }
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

    void userControlTreeView1_ItemSaved(object sender, TextHolder2 e)
    {
        try
        {
            Cursor = Cursors.WaitCursor;

            string v = e.Text();

            // Single quotes are doubled for the DataTable filter syntax. For example, the text A'1
            // becomes FIELD_CODE = 'A''1', and null becomes ''.
            string k = FIELD_CODE + " = '" + (v ?? string.Empty).Replace("'", "''") + "'";
            DataRow[] drs = mo库房.Select(k);

            // Select returns an array, so removing rows from the table does not shift the indexes
            // of drs.
            for (int i = drs.Length - 1; i >= 0; i--)
            {
                mo库房.Rows.Remove(drs[i]);
            }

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
    /// 清空数据显示
    /// </summary>
    internal void ResetListView()
    {
        userControlListView1.ClearRecords();
        userControlListView1.SetScope(string.Empty);
    }

    #endregion

    #region -_构造函数(含析构)

    public ObjectBrowser()
    {
        InitializeComponent();
        // Docking is set here rather than in InitializeComponent, so the designer's fixed
        // locations and sizes give way to Fill for these panes.
        panel3.Dock = DockStyle.Fill;
        pnlOrg.BringToFront();
        pnlOrg.Dock = (DockStyle.Fill);
        Panel5.Dock = (DockStyle.Fill);
        userControlTreeView1.Dock = (DockStyle.Fill);
        userControlListView1.Dock = (DockStyle.Fill);
        userControlTreeView1.SetImageList(IconList);
        userControlTreeView2.Dock = (DockStyle.Fill);
        // Handlers are attached after InitializeComponent, so they are bound to the constructed
        // child controls.
        userControlTreeView1.AddSelectionChanged(new ResultEventHandler(userControlTreeView1_AfterSelect));
        userControlTreeView1.AddNodeActivated(new PropertyEventHandler(userControlTreeView1_ItemSaved));
        Load += new System.EventHandler(KU_Load);
    }

    #endregion

}
