/*
 * Provides a search window over records read from a Shift_JIS CSV file. The user enters a code,
 * picks a category from a combo and types search text; the matching rows are filtered, sorted and
 * shown in a grid whose visible columns follow the check boxes of a display-item list.
 * SetDataTable8 supplies the record table, and when given null it falls back to ReadLookupFile,
 * which keeps the first nine CSV columns, renames them and adds a formatted code and two
 * concatenated search columns. The category table must be set with SetLookupTable before the form
 * loads, because the Load handler binds it and wires most events. When opened with allowClose
 * true, a double-click or the row context menu copies cell values into the selected* fields, sets
 * DialogResult to OK and closes, and callers then read them through the Get methods.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

/// <summary>
/// Derives from HideOnCloseForm, which supplies SetAllowClose, GetAllowClose, statusStrip,
/// GetStatusLabel and GetProgressBar used below.
/// </summary>
public sealed class RecordSearchForm : HideOnCloseForm {
  #region フォーム変数

  /// <summary>
  /// コンポーネント デザイナ変数です。
  /// </summary>
  private IContainer components;

  /// <summary>
  /// 入力コントロールパネル。
  /// </summary>
  private Panel panel1;
  /// <summary>
  /// コード入力。
  /// </summary>
  private TextBox textBoxCustomerCode;
  /// <summary>
  /// コードラベル。
  /// </summary>
  private Label labelCustomerCode;
  /// <summary>
  /// 区分ラベル。
  /// </summary>
  private Label labelSalesContract;
  /// <summary>
  /// 区分。
  /// </summary>
  private ComboBox comboBoxSalesContract;
  /// <summary>
  /// 検索文字列入力。
  /// </summary>
  private TextBox textBoxGoodsCode;
  /// <summary>
  /// 検索文字列ラベル。
  /// </summary>
  private Label labelGoodsCode;
  /// <summary>
  /// 検索ボタン。
  /// </summary>
  private Button buttonRetrieve;
  /// <summary>
  /// データ一覧。
  /// </summary>
  private DataGridView dataGridViewList;
  /// <summary>
  /// 一部しか適用しない。
  /// </summary>
  private CheckBox checkBoxPartialApplied;
  /// <summary>
  /// 表示項目リスト。
  /// </summary>
  private SortableListView listViewDisplayItem;
  /// <summary>
  /// 表示項目ラベル。
  /// </summary>
  private Label labelDisplayItem;
  /// <summary>
  /// すべてに適用する。
  /// </summary>
  private CheckBox checkBoxAllApplied;
  /// <summary>
  /// 初期表示ボタン。
  /// </summary>
  private Button buttonDefault;
  /// <summary>
  /// 一覧右クリックメニュー。
  /// </summary>
  private ContextMenuStrip contextMenuStrip1;
  /// <summary>
  /// 行選択メニュー項目。
  /// </summary>
  private ToolStripMenuItem toolStripMenuItemClear;
  /// <summary>
  /// フォームのイメージリスト。
  /// </summary>
  private ImageList imageList;
  /// <summary>
  /// 表示項目リスト右クリックメニュー。
  /// </summary>
  private ContextMenuStrip contextMenuStrip2;
  /// <summary>
  /// 全選択メニュー項目。
  /// </summary>
  private ToolStripMenuItem toolStripMenuItemCheckAll;
  /// <summary>
  /// 全解除メニュー項目。
  /// </summary>
  private ToolStripMenuItem toolStripMenuItemUncheckAll;
  /// <summary>
  /// キー列。
  /// </summary>
  private DataGridViewTextBoxColumn columnKey;
  /// <summary>
  /// ID列。
  /// </summary>
  private DataGridViewTextBoxColumn columnId;
  /// <summary>
  /// コード列。
  /// </summary>
  private DataGridViewTextBoxColumn columnCode;
  /// <summary>
  /// 整形済みコード列。
  /// </summary>
  private DataGridViewTextBoxColumn columnFormattedCode;
  /// <summary>
  /// 区分列。
  /// </summary>
  private DataGridViewTextBoxColumn columnCategory;
  /// <summary>
  /// 小区分列。
  /// </summary>
  private DataGridViewTextBoxColumn columnSubcategory;
  /// <summary>
  /// 詳細列。
  /// </summary>
  private DataGridViewTextBoxColumn columnDetail;
  /// <summary>
  /// 検索キー列。
  /// </summary>
  private DataGridViewTextBoxColumn columnSearchKey;
  /// <summary>
  /// 項目１列。
  /// </summary>
  private DataGridViewTextBoxColumn columnFieldOne;
  /// <summary>
  /// 項目２列。
  /// </summary>
  private DataGridViewTextBoxColumn columnFieldTwo;
  /// <summary>
  /// 項目３列。
  /// </summary>
  private DataGridViewTextBoxColumn columnFieldThree;
  /// <summary>
  /// 検索文字列列。
  /// </summary>
  private DataGridViewTextBoxColumn columnSearchText;
  /// <summary>
  /// 区分コンボのデータ。
  /// </summary>
  private DataTable dtContract;
  /// <summary>
  /// 検索対象データ（CSV）。
  /// </summary>
  private DataTable dtCust;
  /// <summary>
  /// 選択されたコード。
  /// </summary>
  private string selectedCode;
  /// <summary>
  /// 選択された名称。
  /// </summary>
  private string selectedName;
  /// <summary>
  /// 選択された区分。
  /// </summary>
  private string selectedCategory;
  /// <summary>
  /// 選択された小区分。
  /// </summary>
  private string selectedSubcategory;
  /// <summary>
  /// 選択された詳細。
  /// </summary>
  private string selectedDetail;
  /// <summary>
  /// 追加情報。
  /// </summary>
  private string selectedExtra;
  /// <summary>
  /// 選択されたキー項目。
  /// </summary>
  private string selectedKeyField;
  /// <summary>
  /// 選択された項目１。
  /// </summary>
  private string selectedFieldOne;
  /// <summary>
  /// 選択された項目２。
  /// </summary>
  private string selectedFieldTwo;
  /// <summary>
  /// 検索文字列。
  /// </summary>
  private string selectedSearchText;
  #endregion フォーム変数

  #region フォームでの定数
  /// <summary>
  /// フィールド名：キー。
  /// </summary>
  internal static readonly string KeyFieldName = EmbeddedStrings.LookupString(-896174487);

  /// <summary>
  /// フィールド名：ID。
  /// </summary>
  internal static readonly string IdFieldName = EmbeddedStrings.LookupString(-896174513);

  /// <summary>
  /// フィールド名：コード。
  /// </summary>
  internal static readonly string CodeFieldName = EmbeddedStrings.LookupString(-896213892);

  /// <summary>
  /// フィールド名：項目１。
  /// </summary>
  internal static readonly string FieldOneName = EmbeddedStrings.LookupString(-896174530);

  /// <summary>
  /// フィールド名：項目２。
  /// </summary>
  internal static readonly string FieldTwoName = EmbeddedStrings.LookupString(-896174573);

  /// <summary>
  /// フィールド名：項目３。
  /// </summary>
  internal static readonly string FieldThreeName = EmbeddedStrings.LookupString(-896174583);

  /// <summary>
  /// フィールド名：区分。
  /// </summary>
  internal static readonly string CategoryFieldName = EmbeddedStrings.LookupString(-896174340);

  /// <summary>
  /// フィールド名：小区分。
  /// </summary>
  internal static readonly string SubcategoryFieldName = EmbeddedStrings.LookupString(-896174355);

  /// <summary>
  /// フィールド名：詳細。
  /// </summary>
  internal static readonly string DetailFieldName = EmbeddedStrings.LookupString(-896174393);

  /// <summary>
  /// フィールド名：整形済みコード。
  /// </summary>
  internal static readonly string FormattedCodeFieldName = EmbeddedStrings.LookupString(-896174410);

  /// <summary>
  /// フィールド名：検索文字列。
  /// </summary>
  internal static readonly string SearchTextFieldName = EmbeddedStrings.LookupString(-896174425);

  /// <summary>
  /// フィールド名：検索キー。
  /// </summary>
  internal static readonly string SearchKeyFieldName = EmbeddedStrings.LookupString(-896212956);

  /// <summary>
  /// 表示項目の見出し。
  /// </summary>
  internal static readonly string[] ColumnTitles = new string[] {
    EmbeddedStrings.LookupString(-896174443),
    EmbeddedStrings.LookupString(-896174222),
    EmbeddedStrings.LookupString(-896174225),
    EmbeddedStrings.LookupString(-896174242),
    EmbeddedStrings.LookupString(-896174259),
    EmbeddedStrings.LookupString(-896210565),
    EmbeddedStrings.LookupString(-896174280),
    EmbeddedStrings.LookupString(-896174315),
    EmbeddedStrings.LookupString(-896174094),
    EmbeddedStrings.LookupString(-896174101),
  };
  #endregion フォームでの定数

  #region フォームメソッド
  #region Disposeメソッド
  /// <summary>
  /// 使用中のすべてのリソースをクリーンアップします。
  /// </summary>
  /// <param name="disposing">マネージリソースが破棄される場合 true、破棄されない場合は false です。</param>
  protected override void Dispose(bool disposing) {
    // components holds the context menus and image list created in InitializeComponent, so they
    // are released only on an explicit Dispose and not on the finalizer path.
    if (disposing && (components != null)) {
      components.Dispose();
    }
    base.Dispose(disposing);
  }
  #endregion Disposeメソッド

  #region フォーム デザイナで生成されたコード

  /// <summary>
  /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
  /// コード エディタで変更しないでください。
  /// </summary>
  private void InitializeComponent() {
    this.components = new System.ComponentModel.Container();
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecordSearchForm));
    this.panel1 = new System.Windows.Forms.Panel();
    this.buttonDefault = new System.Windows.Forms.Button();
    this.checkBoxAllApplied = new System.Windows.Forms.CheckBox();
    this.listViewDisplayItem = new SortableListView();
    this.labelDisplayItem = new System.Windows.Forms.Label();
    this.checkBoxPartialApplied = new System.Windows.Forms.CheckBox();
    this.buttonRetrieve = new System.Windows.Forms.Button();
    this.textBoxGoodsCode = new System.Windows.Forms.TextBox();
    this.labelGoodsCode = new System.Windows.Forms.Label();
    this.comboBoxSalesContract = new System.Windows.Forms.ComboBox();
    this.labelSalesContract = new System.Windows.Forms.Label();
    this.textBoxCustomerCode = new System.Windows.Forms.TextBox();
    this.labelCustomerCode = new System.Windows.Forms.Label();
    this.dataGridViewList = new System.Windows.Forms.DataGridView();
    this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
    this.toolStripMenuItemClear = new System.Windows.Forms.ToolStripMenuItem();
    this.imageList = new System.Windows.Forms.ImageList(this.components);
    this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
    this.toolStripMenuItemCheckAll = new System.Windows.Forms.ToolStripMenuItem();
    this.toolStripMenuItemUncheckAll = new System.Windows.Forms.ToolStripMenuItem();
    this.panel1.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.dataGridViewList)).BeginInit();
    this.contextMenuStrip1.SuspendLayout();
    this.contextMenuStrip2.SuspendLayout();
    this.SuspendLayout();
    // 
    // panel1
    // 
    this.panel1.Controls.Add(this.buttonDefault);
    this.panel1.Controls.Add(this.checkBoxAllApplied);
    this.panel1.Controls.Add(this.listViewDisplayItem);
    this.panel1.Controls.Add(this.labelDisplayItem);
    this.panel1.Controls.Add(this.checkBoxPartialApplied);
    this.panel1.Controls.Add(this.buttonRetrieve);
    this.panel1.Controls.Add(this.textBoxGoodsCode);
    this.panel1.Controls.Add(this.labelGoodsCode);
    this.panel1.Controls.Add(this.comboBoxSalesContract);
    this.panel1.Controls.Add(this.labelSalesContract);
    this.panel1.Controls.Add(this.textBoxCustomerCode);
    this.panel1.Controls.Add(this.labelCustomerCode);
    this.panel1.Location = new System.Drawing.Point(4, 4);
    this.panel1.Name = EmbeddedStrings.LookupString(-896174114);
    this.panel1.Size = new System.Drawing.Size(580, 152);
    this.panel1.TabIndex = 0;
    // 
    // buttonDefault
    // 
    this.buttonDefault.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
    this.buttonDefault.Location = new System.Drawing.Point(492, 84);
    this.buttonDefault.Name = EmbeddedStrings.LookupString(-896213393);
    this.buttonDefault.Size = new System.Drawing.Size(80, 28);
    this.buttonDefault.TabIndex = 10;
    this.buttonDefault.Text = EmbeddedStrings.LookupString(-896213416);
    this.buttonDefault.UseVisualStyleBackColor = true;
    // 
    // checkBoxAllApplied
    // 
    this.checkBoxAllApplied.Location = new System.Drawing.Point(20, 96);
    this.checkBoxAllApplied.Name = EmbeddedStrings.LookupString(-896174159);
    this.checkBoxAllApplied.Size = new System.Drawing.Size(196, 20);
    this.checkBoxAllApplied.TabIndex = 6;
    this.checkBoxAllApplied.Text = EmbeddedStrings.LookupString(-896174169);
    this.checkBoxAllApplied.UseVisualStyleBackColor = true;
    // 
    // listViewDisplayItem
    // 
    this.listViewDisplayItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
    this.listViewDisplayItem.FullRowSelect = true;
    this.listViewDisplayItem.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
    this.listViewDisplayItem.HideSelection = false;
    this.listViewDisplayItem.Location = new System.Drawing.Point(252, 24);
    this.listViewDisplayItem.SetColumnWidth(70);
    this.listViewDisplayItem.MultiSelect = false;
    this.listViewDisplayItem.Name = EmbeddedStrings.LookupString(-896211700);
    this.listViewDisplayItem.Size = new System.Drawing.Size(232, 120);
    this.listViewDisplayItem.TabIndex = 9;
    this.listViewDisplayItem.UseCompatibleStateImageBehavior = false;
    this.listViewDisplayItem.View = System.Windows.Forms.View.Details;
    // 
    // labelDisplayItem
    // 
    this.labelDisplayItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
    this.labelDisplayItem.Location = new System.Drawing.Point(252, 4);
    this.labelDisplayItem.Name = EmbeddedStrings.LookupString(-896211478);
    this.labelDisplayItem.Size = new System.Drawing.Size(232, 20);
    this.labelDisplayItem.TabIndex = 8;
    this.labelDisplayItem.Text = EmbeddedStrings.LookupString(-896243086);
    this.labelDisplayItem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
    // 
    // checkBoxPartialApplied
    // 
    this.checkBoxPartialApplied.Location = new System.Drawing.Point(20, 124);
    this.checkBoxPartialApplied.Name = EmbeddedStrings.LookupString(-896174198);
    this.checkBoxPartialApplied.Size = new System.Drawing.Size(196, 20);
    this.checkBoxPartialApplied.TabIndex = 7;
    this.checkBoxPartialApplied.Text = EmbeddedStrings.LookupString(-896174978);
    this.checkBoxPartialApplied.UseVisualStyleBackColor = true;
    // 
    // buttonRetrieve
    // 
    this.buttonRetrieve.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
    this.buttonRetrieve.Location = new System.Drawing.Point(492, 116);
    this.buttonRetrieve.Name = EmbeddedStrings.LookupString(-896242548);
    this.buttonRetrieve.Size = new System.Drawing.Size(80, 28);
    this.buttonRetrieve.TabIndex = 11;
    this.buttonRetrieve.Text = EmbeddedStrings.LookupString(-896213500);
    this.buttonRetrieve.UseVisualStyleBackColor = true;
    // 
    // textBoxGoodsCode
    // 
    this.textBoxGoodsCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
    this.textBoxGoodsCode.Location = new System.Drawing.Point(8, 68);
    this.textBoxGoodsCode.Name = EmbeddedStrings.LookupString(-896213373);
    this.textBoxGoodsCode.Size = new System.Drawing.Size(236, 19);
    this.textBoxGoodsCode.TabIndex = 5;
    // 
    // labelGoodsCode
    // 
    this.labelGoodsCode.Location = new System.Drawing.Point(8, 48);
    this.labelGoodsCode.Name = EmbeddedStrings.LookupString(-896206730);
    this.labelGoodsCode.Size = new System.Drawing.Size(82, 20);
    this.labelGoodsCode.TabIndex = 4;
    this.labelGoodsCode.Text = EmbeddedStrings.LookupString(-896213336);
    this.labelGoodsCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
    // 
    // comboBoxSalesContract
    // 
    this.comboBoxSalesContract.FormattingEnabled = true;
    this.comboBoxSalesContract.Location = new System.Drawing.Point(100, 24);
    this.comboBoxSalesContract.Name = EmbeddedStrings.LookupString(-896210638);
    this.comboBoxSalesContract.Size = new System.Drawing.Size(88, 20);
    this.comboBoxSalesContract.TabIndex = 3;
    // 
    // labelSalesContract
    // 
    this.labelSalesContract.Location = new System.Drawing.Point(100, 4);
    this.labelSalesContract.Name = EmbeddedStrings.LookupString(-896205901);
    this.labelSalesContract.Size = new System.Drawing.Size(90, 20);
    this.labelSalesContract.TabIndex = 2;
    this.labelSalesContract.Text = EmbeddedStrings.LookupString(-896210441);
    this.labelSalesContract.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
    // 
    // textBoxCustomerCode
    // 
    this.textBoxCustomerCode.ImeMode = System.Windows.Forms.ImeMode.Disable;
    this.textBoxCustomerCode.Location = new System.Drawing.Point(8, 24);
    this.textBoxCustomerCode.MaxLength = 8;
    this.textBoxCustomerCode.Name = EmbeddedStrings.LookupString(-896210468);
    this.textBoxCustomerCode.Size = new System.Drawing.Size(84, 19);
    this.textBoxCustomerCode.TabIndex = 1;
    // 
    // labelCustomerCode
    // 
    this.labelCustomerCode.Location = new System.Drawing.Point(8, 4);
    this.labelCustomerCode.Name = EmbeddedStrings.LookupString(-896205841);
    this.labelCustomerCode.Size = new System.Drawing.Size(82, 20);
    this.labelCustomerCode.TabIndex = 0;
    this.labelCustomerCode.Text = EmbeddedStrings.LookupString(-896210642);
    this.labelCustomerCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
    // 
    // dataGridViewList
    // 
    this.dataGridViewList.AllowUserToAddRows = false;
    this.dataGridViewList.AllowUserToDeleteRows = false;
    this.dataGridViewList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
    this.dataGridViewList.Location = new System.Drawing.Point(8, 168);
    this.dataGridViewList.Name = EmbeddedStrings.LookupString(-896214335);
    this.dataGridViewList.ReadOnly = true;
    this.dataGridViewList.RowTemplate.Height = 21;
    this.dataGridViewList.Size = new System.Drawing.Size(576, 228);
    this.dataGridViewList.TabIndex = 5;
    // 
    // contextMenuStrip1
    // 
    this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemClear});
    this.contextMenuStrip1.Name = EmbeddedStrings.LookupString(-896207524);
    this.contextMenuStrip1.Size = new System.Drawing.Size(111, 26);
    // 
    // toolStripMenuItemClear
    // 
    this.toolStripMenuItemClear.Name = EmbeddedStrings.LookupString(-896175033);
    this.toolStripMenuItemClear.Size = new System.Drawing.Size(110, 22);
    this.toolStripMenuItemClear.Text = EmbeddedStrings.LookupString(-896235564);
    // 
    // imageList
    // 
    this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(EmbeddedStrings.LookupString(-896206164))));
    this.imageList.TransparentColor = System.Drawing.Color.Transparent;
    this.imageList.Images.SetKeyName(0, EmbeddedStrings.LookupString(-896212420));
    this.imageList.Images.SetKeyName(1, EmbeddedStrings.LookupString(-896212434));
    // 
    // contextMenuStrip2
    // 
    this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemCheckAll,
            this.toolStripMenuItemUncheckAll});
    this.contextMenuStrip2.Name = EmbeddedStrings.LookupString(-896212268);
    this.contextMenuStrip2.Size = new System.Drawing.Size(140, 48);
    // 
    // toolStripMenuItemCheckAll
    // 
    this.toolStripMenuItemCheckAll.Name = EmbeddedStrings.LookupString(-896235629);
    this.toolStripMenuItemCheckAll.Size = new System.Drawing.Size(139, 22);
    this.toolStripMenuItemCheckAll.Text = EmbeddedStrings.LookupString(-896212359);
    // 
    // toolStripMenuItemUncheckAll
    // 
    this.toolStripMenuItemUncheckAll.Name = EmbeddedStrings.LookupString(-896242706);
    this.toolStripMenuItemUncheckAll.Size = new System.Drawing.Size(139, 22);
    this.toolStripMenuItemUncheckAll.Text = EmbeddedStrings.LookupString(-896212411);
    // 
    // RecordSearchForm
    // 
    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.ClientSize = new System.Drawing.Size(592, 428);
    this.Controls.Add(this.dataGridViewList);
    this.Controls.Add(this.panel1);
    this.Icon = ((System.Drawing.Icon)(resources.GetObject(EmbeddedStrings.LookupString(-896214967))));
    this.MinimumSize = new System.Drawing.Size(600, 450);
    this.Name = EmbeddedStrings.LookupString(-896232210);
    this.Text = EmbeddedStrings.LookupString(-896232210);
    this.Controls.SetChildIndex(this.panel1, 0);
    this.Controls.SetChildIndex(this.dataGridViewList, 0);
    this.panel1.ResumeLayout(false);
    this.panel1.PerformLayout();
    ((System.ComponentModel.ISupportInitialize)(this.dataGridViewList)).EndInit();
    this.contextMenuStrip1.ResumeLayout(false);
    this.contextMenuStrip2.ResumeLayout(false);
    this.ResumeLayout(false);
    this.PerformLayout();

  }
  #endregion フォーム デザイナで生成されたコード
  #endregion フォームメソッド

  /// <summary>
  /// コンストラクタ。
  /// </summary>
  public RecordSearchForm() {
    // Builds the designer controls first, because every later step in this constructor touches
    // controls created there.
    this.InitializeComponent();
    // Replaces the caption assigned in InitializeComponent with a different looked-up string.
    this.Text = EmbeddedStrings.LookupString(-896210599);
    // Top and Fill docking work together because InitializeComponent leaves the grid at child
    // index 0. WinForms docks the front-most control last, so the grid fills whatever space the
    // panel leaves.
    this.panel1.Dock = DockStyle.Top;
    this.dataGridViewList.Dock = DockStyle.Fill;
    // The combo displays LookupSchema's description column and returns its value column. Both
    // names must exist in the table given to SetLookupTable, which InitContractCombo binds during
    // Load.
    this.comboBoxSalesContract.ValueMember = LookupSchema.ValueColumn;
    this.comboBoxSalesContract.DisplayMember = LookupSchema.DescriptionColumn;
    // A single column lets the Details-view list show its item text, and the header is then hidden
    // so only the checkable rows appear.
    this.listViewDisplayItem.Columns.Add(EmbeddedStrings.LookupString(-896221945));
    this.listViewDisplayItem.HeaderStyle = ColumnHeaderStyle.None;
    this.listViewDisplayItem.ContextMenuStrip = this.contextMenuStrip2;
    // The grid columns must exist before Load, because CheckBoxValue2ListVew and ConvertToSet
    // address them by index.
    this.InitDataGridView();

    // These two menu handlers are attached at construction, unlike the others, which the Load
    // handler attaches.
    this.toolStripMenuItemCheckAll.Click += new EventHandler(this.toolStripMenuItemCheckAll_Click);
    this.toolStripMenuItemUncheckAll.Click += new EventHandler(this.toolStripMenuItemUncheckAll_Click);
    // Load attaches the remaining handlers and applies the selection-mode settings. The lookup
    // table, allowClose and any preset code must therefore be set before the form is first shown.
    this.Load += this.xDialogAddRegistration_Load;

    // 選択値の初期化。
    this.selectedCode = string.Empty;
    // Starting at empty means the Get methods return an empty string rather than null until a
    // value is set, and Load can read selectedCode.Length.
    this.selectedName = string.Empty;
    this.selectedCategory = string.Empty;
    this.selectedSubcategory = string.Empty;
    this.selectedDetail = string.Empty;
    this.selectedExtra = string.Empty;
    this.selectedKeyField = string.Empty;
    this.selectedFieldOne = string.Empty;
    this.selectedFieldTwo = string.Empty;
    this.selectedSearchText = string.Empty;
  }

  /// <summary>
  /// コンストラクタ。
  /// </summary>
  /// <param name="allowClose">選択モードで開く場合 true。</param>
  public RecordSearchForm(bool allowClose) : this() {
    // GetAllowClose is read in the Load handler, so this must run before the form loads. Chaining
    // to the parameterless constructor keeps all control setup in one place.
    this.SetAllowClose(allowClose);
  }

  /// <summary>
  /// 区分コンボのデータを得ます。
  /// </summary>
  /// <returns>区分コンボのデータ。</returns>
  public DataTable GetLookupTable() {
    // Only InitContractCombo reads this table, during Load.
    return this.dtContract;
  }

  /// <summary>
  /// 区分コンボのデータをセットします。
  /// </summary>
  /// <param name="value">区分コンボのデータ。</param>
  public void SetLookupTable(DataTable value) {
    // Setting the table after Load does not rebind the combo.
    this.dtContract = value;
  }

  /// <summary>
  /// 検索対象データを得ます。
  /// </summary>
  /// <returns>検索対象データ。</returns>
  public DataTable GetDataTable8() {
    // Returns the same table that the search filters. Its DefaultView keeps the last RowFilter and
    // Sort applied by buttonSearch_Click.
    return this.dtCust;
  }

  /// <summary>
  /// 検索対象データをセットします。
  /// </summary>
  /// <param name="value">検索対象データ。</param>
  public void SetDataTable8(DataTable value) {
    // Passing null makes EnsureDataLoaded read the CSV silently and enable or disable the panel
    // and grid by the outcome. A non-null table is used as is.
    this.dtCust = value;
    this.EnsureDataLoaded();
  }

  /// <summary>
  /// 選択されたコードを得ます。
  /// </summary>
  /// <returns>コード。</returns>
  public string GetSelectedCode() {
    // A code set here before the form loads in selection mode is copied into the code box, and the
    // Load handler searches for it automatically.
    return this.selectedCode;
  }

  /// <summary>
  /// コードをセットします。
  /// </summary>
  /// <param name="value">コード。</param>
  public void SetSelectedCode(string value) {
    this.selectedCode = value;
  }

  /// <summary>
  /// 選択された名称を得ます。
  /// </summary>
  /// <returns>名称。</returns>
  public string GetSelectedName() {
    // ConvertToSet fills this from the grid's fourth cell, which is bound to the formatted code
    // column.
    return this.selectedName;
  }

  /// <summary>
  /// 名称をセットします。
  /// </summary>
  /// <param name="value">名称。</param>
  public void SetSelectedName(string value) {
    this.selectedName = value;
  }

  /// <summary>
  /// 選択された区分を得ます。
  /// </summary>
  /// <returns>区分。</returns>
  public string GetSelectedCategory() {
    return this.selectedCategory;
  }

  /// <summary>
  /// 区分をセットします。
  /// </summary>
  /// <param name="value">区分。</param>
  public void SetSelectedCategory(string value) {
    this.selectedCategory = value;
  }

  /// <summary>
  /// 選択された小区分を得ます。
  /// </summary>
  /// <returns>小区分。</returns>
  public string GetSelectedSubcategory() {
    return this.selectedSubcategory;
  }

  /// <summary>
  /// 小区分をセットします。
  /// </summary>
  /// <param name="value">小区分。</param>
  public void SetSelectedSubcategory(string value) {
    this.selectedSubcategory = value;
  }

  /// <summary>
  /// 選択された詳細を得ます。
  /// </summary>
  /// <returns>詳細。</returns>
  public string GetSelectedDetail() {
    return this.selectedDetail;
  }

  /// <summary>
  /// 詳細をセットします。
  /// </summary>
  /// <param name="value">詳細。</param>
  public void SetSelectedDetail(string value) {
    this.selectedDetail = value;
  }

  /// <summary>
  /// 追加情報を得ます。
  /// </summary>
  /// <returns>追加情報。</returns>
  public string GetSelectedExtra() {
    // ConvertToSet does not assign this value, so it keeps whatever was last set here, or its
    // initial empty string.
    return this.selectedExtra;
  }

  /// <summary>
  /// 追加情報をセットします。
  /// </summary>
  /// <param name="value">追加情報。</param>
  public void SetSelectedExtra(string value) {
    this.selectedExtra = value;
  }

  /// <summary>
  /// 選択されたキー項目を得ます。
  /// </summary>
  /// <returns>キー項目。</returns>
  public string GetSelectedKeyField() {
    // Filled from cell 8, the column bound to FieldOneName.
    return this.selectedKeyField;
  }

  /// <summary>
  /// キー項目をセットします。
  /// </summary>
  /// <param name="value">キー項目。</param>
  public void SetSelectedKeyField(string value) {
    this.selectedKeyField = value;
  }

  /// <summary>
  /// 選択された項目１を得ます。
  /// </summary>
  /// <returns>項目１。</returns>
  public string GetSelectedFieldOne() {
    // Filled from cell 9, the column bound to FieldTwoName.
    return this.selectedFieldOne;
  }

  /// <summary>
  /// 項目１をセットします。
  /// </summary>
  /// <param name="value">項目１。</param>
  public void SetSelectedFieldOne(string value) {
    this.selectedFieldOne = value;
  }

  /// <summary>
  /// 選択された項目２を得ます。
  /// </summary>
  /// <returns>項目２。</returns>
  public string GetSelectedFieldTwo() {
    // Filled from cell 10, the column bound to FieldThreeName.
    return this.selectedFieldTwo;
  }

  /// <summary>
  /// 項目２をセットします。
  /// </summary>
  /// <param name="value">項目２。</param>
  public void SetSelectedFieldTwo(string value) {
    this.selectedFieldTwo = value;
  }

  /// <summary>
  /// 検索文字列を得ます。
  /// </summary>
  /// <returns>検索文字列。</returns>
  public string GetSelectedSearchText() {
    // ConvertToSet does not assign this value, so only SetSelectedSearchText changes it.
    return this.selectedSearchText;
  }

  /// <summary>
  /// 検索文字列をセットします。
  /// </summary>
  /// <param name="value">検索文字列。</param>
  public void SetSelectedSearchText(string value) {
    this.selectedSearchText = value;
  }

  #region フォームイベント
  /// <summary>
  /// フォーム初期化時処理。
  /// </summary>
  /// <param name="sender">イベント発生元。</param>
  /// <param name="e">イベント引数。</param>
  private void xDialogAddRegistration_Load(object sender, System.EventArgs e) {
    // All steps share one try, so a failure at any step is reported through AppUtilities.ShowError
    // and the remaining steps are skipped. The wait cursor is reset in finally.
    try {
      this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
      // イメージをセットします。
      this.toolStripMenuItemCheckAll.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896212420)];
      this.toolStripMenuItemUncheckAll.Image = this.imageList.Images[EmbeddedStrings.LookupString(-896212434)];
      // コントロール初期化
      this.InitContractCombo();
      this.InitListView();
      this.CheckBoxValue2ListVew();
      // テキストボックスイベント
      this.textBoxCustomerCode.Validated += new EventHandler(this.textBoxCustomerCode_Validated);
      // チェックボックスイベント。
      this.checkBoxAllApplied.CheckedChanged += new EventHandler(this.checkBoxAllApplied_CheckedChanged);
      // Each check box's handler clears the other, so at most one of the two width options is on
      // at a time.
      this.checkBoxPartialApplied.CheckedChanged += new EventHandler(this.checkBoxPartialApplied_CheckedChanged);
      // ボタン押下イベント
      this.buttonDefault.Click += new EventHandler(this.buttonDefault_Click);
      this.buttonRetrieve.Click += new EventHandler(this.buttonSearch_Click);
      // In selection mode the grid becomes single-row full-row select with no row headers.
      // SelectedRows[0] in ConvertToSet is then the one highlighted row, and both a double-click
      // and the context menu item pick it.
      if (this.GetAllowClose() == true) {
        this.dataGridViewList.MouseDoubleClick += this.XDialogAddRegistrationMod_MouseDoubleClick;
        this.dataGridViewList.CellMouseDoubleClick += this.XDialogAddRegistrationMod_CellMouseDoubleClick;
        this.ShowIcon = false;
        this.dataGridViewList.MultiSelect = false;
        this.dataGridViewList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        this.dataGridViewList.RowHeadersVisible = false;
        this.dataGridViewList.ContextMenuStrip = this.contextMenuStrip1;
        // 行選択クリックイベント。
        this.toolStripMenuItemClear.Click += new EventHandler(this.toolStripMenuItemClear_Click);
      } else {
        // Outside selection mode the icon is shown and no row-picking handlers are attached, so
        // the form only browses.
        this.ShowIcon = true;
      }
      // 以下、ダブルバッファリング設定。
      Type dgvType = typeof(DataGridView);
      // Looks up a non-public instance property of DataGridView by reflection and sets it to true
      // on this grid. If no property matches, pi is null and SetValue throws, which the catch
      // below reports.
      System.Reflection.PropertyInfo pi = dgvType.GetProperty(EmbeddedStrings.LookupString(-896214290), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
      pi.SetValue(this.dataGridViewList, true, null);
      // 渡されたコードが入力されていたら自動で抽出します。
      if ((this.GetAllowClose() == true) && (0 < this.selectedCode.Length)) {
        this.textBoxCustomerCode.Text = this.selectedCode;
        this.buttonSearch_Click(this, e);
      }
    } catch (Exception ex) {
      AppUtilities.ShowError(this, ex);
    } finally {
      this.Cursor = System.Windows.Forms.Cursors.Default;
    }
  }

  /// <summary>
  /// すべてチェッククリックイベント。
  /// </summary>
  /// <param name="sender">イベント発生元。</param>
  /// <param name="e">イベント引数。</param>
  private void toolStripMenuItemCheckAll_Click(object sender, EventArgs e) {
    try {
      this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
      // SetAllItemsChecked comes from SortableListView. The grid columns follow the new checks
      // only at the next search, when CheckBoxValue2ListVew runs.
      this.listViewDisplayItem.SetAllItemsChecked(true);
    } catch (Exception ex) {
      AppUtilities.ShowError(this, ex);
    } finally {
      this.Cursor = System.Windows.Forms.Cursors.Default;
    }
  }

  /// <summary>
  /// すべてチェック解除クリックイベント。
  /// </summary>
  /// <param name="sender">イベント発生元。</param>
  /// <param name="e">イベント引数。</param>
  private void toolStripMenuItemUncheckAll_Click(object sender, EventArgs e) {
    try {
      this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
      // As with check-all, the grid's column visibility changes only at the next search.
      this.listViewDisplayItem.SetAllItemsChecked(false);
    } catch (Exception ex) {
      AppUtilities.ShowError(this, ex);
    } finally {
      this.Cursor = System.Windows.Forms.Cursors.Default;
    }
  }

  /// <summary>
  /// コードテキストバリデートイベント。
  /// </summary>
  /// <param name="sender">イベント発生元。</param>
  /// <param name="e">イベント引数。</param>
  private void textBoxCustomerCode_Validated(object sender, EventArgs e) {
    try {
      // trim。
      string code = this.textBoxCustomerCode.Text;
      // Removes every occurrence of the looked-up string anywhere in the code, not only at the
      // ends.
      code = code.Replace(EmbeddedStrings.LookupString(-896211177), string.Empty);
      this.textBoxCustomerCode.Text = code;
    } catch (Exception ex) {
      AppUtilities.ShowError(this, ex);
    } finally {
      this.Cursor = System.Windows.Forms.Cursors.Default;
    }
  }

  /// <summary>
  /// すべてに適用するチェック状態変更イベント。
  /// </summary>
  /// <param name="sender">イベント発生元。</param>
  /// <param name="e">イベント引数。</param>
  private void checkBoxAllApplied_CheckedChanged(object sender, EventArgs e) {
    // Unchecking the other box raises its CheckedChanged as well, but that handler acts only when
    // its box is checked, so the pair cannot loop.
    if (this.checkBoxAllApplied.Checked) {
      this.checkBoxPartialApplied.Checked = false;
    }
  }

  /// <summary>
  /// 一部しか適用しないチェック状態変更イベント。
  /// </summary>
  /// <param name="sender">イベント発生元。</param>
  /// <param name="e">イベント引数。</param>
  private void checkBoxPartialApplied_CheckedChanged(object sender, EventArgs e) {
    if (this.checkBoxPartialApplied.Checked) {
      this.checkBoxAllApplied.Checked = false;
    }
  }

  /// <summary>
  /// 初期表示ボタンクリックイベント。
  /// </summary>
  /// <param name="sender">イベント発生元。</param>
  /// <param name="e">イベント引数。</param>
  private void buttonDefault_Click(object sender, EventArgs e) {
    try {
      this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
      // InitCtl restores the inputs and the default display-item checks and clears the grid.
      // Column visibility is reapplied only on the next search.
      this.InitCtl();
    } catch (Exception ex) {
      AppUtilities.ShowError(this, ex);
    } finally {
      this.Cursor = System.Windows.Forms.Cursors.Default;
    }
  }

  /// <summary>
  /// 検索ボタンクリックイベント。
  /// </summary>
  /// <param name="sender">イベント発生元。</param>
  /// <param name="e">イベント引数。</param>
  private void buttonSearch_Click(object sender, EventArgs e) {
    try {
      this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
      // 表示項目の選択チェック。
      if (this.listViewDisplayItem.CheckedItems.Count == 0) {
        AppUtilities.ShowWarning(EmbeddedStrings.LookupString(-896175054));
        this.listViewDisplayItem.Focus();
        return;
      }
      this.dataGridViewList.SuspendLayout();
      // Column sizing goes back to DisplayedCells on each search, and a width option checked below
      // overrides it.
      this.dataGridViewList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;

      // 現在選択された項目だけ表示する。
      this.CheckBoxValue2ListVew();
      // (処理中)
      this.GetStatusLabel().Text = EmbeddedStrings.LookupString(-896242144);
      // プログレスバー初期化。
      this.GetProgressBar().Style = ProgressBarStyle.Marquee;
      // A marquee bar at value 1 of 1 signals busy. statusStrip, GetStatusLabel and GetProgressBar
      // come from the base form.
      this.GetProgressBar().Maximum = 1;
      this.GetProgressBar().Value = 1;
      this.GetProgressBar().Visible = true;
      // 強制更新。
      this.statusStrip.Refresh();
      // DoEvents lets the status text and bar paint before the blocking filter work below.
      Application.DoEvents();
      // 検索条件からフィルターを作成。
      string customerCode = this.textBoxCustomerCode.Text;
      // Strips the same looked-up string as the Validated handler, so a code typed without leaving
      // the box is cleaned too.
      customerCode = customerCode.Replace(EmbeddedStrings.LookupString(-896211177), string.Empty);
      string contractClassification = this.comboBoxSalesContract.Text;
      string goodsName = this.textBoxGoodsCode.Text;
      // The filter starts from a fixed looked-up fragment, and each non-empty condition appends a
      // clause. Empty inputs add nothing, so with all three empty only the starting fragment is
      // used.
      string filter = EmbeddedStrings.LookupString(-896207312);
      if (0 < customerCode.Length) {
        // The code is matched against both CodeFieldName and FormattedCodeFieldName with the same
        // escaped value, so either the raw form or the separated form can be typed.
        string value = EscapeFilterValue(customerCode);
        filter = filter + EmbeddedStrings.LookupString(-896145158) + CodeFieldName + EmbeddedStrings.LookupString(-896235124) + value
          + EmbeddedStrings.LookupString(-896235907) + FormattedCodeFieldName + EmbeddedStrings.LookupString(-896235124) + value
          + EmbeddedStrings.LookupString(-896212790);
      }
      // The category condition uses the combo's displayed text, not its SelectedValue, and matches
      // CategoryFieldName only.
      if (0 < contractClassification.Length) {
        string value = EscapeFilterValue(contractClassification);
        filter = filter + EmbeddedStrings.LookupString(-896207298) + CategoryFieldName + EmbeddedStrings.LookupString(-896235124) + value
          + EmbeddedStrings.LookupString(-896235928);
      }
      // The search text is matched against SearchKeyFieldName and SearchTextFieldName, the two
      // concatenated columns built in ReadLookupFile.
      if (0 < goodsName.Length) {
        string value = EscapeFilterValue(goodsName);
        filter = filter + EmbeddedStrings.LookupString(-896145158) + SearchKeyFieldName + EmbeddedStrings.LookupString(-896235124) + value
          + EmbeddedStrings.LookupString(-896235907) + SearchTextFieldName + EmbeddedStrings.LookupString(-896235124) + value
          + EmbeddedStrings.LookupString(-896212790);
      }
      // dtCust must be set; if it is null this line throws, and the catch clears the status text
      // and shows the error. The filter and sort are stored on the table's shared DefaultView.
      var mydv = this.dtCust.DefaultView;
      mydv.RowFilter = filter;
      // The sort key is the same lookup as CodeFieldName, so results are ordered by the code
      // column.
      mydv.Sort = EmbeddedStrings.LookupString(-896213892);
      // ToTable copies the filtered, sorted rows into a new table, so the grid shows a snapshot.
      // With AutoGenerateColumns off, only the twelve predefined columns appear, matched by
      // DataPropertyName.
      var dt = mydv.ToTable();
      this.dataGridViewList.DataSource = dt;
      // 強制更新。
      Application.DoEvents();
      // (反映中)
      if (this.checkBoxAllApplied.Checked || this.checkBoxPartialApplied.Checked) {
        this.GetStatusLabel().Text = EmbeddedStrings.LookupString(-896175079);
        // 強制更新。
        Application.DoEvents();
        // 全て反映が選択されていたら
        if (this.checkBoxAllApplied.Checked) {
          this.dataGridViewList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
        }
        // 一部反映が選択されていたら ⇒ 全体を中身に合わせて反映する
        if (this.checkBoxPartialApplied.Checked) {
          this.dataGridViewList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
        }
      }
      // (X件表示中)
      int cnt = dt.Rows.Count;
      string count = cnt.ToString() + EmbeddedStrings.LookupString(-896174868);
      this.GetStatusLabel().Text = count;
    } catch (Exception ex) {
      this.GetStatusLabel().Text = string.Empty;
      AppUtilities.ShowError(this, ex);
    } finally {
      this.Cursor = System.Windows.Forms.Cursors.Default;
      // Runs on every exit, including the early return and the catch, so the bar is hidden again
      // after each search attempt.
      this.GetProgressBar().Maximum = 0;
      this.GetProgressBar().Value = 0;
      this.GetProgressBar().Visible = false;
      this.dataGridViewList.ResumeLayout();
    }
  }

  /// <summary>
  /// DataGridViewのダブルクリックイベント。
  /// </summary>
  /// <param name="sender">イベント発生元。</param>
  /// <param name="e">イベント引数。</param>
  private void XDialogAddRegistrationMod_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e) {
    try {
      this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
      // Only a left-button double-click selects. Other buttons return early, and the cursor is
      // still reset in finally.
      if (System.Windows.Forms.MouseButtons.Left != e.Button) {
        return;
      }

      // ConvertToSet uses the grid's currently selected row, not the cell under the pointer.
      this.ConvertToSet();
    } catch (Exception ex) {
      AppUtilities.ShowError(this, ex);
    } finally {
      this.Cursor = System.Windows.Forms.Cursors.Default;
    }
  }

  private void XDialogAddRegistrationMod_MouseDoubleClick(object sender, MouseEventArgs e) {
    // Returns at once; the cell double-click handler does the row picking.
    return;
  }

  /// <summary>
  /// 行選択クリックイベント。
  /// </summary>
  /// <param name="sender">イベント発生元。</param>
  /// <param name="e">イベント引数。</param>
  private void toolStripMenuItemClear_Click(object sender, EventArgs e) {
    try {
      this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
      // The context menu item picks the selected row the same way a double-click does.
      this.ConvertToSet();
    } catch (Exception ex) {
      AppUtilities.ShowError(this, ex);
    } finally {
      this.Cursor = System.Windows.Forms.Cursors.Default;
    }
  }
  #endregion フォームイベント

  #region ローカルメソッド
  /// <summary>
  /// フィルター式に埋め込む値の引用符をエスケープします。
  /// </summary>
  /// <param name="value">値。</param>
  /// <returns>エスケープした値。</returns>
  private static string EscapeFilterValue(string value) {
    // Doubles each single quote so a value containing quotes can sit inside a quoted literal of a
    // DataView RowFilter expression; for example, a'b becomes a''b.
    return value.Replace("'", "''");
  }

  /// <summary>
  /// 選択行のセルから値を取得します。
  /// </summary>
  /// <param name="cells">選択行のセル。</param>
  private void ConvertToSet(System.Windows.Forms.DataGridViewCellCollection cells) {
    // Cells are read by position, in the order InitDataGridView adds columns: 2 code, 3 formatted
    // code, 4 category, 5 subcategory, 6 detail, 8 FieldOne, 9 FieldTwo and 10 FieldThree. Indices
    // 7 and 11, the search key and search text, are not read. Empty strings are passed as the
    // fallback value.
    var qCode = AppUtilities.ToStringOrDefault(cells[2].Value, string.Empty);
    var qName = AppUtilities.ToStringOrDefault(cells[3].Value, string.Empty);
    var qCategory = AppUtilities.ToStringOrDefault(cells[4].Value, string.Empty);
    var qSubcategory = AppUtilities.ToStringOrDefault(cells[5].Value, string.Empty);
    var qDetail = AppUtilities.ToStringOrDefault(cells[6].Value, string.Empty);
    var qKeyField = AppUtilities.ToStringOrDefault(cells[8].Value, string.Empty);
    var qFieldOne = AppUtilities.ToStringOrDefault(cells[9].Value, string.Empty);
    var qFieldTwo = AppUtilities.ToStringOrDefault(cells[10].Value, string.Empty);
    // Eight of the ten selected values are replaced here; selectedExtra and selectedSearchText
    // keep their earlier values.
    this.selectedCode = qCode;
    this.selectedName = qName;
    this.selectedCategory = qCategory;
    this.selectedSubcategory = qSubcategory;
    this.selectedDetail = qDetail;
    this.selectedKeyField = qKeyField;
    this.selectedFieldOne = qFieldOne;
    this.selectedFieldTwo = qFieldTwo;
  }

  /// <summary>
  /// 選択行の値を取得して画面を閉じます。
  /// </summary>
  private void ConvertToSet() {
    // With no selected row nothing happens and the form stays open. Otherwise the first selected
    // row is used, which in selection mode is the only one.
    if (0 < this.dataGridViewList.SelectedRows.Count) {
      var Row1 = this.dataGridViewList.SelectedRows[0];
      var cells = Row1.Cells;
      this.ConvertToSet(cells);
      // DialogResult is set before Close so a caller using ShowDialog sees OK and can then read
      // the Get methods.
      this.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.Close();
    }
  }

  /// <summary>
  /// コントロール初期化。
  /// </summary>
  private void InitCtl() {
    this.textBoxCustomerCode.Text = string.Empty;
    // Selects the combo's first bound entry.
    this.comboBoxSalesContract.SelectedIndex = 0;
    this.textBoxGoodsCode.Text = string.Empty;
    this.checkBoxAllApplied.Checked = false;
    this.checkBoxPartialApplied.Checked = false;
    // Uses the same default as InitListView: items 1 to 5 checked and the rest cleared. With the
    // ten titles, the next search shows the formatted code, category, subcategory, detail and
    // search key, and hides the rest.
    for (var cnt = 0; cnt < this.listViewDisplayItem.Items.Count; cnt++) {
      System.Windows.Forms.ListViewItem ItemType = this.listViewDisplayItem.Items[cnt];

      // ２～６番目にチェックを入れる。
      if ((1 <= cnt) && (cnt <= 5)) {
        ItemType.Checked = true;
      } else {
        ItemType.Checked = false;
      }
    }
    // Scrolls the list back to its first item; InitListView provides at least one item.
    this.listViewDisplayItem.Items[0].EnsureVisible();
    // Unbinding empties the grid, while dtCust and its DefaultView filter are left as they are.
    this.dataGridViewList.DataSource = null;
  }

  /// <summary>
  /// DataGridViewを初期化。
  /// </summary>
  private void InitDataGridView() {
    this.dataGridViewList.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
    // With auto-generation off, only the columns defined below are shown, each bound to a table
    // column through DataPropertyName.
    this.dataGridViewList.AutoGenerateColumns = false;
    this.dataGridViewList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
    // 列要素を作っている。
    this.columnKey = new DataGridViewTextBoxColumn();
    this.columnId = new DataGridViewTextBoxColumn();
    this.columnCode = new DataGridViewTextBoxColumn();
    this.columnFieldOne = new DataGridViewTextBoxColumn();
    this.columnFieldTwo = new DataGridViewTextBoxColumn();
    this.columnFieldThree = new DataGridViewTextBoxColumn();
    this.columnCategory = new DataGridViewTextBoxColumn();
    this.columnSubcategory = new DataGridViewTextBoxColumn();
    this.columnDetail = new DataGridViewTextBoxColumn();
    this.columnFormattedCode = new DataGridViewTextBoxColumn();
    this.columnSearchText = new DataGridViewTextBoxColumn();
    this.columnSearchKey = new DataGridViewTextBoxColumn();
    // 
    // columnKey
    // 
    this.columnKey.HeaderText = EmbeddedStrings.LookupString(-896174911);
    this.columnKey.Name = EmbeddedStrings.LookupString(-896174916);
    this.columnKey.ReadOnly = true;
    // Key and ID are bound but hidden. They sit at indices 0 and 1, before the range the display
    // list controls, so the list can never show them.
    this.columnKey.DataPropertyName = RecordSearchForm.KeyFieldName;
    this.columnKey.Visible = false;
    // 
    // columnId
    // 
    this.columnId.HeaderText = EmbeddedStrings.LookupString(-896174969);
    this.columnId.Name = EmbeddedStrings.LookupString(-896174730);
    this.columnId.ReadOnly = true;
    this.columnId.DataPropertyName = RecordSearchForm.IdFieldName;
    this.columnId.Visible = false;
    // 
    // columnCode
    // 
    this.columnCode.HeaderText = EmbeddedStrings.LookupString(-896174443);
    this.columnCode.Name = EmbeddedStrings.LookupString(-896174742);
    this.columnCode.ReadOnly = true;
    this.columnCode.DataPropertyName = RecordSearchForm.CodeFieldName;
    // Because AutoSizeColumnsMode is DisplayedCells from above, the grid sizes these columns
    // itself, and the fixed widths take effect only if that mode is set to None.
    this.columnCode.Width = 100;
    // 
    // columnFormattedCode
    // 
    this.columnFormattedCode.HeaderText = EmbeddedStrings.LookupString(-896174222);
    this.columnFormattedCode.Name = EmbeddedStrings.LookupString(-896174759);
    this.columnFormattedCode.ReadOnly = true;
    this.columnFormattedCode.DataPropertyName = RecordSearchForm.FormattedCodeFieldName;
    this.columnFormattedCode.Width = 100;
    // 
    // columnCategory
    // 
    this.columnCategory.HeaderText = EmbeddedStrings.LookupString(-896174225);
    this.columnCategory.Name = EmbeddedStrings.LookupString(-896174769);
    this.columnCategory.ReadOnly = true;
    this.columnCategory.DataPropertyName = RecordSearchForm.CategoryFieldName;
    this.columnCategory.Width = 100;
    // 
    // columnSubcategory
    // 
    this.columnSubcategory.HeaderText = EmbeddedStrings.LookupString(-896174242);
    this.columnSubcategory.Name = EmbeddedStrings.LookupString(-896174787);
    this.columnSubcategory.ReadOnly = true;
    this.columnSubcategory.DataPropertyName = RecordSearchForm.SubcategoryFieldName;
    this.columnSubcategory.Width = 100;
    // 
    // columnDetail
    // 
    this.columnDetail.HeaderText = EmbeddedStrings.LookupString(-896174259);
    this.columnDetail.Name = EmbeddedStrings.LookupString(-896174828);
    this.columnDetail.ReadOnly = true;
    this.columnDetail.DataPropertyName = RecordSearchForm.DetailFieldName;
    this.columnDetail.Width = 100;
    // 
    // columnSearchKey
    // 
    this.columnSearchKey.HeaderText = EmbeddedStrings.LookupString(-896210565);
    this.columnSearchKey.Name = EmbeddedStrings.LookupString(-896174840);
    this.columnSearchKey.ReadOnly = true;
    this.columnSearchKey.DataPropertyName = RecordSearchForm.SearchKeyFieldName;
    this.columnSearchKey.Width = 200;
    // 
    // columnFieldOne
    // 
    this.columnFieldOne.HeaderText = EmbeddedStrings.LookupString(-896174280);
    this.columnFieldOne.Name = EmbeddedStrings.LookupString(-896174593);
    this.columnFieldOne.ReadOnly = true;
    this.columnFieldOne.DataPropertyName = RecordSearchForm.FieldOneName;
    this.columnFieldOne.Width = 120;
    // 
    // columnFieldTwo
    // 
    this.columnFieldTwo.HeaderText = EmbeddedStrings.LookupString(-896174315);
    this.columnFieldTwo.Name = EmbeddedStrings.LookupString(-896174639);
    this.columnFieldTwo.ReadOnly = true;
    this.columnFieldTwo.DataPropertyName = RecordSearchForm.FieldTwoName;
    this.columnFieldTwo.Width = 120;
    // 
    // columnFieldThree
    // 
    this.columnFieldThree.HeaderText = EmbeddedStrings.LookupString(-896174094);
    this.columnFieldThree.Name = EmbeddedStrings.LookupString(-896174644);
    this.columnFieldThree.ReadOnly = true;
    this.columnFieldThree.DataPropertyName = RecordSearchForm.FieldThreeName;
    this.columnFieldThree.Width = 120;
    // 
    // columnSearchText
    // 
    this.columnSearchText.HeaderText = EmbeddedStrings.LookupString(-896174101);
    this.columnSearchText.Name = EmbeddedStrings.LookupString(-896174684);
    this.columnSearchText.ReadOnly = true;
    this.columnSearchText.DataPropertyName = RecordSearchForm.SearchTextFieldName;
    this.columnSearchText.Width = 200;
    // gridの列を作成します
    var columns = this.dataGridViewList.Columns;
    // The order added here fixes the indices used elsewhere. Positions 2 to 11 match the ten
    // ColumnTitles entries for CheckBoxValue2ListVew, whose header texts use the same lookup keys
    // in the same order, and ConvertToSet reads cells by these positions.
    columns.AddRange(
      this.columnKey,
      this.columnId,
      this.columnCode,
      this.columnFormattedCode,
      this.columnCategory,
      this.columnSubcategory,
      this.columnDetail,
      this.columnSearchKey,
      this.columnFieldOne,
      this.columnFieldTwo,
      this.columnFieldThree,
      this.columnSearchText);
  }

  /// <summary>
  /// 区分コンボの値を初期化。
  /// </summary>
  private void InitContractCombo() {
    // Without a lookup table, the combo stays unbound and empty.
    if (this.dtContract != null) {
      AppUtilities.BindComboWithBlankRow(this.dtContract, this.comboBoxSalesContract);
    }
  }

  /// <summary>
  /// 表示項目リストビューの初期化。
  /// </summary>
  private void InitListView() {
    this.listViewDisplayItem.Items.Clear();
    // Each title becomes one unchecked row through AddRow, so the list holds exactly
    // ColumnTitles.Length items, which CheckBoxValue2ListVew maps onto grid columns.
    this.listViewDisplayItem.CheckBoxes = true;
    for (int cnt = 0; cnt < RecordSearchForm.ColumnTitles.Length; cnt++) {
      string txt = RecordSearchForm.ColumnTitles[cnt];
      this.listViewDisplayItem.AddRow(false, new string[] { txt });
    }
    // Sizes the single list column to its longest title.
    this.listViewDisplayItem.AutoResizeColumns(System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent);
    // Checking indices 1 to 5 needs at least six titles, and ColumnTitles has ten.
    this.listViewDisplayItem.Items[1].Checked = true;
    this.listViewDisplayItem.Items[2].Checked = true;
    this.listViewDisplayItem.Items[3].Checked = true;
    this.listViewDisplayItem.Items[4].Checked = true;
    this.listViewDisplayItem.Items[5].Checked = true;
    this.listViewDisplayItem.Items[0].EnsureVisible();
  }
  #region Listview→DataGridView
  /// <summary>
  /// 表示項目リストのチェック状態により、３列目以降のデータグリッドビュー列を表示・非表示させます。
  /// </summary>
  private void CheckBoxValue2ListVew() {
    // The offset of 2 skips the hidden key and ID columns, so item 0 maps to column 2 (code) and
    // item 9 to column 11 (search text). Before InitListView runs, the list is empty and the loop
    // does nothing.
    int Min = 2;
    for (int cnt = 0; cnt < this.listViewDisplayItem.Items.Count; cnt++) {
      int val = Min + cnt;
      System.Windows.Forms.ListViewItem Item = this.listViewDisplayItem.Items[cnt];
      DataGridViewColumn Col = this.dataGridViewList.Columns[val];
      if (Item.Checked) {
        Col.Visible = true;
      } else {
        Col.Visible = false;
      }
    }
  }
  #endregion Listview→DataGridView

  /// <summary>
  /// 検索対象データが未設定ならファイルから読み込み、画面の有効状態を切り替えます。
  /// </summary>
  private void EnsureDataLoaded() {
    // A table supplied through SetDataTable8 is kept as is, and the enabled state is not touched.
    if (this.dtCust != null) {
      return;
    }
    // Reads with warnings suppressed. A missing file or too few columns returns null, and the
    // panel and grid are then disabled so no search runs on a null table.
    this.dtCust = this.ReadLookupFile(false);
    if (this.dtCust == null) {
      this.panel1.Enabled = false;
      this.dataGridViewList.Enabled = false;
      return;
    }
    this.panel1.Enabled = true;
    this.dataGridViewList.Enabled = true;
  }

  /// <summary>
  /// CSVファイルを読み込んで返却します。
  /// </summary>
  /// <returns>読み込んだデータ。</returns>
  internal DataTable LoadLookupData() {
    // Performs the same read as EnsureDataLoaded but shows warnings, and does not store the result
    // in dtCust.
    return this.ReadLookupFile(true);
  }

  /// <summary>
  /// CSVファイルを読み込んで返却します。
  /// </summary>
  /// <param name="nf">エラーメッセージを表示する場合 true。</param>
  /// <returns>読み込んだデータ。</returns>
  internal DataTable ReadLookupFile(bool nf) {
    DataTable dt = null;
    // The folder and ThemeCatalog.ProfileKey are joined by plain concatenation, with no separator
    // inserted between them.
    string folderPath = AppUtilities.GetStartupLogFolder();
    string filePath = folderPath + ThemeCatalog.ProfileKey;
    bool exist = System.IO.File.Exists(filePath);
    // A missing file returns null, with a warning only when nf is true.
    if (exist == false) {
      if (nf) {
        string errNotFound = EmbeddedStrings.LookupString(-896174689);
        AppUtilities.ShowWarning(this, errNotFound);
      }
      return null;
    }
    // Shift_JIS
    dt = CsvTableReader.ReadCsv(filePath, true, null, System.Text.Encoding.GetEncoding(932));
    // At least nine columns are required; fewer returns null, with a warning only when nf is true.
    int ct = dt.Columns.Count;
    int head = 9;
    if (ct < head) {
      if (nf) {
        string errNoHeader = EmbeddedStrings.LookupString(-896175524);
        AppUtilities.ShowWarning(this, errNoHeader);
      }
      return null;
    }
    // 削除
    for (int cnt = ct - 1; cnt >= head; cnt--) {
      // Extra columns are removed from the last one down to index 9, so no removal shifts an index
      // still to be visited; with 12 columns, indices 11, 10 and 9 are removed.
      dt.Columns.RemoveAt(cnt);
    }
    // 列名をセットします。
    dt.Columns[0].ColumnName = KeyFieldName;
    // The nine columns are renamed by position, so the CSV's column order decides which value
    // becomes key, ID, code, the three fields, category, subcategory and detail.
    dt.Columns[1].ColumnName = IdFieldName;
    dt.Columns[2].ColumnName = CodeFieldName;
    dt.Columns[3].ColumnName = FieldOneName;
    dt.Columns[4].ColumnName = FieldTwoName;
    dt.Columns[5].ColumnName = FieldThreeName;
    dt.Columns[6].ColumnName = CategoryFieldName;
    dt.Columns[7].ColumnName = SubcategoryFieldName;
    dt.Columns[8].ColumnName = DetailFieldName;
    // 列を作成します。
    dt.Columns.Add(FormattedCodeFieldName, typeof(string));
    // Three derived string columns are appended after the nine and filled for each row below.
    dt.Columns.Add(SearchTextFieldName, typeof(string));
    dt.Columns.Add(SearchKeyFieldName, typeof(string));
    // 検索用のフィールドをセットします。
    for (int cnt = 0; cnt < dt.Rows.Count; cnt++) {
      System.Data.DataRow Row = dt.Rows[cnt];
      // A DBNull code gives an empty string through ToString and takes the short-code branch.
      string qC = Row[CodeFieldName].ToString();
      string formattedCode = string.Empty;

      // 7文字に切り詰めて整形します。
      var qCVL = qC.Length;
      // Codes longer than seven characters are cut to seven before formatting.
      if (7 < qCVL) {
        qC = qC.Substring(0, 7);
        qCVL = qC.Length;
      }
      // Worked cases: 12345678 is cut to 1234567 and becomes 123, the separator, then 4567; 12345
      // becomes 123, the separator, then 45; a code of three characters or fewer stays unchanged.
      if (7 == qCVL) {
        formattedCode = qC.Substring(0, 3) + EmbeddedStrings.LookupString(-896253664) + qC.Substring(3, 4);
      } else if (3 < qCVL) {
        formattedCode = qC.Substring(0, 3) + EmbeddedStrings.LookupString(-896253664) + qC.Substring(3, qCVL - 3);
      } else {
        formattedCode = qC;
      }

      // セットします。
      Row[FormattedCodeFieldName] = formattedCode;
      string fieldOne = Row[FieldOneName].ToString();
      string fieldTwo = Row[FieldTwoName].ToString();
      string fieldThree = Row[FieldThreeName].ToString();
      // The fields are joined with no delimiter, so fields ab, cd and an empty third field store
      // abcd.
      string searchText = fieldOne + fieldTwo + fieldThree;
      string category = Row[CategoryFieldName].ToString();
      string subcategory = Row[SubcategoryFieldName].ToString();
      string detail = Row[DetailFieldName].ToString();
      // Category, subcategory and detail are joined the same way into the search key column.
      string searchKey = category + subcategory + detail;
      Row[SearchTextFieldName] = searchText;
      Row[SearchKeyFieldName] = searchKey;
    }
    // Returns the table with nine renamed columns followed by the formatted code, search text and
    // search key columns.
    return dt;
  }
  #endregion ローカルメソッド
}
