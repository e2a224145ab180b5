/*
 * Sets up the main form's interface and saves its layout on shutdown. At start-up, icons are
 * assigned to tabs, menu items and buttons from several image lists, child controls are docked,
 * handlers and context menus are attached, and fixed substrings are removed from tool strip texts.
 * When the form closes, LoadWorkspaceData reads or creates the settings DataSet and binds its
 * tables to the reportTable, sourceTable and detailTable fields. SaveWorkspaceState then fills
 * those tables with window geometry and writes the DataSet to the path from GetWorkspacePath,
 * after which the child windows are marked hidden. Both close handlers do nothing until isShown is
 * set, and the closed handler disposes the tray icon and exits the application.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

internal sealed partial class MainForm4 : DataBoundForm
{
    /// <summary>
    /// Tab pages get ImageKey names, which resolve against mainTabs.ImageList, so each tab key must
    /// exist in iconsD. Menu items and buttons get Image objects fetched by key from iconList,
    /// iconsA, iconsB or iconsC. Fetching an ImageList image by a key it lacks yields null, which
    /// leaves that item without an icon instead of throwing.
    /// </summary>
    private void InitImages()
    {
        // The image list has to be attached before the tab keys below can show anything, because a
        // TabPage ImageKey is only a name looked up in its TabControl's list.
        mainTabs.ImageList = iconsD;
        firstTab.ImageKey = EmbeddedStrings.LookupString(-896238282);
        secondTab.ImageKey = EmbeddedStrings.LookupString(-896265065);
        gridTab.ImageKey = EmbeddedStrings.LookupString(-896142569);
        chartTab.ImageKey = EmbeddedStrings.LookupString(-896165803);
        fifthTab.ImageKey = EmbeddedStrings.LookupString(-896165823);
        logTab.ImageKey = EmbeddedStrings.LookupString(-896213712);
        historyTab.ImageKey = EmbeddedStrings.LookupString(-896263192);
        openMenuItem.Image = iconList.Images[EmbeddedStrings.LookupString(-896165837)];
        saveMenuItem.Image = iconList.Images[EmbeddedStrings.LookupString(-896236876)];
        printMenuItem.Image = iconList.Images[EmbeddedStrings.LookupString(-896206463)];
        exportMenuItem.Image = iconList.Images[EmbeddedStrings.LookupString(-896165831)];
        settingsMenuItem.Image = iconList.Images[EmbeddedStrings.LookupString(-896217087)];
        chartMenuItem.Image = iconList.Images[EmbeddedStrings.LookupString(-896266567)];
        miscMenuZ.Image = iconList.Images[EmbeddedStrings.LookupString(-896208821)];
        logMenuT.Image = iconList.Images[EmbeddedStrings.LookupString(-896265609)];
        trayMenuT.Image = iconList.Images[EmbeddedStrings.LookupString(-896265674)];
        taskMenuZ.Image = iconList.Images[EmbeddedStrings.LookupString(-896265485)];
        trayMenuU.Image = iconList.Images[EmbeddedStrings.LookupString(-896265552)];
        taskMenuB.Image = iconList.Images[EmbeddedStrings.LookupString(-896265357)];
        recentMenu.Image = iconList.Images[EmbeddedStrings.LookupString(-896165852)];
        newItem.Image = iconList.Images[EmbeddedStrings.LookupString(-896165868)];
        manageItem.Image = iconList.Images[EmbeddedStrings.LookupString(-896165881)];
        viewPropertiesMenuItem.Image = iconList.Images[EmbeddedStrings.LookupString(-896165647)];
        trayMenuY.Image = iconList.Images[EmbeddedStrings.LookupString(-896165664)];
        trayMenuE.Image = iconList.Images[EmbeddedStrings.LookupString(-896165671)];
        trayMenuF.Image = iconList.Images[EmbeddedStrings.LookupString(-896165709)];
        trayMenuG.Image = iconList.Images[EmbeddedStrings.LookupString(-896165728)];
        taskMenuI.Image = iconList.Images[EmbeddedStrings.LookupString(-896266732)];
        printMenuA.Image = iconList.Images[EmbeddedStrings.LookupString(-896165740)];
        historyMenuR.Image = iconList.Images[EmbeddedStrings.LookupString(-896165746)];
        historyMenuS.Image = iconList.Images[EmbeddedStrings.LookupString(-896165507)];
        historyMenuT.Image = iconList.Images[EmbeddedStrings.LookupString(-896165549)];
        historyMenuU.Image = iconList.Images[EmbeddedStrings.LookupString(-896165565)];
        historyMenuV.Image = iconList.Images[EmbeddedStrings.LookupString(-896165584)];
        mapMenuItem.Image = iconList.Images[EmbeddedStrings.LookupString(-896234860)];
        aboutMenuItem.Image = iconList.Images[EmbeddedStrings.LookupString(-896233696)];
        hiddenMenuItem.Image = iconList.Images[EmbeddedStrings.LookupString(-896218985)];
        // Each of these toolbar buttons reuses the key and list of one menu item above, so the
        // pair shows the same icon. For example, reportNewButton takes openMenuItem's key and
        // reportPrintButton takes chartMenuItem's.
        reportNewButton.Image = iconList.Images[EmbeddedStrings.LookupString(-896165837)];
        reportOpenButton.Image = iconList.Images[EmbeddedStrings.LookupString(-896236876)];
        reportSaveButton.Image = iconList.Images[EmbeddedStrings.LookupString(-896206463)];
        reportPrintButton.Image = iconList.Images[EmbeddedStrings.LookupString(-896266567)];
        miscButtonA.Image = iconList.Images[EmbeddedStrings.LookupString(-896208821)];
        trayButtonB.Image = iconList.Images[EmbeddedStrings.LookupString(-896265609)];
        trayButtonP.Image = iconList.Images[EmbeddedStrings.LookupString(-896265674)];
        taskButtonA.Image = iconList.Images[EmbeddedStrings.LookupString(-896265485)];
        trayButtonQ.Image = iconList.Images[EmbeddedStrings.LookupString(-896265552)];
        taskButtonC.Image = iconList.Images[EmbeddedStrings.LookupString(-896265357)];
        printButtonZ.Image = iconList.Images[EmbeddedStrings.LookupString(-896165647)];
        trayButtonD.Image = iconList.Images[EmbeddedStrings.LookupString(-896165664)];
        trayButtonL.Image = iconList.Images[EmbeddedStrings.LookupString(-896165671)];
        trayButtonM.Image = iconList.Images[EmbeddedStrings.LookupString(-896165709)];
        trayButtonN.Image = iconList.Images[EmbeddedStrings.LookupString(-896165728)];
        taskButtonJ.Image = iconList.Images[EmbeddedStrings.LookupString(-896266732)];
        printButtonB.Image = iconList.Images[EmbeddedStrings.LookupString(-896165740)];
        // Buttons from here on draw from iconsA, iconsB and iconsC instead of iconList. An image
        // is found only if its key exists in the list that is named.
        newButton.Image = iconsA.Images[EmbeddedStrings.LookupString(-896165593)];
        openButton.Image = iconsA.Images[EmbeddedStrings.LookupString(-896165611)];
        saveButton.Image = iconsA.Images[EmbeddedStrings.LookupString(-896165618)];
        forwardButton.Image = iconsA.Images[EmbeddedStrings.LookupString(-896165407)];
        homeButton.Image = iconsA.Images[EmbeddedStrings.LookupString(-896165424)];
        printButtonF.Image = iconsA.Images[EmbeddedStrings.LookupString(-896165435)];
        reportExportButton.Image = iconsA.Images[EmbeddedStrings.LookupString(-896165446)];
        backButton.Image = iconsB.Images[EmbeddedStrings.LookupString(-896254071)];
        refreshButton.Image = iconsB.Images[EmbeddedStrings.LookupString(-896165485)];
        printButton.Image = iconsB.Images[EmbeddedStrings.LookupString(-896254848)];
        exportButton.Image = iconsB.Images[EmbeddedStrings.LookupString(-896254603)];
        zoomInButton.Image = iconsB.Images[EmbeddedStrings.LookupString(-896254649)];
        zoomOutButton.Image = iconsB.Images[EmbeddedStrings.LookupString(-896254620)];
        listViewButton.Image = iconsB.Images[EmbeddedStrings.LookupString(-896165475)];
        settingsButton.Image = iconsB.Images[EmbeddedStrings.LookupString(-896165490)];
        chartButtonE.Image = iconsB.Images[EmbeddedStrings.LookupString(-896166273)];
        mapButton.Image = iconsB.Images[EmbeddedStrings.LookupString(-896166296)];
        buttonG.Image = iconsB.Images[EmbeddedStrings.LookupString(-896254854)];
        reportButtonB.Image = iconsB.Images[EmbeddedStrings.LookupString(-896166335)];
        reportButtonC.Image = iconsB.Images[EmbeddedStrings.LookupString(-896166349)];
        reportButtonD.Image = iconsB.Images[EmbeddedStrings.LookupString(-896166340)];
        footerButton.Image = iconsC.Images[EmbeddedStrings.LookupString(-896214801)];
        chartButtonF.Image = iconsC.Images[EmbeddedStrings.LookupString(-896166356)];
        headerButton.Image = iconsC.Images[EmbeddedStrings.LookupString(-896166400)];
        chartButtonG.Image = iconsC.Images[EmbeddedStrings.LookupString(-896166155)];
        // The tree and list context menu items repeat the list-and-key pairs of the toolbar
        // buttons above. For example, treeOpenItem matches newButton and treeRefreshItem matches
        // backButton.
        treeOpenItem.Image = iconsA.Images[EmbeddedStrings.LookupString(-896165593)];
        treeRenameItem.Image = iconsA.Images[EmbeddedStrings.LookupString(-896165611)];
        treeDeleteItem.Image = iconsA.Images[EmbeddedStrings.LookupString(-896165618)];
        treeExpandItem.Image = iconsA.Images[EmbeddedStrings.LookupString(-896165407)];
        treeCollapseItem.Image = iconsA.Images[EmbeddedStrings.LookupString(-896165424)];
        reportMenuY.Image = iconsA.Images[EmbeddedStrings.LookupString(-896165446)];
        printMenuC.Image = iconsA.Images[EmbeddedStrings.LookupString(-896165435)];
        treeRefreshItem.Image = iconsB.Images[EmbeddedStrings.LookupString(-896254071)];
        listNewItem.Image = iconsB.Images[EmbeddedStrings.LookupString(-896165485)];
        listCopyItem.Image = iconsB.Images[EmbeddedStrings.LookupString(-896254848)];
        listPasteItem.Image = iconsB.Images[EmbeddedStrings.LookupString(-896254603)];
        listSortItem.Image = iconsB.Images[EmbeddedStrings.LookupString(-896254649)];
        listFilterItem.Image = iconsB.Images[EmbeddedStrings.LookupString(-896254620)];
        menuItemI.Image = iconsB.Images[EmbeddedStrings.LookupString(-896254854)];
        reportMenuI.Image = iconsB.Images[EmbeddedStrings.LookupString(-896166335)];
        reportMenuH.Image = iconsB.Images[EmbeddedStrings.LookupString(-896166349)];
        menuItem.Image = iconsB.Images[EmbeddedStrings.LookupString(-896166340)];
        historyMenuO.Image = iconsB.Images[EmbeddedStrings.LookupString(-896165490)];
        menuItemE.Image = iconsB.Images[EmbeddedStrings.LookupString(-896165475)];
        // trayMenuZ uses this key from iconsB, while trayMenuI and trayMenuK use the same key from
        // iconsC. They can therefore show different images despite sharing a key.
        trayMenuZ.Image = iconsB.Images[EmbeddedStrings.LookupString(-896166161)];
        // mapMenuA and mapMenuB share one key, so both show the same image.
        mapMenuA.Image = iconList.Images[EmbeddedStrings.LookupString(-896166207)];
        mapMenuB.Image = iconList.Images[EmbeddedStrings.LookupString(-896166207)];
        trayMenuW.Image = iconList.Images[EmbeddedStrings.LookupString(-896245755)];
        gridMenuO.Image = iconsC.Images[EmbeddedStrings.LookupString(-896214801)];
        gridMenuP.Image = iconsC.Images[EmbeddedStrings.LookupString(-896166356)];
        logMenuR.Image = iconsC.Images[EmbeddedStrings.LookupString(-896166400)];
        logMenuS.Image = iconsC.Images[EmbeddedStrings.LookupString(-896166155)];
        trayMenuI.Image = iconsC.Images[EmbeddedStrings.LookupString(-896166161)];
        trayMenuK.Image = iconsC.Images[EmbeddedStrings.LookupString(-896166161)];
        // statusButtonA, taskMenuY and previewButtonV all use one shared key from iconList.
        statusButtonX.Image = iconList.Images[EmbeddedStrings.LookupString(-896166196)];
        statusButtonZ.Image = iconList.Images[EmbeddedStrings.LookupString(-896166209)];
        statusButtonA.Image = iconList.Images[EmbeddedStrings.LookupString(-896206450)];
        taskMenuY.Image = iconList.Images[EmbeddedStrings.LookupString(-896206450)];
        previewButtonT.Image = iconList.Images[EmbeddedStrings.LookupString(-896166225)];
        previewButtonV.Image = iconList.Images[EmbeddedStrings.LookupString(-896206450)];
    }
    /// <summary>
    /// Docks the panels and takes the inner TreeView and ListView out of the composite controls. It
    /// then configures the browser and the exporter, subscribes event handlers, attaches context
    /// menus and wires menu clicks. The navigationTree and itemList fields are assigned before the
    /// subscriptions that use them. Because C# events keep every subscription, calling this method
    /// twice would attach every handler again, and each click would then run its handler twice.
    /// </summary>
    private void InitLayout()
    {
        settingsStore.Dock = DockStyle.Fill;
        leftPanel.Dock = DockStyle.Fill;
        // BringToFront moves leftPanel to the top of its parent's z-order. Among docked siblings,
        // that order decides which control is drawn over the others.
        leftPanel.BringToFront();
        centerPanel.Dock = DockStyle.Fill;
        rightPanel.Dock = DockStyle.Fill;

        rightSplitPanel.Dock = DockStyle.Fill;
        nodeTree.Dock = DockStyle.Fill;
        nodeTree.AutoScroll = true;
        // The tree is linked to addressBox before the tree's inner TreeView is fetched. That
        // TreeView is then stored in navigationTree for the event wiring below.
        nodeTree.SetNodeStore(addressBox);
        navigationTree = nodeTree.GetTreeView();
        addressBox.Dock = DockStyle.Fill;
        // List mode is set before the inner ListView is fetched into itemList, which later
        // receives selection and drag events.
        addressBox.SetLayout(ViewMode.List);
        itemList = addressBox.GetListView();
        // viewerControl docks to the right edge and is hidden a few lines below. Until something
        // shows it, it takes no space.
        viewerControl.Dock = DockStyle.Right;
        eventLog.Dock = DockStyle.Fill;
        eventLog.SetTabsClosable(true);
        reportManager.Dock = DockStyle.Fill;
        reportManager.SetTabsClosable(true);
        // These two strips start hidden, as do viewerControl and contentPanel further on. Other
        // code has to make them visible.
        statusToolStrip.Visible = false;
        previewToolStrip.Visible = false;
        viewerControl.Visible = false;
        detailPanel.Dock = DockStyle.Fill;
        contentPanel.Visible = false;
        contentPanel.Dock = DockStyle.Fill;
        browser.Dock = DockStyle.Fill;
        // With drop disabled, dragging a file onto the WebBrowser does not navigate it to that
        // file. Browser shortcuts are turned off and script errors are suppressed, so no script
        // error dialogs appear, while the right-click menu stays enabled.
        browser.AllowWebBrowserDrop = false;
        browser.IsWebBrowserContextMenuEnabled = true;
        browser.WebBrowserShortcutsEnabled = false;
        browser.ScriptErrorsSuppressed = true;
        exporter.Dock = DockStyle.Fill;
        exporter.Visible = false;
        // exporter is hidden and read-only, so its text only changes through code. The changed
        // handler wired below then calls PrintSelectedItem.
        exporter.ReadOnly = true;
        exporter.BackColor = System.Drawing.SystemColors.Window;   //Set background color of the TextBox.
        // The font family name comes from a keyed string lookup, and the size is 9 points. The
        // final byte is passed as the GDI character set.
        exporter.Font = new System.Drawing.Font(EmbeddedStrings.LookupString(-896220833), (float)9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));

        // The composite controls expose Add methods instead of events. When addressBox finishes an
        // operation, the tree is reloaded. A clipboard change enables toolbar items and a change
        // of items disables them.
        nodeTree.AddNodeDroppedHandler(new JumpEventHandler(NodeActivated));
        addressBox.AddOperationCompleted(new EventHandler(ReloadTreeClick));
        addressBox.AddClipboardChanged(new FileExplorerControl.ClipboardChangedHandler(EnableToolbarItems));
        addressBox.AddItemsChanged(new FileExplorerControl.ItemsChangedHandler(DisableToolbarItems));

        navigationTree.AfterSelect += new TreeViewEventHandler(TreeSelectionChanged);
        // The tree's own key events, not the list's, go to ItemListKeyDown and ItemListKeyPress.
        navigationTree.KeyDown += new KeyEventHandler(ItemListKeyDown);
        navigationTree.KeyPress += new KeyPressEventHandler(ItemListKeyPress);
        itemList.SelectedIndexChanged += new EventHandler(ItemListSelectedIndexChanged);
        itemList.DragLeave += new EventHandler(ItemListDragLeave);
        viewerControl.AddErrorHandler(new ErrorEventHandler(ViewerError));
        // eventLog and reportManager each expose an inner ListView, and each list's selection
        // change goes to its own handler.
        eventLog.GetListView().SelectedIndexChanged += new EventHandler(EventLogSelectedIndexChanged);
        reportManager.GetListView().SelectedIndexChanged += new EventHandler(ReportManagerSelectedIndexChanged);
        browser.Navigated += new WebBrowserNavigatedEventHandler(BrowserNavigated);
        browser.CanGoBackChanged += new EventHandler(BrowserCanGoBackChanged);
        browser.CanGoForwardChanged += new EventHandler(BrowserCanGoForwardChanged);
        browser.DocumentTitleChanged += new EventHandler(BrowserDocumentTitleChanged);
        browser.StatusTextChanged += new EventHandler(BrowserStatusTextChanged);
        exporter.AddChangedHandler(new EventHandler(PrintSelectedItem));

        // The menus are attached to the composite controls, not their inner views. Note that
        // eventLog receives gridContextMenu and reportManager receives logContextMenu.
        nodeTree.ContextMenuStrip = treeContextMenu;
        addressBox.ContextMenuStrip = listContextMenu;
        eventLog.ContextMenuStrip = gridContextMenu;
        reportManager.ContextMenuStrip = logContextMenu;

        // These items got their icons in InitImages. Here each one is bound to the click handler
        // that acts on the tree or the list.
        treeOpenItem.Click += new EventHandler(ConfirmFirstClick);
        treeRenameItem.Click += new EventHandler(ConfirmSecondClick);
        treeDeleteItem.Click += new EventHandler(ApplyChangesClick);
        treeExpandItem.Click += new EventHandler(ExpandAllClick);
        treeCollapseItem.Click += new EventHandler(CollapseAllClick);
        reportMenuY.Click += new EventHandler(EditNodeClick);
        printMenuC.Click += new EventHandler(ShowViewerClick);
        treeRefreshItem.Click += new EventHandler(LaunchItemClick);
        listNewItem.Click += new EventHandler(ImportCatalogClick);
        listCopyItem.Click += new EventHandler(AddCatalogItemClick);
        listPasteItem.Click += new EventHandler(RemoveCatalogItemClick);
        listSortItem.Click += new EventHandler(RenameCatalogItemClick);
        listFilterItem.Click += new EventHandler(MoveCatalogItemClick);
        reportMenuI.Click += new EventHandler(ExportCatalogClick);
        reportMenuH.Click += new EventHandler(ImportItemsClick);
        menuItem.Click += new EventHandler(ClearCatalogClick);
        menuItemE.Click += new EventHandler(OpenLocationClick);
        historyMenuO.Click += new EventHandler(ChooseColumnsClick);
        menuItemI.Click += new EventHandler(EditItemClick);
        // Grid and log context items launch the selected entry, or open table and tag choosers,
        // for the event log and the report manager.
        gridMenuO.Click += new EventHandler(LaunchEventLogItemClick);
        gridMenuP.Click += new EventHandler(ChooseTableClick);
        logMenuR.Click += new EventHandler(LaunchReportItemClick);
        logMenuS.Click += new EventHandler(ChooseTagsClick);
        // The three tray items have separate handlers even though trayMenuI and trayMenuK share
        // one image key.
        trayMenuZ.Click += new EventHandler(TrayMenuZClick);
        trayMenuI.Click += new EventHandler(TrayMenuIClick);
        trayMenuK.Click += new EventHandler(TrayMenuKClick);
        taskMenuY.Click += new EventHandler(PrintPreviewClick);
    }

    /// <summary>
    /// Fills the client area with colorScheme and routes two of its notifications. A refresh
    /// reloads pages, and a detail change applies keys.
    /// </summary>
    private void InitPanelHandlers()
    {
        colorScheme.Dock = DockStyle.Fill;
        colorScheme.AddRefreshed(new EventHandler(ReloadPagesClick));
        colorScheme.AddDetailChanged(new EventHandler(ApplyKeysClick));
    }

    private void InitHostPanel()
    {
        detailView.Dock = DockStyle.Fill;
        // The detail view gets a reference to this form through SetGridData.
        detailView.SetGridData(this);
    }

    /// <summary>
    /// Hands historyList two tables from mainDataSet, looked up by LookupSchema names. A name
    /// missing from the DataSet makes the indexer return null, and that null is passed on as it is.
    /// </summary>
    private void BindPanelTables()
    {
        historyList.Dock = DockStyle.Fill;
        historyList.PrimaryTable2(mainDataSet.Tables[LookupSchema.TimeZoneTableName]);
        historyList.SecondaryTable2(mainDataSet.Tables[LookupSchema.FormatTableName]);
    }

    private void InitSecondPanel()
    {
        colorTheme.Dock = DockStyle.Fill;
    }

    /// <summary>
    /// printer gets this form as its list source and the language table from mainDataSet as its
    /// column table.
    /// </summary>
    private void InitDataPanel()
    {
        printer.Dock = DockStyle.Fill;
        printer.SetListSource(this);
        printer.SetColumnTable(mainDataSet.Tables[LookupSchema.LanguageTableName]);
    }

    private void InitFourthPanel()
    {
       optionsStore.Dock = DockStyle.Fill;
    }

    /// <summary>
    /// mainToolStrip and treeContextMenu have one substring removed from their item texts.
    /// secondaryToolStrip and listContextMenu have two other substrings removed. Only top-level
    /// items of each collection are visited, so entries in drop-down submenus keep their text.
    /// </summary>
    private void ApplyToolStripTexts()
    {
        ToolStripItemCollection mainItems = mainToolStrip.Items;
        ToolStripItemCollection navigationItems = treeContextMenu.Items;
        ToolStripItemCollection secondaryItems = secondaryToolStrip.Items;
        ToolStripItemCollection listItems = listContextMenu.Items;

        TrimStripItemPrefix(mainItems);
        TrimStripItemPrefix(navigationItems);

        TrimStripItemSuffixes(secondaryItems);
        TrimStripItemSuffixes(listItems);
    }

    /// <summary>
    /// string.Replace removes every occurrence of the looked-up string, not only a leading one.
    /// With removal string S, an item text "Open" + S + "Now" + S becomes "OpenNow".
    /// </summary>
    private void TrimStripItemPrefix(ToolStripItemCollection tsColl)
    {
        for (int x = 0; x < tsColl.Count; x++)
        {
            ToolStripItem TSI = tsColl[x];
            string text = TSI.Text;
            text = text.Replace(EmbeddedStrings.LookupString(-896166248), string.Empty);
            TSI.Text = text;
        }
    }

    /// <summary>
    /// The two removals run one after the other, so the second one acts on the output of the first.
    /// An occurrence of the second string that only forms once the first is removed is therefore
    /// deleted too.
    /// </summary>
    private void TrimStripItemSuffixes(ToolStripItemCollection tsColl)
    {
        for (int x = 0; x < tsColl.Count; x++)
        {
            ToolStripItem TSI = tsColl[x];
            string text = TSI.Text;
            text = text.Replace(EmbeddedStrings.LookupString(-896166259), string.Empty);
            text = text.Replace(EmbeddedStrings.LookupString(-896166018), string.Empty);
            TSI.Text = text;
        }
    }

    /// <summary>
    /// Switches the print menu item, the export menu item and reportSaveButton on or off together.
    /// </summary>
    private void SetNavigationEnabled(bool status)
    {
        printMenuItem.Enabled = status;
        exportMenuItem.Enabled = status;
        reportSaveButton.Enabled = status;
    }

    /// <summary>
    /// Hides menuItemE and disables the three report buttons, the two report menu items, menuItem
    /// and the two separators.
    /// </summary>
    private void DisableToolButtons(bool status)
    {
        menuItemE.Visible = false;
        reportButtonB.Enabled = false;
        reportButtonC.Enabled = false;
        reportButtonD.Enabled = false;
        reportSeparatorE.Enabled = false;
        reportMenuI.Enabled = false;
        reportMenuH.Enabled = false;
        menuItem.Enabled = false;
        separatorH.Enabled = false;
    }

    /// <summary>
    /// Closes splashForm if it exists and is not disposed. Any exception from the check or from
    /// Close is caught and ignored, so shutdown goes on.
    /// </summary>
    private void CloseEditorWindow()
    {
        try
        {
            if (splashForm != null)
            {
                if (!splashForm.IsDisposed)
                {
                    splashForm.Close();
                }
            }
        }
        catch { }
        
    }

    /// <summary>
    /// Runs only after the form has been shown and while suppressErrors is false. The order
    /// matters: LoadWorkspaceData assigns the reportTable and detailTable fields that
    /// SaveWorkspaceState writes into, so it has to run first. Any exception is reported and does
    /// not set e.Cancel, so in that case the form still closes.
    /// </summary>
    private void HandleFormClosing(object sender, FormClosingEventArgs e)
    {
        if (!isShown) return;
        if (suppressErrors) return;
        try
        {
            this.Cursor = Cursors.WaitCursor;
            bool IsLoadExisting = false;
            // IsLoadExisting comes back true only when the workspace file existed on disk. It is
            // still true if reading that file failed and defaults were used.
            bool rr = LoadWorkspaceData(out IsLoadExisting);
            if (rr == false)
            {
                // Setting Cancel keeps the form open. The return exits through the finally block,
                // which still restores the cursor.
                e.Cancel = true;
                return;
            }

            if (IsLoadExisting)
            {
                ApplyLoadedPreferences();
            }

            // Preferences are saved before the workspace state, and SaveWorkspaceState is the call
            // that writes the file.
            SaveUserPreferences();
            SaveWorkspaceState();

            // Hiding happens only after saving, so the bounds, states and visibility flags already
            // stored reflect the windows as they were before this point.
            chartPanel.SetIsHidden(true);
            browseForm.SetIsHidden(true);
            listForm.SetIsHidden(true);
            listPanel.SetIsHidden(true);
            logPanel.SetIsHidden(true);
            resultsForm.SetIsHidden(true);
            // Each entry is cast and hidden inside its own try. An entry of another type, or a
            // failing call, is skipped and the remaining windows are still processed.
            for (int ix = 0; ix < listWindows.Count; ix++)
            {
                try
                {
                    TimerForm window = (TimerForm)listWindows[ix];
                    window.SetIsHidden(true);
                }
                catch { }
            }
            for (int ix = 0; ix < editorWindows.Count; ix++)
            {
                try
                {
                    ExplorerForm window = (ExplorerForm)editorWindows[ix];
                    window.SetIsHidden(true);
                }
                catch { }
            }
            actionGroupA.SetIsHidden(true);
            actionGroupB.SetIsHidden(true);
            actionGroupC.SetIsHidden(true);
            actionGroupD.SetIsHidden(true);
            actionGroupE.SetIsHidden(true);
            for (int ix = 0; ix < openWindows.Count; ix++)
            {
                try
                {
                    RichNoteForm window = (RichNoteForm)openWindows[ix];
                    window.SetIsHidden(true);
                }
                catch { }
            }
        }
        catch (Exception ex)
        {
            // The isShown check is repeated here, so no error dialog is shown once that flag is
            // cleared.
            if (!isShown) return;
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Hides and disposes the tray icon, clears the field, raises the base Closed notification and
    /// ends the application. Because trayIcon is set to null, running this handler a second time
    /// would throw on trayIcon.Visible, and that exception would be reported by the catch.
    /// </summary>
    private void HandleFormClosed(object sender, FormClosedEventArgs e)
    {
        if (!isShown) return;
        try
        {
            this.Cursor = Cursors.WaitCursor;
            // Hiding the icon before Dispose removes it from the notification area right away.
            if (trayIcon.Visible)
            {
                trayIcon.Visible = false;
            }
            trayIcon.Dispose();
            trayIcon = null;
            base.OnClosed(e);
            // Application.Exit closes every open form and stops the message loops, which ends any
            // child windows still open.
            Application.Exit(); 
        }
        catch (Exception ex)
        {
            if (!isShown) return;
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Produces exportDataSet and sets status to whether the workspace file existed. There are four
    /// cases. With no file, defaults are created and status is false. A readable, valid file is
    /// used as it is. A readable but invalid file has missing defaults filled in. A read that
    /// throws falls back to defaults while status stays true. On every path that does not throw,
    /// the method returns true, and errors from the steps after the file read reach the caller.
    /// </summary>
    private bool LoadWorkspaceData(out bool status)
    {
        status = false;
        string dataFileName = GetWorkspacePath();
        if (!System.IO.File.Exists(dataFileName))
        {
            exportDataSet = SettingsSchema.CreateDefaultDataSet();
        }
        else
        {
            status = true;
            try
            {
                DataSet dataSetX = AppUtilities.ReadDataSetFromFile(dataFileName);
                if (SettingsSchema.IsValidSettings(dataSetX))
                {
                    exportDataSet = dataSetX;
                }
                else
                {
                    exportDataSet = SettingsSchema.FillMissingDefaults(dataSetX);
                }
            }
            catch
            {
                exportDataSet = SettingsSchema.CreateDefaultDataSet();
            }
        }
        // The three tables are fetched by ThemeCatalog names. SaveWorkspaceState then needs
        // reportTable to have at least one row and detailTable to be present.
        reportTable = exportDataSet.Tables[ThemeCatalog.ScreenKey];
        sourceTable = exportDataSet.Tables[ThemeCatalog.TokenKey];
        detailTable = exportDataSet.Tables[ThemeCatalog.LocaleRegion];
        // sourceTable is bound through SetDataTable before ApplyWorkspaceData runs, so that step
        // sees the freshly loaded tables.
        SetDataTable(sourceTable);
        ApplyWorkspaceData();
        return true;
    }

    /// <summary>
    /// Writes the main window's state and sizes, plus the layout of every panel, into reportTable
    /// row 0. It then rebuilds detailTable with bounds for seven child windows and writes
    /// exportDataSet to the workspace file. The status progress bar has a maximum of 12 and is
    /// advanced twelve times, one step per block. Each step is guarded because setting Value above
    /// Maximum throws, so the bar ends at exactly 12. Apart from exceptions that escape, the method
    /// returns true.
    /// </summary>
    private bool SaveWorkspaceState()
    {
        // This is read before the try, so an empty reportTable throws here, before the progress
        // bar is shown.
        DataRow dr = reportTable.Rows[0];
        System.Windows.Forms.ToolStripProgressBar tspbStatus = statusBar.GetProgressBar();
        try
        {
            tspbStatus.Maximum = 12;
            tspbStatus.Value = 0;
            tspbStatus.Visible = true;
            // A minimized window is restored first, so its stored state is Normal (0) instead of
            // Minimized. A maximized window keeps its state, and Maximized is stored as 2.
            if (System.Windows.Forms.FormWindowState.Minimized == this.WindowState)
            {
                this.WindowState = FormWindowState.Normal;
            }
            dr[EmbeddedStrings.LookupString(-896257917)] = (int)this.WindowState;

            // Forcing Normal before reading Top, Left, Width and Height makes them the restored
            // bounds. For a maximized window, the stored state stays 2 while the size saved is its
            // normal-size frame.
            this.WindowState = FormWindowState.Normal;
            dr[EmbeddedStrings.LookupString(-896257879)] = this.Top;
            dr[EmbeddedStrings.LookupString(-896257860)] = this.Left;
            dr[EmbeddedStrings.LookupString(-896257897)] = this.Width;
            dr[EmbeddedStrings.LookupString(-896237570)] = this.Height;

            // The query and filter are written only when lastQuery is not empty. A blank query
            // leaves the previously stored values in the row unchanged.
            if (lastQuery != string.Empty)
            {
                dr[EmbeddedStrings.LookupString(-896257679)] = lastQuery;
                dr[EmbeddedStrings.LookupString(-896257690)] = lastFilter;
            }

            dr[EmbeddedStrings.LookupString(-896258904)] = this.TopMost;
            dr[EmbeddedStrings.LookupString(-896258918)] = chartPanel.TopMost;
            dr[EmbeddedStrings.LookupString(-896258617)] = mainTabs.SelectedIndex;

            // This is the first of twelve guarded steps. The check keeps Value from going past
            // Maximum.
            if (tspbStatus.Value < tspbStatus.Maximum)
            {
                tspbStatus.Value += 1;
            }

            // These are splitter and panel sizes of the main form, read after the window was set
            // to Normal so they match the restored layout.
            dr[EmbeddedStrings.LookupString(-896257702)] = centerSplitPanel.Height;
            dr[EmbeddedStrings.LookupString(-896257541)] = leftSplitPanel.Width;
            dr[EmbeddedStrings.LookupString(-896257584)] = footerPanel.Width;
            dr[EmbeddedStrings.LookupString(-896257616)] = bottomPanel.Width;

            if (tspbStatus.Value < tspbStatus.Maximum)
            {
                tspbStatus.Value += 1;
            }

            dr[EmbeddedStrings.LookupString(-896257642)] = colorScheme.GetDetailHeight();
            dr[EmbeddedStrings.LookupString(-896257649)] = colorScheme.GetLeftPanelWidth();

            if (tspbStatus.Value < tspbStatus.Maximum)
            {
                tspbStatus.Value += 1;
            }

            dr[EmbeddedStrings.LookupString(-896258493)] = detailView.GetBottomPanelHeight();
            dr[EmbeddedStrings.LookupString(-896258503)] = detailView.GetLeftPanelWidth();
            // These getters capture the detail view's splitter sizes, tree selection and grid
            // layout, so they can be applied again when the workspace is loaded next time.
            dr[EmbeddedStrings.LookupString(-896258537)] = detailView.GetTreeSelection();
            dr[EmbeddedStrings.LookupString(-896258429)] = detailView.GetDetailsOffset();
            dr[EmbeddedStrings.LookupString(-896258188)] = detailView.GetDetailsLevel();
            dr[EmbeddedStrings.LookupString(-896258195)] = detailView.GetDetailsWidth();
            dr[EmbeddedStrings.LookupString(-896258240)] = detailView.GetDetailsRowHeight();
            dr[EmbeddedStrings.LookupString(-896258248)] = detailView.GetGridFirstColumn();
            dr[EmbeddedStrings.LookupString(-896258259)] = detailView.GetGridSecondColumn();

            if (tspbStatus.Value < tspbStatus.Maximum)
            {
                tspbStatus.Value += 1;
            }

            dr[EmbeddedStrings.LookupString(-896258304)] = historyList.LeftPanelWidth();
            dr[EmbeddedStrings.LookupString(-896258065)] = historyList.BottomPanelHeight();
            dr[EmbeddedStrings.LookupString(-896258128)] = historyList.RightPanelWidth();
            dr[EmbeddedStrings.LookupString(-896258175)] = historyList.DetailPanelWidth();
            dr[EmbeddedStrings.LookupString(-896258136)] = historyList.RightTabIndex();

            if (tspbStatus.Value < tspbStatus.Maximum)
            {
                tspbStatus.Value += 1;
            }

            dr[EmbeddedStrings.LookupString(-896258975)] = colorTheme.TopPanelHeight;
            dr[EmbeddedStrings.LookupString(-896258981)] = colorTheme.TreePanelWidth;
            dr[EmbeddedStrings.LookupString(-896259000)] = colorTheme.ListPanelWidth;
            dr[EmbeddedStrings.LookupString(-896259038)] = colorTheme.SecondListWidth;
            if (tspbStatus.Value < tspbStatus.Maximum)
            {
                tspbStatus.Value += 1;
            }

            dr[EmbeddedStrings.LookupString(-896259052)] = printer.GetTreeWidth();
            dr[EmbeddedStrings.LookupString(-896259058)] = printer.GetDetailWidth();
            dr[EmbeddedStrings.LookupString(-896258844)] = printer.GetListHeight();
            if (tspbStatus.Value < tspbStatus.Maximum)
            {
                tspbStatus.Value += 1;
            }

            // Only optionsStore's page size is stored for that panel.
            dr[EmbeddedStrings.LookupString(-896258878)] = optionsStore.GetPageSize();
            if (tspbStatus.Value < tspbStatus.Maximum)
            {
                tspbStatus.Value += 1;
            }

            dr[EmbeddedStrings.LookupString(-896258632)] = detailView.GetSelectedTabIndex();
            dr[EmbeddedStrings.LookupString(-896258670)] = historyList.BottomTabIndex();
            dr[EmbeddedStrings.LookupString(-896258683)] = historyList.ShowMonthView();
            dr[EmbeddedStrings.LookupString(-896259464)] = colorTheme.SelectedTabIndex;

            if (tspbStatus.Value < tspbStatus.Maximum)
            {
                tspbStatus.Value += 1;
            }

            // These are the expanded bounds and the active tab held by windowManager. The tab
            // value is stored as an int.
            dr[EmbeddedStrings.LookupString(-896259502)] = windowManager.GetExpandedTop();
            dr[EmbeddedStrings.LookupString(-896259515)] = windowManager.GetExpandedLeft();
            dr[EmbeddedStrings.LookupString(-896259521)] = windowManager.GetExpandedWidth();
            dr[EmbeddedStrings.LookupString(-896259567)] = windowManager.GetExpandedHeight();
            dr[EmbeddedStrings.LookupString(-896259574)] = (int)windowManager.GetActiveTab();

            if (tspbStatus.Value < tspbStatus.Maximum)
            {
                tspbStatus.Value += 1;
            }

            dr[EmbeddedStrings.LookupString(-896258713)] = logPanel.GetSavedWidth();
            dr[EmbeddedStrings.LookupString(-896258750)] = listPanel.LeftPanelWidth;
            dr[EmbeddedStrings.LookupString(-896258754)] = listPanel.BottomPanelHeight;
            dr[EmbeddedStrings.LookupString(-896258794)] = listPanel.ShowDetails;
            dr[EmbeddedStrings.LookupString(-896258807)] = listForm.GetEditor().GetPanelWidth();


            if (tspbStatus.Value < tspbStatus.Maximum)
            {
                tspbStatus.Value += 1;
            }

            // Clearing first means each save leaves exactly the seven rows added below, and rows
            // from an earlier load or save are dropped.
            detailTable.Rows.Clear();

            // All states, visibility flags and bounds are read into locals before any row is
            // built. Each child window's row is then filled from one consistent snapshot.
            System.Windows.Forms.FormWindowState formWindowState1 = chartPanel.WindowState;
            System.Windows.Forms.FormWindowState formWindowState2 = browseForm.WindowState;
            System.Windows.Forms.FormWindowState formWindowState3 = listForm.WindowState;
            System.Windows.Forms.FormWindowState formWindowState4 = listPanel.WindowState;
            System.Windows.Forms.FormWindowState formWindowState5 = logPanel.WindowState;
            System.Windows.Forms.FormWindowState formWindowState6 = resultsForm.WindowState;

            bool flag1 = chartPanel.Visible;
            bool flag2 = browseForm.Visible;
            bool flag3 = listForm.Visible;
            bool flag4 = listPanel.Visible;
            bool flag5 = logPanel.Visible;
            bool flag6 = resultsForm.Visible;
            bool flag7 = dateRange.Visible;

            int num1 = chartPanel.Top;
            int num2 = chartPanel.Left;
            int num3 = chartPanel.Width;
            int num4 = chartPanel.Height;
            // For a child window that is minimized or maximized, RestoreBounds gives its
            // normal-state frame. For example, a maximized chartPanel records its normal size, not
            // the full-screen size.
            if (formWindowState1 != System.Windows.Forms.FormWindowState.Normal)
            {
                num1 = chartPanel.RestoreBounds.Top;
                num2 = chartPanel.RestoreBounds.Left;
                num3 = chartPanel.RestoreBounds.Width;
                num4 = chartPanel.RestoreBounds.Height;
            }

            int num5 = browseForm.Top;
            int num6 = browseForm.Left;
            int num7 = browseForm.Width;
            int num8 = browseForm.Height;
            if (formWindowState2 != System.Windows.Forms.FormWindowState.Normal)
            {
                num5 = browseForm.RestoreBounds.Top;
                num6 = browseForm.RestoreBounds.Left;
                num7 = browseForm.RestoreBounds.Width;
                num8 = browseForm.RestoreBounds.Height;
            }
            int num9 = listForm.Top;
            int num10 = listForm.Left;
            int num11 = listForm.Width;
            int num12 = listForm.Height;
            if (formWindowState3 != System.Windows.Forms.FormWindowState.Normal)
            {
                num9 = listForm.RestoreBounds.Top;
                num10 = listForm.RestoreBounds.Left;
                num11 = listForm.RestoreBounds.Width;
                num12 = listForm.RestoreBounds.Height;
            }

            int num13 = listPanel.Top;
            int num14 = listPanel.Left;
            int num15 = listPanel.Width;
            int num16 = listPanel.Height;
            if (formWindowState4 != System.Windows.Forms.FormWindowState.Normal)
            {
                num13 = listPanel.RestoreBounds.Top;
                num14 = listPanel.RestoreBounds.Left;
                num15 = listPanel.RestoreBounds.Width;
                num16 = listPanel.RestoreBounds.Height;
            }

            int num17 = logPanel.Top;
            int num18 = logPanel.Left;
            int num19 = logPanel.Width;
            int num20 = logPanel.Height;
            if (formWindowState5 != System.Windows.Forms.FormWindowState.Normal)
            {
                num17 = logPanel.RestoreBounds.Top;
                num18 = logPanel.RestoreBounds.Left;
                num19 = logPanel.RestoreBounds.Width;
                num20 = logPanel.RestoreBounds.Height;
            }
            int num21 = resultsForm.Top;
            int num22 = resultsForm.Left;
            int num23 = resultsForm.Width;
            int num24 = resultsForm.Height;
            if (formWindowState6 != System.Windows.Forms.FormWindowState.Normal)
            {
                num21 = resultsForm.RestoreBounds.Top;
                num22 = resultsForm.RestoreBounds.Left;
                num23 = resultsForm.RestoreBounds.Width;
                num24 = resultsForm.RestoreBounds.Height;
            }

            // dateRange bounds are taken directly, with no state check, and its state column is
            // written as 0 further down.
            int num25 = dateRange.Top;
            int num26 = dateRange.Left;
            int num27 = dateRange.Width;
            int num28 = dateRange.Height;

            // Each row is keyed by a ThemeCatalog identifier in its name column. It reuses the
            // main row's column keys for Top, Left, Width, Height and state, plus one visibility
            // column.
            DataRow dataRow1 = detailTable.NewRow();
            dataRow1[EmbeddedStrings.LookupString(-896206348)] = ThemeCatalog.LogPath;
            dataRow1[EmbeddedStrings.LookupString(-896257879)] = num1;
            dataRow1[EmbeddedStrings.LookupString(-896257860)] = num2;
            dataRow1[EmbeddedStrings.LookupString(-896257897)] = num3;
            dataRow1[EmbeddedStrings.LookupString(-896237570)] = num4;
            dataRow1[EmbeddedStrings.LookupString(-896257917)] = (int)formWindowState1;
            dataRow1[EmbeddedStrings.LookupString(-896259417)] = flag1;

            DataRow dataRow2 = detailTable.NewRow();
            dataRow2[EmbeddedStrings.LookupString(-896206348)] = ThemeCatalog.LogTag;
            dataRow2[EmbeddedStrings.LookupString(-896257879)] = num5;
            dataRow2[EmbeddedStrings.LookupString(-896257860)] = num6;
            dataRow2[EmbeddedStrings.LookupString(-896257897)] = num7;
            dataRow2[EmbeddedStrings.LookupString(-896237570)] = num8;
            dataRow2[EmbeddedStrings.LookupString(-896257917)] = (int)formWindowState2;
            dataRow2[EmbeddedStrings.LookupString(-896259417)] = flag2;

            DataRow dataRow3 = detailTable.NewRow();
            dataRow3[EmbeddedStrings.LookupString(-896206348)] = ThemeCatalog.LogHeader;
            dataRow3[EmbeddedStrings.LookupString(-896257879)] = num9;
            dataRow3[EmbeddedStrings.LookupString(-896257860)] = num10;
            dataRow3[EmbeddedStrings.LookupString(-896257897)] = num11;
            dataRow3[EmbeddedStrings.LookupString(-896237570)] = num12;
            dataRow3[EmbeddedStrings.LookupString(-896257917)] = (int)formWindowState3;
            dataRow3[EmbeddedStrings.LookupString(-896259417)] = flag3;

            DataRow dataRow4 = detailTable.NewRow();
            dataRow4[EmbeddedStrings.LookupString(-896206348)] = ThemeCatalog.LogFooter;
            dataRow4[EmbeddedStrings.LookupString(-896257879)] = num13;
            dataRow4[EmbeddedStrings.LookupString(-896257860)] = num14;
            dataRow4[EmbeddedStrings.LookupString(-896257897)] = num15;
            dataRow4[EmbeddedStrings.LookupString(-896237570)] = num16;
            dataRow4[EmbeddedStrings.LookupString(-896257917)] = (int)formWindowState4;
            dataRow4[EmbeddedStrings.LookupString(-896259417)] = flag4;

            DataRow dataRow5 = detailTable.NewRow();
            dataRow5[EmbeddedStrings.LookupString(-896206348)] = ThemeCatalog.ThreadName;
            dataRow5[EmbeddedStrings.LookupString(-896257879)] = num17;
            dataRow5[EmbeddedStrings.LookupString(-896257860)] = num18;
            dataRow5[EmbeddedStrings.LookupString(-896257897)] = num19;
            dataRow5[EmbeddedStrings.LookupString(-896237570)] = num20;
            dataRow5[EmbeddedStrings.LookupString(-896257917)] = (int)formWindowState5;
            dataRow5[EmbeddedStrings.LookupString(-896259417)] = flag5;

            DataRow dataRow6 = detailTable.NewRow();
            dataRow6[EmbeddedStrings.LookupString(-896206348)] = ThemeCatalog.ThreadPrefix;
            dataRow6[EmbeddedStrings.LookupString(-896257879)] = num21;
            dataRow6[EmbeddedStrings.LookupString(-896257860)] = num22;
            dataRow6[EmbeddedStrings.LookupString(-896257897)] = num23;
            dataRow6[EmbeddedStrings.LookupString(-896237570)] = num24;
            dataRow6[EmbeddedStrings.LookupString(-896257917)] = (int)formWindowState6;
            dataRow6[EmbeddedStrings.LookupString(-896259417)] = flag6;

            DataRow dataRow7 = detailTable.NewRow();
            dataRow7[EmbeddedStrings.LookupString(-896206348)] = ThemeCatalog.TaskName;
            dataRow7[EmbeddedStrings.LookupString(-896257879)] = num25;
            dataRow7[EmbeddedStrings.LookupString(-896257860)] = num26;
            dataRow7[EmbeddedStrings.LookupString(-896257897)] = num27;
            dataRow7[EmbeddedStrings.LookupString(-896237570)] = num28;
            // The value 0x0 is FormWindowState.Normal's numeric value.
            dataRow7[EmbeddedStrings.LookupString(-896257917)] = 0x0;
            dataRow7[EmbeddedStrings.LookupString(-896259417)] = flag7;

            // NewRow only creates a detached row with the table's schema, and the rows join
            // detailTable only when they are added here.
            detailTable.Rows.Add(dataRow1);
            detailTable.Rows.Add(dataRow2);
            detailTable.Rows.Add(dataRow3);
            detailTable.Rows.Add(dataRow4);
            detailTable.Rows.Add(dataRow5);
            detailTable.Rows.Add(dataRow6);
            detailTable.Rows.Add(dataRow7);

            if (tspbStatus.Value < tspbStatus.Maximum)
            {
                tspbStatus.Value += 1;
            }

            string dataFileName = GetWorkspacePath();

            try
            {
                // An UnauthorizedAccessException during the write is caught and only its message
                // is read into a local, so the method still returns true without saving. Other
                // exceptions leave through the finally block.
                AppUtilities.WriteDataSetToFile(dataFileName, exportDataSet);
            }
            catch (UnauthorizedAccessException ex)
            {
                string message = ex.Message;
            }
        }
        finally
        {
            // The progress bar is hidden whether the save finished or threw.
            tspbStatus.Visible = false;
        }
        return true;
    }

    /// <summary>
    /// Builds the workspace file path from the application data directory, ThemeCatalog.ObjectLabel
    /// and ThemeCatalog.ValueName by plain concatenation. No separator is added, so any separator
    /// must come from those values. Load and save both call this method, so they use the same file.
    /// </summary>
    private string GetWorkspacePath()
    {
        string ApplicationDataPath = AppUtilities.GetAppDataDirectory();
        string filename = ApplicationDataPath + ThemeCatalog.ObjectLabel + ThemeCatalog.ValueName;
        return filename;
    }
}
