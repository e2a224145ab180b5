/*
 * A two-list transfer panel. The left DataListView holds candidate rows and the right one holds
 * chosen rows, and each list item carries its DataRow in Tag. FilterAgainst fills both lists from
 * the source table and a table of already chosen rows. The buttons and double-clicks move items
 * across or reorder the right list, and ExportTargetTable turns the right list back into a table
 * numbered by position. SetTable must be called first, because both FilterAgainst and
 * ExportTargetTable read the source table.
 */
using System;
using System.Data;
using System.Windows.Forms;

public sealed class TransferPanel2 : UserControl
{
      private string  name_column;
      private string  number_column;
      private string  key_column;
      private DataTable source_table;

  /// <summary>
  /// 初期化をするデフォルトコンストラクタ
  /// </summary>
      public TransferPanel2()
      {
    // Column names are looked up once here and used for every row access below; they must match
    // columns in the tables passed in.
    this.name_column = EmbeddedStrings.LookupString( -896206348 );
    this.number_column = EmbeddedStrings.LookupString( -896206356 );
    this.key_column = EmbeddedStrings.LookupString( -896240674 );
    this.InitializeComponent();
          
          // リストビューでマルチセレクトするからチェックボックスをつける
    this.left.CheckBoxes = true;
    // Check boxes on both lists let several items be moved at once, while each list's single
    // selection drives reordering and double-click moves.
    this.right.CheckBoxes = true;
          
          // ボタンに画像を設置
    this.app_add.ImageList     = this.app_image;
    this.app_add_all.ImageList = this.app_image;
    this.app_del.ImageList     = this.app_image;
    this.app_del_all.ImageList = this.app_image;

    // These keys match the names given to the image list entries in InitializeComponent.
    this.app_add.ImageKey      = EmbeddedStrings.LookupString( -896253143 );
    this.app_add_all.ImageKey  = EmbeddedStrings.LookupString( -896253124 );
    this.app_del.ImageKey      = EmbeddedStrings.LookupString( -896208593 );
    this.app_del_all.ImageKey  = EmbeddedStrings.LookupString( -896208618 );
    

    this.source_table  = null;

    // app_add runs lvw_del, moving checked items from right to left, and app_add_all runs
    // lvw_move, moving checked items from left to right. app_del and app_del_all move the selected
    // right-hand item up and down.
    this.app_add.Click += 
                     new EventHandler( this.lvw_del );
    this.app_add_all.Click += 
                     new EventHandler( this.lvw_move );
    this.app_del.Click += 
                     new EventHandler( this.lvw_move_up );
    this.app_del_all.Click += 
                     new EventHandler( this.lvw_move_down );
    this.left.MouseDoubleClick += 
             new MouseEventHandler( this.lvw_move_double_click );
    this.right.MouseDoubleClick += 
                    new MouseEventHandler(
                                   this.lvw_del_double_click );

    this.left.MouseDoubleClick += 
             new MouseEventHandler( this.lvw_move_double_click );
    this.right.MouseDoubleClick += 
                    new MouseEventHandler(
                                   this.lvw_del_double_click );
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

      #region Windows フォーム デザイナで生成されたコード

      /// <summary>
      /// デザイナ サポートに必要なメソッドです。
      /// このメソッドの内容をコード エディタで変更しないでください。
      /// </summary>
      private void InitializeComponent()
      {
          this.components = new System.ComponentModel.Container();
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TransferPanel2));
          this.app_add = new System.Windows.Forms.Button();
          this.app_add_all = new System.Windows.Forms.Button();
          this.app_del_all = new System.Windows.Forms.Button();
          this.app_del = new System.Windows.Forms.Button();
          this.app_image = new System.Windows.Forms.ImageList( this.components );
          this.left = new DataListView();
          this.right = new DataListView();
          this.key_name = new System.Windows.Forms.ColumnHeader();
          this.val_path = new System.Windows.Forms.ColumnHeader();
          this.SuspendLayout();
          // 
          // app_add
          // 
          this.app_add.Location = new System.Drawing.Point(232, 172);
          this.app_add.Name = "app_add";
          this.app_add.Size = new System.Drawing.Size(28, 28);
          this.app_add.TabIndex = 10;
          this.app_add.UseVisualStyleBackColor = true;
          // 
          // app_add_all
          // 
          this.app_add_all.Location = new System.Drawing.Point(232, 108);
          this.app_add_all.Name = "app_add_all";
          this.app_add_all.Size = new System.Drawing.Size(28, 28);
          this.app_add_all.TabIndex = 9;
          this.app_add_all.UseVisualStyleBackColor = true;
          // 
          // app_del_all
          // 
          this.app_del_all.Location = new System.Drawing.Point(488, 172);
          this.app_del_all.Name = "app_del_all";
          this.app_del_all.Size = new System.Drawing.Size(28, 28);
          this.app_del_all.TabIndex = 13;
          this.app_del_all.UseVisualStyleBackColor = true;
          // 
          // app_del
          // 
          this.app_del.Location = new System.Drawing.Point(488, 108);
          this.app_del.Name = "app_del";
          this.app_del.Size = new System.Drawing.Size(28, 28);
          this.app_del.TabIndex = 12;
          this.app_del.UseVisualStyleBackColor = true;
          // 
          // app_image
          // 
          this.app_image.ImageStream = ( (System.Windows.Forms.ImageListStreamer)( resources.GetObject( "app_image.ImageStream" ) ) );
          this.app_image.TransparentColor = System.Drawing.Color.Transparent;
          this.app_image.Images.SetKeyName( 0, EmbeddedStrings.LookupString( -896253124 ) );
          this.app_image.Images.SetKeyName( 1, EmbeddedStrings.LookupString( -896253143 ) );
          this.app_image.Images.SetKeyName( 2, EmbeddedStrings.LookupString( -896208593 ) );
          this.app_image.Images.SetKeyName( 3, EmbeddedStrings.LookupString( -896208618 ) );
          // 
          // left
          // 
          this.left.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] { this.key_name } );
          this.left.HideSelection = false;
          this.left.LabelEdit = true;
          this.left.Location = new System.Drawing.Point(8, 8);
          this.left.MultiSelect = false;
          this.left.Name = "left";
          this.left.Size = new System.Drawing.Size(220, 292);
          this.left.TabIndex = 14;
          this.left.UseCompatibleStateImageBehavior = false;
          this.left.View = System.Windows.Forms.View.Details;
          // 
          // right
          // 
          this.right.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] { this.val_path } );
          this.right.HideSelection = false;
          this.right.LabelEdit = true;
          this.right.Location = new System.Drawing.Point(264, 8);
          this.right.MultiSelect = false;
          this.right.Name = "right";
          this.right.Size = new System.Drawing.Size(220, 292);
          this.right.TabIndex = 15;
          this.right.UseCompatibleStateImageBehavior = false;
          this.right.View = System.Windows.Forms.View.Details;
          // 
          // key_name
          // 
          this.key_name.Text = EmbeddedStrings.LookupString( -896210432 );
          // 
          // val_path
          // 
          this.val_path.Text = EmbeddedStrings.LookupString( -896210432 );
          // 
          // dission
          // 
          this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.Controls.Add(this.app_del_all);
          this.Controls.Add(this.app_del);
          this.Controls.Add(this.app_add);
          this.Controls.Add(this.app_add_all);
          this.Controls.Add(this.left);
          this.Controls.Add(this.right);
          this.Name = "dission";
          this.Size = new System.Drawing.Size(524, 308);
          this.ResumeLayout( false );
      }

  #endregion

      private System.Windows.Forms.Button app_add;
      private System.Windows.Forms.Button app_add_all;
      private System.Windows.Forms.Button app_del_all;
      private System.Windows.Forms.Button app_del;
      private DataListView left;
      private DataListView right;
      private System.Windows.Forms.ImageList app_image;
      private System.Windows.Forms.ColumnHeader key_name;
      private System.Windows.Forms.ColumnHeader val_path;
      private System.ComponentModel.IContainer components;

  public DataTable GetTable()
  {
    return source_table;
  }

  public void SetTable( DataTable key_data_table )
  {
    source_table        = key_data_table;
  }

  internal DataListView GetSourceList()
  {
    return this.left;
  }

  internal DataListView GetTargetList()
  {
    return this.right;
  }

  internal void FilterAgainst( DataTable app_data_table )
  {
    // Both inputs are copied, so filtering leaves the caller's tables unchanged. The right list
    // shows the full copy of app_data_table, and the left list shows the source rows whose key is
    // not in it.
    DataTable app_dt = this.source_table.Copy();
    DataTable mov_dt = app_data_table.Copy();

    // Walks backwards so that removing a row does not shift the rows still to be visited.
    for( int idx = app_dt.Rows.Count - 1; idx >= 0; idx-- )
    {
      DataRow row = app_dt.Rows[idx];
      string app_key = row[this.key_column].ToString();
      // Single quotes are doubled, so a key such as O'Neil becomes the filter value 'O''Neil'.
      DataRow[] app_r
        = mov_dt.Select( this.key_column + " = '" + app_key.Replace( "'", "''" ) + "'" );

      if( 0 < app_r.Length )
      {
        app_dt.Rows.Remove( row );
      }
    }

    this.left.SetDataTable( app_dt );
    this.left.Refresh();
    this.right.SetDataTable( mov_dt );
    this.right.Refresh();
  }

  internal DataTable ExportTargetTable()
  {
    // Clone copies only the schema, so the result holds exactly the rows now in the right list.
    DataTable app_dt = this.source_table.Clone();  // 雛形だけ

    for( int lx = 0; lx < this.right.Items.Count; lx++ )
    {
      ListViewItem lx_item = this.right.Items[lx];
      DataRow lx_row       = (DataRow) lx_item.Tag;

      DataRow app_row      = app_dt.NewRow();

      // Copying ItemArray assumes each Tag row has the same column order as the source table.
      app_row.ItemArray    = lx_row.ItemArray;
      // Position numbers start at 0 in display order, so three items from top to bottom get 0, 1
      // and 2.
      app_row[this.number_column]    = (object) lx;

      app_dt.Rows.Add( app_row );
    }

    return app_dt;
  }

  private void lvw_move( object sender, EventArgs e )
  {
    try
    {
      this.Cursor = Cursors.WaitCursor;

      // Nothing checked means nothing to move; the finally block still restores the cursor.
      if( 0 == this.left.CheckedItems.Count )
        return;

      ListView.CheckedListViewItemCollection lst 
                                  = this.left.CheckedItems;

      this.change_item_view( this.left, this.right, lst );
    }
    catch( Exception ex )
    {
      AppUtilities.ShowError( this, ex );
    }
    finally
    {
      this.Cursor = Cursors.Default;
    }
  }

  private void lvw_del( object sender, EventArgs e )
  {
    try
    {
      this.Cursor = Cursors.WaitCursor;

      if( 0 == this.right.CheckedItems.Count )
        return;

      ListView.CheckedListViewItemCollection lst 
                                   = this.right.CheckedItems;

      this.change_item_view( this.right, 
                             this.left, lst );
    }
    catch( Exception ex )
    {
      AppUtilities.ShowError( this, ex );
    }
    finally
    {
      this.Cursor = Cursors.Default;
    }
  }

  private void lvw_move_up( object sender, EventArgs e )
  {
    try
    {
      this.Cursor = Cursors.WaitCursor;

      // Reordering works on the selected item, not the checked ones.
      if( 0 == this.right.SelectedItems.Count )
        return;
  
      this.right.MoveSelectedUp();
    }
    catch( Exception ex )
    {
      AppUtilities.ShowError( this, ex );
    }
    finally
    {
      this.Cursor = Cursors.Default;
    }
  }

  private void lvw_move_down( object sender, EventArgs e )
  {
    try
    {
      this.Cursor = Cursors.WaitCursor;

      if( 0 == this.right.SelectedItems.Count )
        return;

      this.right.MoveSelectedDown();
    }
    catch( Exception ex )
    {
      AppUtilities.ShowError( this, ex );
    }
    finally
    {
      this.Cursor = Cursors.Default;
    }
  }

  private void lvw_move_double_click( object sender,
                                      MouseEventArgs e )
  {
    try
    {
      this.Cursor = Cursors.WaitCursor;

      // Only left-button double-clicks move an item; MultiSelect is off, so SelectedItems[0] is
      // the one selected item.
      if( MouseButtons.Left != e.Button )
        return;

      if( 0 == this.left.SelectedItems.Count )
        return;

      ListViewItem item = this.left.SelectedItems[0];

      this.change_item_view( this.left, this.right, 
                             item );
    }
    catch( Exception ex )
    {
      AppUtilities.ShowError( this, ex );
    }
    finally
    {
      this.Cursor = Cursors.Default;
    }
 }

  private void lvw_del_double_click( object sender,
                                     MouseEventArgs e )
  {
    try
    {
      this.Cursor = Cursors.WaitCursor;

      if( MouseButtons.Left != e.Button )
        return;

      if( 0 == this.right.SelectedItems.Count )
        return;

      ListViewItem item = this.right.SelectedItems[0];

      this.change_item_view( this.right, this.left, 
                             item );
    }
    catch( Exception ex )
    {
      AppUtilities.ShowError( this, ex );
    }
    finally
    {
      this.Cursor = Cursors.Default;
    }
  }

  private void change_item_view( ListView from, 
                                 ListView to,
                 ListView.CheckedListViewItemCollection list )
  {
    try
    {
      // Layout and redraw are suspended on both lists for the whole move and resumed in finally,
      // even if a row access throws.
      this.left.SuspendLayout();
      this.right.SuspendLayout();

      this.left.BeginUpdate();
      this.right.BeginUpdate();

     /****
      * チェックされたアイテムを回す
      */
      for( int ix = 0; ix < list.Count; ix++ )
      {
        ListViewItem item 
                    = (ListViewItem) list[ix];

        DataRow row = (DataRow) item.Tag;
        row[this.name_column].ToString();

     /****
      * ２番リストへ設定
      */
        ListViewItem to_item = to.Items.Add( item.Text );
        // Only the text, image index and row are carried over; the new item is appended to the end
        // of the target list unchecked.
        to_item.ImageIndex   = item.ImageIndex;
        to_item.Tag          = row;
      }

     /****
      * チェックしたアイテムを削除
      */
      for( int ix = list.Count - 1; ix >= 0; ix-- )
      {
        // Removal runs backwards because the checked collection is a live view of the source list.
        // Each removal drops that entry from the collection, and going from the end keeps the
        // remaining indexes valid.
        from.Items.RemoveAt( list[ix].Index );
      }
    }
    finally
    {
      this.left.EndUpdate();
      this.right.EndUpdate();

      this.left.ResumeLayout();
      this.right.ResumeLayout();
    }
  }

  /// <summary>
  /// The single-item version removes the item first. It then appends a copy built from the item's
  /// text, image index and Tag to the other list.
  /// </summary>
  private void change_item_view( ListView from, 
                                 ListView to,
                                 ListViewItem item )
  {
    DataRow row = (DataRow) item.Tag;
    row[this.name_column].ToString();

   /****
    * 選択されたアイテムを削除
    */
    from.Items.Remove( item );

   /****
    * ２番リストへ設定
    */
    ListViewItem to_item = to.Items.Add( item.Text );
    to_item.ImageIndex = item.ImageIndex;
    to_item.Tag         = row;
  }
}
