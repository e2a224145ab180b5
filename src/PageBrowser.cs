/*
 * A WinForms user control that lists one day's rows from a page table, grouped under time-range
 * headers, with tool-strip and context-menu commands to add, edit, delete, open a row's folder and
 * show an info dialog. The caller supplies a DataSet (from which the time-range groups are built),
 * the page and related tables, and two image lists, which are merged into one keyed item image
 * list. SetSelectedDate then reloads the list. Each list item carries its DataRow in Tag, and
 * completed adds, edits, deletes and label changes all notify the handlers registered through
 * AddChanged. The read-only constructor hides the tool strip and wires only refresh, open-folder,
 * activation and selection handling.
 */
using System;
using System.Windows.Forms;
using System.Data;

internal sealed class PageBrowser
:
	UserControl
{
	/// <summary>
	/// Column names used to index page rows, resolved once when the type initialises. Rows read in
	/// this control must contain every column that is indexed here, or the indexer throws.
	/// </summary>
	internal static readonly string CaptionColumn = EmbeddedStrings.LookupString( -896206395 );
	internal static readonly string KeyColumn = EmbeddedStrings.LookupString( -896206526 );
	internal static readonly string LabelColumn = EmbeddedStrings.LookupString( -896237591 );
	internal static readonly string TextColumn = EmbeddedStrings.LookupString( -896236980 );
	internal static readonly string StartTimeColumn = EmbeddedStrings.LookupString( -896261050 );
	internal static readonly string EndTimeColumn = EmbeddedStrings.LookupString( -896261066 );
	internal static readonly string DisabledColumn = EmbeddedStrings.LookupString( -896261088 );
	internal static readonly string RemarksColumn = EmbeddedStrings.LookupString( -896261102 );
	internal static readonly string OwnerColumn = EmbeddedStrings.LookupString( -896261090 );
	internal static readonly string PathColumn = EmbeddedStrings.LookupString( -896230962 );
	internal static readonly string NotesColumn = EmbeddedStrings.LookupString( -896261107 );
	internal static readonly string SortColumn = EmbeddedStrings.LookupString( -896260866 );
	internal static readonly string ColorColumn = EmbeddedStrings.LookupString( -896260910 );
	internal static readonly string FromDateColumn = EmbeddedStrings.LookupString( -896260925 );
	internal static readonly string ToDateColumn = EmbeddedStrings.LookupString( -896260937 );
	internal static readonly string ImageKeyColumn = EmbeddedStrings.LookupString( -896240696 );
	internal static readonly string IconIndexColumn = EmbeddedStrings.LookupString( -896260955 );
	internal static readonly string ParentColumn = EmbeddedStrings.LookupString( -896260971 );
	internal static readonly string CreatedColumn = EmbeddedStrings.LookupString( -896260983 );
	internal static readonly string ModifiedColumn = EmbeddedStrings.LookupString( -896217361 );
	internal static readonly string IdColumn = EmbeddedStrings.LookupString( -896219544 );

	/// <summary>
	/// Multicast delegate behind the change notification. It is null while no handler is
	/// registered, which RaiseChanged checks before invoking.
	/// </summary>
	private EventHandler changedHandlers;
	/// <summary>
	/// Adds a handler without a lock. It combines the delegate it last read with the new one and
	/// swaps the result in only if the field still holds that read. If another thread replaced the
	/// field in between, CompareExchange returns the newer value and the loop retries with it.
	/// </summary>
	internal void AddChanged( EventHandler handler )
	{
		EventHandler current = this.changedHandlers;
		EventHandler previous;
		do
		{
			previous = current;
			EventHandler combined = (EventHandler)System.Delegate.Combine( previous, handler );
			// CompareExchange returns the value the field held before the call. When that equals
			// previous, the swap happened and the loop ends.
			current = System.Threading.Interlocked.CompareExchange<EventHandler>( ref this.changedHandlers, combined, previous );
		}
		while( current != previous );
	}

	/// <summary>
	/// Mirror of AddChanged using Delegate.Remove. Removing a handler that was never added leaves
	/// the delegate unchanged, so the first exchange succeeds and nothing changes.
	/// </summary>
	internal void RemoveChanged( EventHandler handler )
	{
		EventHandler current = this.changedHandlers;
		EventHandler previous;
		do
		{
			previous = current;
			EventHandler removed = (EventHandler)System.Delegate.Remove( previous, handler );
			current = System.Threading.Interlocked.CompareExchange<EventHandler>( ref this.changedHandlers, removed, previous );
		}
		while( current != previous );
	}

	/// <summary>
	/// Source of the time-range lookup table read by CreateGroups. The page, tag, link and note
	/// tables are set separately and are not taken from this DataSet.
	/// </summary>
	private System.Data.DataSet dataSet;

	// DataSet の取得
	public System.Data.DataSet GetDataSet( )
	{
		return this.dataSet;
	}

	// DataSet の設定
	public void SetDataSet( System.Data.DataSet value )
	{
		// DataSet の設定
		this.dataSet = value;
		// グループの作成
		this.CreateGroups( );
	}

	// グループ用のデータテーブルの取得
	internal System.Data.DataTable GetGroupsTable( )
	{
		// グループ用のデータテーブルの取得
		return this.groupsTable;
	}
	// グループ用のデータテーブルの設定
	internal void SetGroupsTable( System.Data.DataTable value )
	{
		// グループ用のデータテーブルの設定
		this.groupsTable = value;
	}
	// ページ用のデータテーブルの取得
	internal System.Data.DataTable GetPagesTable( )
	{
		// ページ用のデータテーブルの取得
		return this.pagesTable;
	}
	// ページ用のデータテーブルの設定
	internal void SetPagesTable( System.Data.DataTable value )
	{
		// ページ用のデータテーブルの設定
		this.pagesTable = value;
	}
	// タグ用のデータテーブルの取得
	internal System.Data.DataTable GetTagsTable( )
	{
		// タグ用のデータテーブルの取得
		return this.tagsTable;
	}
	// タグ用のデータテーブルの設定
	internal void SetTagsTable( System.Data.DataTable value )
	{
		// タグ用のデータテーブルの設定
		this.tagsTable = value;
	}
	// リンク用のデータテーブルの取得
	internal System.Data.DataTable GetLinksTable( )
	{
		// リンク用のデータテーブルの取得
		return this.linksTable;
	}
	// リンク用のデータテーブルの設定
	internal void SetLinksTable( System.Data.DataTable value )
	{
		// リンク用のデータテーブルの設定
		this.linksTable = value;
	}
	// 備考用のデータテーブルの取得
	internal System.Data.DataTable GetNotesTable( )
	{
		// 備考用のデータテーブルの取得
		return this.notesTable;
	}
	// 備考用のデータテーブルの設定
	internal void SetNotesTable( System.Data.DataTable value )
	{
		// 備考用のデータテーブルの設定
		this.notesTable = value;
	}

	/// <summary>
	/// Tables shared by reference with the detail and info dialogs. Their setters only store the
	/// reference, so a new page table shows only after the next LoadPages.
	/// </summary>
	private System.Data.DataTable groupsTable;
	private System.Data.DataTable pagesTable;
	private System.Data.DataTable tagsTable;
	private System.Data.DataTable linksTable;
	private System.Data.DataTable notesTable;

	// アイコン画像リストの取得
	public System.Windows.Forms.ImageList GetSmallImages( )
	{
		// アイコン画像リストの取得
		return this.smallImages;
	}

	// アイコン画像リストの設定
	public void SetSmallImages( System.Windows.Forms.ImageList value )
	{
		// アイコン画像リストの設定
		this.smallImages = value;
		// アイコン画像リストの作成
		this.BuildItemImages( );
	}

	/// <summary>
	/// Source icons. Each setter rebuilds itemImages, which stays empty until both this list and
	/// largeImages are set.
	/// </summary>
	private System.Windows.Forms.ImageList smallImages;

	// ボタン画像リストの取得
	public System.Windows.Forms.ImageList GetLargeImages( )
	{
		// ボタン画像リストの取得
		return this.largeImages;
	}

	// ボタン画像リストの設定
	public void SetLargeImages( System.Windows.Forms.ImageList value )
	{
		// ボタン画像リストの設定
		this.largeImages = value;
		// アイコン画像リストの作成
		this.BuildItemImages( );
	}

	/// <summary>
	/// Second source list. Its images enter itemImages under the prefix that SetItemImage chooses
	/// for Confirmed rows.
	/// </summary>
	private System.Windows.Forms.ImageList largeImages;

	// 当日日付の取得
	public System.DateTime GetSelectedDate( )
	{
		//当日日付の取得
		return this.selectedDate;
	}

	// 当日日付の設定
	public void SetSelectedDate( System.DateTime value )
	{
		// 当日日付の設定
		this.selectedDate = value;
		// アイコン画像リストの作成
		this.BuildItemImages( );
		// リストの作成
		this.ShowDate( this.selectedDate );
	}

	/// <summary>
	/// Date whose pages are listed. AddPage, EditPage and ShowInfoDialog reload with this value,
	/// while ReloadAll uses today's date instead.
	/// </summary>
	private System.DateTime selectedDate;

	/// <summary>
	/// Runs when the control loads. It sets button images, syncs button states with the (empty)
	/// selection and builds item images. The title column is sized to its header only in edit mode.
	/// </summary>
	private void PageBrowser_Load( System.Object sender, System.EventArgs e )
	{
		// デザインモードの場合は処理を抜ける
		if( this.DesignMode )
		{
			// The designer loads the control without data or lookup resources, so setup is skipped
			// there.
			return;
		}
		// try
		try
		{
			// ボタン画像の設定
			this.SetButtonImages( );
			// ボタン管理
			this.UpdateButtonStates( );
			// アイコン画像リストの作成
			this.BuildItemImages( );
			// 最後に表題列の幅を調整する
			if( !this.readOnlyMode )
			{
				this.listView.AutoResizeColumn( 0, ColumnHeaderAutoResizeStyle.HeaderSize );
			}
		}
		// エラーの場合
		catch( System.Exception ec )
		{
			// 例外処理
			AppUtilities.ShowError( this, ec );
		}
	}

	/// <summary>
	/// Re-raises the list's mouse moves as this control's own MouseMove, passing the list-relative
	/// coordinates unchanged. It is wired only in read-only mode.
	/// </summary>
	private void ListView_MouseMove( System.Object sender, MouseEventArgs e )
	{
		// マウス移動
		this.OnMouseMove( e );
	}

	/// <summary>
	/// Refresh from the read-only menu reloads today's pages, not selectedDate.
	/// </summary>
	private void RefreshMenuItem_Click( System.Object sender, System.EventArgs e )
	{
		// コントロールの再読込み
		this.ReloadAll( );
	}

	/// <summary>
	/// Every command handler below shares one pattern: wait cursor, run the action, show any
	/// exception through AppUtilities.ShowError, then reset the cursor to Default.
	/// </summary>
	private void AddButton_Click( object sender, System.EventArgs e )
	{
		// try
		try
		{
			// カーソルを砂時計にする
			this.Cursor = Cursors.WaitCursor;
			// [登録]
			this.AddPage( );
		}
		// エラーの場合
		catch( System.Exception ec )
		{
			// Catching here keeps a failing add from leaving the wait cursor set or reaching the
			// WinForms message loop.
			AppUtilities.ShowError( this, ec );
		}
		// finally
		finally
		{
			// カーソルを元に戻す
			this.Cursor = Cursors.Default;
		}
	}
	/// <summary>
	/// Edit from the button or context menu; EditPage itself returns when nothing is selected.
	/// </summary>
	private void EditButton_Click( object sender, System.EventArgs e )
	{
		// try
		try
		{
			// カーソルを砂時計にする
			this.Cursor = Cursors.WaitCursor;
			// [修正]
			this.EditPage( );
		}
		// エラーの場合
		catch( System.Exception ec )
		{
			AppUtilities.ShowError( this, ec );
		}
		// finally
		finally
		{
			// カーソルを元に戻す
			this.Cursor = Cursors.Default;
		}
	}
	/// <summary>
	/// Delete from the button or context menu.
	/// </summary>
	private void DeleteButton_Click( object sender, System.EventArgs e )
	{
		// try
		try
		{
			// カーソルを砂時計にする
			this.Cursor = Cursors.WaitCursor;
			// [削除]
			this.DeleteSelectedPage( );
		}
		// エラーの場合
		catch( System.Exception ec )
		{
			AppUtilities.ShowError( this, ec );
		}
		// finally
		finally
		{
			// カーソルを元に戻す
			this.Cursor = Cursors.Default;
		}
	}

	/// <summary>
	/// Open-folder from the button, the edit-mode menu or the read-only menu.
	/// </summary>
	private void OpenFolderButton_Click( object sender, System.EventArgs e )
	{
		// try
		try
		{
			// カーソルを砂時計にする
			this.Cursor = Cursors.WaitCursor;
			// [フォルダを開く]
			this.OpenSelectedFolder( );
		}
		// エラーの場合
		catch( System.Exception ec )
		{
			AppUtilities.ShowError( this, ec );
		}
		// finally
		finally
		{
			// カーソルを元に戻す
			this.Cursor = Cursors.Default;
		}
	}
	/// <summary>
	/// Shows the info dialog, which may reload the list if it reports changes.
	/// </summary>
	private void InfoButton_Click( object sender, System.EventArgs e )
	{
		// try
		try
		{
			// カーソルを砂時計にする
			this.Cursor = Cursors.WaitCursor;
			// [各種情報]
			this.ShowInfoDialog( );
		}
		// エラーの場合
		catch( System.Exception ec )
		{
			AppUtilities.ShowError( this, ec );
		}
		// finally
		finally
		{
			// カーソルを元に戻す
			this.Cursor = Cursors.Default;
		}
	}

	/// <summary>
	/// Activating an item (via the list's item-enter handler) opens its folder in read-only mode
	/// and opens the edit dialog otherwise.
	/// </summary>
	private void ListView_ItemEnter( object sender, ListItemEventArgs2 e )
	{
		// try
		try
		{
			// カーソルを砂時計にする
			this.Cursor = Cursors.WaitCursor;
			// 読み込み専用モード
			if( this.readOnlyMode )
			{
				// [フォルダを開く]
				this.OpenSelectedFolder( );
			}
			// 通常モード
			else
			{
				// [修正]
				this.EditPage( );
			}
		}
		// エラーの場合
		catch( System.Exception ec )
		{
			AppUtilities.ShowError( this, ec );
		}
		// finally
		finally
		{
			// カーソルを元に戻す
			this.Cursor = Cursors.Default;
		}
	}
	/// <summary>
	/// Delete request raised by the list itself; it goes through the same path as the Delete
	/// button.
	/// </summary>
	private void ListView_DeleteItem( object sender, ListItemEventArgs2 e )
	{
		// try
		try
		{
			// カーソルを砂時計にする
			this.Cursor = Cursors.WaitCursor;
			// [削除]
			this.DeleteSelectedPage( );
		}
		// エラーの場合
		catch( System.Exception ec )
		{
			AppUtilities.ShowError( this, ec );
		}
		// finally
		finally
		{
			// カーソルを元に戻す
			this.Cursor = Cursors.Default;
		}
	}

	/// <summary>
	/// Selection changes re-enable or disable the selection-dependent commands, then re-fit the
	/// title column in edit mode.
	/// </summary>
	private void ListView_SelectedIndexChanged( object sender, System.EventArgs e )
	{
		// try
		try
		{
			// カーソルを砂時計にする
			this.Cursor = Cursors.WaitCursor;
			// ボタン管理
			this.UpdateButtonStates( );
			// 読み込み専用モードでない場合
			if( !this.readOnlyMode )
			{
				// 最後に表題列の幅を調整する
				this.listView.AutoResizeColumn( 0, ColumnHeaderAutoResizeStyle.HeaderSize );
			}
		}
		// エラーの場合
		catch( System.Exception ec )
		{
			AppUtilities.ShowError( this, ec );
		}
		// finally
		finally
		{
			// カーソルを元に戻す
			this.Cursor = Cursors.Default;
		}
	}

	/// <summary>
	/// Rename request from the list. It starts in-place label editing on the item; the result
	/// arrives in ListView_AfterLabelEdit.
	/// </summary>
	private void ListView_RenameItem( object sender, ListItemEventArgs2 e )
	{
		// try
		try
		{
			// カーソルを砂時計にする
			this.Cursor = Cursors.WaitCursor;
			// データが選択されている場合
			ListViewItem item = e.GetListItem( );
			if( item != null )
			{
				// BeginEdit only has an effect when LabelEdit is true, which only the edit-mode
				// constructors set.
				item.BeginEdit( );
			}
		}
		// エラーの場合
		catch( System.Exception ec )
		{
			AppUtilities.ShowError( this, ec );
		}
		// finally
		finally
		{
			// カーソルを元に戻す
			this.Cursor = Cursors.Default;
		}
	}

	/// <summary>
	/// Wired in edit mode but does nothing, so every label edit is allowed to start.
	/// </summary>
	private void ListView_BeforeLabelEdit( System.Object sender, LabelEditEventArgs e )
	{
	}

	// ListViewItemの編集完了
	private void ListView_AfterLabelEdit( System.Object sender, LabelEditEventArgs e )
	{
		// try
		try
		{
			// カーソルを砂時計にする
			this.Cursor = Cursors.WaitCursor;
			// ラベルの文字列がnullの場合は処理を抜ける
			if( e.Label == null )
			{
				// 処理を抜ける
				return;
			}
			// 編集されたラベルの文字列
			string newLabel = e.Label;
			// 文字列が Empty の場合
			if( newLabel.Length == 0 )
			{
				// Editイベントをキャンセル
				e.CancelEdit = true;
				// 処理を抜ける
				return;
			}
			// 修正前の値
			string oldLabel = string.Empty;
			// 表題
			ListViewItem item = this.listView.Items[e.Item];
			// When an item has no row, oldLabel stays empty, so any non-empty new label counts as
			// a change. Example: a row labelled "A" renamed to "A" raises nothing, while renaming
			// it to "B" writes "B" into the row and raises the change event.
			if( item.Tag != null )
			{
				// リストアイテムに紐づいたデータテーブルの行
				System.Data.DataRow row = (System.Data.DataRow)item.Tag;
				// 表題の元の値を確保しておく
				oldLabel = row[PageBrowser.LabelColumn].ToString( );
				// 表題の設定
				row[PageBrowser.LabelColumn] = newLabel;
			}
			// 修正前の値と、修正後の値に変わりがある場合
			if( !oldLabel.Equals( newLabel ) )
			{
				// 変更イベントの発行
				this.RaiseChanged( );
			}
		}
		// エラーの場合
		catch( System.Exception ed )
		{
			// 例外処理
			AppUtilities.ShowError( this, ed );
		}
		// finally
		finally
		{
			// カーソルを元に戻す
			this.Cursor = Cursors.Default;
		}
	}

	/// <summary>
	/// Looks up each image by key in buttonImages. The keys must match those given to SetKeyName in
	/// InitializeComponent; the toolbar button and its menu counterpart share a key.
	/// </summary>
	private void SetButtonImages( )
	{
		// [登録]
		this.addButton.Image = this.buttonImages.Images[EmbeddedStrings.LookupString( -896206414 )];
		// [編集]
		this.editButton.Image = this.buttonImages.Images[EmbeddedStrings.LookupString( -896206408 )];
		// [削除]
		this.deleteButton.Image = this.buttonImages.Images[EmbeddedStrings.LookupString( -896206423 )];
		// [フォルダを開く]
		this.openFolderButton.Image = this.buttonImages.Images[EmbeddedStrings.LookupString( -896213643 )];
		// [各種情報]
		this.infoButton.Image = this.buttonImages.Images[EmbeddedStrings.LookupString( -896143796 )];
		// リストビュー用のコンテキストメニュー
		// [登録]
		this.addMenuItem.Image = this.buttonImages.Images[EmbeddedStrings.LookupString( -896206414 )];
		// [編集]
		this.editMenuItem.Image = this.buttonImages.Images[EmbeddedStrings.LookupString( -896206408 )];
		// [削除]
		this.deleteMenuItem.Image = this.buttonImages.Images[EmbeddedStrings.LookupString( -896206423 )];
		// [フォルダを開く]
		this.openFolderMenuItem.Image = this.buttonImages.Images[EmbeddedStrings.LookupString( -896213643 )];
		// [各種情報]
		this.infoMenuItem.Image = this.buttonImages.Images[EmbeddedStrings.LookupString( -896143796 )];
		// 読み込み専用モードのコンテキストメニュー
		this.refreshMenuItem.Image = this.buttonImages.Images[EmbeddedStrings.LookupString( -896226779 )];
		// [フォルダを開く]
		this.readOnlyOpenFolderMenuItem.Image = this.buttonImages.Images[EmbeddedStrings.LookupString( -896213643 )];
	}

	/// <summary>
	/// Enablement depends only on whether anything is selected. Add, info and refresh are never
	/// touched here, so they stay enabled.
	/// </summary>
	private void UpdateButtonStates( )
	{
		// 項目が選択されていない場合
		if( this.listView.SelectedItems.Count == 0 )
		{
			// [編集]
			this.editButton.Enabled = false;
			// [削除]
			this.deleteButton.Enabled = false;
			// [フォルダを開く]
			this.openFolderButton.Enabled = false;
			// リストビュー用のコンテキストメニュー
			// コンテキストメニュー [編集]ボタン
			this.editMenuItem.Enabled = false;
			// コンテキストメニュー [削除]ボタン
			this.deleteMenuItem.Enabled = false;
			// コンテキストメニュー [フォルダを開く]ボタン
			this.openFolderMenuItem.Enabled = false;
			// 読み込み専用モードのコンテキストメニュー
			// 読み込み専用モードのコンテキストメニュー [フォルダを開く]
			this.readOnlyOpenFolderMenuItem.Enabled = false;
		}
		// 項目が選択されている場合
		else
		{
			// [編集]
			this.editButton.Enabled = true;
			// [削除]
			this.deleteButton.Enabled = true;
			// [フォルダを開く]
			this.openFolderButton.Enabled = true;
			// リストビュー用のコンテキストメニュー
			// コンテキストメニュー [編集]ボタン
			this.editMenuItem.Enabled = true;
			// コンテキストメニュー [削除]ボタン
			this.deleteMenuItem.Enabled = true;
			// [フォルダを開く]ボタン
			this.openFolderMenuItem.Enabled = true;
			// 読み込み専用モードのコンテキストメニュー
			// 読み込み専用モードのコンテキストメニュー [フォルダを開く]
			this.readOnlyOpenFolderMenuItem.Enabled = true;
		}
	}

	/// <summary>
	/// Rebuilds list groups from scratch. First come two fixed groups with a null Tag: one with a
	/// blank header and one for flagged rows. Then one group per row of the time-range table,
	/// tagged with that row. AssignGroup relies on the null Tag to skip the fixed groups.
	/// </summary>
	private void CreateGroups( )
	{
		// グループコレクションをクリア
		this.listView.Groups.Clear( );
		// 見出しのないリストビューグループの作成、追加
		this.defaultGroup = new ListViewGroup( );
		this.defaultGroup.Tag = null;
		this.defaultGroup.Header = string.Empty;
		// リストビューに項目グループを追加
		this.listView.Groups.Add( this.defaultGroup );
		// フラグ付きの行用のリストビューグループの作成、追加
		this.flaggedGroup = new ListViewGroup( );
		this.flaggedGroup.Tag = null;
		// The flagged group is added second, so with no DataSet the list has exactly these two
		// groups.
		this.flaggedGroup.Header = EmbeddedStrings.LookupString( -896266406 );
		// リストビューに項目グループを追加
		this.listView.Groups.Add( this.flaggedGroup );
		// DataSet が設定されていない場合
		if( this.dataSet == null )
		{
			// 処理を抜ける
			return;
		}
		// 時間帯テーブルの行ごとにグループを作成
		System.Data.DataTable table = this.dataSet.Tables[LookupSchema.HourTableName];
		// Groups are added in table row order. AssignGroup takes the first range that matches, so
		// this order decides which group wins when ranges overlap.
		for( int index = 0; index < table.Rows.Count; index++ )
		{
			System.Data.DataRow row = table.Rows[index];
			string header = row[LookupSchema.RangeLabelColumn].ToString( );
			ListViewGroup group = new ListViewGroup( );
			// The group keeps its source row so AssignGroup can read the range bounds from it
			// later.
			group.Tag = row;
			group.Header = header;
			this.listView.Groups.Add( group );
		}
	}

	/// <summary>
	/// Fixed groups created by CreateGroups; both are replaced on every call, so they always belong
	/// to the current Groups collection.
	/// </summary>
	private ListViewGroup defaultGroup;
	private ListViewGroup flaggedGroup;
	/// <summary>
	/// Set only by the constructors. It decides whether activation edits or opens a folder, and
	/// whether column auto-sizing runs.
	/// </summary>
	private bool readOnlyMode;

	// 渡された日付の一覧を作成
	private void ShowDate( System.DateTime date )
	{
		// リストを作成
		this.LoadPages( date, true, true );
	}

	// 渡された日付の一覧を作成
	internal void LoadPages( System.DateTime date, bool resizeColumn, bool reload )
	{
		// try
		try
		{
			// データテーブルが設定されているかの確認
			if( this.pagesTable == null )
			{
				// 設定されていない場合、処理を抜ける
				return;
			}
			// リストビューの再描画を遅らせる
			this.listView.BeginUpdate( );
			// リストビューアイテムをクリア
			this.listView.Items.Clear( );
			// 画像リストが作成されているかの確認
			if( this.listView.SmallImageList == null )
			{
				// 画像リストの作成
				this.BuildItemImages( );
			}
			// 日付の文字列をキーに使う
			string dateKey = date.ToString( ThemeCatalog.TaskQueue );
			// 日付を条件にDataRowを取得
			string filter = EmbeddedStrings.LookupString( -896266617 ) + dateKey + EmbeddedStrings.LookupString( -896207295 );
			// Rows are picked by a filter expression built around the date, formatted with
			// ThemeCatalog.TaskQueue, and returned in the order of this sort expression. Select
			// returns a snapshot array, so adding items during the loop does not affect it.
			string sort = EmbeddedStrings.LookupString( -896143812 );
			System.Data.DataRow[] rows = this.pagesTable.Select( filter, sort );
			// Tag must be set before AssignGroup runs, because AssignGroup reads the row back from
			// the item.
			for( int index = 0; index < rows.Length; index++ )
			{
				System.Data.DataRow row = rows[index];
				string title;
				string startText;
				string endText;
				// 画像キー
				string imageKey;
				// 区分
				CategoryKind kind;
				// リストビューアイテムに表示する情報等を作成
				this.GetItemTexts( row, out title, out startText, out endText, out imageKey, out kind );
				// リストビューに表示する各項目の作成
				ListViewItem item = this.listView.AddRow( false, new string[]
				{
					title,
					startText,
					endText
				} );
				// 行データを紐づける
				item.Tag = row;
				// グループの割り当て
				this.AssignGroup( item );
				// 画像の表示方法
				this.SetItemImage( item, kind, imageKey );
			}
			// An early return inside try still runs the finally block, so button states are
			// refreshed even when no page table is set.
			if( resizeColumn )
			{
				this.listView.AutoResizeColumn( 0, ColumnHeaderAutoResizeStyle.HeaderSize );
			}
		}
		// finally
		finally
		{
			// リストビューの再描画を再開
			this.listView.EndUpdate( );
			// ボタン管理
			this.UpdateButtonStates( );
		}
	}
	/// <summary>
	/// Adds a page through the details dialog. The new row gets the next key from the page table
	/// but stays detached until the dialog returns OK. On cancel the row is never added, so the
	/// table is unchanged.
	/// </summary>
	private void AddPage( )
	{
		// try
		try
		{
			// リストビューの再描画を遅らせる
			this.listView.BeginUpdate( );
			// idを取得
			string id = AppUtilities.GetNextValue( this.pagesTable, PageBrowser.KeyColumn );
			// 新規行の作成
			System.Data.DataRow row = this.pagesTable.NewRow( );
			// ID
			row[PageBrowser.KeyColumn] = id;
			// Tracks whether the dialog changed the shared image lists, so item images are rebuilt
			// only when needed.
			bool imagesChanged = false;
			// The dialog gets every shared table and both image lists, and may change them
			// directly.
			using( DetailsForm form = new DetailsForm( ) )
			{
				form.Text = EmbeddedStrings.LookupString( -896143844 );
				// タグデータテーブル
				form.SetSourceTable( this.tagsTable );
				// リンクデータテーブル
				form.SetOtherTable( this.linksTable );
				// アイコン画像リスト
				form.SetPrimaryIcons( this.smallImages );
				// 備考データテーブル
				form.SetLookupTable( this.notesTable );
				// ボタン画像リスト
				form.SetSecondaryIcons( this.largeImages );
				// 表示日付
				form.SetSelectedDate( this.selectedDate );
				// ページデータテーブル
				form.SetMainTable( this.pagesTable );
				// 登録行
				form.SetCurrentRow( row );
				// ダイアログを表示、キャンセルの場合
				if( DialogResult.Cancel == form.ShowDialog( this ) )
				{
					// 処理を抜ける
					return;
				}
				// 行を取得
				row = form.GetCurrentRowData( );
				// 画像リストに変更があったかどうか
				imagesChanged = form.GetChanged( );
			}
			// テーブルに行を追加
			this.pagesTable.Rows.Add( row );
			// 画像リストに変更があった場合
			if( imagesChanged )
			{
				// アイコン画像リストの作成
				this.BuildItemImages( );
				// Re-keys existing items from the raw ImageKeyColumn value. ShowDate then rebuilds
				// every item through SetItemImage anyway. LoadPages makes its own BeginUpdate and
				// EndUpdate calls inside this pair, so repainting resumes when this method's
				// finally runs.
				this.UpdateItemImages( );
			}
			// リストの作成
			this.ShowDate( this.selectedDate );
			// 変更イベントの発行
			this.RaiseChanged( );
		}
		// finally
		finally
		{
			// リストビューの再描画を再開
			this.listView.EndUpdate( );
		}
	}

	/// <summary>
	/// Edits the first selected item's row in the same dialog as AddPage. The row is already in the
	/// table, so the row returned is not added again. Any OK result reloads the list and raises the
	/// change event, even if nothing was altered.
	/// </summary>
	private void EditPage( )
	{
		// try
		try
		{
			// 項目が選択されていない場合
			if( this.listView.SelectedItems.Count == 0 )
			{
				// 処理を抜ける
				return;
			}
			// リストビューの再描画を遅らせる
			this.listView.BeginUpdate( );
			// 選択されているリストビューアイテムを取得
			ListViewItem item = this.listView.SelectedItems[0];
			// テーブルの行を取得
			System.Data.DataRow row = (System.Data.DataRow)item.Tag;
			// Same meaning as in AddPage: set only when the dialog reports image-list changes.
			bool imagesChanged = false;
			using( DetailsForm form = new DetailsForm( ) )
			{
				// ダイアログのタイトル
				form.Text = EmbeddedStrings.LookupString( -896143621 );
				// タグデータテーブル
				form.SetSourceTable( this.tagsTable );
				// リンクデータテーブル
				form.SetOtherTable( this.linksTable );
				// アイコン画像リスト
				form.SetPrimaryIcons( this.smallImages );
				// 備考データテーブル
				form.SetLookupTable( this.notesTable );
				// ボタン画像リスト
				form.SetSecondaryIcons( this.largeImages );
				// 表示日付
				form.SetSelectedDate( this.selectedDate );
				// ページデータテーブル
				form.SetMainTable( this.pagesTable );
				// 編集する行
				form.SetCurrentRow( row );
				// ダイアログを表示、キャンセルの場合
				if( DialogResult.Cancel == form.ShowDialog( this ) )
				{
					// 処理を抜ける
					return;
				}
				// 行を取得
				row = form.GetCurrentRowData( );
				// 画像リストに変更があったかどうか
				imagesChanged = form.GetChanged( );
			}
			// 画像リストに変更があった場合
			if( imagesChanged )
			{
				// アイコン画像リストの作成
				this.BuildItemImages( );
				// The list is reloaded right after, so these keys only matter until ShowDate
				// rebuilds the items.
				this.UpdateItemImages( );
			}
			// リストの作成
			this.ShowDate( this.selectedDate );
			// 変更イベントの発行
			this.RaiseChanged( );
		}
		// finally
		finally
		{
			// リストビューの再描画を再開
			this.listView.EndUpdate( );
		}
	}

	/// <summary>
	/// Deletes the selected page through the list's RemoveItem. The change event fires only when
	/// RemoveItem returns true; a false return leaves everything as it was.
	/// </summary>
	private void DeleteSelectedPage( )
	{
		// 項目が選択されていない場合
		if( this.listView.SelectedItems.Count == 0 )
		{
			// 処理を抜ける
			return;
		}
		// 選択されているリストビューアイテムを取得
		ListViewItem item = this.listView.SelectedItems[0];
		// MultiSelect is false, so index 0 is the only selected item.
		bool removed = this.listView.RemoveItem( item, true );
		// 削除が中止された場合
		if( !removed )
		{
			// 処理を抜ける
			return;
		}
		// 変更イベントの発行
		this.RaiseChanged( );
	}

	/// <summary>
	/// Opens the folder stored in the selected row's path column. An empty path does nothing.
	/// </summary>
	private void OpenSelectedFolder( )
	{
		// 項目が選択されていない場合
		if( this.listView.SelectedItems.Count == 0 )
		{
			// 処理を抜ける
			return;
		}
		// 選択されているリストビューアイテムを取得
		ListViewItem item = this.listView.SelectedItems[0];
		System.Data.DataRow row = (System.Data.DataRow)item.Tag;
		// フォルダ名
		string path = row[PageBrowser.PathColumn].ToString( );
		// フォルダ名が設定されている場合
		if( 0 < path.Length )
		{
			// フォルダを開く
			// エラーの場合は無視する
			try
			{
				// Any failure while opening is swallowed, so a bad path never reaches the caller's
				// error display.
				AppUtilities.TryOpenPath( path );
			}
			catch
			{
			}
		}
	}

	/// <summary>
	/// Shows the info dialog over the shared tag, link and note tables and both image lists.
	/// </summary>
	private void ShowInfoDialog( )
	{
		using( TabbedImportDialog dialog = new TabbedImportDialog( ) )
		{
			dialog.SetSettingsTable( this.tagsTable );
			dialog.SetSecondaryTable( this.linksTable );
			dialog.SetPrimaryImages( this.smallImages );
			dialog.SetTertiaryTable( this.notesTable );
			dialog.SetSecondaryImages( this.largeImages );
			// The dialog result is ignored; only HasChanges decides whether anything is reloaded.
			dialog.ShowDialog( this );
			// 変更があったかどうか
			bool changed = dialog.HasChanges( );
			// Reapplying the current date rebuilds item images and reloads the list, so dialog
			// edits to the shared images show up.
			if( !changed )
			{
				return;
			}
			if( changed )
			{
				// リストの再作成
				this.SetSelectedDate( this.selectedDate );
			}
		}
	}

	// リストビューアイテムに表示する情報等を作成
	private void GetItemTexts( System.Data.DataRow row, out string title, out string fromText, out string toText, out string imageKey, out CategoryKind kind )
	{
		// 表題
		title = row[PageBrowser.LabelColumn].ToString( );
		// 表示日付
		fromText = string.Empty;
		// Both date texts stay empty unless a value parses below. Every out parameter is assigned
		// before the disabled early return, as C# requires.
		toText = string.Empty;
		// 画像キー
		imageKey = row[PageBrowser.ImageKeyColumn].ToString( );
		// 区分
		kind = default( CategoryKind );
		// 区分
		try
		{
			// A null, DBNull or non-numeric value throws here and is swallowed, leaving kind at
			// its default. SetItemImage then uses the non-Confirmed prefix.
			kind = (CategoryKind)System.Convert.ToInt32( row[PageBrowser.IconIndexColumn] );
		}
		// 例外が発生した場合
		catch
		{
		}
		// 無効チェック
		string disabledText = row[PageBrowser.DisabledColumn].ToString( );
		bool disabled = false;
		// bool.TryParse accepts only "True" or "False" in any letter case. Anything else,
		// including an empty string, leaves disabled false. Example: "true" gives a disabled row,
		// so its start and end columns stay blank.
		bool.TryParse( disabledText, out disabled );
		// チェックを確認
		if( disabled )
		{
			// 無効の場合は、処理を抜ける
			return;
		}
		// 日付FROM、日付TOの文字列チェック
		string fromValue = row[PageBrowser.FromDateColumn].ToString( );
		// Both values are parsed with DateTime.TryParse under the current culture and written back
		// with ThemeCatalog.StyleValue. An empty or unparsable value leaves that column blank.
		string toValue = row[PageBrowser.ToDateColumn].ToString( );
		// 文字列が存在する場合はDateTimeに変換して、日付を表示日付の文字列に設定
		try
		{
			// 日付FROM
			System.DateTime fromDate;
			// 日付取得
			if( 0 < fromValue.Length && System.DateTime.TryParse( fromValue, out fromDate ) )
			{
				// TryParse reports failure rather than throwing. The surrounding catch only guards
				// the formatting step.
				fromText = fromDate.ToString( ThemeCatalog.StyleValue );
			}
		}
		// 例外処理の場合
		catch
		{
		}
		// 文字列が存在する場合はDateTimeに変換して、日付を表示日付の文字列に設定
		try
		{
			// 日付TO
			System.DateTime toDate;
			// 日付取得
			if( 0 < toValue.Length && System.DateTime.TryParse( toValue, out toDate ) )
			{
				toText = toDate.ToString( ThemeCatalog.StyleValue );
			}
		}
		// 例外処理の場合
		catch
		{
		}
	}

	// リストビューアイテムに紐づいた行データからリストビューグループを割り当てる
	private void AssignGroup( System.Windows.Forms.ListViewItem item )
	{
		// 日付の接頭文字列
		string prefix = EmbeddedStrings.LookupString( -896143662 );
		// 行データ取得
		System.Data.DataRow row = (System.Data.DataRow)item.Tag;
		// The page's start value is read through the LookupSchema start column, the same column
		// name used for the range bounds below.
		string startText = row[LookupSchema.StartLabelColumn].ToString( );
		string flagText = row[LookupSchema.SpareKeyColumn].ToString( );
		bool flagged = false;
		// The flag is parsed the same way as the disabled flag. When it is true, the flagged group
		// wins regardless of the start value.
		bool.TryParse( flagText, out flagged );
		// フラグ付きの場合
		if( flagged )
		{
			// フラグ付きのグループを割り当てる
			item.Group = this.flaggedGroup;
			// 処理を抜ける
			return;
		}
		// 開始の文字列をDateTimeに変換
		System.DateTime startTime = System.DateTime.Today;
		// startTime stays at today's date unless conversion succeeds; parsed records whether it
		// did.
		bool parsed = false;
		try
		{
			// 文字列が存在する場合のみ
			if( 0 < startText.Length )
			{
				// DateTimeに変換
				startTime = System.Convert.ToDateTime( prefix + startText );
				// An empty start value, or one that fails Convert.ToDateTime after the prefix is
				// added, falls through to the blank-header group.
				parsed = true;
			}
		}
		// 例外処理の場合
		catch
		{
		}
		// 開始が未入力の場合
		if( !parsed )
		{
			// 見出しのないグループを割り当てる
			item.Group = this.defaultGroup;
			// 処理を抜ける
			return;
		}
		// グループの割り当て済みチェック
		bool assigned = false;
		// 項目グループ全部を繰り返し
		for( int index = 0; index < this.listView.Groups.Count; index++ )
		{
			// リストビューグループ
			System.Windows.Forms.ListViewGroup group = this.listView.Groups[index];
			// 項目グループが行データを保持していない場合
			if( group.Tag == null )
			{
				// Skips the two fixed groups, whose Tag is null.
				continue;
			}
			// 行データ取得
			System.Data.DataRow groupRow = (System.Data.DataRow)group.Tag;
			// 範囲の開始、終了の文字列を取得
			string fromText = groupRow[LookupSchema.StartLabelColumn].ToString( );
			// Both bounds get the same prefix as the page start, so only the column text differs
			// between the three values. These conversions are not wrapped in try, so an
			// unconvertible bound throws out of AssignGroup and LoadPages.
			string toText = groupRow[LookupSchema.EndLabelColumn].ToString( );
			// 範囲の開始、終了の文字列をDateTimeに変換
			System.DateTime fromTime = System.Convert.ToDateTime( prefix + fromText );
			System.DateTime toTime = System.Convert.ToDateTime( prefix + toText );
			// 開始が範囲内の場合
			if( fromTime <= startTime && startTime <= toTime )
			{
				// Both range ends are inclusive. Example: if a group's bounds convert to 9:00 and
				// 12:00, starts of 9:00 and 12:00 both match it, while 12:01 moves on to the next
				// group.
				assigned = true;
				// 項目グループを割り当てる
				item.Group = group;
				// 処理を抜ける
				break;
			}
		}
		// 一致する範囲が見つからなかった場合
		if( !assigned )
		{
			// 見出しのないグループを割り当てる
			item.Group = this.defaultGroup;
		}
	}

	// 変更イベントの発行
	private void RaiseChanged( )
	{
		// イベントОbjectがnullでない場合
		if( this.changedHandlers != null )
		{
			// イベント発行
			this.changedHandlers( this, new System.EventArgs( ) );
		}
	}

	// アイコン画像リストの作成
	private void BuildItemImages( )
	{
		// 画像リストを初期化
		this.itemImages.Images.Clear( );
		// アイコン画像リストが作成されている場合
		if( this.smallImages != null &&
				this.largeImages != null )
		{
			// Each image is cloned, so itemImages owns copies that do not depend on the source
			// lists. Keys are the source key plus a prefix, and the two lists use different
			// prefixes so equal keys from the two lists do not collide.
			for( int smallIndex = 0; smallIndex < this.smallImages.Images.Count; smallIndex++ )
			{
				// 画像キー、画像を取得
				string smallKey = this.smallImages.Images.Keys[smallIndex];
				// 注：イメージ達がDisposeしないように注意する。
				System.Drawing.Image smallImage = (System.Drawing.Image)this.smallImages.Images[smallIndex].Clone( );
				// 画像リストに追加
				this.itemImages.Images.Add( EmbeddedStrings.LookupString( -896266453 ) + smallKey, smallImage );
			}
			// The prefix here is the one SetItemImage picks for Confirmed rows.
			for( int largeIndex = 0; largeIndex < this.largeImages.Images.Count; largeIndex++ )
			{
				// 画像キー、画像を取得
				string largeKey = this.largeImages.Images.Keys[largeIndex];
				// 注：イメージ達がDisposeしないように注意する。
				System.Drawing.Image largeImage = (System.Drawing.Image)this.largeImages.Images[largeIndex].Clone( );
				// 画像リストに追加
				this.itemImages.Images.Add( EmbeddedStrings.LookupString( -896266478 ) + largeKey, largeImage );
			}
		}
	}
	// 画像の表示方法
	private void SetItemImage( System.Windows.Forms.ListViewItem item, CategoryKind kind, string key )
	{
		// Produces the same prefixed key that BuildItemImages registered. Example: a Confirmed row
		// with key "x" gets the larger-list prefix plus "x", and every other kind gets the
		// smaller-list prefix plus "x".
		string imageKey = string.Empty;
		// 決定の場合
		if( CategoryKind.Confirmed == kind )
		{
			// Confirmed rows draw from the images that came from largeImages.
			imageKey = EmbeddedStrings.LookupString( -896266478 );
		}
		// 仮登録の場合
		else
		{
			// Every kind other than Confirmed, including the default when the stored value could
			// not be read, draws from the smallImages copies.
			imageKey = EmbeddedStrings.LookupString( -896266453 );
		}
		// 画像キーを作成
		imageKey += key;
		// リストビューアイテムに表示する画像キーを作成
		item.ImageKey = imageKey;
	}

	// 画像リストに変更があった時の表示イメージ更新処理
	private void UpdateItemImages( )
	{
		// リストビューの全部を繰り返し
		for( int index = 0; index < this.listView.Items.Count; index++ )
		{
			// 項目取得
			System.Windows.Forms.ListViewItem item = this.listView.Items[index];
			// 行データ取得
			System.Data.DataRow row = (System.Data.DataRow)item.Tag;
			// 画像キー
			string imageKey = row[PageBrowser.ImageKeyColumn].ToString( );
			// 項目に表示する画像を指定
			item.ImageKey = imageKey;
		}
	}

	// コントロールの再読込み
	internal void ReloadAll( )
	{
		// Rebuilds images and lists today's pages without resizing the title column. selectedDate
		// is neither read nor changed here.
		this.BuildItemImages( );
		this.LoadPages( System.DateTime.Today, false, false );
	}

	// リストビューの初期化
	internal void ClearItems( )
	{
		// リストビューアイテムをクリア
		this.listView.Items.Clear( );
		// ボタン管理
		this.UpdateButtonStates( );
	}

	// ドキュメントやリソースなどの後処理を実行するのに使用します
	protected override void Dispose( bool disposing )
	{
		// components holds buttonImages, itemImages and both context menus, so disposing it
		// releases them, including the images cloned into itemImages.
		if( disposing && ( components != null ) )
		{
			components.Dispose( );
		}
		base.Dispose( disposing );
	} // コンポーネント デザイナが必要とするコード。

	/// <summary>
	/// Designer-built layout. The buttonImages keys set here at indices 0 to 5 are the keys
	/// SetButtonImages and the menu items look up. Columns are title, start and end, matching the
	/// three strings LoadPages adds per row.
	/// </summary>
	private void InitializeComponent( )
	{
		this.components = new System.ComponentModel.Container( );
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( PageBrowser ) );
		this.toolStrip = new System.Windows.Forms.ToolStrip( );
		this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator( );
		this.addButton = new System.Windows.Forms.ToolStripButton( );
		this.editButton = new System.Windows.Forms.ToolStripButton( );
		this.deleteButton = new System.Windows.Forms.ToolStripButton( );
		this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator( );
		this.openFolderButton = new System.Windows.Forms.ToolStripButton( );
		this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator( );
		this.infoButton = new System.Windows.Forms.ToolStripButton( );
		this.buttonImages = new System.Windows.Forms.ImageList( this.components );
		this.contextMenu = new System.Windows.Forms.ContextMenuStrip( this.components );
		this.addMenuItem = new System.Windows.Forms.ToolStripMenuItem( );
		this.editMenuItem = new System.Windows.Forms.ToolStripMenuItem( );
		this.deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem( );
		this.menuSeparator1 = new System.Windows.Forms.ToolStripSeparator( );
		this.openFolderMenuItem = new System.Windows.Forms.ToolStripMenuItem( );
		this.menuSeparator2 = new System.Windows.Forms.ToolStripSeparator( );
		this.infoMenuItem = new System.Windows.Forms.ToolStripMenuItem( );
		this.readOnlyContextMenu = new System.Windows.Forms.ContextMenuStrip( this.components );
		this.refreshMenuItem = new System.Windows.Forms.ToolStripMenuItem( );
		this.readOnlySeparator = new System.Windows.Forms.ToolStripSeparator( );
		this.readOnlyOpenFolderMenuItem = new System.Windows.Forms.ToolStripMenuItem( );
		this.itemImages = new System.Windows.Forms.ImageList( this.components );
		this.listView = new SortableListView( );
		this.titleColumnHeader = new System.Windows.Forms.ColumnHeader( );
		this.startColumnHeader = new System.Windows.Forms.ColumnHeader( );
		this.endColumnHeader = new System.Windows.Forms.ColumnHeader( );
		this.toolStrip.SuspendLayout( );
		this.contextMenu.SuspendLayout( );
		this.readOnlyContextMenu.SuspendLayout( );
		this.SuspendLayout( );
		//
		// toolStrip
		//
		this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
		this.toolStrip.Items.AddRange( new System.Windows.Forms.ToolStripItem[] 
				{
						this.toolStripSeparator1,
						this.addButton,
						this.editButton,
						this.deleteButton,
						this.toolStripSeparator2,
						this.openFolderButton,
						this.toolStripSeparator3,
						this.infoButton
				} );
		this.toolStrip.Location = new System.Drawing.Point( 0, 0 );
		this.toolStrip.Name = EmbeddedStrings.LookupString( -896207035 );
		this.toolStrip.Size = new System.Drawing.Size( 202, 25 );
		this.toolStrip.TabIndex = 0;
		this.toolStrip.Text = EmbeddedStrings.LookupString( -896142114 );
		//
		// toolStripSeparator1
		//
		this.toolStripSeparator1.Name = EmbeddedStrings.LookupString( -896207068 );
		this.toolStripSeparator1.Size = new System.Drawing.Size( 6, 25 );
		//
		// addButton
		//
		this.addButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.addButton.Image = ( (System.Drawing.Image)( resources.GetObject( EmbeddedStrings.LookupString( -896207102 ) ) ) );
		this.addButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.addButton.Name = EmbeddedStrings.LookupString( -896206858 );
		this.addButton.Size = new System.Drawing.Size( 23, 22 );
		this.addButton.Text = EmbeddedStrings.LookupString( -896206880 );
		//
		// editButton
		//
		this.editButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.editButton.Image = ( (System.Drawing.Image)( resources.GetObject( EmbeddedStrings.LookupString( -896206867 ) ) ) );
		this.editButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.editButton.Name = EmbeddedStrings.LookupString( -896206908 );
		this.editButton.Size = new System.Drawing.Size( 23, 22 );
		this.editButton.Text = EmbeddedStrings.LookupString( -896206919 );
		//
		// deleteButton
		//
		this.deleteButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.deleteButton.Image = ( (System.Drawing.Image)( resources.GetObject( EmbeddedStrings.LookupString( -896206938 ) ) ) );
		this.deleteButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.deleteButton.Name = EmbeddedStrings.LookupString( -896206945 );
		this.deleteButton.Size = new System.Drawing.Size( 23, 22 );
		this.deleteButton.Text = EmbeddedStrings.LookupString( -896206962 );
		//
		// toolStripSeparator2
		//
		this.toolStripSeparator2.Name = EmbeddedStrings.LookupString( -896207436 );
		this.toolStripSeparator2.Size = new System.Drawing.Size( 6, 25 );
		//
		// openFolderButton
		//
		this.openFolderButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.openFolderButton.Image = ( (System.Drawing.Image)( resources.GetObject( EmbeddedStrings.LookupString( -896140730 ) ) ) );
		this.openFolderButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.openFolderButton.Name = EmbeddedStrings.LookupString( -896140739 );
		this.openFolderButton.Size = new System.Drawing.Size( 23, 22 );
		this.openFolderButton.Text = EmbeddedStrings.LookupString( -896139721 );
		//
		// toolStripSeparator3
		//
		this.toolStripSeparator3.Name = EmbeddedStrings.LookupString( -896225947 );
		this.toolStripSeparator3.Size = new System.Drawing.Size( 6, 25 );
		//
		// infoButton
		//
		this.infoButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.infoButton.Image = ( (System.Drawing.Image)( resources.GetObject( EmbeddedStrings.LookupString( -896143678 ) ) ) );
		this.infoButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.infoButton.Name = EmbeddedStrings.LookupString( -896143688 );
		this.infoButton.Size = new System.Drawing.Size( 23, 22 );
		this.infoButton.Text = EmbeddedStrings.LookupString( -896249490 );
		//
		// buttonImages
		//
		this.buttonImages.ImageStream = ( (System.Windows.Forms.ImageListStreamer)( resources.GetObject( EmbeddedStrings.LookupString( -896206164 ) ) ) );
		this.buttonImages.TransparentColor = System.Drawing.Color.Transparent;
		this.buttonImages.Images.SetKeyName( 0, EmbeddedStrings.LookupString( -896206414 ) );
		this.buttonImages.Images.SetKeyName( 1, EmbeddedStrings.LookupString( -896206408 ) );
		this.buttonImages.Images.SetKeyName( 2, EmbeddedStrings.LookupString( -896206423 ) );
		this.buttonImages.Images.SetKeyName( 3, EmbeddedStrings.LookupString( -896226779 ) );
		this.buttonImages.Images.SetKeyName( 4, EmbeddedStrings.LookupString( -896213643 ) );
		this.buttonImages.Images.SetKeyName( 5, EmbeddedStrings.LookupString( -896143796 ) );
		//
		// contextMenu
		//
		this.contextMenu.Items.AddRange( new System.Windows.Forms.ToolStripItem[] 
				{
						this.addMenuItem,
						this.editMenuItem,
						this.deleteMenuItem,
						this.menuSeparator1,
						this.openFolderMenuItem,
						this.menuSeparator2,
						this.infoMenuItem
				} );
		this.contextMenu.Name = EmbeddedStrings.LookupString( -896218391 );
		this.contextMenu.Size = new System.Drawing.Size( 221, 126 );
		//
		// addMenuItem
		//
		this.addMenuItem.Name = EmbeddedStrings.LookupString( -896207563 );
		this.addMenuItem.ShortcutKeys = ( (System.Windows.Forms.Keys)( ( System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N ) ) );
		this.addMenuItem.Size = new System.Drawing.Size( 220, 22 );
		this.addMenuItem.Text = EmbeddedStrings.LookupString( -896207577 );
		//
		// editMenuItem
		//
		this.editMenuItem.Name = EmbeddedStrings.LookupString( -896207586 );
		this.editMenuItem.ShortcutKeys = ( (System.Windows.Forms.Keys)( ( System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R ) ) );
		this.editMenuItem.Size = new System.Drawing.Size( 220, 22 );
		this.editMenuItem.Text = EmbeddedStrings.LookupString( -896207373 );
		//
		// deleteMenuItem
		//
		this.deleteMenuItem.Name = EmbeddedStrings.LookupString( -896207382 );
		this.deleteMenuItem.ShortcutKeyDisplayString = EmbeddedStrings.LookupString( -896207399 );
		this.deleteMenuItem.Size = new System.Drawing.Size( 220, 22 );
		this.deleteMenuItem.Text = EmbeddedStrings.LookupString( -896207417 );
		//
		// menuSeparator1
		//
		this.menuSeparator1.Name = EmbeddedStrings.LookupString( -896207749 );
		this.menuSeparator1.Size = new System.Drawing.Size( 217, 6 );
		//
		// openFolderMenuItem
		//
		this.openFolderMenuItem.Name = EmbeddedStrings.LookupString( -896140620 );
		this.openFolderMenuItem.ShortcutKeys = ( (System.Windows.Forms.Keys)( ( System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O ) ) );
		this.openFolderMenuItem.Size = new System.Drawing.Size( 220, 22 );
		this.openFolderMenuItem.Text = EmbeddedStrings.LookupString( -896254964 );
		//
		// menuSeparator2
		//
		this.menuSeparator2.Name = EmbeddedStrings.LookupString( -896225825 );
		this.menuSeparator2.Size = new System.Drawing.Size( 217, 6 );
		//
		// infoMenuItem
		//
		this.infoMenuItem.Name = EmbeddedStrings.LookupString( -896143700 );
		this.infoMenuItem.ShortcutKeys = ( (System.Windows.Forms.Keys)( ( System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.I ) ) );
		this.infoMenuItem.Size = new System.Drawing.Size( 220, 22 );
		this.infoMenuItem.Text = EmbeddedStrings.LookupString( -896143744 );
		//
		// readOnlyContextMenu
		//
		this.readOnlyContextMenu.Items.AddRange( new System.Windows.Forms.ToolStripItem[] 
				{
						this.refreshMenuItem,
						this.readOnlySeparator,
						this.readOnlyOpenFolderMenuItem
				} );
		this.readOnlyContextMenu.Name = EmbeddedStrings.LookupString( -896218391 );
		this.readOnlyContextMenu.Size = new System.Drawing.Size( 196, 54 );
		//
		// refreshMenuItem
		//
		this.refreshMenuItem.Name = EmbeddedStrings.LookupString( -896226604 );
		this.refreshMenuItem.ShortcutKeys = ( (System.Windows.Forms.Keys)( System.Windows.Forms.Keys.F5 ) );
		this.refreshMenuItem.Size = new System.Drawing.Size( 195, 22 );
		this.refreshMenuItem.Text = EmbeddedStrings.LookupString( -896226620 );
		//
		// readOnlySeparator
		//
		this.readOnlySeparator.Name = EmbeddedStrings.LookupString( -896208312 );
		this.readOnlySeparator.Size = new System.Drawing.Size( 192, 6 );
		//
		// readOnlyOpenFolderMenuItem
		//
		this.readOnlyOpenFolderMenuItem.Name = EmbeddedStrings.LookupString( -896143515 );
		this.readOnlyOpenFolderMenuItem.ShortcutKeys = ( (System.Windows.Forms.Keys)( ( System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O ) ) );
		this.readOnlyOpenFolderMenuItem.Size = new System.Drawing.Size( 195, 22 );
		this.readOnlyOpenFolderMenuItem.Text = EmbeddedStrings.LookupString( -896254964 );
		//
		// itemImages
		//
		this.itemImages.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
		this.itemImages.ImageSize = new System.Drawing.Size( 16, 16 );
		this.itemImages.TransparentColor = System.Drawing.Color.Transparent;
		//
		// listView
		//
		this.listView.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] 
				{
						this.titleColumnHeader,
						this.startColumnHeader,
						this.endColumnHeader
				} );
		this.listView.FullRowSelect = true;
		this.listView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
		this.listView.HideSelection = false;
		this.listView.Location = new System.Drawing.Point( 4, 32 );
		this.listView.SetColumnWidth( 70 );
		this.listView.MultiSelect = false;
		this.listView.Name = EmbeddedStrings.LookupString( -896143550 );
		this.listView.Size = new System.Drawing.Size( 192, 132 );
		this.listView.TabIndex = 1;
		this.listView.UseCompatibleStateImageBehavior = false;
		this.listView.View = System.Windows.Forms.View.Details;
		//
		// titleColumnHeader
		//
		this.titleColumnHeader.Text = EmbeddedStrings.LookupString( -896143568 );
		//
		// startColumnHeader
		//
		this.startColumnHeader.Text = EmbeddedStrings.LookupString( -896143555 );
		this.startColumnHeader.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		this.startColumnHeader.Width = 70;
		//
		// endColumnHeader
		//
		this.endColumnHeader.Text = EmbeddedStrings.LookupString( -896143570 );
		this.endColumnHeader.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		this.endColumnHeader.Width = 70;
		//
		// PageBrowser
		//
		this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add( this.listView );
		this.Controls.Add( this.toolStrip );
		this.Name = EmbeddedStrings.LookupString( -896143585 );
		this.Size = new System.Drawing.Size( 202, 175 );
		this.toolStrip.ResumeLayout( false );
		this.toolStrip.PerformLayout( );
		this.contextMenu.ResumeLayout( false );
		this.readOnlyContextMenu.ResumeLayout( false );
		this.ResumeLayout( false );
		this.PerformLayout( );
	}

	/// <summary>
	/// Edit-mode constructor: fills the control, attaches the edit context menu, enables label
	/// editing and wires every command and list event. It wires the same set as the false branch of
	/// the other constructor.
	/// </summary>
	public PageBrowser( )
	{
		// インスタンスが生成されたときの処理
		this.InitializeComponent( );
		// Docking is set after InitializeComponent, so the designer's fixed location and size are
		// overridden at run time.
		this.listView.Dock = System.Windows.Forms.DockStyle.Fill;
		this.listView.ContextMenuStrip = this.contextMenu;
		this.listView.LabelEdit = true;
		// Items look up their ImageKey in itemImages, which BuildItemImages fills.
		this.listView.SmallImageList = this.itemImages;
		this.addMenuItem.Click += new System.EventHandler( this.AddButton_Click );
		this.editMenuItem.Click += new System.EventHandler( this.EditButton_Click );
		this.deleteMenuItem.Click += new System.EventHandler( this.DeleteButton_Click );
		this.openFolderMenuItem.Click += new System.EventHandler( this.OpenFolderButton_Click );
		this.infoMenuItem.Click += new System.EventHandler( this.InfoButton_Click );
		this.addButton.Click += new System.EventHandler( this.AddButton_Click );
		this.editButton.Click += new System.EventHandler( this.EditButton_Click );
		this.deleteButton.Click += new System.EventHandler( this.DeleteButton_Click );
		this.openFolderButton.Click += new System.EventHandler( this.OpenFolderButton_Click );
		this.infoButton.Click += new System.EventHandler( this.InfoButton_Click );
		// The list raises item-enter, delete and rename through its own registration methods
		// rather than standard events.
		this.listView.AddItemEnterHandler( new EntryEventHandler( this.ListView_ItemEnter ) );
		this.listView.AddDeleteHandler( new EntryEventHandler( this.ListView_DeleteItem ) );
		this.listView.AddRenameHandler( new EntryEventHandler( this.ListView_RenameItem ) );
		this.listView.SelectedIndexChanged += new System.EventHandler( this.ListView_SelectedIndexChanged );
		this.listView.BeforeLabelEdit += new LabelEditEventHandler( this.ListView_BeforeLabelEdit );
		this.listView.AfterLabelEdit += new LabelEditEventHandler( this.ListView_AfterLabelEdit );
		this.Load += new System.EventHandler( this.PageBrowser_Load );
		// Edit mode, so item activation opens the edit dialog.
		this.readOnlyMode = false;
	}

	/// <summary>
	/// readOnly must be stored before any handler runs, because Load and the list handlers branch
	/// on it.
	/// </summary>
	public PageBrowser( bool readOnly )
	{
		// インスタンスが生成されたときの処理
		this.InitializeComponent( );
		// 読み込み専用モードを保持
		this.readOnlyMode = readOnly;
		this.listView.Dock = System.Windows.Forms.DockStyle.Fill;
		this.listView.SmallImageList = this.itemImages;
		// 読み込みモードの場合
		if( readOnly )
		{
			// ツールストリップを最初から非表示に
			this.toolStrip.Visible = false;
			// In read-only mode only the refresh and open-folder menu is attached. LabelEdit stays
			// off, and no add, edit, delete or rename handlers are wired.
			this.listView.ContextMenuStrip = this.readOnlyContextMenu;
			this.refreshMenuItem.Click += new System.EventHandler( this.RefreshMenuItem_Click );
			this.readOnlyOpenFolderMenuItem.Click += new System.EventHandler( this.OpenFolderButton_Click );
			this.listView.AddItemEnterHandler( new EntryEventHandler( this.ListView_ItemEnter ) );
			this.listView.SelectedIndexChanged += new System.EventHandler( this.ListView_SelectedIndexChanged );
			// Mouse moves are forwarded only in read-only mode.
			this.listView.MouseMove += new System.Windows.Forms.MouseEventHandler( this.ListView_MouseMove );
		}
		// 編集モードの場合
		else
		{
			// Same wiring as the parameterless constructor.
			this.listView.ContextMenuStrip = this.contextMenu;
			this.listView.LabelEdit = true;
			this.addMenuItem.Click += new System.EventHandler( this.AddButton_Click );
			this.editMenuItem.Click += new System.EventHandler( this.EditButton_Click );
			this.deleteMenuItem.Click += new System.EventHandler( this.DeleteButton_Click );
			this.openFolderMenuItem.Click += new System.EventHandler( this.OpenFolderButton_Click );
			this.infoMenuItem.Click += new System.EventHandler( this.InfoButton_Click );
			this.addButton.Click += new System.EventHandler( this.AddButton_Click );
			this.editButton.Click += new System.EventHandler( this.EditButton_Click );
			this.deleteButton.Click += new System.EventHandler( this.DeleteButton_Click );
			this.openFolderButton.Click += new System.EventHandler( this.OpenFolderButton_Click );
			this.infoButton.Click += new System.EventHandler( this.InfoButton_Click );
			this.listView.AddItemEnterHandler( new EntryEventHandler( this.ListView_ItemEnter ) );
			this.listView.AddDeleteHandler( new EntryEventHandler( this.ListView_DeleteItem ) );
			this.listView.AddRenameHandler( new EntryEventHandler( this.ListView_RenameItem ) );
			this.listView.SelectedIndexChanged += new System.EventHandler( this.ListView_SelectedIndexChanged );
			this.listView.BeforeLabelEdit += new LabelEditEventHandler( this.ListView_BeforeLabelEdit );
			this.listView.AfterLabelEdit += new LabelEditEventHandler( this.ListView_AfterLabelEdit );
		}
		// Load is wired in both modes; PageBrowser_Load checks readOnlyMode itself.
		this.Load += new System.EventHandler( this.PageBrowser_Load );
	}

	/// <summary>
	/// Container that owns the non-control components created in InitializeComponent, released in
	/// Dispose.
	/// </summary>
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.ToolStrip toolStrip;
	private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
	private System.Windows.Forms.ToolStripButton addButton;
	private System.Windows.Forms.ToolStripButton editButton;
	private System.Windows.Forms.ToolStripButton deleteButton;
	/// <summary>
	/// Sortable list that adds AddRow, RemoveItem and the item-enter, delete and rename handler
	/// registrations used in this control.
	/// </summary>
	private SortableListView listView;
	private System.Windows.Forms.ColumnHeader titleColumnHeader;
	private System.Windows.Forms.ColumnHeader startColumnHeader;
	private System.Windows.Forms.ColumnHeader endColumnHeader;
	/// <summary>
	/// Designer-loaded button icons, looked up by key in SetButtonImages.
	/// </summary>
	private System.Windows.Forms.ImageList buttonImages;
	private System.Windows.Forms.ContextMenuStrip contextMenu;
	private System.Windows.Forms.ToolStripMenuItem addMenuItem;
	private System.Windows.Forms.ToolStripMenuItem editMenuItem;
	private System.Windows.Forms.ToolStripMenuItem deleteMenuItem;
	private System.Windows.Forms.ContextMenuStrip readOnlyContextMenu;
	private System.Windows.Forms.ToolStripMenuItem refreshMenuItem;
	/// <summary>
	/// Merged, prefix-keyed icon list shown by list items. BuildItemImages rebuilds it from
	/// smallImages and largeImages.
	/// </summary>
	private System.Windows.Forms.ImageList itemImages;
	private System.Windows.Forms.ToolStripSeparator menuSeparator1;
	private System.Windows.Forms.ToolStripMenuItem openFolderMenuItem;
	private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
	private System.Windows.Forms.ToolStripButton openFolderButton;
	private System.Windows.Forms.ToolStripSeparator readOnlySeparator;
	private System.Windows.Forms.ToolStripMenuItem readOnlyOpenFolderMenuItem;
	private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
	private System.Windows.Forms.ToolStripButton infoButton;
	private System.Windows.Forms.ToolStripSeparator menuSeparator2;
	private System.Windows.Forms.ToolStripMenuItem infoMenuItem;
}
