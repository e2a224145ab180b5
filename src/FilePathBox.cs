/*
 * Extends the labeled text box with a "…" button that opens a picker chosen by an ItemKind mode.
 * SetMode sets the caption, the text box autocompletion and whether the button is enabled. The
 * click handler then shows a file dialog, a folder browser or a record or item picker, or opens a
 * path in URL mode, and writes the choice back into the text box. The record and item pickers read
 * the tables given through SetSecondaryTable and SetPrimaryTable and also pass a second value to
 * the ProfileSelector from SetResultTarget, so those must be set before the button is used in
 * those modes.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

  /********************************
   * 概　要：テキストボックスから子を開くボタン付き
   *********************************/
  public sealed class FilePathBox : LabeledTextBox
  {
      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.Button openform;
      private ItemKind mode;
      private DataTable primary_table;
      private DataTable secondary_table;
      private ProfileSelector result_target;

      /// <summary>
      /// デフォルト初期化コンストラクタ
      /// </summary>
      public FilePathBox()
      {
          this.InitializeComponent();
    // Only the field is set here, not SetMode, so the caption keeps the base class placeholder
    // text and autocompletion stays on all system sources until SetMode is called.
    this.mode  = ItemKind.FILE;

    this.InputBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
    this.InputBox.AutoCompleteSource = AutoCompleteSource.AllSystemSources;
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
          if( disposing && ( components != null ) )
          {
              components.Dispose();
          }
          base.Dispose( disposing );
      }

      /// <summary>
      /// Windows フォーム デザイナで生成されたコード
      /// </summary>
      private void InitializeComponent()
      {
          this.openform = new System.Windows.Forms.Button();
          this.SuspendLayout();
          // 
          // value_text
          // 
          this.InputBox.Size = new System.Drawing.Size(130, 19);
          // 
          // openform
          // 
          this.openform.Dock = System.Windows.Forms.DockStyle.Right;
          this.openform.Location = new System.Drawing.Point(130, 24);
          this.openform.Name = "openform";
          this.openform.Size = new System.Drawing.Size(20, 19);
          this.openform.TabIndex = 2;
          this.openform.Text = "…";
          this.openform.UseVisualStyleBackColor = true;
          this.openform.Click += new System.EventHandler(this.openform_click);
          // 
          // printform
          // 
          this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.Controls.Add(this.openform);
          this.Name = "printform";
          this.Controls.SetChildIndex(this.CaptionLabel, 0);
          this.Controls.SetChildIndex(this.openform, 0);
          this.Controls.SetChildIndex(this.InputBox, 0);
          this.ResumeLayout(false);
          this.PerformLayout();
      }

      /// <summary>
      /// 開くボタンに表示されるフォームの種類取得
      /// </summary>
      public ItemKind GetMode()
      {
          return this.mode;
      }

      /// <summary>
      /// 開くボタンに表示されるフォームの種類設定
      /// </summary>
      public void SetMode( ItemKind mode )
      {
          this.mode = mode;

          string caption = EmbeddedStrings.LookupString( -896253736 );

          this.InputBox.AutoCompleteSource
                   = AutoCompleteSource.AllSystemSources;

          // Each listed mode enables the button and narrows autocompletion; any other mode
          // disables the button, turns autocompletion off and keeps the default caption looked up
          // above.
          switch( this.mode )
          {
            case ItemKind.FILE:
              caption = EmbeddedStrings.LookupString( -896253769 );
              this.openform.Enabled = true;
              this.InputBox.AutoCompleteSource
                     = AutoCompleteSource.FileSystem;
              break;
            case ItemKind.DIRECTORY:
              caption = EmbeddedStrings.LookupString( -896253806 );
              this.InputBox.AutoCompleteSource
                     = AutoCompleteSource.FileSystemDirectories;
              this.openform.Enabled = true;
              break;
            case ItemKind.URL:
              caption = EmbeddedStrings.LookupString( -896253581 );
              this.InputBox.AutoCompleteSource
                     = AutoCompleteSource.AllUrl;
              this.openform.Enabled = true;
              break;
            case ItemKind.DATA_SOURCE:
              caption = EmbeddedStrings.LookupString( -896253572 );
              this.InputBox.AutoCompleteSource
                     = AutoCompleteSource.None;
              this.openform.Enabled = true;
              break;
            case ItemKind.TABLE:
              caption = EmbeddedStrings.LookupString( -896221149 );
              this.InputBox.AutoCompleteSource
                     = AutoCompleteSource.None;
              this.openform.Enabled = true;
              break;
            default:
              this.InputBox.AutoCompleteSource
                     = AutoCompleteSource.None;
              this.openform.Enabled = false;
              break;
          }

          // The caption is written after the switch, so every branch, including the default, ends
          // with a label matching the mode.
          this.CaptionLabel.Text = caption;
      }

      /// <summary>
      /// 開くボタンの取得
      /// </summary>
      public Button GetBrowseButton()
      {
          return this.openform;
      }

      /// <summary>
      /// 一覧表示に使うテーブルの取得
      /// </summary>
      public DataTable GetPrimaryTable()
      {
          return this.primary_table;
      }
      public void SetPrimaryTable( DataTable info_data_table )
      {
          this.primary_table = info_data_table;
      }

      /// <summary>
      /// データソース選択に使うテーブルの取得
      /// </summary>
      public DataTable GetSecondaryTable()
      {
          return this.secondary_table;
      }

      public void SetSecondaryTable( DataTable info_system_table )
      {
          this.secondary_table = info_system_table;
      }

      /// <summary>
      /// 選択結果の設定先の取得
      /// </summary>
      public ProfileSelector GetResultTarget()
      {
          return this.result_target;
      }

      public void SetResultTarget( ProfileSelector auto_input )
      {
          this.result_target = auto_input;
      }

      /// <summary>
      /// 開くボタンのイベントリスナ
      /// </summary>
      private void openform_click( object sender, EventArgs e )
      {
          // Every return inside this try still passes through finally, so the wait cursor is reset
          // even when a dialog is cancelled.
          try
          {
              this.Cursor = Cursors.WaitCursor;

              switch( this.mode )
              {
                case ItemKind.FILE:
                  
                  // ファイル名を保存しておく
                  string cur_file = this.InputBox.Text;

                  OpenFileDialog file_dialog = new OpenFileDialog();
                  file_dialog.Title = ThemeCatalog.FontFamily;

                  // ファイルが存在したら、それを表示するように値設定
                  try {
                      // FileInfo throws on an empty or malformed path, which sends control to the
                      // catch below so the dialog opens without a preset file.
                      FileInfo info_file = new FileInfo( cur_file );
                      string dir = info_file.DirectoryName;

                      // An existing file presets both its folder and its name, and an existing
                      // folder opens itself. Otherwise the parent folder is used if it exists; for
                      // example, a typed path to a missing file in an existing folder opens that
                      // folder with no name.
                      if( File.Exists( cur_file ) )
                      {
                        file_dialog.InitialDirectory = dir;

                        string txt = info_file.Name;
                        file_dialog.FileName = txt;
                      } 
                      else if( Directory.Exists( cur_file ) )
                      {
                        dir = cur_file;
                        file_dialog.InitialDirectory = dir;
                      } 
                      else if( Directory.Exists( dir ) )
                      {
                        file_dialog.InitialDirectory = dir;
                      }

                      // ダイアログ表示
                      if( DialogResult.Cancel == file_dialog.ShowDialog( this ) )
                          return;
                  }
                  catch
                  {
                    // Clears any name set before the failure and shows the dialog with its
                    // defaults.
                    file_dialog.FileName = string.Empty;
                    if( DialogResult.Cancel
                         == file_dialog.ShowDialog( this ) )
                      return;
                  }

                  // ファイル名を取得して、テキスト内容に設定
                  cur_file = file_dialog.FileName;
                  this.InputBox.Text = cur_file;

                  break;
                case ItemKind.DIRECTORY:
                  string  cur_directory = this.InputBox.Text;
                  FolderBrowserDialog folder_dialog 
                                       = new FolderBrowserDialog();
                  // The current text is handed to the browser as the starting folder; cancelling
                  // leaves the text box unchanged.
                  folder_dialog.SelectedPath
                                            = cur_directory;
                  folder_dialog.Description
                                            = EmbeddedStrings.LookupString( -896253605 );
                  

                  // ダイアログ表示
                  if( DialogResult.Cancel
                       == folder_dialog.ShowDialog( this ) )
                      return;

                  // フォルダー名を取得して、テキスト内容に設定
                  cur_directory = folder_dialog.SelectedPath;
                  this.InputBox.Text = cur_directory;

                  break;
                case ItemKind.URL:
                  try {
                      // URL mode shows no picker; it tries to open a path taken from ThemeCatalog,
                      // shows a message when that fails, ignores any exception and leaves the text
                      // box as it is.
                      if( ! AppUtilities.TryOpenPath( ThemeCatalog.ListLabel ) )
                      {
                          AppUtilities.ShowInfo( this, EmbeddedStrings.LookupString( -896248641 ) );
                      }
                  }
                  catch {
                  }
                  break;
                case ItemKind.DATA_SOURCE:

                  RecordPickerDialog record_dialog = new RecordPickerDialog();
                  // The picker lists the secondary table; if the user confirms, its selected value
                  // fills the text box and its selected name goes to the result target.
                  record_dialog.SetSourceTable( this.secondary_table );

                  if( DialogResult.Cancel 
                       == record_dialog.ShowDialog( this ) )
                      return;
         
                  string record_value = record_dialog.GetSelectedValue();
                  this.InputBox.Text = record_value;

                  string  record_name = record_dialog.GetSelectedName();
                  // result_target must have been set; if it is null, this throws after the text
                  // box has already changed, and the outer catch reports the error.
                  this.result_target.SetNameText( record_name );

                  break;
                case ItemKind.TABLE:

                  ItemPickerDialog item_dialog = new ItemPickerDialog();
                  // Same flow as the data source case, but with the primary table, the displayed
                  // text going into the box and the key going to the result target.
                  item_dialog.SetSourceTable( this.primary_table );

                  if( DialogResult.Cancel
                       == item_dialog.ShowDialog( this ) )
                      return;

                  string item_display = item_dialog.GetSelectedDisplay();
                  this.InputBox.Text = item_display;

                  string item_key = item_dialog.GetSelectedKey();
                  this.result_target.SetNameText( item_key );

                  break;
                default:
                  break;
              }
          }
          catch( Exception exce  )
          {
            // Errors from any mode are shown to the user rather than passed back to the Click
            // event's caller.
            AppUtilities.ShowError( this, exce );
          }
          finally
          {
            this.Cursor = Cursors.Default;
          }
      }
  }
