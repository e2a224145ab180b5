/*
 * Shows the rows of a caller-supplied DataTable as a list of launchable entries (files, folders,
 * web links, commands, special folders and functions), and lets the user open, edit, remove,
 * reorder, sort and drop entries into it. Setting the item table calls RefreshListing and then
 * LoadItems, which rebuilds the image list, creates one ListViewItem per valid row with the row in
 * Tag, and writes the display order back into the row. Most actions read the DataRow of the first
 * selected item through that Tag, so the table and the list stay linked. Folder links open a
 * cascading ContextMenuStrip whose sub-levels list their contents only when opened. Dropped web
 * links get their names from a hidden WebBrowser, whose title event fills the item and row
 * recorded in pendingTitleItem and pendingTitleRow.
 */
using System;
using System.Diagnostics;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Collections;
using System.Data;

	 /// <summary>
	 /// Every ListViewItem this control creates carries its source DataRow in Tag. The handlers
	 /// cast Tag back to DataRow and edit the table through it, so the list and itemTable change
	 /// together.
	 /// </summary>
	 public sealed class ShellBrowser :System.Windows.Forms.UserControl {
		 /// <summary>
		 /// Read only by BuildEntryMenuItems. When it is false, entries with the Hidden attribute
		 /// are left out of the folder cascade menus.
		 /// </summary>
		 bool showHidden=false;
		 bool detailedView;
		 /// <summary>
		 /// Backing table for the list. While it is null, LoadItems returns without drawing.
		 /// LoadItems also removes rows it cannot classify.
		 /// </summary>
		 DataTable itemTable=null;
		 /// <summary>
		 /// Built lazily in LoadItems when null. Each row's IconKeyField becomes an image key in
		 /// itemImages, which SpecialFolder and SpecialFunction items reference through their
		 /// DataField.
		 /// </summary>
		 DataTable iconTable=null;
		 DataTable extraIconTable=null;
		 /// <summary>
		 /// Set through SetReadOnly. The drag, drop and delete handlers return early while it is
		 /// true.
		 /// </summary>
		 bool readOnlyMode=false;
		
		 /// <summary>
		 /// Off-screen browser used only to learn a web page's title. It is not added to Controls
		 /// here, and OnDocumentTitleChanged replaces it with a fresh one after every title event.
		 /// </summary>
		 WebBrowser titleBrowser=null;
		 /// <summary>
		 /// These column names are used to index every DataRow in itemTable, so the table must have
		 /// all of them as columns.
		 /// </summary>
		 static readonly string NameField=EmbeddedStrings.LookupString(-896206348);
		 static readonly string OrderField=EmbeddedStrings.LookupString(-896206356);
		 static readonly string DataField=EmbeddedStrings.LookupString(-896217772);
		 static readonly string ItemTypeField=EmbeddedStrings.LookupString(-896240784);
		 static readonly string LinkTypeField=EmbeddedStrings.LookupString(-896221023);
		 static readonly string IconKeyField=EmbeddedStrings.LookupString(-896240674);
		 static readonly string IconField=EmbeddedStrings.LookupString(-896240696);
		
		 /// <summary>
		 /// Fixed fallback positions in itemImages. LoadItems adds the images from
		 /// iconSet.FillImageList right after clearing the list and before any table icons, so
		 /// these indexes point into that first group.
		 /// </summary>
		 static readonly int FileIconIndex=0;
		 static readonly int FolderIconIndex=1;
		 static readonly int NormalIconIndex=2;
		 static readonly int ExecIconIndex=3;
		 static readonly int RunIconIndex=4;
		
		 /// <summary>
		 /// The item and row added for the most recent dropped web link. OnDocumentTitleChanged
		 /// writes the page title into both and then sets both to null. Only one pair is tracked,
		 /// so a newer drop replaces an older pending one.
		 /// </summary>
		 ListViewItem pendingTitleItem=null;
		 DataRow pendingTitleRow=null;
		
		 /// <summary>
		 /// Set by OnDragEnter once dropped text or files have been parsed into droppedEntries.
		 /// OnDragDrop consumes the entries and resets both fields. While it is false, OnDragOver
		 /// accepts only list items dragged from a ListView.
		 /// </summary>
		 bool dropReady=false;
		 string[] droppedEntries=null;
		
		 /// <summary>
		 /// True while titleBrowser is loading a page. The drop loop in OnDragDrop pumps messages
		 /// and waits until OnDocumentTitleChanged or a finally block clears it.
		 /// </summary>
		 bool navigating=false;
		 IContainer components=null;
		
		 DataListView listView;
		 ColumnHeader nameColumn;
		 ColumnHeader detailColumn;
		 ImageList itemImages;
		 ContextMenuStrip contextMenu;
		 ToolStripMenuItem openSubfoldersMenuItem;
		 ToolStripMenuItem openFolderMenuItem;
		 ToolStripSeparator openSeparator;
		 ToolStripMenuItem openMenuItem;
		 ToolStripMenuItem removeMenuItem;
		 ToolStripSeparator editSeparator;
		 ToolStripMenuItem moveUpMenuItem;
		 ToolStripMenuItem moveDownMenuItem;
		 ImageList menuImages;
		 ToolStripSeparator sortSeparator;
		 ToolStripMenuItem sortMenuItem;
		 ToolStripMenuItem sortAscMenuItem;
		 ToolStripMenuItem sortDescMenuItem;
		 ToolStripMenuItem editMenuItem;
		 ToolStripSeparator refreshSeparator;
		 ToolStripMenuItem refreshMenuItem;
		
		 /// <summary>
		 /// Wires the designer-created controls to their handlers and sets the initial non-detailed
		 /// view. Nothing is listed until SetItemTable supplies a table.
		 /// </summary>
		 public ShellBrowser() {
		  this.SetStyle(ControlStyles.SupportsTransparentBackColor,true);
		  this.SetStyle(ControlStyles.UserPaint,true);
		  this.SetStyle(ControlStyles.ResizeRedraw,true);
		
		  this.SetStyle(ControlStyles.DoubleBuffer,true);
		  this.SetStyle(ControlStyles.AllPaintingInWmPaint,true);
		
		  this.InitializeComponent();
		
		  // Replaces the ImageList made in InitializeComponent. This new instance is the one bound
		  // as SmallImageList below, and LoadItems fills it.
		  this.itemImages=new ImageList();
		  this.itemImages.ColorDepth=ColorDepth.Depth32Bit;
		
		  // ContextMenuStrip のため、
		  // 表示直前ロード処理も同時に行う。
		  this.contextMenu.Opening+=new CancelEventHandler(this.OnContextMenuOpening);
		
		  // コントロールの諸プロパティ設定
		  this.listView.Dock=DockStyle.Fill;
		  this.listView.SmallImageList=this.itemImages;
		  this.listView.FullRowSelect=true;
		  this.listView.ContextMenuStrip=this.contextMenu;
		  // D & D 許可
		  this.listView.AllowDrop=true;
		
		  this.listView.View=View.SmallIcon;
		  this.listView.View=View.Details;
		
		  this.nameColumn.Text=EmbeddedStrings.LookupString(-896210432);
		  this.detailColumn.Text=EmbeddedStrings.LookupString(-896236714);
		  
		  // detailedView is forced to true first so that SetDetailedView(false) sees a change and
		  // builds the columns. With both values false, that method would return without adding
		  // any column.
		  this.detailedView=true;
		  this.SetDetailedView(false);
		
		  // add handlers
		  this.listView.AddItemActivatedHandler(new HyperlinkEventHandler(this.OnListViewEvent));
		  this.listView.AddItemDeletedHandler(new ElementEventHandler(this.OnListViewEvent));
		
		  this.listView.KeyDown+=new KeyEventHandler(this.OnListKeyDown);
		  this.listView.SelectedIndexChanged+=new EventHandler(this.OnSelectionChanged);
		
		  // D & D
		  this.listView.DragEnter+=new DragEventHandler(this.OnDragEnter);
		  this.listView.DragLeave+=new EventHandler(this.OnDragLeave);
		  this.listView.DragOver+=new DragEventHandler(this.OnDragOver);
		  this.listView.DragDrop+=new DragEventHandler(this.OnDragDrop);
		
		  // Edit StripMenu Handler
		  this.openSubfoldersMenuItem.Click+=new EventHandler(this.OnOpenSubfoldersClick);
		  this.openFolderMenuItem.Click+=new EventHandler(this.OnOpenFolderClick);
		  this.openMenuItem.Click+=new EventHandler(this.OnOpenClick);
		  this.editMenuItem.Click+=new EventHandler(this.OnEditClick);
		  this.removeMenuItem.Click+=new EventHandler(this.OnRemoveClick);
		
		  this.moveUpMenuItem.Click+=new EventHandler(this.OnMoveUpClick);
		  this.moveDownMenuItem.Click+=new EventHandler(this.OnMoveDownClick);
		  this.sortAscMenuItem.Click+=new EventHandler(this.OnSortAscClick);
		  this.sortDescMenuItem.Click+=new EventHandler(this.OnSortDescClick);
		
		  //  コントロール初期状態
		  this.showHidden=false;
		
		  // ScriptErrorsSuppressed keeps script errors on fetched pages from raising dialogs while
		  // only the title is wanted.
		  this.titleBrowser=new System.Windows.Forms.WebBrowser();
		  this.titleBrowser.ScriptErrorsSuppressed=true;
		  this.titleBrowser.DocumentTitleChanged+=new EventHandler(this.OnDocumentTitleChanged);
		
		  // Menu icons are assigned on Load rather than here so that the DesignMode check in
		  // OnControlLoad can skip them in the designer.
		  this.Load+=new EventHandler(this.OnControlLoad);
		  this.readOnlyMode=false;
		  }
		 public bool GetShowHidden() {
		  return(showHidden);
		  }
		 public void SetShowHidden(bool value) {
		  showHidden=value;
		  }
		 public bool GetDetailedView() {
		  return(detailedView);
		  }
		 /// <summary>
		 /// Acts only on a real change. It rebuilds the column set (name only, or name plus path)
		 /// and reloads, because LoadItems fills a different number of subitems in each mode.
		 /// </summary>
		 public void SetDetailedView(bool value) {
		  if(value!=detailedView)
		   {
		   detailedView=value;
		
		   listView.Columns.Clear();
		
		   listView.Columns.Add(nameColumn);
		   if(detailedView)
		   {
		    listView.Columns.Add(detailColumn);
		    listView.HeaderStyle=ColumnHeaderStyle.Nonclickable;
		   }
		   else
		   {
		    listView.HeaderStyle=ColumnHeaderStyle.None;
		   }
		  
		   this.RefreshListing();
		   }
		  }
		 internal DataTable GetItemTable() {
		  return(itemTable);
		  }
		 /// <summary>
		 /// Assigning a table reloads the list at once in OrderField order. Passing null leaves the
		 /// current items on screen, because LoadItems returns early.
		 /// </summary>
		 internal void SetItemTable(DataTable value) {
		  itemTable=value;
		  this.RefreshListing();
		  }
		 internal DataTable GetIconTable() {
		  return(iconTable);
		  }
		 /// <summary>
		 /// Takes effect on the next LoadItems. Setting null makes the next load rebuild this table
		 /// from ToolbarDataFactory.
		 /// </summary>
		 internal void SetIconTable(DataTable value) {
		  iconTable=value;
		  }
		 internal DataTable GetExtraIconTable() {
		  return(extraIconTable);
		  }
		 internal void SetExtraIconTable(DataTable value) {
		  extraIconTable=value;
		  }
		 internal DataListView GetListView() {
		  return(listView);
		  }
		 internal bool GetReadOnly() {
		  return(readOnlyMode);
		  }
		 /// <summary>
		 /// Only switching on has an effect beyond the flag. Setting false later changes only the
		 /// flag, and the menu items and list settings that ApplyReadOnlyMenu removed stay as they
		 /// are.
		 /// </summary>
		 internal void SetReadOnly(bool value) {
		  readOnlyMode=value;
		  if(readOnlyMode)
		   {
		   this.ApplyReadOnlyMenu();
		   }
		  }
		 /// <summary>
		 /// Both hides and removes the editing entries and their separators from the context menu.
		 /// The ascending and descending items are children of sortMenuItem, so they leave together
		 /// with it. Label editing and dropping are then turned off on the list.
		 /// </summary>
		 void ApplyReadOnlyMenu() {
		  // edit menu
		  this.editMenuItem.Enabled=false;
		  this.editMenuItem.Visible=false;
		  this.removeMenuItem.Enabled=false;
		  this.removeMenuItem.Visible=false;
		  this.moveUpMenuItem.Enabled=false;
		  this.moveUpMenuItem.Visible=false;
		  this.moveDownMenuItem.Enabled=false;
		  this.moveDownMenuItem.Visible=false;
		  this.sortMenuItem.Enabled=false;
		  this.sortMenuItem.Visible=false;
		  this.sortAscMenuItem.Enabled=false;
		  this.sortAscMenuItem.Visible=false;
		  this.sortDescMenuItem.Enabled=false;
		  this.sortDescMenuItem.Visible=false;
		  this.contextMenu.Items.Remove(this.editMenuItem);
		  this.contextMenu.Items.Remove(this.removeMenuItem);
		  this.contextMenu.Items.Remove(this.moveUpMenuItem);
		  this.contextMenu.Items.Remove(this.moveDownMenuItem);
		  this.contextMenu.Items.Remove(this.sortMenuItem);
		  this.contextMenu.Items.Remove(this.editSeparator);
		  this.contextMenu.Items.Remove(this.sortSeparator);
		
		  // list view
		  // edit off
		  this.listView.LabelEdit=false;
		
		  // d & d off
		  this.listView.AllowDrop=false;
		  }
		 /// <summary>
		 /// Loads the menu icons by key from iconSet.FirstGroupImages. ImageList's string indexer
		 /// returns null for a key it lacks, so a missing key leaves that item without an image
		 /// instead of failing.
		 /// </summary>
		 void OnControlLoad(object sender, EventArgs e) {
		  // デザインモードの場合、処理を抜ける
		  if(this.DesignMode)
		   {
		   return;
		   }
		
		  IconSetComponent iconSet=new IconSetComponent();
		  // Edit メニューアイコン取得
		  this.menuImages=iconSet.FirstGroupImages;
		  this.openFolderMenuItem.Image=this.menuImages.Images[EmbeddedStrings.LookupString(-896214801)];
		  this.openMenuItem.Image=this.menuImages.Images[EmbeddedStrings.LookupString(-896236876)];
		  this.editMenuItem.Image=this.menuImages.Images[EmbeddedStrings.LookupString(-896206408)];
		  this.removeMenuItem.Image=this.menuImages.Images[EmbeddedStrings.LookupString(-896206423)];
		  this.moveUpMenuItem.Image=this.menuImages.Images[EmbeddedStrings.LookupString(-896208593)];
		  this.moveDownMenuItem.Image=this.menuImages.Images[EmbeddedStrings.LookupString(-896208618)];
		  this.sortMenuItem.Image=this.menuImages.Images[EmbeddedStrings.LookupString(-896208637)];
		  this.sortAscMenuItem.Image=this.menuImages.Images[EmbeddedStrings.LookupString(-896208632)];
		  this.sortDescMenuItem.Image=this.menuImages.Images[EmbeddedStrings.LookupString(-896208390)];
		  }
		 /// <summary>
		 /// Recomputes the menu every time it opens, because the selection may have changed since
		 /// it last opened. Editing is enabled only for NormalLink items. The subfolder and
		 /// open-folder entries start hidden and are shown only for a selected NormalLink whose
		 /// link type is FolderLink or FileLink.
		 /// </summary>
		 void OnContextMenuOpening(object sender, CancelEventArgs e) {
		  try
		   {
		   this.Cursor=Cursors.WaitCursor;
		
		   // コンテクストメニューバーの設定
		   if(0==this.listView.SelectedItems.Count)
		    {
		    // 何も選択されていない場合
		
		    // Edit メニュー
		    this.openFolderMenuItem.Enabled=false;
		    this.openMenuItem.Enabled=false;
		    this.removeMenuItem.Enabled=false;
		    this.moveUpMenuItem.Enabled=false;
		    this.moveDownMenuItem.Enabled=false;
		    this.editMenuItem.Enabled=false;
		    }
		   else
		    {
		    // アイテムが選択されている場合
		
		    // Edit メニュー
		    this.openFolderMenuItem.Enabled=true;
		    this.openMenuItem.Enabled=true;
		    this.removeMenuItem.Enabled=true;
		    this.moveUpMenuItem.Enabled=true;
		    this.moveDownMenuItem.Enabled=true;
		
		    LinkKind selectedKind=this.GetSelectedLinkKind();
		     if(LinkKind.NormalLink!=selectedKind)
		      {
		      this.editMenuItem.Enabled=false;
		      }
		     else
		      {
		      this.editMenuItem.Enabled=true;
		      }
		    }
		
		   // These are hidden before the selection check so that opening the menu with nothing
		   // selected never shows stale folder entries from the previous opening.
		   this.openSubfoldersMenuItem.Visible=false;
		   this.openFolderMenuItem.Visible=false;
		   this.openSeparator.Visible=false;
		   if(0==this.listView.SelectedItems.Count)
		    {
		    return;
		    }
		
		   // 初期状態の設定
		   ListViewItem lvi=this.listView.SelectedItems[0];
		   DataRow dr=(DataRow)(lvi.Tag);
		   LinkKind itemType=LinkKind.Unknow;
		    try
		     {
		     // A non-numeric item type makes Convert throw. The empty catch leaves the type as
		     // Unknow, so no folder entries appear.
		     itemType=(LinkKind)(Convert.ToInt32(dr[ItemTypeField]));
		     }
		    catch {}
		   if(LinkKind.NormalLink==itemType)
		    {
		    int linkTypeValue=Convert.ToInt32(dr[LinkTypeField]);
		     ItemKind linkType=ItemKind.UnknownLink;
		      try
		       {
		       linkType=(ItemKind)(linkTypeValue);
		       }
		    catch {}
		
		    string name=dr[NameField].ToString();
		    string dt=dr[DataField].ToString();
		
		    // logo
		    int imageIndex=lvi.ImageIndex;
		    Image img=null;
		    if(imageIndex<this.itemImages.Images.Count)
		     {
		     img=this.itemImages.Images[imageIndex];
		     }
		
		     if(ItemKind.FolderLink==linkType)
		      {
		      // The header text is the entry's name plus a looked-up suffix.
		      // ShortcutKeyDisplayString only labels the item, while the key itself is handled in
		      // OnListKeyDown.
		      this.openSubfoldersMenuItem.Text=name+EmbeddedStrings.LookupString(-896240715);
		      this.openSubfoldersMenuItem.Image=img;
		      this.openSubfoldersMenuItem.ShortcutKeyDisplayString=EmbeddedStrings.LookupString(-896240722);
		      this.openSubfoldersMenuItem.Visible=true;
		
		       try
		        {
		        // For a drive root, DirectoryInfo.Parent is null and reading FullName throws. The
		        // catch then leaves open-folder hidden, so it appears only when a parent directory
		        // exists.
		        DirectoryInfo folder=new DirectoryInfo(dt);
		        string parent=folder.Parent.FullName;
		        if(Directory.Exists(parent))
		         {
		         this.openFolderMenuItem.Visible=true;
		         }
		        }
		       catch {}
		      this.openSeparator.Visible=true;
		      }
		     else if(ItemKind.FileLink==linkType)
		      {
		      // フォルダが存在する場合
		      // フォルダを開くメニューを表示可能にする
		       try
		        {
		        // FileInfo.DirectoryName can be null or the constructor can throw for a malformed
		        // path. Either way the catch or Directory.Exists keeps open-folder hidden.
		        FileInfo file=new FileInfo(dt);
		        string parent=file.DirectoryName;
		        if(Directory.Exists(parent))
		         {
		         this.openFolderMenuItem.Visible=true;
		         }
		        }
		       catch {}
		      this.openSeparator.Visible=true;
		      }
		     else
		      {
		      this.openSubfoldersMenuItem.Visible=false;
		      this.openSeparator.Visible=false;
		      }
		    }
		   }
		  catch(Exception ex)
		   {
		   AppUtilities.ShowError(this,ex);
		   }
		  finally
		   {
		   this.Cursor=Cursors.Default;
		   }
		  }
		
		 /// <summary>
		 /// Opens the cascade for the selected folder link at a position derived from the item and
		 /// the list width, the same path the Right key takes.
		 /// </summary>
		 void OnOpenSubfoldersClick(object sender, EventArgs e) {
		  try
		   {
		   this.Cursor=Cursors.WaitCursor;
		
		   this.ShowSubfolderMenuForSelection();
		   }
		  catch(Exception ex)
		   {
		   AppUtilities.ShowError(this,ex);
		   }
		  finally
		   {
		   this.Cursor=Cursors.Default;
		   }
		  }
		 /// <summary>
		 /// Opens the directory that contains the selected file, or the parent of the selected
		 /// folder, as OpenContainingFolder does. Failures while resolving the parent are
		 /// swallowed, so the click then does nothing.
		 /// </summary>
		 void OnOpenFolderClick(object sender, EventArgs e) {
		  try
		   {
		   // 選択アイテムがあるか
		   if(0==this.listView.SelectedItems.Count)
		    {
		    return;
		    }
		
		   // 初期処理
		   ListViewItem lvi=this.listView.SelectedItems[0];
		   DataRow dr=(DataRow)(lvi.Tag);
		   int linkTypeValue=Convert.ToInt32(dr[LinkTypeField]);
		   ItemKind linkType=(ItemKind)linkTypeValue;
		   string dt=dr[DataField].ToString();
		
		   switch(linkType)
		    {
		    case ItemKind.FileLink:
		     try
		      {
		      FileInfo file=new FileInfo(dt);
		      string parent=file.DirectoryName;
		      AppUtilities.TryOpenPath(parent);
		      }
		     catch {}
		     break;
		    case ItemKind.FolderLink:
		     try
		      {
		      DirectoryInfo folder=new DirectoryInfo(dt);
		      string parent=folder.Parent.FullName;
		      AppUtilities.TryOpenPath(parent);
		      }
		     catch {}
		     break;
		    }
		  }
		  catch(Exception ex)
		   {
		   AppUtilities.ShowError(this,ex);
		   }
		  finally
		   {
		   this.Cursor=Cursors.Default;
		   }
		  }
		 /// <summary>
		 /// Routes through OpenSelected, which picks the action by the row's item type.
		 /// </summary>
		 void OnOpenClick(object sender, EventArgs e) {
		  try
		   {
		   this.Cursor=Cursors.WaitCursor;
		
		   this.OpenSelected();
		   }
		  catch(Exception ex)
		   {
		   AppUtilities.ShowError(this,ex);
		   }
		  finally
		   {
		   this.Cursor=Cursors.Default;
		   }
		  }
		 void OnEditClick(object sender, EventArgs e) {
		  try
		   {
		   this.Cursor=Cursors.WaitCursor;
		   this.EditSelectedItem();
		
		   }
		  catch(Exception ex)
		   {
		   AppUtilities.ShowError(this,ex);
		   }
		  finally
		   {
		   this.Cursor=Cursors.Default;
		   }
		  }
		 void OnRemoveClick(object sender, EventArgs e) {
		  try
		   {
		   this.Cursor=Cursors.WaitCursor;
		   this.RemoveSelectedItem();
		
		   }
		  catch(Exception ex)
		   {
		   AppUtilities.ShowError(this,ex);
		   }
		  finally
		   {
		   this.Cursor=Cursors.Default;
		   }
		  }
		 void OnMoveUpClick(object sender, EventArgs e) {
		  try
		   {
		   this.Cursor=Cursors.WaitCursor;
		   this.MoveSelectedUp();
		
		   }
		  catch(Exception ex)
		   {
		   AppUtilities.ShowError(this,ex);
		   }
		  finally
		   {
		   this.Cursor=Cursors.Default;
		   }
		  }
		 void OnMoveDownClick(object sender, EventArgs e) {
		  try
		   {
		   this.Cursor=Cursors.WaitCursor;
		   this.MoveSelectedDown();
		
		   }
		  catch(Exception ex)
		   {
		   AppUtilities.ShowError(this,ex);
		   }
		  finally
		   {
		   this.Cursor=Cursors.Default;
		   }
		  }
		 /// <summary>
		 /// Ascending passes false, because SortByName appends the descending suffix only when its
		 /// argument is true.
		 /// </summary>
		 void OnSortAscClick(object sender, EventArgs e) {
		  try
		   {
		   this.Cursor=Cursors.WaitCursor;
		   this.SortByName(false);
		
		   }
		  catch(Exception ex)
		   {
		   AppUtilities.ShowError(this,ex);
		   }
		  finally
		   {
		   this.Cursor=Cursors.Default;
		   }
		  }
		 void OnSortDescClick(object sender, EventArgs e) {
		  try
		   {
		   this.Cursor=Cursors.WaitCursor;
		   this.SortByName(true);
		
		   }
		  catch(Exception ex)
		   {
		   AppUtilities.ShowError(this,ex);
		   }
		  finally
		   {
		   this.Cursor=Cursors.Default;
		   }
		  }
		 /// <summary>
		 /// Activation ignores the event data and acts on the current selection, so the activated
		 /// item must also be the selected one.
		 /// </summary>
		 void OnListViewEvent(object sender, ListItemEventArgs3 e) {
		  try
		   {
		   this.Cursor=Cursors.WaitCursor;
		
		   this.OpenSelected();
		   }
		  catch(Exception ex)
		   {
		   AppUtilities.ShowError(this,ex);
		   }
		  finally
		   {
		   this.Cursor=Cursors.Default;
		   }
		  }
		
		 /// <summary>
		 /// Deletion from the list is ignored in read-only mode. Otherwise it goes through
		 /// RemoveSelectedItem, which also resizes the columns.
		 /// </summary>
		 void OnListViewEvent(object sender, ListViewItemArgs e) {
		  if(true==this.readOnlyMode)
		   {
		   return;
		   }
		
		  try
		   {
		   this.Cursor=Cursors.WaitCursor;
		
		   this.RemoveSelectedItem();
		   }
		  catch(Exception ex)
		   {
		   AppUtilities.ShowError(this,ex);
		   }
		  finally
		   {
		   this.Cursor=Cursors.Default;
		   }
		  }
		 /// <summary>
		 /// A null Label means the edit was cancelled, so the row is left unchanged. Otherwise the
		 /// new text goes straight into the row's NameField, and DoEvents pumps pending messages
		 /// before the columns are fitted to the new text.
		 /// </summary>
		 void OnListViewEvent(object sender, LabelEditEventArgs e) {
		  try
		   {
		   this.Cursor=Cursors.WaitCursor;
		
		   if(null==e.Label)
		    {
		    // cancel
		    return;
		    }
		   string label=e.Label;
		   DataRow dr=(DataRow)(this.listView.Items[e.Item].Tag);
		   dr[NameField]=label;
		   Application.DoEvents();	
		   this.ResizeListColumns();
		   }
		  catch(Exception ex)
		   {
		   AppUtilities.ShowError(this,ex);
		   }
		  finally
		   {
		   this.Cursor=Cursors.Default;
		   }
		  }
		 /// <summary>
		 /// Only a plain Right key opens the cascade. KeyData includes modifiers, so Shift+Right or
		 /// Ctrl+Right do not match. The selected row must be a NormalLink with link type
		 /// FolderLink, and any other combination returns silently.
		 /// </summary>
		 void OnListKeyDown(object sender, KeyEventArgs e) {
		  try
		   {
		   this.Cursor=Cursors.WaitCursor;
		
		   if(0==this.listView.SelectedItems.Count)
		    {
		    return;
		    }
		
		   if(Keys.Right==e.KeyData)
		    {
		    ListViewItem lvi=this.listView.SelectedItems[0];
		    DataRow dr=(DataRow)(lvi.Tag);
		    string itemTypeText=dr[ItemTypeField].ToString();
		    LinkKind ty=LinkKind.Unknow;
		     try
		      {
		      ty=(LinkKind)(Convert.ToInt32(itemTypeText));
		      }
		     catch
		      {
		      }
		     if(LinkKind.NormalLink!=ty)
		      {
		      return;
		      }
		    string linkTypeText=dr[LinkTypeField].ToString();
		    ItemKind linkType=ItemKind.UnknownLink;
		     try
		      {
		      linkType=(ItemKind)(Convert.ToInt32(linkTypeText));
		      }
		     catch
		      {
		      }
		     if(ItemKind.FolderLink!=linkType)
		      {
		      return;
		      }
		     this.ShowSubfolderMenuForSelection();
		    }
		   }
		  catch(Exception ex)
		   {
		   AppUtilities.ShowError(this,ex);
		   }
		  finally
		   {
		   this.Cursor=Cursors.Default;
		   }
		  }
		 /// <summary>
		 /// Keeps the edit entries and their shortcut keys in step with the selection even while
		 /// the context menu is closed. Editing stays limited to NormalLink rows, as in
		 /// OnContextMenuOpening.
		 /// </summary>
		 void OnSelectionChanged(object sender, EventArgs e) {
		  try
		   {
		   this.Cursor=Cursors.WaitCursor;
		
		   // コンテクストメニューバーの設定
		   if(0==this.listView.SelectedItems.Count)
		    {
		    // 何も選択されていない場合
		
		    // Edit メニュー
		    this.openMenuItem.Enabled=false;
		    this.removeMenuItem.Enabled=false;
		    this.moveUpMenuItem.Enabled=false;
		    this.moveDownMenuItem.Enabled=false;
		    this.editMenuItem.Enabled=false;
		    }
		   else
		    {
		    // アイテムが選択されている場合
		
		    // Edit メニュー
		    this.openMenuItem.Enabled=true;
		    this.removeMenuItem.Enabled=true;
		    this.moveUpMenuItem.Enabled=true;
		    this.moveDownMenuItem.Enabled=true;
		
		    LinkKind selectedKind=this.GetSelectedLinkKind();
		     if(LinkKind.NormalLink!=selectedKind)
		      {
		      this.editMenuItem.Enabled=false;
		      }
		     else
		      {
		      this.editMenuItem.Enabled=true;
		      }
		    }
		
		   this.ResizeListColumns();
		
		   }
		  catch(Exception ex)
		   {
		   AppUtilities.ShowError(this,ex);
		   }
		  finally
		   {
		   this.Cursor=Cursors.Default;
		   }
		  }
		
		 /// <summary>
		 /// Reloads in stored OrderField order, which RenumberRows and LoadItems keep equal to the
		 /// on-screen order.
		 /// </summary>
		 void RefreshListing() {
		  this.LoadItems(OrderField);
		  }
		 /// <summary>
		 /// sort is a DataTable.Select sort expression, either OrderField or NameField with an
		 /// optional descending suffix. Items and images are rebuilt from scratch inside
		 /// BeginUpdate/EndUpdate, and EndUpdate runs in finally even if a row fails.
		 /// </summary>
		 void LoadItems(string sort) {
		  // データ無くともエラー発生はない
		
		  // null 時は、画面描画しない。
		  if(null==this.itemTable)
		   {
		   return;
		   }
		
		  try
		   {
		   this.listView.BeginUpdate();
		
		   // The icon tables are generated only when the caller has not supplied them. Reading
		   // this.Handle forces the control's window handle to be created if it does not yet
		   // exist.
		   DataSet dst=ToolbarDataFactory.BuildDataSet();
		   DataTable modeTable=dst.Tables[ThemeCatalog.ModeKey];
		   if(null==this.GetIconTable())
		    {
		    this.SetIconTable(ToolbarDataFactory.FillMainRows(this.Handle,modeTable));
		    }
		   if(null==this.GetExtraIconTable())
		    {
		    this.SetExtraIconTable(ToolbarDataFactory.FillSecondaryRows(this.Handle,modeTable));
		    }
		
		   // Items and images are cleared together because image indexes are positional.
		   // ApplyItemImage appends per-entry icons, so without clearing, itemImages would grow
		   // with every reload.
		   this.listView.Items.Clear();
		   this.itemImages.Images.Clear();
		   IconSetComponent iconSet=new IconSetComponent();
		   iconSet.FillImageList(this.itemImages);
		   foreach(DataRow dr in this.iconTable.Rows)
		    {
		    string key=dr[IconKeyField].ToString();
		    Image img=null;
		     try
		      {
		      // Each icon is cloned so that the image list never holds the image still owned by
		      // the table row. If a row has no usable image, the fallback from iconSet.GetLeadingImage() takes its
		      // place.
		      img=(Image)(((Image)(dr[IconField])).Clone());
		      }
		     catch
		      {
		      img=iconSet.GetLeadingImage();
		      }
		
		    this.itemImages.Images.Add(key,img);
		    }
		   // Extra icons are keyed in the same image list. If both tables carry the same key,
		   // lookup by that key finds the image added first.
		   foreach(DataRow dr in this.extraIconTable.Rows)
		    {
		    string key=dr[IconKeyField].ToString();
		    Image img=null;
		     try
		      {
		      img=(Image)(((Image)(dr[IconField])).Clone());
		      }
		     catch
		      {
		      img=iconSet.GetLeadingImage();
		      }
		
		    this.itemImages.Images.Add(key,img);
		    }
		
		   // Rows that cannot be shown are collected here and deleted from itemTable only after
		   // the listing is built.
		   ArrayList invalidRows=new ArrayList();
		
		   // An empty filter selects every row, ordered by sort.
		   DataRow[] tbl=this.itemTable.Select(string.Empty,sort);
		   int count=0;
		   for(int _=0;_<tbl.Length;_++)
		    {
		    DataRow dr=tbl[_];
		    string name=dr[NameField].ToString();
		    string dt=dr[DataField].ToString();
		    string itemTypeText=dr[ItemTypeField].ToString();
		    LinkKind ty=LinkKind.Unknow;
		     try
		      {
		      ty=(LinkKind)(Convert.ToInt32(itemTypeText));
		      }
		     catch
		      {
		      }
		
		    string linkTypeText=dr[LinkTypeField].ToString();
		    ItemKind linkType=ItemKind.UnknownLink;
		     try
		      {
		      linkType=(ItemKind)(Convert.ToInt32(linkTypeText));
		      }
		     catch
		      {
		      }
		
		     // A row is dropped when its item type fails to parse, or when it is a NormalLink
		     // whose link type fails to parse. A numeric value that names no enum member still
		     // parses and is kept.
		     if(LinkKind.Unknow==ty)
		      {
		      invalidRows.Add(dr);
		      continue;
		      }
		     else if(LinkKind.NormalLink==ty && ItemKind.UnknownLink==linkType)
		      {
		      invalidRows.Add(dr);
		      continue;
		      }
		
		    // The second column shows the target only for NormalLink rows. Special folders and
		    // functions get an empty path cell.
		    string key=string.Empty;
		    if(ty==LinkKind.NormalLink)
		     {
		     key=dt;
		     }
		
		    ListViewItem lvit=null;
		    if(this.detailedView)
		     {
		     lvit=this.listView.AddItem(false,new string[]{name,key});
		     }
		    else
		     {
		     lvit=this.listView.AddItem(false,new string[]{name});
		     }
		
		    lvit.Tag=dr;
		    
		    this.ApplyItemImage(lvit,ty,linkType,dt);
		    // Rewrites OrderField as 0..n-1 in display order, skipping dropped rows. For example,
		    // three rows with orders 3, 7 and 9 become 0, 1 and 2, and after a name sort the
		    // stored order follows the names.
		    dr[OrderField]=count;
		    count++;
		    }
		   for(int _=0;_<invalidRows.Count;_++)
		    {
		    DataRow dr=(DataRow)invalidRows[_];
		    this.itemTable.Rows.Remove(dr);
		    }
		   this.ResizeListColumns();
		
		  }
		  finally
		   {
		   this.listView.EndUpdate();
		   }
		  }
		 /// <summary>
		 /// NormalLink files and folders first try a shell icon, appended to itemImages and
		 /// referenced by its new last index. If that fails they keep the fixed index, and other
		 /// link kinds use their fixed index. An unmatched link kind leaves index -1, so no image
		 /// is shown. Special folders and functions use ImageKey equal to their data, matching keys
		 /// loaded from the icon tables.
		 /// </summary>
		 void ApplyItemImage(ListViewItem item, LinkKind kind, ItemKind linkKind, string data) {
		  int imgindex=-1;
		  switch(kind)
		   {
		   case LinkKind.NormalLink:
		    switch(linkKind)
		     {
		     case ItemKind.FileLink:
		      imgindex=FileIconIndex;
		      try
		       {
		       // Icon の場合、ビットマップへ変換して ImagList へ渡す
		       System.Drawing.Icon icn=IconExtractor.GetIcon(data);
		       if(null!=icn)
		        {
		        Image img=icn.ToBitmap();
		        this.itemImages.Images.Add(img);
		        imgindex=this.itemImages.Images.Count-1;
		        }
		       }
		      catch
		       {
		       }
		      break;
		     case ItemKind.FolderLink:
		      imgindex=FolderIconIndex;
		      try
		       {
		       // Icon の場合、ビットマップへ変換して ImagList へ渡す
		       System.Drawing.Icon icn=IconExtractor.GetIcon(data);
		       if(null!=icn)
		        {
		        Image img=icn.ToBitmap();
		        this.itemImages.Images.Add(img);
		        imgindex=this.itemImages.Images.Count-1;
		        }
		       }
		      catch
		       {
		       }
		      break;
		     case ItemKind.NormalLink:
		      imgindex=NormalIconIndex;
		      break;
		     case ItemKind.ExecComm:
		      imgindex=ExecIconIndex;
		      break;
		     case ItemKind.RunComm:
		      imgindex=RunIconIndex;
		      break;
		     }
		    item.ImageIndex=imgindex;
		    break;
		   case LinkKind.SpecialFolder:
		    item.ImageKey=data;
		    break;
		   case LinkKind.SpecialFunction:
		    item.ImageKey=data;
		    break;
		   }
		  }
		 /// <summary>
		 /// Writes each item's current list position into its row. After a move, the stored
		 /// OrderField matches the screen, and the next RefreshListing reproduces it.
		 /// </summary>
		 void RenumberRows() {
		  foreach(ListViewItem lvit in this.listView.Items)
		   {
		   int idx=lvit.Index;
		   DataRow dr=(DataRow)(lvit.Tag);
		   dr[OrderField]=idx;
		   }
		  }
		 /// <summary>
		 /// Here Convert.ToInt32 on the link type is outside any try, so a non-numeric value throws
		 /// to the caller. Only failures while resolving the parent path are swallowed.
		 /// </summary>
		 internal void OpenContainingFolder() {
		  if(0==this.listView.SelectedItems.Count)
		   {
		   return;
		   }
		
		  ListViewItem lvi=this.listView.SelectedItems[0];
		  DataRow dr=(DataRow)(lvi.Tag);
		  int linkTypeValue=Convert.ToInt32(dr[LinkTypeField]);
		  ItemKind linkType=(ItemKind)(linkTypeValue);
		  string dt=dr[DataField].ToString();
		
		  switch(linkType)
		   {
		   case ItemKind.FileLink:
		    try
		     {
		     FileInfo file=new FileInfo(dt);
		     string parent=file.DirectoryName;
		     AppUtilities.TryOpenPath(parent);
		     }
		    catch {}
		    break;
		   case ItemKind.FolderLink:
		    try
		     {
		     DirectoryInfo folder=new DirectoryInfo(dt);
		     string parent=folder.Parent.FullName;
		     AppUtilities.TryOpenPath(parent);
		     }
		    catch {}
		    break;
		   }
		  }
		 /// <summary>
		 /// Picks the action from the row's item type: NormalLink opens the target, SpecialFolder
		 /// passes the data to ShellLauncher.OpenShortcut, and SpecialFunction passes it to
		 /// PowerCommands.RunShellAction. Unparsable types do nothing.
		 /// </summary>
		 internal void OpenSelected() {
		  if(0==this.listView.SelectedItems.Count)
		   {
		   return;
		   }
		  ListViewItem lvi=this.listView.SelectedItems[0];
		  DataRow dr=(DataRow)(lvi.Tag);
		  LinkKind itemType=LinkKind.Unknow;
		   try
		    {
		    itemType=(LinkKind)(Convert.ToInt32(dr[ItemTypeField]));
		    }
		   catch {}
		  if(LinkKind.Unknow==itemType)
		   {
		   return;
		   }
		  switch(itemType)
		   {
		   case LinkKind.NormalLink:
		    this.OpenFileOrLink();
		    break;
		   case LinkKind.SpecialFolder:
		    this.ShowPathProperties();
		    break;
		   case LinkKind.SpecialFunction:
		    this.ShowSpecialProperties();
		    break;
		   }
		  
		  }
		 /// <summary>
		 /// Requires itemTable to be set. The new row's order is the current highest OrderField
		 /// plus one, read from the first row of a descending sort. For example, orders 0, 1 and 4
		 /// give 5, an empty table gives 1, and an unparsable top value gives 1. It returns the new
		 /// item so that drop code can attach a pending title to it.
		 /// </summary>
		 internal ListViewItem AddItem(LinkKind kind, string name, string data, string linkType) {
		  try
		   {
		   this.listView.BeginUpdate();
		
		   string sortkey=OrderField;
		   string descSuffix=EmbeddedStrings.LookupString(-896207147);
		   DataRow[] rows=this.itemTable.Select(string.Empty,sortkey+descSuffix);
		   int idx=0;
		   if(0<rows.Length)
		    {
		    string maxOrderText=rows[0][OrderField].ToString();
		    int.TryParse(maxOrderText,out idx);
		    }
		   idx++;
		
		   DataRow row=this.itemTable.NewRow();
		   row[NameField]=name;
		   row[DataField]=data;
		   // The item type is stored as the text of its enum number, matching how LoadItems and
		   // the handlers parse ItemTypeField back.
		   row[ItemTypeField]=Convert.ToInt32(kind).ToString();
		   row[LinkTypeField]=linkType;
		
		   row[OrderField]=idx;
		
		   this.itemTable.Rows.Add(row);
		
		   ListViewItem lvit=null;
		   string key=string.Empty;
		   if(kind==LinkKind.NormalLink)
		    {
		    key=data;
		    }
		   if(this.detailedView)
		    {
		    lvit=this.listView.AddItem(true,new string[]{name,key});
		    }
		   else
		    {
		    lvit=this.listView.AddItem(true,new string[]{name});
		    }
		   lvit.Tag=row;
		
		   ItemKind linkKind=ItemKind.UnknownLink;
		    try
		     {
		     linkKind=(ItemKind)(Convert.ToInt32(linkType));
		     }
		    catch {}
		   this.ApplyItemImage(lvit,kind,linkKind,data);
		
		   this.ResizeListColumns();
		   return(lvit);
		   }
		  finally
		   {
		   this.listView.EndUpdate();
		   }
		  }
		 /// <summary>
		 /// Only NormalLink rows can be edited. The dialog is prefilled from the row, and Cancel
		 /// leaves everything unchanged. On OK, name, link kind and target are written to the row,
		 /// and the list text and icon are refreshed in place without a reload. An unparsable
		 /// stored link type returns before the dialog is shown.
		 /// </summary>
		 internal void EditSelectedItem() {
		  try
		   {
		   this.listView.BeginUpdate();
		
		   LinkKind itemType=this.GetSelectedLinkKind();
		   if(LinkKind.NormalLink!=itemType)
		    {
		    return;
		    }
		
		   using(PathInputDialog dialog=new PathInputDialog())
		    {
		    ListViewItem lvi=this.listView.SelectedItems[0];
		    DataRow dr=(DataRow)(lvi.Tag);
		    string name=dr[NameField].ToString();
		    string linkTypeText=dr[LinkTypeField].ToString();
		    string dt=dr[DataField].ToString();
		
		    ItemKind linkKind=ItemKind.UnknownLink;
		     try
		      {
		      linkKind=(ItemKind)(Convert.ToInt32(linkTypeText));
		      }
		     catch
		      {
		      return;
		      }
		
		    dialog.Text=EmbeddedStrings.LookupString(-896240742);
		    dialog.SetEntryKind(linkKind);
		    dialog.SetNameText(name);
		    dialog.SetPathText(dt);
		    dialog.SetExpanded(false);
		    if(DialogResult.Cancel==dialog.ShowDialog(this))
		     {
		     return;
		     }
		    linkKind=dialog.GetEntryKind();
		    name=dialog.GetNameText();
		    dt=dialog.GetPathText();
		
		    dr[NameField]=name;
		    // The link kind is stored as an int here, while AddItem stores the caller's string.
		    // Readers go through Convert.ToInt32 or ToString, so both forms parse.
		    dr[LinkTypeField]=(int)(linkKind);
		    dr[DataField]=dt;
		
		    string key=string.Empty;
		    if(itemType==LinkKind.NormalLink)
		     {
		     key=dt;
		     }
		    if(this.detailedView)
		     {
		     this.listView.UpdateItem(lvi,new string[]{name,key});
		     }
		    else
		     {
		     this.listView.UpdateItem(lvi,new string[]{name});
		     }
		
		    this.ApplyItemImage(lvi,itemType,linkKind,dt);
		    }
		   this.ResizeListColumns();
		   }
		  finally
		   {
		   this.listView.EndUpdate();
		   }
		  }
		 /// <summary>
		 /// Columns are resized only when DataListView.RemoveItem returns true. A false return
		 /// leaves the list as it was.
		 /// </summary>
		 internal void RemoveSelectedItem() {
		  if(0==this.listView.SelectedItems.Count)
		   {
		   return;
		   }
		  ListViewItem lvi=this.listView.SelectedItems[0];
		
		  if(!this.listView.RemoveItem(lvi,true))
		   {
		   return;
		   }
		  this.ResizeListColumns();
		  }
		 /// <summary>
		 /// DataListView moves the item, and RenumberRows then makes the table's OrderField follow
		 /// the new positions.
		 /// </summary>
		 internal void MoveSelectedUp() {
		  // move up
		  this.listView.MoveSelectedUp();
		  this.RenumberRows();
		  }
		 internal void MoveSelectedDown() {
		  // move down
		  this.listView.MoveSelectedDown();
		  this.RenumberRows();
		  }
		 /// <summary>
		 /// Reloads sorted by name, optionally descending, and renumbers the rows so the sorted
		 /// order becomes the stored order. The edit menu is then recomputed against the selection
		 /// as it stands after the reload, since LoadItems rebuilt every item.
		 /// </summary>
		 internal void SortByName(bool descending) {
		  string sortExpression=NameField;
		  if(descending)
		   {
		   sortExpression=sortExpression+EmbeddedStrings.LookupString(-896207147);
		   }
		  this.LoadItems(sortExpression);
		
		  this.RenumberRows();
		
		  // コンテクストメニューバーの設定
		  if(0==this.listView.SelectedItems.Count)
		   {
		   // 何も選択されていない場合
		
		   // Edit メニュー
		   this.openMenuItem.Enabled=false;
		   this.removeMenuItem.Enabled=false;
		   this.moveUpMenuItem.Enabled=false;
		   this.moveDownMenuItem.Enabled=false;
		   this.editMenuItem.Enabled=false;
		   }
		  else
		   {
		   // アイテムが選択されている場合
		
		   // Edit メニュー
		   this.openMenuItem.Enabled=true;
		   this.removeMenuItem.Enabled=true;
		   this.moveUpMenuItem.Enabled=true;
		   this.moveDownMenuItem.Enabled=true;
		
		   LinkKind selectedKind=this.GetSelectedLinkKind();
		   if(LinkKind.NormalLink!=selectedKind)
		    {
		    this.editMenuItem.Enabled=false;
		    }
		   else
		    {
		    this.editMenuItem.Enabled=true;
		    }
		   }
		  }
		 internal void OpenFileOrLink() {
		  if(0<this.listView.SelectedItems.Count)
		   {
		   ListViewItem item=this.listView.SelectedItems[0];
		   if(null!=item.Tag)
		    {
		    DataRow dr=(DataRow)(item.Tag);
		    // These lookups use the same ids as DataField and LinkTypeField, so they read the same
		    // columns.
		    string dt=dr[EmbeddedStrings.LookupString(-896217772)].ToString();
		    int linkTypeValue=Convert.ToInt32(dr[EmbeddedStrings.LookupString(-896221023)]);
		    ItemKind linkType=ItemKind.UnknownLink;
		    linkType=(ItemKind)(linkTypeValue);
		    string message=string.Empty;
		    switch(linkType)
		     {
		     case ItemKind.FileLink:
		      // A missing file produces a warning and nothing is launched.
		      if(!File.Exists(dt))
		       {
		       message+=EmbeddedStrings.LookupString(-896240753);
		       AppUtilities.ShowWarning(this,message);
		       return;
		       }
		      break;
		     case ItemKind.FolderLink:
		      // The folder path gets a looked-up suffix when it lacks one, and is then compared
		      // with each DriveInfo.Name. A drive root whose drive reports IsReady false, such as
		      // removable media with no disk, warns with the drive name instead of opening.
		      string name=dt;
		      if(!name.EndsWith(EmbeddedStrings.LookupString(-896205193)))
		       {
		       name+=EmbeddedStrings.LookupString(-896205193);
		       }
		      bool found=false;
		      DriveInfo[] drives=DriveInfo.GetDrives();
		      DriveInfo drive=null;
		      foreach(DriveInfo candidate in drives)
		       {
		       if(name==candidate.Name)
		        {
		        found=true;
		        drive=candidate;
		        break;
		        }
		       }
		      if(found && !drive.IsReady)
		       {
		       message+=drive.Name.TrimEnd(new char[]{'\\'})+EmbeddedStrings.LookupString(-896241558);
		       AppUtilities.ShowWarning(this,message);
		       return;
		       }
		      if(!Directory.Exists(name))
		       {
		       message+=EmbeddedStrings.LookupString(-896240753);
		       AppUtilities.ShowWarning(this,message);
		       return;
		       }
		      break;
		     case ItemKind.ExecComm:
		      string execPrefix=EmbeddedStrings.LookupString(-896206238);
		      // Only the data is lowercased before StartsWith, and the looked-up prefix is added
		      // when it is absent.
		      if(!dt.ToLower().StartsWith(execPrefix))
		       {
		       dt=execPrefix+dt;
		       }
		      break;
		     case ItemKind.RunComm:
		      // Command output is captured and shown in a modal viewer only when it is non-empty.
		      // This case returns before TryOpenPath, so the command is never also opened as a
		      // path.
		      string output=string.Empty;
		      AppUtilities.RunCommandCapture(dt,out output);
		      if(0<output.Length)
		       {
		       TextViewerForm fm=new TextViewerForm();
		       fm.SetText(output);
		       fm.ShowDialog(this);
		       }
		      return;
		     }
		    // Reached by file and folder links that passed their checks, by ExecComm after
		    // prefixing, and by every other link kind unchanged.
		    AppUtilities.TryOpenPath(dt);
		    }
		   }
		  }
		 internal void ShowPathProperties() {
		  if(0==this.listView.SelectedItems.Count)
		   {
		   return;
		   }
		  ListViewItem item=this.listView.SelectedItems[0];
		  DataRow dr=(DataRow)(item.Tag);
		  string dt=dr[DataField].ToString();
		
		  ShellLauncher.OpenShortcut(dt);
		  }
		 internal void ShowSpecialProperties() {
		  if(0==this.listView.SelectedItems.Count)
		   {
		   return;
		   }
		  ListViewItem item=this.listView.SelectedItems[0];
		  DataRow dr=(DataRow)(item.Tag);
		  string dt=dr[DataField].ToString();
		  PowerCommands.RunShellAction(dt);
		  }
		 
		 void OnListViewEvent(object sender, MouseEventArgs e) {
		  }
		 /// <summary>
		 /// Returns false only when the selected row is not a folder link. With nothing selected it
		 /// returns true without showing anything. The menu opens at the item's Y, shifted right by
		 /// a quarter of the list width: for width 400 and an item at (4,20), the menu appears at
		 /// (104,20).
		 /// </summary>
		 internal bool ShowSubfolderMenuForSelection() {
		  if(0<this.listView.SelectedItems.Count)
		   {
		   ListViewItem lvi=this.listView.SelectedItems[0];
		   DataRow dr=(DataRow)(lvi.Tag);
		   int linkTypeValue=Convert.ToInt32(dr[LinkTypeField]);
		   ItemKind linkType=(ItemKind)(linkTypeValue);
		   if(ItemKind.FolderLink!=linkType)
		    {
		    return(false);
		    }
		   Point pnt=lvi.Position;
		   int x=pnt.X;
		   int y=pnt.Y;
		   int width=this.listView.Width;
		   int quarter=((this.listView.Width)/4);
		   if(quarter<width)
		    {
		    x+=quarter;
		    }
		   else
		    {
		    x+=width;
		    }
		   ShowSubfolderMenu(lvi,x,y);
		   }
		  return(true);
		  }
		 /// <summary>
		 /// Same check as ShowSubfolderMenuForSelection, but the caller chooses the menu position
		 /// in list coordinates.
		 /// </summary>
		 internal bool ShowSubfolderMenuAt(int x, int y) {
		  if(0<this.listView.SelectedItems.Count)
		   {
		   ListViewItem lvi=this.listView.SelectedItems[0];
		   DataRow dr=(DataRow)(lvi.Tag);
		   int linkTypeValue=Convert.ToInt32(dr[LinkTypeField]);
		   ItemKind linkType=(ItemKind)(linkTypeValue);
		   if(ItemKind.FolderLink!=linkType)
		    {
		    return(false);
		    }
		   ShowSubfolderMenu(lvi,x,y);
		   }
		  return(true);
		  }
		 /// <summary>
		 /// Builds a fresh ContextMenuStrip for one folder link. It lists the folder's entries, or
		 /// a placeholder when there are none, then a separator, an item that opens the folder
		 /// itself, and a separator followed by the existing ancestor folders along its path,
		 /// indented one space per level. It returns quietly if the row is no longer a folder link
		 /// or the stored path does not resolve to a folder.
		 /// </summary>
		 void ShowSubfolderMenu(ListViewItem item, int x, int y) {
		  try
		   {
		   this.Cursor=Cursors.WaitCursor;
		
		   DataRow dr=(DataRow)(item.Tag);
		   int linkTypeValue=Convert.ToInt32(dr[LinkTypeField]);
		   ItemKind linkType=(ItemKind)(linkTypeValue);
		   if(ItemKind.FolderLink!=linkType)
		    {
		    return;
		    }
		   string name=dr[NameField].ToString();
		   string dt=dr[DataField].ToString();
		   ItemKind pathKind=AppUtilities.GetPathKind(dt);
		   if(ItemKind.FolderLink!=pathKind)
		    {
		    return;
		    }
		
		   DirectoryInfo folder=new DirectoryInfo(dt);
		
		   Image img=null;
		   FileSystemInfo[] entries=null;
		   try
		    {
		    ListView ownerList=item.ListView;
		    ImageList smallImages=ownerList.SmallImageList;
		    if(null!=smallImages && item.ImageIndex<smallImages.Images.Count)
		     {
		     img=smallImages.Images[item.ImageIndex];
		     }
		    entries=folder.GetFileSystemInfos();
		    }
		   catch
		    {
		    // A folder that cannot be read is treated as empty, so the menu still shows the
		    // placeholder and the open-folder item.
		    entries=new FileSystemInfo[0];
		    }
		
		   ContextMenuStrip cms=new ContextMenuStrip();
		   ArrayList menuItems=this.BuildEntryMenuItems(entries);
		   if(0==entries.Length)
		    {
		    ToolStripMenuItem emptyItem=new ToolStripMenuItem();
		    emptyItem.Text=EmbeddedStrings.LookupString(-896241605);
		    menuItems.Add(emptyItem);
		    }
		
		   ToolStripSeparator tsep1=new ToolStripSeparator();
		   menuItems.Add(tsep1);
		
		   ToolStripMenuItem tsmi=new ToolStripMenuItem();
		   // The same Replace pair is applied to every menu text built from file or folder names
		   // in this class.
		   tsmi.Text=name.Replace(EmbeddedStrings.LookupString(-896241632),EmbeddedStrings.LookupString(-896241624));
		   tsmi.Tag=folder;
		   tsmi.Image=img;
		   tsmi.Click+=new EventHandler(this.OnFolderClick);
		   menuItems.Add(tsmi);
		
		   string folderPath=folder.FullName;
		   bool rooted=false;
		   // A leading root prefix is cut off before splitting and put back on the first segment,
		   // so splitting does not break that prefix into empty pieces.
		   string rootPrefix=EmbeddedStrings.LookupString(-896241641);
		   if(folderPath.StartsWith(rootPrefix))
		    {
		    folderPath=folderPath.Substring(rootPrefix.Length,folderPath.Length-rootPrefix.Length);
		    rooted=true;
		    }
		   string[] segments=folderPath.Split(new char[]{'\\'});
		   // The path trail is built only for paths with more than one segment. Empty segments
		   // from repeated or trailing separators are skipped. Each cumulative prefix becomes a
		   // menu item only if that directory exists, and only those items increase the indent.
		   // The separator is added once, before the first of them.
		   if(1<segments.Length)
		    {
		    bool separatorAdded=false;
		    StringBuilder tsb=new StringBuilder();
		    int ind=0;
		    for(int _=0;_<segments.Length;_++)
		     {
		     string segment=segments[_];
		     if(0==segment.Length)
		      {
		      continue;
		      }
		     if(rooted && 0==tsb.Length)
		      {
		      segment=rootPrefix+segment;
		      }
		     tsb.Append(segment+EmbeddedStrings.LookupString(-896205193));
		     string prefixPath=tsb.ToString();
		     if(Directory.Exists(prefixPath))
		      {
		      DirectoryInfo subdir=new DirectoryInfo(prefixPath);
		      Image segmentImage=null;
		      Icon segmentIcon=IconExtractor.GetIcon(prefixPath);
		      if(null!=segmentIcon)
		       {
		       segmentImage=segmentIcon.ToBitmap();
		       }
		      if(!separatorAdded)
		       {
		       ToolStripSeparator tsp=new ToolStripSeparator();
		       menuItems.Add(tsp);
		       separatorAdded=true;
		       }
		      ToolStripMenuItem tsm=new ToolStripMenuItem();
		      tsm.Text=new string(' ',ind)+segment.Replace(EmbeddedStrings.LookupString(-896241632),EmbeddedStrings.LookupString(-896241624));
		      tsm.Tag=subdir;
		      tsm.Image=segmentImage;
		      tsm.Click+=new EventHandler(this.OnFolderClick);
		      menuItems.Add(tsm);
		      ind++;
		      }
		     }
		    }
		   ToolStripItem[] items=(ToolStripItem[])(menuItems.ToArray(typeof(ToolStripItem)));
		   cms.Items.AddRange(items);
		 
		   // The menu is shown in listView's client coordinates.
		   cms.Show(this.listView,x,y);
		   }
		  finally
		   {
		   this.Cursor=Cursors.Default;
		   }
		  }
		 /// <summary>
		 /// The dummy child makes the item display as a submenu before its folder is read.
		 /// DropDownOpening then lists the real contents on demand.
		 /// </summary>
		 void AddLoadingPlaceholder(ToolStripMenuItem menuItem) {
		  ToolStripMenuItem placeholder=new ToolStripMenuItem(EmbeddedStrings.LookupString(-896205109));
		  placeholder.Tag=menuItem;
		  menuItem.DropDownOpening+=new EventHandler(this.OnSubmenuOpening);
		  menuItem.DropDownItems.Add(placeholder);
		  }
		 /// <summary>
		 /// Runs on every opening, so each visit re-reads the folder and replaces the previous
		 /// children. An empty folder returns early and leaves the placeholder in place. Exceptions
		 /// from GetFileSystemInfos are not caught here.
		 /// </summary>
		 void OnSubmenuOpening(object sender, EventArgs e) {
		  ToolStripMenuItem tsm=(ToolStripMenuItem)(sender);
		  FileSystemInfo folderInfo=(FileSystemInfo)(tsm.Tag);
		  string folderPath=folderInfo.FullName;
		  DirectoryInfo subdir=new DirectoryInfo(folderPath);
		  FileSystemInfo[] entries=subdir.GetFileSystemInfos();
		  
		  if(0==entries.Length)
		   {
		   return;
		   }
		  ArrayList menuItems=this.BuildEntryMenuItems(entries);
		  ToolStripSeparator tsep=new ToolStripSeparator();
		  menuItems.Add(tsep);
		  ToolStripMenuItem tsm2=new ToolStripMenuItem();
		  tsm2.Text=tsm.Text;
		  tsm2.Tag=folderInfo;
		  tsm2.Image=tsm.Image;
		  tsm2.Click+=new EventHandler(this.OnFolderClick);
		  menuItems.Add(tsm2);
		  
		  ToolStripItem[] items=(ToolStripItem[])(menuItems.ToArray(typeof(ToolStripItem)));
		  tsm.DropDownItems.Clear();
		  tsm.DropDownItems.AddRange(items);
		  }
		 /// <summary>
		 /// Turns directory entries into menu items, folders first and then files, each group in
		 /// the order given. Names come from AppUtilities.GetFileDisplayName when it is non-empty,
		 /// and from the file name otherwise. Folders with children get a lazy submenu and open on
		 /// double-click, empty folders open on click, and files open on click. Any exception for
		 /// one entry, such as an unreadable subfolder, skips just that entry.
		 /// </summary>
		 ArrayList BuildEntryMenuItems(FileSystemInfo[] entries) {
		  ArrayList retall=new ArrayList();
		  ArrayList folderItems=new ArrayList();
		  ArrayList fileItems=new ArrayList();
		  for(int _=0;_<entries.Length;_++)
		   {
		   try
		    {
		    FileSystemInfo entry=entries[_];
		    string name=entry.Name;
		    string path=entry.FullName;
		    string displayName=AppUtilities.GetFileDisplayName(path);
		    if(0<displayName.Length)
		     {
		     name=displayName;
		     }
		    Image image=null;
		    Icon icon=IconExtractor.GetIcon(path);
		    if(null!=icon)
		     {
		     image=icon.ToBitmap();
		     }
		    ToolStripMenuItem menuItem=new ToolStripMenuItem();
		    menuItem.Text=name.Replace(EmbeddedStrings.LookupString(-896241632),EmbeddedStrings.LookupString(-896241624));
		    menuItem.Image=image;
		    menuItem.Tag=entry;
		    // in edit mode, show hidden info
		    FileAttributes attributes=entry.Attributes;
		    // Hidden entries are skipped only after their icon and menu item have been built, and
		    // only when showHidden is false.
		    if(!this.showHidden && (attributes & FileAttributes.Hidden)==FileAttributes.Hidden)
		     {
		     continue;
		     }
		    if((attributes & FileAttributes.Directory)==FileAttributes.Directory)
		     {
		     string[] children=Directory.GetFileSystemEntries(path);

		     if(0<children.Length)
		      {
		      this.AddLoadingPlaceholder(menuItem);
		      menuItem.DoubleClickEnabled=true;
		      menuItem.DoubleClick+=new EventHandler(this.OnFolderDoubleClick);
		      }
		     else
		      {
		      menuItem.Click+=new EventHandler(this.OnFolderClick);
		      }
		     folderItems.Add(menuItem);
		     }
		    else
		     {
		     menuItem.Click+=new EventHandler(this.OnFileClick);
		     fileItems.Add(menuItem);
		     }
		    }
		   catch
		    {
		    continue;
		    }
		   }
		  
		  retall.AddRange(folderItems);
		  retall.AddRange(fileItems);
		  return(retall);
		  }
		 /// <summary>
		 /// Folder targets are rechecked on click, because the menu may be stale. A folder deleted
		 /// since the menu was built is ignored.
		 /// </summary>
		 void OnFolderDoubleClick(object sender, EventArgs e) {
		  ToolStripItem menuItem=(ToolStripItem)(sender);
		  if(null!=menuItem.Tag)
		   {
		   FileSystemInfo info=(FileSystemInfo)(menuItem.Tag);
		   string path=info.FullName;
		   if(Directory.Exists(path))
		    {
		    AppUtilities.TryOpenPath(path);
		    }
		   }
		  }
		
		 void OnFolderClick(object sender, EventArgs e) {
		  ToolStripItem menuItem=(ToolStripItem)(sender);
		  if(null!=menuItem.Tag)
		   {
		   FileSystemInfo info=(FileSystemInfo)(menuItem.Tag);
		   string path=info.FullName;
		   if(Directory.Exists(path))
		    {
		    AppUtilities.TryOpenPath(path);
		    }
		   }
		  }
		
		 /// <summary>
		 /// Opens the file only if it still exists when clicked.
		 /// </summary>
		 void OnFileClick(object sender, EventArgs e) {
		  ToolStripItem menuItem=(ToolStripItem)(sender);
		  if(null!=menuItem.Tag)
		   {
		   FileSystemInfo info=(FileSystemInfo)(menuItem.Tag);
		   string path=info.FullName;
		   if(File.Exists(path))
		    {
		    AppUtilities.TryOpenPath(path);
		    }
		   }
		  }
		 // ********* D & D ***********
		 void OnDragEnter(object sender, DragEventArgs e) {
		// Text, FileDrop は
		// Enter 内において、フィールドに確保しておく。
		if(true==this.readOnlyMode)
		 {
		 return;
		 }
		// Previous parse results are reset on every enter, so a drag that leaves the control
		// without dropping cannot leak entries into the next drop.
		this.dropReady=false;
		this.droppedEntries=null;
		// ComText
		  object textData=e.Data.GetData(DataFormats.Text);
		// FileDrop
		  object fileData=e.Data.GetData(DataFormats.FileDrop);
		  int maxLength=ThemeCatalog.MaxBufferSize;
		
		  // Text is split into lines, and blank lines are skipped. A line that splits into two or
		  // more parts keeps only the first two, each trimmed, stripped of the separator strings
		  // and cut to maxLength characters, then rejoined with the field separator. A single-part
		  // line is cleaned the same way. A longer value keeps only its first maxLength
		  // characters.
		  if(null!=textData)
		   {
		   string text=textData.ToString();
		   text=text.Replace(EmbeddedStrings.LookupString(-896212899),EmbeddedStrings.LookupString(-896217785));
		   text=text.Replace('\r','\n');
		   string[] lines=System.Text.RegularExpressions.Regex.Split(text,EmbeddedStrings.LookupString(-896217785));
		   ArrayList entries=new ArrayList();
		   for(int _=0;_<lines.Length;_++)
		    {
		     string line=lines[_];
		     if(0==line.Trim().Length)
		      {
		      continue;
		      }
		     string[] parts=System.Text.RegularExpressions.Regex.Split(line,EmbeddedStrings.LookupString(-896212924));
		     int partCount=parts.Length;
		     if(1<partCount)
		      {
		      string namePart=parts[0];
		      namePart=namePart.Trim();
		      namePart=namePart.Replace(EmbeddedStrings.LookupString(-896212899),string.Empty);
		      namePart=namePart.Replace(EmbeddedStrings.LookupString(-896217777),string.Empty);
		      namePart=namePart.Replace(EmbeddedStrings.LookupString(-896217785),string.Empty);
		      namePart=namePart.Replace(EmbeddedStrings.LookupString(-896212924),string.Empty);
		      int length=namePart.Length;
		      if(maxLength<length)
		       {
		       length=maxLength;
		       }
		      namePart=namePart.Substring(0,length);
		      string valuePart=parts[1];
		      valuePart=valuePart.Trim();
		      valuePart=valuePart.Replace(EmbeddedStrings.LookupString(-896212899),string.Empty);
		      valuePart=valuePart.Replace(EmbeddedStrings.LookupString(-896217777),string.Empty);
		      valuePart=valuePart.Replace(EmbeddedStrings.LookupString(-896217785),string.Empty);
		      valuePart=valuePart.Replace(EmbeddedStrings.LookupString(-896212924),string.Empty);
		      int length2=valuePart.Length;
		      if(maxLength<length2)
		       {
		       length2=maxLength;
		       }
		      valuePart=valuePart.Substring(0,length2);
		      line=namePart+EmbeddedStrings.LookupString(-896212924)+valuePart;
		      }
		     else
		      {
		      string part=parts[0];
		      part=part.Trim();
		      part=part.Replace(EmbeddedStrings.LookupString(-896212899),string.Empty);
		      part=part.Replace(EmbeddedStrings.LookupString(-896217777),string.Empty);
		      part=part.Replace(EmbeddedStrings.LookupString(-896217785),string.Empty);
		      part=part.Replace(EmbeddedStrings.LookupString(-896212924),string.Empty);
		      int length=part.Length;
		      if(maxLength<length)
		       {
		       length=maxLength;
		       }
		      part=part.Substring(0,length);
		      line=part;
		      }
		    entries.Add(line);		     
		    }
		   entries.TrimToSize();
		   this.droppedEntries=(string[])(entries.ToArray(typeof(string)));
		
		   this.dropReady=true;
		   }
		  // File drops are processed after text, so when both formats are present, the file list
		  // replaces the parsed text. Each path is cut to maxLength characters and the list is
		  // sorted before it is stored.
		  if(null!=fileData)
		   {
		   Type dataType=fileData.GetType();
		   if(dataType==typeof(string[]))
		    {
		    ArrayList paths=new ArrayList();
		    string[] files=(string[])(fileData);
		    foreach(string file in files)
		     {
		     string path=file;
		     int pathLength=path.Length;
		     if(maxLength<pathLength)
		      {
		      pathLength=maxLength;
		      }
		     path=path.Substring(0,pathLength);
		     paths.Add(path); 
		     }
		    paths.Sort();
		    paths.TrimToSize();
		    this.droppedEntries=(string[])(paths.ToArray(typeof(string)));
		    this.dropReady=true;
		    }
		   }
		  }
		 void OnDragLeave(object sender, EventArgs e) {
		  }
		 /// <summary>
		 /// While nothing from outside was parsed, only a ListViewItem carrying a DataRow is
		 /// accepted, which lets an entry be dragged back in as a copy. Anything accepted gets
		 /// Copy|Link.
		 /// </summary>
		 void OnDragOver(object sender, DragEventArgs e) {
		  if(true==this.readOnlyMode)
		   {
		   return;
		   }
		// リンク用ファイルが存在しない場合
		  if(!this.dropReady)
		   {
		   // listview のアイテムのドラッグ可
		   bool rejectDrag=true;
		   if(e.Data.GetDataPresent(typeof(ListViewItem)))
		    {
		    ListViewItem lvi=(ListViewItem)(e.Data.GetData(typeof(ListViewItem)));
		    if(null!=lvi.Tag && lvi.Tag.GetType()==typeof(System.Data.DataRow))
		     {
		     rejectDrag=false;
		     }
		    }
		
		   if(rejectDrag)
		    {
		    e.Effect=DragDropEffects.None;
		    return;
		    }
		   }
		  e.Effect=DragDropEffects.Copy|DragDropEffects.Link;
		  }
		 /// <summary>
		 /// A left-button item drag starts DoDragDrop with the ListViewItem itself, which
		 /// OnDragDrop's second branch recognizes by type.
		 /// </summary>
		 void OnListViewEvent(object sender, ItemDragEventArgs e) {
		  if(true==this.readOnlyMode)
		   {
		   return;
		   }
		  if(MouseButtons.Left==e.Button)
		   {
		   object dragged=e.Item;
		   if(null!=dragged)
		    {
		    ListViewItem lvi=(ListViewItem)(dragged);
		    ListView ownerList=lvi.ListView;
		    ownerList.DoDragDrop(e.Item,DragDropEffects.All);
		    }
		   }
		  }
		 /// <summary>
		 /// External drops add one NormalLink row per parsed entry. Dragged list items add a copy
		 /// of their row. The form is disabled while several entries or a single web link are
		 /// processed, and it is re-enabled in finally.
		 /// </summary>
		 void OnDragDrop(object sender, DragEventArgs e) {
		  if(true==this.readOnlyMode)
		   {
		   return;
		   }
		  if(null!=this.droppedEntries)
		   {
		   int entryCount=this.droppedEntries.Length;
		   Form form=this.FindForm();
		
		   bool disableForm=false;
		   if(1<entryCount)
		    {
		    disableForm=true;
		    }
		    else if(1==entryCount)
		     {
		     string entry=this.droppedEntries[0];
		     ItemKind firstKind=AppUtilities.GetPathKind(entry);
		     if(firstKind==ItemKind.NormalLink)
		      {
		      disableForm=true;
		      }
		     }
		   if(disableForm)
		    {
		    form.Enabled=false;
		    }
		   try
		    {
		    if(this.dropReady)
		     {
		     int index=0;
		     // Entries are handled one at a time. DoEvents pumps messages, and while a web link's
		     // page is loading the loop only waits. When OnDocumentTitleChanged clears navigating,
		     // the next entry proceeds, and the loop ends only after the last title has arrived.
		     while(true)
		      {
		      Application.DoEvents();
		      if(!this.navigating)
		       {
		       if(index==entryCount)
		        {
		        break;
		        }
		        string entry=this.droppedEntries[index];
		
		        ItemKind linkType=ItemKind.FileLink;
		        string title=string.Empty;
		        string target=string.Empty;
		        title=entry;
		        target=entry;
		        linkType=AppUtilities.GetPathKind(entry);
		
		        switch(linkType)
		         {
		         // A file's name is its version-info product name. If that is missing, empty or
		         // unreadable, the shell display name is used.
		         case ItemKind.FileLink:
		          bool useDisplayName=false;
		          try
		           {
		           FileVersionInfo versionInfo=AppUtilities.GetFileVersionInfo(entry);
		           title=versionInfo.ProductName;
		           if(null==title)
		            {
		            title=string.Empty;
		            }
		           title=AppUtilities.TruncateLeft(title,ThemeCatalog.MaxBufferSize);
		           }
		          catch
		           {
		           useDisplayName=true;
		           }
		          if(0==title.Length)
		           {
		           useDisplayName=true;
		           }
		          if(useDisplayName)
		           {
		           title=AppUtilities.GetFileDisplayName(entry);
		           }
		          break;
		         case ItemKind.FolderLink:
		          title=AppUtilities.GetFileDisplayName(entry);
		          break;
		         // A web link is first listed under its URL. The navigation started here later
		         // swaps in the page title through pendingTitleItem. A malformed URI skips
		         // navigation and keeps the URL as the name.
		         case ItemKind.NormalLink:
		          try
		           {
		           this.titleBrowser.Navigate(new Uri(target));
		           this.navigating=true;
		           }
		          catch
		           {
		           }
		          break;
		         // Command text uses the field separator: "name<sep>command" gives separate name
		         // and target, and without the separator both are the whole text.
		         case ItemKind.RunComm:
		          string[] parts=Regex.Split(entry,EmbeddedStrings.LookupString(-896212924));
		          int partCount=parts.Length;
		          if(1<partCount)
		           {
		           title=parts[0];
		           target=parts[1];
		           }
		          else
		           {
		           title=parts[0];
		           target=parts[0];
		           }
		          break;
		         case ItemKind.UnknownLink:
		          // Paths of unknown kind are stored as file links.
		          linkType=ItemKind.FileLink;
		          break;
		         }
		        title=AppUtilities.TruncateLeft(title,ThemeCatalog.MaxBufferSize);
		        int linkTypeValue=(int)(linkType);
		        ListViewItem lvi=AddItem(LinkKind.NormalLink,title,target,linkTypeValue.ToString());
		        if(ItemKind.NormalLink==linkType)
		         {
		         DataRow dr=(DataRow)(lvi.Tag);
		         this.pendingTitleItem=lvi;
		         this.pendingTitleRow=dr;
		         }
		       index++;
		       }
		      }
		     this.dropReady=false;
		     this.droppedEntries=null;
		     }
		    }
		   catch(Exception ex)
		    {
		    AppUtilities.ShowError(this,ex);
		    }
		   finally
		    {
		    this.navigating=false;
		    form.Enabled=true;
		    }
		   }
		  else
		   {
		   // リストビュー上からの選択完了
		   bool isRow=false;
		   DataRow dr=null;
		   if(e.Data.GetDataPresent(typeof(ListViewItem)))
		    {
		    ListViewItem lvi=(ListViewItem)(e.Data.GetData(typeof(ListViewItem)));
		    if(null!=lvi.Tag && lvi.Tag.GetType()==typeof(DataRow))
		     {
		     dr=(DataRow)(lvi.Tag);
		     isRow=true;
		     }
		    }
		   if(!isRow)
		    {
		    return;
		    }
		
		   Form fm=this.FindForm();
		   try
		    {
		    if(this.navigating)
		     {
		     return;
		     }
		
		    int linkTypeValue=Convert.ToInt32(dr[LinkTypeField]);
		    ItemKind linkType=(ItemKind)(linkTypeValue);
		
		    string name=dr[NameField].ToString();
		    string dt=dr[DataField].ToString();
		    switch(linkType)
		     {
		     case ItemKind.NormalLink:
		      try
		       {
		       fm.Enabled=false;
		       this.titleBrowser.Navigate(new Uri(dt));
		       this.navigating=true;
		       }
		      catch
		       {
		       }
		      break;
		     case ItemKind.UnknownLink:
		      linkType=ItemKind.FileLink;
		      break;
		     case ItemKind.FileLink:
		      break;
		     case ItemKind.FolderLink:
		      break;
		     }
		    name=AppUtilities.TruncateLeft(name,ThemeCatalog.MaxBufferSize);
		    int newLinkTypeValue=(int)(linkType);
		    ListViewItem newItem=AddItem(LinkKind.NormalLink,name,dt,newLinkTypeValue.ToString());
		    if(ItemKind.NormalLink==linkType)
		     {
		     DataRow newRow=(DataRow)(newItem.Tag);
		     this.pendingTitleItem=newItem;
		     this.pendingTitleRow=newRow;
		     }
		    }
		   catch
		    {
		    return;
		    }
		   finally
		    {
		    this.navigating=false;
		    fm.Enabled=true;
		    }
		   }
		  }
		 // **** end: D & D *************
		
		 void OnDocumentTitleChanged(object sender, EventArgs e) {
		  try
		   {
		   this.Cursor=Cursors.WaitCursor;
		
		   if(null != this.titleBrowser.Document)
		    {
		    string title=AppUtilities.TruncateLeft(this.titleBrowser.Document.Title,ThemeCatalog.MaxBufferSize);
		    if(0<title.Length)
		     {
		     if(null != this.pendingTitleItem)
		      {
		      this.pendingTitleItem.Text = title;
		      }
		     if(null != this.pendingTitleRow)
		      {
		      this.pendingTitleRow[NameField]=title;
		      }
		     }
		    }
		   }
		  catch(Exception ex)
		   {
		   AppUtilities.ShowError(this,ex);
		   }
		  finally
		   {
		   System.Windows.Forms.WebBrowser oldBrowser=this.titleBrowser;
		   oldBrowser.DocumentTitleChanged-=new EventHandler(this.OnDocumentTitleChanged);
		   this.BeginInvoke(new MethodInvoker(oldBrowser.Dispose));
		
		   this.titleBrowser=new System.Windows.Forms.WebBrowser();
		   this.titleBrowser.ScriptErrorsSuppressed=true;
		   this.titleBrowser.DocumentTitleChanged+=new EventHandler(this.OnDocumentTitleChanged);
		   this.pendingTitleItem=null;
		   this.pendingTitleRow=null;
		
		   this.Cursor=Cursors.Default;
		   this.navigating=false;
		   }
		  }
		 /// <summary>
		 /// Returns Unknow when nothing is selected or the row's item type does not parse.
		 /// </summary>
		 LinkKind GetSelectedLinkKind() {
		  LinkKind itemType=LinkKind.Unknow;
		  // 前処理
		  if(0<this.listView.SelectedItems.Count)
		   {
		   ListViewItem lvi=this.listView.SelectedItems[0];
		   DataRow dr=(DataRow)(lvi.Tag);
		    try
		     {
		     itemType=(LinkKind)(Convert.ToInt32(dr[ItemTypeField]));
		     }
		    catch
		     {
		     }
		  }
		  return(itemType);
		  }
		 void ResizeListColumns() {
		  this.listView.ResizeColumns();
		  }
		 
		 /// <summary>
		 /// Disposes the components container, which owns the context menu and the ImageLists
		 /// created with it in InitializeComponent.
		 /// </summary>
		 protected override void Dispose(bool disposing) {
		  if (disposing && (components != null))
		   {
		   components.Dispose();
		   }
		  base.Dispose(disposing);
		  }
		 /// <summary>
		 /// Builds the designer controls and the context menu order. MultiSelect is false, so
		 /// SelectedItems holds at most one item and the handlers' SelectedItems[0] is the whole
		 /// selection. LabelEdit starts true and is turned off only by ApplyReadOnlyMenu.
		 /// </summary>
		 void InitializeComponent() {
		  components=new System.ComponentModel.Container();
		  itemImages=new System.Windows.Forms.ImageList(components);
		  contextMenu=new System.Windows.Forms.ContextMenuStrip(components);
		  openSubfoldersMenuItem=new System.Windows.Forms.ToolStripMenuItem();
		  openFolderMenuItem=new System.Windows.Forms.ToolStripMenuItem();
		  openSeparator=new System.Windows.Forms.ToolStripSeparator();
		  openMenuItem=new System.Windows.Forms.ToolStripMenuItem();
		  editMenuItem=new System.Windows.Forms.ToolStripMenuItem();
		  removeMenuItem=new System.Windows.Forms.ToolStripMenuItem();
		  editSeparator=new System.Windows.Forms.ToolStripSeparator();
		  moveUpMenuItem=new System.Windows.Forms.ToolStripMenuItem();
		  moveDownMenuItem=new System.Windows.Forms.ToolStripMenuItem();
		  sortSeparator=new System.Windows.Forms.ToolStripSeparator();
		  sortMenuItem=new System.Windows.Forms.ToolStripMenuItem();
		  sortAscMenuItem=new System.Windows.Forms.ToolStripMenuItem();
		  sortDescMenuItem=new System.Windows.Forms.ToolStripMenuItem();
		  menuImages=new System.Windows.Forms.ImageList(components);
		  nameColumn=new System.Windows.Forms.ColumnHeader();
		  detailColumn=new System.Windows.Forms.ColumnHeader();
		  refreshSeparator=new System.Windows.Forms.ToolStripSeparator();
		  refreshMenuItem=new System.Windows.Forms.ToolStripMenuItem();
		  listView=new DataListView();
		  contextMenu.SuspendLayout();
		  this.SuspendLayout();
		  itemImages.ColorDepth=ColorDepth.Depth32Bit;
		  itemImages.ImageSize=new System.Drawing.Size(16,16);
		  itemImages.TransparentColor=System.Drawing.Color.Transparent;
		// 
		// contextMenu
		// 
		  this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
		            this.openSubfoldersMenuItem,
		            this.openFolderMenuItem,
		            this.openSeparator,
		            this.openMenuItem,
		            this.editMenuItem,
		            this.removeMenuItem,
		            this.editSeparator,
		            this.moveUpMenuItem,
		            this.moveDownMenuItem,
		            this.sortSeparator,
		            this.sortMenuItem});
		  contextMenu.Name=EmbeddedStrings.LookupString(-896218391);
		  contextMenu.Size=new System.Drawing.Size(191,198);
		// 
		// openSubfoldersMenuItem
		// 
		  this.openSubfoldersMenuItem.Name=EmbeddedStrings.LookupString(-896241634);
		  openSubfoldersMenuItem.Size=new System.Drawing.Size(190,22);
		  this.openSubfoldersMenuItem.Text=EmbeddedStrings.LookupString(-896241417);
		// 
		// openFolderMenuItem
		// 
		  this.openFolderMenuItem.Name=EmbeddedStrings.LookupString(-896215464);
		  openFolderMenuItem.Size=new System.Drawing.Size(190,22);
		  this.openFolderMenuItem.Text=EmbeddedStrings.LookupString(-896241428);
		// 
		// openSeparator
		// 
		  this.openSeparator.Name=EmbeddedStrings.LookupString(-896218437);
		  openSeparator.Size=new System.Drawing.Size(187,6);
		// 
		// openMenuItem
		// 
		  this.openMenuItem.Name=EmbeddedStrings.LookupString(-896241459);
		  this.openMenuItem.ShortcutKeys=System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control;
		  openMenuItem.Size=new System.Drawing.Size(190,22);
		  this.openMenuItem.Text=EmbeddedStrings.LookupString(-896234374);
		// 
		// editMenuItem
		// 
		  this.editMenuItem.Name=EmbeddedStrings.LookupString(-896241502);
		  this.editMenuItem.ShortcutKeys=System.Windows.Forms.Keys.R | System.Windows.Forms.Keys.Control;
		  editMenuItem.Size=new System.Drawing.Size(190,22);
		  this.editMenuItem.Text=EmbeddedStrings.LookupString(-896207373);
		// 
		// removeMenuItem
		// 
		  this.removeMenuItem.Name=EmbeddedStrings.LookupString(-896241509);
		  this.removeMenuItem.ShortcutKeyDisplayString=EmbeddedStrings.LookupString(-896207399);
		  removeMenuItem.Size=new System.Drawing.Size(190,22);
		  this.removeMenuItem.Text=EmbeddedStrings.LookupString(-896207417);
		// 
		// editSeparator
		// 
		  this.editSeparator.Name=EmbeddedStrings.LookupString(-896218276);
		  editSeparator.Size=new System.Drawing.Size(187,6);
		// 
		// moveUpMenuItem
		// 
		  this.moveUpMenuItem.Name=EmbeddedStrings.LookupString(-896241522);
		  this.moveUpMenuItem.ShortcutKeys=System.Windows.Forms.Keys.Up | System.Windows.Forms.Keys.Control;
		  moveUpMenuItem.Size=new System.Drawing.Size(190,22);
		  this.moveUpMenuItem.Text=EmbeddedStrings.LookupString(-896218495);
		// 
		// moveDownMenuItem
		// 
		  this.moveDownMenuItem.Name=EmbeddedStrings.LookupString(-896241283);
		  this.moveDownMenuItem.ShortcutKeys=System.Windows.Forms.Keys.Down | System.Windows.Forms.Keys.Control;
		  moveDownMenuItem.Size=new System.Drawing.Size(190,22);
		  this.moveDownMenuItem.Text=EmbeddedStrings.LookupString(-896218261);
		// 
		// sortSeparator
		// 
		  this.sortSeparator.Name=EmbeddedStrings.LookupString(-896241326);
		  sortSeparator.Size=new System.Drawing.Size(187,6);
		// 
		// sortMenuItem
		// 
		  this.sortMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
		            this.sortAscMenuItem,
		            this.sortDescMenuItem});
		  this.sortMenuItem.Name=EmbeddedStrings.LookupString(-896218305);
		  sortMenuItem.Size=new System.Drawing.Size(190,22);
		  this.sortMenuItem.Text=EmbeddedStrings.LookupString(-896218328);
		// 
		// sortAscMenuItem
		// 
		  this.sortAscMenuItem.Name=EmbeddedStrings.LookupString(-896218367);
		  sortAscMenuItem.Size=new System.Drawing.Size(110,22);
		  this.sortAscMenuItem.Text=EmbeddedStrings.LookupString(-896218572);
		// 
		// sortDescMenuItem
		// 
		  this.sortDescMenuItem.Name=EmbeddedStrings.LookupString(-896218121);
		  sortDescMenuItem.Size=new System.Drawing.Size(110,22);
		  this.sortDescMenuItem.Text=EmbeddedStrings.LookupString(-896218598);
		// 
		// menuImages
		// 
		  this.menuImages.ColorDepth=ColorDepth.Depth32Bit;
		  this.menuImages.ImageSize=new System.Drawing.Size(16,16);
		  this.menuImages.TransparentColor=System.Drawing.Color.Transparent;
		// 
		// refreshSeparator
		// 
		  this.refreshSeparator.Name=EmbeddedStrings.LookupString(-896241331);
		  refreshSeparator.Size=new System.Drawing.Size(187,6);
		// 
		// refreshMenuItem
		// 
		  this.refreshMenuItem.Name=EmbeddedStrings.LookupString(-896226604);
		  this.refreshMenuItem.ShortcutKeys=System.Windows.Forms.Keys.F5;
		  refreshMenuItem.Size=new System.Drawing.Size(190,22);
		  this.refreshMenuItem.Text=EmbeddedStrings.LookupString(-896241361);
		// 
		// listView
		// 
		  this.listView.HeaderStyle=System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
		  listView.HideSelection=false;
		  this.listView.LabelEdit=true;
		  this.listView.Location=new System.Drawing.Point(4,4);
		  this.listView.MultiSelect=false;
		  this.listView.Name=EmbeddedStrings.LookupString(-896208211);
		  this.listView.Size=new System.Drawing.Size(121,97);
		  this.listView.TabIndex=1;
		  this.listView.UseCompatibleStateImageBehavior=false;
		  this.listView.View=System.Windows.Forms.View.Details;
		// 
		// ShellBrowser
		// 
		  this.AutoScaleDimensions=new System.Drawing.SizeF(6F,12F);
		  this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;
		  this.Controls.Add(this.listView);
		  this.Name=EmbeddedStrings.LookupString(-896241406);
		  contextMenu.ResumeLayout(false);
		  this.ResumeLayout(false);
		  }
		 }
