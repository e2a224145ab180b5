/*
 * Runs the main window of a desktop application, which keeps items in a category tree and an item
 * list, shows a preview of the selected item, and hosts floating panels and tool windows. The
 * constructor builds and wires the controls. Load then reads the settings and opens the document.
 * Selection and menu-opening handlers keep the enabled and visible state of toolbar buttons and
 * menu items in step with three lists: the item list, the event log list and the report manager
 * list. Preview shows the selected item either in a text viewer (`exporter`) or in a freshly
 * created web browser, and the two never show together. The floating panels are created on first
 * need and placed from rows of `PanelTable`. Each item's `DataRow` rides in its list item's `Tag`,
 * and most commands start by reading that row.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// MainForm4
/// </summary>
internal sealed partial class MainForm4 : DataBoundForm
{
    #region 構成

    // Workspace document (cacheDataSet, with archiveDataSet as the change baseline), the settings
    // data set (exportDataSet) and the built-in lookup tables (mainDataSet).
    private DataSet mainDataSet;
    private DataSet cacheDataSet;
    private DataSet archiveDataSet;
    private DataSet exportDataSet;
    private DataSet boundDataSet;
    private DataTable settingsTable;
    private DataTable sessionSettingsTable;
    private DataTable reportTable;
    private DataTable sourceTable;
    private DataTable detailTable;
    private DataTable historyTable;
    private DataTable activeTable;
    private DataTable catalogTable;
    private DataTable indexTable;
    private DataTable vendorTable;
    private DataTable categoryTable;
    private DataTable mappingTable;
    private DataTable rowTable;
    private DataTable codeTable;
    private DataTable keyTable;
    private DataTable ReminderTable;
    private DataTable typeTable;
    private DataTable tagTable;
    private DataTable queueTable;
    private DataTable recordTable;
    private DataTable stageTable;
    private DataTable metaTable;
    private DataTable rateTable;
    private DataTable ruleTable;
    private DataTable scheduleTable;
    private DataTable taskTable;
    private DataTable unitTable;
    private DataTable valueTable;
    private DataTable widgetTable;
    private DataTable xrefTable;
    private DataTable yearTable;
    private DataTable zoneTable;
    private DataTable branchTable;
    private DataTable clientTable;
    private DataTable deptTable;
    private DataTable eventTable;
    private DataTable factTable;
    private DataTable groupTable;
    private DataTable holdingTable;
    private DataTable itemTable;
    private DataTable detailTable2;
    private DataTable ledgerTable;
    private DataTable memberTable;
    private DataTable numberTable;
    private DataTable PanelTable;
    private DataTable ContentTable;
    private DataTable PageTable;
    private DataTable regionTable;
    private DataTable sourceTable2;
    /// <summary>
    /// Both image lists are handed to the first floating panel's page browser when that panel is
    /// created. They exist from construction, so that panel always gets non-null lists.
    /// </summary>
    private ImageList smallIcons = new ImageList();
    private ImageList largeIcons = new ImageList();

    // Floating panels 1 to 5 and what they hold, sticky notes, and the windows the form owns.
    private FloatingPanelForm actionGroupA;
    private FloatingPanelForm actionGroupB;
    private FloatingPanelForm actionGroupC;
    private FloatingPanelForm actionGroupD;
    private FloatingPanelForm actionGroupE;
    private PageBrowser reminderLoader;
    private ItemBrowser itemSetA;
    private ItemBrowser itemSetB;
    private ItemBrowser backgroundPanel;
    private UndoTextBox2 navigator;
    /// <summary>
    /// Returned as it is by `GetWindowList`. Callers get the live list, not a snapshot, so
    /// additions made later show up in what they hold.
    /// </summary>
    private System.Collections.ArrayList openWindows = new System.Collections.ArrayList();
    private System.Collections.ArrayList dirtyWindows = new System.Collections.ArrayList();
    /// <summary>
    /// Each explorer window opened by `ShowViewerClick` is added here and stays referenced after it
    /// is shown.
    /// </summary>
    private System.Collections.ArrayList editorWindows = new System.Collections.ArrayList();
    /// <summary>
    /// Each timer window opened by `ShowColorClick` is added here; one entry per click.
    /// </summary>
    private System.Collections.ArrayList listWindows = new System.Collections.ArrayList();
    private MainForm chartPanel;
    private FileSearchForm browseForm;
    private ToolWindowForm listForm;
    private TreeDataForm listPanel;
    private PageManagerForm logPanel;
    private CalendarDialog dateRange;
    private SidebarForm windowManager;
    private RecordSearchForm resultsForm;
    private SplashForm splashForm;
    /// <summary>
    /// Created on first use by `ConfigurePrintOptions`, then reused for every later print. Each
    /// print resets the header, caption, watermark, footer, alignment, paddings and margins.
    /// </summary>
    private PrintOptions commandRouter;

    // Inner views of the tree and the item list, and the panel shown while no workspace is open.
    private TreeView navigationTree;
    private ListView itemList;
    private Panel workspacePanel;

    /// <summary>
    /// Starts at today's date, with no time part. It is passed to the page browser of the first
    /// floating panel as its selected date when that panel is created.
    /// </summary>
    private DateTime lastCheck = DateTime.Today;
    private string lastQuery = string.Empty;
    private string lastFilter = string.Empty;
    /// <summary>
    /// Set only by the path constructor, after the parameterless constructor has finished. It is
    /// null when the form was started without a path.
    /// </summary>
    private string startupArgument;
    /// <summary>
    /// A one-shot flag between the two key events. `ItemListKeyDown` sets it after handling Ctrl+V,
    /// and the next `ItemListKeyPress` swallows its character and clears it.
    /// </summary>
    private bool dateChecked;
    private bool isLoading;
    private bool isShown;
    private bool suppressErrors;
    private int savedTabIndex;
    private int sortColumn;
    private int pageSize;
    private int pendingCount;
    private int selectedRow;

    /// <summary>
    /// 画面の構成
    /// The controls are built and wired here; the settings and the document are read on Load.
    /// </summary>
    public MainForm4()
    {
        // The splash shows while the window is built; LoadSettingsAndOpen closes it.
        splashForm = new SplashForm();
        // `Update` forces the splash to paint at once. Without it, the splash could stay blank
        // while the rest of the constructor blocks the message loop.
        splashForm.Show();
        splashForm.Update();
        // The lookup data set is built before the controls, because panel creation later hands it
        // to the page browser.
        mainDataSet = LookupSchema.CreateLookupDataSet();
        InitializeComponent();

        workspacePanel = new Panel();
        workspacePanel.Dock = DockStyle.Fill;
        workspacePanel.Visible = false;
        this.Controls.Add(workspacePanel);
        // Child index 0 puts the fill-docked panel at the front of the z-order. WinForms docks
        // controls in reverse z-order, so this panel takes only the space left after the other
        // docked controls are laid out.
        this.Controls.SetChildIndex(workspacePanel, 0);

        // The owned tool windows are created once here and only shown later by their commands.
        // Each command reuses the same instance instead of creating a new one.
        chartPanel = new MainForm();
        browseForm = new FileSearchForm();
        listForm = new ToolWindowForm();
        listPanel = new TreeDataForm();
        logPanel = new PageManagerForm();
        dateRange = new CalendarDialog();
        windowManager = new SidebarForm();
        resultsForm = new RecordSearchForm();

        // These setup steps run after the owned windows exist, so anything they wire to those
        // windows finds them already constructed.
        InitImages();
        InitLayout();
        InitPanelHandlers();
        InitHostPanel();
        BindPanelTables();
        InitSecondPanel();
        InitDataPanel();
        InitFourthPanel();
        ApplyToolStripTexts();
        // The same call `DisableToolbarItems` makes, so the window opens with the tool buttons in
        // the state they take after the list changes.
        DisableToolButtons(false);

        // Passing `components` puts the timer in the form's component container, so it is disposed
        // with the form. It ticks `ClockTimerTick` about once a second.
        Timer clockTimer = new Timer(components);
        clockTimer.Interval = 1000;
        clockTimer.Tick += new EventHandler(ClockTimerTick);
        clockTimer.Start();

        this.Load += new EventHandler(MainFormLoad);
        // `Shown` handlers run in the order they are added, so `isShown` is already true when
        // `OnRestoreLayout` runs.
        this.Shown += new EventHandler(MainFormShown);
        this.Shown += new EventHandler(OnRestoreLayout);
        this.FormClosing += new FormClosingEventHandler(HandleFormClosing);
        this.FormClosed += new FormClosedEventHandler(HandleFormClosed);
    }

    /// <summary>
    /// 文書を指定した起動
    /// The path is opened on Load instead of the remembered document.
    /// </summary>
    public MainForm4(string path) : this()
    {
        // This runs after the chained parameterless constructor, but before Load, so the Load
        // handler sees the path.
        startupArgument = path;
    }

    /// <summary>
    /// 起動時の読込
    /// Reads the settings file, then restores the window and opens the document.
    /// </summary>
    void MainFormLoad(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            bool settingsFound = false;
            // Settings are read first, so that `LoadSettingsAndOpen` applies them when it restores
            // the window and opens the document.
            LoadWorkspaceData(out settingsFound);
            LoadSettingsAndOpen();
        }
        catch (Exception ex)
        {
            // Any failure during startup is reported in a dialog rather than ending the program.
            // The cursor is restored either way.
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// 表示
    /// Until the window has been shown, closing saves nothing.
    /// </summary>
    void MainFormShown(object sender, EventArgs e)
    {
        isShown = true;
    }

    /// <summary>
    /// 設定テーブル
    /// The settings table that GetBool, GetString and ReadSettings read. The table it replaces is
    /// kept: when closing reads the settings file again, it holds this session's options.
    /// </summary>
    internal void SetDataTable(DataTable value)
    {
        // The order of these two assignments matters. For example, a first call with table A
        // leaves session = null and settings = A; a second call with B leaves session = A and
        // settings = B. Only the one table before the current one is kept.
        sessionSettingsTable = settingsTable;
        settingsTable = value;
    }

    /// <summary>
    /// The lookup table that PrepareResults loaded for the search window.
    /// </summary>
    internal DataTable GetTable()
    {
        return activeTable;
    }

    /// <summary>
    /// The workspace document the panels are bound to.
    /// </summary>
    internal void SetDataSet(DataSet value)
    {
        boundDataSet = value;
    }

    /// <summary>
    /// A setting of the first settings row; a missing column or a value of another kind gives the
    /// default.
    /// </summary>
    internal bool GetBool(string name, bool defaultValue)
    {
        try
        {
            // Each failure falls to the catch and gives the default: an empty table (no row 0), a
            // missing column, or a DBNull or text value that `Convert.ToBoolean` rejects, such as
            // "yes". A stored "True" string converts to true.
            return Convert.ToBoolean(settingsTable.Rows[0][name]);
        }
        catch
        {
            return defaultValue;
        }
    }

    internal string GetString(string name, string defaultValue)
    {
        try
        {
            object value = settingsTable.Rows[0][name];
            // DBNull gives the default explicitly. A missing column, an empty table or a null
            // table throws and gives the default through the catch. Any other value, including an
            // empty string, is returned as text.
            return (value == DBNull.Value) ? defaultValue : value.ToString();
        }
        catch
        {
            return defaultValue;
        }
    }

    /// <summary>
    /// The options of the settings table.
    /// </summary>
    internal EntryOptions ReadSettings()
    {
        // A new options object is built from the current settings table on each call. It reflects
        // whichever table `SetDataTable` installed last.
        return new EntryOptions(settingsTable);
    }

    /// <summary>
    /// The sticky notes, in the order they were last changed.
    /// </summary>
    internal System.Collections.ArrayList GetWindowList()
    {
        return openWindows;
    }

    /// <summary>
    /// Settings read on Load are applied by LoadSettingsAndOpen, and the window's state is written
    /// back from the controls by SaveWorkspaceState, so reading the settings file needs no other
    /// step.
    /// </summary>
    void ApplyWorkspaceData()
    {
    }

    /// <summary>
    /// Closing has read the settings file again: an option this session holds no value for takes
    /// the one on disk.
    /// </summary>
    void ApplyLoadedPreferences()
    {
        // Both tables need at least one row, and nothing here catches an empty one. Example: a
        // session column X that is null, with X = 5 in the loaded row, leaves X = 5 in the session
        // row. Session values that are not null, and columns present only in the loaded table, are
        // left as they are.
        DataRow session = sessionSettingsTable.Rows[0];
        foreach (DataColumn column in sessionSettingsTable.Columns)
        {
            if (session.IsNull(column) && settingsTable.Columns.Contains(column.ColumnName))
            {
                session[column] = settingsTable.Rows[0][column.ColumnName];
            }
        }
    }

    /// <summary>
    /// This session's options overwrite those read again from the file, which SaveWorkspaceState
    /// then writes.
    /// </summary>
    void SaveUserPreferences()
    {
        // Every shared column is copied, nulls included. So a session value that is still null
        // overwrites a value read from the file, unless `ApplyLoadedPreferences` has already
        // filled it. Columns found only in the session table are skipped.
        DataRow loaded = settingsTable.Rows[0];
        foreach (DataColumn column in sessionSettingsTable.Columns)
        {
            if (settingsTable.Columns.Contains(column.ColumnName))
            {
                loaded[column.ColumnName] = sessionSettingsTable.Rows[0][column];
            }
        }
    }

    /// <summary>
    /// 付箋の復元
    /// Creates the five floating panels and puts each where the document saved it, shown or hidden.
    /// </summary>
    void RefreshHiddenPanels()
    {
        // Each restore step goes through `LoadPanelPlacement`, which creates the panel first if it
        // does not exist yet. After this call all five panel fields are set, whether or not a
        // saved placement was found.
        RestoreFirstPanel();
        RestoreSecondPanel();
        RestoreThirdPanel();
        RestoreFourthPanel();
        RestoreFifthPanel();
    }

    /// <summary>
    /// The tab panels take their tables in BindTables and fill themselves from them; these loading
    /// steps of ShowWorkspace have nothing more to reload.
    /// </summary>
    void LoadViews()
    {
    }

    void RefreshResultsPanel()
    {
    }

    void RefreshEditPanel()
    {
    }

    void RefreshSettingsPanel()
    {
    }

    void RefreshViewMode()
    {
    }

    #endregion

    #region コントロールイベント ファイルリスト ListView

    /// <summary>
    /// キー発生イベント
    /// TreeView KeyDown
    /// </summary>
    void ItemListKeyDown(object sender, KeyEventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            // Without a selected tree node there is nothing to act on. The early return still
            // passes through the finally block, so the cursor is reset.
            if (null == navigationTree.SelectedNode)
            {
                return;
            }

            if (null == addressBox.GetSelection())
            {
                return;
            }

            //  コントロールキー検知
            //
            if (e.Control && Keys.V == e.KeyCode && reportButtonD.Enabled)
            {
                ClearCatalogClick(sender, e);
                e.Handled = true;
                dateChecked = true;
            }
            //  エンターキー検知
            //
            if (Keys.Return == e.KeyCode)
            {
                ShowViewerClick(this, e);
                e.Handled = true;
            }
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
    /// キー発生イベント
    /// TreeView KeyPress
    /// </summary>
    void ItemListKeyPress(object sender, KeyPressEventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            // Only the key press that directly follows a handled Ctrl+V is suppressed, because the
            // finally block clears the flag after every key press, handled or not.
            if (dateChecked)
            {
                e.Handled = true;
            }
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            dateChecked = false;
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// セレクトアイテムイベント
    /// ListView SelectedIndexChanged
    /// </summary>
    void ItemListSelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            // Menus are updated first, and that also clears the preview file. The address box then
            // follows the new selection.
            UpdateItemMenus();
            addressBox.UpdateSelection();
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
    /// 選択状態によるメニューの有効化
    /// UpdateItemMenus
    /// </summary>
    void UpdateItemMenus()
    {
        // The exporter file is cleared on every selection change, before the empty check, so a
        // preview never outlives its item.
        exporter.SetFilePath(string.Empty);

        // With nothing selected, the item commands are disabled and both preview surfaces are
        // hidden. Hiding the text viewer fires `ExporterVisibleChanged`, which clears its file
        // path again.
        if (0 == this.itemList.SelectedItems.Count)
        {
            backButton.Enabled = false;
            printButton.Enabled = false;
            exportButton.Enabled = false;
            zoomInButton.Enabled = false;
            zoomOutButton.Enabled = false;
            reportButtonB.Enabled = false;
            reportButtonC.Enabled = false;
            buttonG.Enabled = false;
            trayMenuW.Enabled = false;
            treeRefreshItem.Enabled = false;
            listCopyItem.Enabled = false;
            listPasteItem.Enabled = false;
            listSortItem.Enabled = false;
            listFilterItem.Enabled = false;
            reportMenuI.Enabled = false;
            reportMenuH.Enabled = false;
            menuItemI.Enabled = false;

            contentPanel.Visible = false;
            exporter.Visible = false;
            return;
        }

        // With a selection the same commands are enabled, but no preview is shown here. Preview
        // happens only through `PreviewSelectedItem`.
        backButton.Enabled = true;
        printButton.Enabled = true;
        exportButton.Enabled = true;
        zoomInButton.Enabled = true;
        zoomOutButton.Enabled = true;
        reportButtonB.Enabled = true;
        reportButtonC.Enabled = true;
        buttonG.Enabled = true;
        trayMenuW.Enabled = true;
        treeRefreshItem.Enabled = true;
        listCopyItem.Enabled = true;
        listPasteItem.Enabled = true;
        listSortItem.Enabled = true;
        listFilterItem.Enabled = true;
        reportMenuI.Enabled = true;
        reportMenuH.Enabled = true;
        menuItemI.Enabled = true;
    }

    /// <summary>
    /// ListView Click
    /// </summary>
    void ItemListClick(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// セレクトアイテムイベント
    /// EventLog SelectedIndexChanged
    /// </summary>
    void EventLogSelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            // The footer button and the grid menu item act on the selected event log entry, so
            // they follow whether anything is selected.
            if (0 == eventLog.GetListView().SelectedItems.Count)
            {
                footerButton.Enabled = false;
                gridMenuO.Enabled = false;
            }
            else
            {
                footerButton.Enabled = true;
                gridMenuO.Enabled = true;
            }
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
    /// セレクトアイテムイベント
    /// ReportManager SelectedIndexChanged
    /// </summary>
    void ReportManagerSelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            // The same pattern for the report manager list: the header button and the log menu
            // item need a selected entry.
            if (0 == reportManager.GetListView().SelectedItems.Count)
            {
                headerButton.Enabled = false;
                logMenuR.Enabled = false;
            }
            else
            {
                headerButton.Enabled = true;
                logMenuR.Enabled = true;
            }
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
    /// コンテキストメニュー表示イベント
    /// ListView Opening
    /// </summary>
    void ItemMenuOpening(object sender, CancelEventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            // This repeats the enabling done by `UpdateItemMenus`, but also toggles `trayMenuZ`.
            // It runs each time the context menu opens, so the menu matches the selection at that
            // moment.
            if (0 == this.itemList.SelectedItems.Count)
            {
                backButton.Enabled = false;
                printButton.Enabled = false;
                exportButton.Enabled = false;
                zoomInButton.Enabled = false;
                zoomOutButton.Enabled = false;
                reportButtonB.Enabled = false;
                reportButtonC.Enabled = false;
                buttonG.Enabled = false;
                trayMenuW.Enabled = false;
                treeRefreshItem.Enabled = false;
                listCopyItem.Enabled = false;
                listPasteItem.Enabled = false;
                listSortItem.Enabled = false;
                listFilterItem.Enabled = false;
                reportMenuI.Enabled = false;
                reportMenuH.Enabled = false;
                trayMenuZ.Enabled = false;
                menuItemI.Enabled = false;

                contentPanel.Visible = false;
                exporter.Visible = false;
            }
            else
            {
                backButton.Enabled = true;
                printButton.Enabled = true;
                exportButton.Enabled = true;
                zoomInButton.Enabled = true;
                zoomOutButton.Enabled = true;
                reportButtonB.Enabled = true;
                reportButtonC.Enabled = true;
                buttonG.Enabled = true;
                trayMenuW.Enabled = true;
                treeRefreshItem.Enabled = true;
                listCopyItem.Enabled = true;
                listPasteItem.Enabled = true;
                listSortItem.Enabled = true;
                listFilterItem.Enabled = true;
                reportMenuI.Enabled = true;
                reportMenuH.Enabled = true;
                trayMenuZ.Enabled = true;
                menuItemI.Enabled = true;
            }

            // The kind-specific entries are hidden before the selected item is examined, so
            // entries shown for a previous item never carry over.
            reportMenuZ.Visible = false;
            mapMenuB.Visible = false;
            mapMenuA.Visible = false;
            trayMenuW.Visible = false;
            reportSeparatorKa.Visible = false;

            if (0 == this.itemList.SelectedItems.Count)
            {
                return;
            }

            // Only the first selected item counts. Its `Tag` must hold a `DataRow`; any other tag
            // fails the cast and goes to the error dialog.
            ListViewItem li = itemList.SelectedItems[0];
            DataRow dr = (DataRow)li.Tag;
            // The column names come from `EmbeddedStrings` lookups. The stored number is converted
            // to `ItemKind`, which chooses the branch below.
            int result = Convert.ToInt32(dr[EmbeddedStrings.LookupString(-896221023)]);
            ItemKind kind = (ItemKind)result;

            string strName = dr[EmbeddedStrings.LookupString(-896206348)].ToString();
            string strFullName = dr[EmbeddedStrings.LookupString(-896217772)].ToString();

            int iImageIndex = li.ImageIndex;
            Image img = null;
            // The image is looked up only when the item's image index is less than the count of
            // the address box's small image list. Otherwise the menu entry gets no image.
            if (iImageIndex < addressBox.GetSmallImageList().Images.Count)
            {
                img = addressBox.GetSmallImageList().Images[iImageIndex];
            }

            // directory
            //
            if (ItemKind.DIRECTORY == kind)
            {
                reportMenuZ.Text = strName + EmbeddedStrings.LookupString(-896240715);
                reportMenuZ.Image = img;
                reportMenuZ.ShortcutKeyDisplayString = EmbeddedStrings.LookupString(-896240722);
                reportMenuZ.Visible = true;

                try
                {
                    DirectoryInfo d = new DirectoryInfo(strFullName);
                    string directoryName = d.Parent.FullName;
                    if (Directory.Exists(directoryName))
                    {
                        trayMenuW.Visible = true;
                    }
                }
                catch
                {
                }

                reportSeparatorKa.Visible = true;
            }

            // ファイル
            //
            else if (ItemKind.FILE == kind)
            {
                mapMenuB.Visible = true;

                try
                {
                    FileInfo f = new FileInfo(strFullName);
                    string directoryName = f.DirectoryName;
                    if (Directory.Exists(directoryName))
                    {
                        trayMenuW.Visible = true;
                    }
                }
                catch
                {
                }

                reportSeparatorKa.Visible = true;
            }

            // web
            //
            else if (ItemKind.WEB == kind)
            {
                mapMenuA.Visible = true;
                reportSeparatorKa.Visible = true;
            }
            else
            {
                // Any other kind shows none of the kind-specific entries or the separator.
                reportMenuZ.Visible = false;
                reportSeparatorKa.Visible = false;
            }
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
    /// コンテキストメニュー表示イベント
    /// EventLog Opening
    /// </summary>
    void EventLogMenuOpening(object sender, CancelEventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            // Same as the event log selection handler, plus `trayMenuI`, which adds the entry to
            // the viewer through `TrayMenuIClick`.
            if (0 == eventLog.GetListView().SelectedItems.Count)
            {
                footerButton.Enabled = false;
                gridMenuO.Enabled = false;
                trayMenuI.Enabled = false;
            }
            else
            {
                footerButton.Enabled = true;
                gridMenuO.Enabled = true;
                trayMenuI.Enabled = true;
            }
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
    /// コンテキストメニュー表示イベント
    /// ReportManager Opening
    /// </summary>
    void ReportManagerMenuOpening(object sender, CancelEventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            // Same as the report manager selection handler, plus `trayMenuK`, which adds the
            // function to the viewer through `TrayMenuKClick`.
            if (0 == reportManager.GetListView().SelectedItems.Count)
            {
                headerButton.Enabled = false;
                logMenuR.Enabled = false;
                trayMenuK.Enabled = false;
            }
            else
            {
                headerButton.Enabled = true;
                logMenuR.Enabled = true;
                trayMenuK.Enabled = true;
            }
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

    #endregion

    #region メニューストリップ MenuStrip

    /// <summary>
    /// クリックイベント
    /// Open Click
    /// </summary>
    void OpenSubmenuClick(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            // The address box opens the selected item; any exception it throws is shown in the
            // error dialog.
            addressBox.OpenSubmenuForSelected();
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
    /// クリックイベント
    /// PreviewMenu Click
    /// </summary>
    void PreviewMenuClick(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            PreviewSelectedItem();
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
    /// クリックイベント
    /// PreviewButton Click
    /// </summary>
    void PreviewButtonClick(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            PreviewSelectedItem();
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
    /// クリックイベント
    /// データの場所を開く
    /// </summary>
    void OpenLocationClick(object sender, EventArgs e)
    {
        try
        {
            // Opens the folder around the item: for a file its containing folder, for a directory
            // its parent. Web items and other kinds do nothing. Path errors are swallowed, so
            // nothing is opened and no message appears.
            if (this.itemList.SelectedItems.Count == 0)
            {
                return;
            }

            ListViewItem li = itemList.SelectedItems[0];
            DataRow dr = (DataRow)li.Tag;
            int result = Convert.ToInt32(dr[EmbeddedStrings.LookupString(-896221023)]);
            ItemKind kind = (ItemKind)result;
            string strFullname = dr[EmbeddedStrings.LookupString(-896217772)].ToString();
            if (ItemKind.FILE == kind)
            {
                try
                {
                    FileInfo f = new FileInfo(strFullname);
                    string directoryName = f.DirectoryName;
                    AppUtilities.TryOpenPath(directoryName);
                }
                catch
                {
                }
            }
            if (ItemKind.DIRECTORY == kind)
            {
                try
                {
                    DirectoryInfo d = new DirectoryInfo(strFullname);
                    string directoryName = d.Parent.FullName;
                    AppUtilities.TryOpenPath(directoryName);
                }
                catch
                {
                }
            }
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
    /// クリックイベント
    /// 選択項目の実行
    /// </summary>
    void LaunchItemClick(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            if (this.itemList.SelectedItems.Count == 0)
            {
                return;
            }

            ListViewItem li = itemList.SelectedItems[0];
            DataRow dr = (DataRow)li.Tag;
            string strName = dr[EmbeddedStrings.LookupString(-896206348)].ToString();
            string strFullname = dr[EmbeddedStrings.LookupString(-896217772)].ToString();
            // Items from the list always launch as a normal link. The raw kind value is passed as
            // the last argument, as text.
            LinkKind kind = LinkKind.NormalLink;
            string strResult = dr[EmbeddedStrings.LookupString(-896221023)].ToString();
            LinkLauncher.Launch(kind, strName, strFullname, strResult);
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
    /// クリックイベント
    /// EventLog 項目の実行
    /// </summary>
    void LaunchEventLogItemClick(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            if (eventLog.GetListView().SelectedItems.Count == 0)
            {
                return;
            }

            ListViewItem li = eventLog.GetListView().SelectedItems[0];
            DataRow dr = (DataRow)li.Tag;
            string strName = dr[EmbeddedStrings.LookupString(-896206348)].ToString();
            string strmodule = dr[EmbeddedStrings.LookupString(-896240674)].ToString();
            // Event log entries launch as a special folder, with the module column in the path
            // position and an empty URL.
            LinkKind kind = LinkKind.SpecialFolder;
            string strurl = string.Empty;
            LinkLauncher.Launch(kind, strName, strmodule, strurl);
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
    /// クリックイベント
    /// ReportManager 項目の実行
    /// </summary>
    void LaunchReportItemClick(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            if (reportManager.GetListView().SelectedItems.Count == 0)
            {
                return;
            }

            ListViewItem li = reportManager.GetListView().SelectedItems[0];
            DataRow dr = (DataRow)li.Tag;
            string strName = dr[EmbeddedStrings.LookupString(-896206348)].ToString();
            string strmodule = dr[EmbeddedStrings.LookupString(-896240674)].ToString();
            // Report manager entries launch as a special function, with the same module column and
            // an empty URL.
            LinkKind kind = LinkKind.SpecialFunction;
            string strurl = string.Empty;
            LinkLauncher.Launch(kind, strName, strmodule, strurl);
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
    /// WebBrowser CanGoBackChanged
    /// </summary>
    void BrowserCanGoBackChanged(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            // The back button follows the browser's history. The handler is attached to each new
            // browser in `PreviewSelectedItem`, so it tracks whichever browser is current.
            statusButtonX.Enabled = browser.CanGoBack;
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
    /// WebBrowser CanGoForwardChanged
    /// </summary>
    void BrowserCanGoForwardChanged(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            // The forward button follows the browser's history in the same way.
            statusButtonZ.Enabled = browser.CanGoForward;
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
    /// WebBrowser Navigated
    /// </summary>
    void BrowserNavigated(object sender, WebBrowserNavigatedEventArgs e)
    {
        try
        {
            // This handler, and the two that follow it, only set and reset the cursor.
            this.Cursor = Cursors.WaitCursor;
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
    /// WebBrowser DocumentTitleChanged
    /// </summary>
    void BrowserDocumentTitleChanged(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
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
    /// WebBrowser StatusTextChanged
    /// </summary>
    void BrowserStatusTextChanged(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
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
    /// クリックイベント
    /// ページ再読込
    /// </summary>
    void ReloadPagesClick(object sender, EventArgs e)
    {
        try
        {
            // `reminderLoader` is null until the first floating panel has been created. Until then
            // the call throws and the empty catch makes the click do nothing.
            reminderLoader.ReloadAll();
        }
        catch
        {
        }
    }

    /// <summary>
    /// クリックイベント
    /// キーテーブル適用
    /// </summary>
    void ApplyKeysClick(object sender, EventArgs e)
    {
        try
        {
            // Hands the key table to the calendar dialog created in the constructor. Any error is
            // swallowed without a message.
            dateRange.PrimaryTable(keyTable);
        }
        catch
        {
        }
    }

    #endregion

    #region HOME選択ツリー TreeView

    /// <summary>
    /// ツリー選択によるコマンドの有効化
    /// UpdateTreeCommands
    /// </summary>
    void UpdateTreeCommands()
    {
        // With the root node selected only delete and move are disabled; the root cannot be
        // deleted or moved, and the other commands stay available.
        if (nodeTree.IsRootSelected())
        {
            // The root keeps new, open, export, print, open and rename. The save, forward, home,
            // delete, expand and collapse items are off for it.
            newButton.Enabled = true;
            openButton.Enabled = true;
            reportExportButton.Enabled = true;
            printButtonF.Enabled = true;
            saveButton.Enabled = false;
            forwardButton.Enabled = false;
            homeButton.Enabled = false;
            treeOpenItem.Enabled = true;
            treeRenameItem.Enabled = true;
            reportMenuY.Enabled = true;
            printMenuC.Enabled = true;
            treeDeleteItem.Enabled = false;
            treeExpandItem.Enabled = false;
            treeCollapseItem.Enabled = false;
        }
        else
        {
            newButton.Enabled = true;
            openButton.Enabled = true;
            reportExportButton.Enabled = true;
            printButtonF.Enabled = true;
            saveButton.Enabled = true;
            forwardButton.Enabled = true;
            homeButton.Enabled = true;
            treeOpenItem.Enabled = true;
            treeRenameItem.Enabled = true;
            reportMenuY.Enabled = true;
            printMenuC.Enabled = true;
            treeDeleteItem.Enabled = true;
            treeExpandItem.Enabled = true;
            treeCollapseItem.Enabled = true;
        }
        // Refresh and new item do not depend on which node is selected.
        refreshButton.Enabled = true;
        listNewItem.Enabled = true;

        // A node must be selected and carry a non-null tag. Otherwise this throws, and callers
        // such as `TreeSelectionChanged` show the error. The tag's text names the folder that the
        // address box lists.
        TreeNode tn = navigationTree.SelectedNode;
        string nodeTag = tn.Tag.ToString();
        addressBox.ShowFolder(nodeTag);
    }

    /// <summary>
    /// CheckSelectedItem
    /// </summary>
    void CheckSelectedItem()
    {
        if (this.itemList.SelectedItems.Count == 0)
        {
            return;
        }
        _ = itemList.SelectedItems[0];
    }

    /// <summary>
    /// 検索結果データの準備
    /// PrepareResults
    /// </summary>
    internal void PrepareResults()
    {
        // The search window is recreated if it is null. The lookup table is loaded only on the
        // first call; later calls reuse the same `activeTable` and bind it again to both the
        // search window and the printer.
        if (null == resultsForm)
        {
            resultsForm = new RecordSearchForm();
        }
        if (null == activeTable)
        {
            activeTable = resultsForm.LoadLookupData();
        }
        resultsForm.SetDataTable8(activeTable);
        printer.SetRowTable(activeTable);
    }

    /// <summary>
    /// TreeView PreviewKeyDown
    /// </summary>
    void NavigationTreePreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
    {
    }

    #endregion

    #region 表示パネル

    /// <summary>
    /// preview
    /// PreviewSelectedItem
    /// </summary>
    void PreviewSelectedItem()
    {
        if (this.itemList.SelectedItems.Count == 0)
        {
            return;
        }

        ListViewItem li = itemList.SelectedItems[0];
        DataRow dr = (DataRow)li.Tag;
        // The selected row gives the kind and the full name. Together they decide whether the text
        // viewer, the browser or neither is shown.
        int result = Convert.ToInt32(dr[EmbeddedStrings.LookupString(-896221023)]);
        string strFullnameBody = dr[EmbeddedStrings.LookupString(-896217772)].ToString();
        ItemKind kind = (ItemKind)result;

        // 内容表示対象
        bool showContent = false;

        // ブラウザ表示対象
        bool showBrowser = false;

        // ファイルなし
        bool fileMissing = false;

        string sendstring = strFullnameBody;

        // An existing file whose extension equals the one looked-up string has its header field
        // read. A non-empty header is shown in the browser; an empty one shows nothing, with no
        // warning. The `==` comparison is case-sensitive, so an extension that differs only in
        // case goes to the text viewer instead.
        if (ItemKind.FILE == kind)
        {
            if (File.Exists(strFullnameBody))
            {
                FileInfo fi = new FileInfo(strFullnameBody);
                string ext = fi.Extension;
                if (EmbeddedStrings.LookupString(-896166797) == ext)
                {
                    string preview = AppUtilities.ReadHeaderField(strFullnameBody);
                    if (0 < preview.Length)
                    {
                        sendstring = preview;
                        showBrowser = true;
                    }
                }
                else
                {
                    showContent = true;
                }
            }
            else
            {
                // A missing file shows neither surface. It only raises the warning in the final
                // branch.
                fileMissing = true;
            }
        }

        // ウェブページ
        if (ItemKind.WEB == kind)
        {
            // Web items go to the browser with the full name itself as the address.
            showBrowser = true;
        }

        if (showContent)
        {
            try
            {
                // The path is set before the reload so the viewer reads the new file. Making it
                // visible fires `ExporterVisibleChanged`, which hides the browser panel. On
                // failure, hiding the viewer clears its path.
                exporter.SetFilePath(sendstring);
                exporter.ReloadWithEncoding();
                exporter.Visible = true;
            }
            catch
            {
                exporter.Visible = false;
            }
        }
        else if (showBrowser)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // Each browser preview uses a new `WebBrowser`. The old one is taken out of the
                // panel, the new one is created, and only then is the old one disposed. The
                // handlers are attached again because they belonged to the old instance.
                if (this.contentPanel.Controls.Contains(browser))
                {
                    this.contentPanel.Controls.Remove(browser);
                }

                WebBrowser tempBrowser = browser;
                browser = null;
                browser = new WebBrowser();
                tempBrowser.Dispose();

                browser.Dock = DockStyle.Fill;
                browser.AllowWebBrowserDrop = false;
                browser.IsWebBrowserContextMenuEnabled = true;
                browser.WebBrowserShortcutsEnabled = false;
                browser.ScriptErrorsSuppressed = true;
                browser.Navigated +=
                    new WebBrowserNavigatedEventHandler(BrowserNavigated);
                browser.CanGoBackChanged +=
                    new EventHandler(BrowserCanGoBackChanged);
                browser.CanGoForwardChanged +=
                    new EventHandler(BrowserCanGoForwardChanged);
                browser.DocumentTitleChanged +=
                    new EventHandler(BrowserDocumentTitleChanged);
                browser.StatusTextChanged +=
                    new EventHandler(BrowserStatusTextChanged);

                contentPanel.Controls.Add(browser);

                // `new Uri` throws for a relative or malformed address. The catch then hides the
                // browser panel, and no error dialog appears.
                browser.Navigate(new Uri(sendstring));
                // Showing the panel fires `ContentPanelVisibleChanged`, which hides the text
                // viewer. Focus then goes back to the address box.
                contentPanel.Visible = true;
                addressBox.Focus();

                // These values are read right after navigation starts. Later changes arrive
                // through the `CanGoBackChanged` and `CanGoForwardChanged` handlers.
                this.statusButtonX.Enabled = browser.CanGoBack;
                this.statusButtonZ.Enabled = browser.CanGoForward;
            }
            catch
            {
                contentPanel.Visible = false;
            }
        }

        // ラベル表示
        else
        {
            if (fileMissing)
            {
                // The warning text comes from `EmbeddedStrings`. It is shown only for a file kind
                // whose path does not exist.
                string message = EmbeddedStrings.LookupString(-896166792);

                AppUtilities.ShowWarning(this, message);
            }

            exporter.Visible = false;
            contentPanel.Visible = false;
        }
    }

    /// <summary>
    /// ContentPanel VisibleChanged
    /// </summary>
    void ContentPanelVisibleChanged(object sender, EventArgs e)
    {
        // The status toolbar belongs to the browser panel. Showing the panel hides the text viewer
        // and its toolbar. Hiding the panel leaves the viewer as it is.
        bool blContent = contentPanel.Visible;
        statusToolStrip.Visible = blContent;
        if (blContent)
        {
            previewToolStrip.Visible = false;
            exporter.Visible = false;
        }
    }

    /// <summary>
    /// Exporter VisibleChanged
    /// </summary>
    void ExporterVisibleChanged(object sender, EventArgs e)
    {
        // Together with `ContentPanelVisibleChanged`, this keeps at most one preview surface and
        // one preview toolbar visible at a time.
        bool blExporter = exporter.Visible;
        previewToolStrip.Visible = blExporter;
        if (blExporter)
        {
            statusToolStrip.Visible = false;
            contentPanel.Visible = false;
            return;
        }
        // The exporter's file is cleared when it is hidden, so a stale file is not reloaded or
        // shown later.
        exporter.SetFilePath(string.Empty);
    }

    /// <summary>
    /// 印刷
    /// PrintSelectedItem
    /// </summary>
    void PrintSelectedItem(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            if (this.itemList.SelectedItems.Count == 0)
            {
                return;
            }

            ListViewItem li = itemList.SelectedItems[0];
            DataRow dr = (DataRow)li.Tag;
            string strName = dr[EmbeddedStrings.LookupString(-896206348)].ToString();
            string strFullnameBody = dr[EmbeddedStrings.LookupString(-896217772)].ToString();
            // The header text is whatever the text viewer holds now. If the viewer was cleared or
            // never loaded, the header is its current, possibly empty, text.
            string memoString = exporter.Text;

            // Argument order maps the item name to the caption, the full path to the watermark and
            // the viewer text to the header.
            ConfigurePrintOptions(strName, strFullnameBody, memoString);
            // `ConfigurePrintOptions` has created `commandRouter` if needed, so it is set by the
            // time the dialog opens.
            commandRouter.ShowPrintDialog(this);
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
    /// 印刷設定
    /// ConfigurePrintOptions
    /// </summary>
    void ConfigurePrintOptions(string caption, string watermark, string header)
    {
        // Every field set below is set again on each call, so a reused `PrintOptions` carries
        // nothing over from the previous print in these fields.
        if (null == commandRouter)
        {
            commandRouter = new PrintOptions();
        }
        commandRouter.SetHeaderFont(new Font(EmbeddedStrings.LookupString(-896220833), 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128))));
        commandRouter.SetHeader(header);
        commandRouter.SetCaption(caption);
        commandRouter.SetWatermark(watermark);
        commandRouter.SetFooter(EmbeddedStrings.LookupString(-896246962));
        commandRouter.SetAlignment(PrintAlignment.Center);
        // All four paddings and the footer padding get the same `ThemeCatalog.DefaultOpacity`
        // value. The four margins below each get `ThemeCatalog.DefaultTimeout`.
        commandRouter.SetTopPadding(ThemeCatalog.DefaultOpacity);
        commandRouter.SetRightPadding(ThemeCatalog.DefaultOpacity);
        commandRouter.SetFooterPadding(ThemeCatalog.DefaultOpacity);
        commandRouter.SetBottomPadding(ThemeCatalog.DefaultOpacity);
        commandRouter.SetLeftPadding(ThemeCatalog.DefaultOpacity);
        commandRouter.SetMargins(new Margins(
            ThemeCatalog.DefaultTimeout,
            ThemeCatalog.DefaultTimeout,
            ThemeCatalog.DefaultTimeout,
            ThemeCatalog.DefaultTimeout));
    }

    /// <summary>
    /// ListView MouseDown
    /// </summary>
    void ItemListMouseDown(object sender, MouseEventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            _ = e.Button;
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
    /// 通知アイコン クリック
    /// ウィンドウを前面に表示する
    /// </summary>
    void NotifyIconMouseClick(object sender, MouseEventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            // Only a left click brings the window back. Other buttons pass through with no effect.
            if (e.Button == MouseButtons.Left)
            {
                if (!this.Visible)
                {
                    this.Visible = true;
                }
                // The window is made top-most for a moment so it rises above other windows, then
                // the saved `TopMost` value is put back. A window that was already top-most stays
                // so.
                bool topMost = TopMost;
                TopMost = true;
                base.Select();
                this.Refresh();
                TopMost = topMost;
                // `DoEvents` lets the repaint and the z-order change be processed before the
                // viewer and panels are handled.
                Application.DoEvents();
                // The viewer is shown again only if it was already visible, through the same
                // handler as its command.
                if (chartPanel.Visible)
                {
                    ShowPreviewClick(sender, e);
                    Application.DoEvents();
                }
                RefreshPanels(true);
                Application.DoEvents();
                try
                {
                    // The native call asks the system to make this window the foreground one. Any
                    // failure is ignored.
                    WindowNative.SetForegroundWindow(this.Handle);
                }
                catch
                {
                }
            }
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

    #endregion

    #region フローティングパネル

    /// <summary>
    /// メニュー項目の振り分け
    /// MenuItemsClick
    /// </summary>
    void MenuItemsClick(object sender, EventArgs e)
    {
        try
        {
            // The sender must be a `ToolStripMenuItem`; anything else fails the cast and lands in
            // the catch. Its name is compared with each looked-up string in turn, the first match
            // wins, and an unmatched name does nothing.
            string name = ((ToolStripMenuItem)sender).Name;
            if (EmbeddedStrings.LookupString(-896266107) == name)
            {
                // The handler gets a fixed menu item as its sender, not the item that was clicked.
                // Errors in this dispatch are not shown to the user.
                ShowBrowseClick(this.trayMenuY, e);
            }
            else if (EmbeddedStrings.LookupString(-896265952) == name)
            {
                ShowReportClick(this.trayMenuG, e);
            }
            else if (EmbeddedStrings.LookupString(-896265749) == name)
            {
                ShowSummaryClick(this.trayMenuF, e);
            }
            else if (EmbeddedStrings.LookupString(-896265815) == name)
            {
                ShowListClick(this.trayMenuE, e);
            }
            else if (EmbeddedStrings.LookupString(-896266685) == name)
            {
                ShowColorClick(this.taskMenuI, e);
            }
            else if (EmbeddedStrings.LookupString(-896266752) == name)
            {
                ShowResultsClick(this.printMenuA, e);
            }
        }
        catch (Exception ex)
        {
            string message = ex.Message;
        }
    }

    /// <summary>
    /// ShowFirstPanel
    /// </summary>
    void RestoreFirstPanel()
    {
        bool blVisible = false;
        // `LoadPanelPlacement` creates `actionGroupA` if needed. With no saved row it returns
        // false and leaves `blVisible` false, so the panel stays hidden at its default position.
        LoadPanelPlacement(PanelId.First, out blVisible);
        if (blVisible)
        {
            this.actionGroupA.Show();
            return;
        }
        // Hiding applies only to a panel that is currently visible. A saved hidden state never
        // shows the panel first.
        if (null != this.actionGroupA && this.actionGroupA.Visible)
        {
            this.actionGroupA.Hide();
        }
    }

    /// <summary>
    /// ShowSecondPanel
    /// </summary>
    void RestoreSecondPanel()
    {
        bool blVisible = false;
        // Same steps as the first panel, for the blue item panel.
        LoadPanelPlacement(PanelId.Second, out blVisible);
        if (blVisible)
        {
            this.actionGroupB.Show();
            return;
        }
        if (null != this.actionGroupB && this.actionGroupB.Visible)
        {
            this.actionGroupB.Hide();
        }
    }

    /// <summary>
    /// ShowThirdPanel
    /// </summary>
    void RestoreThirdPanel()
    {
        bool blVisible = false;
        // Same steps for the orange item panel, which shares its item table with the second panel.
        LoadPanelPlacement(PanelId.Third, out blVisible);
        if (blVisible)
        {
            this.actionGroupC.Show();
            return;
        }
        if (null != this.actionGroupC && this.actionGroupC.Visible)
        {
            this.actionGroupC.Hide();
        }
    }

    /// <summary>
    /// ShowFourthPanel
    /// </summary>
    void RestoreFourthPanel()
    {
        bool blVisible = false;
        // For this panel, `LoadPanelPlacement` also restores the memo text into `navigator`.
        LoadPanelPlacement(PanelId.Fourth, out blVisible);
        if (blVisible)
        {
            this.actionGroupD.Show();
            return;
        }
        if (null != this.actionGroupD && this.actionGroupD.Visible)
        {
            this.actionGroupD.Hide();
        }
    }

    /// <summary>
    /// ShowFifthPanel
    /// </summary>
    void RestoreFifthPanel()
    {
        bool blVisible = false;
        // Same steps for the fifth panel, whose creation and window name come from its own branch
        // of `LoadPanelPlacement`.
        LoadPanelPlacement(PanelId.Fifth, out blVisible);
        if (blVisible)
        {
            this.actionGroupE.Show();
            return;
        }
        if (null != this.actionGroupE && this.actionGroupE.Visible)
        {
            this.actionGroupE.Hide();
        }
    }

    /// <summary>
    /// パネル位置の読込
    /// LoadPanelPlacement
    /// </summary>
    private bool LoadPanelPlacement(PanelId panelId)
    {
        // Callers that need only to know whether a saved placement exists use this overload; the
        // visibility result is dropped.
        bool blVisible = false;
        return LoadPanelPlacement(panelId, out blVisible);
    }
    private bool LoadPanelPlacement(PanelId panelId, out bool blVisible)
    {
        blVisible = false;
        FloatingPanelForm frForm = null;
        string strWindowName = string.Empty;
        string strFilter;
        DataRow[] drs;
        DataRow drTarget;
        int x, y, w, h;
        string strText;

        // Each id creates its panel the first time it is needed, then picks that panel and the
        // window name it is stored under in `ThemeCatalog`.
        switch (panelId)
        {
            case PanelId.First:
                {
                    if (null == this.actionGroupA)
                    {
                        CreateFirstPanel();
                    }
                    frForm = this.actionGroupA;
                    strWindowName = ThemeCatalog.BannerText;
                    break;
                }
            case PanelId.Second:
                {
                    if (null == this.actionGroupB)
                    {
                        CreateSecondPanel();
                    }
                    frForm = this.actionGroupB;
                    strWindowName = ThemeCatalog.BannerLabel;
                    break;
                }
            case PanelId.Third:
                {
                    if (null == this.actionGroupC)
                    {
                        CreateThirdPanel();
                    }
                    frForm = this.actionGroupC;
                    strWindowName = ThemeCatalog.BannerHint;
                    break;
                }
            case PanelId.Fourth:
                {
                    if (null == this.actionGroupD)
                    {
                        CreateFourthPanel();
                    }
                    frForm = this.actionGroupD;
                    strWindowName = ThemeCatalog.BannerCaption;
                    break;
                }
            case PanelId.Fifth:
                {
                    if (null == this.actionGroupE)
                    {
                        CreateFifthPanel();
                    }
                    frForm = this.actionGroupE;
                    strWindowName = ThemeCatalog.BannerFooter;
                    break;
                }
        }
        // The row filter is the window name between two looked-up strings. If several rows match,
        // only the first returned row is used.
        strFilter = EmbeddedStrings.LookupString(-896217905) + strWindowName + EmbeddedStrings.LookupString(-896207295);
        drs = PanelTable.Select(strFilter);
        if (0 == drs.Length)
        {
            return false;
        }

        drTarget = drs[0];

        // Position, size, visibility and text come from the row. A null or non-numeric cell makes
        // `Convert` throw, and the exception goes to the caller.
        x = Convert.ToInt32(drTarget[EmbeddedStrings.LookupString(-896257860)]);
        y = Convert.ToInt32(drTarget[EmbeddedStrings.LookupString(-896257879)]);
        w = Convert.ToInt32(drTarget[EmbeddedStrings.LookupString(-896257897)]);
        h = Convert.ToInt32(drTarget[EmbeddedStrings.LookupString(-896237570)]);
        blVisible = Convert.ToBoolean(drTarget[EmbeddedStrings.LookupString(-896259417)]);
        strText = drTarget[EmbeddedStrings.LookupString(-896259439)].ToString();
        // The memo panel's text is restored along with it. `StartUndoRedoText` makes the loaded
        // text the base of the undo history, and the caret goes to the end; for "abc" that is
        // position 3.
        if (PanelId.Fourth == panelId)
        {
            navigator.Text = strText;
            navigator.StartUndoRedoText = strText;
            navigator.SelectionStart = strText.Length;
        }
        // A manual start position makes the saved location take effect when the panel is shown.
        // Example: a row with 100, 50, 300, 200 places the panel at (100, 50) with a size of 300 ×
        // 200.
        frForm.StartPosition = FormStartPosition.Manual;
        frForm.ShowInTaskbar = false;
        frForm.ShowIcon = false;
        frForm.Location = new Point(x, y);
        frForm.Size = new Size(w, h);
        return true;
    }

    /// <summary>
    /// ページパネル作成
    /// CreateFirstPanel
    /// </summary>
    private void CreateFirstPanel()
    {
        actionGroupA = new FloatingPanelForm();
        // The page browser gets the lookup data set, its tables, both image lists and the
        // remembered date before it is placed in the panel.
        reminderLoader = new PageBrowser(true);
        reminderLoader.SetDataSet(mainDataSet);
        reminderLoader.SetTagsTable(typeTable);
        reminderLoader.SetLinksTable(regionTable);
        reminderLoader.SetNotesTable(sourceTable2);
        reminderLoader.SetSmallImages(smallIcons);
        reminderLoader.SetLargeImages(largeIcons);
        reminderLoader.SetGroupsTable(keyTable);
        reminderLoader.SetPagesTable(ReminderTable);
        reminderLoader.SetSelectedDate(lastCheck);
        reminderLoader.BorderStyle = BorderStyle.None;
        // The green scheme colours the frame and the content alike, so the content blends into the
        // panel border.
        ThemeCatalog.ColorScheme scheme = ThemeCatalog.GetScheme(ColorTheme.Green);
        actionGroupA.SetBorderColor(scheme.GetBorderColor());
        actionGroupA.SetBaseColor(scheme.GetBaseColor());
        actionGroupA.BackColor = scheme.GetBaseColor();
        reminderLoader.BackColor = scheme.GetBaseColor();
        actionGroupA.Font = this.Font;
        actionGroupA.SetContentControl(reminderLoader);
        actionGroupA.SetHeaderText(EmbeddedStrings.LookupString(-896166833));
        actionGroupA.SetHeaderIcon(iconList.Images[EmbeddedStrings.LookupString(-896265609)]);
    }

    /// <summary>
    /// 項目パネル作成
    /// CreateSecondPanel
    /// </summary>
    private void CreateSecondPanel()
    {
        actionGroupB = new FloatingPanelForm();
        itemSetA = new ItemBrowser();
        // Both item panels read the same content table. The mode key set next is what separates
        // them.
        itemSetA.SetItemTable(ContentTable);
        itemSetA.SetModeKey(EmbeddedStrings.LookupString(-896217361));
        itemSetA.BorderStyle = BorderStyle.None;
        ThemeCatalog.ColorScheme scheme = ThemeCatalog.GetScheme(ColorTheme.Blue);
        actionGroupB.SetBorderColor(scheme.GetBorderColor());
        actionGroupB.SetBaseColor(scheme.GetBaseColor());
        actionGroupB.BackColor = scheme.GetBaseColor();
        itemSetA.BackColor = scheme.GetBaseColor();
        actionGroupB.Font = this.Font;
        actionGroupB.SetContentControl(itemSetA);
        actionGroupB.SetHeaderText(EmbeddedStrings.LookupString(-896159219));
        actionGroupB.SetHeaderIcon(iconList.Images[EmbeddedStrings.LookupString(-896265674)]);
    }

    /// <summary>
    /// 項目パネル作成
    /// CreateThirdPanel
    /// </summary>
    private void CreateThirdPanel()
    {
        actionGroupC = new FloatingPanelForm();
        itemSetB = new ItemBrowser();
        itemSetB.SetItemTable(ContentTable);
        // Same content table as the second panel, with a different mode key and the orange scheme.
        itemSetB.SetModeKey(EmbeddedStrings.LookupString(-896219544));
        itemSetB.BorderStyle = BorderStyle.None;
        ThemeCatalog.ColorScheme scheme = ThemeCatalog.GetScheme(ColorTheme.Orange);
        actionGroupC.SetBorderColor(scheme.GetBorderColor());
        actionGroupC.SetBaseColor(scheme.GetBaseColor());
        actionGroupC.BackColor = scheme.GetBaseColor();
        itemSetB.BackColor = scheme.GetBaseColor();
        actionGroupC.Font = this.Font;
        actionGroupC.SetContentControl(itemSetB);
        actionGroupC.SetHeaderText(EmbeddedStrings.LookupString(-896159065));
        actionGroupC.SetHeaderIcon(iconList.Images[EmbeddedStrings.LookupString(-896265485)]);
    }

    /// <summary>
    /// メモパネル作成
    /// CreateFourthPanel
    /// </summary>
    private void CreateFourthPanel()
    {
        actionGroupD = new FloatingPanelForm();
        navigator = new UndoTextBox2();
        navigator.BorderStyle = BorderStyle.None;
        // The memo box uses the same looked-up font name as the print header, at 9 points.
        navigator.Font = new Font(EmbeddedStrings.LookupString(-896220833), 9f);
        navigator.ScrollBars = ScrollBars.Vertical;
        navigator.SetUndoEnabled(true);
        // Every text change in the memo calls `PrintReport`.
        navigator.AddChangedHandler(new EventHandler(PrintReport));
        ThemeCatalog.ColorScheme scheme = ThemeCatalog.GetScheme(ColorTheme.Gray);
        actionGroupD.SetBorderColor(scheme.GetBorderColor());
        actionGroupD.SetBaseColor(scheme.GetBaseColor());
        actionGroupD.BackColor = scheme.GetBaseColor();
        navigator.BackColor = scheme.GetBaseColor();
        actionGroupD.Font = this.Font;
        actionGroupD.SetContentControl(navigator);
        actionGroupD.SetHeaderText(EmbeddedStrings.LookupString(-896166874));
        actionGroupD.SetHeaderIcon(iconList.Images[EmbeddedStrings.LookupString(-896265552)]);
    }

    #endregion

    #region コマンド

    /// <summary>
    /// クリックイベント
    /// ツリー 新規
    /// </summary>
    void ConfirmFirstClick(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            // Each tree command below calls one method on `nodeTree`. Failures are shown in the
            // error dialog and not rethrown.
            nodeTree.ShowAddNodeDialog();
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
    /// クリックイベント
    /// ツリー 名前の変更
    /// </summary>
    void ConfirmSecondClick(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            nodeTree.ShowRenameDialog();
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
    /// クリックイベント
    /// ツリー 削除
    /// </summary>
    void ApplyChangesClick(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            nodeTree.DeleteSelectedNode();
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
    /// クリックイベント
    /// ツリー 上へ
    /// </summary>
    void ExpandAllClick(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            nodeTree.MoveNodeUp();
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
    /// クリックイベント
    /// ツリー 下へ
    /// </summary>
    void CollapseAllClick(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            nodeTree.MoveNodeDown();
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
    /// クリックイベント
    /// 項目 新規
    /// </summary>
    void ImportCatalogClick(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            // Each item command below calls one method on the address box, under the same cursor
            // and error handling.
            addressBox.PromptAddItem();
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
    /// クリックイベント
    /// 項目 編集
    /// </summary>
    void AddCatalogItemClick(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            addressBox.EditSelectedItem();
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
    /// クリックイベント
    /// 項目 削除
    /// </summary>
    void RemoveCatalogItemClick(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            addressBox.ConfirmDeleteSelected();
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
    /// クリックイベント
    /// 項目 上へ
    /// </summary>
    void RenameCatalogItemClick(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            addressBox.MoveSelectedUp();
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
    /// クリックイベント
    /// 項目 下へ
    /// </summary>
    void MoveCatalogItemClick(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            addressBox.MoveSelectedDown();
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
    /// クリックイベント
    /// 項目 切り取り
    /// </summary>
    void ExportCatalogClick(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            addressBox.Cut();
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
    /// クリックイベント
    /// 項目 コピー
    /// </summary>
    void ImportItemsClick(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            addressBox.Copy();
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
    /// クリックイベント
    /// 項目 貼り付け
    /// </summary>
    void ClearCatalogClick(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            // Also reached from Ctrl+V in `ItemListKeyDown`, but only when `reportButtonD` is
            // enabled.
            addressBox.Paste();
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
    /// クリックイベント
    /// WebBrowser 戻る
    /// </summary>
    void BrowserBackClick(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            // `browser` is whichever instance the last browser preview created, so back, forward
            // and print act on that page.
            browser.GoBack();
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
    /// クリックイベント
    /// WebBrowser 進む
    /// </summary>
    void BrowserForwardClick(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            browser.GoForward();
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
    /// クリックイベント
    /// WebBrowser 印刷
    /// </summary>
    void PrintPreviewClick(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            browser.ShowPrintPreviewDialog();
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
    /// クリックイベント
    /// 項目の情報 (as ExplorerForm shows it)
    /// </summary>
    void EditItemClick(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            if (this.itemList.SelectedItems.Count == 0)
            {
                return;
            }

            // The dialog shows the item's image, the text of the second column, its kind, name,
            // one further column and full path. A list with fewer than two columns throws here and
            // shows the error.
            ItemDetailsForm dialog = new ItemDetailsForm();
            dialog.ButtonVisible(false);
            ListViewItem li = itemList.SelectedItems[0];
            DataRow dr = (DataRow)li.Tag;
            dialog.Populate(
                addressBox.GetSmallImageList().Images[li.ImageIndex],
                li.SubItems[1].Text,
                (ItemKind)Convert.ToInt32(dr[EmbeddedStrings.LookupString(-896221023)]),
                dr[EmbeddedStrings.LookupString(-896206348)].ToString(),
                dr[EmbeddedStrings.LookupString(-896254865)].ToString(),
                dr[EmbeddedStrings.LookupString(-896217772)].ToString());
            dialog.ShowDialog(this);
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
    /// TreeView AfterSelect
    /// The commands follow the selected node, and the list shows its items.
    /// </summary>
    void TreeSelectionChanged(object sender, TreeViewEventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            // The list and the commands follow every change of tree selection.
            UpdateTreeCommands();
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
    /// ツリー ドロップ
    /// A dropped node becomes the selection; the list shows its items again.
    /// </summary>
    void NodeActivated(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            UpdateTreeCommands();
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
    /// クリップボード変更
    /// An item was cut or copied, so paste becomes possible.
    /// </summary>
    void EnableToolbarItems(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            // `reportButtonD` also gates Ctrl+V in the item list, so the shortcut and the button
            // become usable together.
            reportButtonD.Enabled = true;
            menuItem.Enabled = true;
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
    /// 項目変更
    /// The list changed under the clipboard item, so cut, copy and paste wait for a new selection.
    /// </summary>
    void DisableToolbarItems(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            DisableToolButtons(false);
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
    /// ドロップ完了
    /// Files were dropped into the list; the commands follow the new selection.
    /// </summary>
    void ReloadTreeClick(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            // This also clears the preview file and hides the previews when the drop leaves
            // nothing selected.
            UpdateItemMenus();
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
    /// ビューアのエラー
    /// </summary>
    void ViewerError(object sender, EventArgs e)
    {
        // The message text comes from a looked-up string; the sender's own details are not shown.
        AppUtilities.ShowError(this, EmbeddedStrings.LookupString(-896164057));
    }

    /// <summary>
    /// ビューア表示
    /// </summary>
    void ShowPreviewClick(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            // The viewer instance from the constructor is shown again each time, not recreated.
            chartPanel.Show();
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
    /// ツールウィンドウ表示
    /// </summary>
    void ShowBrowseClick(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            browseForm.Show();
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
    /// ツールウィンドウ表示
    /// </summary>
    void ShowListClick(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            listForm.Show();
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
    /// ツールウィンドウ表示
    /// </summary>
    void ShowReportClick(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            logPanel.Show();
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
    /// ツールウィンドウ表示
    /// </summary>
    void ShowSummaryClick(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            listPanel.Show();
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
    /// タイマー表示
    /// Each click opens one more timer in the colour of the settings; closing it disposes it.
    /// </summary>
    void ShowColorClick(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            TimerForm timerForm = new TimerForm();
            // A new options object is read from the settings table on each click, so a timer takes
            // the options current at the moment it opens.
            timerForm.SetDisplayColor(ReadSettings().Font);
            listWindows.Add(timerForm);
            timerForm.Show();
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
    /// 検索ウィンドウ表示
    /// </summary>
    void ShowResultsClick(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            // The lookup data is prepared and bound before the window shows, so it opens with its
            // table already set.
            PrepareResults();
            resultsForm.Show();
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
    /// 別ウィンドウで開く
    /// The selected category opens in an explorer window of its own. The window follows the
    /// show-hidden option of the item list, and it is hidden with the others at close.
    /// </summary>
    void ShowViewerClick(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            ExplorerForm explorer = new ExplorerForm();
            // The selected tree node is passed as it is, and may be null. The window reads the
            // shared item table, so its data follows later changes to that table.
            explorer.SetSourceNode(navigationTree.SelectedNode);
            explorer.SetItemTable(indexTable);
            explorer.SetFlatView(addressBox.GetShowHidden());
            editorWindows.Add(explorer);
            explorer.Show();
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
    /// 割り当て
    /// Moves items between categories; on OK the edited copy replaces the rows of the item
    /// table and the current category is shown again.
    /// </summary>
    void ChooseColumnsClick(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            ItemAssignmentForm dialog = new ItemAssignmentForm();
            dialog.SetItemTable(indexTable);
            dialog.SetRootNode(nodeTree.GetRootNode());
            dialog.SetSelectedKey(addressBox.GetCurrentFolder());
            if (DialogResult.OK != dialog.ShowDialog(this))
            {
                return;
            }
            // Clear then Merge keeps the same `DataTable` instance. Every holder of `indexTable`,
            // such as open explorer windows, sees the new rows. The current folder is then listed
            // again.
            indexTable.Clear();
            indexTable.Merge(dialog.GetItemTable());
            addressBox.ShowFolder(addressBox.GetCurrentFolder());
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
    /// 並べ替え
    /// The current category is listed again in the order the dialog builds.
    /// </summary>
    void SortItemsClick(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            QueryBuilderForm dialog = new QueryBuilderForm();
            if (DialogResult.OK != dialog.ShowDialog(this))
            {
                return;
            }
            // The query from the dialog reloads the folder shown now; the folder itself does not
            // change.
            addressBox.ReloadItems(addressBox.GetCurrentFolder(), dialog.GetQuery());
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
    /// EventLog 一覧の編集
    /// The special folders are chosen from the full list; on OK the chosen rows replace the list.
    /// </summary>
    void ChooseTableClick(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            ExportForm dialog = new ExportForm();
            dialog.SetTable(categoryTable);
            if (DialogResult.OK != dialog.ShowDialog(this))
            {
                return;
            }
            categoryTable.Clear();
            // `preserveChanges` false lets the dialog's values win. `MissingSchemaAction.Ignore`
            // drops columns that `categoryTable` lacks rather than adding them. The event log list
            // is then reloaded.
            categoryTable.Merge(dialog.GetExportTable(), false, MissingSchemaAction.Ignore);
            eventLog.Reload();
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
    /// ReportManager 一覧の編集
    /// The system functions are chosen from the full list; on OK the chosen rows replace the list.
    /// </summary>
    void ChooseTagsClick(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            TableSelectionForm dialog = new TableSelectionForm();
            dialog.SetDataTable5(mappingTable);
            if (DialogResult.OK != dialog.ShowDialog(this))
            {
                return;
            }
            mappingTable.Clear();
            // Same replace-and-reload steps for the system function table and the report manager
            // list.
            mappingTable.Merge(dialog.GetSelectedTable(), false, MissingSchemaAction.Ignore);
            reportManager.Reload();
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
    /// ビューアへ追加
    /// The selected item goes into the viewer's link list with the arguments it is launched with.
    /// </summary>
    void TrayMenuZClick(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            if (this.itemList.SelectedItems.Count == 0)
            {
                return;
            }

            DataRow dr = (DataRow)itemList.SelectedItems[0].Tag;
            // Uses the same link kind and arguments as `LaunchItemClick`, so the viewer entry
            // launches like the list item.
            chartPanel.ApplyFilter(LinkKind.NormalLink, dr[EmbeddedStrings.LookupString(-896206348)].ToString(), dr[EmbeddedStrings.LookupString(-896217772)].ToString(), dr[EmbeddedStrings.LookupString(-896221023)].ToString());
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
    /// ビューアへ追加
    /// The selected special folder goes into the viewer's link list.
    /// </summary>
    void TrayMenuIClick(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            if (eventLog.GetListView().SelectedItems.Count == 0)
            {
                return;
            }

            DataRow dr = (DataRow)eventLog.GetListView().SelectedItems[0].Tag;
            // Uses the same arguments that `LaunchEventLogItemClick` launches with.
            chartPanel.ApplyFilter(LinkKind.SpecialFolder, dr[EmbeddedStrings.LookupString(-896206348)].ToString(), dr[EmbeddedStrings.LookupString(-896240674)].ToString(), string.Empty);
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
    /// ビューアへ追加
    /// The selected system function goes into the viewer's link list.
    /// </summary>
    void TrayMenuKClick(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            if (reportManager.GetListView().SelectedItems.Count == 0)
            {
                return;
            }

            DataRow dr = (DataRow)reportManager.GetListView().SelectedItems[0].Tag;
            // Uses the same arguments that `LaunchReportItemClick` launches with.
            chartPanel.ApplyFilter(LinkKind.SpecialFunction, dr[EmbeddedStrings.LookupString(-896206348)].ToString(), dr[EmbeddedStrings.LookupString(-896240674)].ToString(), string.Empty);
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
    /// オプション
    /// The options are edited on a copy. On OK they go into the settings file at once, because
    /// closing reads that file again before it saves, and then they are applied.
    /// </summary>
    void ShowSettingsClick(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            SettingsForm dialog = new SettingsForm();
            dialog.SetDataTable(sourceTable);
            if (DialogResult.OK != dialog.ShowDialog(this))
            {
                return;
            }
            // The whole first row is replaced in one `ItemArray` assignment, so the dialog's table
            // must list its columns in the same order.
            sourceTable.Rows[0].ItemArray = dialog.GetSettingsTable().Rows[0].ItemArray;
            // If this write throws, the new values stay in `sourceTable` but `ApplySettings` is
            // skipped and the error dialog shows.
            AppUtilities.WriteDataSetToFile(GetWorkspacePath(), exportDataSet);
            ApplySettings();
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
    /// バージョン情報
    /// </summary>
    void ShowAboutClick(object sender, EventArgs e)
    {
        // `using` disposes the dialog once it closes.
        using (AboutDialog dialog = new AboutDialog())
        {
            dialog.ShowDialog(this);
        }
    }

    /// <summary>
    /// Wired names whose command the code does not show; these items have no target yet.
    /// </summary>
    void ItemListDragLeave(object sender, EventArgs e)
    {
    }

    void EditNodeClick(object sender, EventArgs e)
    {
    }

    void OpenFolderClick(object sender, EventArgs e)
    {
    }

    #endregion
}
