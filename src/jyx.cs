/*
 * Two modal dialogs built on OkCancelDialog. ResultsForm needs a NodeTreeEditor2 and a DataTable
 * from its caller through SetSource and SetTable before it is shown. Its show button reads the
 * kind and three texts from the profile selector and passes them, with that table and source, to
 * the entry list view to fill it. Context-menu commands then open, show details of, copy or save
 * those entries, enabled by item count and selection. MessageDialog takes a message, button set
 * and icon through setters, applies them when it loads, and records whether its centre button was
 * clicked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

public sealed class ResultsForm : OkCancelDialog {
		
	//----< 宣言 >-----------------------------------------------------------
	// データ
	private NodeTreeEditor2 source = null;		// プロジェクト情報
	/// <summary>
	/// Passed unchanged to entryListView.ImportItems on each show; Load calls Close when it is
	/// still null.
	/// </summary>
	private System.Data.DataTable table = null;	// 対象テーブル

	//----< デザイナから >----------------------------------------------
	private bool showHidden = false;
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.ImageList imageList;
	/// <summary>
	/// Supplies the kind and the three filter texts that ShowButton_Click reads; its layout flags
	/// are set both in the designer code and again in Load.
	/// </summary>
	private ProfileSelector profileSelector;
	private System.Windows.Forms.Button showButton;
	private System.Windows.Forms.Label entryLabel;
	private FileExplorerControl entryListView;
	private System.Windows.Forms.Button refreshButton;
	/// <summary>
	/// Hidden at construction and only handed to ImportItems, so anything shown on it during a load
	/// is left to that control.
	/// </summary>
	private System.Windows.Forms.ProgressBar progressBar;
	private System.Windows.Forms.ContextMenuStrip contextMenu;
	private System.Windows.Forms.ToolStripMenuItem openMenuItem;
	private System.Windows.Forms.ToolStripMenuItem detailsMenuItem;
	private System.Windows.Forms.ToolStripSeparator menuSeparator1;
	private System.Windows.Forms.ToolStripMenuItem copyMenuItem;
	private System.Windows.Forms.ToolStripMenuItem saveMenuItem;
	private System.Windows.Forms.ToolStripSeparator menuSeparator2;

	//===============================================================
	//===== 構築 ロード 廃棄 Dispose =================================
	//===============================================================
	//#0# 構築とロード
	public ResultsForm() {
		//
		// Windows フォーム デザイナ サポートに必要です。
		//
		InitializeComponent();

		#region #0# 構築
		// Runs after InitializeComponent, so these values override the designer's; a little
		// further on AcceptButton is cleared, undoing the designer's showButton assignment so that
		// Enter does not start a search.
		source = null;
		table = null;
		progressBar.Visible = false;
		// Entry names in the list are read-only in this dialog.
		entryListView.SetLabelEditable( false );
		#endregion
		#region #0# ロードと他のイベントハンドラ定義
		// <コンテクストメニューの初期化>
		// メニューの開く
		contextMenu.Opening += new System.ComponentModel.CancelEventHandler( ContextMenu_Opening );
		// <フォームのロード>
		Load += new System.EventHandler( ResultsForm_Load );
		// </フォームのロード>
		AcceptButton = null;
		#endregion
	}

	//-----------------------------------------------------------
	//< コンテクストメニューメソッド >
	//-----------------------------------------------------------
	// コンテクストメニューを状況に合わせて表示する
	private void ContextMenu_Opening( Object sender, System.ComponentModel.CancelEventArgs e ) {
		// Every handler in this form uses the same pattern: wait cursor, errors reported through
		// AppUtilities.ShowError, and the cursor restored in finally, even on the early return
		// below.
		try {
			Cursor = Cursors.WaitCursor;
			#region #0# 開くメニューの表示設定

			// 項目が無い時はすべて非表示
			if ( 0 == entryListView.GetListView().Items.Count ) {
				// With an empty list all four commands are disabled, and the return skips the
				// re-enabling that follows.
				openMenuItem.Enabled = false;
				copyMenuItem.Enabled = false;
				saveMenuItem.Enabled = false;
				detailsMenuItem.Enabled = false;
				return;
			}

			// (1) エントリーを開く
			// (2) エントリーをコピー
			// (3) エントリーを別名で保存
			// (4) 起動
			// 今何も選択されていない場合は (1) と (4) を非活性
			openMenuItem.Enabled = true;
			copyMenuItem.Enabled = true;
			saveMenuItem.Enabled = true;
			detailsMenuItem.Enabled = true;
			// Open and details act on a single chosen entry (DetailsMenuItem_Click reads
			// SelectedItems[0]), while copy and save work on the whole list, so only the first two
			// depend on selection.
			if ( 0 == entryListView.GetListView().SelectedItems.Count ) {
				openMenuItem.Enabled = false;
				detailsMenuItem.Enabled = false;
			}
			#endregion
		} catch ( Exception ex ) {
			AppUtilities.ShowError( this, ex );
		} finally {
			Cursor = Cursors.Default;
		}
	}
	
	
	
	
	
	
	
	
	
	
	
	//===============================================================
	//===== プロパティ ===============================================
	//===============================================================
	public NodeTreeEditor2 GetSource() {
		return source;
	}

	/// <summary>
	/// Must be set before the form loads; Load calls Close when it is null.
	/// </summary>
	public void SetSource( NodeTreeEditor2 value ) {
		source = value;
	}
	public System.Data.DataTable GetTable() {
		return table;
	}

	public void SetTable( System.Data.DataTable value ) {
		table = value;
	}
	public bool GetFlag() {
		return showHidden;
	}

	/// <summary>
	/// The value is forwarded to the list view immediately, not only stored, so it takes effect
	/// whenever it is called.
	/// </summary>
	public void SetFlag( bool value ) {
		showHidden = value;
		entryListView.SetShowHidden( showHidden );
	}




	
	/// <summary>
	/// Skipped in the designer. Wires the context menu, images and selection handler, hides the OK
	/// button and resets the selector, in that order, before any entries exist.
	/// </summary>
	private void ResultsForm_Load( object sender, System.EventArgs e ) {
		if ( DesignMode ) {
			return;
		}
		try {
			Cursor = Cursors.WaitCursor;
			if ( null == source ) {
				Close();
			}
			if ( null == table ) {
				Close();
			}

			// エントリーリストビューの初期化
			entryListView.ContextMenuStrip = contextMenu;
			// No entry can be selected yet, so open and details start disabled;
			// EntryListView_SelectedIndexChanged turns them on later.
			openMenuItem.Enabled = false;
			detailsMenuItem.Enabled = false;
			// These keys must match the names given by SetKeyName in InitializeComponent, or the
			// menu items get no image.
			openMenuItem.Image = imageList.Images[ "icon_fileOpen" ];
			copyMenuItem.Image = imageList.Images[ "icon_fileALLCopy" ];
			saveMenuItem.Image = imageList.Images[ "icon_fileAllSave" ];
			detailsMenuItem.Image = imageList.Images[ "icon_fileClose" ];

			// 表示種別
			entryListView.SetLayout( ViewMode.General );

			// 閲覧リストビューの初期化
			profileSelector.TopPanelVisible = false;
			profileSelector.LookupVisible = false;
			profileSelector.ReverseOrder = true;
			// The handler is attached here rather than in the designer code, so selection changes
			// update the menu only after Load has run.
			entryListView.GetListView().SelectedIndexChanged += new System.EventHandler( EntryListView_SelectedIndexChanged );

			// 追加のアイテム
			okButton.Visible = false;

			// The OK button has just been hidden, so the dialog is closed only through Cancel.
			profileSelector.ResetFields();
		} catch ( Exception ex ) {
			AppUtilities.ShowError( this, ex );
		} finally {
			Cursor = Cursors.Default;
		}
	}

	// リストビュー更新ボタン
	private void RefreshButton_Click( object sender, System.EventArgs e ) {
		try {
			Cursor = Cursors.WaitCursor;
			// Only the selector's fields are reset; the entry list keeps its current contents
			// until the show button is pressed again.
			profileSelector.ResetFields();
		} catch ( Exception ex ) {
			AppUtilities.ShowError( this, ex );
		} finally {
			Cursor = Cursors.Default;
		}
	}

	// 表示ボタン
	private void ShowButton_Click( object sender, System.EventArgs e ) {
		try {
			Cursor = Cursors.WaitCursor;
			// The selector's current kind and texts are read once here and passed by value, so the
			// import works with one consistent set of filter values.
			ItemKind	prekind;
			string	pre_desc, pre_from, pre_to;
			// 今設定されている値を退避
			prekind = profileSelector.GetSourceKind();
			pre_desc = profileSelector.NameText;
			pre_from = profileSelector.CodeText;
			pre_to = profileSelector.LookupText;

			// Filling the list is left to the list control, which is given the table, source and
			// progress bar; focus then moves to the list so the keyboard and context menu act on
			// the results.
			entryListView.ImportItems( prekind, pre_desc, pre_from, pre_to, table, source, progressBar );
			entryListView.Focus();
		} catch ( Exception ex ) {
			AppUtilities.ShowError( this, ex );
		} finally {
			Cursor = Cursors.Default;
		}
	}
	private void OpenMenuItem_Click( object sender, System.EventArgs e ) {
		try {
			Cursor = Cursors.WaitCursor;
			// 選択したエントリーを開く
			entryListView.OpenSelectedItem();
		} catch ( Exception ex ) {
			AppUtilities.ShowError( this, ex );
		} finally {
			Cursor = Cursors.Default;
		}
	}
	private void DetailsMenuItem_Click( object sender, System.EventArgs e ) {
		try {
			Cursor = Cursors.WaitCursor;
			// エントリー編集ダイアログ
			ItemDetailsForm	dialog = new ItemDetailsForm();
			// The details dialog is opened for viewing with its buttons hidden; its result only
			// decides the early return below.
			dialog.ButtonVisible( false );
			// 選択されたアイテムの詳細データ
			ListViewItem	recorditem = entryListView.GetListView().SelectedItems[ 0 ];
			// Each list item's Tag must be a DataRow with kind, comment, pathbefore and pathafter
			// columns; kind is converted with Convert.ToInt32 and cast to ItemKind.
			DataRow	recorddata = ( DataRow )recorditem.Tag;
			// The icon is looked up by the item's ImageIndex in the list's small image list, and
			// the name shown is the text of the second column (SubItems[1]).
			dialog.Populate( entryListView.GetSmallImageList().Images[ recorditem.ImageIndex ], recorditem.SubItems[ 1 ].Text,
					( ItemKind )Convert.ToInt32( recorddata[ "kind" ] ), recorddata[ "comment" ].ToString(),
					recorddata[ "pathbefore" ].ToString(), recorddata[ "pathafter" ].ToString() );
			if ( DialogResult.Cancel == dialog.ShowDialog( this ) ) {
				return;
			}
		} catch ( Exception ex ) {
			AppUtilities.ShowError( this, ex );
		} finally {
			Cursor = Cursors.Default;
		}
	}
	private void CopyMenuItem_Click( object sender, System.EventArgs e ) {
		try {
			Cursor = Cursors.WaitCursor;
			// 文字列に変換して保存する
			string	cliptext = AppUtilities.ListViewToText( entryListView.GetListView() );
			if ( 0 < cliptext.Length ) {	// 空行でも改行1文字はある
				// The clipboard is written and the notice shown only when ListViewToText returned
				// text.
				System.Windows.Forms.Clipboard.SetText( cliptext );
				AppUtilities.ShowInfo( this, "Copied to Clipboard !" );
			}
		} catch ( Exception ex ) {
			AppUtilities.ShowError( this, ex );
		} finally {
			Cursor = Cursors.Default;
		}
	}
	private void SaveMenuItem_Click( object sender, System.EventArgs e ) {
		try {
			Cursor = Cursors.WaitCursor;
			// 渡すファイルのパス
			System.Windows.Forms.SaveFileDialog	filedialog = new System.Windows.Forms.SaveFileDialog();
			// Title and filter come from ThemeCatalog.
			filedialog.Title = ThemeCatalog.FontStyle;
			filedialog.Filter = ThemeCatalog.ExtensionText;
			if ( DialogResult.Cancel == filedialog.ShowDialog( this ) ) {
				return;
			}
			// 保存できない場合はエラー
			string	subpath = filedialog.FileName;
			string	cliptext = AppUtilities.ListViewToText( entryListView.GetListView() );
			try {
				// The text is encoded with code page 932, not the default UTF-8 of WriteAllText.
				System.IO.File.WriteAllText( subpath, cliptext, System.Text.Encoding.GetEncoding( 932 ) );
			} catch {
				// A failed write only shows this warning; errors anywhere else in the handler go
				// to the outer catch and ShowError.
				AppUtilities.ShowWarning( this, "Can't save this file !" );
			}
		} catch ( Exception ex ) {
			AppUtilities.ShowError( this, ex );
		} finally {
			Cursor = Cursors.Default;
		}
	}








	//--------------------------------------------------------
	//< リストビューイベント >
	//--------------------------------------------------------
	// 項目選択
	private void EntryListView_SelectedIndexChanged( System.Object sender, System.EventArgs e ) {
		try {
			Cursor = Cursors.WaitCursor;
			//===============================================================
			//===== メニューの設定 ============================================
			//===============================================================
			// アイテムが選択されていないと無効にする
			if ( 0 == entryListView.GetListView().SelectedItems.Count ) {
				// Same selection rule as ContextMenu_Opening, applied here so the enabled state is
				// right before the menu is opened.
				openMenuItem.Enabled = false;
				detailsMenuItem.Enabled = false;
			} else {
				openMenuItem.Enabled = true;
				detailsMenuItem.Enabled = true;
			}
		} catch ( Exception ex ) {
			AppUtilities.ShowError( this, ex );
		} finally {
			Cursor = Cursors.Default;
		}
	}
	//#0# (3) リストビューリサイズ
	// エントリーリストビュー
	// 現在 設定では 何の操作もしない
	private void EntryListView_Enter( object sender, System.EventArgs e ) {
	}
	// 閲覧リストビュー
	// 現在 設定では 何の操作もしない
	private void EntryListView_Validated( object sender, System.EventArgs e ) {
	}














	/// <summary> 
	/// 使用されているリソースに後処理を実行します。 
	/// </summary> 
	protected override void Dispose( bool disposing ) {
		// components holds the image list and context menu created in InitializeComponent.
		if ( disposing && ( components != null ) ) {
			components.Dispose();
		}
		base.Dispose( disposing );
	}

	/// <summary> 
	/// デザイナ サポートに必要なメソッドです。 
	/// このメソッドの内容をコード エディタで変更しないでください。 
	/// </summary> 
	private void InitializeComponent() {
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResultsForm));
		this.imageList = new System.Windows.Forms.ImageList(this.components);
		this.profileSelector = new ProfileSelector();
		this.showButton = new System.Windows.Forms.Button();
		this.entryLabel = new System.Windows.Forms.Label();
		this.entryListView = new FileExplorerControl();
		this.refreshButton = new System.Windows.Forms.Button();
		this.progressBar = new System.Windows.Forms.ProgressBar();
		this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
		this.openMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.menuSeparator1 = new System.Windows.Forms.ToolStripSeparator();
		this.copyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.saveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.menuSeparator2 = new System.Windows.Forms.ToolStripSeparator();
		this.detailsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.contextMenu.SuspendLayout();
		this.SuspendLayout();
		// 
		// 確認メニュー
		// 
		this.cancelButton.Location = new System.Drawing.Point( 494, 422 );
		this.cancelButton.TabIndex = 7;
		// 
		// 拡張メニュー
		// 
		this.okButton.Location = new System.Drawing.Point( 8, 422 );
		this.okButton.TabIndex = 6;
		// 
		// NextPreviousFrame
		// 
		this.divider.Location = new System.Drawing.Point( 4, 414 );
		this.divider.Size = new System.Drawing.Size( 576, 2 );
		this.divider.TabIndex = 5;
		// 
		// imageList1
		// 
		this.imageList.ImageStream = ( ( System.Windows.Forms.ImageListStreamer )( resources.GetObject( "imageList1.ImageStream" ) ) );
		this.imageList.TransparentColor = System.Drawing.Color.Transparent;
		this.imageList.Images.SetKeyName( 0, "user.png" );
		this.imageList.Images.SetKeyName( 1, "system.png" );
		this.imageList.Images.SetKeyName( 2, "input2output.png" );
		this.imageList.Images.SetKeyName( 3, "input.png" );
		this.imageList.Images.SetKeyName( 4, "output.png" );
		this.imageList.Images.SetKeyName( 5, "icon_fileOpen" );
		this.imageList.Images.SetKeyName( 6, "icon_fileClose" );
		this.imageList.Images.SetKeyName( 7, "icon_fileALLCopy" );
		this.imageList.Images.SetKeyName( 8, "icon_fileAllSave" );
		// 
		// profileSelector1
		// 
		this.profileSelector.TertiaryTable = null;
		this.profileSelector.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
					| System.Windows.Forms.AnchorStyles.Right ) ) );
		this.profileSelector.SourceTable = null;
		this.profileSelector.SecondaryTable = null;
		this.profileSelector.Cursor = System.Windows.Forms.Cursors.Default;
		this.profileSelector.SecondKey = -1;
		this.profileSelector.FirstKey = -1;
		this.profileSelector.Location = new System.Drawing.Point( 8, 8 );
		this.profileSelector.Name = "profileSelector1";
		this.profileSelector.ReverseOrder = true;
		this.profileSelector.LookupVisible = false;
		this.profileSelector.TopPanelVisible = false;
		this.profileSelector.LowerPanelVisible = true;
		this.profileSelector.Size = new System.Drawing.Size( 490, 180 );
		this.profileSelector.TabIndex = 0;
		// 
		// 表示ボタン
		// 
		this.showButton.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
		this.showButton.Location = new System.Drawing.Point( 502, 158 );
		this.showButton.Name = "showButton";
		this.showButton.Size = new System.Drawing.Size( 76, 28 );
		this.showButton.TabIndex = 2;
		this.showButton.Text = "表示";
		this.showButton.UseVisualStyleBackColor = true;
		this.showButton.Click += new System.EventHandler( this.ShowButton_Click );
		// 
		// entryLabel
		// 
		this.entryLabel.Location = new System.Drawing.Point( 8, 192 );
		this.entryLabel.Name = "entryLabel";
		this.entryLabel.Size = new System.Drawing.Size( 120, 20 );
		this.entryLabel.TabIndex = 3;
		this.entryLabel.Text = "エントリーリスト";
		this.entryLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// entryListView
		// 
		this.entryListView.SetValueTable( null );
		this.entryListView.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
					| System.Windows.Forms.AnchorStyles.Left )
					| System.Windows.Forms.AnchorStyles.Right ) ) );
		this.entryListView.SetCurrentFolder( null );
		this.entryListView.SetLayout( ViewMode.Details );
		this.entryListView.SetCategoryTable( null );
		this.entryListView.SetItemTable( null );
		this.entryListView.Location = new System.Drawing.Point( 8, 212 );
		this.entryListView.Name = "entryListView";
		this.entryListView.Size = new System.Drawing.Size( 567, 194 );
		this.entryListView.TabIndex = 4;
		this.entryListView.Enter += new System.EventHandler( this.EntryListView_Enter );
		this.entryListView.Validated += new System.EventHandler( this.EntryListView_Validated );
		// 
		// 再表示ボタン
		// 
		this.refreshButton.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
		this.refreshButton.Location = new System.Drawing.Point( 502, 116 );
		this.refreshButton.Name = "refreshButton";
		this.refreshButton.Size = new System.Drawing.Size( 76, 28 );
		this.refreshButton.TabIndex = 1;
		this.refreshButton.TabStop = false;
		this.refreshButton.Text = "更新";
		this.refreshButton.UseVisualStyleBackColor = true;
		this.refreshButton.Click += new System.EventHandler( this.RefreshButton_Click );
		// 
		// progressBar1
		// 
		this.progressBar.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left )
					| System.Windows.Forms.AnchorStyles.Right ) ) );
		this.progressBar.Location = new System.Drawing.Point( 140, 428 );
		this.progressBar.Name = "progressBar1";
		this.progressBar.Size = new System.Drawing.Size( 304, 16 );
		this.progressBar.TabIndex = 8;
		// 
		// colTopMenu
		// 
		this.contextMenu.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
		this.openMenuItem,
		this.menuSeparator1,
		this.copyMenuItem,
		this.saveMenuItem,
		this.menuSeparator2,
		this.detailsMenuItem} );
		this.contextMenu.Name = "conStripMenu";
		this.contextMenu.Size = new System.Drawing.Size( 186, 126 );
		// 
		// 開くメニュー
		// 
		this.openMenuItem.Name = "colSubOpen";
		this.openMenuItem.ShortcutKeys = ( ( System.Windows.Forms.Keys )( ( System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control ) ) );
		this.openMenuItem.Size = new System.Drawing.Size( 185, 22 );
		this.openMenuItem.Text = "エントリーを開く";
		this.openMenuItem.Click += new System.EventHandler( this.OpenMenuItem_Click );
		// 
		// toolStripMenuItem1
		// 
		this.menuSeparator1.Name = "toolStripMenuItem1";
		this.menuSeparator1.Size = new System.Drawing.Size( 182, 6 );
		// 
		// エントリーをコピー
		// 
		this.copyMenuItem.Name = "colSubCopy";
		this.copyMenuItem.ShortcutKeys = ( ( System.Windows.Forms.Keys )( ( System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Control ) ) );
		this.copyMenuItem.Size = new System.Drawing.Size( 185, 22 );
		this.copyMenuItem.Text = "エントリーをコピー";
		this.copyMenuItem.Click += new System.EventHandler( this.CopyMenuItem_Click );
		// 
		// エントリーを別名で保存
		// 
		this.saveMenuItem.Name = "colSubSave";
		this.saveMenuItem.ShortcutKeys = ( ( System.Windows.Forms.Keys )( ( System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control ) ) );
		this.saveMenuItem.Size = new System.Drawing.Size( 185, 22 );
		this.saveMenuItem.Text = "エントリーを別名で保存";
		this.saveMenuItem.Click += new System.EventHandler( this.SaveMenuItem_Click );
		// 
		// toolStripMenuItem2
		// 
		this.menuSeparator2.Name = "toolStripMenuItem2";
		this.menuSeparator2.Size = new System.Drawing.Size( 182, 6 );
		// 
		// 起動メニュー
		// 
		this.detailsMenuItem.Name = "colSubClose";
		this.detailsMenuItem.Size = new System.Drawing.Size( 185, 22 );
		this.detailsMenuItem.Text = "入力串刺しを起動";
		this.detailsMenuItem.Click += new System.EventHandler( this.DetailsMenuItem_Click );
		// 
		// acvSearchDialog
		// 
		this.AcceptButton = this.showButton;
		this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size( 584, 458 );
		this.Controls.Add( this.progressBar );
		this.Controls.Add( this.refreshButton );
		this.Controls.Add( this.entryLabel );
		this.Controls.Add( this.entryListView );
		this.Controls.Add( this.profileSelector );
		this.Controls.Add( this.showButton );
		this.Name = "acvSearchDialog";
		this.Text = "入力串刺し確認フォーム";
		this.Controls.SetChildIndex( this.showButton, 0 );
		this.Controls.SetChildIndex( this.profileSelector, 0 );
		this.Controls.SetChildIndex( this.okButton, 0 );
		this.Controls.SetChildIndex( this.cancelButton, 0 );
		this.Controls.SetChildIndex( this.divider, 0 );
		this.Controls.SetChildIndex( this.entryListView, 0 );
		this.Controls.SetChildIndex( this.entryLabel, 0 );
		this.Controls.SetChildIndex( this.refreshButton, 0 );
		this.Controls.SetChildIndex( this.progressBar, 0 );
		this.contextMenu.ResumeLayout( false );
		this.ResumeLayout( false );

	}
}















//================================================================
//============= メッセージを表示するフォーム========================
//================================================================
//ダイアログ
public sealed class MessageDialog : OkCancelDialog {

	//===============================================================
	//===== フォームデザイン ==========================================
	//===============================================================
	// <フォーム宣言> ---------------------------------------------------
	private System.ComponentModel.IContainer components;
	// <ボタンの宣言> ---------------------------------------------------------
	private System.Windows.Forms.Panel iconPanel;
	private System.Windows.Forms.Label messageLabel;
	/// <summary>
	/// Clicking it sets confirmed to true and then calls ClickOkButton, so a caller can tell it
	/// apart from the plain OK and Cancel buttons.
	/// </summary>
	private System.Windows.Forms.Button confirmButton;

	#region フィールド
	// <メッセージ> ---------------------------------------------------
	// 主に確認フォームに渡すメッセージ内容 
	private string message;//メッセージ
	// 主に確認フォームで確認メニューの設定を行う 
	private System.Windows.Forms.MessageBoxButtons buttons;//確認メニュー 
	// メッセージ
	private System.Windows.Forms.MessageBoxIcon icon;//アイコン 
	// <yes/no> ---------------------------------------------------
	// yes/noでのボタンの選択状態を表す 
	private bool confirmed = false;//YESが選択されているかどうか 
	#endregion フィールド


	//==================================================================
	//===== フォーム  ==================================================
	//==================================================================
	#region デザイナから
	public MessageDialog() {
		//
		// Windows フォーム デザイナ サポートに必要です。
		//
		InitializeComponent();

		//-----------------------------------------------------------
		//< このフォームの編集 >
		//-----------------------------------------------------------
		this.Text = ThemeCatalog.LeadingBracket;
		//このダイアログを最前面に置く 
		TopMost = true;
		//フォームの表示位置 
		StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		// フラグ初期化 
		confirmed = false;
		//  「YES」がクリックされたとき
		// Fromを閉じて処理をもどす 
		confirmButton.Click += new System.EventHandler( ConfirmButton_Click );

		// 更新
		Load += new System.EventHandler( MessageDialog_Load );
	} 

	/// <summary> 
	/// 使用中のリソースをすべてクリーンアップします。 
	/// </summary> 
	protected override void Dispose( bool disposing ) {
		if ( disposing && ( components != null ) ) {
			components.Dispose();
		}
		base.Dispose( disposing );
	}
	#endregion

	/// <summary> 
	/// デザイナ サポートに必要なメソッドです。 
	/// このメソッドの内容をコード エディタで変更しないでください。 
	/// </summary> 
	private void InitializeComponent() {
		this.iconPanel = new System.Windows.Forms.Panel();
		this.messageLabel = new System.Windows.Forms.Label();
		this.confirmButton = new System.Windows.Forms.Button();
		this.SuspendLayout();
		// 
		// diabutton2
		// 
		this.cancelButton.Location = new System.Drawing.Point(306, 132);
		// 
		// diabutton1
		// 
		this.okButton.Location = new System.Drawing.Point(8, 132);
		// 
		// DiaLine
		// 
		this.divider.Location = new System.Drawing.Point(4, 124);
		this.divider.Size = new System.Drawing.Size(386, 2);
		// 
		// PanAssignment
		// 
		this.iconPanel.Location = new System.Drawing.Point(12, 12);
		this.iconPanel.Name = "PanAssignment";
		this.iconPanel.Size = new System.Drawing.Size(32, 32);
		this.iconPanel.TabIndex = 4;
		// 
		// label5
		// 
		this.messageLabel.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
					| System.Windows.Forms.AnchorStyles.Left )
					| System.Windows.Forms.AnchorStyles.Right ) ) );
		this.messageLabel.Location = new System.Drawing.Point(56, 12);
		this.messageLabel.Name = "label5";
		this.messageLabel.Size = new System.Drawing.Size(326, 101);
		this.messageLabel.TabIndex = 3;
		// 
		// Cancel
		// 
		this.confirmButton.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
		this.confirmButton.Location = new System.Drawing.Point(96, 132);
		this.confirmButton.Name = "Cancel";
		this.confirmButton.Size = new System.Drawing.Size(184, 28);
		this.confirmButton.TabIndex = 5;
		this.confirmButton.Text = "キャンセル";
		this.confirmButton.UseVisualStyleBackColor = true;
		// 
		// DialogBox
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(394, 168);
		this.Controls.Add( this.confirmButton );
		this.Controls.Add(this.iconPanel);
		this.Controls.Add(this.messageLabel);
		this.Name = "DialogBox";
		this.Text = "yhim::";
		this.Controls.SetChildIndex(this.okButton, 0);
		this.Controls.SetChildIndex(this.cancelButton, 0);
		this.Controls.SetChildIndex(this.divider, 0);
		this.Controls.SetChildIndex(this.messageLabel, 0);
		this.Controls.SetChildIndex(this.iconPanel, 0);
		this.Controls.SetChildIndex( this.confirmButton, 0 );
		this.ResumeLayout(false);

	}

	// <プロパティGetSet>----------------
	#region プロパティ GetSet
	///メッセージ 
	public string GetMessage() {
		// The message is copied to the label only in Load, so setting it after the dialog is shown
		// has no visible effect.
		return message;
	}

	///メッセージ 
	public void SetMessage( string value ) {
		message = value;
	}
	///確認メニュー 
	public System.Windows.Forms.MessageBoxButtons GetButtons() {
		return buttons;
	}

	///確認メニュー 
	public void SetButtons( System.Windows.Forms.MessageBoxButtons value ) {
		// Load checks only for YesNo; any other value gets the Ok and Cancel labels.
		buttons = value;
	}
	///メッセージアイコン 
	public System.Windows.Forms.MessageBoxIcon GetIcon() {
		return icon;
	}

	///メッセージアイコン 
	public void SetIcon( System.Windows.Forms.MessageBoxIcon value ) {
		// Read only in Load, where it chooses the system icon drawn in iconPanel.
		icon = value;
	}
	///YESが選択されているかどうか 
	internal bool IsConfirmed() {
		// Set only by the centre button; OK and Cancel leave it false, as it was set in the
		// constructor.
		return confirmed;
	}
	#endregion プロパティ

	//-----------------------------------------------------------
	//<メソッド>
	//-----------------------------------------------------------
	//フォームのロードイベント処理 
	private void MessageDialog_Load( object sender, System.EventArgs e ) {
		if ( this.DesignMode ) {
			return;
		}
		try {
			Cursor = Cursors.WaitCursor;
			#region プロパティ 
			//ロードした時にフォームのプロパティにあったところへ値を入れる 
			messageLabel.Text = message;
			// Enter activates okButton, and its OK DialogResult closes the modal dialog with that
			// result.
			AcceptButton = okButton;
			okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			#endregion プロパティ 
			#region アイコン 
			iconPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			// MessageBoxIcon.Error and Warning share values with Hand and Exclamation, so they get
			// the error and warning icons too; Question, None and any other value fall to default
			// and show the information icon.
			switch ( icon ) {
			case System.Windows.Forms.MessageBoxIcon.Hand:
				iconPanel.BackgroundImage = System.Drawing.SystemIcons.Error.ToBitmap();
				break;
			case System.Windows.Forms.MessageBoxIcon.Exclamation:
				iconPanel.BackgroundImage = System.Drawing.SystemIcons.Exclamation.ToBitmap();
				break;
			case System.Windows.Forms.MessageBoxIcon.Asterisk:
				iconPanel.BackgroundImage = System.Drawing.SystemIcons.Information.ToBitmap();
				break;
			default:
				iconPanel.BackgroundImage = System.Drawing.SystemIcons.Information.ToBitmap();
				break;
			}
			#endregion アイコン 
			#region 確認メニュー 
			//「はい・いいえ」ではボタンの名前を切り替える 
			if ( GetButtons() == MessageBoxButtons.YesNo ) {
				okButton.Text = "はい";
				cancelButton.Text = "いいえ";
			} else {
				okButton.Text = "Ok";
				cancelButton.Text = "Cancel";
			}
			#endregion
		} catch ( Exception ex ) {
			AppUtilities.ShowError( this, ex );
		} finally {
			Cursor = Cursors.Default;
		}
	}



	#region メソッド 
	// <ボタンの宣言>
	//----- 中央ボタン-----------------------------------------------------------------
	private void ConfirmButton_Click( object sender, System.EventArgs e ) {
		// フラグ更新 
		confirmed = true;
		// The flag is set before the base class's OK handling runs, so any code that reacts to
		// that handling already sees confirmed as true.
		ClickOkButton();
	}
	#endregion メソッド 
}	// public sealed class MessageDialog : OkCancelDialog {
