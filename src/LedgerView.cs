/*
 * Shows one month of ledger rows from a shared DataTable as a list with a carry-forward line and a
 * running balance. The rows are filtered by a search key, and by the year, month and optional
 * place chosen in the month navigator. Records(table), SearchText(key) and navigator selection
 * changes all rebuild the list through BuildList. New, edit and delete go through a DifferenceForm
 * dialog or the list's RemoveItem, change the DataRow, rebuild with focus on the touched row and
 * raise dataRefreshed. Other controls listen through the Subscribe/Unsubscribe pairs, and copy,
 * save and print all take their content from the list as it is displayed.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;

/// <summary>
/// 収支日報扱いクラス
/// </summary>
public sealed class LedgerView : System.Windows.Forms.UserControl
{
	/// <summary>
	/// Raised from RecordList_SelectedIndexChanged for a selected data row, carrying the row's
	/// ReferenceColumn text and the ListViewItem itself.
	/// </summary>
	private HeaderEventHandler recordSelected;
	/// <summary>
	/// Raised only when the selection becomes empty, passing the list's own EventArgs through.
	/// </summary>
	private System.EventHandler selectionCleared;		// 選択解除
	/// <summary>
	/// Raised from RecordList_LabelChanged with only the edited text copied into new event args.
	/// </summary>
	private HighlightEventHandler recordChanged;
	/// <summary>
	/// Raised from Navigator_SelectionChanged, and only when the year held before the rebuild
	/// differs from the event's RowId.
	/// </summary>
	private JobEventHandler monthChanged;
	/// <summary>
	/// Raised through RaiseDataRefreshed after a successful add, edit or delete, so listeners can
	/// persist or re-read the table.
	/// </summary>
	private System.EventHandler dataRefreshed;

	/// <summary>
	/// Column names are resolved once when the type is initialised. BuildList, AddRecord and
	/// EditRecord use them to index DataRows and to build DataTable.Select filter and sort strings,
	/// so each one must name a column in the table given to Records.
	/// </summary>
	internal static readonly string IdColumn				= EmbeddedStrings.LookupString(-896206526);	// 日報ID
	internal static readonly string YearColumn				= EmbeddedStrings.LookupString(-896206520);	// 年
	internal static readonly string MonthColumn				= EmbeddedStrings.LookupString(-896206539);	// 月
	internal static readonly string DayColumn				= EmbeddedStrings.LookupString(-896206559);	// 日
	/// <summary>
	/// Filtered against the navigator's label when that label is non-empty, and shown in the second
	/// list column.
	/// </summary>
	internal static readonly string DescriptionColumn		= EmbeddedStrings.LookupString(-896206545);
	internal static readonly string IncomeColumn			= EmbeddedStrings.LookupString(-896206567);	// 収入
	internal static readonly string ExpenseColumn			= EmbeddedStrings.LookupString(-896206581);	// 支出
	/// <summary>
	/// Shown in the third list column and passed as the display text in recordSelected.
	/// </summary>
	internal static readonly string ReferenceColumn			= EmbeddedStrings.LookupString(-896206348);
	internal static readonly string NoteColumn				= EmbeddedStrings.LookupString(-896206367);	// 備考
	/// <summary>
	/// AddRecord reads this column from the first row of a sorted Select and adds one to get the
	/// new row's value.
	/// </summary>
	internal static readonly string SequenceColumn			= EmbeddedStrings.LookupString(-896206356);	// 表示順
	/// <summary>
	/// A row appears only when this column equals the current search key; AddRecord writes the
	/// dialog's key here.
	/// </summary>
	internal static readonly string SearchColumn			= EmbeddedStrings.LookupString(-896206376);	// 店舗ID
	/// <summary>
	/// Holds the row date formatted with ThemeCatalog.TaskQueue; the carry-forward query compares
	/// it with the same format of the shown month's first day.
	/// </summary>
	internal static readonly string DateTextColumn			= EmbeddedStrings.LookupString(-896206395);	// 日付

	/// <summary>
	/// デフォルトコンストラクタ
	/// </summary>
	public LedgerView()
	{
		//
		// Windows フォーム デザイナ サポートに必要です。
		//
		InitializeComponent();

		// Docking set here replaces the fixed locations and sizes from InitializeComponent, so the
		// navigator stays on top and the list fills the rest of the control.
		this.mainPanel.Dock = DockStyle.Fill;
		this.navigator.Dock = DockStyle.Top;
		this.listPanel.Dock = DockStyle.Fill;
		this.recordListView.Dock = DockStyle.Fill;
		this.recordListView.GridLines = true;
		this.recordListView.FullRowSelect = true;
		this.recordListView.SmallImageList = this.smallImageList;    // ちっちゃい画像をフックアップしないと表示されない
		this.recordListView.ContextMenuStrip = this.contextMenu; // 右クリックメニューを設定
		this.recordListView.SelectedIndexChanged += new System.EventHandler(this.RecordList_SelectedIndexChanged);
		// DataListView exposes its custom events through Add*Handler methods rather than C#
		// events; activation edits, a delete trigger deletes, and a label change is forwarded.
		this.recordListView.AddItemActivatedHandler(new HyperlinkEventHandler(this.RecordList_ItemActivated));
		this.recordListView.AddItemDeletedHandler(new ElementEventHandler(this.RecordList_ItemDeleted));
		this.recordListView.AddLabelChangedHandler(new ScanEventHandler(this.RecordList_LabelChanged));
		// Replaces the LabelEdit value of true that InitializeComponent set.
		this.recordListView.LabelEdit = false;
		// Menu items and toolbar buttons share the same handlers, so both routes run identical
		// code and error handling.
		this.newMenuItem.Click += new System.EventHandler(this.NewItem_Click);
		this.editMenuItem.Click += new System.EventHandler(this.EditItem_Click);
		this.deleteMenuItem.Click += new System.EventHandler(this.DeleteItem_Click);
		this.copyMenuItem.Click += new System.EventHandler(this.Copy_Click);
		this.saveMenuItem.Click += new System.EventHandler(this.Save_Click);
		this.printMenuItem.Click += new System.EventHandler(this.Print_Click);
		this.newButton.Click += new System.EventHandler(this.NewItem_Click);
		this.editButton.Click += new System.EventHandler(this.EditItem_Click);
		this.deleteButton.Click += new System.EventHandler(this.DeleteItem_Click);
		this.previousButton.Click += new System.EventHandler(this.Previous_Click);
		this.nextButton.Click += new System.EventHandler(this.Next_Click);
		this.todayButton.Click += new System.EventHandler(this.Today_Click);
		// The extra button and its separator are hidden and disabled, and no click handler is
		// attached to them.
		this.extraButton.Visible = false;
		this.extraButton.Enabled = false;
		this.toolStripSeparator3.Visible = false;

		// コンテキストメニューで使う
		this.contextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.ContextMenu_Opening);

		// Any month, year or place change in the navigator rebuilds the list through
		// Navigator_SelectionChanged.
		this.navigator.AddSelectionChanged(new RefreshEventHandler(this.Navigator_SelectionChanged));

		// Images are assigned in Load, not here, because Load returns early in design mode.
		this.Load += new System.EventHandler(this.LedgerView_Load);

		// その他初期化
		this.searchText = string.Empty;
		// BuildList returns early while the table is null, so the list stays empty until
		// Records(table) is called.
		this.records = null;

		// 起動したときの年月を現在にしておく
		System.DateTime dt = System.DateTime.Now;
		// These values hold only until the first full BuildList, which overwrites them with the
		// navigator's year and month.
		this.selectedYear = dt.Year;
		this.selectedMonth = dt.Month;
	}

	#region イベント登録
	/// <summary>
	/// Each Subscribe/Unsubscribe pair adds or removes a delegate on the matching private field.
	/// Every raise site checks for null, so having no subscriber is allowed.
	/// </summary>
	internal void SubscribeRecordSelected( HeaderEventHandler handler )
	{
		this.recordSelected += handler;
	}
	internal void UnsubscribeRecordSelected( HeaderEventHandler handler )
	{
		this.recordSelected -= handler;
	}

	internal void SubscribeSelectionCleared( System.EventHandler handler )
	{
		this.selectionCleared += handler;
	}
	internal void UnsubscribeSelectionCleared( System.EventHandler handler )
	{
		this.selectionCleared -= handler;
	}

	internal void SubscribeRecordChanged( HighlightEventHandler handler )
	{
		this.recordChanged += handler;
	}
	internal void UnsubscribeRecordChanged( HighlightEventHandler handler )
	{
		this.recordChanged -= handler;
	}

	internal void SubscribeMonthChanged( JobEventHandler handler )
	{
		this.monthChanged += handler;
	}
	internal void UnsubscribeMonthChanged( JobEventHandler handler )
	{
		this.monthChanged -= handler;
	}

	internal void SubscribeDataRefreshed( System.EventHandler handler )
	{
		this.dataRefreshed += handler;
	}
	internal void UnsubscribeDataRefreshed( System.EventHandler handler )
	{
		this.dataRefreshed -= handler;
	}
	#endregion イベント登録

	// プロパティ
	#region 日報データ
	// DataTable
	private System.Data.DataTable records = null;
	/// <summary>
	/// 日報一式
	/// </summary>
	internal System.Data.DataTable Records()
	{
		return records;
	}
	/// <summary>
	/// 日報一式
	/// </summary>
	internal void Records( System.Data.DataTable この日報一式 )
	{
		// Order matters here: the field is set before RefreshList so BuildList sees the new table.
		// The navigator receives the table last, so this first rebuild reads the navigator's
		// existing selection.
		this.records = この日報一式;
		this.RefreshList();
		this.UpdateMenuState();
		this.navigator.SetDataSource(this.records);
	}

	private System.Data.DataTable backupRecords = null;
	internal System.Data.DataTable BackupRecords()
	{
		return backupRecords;
	}
	internal void BackupRecords( System.Data.DataTable この日報一式 )
	{
		this.backupRecords = この日報一式;
	}
	#endregion 日報データ

	#region 店舗ID
	private string searchText;
	internal string SearchText()
	{
		return this.searchText;
	}
	/// <summary>
	/// Setting the key rebuilds the list and then locks or unlocks the whole view by that key.
	/// </summary>
	internal void SearchText( string この店舗ＩＤ )
	{
		this.searchText = この店舗ＩＤ;

		// ナビゲーターにもセット
		this.navigator.SetFilterText( this.searchText );

		// 表示も更新
		this.RefreshList();
		this.UpdateMenuState();

		// A null or empty key locks the toolbar, context menu and navigator, matching BuildList,
		// which shows nothing without a key. For example, "" locks the view and any non-empty key
		// unlocks it.
		if ( this.searchText == null )
		{
			this.IsLocked( true );
		}
		else if ( this.searchText.Length == 0 )
		{
			this.IsLocked( true );
		}
		else
		{
			this.IsLocked( false );
		}
	}
	#endregion 店舗ID

	#region その他プロパティ
	private string reportTitle;
	/// <summary>
	/// Used as the first part of the print title in ShowPrint; a null title concatenates as empty.
	/// </summary>
	internal string ReportTitle()
	{
		return this.reportTitle;
	}
	internal void ReportTitle( string このタイトル )
	{
		this.reportTitle = このタイトル;
	}

	internal DataListView RecordList()
	{
		return this.recordListView;
	}

	internal System.Windows.Forms.ToolStrip MainToolbar()
	{
		return this.toolStrip;
	}

	// 日報編集中
	private bool isLocked = false;
	/// <summary>
	/// 日報を編集中
	/// </summary>
	internal bool IsLocked()
	{
		return isLocked;
	}
	/// <summary>
	/// 日報を編集中
	/// </summary>
	internal void IsLocked( bool 日報を編集中 )
	{
		// Locking disables the containers but leaves the list usable. Unlocking runs
		// UpdateMenuState again, so edit and delete still follow the current selection instead of
		// coming back enabled as a whole.
		this.isLocked = 日報を編集中;
		if ( 日報を編集中 )
		{
			this.toolStrip.Enabled = false;
			this.contextMenu.Enabled = false;
			this.navigator.Enabled = false;
		}
		else
		{
			this.toolStrip.Enabled = true;
			this.contextMenu.Enabled = true;
			this.navigator.Enabled = true;
			this.UpdateMenuState();
		}
	}

	private MainForm4 viewState;
	internal MainForm4 ViewState()
	{
		return this.viewState;
	}
	internal void ViewState( MainForm4 この外金銭単位設定 )
	{
		this.viewState = この外金銭単位設定;
	}

	/// <summary>
	/// BuildList overwrites this from the navigator on every full rebuild, so a value set through
	/// SelectedYear(int) lasts only until the next rebuild. Navigator_SelectionChanged reads it
	/// before its rebuild.
	/// </summary>
	private int selectedYear;
	public int SelectedYear()
	{
		return this.selectedYear;
	}
	public void SelectedYear( int この年 )
	{
		this.selectedYear = この年;
	}

	/// <summary>
	/// Like selectedYear, this is replaced by the navigator's month on each full rebuild.
	/// </summary>
	private int selectedMonth;
	public int SelectedMonth()
	{
		return this.selectedMonth;
	}
	public void SelectedMonth( int この月 )
	{
		this.selectedMonth = この月;
	}
	#endregion その他プロパティ

	#region イベント
	/// <summary>
	/// フォーム初期化
	/// </summary>
	private void LedgerView_Load( object sender, System.EventArgs e )
	{
		// デザインモードだったら電源が入ってなくても実行されるので、実行していいかチェックする。
		if ( this.DesignMode )
		{
			// The designer also raises Load; returning here keeps it from running image lookups
			// and list sizing.
			return;
		}

		// デフォルト画像をフックアップ
		this.newMenuItem.Image = this.toolImageList.Images[ EmbeddedStrings.LookupString(-896206414) ];
		// ImageList lookups by key use the names given in InitializeComponent's SetKeyName calls;
		// a key not found there gives a null image.
		this.editMenuItem.Image = this.toolImageList.Images[ EmbeddedStrings.LookupString(-896206408) ];
		this.deleteMenuItem.Image = this.toolImageList.Images[ EmbeddedStrings.LookupString(-896206423) ];
		this.copyMenuItem.Image = this.toolImageList.Images[ EmbeddedStrings.LookupString(-896206444) ];
		this.saveMenuItem.Image = this.toolImageList.Images[ EmbeddedStrings.LookupString(-896206463) ];
		this.printMenuItem.Image = this.toolImageList.Images[ EmbeddedStrings.LookupString(-896206450) ];
		this.newButton.Image = this.toolImageList.Images[ EmbeddedStrings.LookupString(-896206414) ];
		this.editButton.Image = this.toolImageList.Images[ EmbeddedStrings.LookupString(-896206408) ];
		this.deleteButton.Image = this.toolImageList.Images[ EmbeddedStrings.LookupString(-896206423) ];
		this.previousButton.Image = this.toolImageList.Images[ EmbeddedStrings.LookupString(-896206228) ];
		this.todayButton.Image = this.toolImageList.Images[ EmbeddedStrings.LookupString(-896207261) ];
		this.nextButton.Image = this.toolImageList.Images[ EmbeddedStrings.LookupString(-896206247) ];
		this.extraButton.Image = this.toolImageList.Images[ EmbeddedStrings.LookupString(-896207249) ];

		// 表示を更新
		this.UpdateMenuState();
		// Columns are sized once the control is loaded; BuildList and selection changes size them
		// again later.
		this.recordListView.ResizeColumns();
	}

	/// <summary>
	/// 右クリックメニューを更新
	/// </summary>
	private void ContextMenu_Opening( object sender, System.ComponentModel.CancelEventArgs e )
	{
		try
		{
			// The menu is refreshed just before it opens, so edit and delete match whatever row is
			// selected at right-click time.
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			this.UpdateMenuState();
		}
		catch( System.Exception exception )
		{
			AppUtilities.ShowError( this, exception );
		}
		finally
		{
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	/// <summary>
	/// 新規作成
	/// </summary>
	private void NewItem_Click( object sender, System.EventArgs e )
	{
		// Every handler below follows one pattern: wait cursor, call the worker, report any
		// exception with AppUtilities.ShowError, and restore the default cursor in finally, so no
		// exception escapes into the message loop.
		try
		{
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			this.AddRecord();
		}
		catch( System.Exception exception )
		{
			AppUtilities.ShowError( this, exception );
		}
		finally
		{
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	/// <summary>
	/// 編集
	/// </summary>
	private void EditItem_Click( object sender, System.EventArgs e )
	{
		try
		{
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			this.EditRecord();
		}
		catch( System.Exception exception )
		{
			AppUtilities.ShowError( this, exception );
		}
		finally
		{
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	/// <summary>
	/// 削除
	/// </summary>
	private void DeleteItem_Click( object sender, System.EventArgs e )
	{
		try
		{
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			this.DeleteRecord();
		}
		catch( System.Exception exception )
		{
			AppUtilities.ShowError( this, exception );
		}
		finally
		{
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	/// <summary>
	/// クリップボードに送る
	/// </summary>
	private void Copy_Click( object sender, System.EventArgs e )
	{
		try
		{
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			this.CopyToClipboard();
		}
		catch( System.Exception exception )
		{
			AppUtilities.ShowError( this, exception );
		}
		finally
		{
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	/// <summary>
	/// テキストファイルに送る
	/// </summary>
	private void Save_Click( object sender, System.EventArgs e )
	{
		try
		{
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			this.SaveToFile();
		}
		catch( System.Exception exception )
		{
			AppUtilities.ShowError( this, exception );
		}
		finally
		{
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	/// <summary>
	/// 印刷
	/// </summary>
	private void Print_Click( object sender, System.EventArgs e )
	{
		try
		{
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			this.PrintAll();
		}
		catch( System.Exception exception )
		{
			AppUtilities.ShowError( this, exception );
		}
		finally
		{
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	/// <summary>
	/// 前月を表示
	/// </summary>
	private void Previous_Click( object sender, System.EventArgs e )
	{
		try
		{
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			// Month stepping is left to the navigator; this control only rebuilds when the
			// navigator reports a selection change.
			this.navigator.RaisePreviousClick();
		}
		catch( System.Exception exception )
		{
			AppUtilities.ShowError( this, exception );
		}
		finally
		{
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	/// <summary>
	/// 翌月を表示
	/// </summary>
	private void Next_Click( object sender, System.EventArgs e )
	{
		try
		{
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			this.navigator.RaiseNextClick();
		}
		catch( System.Exception exception )
		{
			AppUtilities.ShowError( this, exception );
		}
		finally
		{
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	/// <summary>
	/// 今月に戻す
	/// </summary>
	private void Today_Click( object sender, System.EventArgs e )
	{
		try
		{
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			this.navigator.ResetToToday();
		}
		catch( System.Exception exception )
		{
			AppUtilities.ShowError( this, exception );
		}
		finally
		{
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	/// <summary>
	/// 選択変更
	/// </summary>
	private void RecordList_SelectedIndexChanged( object sender, System.EventArgs e )
	{
		try
		{
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

			// メニュー
			this.UpdateMenuState();

			// 選択中の日報
			if ( 0 < this.recordListView.SelectedItems.Count )
			{
				// ListViewItemのTagにはDataRowが入ってる。
				System.Windows.Forms.ListViewItem lvi = this.recordListView.SelectedItems[ 0 ];
				// A null Tag marks the carry-forward line. Selecting it raises neither
				// recordSelected nor selectionCleared.
				if ( lvi.Tag != null )
				{
					System.Data.DataRow dr = (System.Data.DataRow)lvi.Tag;
					// The reference text, not the row ID, is what listeners receive as the display
					// text.
					string key = dr[ ReferenceColumn ].ToString();

					// 選択変更イベント
					if ( this.recordSelected != null )
					{
						ItemEventArgs2 args = new ItemEventArgs2();
						args.SetDisplayText( key );
						args.SetItem( lvi );
						this.recordSelected( this, args );
					}
				}
			}
			else
			{
				// 選択されていないので、選択解除
				if ( this.selectionCleared != null )
				{
					this.selectionCleared( this, e );
				}
			}

			// メニュー
			this.recordListView.ResizeColumns();
		}
		catch( System.Exception exception )
		{
			AppUtilities.ShowError( this, exception );
		}
		finally
		{
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	/// <summary>
	/// クリック通知
	/// </summary>
	private void RecordList_ItemActivated( object sender, ListItemEventArgs3 e )
	{
		try
		{
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

			// 選択中のカーソル＋ダブルクリック＝編集
			this.EditRecord();
		}
		catch( System.Exception exception )
		{
			AppUtilities.ShowError( this, exception );
		}
		finally
		{
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	/// <summary>
	/// 削除するトリガー通知
	/// </summary>
	private void RecordList_ItemDeleted( object sender, ListViewItemArgs e )
	{
		try
		{
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			// The event args are not used; DeleteRecord acts on the current selection.
			this.DeleteRecord();
		}
		catch( System.Exception exception )
		{
			AppUtilities.ShowError( this, exception );
		}
		finally
		{
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	/// <summary>
	/// ラベル変更通知
	/// </summary>
	private void RecordList_LabelChanged( object sender, TextEventArgs2 e )
	{
		try
		{
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			if ( this.recordChanged != null )
			{
				// Only the edited text is forwarded; which item it belongs to is not passed on.
				TextEventArgs7 args = new TextEventArgs7();
				args.SetText( e.GetText() );
				this.recordChanged( this, args );
			}
		}
		catch( System.Exception exception )
		{
			AppUtilities.ShowError( this, exception );
		}
		finally
		{
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	/// <summary>
	/// 年月を変更
	/// </summary>
	private void Navigator_SelectionChanged( object sender, EntryInfo e )
	{
		try
		{
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			// RowId is read as a year and compared below. The result of GetLabel is discarded.
			int year_old			= e.RowId;
			e.GetLabel();

			// 再表示
			int year_new = this.selectedYear;
			// RefreshList sets selectedYear from the navigator, so the year read just before it is
			// the value from the previous rebuild.
			this.RefreshList();

			// 年月を変更通知
			if ( year_new != year_old )
			{
				if ( this.monthChanged != null )
				{
					ValueEventArgs args = new ValueEventArgs();
					// For example, if the stored year equals RowId the event is not raised, even
					// when only the month moved. If they differ, the event carries RowId.
					args.Value( year_old );
					this.monthChanged( this, args );
				}
			}
		}
		catch( System.Exception exception )
		{
			AppUtilities.ShowError( this, exception );
		}
		finally
		{
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}
	#endregion イベント

	/// <summary>
	/// リストをクリア
	/// </summary>
	internal void ClearRecordItems()
	{
		// Only list items are removed; the DataTable and selection fields are untouched.
		this.recordListView.Items.Clear();
	}

	private void RefreshList()
	{
		// Passing null asks BuildList not to move focus to any rebuilt row.
		this.BuildList( null );
	}

	// テーブルからリストを作る共通メソッド
	private void BuildList( System.Windows.Forms.ListViewItem この項目 )
	{
		// The whole rebuild runs inside try/finally, so EndUpdate pairs with BeginUpdate even on
		// the early returns or when an exception propagates to the caller.
		try
		{
			this.recordListView.BeginUpdate();

			// リストを削除
			this.ClearRecordItems();
			// With no table or no key the list is left empty, without even the carry-forward line.
			if ( this.records == null )
			{
				return;
			}
			if ( string.IsNullOrEmpty( this.searchText ) )
			{
				return;
			}

			// 現在どの項目にフォーカスが合っているか
			string projectname_selected = string.Empty;
			// Rebuilt items are new objects, so the item to refocus is found again by the IdColumn
			// value of the DataRow in the given item's Tag.
			System.Data.DataRow selected_datarow = null;
			if ( この項目 != null )
			{
				if ( この項目.Tag != null )
				{
					selected_datarow = (System.Data.DataRow)この項目.Tag;
					projectname_selected = selected_datarow[ IdColumn ].ToString();
				}
			}

			// 日付
			int year;
			int month;
			// The navigator is the source of truth for which year, month and place are shown.
			year = this.navigator.GetSelectedYear();
			month = this.navigator.GetSelectedMonth();
			string place = this.navigator.GetSelectedLabel();
			string place_to_sql = place.Replace( EmbeddedStrings.LookupString(-896207295), EmbeddedStrings.LookupString(-896207287) );		// '→''
			// The same replacement applied to the place is applied to the search key, since both
			// are placed inside quoted filter literals.
			string key_to_sql = this.searchText.Replace( EmbeddedStrings.LookupString(-896207295), EmbeddedStrings.LookupString(-896207287) );

			// Stored so SelectedYear() and SelectedMonth() report what is on screen.
			this.selectedYear = year;
			this.selectedMonth = month;

			// The first day of the shown month anchors the carry-forward query. A month outside 1
			// to 12 throws here, and the exception goes to the caller.
			System.DateTime dt = new System.DateTime(year, month, 1);
			string dateText	= dt.ToString( ThemeCatalog.TaskQueue );

			decimal total_deposit	= new decimal(0);
			decimal total_withdraw	= new decimal(0);
			// The first query combines the search key, the first-of-month date text and, when set,
			// the place, and sums income and expense of the matching rows.
			string sql = EmbeddedStrings.LookupString(-896207312);
			sql = sql + EmbeddedStrings.LookupString(-896207298) + SearchColumn	+ EmbeddedStrings.LookupString(-896207318) + key_to_sql	+ EmbeddedStrings.LookupString(-896207295);
			sql = sql + EmbeddedStrings.LookupString(-896207298) + DateTextColumn	+ EmbeddedStrings.LookupString(-896207343) + dateText		+ EmbeddedStrings.LookupString(-896207295);
			if ( 0 < place.Length )
			{
				sql = sql + EmbeddedStrings.LookupString(-896207298) + DescriptionColumn + EmbeddedStrings.LookupString(-896207318) + place_to_sql + EmbeddedStrings.LookupString(-896207295);
			}
			foreach ( DataRow dr in this.records.Select(sql) )
			{
				decimal deposit		= new decimal(0);
				decimal withdraw	= new decimal(0);
				// A DBNull or unconvertible amount makes Convert.ToDecimal throw; the empty catch
				// leaves that amount at 0 instead of stopping the rebuild.
				try
				{
					deposit		= System.Convert.ToDecimal( dr[ IncomeColumn ] );	// 収入
				}
				catch
				{
				}
				try
				{
					withdraw	= System.Convert.ToDecimal( dr[ ExpenseColumn ] );	// 支出
				}
				catch
				{
				}

				// 合計更新
				total_deposit	+= deposit;
				// For example, rows with income 1000 and expense 300, and with a blank income and
				// expense 200, give totals of 1000 and 500, so the carry-forward is 500.
				total_withdraw	+= withdraw;
			}

			// 繰越
			decimal vtotal	= total_deposit - total_withdraw;
			{
				string day	= string.Empty;
				string time = string.Empty;
				string vtotal_string = vtotal.ToString(ThemeCatalog.StyleClass);

				// The carry-forward line has a null Tag and image 1. SelectedIndexChanged,
				// UpdateMenuState, EditRecord and DeleteRecord use the null Tag to treat it as
				// non-editable.
				System.Windows.Forms.ListViewItem item = this.recordListView.AddItem(false, new string[]{string.Empty, string.Empty, EmbeddedStrings.LookupString(-896207336), day, time, vtotal_string, string.Empty});
				item.Tag = null;
				item.ImageIndex = 1;
				// When a refocus target was given but carried no ID, for example the carry-forward
				// line itself, that line gets the focus back.
				if ( この項目 != null && projectname_selected.Length == 0 )
				{
					// 繰越にフォーカスを合わせる
					item.Selected = true;
					item.Focused = true;
					item.EnsureVisible();
				}
			}

			// 再表示
			sql = EmbeddedStrings.LookupString(-896207312);
			// The second query picks the shown month's rows by key, year, month and optional
			// place, sorted by day and then by ID.
			sql = sql + EmbeddedStrings.LookupString(-896207298) + SearchColumn	+ EmbeddedStrings.LookupString(-896207318) + key_to_sql	+ EmbeddedStrings.LookupString(-896207295);
			sql = sql + EmbeddedStrings.LookupString(-896207298) + YearColumn	+ EmbeddedStrings.LookupString(-896207351) + year;
			sql = sql + EmbeddedStrings.LookupString(-896207298) + MonthColumn	+ EmbeddedStrings.LookupString(-896207351) + month;
			if ( 0 < place.Length )
			{
				sql = sql + EmbeddedStrings.LookupString(-896207298) + DescriptionColumn + EmbeddedStrings.LookupString(-896207318) + place_to_sql + EmbeddedStrings.LookupString(-896207295);
			}
			string orderby	= DayColumn + EmbeddedStrings.LookupString(-896207119) + IdColumn;
			DataRow[] drs = this.records.Select( sql, orderby );
			// The running balance starts from the carry-forward, so each line shows the balance
			// after that row.
			decimal sum		= vtotal;
			for( int i=0; i<drs.Length; i++ )
			{
				DataRow dr = drs[ i ];

				// 日
				string day_string = dr[DayColumn].ToString();
				int day_int = 0;
				// Rows whose day is not an integer are neither shown nor added to the balance.
				if ( int.TryParse( day_string, out day_int ) )
				{
					// 数値として日が入っていれば
					string zei_sozem = dr[IncomeColumn].ToString();		// 収入
					string zei_hore = dr[ExpenseColumn].ToString();		// 支出
					decimal zei_niko = new decimal(0);
					decimal zei_saky = new decimal(0);
					// A failed TryParse sets the output to 0, so a blank amount shows as zero and
					// does not move the balance.
					decimal.TryParse( zei_sozem, out zei_niko );
					decimal.TryParse( zei_hore, out zei_saky );

					// 表示するDataRow
					string reference_string = dr[ ReferenceColumn ].ToString();
					string place_string = dr[ DescriptionColumn ].ToString();
					string biko = dr[ NoteColumn ].ToString();

					// リストビュー部品
					string day_string_2 = day_int.ToString( EmbeddedStrings.LookupString(-896207111) );
					string zei_niko_string = zei_niko.ToString(ThemeCatalog.FontName);
					string zei_saky_string = zei_saky.ToString(ThemeCatalog.FontName);

					// 合計
					sum	+= zei_niko - zei_saky;
					// For example, a carry-forward of 500, then a row with expense 120 gives 380,
					// and a following row with income 1000 gives 1380.
					string sum_string = sum.ToString(ThemeCatalog.StyleClass);

					// リストビューに挿入
					System.Windows.Forms.ListViewItem item2 = this.recordListView.AddItem(
						false
						, new string[]{
							day_string_2
							, place_string
							, reference_string
							, zei_niko_string
							, zei_saky_string
							, sum_string
							, biko
						}
					);
					// The DataRow in Tag is what editing, deletion, selection events and
					// refocusing read back.
					item2.Tag = dr;
					item2.ImageIndex = 0;

					// 新規作成から来た時は、項目にフォーカスを合わせる
					try
					{
						// The refocus match is by ID text; the empty catch keeps a failed lookup
						// from stopping the rest of the rebuild.
						if ( この項目 != null )
						{
							string projectname_indatarow = dr[ IdColumn ].ToString();
							if ( projectname_indatarow == projectname_selected )
							{
								item2.Selected = true;
								item2.Focused = true;
								item2.EnsureVisible();
							}
						}
					}
					catch
					{
					}
				}
			}

			// 上書き
			this.recordListView.ResizeColumns();
		}
		finally
		{
			// Pairs with BeginUpdate above, and runs on the early returns too.
			this.recordListView.EndUpdate();
		}
	}

	/// <summary>
	/// 新規作成
	/// </summary>
	/// <returns>作成して表示した項目</returns>
	internal System.Windows.Forms.ListViewItem AddRecord()
	{
		// Returns null when the dialog is cancelled; otherwise the row has been added to the table
		// and the list rebuilt.
		System.Windows.Forms.ListViewItem nnew;
		try
		{
			// BuildList nests its own BeginUpdate and EndUpdate inside this pair; the finally
			// keeps the outer pair balanced on cancel or exception.
			this.recordListView.BeginUpdate();

			// 今日の年月
			System.DateTime createwhen  = System.DateTime.Today;
			// The dialog starts on today when the navigator shows the current month, and on the
			// 1st of the shown month otherwise. For example, viewing an earlier month starts the
			// dialog on that month's 1st.
			int year_today				= createwhen.Year;
			int month_today				= createwhen.Month;

			// 現在表示中の年月
			int year_now	= this.navigator.GetSelectedYear();
			int month_now	= this.navigator.GetSelectedMonth();

			// 表示中の年月がデフォルトと違っている場合は、
			// その年月に1日で作成する。
			// さもなくば、デフォルトの日付で新規作成する。
			if ( year_now != year_today || month_now != month_today )
			{
				createwhen  = new System.DateTime( year_now, month_now, 1 );
			}

			string place	= string.Empty;

			// Null amounts stay null when the dialog leaves them blank and are stored as DBNull
			// below.
			decimal? deposit	= null;
			decimal? withdraw	= null;

			string biko		= string.Empty;

			string note		= string.Empty;

			// The key starts as the current search key, and the dialog may change it.
			string key		= this.searchText;

			// ダイアログで取得
			DifferenceForm ht = new DifferenceForm();
			// The dialog is disposed in finally, so the cancel return also releases it.
			try
			{
				ht.Text	= EmbeddedStrings.LookupString(-896207136);
				ht.SetTable( this.records );
				ht.SetFilterText( key );
				ht.SetDate( createwhen );
				if ( System.Windows.Forms.DialogResult.Cancel == ht.ShowDialog( this ) )
				{
					// Cancel returns before any row is created, so the table and list are
					// unchanged.
					return null;
				}
				key			= ht.GetFilterText();
				createwhen	= ht.GetDate();
				place		= ht.GetItem();
				biko		= ht.GetNoteOne();
				deposit		= ht.GetFirstAmount();		// 収入
				withdraw	= ht.GetSecondAmount();		// 支出
				note		= ht.GetNoteTwo();
			}
			finally
			{
				((System.IDisposable)ht).Dispose();
			}

			// 現在の最大番号+1
			string id = AppUtilities.GetNextValue( this.records , IdColumn );
			string sort = EmbeddedStrings.LookupString(-896207147);
			// An empty filter selects every row, sorted by the sequence column. A failed parse or
			// an empty table leaves the value at 0.
			DataRow[] drs = this.records.Select( string.Empty, SequenceColumn + sort );
			int sequence = 0;
			if ( 0 < drs.Length )
			{
				string sequence_string = drs[0][SequenceColumn].ToString();
				int.TryParse( sequence_string, out sequence );
			}
			// For example, a first sorted row holding 7 gives 8, and an empty table gives 1.
			sequence++;

			// DataRowに新規に追加
			int year		= createwhen.Year;
			int month		= createwhen.Month;
			int day			= createwhen.Day;
			string dateText	= createwhen.ToString(ThemeCatalog.TaskQueue);
			DataRow newrow = this.records.NewRow();
			newrow[ IdColumn ]	= id;
			newrow[ YearColumn ]	= year;
			newrow[ MonthColumn ]	= month;
			newrow[ DayColumn ]	= day;
			newrow[ DescriptionColumn ]	= place;
			// Each amount is set to DBNull first and replaced only when the dialog returned a
			// value.
			newrow[ IncomeColumn ]	= System.DBNull.Value;
			if ( deposit.HasValue )
			{
				newrow[ IncomeColumn ]	= deposit.Value;
			}
			newrow[ ExpenseColumn ]	= System.DBNull.Value;
			if ( withdraw.HasValue )
			{
				newrow[ ExpenseColumn ]	= withdraw;
			}
			newrow[ ReferenceColumn ]	= biko;
			newrow[ NoteColumn ]	= note;
			newrow[ SequenceColumn ]	= sequence;
			newrow[ SearchColumn ]	= key;
			newrow[ DateTextColumn ]	= dateText;
			// The row becomes part of the shared table here, before any listener hears about it.
			this.records.Rows.Add( newrow );

			// リストビューに追加
			string timetome = day.ToString( EmbeddedStrings.LookupString(-896207111) );
			// A short three-column item is created only to carry the new DataRow into BuildList as
			// the refocus target; BuildList then clears the list and rebuilds every line.
			System.Windows.Forms.ListViewItem listviewitem = this.recordListView.AddItem(
				true
				, new string[]{
									timetome
									, place
									, biko
								}
			);
			// If the chosen date is in another month, or the key differs from the one shown, the
			// new row is outside the rebuilt filter and nothing gets focus.
			listviewitem.Tag = newrow;
			listviewitem.ImageIndex = 0;

			// 作成したので項目にフォーカスを合わせる
			this.BuildList( listviewitem );

			this.RaiseDataRefreshed();

			nnew = listviewitem;
		}
		finally
		{
			this.recordListView.EndUpdate();
		}
		return nnew;
	}

	/// <summary>
	/// 書き換えて表示
	/// </summary>
	/// <returns>書き換えに成功したらtrue</returns>
	internal bool EditRecord()
	{
		// Returns false without touching the table when nothing is selected, when the
		// carry-forward line is selected, when the stored date cannot be parsed, or when the
		// dialog is cancelled.
		try
		{
			// 項目の選択をチェック
			if ( this.recordListView.SelectedItems.Count == 0 )
			{
				return false;
			}
			System.Windows.Forms.ListViewItem item_old = this.recordListView.SelectedItems[0];
			if ( item_old.Tag == null )
			{
				return false;
			}
			System.Data.DataRow selected_datarow_old = (System.Data.DataRow)item_old.Tag;

			// 取得
			System.DateTime createwhen	= System.DateTime.Today;
			{
				try
				{
					string year_s		= selected_datarow_old[ YearColumn ].ToString();
					string month_s	= selected_datarow_old[ MonthColumn ].ToString();
					string day_s		= selected_datarow_old[ DayColumn ].ToString();
					// Year, month and day are joined with a separator and parsed by
					// Convert.ToDateTime under the current culture; a failure returns false before
					// the dialog opens.
					string createwhen_s	= year_s + EmbeddedStrings.LookupString(-896207167) + month_s + EmbeddedStrings.LookupString(-896207167) + day_s;
					createwhen	= System.Convert.ToDateTime( createwhen_s );
				}
				catch
				{
					return false;
				}
			}

			// A blank income becomes "" through ToString, Convert.ToDecimal throws on it, and the
			// catch leaves 0. So the dialog shows 0 rather than an empty amount.
			System.Nullable<decimal> income = new System.Nullable<decimal>( new decimal(0) );
			try
			{
				string depo		= selected_datarow_old[ IncomeColumn ].ToString();		// 収入
				income	= new System.Nullable<decimal>(System.Convert.ToDecimal(depo));
			}
			catch
			{
			}

			System.Nullable<decimal> expense	= new System.Nullable<decimal>( new decimal(0) );
			try
			{
				string with		= selected_datarow_old[ ExpenseColumn ].ToString();		// 支出
				expense	= new System.Nullable<decimal>(System.Convert.ToDecimal(with));
			}
			catch
			{
			}

			// 前の内容
			string place_old		= selected_datarow_old[ DescriptionColumn ].ToString();
			string reference_old	= selected_datarow_old[ ReferenceColumn ].ToString();
			string biko_old		= selected_datarow_old[ NoteColumn ].ToString();
			// The key comes from the row itself, not from the current search key.
			string key		= selected_datarow_old[ SearchColumn ].ToString();

			// ダイアログで表示と取得
			DifferenceForm ht = new DifferenceForm();
			try
			{
				ht.Text	= EmbeddedStrings.LookupString(-896207159);
				ht.SetTable( this.records );
				ht.SetFilterText( key );
				ht.SetDate( createwhen );
				ht.SetItem( place_old );
				ht.SetNoteOne( reference_old );
				ht.SetNoteTwo( biko_old );
				ht.SetFirstAmount( income );
				ht.SetSecondAmount( expense );
				if ( System.Windows.Forms.DialogResult.Cancel == ht.ShowDialog( this ) )
				{
					return false;
				}
				key				= ht.GetFilterText();
				createwhen		= ht.GetDate();
				place_old		= ht.GetItem();
				reference_old	= ht.GetNoteOne();
				biko_old		= ht.GetNoteTwo();
				income	= ht.GetFirstAmount();			// 収入
				expense	= ht.GetSecondAmount();			// 支出
			}
			finally
			{
				((System.IDisposable)ht).Dispose();
			}

			int year	= createwhen.Year;
			int month	= createwhen.Month;
			int day		= createwhen.Day;
			string dateText	= createwhen.ToString(ThemeCatalog.TaskQueue);
			// The selected DataRow is changed in place, so the table's row state records an edit
			// rather than a new row.
			selected_datarow_old[ YearColumn ]	= year;
			selected_datarow_old[ MonthColumn ]	= month;
			selected_datarow_old[ DayColumn ]	= day;
			{
				selected_datarow_old[ DescriptionColumn ]		= place_old;

				// DBNull is written first and replaced only when the dialog returned an amount.
				selected_datarow_old[ IncomeColumn ]	= System.DBNull.Value;	// 収入
				if ( income.HasValue )
				{
					selected_datarow_old[ IncomeColumn ]	= income.Value;	// 収入
				}

				selected_datarow_old[ ExpenseColumn ]	= System.DBNull.Value;	// 支出
				if ( expense.HasValue )
				{
					selected_datarow_old[ ExpenseColumn ]	= expense;	// 支出
				}

				selected_datarow_old[ ReferenceColumn ]	= reference_old;
				selected_datarow_old[ NoteColumn ]	= biko_old;			// 備考
				selected_datarow_old[ DateTextColumn ]	= dateText;
			}
			item_old.Tag = selected_datarow_old;

			// リストビューを更新
			item_old.ImageIndex = 0;
			// BuildList clears the list and finds the edited row again by its ID. If the new date
			// falls outside the shown month, the row leaves the view and nothing is selected.
			this.BuildList( item_old );
			this.RaiseDataRefreshed();

			return true;
		}
		finally
		{
			this.recordListView.EndUpdate();
		}
	}

	/// <summary>
	/// 削除
	/// </summary>
	private void DeleteRecord()
	{
		// 項目の選択をチェック
		if ( this.recordListView.SelectedItems.Count == 0 )
		{
			// The same guards as EditRecord: no selection, or the carry-forward line, means
			// nothing is done.
			return;
		}
		System.Windows.Forms.ListViewItem item = this.recordListView.SelectedItems[0];
		if ( item.Tag == null )
		{
			return;
		}

		// ビューから削除
		if ( ! this.recordListView.RemoveItem(item, true) )
		{
			return;
		}

		// If another item is selected after the removal it becomes the refocus target; otherwise
		// the removed item is passed, and BuildList refocuses only a row that still carries its
		// ID.
		if ( 0 < this.recordListView.SelectedItems.Count )
		{
			item = this.recordListView.SelectedItems[0];
		}

		// 再表示
		this.BuildList( item );

		// 変更を外に通知
		this.RaiseDataRefreshed();
	}

	/// <summary>
	/// クリップボードに送る
	/// </summary>
	private void CopyToClipboard()
	{
		// The text is built from the list as displayed, not from the DataTable.
		string txt = AppUtilities.ListViewToText( this.recordListView );

		// クリップボードに送る
		if ( 0 < txt.Length )
		{
			// Clipboard.SetText throws for an empty string, so the length check also keeps an
			// empty list from raising an error; in that case no message is shown.
			Clipboard.SetText( txt );
			AppUtilities.ShowInfo( this, EmbeddedStrings.LookupString(-896207170) );
		}
	}

	/// <summary>
	/// テキストファイルに送る
	/// </summary>
	private void SaveToFile()
	{
		SaveFileDialog sfd = new SaveFileDialog();
		sfd.Title		= ThemeCatalog.FontStyle;
		sfd.Filter		= ThemeCatalog.ExtensionText;
		if  ( System.Windows.Forms.DialogResult.Cancel == sfd.ShowDialog(this) )
		{
			return;
		}
		string filename = sfd.FileName;

		// The text is built only after a file name is chosen, so a cancel does no work.
		string text = AppUtilities.ListViewToText( this.recordListView );
		try
		{
			// Written with the code page 932 encoding. Any write failure shows a fixed warning,
			// and the exception details are dropped.
			System.IO.File.WriteAllText(filename, text, System.Text.Encoding.GetEncoding(932) );
		}
		catch
		{
			AppUtilities.ShowWarning( this, EmbeddedStrings.LookupString(-896207225) );
		}
	}

	/// <summary>
	/// 印刷
	/// </summary>
	private void PrintAll()
	{
		// The print data comes from the list as displayed, so it matches what is on screen.
		System.Data.DataTable dt = AppUtilities.ListViewToDataTable( this.recordListView );
		// Seven slots match the seven list columns. Day, income, expense and balance are
		// right-aligned, and the other slots keep the enum's default value.
		TextAlignment[] alignments = new TextAlignment[7];
		alignments[0] = TextAlignment.Right;
		alignments[3] = TextAlignment.Right;	// 収入
		alignments[4] = TextAlignment.Right;	// 支出
		alignments[5] = TextAlignment.Right;	// 残高
		this.ShowPrint(dt, alignments, this.Font, Color.Silver);
	}

	/// <summary>
	/// 印刷
	/// </summary>
	private void ShowPrint(System.Data.DataTable dt, TextAlignment[] alignments, System.Drawing.Font font, Color grid)
	{
		string separator = EmbeddedStrings.LookupString(-896207000);
		// For example, a title, year and month give title, separator, year, year suffix,
		// separator, month, month suffix. The navigator's item text is appended only when a place
		// label is chosen.
		string title		= this.reportTitle +
			separator + this.navigator.GetSelectedYear() + EmbeddedStrings.LookupString(-896207017) +
			separator + this.navigator.GetSelectedMonth() + EmbeddedStrings.LookupString(-896207010);
		if ( 0 < this.navigator.GetSelectedLabel().Length )
		{
			title = title + separator + this.navigator.GetItemText();
		}

		PrintPreviewDialog p = new PrintPreviewDialog();
		try
		{
			p.SetFitToWidth( true );

			p.SetDataSource( dt );

			// 可視カラムにフラグを立てる
			p.SetColumnAlignments( alignments );

			// 用紙
			p.SetPaperKind( System.Drawing.Printing.PaperKind.A4 );

			// 向き
			p.SetLandscape( false );

			// グリッド表示
			p.SetHeaderColor( grid );

			// 罫線の色
			p.SetLineColor( System.Drawing.Color.DimGray );

			// 罫線なし
			p.SetBorderless( true );

			// タイトル
			p.SetTitle( title );

			// 文字サイズ
			p.SetBodyFont( font );

			// マージン
			p.SetMargins( new System.Drawing.Printing.Margins(ThemeCatalog.DefaultTimeout, ThemeCatalog.DefaultTimeout, ThemeCatalog.DefaultTimeout, ThemeCatalog.DefaultTimeout) );

			// ヘッダーの文字
			p.SetHeaderFont( font );

			// Line spacing is passed straight through to the preview dialog.
			p.SetLineSpacing( 2.0f );

			// 表示
			p.StartPosition	= FormStartPosition.CenterScreen;
			// Shown modally; the finally below disposes the dialog after it closes or throws.
			p.ShowDialog( this );
		}
		finally
		{
			if ( p != null )
			{
				((System.IDisposable)p).Dispose();
			}
		}
	}

	/// <summary>
	/// メニューの有効無効を選択中に合わせて更新
	/// </summary>
	private void UpdateMenuState()
	{
		// 項目の選択をチェック
		if ( this.recordListView.SelectedItems.Count == 0 )
		{
			// Edit and delete are enabled only for a selected row whose Tag holds a DataRow. New,
			// copy, save and print are never changed here.
			editMenuItem.Enabled = false;
			deleteMenuItem.Enabled = false;
			editButton.Enabled = false;
			deleteButton.Enabled = false;
			return;
		}
		System.Windows.Forms.ListViewItem item = this.recordListView.SelectedItems[0];
		if ( item.Tag == null )
		{
			editMenuItem.Enabled = false;
			deleteMenuItem.Enabled = false;
			editButton.Enabled = false;
			deleteButton.Enabled = false;
			return;
		}
		editMenuItem.Enabled = true;
		deleteMenuItem.Enabled = true;
		editButton.Enabled = true;
		deleteButton.Enabled = true;
	}

	/// <summary>
	/// データが変わったと通知
	/// </summary>
	private void RaiseDataRefreshed()
	{
		// Skipped when no one has subscribed; each raise sends a fresh EventArgs.
		if ( this.dataRefreshed != null )
		{
			this.dataRefreshed( this, new System.EventArgs() );
		}
	}

	/// <summary>
	/// データをクリア
	/// </summary>
	internal void ResetView()
	{
		// The key is cleared directly rather than through SearchText(string), so the lock state
		// and the navigator's filter text are left as they were, and the DataTable is kept.
		this.searchText = string.Empty;
		this.navigator.ClearItems();
		this.recordListView.Items.Clear();
		this.UpdateMenuState();
	}

	/// <summary>
	/// 使用中のリソースをすべてクリーンアップします。
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		// The component container disposes what InitializeComponent created with it: both image
		// lists and the context menu.
		if( disposing && (this.components != null) )
		{
			this.components.Dispose();
		}
		base.Dispose( disposing );
	}

	#region コンポーネント デザイナで生成されたコード 
	private System.ComponentModel.IContainer components;
	/// <summary>
	/// Columns run day, place, reference, income, expense, balance, note; BuildList's string arrays
	/// and PrintAll's alignment indices follow this order.
	/// </summary>
	private DataListView recordListView;
	private System.Windows.Forms.ToolStrip toolStrip;
	private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
	private System.Windows.Forms.ToolStripButton newButton;
	private System.Windows.Forms.ToolStripButton deleteButton;
	private System.Windows.Forms.ToolStripButton editButton;
	private System.Windows.Forms.ImageList toolImageList;
	private System.Windows.Forms.ContextMenuStrip contextMenu;
	private System.Windows.Forms.ToolStripMenuItem newMenuItem;
	private System.Windows.Forms.ToolStripMenuItem editMenuItem;
	private System.Windows.Forms.ToolStripMenuItem deleteMenuItem;
	private System.Windows.Forms.ImageList smallImageList;
	private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
	private SectionHeader sectionHeader;
	private System.Windows.Forms.ToolStripButton previousButton;
	private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
	private System.Windows.Forms.ToolStripButton nextButton;
	private System.Windows.Forms.ColumnHeader referenceHeader;
	private System.Windows.Forms.ColumnHeader incomeHeader;
	private System.Windows.Forms.ColumnHeader expenseHeader;
	private System.Windows.Forms.ColumnHeader balanceHeader;
	private System.Windows.Forms.Panel mainPanel;
	private System.Windows.Forms.Panel listPanel;
	/// <summary>
	/// Supplies the year, month, place label and item text used by BuildList, AddRecord and
	/// ShowPrint.
	/// </summary>
	private MonthYearNavigator navigator;
	/// <summary>
	/// Hidden and disabled in the constructor, with no click handler attached.
	/// </summary>
	private System.Windows.Forms.ToolStripButton extraButton;
	private System.Windows.Forms.ColumnHeader dayHeader;
	private System.Windows.Forms.ToolStripButton todayButton;
	private System.Windows.Forms.ColumnHeader noteHeader;
	private System.Windows.Forms.ColumnHeader placeHeader;
	private System.Windows.Forms.ToolStripSeparator menuSeparator1;
	private System.Windows.Forms.ToolStripMenuItem copyMenuItem;
	private System.Windows.Forms.ToolStripMenuItem saveMenuItem;
	private System.Windows.Forms.ToolStripSeparator menuSeparator2;
	private System.Windows.Forms.ToolStripMenuItem printMenuItem;

	/// <summary> 
	/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
	/// コード エディタで変更しないでください。
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LedgerView));
		this.toolStrip = new System.Windows.Forms.ToolStrip();
		this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
		this.newButton = new System.Windows.Forms.ToolStripButton();
		this.editButton = new System.Windows.Forms.ToolStripButton();
		this.deleteButton = new System.Windows.Forms.ToolStripButton();
		this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
		this.previousButton = new System.Windows.Forms.ToolStripButton();
		this.todayButton = new System.Windows.Forms.ToolStripButton();
		this.nextButton = new System.Windows.Forms.ToolStripButton();
		this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
		this.extraButton = new System.Windows.Forms.ToolStripButton();
		this.toolImageList = new System.Windows.Forms.ImageList(this.components);
		this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
		this.newMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.editMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.menuSeparator1 = new System.Windows.Forms.ToolStripSeparator();
		this.copyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.saveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.menuSeparator2 = new System.Windows.Forms.ToolStripSeparator();
		this.printMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.smallImageList = new System.Windows.Forms.ImageList(this.components);
		this.mainPanel = new System.Windows.Forms.Panel();
		this.listPanel = new System.Windows.Forms.Panel();
		this.recordListView = new DataListView();
		this.dayHeader = new System.Windows.Forms.ColumnHeader();
		this.placeHeader = new System.Windows.Forms.ColumnHeader();
		this.referenceHeader = new System.Windows.Forms.ColumnHeader();
		this.incomeHeader = new System.Windows.Forms.ColumnHeader();
		this.expenseHeader = new System.Windows.Forms.ColumnHeader();
		this.balanceHeader = new System.Windows.Forms.ColumnHeader();
		this.noteHeader = new System.Windows.Forms.ColumnHeader();
		this.navigator = new MonthYearNavigator();
		this.sectionHeader = new SectionHeader();
		this.toolStrip.SuspendLayout();
		this.contextMenu.SuspendLayout();
		this.mainPanel.SuspendLayout();
		this.listPanel.SuspendLayout();
		this.SuspendLayout();
		// 
		// toolStrip
		// 
		this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
		this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripSeparator1,
			this.newButton,
			this.editButton,
			this.deleteButton,
			this.toolStripSeparator2,
			this.previousButton,
			this.todayButton,
			this.nextButton,
			this.toolStripSeparator3,
			this.extraButton});
		this.toolStrip.Location = new System.Drawing.Point(0, 24);
		this.toolStrip.Name = EmbeddedStrings.LookupString(-896207035);
		this.toolStrip.Size = new System.Drawing.Size(460, 25);
		this.toolStrip.TabIndex = 10;
		this.toolStrip.Text = EmbeddedStrings.LookupString(-896207051);
		this.toolStripSeparator1.Name = EmbeddedStrings.LookupString(-896207068);
		this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
		this.newButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.newButton.Image = ((System.Drawing.Image)(resources.GetObject(EmbeddedStrings.LookupString(-896207102))));
		this.newButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.newButton.Name = EmbeddedStrings.LookupString(-896206858);
		this.newButton.Size = new System.Drawing.Size(23, 22);
		this.newButton.Text = EmbeddedStrings.LookupString(-896206880);
		this.editButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.editButton.Image = ((System.Drawing.Image)(resources.GetObject(EmbeddedStrings.LookupString(-896206867))));
		this.editButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.editButton.Name = EmbeddedStrings.LookupString(-896206908);
		this.editButton.Size = new System.Drawing.Size(23, 22);
		this.editButton.Text = EmbeddedStrings.LookupString(-896206919);
		this.deleteButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.deleteButton.Image = ((System.Drawing.Image)(resources.GetObject(EmbeddedStrings.LookupString(-896206938))));
		this.deleteButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.deleteButton.Name = EmbeddedStrings.LookupString(-896206945);
		this.deleteButton.Size = new System.Drawing.Size(23, 22);
		this.deleteButton.Text = EmbeddedStrings.LookupString(-896206962);
		this.toolStripSeparator2.Name = EmbeddedStrings.LookupString(-896207749);
		this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
		this.previousButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.previousButton.Image = ((System.Drawing.Image)(resources.GetObject(EmbeddedStrings.LookupString(-896207791))));
		this.previousButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.previousButton.Name = EmbeddedStrings.LookupString(-896207804);
		this.previousButton.Size = new System.Drawing.Size(23, 22);
		this.previousButton.Text = EmbeddedStrings.LookupString(-896207819);
		this.todayButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.todayButton.Image = ((System.Drawing.Image)(resources.GetObject(EmbeddedStrings.LookupString(-896207840))));
		this.todayButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.todayButton.Name = EmbeddedStrings.LookupString(-896207847);
		this.todayButton.Size = new System.Drawing.Size(23, 22);
		this.todayButton.Text = EmbeddedStrings.LookupString(-896207864);
		this.nextButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.nextButton.Image = ((System.Drawing.Image)(resources.GetObject(EmbeddedStrings.LookupString(-896207627))));
		this.nextButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.nextButton.Name = EmbeddedStrings.LookupString(-896207640);
		this.nextButton.Size = new System.Drawing.Size(23, 22);
		this.nextButton.Text = EmbeddedStrings.LookupString(-896207655);
		this.toolStripSeparator3.Name = EmbeddedStrings.LookupString(-896207676);
		this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
		this.extraButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.extraButton.Image = ((System.Drawing.Image)(resources.GetObject(EmbeddedStrings.LookupString(-896207708))));
		this.extraButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.extraButton.Name = EmbeddedStrings.LookupString(-896207740);
		this.extraButton.Size = new System.Drawing.Size(23, 22);
		this.extraButton.Text = EmbeddedStrings.LookupString(-896207518);
		// 
		// toolImageList
		// 
		this.toolImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(EmbeddedStrings.LookupString(-896206164))));
		this.toolImageList.TransparentColor = System.Drawing.Color.Transparent;
		this.toolImageList.Images.SetKeyName(0, EmbeddedStrings.LookupString(-896206414));
		this.toolImageList.Images.SetKeyName(1, EmbeddedStrings.LookupString(-896206408));
		this.toolImageList.Images.SetKeyName(2, EmbeddedStrings.LookupString(-896206423));
		this.toolImageList.Images.SetKeyName(3, EmbeddedStrings.LookupString(-896206228));
		this.toolImageList.Images.SetKeyName(4, EmbeddedStrings.LookupString(-896206247));
		this.toolImageList.Images.SetKeyName(5, EmbeddedStrings.LookupString(-896207535));
		this.toolImageList.Images.SetKeyName(6, EmbeddedStrings.LookupString(-896207261));
		this.toolImageList.Images.SetKeyName(7, EmbeddedStrings.LookupString(-896207249));
		this.toolImageList.Images.SetKeyName(8, EmbeddedStrings.LookupString(-896206444));
		this.toolImageList.Images.SetKeyName(9, EmbeddedStrings.LookupString(-896206450));
		this.toolImageList.Images.SetKeyName(10, EmbeddedStrings.LookupString(-896206463));
		// 
		// contextMenu
		// 
		this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.newMenuItem,
			this.editMenuItem,
			this.deleteMenuItem,
			this.menuSeparator1,
			this.copyMenuItem,
			this.saveMenuItem,
			this.menuSeparator2,
			this.printMenuItem});
		this.contextMenu.Name = EmbeddedStrings.LookupString(-896207524);
		this.contextMenu.Size = new System.Drawing.Size(197, 148);
		this.newMenuItem.Name = EmbeddedStrings.LookupString(-896207563);
		this.newMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control));
		this.newMenuItem.Size = new System.Drawing.Size(196, 22);
		this.newMenuItem.Text = EmbeddedStrings.LookupString(-896207577);
		this.editMenuItem.Name = EmbeddedStrings.LookupString(-896207586);
		this.editMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.R | System.Windows.Forms.Keys.Control));
		this.editMenuItem.Size = new System.Drawing.Size(196, 22);
		this.editMenuItem.Text = EmbeddedStrings.LookupString(-896207373);
		this.deleteMenuItem.Name = EmbeddedStrings.LookupString(-896207382);
		this.deleteMenuItem.ShortcutKeyDisplayString = EmbeddedStrings.LookupString(-896207399);
		this.deleteMenuItem.Size = new System.Drawing.Size(196, 22);
		this.deleteMenuItem.Text = EmbeddedStrings.LookupString(-896207417);
		this.menuSeparator1.Name = EmbeddedStrings.LookupString(-896207436);
		this.menuSeparator1.Size = new System.Drawing.Size(193, 6);
		this.copyMenuItem.Name = EmbeddedStrings.LookupString(-896207470);
		this.copyMenuItem.Size = new System.Drawing.Size(196, 22);
		this.copyMenuItem.Text = EmbeddedStrings.LookupString(-896207485);
		this.saveMenuItem.Name = EmbeddedStrings.LookupString(-896208264);
		this.saveMenuItem.Size = new System.Drawing.Size(196, 22);
		this.saveMenuItem.Text = EmbeddedStrings.LookupString(-896208279);
		this.menuSeparator2.Name = EmbeddedStrings.LookupString(-896208312);
		this.menuSeparator2.Size = new System.Drawing.Size(193, 6);
		this.printMenuItem.Name = EmbeddedStrings.LookupString(-896208346);
		this.printMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Control));
		this.printMenuItem.Size = new System.Drawing.Size(196, 22);
		this.printMenuItem.Text = EmbeddedStrings.LookupString(-896208353);
		// 
		// smallImageList
		// 
		this.smallImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(EmbeddedStrings.LookupString(-896208132))));
		this.smallImageList.TransparentColor = System.Drawing.Color.Transparent;
		this.smallImageList.Images.SetKeyName(0, EmbeddedStrings.LookupString(-896208189));
		// 
		// mainPanel
		// 
		this.mainPanel.Controls.Add(this.listPanel);
		this.mainPanel.Controls.Add(this.navigator);
		this.mainPanel.Location = new System.Drawing.Point(8, 56);
		this.mainPanel.Name = EmbeddedStrings.LookupString(-896208184);
		this.mainPanel.Size = new System.Drawing.Size(444, 216);
		this.mainPanel.TabIndex = 11;
		// 
		// listPanel
		// 
		this.listPanel.Controls.Add(this.recordListView);
		this.listPanel.Location = new System.Drawing.Point(4, 32);
		this.listPanel.Name = EmbeddedStrings.LookupString(-896208198);
		this.listPanel.Size = new System.Drawing.Size(428, 164);
		this.listPanel.TabIndex = 1;
		// 
		// recordListView
		// 
		this.recordListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.dayHeader,
			this.placeHeader,
			this.referenceHeader,
			this.incomeHeader,
			this.expenseHeader,
			this.balanceHeader,
			this.noteHeader});
		this.recordListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
		this.recordListView.HideSelection = false;
		this.recordListView.LabelEdit = true;
		this.recordListView.Location = new System.Drawing.Point(8, 4);
		this.recordListView.MultiSelect = false;
		this.recordListView.Name = EmbeddedStrings.LookupString(-896208211);
		this.recordListView.Size = new System.Drawing.Size(412, 133);
		this.recordListView.TabIndex = 9;
		this.recordListView.UseCompatibleStateImageBehavior = false;
		this.recordListView.View = System.Windows.Forms.View.Details;
		this.dayHeader.Text = EmbeddedStrings.LookupString(-896208254);
		this.placeHeader.Text = EmbeddedStrings.LookupString(-896208241);
		this.referenceHeader.Text = EmbeddedStrings.LookupString(-896208012);
		this.incomeHeader.Text = EmbeddedStrings.LookupString(-896208031);
		this.incomeHeader.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.expenseHeader.Text = EmbeddedStrings.LookupString(-896208018);
		this.expenseHeader.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.balanceHeader.Text = EmbeddedStrings.LookupString(-896208037);
		this.balanceHeader.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.noteHeader.Text = EmbeddedStrings.LookupString(-896208064);
		// 
		// navigator
		// 
		this.navigator.Cursor = System.Windows.Forms.Cursors.Default;
		this.navigator.Location = new System.Drawing.Point(4, 4);
		this.navigator.Name = EmbeddedStrings.LookupString(-896208051);
		this.navigator.Size = new System.Drawing.Size(420, 24);
		this.navigator.TabIndex = 2;
		// 
		// sectionHeader
		// 
		this.sectionHeader.BackColor = System.Drawing.Color.SlateGray;
		this.sectionHeader.Dock = System.Windows.Forms.DockStyle.Top;
		this.sectionHeader.ForeColor = System.Drawing.Color.White;
		this.sectionHeader.Location = new System.Drawing.Point(0, 0);
		this.sectionHeader.Name = EmbeddedStrings.LookupString(-896208085);
		this.sectionHeader.BottomLineVisible(true);
		this.sectionHeader.LeftBorderVisible(true);
		this.sectionHeader.RightBorderVisible(true);
		this.sectionHeader.Size = new System.Drawing.Size(460, 24);
		this.sectionHeader.TabIndex = 0;
		this.sectionHeader.TabStop = false;
		this.sectionHeader.Caption(EmbeddedStrings.LookupString(-896208102));
		// 
		// LedgerView
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.mainPanel);
		this.Controls.Add(this.toolStrip);
		this.Controls.Add(this.sectionHeader);
		this.Name = EmbeddedStrings.LookupString(-896208123);
		this.Size = new System.Drawing.Size(460, 282);
		this.toolStrip.ResumeLayout(false);
		this.toolStrip.PerformLayout();
		this.contextMenu.ResumeLayout(false);
		this.mainPanel.ResumeLayout(false);
		this.listPanel.ResumeLayout(false);
		this.ResumeLayout(false);
		this.PerformLayout();

	}
	#endregion
}
