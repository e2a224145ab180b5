/// <summary>
/// 画像付きテキスト項目リスト。
/// </summary>
public sealed class FileListView2 : System.Windows.Forms.UserControl {

	#region フィールド

	/// <summary>
	/// Owns the components registered with it, namely contextMenu and icons, which are both created
	/// with this container in InitializeComponent; Dispose disposes it with disposing true.
	/// </summary>
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.ToolStrip toolStrip;
	private System.Windows.Forms.ToolStripButton addButton;
	private System.Windows.Forms.ToolStripButton removeButton;
	private System.Windows.Forms.ToolStripSeparator toolSeparator1;
	private System.Windows.Forms.ToolStripButton moveUpButton;
	private System.Windows.Forms.ToolStripButton moveDownButton;
	private System.Windows.Forms.ToolStripSeparator toolSeparator2;
	private System.Windows.Forms.ToolStripDropDownButton sortDropDownButton;
	private System.Windows.Forms.ToolStripMenuItem sortAscendingButtonItem;
	private System.Windows.Forms.ToolStripMenuItem sortDescendingButtonItem;
	private System.Windows.Forms.ContextMenuStrip contextMenu;
	private System.Windows.Forms.ToolStripMenuItem addMenuItem;
	private System.Windows.Forms.ToolStripMenuItem removeMenuItem;
	private System.Windows.Forms.ToolStripSeparator menuSeparator1;
	private System.Windows.Forms.ToolStripMenuItem moveUpMenuItem;
	private System.Windows.Forms.ToolStripMenuItem moveDownMenuItem;
	private System.Windows.Forms.ToolStripSeparator menuSeparator2;
	private System.Windows.Forms.ToolStripMenuItem sortMenuItem;
	private System.Windows.Forms.ToolStripMenuItem sortAscendingMenuItem;
	private System.Windows.Forms.ToolStripMenuItem sortDescendingMenuItem;
	/// <summary>
	/// Every item that LoadItems, AddItem or AddFileItem adds carries its System.Data.DataRow in
	/// Tag. UpdateOrder, RefreshImageKeys, EditItem and RemoveItem cast Tag straight back to
	/// DataRow, so an item added with any other Tag makes them throw.
	/// </summary>
	private DataListView listView;
	private System.Windows.Forms.ColumnHeader columnHeader;
	private System.Windows.Forms.ToolStripButton editButton;
	private System.Windows.Forms.ToolStripMenuItem editMenuItem;
	private System.Windows.Forms.ToolStripSeparator leftSeparator;
	private System.Windows.Forms.ToolStripSeparator rightSeparator;
	/// <summary>
	/// The header caption is where the path is kept: SetPath writes to it, and GetPath reads it
	/// back into the path field.
	/// </summary>
	private SectionHeader header;
	/// <summary>
	/// Designer-loaded icons for the menus and tool buttons, found by the key names given to them
	/// in InitializeComponent. It is separate from imageList, which holds the per-item pictures.
	/// </summary>
	private System.Windows.Forms.ImageList icons;
	private System.Windows.Forms.ToolStripButton moveTopButton;
	private System.Windows.Forms.ToolStripButton moveBottomButton;
	private System.Windows.Forms.ToolStripMenuItem moveTopMenuItem;
	private System.Windows.Forms.ToolStripMenuItem moveBottomMenuItem;

	/// <summary>
	/// 項目削除時のイベントリスナ。
	/// </summary>
	private ArchiveEventHandler itemRemoved;
	/// <summary>
	/// データソース。
	/// </summary>
	private System.Data.DataTable itemTable;
	/// <summary>
	/// 項目の画像リスト。
	/// </summary>
	private System.Windows.Forms.ImageList imageList;
	/// <summary>
	/// 並べ替え処理中か。
	/// </summary>
	private bool isReloading;
	/// <summary>
	/// データ交換ファイル名。
	/// </summary>
	private string path;
	/// <summary>
	/// 左区切りの表示。
	/// </summary>
	private bool showLeftSeparator;
	/// <summary>
	/// 右区切りの表示。
	/// </summary>
	private bool showRightSeparator;
	/// <summary>
	/// 内容が変更された。
	/// </summary>
	private bool isDirty;
	/// <summary>
	/// 読み取り専用か。
	/// </summary>
	private bool isReadOnly;
	/// <summary>
	/// プログレバー。
	/// </summary>
	private System.Windows.Forms.ToolStripProgressBar progressBar;
	/// <summary>
	/// ドロップを受け入れるか。
	/// </summary>
	private bool canDrop;
	/// <summary>
	/// ドラッグされた項目。
	/// </summary>
	private string[] droppedItems;

	#endregion

	/// <summary>
	/// コンストラクタ。
	/// </summary>
	/// <remarks>
	/// タイトル、タイトル・イメージ、読込みと書込み
	/// リストビューのバックカラー、イメージ
	/// </remarks>
	public FileListView2() {

		//
		// UserControl の設定
		//

		// 透過色：サポートする
		this.SetStyle(System.Windows.Forms.ControlStyles.SupportsTransparentBackColor, true);
		// ユーザーペイント：カスタム背景の描画
		this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);
		// コントロールのサイズ変更：再描画
		this.SetStyle(System.Windows.Forms.ControlStyles.ResizeRedraw, true);
		// ダブルバッファ
		this.SetStyle( System.Windows.Forms.ControlStyles.DoubleBuffer, true );
		// WM_PAINT メッセージの受け取り
		this.SetStyle( System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true );

		// Must run before the wiring below, because every toolbar, menu and list field used there
		// is created inside InitializeComponent.
		this.InitializeComponent();


		//
		// ContextMenuStrip の Opening イベントの捕捉
		//
		// 右クリックで表示されるコンテキストメニューを表示前に、
		// メニュー項目の有効、無効の切り替え設定。
		this.contextMenu.Opening
			+= new System.ComponentModel.CancelEventHandler( this.ContextMenu_Opening );


		//
		// ListView の設定
		//

		// コントロール全体に表示
		this.listView.Dock = System.Windows.Forms.DockStyle.Fill;
		// ヘッダー表示：非表示
		this.listView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
		// 行選択方式：行選択
		this.listView.FullRowSelect = true;
		// コンテキストメニュー
		this.listView.ContextMenuStrip = this.contextMenu;
		// ドラッグ＆ドロップ：有効
		this.listView.AllowDrop = true;
		// 項目の実行時
		this.listView.AddItemActivatedHandler( new HyperlinkEventHandler( this.ListView_ItemActivated ) );
		// 項目の削除時
		this.listView.AddItemDeletedHandler( new ElementEventHandler( this.ListView_ItemDeleted ) );
		// ラベル編集終了
		this.listView.AfterLabelEdit
			+= new System.Windows.Forms.LabelEditEventHandler( this.ListView_AfterLabelEdit );
		// 選択が変更された
		this.listView.SelectedIndexChanged
			+= new System.EventHandler( this.ListView_SelectedIndexChanged );


		//
		// ToolStripMenuItem クリック
		//
		// 新規作成
		this.addMenuItem.Click += new System.EventHandler( this.AddButton_Click );
		// 名称変更
		this.editMenuItem.Click += new System.EventHandler( this.EditButton_Click );
		// 削除
		this.removeMenuItem.Click += new System.EventHandler( this.RemoveButton_Click );
		// 一つ上に移動
		this.moveUpMenuItem.Click += new System.EventHandler( this.MoveUpButton_Click );
		// 一つ下に移動
		this.moveDownMenuItem.Click += new System.EventHandler( this.MoveDownButton_Click );
		// 昇順ソート
		this.sortAscendingMenuItem.Click += new System.EventHandler( this.SortAscendingButton_Click );
		// 降順ソート
		this.sortDescendingMenuItem.Click += new System.EventHandler( this.SortDescendingButton_Click );


		//
		// ToolBar クリック
		//
		// 新規作成
		this.addButton.Click += new System.EventHandler( this.AddButton_Click );
		// 名称変更
		this.editButton.Click += new System.EventHandler( this.EditButton_Click );
		// 削除
		this.removeButton.Click += new System.EventHandler( this.RemoveButton_Click );
		// 一つ上に移動
		this.moveUpButton.Click += new System.EventHandler( this.MoveUpButton_Click );
		// 一つ下に移動
		this.moveDownButton.Click += new System.EventHandler( this.MoveDownButton_Click );
		// 昇順ソート
		this.sortAscendingButtonItem.Click += new System.EventHandler( this.SortAscendingButton_Click );
		// 降順ソート
		this.sortDescendingButtonItem.Click += new System.EventHandler( this.SortDescendingButton_Click );

		//
		// 先頭・末尾へ移動
		//
		this.moveTopMenuItem.Click += new System.EventHandler( this.MoveTopButton_Click );
		// The top and bottom moves are wired to the same handlers from both the context menu and
		// the toolbar, like the other commands above, so each action has exactly one code path.
		this.moveBottomMenuItem.Click += new System.EventHandler( this.MoveBottomButton_Click );
		this.moveTopButton.Click += new System.EventHandler( this.MoveTopButton_Click );
		this.moveBottomButton.Click += new System.EventHandler( this.MoveBottomButton_Click );


		// 読込み時
		this.Load += new System.EventHandler( this.FileListView2_Load );

		// 初期値
		this.isReloading = false;
		// Uses the same looked-up string that InitializeComponent already gave the header caption,
		// so the field and the caption agree from the start.
		this.path = EmbeddedStrings.LookupString( -896249021 );
		this.header.Caption(this.path);
		// These setters set the separators' Visible property as well as the flags, so they can
		// only run after InitializeComponent.
		this.SetShowLeftSeparator( true );
		this.SetShowRightSeparator( false );
		// Starts clean and editable. SetReadOnly is the only place that changes isReadOnly later.
		this.isDirty = false;
		this.isReadOnly = false;
	}

	/// <summary>
	/// データ項目：ID。
	/// </summary>
	internal static readonly string IdColumn = EmbeddedStrings.LookupString( -896206526 );
	/// <summary>
	/// データ項目：名称。
	/// </summary>
	internal static readonly string TitleColumn = EmbeddedStrings.LookupString( -896206348 );
	/// <summary>
	/// データ項目：番号。
	/// </summary>
	internal static readonly string OrderColumn = EmbeddedStrings.LookupString( -896206356 );
	/// <summary>
	/// データ項目：画像識別名。
	/// </summary>
	internal static readonly string ImageKeyColumn = EmbeddedStrings.LookupString( -896213974 );
	/// <summary>
	/// データ項目：画像。
	/// </summary>
	internal static readonly string HashColumn = EmbeddedStrings.LookupString( -896231428 );

	#region Disposable パターン実装

	/// <summary>
	/// 使用したすべてのリソースをクリーンアップします。
	/// </summary>
	/// <param name="disposing">マネージアンマネージの両方のリソースを破棄する場合は true、Close メソッドから呼び出されたマネージリソースのみ破棄する場合は false を指定します。</param>
	protected override void Dispose(bool disposing) {
		// Only the container's components are disposed here. The controls added to Controls are
		// handled by base.Dispose.
		if(disposing && (components != null)) {
			components.Dispose();
		}
		// Runs on both paths so the base control always releases its handle and its child
		// controls.
		base.Dispose(disposing);
	}

	#endregion

	// 画面デザイナ サポート メソッド。
	// コード エディタを使用してこのメソッドのコードを変更しないこと。
	private void InitializeComponent() {
		//
		// コンポーネントの作成
		//
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources
			= new System.ComponentModel.ComponentResourceManager(typeof(FileListView2));

		// 項目リスト
		//
		// ツールメニュー
		this.toolStrip = new System.Windows.Forms.ToolStrip();
		this.leftSeparator = new System.Windows.Forms.ToolStripSeparator();
		this.addButton = new System.Windows.Forms.ToolStripButton();
		this.editButton = new System.Windows.Forms.ToolStripButton();
		this.removeButton = new System.Windows.Forms.ToolStripButton();
		this.toolSeparator1 = new System.Windows.Forms.ToolStripSeparator();
		//
		this.moveTopButton = new System.Windows.Forms.ToolStripButton();
		this.moveUpButton = new System.Windows.Forms.ToolStripButton();
		this.moveDownButton = new System.Windows.Forms.ToolStripButton();
		this.moveBottomButton = new System.Windows.Forms.ToolStripButton();
		this.toolSeparator2 = new System.Windows.Forms.ToolStripSeparator();
		//
		this.sortDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
		this.sortAscendingButtonItem = new System.Windows.Forms.ToolStripMenuItem();
		this.sortDescendingButtonItem = new System.Windows.Forms.ToolStripMenuItem();
		this.rightSeparator = new System.Windows.Forms.ToolStripSeparator();
		//
		// コンテキストメニュー
		this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
		this.addMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.editMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.removeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.menuSeparator1 = new System.Windows.Forms.ToolStripSeparator();
		//
		this.moveTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		//
		this.moveUpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.moveDownMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		//
		this.moveBottomMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.menuSeparator2 = new System.Windows.Forms.ToolStripSeparator();
		//
		this.sortMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.sortAscendingMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.sortDescendingMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		//
		// イメージリスト
		this.icons = new System.Windows.Forms.ImageList(this.components);
		// リストビュー
		this.listView = new DataListView();
		this.columnHeader = new System.Windows.Forms.ColumnHeader();
		// 状態バー
		this.header = new SectionHeader();
		this.toolStrip.SuspendLayout();
		this.contextMenu.SuspendLayout();
		this.SuspendLayout();


		// 項目リスト仕様
		//
		// ツールメニュー
		this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
		this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
		   this.leftSeparator,
		   this.addButton,
		   this.editButton,
		   this.removeButton,
		   this.toolSeparator1,
		   this.moveTopButton,
		   this.moveUpButton,
		   this.moveDownButton,
		   this.moveBottomButton,
		   this.toolSeparator2,
		   this.sortDropDownButton,
		   this.rightSeparator});
		this.toolStrip.Location = new System.Drawing.Point(0, 24);
		this.toolStrip.Name = EmbeddedStrings.LookupString( -896207035 );
		this.toolStrip.Size = new System.Drawing.Size(253, 25);
		this.toolStrip.TabIndex = 0;
		this.toolStrip.Text = EmbeddedStrings.LookupString( -896207035 );
		//
		this.leftSeparator.Name = EmbeddedStrings.LookupString( -896217612 );
		this.leftSeparator.Size = new System.Drawing.Size(6, 25);
		//
		this.addButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.addButton.Image = ( (System.Drawing.Image) ( resources.GetObject( EmbeddedStrings.LookupString( -896207102 ) ) ) );
		this.addButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.addButton.Name = EmbeddedStrings.LookupString( -896206858 );
		this.addButton.Size = new System.Drawing.Size(23, 22);
		this.addButton.Text = EmbeddedStrings.LookupString( -896206880 );
		this.editButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.editButton.Image = ( (System.Drawing.Image) ( resources.GetObject( EmbeddedStrings.LookupString( -896206867 ) ) ) );
		this.editButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.editButton.Name = EmbeddedStrings.LookupString( -896206908 );
		this.editButton.Size = new System.Drawing.Size(23, 22);
		this.editButton.Text = EmbeddedStrings.LookupString( -896206919 );
		this.removeButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.removeButton.Image = ( (System.Drawing.Image) ( resources.GetObject( EmbeddedStrings.LookupString( -896206938 ) ) ) );
		this.removeButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.removeButton.Name = EmbeddedStrings.LookupString( -896206945 );
		this.removeButton.Size = new System.Drawing.Size(23, 22);
		this.removeButton.Text = EmbeddedStrings.LookupString( -896206962 );
		this.toolSeparator1.Name = EmbeddedStrings.LookupString( -896237223 );
		this.toolSeparator1.Size = new System.Drawing.Size(6, 25);
		//
		this.moveTopButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.moveTopButton.Image = ( (System.Drawing.Image) ( resources.GetObject( EmbeddedStrings.LookupString( -896248855 ) ) ) );
		this.moveTopButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.moveTopButton.Name = EmbeddedStrings.LookupString( -896248867 );
		this.moveTopButton.Size = new System.Drawing.Size(23, 22);
		this.moveTopButton.Text = EmbeddedStrings.LookupString( -896248881 );
		this.moveUpButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.moveUpButton.Image = ( (System.Drawing.Image) ( resources.GetObject( EmbeddedStrings.LookupString( -896217641 ) ) ) );
		this.moveUpButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.moveUpButton.Name = EmbeddedStrings.LookupString( -896217660 );
		this.moveUpButton.Size = new System.Drawing.Size(23, 22);
		this.moveUpButton.Text = EmbeddedStrings.LookupString( -896217673 );
		this.moveDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.moveDownButton.Image = ( (System.Drawing.Image) ( resources.GetObject( EmbeddedStrings.LookupString( -896217696 ) ) ) );
		this.moveDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.moveDownButton.Name = EmbeddedStrings.LookupString( -896217701 );
		this.moveDownButton.Size = new System.Drawing.Size(23, 22);
		this.moveDownButton.Text = EmbeddedStrings.LookupString( -896217724 );
		this.moveBottomButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.moveBottomButton.Image = ( (System.Drawing.Image) ( resources.GetObject( EmbeddedStrings.LookupString( -896248928 ) ) ) );
		this.moveBottomButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.moveBottomButton.Name = EmbeddedStrings.LookupString( -896248935 );
		this.moveBottomButton.Size = new System.Drawing.Size(23, 22);
		this.moveBottomButton.Text = EmbeddedStrings.LookupString( -896248952 );
		this.toolSeparator2.Name = EmbeddedStrings.LookupString( -896207749 );
		this.toolSeparator2.Size = new System.Drawing.Size(6, 25);
		//
		this.sortDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.sortDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
		   this.sortAscendingButtonItem,
		   this.sortDescendingButtonItem});
		this.sortDropDownButton.Image = ( (System.Drawing.Image) ( resources.GetObject( EmbeddedStrings.LookupString( -896218507 ) ) ) );
		this.sortDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.sortDropDownButton.Name = EmbeddedStrings.LookupString( -896218520 );
		this.sortDropDownButton.Size = new System.Drawing.Size(29, 22);
		this.sortDropDownButton.Text = EmbeddedStrings.LookupString( -896218535 );
		this.sortAscendingButtonItem.Name = EmbeddedStrings.LookupString( -896218550 );
		this.sortAscendingButtonItem.Size = new System.Drawing.Size(110, 22);
		this.sortAscendingButtonItem.Text = EmbeddedStrings.LookupString( -896218572 );
		this.sortDescendingButtonItem.Name = EmbeddedStrings.LookupString( -896218583 );
		this.sortDescendingButtonItem.Size = new System.Drawing.Size(110, 22);
		this.sortDescendingButtonItem.Text = EmbeddedStrings.LookupString( -896218598 );
		this.rightSeparator.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
		this.rightSeparator.Name = EmbeddedStrings.LookupString( -896218609 );
		this.rightSeparator.Size = new System.Drawing.Size(6, 25);
		//
		this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
		   this.addMenuItem,
		   this.editMenuItem,
		   this.removeMenuItem,
		   this.menuSeparator1,
		   this.moveTopMenuItem,
		   this.moveUpMenuItem,
		   this.moveDownMenuItem,
		   this.moveBottomMenuItem,
		   this.menuSeparator2,
		   this.sortMenuItem});
		this.contextMenu.Name = EmbeddedStrings.LookupString( -896218391 );
		this.contextMenu.Size = new System.Drawing.Size(191, 192);
		this.addMenuItem.Name = EmbeddedStrings.LookupString( -896207563 );
		this.addMenuItem.ShortcutKeys = (( (System.Windows.Forms.Keys) ( ( System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control ) ) ));
		this.addMenuItem.Size = new System.Drawing.Size(190, 22);
		this.addMenuItem.Text = EmbeddedStrings.LookupString( -896218426 );
		this.editMenuItem.Name = EmbeddedStrings.LookupString( -896207586 );
		this.editMenuItem.ShortcutKeys = (( (System.Windows.Forms.Keys) ( ( System.Windows.Forms.Keys.R | System.Windows.Forms.Keys.Control ) ) ));
		this.editMenuItem.Size = new System.Drawing.Size(190, 22);
		this.editMenuItem.Text = EmbeddedStrings.LookupString( -896221798 );
		this.removeMenuItem.Name = EmbeddedStrings.LookupString( -896207382 );
		this.removeMenuItem.ShortcutKeyDisplayString = EmbeddedStrings.LookupString( -896207399 );
		this.removeMenuItem.Size = new System.Drawing.Size(190, 22);
		this.removeMenuItem.Text = EmbeddedStrings.LookupString( -896207417 );
		this.menuSeparator1.Name = EmbeddedStrings.LookupString( -896249759 );
		this.menuSeparator1.Size = new System.Drawing.Size(187, 6);
		this.moveTopMenuItem.Name = EmbeddedStrings.LookupString( -896249763 );
		this.moveTopMenuItem.Size = new System.Drawing.Size(190, 22);
		this.moveTopMenuItem.Text = EmbeddedStrings.LookupString( -896249777 );
		this.moveUpMenuItem.Name = EmbeddedStrings.LookupString( -896218474 );
		this.moveUpMenuItem.ShortcutKeys = (( (System.Windows.Forms.Keys) ( ( ( ( System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.MButton )
			| System.Windows.Forms.Keys.Space )
			| System.Windows.Forms.Keys.Control ) ) ));
		this.moveUpMenuItem.Size = new System.Drawing.Size(190, 22);
		this.moveUpMenuItem.Text = EmbeddedStrings.LookupString( -896218495 );
		this.moveDownMenuItem.Name = EmbeddedStrings.LookupString( -896218246 );
		this.moveDownMenuItem.ShortcutKeys = (( (System.Windows.Forms.Keys) ( ( ( System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Space )
			| System.Windows.Forms.Keys.Control ) ) ));
		this.moveDownMenuItem.Size = new System.Drawing.Size(190, 22);
		this.moveDownMenuItem.Text = EmbeddedStrings.LookupString( -896218261 );
		this.moveBottomMenuItem.Name = EmbeddedStrings.LookupString( -896249824 );
		this.moveBottomMenuItem.Size = new System.Drawing.Size(190, 22);
		this.moveBottomMenuItem.Text = EmbeddedStrings.LookupString( -896249833 );
		this.menuSeparator2.Name = EmbeddedStrings.LookupString( -896218276 );
		this.menuSeparator2.Size = new System.Drawing.Size(187, 6);
		this.sortMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
		   this.sortAscendingMenuItem,
		   this.sortDescendingMenuItem});
		this.sortMenuItem.Name = EmbeddedStrings.LookupString( -896218305 );
		this.sortMenuItem.Size = new System.Drawing.Size(190, 22);
		this.sortMenuItem.Text = EmbeddedStrings.LookupString( -896218328 );
		this.sortAscendingMenuItem.Name = EmbeddedStrings.LookupString( -896218367 );
		this.sortAscendingMenuItem.Size = new System.Drawing.Size(110, 22);
		this.sortAscendingMenuItem.Text = EmbeddedStrings.LookupString( -896218572 );
		this.sortDescendingMenuItem.Name = EmbeddedStrings.LookupString( -896218121 );
		this.sortDescendingMenuItem.Size = new System.Drawing.Size(110, 22);
		this.sortDescendingMenuItem.Text = EmbeddedStrings.LookupString( -896218598 );
		//
		this.icons.ImageStream = ( (System.Windows.Forms.ImageListStreamer) ( resources.GetObject( EmbeddedStrings.LookupString( -896240915 ) ) ) );
		this.icons.TransparentColor = System.Drawing.Color.Transparent;
		this.icons.Images.SetKeyName(0, EmbeddedStrings.LookupString( -896206414 ) );
		this.icons.Images.SetKeyName(1, EmbeddedStrings.LookupString( -896206408 ) );
		this.icons.Images.SetKeyName(2, EmbeddedStrings.LookupString( -896206423 ) );
		this.icons.Images.SetKeyName(3, EmbeddedStrings.LookupString( -896208593 ) );
		this.icons.Images.SetKeyName(4, EmbeddedStrings.LookupString( -896208618 ) );
		this.icons.Images.SetKeyName(5, EmbeddedStrings.LookupString( -896208637 ) );
		this.icons.Images.SetKeyName(6, EmbeddedStrings.LookupString( -896208632 ) );
		this.icons.Images.SetKeyName(7, EmbeddedStrings.LookupString( -896208390 ) );
		this.icons.Images.SetKeyName(8, EmbeddedStrings.LookupString( -896225123 ) );
		this.icons.Images.SetKeyName(9, EmbeddedStrings.LookupString( -896233828 ) );
		this.icons.Images.SetKeyName(10, EmbeddedStrings.LookupString( -896233846 ) );
		// リストビュー
		this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
		   this.columnHeader});
		this.listView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
		this.listView.HideSelection = false;
		this.listView.LabelEdit = true;
		this.listView.Location = new System.Drawing.Point(4, 52);
		this.listView.MultiSelect = false;
		this.listView.Name = EmbeddedStrings.LookupString( -896208211 );
		this.listView.Size = new System.Drawing.Size(188, 120);
		this.listView.TabIndex = 3;
		this.listView.UseCompatibleStateImageBehavior = false;
		this.listView.View = System.Windows.Forms.View.Details;
		this.columnHeader.Text = EmbeddedStrings.LookupString( -896210432 );
		this.header.BackColor = System.Drawing.Color.SlateGray;
		this.header.Dock = System.Windows.Forms.DockStyle.Top;
		this.header.ForeColor = System.Drawing.Color.White;
		this.header.Location = new System.Drawing.Point(0, 0);
		this.header.Name = EmbeddedStrings.LookupString( -896208085 );
		this.header.BottomLineVisible(true);
		this.header.LeftBorderVisible(true);
		this.header.RightBorderVisible(true);
		this.header.Size = new System.Drawing.Size(253, 24);
		this.header.TabIndex = 0;
		this.header.TabStop = false;
		this.header.Caption(EmbeddedStrings.LookupString( -896249021 ));

		// 項目リストへの追加
		//
		// 画面要素
		//
		this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 12.0F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.listView);
		this.Controls.Add(this.toolStrip);
		this.Controls.Add(this.header);
		this.Name = EmbeddedStrings.LookupString( -896249842 );
		this.Size = new System.Drawing.Size(253, 202);
		//
		this.toolStrip.ResumeLayout(false);
		this.toolStrip.PerformLayout();
		this.contextMenu.ResumeLayout(false);
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	#region 起動・終了時の処理

	/// <summary>
	///  項目削除時のイベントリスナを添付する。
	/// </summary>
	/// <param name="value">添付するイベントリスナ。</param>
	internal void AddRemovedHandler(ArchiveEventHandler value) {
		// Adds a listener without a lock: it reads the current delegate, builds the combined one,
		// and swaps it in only if the field still holds what was read.
		ArchiveEventHandler oldValue = this.itemRemoved;
		for (;;) {
			// Delegate.Combine with a null first argument returns value itself, so the first
			// listener needs no special case.
			ArchiveEventHandler newValue = (ArchiveEventHandler)System.Delegate.Combine( oldValue, value );
			// CompareExchange stores newValue only when the field still equals oldValue, and it
			// always returns what the field held before the call.
			ArchiveEventHandler returnedValue = System.Threading.Interlocked.CompareExchange( ref this.itemRemoved, newValue, oldValue );
			// Reference equality means no other thread replaced the delegate in between, so the
			// swap took effect.
			if ((object)returnedValue == (object)oldValue) {
				break;
			}
			// Another thread changed the field first. The loop retries, combining onto the newer
			// delegate so that listener is not lost.
			oldValue = returnedValue;
		}
	}

	/// <summary>
	///  項目削除時のイベントリスナを取り外す。
	/// </summary>
	/// <param name="value">取り外すイベントリスナ。</param>
	internal void RemoveRemovedHandler(ArchiveEventHandler value) {
		// The same compare-and-swap retry loop as AddRemovedHandler, but it takes a listener away.
		ArchiveEventHandler oldValue = this.itemRemoved;
		for (;;) {
			// Delegate.Remove returns the source unchanged when value is not in the list. Removing
			// the last listener yields null, which RemoveItem treats as no listeners.
			ArchiveEventHandler newValue = (ArchiveEventHandler)System.Delegate.Remove( oldValue, value );
			ArchiveEventHandler returnedValue = System.Threading.Interlocked.CompareExchange( ref this.itemRemoved, newValue, oldValue );
			if ((object)returnedValue == (object)oldValue) {
				break;
			}
			oldValue = returnedValue;
		}
	}

	#endregion

	#region データテーブル

	/// <summary>
	/// データソースを返す。
	/// </summary>
	/// <returns>データソース</returns>
	internal System.Data.DataTable GetItemTable() {
		return this.itemTable;
	}

	/// <summary>
	/// データソースを設定する。
	/// </summary>
	/// <param name="value">データソース</param>
	internal void SetItemTable(System.Data.DataTable value) {
		// With a non-null table the list is rebuilt in order-column order and the menus are
		// refreshed. With null, only the field changes and the items already shown stay in the
		// list.
		this.itemTable = value;
		// データソースへの接続
		if (this.itemTable != null) {
			// 項目の読込み
			this.ReloadItems();
			// メニュー状態の更新
			this.UpdateMenuState();
		}
	}

	#endregion

	#region UI コントロール

	/// <summary>
	/// リストビューを返す。
	/// </summary>
	/// <returns>リストビュー</returns>
	internal DataListView GetListView() {
		return this.listView;
	}

	/// <summary>
	/// ツールバーを返す。
	/// </summary>
	/// <returns>ツールバー</returns>
	internal System.Windows.Forms.ToolStrip GetToolStrip() {
		return this.toolStrip;
	}

	/// <summary>
	/// イメージリストを返す。
	/// </summary>
	/// <returns>イメージリスト</returns>
	internal System.Windows.Forms.ImageList GetImageList() {
		// Stays null until SetImageList is called. ReplaceImage and RemoveItem use it without a
		// null check, so adding, editing or removing items needs it set first.
		return this.imageList;
	}

	/// <summary>
	/// イメージリストを設定する。
	/// </summary>
	/// <param name="value">イメージリスト</param>
	internal void SetImageList(System.Windows.Forms.ImageList value) {
		this.imageList = value;
		// Also bound here so that a list set after Load takes effect at once. ApplyImages binds
		// the same field again when Load runs.
		this.listView.SmallImageList = this.imageList;
	}

	/// <summary>
	/// 並べ替え処理中かを返す。
	/// </summary>
	/// <returns>処理区分</returns>
	internal bool GetIsReloading() {
		// True only while one of the Arrange methods runs. Their finally blocks reset it even if
		// the move throws.
		return this.isReloading;
	}

	/// <summary>
	/// データ交換ファイル名を返す。
	/// </summary>
	public string GetPath() {
		// 見出しに表示されている名前を取得する
		path = header.Caption();
		// The caption is read back into the field, so whatever the header currently shows is the
		// value returned.
		return this.path;
	}

	/// <summary>
	/// データ交換ファイル名を設定する。
	/// </summary>
	public void SetPath(string value) {
		// 見出しに名前を設定する
		this.path = value;
		// The field and the caption are set together, so a later GetPath returns this value.
		header.Caption(path);
	}

	/// <summary>
	/// 左区切りの表示 を返す。
	/// </summary>
	/// <returns>左区切りの表示</returns>
	internal bool GetShowLeftSeparator() {
		return this.showLeftSeparator;
	}

	/// <summary>
	/// 左区切りの表示 を設定する。
	/// </summary>
	/// <param name="value">左区切りの表示</param>
	internal void SetShowLeftSeparator(bool value) {
		this.showLeftSeparator = value;
		// The flag only mirrors the separator's Visible state. Nothing else in the control reads
		// it.
		this.leftSeparator.Visible = this.showLeftSeparator;
	}

	/// <summary>
	/// 右区切りの表示 を返す。
	/// </summary>
	/// <returns>右区切りの表示</returns>
	internal bool GetShowRightSeparator() {
		return this.showRightSeparator;
	}

	/// <summary>
	/// 右区切りの表示 を設定する。
	/// </summary>
	/// <param name="value">右区切りの表示</param>
	internal void SetShowRightSeparator(bool value) {
		this.showRightSeparator = value;
		this.rightSeparator.Visible = this.showRightSeparator;
	}

	/// <summary>
	/// 内容が変更された を返す。
	/// </summary>
	/// <returns>内容が変更された</returns>
	internal bool GetIsDirty() {
		return this.isDirty;
	}

	/// <summary>
	/// 読み取り専用かを返す。
	/// </summary>
	/// <returns>読み取り専用か</returns>
	internal bool GetIsReadOnly() {
		return this.isReadOnly;
	}

	/// <summary>
	/// 読み取り専用かを設定する。
	/// </summary>
	/// <param name="value">読み取り専用か</param>
	internal void SetReadOnly(bool value) {
		// Toggles editing: read-only hides add and remove, and gives the edit command a different
		// label.
		this.isReadOnly = value;
		// Only visibility and text change here. Whether drops are allowed and which edit icon is
		// shown are set once, in FileListView2_Load and ApplyImages, so read-only must be set
		// before Load for those to match.
		if (this.isReadOnly) {
			this.addButton.Visible = false;
			this.editButton.Text = EmbeddedStrings.LookupString( -896217119 );
			this.editMenuItem.Text = EmbeddedStrings.LookupString( -896249626 );
			this.removeButton.Visible = false;
			this.addMenuItem.Visible = false;
			this.removeMenuItem.Visible = false;
			return;
		}
		// The editable branch also makes toolSeparator1 and menuSeparator1 visible, in addition to
		// restoring the buttons, menu items and edit labels.
		this.addButton.Visible = true;
		this.editButton.Text = EmbeddedStrings.LookupString( -896206919 );
		this.editMenuItem.Text = EmbeddedStrings.LookupString( -896221798 );
		this.removeButton.Visible = true;
		// The read-only branch does not touch this separator, so it stays as it was.
		this.toolSeparator1.Visible = true;
		this.addMenuItem.Visible = true;
		this.removeMenuItem.Visible = true;
		this.menuSeparator1.Visible = true;
	}
	
	/// <summary>
	/// プログレバーを返す。
	/// </summary>
	/// <returns>プログレバー</returns>
	internal System.Windows.Forms.ToolStripProgressBar GetProgressBar() {
		// Optional: DragDrop checks for null before each use, so drops still work without a
		// progress bar.
		return this.progressBar;
	}

	/// <summary>
	/// プログレバーを設定する。
	/// </summary>
	/// <param name="value">プログレバー</param>
	internal void SetProgressBar(System.Windows.Forms.ToolStripProgressBar value) {
		this.progressBar = value;
	}

	#endregion

	#region 処理内容

	/// <summary>
	/// 読込み時の処理。
	/// </summary>
	private void FileListView2_Load(object sender, System.EventArgs e) {

		// In the designer there is no table or image list to bind, and the drag handlers must not
		// be attached, so setup stops here.
		if (this.DesignMode) {
			return;
		}

		//
		// 画像リストなどの設定
		//
		this.ApplyImages();

		//
		// リストビューの設定
		//
		this.ReloadItems();
		// Runs after ReloadItems has rebuilt the list, so edit and move start disabled when
		// nothing is selected.
		this.UpdateMenuState();
		// Read-only lists refuse drops, and the drag handlers below are never attached, so
		// dropping cannot add rows.
		if (this.isReadOnly) {
			this.listView.AllowDrop = false;
			return;
		}
		// ドラッグ＆ドロップ：有効
		listView.AllowDrop = true;
		// ドラッグ可能なデータの確認
		listView.DragEnter
			+= delegate(object sender, System.Windows.Forms.DragEventArgs e) { ListView_DragEnter(sender, e); };
		// ドラッグイメージの形の変化
		listView.DragOver
			+= delegate(object sender, System.Windows.Forms.DragEventArgs e) { ListView_DragOver(sender, e); };
		// ドラッグ＆ドロップ終了
		listView.DragDrop
			+= delegate(object sender, System.Windows.Forms.DragEventArgs e) { ListView_DragDrop(sender, e); };
	}

	/// <summary>
	/// コンテキストメニューの捕捉。
	/// </summary>
	private void ContextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e) {
		// Refreshes the enable states just before the menu appears. Any error is shown to the user
		// and not rethrown, so the menu still opens.
		try {
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			this.UpdateMenuState();
		} catch (System.Exception excp) {
			AppUtilities.ShowError(this, excp);
		} finally {
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	// ツールメニューボタンの分岐メソッド

	private void AddButton_Click(object sender, System.EventArgs e) {
		// Every command handler below uses the same pattern: wait cursor, one action, errors shown
		// through AppUtilities.ShowError, and the default cursor restored in finally even when the
		// action throws.
		try {
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			this.AddItem();
		} catch (System.Exception excp) {
			AppUtilities.ShowError(this, excp);
		} finally {
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	private void EditButton_Click(object sender, System.EventArgs e) {
		try {
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			this.EditItem();
		} catch (System.Exception excp) {
			AppUtilities.ShowError(this, excp);
		} finally {
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	private void RemoveButton_Click(object sender, System.EventArgs e) {
		try {
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			this.RemoveItem();
		} catch (System.Exception excp) {
			AppUtilities.ShowError(this, excp);
		} finally {
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	/// <summary>
	/// Move to top calls ArrangeFirst. Move up, move down and move bottom below call ArrangeSecond,
	/// ArrangeThird and ArrangeFourth.
	/// </summary>
	private void MoveTopButton_Click(object sender, System.EventArgs e) {
		try {
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			this.ArrangeFirst();
		} catch (System.Exception excp) {
			AppUtilities.ShowError(this, excp);
		} finally {
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	private void MoveUpButton_Click(object sender, System.EventArgs e) {
		try {
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			this.ArrangeSecond();
		} catch (System.Exception excp) {
			AppUtilities.ShowError(this, excp);
		} finally {
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}
	
	private void MoveDownButton_Click(object sender, System.EventArgs e) {
		try {
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			this.ArrangeThird();
		} catch (System.Exception excp) {
			AppUtilities.ShowError(this, excp);
		} finally {
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}
	
	private void MoveBottomButton_Click(object sender, System.EventArgs e) {
		try {
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			this.ArrangeFourth();
		} catch (System.Exception excp) {
			AppUtilities.ShowError(this, excp);
		} finally {
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	/// <summary>
	/// false sorts by title without the suffix string. The descending handler passes true to append
	/// it.
	/// </summary>
	private void SortAscendingButton_Click(object sender, System.EventArgs e) {
		try {
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			this.LoadItemsWithSuffix(false);
		} catch (System.Exception excp) {
			AppUtilities.ShowError(this, excp);
		} finally {
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	private void SortDescendingButton_Click(object sender, System.EventArgs e) {
		try {
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			this.LoadItemsWithSuffix(true);
		} catch (System.Exception excp) {
			AppUtilities.ShowError(this, excp);
		} finally {
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	/// <summary>
	/// 項目の実行イベントの捕捉。
	/// </summary>
	/// <remarks>
	/// 選択された項目を編集する
	/// </remarks>
	private void ListView_ItemActivated(object sender, ListItemEventArgs3 e) {
		// Activating an item (for example by double-click, if DataListView raises its activated
		// event for that) opens the same edit path as the edit button.
		try {
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			this.EditItem();
		} catch (System.Exception excp) {
			AppUtilities.ShowError(this, excp);
		} finally {
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}
	
	/// <summary>
	/// 項目の削除要求イベントの捕捉。
	/// </summary>
	/// <remarks>
	/// 読み取り専用では削除しない
	/// </remarks>
	private void ListView_ItemDeleted(object sender, ListViewItemArgs e) {
		// The event is ignored in read-only mode, matching the hidden remove commands.
		if (this.isReadOnly) {
			return;
		}
		try {
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			this.RemoveItem();
		} catch (System.Exception excp) {
			AppUtilities.ShowError(this, excp);
		} finally {
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	/// <summary>
	/// ラベル編集終了イベントの捕捉。
	/// </summary>
	private void ListView_AfterLabelEdit(object sender, System.Windows.Forms.LabelEditEventArgs e) {
		try {
			// ラベルが変更されていなければ終了
			if (e.Label == null) {
				return;
			}
			// 名称が変更された
			this.isDirty = true;
		} catch (System.Exception excp) {
			AppUtilities.ShowError(this, excp);
		}
	}

	/// <summary>
	/// リストビューの選択が変更されたイベントの捕捉。
	/// </summary>
	private void ListView_SelectedIndexChanged(object sender, System.EventArgs e) {
		// Selection decides which commands apply, so the menu and toolbar states are recomputed on
		// every change.
		try {
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			this.UpdateMenuState();
			// The constructor sets HeaderStyle to None, which replaces the designer's
			// Nonclickable, so the single column is resized to fit whenever the selection changes.
			if (this.listView.HeaderStyle == System.Windows.Forms.ColumnHeaderStyle.None) {
				this.listView.ResizeColumns();
			}
		} catch (System.Exception excp) {
			AppUtilities.ShowError(this, excp);
		} finally {
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	#endregion

	#region 共通処理

	/// <summary>
	/// 画像リスト・コンテキストメニューの設定を行う。
	/// </summary>
	private void ApplyImages() {
		// リストビューの画像
		this.listView.SmallImageList = this.imageList;
		// コンテキストメニューの画像
		this.addMenuItem.Image = this.icons.Images[EmbeddedStrings.LookupString( -896206414 )];
		// These icon keys are the same looked-up names given to icons with SetKeyName in
		// InitializeComponent. Renaming one side makes the lookup return null and the item shows
		// no image.
		this.editMenuItem.Image = this.icons.Images[EmbeddedStrings.LookupString( -896206408 )];
		// In read-only mode the edit command gets a different registered icon, matching the
		// different label set by SetReadOnly.
		if (this.isReadOnly) {
			this.editMenuItem.Image = this.icons.Images[EmbeddedStrings.LookupString( -896225123 )];
		}
		this.removeMenuItem.Image = this.icons.Images[EmbeddedStrings.LookupString( -896206423 )];
		this.moveTopMenuItem.Image = this.icons.Images[EmbeddedStrings.LookupString( -896233828 )];
		this.moveUpMenuItem.Image = this.icons.Images[EmbeddedStrings.LookupString( -896208593 )];
		this.moveDownMenuItem.Image = this.icons.Images[EmbeddedStrings.LookupString( -896208618 )];
		this.moveBottomMenuItem.Image = this.icons.Images[EmbeddedStrings.LookupString( -896233846 )];
		this.sortMenuItem.Image = this.icons.Images[EmbeddedStrings.LookupString( -896208637 )];
		this.sortAscendingMenuItem.Image = this.icons.Images[EmbeddedStrings.LookupString( -896208632 )];
		this.sortDescendingMenuItem.Image = this.icons.Images[EmbeddedStrings.LookupString( -896208390 )];
		
		// ツールボタンの画像
		this.addButton.Image = this.icons.Images[EmbeddedStrings.LookupString( -896206414 )];
		this.editButton.Image = this.icons.Images[EmbeddedStrings.LookupString( -896206408 )];
		if (this.isReadOnly) {
			this.editButton.Image = this.icons.Images[EmbeddedStrings.LookupString( -896225123 )];
		}
		this.removeButton.Image = this.icons.Images[EmbeddedStrings.LookupString( -896206423 )];
		this.moveTopButton.Image = this.icons.Images[EmbeddedStrings.LookupString( -896233828 )];
		this.moveUpButton.Image = this.icons.Images[EmbeddedStrings.LookupString( -896208593 )];
		this.moveDownButton.Image = this.icons.Images[EmbeddedStrings.LookupString( -896208618 )];
		this.moveBottomButton.Image = this.icons.Images[EmbeddedStrings.LookupString( -896233846 )];
		this.sortDropDownButton.Image = this.icons.Images[EmbeddedStrings.LookupString( -896208637 )];
		this.sortAscendingButtonItem.Image = this.icons.Images[EmbeddedStrings.LookupString( -896208632 )];
		this.sortDescendingButtonItem.Image = this.icons.Images[EmbeddedStrings.LookupString( -896208390 )];
	}

	/// <summary>
	/// 番号順に項目を読み込む。
	/// </summary>
	private void ReloadItems() {
		// Ordering by the order column restores the saved order. LoadItems then renumbers the rows
		// 0, 1, 2 and so on.
		this.LoadItems( OrderColumn );
	}

	/// <summary>
	/// 指定した並び順で項目を読み込む。
	/// </summary>
	/// <param name="columnName">並び順</param>
	private void LoadItems(string columnName) {
		// BeginUpdate and the EndUpdate in finally stop the list from repainting once per added
		// item, and they stay paired on the early return and on exceptions.
		try {
			this.listView.BeginUpdate();
			// 項目とサブ項目の破棄
			this.ClearItems();
			// 項目を戻す
			if (this.itemTable == null) {
				// With no table the list is left empty. EndUpdate still runs because the return is
				// inside the try block.
				return;
			}
			IconSetComponent dir = new IconSetComponent();
			// An empty filter selects every row, and columnName is the sort expression, so the
			// rows come back in display order.
			System.Data.DataRow[] drs
				= itemTable.Select(string.Empty, columnName);

			System.Windows.Forms.ListViewItem item;
			int length = drs.Length;
			int index = 0;
			while (index < length) {
				// 名称と画像参照名称の取得
				string key = drs[index][TitleColumn].ToString();
				string code = drs[index][ImageKeyColumn].ToString();
				// リストビューへの項目の追加
				item = this.listView.Items.Add(key);
				// The row travels with the item so later edits, moves and removals can write back
				// to it.
				item.Tag = drs[index];
				this.SetImageKey(item, code);
				// 番号の振り直し
				drs[index][OrderColumn] = index;
				index++;
			}
			// Renumbering makes the order values contiguous by position. For example, rows with
			// order values 3, 7 and 10 are rewritten to 0, 1 and 2.
			this.listView.ResizeColumns();
		} finally {
			this.listView.EndUpdate();
		}
	}

	/// <summary>
	/// 先頭の画像を設定する。
	/// </summary>
	/// <param name="item">リストビュー項目</param>
	private void SetDefaultImage(System.Windows.Forms.ListViewItem item) {
		this.SetImageIndex(item, 0);
	}

	/// <summary>
	/// 表示画像の番号を設定する。
	/// </summary>
	/// <param name="item">リストビュー項目</param>
	/// <param name="index">画像の番号</param>
	private void SetImageIndex(System.Windows.Forms.ListViewItem item, int index) {
		// Setting ImageIndex clears any ImageKey on the item, as WinForms does for these two
		// properties.
		item.ImageIndex = index;
	}

	/// <summary>
	/// 表示画像のキーを設定する。
	/// </summary>
	/// <param name="item">リストビュー項目</param>
	/// <param name="key">画像の識別名</param>
	private void SetImageKey(System.Windows.Forms.ListViewItem item, string key) {
		// The item shows whichever image in SmallImageList has this key. If no image has the key,
		// no image is shown.
		item.ImageKey = key;
	}

	/// <summary>
	/// リスト上の順番をデータ行に書き出す。
	/// </summary>
	private void UpdateOrder() {
		int index;
		System.Data.DataRow dr;
		// Writes each item's current position into its row, so the row order matches the list
		// after a move. Every Tag must be a DataRow.
		foreach (System.Windows.Forms.ListViewItem item in this.listView.Items) {
			// リスト上の順番
			index = item.Index;
			// データ行の取得
			dr = (System.Data.DataRow) item.Tag;

			// データ行の番号の更新
			dr[OrderColumn] = index;
		}
	}

	/// <summary>
	/// テキスト項目の画像を差し替える。
	/// </summary>
	private void RefreshImageKeys() {
		// Re-applies each row's image key to its item after imageList changes, so each item is
		// bound to its own image again.
		System.Data.DataRow dr;
		string code;
		foreach (System.Windows.Forms.ListViewItem item in this.listView.Items) {
			// データ行の取得
			dr = (System.Data.DataRow) (item.Tag);
			// テキスト項目の画像の識別名の取得
			code = System.Convert.ToString(dr[ImageKeyColumn]);
			// 画像の識別名の設定
			this.SetImageKey(item, code);
		}
	}

	/// <summary>
	/// 項目とサブ項目の破棄を行う。
	/// </summary>
	internal void ClearItems() {
		// リストビューの項目をクリア
		this.listView.Items.Clear();
		// 項目とサブ項目の選択の解除
		int index = 0;
		while (index < this.listView.Items.Count) {
			this.listView.SelectedItems[index].Selected = false;
			this.listView.SelectedItems[index].Focused = false;
			index++;
		}
	}

	/// <summary>
	/// 新規テキスト項目を作成する。
	/// </summary>
	/// <return>追加したリスト項目</return>
	internal System.Windows.Forms.ListViewItem AddItem() {
		// Flow: ask for a name and image; build a unique timestamp key; take the next order
		// number; add the row and a list item; store the image under the key; then select the new
		// item.
		try {
			this.listView.BeginUpdate();
			// 名称と画像の入力
			string text = string.Empty;
			System.Drawing.Image image = null;
			// The using block disposes the dialog, so the text and image are read out before the
			// block ends.
			using (ImagePickerForm dialog = new ImagePickerForm()) {
				dialog.Text = EmbeddedStrings.LookupString( -896249635 );
				// 参照ボタンの表示
				dialog.SetBrowseVisible( true );
				// テキストボックスの初期化（空白）
				dialog.SetPath( text );
				// 画像の初期化（空白）
				dialog.SetPreviewImage( image );

				// 入力キャンセル
				if (System.Windows.Forms.DialogResult.Cancel == dialog.ShowDialog( this )) {
					// Cancel returns null without touching the table. The finally block still
					// calls EndUpdate.
					return null;
				}
				// 入力更新値
				text = dialog.GetPath();
				image = dialog.GetPreviewImage();
			}
			//
			// 画像参照名称の重複チェック
			//
			// 参照名称はタイムスタンプ
			System.DateTime stamp = System.DateTime.Now;
			// The key is the current time formatted with a looked-up format string. Two adds
			// within the same formatted tick would produce the same key.
			string key = stamp.ToString( EmbeddedStrings.LookupString( -896249672 ) );
			// 重複防止が完了するまで処理
			while (true) {
				// 重複検索式
				string filter = EmbeddedStrings.LookupString( -896217905 ) + key + EmbeddedStrings.LookupString( -896207295 );
				// 画像参照名称重複チェック
				System.Data.DataRow[] drs
					= itemTable.Select( filter );
				// No row matched the filter built around this key, so the key is unused. Otherwise
				// the loop reads the clock again until a fresh key is found.
				if (drs.Length == 0) {
					break;
				}
				// 重複した場合
				// 更新値を取得して再処理を行う
				key = System.DateTime.Now.ToString( EmbeddedStrings.LookupString( -896249672 ) );
			}
			// 重複防止完了
			//
			// 番号の並び順
			string sort = EmbeddedStrings.LookupString( -896207147 );
			// 番号順に並べたデータ行の取得
			System.Data.DataRow[] drsAlias
				= itemTable.Select( string.Empty, OrderColumn + sort );
			// The new number is the order value of the first row under the looked-up sort, plus
			// one.
			int index = 0;
			if (0 < drsAlias.Length) {
				string orderText = drsAlias[0][OrderColumn].ToString();
				// TryParse sets index to 0 when the value does not parse, so on an empty table, or
				// with an unparsable value, the new row gets order 1.
				int.TryParse( orderText, out index );
			}
			// 次の番号
			index += 1;
			// テキスト項目データ行を作成
			System.Data.DataRow newRow = itemTable.NewRow();
			// 処理ＩＤ
			newRow[IdColumn] = key;
			// テキスト項目
			newRow[TitleColumn] = text;
			// 番号
			newRow[OrderColumn] = index;
			// 画像参照名称
			newRow[ImageKeyColumn] = key;
			// 画像
			string code = AppUtilities.ImageToBase64( image );
			// The image is stored in the row as Base64 text, so the row carries the picture as
			// well as the key used to display it.
			newRow[HashColumn] = code;
			// データ行に追加
			itemTable.Rows.Add( newRow );
			
			// リスト項目の作成
			System.Windows.Forms.ListViewItem item
				= listView.Items.Add( text );
			// データ行の関連付け
			item.Tag = newRow;

			// キー付きの画像を登録
			this.ReplaceImage( key, image );
			// リストビュー項目にキー付きの画像を表示
			this.SetImageKey( item, key );
			
			// 列幅の調整
			this.listView.ResizeColumns();
			// 追加した項目を選択する
			item.Selected = true;
			// Selecting the item raises SelectedIndexChanged, whose handler calls UpdateMenuState
			// and so enables edit and move.
			item.Focused = true;
			
			// 名称が変更された
			this.isDirty = true;

			// 追加したリスト項目を戻す
			return item;
		} finally {
			this.listView.EndUpdate();
		}
	}

	/// <summary>
	/// テキスト項目の編集を行う。
	/// </summary>
	/// <return>編集成否</return>
	internal bool EditItem() {
		// Returns true when the row was updated, and false when nothing is selected or the dialog
		// is cancelled.
		try {
			// 選択されていると編集開始
			if (this.listView.SelectedItems.Count == 0) {
				return false;
			}
			this.listView.BeginUpdate();
			
			// 項目リストが単一選択のため
			System.Windows.Forms.ListViewItem item
				= this.listView.SelectedItems[0];
			System.Data.DataRow newRow
				= (System.Data.DataRow)item.Tag;
			
			// 処理ＩＤ
			string key = System.Convert.ToString(newRow[IdColumn]);
			// テキスト項目名称の取得
			string text = System.Convert.ToString(newRow[TitleColumn]);

			string name;
			// Stays null if the lookup below throws. The picker then opens with no preview.
			System.Drawing.Image code = null;
			// Read-only editing changes only the title through a plain text dialog. The image and
			// its Base64 column are left as they are.
			if (this.isReadOnly) {
				using (InputDialog dialog = new InputDialog()) {
					dialog.Text = EmbeddedStrings.LookupString( -896217119 );
					// テキストボックスの初期化（テキスト項目名称）
					dialog.InputText( text );
					// 入力キャンセル
					if (System.Windows.Forms.DialogResult.Cancel == dialog.ShowDialog( this )) {
						return false;
					}
					// 入力更新値
					text = dialog.InputText();
					// The row and the visible item are updated together, so the title shown always
					// matches the stored one.
					newRow[TitleColumn] = text;
					// 新しくなったテキスト項目を差し替える
					item.Text = text;
					// 名称が変更された
					this.isDirty = true;
					// The return inside the using block disposes the dialog and still reaches the
					// outer finally.
					return true;
				}
			}
			//
			try {
				// 古い画像識別名
				name = System.Convert.ToString( newRow[ImageKeyColumn] );
				// 編集前の画像を取得
				code = imageList.Images[name];
			} catch {
			}

			using (ImagePickerForm dialog = new ImagePickerForm()) {
				dialog.Text = EmbeddedStrings.LookupString( -896249635 );
				// 参照ボタンの表示
				dialog.SetBrowseVisible( true );
				// テキストボックスの初期化（テキスト項目名称）
				dialog.SetPath( text );
				// 現在の画像
				dialog.SetPreviewImage( code );
				// 入力キャンセル
				if (System.Windows.Forms.DialogResult.Cancel == dialog.ShowDialog( this )) {
					return false;
				}
				// 入力更新値
				text = dialog.GetPath();
				// The image the user ends with in the picker, or the original if it was left
				// unchanged. It is stored below under the row's ID, which for rows made by AddItem
				// and AddFileItem equals the image key.
				code = dialog.GetPreviewImage();
				// 新しくなったテキスト項目を差し替える
				item.Text = text;
				// 画像の差し替え
				this.ReplaceImage( key, code );
				// ReplaceImage removes the key and adds it again, which appends the image at the
				// end of imageList. All keys are re-applied so every item is bound to its image
				// again.
				RefreshImageKeys();
				// 表示の差し替え
				this.SetImageKey( item, key );
			}
			// データ行の名称を更新する
			newRow[TitleColumn] = text;
			// 新しい画像を文字列に変換して
			// データ行の列に格納する
			string sval = AppUtilities.ImageToBase64( code );
			// The Base64 copy in the row is kept in step with the image just placed in imageList.
			newRow[HashColumn] = sval;
			// 列幅の調整
			listView.ResizeColumns();

			// 名称が変更された
			this.isDirty = true;

			return true;
		} finally {
			listView.EndUpdate();
		}
	}

	/// <summary>
	/// テキスト項目の消去を行う。
	/// </summary>
	internal void RemoveItem() {
		// 選択されていると削除
		if (this.listView.SelectedItems.Count == 0) {
			return;
		}
		
		// 項目リストが単一選択のため
		System.Windows.Forms.ListViewItem item
			= this.listView.SelectedItems[0];
		string name = item.Text;
		System.Data.DataRow newRow
			= (System.Data.DataRow)item.Tag;
		
		// 処理ＩＤ
		string key = System.Convert.ToString( newRow[IdColumn] );
		// 古い画像識別名
		name = System.Convert.ToString( newRow[ImageKeyColumn] );

		// テキスト項目の削除
		if (!listView.RemoveItem(item, true)) {
			// If DataListView.RemoveItem returns false, the image, the key refresh and the
			// notification are all skipped, and nothing is marked dirty.
			return;
		}
		
		// 画像を除去
		this.imageList.Images.RemoveByKey( name );
		// 画像の識別名を設定し直す
		this.RefreshImageKeys();
		// 列幅の調整
		listView.ResizeColumns();

		// Listeners receive only the removed row's ID, wrapped in a TextHolder, after the item and
		// its image are gone.
		if (this.itemRemoved != null) {
			// 変更を通知する
			TextHolder args = new TextHolder();
			// 処理ＩＤ
			args.SetValue( key );
			// イベントリスナを呼び出す
			this.itemRemoved(this, args);
		}

		// 名称が変更された
		this.isDirty = true;
	}

	/// <summary>
	///  選択したテキスト項目を先頭へ移動する。
	/// </summary>
	internal void ArrangeFirst() {
		// Each Arrange method follows the same steps: set isReloading, move the selection inside
		// DataListView, then write the new positions into the rows through UpdateOrder.
		try {
			// 並べ替え中である
			isReloading = true;
			// テキスト項目を先頭に移動
			listView.MoveSelectedToTop();
			// 番号に反映
			UpdateOrder();
			// 名称が変更された
			this.isDirty = true;
		} finally {
			// 並べ替え中ではない
			isReloading = false;
		}
	}

	/// <summary>
	///  選択したテキスト項目をひとつ上へ移動する。
	/// </summary>
	internal void ArrangeSecond() {
		// Moves the selection one place up, then renumbers every row from its list position.
		try {
			// 並べ替え中である
			isReloading = true;
			// テキスト項目をひとつ上に移動
			listView.MoveSelectedUp();
			// 番号に反映
			UpdateOrder();
			// 名称が変更された
			this.isDirty = true;
		} finally {
			// 並べ替え中ではない
			isReloading = false;
		}
	}

	/// <summary>
	/// 選択したテキスト項目をひとつ下へ移動する。
	/// </summary>
	internal void ArrangeThird() {
		// Moves the selection one place down, then renumbers every row from its list position.
		try {
			// 並べ替え中である
			isReloading = true;
			// テキスト項目をひとつ下に移動
			listView.MoveSelectedDown();
			// 番号に反映
			UpdateOrder();
			// 名称が変更された
			this.isDirty = true;
		} finally {
			// 並べ替え中ではない
			isReloading = false;
		}
	}

	/// <summary>
	/// 選択したテキスト項目を末尾へ移動する。
	/// </summary>
	internal void ArrangeFourth() {
		// Moves the selection to the end, then renumbers every row from its list position.
		try {
			// 並べ替え中である
			isReloading = true;
			// テキスト項目を末尾に移動
			listView.MoveSelectedToBottom();
			// 番号に反映
			UpdateOrder();
			// 名称が変更された
			this.isDirty = true;
		} finally {
			// 並べ替え中ではない
			isReloading = false;
		}
	}
	
	/// <summary>
	/// 名称順にテキスト項目を読み直す。
	/// </summary>
	/// <param name="value">降順にするか</param>
	internal void LoadItemsWithSuffix(bool value) {
		// Sorting by title reloads the list, so the saved order is replaced by the sorted order
		// once the rows are renumbered.
		string name = TitleColumn;
		if (value) {
			name += EmbeddedStrings.LookupString( -896207147 );
		}
		// The reload clears the list and its selection. That is why UpdateMenuState follows,
		// disabling the commands that need a selection.
		LoadItems(name);
		// 番号に反映
		UpdateOrder();
		// メニュー状態の更新
		UpdateMenuState();

		// 名称が変更された
		this.isDirty = true;
	}

	/// <summary>
	/// メニューの有効、無効を切り替える
	/// </summary>
	private void UpdateMenuState() {

		// テキスト項目が選択されていることによる、処理の実行可能
		if (0 < this.listView.SelectedItems.Count) {
			// Only selection-dependent commands are toggled here. Add and sort stay enabled at all
			// times, and read-only mode hides add and remove rather than disabling them.
			this.editMenuItem.Enabled = true;
			this.removeMenuItem.Enabled = true;
			this.moveTopMenuItem.Enabled = true;
			this.moveUpMenuItem.Enabled = true;
			this.moveDownMenuItem.Enabled = true;
			this.moveBottomMenuItem.Enabled = true;
			this.editButton.Enabled = true;
			this.removeButton.Enabled = true;
			this.moveTopButton.Enabled = true;
			this.moveUpButton.Enabled = true;
			this.moveDownButton.Enabled = true;
			this.moveBottomButton.Enabled = true;
			return;
		}
		// 項目が選択されていない等による、処理の実行が不能
		this.editMenuItem.Enabled = false;
		this.removeMenuItem.Enabled = false;
		this.moveTopMenuItem.Enabled = false;
		this.moveUpMenuItem.Enabled = false;
		this.moveDownMenuItem.Enabled = false;
		this.moveBottomMenuItem.Enabled = false;
		this.editButton.Enabled = false;
		this.removeButton.Enabled = false;
		this.moveTopButton.Enabled = false;
		this.moveUpButton.Enabled = false;
		this.moveDownButton.Enabled = false;
		this.moveBottomButton.Enabled = false;
	}
	
	/// <summary>
	/// 更新値でキー付きの画像を置き換える。
	/// </summary>
	/// <param name="image">画像</param>
	/// <param name="key">キー</param>
	private void ReplaceImage(string key, System.Drawing.Image image) {
		// The existing entry is removed first so that only one image is kept under the key.
		if (this.imageList.Images[key] != null) {
			this.imageList.Images.RemoveByKey( key );
		}
		// Add appends the image, so a replaced image moves to the end of imageList. This is why
		// callers re-apply the image keys afterwards.
		this.imageList.Images.Add(key, image);
	}
	
	#endregion
	
	#region ドラッグ＆ドロップ処理
	
	/// <summary>
	/// ドラッグされたデータの確認
	/// </summary>
	private void ListView_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
	{
		// The drop state is reset on every drag entry, so data from an earlier drag is never
		// reused.
		this.canDrop = false;
		this.droppedItems = null;
		
		//ドラッグされているデータがTEXT形式か調べる
		object textdata = e.Data.GetData(System.Windows.Forms.DataFormats.Text);
		//ドラッグされているデータがファイル形式か調べる
		//データの中身は[string配列]
		object filedata = e.Data.GetData(System.Windows.Forms.DataFormats.FileDrop);
		// ラベルに設定できる最大サイズ
		int labelMax = ThemeCatalog.MaxBufferSize;

		// TEXT形式である
		if (textdata != null) {
			// TEXT
			string text = textdata.ToString();

			// \r\n→\nに置換しておく
			text = text.Replace( EmbeddedStrings.LookupString( -896212899 ), EmbeddedStrings.LookupString( -896217785 ) );
			// 残った\rも\nに置換
			text = text.Replace( '\r', '\n' );
			// 改行で分割して取り出す
			string[] texts = System.Text.RegularExpressions.Regex.Split(
				text, EmbeddedStrings.LookupString( -896217785 ) );
			// テキスト行のコレクションを作る
			System.Collections.ArrayList lines
				= new System.Collections.ArrayList();
			// Each non-blank line becomes one entry. Its fields are trimmed, stripped of
			// line-break and separator characters, and cut to labelMax characters.
			for (int i = 0; i < texts.Length; i++) {
				// 行単位のテキストの処理
				string line = texts[i];
				// Lines that hold only whitespace produce no entry at all.
				if (line.Trim().Length == 0) {
					// 空行は無視
					continue;
				}
				// タブで区切られているか
				string[] tabTexts = System.Text.RegularExpressions.Regex.Split(
					line, EmbeddedStrings.LookupString( -896212924 ) );
				int tabLength = tabTexts.Length;
				// Only the first two fields survive. A line with three fields, x, y and z, becomes
				// x and y rejoined by the separator, and z is dropped.
				if (1 < tabLength) {
					string before = tabTexts[0];
					before = before.Trim();
					before = before.Replace( EmbeddedStrings.LookupString( -896212899 ), string.Empty );
					before = before.Replace( EmbeddedStrings.LookupString( -896217777 ), string.Empty );
					before = before.Replace( EmbeddedStrings.LookupString( -896217785 ), string.Empty );
					before = before.Replace( EmbeddedStrings.LookupString( -896212924 ), string.Empty );
					// Cutting to labelMax keeps text that fits and shortens text that does not.
					// With labelMax 10, a 25-character field keeps its first 10 characters.
					int beforeMax = before.Length;
					// ラベルの項目名に表示できるテキスト文字数に整理するため
					if (labelMax < beforeMax) {
						beforeMax = labelMax;
					}
					before = before.Substring(0, beforeMax);

					string after = tabTexts[1];
					after = after.Trim();
					after = after.Replace( EmbeddedStrings.LookupString( -896212899 ), string.Empty );
					after = after.Replace( EmbeddedStrings.LookupString( -896217777 ), string.Empty );
					after = after.Replace( EmbeddedStrings.LookupString( -896217785 ), string.Empty );
					after = after.Replace( EmbeddedStrings.LookupString( -896212924 ), string.Empty );
					int afterMax = after.Length;
					// ラベルの項目名に表示できるテキスト文字数に整理するため
					if (labelMax < afterMax) {
						afterMax = labelMax;
					}
					after = after.Substring(0, afterMax);
					
					// The separator is put back between the two cleaned fields, so the entry still
					// holds two parts.
					line = before + EmbeddedStrings.LookupString( -896212924 ) + after;
				} else {
					// タブで区切られていない
					string temp = tabTexts[0];
					temp = temp.Trim();
					temp = temp.Replace( EmbeddedStrings.LookupString( -896212899 ), string.Empty );
					temp = temp.Replace( EmbeddedStrings.LookupString( -896217777 ), string.Empty );
					temp = temp.Replace( EmbeddedStrings.LookupString( -896217785 ), string.Empty );
					temp = temp.Replace( EmbeddedStrings.LookupString( -896212924 ), string.Empty );
					int tempMax = temp.Length;
					// ラベルの項目名に表示できるテキスト文字数に整理するため
					if (labelMax < tempMax) {
						tempMax = labelMax;
					}
					// Substring is safe here because tempMax never exceeds the text's own length.
					temp = temp.Substring(0, tempMax);

					line = temp;
				}
				lines.Add( line );
			}
			// 確保スペースの調整
			lines.TrimToSize();
			// 配列に戻す
			this.droppedItems = ((string[])(lines.ToArray(typeof(string))));
			// ドロップできる
			this.canDrop = true;
		}
		
		// ファイル形式である
		if (filedata != null) {
			//配列だったらstring型にキャスト
			System.Type flat = filedata.GetType();
			// A file drop that is not a string array leaves the text result, if any, in place. A
			// string array replaces it, because this branch runs after the text branch.
			if (flat == typeof(string[])) {
				// ドラッグされたすべてのファイル名を列挙するためのコレクションをつくる
				System.Collections.ArrayList fileNames = new 
					System.Collections.ArrayList();
				foreach (string file in
					((string[])filedata)) {
					string fileName
						= file;
					// ラベルの項目名に表示できるテキストの長さ
					int fileNameMax = fileName.Length;
					if (labelMax < fileNameMax) {
						fileNameMax = labelMax;
					}
					// Each path is cut to labelMax characters before it is sorted and stored.
					fileName = fileName.Substring(0, fileNameMax);
					//
					fileNames.Add( fileName );
				}
				// アルファベット順に並び替え
				fileNames.Sort();
				// 確保スペースの調整
				fileNames.TrimToSize();
				// 配列に戻す
				this.droppedItems = ((string[])(fileNames.ToArray(typeof(string))));
				// ドロップできる
				this.canDrop = true;
			}
		}
	}
	
	/// <summary>
	/// ドラッグイメージの形の変化
	/// </summary>
	private void ListView_DragOver(object sender,
			System.Windows.Forms.DragEventArgs e)
	{
		//ドロップを受け入れるかどうか調べる
		if (!this.canDrop) {
			//受け入れない
			e.Effect = System.Windows.Forms.DragDropEffects.None;
			return;
		}
		//コピーを行う
		e.Effect = System.Windows.Forms.DragDropEffects.Copy;
	}
	
	/// <summary>
	/// ドラッグ＆ドロップ終了
	/// </summary>
	private void ListView_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
	{
		// ドロップされた項目の数
		int count = this.droppedItems.Length;

		// メインフォームを取得
		System.Windows.Forms.Form form = this.FindForm();
		// メインフォームの操作を禁止するか
		bool enable = false;
		// ２つ以上で操作を禁止
		if (1 < count) {
			// With more than one item the whole form is disabled during the loop. The
			// Application.DoEvents calls repaint the screen but cannot start another action on the
			// form.
			enable = true;
		}
		// The finally block re-enables the form in every case, including when it was never
		// disabled.
		if (enable) {
			form.Enabled = false;
		}

		try {
			// 描画の一時停止
			this.listView.BeginUpdate();
			// ドロップを受け入れる場合に行う
			if (this.canDrop) {
				int index = 0;
				// 最後に追加した項目
				System.Windows.Forms.ListViewItem item = null;
				// Maximum equals the item count, so a full bar means every entry has been handled.
				if (this.progressBar != null) {
					// プログレバー表示の設定
					this.progressBar.Maximum = count;
					this.progressBar.Value = 0;
					this.progressBar.Visible = true;
					System.Windows.Forms.Application.DoEvents();
				}
				// ドロップされたすべてのファイル、フォルダについて繰り返す
				while (true) {
					// プログレバー表示の更新
					if (this.progressBar != null
						&& this.progressBar.Value < this.progressBar.Maximum) {
						// The bar is advanced at the start of each pass. With 3 items it reads 1,
						// 2 and 3 on the three working passes, and the guard stops it at 3 on the
						// final pass that breaks.
						this.progressBar.Value += 1;
					}
					System.Windows.Forms.Application.DoEvents();
					// Checked after the bar update, so the last pass only updates the bar and then
					// ends the loop.
					if (index == count) {
						// 全項目処理完了で終了
						break;
					}
					string file
						= this.droppedItems[index];
					index++;

					// フォルダか調べる
					if (System.IO.Directory.Exists(file)) {
						// フォルダを開く
						try {
							// A dropped folder is opened instead of added. Any error from opening
							// it is ignored so the other entries still get processed.
							AppUtilities.TryOpenPath( file );
						} catch {}
						// Entries that are neither an existing folder nor an existing file, such
						// as ordinary text lines, add nothing.
						continue;
					}
					
					//ドロップされたものはファイルである
					if (System.IO.File.Exists(file)) {
						// テキスト項目アイテムの作成
						System.Windows.Forms.ListViewItem addedItem
							= this.AddFileItem(file);
						// Files with no thumbnail yield null and are skipped. The last file that
						// did produce an item becomes the selection.
						if (addedItem != null) {
							// 最後に追加した項目を選択するため
							item = addedItem;
						}
					}
				}

				// 最後に追加した項目を選択する
				if (item != null) {
					// Selecting once at the end, not per file, raises a single selection change.
					item.Selected = true;
					item.Focused = true;
				}

				// ドロップ処理完了
				this.canDrop = false;
				// The drop state is cleared only after a completed drop, so the next drag builds a
				// fresh list.
				this.droppedItems = null;
			}
		} catch (System.Exception excp) {
			// An error stops the remaining entries but keeps the items already added. The finally
			// block still restores the form, hides the bar and ends the update.
			AppUtilities.ShowError(this, excp);
		} finally {
			// メインフォームの操作を解禁
			form.Enabled = true;
			// プログレバー表示の非表示化
			if (this.progressBar != null) {
				this.progressBar.Visible = false;
			}
			// 描画の再開
			this.listView.EndUpdate();
		}
	}
	
	/// <summary>
	/// ドロップされたファイルから新規テキスト項目を作成する。
	/// </summary>
	/// <param name="file">ドロップされたファイル</param>
	/// <return>追加したリスト項目</return>
	private System.Windows.Forms.ListViewItem AddFileItem(string file) {
	
		//アイコンの設定
		System.Drawing.Size thumbnailSize = new
			System.Drawing.Size(16, 16);
		// A 16 by 16 thumbnail matches the list's small-image display. A file that gives no
		// thumbnail makes no row.
		System.Drawing.Image image
			= AppUtilities.LoadThumbnail(file, thumbnailSize);

		// Returning before any table change means an unusable file leaves the data and the list
		// untouched.
		if (image == null) {
			return null;
		}

		// 項目名称がファイル名
		string text
			= System.IO.Path.GetFileNameWithoutExtension(file);

		// 画像の参照名称がタイムスタンプ
		// ドラッグ＆ドロップでのファイル収集を続けていると重複
		// 重複防止
		System.DateTime stamp = System.DateTime.Now;
		// Rapid drops can produce the same formatted time, so the loop below reads the clock again
		// until no row has the key.
		string key = stamp.ToString( EmbeddedStrings.LookupString( -896249672 ) );
		// 重複防止が完了するまで処理
		while (true) {
			// 重複検索式
			string filter = EmbeddedStrings.LookupString( -896217905 ) + key + EmbeddedStrings.LookupString( -896207295 );
			// 画像参照名称重複チェック
			System.Data.DataRow[] drs
				= itemTable.Select( filter );
			// The same uniqueness check as in AddItem, using the same looked-up filter parts
			// around the key.
			if (drs.Length == 0) {
				break;
			}
			// 重複した場合
			// 更新値を取得して再処理を行う
			key = System.DateTime.Now.ToString( EmbeddedStrings.LookupString( -896249672 ) );
		}

		// 番号の並び順
		string anOrder = EmbeddedStrings.LookupString( -896207147 );
		// 番号順に並べたデータ行の取得
		System.Data.DataRow[] drsAlias
			= itemTable.Select(string.Empty, OrderColumn + anOrder);
		// Numbering works as in AddItem: the first row under the looked-up sort gives the base
		// value, and with no usable value the new row gets 1.
		int index = 0;
		if (0 < drsAlias.Length) {
			string orderText = drsAlias[0][OrderColumn].ToString();
			int.TryParse( orderText, out index );
		}
		// 次の番号
		index += 1;
		// データ行を作成
		System.Data.DataRow newRow = itemTable.NewRow();
		// 処理ＩＤ
		newRow[IdColumn] = key;
		// テキスト項目名称
		newRow[TitleColumn] = text;
		// 番号
		newRow[OrderColumn] = index;
		// 画像参照名称
		newRow[ImageKeyColumn] = key;
		// 画像
		// 新しい画像を文字列に変換して
		// データ行の列に格納する
		string sval = AppUtilities.ImageToBase64( image );
		newRow[HashColumn] = sval;
		// The row joins the table before the list item is created, so the item's Tag always points
		// at a row already in the table.
		itemTable.Rows.Add( newRow );
		
		// リスト項目の作成
		System.Windows.Forms.ListViewItem item
			= this.listView.Items.Add( text );
		// データ行の関連付け
		item.Tag = newRow;

		// キー付きの画像を登録
		this.ReplaceImage( key, image );
		// リストビュー項目にキー付きの画像を表示
		this.SetImageKey( item, key );
		
		// 列幅の調整
		this.listView.ResizeColumns();
		
		// 名称が変更された
		this.isDirty = true;
		// 追加したリスト項目を戻す
		return item;
	}

	#endregion

}
