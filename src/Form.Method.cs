/*
 * Restores a saved session and drives the open, new and save cycle for the form's data set.
 * LoadSettingsAndOpen places the main form and its satellite windows from the first row of
 * reportTable, then opens a startup argument, the last file or a new workspace. OpenFile and
 * CreateNewWorkspace replace cacheDataSet, and BindTables hands its tables to the child controls
 * and snapshots it into archiveDataSet. ShowWorkspace then loads the views. Before a save or a
 * switch, StoreViewSettings writes view state into vendorTable's first row, and ConfirmSaveChanges
 * compares cacheDataSet with archiveDataSet; lastQuery and lastFilter carry the current path and
 * display name throughout.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

partial class MainForm4 : DataBoundForm
{
	/// <summary>
	/// Reads every layout value first and then applies it, so a missing column or a non-numeric
	/// value throws before the form changes. reportTable must have at least one row. Exceptions
	/// raised outside the inner try blocks propagate to the caller. When the method runs to the end
	/// it returns true.
	/// </summary>
	bool LoadSettingsAndOpen(){

		// Only the first row is consulted; any further rows in reportTable are ignored.
		DataRow row=reportTable.Rows[0];
		int formTop=System.Convert.ToInt32(row[EmbeddedStrings.LookupString(-896257879)]);
		int formLeft=System.Convert.ToInt32(row[EmbeddedStrings.LookupString(-896257860)]);
		int formWidth=System.Convert.ToInt32(row[EmbeddedStrings.LookupString(-896257897)]);
		int formHeight=System.Convert.ToInt32(row[EmbeddedStrings.LookupString(-896237570)]);
		int formState=System.Convert.ToInt32(row[EmbeddedStrings.LookupString(-896257917)]);
		string filePath=row[EmbeddedStrings.LookupString(-896257679)].ToString();
		string fileName=row[EmbeddedStrings.LookupString(-896257690)].ToString();
		bool topMost=System.Convert.ToBoolean(row[EmbeddedStrings.LookupString(-896258904)]);
		bool viewerTopMost=System.Convert.ToBoolean(row[EmbeddedStrings.LookupString(-896258918)]);
		int viewerHeight=System.Convert.ToInt32(row[EmbeddedStrings.LookupString(-896258713)]);
		int viewerLeft=System.Convert.ToInt32(row[EmbeddedStrings.LookupString(-896258750)]);
		int viewerWidth=System.Convert.ToInt32(row[EmbeddedStrings.LookupString(-896258754)]);
		bool viewerSpotlight=System.Convert.ToBoolean(row[EmbeddedStrings.LookupString(-896258794)]);
		int viewerState=System.Convert.ToInt32(row[EmbeddedStrings.LookupString(-896258807)]);
		// The converted value is not stored, but the column lookup still runs, so the column must
		// exist in reportTable.
		System.Convert.ToInt32(row["viewerzoomlevel"]);

		// These five go into fields rather than locals because they are applied near the end,
		// after a workspace has been bound and shown.
		savedTabIndex=System.Convert.ToInt32(row[EmbeddedStrings.LookupString(-896258617)]);
		sortColumn=System.Convert.ToInt32(row[EmbeddedStrings.LookupString(-896258632)]);
		pageSize=System.Convert.ToInt32(row[EmbeddedStrings.LookupString(-896258304)]);
		pendingCount=System.Convert.ToInt32(row[EmbeddedStrings.LookupString(-896258065)]);
		selectedRow=System.Convert.ToInt32(row[EmbeddedStrings.LookupString(-896259464)]);
		int addinHeight=System.Convert.ToInt32(row[EmbeddedStrings.LookupString(-896259502)]);
		int addinLeft=System.Convert.ToInt32(row[EmbeddedStrings.LookupString(-896259515)]);
		int addinWidth=System.Convert.ToInt32(row[EmbeddedStrings.LookupString(-896259521)]);
		int addinFormHeight=System.Convert.ToInt32(row[EmbeddedStrings.LookupString(-896259567)]);
		int marqueeStyleValue=System.Convert.ToInt32(row[EmbeddedStrings.LookupString(-896259574)]);

		// C# allows any int in this cast with no range check, so an out-of-range stored value
		// passes through to SetActiveTab as it stands.
		DisplayStyle marqueeStyle=(DisplayStyle)marqueeStyleValue;

		this.Top=formTop;
		this.Left=formLeft;
		this.Width=formWidth;
		this.Height=formHeight;
		// The stored int maps onto FormWindowState, where 0 is Normal, 1 Minimized and 2
		// Maximized.
		this.WindowState=(System.Windows.Forms.FormWindowState)formState;
		this.TopMost=topMost;

		// This must follow the TopMost assignment above, because SyncTopMost copies the main
		// form's current TopMost onto the other forms.
		SyncTopMost();
		UpdateTopMostCheck();

		// chartPanel keeps its own top-most flag, viewerTopMost, rather than following the main
		// form.
		chartPanel.TopMost=viewerTopMost;


		UpdateViewerTopMostCheck();

		// The tabs stay hidden until ShowWorkspace finishes; MainTabsVisibleChanged shows
		// workspacePanel in the meantime.
		mainTabs.Visible=false;

		ApplySettings();

		// Each row of detailTable restores one satellite window, identified by the name in its
		// first column. Any failure on a row skips only that row. An unmatched name leaves window
		// null, so the assignments below throw and that row is skipped too.
		for(int i=0;i<detailTable.Rows.Count;i++){
			try{
				DataRow windowRow=detailTable.Rows[i];
				string windowName=windowRow[EmbeddedStrings.LookupString(-896206348)].ToString();
				int windowTop=System.Convert.ToInt32(windowRow[EmbeddedStrings.LookupString(-896257879)]);
				int windowLeft=System.Convert.ToInt32(windowRow[EmbeddedStrings.LookupString(-896257860)]);
				int windowWidth=System.Convert.ToInt32(windowRow[EmbeddedStrings.LookupString(-896257897)]);
				int windowHeight=System.Convert.ToInt32(windowRow[EmbeddedStrings.LookupString(-896237570)]);
				int windowState=System.Convert.ToInt32(windowRow[EmbeddedStrings.LookupString(-896257917)]);
				bool showAtStartup=false;
				// bool.TryParse sets the out value to false when the text is not a boolean
				// literal, so a blank or malformed cell means false.
				bool.TryParse(windowRow[EmbeddedStrings.LookupString(-896259417)].ToString(),out showAtStartup);
				
				Form window=null;

				if(ThemeCatalog.LogPath==windowName){
					window=chartPanel;
					window.TopMost=viewerTopMost;
					// The saved flag is stored on chartPanel. The GetBusy checks after a file
					// opens use it to decide whether to show the panel.
					chartPanel.SetBusy(showAtStartup);
				}

				if(ThemeCatalog.LogTag==windowName){
					window=browseForm;
				}
				if(ThemeCatalog.LogHeader==windowName){
					window=listForm;
				}
				if(ThemeCatalog.LogFooter==windowName){
					window=listPanel;
				}
				if(ThemeCatalog.ThreadName==windowName){
					window=logPanel;
				}
				if(ThemeCatalog.ThreadPrefix==windowName){
					window=resultsForm;
				}
				if(ThemeCatalog.TaskName==windowName){
					window=dateRange;
				}

				// Manual start position is needed for the Location set below to take effect when
				// the window is later shown.
				window.StartPosition=System.Windows.Forms.FormStartPosition.Manual;
				window.ShowInTaskbar=false;
				window.Location=new System.Drawing.Point(windowLeft,windowTop);
				window.Size=new System.Drawing.Size(windowWidth,windowHeight);
				window.WindowState=(System.Windows.Forms.FormWindowState)windowState;

			}catch{}
		}

		// Values read earlier under viewer and addin names are passed to these setters unchanged.
		// The mapping from column to setter is positional, so keep it in step with whatever writes
		// these columns.
		logPanel.SetSavedWidth(viewerHeight);
		listPanel.LeftPanelWidth=viewerLeft;
		listPanel.BottomPanelHeight=viewerWidth;
		listPanel.ShowDetails=viewerSpotlight;
		listForm.GetEditor().SetPanelWidth(viewerState);
		windowManager.SetExpandedTop(addinHeight);
		windowManager.SetExpandedLeft(addinLeft);
		windowManager.SetExpandedWidth(addinWidth);
		windowManager.SetExpandedHeight(addinFormHeight);
		windowManager.SetActiveTab(marqueeStyle);

		CloseEditorWindow();


		// Chooses what to open. If a startup argument is present, it is opened when the file
		// exists, or a new workspace is created when it does not. Without one, a non-empty saved
		// filePath is opened, possibly after a prompt, or reported as missing. With no saved path,
		// a new workspace is created. Every branch ends with ShowWorkspace and
		// SetNavigationEnabled(true).
		if(startupArgument!=null){

			if(System.IO.File.Exists(startupArgument)){

				// With no name supplied, OpenFile derives the display name from the path through
				// GetFileDisplayName.
				OpenFile(startupArgument);
				ShowWorkspace();

				SetNavigationEnabled(true);
				// The panel is shown only if its saved row set the busy flag at startup.
				if(chartPanel.GetBusy()){
					chartPanel.Show();
				}

			}else{

				CreateNewWorkspace();
				ShowWorkspace();

				SetNavigationEnabled(true);
			}
		}else if(filePath!=string.Empty){

			if(System.IO.File.Exists(filePath)){

				DataRow optionRow=sourceTable.Rows[0];
				
				// A true value in this column of sourceTable's first row suppresses the
				// confirmation, and the saved file opens directly.
				bool skipAnnouncement=System.Convert.ToBoolean(optionRow["shannouncemessage"]);
				bool askUser=!skipAnnouncement;
				bool openFile=false;

				if(askUser){

					string message=string.Empty;

					message+=EmbeddedStrings.LookupString(-896166033)+fileName+EmbeddedStrings.LookupString(-896166076);
					message+=EmbeddedStrings.LookupString(-896166103);
					message+=filePath;

					OptionsDialog dialog=new OptionsDialog();
					dialog.SetMessage(message);
					// On this branch skipAnnouncement is always false, because askUser is its
					// negation, so the box starts unticked.
					dialog.SetSkipNextTime(skipAnnouncement);
	
					if(System.Windows.Forms.DialogResult.OK==dialog.ShowDialog(this)){
						openFile=true;
						skipAnnouncement=dialog.GetSkipNextTime();

						// The user's choice is written back only when they press OK. On cancel the
						// flag is left alone and a blank workspace is created instead.
						optionRow["shannouncemessage"]=skipAnnouncement;
					}
				}else{
					openFile=true;
				}

				if(openFile){

					OpenFile(filePath,fileName);
					ShowWorkspace();

					SetNavigationEnabled(true);
					if(chartPanel.GetBusy()){
						chartPanel.Show();
					}

				}else{
					CreateNewWorkspace();
					ShowWorkspace();

					SetNavigationEnabled(true);
				}

			}else{

				// The saved file no longer exists. The message uses the same framing strings as
				// the prompt, with a different middle part. It is shown as information only, and
				// then a blank workspace is created.
				string message=string.Empty;

				message+=EmbeddedStrings.LookupString(-896166033)+fileName+EmbeddedStrings.LookupString(-896166140);
				message+=EmbeddedStrings.LookupString(-896166103);
				message+=filePath;

				AppUtilities.ShowInfo(this,message);

				CreateNewWorkspace();
				ShowWorkspace();

				SetNavigationEnabled(true);
			}

		}else{

			CreateNewWorkspace();
			ShowWorkspace();

			SetNavigationEnabled(true);
		}


		// Each restore sits in its own try block, so a failure in one control does not stop the
		// others.
		try{

			detailView.SetSelectedTabIndex(sortColumn);
		}catch{}
		try{

			historyList.LeftPanelWidth(pageSize);
		}catch{}
		try{
			historyList.BottomPanelHeight(pendingCount);
		}catch{}
		try{
			colorTheme.SelectedTabIndex=selectedRow;
		}catch{}


		return true;
	}

	/// <summary>
	/// Applies the splitter and panel sizes stored in the first row of reportTable. It returns
	/// false when reportTable is null or when any read or setter throws; values already applied
	/// before the failure stay in place. OnRestoreLayout uses the result to decide whether to try
	/// again on a later event.
	/// </summary>
	bool ApplyLayoutSettings(){

		try{

			if(reportTable==null){
				return false;
			}else{

				DataRow row=reportTable.Rows[0];
				int treeHeight=System.Convert.ToInt32(row[EmbeddedStrings.LookupString(-896257702)]);
				int treeWidth=System.Convert.ToInt32(row[EmbeddedStrings.LookupString(-896257541)]);
				int dictionaryWidth=System.Convert.ToInt32(row[EmbeddedStrings.LookupString(-896257584)]);
				int categoryWidth=System.Convert.ToInt32(row[EmbeddedStrings.LookupString(-896257616)]);

				// Stored sizes are assigned directly, with no clamping to the current screen or
				// form size.
				centerSplitPanel.Height=treeHeight;
				leftSplitPanel.Width=treeWidth;
				footerPanel.Width=dictionaryWidth;
				bottomPanel.Width=categoryWidth;

				int splitTabHeight=System.Convert.ToInt32(row[EmbeddedStrings.LookupString(-896257642)]);
				colorScheme.SetDetailHeight(splitTabHeight);
				int splitTabWidth=System.Convert.ToInt32(row[EmbeddedStrings.LookupString(-896257649)]);
				colorScheme.SetLeftPanelWidth(splitTabWidth);

				int mainVisible=System.Convert.ToInt32(row[EmbeddedStrings.LookupString(-896258493)]);
				int mainButtons=System.Convert.ToInt32(row[EmbeddedStrings.LookupString(-896258503)]);
				int mainSize=System.Convert.ToInt32(row[EmbeddedStrings.LookupString(-896258537)]);
				int mainDisplayStyle=System.Convert.ToInt32(row[EmbeddedStrings.LookupString(-896258429)]);
				int mainImageSize=System.Convert.ToInt32(row[EmbeddedStrings.LookupString(-896258188)]);
				int mainDropLinkBackColor=System.Convert.ToInt32(row[EmbeddedStrings.LookupString(-896258195)]);
				int mainDropLinkForeColor=System.Convert.ToInt32(row[EmbeddedStrings.LookupString(-896258240)]);
				int mainExpandDictionary=System.Convert.ToInt32(row[EmbeddedStrings.LookupString(-896258248)]);
				int mainExpandTree=System.Convert.ToInt32(row[EmbeddedStrings.LookupString(-896258259)]);
				detailView.SetBottomPanelHeight(mainVisible);
				detailView.SetLeftPanelWidth(mainButtons);
				detailView.SetTreeSelection(mainSize);
				detailView.SetDetailsOffset(mainDisplayStyle);
				detailView.SetDetailsLevel(mainImageSize);
				detailView.SetDetailsWidth(mainDropLinkBackColor);
				detailView.SetDetailsRowHeight(mainDropLinkForeColor);
				detailView.SetGridFirstColumn(mainExpandDictionary);
				detailView.SetGridSecondColumn(mainExpandTree);

				int passageVisible=System.Convert.ToInt32(row[EmbeddedStrings.LookupString(-896258128)]);
				int passageSize=System.Convert.ToInt32(row[EmbeddedStrings.LookupString(-896258175)]);
				int passageDisplayStyle=System.Convert.ToInt32(row[EmbeddedStrings.LookupString(-896258136)]);
				int passageImageSize=System.Convert.ToInt32(row[EmbeddedStrings.LookupString(-896258670)]);

				// These four setters take the passage values in the order they are read, so a new
				// column must be inserted at the matching position.
				historyList.RightPanelWidth(passageVisible);
				historyList.DetailPanelWidth(passageSize);
				historyList.RightTabIndex(passageDisplayStyle);
				historyList.BottomTabIndex(passageImageSize);

				bool passageLineBoundCorrect=System.Convert.ToBoolean(row[EmbeddedStrings.LookupString(-896258683)]);
				historyList.ShowMonthView(passageLineBoundCorrect);

				int viewVisible=System.Convert.ToInt32(row[EmbeddedStrings.LookupString(-896258975)]);
				int viewSize=System.Convert.ToInt32(row[EmbeddedStrings.LookupString(-896258981)]);
				int viewDisplayStyle=System.Convert.ToInt32(row[EmbeddedStrings.LookupString(-896259000)]);
				int viewImageSize=System.Convert.ToInt32(row[EmbeddedStrings.LookupString(-896259038)]);

				colorTheme.TopPanelHeight=viewVisible;
				colorTheme.TreePanelWidth=viewSize;
				colorTheme.ListPanelWidth=viewDisplayStyle;
				colorTheme.SecondListWidth=viewImageSize;


				int addinVisible=System.Convert.ToInt32(row[EmbeddedStrings.LookupString(-896259052)]);
				int addinSize=System.Convert.ToInt32(row[EmbeddedStrings.LookupString(-896259058)]);
				int addinDisplayStyle=System.Convert.ToInt32(row[EmbeddedStrings.LookupString(-896258844)]);
				printer.SetTreeWidth(addinVisible);
				printer.SetDetailWidth(addinSize);
				printer.SetListHeight(addinDisplayStyle);


				int powerSearchVisible=System.Convert.ToInt32(row[EmbeddedStrings.LookupString(-896258878)]);
				// The result is discarded, but the column must still exist; a missing column sends
				// the method to the catch and returns false.
				System.Convert.ToInt32(row["tooblarvisiblesmallview"]);
				optionsStore.SetPageSize(powerSearchVisible);
	
				return true;

			}
		}catch{

			return false;
		}

	}

	/// <summary>
	/// Rebuilds historyTable from stored text on every call, discarding any list held in memory.
	/// </summary>
	bool LoadRecentFiles(){

		string text=FileListStorage.LoadText();
		historyTable=FileListStorage.LoadPathList(text);
		
		return true;
	}

	/// <summary>
	/// Loads the list lazily on first use, adds lastQuery if it is not already present, and saves.
	/// Because OpenFile and SaveFile call this before they change lastQuery, the path recorded is
	/// the file being left, not the one being opened or saved.
	/// </summary>
	bool UpdateRecentFiles(){

		if(historyTable==null){
			LoadRecentFiles();
		}

		historyTable=FileListStorage.AddPathIfMissing(historyTable,lastQuery);
		// SaveTable's return value replaces historyTable, so later calls work on what it hands
		// back.
		historyTable=FileListStorage.SaveTable(historyTable);

		return true;
	}

	/// <summary>
	/// An empty path makes OpenFile show the open dialog.
	/// </summary>
	bool OpenWithDialog(){
		return OpenFile(string.Empty,string.Empty);
	}

	bool OpenFile(string path){
		return OpenFile(path,string.Empty);
	}

	/// <summary>
	/// Loads a data set from path, or from a dialog when path is empty, and binds it. It returns
	/// false only when the dialog is cancelled. A non-empty path is not cleared here, so callers
	/// such as RecentFilesClick call ClearWorkspace themselves first.
	/// </summary>
	bool OpenFile(string path,string name){

		UpdateRecentFiles();

		string filePath=path;
		string fileName=name;

		if(path==string.Empty){

			OpenFileDialog dialog=new OpenFileDialog();

			dialog.Filter=ThemeCatalog.ConcatenatedKey;
			dialog.Title=ThemeCatalog.FontFamily;

			if(DialogResult.Cancel==dialog.ShowDialog(this)){

				return false;
			}
			// Clearing waits until the user has accepted a file, so cancelling the dialog leaves
			// the current workspace intact.
			ClearWorkspace(false);

			filePath=dialog.FileName;
			fileName=dialog.SafeFileName;

		}

		// A name passed in by the caller is kept; otherwise one is derived from the path. For
		// example, OpenFile(path) with an existing file takes this branch.
		if(fileName==string.Empty && filePath!= string.Empty){
			fileName=AppUtilities.GetFileDisplayName(filePath);
		}

		// Any read failure, including an unreadable or missing file, is reported and falls back to
		// a default data set with no file path, so this method returns true even when the chosen
		// file could not be loaded. A data
		// set that fails the schema check is merged with the defaults instead of rejected.
		try{

			DataSet dataSet=AppUtilities.ReadDataSetFromFile(filePath);

			if(DataSetFactory.VerifySchema(dataSet) == true){
				cacheDataSet=dataSet;
			}else{
				cacheDataSet=DataSetFactory.MergeDefaults(dataSet);
			}

		
		}catch(System.Exception ex){
			AppUtilities.ShowError(this,ex);
			cacheDataSet=DataSetFactory.CreateDefaultDataSet();
			filePath=string.Empty;
			fileName=string.Empty;
		}
		

		// This runs on both the success and the failure path, so after a read error the controls
		// are bound to the default data set.
		BindTables();

		// On failure both fields are now empty, so the next SaveCurrent call goes through the Save
		// dialog instead of overwriting a path.
		lastQuery=filePath;
		lastFilter=fileName;

		
		return true;
	}

	/// <summary>
	/// Writes to the current path without a dialog when one is known, since SaveFile opens its
	/// dialog only when lastQuery is empty.
	/// </summary>
	bool SaveCurrent(){
		return SaveFile(false);
	}

	/// <summary>
	/// Writes cacheDataSet to lastQuery, or to a path the user picks when saveAs is true or no path
	/// is known. It returns false when the dialog is cancelled or the write throws
	/// UnauthorizedAccessException. Any other write exception propagates to the click handler that
	/// called it.
	/// </summary>
	bool SaveFile(bool saveAs){

		UpdateRecentFiles();

		string filePath=string.Empty;
		string fileName=string.Empty;

		if(string.Empty==lastQuery || saveAs==true){
			SaveFileDialog dialog=new SaveFileDialog();

			dialog.Filter=ThemeCatalog.ConcatenatedKey;
			dialog.Title=ThemeCatalog.FontStyle;
			try{

				// The dialog starts in the folder of the current file. The empty catch means a
				// path that FileInfo rejects simply leaves the dialog's default folder.
				if(0<lastQuery.Length){

					FileInfo info=new FileInfo(lastQuery);
					string directory=info.DirectoryName;

					dialog.InitialDirectory=directory;
				}
			}catch{}

			if(DialogResult.Cancel==dialog.ShowDialog(this)){
				
				return false;
			}
			filePath=dialog.FileName;
			// The display name comes from the shared helper here, while OpenFile takes
			// SafeFileName from its dialog.
			fileName=AppUtilities.GetFileDisplayName(filePath);

		}else{
			filePath=lastQuery;
			fileName=lastFilter;
		}

		try{
			AppUtilities.WriteDataSetToFile(filePath,cacheDataSet);
		}catch(UnauthorizedAccessException ex){
			string message=ex.Message;
			AppUtilities.ShowError(this,message);
			return false;
		}

		// The snapshot is refreshed only after a successful write. DataSet.Copy duplicates
		// structure and data, so ConfirmSaveChanges sees no difference until the user edits again.
		archiveDataSet=null;
		archiveDataSet=cacheDataSet.Copy();

		lastQuery=filePath;
		lastFilter=fileName;

		statusBar.GetMessageLabel().Text=lastQuery;


		
		return true;
	}

	/// <summary>
	/// Loads every view from the bound tables while the form is disabled, behind a status-bar
	/// progress bar. The nine increments match Maximum = 9. An exception anywhere is caught and the
	/// layout falls back to workspacePanel. The finally block always hides the bar and re-enables
	/// the form, and the method returns true in every case.
	/// </summary>
	bool ShowWorkspace(){


		ToolStripProgressBar progressBar=statusBar.GetProgressBar();
		

		try{

			this.Enabled=false;
			statusBar.GetMessageLabel().Text=string.Empty;


			//プログレスバーを表示する

			progressBar.Value=0;
			progressBar.Maximum=9;
			progressBar.Visible=true;

			statusBar.GetMessageLabel().Text=lastQuery;

			if(progressBar.Value<progressBar.Maximum){progressBar.Value+=1;}
			LoadTree();

			//プログレスバーを進める
			if(progressBar.Value<progressBar.Maximum){progressBar.Value+=1;}
			LoadIndex();

			//プログレスバーを進める
			if(progressBar.Value<progressBar.Maximum){progressBar.Value+=1;}
			LoadViews();

			//プログレスバーを進める
			if(progressBar.Value<progressBar.Maximum){progressBar.Value+=1;}
			LoadCategories();

			//プログレスバーを進める
			if(progressBar.Value<progressBar.Maximum){progressBar.Value+=1;}
			historyList.ReloadSelectedDate();
				
			//プログレスバーを進める
			if(progressBar.Value<progressBar.Maximum){progressBar.Value+=1;}
			// DoEvents lets queued window messages, such as repainting the progress bar, run
			// before the refresh steps continue.
			Application.DoEvents();
			RefreshResultsPanel();
			RefreshEditPanel();
			RefreshSettingsPanel();
			RefreshHiddenPanels();
			RefreshViewMode();

			//プログレスバーを進める
			if(progressBar.Value<progressBar.Maximum){progressBar.Value+=1;}
			Application.DoEvents();
			RestoreWindows();

			//プログレスバーを進める
			if(progressBar.Value<progressBar.Maximum){progressBar.Value+=1;}
			// Both visibility changes sit inside one Suspend/ResumeLayout pair, so the swap is
			// laid out once. The finally block ensures layout resumes even if a setter throws.
			try{
				this.SuspendLayout();
				mainTabs.Visible=true;
				workspacePanel.Visible=false;
			}finally{
				this.ResumeLayout();
			}

			//プログレスバーを進める
			if(progressBar.Value<progressBar.Maximum){progressBar.Value+=1;}
			// View settings are applied last, after every control has its data loaded, because
			// several of them select keys inside that data.
			ApplyViewSettings();


		}catch(System.Exception ex){
			ex.Message.ToString();


			// The failure path restores the blank-workspace layout so the user is not left with
			// half-loaded tabs.
			try{
				this.SuspendLayout();
				mainTabs.Visible=false;
				workspacePanel.Visible=true;
			}finally{
				this.ResumeLayout();
			}
		
		}finally{

			progressBar.Visible=false;
			this.Enabled=true;
		}

		return true;
	}

	/// <summary>
	/// Binds catalogTable to the tree and restores the root caption and selected node from
	/// vendorTable's first row. If nothing ends up selected in navigationTree, the root is
	/// selected, so the EnsureVisible check below then finds a node.
	/// </summary>
	bool LoadTree(){

		nodeTree.SetDataTable(catalogTable);
		
		DataRow row=vendorTable.Rows[0];

		string treePath=row[EmbeddedStrings.LookupString(-896260684)].ToString();
		string path=row[EmbeddedStrings.LookupString(-896260699)].ToString();

		nodeTree.GetRootNode().Text=treePath;
		nodeTree.SelectNodeByTag(path);

		if(navigationTree.SelectedNode==null){
			navigationTree.SelectedNode=nodeTree.GetRootNode();
		}

		// Nodes are expanded from the data first, and then the root is expanded explicitly.
		nodeTree.ExpandNodesFromData(nodeTree.GetRootNode(),catalogTable);

		nodeTree.GetRootNode().Expand();

		if(navigationTree.SelectedNode!=null){
			navigationTree.SelectedNode.EnsureVisible();
		}
		

		return true;
	}

	bool LoadIndex(){

		addressBox.SetItemTable(indexTable);

		return true;
	}

	/// <summary>
	/// Each control is given its table before Reload, so Reload reads the table just bound.
	/// </summary>
	bool LoadCategories(){


		eventLog.SetCategoryTable(categoryTable);
		eventLog.Reload();

		reportManager.SetTable(mappingTable);
		reportManager.Reload();

		return true;

	}


	/// <summary>
	/// Restores per-view selections and captions from vendorTable's first row, using the same
	/// column keys StoreViewSettings writes. String values use ToString, so an empty cell becomes
	/// an empty string. The boolean columns go through Convert.ToBoolean, which throws on DBNull.
	/// </summary>
	void ApplyViewSettings(){

		DataRow row=vendorTable.Rows[0];

		string treeTopId=row[EmbeddedStrings.LookupString(-896260709)].ToString();
		string viewTopId=row[EmbeddedStrings.LookupString(-896260726)].ToString();
		bool rtfZoom=System.Convert.ToBoolean(row[EmbeddedStrings.LookupString(-896261417)]);
		string rtfZoomLevel=row[EmbeddedStrings.LookupString(-896261379)].ToString();
		string viewRtfHeight=row[EmbeddedStrings.LookupString(-896261521)].ToString();
		string viewRtfWidth=row[EmbeddedStrings.LookupString(-896261516)].ToString();
		string mainRtfWidth=row[EmbeddedStrings.LookupString(-896261539)].ToString();
		string mainRtfHeight=row[EmbeddedStrings.LookupString(-896261580)].ToString();
		string mainBackColor=row[EmbeddedStrings.LookupString(-896261589)].ToString();
		string viewBackColor=row[EmbeddedStrings.LookupString(-896261611)].ToString();
		bool passageDisplayFlag=System.Convert.ToBoolean(row[EmbeddedStrings.LookupString(-896261622)]);
		string marqueeText=row[EmbeddedStrings.LookupString(-896213974)].ToString();
		string marqueeVelocity=row[EmbeddedStrings.LookupString(-896261425)].ToString();
		bool marqueeEnabled=System.Convert.ToBoolean(row[EmbeddedStrings.LookupString(-896261469)]);
		string viewPicture=row[EmbeddedStrings.LookupString(-896261483)].ToString();
		string passagePicture=row[EmbeddedStrings.LookupString(-896261493)].ToString();
		bool stretchToForm=System.Convert.ToBoolean(row[EmbeddedStrings.LookupString(-896261252)]);


		detailView.SetNotesText(viewTopId);
		detailView.SetTreeShowAll(rtfZoom);
		detailView.SetTreeFilter(treeTopId);
		detailView.SetTreeCaption(rtfZoomLevel);
		colorTheme.SelectedPeriodIndex=viewRtfHeight;
		colorTheme.SelectedKey=viewRtfWidth;
		printer.SelectTreeKey(mainRtfWidth);
		printer.SelectListKey(mainRtfHeight);
		optionsStore.SetSubtitle(viewBackColor);
		optionsStore.SetShowHeader(passageDisplayFlag);
		optionsStore.SetTitle(mainBackColor);
		listPanel.SelectedPath=marqueeVelocity;
		listPanel.ExpandAll=marqueeEnabled;
		listPanel.FilterText=marqueeText;
		listForm.GetEditor().SelectNodeByKey(passagePicture);
		listForm.GetEditor().SetNodeExpanded(stretchToForm);
		listForm.GetEditor().SetNodeText(viewPicture);

	}

	/// <summary>
	/// Looks up each table in cacheDataSet by its ThemeCatalog name, keeps it in a field, and
	/// passes it to the controls that display it. It then rebuilds both image lists and takes the
	/// archiveDataSet snapshot. Both OpenFile and CreateNewWorkspace call it after replacing
	/// cacheDataSet.
	/// </summary>
	void BindTables(){

		catalogTable=cacheDataSet.Tables[ThemeCatalog.RegistryPath];
		indexTable=cacheDataSet.Tables[ThemeCatalog.CacheKey];
		vendorTable=cacheDataSet.Tables[ThemeCatalog.LocaleTag];
		categoryTable=cacheDataSet.Tables[ThemeCatalog.ModeKey];
		mappingTable=cacheDataSet.Tables[ThemeCatalog.StateKey];
		rowTable=cacheDataSet.Tables[ThemeCatalog.OptionKey];
		addressBox.SetRowTable(rowTable);
		codeTable=cacheDataSet.Tables[ThemeCatalog.LogFile];
		chartPanel.SetDataSource(codeTable);
		displaySettings.SetCodeTable(codeTable);
		displaySettings.SetOwner(this);
		keyTable=cacheDataSet.Tables[ThemeCatalog.XmlNamespace];
		ReminderTable=cacheDataSet.Tables[ThemeCatalog.XmlPrefix];
		colorScheme.SetEventTable(keyTable);
		colorScheme.SetScheduleTable(ReminderTable);
	
		// Reload comes after both SetEventTable and SetScheduleTable, so colorScheme reloads with
		// the new pair.
		colorScheme.Reload();
		displaySettings.SetReminderTable(ReminderTable);
		dateRange.PrimaryTable(keyTable);
		dateRange.SecondaryTable(ReminderTable);
		tagTable=cacheDataSet.Tables[ThemeCatalog.XmlRoot];
		queueTable=cacheDataSet.Tables[ThemeCatalog.XmlComment];
		recordTable=cacheDataSet.Tables[ThemeCatalog.XmlValue];
		stageTable=cacheDataSet.Tables[ThemeCatalog.XmlElement];
		metaTable=cacheDataSet.Tables[ThemeCatalog.XmlAttribute];
		detailView.SetTreeTable(tagTable);
		detailView.SetNotesTable(queueTable);
		detailView.SetDetailsTable(recordTable);
		detailView.SetGridTable(stageTable);
		detailView.SetExtraTable(metaTable);

		rateTable=cacheDataSet.Tables[ThemeCatalog.XmlCdata];
		ruleTable=cacheDataSet.Tables[ThemeCatalog.XmlDeclaration];
		scheduleTable=cacheDataSet.Tables[ThemeCatalog.XmlVersion];
		taskTable=cacheDataSet.Tables[ThemeCatalog.SqlTable];
		unitTable=cacheDataSet.Tables[ThemeCatalog.SqlWhere];
		valueTable=cacheDataSet.Tables[ThemeCatalog.SqlOrder];
		widgetTable=cacheDataSet.Tables[ThemeCatalog.SqlJoin];
		xrefTable=cacheDataSet.Tables[ThemeCatalog.SqlGroup];
		historyList.SummaryTable2(rateTable);
		historyList.Appointments2(ruleTable);
		historyList.PlanTable2(scheduleTable);
		historyList.TaskTable2(taskTable);
		historyList.LeftTable2(unitTable);
		historyList.RightTable2(valueTable);
		historyList.LeftLookup2(widgetTable);
		historyList.RightLookup2(xrefTable);

		yearTable=cacheDataSet.Tables[ThemeCatalog.SqlLimit];
		zoneTable=cacheDataSet.Tables[ThemeCatalog.JsonName];
		branchTable=cacheDataSet.Tables[ThemeCatalog.JsonValue];
		colorTheme.NavigatorData=yearTable;
		colorTheme.RecordData=zoneTable;
		colorTheme.SummaryData=branchTable;
		clientTable=cacheDataSet.Tables[ThemeCatalog.JsonBody];
		deptTable=cacheDataSet.Tables[ThemeCatalog.JsonArray];
		eventTable=cacheDataSet.Tables[ThemeCatalog.ImageFormat];
		printer.SetTreeTable(clientTable);
		printer.SetListTable(deptTable);
		printer.SetDetailTable(eventTable);
		addressBox.SetDeptTable(deptTable);

		factTable=cacheDataSet.Tables[ThemeCatalog.ImagePath];
		groupTable=cacheDataSet.Tables[ThemeCatalog.ImageSize];
		optionsStore.SetTable(groupTable);

		holdingTable=cacheDataSet.Tables[ThemeCatalog.ImageTag];
		itemTable=cacheDataSet.Tables[ThemeCatalog.ImageAlt];
		detailTable2=cacheDataSet.Tables[ThemeCatalog.ImageSource];
		ledgerTable=cacheDataSet.Tables[ThemeCatalog.LocalePrefix];
		memberTable=cacheDataSet.Tables[ThemeCatalog.LocaleCode];
		numberTable=cacheDataSet.Tables[ThemeCatalog.LocaleName];
		listForm.GetEditor().SetDataTable(itemTable);
		listPanel.SourceTable=detailTable2;
		listPanel.FilteredTable=ledgerTable;
		logPanel.SetPageTable(memberTable);
		logPanel.SetNodeTable(numberTable);
		windowManager.SetKeyTable(codeTable);
		windowManager.SetValueTable(clientTable);
		windowManager.SetValueDetailTable(deptTable);
		windowManager.SetTreeTable(eventTable);

		PanelTable=cacheDataSet.Tables[ThemeCatalog.LocaleLang];
		ContentTable=cacheDataSet.Tables[ThemeCatalog.LocaleZone];
		PageTable=cacheDataSet.Tables[ThemeCatalog.LocaleScript];
		regionTable=cacheDataSet.Tables[ThemeCatalog.LogLevel];
		sourceTable2=cacheDataSet.Tables[ThemeCatalog.LogFormat];
		colorScheme.SetHolidayTable(regionTable);
		colorScheme.SetCategoryTable(sourceTable2);
{
		// The list is cleared first so images from a previous workspace do not accumulate. Each
		// row supplies a key and base64 image data. A row whose data fails to decode or add is
		// skipped by the empty catch.
		smallIcons.Images.Clear();

		for(int i=0;i<regionTable.Rows.Count;i++){
			DataRow row=regionTable.Rows[i];

			try{
				string imageName=row[EmbeddedStrings.LookupString(-896213974)].ToString();
				string imageData=row[EmbeddedStrings.LookupString(-896231428)].ToString();
	
				Image image=AppUtilities.Base64ToImage(imageData);

				smallIcons.Images.Add(imageName,image);

			}catch{}
		}

		
	}
	{
		// Same rebuild as above for largeIcons, using the rows of sourceTable2.
		largeIcons.Images.Clear();

		for(int i=0;i<sourceTable2.Rows.Count;i++){
			DataRow row=sourceTable2.Rows[i];

			try{
				string imageName=row[EmbeddedStrings.LookupString(-896213974)].ToString();
				string imageData=row[EmbeddedStrings.LookupString(-896231428)].ToString();
	
				Image image=AppUtilities.Base64ToImage(imageData);

				largeIcons.Images.Add(imageName,image);

			}catch{}
		}

		
	}

		// The lists are handed over only after both are filled.
		colorScheme.SetPrimaryIcons(smallIcons);
		colorScheme.SetSecondaryIcons(largeIcons);



		displaySettings.SetTypeTable(typeTable);

		displaySettings.SetSmallImageTable(regionTable);
		displaySettings.SetLargeImageTable(sourceTable2);
		displaySettings.SetSmallImages(smallIcons);
		displaySettings.SetLargeImages(largeIcons);

		// Taking the snapshot at bind time means freshly opened or newly created data compares as
		// unchanged in ConfirmSaveChanges.
		archiveDataSet=cacheDataSet.Copy();

		SetDataSet(cacheDataSet);

	}

	/// <summary>
	/// Reassigns catalogTable to the table nodeTree now reports, so StoreViewSettings works from
	/// the tree's current data.
	/// </summary>
	bool CollectTree(){

		DataTable table=nodeTree.GetDataTable();

		catalogTable=table;

		return true;
	}

	bool IsReady(){
		return true;
	}

	/// <summary>
	/// Mirrors ApplyViewSettings by writing current view state into vendorTable's first row and
	/// pulling edited tables back from their controls. It then saves each panel and the window
	/// states. There is no catch, so an exception propagates after the finally resets the bar. In
	/// practice the method either returns true or throws. The eight increments match Maximum = 8.
	/// </summary>
	bool StoreViewSettings(){


		bool result=false;


		try{

			//プログレスバーを表示する
			statusBar.GetProgressBar().Value=0;
			statusBar.GetProgressBar().Maximum=8;
			statusBar.GetProgressBar().Visible=true;
			CollectTree();


			//プログレスバーを進める
			if(statusBar.GetProgressBar().Value<statusBar.GetProgressBar().Maximum){statusBar.GetProgressBar().Value+=1;}

			DataRow row=vendorTable.Rows[0];
			TreeNode rootNode=nodeTree.GetRootNode();
			TreeNode selectedNode=navigationTree.SelectedNode;
			// With no selection the root stands in. Its Tag must be non-null, because
			// Tag.ToString() is stored below.
			if(selectedNode==null){
				selectedNode=rootNode;
			}
		
			row[EmbeddedStrings.LookupString(-896260684)]=rootNode.Text;
			row[EmbeddedStrings.LookupString(-896260699)]=selectedNode.Tag.ToString();
			row[EmbeddedStrings.LookupString(-896260709)]=detailView.GetTreeFilter();
			row[EmbeddedStrings.LookupString(-896260726)]=detailView.GetNotesText();
			row[EmbeddedStrings.LookupString(-896261417)]=detailView.GetTreeShowAll();
			row[EmbeddedStrings.LookupString(-896261379)]=detailView.GetTreeCaption();

			tagTable=detailView.GetTreeTable();

			row[EmbeddedStrings.LookupString(-896261516)]=colorTheme.SelectedKey;
			row[EmbeddedStrings.LookupString(-896261521)]=colorTheme.SelectedPeriodIndex;
			row[EmbeddedStrings.LookupString(-896261539)]=printer.GetSelectedTreeKey();
			row[EmbeddedStrings.LookupString(-896261580)]=printer.GetSelectedListKey();
			row[EmbeddedStrings.LookupString(-896261589)]=optionsStore.GetTitle();
			row[EmbeddedStrings.LookupString(-896261611)]=optionsStore.GetSubtitle();
			row[EmbeddedStrings.LookupString(-896261622)]=optionsStore.GetShowHeader();
			groupTable=optionsStore.GetTable();


			row[EmbeddedStrings.LookupString(-896213974)]=listPanel.FilterText;
			row[EmbeddedStrings.LookupString(-896261425)]=listPanel.SelectedPath;
			row[EmbeddedStrings.LookupString(-896261469)]=listPanel.ExpandAll;
			detailTable2=listPanel.SourceTable;


			row[EmbeddedStrings.LookupString(-896261483)]=listForm.GetEditor().GetNodeText();
			row[EmbeddedStrings.LookupString(-896261493)]=listForm.GetEditor().GetKey();
			row[EmbeddedStrings.LookupString(-896261252)]=listForm.GetEditor().IsNodeExpanded();
			itemTable=listForm.GetEditor().GetDataTable();


			if(statusBar.GetProgressBar().Value<statusBar.GetProgressBar().Maximum){statusBar.GetProgressBar().Value+=1;}
			// Each panel is saved in turn, with one progress step before each call.
			SavePanelState(PanelId.Main);
			if(statusBar.GetProgressBar().Value<statusBar.GetProgressBar().Maximum){statusBar.GetProgressBar().Value+=1;}
			SavePanelState(PanelId.Viewer);
			if(statusBar.GetProgressBar().Value<statusBar.GetProgressBar().Maximum){statusBar.GetProgressBar().Value+=1;}
			SavePanelState(PanelId.Passage);
			if(statusBar.GetProgressBar().Value<statusBar.GetProgressBar().Maximum){statusBar.GetProgressBar().Value+=1;}
			SavePanelState(PanelId.Diary);
			if(statusBar.GetProgressBar().Value<statusBar.GetProgressBar().Maximum){statusBar.GetProgressBar().Value+=1;}
			SavePanelState(PanelId.Addin);
			if(statusBar.GetProgressBar().Value<statusBar.GetProgressBar().Maximum){statusBar.GetProgressBar().Value+=1;}
			SaveWindowStates();
			//プログレスバーを進める
			if(statusBar.GetProgressBar().Value<statusBar.GetProgressBar().Maximum){statusBar.GetProgressBar().Value+=1;}

			result=true;

		}finally{
			//後始末する
			statusBar.GetProgressBar().Visible=false;
			statusBar.GetProgressBar().Value=0;
		}


		return result;
	}

	/// <summary>
	/// Returns the form to the blank state: both data sets and the current path are dropped, every
	/// command listed is disabled, child views are reset, and open auxiliary windows are closed.
	/// Callers re-enable navigation with SetNavigationEnabled(true) after a workspace is shown.
	/// </summary>
	void ClearWorkspace(bool reset){
	
		mainTabs.Visible=false;
		workspacePanel.Visible=true;

		// With both sets null, ConfirmSaveChanges skips the comparison and decides from
		// mainTabs.Visible alone.
		cacheDataSet=null;
		archiveDataSet=null;
		lastQuery=string.Empty;
		lastFilter=string.Empty;

		statusBar.GetMessageLabel().Text=string.Empty;

		newButton.Enabled=false;
		openButton.Enabled=false;
		saveButton.Enabled=false;
		forwardButton.Enabled=false;
		homeButton.Enabled=false;
		reportExportButton.Enabled=false;
		printButtonF.Enabled=false;
		backButton.Enabled=false;
		refreshButton.Enabled=false;
		printButton.Enabled=false;
		exportButton.Enabled=false;
		zoomInButton.Enabled=false;
		zoomOutButton.Enabled=false;
		reportButtonB.Enabled=false;
		reportButtonC.Enabled=false;
		reportButtonD.Enabled=false;
		buttonG.Enabled=false;
		footerButton.Enabled=false;
		headerButton.Enabled=false;
		treeOpenItem.Enabled=false;
		treeRenameItem.Enabled=false;
		treeDeleteItem.Enabled=false;
		treeExpandItem.Enabled=false;
		treeCollapseItem.Enabled=false;
		reportMenuY.Enabled=false;
		printMenuC.Enabled=false;
		trayMenuW.Enabled=false;
		treeRefreshItem.Enabled=false;
		listNewItem.Enabled=false;
		listCopyItem.Enabled=false;
		listPasteItem.Enabled=false;
		listSortItem.Enabled=false;
		listFilterItem.Enabled=false;
		reportMenuI.Enabled=false;
		reportMenuH.Enabled=false;
		menuItem.Enabled=false;
		menuItemI.Enabled=false;
		gridMenuO.Enabled=false;
		logMenuR.Enabled=false;

		navigationTree.SelectedNode=null;

		colorScheme.RefreshCalendarAndGrid();
		detailView.ResetEditors();
		historyList.ResetAll();
		colorTheme.ResetView();
		printer.ResetListView();
		optionsStore.ResetEditor();
		if(listPanel!=null){
			listPanel.ResetView();
		}
		if(listForm!=null){
			listForm.GetEditor().SelectCurrentNode();
		}
		if(actionGroupA!=null){
			actionGroupA.Close();
		}
		if(actionGroupB!=null){
			actionGroupB.Close();
		}
		if(actionGroupC!=null){
			actionGroupC.Close();
		}
		if(actionGroupE!=null){
			actionGroupE.Close();
		}
		if(actionGroupD!=null){
			actionGroupD.Close();
		}
		// Every group reference is nulled, including those that were already null, so the next use
		// starts from a fresh instance.
		actionGroupA=null;
		actionGroupB=null;
		actionGroupC=null;
		actionGroupE=null;
		actionGroupD=null;
		if(openWindows!=null){
			for(int i=0;i<openWindows.Count;i++){
				// Each entry is cast to RichNoteForm, so the list must hold only that type.
				// Closing is suppressed before Close is called, and the list is emptied only after
				// the loop, so the loop indexes a stable list.
				RichNoteForm noteForm=(RichNoteForm)openWindows[i];
				noteForm.SetClosingSuppressed(true);
				noteForm.Close();
			}
			openWindows.Clear();
			openWindows.TrimToSize();
		}

	}

	/// <summary>
	/// Builds an empty workspace. The default data set is snapshotted into archiveDataSet before
	/// binding, so ConfirmSaveChanges treats it as unchanged.
	/// </summary>
	void CreateNewWorkspace(){

		ClearWorkspace(false);

		nodeTree.ClearNodes();
		addressBox.Clear();

		cacheDataSet=DataSetFactory.CreateDefaultDataSet();
		archiveDataSet=cacheDataSet.Copy();

		BindTables();
	}

	/// <summary>
	/// Asks whether to save before leaving the current workspace. It returns false when the user
	/// cancels, meaning the caller must stop. It returns true otherwise, with saveRequested true
	/// only for Yes. Current view state is stored first, so the comparison covers it. The third
	/// argument to DataSetsDiffer names the same table BindTables assigns to vendorTable.
	/// </summary>
	bool ConfirmSaveChanges(out bool saveRequested){

		saveRequested=false;

		if(cacheDataSet!=null && archiveDataSet!=null){

			StoreViewSettings();

			bool changed=AppUtilities.DataSetsDiffer(archiveDataSet,cacheDataSet,new string[]{ThemeCatalog.LocaleTag});

			if(changed){
			
				string title;
				title = lastFilter;
				// A blank display name, as for a new unsaved workspace, is replaced by a formatted
				// default title.
				if(title.Trim().Length==0){
					title = string.Format(EmbeddedStrings.LookupString(-896165909),ThemeCatalog.LeadingBracket);
				}

				string message=title;

				DialogResult result=AppUtilities.ConfirmYesNoCancel(this,message);

				if(DialogResult.Cancel==result){
					
					return false;

				}else if(DialogResult.Yes==result){

					saveRequested=true;

					return true;

				}
			}

		}else if(mainTabs.Visible){

			string title=string.Format(EmbeddedStrings.LookupString(-896165909),ThemeCatalog.LeadingBracket);

			DialogResult result=AppUtilities.ConfirmYesNoCancel(this,title);

			if(DialogResult.Cancel==result){	
				return false;					
			
			}else if(DialogResult.Yes==result){

				saveRequested=true;

				return true;
			}


		}

		// Reached when nothing changed, when the user chose No, or when there is no data and the
		// tabs are hidden. In each case the caller proceeds without saving.
		return true;
	}

	/// <summary>
	/// Copies the main form's TopMost onto these five forms. chartPanel is excluded because it
	/// follows viewerTopMost instead.
	/// </summary>
	void SyncTopMost(){
		browseForm.TopMost=TopMost;
		listForm.TopMost=TopMost;
		listPanel.TopMost=TopMost;
		logPanel.TopMost=TopMost;
		resultsForm.TopMost=TopMost;
	}

	void UpdateTopMostCheck(){
		if(TopMost==true){
			reportMenuItem.Checked=true;
		}else{
			reportMenuItem.Checked=false;
		}
	}

	void UpdateViewerTopMostCheck(){
		if(chartPanel.TopMost==true){
			taskMenuF.Checked=true;
		}else{
			taskMenuF.Checked=false;
		}
	}

	/// <summary>
	/// Keeps the two panels mutually exclusive whenever mainTabs visibility changes. The null
	/// checks cover events raised while controls are still being built.
	/// </summary>
	void MainTabsVisibleChanged(object sender,EventArgs e){
		if(workspacePanel!=null && mainTabs!=null){
			workspacePanel.Visible=!mainTabs.Visible;
		}
	}

	/// <summary>
	/// isLoading turns true once ApplyLayoutSettings succeeds, and later events then return at
	/// once. A failed attempt leaves it false, so the next event tries again.
	/// </summary>
	void OnRestoreLayout(object sender,EventArgs e){
		try{
			if(isLoading){
				return;
			}
			isLoading=ApplyLayoutSettings();
			if(isLoading && navigationTree.SelectedNode!=null){
				navigationTree.SelectedNode.EnsureVisible();
			}
		}catch{}
	}

	/// <summary>
	/// Follows the order confirm, optional save, new workspace, show. Cancelling the prompt or the
	/// save dialog leaves the current workspace untouched. An error disables navigation and is
	/// reported.
	/// </summary>
	void NewClick(object sender,EventArgs e){
		try{
			this.Cursor=Cursors.WaitCursor;
			bool saveRequested=false;
			if(!ConfirmSaveChanges(out saveRequested)){
				return;
			}
			if(saveRequested){
				if(!SaveFile(false)){
					return;
				}
			}
			CreateNewWorkspace();
			ShowWorkspace();
			SetNavigationEnabled(true);
		}catch(System.Exception ex){
			SetNavigationEnabled(false);
			AppUtilities.ShowError(this,ex);
		}finally{
			this.Cursor=Cursors.Default;
		}
	}

	/// <summary>
	/// OpenWithDialog clears the workspace only after a file is picked, so cancelling it keeps the
	/// current data on screen.
	/// </summary>
	void OpenClick(object sender,EventArgs e){
		try{
			this.Cursor=Cursors.WaitCursor;
			bool saveRequested=false;
			if(!ConfirmSaveChanges(out saveRequested)){
				return;
			}
			if(saveRequested){
				if(!SaveFile(false)){
					return;
				}
			}
			if(!OpenWithDialog()){
				return;
			}
			ShowWorkspace();
			SetNavigationEnabled(true);
		}catch(System.Exception ex){
			SetNavigationEnabled(false);
			AppUtilities.ShowError(this,ex);
		}finally{
			this.Cursor=Cursors.Default;
		}
	}

	/// <summary>
	/// StoreViewSettings runs before the write so the current view state is part of the saved data
	/// set.
	/// </summary>
	void SaveClick(object sender,EventArgs e){
		try{
			this.Cursor=Cursors.WaitCursor;
			StoreViewSettings();
			SaveCurrent();
		}catch(System.Exception ex){
			AppUtilities.ShowError(this,ex);
		}finally{
			this.Cursor=Cursors.Default;
		}
	}

	void SaveAsClick(object sender,EventArgs e){
		try{
			this.Cursor=Cursors.WaitCursor;
			StoreViewSettings();
			SaveFile(true);
		}catch(System.Exception ex){
			AppUtilities.ShowError(this,ex);
		}finally{
			this.Cursor=Cursors.Default;
		}
	}

	/// <summary>
	/// Exit closes the window; HandleFormClosing then saves the session.
	/// </summary>
	void ExitClick(object sender,EventArgs e){
		Close();
	}

	/// <summary>
	/// The recent list is reloaded from storage before the dialog opens. The dialog's table
	/// replaces historyTable before the cancel check, so it is kept either way. The workspace is
	/// cleared here because OpenFile does not clear when given an explicit path.
	/// </summary>
	void RecentFilesClick(object sender,EventArgs e){
		try{
			this.Cursor=Cursors.WaitCursor;
			LoadRecentFiles();
			PathDialog dialog=new PathDialog();
			dialog.SetPathTable(historyTable);
			DialogResult result=dialog.ShowDialog(this);
			historyTable=dialog.GetPathTable();
			if(DialogResult.Cancel==result){
				return;
			}
			string path=dialog.GetSelectedPath();
			bool saveRequested=false;
			if(!ConfirmSaveChanges(out saveRequested)){
				return;
			}
			if(saveRequested){
				if(!SaveFile(false)){
					return;
				}
			}
			ClearWorkspace(false);
			if(!OpenFile(path)){
				return;
			}
			ShowWorkspace();
			SetNavigationEnabled(true);
		}catch(System.Exception ex){
			AppUtilities.ShowError(this,ex);
		}finally{
			this.Cursor=Cursors.Default;
		}
	}

}
