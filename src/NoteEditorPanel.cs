public sealed partial class NoteEditorPanel : System.Windows.Forms.UserControl
{
    #region Fields

    /// <summary>
    /// The RichTextBox inside richTextEditor, fetched once in the constructor. OnEditorTextChanged,
    /// OnLeafNodeSelected and OnNodeCleared read and write its Rtf through this field.
    /// </summary>
    private System.Windows.Forms.RichTextBox editorTextBox;
    /// <summary>
    /// Created in the constructor and filled in again by PreparePrintOptions on every print
    /// request, so each print overwrites the settings of the one before.
    /// </summary>
    private PrintOptions printOptions;
    private Document currentDocument;
    /// <summary>
    /// The last table that was handed in or read back. The Load handler replays it into the tree,
    /// and GetNodeTable refreshes it from the tree view before returning it.
    /// </summary>
    private System.Data.DataTable nodeTable;
    /// <summary>
    /// This field and the next three only cache values. Each getter reloads the value from its
    /// control before returning it, and each setter pushes the value to its control, so the
    /// controls always hold the current state.
    /// </summary>
    private string selectedKey;
    private bool nodeExpanded;
    private string nodeText;
    private int panelWidth;

    #endregion

    #region Constructors

    public NoteEditorPanel()
    {
        // This must run first, because every control field used below is created there and would
        // still be null before it.
        this.InitializeComponent();

        // The inner editor is cached so that later handlers can reach its Rtf without going
        // through richTextEditor each time.
        this.editorTextBox = this.richTextEditor.GetEditor();

        // Setting Fill here overrides the fixed Location and Size from InitializeComponent, so the
        // editor and the tree resize with the panel.
        this.editorPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.richTextEditor.Dock = System.Windows.Forms.DockStyle.Fill;
        // One context menu serves the whole tree. Its items share click handlers with the toolbar
        // buttons below, so both routes run the same code.
        this.nodeTreeView.ContextMenuStrip = this.nodeContextMenu;
        this.nodeTreeView.Dock = System.Windows.Forms.DockStyle.Fill;

        this.nodeTreeView.SetItemLabel(EmbeddedStrings.LookupString(-896217295));
        this.nodeTreeView.SetFolderLabel(EmbeddedStrings.LookupString(-896240000));

        this.nodeTreeView.SetImageList(this.treeImageList);
        this.richTextEditor.Font = new System.Drawing.Font(EmbeddedStrings.LookupString(-896220833), 9);
        this.richTextEditor.SetTabStops(16);

        // Each command is wired twice: once to its toolbar button and once to its menu item. A new
        // command needs both hookups, plus entries in AssignCommandImages and UpdateCommandStates.
        this.addFolderButton.Click += this.OnAddFolderClick;
        this.addItemButton.Click += this.OnAddItemClick;
        this.renameButton.Click += this.OnRenameClick;
        this.deleteButton.Click += this.OnDeleteClick;
        this.moveUpButton.Click += this.OnMoveUpClick;
        this.moveDownButton.Click += this.OnMoveDownClick;

        this.addFolderMenuItem.Click += this.OnAddFolderClick;
        this.addItemMenuItem.Click += this.OnAddItemClick;
        this.renameMenuItem.Click += this.OnRenameClick;
        this.deleteMenuItem.Click += this.OnDeleteClick;
        this.moveUpMenuItem.Click += this.OnMoveUpClick;
        this.moveDownMenuItem.Click += this.OnMoveDownClick;

        // Export has only this menu item and no toolbar button.
        this.exportMenuItem.Click += this.OnExportClick;

        // Every change to the editor's text is copied back into the selected node (see
        // OnEditorTextChanged).
        this.richTextEditor.GetEditor().TextChanged += this.OnEditorTextChanged;

        // Four selection handlers are hooked here. Three of them set the command states for Root,
        // Group or Leaf, while OnNodeCleared empties and disables the editor.
        this.nodeTreeView.AddRootSelectedHandler(this.OnRootNodeSelected);
        this.nodeTreeView.AddItemSelectedHandler(this.OnGroupNodeSelected);
        this.nodeTreeView.AddFolderSelectedHandler(this.OnLeafNodeSelected);
        this.nodeTreeView.AddNodeSelectedHandler(this.OnNodeCleared);

        this.Load += this.NoteEditorPanel_Load;

        // This runs after InitializeComponent, so the images from commandImageList replace the
        // ones loaded from resources there.
        this.AssignCommandImages();
        // This links the formatting toolbar to the editor. InitializeComponent left the toolbar
        // with a null editor.
        this.richTextEditor.BindToolbar(this.formattingToolStrip);

        this.printOptions = new PrintOptions();
        // AddApplied hooks OnPrintRequested, so the editor raises the request and this panel
        // builds and shows the print dialog.
        this.richTextEditor.AddApplied(this.OnPrintRequested);
    }

    #endregion

    #region Properties

    internal Document GetCurrentDocument()
    {
        return this.currentDocument;
    }

    /// <summary>
    /// Setting the document also rebuilds the item image in the tree's image list from it.
    /// </summary>
    internal void SetCurrentDocument(Document document)
    {
        this.currentDocument = document;
        this.UpdateDocumentIcon(this.currentDocument);
    }

    /// <summary>
    /// The document node is the tree's root. Node text, expanded state and table expansion all act
    /// on it.
    /// </summary>
    internal System.Windows.Forms.TreeNode GetDocumentNode()
    {
        return this.nodeTreeView.GetRootNode();
    }

    internal System.Data.DataTable GetNodeTable()
    {
        // The table is read back from the tree view instead of using the stored one, so the field
        // is refreshed on every call.
        this.nodeTable = this.nodeTreeView.GetNodeTable();
        return this.nodeTable;
    }

    internal void SetNodeTable(System.Data.DataTable table)
    {
        // The table is stored before loading so that the Load handler can replay it even if the
        // load below throws.
        this.nodeTable = table;
        // BeginUpdate suppresses redraw while the table is loaded and expanded. The finally makes
        // EndUpdate run even if loading throws; without it the tree would stay frozen.
        try
        {
            this.nodeTreeView.GetTreeView().BeginUpdate();
            this.nodeTreeView.SetNodeTable(this.nodeTable);
            this.nodeTreeView.ExpandFromTable(this.GetDocumentNode(), this.nodeTable);
        }
        finally
        {
            this.nodeTreeView.GetTreeView().EndUpdate();
        }
    }

    internal string GetSelectedKey()
    {
        this.selectedKey = this.nodeTreeView.GetSelectedItemKey();
        return this.selectedKey;
    }

    internal void SetSelectedKey(string key)
    {
        this.selectedKey = key;
        this.nodeTreeView.SelectByKey(this.selectedKey);
        // Selection is done by key. Afterwards the tree view is asked which node ended up
        // selected, so an unknown key simply leaves node null and skips scrolling.
        System.Windows.Forms.TreeNode node = this.nodeTreeView.GetLastSelectedNode();
        if (node != null)
        {
            // EnsureVisible expands the node's parents and scrolls the tree so the restored
            // selection can be seen.
            node.EnsureVisible();
        }
    }

    internal bool GetNodeExpanded()
    {
        this.nodeExpanded = this.GetDocumentNode().IsExpanded;
        return this.nodeExpanded;
    }

    internal void SetNodeExpanded(bool expanded)
    {
        this.nodeExpanded = expanded;
        if (this.nodeExpanded)
        {
            this.GetDocumentNode().Expand();
        }
        else
        {
            this.GetDocumentNode().Collapse();
        }
    }

    internal string GetNodeText()
    {
        this.nodeText = this.GetDocumentNode().Text;
        return this.nodeText;
    }

    internal void SetNodeText(string text)
    {
        this.nodeText = text;
        this.GetDocumentNode().Text = this.nodeText;
    }

    /// <summary>
    /// treePanel is docked left with the splitter beside it, so its width is the split position
    /// between tree and editor.
    /// </summary>
    internal int GetPanelWidth()
    {
        this.panelWidth = this.treePanel.Width;
        return this.panelWidth;
    }

    internal void SetPanelWidth(int width)
    {
        this.panelWidth = width;
        this.treePanel.Width = this.panelWidth;
    }

    internal System.Windows.Forms.Control GetTreeControl()
    {
        return this.nodeTreeView.GetTreeView();
    }

    #endregion

    #region Event Handlers

    /// <summary>
    /// If SetNodeTable ran before the control loaded, the expansion is applied again here. With no
    /// table set, nothing happens.
    /// </summary>
    private void NoteEditorPanel_Load(object sender, System.EventArgs e)
    {

        if (this.nodeTable != null)
        {
            this.nodeTreeView.ExpandFromTable(this.GetDocumentNode(), this.nodeTable);
        }
    }

    /// <summary>
    /// Every handler below has the same shape. It sets the wait cursor and makes one tree view
    /// call. Any exception is shown by AppUtilities.ShowError instead of escaping, and the outer
    /// finally restores the default cursor whether the call succeeds, throws or returns early.
    /// </summary>
    private void OnAddFolderClick(object sender, System.EventArgs e)
    {
        try
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                // Passing false here, and true in OnAddItemClick, is the only difference between
                // the two add commands.
                this.nodeTreeView.AddNode(false);
            }
            catch (System.Exception ex)
            {
                AppUtilities.ShowError(this, ex);
            }
        }
        finally
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }

    private void OnAddItemClick(object sender, System.EventArgs e)
    {
        try
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                this.nodeTreeView.AddNode(true);
            }
            catch (System.Exception ex)
            {
                AppUtilities.ShowError(this, ex);
            }
        }
        finally
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }

    private void OnRenameClick(object sender, System.EventArgs e)
    {
        try
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                // The early return on false still passes through the finally, so the cursor is
                // reset.
                if (!this.nodeTreeView.EditNodeText()) return;
            }
            catch (System.Exception ex)
            {
                AppUtilities.ShowError(this, ex);
            }
        }
        finally
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }

    private void OnDeleteClick(object sender, System.EventArgs e)
    {
        try
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                this.nodeTreeView.DeleteSelected();
            }
            catch (System.Exception ex)
            {
                AppUtilities.ShowError(this, ex);
            }
        }
        finally
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }

    private void OnMoveUpClick(object sender, System.EventArgs e)
    {
        try
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                this.nodeTreeView.MoveSelectedUp();
            }
            catch (System.Exception ex)
            {
                AppUtilities.ShowError(this, ex);
            }
        }
        finally
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }

    private void OnMoveDownClick(object sender, System.EventArgs e)
    {
        try
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                this.nodeTreeView.MoveSelectedDown();
            }
            catch (System.Exception ex)
            {
                AppUtilities.ShowError(this, ex);
            }
        }
        finally
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }

    private void OnExportClick(object sender, System.EventArgs e)
    {
        try
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                // The dialog is disposed in the inner finally on every path, including Cancel and
                // a failed save.
                System.Windows.Forms.SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog();
                try
                {
                    dialog.Filter = ThemeCatalog.HostName;
                    dialog.Title = ThemeCatalog.FontStyle;

                    // Cancel leaves without writing anything.
                    if (System.Windows.Forms.DialogResult.Cancel == dialog.ShowDialog(this)) return;

                    string fileName = dialog.FileName;

                    // The editor's whole content is written to the chosen path. A failure here
                    // reaches ShowError after the dialog has been disposed.
                    this.richTextEditor.GetEditor().SaveFile(fileName);
                }
                finally
                {
                    ((System.IDisposable)dialog).Dispose();
                }
            }
            catch (System.Exception ex)
            {
                AppUtilities.ShowError(this, ex);
            }
        }
        finally
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }

    /// <summary>
    /// This runs on every text change. The selected node's Tag is read as a TextPair, its second
    /// part is replaced by the editor's current RTF, and the pair is stored back on the node, so
    /// each node carries its own text. With no selected node, the edit is not stored anywhere.
    /// </summary>
    private void OnEditorTextChanged(object sender, System.EventArgs e)
    {
        try
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                System.Windows.Forms.TreeNode node = this.nodeTreeView.GetLastSelectedNode();
                if (node != null)
                {
                    TextPair pair = PairReader.CastPair(node.Tag);
                    pair.SetSecondary(this.editorTextBox.Rtf);
                    node.Tag = pair;
                }
            }
            catch (System.Exception ex)
            {
                AppUtilities.ShowError(this, ex);
            }
        }
        finally
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }

    private void OnRootNodeSelected(object sender, System.Windows.Forms.TreeViewEventArgs e)
    {
        try
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                // Only the command states change here; the editor keeps whatever it showed before.
                this.UpdateCommandStates(NodeLevel.Root);
            }
            catch (System.Exception ex)
            {
                AppUtilities.ShowError(this, ex);
            }
        }
        finally
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }
    private void OnGroupNodeSelected(object sender, System.Windows.Forms.TreeViewEventArgs e)
    {
        try
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                this.UpdateCommandStates(NodeLevel.Group);
            }
            catch (System.Exception ex)
            {
                AppUtilities.ShowError(this, ex);
            }
        }
        finally
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }
    private void OnLeafNodeSelected(object sender, System.Windows.Forms.TreeViewEventArgs e)
    {
        try
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                // The node's stored RTF is loaded into the editor and the editor is enabled. The
                // leaf command states then turn both add commands off and turn delete, move and
                // export on.
                this.editorTextBox.Rtf = PairReader.GetSecondaryText(e.Node.Tag);
                this.editorPanel.Enabled = true;
                this.UpdateCommandStates(NodeLevel.Leaf);
            }
            catch (System.Exception ex)
            {
                AppUtilities.ShowError(this, ex);
            }
        }
        finally
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }
    private void OnNodeCleared(object sender, System.Windows.Forms.TreeViewEventArgs e)
    {
        try
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                // The editor is blanked and its panel disabled, so nothing can be typed until
                // another handler loads a node and enables it again.
                this.editorTextBox.Rtf = string.Empty;
                this.editorPanel.Enabled = false;
            }
            catch (System.Exception ex)
            {
                AppUtilities.ShowError(this, ex);
            }
        }
        finally
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }

    /// <summary>
    /// The printout's caption is the selected node's text, or empty when nothing is selected. The
    /// editor's current RTF and font are passed to PreparePrintOptions before the dialog opens.
    /// </summary>
    private void OnPrintRequested(object sender, System.EventArgs e)
    {
        try
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                string caption = string.Empty;
                if (this.nodeTreeView.GetLastSelectedNode() != null)
                {
                    caption = this.nodeTreeView.GetLastSelectedNode().Text;
                }
                this.PreparePrintOptions(caption, this.richTextEditor.GetEditor().Rtf, this.richTextEditor.Font);
                this.printOptions.ShowPrintDialog(this);
            }
            catch (System.Exception ex)
            {
                AppUtilities.ShowError(this, ex);
            }
        }
        finally
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }

    #endregion

    #region Methods

    /// <summary>
    /// Images are looked up by key in commandImageList. Each menu item gets the same key as its
    /// matching button, and export uses a key that no button uses.
    /// </summary>
    private void AssignCommandImages()
    {
        this.addFolderButton.Image = this.commandImageList.Images[EmbeddedStrings.LookupString(-896250219)];
        this.addItemButton.Image = this.commandImageList.Images[EmbeddedStrings.LookupString(-896250505)];
        this.renameButton.Image = this.commandImageList.Images[EmbeddedStrings.LookupString(-896250229)];
        this.deleteButton.Image = this.commandImageList.Images[EmbeddedStrings.LookupString(-896206423)];
        this.moveUpButton.Image = this.commandImageList.Images[EmbeddedStrings.LookupString(-896208593)];
        this.moveDownButton.Image = this.commandImageList.Images[EmbeddedStrings.LookupString(-896208618)];

        this.addFolderMenuItem.Image = this.commandImageList.Images[EmbeddedStrings.LookupString(-896250219)];
        this.addItemMenuItem.Image = this.commandImageList.Images[EmbeddedStrings.LookupString(-896250505)];
        this.renameMenuItem.Image = this.commandImageList.Images[EmbeddedStrings.LookupString(-896250229)];
        this.deleteMenuItem.Image = this.commandImageList.Images[EmbeddedStrings.LookupString(-896206423)];
        this.moveUpMenuItem.Image = this.commandImageList.Images[EmbeddedStrings.LookupString(-896208593)];
        this.moveDownMenuItem.Image = this.commandImageList.Images[EmbeddedStrings.LookupString(-896208618)];
        this.exportMenuItem.Image = this.commandImageList.Images[EmbeddedStrings.LookupString(-896249996)];
    }

    private void UpdateDocumentIcon(Document document)
    {
        StatusPalette.GetStatusColor(document);

        // The old entry is removed before the new one is added, so only one image sits under
        // ItemImageKey. An ImageList lookup by key returns the first match, so a duplicate would
        // hide the new image.
        this.nodeTreeView.GetImageList().Images.RemoveByKey(NodeTreeView.ItemImageKey);

        // A new IconSetComponent is created for each update and builds the image from the document
        // passed in.
        IconSetComponent iconSet = new IconSetComponent();
        System.Drawing.Image image = iconSet.GetDocumentImage(document);
        this.nodeTreeView.GetImageList().Images.Add(NodeTreeView.ItemImageKey, image);
        // The nodes re-read their image keys so they pick up the replaced image.
        this.nodeTreeView.RefreshImageKeys();
    }

    private void UpdateCommandStates(NodeLevel level)
    {
        // With no selected node, every command is disabled, rename included, and level is ignored.
        if (this.nodeTreeView.GetLastSelectedNode() == null)
        {
            this.addFolderButton.Enabled = false;
            this.addItemButton.Enabled = false;
            this.renameButton.Enabled = false;
            this.deleteButton.Enabled = false;
            this.moveUpButton.Enabled = false;
            this.moveDownButton.Enabled = false;

            this.addFolderMenuItem.Enabled = false;
            this.addItemMenuItem.Enabled = false;
            this.renameMenuItem.Enabled = false;
            this.deleteMenuItem.Enabled = false;
            this.moveUpMenuItem.Enabled = false;
            this.moveDownMenuItem.Enabled = false;
            this.exportMenuItem.Enabled = false;
            return;
        }

        // Rename is enabled for any selected node, whatever its level.
        this.renameButton.Enabled = true;
        this.renameMenuItem.Enabled = true;
        // A level that matches no case leaves every command except rename in its previous state.
        switch (level)
        {
            // Root can take new children, but it cannot be deleted, moved or exported.
            case NodeLevel.Root:
                this.addFolderButton.Enabled = true;
                this.addItemButton.Enabled = true;

                this.deleteButton.Enabled = false;
                this.moveUpButton.Enabled = false;
                this.moveDownButton.Enabled = false;

                this.addFolderMenuItem.Enabled = true;
                this.addItemMenuItem.Enabled = true;

                this.deleteMenuItem.Enabled = false;
                this.moveUpMenuItem.Enabled = false;
                this.moveDownMenuItem.Enabled = false;
                this.exportMenuItem.Enabled = false;
                break;

            // Group enables everything except export.
            case NodeLevel.Group:
                this.addFolderButton.Enabled = true;
                this.addItemButton.Enabled = true;

                this.deleteButton.Enabled = true;
                this.moveUpButton.Enabled = true;
                this.moveDownButton.Enabled = true;

                this.addFolderMenuItem.Enabled = true;
                this.addItemMenuItem.Enabled = true;

                this.deleteMenuItem.Enabled = true;
                this.moveUpMenuItem.Enabled = true;
                this.moveDownMenuItem.Enabled = true;
                this.exportMenuItem.Enabled = false;
                break;

            // Leaf turns both add commands off and is the only level that enables export.
            case NodeLevel.Leaf:
                this.addFolderButton.Enabled = false;
                this.addItemButton.Enabled = false;

                this.deleteButton.Enabled = true;
                this.moveUpButton.Enabled = true;
                this.moveDownButton.Enabled = true;

                this.addFolderMenuItem.Enabled = false;
                this.addItemMenuItem.Enabled = false;

                this.deleteMenuItem.Enabled = true;
                this.moveUpMenuItem.Enabled = true;
                this.moveDownMenuItem.Enabled = true;
                this.exportMenuItem.Enabled = true;
                break;
        }
    }

    private void PreparePrintOptions(string caption, string rtf, System.Drawing.Font font)
    {
        // The constructor already creates printOptions, so this guard only matters if the field
        // has been cleared.
        if (this.printOptions == null)
        {
            this.printOptions = new PrintOptions();
        }
        // Content is sent as RTF, so the printout keeps the editor's formatting. The editor's font
        // is used for the header.
        this.printOptions.SetContentFormat(ContentFormat.Rtf);
        this.printOptions.SetHeaderFont(font);
        this.printOptions.SetContentRtf(rtf);
        this.printOptions.SetCaption(caption);
        this.printOptions.SetFooter(EmbeddedStrings.LookupString(-896246962));

        // All five paddings share one ThemeCatalog value and all four margins share another, so
        // changing either constant changes every side at once.
        this.printOptions.SetAlignment(PrintAlignment.Center);
        this.printOptions.SetTopPadding(ThemeCatalog.DefaultOpacity);
        this.printOptions.SetRightPadding(ThemeCatalog.DefaultOpacity);
        this.printOptions.SetFooterPadding(ThemeCatalog.DefaultOpacity);
        this.printOptions.SetBottomPadding(ThemeCatalog.DefaultOpacity);
        this.printOptions.SetLeftPadding(ThemeCatalog.DefaultOpacity);

        this.printOptions.SetMargins(new System.Drawing.Printing.Margins(ThemeCatalog.DefaultTimeout,
                                                                         ThemeCatalog.DefaultTimeout,
                                                                         ThemeCatalog.DefaultTimeout,
                                                                         ThemeCatalog.DefaultTimeout));
    }
    #endregion

    #region Disposing

    /// <summary>
    /// components owns the two image lists and the context menu, which were created with it in
    /// InitializeComponent. The other controls are children of this control and are disposed
    /// through the base call.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    #endregion
}
