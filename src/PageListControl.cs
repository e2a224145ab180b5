/*
 * Wraps a DataListView that fills the whole control, with no column header, single selection and
 * in-place label editing. It exposes that list, a 32-bit image list for small icons, a table
 * reference and an updating flag to other code. Moving the selected item up or down is delegated
 * to the list view.
 */
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// ラベル変更可能なリストビューのコントロールクラスです。
/// </summary>
public class PageListControl : UserControl {
  #region クラス変数

  /// <summary>
  /// Only stored and returned through GetTable and SetTable.
  /// </summary>
  private DataTable gcDataTable = null;
  private ImageList gcImageList = null;
  /// <summary>
  /// Only stored and returned through IsUpdating and SetUpdating; no code here acts on it.
  /// </summary>
  private bool gcFlag = false;
  private IContainer components = null;
  private DataListView gcListView;
  private ColumnHeader gcColumnHeader;

  #endregion

  #region コンストラクタ

  /// <summary>
  /// デフォルトコンストラクタです。
  /// </summary>
  public PageListControl () {
    // ダブルバッファを有効にする
    this.SetStyle (ControlStyles.SupportsTransparentBackColor, true);
    // Double buffering with all painting done in WM_PAINT reduces flicker when the list redraws on
    // resize.
    this.SetStyle (ControlStyles.UserPaint, true);
    this.SetStyle (ControlStyles.ResizeRedraw, true);
    this.SetStyle (ControlStyles.DoubleBuffer, true);
    this.SetStyle (ControlStyles.AllPaintingInWmPaint, true);
    // コントロールの追加と初期化
    this.InitializeComponent ();
    // Created after InitializeComponent because gcListView must exist before its SmallImageList is
    // assigned.
    this.gcImageList = new ImageList ();
    this.gcImageList.ColorDepth = ColorDepth.Depth32Bit;
    // Fill docking overrides the location and size set in InitializeComponent.
    this.gcListView.Dock = DockStyle.Fill;
    this.gcListView.SmallImageList = this.gcImageList;
    this.gcListView.HeaderStyle = ColumnHeaderStyle.None;
    this.gcFlag = false;
  }

  #endregion

  #region フィールド

  /// <summary>
  /// Uses the same lookup id as the key field TransferPanel uses, so both read the same column
  /// name. Likewise, TableName and ValueField share ids with TransferPanel's text and order fields.
  /// </summary>
  internal static readonly string ListKeyField = EmbeddedStrings.LookupString (-896240674);
  internal static readonly string TableName = EmbeddedStrings.LookupString (-896206348);
  internal static readonly string ValueField = EmbeddedStrings.LookupString (-896206356);

  /// <summary>
  /// DataTable を取得します。
  /// </summary>
  internal DataTable GetTable () {
    return this.gcDataTable;
  }

  /// <summary>
  /// DataTable を設定します。
  /// </summary>
  internal void SetTable (DataTable value) {
    this.gcDataTable = value;
  }

  /// <summary>
  /// ImageList を取得します。
  /// </summary>
  internal ImageList GetImageList () {
    return this.gcImageList;
  }

  /// <summary>
  /// ListView を取得します。
  /// </summary>
  internal DataListView GetListView () {
    return this.gcListView;
  }

  /// <summary>
  /// フラグを取得します。
  /// </summary>
  internal bool IsUpdating () {
    return this.gcFlag;
  }

  /// <summary>
  /// フラグを設定します。
  /// </summary>
  internal void SetUpdating (bool value) {
    this.gcFlag = value;
  }
  #endregion

  #region パブリックメソッド

  /// <summary>
  /// 選択されている項目を上に移動します。
  /// </summary>
  internal void ExpandSelection () {
    // Moves the selected item up one place through the list view.
    this.gcListView.MoveSelectedUp ();
  }

  /// <summary>
  /// 選択されている項目を下に移動します。
  /// </summary>
  internal void CollapseSelection () {
    // Moves the selected item down one place through the list view.
    this.gcListView.MoveSelectedDown ();
  }

  #endregion

  #region プロテクテッドメソッド

  /// <summary>
  /// コンポーネントを解放するときに呼出されます。
  /// </summary>
  protected override void Dispose (bool disposing) {
    // Releases the designer components only on explicit disposal, not from a finalizer.
    if (disposing && components != null) {
      components.Dispose ();
    }
    base.Dispose (disposing);
  }
  #endregion

  #region プライベートメソッド

  /// <summary>
  /// このメソッドを初期化します。
  /// </summary>
  private void InitializeComponent () {
    this.gcListView = new DataListView ();
    this.gcColumnHeader = new System.Windows.Forms.ColumnHeader ();
    this.SuspendLayout();
    // 
    // gcListView
    // 
    this.gcListView.Columns.AddRange(new ColumnHeader[] {
            this.gcColumnHeader});
    this.gcListView.HideSelection = false;
    // With MultiSelect off, the user can rename one item at a time in place.
    this.gcListView.LabelEdit = true;
    this.gcListView.Location = new System.Drawing.Point(8, 8);
    this.gcListView.MultiSelect = false;
    this.gcListView.Name = EmbeddedStrings.LookupString (-896208211);
    this.gcListView.Size = new System.Drawing.Size(121, 97);
    this.gcListView.TabIndex = 0;
    this.gcListView.UseCompatibleStateImageBehavior = false;
    this.gcListView.View = System.Windows.Forms.View.Details;
    // 
    // gcColumnHeader
    // 
    this.gcColumnHeader.Text = EmbeddedStrings.LookupString (-896210432);
    // 
    // PageListControl
    // 
    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.Controls.Add(this.gcListView);
    this.Name = EmbeddedStrings.LookupString (-896151018);
    this.ResumeLayout(false);

  }
  #endregion
}
