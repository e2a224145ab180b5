/*
 * Hosts an outline editor with a node tree on the left and a rich-text editor on the right, split
 * by a thin splitter. Toolbar buttons and context-menu items are wired in pairs to the same
 * handlers. Selecting a node raises one of the tree's selection callbacks. These callbacks load
 * the node's RTF into the editor and call ShowState to decide which commands are enabled. Every
 * text change is written back into the selected node's Tag, so the tree holds the content.
 * Properties read from, or write straight to, the child controls rather than keeping separate
 * state.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Data;

/// <summary>
/// 개요를 표현하고 편집하기 위한 컨트롤입니다.
/// </summary>
public sealed class DocumentTreeEditor : UserControl {
	/// <summary>
	/// Inner RichTextBox taken from richTextBox.GetEditor() in the constructor; every content read
	/// and write in this class goes through it or through GetEditor().
	/// </summary>
	private System.Windows.Forms.RichTextBox contentTextBox;
	/// <summary>
	/// Print settings filled by SetupPrint just before the print dialog is shown; created in the
	/// constructor and again lazily if null.
	/// </summary>
	private PrintOptions printOptions;
	/// <summary>
	/// Fields from here to treeWidth are only caches of the last value a property read or wrote;
	/// the child controls stay the real source.
	/// </summary>
	private Document document;
	private System.Data.DataTable boundTable;
	private string selectedPath;
	private bool isExpanded;
	private string nodeText;
	private int treeWidth;
	private System.ComponentModel.IContainer components;
	private ThinSplitter _lin_EditFormSplitter;
	private System.Windows.Forms.Panel srt_PanelTreeView;
	private System.Windows.Forms.Panel srt_PanelRichTextBox;
	/// <summary>
	/// Wrapper around the editor; the constructor binds formattingToolStrip to it and subscribes to
	/// its Applied event, which drives printing.
	/// </summary>
	private RichTextEditor4 richTextBox;
	/// <summary>
	/// Tree wrapper that owns the node table, the selection tracking and the node images; most
	/// commands here delegate to it.
	/// </summary>
	private NodeTreeView treeView;
	private System.Windows.Forms.ToolStrip toolStrip;
	private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
	private System.Windows.Forms.ToolStripButton toolButton_FileNew;
	private System.Windows.Forms.ToolStripButton toolButton_FileOpen;
	private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
	private System.Windows.Forms.ToolStripButton toolButton_FileExport;
	private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
	private System.Windows.Forms.ToolStripButton toolButton_FilePrint;
	private System.Windows.Forms.ToolStripButton toolButton_ToolReorganize;
	private System.Windows.Forms.ImageList imageList;
	private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
	private System.Windows.Forms.ToolStripMenuItem menuItem_FileNew;
	private System.Windows.Forms.ToolStripMenuItem menuItem_FileOpen;
	private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
	private System.Windows.Forms.ToolStripMenuItem menuItem_FileExport;
	private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
	private System.Windows.Forms.ToolStripMenuItem menuItem_FilePrint;
	private System.Windows.Forms.ToolStripMenuItem menuItem_ToolReorganize;
	private System.Windows.Forms.ImageList toolButtonImageList;
	private System.Windows.Forms.ToolStripButton toolButton_FileSave;
	private System.Windows.Forms.ToolStripMenuItem menuItem_FileSave;
	private FormattingToolStrip formattingToolStrip;
	private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
	private System.Windows.Forms.ToolStripMenuItem menuItem_Save;
	/// <summary>
	/// Built and configured in InitializeComponent, then hidden and removed from Controls at the
	/// end of the constructor, so it takes no space in the layout.
	/// </summary>
	private SectionHeader toolbarManager;
	private HeaderPanel _ilw_TitlePanel;
	private System.Windows.Forms.Label _txt_TreeNodeText;
	private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
	private System.Windows.Forms.ToolStripButton toolButton_FileProperty;
	private System.Windows.Forms.ToolStripMenuItem menuItem_FileProperty;
	private System.Windows.Forms.ToolStripSeparator toolStripMenuItem8;

	/// <summary>
	/// The order matters: designer setup first, then the editor reference and docking, then the
	/// handlers, then InitializeImage, which replaces the designer images by key.
	/// </summary>
	public DocumentTreeEditor() {
		// 이 호출은 Windows.Forms 폼 디자이너에 필요합니다.
		InitializeComponent();

		// Cached once so the event handlers below can reach the inner RichTextBox without calling
		// GetEditor() each time.
		this.contentTextBox = richTextBox.GetEditor();

		srt_PanelRichTextBox.Dock = DockStyle.Fill;
		richTextBox.Dock = DockStyle.Fill;
		this.treeView.ContextMenuStrip = this.contextMenuStrip1;
		this.treeView.Dock = DockStyle.Fill;

		this.treeView.SetItemLabel(EmbeddedStrings.LookupString(-896217295));
		this.treeView.SetFolderLabel(EmbeddedStrings.LookupString(-896240000));
		this.treeView.SetImageList(this.imageList);

		richTextBox.Font = new Font("돋움", 9f);
		richTextBox.SetTabStops(16);

		// Each toolbar button and the context-menu item below it share one handler, for example
		// toolButton_FileSave and menuItem_FileSave both run EditItem_Click; keep the pairs in
		// step when rewiring.
		toolButton_FileNew.Click += new EventHandler(this.NewItem_Click);
		toolButton_FileOpen.Click += new EventHandler(this.OpenItem_Click);
		toolButton_FileSave.Click += new EventHandler(this.EditItem_Click);
		toolButton_FileExport.Click += new EventHandler(this.DeleteItem_Click);
		toolButton_FilePrint.Click += new EventHandler(this.MoveUpItem_Click);
		toolButton_ToolReorganize.Click += new EventHandler(this.MoveDownItem_Click);
		toolButton_FileProperty.Click += new EventHandler(this.SearchItem_Click);
		menuItem_FileNew.Click += new EventHandler(this.NewItem_Click);
		menuItem_FileOpen.Click += new EventHandler(this.OpenItem_Click);
		menuItem_FileSave.Click += new EventHandler(this.EditItem_Click);
		menuItem_FileExport.Click += new EventHandler(this.DeleteItem_Click);
		menuItem_FilePrint.Click += new EventHandler(this.MoveUpItem_Click);
		menuItem_ToolReorganize.Click += new EventHandler(this.MoveDownItem_Click);
		menuItem_FileProperty.Click += new EventHandler(this.SearchItem_Click);

		// menuItem_Save has no toolbar twin; it writes the editor content to a file.
		menuItem_Save.Click += new EventHandler(this.SaveItem_Click);
		// Fires on every edit and also whenever a handler assigns Rtf, which is how content
		// reaches the selected node's Tag.
		richTextBox.GetEditor().TextChanged += new EventHandler(this.Content_TextChanged);

		// Each tree callback maps to one command state: root to Root, item to Branch, folder to
		// Leaf, and any other node clears and disables the editor.
		treeView.AddRootSelectedHandler(new TreeViewEventHandler(this.TreeView_RootSelected));
		treeView.AddItemSelectedHandler(new TreeViewEventHandler(this.TreeView_ItemSelected));
		treeView.AddFolderSelectedHandler(new TreeViewEventHandler(this.TreeView_FolderSelected));
		treeView.AddNodeSelectedHandler(new TreeViewEventHandler(this.TreeView_NodeSelected));
		treeView.AddFolderRenamedHandler(new NodeLabelEditEventHandler(this.TreeView_FolderRenamed));

		this.Load += new EventHandler(this.DocumentTreeEditor_Load);

		InitializeImage();

		this.richTextBox.BindToolbar(this.formattingToolStrip);
		printOptions = new PrintOptions();
		this.richTextBox.AddApplied(new EventHandler(this.Editor_Applied));

		this._ilw_TitlePanel.SetBorderColor(Color.White);
		this._ilw_TitlePanel.SetInnerBorderColor(Color.Silver);
		this._ilw_TitlePanel.SetGradientEndColor(Color.White);
		this._ilw_TitlePanel.SetGradientStartColor(Color.FromArgb(223, 223, 223));

		toolbarManager.Dock = DockStyle.None;
		toolbarManager.Visible = false;
		this.Controls.Remove(toolbarManager);
	}

	/// <summary>
	/// Setting the document rebuilds the tree's item image through ApplyIcon; the getter only
	/// returns the stored reference.
	/// </summary>
	internal Document Icon {
		get {
			return document;
		}
		set {
			document = value;
			this.ApplyIcon(document);
		}
	}

	/// <summary>
	/// Returns the tree's root node, not the selected one; IsExpanded, NodeText and
	/// SelectCurrentNode all act on this root.
	/// </summary>
	internal System.Windows.Forms.TreeNode CurrentNode {
		get {
			return this.treeView.GetRootNode();
		}
	}

	/// <summary>
	/// The getter always re-reads the table from the tree, so it reflects edits made in the tree
	/// since the last set.
	/// </summary>
	internal System.Data.DataTable BoundTable {
		get {
			boundTable = this.treeView.GetNodeTable();
			return boundTable;
		}
		set {
			boundTable = value;
			try {
				// BeginUpdate suppresses redraw while the table is loaded and expanded; the
				// finally makes sure EndUpdate runs even if loading throws, which keeps the tree
				// from staying frozen.
				this.treeView.GetTreeView().BeginUpdate();
				this.treeView.SetNodeTable(boundTable);
				this.treeView.ExpandFromTable(this.CurrentNode, boundTable);
			} finally {
				this.treeView.GetTreeView().EndUpdate();
			}
		}
	}

	/// <summary>
	/// The getter returns the tree's selected item key, re-read on each call.
	/// </summary>
	internal string SelectedPath {
		get {
			selectedPath = this.treeView.GetSelectedItemKey();
			return selectedPath;
		}
		set {
			selectedPath = value;
			this.treeView.SelectByKey(selectedPath);
			System.Windows.Forms.TreeNode selectedNode = this.treeView.GetLastSelectedNode();
			// A root node has a null Parent, and a missing selection gives a null node; either way
			// the Expand call throws and is swallowed, and the null check below then skips
			// scrolling.
			try {
				selectedNode.Parent.Expand();
			} catch {}
			if (selectedNode != null) {
				selectedNode.EnsureVisible();
			}
		}
	}

	/// <summary>
	/// Reads or sets the expansion of the root node only; child nodes keep their own state.
	/// </summary>
	internal bool IsExpanded {
		get {
			isExpanded = this.CurrentNode.IsExpanded;
			return isExpanded;
		}
		set {
			isExpanded = value;
			if (isExpanded) {
				this.CurrentNode.Expand();
			} else {
				this.CurrentNode.Collapse();
			}
		}
	}

	internal string NodeText {
		get {
			nodeText = this.CurrentNode.Text;
			return nodeText;
		}
		set {
			nodeText = value;
			this.CurrentNode.Text = nodeText;
		}
	}

	/// <summary>
	/// The tree panel is docked left, so its width sets where the splitter sits; for example, 300
	/// moves the editor's left edge to about 300 pixels.
	/// </summary>
	internal int TreeWidth {
		get {
			treeWidth = srt_PanelTreeView.Width;
			return treeWidth;
		}
		set {
			treeWidth = value;
			this.srt_PanelTreeView.Width = treeWidth;
		}
	}

	internal System.Windows.Forms.Control TreeControl {
		get {
			return treeView.GetTreeView();
		}
	}

	internal System.Windows.Forms.RichTextBox Content {
		get {
			return this.contentTextBox;
		}
	}

	/// <summary>
	/// Selecting the root raises the tree's selection callbacks, so the command state is refreshed
	/// to the Root case.
	/// </summary>
	internal void SelectCurrentNode() {
		this.treeView.GetTreeView().SelectedNode = this.CurrentNode;
	}

	/// <summary>
	/// A table assigned before the control was loaded is expanded again here. This is skipped in
	/// the designer, where the tree has no real data.
	/// </summary>
	private void DocumentTreeEditor_Load(object sender, EventArgs e) {
		if (this.DesignMode) return;

		if (this.boundTable != null) {
			this.treeView.ExpandFromTable(this.CurrentNode, this.boundTable);
		}
	}

	/// <summary>
	/// NewItem and OpenItem differ only in the flag passed to AddNode, false here and true below.
	/// Errors are shown through ShowError, and the cursor is reset in finally either way.
	/// </summary>
	private void NewItem_Click(object sender, EventArgs e) {
		try {
			this.Cursor = Cursors.WaitCursor;
			this.treeView.AddNode(false);
		} catch (Exception ex) {
			AppUtilities.ShowError(this, ex);
		} finally {
			this.Cursor = Cursors.Default;
		}
	}

	private void OpenItem_Click(object sender, EventArgs e) {
		try {
			this.Cursor = Cursors.WaitCursor;
			this.treeView.AddNode(true);
		} catch (Exception ex) {
			AppUtilities.ShowError(this, ex);
		} finally {
			this.Cursor = Cursors.Default;
		}
	}

	/// <summary>
	/// Edits the selected node's text through the tree; the finally resets the cursor even on the
	/// early return.
	/// </summary>
	private void EditItem_Click(object sender, EventArgs e) {
		try {
			this.Cursor = Cursors.WaitCursor;
			bool edited = this.treeView.EditNodeText();
			if (!edited) {
				return;
			}
		} catch (Exception ex) {
			AppUtilities.ShowError(this, ex);
		} finally {
			this.Cursor = Cursors.Default;
		}
	}

	private void DeleteItem_Click(object sender, EventArgs e) {
		try {
			this.Cursor = Cursors.WaitCursor;
			this.treeView.DeleteSelected();
		} catch (Exception ex) {
			AppUtilities.ShowError(this, ex);
		} finally {
			this.Cursor = Cursors.Default;
		}
	}

	private void MoveUpItem_Click(object sender, EventArgs e) {
		try {
			this.Cursor = Cursors.WaitCursor;
			this.treeView.MoveSelectedUp();
		} catch (Exception ex) {
			AppUtilities.ShowError(this, ex);
		} finally {
			this.Cursor = Cursors.Default;
		}
	}

	private void MoveDownItem_Click(object sender, EventArgs e) {
		try {
			this.Cursor = Cursors.WaitCursor;
			this.treeView.MoveSelectedDown();
		} catch (Exception ex) {
			AppUtilities.ShowError(this, ex);
		} finally {
			this.Cursor = Cursors.Default;
		}
	}

	/// <summary>
	/// Shows a search dialog over the cached boundTable field, which is not refreshed from the tree
	/// here. The chosen name is then used as a tree key to select the node.
	/// </summary>
	private void SearchItem_Click(object sender, EventArgs e) {
		try {
			this.Cursor = Cursors.WaitCursor;
			SearchResultsForm searchForm = new SearchResultsForm();
			try {
				searchForm.SetResultsTable(this.boundTable);
				DialogResult dialogResult = searchForm.ShowDialog(this);
				// Returning inside the inner try still runs both finally blocks, so the dialog is
				// disposed and the cursor reset on cancel.
				if (DialogResult.Cancel == dialogResult) {
					return;
				}
				string selectedName = searchForm.GetSelectedName();
				this.SelectNodeByKey(selectedName);
			} finally {
				searchForm.Dispose();
			}
		} catch (Exception ex) {
			AppUtilities.ShowError(this, ex);
		} finally {
			this.Cursor = Cursors.Default;
		}
	}

	/// <summary>
	/// Filter and Title come from ThemeCatalog. RichTextBox.SaveFile(string) writes the content as
	/// RTF to the chosen path.
	/// </summary>
	private void SaveItem_Click(object sender, EventArgs e) {
		try {
			this.Cursor = Cursors.WaitCursor;
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			try {
				saveFileDialog.Filter = ThemeCatalog.HostName;
				saveFileDialog.Title = ThemeCatalog.FontStyle;
				DialogResult dialogResult = saveFileDialog.ShowDialog(this);
				if (DialogResult.Cancel == dialogResult) {
					return;
				}
				string filePathName = saveFileDialog.FileName;
				richTextBox.GetEditor().SaveFile(filePathName);
			} finally {
				saveFileDialog.Dispose();
			}
		} catch (Exception ex) {
			AppUtilities.ShowError(this, ex);
		} finally {
			this.Cursor = Cursors.Default;
		}
	}

	/// <summary>
	/// Writes the current RTF into the last selected node's TextPair. The pair is reassigned to Tag
	/// so the node holds whatever object CastPair returned. If no node is selected, the edit is not
	/// stored anywhere.
	/// </summary>
	private void Content_TextChanged(object sender, EventArgs e) {
		try {
			this.Cursor = Cursors.WaitCursor;
			TreeNode selectedNode = treeView.GetLastSelectedNode();
			if (selectedNode != null) {
				TextPair pair = PairReader.CastPair(selectedNode.Tag);
				pair.SetSecondary(contentTextBox.Rtf);
				selectedNode.Tag = pair;
			}
		} catch (Exception ex) {
			AppUtilities.ShowError(this, ex);
		} finally {
			this.Cursor = Cursors.Default;
		}
	}

	private void TreeView_RootSelected(object sender, TreeViewEventArgs e) {
		try {
			this.Cursor = Cursors.WaitCursor;
			ShowState(NodeLevel.Root);
		} catch (Exception ex) {
			AppUtilities.ShowError(this, ex);
		} finally {
			this.Cursor = Cursors.Default;
		}
	}

	private void TreeView_ItemSelected(object sender, TreeViewEventArgs e) {
		try {
			this.Cursor = Cursors.WaitCursor;
			ShowState(NodeLevel.Branch);
		} catch (Exception ex) {
			AppUtilities.ShowError(this, ex);
		} finally {
			this.Cursor = Cursors.Default;
		}
	}

	/// <summary>
	/// Shows the folder node's title and stored content, enables the editor panel and applies the
	/// Leaf command state.
	/// </summary>
	private void TreeView_FolderSelected(object sender, TreeViewEventArgs e) {
		try {
			this.Cursor = Cursors.WaitCursor;
			_txt_TreeNodeText.Text = e.Node.Text;
			string rtfString = PairReader.GetSecondaryText(e.Node.Tag);
			try {
				// Assigning Rtf raises TextChanged, so Content_TextChanged writes the loaded
				// content back into the last selected node.
				contentTextBox.Rtf = rtfString;
			} catch (ArgumentException) {
				contentTextBox.Text = rtfString;
			}
			this.srt_PanelRichTextBox.Enabled = true;
			ShowState(NodeLevel.Leaf);
		} catch (Exception ex) {
			AppUtilities.ShowError(this, ex);
		} finally {
			this.Cursor = Cursors.Default;
		}
	}

	/// <summary>
	/// Any other node has no content of its own, so the title and editor are cleared and the editor
	/// panel is disabled to block typing.
	/// </summary>
	private void TreeView_NodeSelected(object sender, TreeViewEventArgs e) {
		try {
			this.Cursor = Cursors.WaitCursor;
			_txt_TreeNodeText.Text = string.Empty;
			contentTextBox.Rtf = string.Empty;
			this.srt_PanelRichTextBox.Enabled = false;
		} catch (Exception ex) {
			AppUtilities.ShowError(this, ex);
		} finally {
			this.Cursor = Cursors.Default;
		}
	}

	/// <summary>
	/// Keeps the title label in step when a folder is renamed in place. No cursor change, since the
	/// update is a single label.
	/// </summary>
	private void TreeView_FolderRenamed(object sender, NodeLabelEditEventArgs e) {
		try {
			_txt_TreeNodeText.Text = e.Node.Text;
		} catch (Exception ex) {
			AppUtilities.ShowError(this, ex);
		}
	}

	/// <summary>
	/// Raised by the editor's Applied event. Uses the last selected node's text as the page
	/// caption, or an empty caption when nothing is selected, then shows the print dialog.
	/// </summary>
	private void Editor_Applied(object sender, EventArgs e) {
		try {
			this.Cursor = Cursors.WaitCursor;
			string title = string.Empty;
			if (treeView.GetLastSelectedNode() != null) {
				title = treeView.GetLastSelectedNode().Text;
			}
			SetupPrint(title, richTextBox.GetEditor().Rtf, richTextBox.Font);
			printOptions.ShowPrintDialog(this);
		} catch (Exception ex) {
			AppUtilities.ShowError(this, ex);
		} finally {
			this.Cursor = Cursors.Default;
		}
	}

	/// <summary>
	/// Does nothing when no node matches the key, leaving the selection unchanged.
	/// </summary>
	private void SelectNodeByKey(string key) {
		TreeNode foundNode = this.treeView.FindNodeByKey(key);
		if (foundNode != null) {
			this.treeView.GetTreeView().SelectedNode = foundNode;
		}
	}

	/// <summary>
	/// The keys must match the names set on toolButtonImageList in InitializeComponent. An unknown
	/// key yields a null image and leaves the item without an icon.
	/// </summary>
	private void InitializeImage() {
		toolButton_FileNew.Image = toolButtonImageList.Images["문서_Blank.ico"];
		toolButton_FileOpen.Image = toolButtonImageList.Images["저장.ico"];
		toolButton_FileSave.Image = toolButtonImageList.Images["문서열기.ico"];
		toolButton_FileExport.Image = toolButtonImageList.Images["인쇄.ico"];
		toolButton_FilePrint.Image = toolButtonImageList.Images["Statistics.ico"];
		toolButton_ToolReorganize.Image = toolButtonImageList.Images["main.ico"];
		toolButton_FileProperty.Image = toolButtonImageList.Images["MiniLogo.ico"];
		menuItem_FileNew.Image = toolButtonImageList.Images["문서_Blank.ico"];
		menuItem_FileOpen.Image = toolButtonImageList.Images["저장.ico"];
		menuItem_FileSave.Image = toolButtonImageList.Images["문서열기.ico"];
		menuItem_FileExport.Image = toolButtonImageList.Images["인쇄.ico"];
		menuItem_FilePrint.Image = toolButtonImageList.Images["Statistics.ico"];
		menuItem_ToolReorganize.Image = toolButtonImageList.Images["main.ico"];
		menuItem_FileProperty.Image = toolButtonImageList.Images["MiniLogo.ico"];
		menuItem_Save.Image = toolButtonImageList.Images["가져오기.ico"];
	}

	/// <summary>
	/// Replaces the item image under the same key, removing it first so Add does not keep the old
	/// one. RefreshImageKeys then makes existing nodes pick up the new image.
	/// </summary>
	private void ApplyIcon(Document iconDocument) {
		StatusPalette.GetStatusColor(iconDocument);
		this.treeView.GetImageList().Images.RemoveByKey(NodeTreeView.ItemImageKey);

		IconSetComponent imageFactory = new IconSetComponent();
		Image newImage = imageFactory.GetDocumentImage(iconDocument);
		this.treeView.GetImageList().Images.Add(NodeTreeView.ItemImageKey, newImage);
		// 이미지 변경
		this.treeView.RefreshImageKeys();
	}

	/// <summary>
	/// With no selection, every command below is disabled. toolButton_FileProperty and
	/// menuItem_FileProperty are never changed here, so search stays available. Example: a Leaf
	/// selection disables New and Open, enables Export, Print, Reorganize and menuItem_Save, and
	/// FileSave is enabled in every case with a selection.
	/// </summary>
	private void ShowState(NodeLevel level) {
		if (treeView.GetLastSelectedNode() == null) {
			toolButton_FileNew.Enabled = false;
			toolButton_FileOpen.Enabled = false;
			toolButton_FileSave.Enabled = false;
			toolButton_FileExport.Enabled = false;
			toolButton_FilePrint.Enabled = false;
			toolButton_ToolReorganize.Enabled = false;
			menuItem_FileNew.Enabled = false;
			menuItem_FileOpen.Enabled = false;
			menuItem_FileSave.Enabled = false;
			menuItem_FileExport.Enabled = false;
			menuItem_FilePrint.Enabled = false;
			menuItem_ToolReorganize.Enabled = false;
			menuItem_Save.Enabled = false;
			return;
		}
		toolButton_FileSave.Enabled = true;
		menuItem_FileSave.Enabled = true;
		switch (level) {
			case NodeLevel.Root:
				toolButton_FileNew.Enabled = true;
				toolButton_FileOpen.Enabled = true;
				toolButton_FileExport.Enabled = false;
				toolButton_FilePrint.Enabled = false;
				toolButton_ToolReorganize.Enabled = false;
				menuItem_FileNew.Enabled = true;
				menuItem_FileOpen.Enabled = true;
				menuItem_FileExport.Enabled = false;
				menuItem_FilePrint.Enabled = false;
				menuItem_ToolReorganize.Enabled = false;
				menuItem_Save.Enabled = false;
				break;
			case NodeLevel.Branch:
				toolButton_FileNew.Enabled = true;
				toolButton_FileOpen.Enabled = true;
				toolButton_FileExport.Enabled = true;
				toolButton_FilePrint.Enabled = true;
				toolButton_ToolReorganize.Enabled = true;
				menuItem_FileNew.Enabled = true;
				menuItem_FileOpen.Enabled = true;
				menuItem_FileExport.Enabled = true;
				menuItem_FilePrint.Enabled = true;
				menuItem_ToolReorganize.Enabled = true;
				menuItem_Save.Enabled = false;
				break;
			case NodeLevel.Leaf:
				toolButton_FileNew.Enabled = false;
				toolButton_FileOpen.Enabled = false;
				toolButton_FileExport.Enabled = true;
				toolButton_FilePrint.Enabled = true;
				toolButton_ToolReorganize.Enabled = true;
				menuItem_FileNew.Enabled = false;
				menuItem_FileOpen.Enabled = false;
				menuItem_FileExport.Enabled = true;
				menuItem_FilePrint.Enabled = true;
				menuItem_ToolReorganize.Enabled = true;
				menuItem_Save.Enabled = true;
				break;
		}
	}

	/// <summary>
	/// Every setting is written on each call, so a reused PrintOptions carries nothing over from
	/// the previous print. The four paddings all use ThemeCatalog.DefaultOpacity, and all four page
	/// margins use ThemeCatalog.DefaultTimeout.
	/// </summary>
	private void SetupPrint(string title, string rtfString, Font font) {
		if (printOptions == null) {
			printOptions = new PrintOptions();
		}
		printOptions.SetContentFormat(ContentFormat.Rtf);
		printOptions.SetHeaderFont(font);
		printOptions.SetContentRtf(rtfString);
		printOptions.SetCaption(title);
		printOptions.SetFooter(EmbeddedStrings.LookupString(-896246962));
		printOptions.SetAlignment(PrintAlignment.BottomCenter);
		printOptions.SetTopPadding(ThemeCatalog.DefaultOpacity);
		printOptions.SetRightPadding(ThemeCatalog.DefaultOpacity);
		printOptions.SetFooterPadding(ThemeCatalog.DefaultOpacity);
		printOptions.SetBottomPadding(ThemeCatalog.DefaultOpacity);
		printOptions.SetLeftPadding(ThemeCatalog.DefaultOpacity);
		printOptions.SetMargins(new System.Drawing.Printing.Margins(ThemeCatalog.DefaultTimeout, ThemeCatalog.DefaultTimeout, ThemeCatalog.DefaultTimeout, ThemeCatalog.DefaultTimeout));
	}

	/// <summary>
	/// The ImageLists and context menu are created with the components container, so disposing it
	/// here releases them along with the control.
	/// </summary>
	protected override void Dispose(bool disposing) {
		if( disposing && components != null ) {
			components.Dispose();
		}
		base.Dispose( disposing );
	}

	#region 구성 요소 디자이너에서 생성한 코드 
	/// <summary>
	/// 디자이너 지원에 필요한 메서드입니다. 
	/// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
	/// </summary>
	private void InitializeComponent() {
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DocumentTreeEditor));
		this.srt_PanelTreeView = new System.Windows.Forms.Panel();
		this.toolStrip = new System.Windows.Forms.ToolStrip();
		this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
		this.toolButton_FileNew = new System.Windows.Forms.ToolStripButton();
		this.toolButton_FileOpen = new System.Windows.Forms.ToolStripButton();
		this.toolButton_FileSave = new System.Windows.Forms.ToolStripButton();
		this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
		this.toolButton_FileExport = new System.Windows.Forms.ToolStripButton();
		this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
		this.toolButton_FilePrint = new System.Windows.Forms.ToolStripButton();
		this.toolButton_ToolReorganize = new System.Windows.Forms.ToolStripButton();
		this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
		this.toolButton_FileProperty = new System.Windows.Forms.ToolStripButton();
		this.srt_PanelRichTextBox = new System.Windows.Forms.Panel();
		this.imageList = new System.Windows.Forms.ImageList(this.components);
		this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
		this.menuItem_FileNew = new System.Windows.Forms.ToolStripMenuItem();
		this.menuItem_FileOpen = new System.Windows.Forms.ToolStripMenuItem();
		this.menuItem_FileSave = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
		this.menuItem_FileExport = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
		this.menuItem_FilePrint = new System.Windows.Forms.ToolStripMenuItem();
		this.menuItem_ToolReorganize = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
		this.menuItem_FileProperty = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
		this.menuItem_Save = new System.Windows.Forms.ToolStripMenuItem();
		this.toolButtonImageList = new System.Windows.Forms.ImageList(this.components);
		this.richTextBox = new RichTextEditor4();
		this.formattingToolStrip = new FormattingToolStrip();
		this._ilw_TitlePanel = new HeaderPanel();
		this._txt_TreeNodeText = new System.Windows.Forms.Label();
		this._lin_EditFormSplitter = new ThinSplitter();
		this.treeView = new NodeTreeView();
		this.toolbarManager = new SectionHeader();
		this.srt_PanelTreeView.SuspendLayout();
		this.toolStrip.SuspendLayout();
		this.srt_PanelRichTextBox.SuspendLayout();
		this.contextMenuStrip1.SuspendLayout();
		this._ilw_TitlePanel.SuspendLayout();
		this.SuspendLayout();
		// 
		// srt_PanelTreeView
		// 
		this.srt_PanelTreeView.Controls.Add(this.treeView);
		this.srt_PanelTreeView.Controls.Add(this.toolStrip);
		this.srt_PanelTreeView.Dock = System.Windows.Forms.DockStyle.Left;
		this.srt_PanelTreeView.Location = new System.Drawing.Point(0, 24);
		this.srt_PanelTreeView.Name = "srt_PanelTreeView";
		this.srt_PanelTreeView.Size = new System.Drawing.Size(220, 251);
		this.srt_PanelTreeView.TabIndex = 1;
		// 
		// toolStrip
		// 
		this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
		this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.toolStripSeparator1,
        this.toolButton_FileNew,
        this.toolButton_FileOpen,
        this.toolButton_FileSave,
        this.toolStripSeparator2,
        this.toolButton_FileExport,
        this.toolStripSeparator3,
        this.toolButton_FilePrint,
        this.toolButton_ToolReorganize,
        this.toolStripSeparator4,
        this.toolButton_FileProperty});
		this.toolStrip.Location = new System.Drawing.Point(0, 0);
		this.toolStrip.Name = "toolStrip";
		this.toolStrip.Size = new System.Drawing.Size(220, 25);
		this.toolStrip.TabIndex = 0;
		this.toolStrip.Text = "toolBar1";
		// 
		// toolStripSeparator1
		// 
		this.toolStripSeparator1.Name = "toolStripSeparator1";
		this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
		// 
		// toolButton_FileNew
		// 
		this.toolButton_FileNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.toolButton_FileNew.Image = ((System.Drawing.Image)(resources.GetObject("toolButton_FileNew.Image")));
		this.toolButton_FileNew.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.toolButton_FileNew.Name = "toolButton_FileNew";
		this.toolButton_FileNew.Size = new System.Drawing.Size(23, 22);
		this.toolButton_FileNew.Text = "toolBarButton1";
		// 
		// toolButton_FileOpen
		// 
		this.toolButton_FileOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.toolButton_FileOpen.Image = ((System.Drawing.Image)(resources.GetObject("toolButton_FileOpen.Image")));
		this.toolButton_FileOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.toolButton_FileOpen.Name = "toolButton_FileOpen";
		this.toolButton_FileOpen.Size = new System.Drawing.Size(23, 22);
		this.toolButton_FileOpen.Text = "toolBarButton2";
		// 
		// toolButton_FileSave
		// 
		this.toolButton_FileSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.toolButton_FileSave.Image = ((System.Drawing.Image)(resources.GetObject("toolButton_FileSave.Image")));
		this.toolButton_FileSave.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.toolButton_FileSave.Name = "toolButton_FileSave";
		this.toolButton_FileSave.Size = new System.Drawing.Size(23, 22);
		this.toolButton_FileSave.Text = "toolBarButton3";
		// 
		// toolStripSeparator2
		// 
		this.toolStripSeparator2.Name = "toolStripSeparator2";
		this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
		// 
		// toolButton_FileExport
		// 
		this.toolButton_FileExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.toolButton_FileExport.Image = ((System.Drawing.Image)(resources.GetObject("toolButton_FileExport.Image")));
		this.toolButton_FileExport.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.toolButton_FileExport.Name = "toolButton_FileExport";
		this.toolButton_FileExport.Size = new System.Drawing.Size(23, 22);
		this.toolButton_FileExport.Text = "toolBarButton4";
		// 
		// toolStripSeparator3
		// 
		this.toolStripSeparator3.Name = "toolStripSeparator3";
		this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
		// 
		// toolButton_FilePrint
		// 
		this.toolButton_FilePrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.toolButton_FilePrint.Image = ((System.Drawing.Image)(resources.GetObject("toolButton_FilePrint.Image")));
		this.toolButton_FilePrint.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.toolButton_FilePrint.Name = "toolButton_FilePrint";
		this.toolButton_FilePrint.Size = new System.Drawing.Size(23, 22);
		this.toolButton_FilePrint.Text = "toolBarButton6";
		// 
		// toolButton_ToolReorganize
		// 
		this.toolButton_ToolReorganize.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.toolButton_ToolReorganize.Image = ((System.Drawing.Image)(resources.GetObject("toolButton_ToolReorganize.Image")));
		this.toolButton_ToolReorganize.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.toolButton_ToolReorganize.Name = "toolButton_ToolReorganize";
		this.toolButton_ToolReorganize.Size = new System.Drawing.Size(23, 22);
		this.toolButton_ToolReorganize.Text = "toolBarButton7";
		// 
		// toolStripSeparator4
		// 
		this.toolStripSeparator4.Name = "toolStripSeparator4";
		this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
		// 
		// toolButton_FileProperty
		// 
		this.toolButton_FileProperty.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.toolButton_FileProperty.Image = ((System.Drawing.Image)(resources.GetObject("toolButton_FileProperty.Image")));
		this.toolButton_FileProperty.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.toolButton_FileProperty.Name = "toolButton_FileProperty";
		this.toolButton_FileProperty.Size = new System.Drawing.Size(23, 22);
		this.toolButton_FileProperty.Text = "toolButton1";
		// 
		// srt_PanelRichTextBox
		// 
		this.srt_PanelRichTextBox.Controls.Add(this.richTextBox);
		this.srt_PanelRichTextBox.Controls.Add(this.formattingToolStrip);
		this.srt_PanelRichTextBox.Controls.Add(this._ilw_TitlePanel);
		this.srt_PanelRichTextBox.Location = new System.Drawing.Point(228, 28);
		this.srt_PanelRichTextBox.Name = "srt_PanelRichTextBox";
		this.srt_PanelRichTextBox.Size = new System.Drawing.Size(552, 224);
		this.srt_PanelRichTextBox.TabIndex = 2;
		// 
		// imageList
		// 
		this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
		this.imageList.TransparentColor = System.Drawing.Color.Transparent;
		this.imageList.Images.SetKeyName(0, "");
		this.imageList.Images.SetKeyName(1, "자료.ico");
		this.imageList.Images.SetKeyName(2, "");
		// 
		// contextMenuStrip1
		// 
		this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.menuItem_FileNew,
        this.menuItem_FileOpen,
        this.menuItem_FileSave,
        this.toolStripMenuItem4,
        this.menuItem_FileExport,
        this.toolStripMenuItem5,
        this.menuItem_FilePrint,
        this.menuItem_ToolReorganize,
        this.toolStripMenuItem6,
        this.menuItem_FileProperty,
        this.toolStripMenuItem8,
        this.menuItem_Save});
		this.contextMenuStrip1.Name = "mnu_OutlinerContextMenu";
		this.contextMenuStrip1.Size = new System.Drawing.Size(219, 204);
		// 
		// menuItem_FileNew
		// 
		this.menuItem_FileNew.Name = "menuItem_New";
		this.menuItem_FileNew.Size = new System.Drawing.Size(218, 22);
		this.menuItem_FileNew.Text = "새로 만들기(&N)";
		// 
		// menuItem_FileOpen
		// 
		this.menuItem_FileOpen.Name = "menuItem_Open";
		this.menuItem_FileOpen.Size = new System.Drawing.Size(218, 22);
		this.menuItem_FileOpen.Text = "열기(&O)";
		// 
		// menuItem_FileSave
		// 
		this.menuItem_FileSave.Name = EmbeddedStrings.LookupString(-896250857);
		this.menuItem_FileSave.Size = new System.Drawing.Size(218, 22);
		this.menuItem_FileSave.Text = EmbeddedStrings.LookupString(-896250876);
		// 
		// toolStripMenuItem4
		// 
		this.toolStripMenuItem4.Name = "toolStripMenuItem4";
		this.toolStripMenuItem4.Size = new System.Drawing.Size(215, 6);
		// 
		// menuItem_FileExport
		// 
		this.menuItem_FileExport.Name = "menuItem_FileExport";
		this.menuItem_FileExport.ShortcutKeyDisplayString = EmbeddedStrings.LookupString(-896207399);
		this.menuItem_FileExport.Size = new System.Drawing.Size(218, 22);
		this.menuItem_FileExport.Text = "내보내기(&E)";
		// 
		// toolStripMenuItem5
		// 
		this.toolStripMenuItem5.Name = "toolStripMenuItem5";
		this.toolStripMenuItem5.Size = new System.Drawing.Size(215, 6);
		// 
		// menuItem_FilePrint
		// 
		this.menuItem_FilePrint.Name = EmbeddedStrings.LookupString(-896218474);
		this.menuItem_FilePrint.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Up)));
		this.menuItem_FilePrint.Size = new System.Drawing.Size(218, 22);
		this.menuItem_FilePrint.Text = EmbeddedStrings.LookupString(-896218495);
		// 
		// menuItem_ToolReorganize
		// 
		this.menuItem_ToolReorganize.Name = EmbeddedStrings.LookupString(-896218246);
		this.menuItem_ToolReorganize.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Down)));
		this.menuItem_ToolReorganize.Size = new System.Drawing.Size(218, 22);
		this.menuItem_ToolReorganize.Text = EmbeddedStrings.LookupString(-896250651);
		// 
		// toolStripMenuItem6
		// 
		this.toolStripMenuItem6.Name = "toolStripMenuItem6";
		this.toolStripMenuItem6.Size = new System.Drawing.Size(215, 6);
		// 
		// menuItem_FileProperty
		// 
		this.menuItem_FileProperty.Name = "menuItem_FileProperty";
		this.menuItem_FileProperty.Size = new System.Drawing.Size(218, 22);
		this.menuItem_FileProperty.Text = "속성(&R)";
		// 
		// toolStripMenuItem8
		// 
		this.toolStripMenuItem8.Name = "toolStripMenuItem8";
		this.toolStripMenuItem8.Size = new System.Drawing.Size(215, 6);
		// 
		// menuItem_Save
		// 
		this.menuItem_Save.Name = "menuItem_Save";
		this.menuItem_Save.Size = new System.Drawing.Size(218, 22);
		this.menuItem_Save.Text = "저장(&S)";
		// 
		// toolButtonImageList
		// 
		this.toolButtonImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("toolButtonImageList.ImageStream")));
		this.toolButtonImageList.TransparentColor = System.Drawing.Color.Transparent;
		this.toolButtonImageList.Images.SetKeyName(0, "문서_Blank.ico");
		this.toolButtonImageList.Images.SetKeyName(1, "문서열기.ico");
		this.toolButtonImageList.Images.SetKeyName(2, "저장.ico");
		this.toolButtonImageList.Images.SetKeyName(3, "내보내기.ico");
		this.toolButtonImageList.Images.SetKeyName(4, "가져오기.ico");
		this.toolButtonImageList.Images.SetKeyName(5, "인쇄.ico");
		this.toolButtonImageList.Images.SetKeyName(6, "Statistics.ico");
		this.toolButtonImageList.Images.SetKeyName(7, "main.ico");
		this.toolButtonImageList.Images.SetKeyName(8, "MiniLogo.ico");
		// 
		// richTextBox
		// 
		this.richTextBox.BackColor = System.Drawing.SystemColors.Window;
		this.richTextBox.SetBottomBorderColor(System.Drawing.Color.SlateGray);
		this.richTextBox.SetLeftBorderColor(System.Drawing.Color.SlateGray);
		this.richTextBox.Location = new System.Drawing.Point(8, 64);
		this.richTextBox.Name = "richTextBox";
		this.richTextBox.Padding = new System.Windows.Forms.Padding(2);
		this.richTextBox.SetReadOnly(false);
		this.richTextBox.SetRightBorderColor(System.Drawing.Color.SlateGray);
		this.richTextBox.SetFramed(true);
		this.richTextBox.Size = new System.Drawing.Size(84, 56);
		this.richTextBox.TabIndex = 2;
		this.richTextBox.SetTopBorderColor(System.Drawing.Color.SlateGray);
		// 
		// formattingToolStrip
		// 
		this.formattingToolStrip.SetFont(new System.Drawing.Font(EmbeddedStrings.LookupString(-896205668), 9F));
		this.formattingToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
		this.formattingToolStrip.Location = new System.Drawing.Point(0, 25);
		this.formattingToolStrip.Name = EmbeddedStrings.LookupString(-896263679);
		this.formattingToolStrip.SetEditor(null);
		this.formattingToolStrip.Size = new System.Drawing.Size(552, 26);
		this.formattingToolStrip.TabIndex = 1;
		this.formattingToolStrip.Text = EmbeddedStrings.LookupString(-896263435);
		// 
		// _ilw_TitlePanel
		// 
		this._ilw_TitlePanel.Controls.Add(this._txt_TreeNodeText);
		this._ilw_TitlePanel.Dock = System.Windows.Forms.DockStyle.Top;
		this._ilw_TitlePanel.Location = new System.Drawing.Point(0, 0);
		this._ilw_TitlePanel.Name = "_ilw_TitlePanel";
		this._ilw_TitlePanel.SetAutoResize(false);
		this._ilw_TitlePanel.Size = new System.Drawing.Size(552, 25);
		this._ilw_TitlePanel.TabIndex = 0;
		// 
		// _txt_TreeNodeText
		// 
		this._txt_TreeNodeText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right));
		this._txt_TreeNodeText.BackColor = System.Drawing.Color.Transparent;
		this._txt_TreeNodeText.Location = new System.Drawing.Point(4, 4);
		this._txt_TreeNodeText.Name = "_txt_TreeNodeText";
		this._txt_TreeNodeText.Size = new System.Drawing.Size(546, 19);
		this._txt_TreeNodeText.TabIndex = 0;
		this._txt_TreeNodeText.Text = "label1";
		this._txt_TreeNodeText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// _lin_EditFormSplitter
		// 
		this._lin_EditFormSplitter.Location = new System.Drawing.Point(220, 24);
		this._lin_EditFormSplitter.Name = "_lin_EditFormSplitter";
		this._lin_EditFormSplitter.Size = new System.Drawing.Size(3, 251);
		this._lin_EditFormSplitter.TabIndex = 3;
		this._lin_EditFormSplitter.TabStop = false;
		// 
		// treeView
		// 
		this.treeView.SetNodeTable(null);
		this.treeView.SetModified(false);
		this.treeView.SetRootSelected(false);
		this.treeView.Location = new System.Drawing.Point(20, 68);
		this.treeView.Name = "treeView";
		this.treeView.Size = new System.Drawing.Size(104, 68);
		this.treeView.TabIndex = 1;
		// 
		// toolbarManager
		// 
		this.toolbarManager.BackColor = System.Drawing.Color.SlateGray;
		this.toolbarManager.Dock = System.Windows.Forms.DockStyle.Top;
		this.toolbarManager.ForeColor = System.Drawing.Color.White;
		this.toolbarManager.BackgroundImage(((System.Drawing.Image)(resources.GetObject(EmbeddedStrings.LookupString(-896213609)))));
		this.toolbarManager.Location = new System.Drawing.Point(0, 0);
		this.toolbarManager.Name = "toolbarManager";
		this.toolbarManager.BottomLineVisible(true);
		this.toolbarManager.LeftBorderVisible(true);
		this.toolbarManager.RightBorderVisible(true);
		this.toolbarManager.Size = new System.Drawing.Size(805, 24);
		this.toolbarManager.TabIndex = 5;
		this.toolbarManager.TabStop = false;
		this.toolbarManager.Caption(EmbeddedStrings.LookupString(-896230236));
		// 
		// DocumentTreeEditor
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.srt_PanelRichTextBox);
		this.Controls.Add(this._lin_EditFormSplitter);
		this.Controls.Add(this.srt_PanelTreeView);
		this.Controls.Add(this.toolbarManager);
		this.Name = "DocumentTreeEditor";
		this.Size = new System.Drawing.Size(805, 275);
		this.srt_PanelTreeView.ResumeLayout(false);
		this.srt_PanelTreeView.PerformLayout();
		this.toolStrip.ResumeLayout(false);
		this.toolStrip.PerformLayout();
		this.srt_PanelRichTextBox.ResumeLayout(false);
		this.srt_PanelRichTextBox.PerformLayout();
		this.contextMenuStrip1.ResumeLayout(false);
		this._ilw_TitlePanel.ResumeLayout(false);
		this.ResumeLayout(false);

	}
	#endregion
}
