using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

internal sealed class NodeTreeControl : UserControl
{
    /// <summary>
    /// Raised by DeleteSelected after the confirmed node has been removed, with that node in the
    /// event arguments; RemoveNodesByKeys removes nodes without raising it.
    /// </summary>
    private TreeViewEventHandler nodeDeleted;
    /// <summary>
    /// Raised from TreeViewAfterSelect when the newly selected node is rootNode itself, right after
    /// nodeSelected.
    /// </summary>
    private TreeViewEventHandler rootNodeSelected;
    /// <summary>
    /// Raised from TreeViewAfterSelect for a selected node that is neither a folder nor rootNode,
    /// right after nodeSelected.
    /// </summary>
    private TreeViewEventHandler itemSelected;
    /// <summary>
    /// Raised from TreeViewAfterSelect when the selected node's ImageKey equals FolderImageKey;
    /// nodeSelected is not raised in that case.
    /// </summary>
    private TreeViewEventHandler folderSelected;
    /// <summary>
    /// Raised for every selection that is not a folder, rootNode included, before rootNodeSelected
    /// or itemSelected.
    /// </summary>
    private TreeViewEventHandler nodeSelected;
    /// <summary>
    /// Raised from TreeViewAfterLabelEdit for a folder, after the accepted label has been written
    /// to the node's text.
    /// </summary>
    private NodeLabelEditEventHandler folderLabelEdited;
    /// <summary>
    /// Raised from TreeViewAfterLabelEdit when the edited node's ImageKey equals RootImageKey;
    /// nodes with ItemImageKey raise no label event.
    /// </summary>
    private NodeLabelEditEventHandler rootLabelEdited;
    /// <summary>
    /// The DataTable handed in through Table2. The same instance is cleared and rewritten by
    /// SaveTreeToTable, so the caller's table changes whenever the tree is saved; while it is null,
    /// saving and loading do nothing.
    /// </summary>
    private System.Data.DataTable table;

    /// <summary>
    /// Changed only by the constructor and IsDirty2; none of the tree edits in this class set it.
    /// </summary>
    private bool isDirty;
    /// <summary>
    /// Last answer of RootSelected2; the getter recomputes it from the live selection on every
    /// call, so the stored value is not relied on.
    /// </summary>
    private bool rootSelected;

    /// <summary>
    /// The fixed top-level node; the nodes this control adds all go beneath it, it cannot be
    /// deleted or moved, and SaveTreeToTable writes no row for it.
    /// </summary>
    private System.Windows.Forms.TreeNode rootNode;

    /// <summary>
    /// Appended to a looked-up text to name each node that AddItemNode creates; changing it affects
    /// only later additions.
    /// </summary>
    private string newNodePrefix;
    /// <summary>
    /// Read and written only through Caption2.
    /// </summary>
    private string caption;
    /// <summary>
    /// The selection as of the last CaptureSelectedNode call; it does not follow later selection
    /// changes.
    /// </summary>
    private System.Windows.Forms.TreeNode capturedNode;

    /// <summary>
    /// Disabled blocks every drag and drop, MoveOnly allows only Move, and CopyOrMove also allows
    /// Copy while the Ctrl key is held; the constructor starts it at MoveOnly.
    /// </summary>
    private DragMode dragMode;
    /// <summary>
    /// Decides where a drop may land: on a node, on empty space (which adds the clone under
    /// rootNode), or either; the constructor starts it at NodeOnly.
    /// </summary>
    private DropPlacement dropPosition;
    /// <summary>
    /// Raised by HandleItemDrag once a drag that created a node finishes with Copy or Move.
    /// </summary>
    private EventQueueHandler treeChanged;

    /// <summary>
    /// Set by TreeViewDragDrop while DoDragDrop is still running and read by HandleItemDrag after
    /// it returns; with droppedNode and dropTarget it carries the drop result between the two
    /// handlers.
    /// </summary>
    private bool dropCreatedNode;
    /// <summary>
    /// The clone inserted by the last drop, passed on as the Node of the treeChanged arguments and
    /// cleared when each drag ends.
    /// </summary>
    private TreeNode droppedNode;
    /// <summary>
    /// Where the clone went: the target TreeNode for a drop onto a node, or the TreeView itself for
    /// a drop on empty space under rootNode.
    /// </summary>
    private object dropTarget;

    private System.ComponentModel.IContainer components;
    private TreeView treeView1;
    private ImageList imageList1;

    /// <summary>
    /// These three keys are compared with a node's ImageKey to tell node kinds apart, and
    /// LoadTreeFromTable restores each node's key from its saved row, so a node's kind survives a
    /// save and load.
    /// </summary>
    internal static readonly string RootImageKey = EmbeddedStrings.LookupString(-896217316);
    internal static readonly string ItemImageKey = EmbeddedStrings.LookupString(-896208578);
    internal static readonly string FolderImageKey = EmbeddedStrings.LookupString(-896217335);

    /// <summary>
    /// Builds the control with rootNode as its only node. The styles give a double-buffered,
    /// user-painted surface that can take a transparent back color.
    /// </summary>
    public NodeTreeControl()
    {
        this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        this.SetStyle(ControlStyles.UserPaint, true);
        this.SetStyle(ControlStyles.ResizeRedraw, true);
        this.SetStyle(ControlStyles.DoubleBuffer, true);
        this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);

        InitializeComponent();

        treeView1.Dock = DockStyle.Fill;
        // Keeps the highlight on the selected node when focus moves elsewhere, which matters
        // because the commands all act on treeView1.SelectedNode.
        treeView1.HideSelection = false;

        // The separator TreeView uses when it builds a node's FullPath; BuildNodePath does not use
        // it and joins indices with ThemeCatalog.ButtonTag instead.
        treeView1.PathSeparator = ThemeCatalog.CookieName;

        treeView1.ImageList = imageList1;

        // Label editing must be on for the BeginEdit calls in AddItemNode, BeginLabelEdit and
        // TreeViewKeyDown to open an editor.
        treeView1.LabelEdit = true;

        isDirty = false;

        newNodePrefix = EmbeddedStrings.LookupString(-896217295);
        caption = EmbeddedStrings.LookupString(-896217312);

        // rootNode is the first top-level node, so its Index is 0 and every path BuildNodePath
        // builds for a node under it starts with that index.
        rootNode = treeView1.Nodes.Add(EmbeddedStrings.LookupString(-896217327));

        rootNode.ImageKey = RootImageKey;
        rootNode.SelectedImageKey = RootImageKey;

        // rootNode gets a TextHolder3 of its own, so TextExtractor calls on rootNode.Tag, as in
        // GetSelectedKey, have a holder to read.
        TextHolder3 rootCategoryTablePack = new TextHolder3();
        rootNode.Tag = rootCategoryTablePack;

        dragMode = DragMode.MoveOnly;
        dropPosition = DropPlacement.NodeOnly;

        dropCreatedNode = false;
        droppedNode = null;

        dropTarget = null;

        // Catch the selects.
        treeView1.AfterSelect += new TreeViewEventHandler(TreeViewAfterSelect);
    }


    /// <summary>
    /// Attaches a handler to nodeDeleted without a lock. Each pass reads the current delegate,
    /// builds the combined one, and CompareExchange stores it only if the field still holds the
    /// value that was read; if another thread changed it meanwhile, the newer value it returns is
    /// used and the loop retries, so no concurrent add or remove is lost.
    /// </summary>
    internal void AddNodeDeleted(TreeViewEventHandler value)
    {
        TreeViewEventHandler handler = this.nodeDeleted;
        TreeViewEventHandler newInternalHandler;
        do
        {
            newInternalHandler = handler;
            // Combining with a null current value yields value alone, so the first handler needs
            // no special case.
            TreeViewEventHandler newhandler = (TreeViewEventHandler)Delegate.Combine(newInternalHandler, value);
            handler = System.Threading.Interlocked.CompareExchange(ref nodeDeleted, newhandler, newInternalHandler);
        }
        while ((object)handler != (object)newInternalHandler);
    }

    /// <summary>
    /// Detaches a handler with the same retry loop; Delegate.Remove drops the last matching entry,
    /// and removing the only handler leaves the field null, which the raising code tests before
    /// calling.
    /// </summary>
    internal void RemoveNodeDeleted(TreeViewEventHandler value)
    {
        TreeViewEventHandler handler = this.nodeDeleted;
        TreeViewEventHandler newInternalHandler;
        do
        {
            newInternalHandler = handler;
            TreeViewEventHandler newhandler = (TreeViewEventHandler)Delegate.Remove(newInternalHandler, value);
            handler = System.Threading.Interlocked.CompareExchange(ref nodeDeleted, newhandler, newInternalHandler);
        }
        while ((object)handler != (object)newInternalHandler);
    }


    /// <summary>
    /// Same compare-and-retry attach as AddNodeDeleted, applied to rootNodeSelected.
    /// </summary>
    internal void AddRootNodeSelected(TreeViewEventHandler value)
    {
        TreeViewEventHandler handler = this.rootNodeSelected;
        TreeViewEventHandler newInternalHandler;
        do
        {
            newInternalHandler = handler;
            TreeViewEventHandler newhandler = (TreeViewEventHandler)Delegate.Combine(newInternalHandler, value);
            handler = System.Threading.Interlocked.CompareExchange(ref rootNodeSelected, newhandler, newInternalHandler);
        }
        while ((object)handler != (object)newInternalHandler);
    }

    /// <summary>
    /// Same compare-and-retry detach, applied to rootNodeSelected.
    /// </summary>
    internal void RemoveRootNodeSelected(TreeViewEventHandler value)
    {
        TreeViewEventHandler handler = this.rootNodeSelected;
        TreeViewEventHandler newInternalHandler;
        do
        {
            newInternalHandler = handler;
            TreeViewEventHandler newhandler = (TreeViewEventHandler)Delegate.Remove(newInternalHandler, value);
            handler = System.Threading.Interlocked.CompareExchange(ref rootNodeSelected, newhandler, newInternalHandler);
        }
        while ((object)handler != (object)newInternalHandler);
    }
    

    /// <summary>
    /// Same compare-and-retry attach, applied to itemSelected.
    /// </summary>
    internal void AddItemSelected(TreeViewEventHandler value)
    {
        TreeViewEventHandler handler = this.itemSelected;
        TreeViewEventHandler newInternalHandler;
        do
        {
            newInternalHandler = handler;
            TreeViewEventHandler newhandler = (TreeViewEventHandler)Delegate.Combine(newInternalHandler, value);
            handler = System.Threading.Interlocked.CompareExchange(ref itemSelected, newhandler, newInternalHandler);
        }
        while ((object)handler != (object)newInternalHandler);
    }

    /// <summary>
    /// Same compare-and-retry detach, applied to itemSelected.
    /// </summary>
    internal void RemoveItemSelected(TreeViewEventHandler value)
    {
        TreeViewEventHandler handler = this.itemSelected;
        TreeViewEventHandler newInternalHandler;
        do
        {
            newInternalHandler = handler;
            TreeViewEventHandler newhandler = (TreeViewEventHandler)Delegate.Remove(newInternalHandler, value);
            handler = System.Threading.Interlocked.CompareExchange(ref itemSelected, newhandler, newInternalHandler);
        }
        while ((object)handler != (object)newInternalHandler);
    }


    /// <summary>
    /// Same compare-and-retry attach, applied to folderSelected.
    /// </summary>
    internal void AddFolderSelected(TreeViewEventHandler value)
    {
        TreeViewEventHandler handler = this.folderSelected;
        TreeViewEventHandler newInternalHandler;
        do
        {
            newInternalHandler = handler;
            TreeViewEventHandler newhandler = (TreeViewEventHandler)Delegate.Combine(newInternalHandler, value);
            handler = System.Threading.Interlocked.CompareExchange(ref folderSelected, newhandler, newInternalHandler);
        }
        while ((object)handler != (object)newInternalHandler);
    }

    /// <summary>
    /// Same compare-and-retry detach, applied to folderSelected.
    /// </summary>
    internal void RemoveFolderSelected(TreeViewEventHandler value)
    {
        TreeViewEventHandler handler = this.folderSelected;
        TreeViewEventHandler newInternalHandler;
        do
        {
            newInternalHandler = handler;
            TreeViewEventHandler newhandler = (TreeViewEventHandler)Delegate.Remove(newInternalHandler, value);
            handler = System.Threading.Interlocked.CompareExchange(ref folderSelected, newhandler, newInternalHandler);
        }
        while ((object)handler != (object)newInternalHandler);
    }


    /// <summary>
    /// Same compare-and-retry attach, applied to nodeSelected.
    /// </summary>
    internal void AddNodeSelected(TreeViewEventHandler value)
    {
        TreeViewEventHandler handler = this.nodeSelected;
        TreeViewEventHandler newInternalHandler;
        do
        {
            newInternalHandler = handler;
            TreeViewEventHandler newhandler = (TreeViewEventHandler)Delegate.Combine(newInternalHandler, value);
            handler = System.Threading.Interlocked.CompareExchange(ref nodeSelected, newhandler, newInternalHandler);
        }
        while ((object)handler != (object)newInternalHandler);
    }

    /// <summary>
    /// Same compare-and-retry detach, applied to nodeSelected.
    /// </summary>
    internal void RemoveNodeSelected(TreeViewEventHandler value)
    {
        TreeViewEventHandler handler = this.nodeSelected;
        TreeViewEventHandler newInternalHandler;
        do
        {
            newInternalHandler = handler;
            TreeViewEventHandler newhandler = (TreeViewEventHandler)Delegate.Remove(newInternalHandler, value);
            handler = System.Threading.Interlocked.CompareExchange(ref nodeSelected, newhandler, newInternalHandler);
        }
        while ((object)handler != (object)newInternalHandler);
    }

    /// <summary>
    /// Same compare-and-retry attach, for the folderLabelEdited handlers of type
    /// NodeLabelEditEventHandler.
    /// </summary>
    internal void AddFolderLabelEdited(NodeLabelEditEventHandler value)
    {
        NodeLabelEditEventHandler handler = this.folderLabelEdited;
        NodeLabelEditEventHandler newInternalHandler;
        do
        {
            newInternalHandler = handler;
            NodeLabelEditEventHandler newhandler = (NodeLabelEditEventHandler)Delegate.Combine(newInternalHandler, value);
            handler = System.Threading.Interlocked.CompareExchange(ref folderLabelEdited, newhandler, newInternalHandler);
        }
        while ((object)handler != (object)newInternalHandler);
    }

    /// <summary>
    /// Same compare-and-retry detach, applied to folderLabelEdited.
    /// </summary>
    internal void RemoveFolderLabelEdited(NodeLabelEditEventHandler value)
    {
        NodeLabelEditEventHandler handler = this.folderLabelEdited;
        NodeLabelEditEventHandler newInternalHandler;
        do
        {
            newInternalHandler = handler;
            NodeLabelEditEventHandler newhandler = (NodeLabelEditEventHandler)Delegate.Remove(newInternalHandler, value);
            handler = System.Threading.Interlocked.CompareExchange(ref folderLabelEdited, newhandler, newInternalHandler);
        }
        while ((object)handler != (object)newInternalHandler);
    }
    

    /// <summary>
    /// Same compare-and-retry attach, applied to rootLabelEdited.
    /// </summary>
    internal void AddRootLabelEdited(NodeLabelEditEventHandler value)
    {
        NodeLabelEditEventHandler handler = this.rootLabelEdited;
        NodeLabelEditEventHandler newInternalHandler;
        do
        {
            newInternalHandler = handler;
            NodeLabelEditEventHandler newhandler = (NodeLabelEditEventHandler)Delegate.Combine(newInternalHandler, value);
            handler = System.Threading.Interlocked.CompareExchange(ref rootLabelEdited, newhandler, newInternalHandler);
        }
        while ((object)handler != (object)newInternalHandler);
    }

    /// <summary>
    /// Same compare-and-retry detach, applied to rootLabelEdited.
    /// </summary>
    internal void RemoveRootLabelEdited(NodeLabelEditEventHandler value)
    {
        NodeLabelEditEventHandler handler = this.rootLabelEdited;
        NodeLabelEditEventHandler newInternalHandler;
        do
        {
            newInternalHandler = handler;
            NodeLabelEditEventHandler newhandler = (NodeLabelEditEventHandler)Delegate.Remove(newInternalHandler, value);
            handler = System.Threading.Interlocked.CompareExchange(ref rootLabelEdited, newhandler, newInternalHandler);
        }
        while ((object)handler != (object)newInternalHandler);
    }


    /// <summary>
    /// Returns the inner TreeView itself, not a copy; nodes changed through it are exactly what
    /// SaveTreeToTable and the key searches will see.
    /// </summary>
    public TreeView GetTreeView()
    {
        return treeView1;
    }

    public ImageList Images()
    {
        return imageList1;
    }

    /// <summary>
    /// Swaps the image list and rebinds treeView1 to it. Nodes keep their ImageKey strings, so the
    /// new list needs images stored under the same three keys to show them.
    /// </summary>
    public void Images(ImageList value)
    {
        imageList1 = value;
        treeView1.ImageList = imageList1;

        RefreshNodeImages();
        return;
    }


    /// <summary>
    /// Saves the tree into the table before returning it, so the caller gets rows that match the
    /// current nodes; with no table set it returns null.
    /// </summary>
    public System.Data.DataTable Table2()
    {
        SaveTreeToTable();
        return table;
    }

    /// <summary>
    /// Keeps the given table instance and rebuilds the tree from it at once; a null table leaves
    /// rootNode with no children.
    /// </summary>
    public void Table2(System.Data.DataTable value)
    {
        table = value;

        LoadTreeFromTable();
        return;
    }


    public bool IsDirty2()
    {
        return isDirty;
    }

    public void IsDirty2(bool value)
    {
        isDirty = value;
        return;
    }

    /// <summary>
    /// Recomputes rootSelected from the live selection rather than trusting the stored value, so it
    /// is false when nothing at all is selected.
    /// </summary>
    public bool RootSelected2()
    {
        rootSelected = false;

        if (rootNode ==
            treeView1.SelectedNode)
        {
            rootSelected = true;
        }

        return rootSelected;
    }

    /// <summary>
    /// Passing true selects rootNode, which runs TreeViewAfterSelect and its events; passing false
    /// only stores the flag and leaves the current selection as it is.
    /// </summary>
    public void RootSelected2(bool value)
    {
        rootSelected = value;

        if ((null != rootNode) &&
            (true == rootSelected))
        {
            treeView1.SelectedNode = rootNode;
        }

        return;
    }


    public System.Windows.Forms.TreeNode RootNode2()
    {
        return rootNode;
    }


    /// <summary>
    /// Returns the first tag text of the selected node. With nothing selected it selects rootNode
    /// first, which runs TreeViewAfterSelect and its events before the root's key is read.
    /// </summary>
    internal string GetSelectedKey()
    {
        string key = null;

        if (null == treeView1.SelectedNode)
        {
            treeView1.SelectedNode = rootNode;

            key = TextExtractor.FirstText(rootNode.Tag); // Select Root.
        }
        else
        {
            key = TextExtractor.FirstText(treeView1.SelectedNode.Tag);
        }

        return key;
    }


    /// <summary>
    /// True only when a node is selected and its ImageKey equals FolderImageKey; string == compares
    /// contents, so a key equal in text matches.
    /// </summary>
    internal bool IsFolderSelected()
    {
        bool ok = false;

        TreeNode selNode = treeView1.SelectedNode;

        if (null != selNode)
        {
            if (FolderImageKey == selNode.ImageKey)
            {
                ok = true;
            }
        }

        return ok;
    }


    internal string NewNodePrefix2()
    {
        return newNodePrefix;
    }

    /// <summary>
    /// Takes effect for the next AddItemNode call; names of existing nodes are unchanged.
    /// </summary>
    internal void NewNodePrefix2(string value)
    {
        newNodePrefix = value;
    }


    internal string Caption2()
    {
        return caption;
    }

    internal void Caption2(string value)
    {
        caption = value;
    }


    /// <summary>
    /// Stores and returns the current selection, which may be null; the stored node is not updated
    /// when the selection later moves.
    /// </summary>
    public System.Windows.Forms.TreeNode CaptureSelectedNode()
    {
        capturedNode = treeView1.SelectedNode;
        return capturedNode;
    }

    /// <summary>
    /// Adds a child under the selected node, gives it a fresh key and starts a label edit on it.
    /// With no selection the child goes under rootNode. No node is added under a folder.
    /// </summary>
    internal bool AddItemNode()
    {
        TreeNode tn = treeView1.SelectedNode;
        if (null == tn)
        {
            tn = rootNode;
        }

        // Folders are leaves here: a selected folder refuses the new child, and the method returns
        // false without touching the tree or the table.
        if (FolderImageKey == tn.ImageKey)
        { // No child nodes below a folder.
            return false;
        }

        // The generated name is a looked-up text followed by newNodePrefix.
        string n = string.Empty;
        n = EmbeddedStrings.LookupString(-896217098);
        n +=
            newNodePrefix;

        // Saving first puts every existing node's key into the table, so GetNextValue works on the
        // current tree; the node added next has no tag yet and is not part of that save.
        SaveTreeToTable();

        TreeNode newn = tn.Nodes.Add(n);

        string nodeKey =
            AppUtilities.GetNextValue(table, EmbeddedStrings.LookupString(-896213959));

        TextHolder3 tagHolder =
            new TextHolder3();

        // A plain item's second and third texts start empty; AddFolder and EditNodeProperties are
        // what fill them.
        tagHolder.SetFirstText(nodeKey);
        tagHolder.SetSecondText(string.Empty);
        tagHolder.SetThirdText(string.Empty);

        newn.Tag = tagHolder;

        string imageKey = ItemImageKey;

        newn.ImageKey = imageKey;
        newn.SelectedImageKey = imageKey;

        // The parent is expanded and the new node scrolled into view so the label editor opens
        // where the user can see it.
        if (false == tn.IsExpanded)
        {
            tn.Expand();
        }

        // Selecting the new node runs TreeViewAfterSelect, so nodeSelected and itemSelected fire
        // before the edit begins.
        treeView1.SelectedNode = newn;

        if (false == newn.IsVisible)
        {
            newn.EnsureVisible();
        }

        // The user's chosen name arrives later through TreeViewAfterLabelEdit; until then the node
        // keeps the generated name, and the method returns true before the edit ends.
        newn.BeginEdit();

        return true;
    }

    /// <summary>
    /// Asks for a folder name, key and type in a TextEntryDialog and adds a folder node under the
    /// selected node, so a node must be selected. On Cancel it returns false with both out values
    /// empty and the tree untouched; the dialog is disposed either way.
    /// </summary>
    internal bool AddFolder(out string key, out string type)
    {
        key = string.Empty;
        type = string.Empty;

        string folderName = string.Empty;
        string keyText = string.Empty;
        string typeText = string.Empty;

        TextEntryDialog dlg = new TextEntryDialog();

        try
        {
            dlg.Text = EmbeddedStrings.LookupString(-896219014);
            // The dialog receives the table itself, not a copy.
            dlg.SetDataSource(table);

            if (DialogResult.Cancel ==
                dlg.ShowDialog(this))
            {
                return false;
            }

            folderName =
                dlg.GetTitleText();

            keyText =
                dlg.GetSubtitleText();

            typeText =
                dlg.GetBodyText();
        }
        finally
        {
            (dlg as IDisposable).Dispose();
        }

        TreeNode selected = treeView1.SelectedNode;

        // The node is added before the save while its Tag is still null, so WriteNodeRows writes
        // its row without the three tag values and GetNextValue sees no key for it.
        TreeNode newn = selected.Nodes.Add(folderName);

        SaveTreeToTable();

        string nodeKey =
            AppUtilities.GetNextValue(table, EmbeddedStrings.LookupString(-896213959));

        TextHolder3 tagHolder = new TextHolder3();

        tagHolder.SetFirstText(nodeKey);
        tagHolder.SetSecondText(keyText);
        tagHolder.SetThirdText(typeText);

        newn.Tag = tagHolder;

        string imageKey = FolderImageKey;

        newn.ImageKey = imageKey;
        newn.SelectedImageKey = imageKey;

        // Selecting the folder runs TreeViewAfterSelect, which raises folderSelected.
        treeView1.SelectedNode = newn;

        // The caller gets the dialog's key and type texts, not the generated node key.
        key = keyText;
        type = typeText;

        return true;
    }

    /// <summary>
    /// Lets the user change the selected node's text, key and type in a TextEntryDialog prefilled
    /// from the node; a node must be selected. The node key in the tag's first text is kept, and on
    /// Cancel nothing changes and false is returned.
    /// </summary>
    internal bool EditNodeProperties(out string key, out string type)
    {
        key = string.Empty;
        type = string.Empty;

        TreeNode selected = treeView1.SelectedNode;

        string curName = selected.Text;
        string curKey = TextExtractor.SecondText(selected.Tag);
        string curType = TextExtractor.ThirdText(selected.Tag);

        TextEntryDialog dlg = new TextEntryDialog();

        try
        {
            dlg.Text = EmbeddedStrings.LookupString(-896219055);
            dlg.SetDataSource(table);
            dlg.SetTitleText(curName);

            dlg.SetSubtitleText(curKey);
            dlg.SetBodyText(curType);

            if (DialogResult.Cancel ==
                dlg.ShowDialog(this))
            {
                return false;
            }

            curName =
            dlg.GetTitleText();

            curKey =
                dlg.GetSubtitleText();

            
            curType =
                dlg.GetBodyText();
        }
        finally
        {
            (dlg as IDisposable).Dispose();
        }

        // Setting Text directly does not pass through label editing, so no label-edited event
        // follows this change.
        selected.Text = curName;

        // Make name changes.
        TextHolder3 tagHolder = TextExtractor.Unpack(selected.Tag);

        // The new key and type go into the holder that TextExtractor.Unpack returns for the tag.
        tagHolder.SetSecondText(curKey);
        tagHolder.SetThirdText(curType);

        key = curKey;
        type = curType;

        return true;
    }

    /// <summary>
    /// Opens an in-place editor on the selected node, so a node must be selected. The outcome is
    /// handled in TreeViewAfterLabelEdit; this method returns true before the user finishes.
    /// </summary>
    internal bool BeginLabelEdit()
    {
        TreeNode selected = treeView1.SelectedNode;

        selected.BeginEdit();

        return true;
    }

    /// <summary>
    /// Renames the selected node through a SearchDialog prefilled with its text; a node must be
    /// selected. The new text is set directly, so no label-edit event follows; Cancel returns false
    /// and keeps the old name.
    /// </summary>
    internal bool RenameSelected()
    {
        TreeNode selected = treeView1.SelectedNode;
        string cur = selected.Text;

        SearchDialog dlg = new SearchDialog();

        try
        {
            dlg.Text = EmbeddedStrings.LookupString(-896217119);
            dlg.SetCaption(cur);

            if (DialogResult.Cancel ==
                dlg.ShowDialog(this))
            {
                return false;
            }

            cur =
                dlg.GetCaption();
        }
        finally
        {
            (dlg as IDisposable).Dispose();
        }

        selected.Text = cur;

        return true;
    }

    /// <summary>
    /// Removes the selected node and everything under it once the user confirms. It returns false
    /// for no selection, for rootNode and for a declined confirmation; only a completed removal
    /// raises nodeDeleted.
    /// </summary>
    internal bool DeleteSelected()
    {
        TreeNode selected = treeView1.SelectedNode;

        if (null == selected)
        {
            return false;
        }

        // No removal of the root.
        if (rootNode ==
            selected)
        {
            return false;
        }
        string n = selected.Text;


        // Build the confirmation text.
        string confirmText = string.Empty;

        // Both kinds of node put the node's text between the same two texts and end with the same
        // closing text; nodes other than folders get three further texts in front of that.
        if (FolderImageKey == selected.ImageKey)
        {
            confirmText +=
                EmbeddedStrings.LookupString(-896217136) +
                n +
                EmbeddedStrings.LookupString(-896217128);

            confirmText +=
                EmbeddedStrings.LookupString(-896211037);
        }
        else
        {
            confirmText +=
                EmbeddedStrings.LookupString(-896217159);

            confirmText +=
                EmbeddedStrings.LookupString(-896217216);

            confirmText +=
                EmbeddedStrings.LookupString(-896212899);

            confirmText +=
                EmbeddedStrings.LookupString(-896217136) +
                n +
                EmbeddedStrings.LookupString(-896217128);

            confirmText +=
                EmbeddedStrings.LookupString(-896211037);
        }

        // Only Cancel stops the removal; any other result from the confirmation goes on to delete.
        if (DialogResult.Cancel ==
            AppUtilities.ConfirmOkCancel(this, confirmText))
        {
            return false;
        }


        // Remove from the view.
        // Removing the node also removes its branches.
        treeView1.Nodes.Remove(selected);

        // The event carries the removed node, which is no longer in the tree but still holds its
        // Tag and children.
        if (null != nodeDeleted)
        {
            TreeViewEventArgs eventArgs =
                new TreeViewEventArgs(selected);

            nodeDeleted(this, eventArgs);
        }

        return true;
    }

    /// <summary>
    /// Removes the nodes with the given keys.
    /// </summary>
    /// <param name="keys">Node keys</param>
    internal void RemoveNodesByKeys(string[] keys)
    {
        // Removes each node whose key matches, without confirmation and without nodeDeleted; keys
        // that match nothing are skipped, and the whole tree is searched again for every key.
        for (int ndx = 0; ndx < keys.Length; ndx++)
        {
            string key = keys[ndx];

            TreeNode selected = FindNodeByKey(key);

            if (null != selected)
            {
                treeView1.Nodes.Remove(selected);
            }
        }
    }

    /// <summary>
    /// Moves the selected node one place up among its siblings. Example: with siblings A, B, C and
    /// B selected at index 1, B is removed and inserted at 0, giving B, A, C. It returns false with
    /// nothing changed for no selection, rootNode, a node without a parent, an only child or the
    /// first sibling.
    /// </summary>
    internal bool MoveSelectedUp()
    {
        try
        {
            // Drawing is held off for the whole move, and the finally turns it back on after every
            // early return too.
            treeView1.SuspendLayout();

            treeView1.BeginUpdate();

            TreeNode selected = treeView1.SelectedNode;

            if (null == selected)
            {
                return false;
            }

            if (rootNode == selected)
            {// No move for the root.
                return false;
            }

            TreeNode p = selected.Parent;

            if (null == p)
            {
                return false;
            }

            int groupMemberCount =
                p.Nodes.Count;

            if (1 == groupMemberCount)
            {
                return false; // Inconsequential.
            }

            int cur =
                selected.Index;

            if (0 == cur)
            {
                return false;
            }
            
            int more =
                cur - 1;

            p.Nodes.Remove(selected);

            p.Nodes.Insert(more, selected);

            // Reselecting the moved node puts the selection back on it after the remove and
            // insert.
            treeView1.SelectedNode = selected;

            return true;
        }
        finally
        {
            treeView1.EndUpdate();

            treeView1.ResumeLayout();
        }
    }

    /// <summary>
    /// Mirror of MoveSelectedUp. Example: siblings A, B, C with B at index 1; removing B leaves A,
    /// C, and inserting at 2 gives A, C, B. The last sibling, at index Count - 1, cannot move down
    /// and returns false.
    /// </summary>
    internal bool MoveSelectedDown()
    {
        try
        {
            treeView1.SuspendLayout();

            treeView1.BeginUpdate();

            TreeNode selected = treeView1.SelectedNode;

            if (null == selected)
            {
                return false;
            }

            if (rootNode == selected)
            {// No move for the root.
                return false;
            }

            TreeNode p = selected.Parent;

            if (null == p)
            {
                return false;
            }

            int siblingCount =
                p.Nodes.Count;

            if (1 == siblingCount)
            {
                return false; // Inconsequential.
            }

            int cur =
                selected.Index;

            if ((siblingCount - 1) ==
                cur)
            {
                return false;
            }
            
            int more =
                cur + 1;

            p.Nodes.Remove(selected);

            p.Nodes.Insert(more, selected);

            treeView1.SelectedNode = selected;

            return true;
        }
        finally
        {
            treeView1.EndUpdate();

            treeView1.ResumeLayout();
        }
    }


    /// <summary>
    /// Drops every node under rootNode and selects the root, which raises nodeSelected and
    /// rootNodeSelected; the table keeps its rows until the next save.
    /// </summary>
    internal void ClearNodes()
    {
        rootNode.Nodes.Clear();

        treeView1.SelectedNode = rootNode;
    }

    /// <summary>
    /// Reassigns each top-level node's image keys to their own values after an image list change,
    /// then hands the node to VisitDescendants.
    /// </summary>
    internal void RefreshNodeImages()
    {
        for (int ndx = 0; ndx < treeView1.Nodes.Count; ndx++)
        {
            TreeNode node = treeView1.Nodes[ndx];

            // Update the image state.
            node.ImageKey = node.ImageKey;
            node.SelectedImageKey = node.SelectedImageKey;

            VisitDescendants(node);
        }

        return;
    }

    internal void VisitDescendants(TreeNode node)
    {
        if (0 < node.Nodes.Count)
        {
            System.Collections.ArrayList members =
                CollectDescendants(node);

            for (int ndx = 0; ndx < members.Count; ndx++)
            {
                TreeNode mem =
                    (TreeNode)members[ndx];
            }
        }

        return;
    }

    /// <summary>
    /// An empty key selects rootNode; any other key selects the first node found with that key, or
    /// leaves the selection alone when none matches. key must not be null, because its Length is
    /// read first.
    /// </summary>
    internal void SelectByKey(string key)
    {
        if (0 ==
                     key.Length)
        { // Root
            treeView1.SelectedNode = rootNode;
        }
        else
        {
            TreeNode sel =
                FindNodeByKey(key);

            if (null != sel)
            {
                treeView1.SelectedNode = sel;
            }
        }

        return;
    }

    /// <summary>
    /// Compares key with the first tag text of every node below rootNode in CollectDescendants
    /// order and returns the first match, or null. rootNode itself is never compared, so its key
    /// cannot be found this way.
    /// </summary>
    internal TreeNode FindNodeByKey(string key)
    {
        System.Collections.ArrayList members =
            CollectDescendants(rootNode);

        for (int ndx = 0; ndx < members.Count; ndx++)
        {
            TreeNode mem =
                (TreeNode)members[ndx];

            // Check if the member has the key.
            string memberKey =
                TextExtractor.FirstText(mem.Tag);

            if (memberKey == key)
            {
                return mem;
            }
        }

        return null;
    }


    /// <summary>
    /// Same search as FindNodeByKey but starting at parent, which may be any node. An empty key
    /// returns parent itself, and nodes outside parent's subtree are never considered.
    /// </summary>
    internal TreeNode FindChildByKey(string key, TreeNode parent)
    {
        if (0 ==
            key.Length)
        { // Root
            return parent;
        }

        System.Collections.ArrayList members =
            CollectDescendants(parent);

        for (int ndx = 0; ndx < members.Count; ndx++)
        {
            TreeNode mem =
                (TreeNode)members[ndx];

            // Check if the member has the key.
            string memberKey =
                TextExtractor.FirstText(mem.Tag);

            if (memberKey == key)
            {
                return mem;
            }
        }

        return null;
    }

    /// <summary>
    /// Walks node's subtree depth first and expands each node whose row in source, found by the
    /// node's first tag text, holds a true expanded flag. Nodes without a Tag are not looked up,
    /// though their children still are, and a lookup that throws only skips that one node.
    /// </summary>
    internal void ExpandFromTable(TreeNode node, System.Data.DataTable source)
    {
        TreeNodeCollection coll =
            node.Nodes;

        foreach (TreeNode item in
            coll)
        {
            if (null != item.Tag)
            {
                string key = TextExtractor.FirstText(item.Tag);

                try
                {
                    // Single quotes in the key are doubled so it stays one string literal in the
                    // DataTable filter expression; a key a'b becomes a''b.
                    string expr =
                        EmbeddedStrings.LookupString(-896218015) +
                        (null == key ? key : key.Replace("'", "''")) +
                        EmbeddedStrings.LookupString(-896207295);

                    System.Data.DataRow[] familyRows =
                        source.Select(expr);

                    // When several rows share the key, only the first one counts.
                    if (0 < familyRows.Length)
                    {
                        System.Data.DataRow familyRow =
                            familyRows[0];

                        // ToString of a stored bool gives True or False, which bool.TryParse
                        // reads; a DBNull gives an empty string, which fails to parse and leaves
                        // exp false.
                        string isExp =
                           familyRow[(EmbeddedStrings.LookupString(-896218026))].ToString();

                        bool exp = false;

                        bool.TryParse(isExp, out exp);

                        if (true == exp)
                        { // Leaves will be walked, if needed.
                            item.Expand();
                        }
                    }
                }
                catch { }
            }

            if (0 < item.Nodes.Count)
            {
                ExpandFromTable(item, source);
            }
        }
    }

    /// <summary>
    /// Builds an index path from rootNode down to node, each index formatted with
    /// ThemeCatalog.ButtonText and joined by ThemeCatalog.ButtonTag. Example: a node at index 2
    /// under a node at index 1 under rootNode gives 0, 1 and 2 in that order with the separator
    /// between them. For rootNode itself the result is just its own index.
    /// </summary>
    internal string BuildNodePath(TreeNode node)
    {
        // Get Index 
        int ndx = node.Index;
        string ndxS =
            ndx.ToString(ThemeCatalog.ButtonText);

        // Get Index Path.
        string index =
            ndxS;

        TreeNode ancestor = node;

        while (true)
        {
            ancestor =
                ancestor.Parent;

            if (null == ancestor)
            {
                break;
            }

            int ancestorIndex =
                ancestor.Index;

            string ancestorIndexText =
                ancestorIndex.ToString(ThemeCatalog.ButtonText);

            // Each ancestor's index goes in front, so the finished string reads from the root
            // downward.
            index = ancestorIndexText +
                ThemeCatalog.ButtonTag +
                index;

            // The walk ends at rootNode, or earlier at a node that has no parent.
            if (rootNode == ancestor)
            {
                break; // Halt at the root.
            }
        }

        return index;
    }


    /// <summary>
    /// Rebuilds the tree level by level from the table, so every parent exists before its children
    /// are attached. mirrorTable mirrors each added row together with its TreeNode, which lets a child
    /// find its parent by path.
    /// </summary>
    private void LoadTreeFromTable()
    {
        // The old children go even when table is null, so a null table leaves an empty tree.
        rootNode.Nodes.Clear();

        if (null == table)
        {
            return;
        }

        // Filtering and sorting a copy leaves the caller's table and its DefaultView as they were.
        System.Data.DataTable backTbl =
            table.Copy();

        System.Data.DataView backView =
            backTbl.DefaultView;

        int maxLev = 0;

        // The first row after this sort supplies maxLev, so the sort must put the highest level
        // first; an empty table leaves maxLev at 0 and the level loop does not run.
        backView.Sort = EmbeddedStrings.LookupString(-896218047);

        if (0 < backView.Count)
        {
            System.Data.DataRowView tmp =
                backView[0];

            maxLev =
                Convert.ToInt32(
                    tmp[(EmbeddedStrings.LookupString(-896218064))]);
        }


        // Clone copies the columns but no rows; the extra object column holds the TreeNode built
        // for each row, so later levels can find their parent node.
        System.Data.DataTable mirrorTable =
            table.Clone();

        if (false ==
            mirrorTable.Columns.Contains(EmbeddedStrings.LookupString(-896218052)))
        {
            mirrorTable.Columns.Add(EmbeddedStrings.LookupString(-896218052),
                typeof(object));
        }

        // Levels start at 1 because WriteNodeRows stores TreeNode.Level, which is 1 for children
        // of rootNode. Example: with rows at levels 1, 2 and 3, pass 1 attaches to rootNode, and
        // passes 2 and 3 look up parents mirrored in the pass before.
        for (int lev = 1; lev <= maxLev; lev++)
        {
            // Each pass shows only the rows of level lev, in the order of the sort that follows,
            // which becomes the order children are added under each parent.
            backView.RowFilter =
                (EmbeddedStrings.LookupString(-896218071))
                + lev;

            backView.Sort = EmbeddedStrings.LookupString(-896218092);

            for (int ndx = 0; ndx < backView.Count; ndx++)
            {
                System.Data.DataRowView backRow =
                    backView[ndx];

                string nodeText =
                    backRow[(EmbeddedStrings.LookupString(-896206348))].ToString();

                string parentPath = backRow[(EmbeddedStrings.LookupString(-896217874))].ToString();
                
                string nodeKey = backRow[(EmbeddedStrings.LookupString(-896213959))].ToString();

                string imageKey = backRow[(EmbeddedStrings.LookupString(-896213974))].ToString();

                string key = backRow[(EmbeddedStrings.LookupString(-896219064))].ToString();
                string type = backRow[(EmbeddedStrings.LookupString(-896219078))].ToString();

                TreeNode item = new TreeNode();

                item.Text = nodeText;

                item.ImageKey = imageKey; // Set a branch state image.
                item.SelectedImageKey = imageKey;


                TextHolder3 tagHolder =
                    new TextHolder3();

                tagHolder.SetFirstText(nodeKey);
                tagHolder.SetSecondText(key);
                tagHolder.SetThirdText(type);

                item.Tag =
                    tagHolder;


                // Level 1 rows go straight under rootNode without a lookup.
                if (1 == lev)
                { // Root's children.
                    rootNode.Nodes.Add(item);
                }
                else
                {
                    // Find the parent branch.
                    System.Data.DataView familyView =
                        mirrorTable.DefaultView;

                    // The parent is found by matching the row's stored parent path against values
                    // copied into mirrorTable from earlier rows, not against paths of the new
                    // nodes, with quotes doubled as in ExpandFromTable. When nothing matches, the
                    // node is built and mirrored but not attached, so it and anything later
                    // attached under it stay out of the tree.
                    familyView.RowFilter =
                        EmbeddedStrings.LookupString(-896217905) +
                        parentPath.Replace("'", "''") +
                        EmbeddedStrings.LookupString(-896207295);

                    if (0 < familyView.Count)
                    { // Attach.
                        System.Data.DataRowView parentRow =
                            familyView[0];

                        // If several mirrored rows match, the first one is taken as the parent.
                        TreeNode pn = (TreeNode)parentRow[(EmbeddedStrings.LookupString(-896218052))];
                        pn.Nodes.Add(item);
                    }
                }

                string iEx = backRow[(EmbeddedStrings.LookupString(-896218026))].ToString();
                bool expanded = false;
                bool.TryParse(iEx, out expanded);

                // The expanded flag is read the same way as in ExpandFromTable.
                if (true == expanded)
                { // Leaves will be walked, if needed.
                    item.Expand();
                }


                // Mirror the Editor rows.
                System.Data.DataRow newRow =
                    mirrorTable.NewRow();

                // Copies a set of the source row's columns into the mirror row; the columns read
                // into key and type above are not among those copied.
                newRow[(EmbeddedStrings.LookupString(-896206348))] = backRow[(EmbeddedStrings.LookupString(-896206348))]; // Text

                newRow[(EmbeddedStrings.LookupString(-896218064))] = backRow[(EmbeddedStrings.LookupString(-896218064))]; // Level
                newRow[(EmbeddedStrings.LookupString(-896206356))] = backRow[(EmbeddedStrings.LookupString(-896206356))]; // Index
                newRow[(EmbeddedStrings.LookupString(-896206526))] = backRow[(EmbeddedStrings.LookupString(-896206526))]; // Full path.

                newRow[(EmbeddedStrings.LookupString(-896213959))] =
                    backRow[(EmbeddedStrings.LookupString(-896213959))];

                newRow[(EmbeddedStrings.LookupString(-896218102))] =
                    backRow[(EmbeddedStrings.LookupString(-896218102))];

                newRow[(EmbeddedStrings.LookupString(-896217864))] =
                    backRow[(EmbeddedStrings.LookupString(-896217864))];

                newRow[(EmbeddedStrings.LookupString(-896217874))] =
                    backRow[(EmbeddedStrings.LookupString(-896217874))];

                newRow[(EmbeddedStrings.LookupString(-896218026))] =
                    backRow[(EmbeddedStrings.LookupString(-896218026))];

                newRow[(EmbeddedStrings.LookupString(-896213974))] =
                    backRow[(EmbeddedStrings.LookupString(-896213974))];

                // Storing item lets a lookup at the next level return this node as a parent.
                newRow[(EmbeddedStrings.LookupString(-896218052))] = item;

                mirrorTable.Rows.Add(newRow);
            }
        }
    }


    /// <summary>
    /// Replaces the table's rows with one row per node below rootNode, in depth-first order with
    /// each parent's row before its children's. With no table it does nothing.
    /// </summary>
    private void SaveTreeToTable()
    {
        if (null == table)
        {
            return;
        }

        // Clearing first means the table holds only the current tree; rows of removed nodes vanish
        // on the next save.
        table.Rows.Clear();

        WriteNodeRows(rootNode);
    }


    /// <summary>
    /// Writes a row for each child of parent and recurses into that child before moving on to the
    /// next sibling. Each row holds the node's text, level, index and path, its three tag texts,
    /// the parent's level, index and path, whether it is expanded, and its ImageKey.
    /// </summary>
    private void WriteNodeRows(TreeNode parent)
    {
        TreeNodeCollection coll =
            parent.Nodes;

        foreach (TreeNode item in
            coll)
        {
            System.Data.DataRow newRow =
                table.NewRow();

            newRow[(EmbeddedStrings.LookupString(-896206348))] =
                item.Text;

            newRow[(EmbeddedStrings.LookupString(-896218064))] =
                item.Level;

            newRow[(EmbeddedStrings.LookupString(-896206356))] =
                item.Index;

            string path =
                BuildNodePath(item);

            newRow[(EmbeddedStrings.LookupString(-896206526))] =
                path;

            // A node without a Tag, such as a folder AddFolder has just added before setting its
            // tag, gets no values in the three tag columns.
            if (null !=
                item.Tag)
            {
                string nodeKey = string.Empty;
                string key = string.Empty;
                string type = string.Empty;

                TextExtractor.UnpackAll(item.Tag,
                    out nodeKey, out key, out type);

                newRow[(EmbeddedStrings.LookupString(-896213959))] =
                    nodeKey;

                newRow[(EmbeddedStrings.LookupString(-896219064))] =
                    key;

                newRow[(EmbeddedStrings.LookupString(-896219078))] =
                    type;
            }

            // The parent's own level, index and path are stored so LoadTreeFromTable can find it
            // again; for children of rootNode these are level 0, index 0 and rootNode's path.
            newRow[(EmbeddedStrings.LookupString(-896218102))] =
                parent.Level;

            newRow[(EmbeddedStrings.LookupString(-896217864))] =
                parent.Index;

            string parentPath =
                BuildNodePath(parent);

            newRow[(EmbeddedStrings.LookupString(-896217874))] =
                parentPath;

            bool expanded = false;

            if (true == item.IsExpanded)
            {
                expanded = true;
            }

            newRow[(EmbeddedStrings.LookupString(-896218026))] =
                expanded;

            string imageKey =
                item.ImageKey;

            newRow[(EmbeddedStrings.LookupString(-896213974))] =
                imageKey;


            table.Rows.Add(newRow);

            if (0 < item.Nodes.Count)
            {
                WriteNodeRows(item);
            }
        }
    }


    /// <summary>
    /// Returns every node below node in depth-first pre-order, node itself excluded. Example:
    /// children A, which has child A1, and B give A, A1, B.
    /// </summary>
    private System.Collections.ArrayList CollectDescendants(TreeNode node)
    {
        System.Collections.ArrayList members =
            new System.Collections.ArrayList();

        TreeNodeCollection coll =
            node.Nodes;

        foreach (TreeNode item in
            coll)
        {
            members.Add(item);

            if (0 <
                item.Nodes.Count)
            {
                System.Collections.ArrayList descendants =
                    CollectDescendants(item);

                for (int ndx = 0; ndx < descendants.Count; ndx++)
                {
                    members.Add(
                        descendants[ndx]);
                }
            }
        }
        return members;
    }

    private void TreeViewNodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
    {
        // Select the clicked node
        // Required for a durable 
        // context menu selection.
        if (MouseButtons.Right == e.Button)
        {
            treeView1.SelectedNode =
                e.Node;
        }
    }


    /// <summary>
    /// Delete runs DeleteSelected with its confirmation, and F2 opens a label editor on the
    /// selected node; any exception is shown through AppUtilities.ShowError, and the cursor is
    /// reset whatever happens.
    /// </summary>
    private void TreeViewKeyDown(object sender, KeyEventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;


            if (Keys.Delete == e.KeyCode)
            {
                DeleteSelected();
            }

            if (Keys.F2 == e.KeyCode)
            {
                if (null != treeView1.SelectedNode)
                {
                    treeView1.SelectedNode.BeginEdit();
                }
            }
        }
        catch (Exception exc)
        {
            AppUtilities.ShowError(this, exc);
        }
        finally 
        { 
            this.Cursor = Cursors.Default; 
        }
    }

    /// <summary>
    /// Only disables the context menu for the length of the edit; TreeViewAfterLabelEdit enables it
    /// again.
    /// </summary>
    private void TreeViewBeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
    {
        try
        {
        }
        finally
        {
            this.Cursor = Cursors.Default;

            // The context menu is disabled while editing.
            if (null != this.ContextMenuStrip)
            {
                this.ContextMenuStrip.Enabled = false;
            }
        }
    }

    /// <summary>
    /// Applies a finished label to the node and reports it. A null Label means the edit produced no
    /// new text, so the method returns with the node unchanged, yet the finally still resets the
    /// cursor and re-enables the context menu.
    /// </summary>
    private void TreeViewAfterLabelEdit(object sender, NodeLabelEditEventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;


            if (null == e.Label)
            { return; }

            string label = e.Label;

            // Labels longer than ThemeCatalog.MaxBufferSize are cut to that many characters,
            // keeping the start; shorter ones pass unchanged.
            if (ThemeCatalog.MaxBufferSize < label.Length)
            {
                label =
                    label.Substring(0,
                        ThemeCatalog.MaxBufferSize);
            }

            e.Node.Text =
                    label;

            // Nodes with ItemImageKey match neither branch and raise no event.
            if (FolderImageKey ==
                e.Node.ImageKey)
            { // Folder

                if (null != folderLabelEdited)
                {
                    folderLabelEdited(this, e);
                }
            }
            else if (RootImageKey ==
                e.Node.ImageKey)
            { // Branch
                if (null != rootLabelEdited)
                {
                    rootLabelEdited(this, e);
                }
            }
        }
        catch (Exception exc)
        {
            AppUtilities.ShowError(this, exc);
        }
        finally
        {
            this.Cursor = Cursors.Default;

            // Enable the context menu again after editing.
            if (null != this.ContextMenuStrip)
            {
                this.ContextMenuStrip.Enabled = true;
            }
        }

    }

    /// <summary>
    /// Dispatches a selection: folders raise folderSelected only, and every other node raises
    /// nodeSelected and then rootNodeSelected for rootNode or itemSelected for the rest. Handler
    /// exceptions are caught and shown, so they do not escape into the TreeView.
    /// </summary>
    private void TreeViewAfterSelect(object sender, TreeViewEventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;


            if (FolderImageKey == e.Node.ImageKey)
            { // Folder

                if (null != folderSelected)
                {
                    folderSelected(this, e);
                }
            }
            else
            { // Branch
                if (null != nodeSelected)
                {
                    nodeSelected(this, e);
                }



                if (e.Node == rootNode)
                {
                    if (null != rootNodeSelected)
                    {
                        rootNodeSelected(this, e);
                    }
                }
                else
                {
                    if (null != itemSelected)
                    {
                        itemSelected(this, e);
                    }
                }

            }
        }
        catch (Exception exc)
        {
            AppUtilities.ShowError(this, exc);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    internal DragMode DragMode2()
    {
        return dragMode;
    }

    /// <summary>
    /// Read again by every DragOver and drop event, so a change applies even to a drag already
    /// under way.
    /// </summary>
    internal void DragMode2(DragMode value)
    {
        dragMode = value;
        return;
    }


    internal DropPlacement DropPosition2()
    {
        return dropPosition;
    }

    /// <summary>
    /// Read by both HandleDragOver and HandleDrop, which apply the same placement rules.
    /// </summary>
    internal void DropPosition2(DropPlacement value)
    {
        dropPosition = value;
        return;
    }


    /// <summary>
    /// Same compare-and-retry attach as AddNodeDeleted, for treeChanged handlers of type
    /// EventQueueHandler.
    /// </summary>
    internal void AddTreeChanged(EventQueueHandler value)
    {
        EventQueueHandler handler = this.treeChanged;
        EventQueueHandler newInternalHandler;
        do
        {
            newInternalHandler = handler;
            EventQueueHandler newhandler = (EventQueueHandler)Delegate.Combine(newInternalHandler, value);
            handler = System.Threading.Interlocked.CompareExchange(ref treeChanged, newhandler, newInternalHandler);
        }
        while ((object)handler != (object)newInternalHandler);
    }

    /// <summary>
    /// Same compare-and-retry detach, applied to treeChanged.
    /// </summary>
    internal void RemoveTreeChanged(EventQueueHandler value)
    {
        EventQueueHandler handler = this.treeChanged;
        EventQueueHandler newInternalHandler;
        do
        {
            newInternalHandler = handler;
            EventQueueHandler newhandler = (EventQueueHandler)Delegate.Remove(newInternalHandler, value);
            handler = System.Threading.Interlocked.CompareExchange(ref treeChanged, newhandler, newInternalHandler);
        }
        while ((object)handler != (object)newInternalHandler);
    }

    private void TreeViewItemDrag(object sender, ItemDragEventArgs e)
    {
        HandleItemDrag(sender, e);
    }

    /// <summary>
    /// Runs a whole drag. It selects and focuses the dragged node, then blocks in DoDragDrop,
    /// during which the DragOver and DragDrop handlers run; the effect returned shows whether a
    /// drop happened. On Move the original node is removed, leaving the clone HandleDrop inserted,
    /// and treeChanged is raised for Copy or Move when a node was created.
    /// </summary>
    private void HandleItemDrag(object sender, ItemDragEventArgs e)
    {
        try
        {
            if (DragMode.Disabled ==
                dragMode)
            { // Allow no drag.
                return;
            }

            TreeView thisTv =
                (TreeView)sender;

            thisTv.SelectedNode = (TreeNode)e.Item;
            thisTv.Focus();

            // DragDropEffects.All is offered here; HandleDragOver narrows it to Copy, Move or
            // None.
            DragDropEffects dropResult =
               thisTv.DoDragDrop(e.Item, DragDropEffects.All);

            if (DragDropEffects.Move == dropResult)
            { // Remove the dragged item.

                // A move is a clone plus this removal: the dragged node and its subtree leave
                // their old place only after the clone sits at the target.
                thisTv.Nodes.Remove(e.Item as TreeNode);
            }

            if (DragDropEffects.Move == dropResult ||
                DragDropEffects.Copy == dropResult)
            {
                if (true == dropCreatedNode)
                {
                    NodeEventArgs2 eventArgs =
                        new NodeEventArgs2();

                    eventArgs.Value = dropTarget;
                    eventArgs.Node = droppedNode;
                    
                    RaiseTreeChanged(eventArgs);
                }
            }
        }
        finally
        {
            // dropTarget and droppedNode are cleared however the drag ended, so a later drag does
            // not report an old drop.
            dropTarget = null;
            droppedNode = null;
        }
    }

    /// <summary>
    /// Any exception while checking the target turns the effect into None, which refuses the drop
    /// instead of failing the drag.
    /// </summary>
    private void TreeViewDragOver(object sender, DragEventArgs e)
    {
        try 
        {
            HandleDragOver(sender, e);
        }
        catch
        {
            e.Effect = DragDropEffects.None;
        }
    }

    /// <summary>
    /// Sets e.Effect for the spot under the pointer, scrolls the tree near its edges and highlights
    /// a valid target. Only TreeNode data is accepted; anything else gets None.
    /// </summary>
    private void HandleDragOver(object sender, DragEventArgs e)
    {
        if (DragMode.Disabled ==
            dragMode)
        { // Allow no drop.
            return;
        }

        if (e.Data.GetDataPresent(typeof(TreeNode)))
        {
            if (DragMode.CopyOrMove ==
                dragMode)
            {
                // Bit 8 of KeyState is the Ctrl key: with Ctrl held and Copy allowed the drag
                // copies, otherwise it moves if Move is allowed.
                if (
                    (e.KeyState & 8) == 8 &&
                    (e.AllowedEffect & DragDropEffects.Copy) ==
                        DragDropEffects.Copy)
                {
                    e.Effect =
                        DragDropEffects.Copy;
                }
                else if (
                    (e.AllowedEffect & DragDropEffects.Move) ==
                        DragDropEffects.Move)
                {
                    e.Effect =
                        DragDropEffects.Move;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            else
            {
                // MoveOnly never offers Copy, whatever keys are held.
                if (
                    (e.AllowedEffect & DragDropEffects.Move) ==
                        DragDropEffects.Move)
                {
                    e.Effect =
                        DragDropEffects.Move;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
        }
        else
        {
            e.Effect = DragDropEffects.None;
        }


        if (DragDropEffects.None != e.Effect)
        {
            TreeView tv =
                (TreeView)sender;

            TreeNode dragged =
                (TreeNode)e.Data.GetData(typeof(TreeNode));

            // e.X and e.Y are screen coordinates and must be turned into client coordinates before
            // GetNodeAt; pt is null over empty space.
            TreeNode pt =
                tv.GetNodeAt(tv.PointToClient(
                    new Point(e.X, e.Y)));


            //  Autoscroll.
            if (null != pt)
            {
                TreeNode topVisible =
                    tv.TopNode;

                TreeNode tgt =
                    pt;

                // Over the top visible node the previous node is scrolled into view when hidden,
                // and over any other node the next one, so holding the pointer near an edge keeps
                // the tree moving.
                if (tgt == topVisible)
                { // Up
                    TreeNode prev =
                        tgt.PrevVisibleNode;

                    if ((null != prev) &&
                        (false == prev.IsVisible))
                    {
                        prev.EnsureVisible();
                    }
                }
                else
                {// Down
                    TreeNode next =
                        tgt.NextVisibleNode;

                    if ((null != next) &&
                        (false == next.IsVisible))
                    {
                        next.EnsureVisible();
                    }
                }

            }

            if (null != pt)
            {
                // A folder never takes a drop, whatever the placement.
                if (
                    FolderImageKey ==
                    pt.ImageKey)
                { // Cull for the object.
                    e.Effect = DragDropEffects.None;

                    return;
                }
            }

            bool validTarget = false; // Valid target for the dragged node.

            switch (dropPosition)
            {
                // Over empty space the effect chosen above stays, so HandleDrop adds the clone
                // under rootNode; over a node the same rules as NodeOnly apply.
                case DropPlacement.NodeOrRoot:
                    {
                        if (null == pt)
                        { // Do nothing for an empty location.
                            return;
                        }
                        else
                        {
                            // A copy only needs a different node in the same tree. A move also
                            // refuses a target inside the dragged node's own subtree, which would
                            // put a node under itself, and the dragged node's current parent,
                            // where nothing would change.
                            if ((DragMode.CopyOrMove ==
                                    dragMode) &&
                                (DragDropEffects.Copy ==
                                    e.Effect))
                            {
                                if ((null != pt) &&
                                    (pt != dragged) &&
                                    IsSameTreeView(dragged, pt))
                                {
                                    validTarget = true;
                                }
                            }
                            else
                            {
                                if ((null != pt) &&
                                    (pt != dragged) &&
                                    (false == IsAncestorOf(dragged, pt)) &&
                                    IsSameTreeView(dragged, pt) &&
                                    (false == IsParentOf(pt, dragged)))
                                {
                                    validTarget = true;
                                }
                            }

                            // A valid target is selected as the drop highlight, which also runs
                            // the selection events during the drag.
                            if (true == validTarget)
                            {// Focus the target.
                                if (false == pt.IsSelected)
                                {
                                    tv.SelectedNode = pt;
                                }
                            }
                            else
                            {
                                e.Effect = DragDropEffects.None;
                            }
                        }

                        break;
                    }
                // Empty space fails the null checks on pt, so only a node can take the drop here.
                case DropPlacement.NodeOnly:
                    {
                        if ((DragMode.CopyOrMove ==
                                dragMode) &&
                            (DragDropEffects.Copy ==
                                e.Effect))
                        {
                            if ((null != pt) &&
                                (pt != dragged) &&
                                IsSameTreeView(dragged, pt))
                            {
                                validTarget = true;
                            }
                        }
                        else
                        {
                            if ((null != pt) &&
                                (pt != dragged) &&
                                (false == IsAncestorOf(dragged, pt)) &&
                                IsSameTreeView(dragged, pt) &&
                                (false == IsParentOf(pt, dragged)))
                            {
                                validTarget = true;
                            }
                        }

                        if (true == validTarget)
                        {// Focus the target.
                            if (false == pt.IsSelected)
                            {
                                tv.SelectedNode = pt;
                            }
                        }
                        else
                        {
                            e.Effect = DragDropEffects.None;
                        }

                        break;
                    }
                // Over any node the drop is refused; over empty space the effect stays and
                // HandleDrop puts the clone under rootNode.
                case DropPlacement.RootOnly:
                    {
                        if (null != pt)
                        { // Only the empty location takes the drop.
                            e.Effect = DragDropEffects.None;
                        }
                        break;
                    }
                default:
                    {
                        return;
                    }
            }
        }
    }

    /// <summary>
    /// Ignores ListViewItem data, runs HandleDrop, gives a copied subtree fresh tags, and stores
    /// the result in the drop fields, which HandleItemDrag reads once DoDragDrop returns.
    /// </summary>
    private void TreeViewDragDrop(object sender, DragEventArgs e)
    {
        if (e.Data.GetDataPresent(
            typeof(ListViewItem))
            )
        {
            return;
        }



        bool nodeCreated = false;
        object dropParent = null;
        TreeNode createdNode = null;
        HandleDrop(sender, e,
            out nodeCreated, out dropParent, out createdNode);

        // Only a copy needs new tags; a moved clone can keep the shared holders because
        // HandleItemDrag removes the original afterwards.
        if ((true == nodeCreated) &&
            (DragDropEffects.Copy == e.Effect))
        { // A copy gets tags of its own, with new keys.
            RenewCopiedTags(createdNode);
        }

        dropCreatedNode =
            nodeCreated;

        droppedNode =
            createdNode;

        dropTarget =
            dropParent;
    }

    /// <summary>
    /// Gives a copied node and each node under it a TextHolder3 of its own, with a new key and the
    /// source's second and third texts, the same way AddItemNode keys a new node.
    /// </summary>
    private void RenewCopiedTags(TreeNode node)
    {
        // Saving on each call puts the keys already given in this copy into the table before the
        // next one is drawn; the node itself is still saved with the key it shares with its
        // source.
        SaveTreeToTable();

        TextHolder3 tagHolder =
            new TextHolder3();

        tagHolder.SetFirstText(
            AppUtilities.GetNextValue(table, EmbeddedStrings.LookupString(-896213959)));
        tagHolder.SetSecondText(TextExtractor.SecondText(node.Tag));
        tagHolder.SetThirdText(TextExtractor.ThirdText(node.Tag));

        node.Tag = tagHolder;

        // Children are renewed after their parent, in the same order the save walks them.
        foreach (TreeNode child in node.Nodes)
        {
            RenewCopiedTags(child);
        }
    }




    /// <summary>
    /// Repeats HandleDragOver's checks at the drop point and, when they pass, inserts a clone of
    /// the dragged node's subtree. The out values report whether a node was created, where it went
    /// (the target node, or the TreeView for empty space) and the clone itself; a refusal leaves
    /// them false and null.
    /// </summary>
    private void HandleDrop(object sender, DragEventArgs e,
       out bool nodeCreated,
       out object dropParent, out TreeNode createdNode)
    {
        nodeCreated = false;
        dropParent = null;
        createdNode = null;


        if (DragMode.Disabled ==
            dragMode)
        {// No drop.

            return;
        }


        if (e.Data.GetDataPresent(typeof(TreeNode)))
        {
            TreeView destinationTV =
                (TreeView)sender;

            TreeNode sourceNode =
                (TreeNode)e.Data.GetData(typeof(TreeNode));

            TreeNode pt =
                destinationTV.GetNodeAt(
                    destinationTV.PointToClient(new Point(e.X, e.Y)));


            // A drop over a folder ends here without creating anything.
            if (null != pt)
            {
                if (
                    FolderImageKey ==
                    pt.ImageKey)
                { // Cull for the object.

                    return;
                }
            }

            bool validTarget = false; // Valid target for the dragged node.

            switch (dropPosition)
            {
                case DropPlacement.NodeOrRoot:
                    {
                        // An empty spot adds the clone to rootNode.Nodes. That puts it directly
                        // under rootNode.
                        if (null == pt)
                        { // Create a new node at the root.
                            // Clone copies the node and its children, so the whole subtree lands
                            // directly under rootNode.
                            TreeNode clonedTn =
                                (TreeNode)sourceNode.Clone();

                            // The clone is added to rootNode.Nodes, making it a child of rootNode
                            // so that it is saved with the tree.
                            rootNode.Nodes.Add(clonedTn);

                            destinationTV.SelectedNode =
                                clonedTn;


                            nodeCreated = true;

                            dropParent = destinationTV;
                            createdNode = clonedTn;

                            return;
                        }
                        else
                        {
                            if ((DragMode.CopyOrMove ==
                                dragMode) &&
                            (DragDropEffects.Copy ==
                                    e.Effect))
                            {
                                if ((null != pt) &&
                                    (pt != sourceNode) &&
                                    IsSameTreeView(sourceNode, pt))
                                {
                                    validTarget = true;
                                }
                            }
                            else
                            {
                                if ((null != pt) &&
                                    (pt != sourceNode) &&
                                    (false == IsAncestorOf(sourceNode, pt)) &&
                                    IsSameTreeView(sourceNode, pt) &&
                                    (false == IsParentOf(pt, sourceNode)))
                                {
                                    validTarget = true;
                                }
                            }

                            if (true == validTarget)
                            {
                                // Clone copies the whole subtree along with the Tag reference. A
                                // copy gets tags of its own in TreeViewDragDrop.
                                TreeNode clonedTn =
                                    (TreeNode)sourceNode.Clone();

                                pt.Nodes.Add(clonedTn);
                                // The target is expanded so the new child is visible when it is
                                // selected.
                                pt.Expand();

                                // Selecting the clone runs the selection events for it.
                                destinationTV.SelectedNode = clonedTn;


                                nodeCreated = true;

                                dropParent = pt;
                                createdNode = clonedTn;

                                return;
                            }
                            else
                            {
                                // Setting None tells the drag source the drop failed, so
                                // HandleItemDrag removes nothing after a refused move.
                                e.Effect = DragDropEffects.None;
                            }
                        }
                        
                        break;
                    }
                case DropPlacement.NodeOnly:
                    {
                        if ((DragMode.CopyOrMove ==
                            dragMode) &&
                        (DragDropEffects.Copy ==
                                e.Effect))
                        {
                            if ((null != pt) &&
                                (pt != sourceNode) &&
                                IsSameTreeView(sourceNode, pt))
                            {
                                validTarget = true;
                            }
                        }
                        else
                        {
                            if ((null != pt) &&
                                (pt != sourceNode) &&
                                (false == IsAncestorOf(sourceNode, pt)) &&
                                IsSameTreeView(sourceNode, pt) &&
                                (false == IsParentOf(pt, sourceNode)))
                            {
                                validTarget = true;
                            }
                        }

                        if (true == validTarget)
                        {
                            TreeNode clonedTn =
                                (TreeNode)sourceNode.Clone();

                            pt.Nodes.Add(clonedTn);
                            pt.Expand();

                            destinationTV.SelectedNode = clonedTn;


                            nodeCreated = true;

                            dropParent = pt;
                            createdNode = clonedTn;

                            return;
                        }
                        else
                        {
                            e.Effect = DragDropEffects.None;
                        }

                        break;
                    }
                case DropPlacement.RootOnly:
                    {
                        if (null == pt)
                        { // Create a new node at the root.
                            // RootOnly accepts only empty space, where the clone goes under
                            // rootNode exactly as in NodeOrRoot.
                            TreeNode clonedTn = (TreeNode)sourceNode.Clone();

                            rootNode.Nodes.Add(clonedTn);

                            destinationTV.SelectedNode =
                                clonedTn;


                            nodeCreated = true;

                            dropParent = destinationTV;
                            createdNode = clonedTn;

                            return;
                        }
                        else
                        {
                            e.Effect = DragDropEffects.None;
                        }

                        break;
                    }
                default:
                    {
                        return;
                    }
            }
        }


        // Data that is not a TreeNode ends here with no effect.
        e.Effect = DragDropEffects.None;
        return;
    }

    private void TreeViewDragLeave(object sender, EventArgs e)
    {
    }

    private void TreeViewDragEnter(object sender, DragEventArgs e)
    {
    }

    /// <summary>
    /// Walks up from node and returns true when ancestor appears on its parent chain. Example: for
    /// A with child A1 with child A2, IsAncestorOf(A, A2) looks at A1, then A, and returns true;
    /// for a node whose chain never meets ancestor it ends at a parentless node and returns false.
    /// </summary>
    private bool IsAncestorOf(TreeNode ancestor, TreeNode node)
    {
        if (node.Parent == ancestor)
        {
            return true;
        }

        if (null !=
            node.Parent)
        {
            return IsAncestorOf(ancestor, node.Parent);
        }
        else
        {
            return false;
        }
    }


    /// <summary>
    /// Direct parent only; a grandparent does not count.
    /// </summary>
    private bool IsParentOf(TreeNode parent, TreeNode node)
    {
        if (node.Parent == parent)
        {
            return true;
        }

        return false;
    }


    /// <summary>
    /// Compares the TreeView that owns each node; two nodes that belong to no TreeView also compare
    /// equal.
    /// </summary>
    private bool IsSameTreeView(TreeNode first, TreeNode second)
    {
        if (first.TreeView == second.TreeView)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Raises treeChanged when handlers are attached; the arguments carry the drop target as Value
    /// and the created clone as Node.
    /// </summary>
    private void RaiseTreeChanged(NodeEventArgs2 e)
    {
        // Allow the drag to transition to another TreeView.
        if (treeChanged != null)
        {
            treeChanged(this, e);
        }
    }

    /// <summary>
    /// When called with disposing true, disposes the container made in InitializeComponent, which
    /// owns the image list created there, before the base control cleans up.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // Clean up any resources being used.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.treeView1 = new System.Windows.Forms.TreeView();
        this.imageList1 = new System.Windows.Forms.ImageList(this.components);
        this.SuspendLayout();
        // 
        // treeView1
        // 
        this.treeView1.AllowDrop = true;
        this.treeView1.ImageIndex = 0;
        this.treeView1.ImageList = this.imageList1;
        this.treeView1.Location = new System.Drawing.Point(8, 8);
        this.treeView1.Name = EmbeddedStrings.LookupString(-896217925);
        this.treeView1.SelectedImageIndex = 0;
        this.treeView1.Size = new System.Drawing.Size(121, 97);
        this.treeView1.TabIndex = 0;
        this.treeView1.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.TreeViewBeforeLabelEdit);
        this.treeView1.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.TreeViewAfterLabelEdit);
        this.treeView1.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.TreeViewItemDrag);
        this.treeView1.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TreeViewNodeMouseClick);
        this.treeView1.DragDrop += new System.Windows.Forms.DragEventHandler(this.TreeViewDragDrop);
        this.treeView1.DragEnter += new System.Windows.Forms.DragEventHandler(this.TreeViewDragEnter);
        this.treeView1.DragOver += new System.Windows.Forms.DragEventHandler(this.TreeViewDragOver);
        this.treeView1.DragLeave += new System.EventHandler(this.TreeViewDragLeave);
        this.treeView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TreeViewKeyDown);
        // 
        // imageList1
        // 
        this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
        this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
        this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
        // 
        // NodeTreeControl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.treeView1);
        this.Name = EmbeddedStrings.LookupString(-896217948);
        this.ResumeLayout(false);

    }

    #endregion
}
