/*
 * A WinForms dialog that searches a chosen folder for files and folders whose names match a
 * pattern. It shows the matches either as one flat list or as a folder tree that loads level by
 * level, beside a list of the selected folder's contents. OnSearchClick copies the inputs into
 * fields, validates them, wraps the pattern and calls RunSearch. RunSearch reads the column and
 * icon options into the show* and imageMode fields, then either collects every match into results
 * and fills resultListView, or builds the root tree node. Tree nodes carry a SearchCriteria in Tag
 * and a placeholder child, which ExpandNode replaces on BeforeExpand, and selecting a node fills
 * folderFileListView through ShowFolderContents. Everything runs inside UI event handlers, and
 * Application.DoEvents calls in the loops let Stop set cancelRequested, while hiding the form
 * cancels the searcher.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

public sealed partial class FileSearchForm : HideOnCloseForm
{
    /// <summary>
    /// Folder to search, copied from folderTextBox on each search. ValidateInput appends a fixed
    /// suffix string to it when absent, and CollectResults and PrepareRootEntry build their
    /// DirectoryInfo from it.
    /// </summary>
    private string rootFolder;
    private SearchKind searchKind;
    /// <summary>
    /// filePattern and folderPattern both receive the wrapped pattern in OnSearchClick and are
    /// passed to every pattern-based searcher call. ExpandNode also tests whether folderPattern
    /// holds only asterisks.
    /// </summary>
    private string filePattern;
    private string folderPattern;
    /// <summary>
    /// Holds the raw text of patternTextBox while it is validated, then the same text with a lookup
    /// string added on both sides.
    /// </summary>
    private string pattern;
    /// <summary>
    /// All, Folders or Files, chosen from targetComboBox index 0, 1 or 2. The collection methods
    /// skip whichever searcher call, folder or file, its value excludes.
    /// </summary>
    private SearchTarget searchTarget;
    /// <summary>
    /// Tree or List, taken from the selected result tab when RunSearch starts; it picks which of
    /// the two fill paths runs.
    /// </summary>
    private ViewMode viewMode;
    /// <summary>
    /// Standard uses the resource image lists with fixed indices; Shell appends an icon bitmap per
    /// entry to the runtime image lists.
    /// </summary>
    private ImageMode imageMode;
    /// <summary>
    /// Column switches, one per FileListView.ColumnNames entry in order 0 to 8, rebuilt by
    /// ApplyColumnSelection from the checked rows of columnListView. The fill loops pass null for a
    /// switched-off column.
    /// </summary>
    private bool showName;
    private bool showSize;
    private bool showType;
    private bool showModified;
    private bool showCreated;
    private bool showAccessed;
    private bool showAttributes;
    private bool showFolder;
    private bool showFullPath;
    /// <summary>
    /// Flat list of matches built by CollectResults for the List view; a new collection replaces
    /// the previous one on each search.
    /// </summary>
    private Man.Windows.Tools.FileSystemSearcherInfoCollection results;
    /// <summary>
    /// Entry for the search root, set by PrepareRootEntry and read by FillRootNode, which stores it
    /// in the Tag of the tree's top node.
    /// </summary>
    private SearchCriteria rootEntry;
    /// <summary>
    /// Set by OnStopClick and polled after each entry in CollectResults and FillResultList.
    /// RunSearch clears it before and after a search so a stop never carries into the next one.
    /// </summary>
    private bool cancelRequested;
    private IContainer components;
    private Panel topPanel;
    private Label folderLabel;
    private TextBox folderTextBox;
    private GroupBox conditionGroupBox;
    private Button browseButton;
    private Button searchButton;
    /// <summary>
    /// Does the folder and file enumeration. Its cancelled flag is raised by Stop and by hiding the
    /// form, and lowered at the start of each search.
    /// </summary>
    private FileSearcher searcher;
    private Button clearButton;
    private TabControl resultTabControl;
    private TabPage treeTabPage;
    private TabPage listTabPage;
    private Label targetLabel;
    private ComboBox targetComboBox;
    /// <summary>
    /// listImageList, treeImageList and folderListImageList hold shell icons added at runtime, one
    /// per list row or two per tree node. RunSearch clears the first two, and ShowFolderContents
    /// clears the third.
    /// </summary>
    private ImageList listImageList;
    private ImageList treeImageList;
    private ImageList folderListImageList;
    private TreeView folderTreeView;
    private Button stopButton;
    private TextBox patternTextBox;
    private Label patternLabel;
    private Label columnsLabel;
    private GroupBox iconGroupBox;
    private RadioButton systemIconRadioButton;
    private RadioButton standardIconRadioButton;
    private FileListView folderFileListView;
    private FileListView resultListView;
    /// <summary>
    /// Resource image list whose index 0 is used for folders and index 1 for files in Standard
    /// mode.
    /// </summary>
    private ImageList standardListImageList;
    private SortableListView columnListView;
    /// <summary>
    /// Resource list for the tree in Standard mode: index 0 is each node's image and index 1 its
    /// selected image.
    /// </summary>
    private ImageList standardTreeImageList;
    private ContextMenuStrip columnContextMenu;
    private ToolStripMenuItem checkAllMenuItem;
    private ToolStripMenuItem uncheckAllMenuItem;
    private ImageList tabImageList;
    private Panel treePanel;
    private Panel listPanel;
    private ThinSplitter splitter;
    private Panel treeHostPanel;

    /// <summary>
    /// Docking is applied after InitializeComponent so the panels and views fill their containers
    /// whatever the designer positions were. Focus changes on either result list drive the
    /// status-bar count.
    /// </summary>
    public FileSearchForm()
    {
        InitializeComponent();
        this.Text = EmbeddedStrings.LookupString(-896242109);
        topPanel.Dock = DockStyle.Top;
        resultTabControl.Dock = DockStyle.Fill;
        treePanel.Dock = DockStyle.Fill;
        listPanel.Dock = DockStyle.Fill;
        resultListView.Dock = DockStyle.Fill;
        folderTreeView.Dock = DockStyle.Fill;
        folderFileListView.Dock = DockStyle.Fill;
        // These settings override the designer values for columnListView, such as its Nonclickable
        // header and HideSelection false, turning it into a headerless checkbox picker.
        columnListView.HideSelection = true;
        columnListView.CheckBoxes = true;
        columnListView.Columns.Add(string.Empty);
        columnListView.HeaderStyle = ColumnHeaderStyle.None;
        columnListView.FullRowSelect = true;
        columnListView.ContextMenuStrip = columnContextMenu;
        folderTreeView.HideSelection = false;
        folderTreeView.ItemHeight = ThemeCatalog.DefaultSpacing;
        // The shared progress bar stays hidden until RunSearch, ExpandNode or ShowFolderContents
        // shows it.
        GetProgressBar().Visible = false;
        GetProgressBar().Style = ProgressBarStyle.Marquee;
        folderTextBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
        folderTextBox.AutoCompleteSource = AutoCompleteSource.FileSystemDirectories;
        resultListView.Enter += new EventHandler(OnResultListEnter);
        resultListView.Leave += new EventHandler(OnResultListLeave);
        folderFileListView.Enter += new EventHandler(OnResultListEnter);
        folderFileListView.Leave += new EventHandler(OnResultListLeave);
        Load += new EventHandler(OnFormLoad);
        splitter.BackColor = Color.White;
    }

    /// <summary>
    /// Text and Tag of the placeholder child that makes a tree node expandable before its children
    /// are loaded; ExpandNode clears it away.
    /// </summary>
    private static string DummyNodeText = EmbeddedStrings.LookupString(-896205109);
    /// <summary>
    /// In List mode a result count above this limit, for example 10000, triggers an OK/Cancel
    /// prompt before the list is filled.
    /// </summary>
    private static int MaxResultCount = 9999;
    /// <summary>
    /// Status texts: SearchingText while entries are collected, ListingText while rows or nodes are
    /// added.
    /// </summary>
    private static string SearchingText = EmbeddedStrings.LookupString(-896242144);
    private static string ListingText = EmbeddedStrings.LookupString(-896241935);

    protected internal override bool GetIsHidden()
    {
        return base.GetIsHidden();
    }

    /// <summary>
    /// The base class records the new state first, so GetIsHidden returns it here. Hiding the form
    /// cancels the searcher, and showing it again lowers that flag.
    /// </summary>
    protected internal override void SetIsHidden(bool value)
    {
        base.SetIsHidden(value);
        searcher.SetCancelled(GetIsHidden());
    }

    /// <summary>
    /// Does nothing in the designer. Otherwise it loads tab and menu images by the key names set in
    /// InitializeComponent and fills the target combo in the order that the index switches map to
    /// All, Folders and Files, then resets the form.
    /// </summary>
    private void OnFormLoad(object sender, EventArgs e)
    {
        if (this.DesignMode)
        {
            return;
        }
        try
        {
            this.Cursor = Cursors.WaitCursor;
            checkAllMenuItem.Image = tabImageList.Images[EmbeddedStrings.LookupString(-896212420)];
            uncheckAllMenuItem.Image = tabImageList.Images[EmbeddedStrings.LookupString(-896212434)];
            resultTabControl.ImageList = tabImageList;
            listTabPage.ImageKey = EmbeddedStrings.LookupString(-896241976);
            treeTabPage.ImageKey = EmbeddedStrings.LookupString(-896241985);
            // Selecting the tree tab here makes the Tree path the default in RunSearch.
            resultTabControl.SelectedTab = treeTabPage;
            targetComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            targetComboBox.Items.Clear();
            targetComboBox.Items.Add(EmbeddedStrings.LookupString(-896242030));
            targetComboBox.Items.Add(EmbeddedStrings.LookupString(-896242033));
            targetComboBox.Items.Add(EmbeddedStrings.LookupString(-896241822));
            // ResetForm sets SelectedIndex to 0, which also raises OnTargetChanged.
            ResetForm();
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

    private void OnBrowseClick(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            BrowseFolder();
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

    private void BrowseFolder()
    {
        // The current text is offered as the starting folder, and any exception from setting it is
        // ignored so a bad path still opens the dialog. The text box changes only when the dialog
        // returns OK.
        FolderBrowserDialog dialog = new FolderBrowserDialog();
        try
        {
            dialog.SelectedPath = folderTextBox.Text;
        }
        catch
        {
        }
        dialog.Description = EmbeddedStrings.LookupString(-896241833);
        if (DialogResult.OK == dialog.ShowDialog(this))
        {
            folderTextBox.Text = dialog.SelectedPath;
        }
    }

    private void OnTargetChanged(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            UpdateTargetOptions();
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

    private void UpdateTargetOptions()
    {
    }

    private void OnClearClick(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            ResetForm();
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
    /// Order matters here. The searcher's cancel flag is lowered, the inputs are copied into
    /// fields, and the target is mapped from the combo index. ValidateInput then runs on the raw
    /// pattern before it is wrapped, so only the typed characters are checked for invalid file name
    /// characters.
    /// </summary>
    private void OnSearchClick(object sender, EventArgs e)
    {
        try
        {
            searcher.SetCancelled(false);
            this.Cursor = Cursors.WaitCursor;
            rootFolder = folderTextBox.Text;
            pattern = patternTextBox.Text;
            searchKind = GetSelectedSearchKind();
            // An index outside 0 to 2, such as -1 with nothing selected, leaves searchTarget at
            // its previous value.
            switch (targetComboBox.SelectedIndex)
            {
                case 0:
                    searchTarget = SearchTarget.All;
                    break;
                case 1:
                    searchTarget = SearchTarget.Folders;
                    break;
                case 2:
                    searchTarget = SearchTarget.Files;
                    break;
            }
            if (!ValidateInput())
            {
                return;
            }
            // The wrapped text becomes both the folder and the file pattern, so both kinds of
            // entry match on the same rule.
            pattern = EmbeddedStrings.LookupString(-896242055) + pattern + EmbeddedStrings.LookupString(-896242055);
            folderPattern = pattern;
            filePattern = pattern;
            RunSearch();
        }
        catch (Exception ex)
        {
            // Errors are shown only while the form is visible; any error raised after the form was
            // hidden is dropped silently.
            if (!GetIsHidden())
            {
                AppUtilities.ShowError(this, ex);
            }
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Stop raises both the form's own flag, polled by the flat-list loops, and the searcher's
    /// cancel flag. The button is enabled only during RunSearch, and its click is handled because
    /// the loops call Application.DoEvents.
    /// </summary>
    private void OnStopClick(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            cancelRequested = true;
            searcher.SetCancelled(true);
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

    private void OnCheckAllClick(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            columnListView.SetAllItemsChecked(true);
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

    private void OnUncheckAllClick(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            columnListView.SetAllItemsChecked(false);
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
    /// Shows the number of rows in the focused result list followed by a lookup suffix, and Leave
    /// clears it. Both result lists share this handler, so sender decides which count appears.
    /// </summary>
    private void OnResultListEnter(object sender, EventArgs e)
    {
        try
        {
            FileListView listView = (FileListView)sender;
            int count = listView.Items.Count;
            GetStatusLabel().Text = count.ToString() + EmbeddedStrings.LookupString(-896241862);
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
    }

    private void OnResultListLeave(object sender, EventArgs e)
    {
        GetStatusLabel().Text = string.Empty;
    }

    /// <summary>
    /// Restores the inputs and rebuilds the column picker from FileListView.ColumnNames, one
    /// unchecked row per name. The first row is then checked so the at-least-one-column rule
    /// passes, which requires ColumnNames to be non-empty. Row order must match the index switch in
    /// ApplyColumnSelection. Results, tree and folder list are emptied and their columns reset.
    /// </summary>
    private void ResetForm()
    {
        folderTextBox.Text = string.Empty;
        targetComboBox.SelectedIndex = 0;
        patternTextBox.Text = string.Empty;
        columnListView.Items.Clear();
        string[] columnNames = FileListView.ColumnNames;
        foreach (string columnName in columnNames)
        {
            columnListView.AddRow(false, new string[] { columnName });
        }
        columnListView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
        columnListView.Items[0].Checked = true;
        columnListView.Items[0].EnsureVisible();
        standardIconRadioButton.Checked = true;
        resultListView.Items.Clear();
        folderTreeView.Nodes.Clear();
        folderFileListView.Items.Clear();
        resultListView.ResetColumns();
        folderFileListView.ResetColumns();
        stopButton.Enabled = false;
    }

    /// <summary>
    /// Maps combo index 0, 1 and 2 to All, Folders and Files; any other index gives All.
    /// </summary>
    private SearchKind GetSelectedSearchKind()
    {
        SearchKind kind = SearchKind.All;
        switch (targetComboBox.SelectedIndex)
        {
            case 0:
                kind = SearchKind.All;
                break;
            case 1:
                kind = SearchKind.Folders;
                break;
            case 2:
                kind = SearchKind.Files;
                break;
        }
        return kind;
    }

    /// <summary>
    /// Checks run in this order and stop at the first failure with a warning: empty folder, missing
    /// directory, no column checked, invalid file name characters in the pattern. The first three
    /// also focus the control to correct. The suffix is appended to rootFolder before the existence
    /// check, so the field changes even if a later check fails.
    /// </summary>
    private bool ValidateInput()
    {
        if (rootFolder.Length == 0)
        {
            AppUtilities.ShowWarning(this, EmbeddedStrings.LookupString(-896241903));
            folderTextBox.Focus();
            return false;
        }
        if (!rootFolder.EndsWith(EmbeddedStrings.LookupString(-896205193)))
        {
            rootFolder += EmbeddedStrings.LookupString(-896205193);
        }
        if (!Directory.Exists(rootFolder))
        {
            AppUtilities.ShowWarning(this, EmbeddedStrings.LookupString(-896217136) + rootFolder + EmbeddedStrings.LookupString(-896241672));
            folderTextBox.Focus();
            return false;
        }
        if (columnListView.CheckedItems.Count == 0)
        {
            AppUtilities.ShowWarning(this, EmbeddedStrings.LookupString(-896241699));
            columnListView.Focus();
            return false;
        }
        if (AppUtilities.HasInvalidFileNameChars(pattern))
        {
            AppUtilities.ShowWarning(this, EmbeddedStrings.LookupString(-896241750));
            return false;
        }
        return true;
    }

    /// <summary>
    /// Turns every switch off, then sets the one matching each checked row index; indices outside 0
    /// to 8 are ignored. Example: rows 0 and 3 checked give showName and showModified true. Both
    /// result views receive the switches after each checked index, so after the last index they
    /// hold the full selection.
    /// </summary>
    private void ApplyColumnSelection()
    {
        ListView.CheckedIndexCollection checkedIndices = columnListView.CheckedIndices;
        showName = false;
        showSize = false;
        showType = false;
        showModified = false;
        showCreated = false;
        showAccessed = false;
        showAttributes = false;
        showFolder = false;
        showFullPath = false;
        foreach (int index in checkedIndices)
        {
            switch (index)
            {
                case 0:
                    showName = true;
                    break;
                case 1:
                    showSize = true;
                    break;
                case 2:
                    showType = true;
                    break;
                case 3:
                    showModified = true;
                    break;
                case 4:
                    showCreated = true;
                    break;
                case 5:
                    showAccessed = true;
                    break;
                case 6:
                    showAttributes = true;
                    break;
                case 7:
                    showFolder = true;
                    break;
                case 8:
                    showFullPath = true;
                    break;
            }
            resultListView.SetColumnVisibility(showName, showSize, showType, showModified, showCreated, showAccessed, showAttributes, showFolder, showFullPath);
            folderFileListView.SetColumnVisibility(showName, showSize, showType, showModified, showCreated, showAccessed, showAttributes, showFolder, showFullPath);
        }
    }

    /// <summary>
    /// Runs a whole search inside the click handler. It disables Clear and Search, enables Stop,
    /// empties the views and shell icon lists, and suspends painting with BeginUpdate. The finally
    /// block undoes each of these on every exit, including the Cancel answer to the size prompt.
    /// </summary>
    private void RunSearch()
    {
        try
        {
            cancelRequested = false;
            clearButton.Enabled = false;
            searchButton.Enabled = false;
            stopButton.Enabled = true;
            resultListView.Items.Clear();
            folderTreeView.Nodes.Clear();
            folderFileListView.Items.Clear();
            listImageList.Images.Clear();
            treeImageList.Images.Clear();
            resultListView.BeginUpdate();
            folderTreeView.BeginUpdate();
            folderFileListView.BeginUpdate();
            ApplyColumnSelection();
            // The icon choice also decides which image lists the three views draw from; Shell mode
            // uses the lists that are filled per entry.
            if (standardIconRadioButton.Checked)
            {
                imageMode = ImageMode.Standard;
                resultListView.SmallImageList = standardListImageList;
                folderTreeView.ImageList = standardTreeImageList;
                folderFileListView.SmallImageList = standardListImageList;
            }
            else
            {
                imageMode = ImageMode.Shell;
                resultListView.SmallImageList = listImageList;
                folderTreeView.ImageList = treeImageList;
                folderFileListView.SmallImageList = folderListImageList;
            }
            // The tab selected at this moment decides the path; the columns of the view that will
            // not be filled are reset.
            if (resultTabControl.SelectedTab == listTabPage)
            {
                viewMode = ViewMode.List;
                folderFileListView.ResetColumns();
            }
            else
            {
                viewMode = ViewMode.Tree;
                resultListView.ResetColumns();
            }
            GetStatusLabel().Text = SearchingText;
            // A Marquee bar runs while entries are collected because the total is not yet known;
            // FillResultList later switches to Blocks with a known maximum.
            GetProgressBar().Style = ProgressBarStyle.Marquee;
            GetProgressBar().Value = 0;
            GetProgressBar().Maximum = 100;
            GetProgressBar().Value = 1;
            GetProgressBar().Visible = true;
            // Lets the status text and progress bar paint before the long collection starts.
            Application.DoEvents();
            switch (viewMode)
            {
                case ViewMode.List:
                    CollectResults();
                    // The count is checked only after collection, so the prompt appears once all
                    // matches are gathered. With the limit at 9999, 10000 results ask OK/Cancel,
                    // and Cancel returns without listing anything.
                    int count = results.Count;
                    if (MaxResultCount < count)
                    {
                        string message = string.Empty;
                        message = message + EmbeddedStrings.LookupString(-896242567) + MaxResultCount.ToString(EmbeddedStrings.LookupString(-896232119)) + EmbeddedStrings.LookupString(-896242578);
                        message += EmbeddedStrings.LookupString(-896242609);
                        message += EmbeddedStrings.LookupString(-896242664);
                        message += EmbeddedStrings.LookupString(-896212899);
                        message += EmbeddedStrings.LookupString(-896242435);
                        if (DialogResult.Cancel == AppUtilities.AskQuestion(this, message, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation))
                        {
                            return;
                        }
                    }
                    GetStatusLabel().Text = ListingText;
                    Application.DoEvents();
                    // Rows are added only when something matched, but the columns are sized to
                    // their headers in either case.
                    if (0 < results.Count)
                    {
                        FillResultList();
                    }
                    resultListView.ResizeColumnsToHeader();
                    break;
                case ViewMode.Tree:
                    // Tree path: only the root node is built here, and deeper levels load on
                    // demand in ExpandNode.
                    PrepareRootEntry();
                    FillRootNode();
                    folderFileListView.ResizeColumnsToHeader();
                    break;
            }
            searcher.Search();
            searcher.GetSearchResults();
        }
        finally
        {
            cancelRequested = false;
            GetStatusLabel().Text = string.Empty;
            GetProgressBar().Visible = false;
            resultListView.EndUpdate();
            folderTreeView.EndUpdate();
            folderFileListView.EndUpdate();
            clearButton.Enabled = true;
            searchButton.Enabled = true;
            stopButton.Enabled = false;
        }
    }

    /// <summary>
    /// Builds a fresh results collection, folders first, then files. Each match becomes a
    /// SearchCriteria whose searchType marks its kind, rootPath holds the Name and namePattern the
    /// FullName. The searcher's list items are turned into paths with ToString. Returns false as
    /// soon as Stop is seen, keeping the entries added so far, and true otherwise.
    /// </summary>
    private bool CollectResults()
    {
        DirectoryInfo root = new DirectoryInfo(rootFolder);
        ArrayList folders = new ArrayList();
        ArrayList files = new ArrayList();
        // A Folders target skips the file call and a Files target skips the folder call, leaving
        // that list empty.
        if (searchTarget == SearchTarget.All || searchTarget == SearchTarget.Folders)
        {
            folders = searcher.CollectDirectoriesRecursive(root, folderPattern);
        }
        if (searchTarget == SearchTarget.All || searchTarget == SearchTarget.Files)
        {
            files = searcher.CollectFilesRecursive(root, filePattern);
        }
        if (results != null)
        {
            results = null;
        }
        results = new Man.Windows.Tools.FileSystemSearcherInfoCollection();
        for (int i = 0; i < folders.Count; i++)
        {
            DirectoryInfo directory = new DirectoryInfo(folders[i].ToString());
            SearchCriteria entry = new SearchCriteria();
            entry.searchType = EntryKind.Directory;
            entry.fileInfo = directory;
            entry.rootPath = directory.Name;
            entry.namePattern = directory.FullName;
            results.Add(entry);
            Application.DoEvents();
            if (cancelRequested)
            {
                return false;
            }
        }
        for (int i = 0; i < files.Count; i++)
        {
            FileInfo file = new FileInfo(files[i].ToString());
            SearchCriteria entry = new SearchCriteria();
            entry.searchType = EntryKind.File;
            entry.fileInfo = file;
            entry.rootPath = file.Name;
            entry.namePattern = file.FullName;
            results.Add(entry);
            Application.DoEvents();
            if (cancelRequested)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Adds one row to resultListView for each entry in results. The bar switches to Blocks with
    /// Maximum equal to the count, and the Value &lt; Maximum guard keeps each increment inside the
    /// range the bar accepts. Each row's cells follow the show* switches, the entry goes into the
    /// row's Tag, and the loop ends early after Stop.
    /// </summary>
    private void FillResultList()
    {
        listImageList.ImageSize = new Size(16, 16);
        GetProgressBar().Style = ProgressBarStyle.Blocks;
        GetProgressBar().Value = 0;
        GetProgressBar().Maximum = results.Count;
        GetProgressBar().GetCurrentParent().Refresh();
        Application.DoEvents();
        for (int i = 0; i < results.Count; i++)
        {
            if (GetProgressBar().Value < GetProgressBar().Maximum)
            {
                GetProgressBar().Value += 1;
            }
            SearchCriteria entry = results.GetItem(i);
            FileSystemInfo info = entry.GetFileInfo();
            EntryKind kind = entry.GetSearchType();
            string fullName = info.FullName;
            string nameText = string.Empty;
            string sizeText = string.Empty;
            string typeText = string.Empty;
            string modifiedText = string.Empty;
            string createdText = string.Empty;
            string accessedText = string.Empty;
            string attributesText = string.Empty;
            string folderText = string.Empty;
            string fullPathText = string.Empty;
            IconExtractor.ExtractedIconInfo iconInfo = null;
            // Cells start as string.Empty and become null when their column is switched off. A
            // shown column with no value, such as the size of a folder, therefore stays empty
            // rather than null.
            if (showName)
            {
                nameText = entry.GetRootPath();
            }
            else
            {
                nameText = null;
            }
            if (showSize)
            {
                if (EntryKind.File == kind)
                {
                    FileInfo file = (FileInfo)info;
                    // The size is the byte Length divided by ThemeCatalog.Threshold as a decimal,
                    // formatted with ThemeCatalog.HeadingText; only files get a size.
                    decimal length = file.Length;
                    decimal size = length / ThemeCatalog.Threshold;
                    sizeText = size.ToString(ThemeCatalog.HeadingText);
                }
            }
            else
            {
                sizeText = null;
            }
            if (showType)
            {
                // The shell info fetched for the type column stays in iconInfo so Shell mode can
                // reuse it without a second lookup.
                iconInfo = IconExtractor.GetInfo(fullName);
                typeText = iconInfo.TypeName;
            }
            else
            {
                typeText = null;
            }
            if (showModified)
            {
                modifiedText = info.LastWriteTime.ToString(ThemeCatalog.ConfigSection);
            }
            else
            {
                modifiedText = null;
            }
            if (showCreated)
            {
                createdText = info.CreationTime.ToString(ThemeCatalog.ConfigSection);
            }
            else
            {
                createdText = null;
            }
            if (showAccessed)
            {
                accessedText = info.LastAccessTime.ToString(ThemeCatalog.ConfigSection);
            }
            else
            {
                accessedText = null;
            }
            if (showAttributes)
            {
                attributesText = info.Attributes.ToString();
            }
            else
            {
                attributesText = null;
            }
            if (showFolder)
            {
                // A file gives its DirectoryName and a folder its Parent's FullName. A folder with
                // no parent, such as a drive root, throws on the null Parent; the exception is
                // swallowed and the cell is left empty.
                try
                {
                    if (EntryKind.File == kind)
                    {
                        FileInfo file = (FileInfo)info;
                        folderText = file.DirectoryName;
                    }
                    if (kind == EntryKind.Directory)
                    {
                        DirectoryInfo directory = (DirectoryInfo)info;
                        folderText = directory.Parent.FullName;
                    }
                }
                catch
                {
                }
            }
            else
            {
                folderText = null;
            }
            if (showFullPath)
            {
                fullPathText = fullName;
            }
            else
            {
                fullPathText = null;
            }
            // Shell mode appends this entry's small icon and uses the new last index, or leaves -1
            // when conversion fails. Standard mode uses fixed index 1 for files and 0 for folders.
            int imageIndex = -1;
            if (ImageMode.Shell == imageMode)
            {
                if (iconInfo == null)
                {
                    iconInfo = IconExtractor.GetInfo(fullName);
                }
                Icon icon = iconInfo.SmallIcon;
                try
                {
                    listImageList.Images.Add(icon.ToBitmap());
                    imageIndex = listImageList.Images.Count - 1;
                }
                catch
                {
                }
            }
            else if (EntryKind.File == entry.GetSearchType())
            {
                imageIndex = 1;
            }
            else
            {
                imageIndex = 0;
            }
            ListViewItem item = resultListView.AddEntry(nameText, sizeText, typeText, modifiedText, createdText, accessedText, attributesText, folderText, fullPathText, imageIndex);
            item.Tag = entry;
            Application.DoEvents();
            if (cancelRequested)
            {
                return;
            }
        }
    }

    /// <summary>
    /// Wraps rootFolder as the entry for the tree root, leaving searchType at its default, and
    /// returns true.
    /// </summary>
    private bool PrepareRootEntry()
    {
        DirectoryInfo root = new DirectoryInfo(rootFolder);
        SearchCriteria entry = new SearchCriteria();
        entry.fileInfo = root;
        entry.rootPath = root.Name;
        entry.namePattern = root.FullName;
        rootEntry = entry;
        return true;
    }

    /// <summary>
    /// Adds the root node with its folder icons, then decides from the search results whether it
    /// needs a placeholder child.
    /// </summary>
    private void FillRootNode()
    {
        string name = rootEntry.GetRootPath();
        string path = rootEntry.GetNamePattern();
        TreeNode rootNode = folderTreeView.Nodes.Add(name);
        rootNode.Tag = rootEntry;
        int imageIndex = 0;
        int selectedImageIndex = 1;
        // In Shell mode two bitmaps are appended per node, closed then open, and their positions
        // become the node's image and selected image. In Standard mode indices 0 and 1 of the
        // resource tree list are used.
        if (ImageMode.Shell == imageMode)
        {
            try
            {
                Icon closedIcon = IconExtractor.GetFolderIcon(path);
                Icon openIcon = IconExtractor.GetOpenFolderIcon(path);
                treeImageList.Images.Add(closedIcon.ToBitmap());
                imageIndex = treeImageList.Images.Count - 1;
                treeImageList.Images.Add(openIcon.ToBitmap());
                selectedImageIndex = treeImageList.Images.Count - 1;
            }
            catch
            {
            }
        }
        rootNode.ImageIndex = imageIndex;
        rootNode.SelectedImageIndex = selectedImageIndex;
        DirectoryInfo root = (DirectoryInfo)rootEntry.fileInfo;
        ArrayList folders = searcher.CollectDirectoriesRecursive(root, folderPattern);
        ArrayList files = searcher.CollectFilesRecursive(root, filePattern);
        ArrayList topFiles = searcher.CollectTopFiles(root, filePattern);
        // Tree children stand for folders and files below the top level, while top-level files
        // appear in the folder list, so those are subtracted. Example: 2 matching subfolders and 7
        // matching files, 3 of them at the top, give 2 + (7 - 3) = 6, so a placeholder is added.
        // With no subfolders and only top-level files the count is 0 and no expand glyph appears.
        int childCount = folders.Count + (files.Count - topFiles.Count);
        if (0 < childCount)
        {
            TreeNode dummyNode = rootNode.Nodes.Add(DummyNodeText);
            dummyNode.Tag = DummyNodeText;
        }
        // Expand raises BeforeExpand, so ExpandNode at once replaces the placeholder with the
        // first level of children.
        rootNode.Expand();
    }

    /// <summary>
    /// Loads the children of a node being expanded, in two passes under BeginUpdate. The first pass
    /// keeps the immediate subfolders that lead to a match. The second creates a node for each kept
    /// folder, with icons and a placeholder where deeper matches exist. Clearing node.Nodes removes
    /// the placeholder and earlier children, so each expansion rebuilds the level from disk.
    /// </summary>
    private void ExpandNode(TreeNode node)
    {
        try
        {
            folderTreeView.BeginUpdate();
            SearchCriteria entry = (SearchCriteria)node.Tag;
            DirectoryInfo directory = (DirectoryInfo)entry.GetFileInfo();
            entry.GetNamePattern();
            node.Nodes.Clear();
            GetStatusLabel().Text = SearchingText;
            GetProgressBar().Style = ProgressBarStyle.Blocks;
            Application.DoEvents();
            ArrayList matchingFolders = new ArrayList();
            // Subfolders are listed with a fixed lookup pattern rather than folderPattern, so
            // every subfolder is considered and then filtered by the rules below.
            ArrayList subFolders = searcher.CollectTopDirectories(directory, EmbeddedStrings.LookupString(-896242055));
            int subFolderCount = subFolders.Count;
            GetProgressBar().Value = 0;
            GetProgressBar().Maximum = subFolderCount;
            GetProgressBar().Visible = true;
            for (int i = 0; i < subFolderCount; i++)
            {
                if (GetProgressBar().Value < GetProgressBar().Maximum)
                {
                    GetProgressBar().Value += 1;
                }
                string subFolderPath = subFolders[i].ToString();
                DirectoryInfo subFolder = new DirectoryInfo(subFolderPath);
                // When folderPattern holds only asterisks, every name matches. With All or Folders
                // every subfolder is kept, and with Files only subfolders that hold a matching
                // file somewhere below. Otherwise a subfolder is kept when its subtree holds a
                // matching folder or file of the targeted kind.
                if (folderPattern.Trim('*').Length == 0)
                {
                    if (searchTarget == SearchTarget.All || searchTarget == SearchTarget.Folders)
                    {
                        matchingFolders.Add(subFolderPath);
                    }
                    else
                    {
                        ArrayList files = new ArrayList();
                        if (searchTarget == SearchTarget.All || searchTarget == SearchTarget.Files)
                        {
                            files = searcher.CollectFilesRecursive(subFolder, filePattern);
                        }
                        if (0 < files.Count)
                        {
                            matchingFolders.Add(subFolderPath);
                        }
                    }
                }
                else
                {
                    ArrayList folders = new ArrayList();
                    if (searchTarget == SearchTarget.All || searchTarget == SearchTarget.Folders)
                    {
                        folders = searcher.CollectDirectoriesRecursive(subFolder, folderPattern);
                    }
                    ArrayList files = new ArrayList();
                    if (searchTarget == SearchTarget.All || searchTarget == SearchTarget.Files)
                    {
                        files = searcher.CollectFilesRecursive(subFolder, filePattern);
                    }
                    if (0 < folders.Count + files.Count)
                    {
                        matchingFolders.Add(subFolderPath);
                    }
                }
                Application.DoEvents();
            }
            GetStatusLabel().Text = ListingText;
            int matchCount = matchingFolders.Count;
            GetProgressBar().Value = 0;
            GetProgressBar().Maximum = matchCount;
            for (int i = 0; i < matchCount; i++)
            {
                if (GetProgressBar().Value < GetProgressBar().Maximum)
                {
                    GetProgressBar().Value += 1;
                }
                string folderPath = matchingFolders[i].ToString();
                DirectoryInfo folder = new DirectoryInfo(folderPath);
                string folderName = folder.Name;
                SearchCriteria childEntry = new SearchCriteria();
                childEntry.rootPath = folderName;
                childEntry.namePattern = folderPath;
                childEntry.fileInfo = folder;
                TreeNode childNode = node.Nodes.Add(folderName);
                childNode.Tag = childEntry;
                int imageIndex = 0;
                int selectedImageIndex = 1;
                if (ImageMode.Shell == imageMode)
                {
                    try
                    {
                        Icon closedIcon = IconExtractor.GetFolderIcon(folderPath);
                        Icon openIcon = IconExtractor.GetOpenFolderIcon(folderPath);
                        treeImageList.Images.Add(closedIcon.ToBitmap());
                        imageIndex = treeImageList.Images.Count - 1;
                        treeImageList.Images.Add(openIcon.ToBitmap());
                        selectedImageIndex = treeImageList.Images.Count - 1;
                    }
                    catch
                    {
                    }
                }
                childNode.ImageIndex = imageIndex;
                childNode.SelectedImageIndex = selectedImageIndex;
                ArrayList folders = new ArrayList();
                ArrayList files = new ArrayList();
                ArrayList topFiles = new ArrayList();
                if (searchTarget == SearchTarget.All || searchTarget == SearchTarget.Folders)
                {
                    folders = searcher.CollectDirectoriesRecursive(folder, folderPattern);
                }
                if (searchTarget == SearchTarget.All || searchTarget == SearchTarget.Files)
                {
                    files = searcher.CollectFilesRecursive(folder, filePattern);
                    topFiles = searcher.CollectTopFiles(folder, filePattern);
                }
                // Same count as for the root: deeper matches minus files sitting directly in this
                // folder, which belong to the folder list. With target Folders the file lists stay
                // empty and only folder matches count.
                int childCount = folders.Count + (files.Count - topFiles.Count);
                if (0 < childCount)
                {
                    TreeNode dummyNode = childNode.Nodes.Add(DummyNodeText);
                    dummyNode.Tag = DummyNodeText;
                }
                Application.DoEvents();
            }
        }
        finally
        {
            GetStatusLabel().Text = string.Empty;
            GetProgressBar().Value = 0;
            GetProgressBar().Visible = false;
            folderTreeView.EndUpdate();
        }
    }

    /// <summary>
    /// Fills folderFileListView with the matching folders and files directly inside the selected
    /// node's folder. Both lists are collected according to searchTarget and wrapped in
    /// SearchCriteria as CollectResults does. Rows are then built with the column and icon rules of
    /// FillResultList, using folderListImageList, which is cleared on each selection. Two progress
    /// passes run, one for wrapping and one for adding rows.
    /// </summary>
    private void ShowFolderContents(TreeNode node)
    {
        try
        {
            folderFileListView.BeginUpdate();
            folderFileListView.Items.Clear();
            folderListImageList.Images.Clear();
            SearchCriteria entry = (SearchCriteria)node.Tag;
            DirectoryInfo directory = (DirectoryInfo)entry.GetFileInfo();
            ArrayList folders = new ArrayList();
            if (searchTarget == SearchTarget.All || searchTarget == SearchTarget.Folders)
            {
                folders = searcher.CollectTopDirectories(directory, folderPattern);
            }
            ArrayList files = new ArrayList();
            if (searchTarget == SearchTarget.All || searchTarget == SearchTarget.Files)
            {
                files = searcher.CollectTopFiles(directory, filePattern);
            }
            int total = folders.Count + files.Count;
            GetStatusLabel().Text = SearchingText;
            GetProgressBar().Style = ProgressBarStyle.Blocks;
            GetProgressBar().Value = 0;
            GetProgressBar().Maximum = total;
            GetProgressBar().Visible = true;
            Application.DoEvents();
            Man.Windows.Tools.FileSystemSearcherInfoCollection entries = new Man.Windows.Tools.FileSystemSearcherInfoCollection();
            for (int i = 0; i < folders.Count; i++)
            {
                if (GetProgressBar().Value < GetProgressBar().Maximum)
                {
                    GetProgressBar().Value += 1;
                }
                DirectoryInfo folder = new DirectoryInfo(folders[i].ToString());
                SearchCriteria folderEntry = new SearchCriteria();
                folderEntry.searchType = EntryKind.Directory;
                folderEntry.fileInfo = folder;
                folderEntry.rootPath = folder.Name;
                folderEntry.namePattern = folder.FullName;
                entries.Add(folderEntry);
                Application.DoEvents();
            }
            for (int i = 0; i < files.Count; i++)
            {
                if (GetProgressBar().Value < GetProgressBar().Maximum)
                {
                    GetProgressBar().Value += 1;
                }
                FileInfo file = new FileInfo(files[i].ToString());
                SearchCriteria fileEntry = new SearchCriteria();
                fileEntry.searchType = EntryKind.File;
                fileEntry.fileInfo = file;
                fileEntry.rootPath = file.Name;
                fileEntry.namePattern = file.FullName;
                entries.Add(fileEntry);
                Application.DoEvents();
            }
            GetStatusLabel().Text = ListingText;
            GetProgressBar().Value = 0;
            GetProgressBar().Maximum = entries.Count;
            GetProgressBar().GetCurrentParent().Refresh();
            Application.DoEvents();
            for (int i = 0; i < entries.Count; i++)
            {
                if (GetProgressBar().Value < GetProgressBar().Maximum)
                {
                    GetProgressBar().Value += 1;
                }
                SearchCriteria item = entries.GetItem(i);
                FileSystemInfo info = item.GetFileInfo();
                EntryKind kind = item.GetSearchType();
                string fullName = info.FullName;
                string nameText = string.Empty;
                string sizeText = string.Empty;
                string typeText = string.Empty;
                string modifiedText = string.Empty;
                string createdText = string.Empty;
                string accessedText = string.Empty;
                string attributesText = string.Empty;
                string folderText = string.Empty;
                string fullPathText = string.Empty;
                IconExtractor.ExtractedIconInfo iconInfo = null;
                if (showName)
                {
                    nameText = item.GetRootPath();
                }
                else
                {
                    nameText = null;
                }
                if (showSize)
                {
                    if (EntryKind.File == kind)
                    {
                        FileInfo file = (FileInfo)info;
                        decimal length = file.Length;
                        decimal size = length / ThemeCatalog.Threshold;
                        sizeText = size.ToString(ThemeCatalog.HeadingText);
                    }
                }
                else
                {
                    sizeText = null;
                }
                if (showType)
                {
                    iconInfo = IconExtractor.GetInfo(fullName);
                    typeText = iconInfo.TypeName;
                }
                else
                {
                    typeText = null;
                }
                if (showModified)
                {
                    modifiedText = info.LastWriteTime.ToString(ThemeCatalog.ConfigSection);
                }
                else
                {
                    modifiedText = null;
                }
                if (showCreated)
                {
                    createdText = info.CreationTime.ToString(ThemeCatalog.ConfigSection);
                }
                else
                {
                    createdText = null;
                }
                if (showAccessed)
                {
                    accessedText = info.LastAccessTime.ToString(ThemeCatalog.ConfigSection);
                }
                else
                {
                    accessedText = null;
                }
                if (showAttributes)
                {
                    attributesText = info.Attributes.ToString();
                }
                else
                {
                    attributesText = null;
                }
                if (showFolder)
                {
                    try
                    {
                        if (EntryKind.File == kind)
                        {
                            FileInfo file = (FileInfo)info;
                            folderText = file.DirectoryName;
                        }
                        if (kind == EntryKind.Directory)
                        {
                            DirectoryInfo folder = (DirectoryInfo)info;
                            folderText = folder.Parent.FullName;
                        }
                    }
                    catch
                    {
                    }
                }
                else
                {
                    folderText = null;
                }
                if (showFullPath)
                {
                    fullPathText = fullName;
                }
                else
                {
                    fullPathText = null;
                }
                // Same icon rule as the flat list, except that Shell icons go into
                // folderListImageList.
                int imageIndex = -1;
                if (ImageMode.Shell == imageMode)
                {
                    if (iconInfo == null)
                    {
                        iconInfo = IconExtractor.GetInfo(fullName);
                    }
                    Icon icon = iconInfo.SmallIcon;
                    try
                    {
                        folderListImageList.Images.Add(icon.ToBitmap());
                        imageIndex = folderListImageList.Images.Count - 1;
                    }
                    catch
                    {
                    }
                }
                else if (EntryKind.File == item.GetSearchType())
                {
                    imageIndex = 1;
                }
                else
                {
                    imageIndex = 0;
                }
                ListViewItem listItem = folderFileListView.AddEntry(nameText, sizeText, typeText, modifiedText, createdText, accessedText, attributesText, folderText, fullPathText, imageIndex);
                listItem.Tag = item;
                Application.DoEvents();
            }
            folderFileListView.ResizeColumnsToHeader();
        }
        finally
        {
            GetStatusLabel().Text = string.Empty;
            GetProgressBar().Value = 0;
            GetProgressBar().Visible = false;
            folderFileListView.EndUpdate();
        }
    }

    /// <summary>
    /// Every expansion, including the one FillRootNode triggers, goes through ExpandNode. Errors
    /// are shown, and the node still expands with whatever children it holds.
    /// </summary>
    private void OnBeforeExpand(object sender, TreeViewCancelEventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            if (e.Node == null)
            {
                return;
            }
            TreeNode node = e.Node;
            ExpandNode(node);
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
    /// Selecting a node lists its folder's direct contents, which requires the node's Tag to hold a
    /// SearchCriteria as loaded folder nodes do.
    /// </summary>
    private void OnAfterSelect(object sender, TreeViewEventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            if (e.Node == null)
            {
                return;
            }
            TreeNode node = e.Node;
            ShowFolderContents(node);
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

    internal void ReservedHook()
    {
    }

    /// <summary>
    /// Disposes the designer container, which owns the image lists and context menu created with
    /// it; the base class disposes the child controls.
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
    /// Builds the controls with their sizes, anchors, tab order and handlers for Search, Clear,
    /// Stop, Browse, the target combo, the tree's BeforeExpand and AfterSelect, and the column
    /// menu. The three resource image lists load from the form's resources and receive key names,
    /// and OnFormLoad looks up the tab images by those keys. The tree pane is a panel docked left,
    /// a splitter and the folder list panel.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(FileSearchForm));
        topPanel = new Panel();
        stopButton = new Button();
        clearButton = new Button();
        searchButton = new Button();
        folderLabel = new Label();
        folderTextBox = new TextBox();
        conditionGroupBox = new GroupBox();
        columnListView = new SortableListView();
        iconGroupBox = new GroupBox();
        systemIconRadioButton = new RadioButton();
        standardIconRadioButton = new RadioButton();
        columnsLabel = new Label();
        patternTextBox = new TextBox();
        patternLabel = new Label();
        targetComboBox = new ComboBox();
        targetLabel = new Label();
        browseButton = new Button();
        searcher = new FileSearcher();
        folderTreeView = new TreeView();
        folderFileListView = new FileListView();
        resultTabControl = new TabControl();
        treeTabPage = new TabPage();
        listTabPage = new TabPage();
        resultListView = new FileListView();
        listImageList = new ImageList(components);
        treeImageList = new ImageList(components);
        folderListImageList = new ImageList(components);
        standardListImageList = new ImageList(components);
        standardTreeImageList = new ImageList(components);
        columnContextMenu = new ContextMenuStrip(components);
        checkAllMenuItem = new ToolStripMenuItem();
        uncheckAllMenuItem = new ToolStripMenuItem();
        tabImageList = new ImageList(components);
        treePanel = new Panel();
        treeHostPanel = new Panel();
        splitter = new ThinSplitter();
        listPanel = new Panel();
        topPanel.SuspendLayout();
        conditionGroupBox.SuspendLayout();
        iconGroupBox.SuspendLayout();
        resultTabControl.SuspendLayout();
        treeTabPage.SuspendLayout();
        listTabPage.SuspendLayout();
        columnContextMenu.SuspendLayout();
        treePanel.SuspendLayout();
        treeHostPanel.SuspendLayout();
        listPanel.SuspendLayout();
        this.SuspendLayout();
        topPanel.Controls.Add(stopButton);
        topPanel.Controls.Add(clearButton);
        topPanel.Controls.Add(searchButton);
        topPanel.Controls.Add(folderLabel);
        topPanel.Controls.Add(folderTextBox);
        topPanel.Controls.Add(conditionGroupBox);
        topPanel.Controls.Add(browseButton);
        topPanel.Dock = DockStyle.Top;
        topPanel.Location = new Point(0, 0);
        topPanel.Name = EmbeddedStrings.LookupString(-896242510);
        topPanel.Size = new Size(592, 204);
        topPanel.TabIndex = 0;
        stopButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        stopButton.Location = new Point(504, 168);
        stopButton.Name = EmbeddedStrings.LookupString(-896242521);
        stopButton.Size = new Size(80, 28);
        stopButton.TabIndex = 6;
        stopButton.TabStop = false;
        stopButton.Text = EmbeddedStrings.LookupString(-896242529);
        stopButton.UseVisualStyleBackColor = true;
        stopButton.Click += new EventHandler(OnStopClick);
        clearButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        clearButton.Location = new Point(504, 60);
        clearButton.Name = EmbeddedStrings.LookupString(-896213393);
        clearButton.Size = new Size(80, 28);
        clearButton.TabIndex = 4;
        clearButton.TabStop = false;
        clearButton.Text = EmbeddedStrings.LookupString(-896213416);
        clearButton.UseVisualStyleBackColor = true;
        clearButton.Click += new EventHandler(OnClearClick);
        searchButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        searchButton.Location = new Point(504, 136);
        searchButton.Name = EmbeddedStrings.LookupString(-896242548);
        searchButton.Size = new Size(80, 28);
        searchButton.TabIndex = 5;
        searchButton.Text = EmbeddedStrings.LookupString(-896213500);
        searchButton.UseVisualStyleBackColor = true;
        searchButton.Click += new EventHandler(OnSearchClick);
        folderLabel.Location = new Point(8, 4);
        folderLabel.Name = EmbeddedStrings.LookupString(-896242308);
        folderLabel.Size = new Size(140, 19);
        folderLabel.TabIndex = 0;
        folderLabel.Text = EmbeddedStrings.LookupString(-896242352);
        folderLabel.TextAlign = ContentAlignment.MiddleLeft;
        folderTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        folderTextBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
        folderTextBox.AutoCompleteSource = AutoCompleteSource.FileSystemDirectories;
        folderTextBox.Location = new Point(8, 24);
        folderTextBox.Name = EmbeddedStrings.LookupString(-896242381);
        folderTextBox.Size = new Size(552, 19);
        folderTextBox.TabIndex = 1;
        conditionGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        conditionGroupBox.Controls.Add(columnListView);
        conditionGroupBox.Controls.Add(iconGroupBox);
        conditionGroupBox.Controls.Add(columnsLabel);
        conditionGroupBox.Controls.Add(patternTextBox);
        conditionGroupBox.Controls.Add(patternLabel);
        conditionGroupBox.Controls.Add(targetComboBox);
        conditionGroupBox.Controls.Add(targetLabel);
        conditionGroupBox.Location = new Point(8, 52);
        conditionGroupBox.Name = EmbeddedStrings.LookupString(-896209979);
        conditionGroupBox.Size = new Size(490, 144);
        conditionGroupBox.TabIndex = 3;
        conditionGroupBox.TabStop = false;
        conditionGroupBox.Text = EmbeddedStrings.LookupString(-896242393);
        columnListView.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        columnListView.FullRowSelect = true;
        columnListView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
        columnListView.HideSelection = false;
        columnListView.Location = new Point(328, 40);
        columnListView.SetColumnWidth(70);
        columnListView.MultiSelect = false;
        columnListView.Name = EmbeddedStrings.LookupString(-896211700);
        columnListView.Size = new Size(152, 96);
        columnListView.TabIndex = 6;
        columnListView.UseCompatibleStateImageBehavior = false;
        columnListView.View = View.Details;
        iconGroupBox.Controls.Add(systemIconRadioButton);
        iconGroupBox.Controls.Add(standardIconRadioButton);
        iconGroupBox.Location = new Point(8, 64);
        iconGroupBox.Name = EmbeddedStrings.LookupString(-896242406);
        iconGroupBox.Size = new Size(312, 72);
        iconGroupBox.TabIndex = 4;
        iconGroupBox.TabStop = false;
        iconGroupBox.Text = EmbeddedStrings.LookupString(-896242428);
        systemIconRadioButton.Location = new Point(12, 44);
        systemIconRadioButton.Name = EmbeddedStrings.LookupString(-896242177);
        systemIconRadioButton.Size = new Size(292, 20);
        systemIconRadioButton.TabIndex = 1;
        systemIconRadioButton.TabStop = true;
        systemIconRadioButton.Text = EmbeddedStrings.LookupString(-896242193);
        systemIconRadioButton.UseVisualStyleBackColor = true;
        standardIconRadioButton.Location = new Point(12, 20);
        standardIconRadioButton.Name = EmbeddedStrings.LookupString(-896242250);
        standardIconRadioButton.Size = new Size(292, 20);
        standardIconRadioButton.TabIndex = 0;
        standardIconRadioButton.TabStop = true;
        standardIconRadioButton.Text = EmbeddedStrings.LookupString(-896242265);
        standardIconRadioButton.UseVisualStyleBackColor = true;
        columnsLabel.Location = new Point(328, 20);
        columnsLabel.Name = EmbeddedStrings.LookupString(-896211478);
        columnsLabel.Size = new Size(152, 20);
        columnsLabel.TabIndex = 5;
        columnsLabel.Text = EmbeddedStrings.LookupString(-896243086);
        columnsLabel.TextAlign = ContentAlignment.MiddleLeft;
        patternTextBox.Location = new Point(148, 40);
        patternTextBox.Name = EmbeddedStrings.LookupString(-896243117);
        patternTextBox.Size = new Size(172, 19);
        patternTextBox.TabIndex = 3;
        patternLabel.Location = new Point(148, 19);
        patternLabel.Name = EmbeddedStrings.LookupString(-896243132);
        patternLabel.Size = new Size(172, 20);
        patternLabel.TabIndex = 2;
        patternLabel.Text = EmbeddedStrings.LookupString(-896243139);
        patternLabel.TextAlign = ContentAlignment.MiddleLeft;
        targetComboBox.FormattingEnabled = true;
        targetComboBox.Location = new Point(8, 40);
        targetComboBox.Name = EmbeddedStrings.LookupString(-896243192);
        targetComboBox.Size = new Size(132, 20);
        targetComboBox.TabIndex = 1;
        targetComboBox.SelectedIndexChanged += new EventHandler(OnTargetChanged);
        targetLabel.Location = new Point(8, 20);
        targetLabel.Name = EmbeddedStrings.LookupString(-896205901);
        targetLabel.Size = new Size(132, 20);
        targetLabel.TabIndex = 0;
        targetLabel.Text = EmbeddedStrings.LookupString(-896242973);
        targetLabel.TextAlign = ContentAlignment.MiddleLeft;
        browseButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        browseButton.Location = new Point(560, 20);
        browseButton.Name = EmbeddedStrings.LookupString(-896242982);
        browseButton.Size = new Size(24, 24);
        browseButton.TabIndex = 2;
        browseButton.Text = EmbeddedStrings.LookupString(-896242994);
        browseButton.UseVisualStyleBackColor = true;
        browseButton.Click += new EventHandler(OnBrowseClick);
        folderTreeView.Location = new Point(4, 4);
        folderTreeView.Name = EmbeddedStrings.LookupString(-896243020);
        folderTreeView.Size = new Size(176, 232);
        folderTreeView.TabIndex = 0;
        folderTreeView.BeforeExpand += new TreeViewCancelEventHandler(OnBeforeExpand);
        folderTreeView.AfterSelect += new TreeViewEventHandler(OnAfterSelect);
        folderFileListView.FullRowSelect = true;
        folderFileListView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
        folderFileListView.HideSelection = false;
        folderFileListView.Location = new Point(4, 4);
        folderFileListView.SetColumnWidth(70);
        folderFileListView.MultiSelect = false;
        folderFileListView.Name = EmbeddedStrings.LookupString(-896243030);
        folderFileListView.Size = new Size(364, 220);
        folderFileListView.TabIndex = 0;
        folderFileListView.UseCompatibleStateImageBehavior = false;
        folderFileListView.View = View.Details;
        resultTabControl.Controls.Add(treeTabPage);
        resultTabControl.Controls.Add(listTabPage);
        resultTabControl.ItemSize = new Size(66, 24);
        resultTabControl.Location = new Point(4, 208);
        resultTabControl.Name = EmbeddedStrings.LookupString(-896209078);
        resultTabControl.SelectedIndex = 0;
        resultTabControl.Size = new Size(584, 288);
        resultTabControl.TabIndex = 1;
        treeTabPage.Controls.Add(treePanel);
        treeTabPage.Location = new Point(4, 28);
        treeTabPage.Name = EmbeddedStrings.LookupString(-896243048);
        treeTabPage.Padding = new Padding(3);
        treeTabPage.Size = new Size(576, 256);
        treeTabPage.TabIndex = 0;
        treeTabPage.Text = EmbeddedStrings.LookupString(-896242830);
        treeTabPage.UseVisualStyleBackColor = true;
        listTabPage.Controls.Add(resultListView);
        listTabPage.Location = new Point(4, 28);
        listTabPage.Name = EmbeddedStrings.LookupString(-896242837);
        listTabPage.Padding = new Padding(3);
        listTabPage.Size = new Size(576, 256);
        listTabPage.TabIndex = 1;
        listTabPage.Text = EmbeddedStrings.LookupString(-896242851);
        listTabPage.UseVisualStyleBackColor = true;
        resultListView.FullRowSelect = true;
        resultListView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
        resultListView.HideSelection = false;
        resultListView.Location = new Point(4, 4);
        resultListView.SetColumnWidth(70);
        resultListView.MultiSelect = false;
        resultListView.Name = EmbeddedStrings.LookupString(-896242894);
        resultListView.Size = new Size(564, 248);
        resultListView.TabIndex = 0;
        resultListView.UseCompatibleStateImageBehavior = false;
        resultListView.View = View.Details;
        listImageList.ColorDepth = ColorDepth.Depth32Bit;
        listImageList.ImageSize = new Size(16, 16);
        listImageList.TransparentColor = Color.Transparent;
        treeImageList.ColorDepth = ColorDepth.Depth32Bit;
        treeImageList.ImageSize = new Size(16, 16);
        treeImageList.TransparentColor = Color.Transparent;
        folderListImageList.ColorDepth = ColorDepth.Depth32Bit;
        folderListImageList.ImageSize = new Size(16, 16);
        folderListImageList.TransparentColor = Color.Transparent;
        standardListImageList.ImageStream = (ImageListStreamer)resources.GetObject(EmbeddedStrings.LookupString(-896242912));
        standardListImageList.TransparentColor = Color.Transparent;
        standardListImageList.Images.SetKeyName(0, EmbeddedStrings.LookupString(-896217757));
        standardListImageList.Images.SetKeyName(1, EmbeddedStrings.LookupString(-896214875));
        standardTreeImageList.ImageStream = (ImageListStreamer)resources.GetObject(EmbeddedStrings.LookupString(-896242933));
        standardTreeImageList.TransparentColor = Color.Transparent;
        standardTreeImageList.Images.SetKeyName(0, EmbeddedStrings.LookupString(-896217087));
        standardTreeImageList.Images.SetKeyName(1, EmbeddedStrings.LookupString(-896236876));
        columnContextMenu.Items.AddRange(new ToolStripItem[] { checkAllMenuItem, uncheckAllMenuItem });
        columnContextMenu.Name = EmbeddedStrings.LookupString(-896212268);
        columnContextMenu.Size = new Size(156, 48);
        checkAllMenuItem.Name = EmbeddedStrings.LookupString(-896235629);
        checkAllMenuItem.Size = new Size(155, 22);
        checkAllMenuItem.Text = EmbeddedStrings.LookupString(-896212359);
        checkAllMenuItem.Click += new EventHandler(OnCheckAllClick);
        uncheckAllMenuItem.Name = EmbeddedStrings.LookupString(-896242706);
        uncheckAllMenuItem.Size = new Size(155, 22);
        uncheckAllMenuItem.Text = EmbeddedStrings.LookupString(-896212411);
        uncheckAllMenuItem.Click += new EventHandler(OnUncheckAllClick);
        tabImageList.ImageStream = (ImageListStreamer)resources.GetObject(EmbeddedStrings.LookupString(-896206164));
        tabImageList.TransparentColor = Color.Transparent;
        tabImageList.Images.SetKeyName(0, EmbeddedStrings.LookupString(-896212420));
        tabImageList.Images.SetKeyName(1, EmbeddedStrings.LookupString(-896212434));
        tabImageList.Images.SetKeyName(2, EmbeddedStrings.LookupString(-896241976));
        tabImageList.Images.SetKeyName(3, EmbeddedStrings.LookupString(-896241985));
        treePanel.Controls.Add(listPanel);
        treePanel.Controls.Add(splitter);
        treePanel.Controls.Add(treeHostPanel);
        treePanel.Location = new Point(4, 4);
        treePanel.Name = EmbeddedStrings.LookupString(-896242751);
        treePanel.Size = new Size(568, 248);
        treePanel.TabIndex = 0;
        treeHostPanel.Controls.Add(folderTreeView);
        treeHostPanel.Dock = DockStyle.Left;
        treeHostPanel.Location = new Point(0, 0);
        treeHostPanel.Name = EmbeddedStrings.LookupString(-896242761);
        treeHostPanel.Size = new Size(184, 248);
        treeHostPanel.TabIndex = 0;
        splitter.Location = new Point(184, 0);
        splitter.Name = EmbeddedStrings.LookupString(-896209663);
        splitter.Size = new Size(4, 248);
        splitter.TabIndex = 1;
        splitter.TabStop = false;
        listPanel.Controls.Add(folderFileListView);
        listPanel.Location = new Point(192, 4);
        listPanel.Name = EmbeddedStrings.LookupString(-896209432);
        listPanel.Size = new Size(372, 232);
        listPanel.TabIndex = 1;
        this.AutoScaleDimensions = new SizeF(6f, 12f);
        this.AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(592, 526);
        this.Controls.Add(resultTabControl);
        this.Controls.Add(topPanel);
        Icon = (Icon)resources.GetObject(EmbeddedStrings.LookupString(-896214967));
        this.MinimumSize = new Size(600, 560);
        this.Name = EmbeddedStrings.LookupString(-896232390);
        StartPosition = FormStartPosition.CenterParent;
        this.Text = EmbeddedStrings.LookupString(-896242109);
        this.Controls.SetChildIndex(topPanel, 0);
        this.Controls.SetChildIndex(resultTabControl, 0);
        topPanel.ResumeLayout(false);
        topPanel.PerformLayout();
        conditionGroupBox.ResumeLayout(false);
        conditionGroupBox.PerformLayout();
        iconGroupBox.ResumeLayout(false);
        resultTabControl.ResumeLayout(false);
        treeTabPage.ResumeLayout(false);
        listTabPage.ResumeLayout(false);
        columnContextMenu.ResumeLayout(false);
        treePanel.ResumeLayout(false);
        treeHostPanel.ResumeLayout(false);
        listPanel.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
