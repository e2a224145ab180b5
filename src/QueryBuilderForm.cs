/*
 * Builds a category condition string in a three-level dialog, and defines ListEntry, a holder of
 * list-row data. ListEntry pairs getter and setter methods over private fields; its strings start
 * empty, its position starts at -1 and its include flag starts true. In QueryBuilderForm,
 * OnFormLoad binds three drop-down lists to tables from CreateCategoryTable. Choosing a main value
 * rebuilds the middle list without that value, and choosing a middle value rebuilds the detail
 * list without both chosen values. Validate runs BuildCondition, which joins each chosen code with
 * its operator and stores the string that GetQuery returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

/// <summary>
/// リスト項目データ保持クラスです。
/// </summary>
internal sealed class ListEntry
{
    private string pLIST_IP;
    private string pLIST_PORT;
    private object pLIST_ID;
    private object pLIST_PASS;
    private string pLIST_MAC_ADDERSS;
    private int pSELECT_LISTINDEX;
    /// <summary> データ行です。 </summary>
    private DataRow pDataRow;
    private ItemListPanel3 pSelecteChara;
    private DetailListView pChabanFile;
    /// <summary> リストビューアイテムです。 </summary>
    private System.Windows.Forms.ListViewItem pListItem;
    private bool pINCLUDE;
    /// <summary>
    /// constructor
    /// </summary>
    public ListEntry()
    {
        // The string fields start empty rather than null, while pLIST_ID, pLIST_PASS and all
        // reference fields stay null until their setters are called.
        this.pLIST_IP = String.Empty;
        this.pLIST_PORT = String.Empty;
        this.pLIST_MAC_ADDERSS = String.Empty;
        // Position starts at -1 rather than 0, so an entry whose position was never set can be
        // told apart from one at index 0.
        this.pSELECT_LISTINDEX = (-1);
        this.pINCLUDE = true;
    }
    /// <summary>
    /// ラベルを取得します。
    /// </summary>
    public string Label2()
    {
        // Each getter and setter pair below maps one-to-one onto a single field; the method names
        // differ from the field names, e.g. Label2 reads and writes pLIST_IP.
        return pLIST_IP;
    }
    /// <summary>
    /// ラベルを設定します。
    /// </summary>
    public void Label2(string value)
    {
        pLIST_IP = value;
    }
    /// <summary>
    /// コードを取得します。
    /// </summary>
    public string Code2()
    {
        return pLIST_PORT;
    }
    /// <summary>
    /// コードを設定します。
    /// </summary>
    public void Code2(string value)
    {
        pLIST_PORT = value;
    }
    /// <summary>
    /// 付加データを取得します。
    /// </summary>
    public object Payload2()
    {
        return pLIST_ID;
    }
    /// <summary>
    /// 付加データを設定します。
    /// </summary>
    public void Payload2(object value)
    {
        pLIST_ID = value;
    }
    /// <summary>
    /// 元データを取得します。
    /// </summary>
    public object Source2()
    {
        return pLIST_PASS;
    }
    /// <summary>
    /// 元データを設定します。
    /// </summary>
    public void Source2(object value)
    {
        pLIST_PASS = value;
    }
    /// <summary>
    /// 説明を取得します。
    /// </summary>
    public string Description2()
    {
        return pLIST_MAC_ADDERSS;
    }
    /// <summary>
    /// 説明を設定します。
    /// </summary>
    public void Description2(string value)
    {
        pLIST_MAC_ADDERSS = value;
    }
    /// <summary>
    /// 位置を取得します。
    /// </summary>
    public int Position2()
    {
        return pSELECT_LISTINDEX;
    }
    /// <summary>
    /// 位置を設定します。
    /// </summary>
    public void Position2(int value)
    {
        pSELECT_LISTINDEX = value;
    }
    /// <summary>
    /// データ行クラスの参照インスタンスを取得します。
    /// </summary>
    public System.Data.DataRow Row2()
    {
        return pDataRow;
    }
    /// <summary>
    /// データ行クラスの参照インスタンスを設定します。
    /// </summary>
    public void Row2(System.Data.DataRow value)
    {
        pDataRow = value;
    }
    /// <summary>
    /// 所有パネルの参照インスタンスを取得します。
    /// </summary>
    public ItemListPanel3 Owner2()
    {
        return pSelecteChara;
    }
    /// <summary>
    /// 所有パネルの参照インスタンスを設定します。
    /// </summary>
    public void Owner2(ItemListPanel3 value)
    {
        pSelecteChara = value;
    }
    /// <summary>
    /// 親リストビューの参照インスタンスを取得します。
    /// </summary>
    public DetailListView Parent2()
    {
        return pChabanFile;
    }
    /// <summary>
    /// 親リストビューの参照インスタンスを設定します。
    /// </summary>
    public void Parent2(DetailListView value)
    {
        pChabanFile = value;
    }
    /// <summary>
    /// リストビューアイテムの参照インスタンスを取得します。
    /// </summary>
    public System.Windows.Forms.ListViewItem ListItem2()
    {
        return pListItem;
    }
    /// <summary>
    /// リストビューアイテムの参照インスタンスを設定します。
    /// </summary>
    public void ListItem2(System.Windows.Forms.ListViewItem value)
    {
        pListItem = value;
    }
    /// <summary>
    /// 表示するかどうかを表す値を取得します。
    /// </summary>
    public bool IsVisible2()
    {
        return pINCLUDE;
    }
    /// <summary>
    /// 表示するかどうかを表す値を設定します。
    /// </summary>
    public void IsVisible2(bool value)
    {
        pINCLUDE = value;
    }
}
/// <summary>
/// カテゴリ検索ダイアログクラスです。
/// </summary>
public sealed class QueryBuilderForm : OkCancelDialog
{
    /// <summary>
    /// designer
    /// </summary>
    private System.ComponentModel.IContainer components = default(System.ComponentModel.IContainer);
    private System.Windows.Forms.GroupBox gbxMainCategory;
    private System.Windows.Forms.GroupBox gbxMiddleCategory;
    private System.Windows.Forms.GroupBox gbxDetailCategory;
    private System.Windows.Forms.RadioButton   optMainNon;
    private System.Windows.Forms.RadioButton   optMainAny;
    private System.Windows.Forms.ComboBox      cmbMainCategory;
    private System.Windows.Forms.RadioButton   optMiddleAll;
    private System.Windows.Forms.RadioButton   optMiddleAny;
    private System.Windows.Forms.ComboBox      cmbMiddleCategory;
    private System.Windows.Forms.RadioButton   optDetailAll;
    private System.Windows.Forms.RadioButton   optDetailAny;
    private System.Windows.Forms.ComboBox      cmbDetailCategory;
    private System.Windows.Forms.ToolTip tlpCategory;
    /// <summary>
    /// Set only by BuildCondition, so it stays null, and GetQuery returns null, until Validate has
    /// succeeded once.
    /// </summary>
    private System.String flCONDITION_STATEMENT;
    /// <summary>
    /// constructor
    /// </summary>
    public QueryBuilderForm()
    {
        // InitializeComponent has to run before the lines below because it creates tlpCategory and
        // the combo boxes they use.
        this.InitializeComponent();
        // 各カテゴリコンボボックスの初期化
        this.Load += new System.EventHandler(this.OnFormLoad);
        // コンテキストヘルプ表示クラスを設定
        this.tlpCategory.InitialDelay = 100;
        this.tlpCategory.IsBalloon = true;
        this.tlpCategory.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
        this.tlpCategory.ToolTipTitle = EmbeddedStrings.LookupString(-896255865);
        String SelectCategoryMessage = String.Empty;
        SelectCategoryMessage += EmbeddedStrings.LookupString(-896255628);
        // All three combo boxes share the same message text.
        this.tlpCategory.SetToolTip(this.cmbMainCategory, SelectCategoryMessage);
        this.tlpCategory.SetToolTip(this.cmbMiddleCategory, SelectCategoryMessage);
        this.tlpCategory.SetToolTip(this.cmbDetailCategory, SelectCategoryMessage);
    }

    /// <summary>
    /// リソースを破棄する
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if(disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    /// <summary>
    /// Designer を使用して設定しないでください
    /// </summary>
    private void  InitializeComponent()
    {
        this.components      = new System.ComponentModel.Container();
        this.gbxMainCategory = new System.Windows.Forms.GroupBox();
        this.optMainNon      = new System.Windows.Forms.RadioButton();
        this.optMainAny      = new System.Windows.Forms.RadioButton();
        this.cmbMainCategory = new System.Windows.Forms.ComboBox();
        this.gbxMiddleCategory = new System.Windows.Forms.GroupBox();
        this.optMiddleAll      = new System.Windows.Forms.RadioButton();
        this.optMiddleAny      = new System.Windows.Forms.RadioButton();
        this.cmbMiddleCategory = new System.Windows.Forms.ComboBox();
        this.gbxDetailCategory = new System.Windows.Forms.GroupBox();
        this.optDetailAll      = new System.Windows.Forms.RadioButton();
        this.optDetailAny      = new System.Windows.Forms.RadioButton();
        this.cmbDetailCategory = new System.Windows.Forms.ComboBox();
        this.tlpCategory     = new System.Windows.Forms.ToolTip(this.components);
        this.gbxMainCategory.SuspendLayout();
        this.gbxMiddleCategory.SuspendLayout();
        this.gbxDetailCategory.SuspendLayout();
        this.SuspendLayout();
        // 
        // cancelButton
        // 
        this.cancelButton.Location = new System.Drawing.Point(235, 250);
        this.cancelButton.TabIndex = 5;
        // 
        // okButton
        // 
        this.okButton.Location = new System.Drawing.Point(8, 250);
        this.okButton.TabIndex = 4;
        // 
        // divider
        // 
        this.divider.Location = new System.Drawing.Point(4, 242);
        this.divider.Size = new System.Drawing.Size(315, 2);
        this.divider.TabIndex = 3;
        // 
        // gbxMainCategory
        // 
        this.gbxMainCategory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.gbxMainCategory.Controls.Add(this.optMainNon);
        this.gbxMainCategory.Controls.Add(this.optMainAny);
        this.gbxMainCategory.Controls.Add(this.cmbMainCategory);
        this.gbxMainCategory.Location = new System.Drawing.Point(8, 12);
        this.gbxMainCategory.Name = "gbxMainCategory";
        this.gbxMainCategory.Size = new System.Drawing.Size(307, 68);
        this.gbxMainCategory.TabIndex = 0;
        this.gbxMainCategory.TabStop = false;
        this.gbxMainCategory.Text = EmbeddedStrings.LookupString(-896255716);
        // 
        // optMainNon
        // 
        this.optMainNon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.optMainNon.Location = new System.Drawing.Point(216, 44);
        this.optMainNon.Name = "optMainNon";
        this.optMainNon.Size = new System.Drawing.Size(76, 20);
        this.optMainNon.TabIndex = 2;
        this.optMainNon.TabStop = true;
        this.optMainNon.Text = EmbeddedStrings.LookupString(-896255516);
        this.optMainNon.UseVisualStyleBackColor = true;
        // 
        // optMainAny
        // 
        this.optMainAny.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.optMainAny.Location = new System.Drawing.Point(216, 20);
        this.optMainAny.Name = "optMainAny";
        this.optMainAny.Size = new System.Drawing.Size(76, 20);
        this.optMainAny.TabIndex = 1;
        this.optMainAny.TabStop = true;
        this.optMainAny.Text = EmbeddedStrings.LookupString(-896255537);
        this.optMainAny.UseVisualStyleBackColor = true;
        // 
        // cmbMainCategory
        // 
        this.cmbMainCategory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.cmbMainCategory.FormattingEnabled = true;
        this.cmbMainCategory.Location = new System.Drawing.Point(12, 20);
        this.cmbMainCategory.Name = "cmbMainCategory";
        this.cmbMainCategory.Size = new System.Drawing.Size(190, 20);
        this.cmbMainCategory.TabIndex = 0;
        this.cmbMainCategory.SelectedIndexChanged += new System.EventHandler(this.OnMainCategoryChanged);
        // 
        // gbxMiddleCategory
        // 
        this.gbxMiddleCategory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.gbxMiddleCategory.Controls.Add(this.optMiddleAll);
        this.gbxMiddleCategory.Controls.Add(this.optMiddleAny);
        this.gbxMiddleCategory.Controls.Add(this.cmbMiddleCategory);
        this.gbxMiddleCategory.Location = new System.Drawing.Point(8, 88);
        this.gbxMiddleCategory.Name = "gbxMiddleCategory";
        this.gbxMiddleCategory.Size = new System.Drawing.Size(307, 68);
        this.gbxMiddleCategory.TabIndex = 1;
        this.gbxMiddleCategory.TabStop = false;
        this.gbxMiddleCategory.Text = EmbeddedStrings.LookupString(-896255587);
        // 
        // optMiddleAll
        // 
        this.optMiddleAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.optMiddleAll.Location = new System.Drawing.Point(216, 44);
        this.optMiddleAll.Name = "optMiddleAll";
        this.optMiddleAll.Size = new System.Drawing.Size(76, 20);
        this.optMiddleAll.TabIndex = 2;
        this.optMiddleAll.TabStop = true;
        this.optMiddleAll.Text = EmbeddedStrings.LookupString(-896256404);
        this.optMiddleAll.UseVisualStyleBackColor = true;
        // 
        // optMiddleAny
        // 
        this.optMiddleAny.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.optMiddleAny.Location = new System.Drawing.Point(216, 20);
        this.optMiddleAny.Name = "optMiddleAny";
        this.optMiddleAny.Size = new System.Drawing.Size(76, 20);
        this.optMiddleAny.TabIndex = 1;
        this.optMiddleAny.TabStop = true;
        this.optMiddleAny.Text = EmbeddedStrings.LookupString(-896256458);
        this.optMiddleAny.UseVisualStyleBackColor = true;
        // 
        // cmbMiddleCategory
        // 
        this.cmbMiddleCategory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.cmbMiddleCategory.FormattingEnabled = true;
        this.cmbMiddleCategory.Location = new System.Drawing.Point(12, 20);
        this.cmbMiddleCategory.Name = "cmbMiddleCategory";
        this.cmbMiddleCategory.Size = new System.Drawing.Size(190, 20);
        this.cmbMiddleCategory.TabIndex = 0;
        this.cmbMiddleCategory.SelectedIndexChanged += new System.EventHandler(this.OnMiddleCategoryChanged);
        // 
        // gbxDetailCategory
        // 
        this.gbxDetailCategory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.gbxDetailCategory.Controls.Add(this.optDetailAll);
        this.gbxDetailCategory.Controls.Add(this.optDetailAny);
        this.gbxDetailCategory.Controls.Add(this.cmbDetailCategory);
        this.gbxDetailCategory.Location = new System.Drawing.Point(8, 164);
        this.gbxDetailCategory.Name = "gbxDetailCategory";
        this.gbxDetailCategory.Size = new System.Drawing.Size(307, 68);
        this.gbxDetailCategory.TabIndex = 2;
        this.gbxDetailCategory.TabStop = false;
        this.gbxDetailCategory.Text = EmbeddedStrings.LookupString(-896256508);
        // 
        // optDetailAll
        // 
        this.optDetailAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.optDetailAll.Location = new System.Drawing.Point(216, 44);
        this.optDetailAll.Name = "optDetailAll";
        this.optDetailAll.Size = new System.Drawing.Size(76, 20);
        this.optDetailAll.TabIndex = 2;
        this.optDetailAll.TabStop = true;
        this.optDetailAll.Text = EmbeddedStrings.LookupString(-896256300);
        this.optDetailAll.UseVisualStyleBackColor = true;
        // 
        // optDetailAny
        // 
        this.optDetailAny.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.optDetailAny.Location = new System.Drawing.Point(216, 20);
        this.optDetailAny.Name = "optDetailAny";
        this.optDetailAny.Size = new System.Drawing.Size(76, 20);
        this.optDetailAny.TabIndex = 1;
        this.optDetailAny.TabStop = true;
        this.optDetailAny.Text = EmbeddedStrings.LookupString(-896256321);
        this.optDetailAny.UseVisualStyleBackColor = true;
        // 
        // cmbDetailCategory
        // 
        this.cmbDetailCategory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.cmbDetailCategory.FormattingEnabled = true;
        this.cmbDetailCategory.Location = new System.Drawing.Point(12, 20);
        this.cmbDetailCategory.Name = "cmbDetailCategory";
        this.cmbDetailCategory.Size = new System.Drawing.Size(190, 20);
        this.cmbDetailCategory.TabIndex = 0;
        // 
        // ucCategoryCondition
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(323, 286);
        this.Controls.Add(this.gbxDetailCategory);
        this.Controls.Add(this.gbxMiddleCategory);
        this.Controls.Add(this.gbxMainCategory);
        this.Name = "ucCategoryCondition";
        this.Text = EmbeddedStrings.LookupString(-896256370);
        this.Controls.SetChildIndex(this.gbxMainCategory, 0);
        this.Controls.SetChildIndex(this.okButton, 0);
        this.Controls.SetChildIndex(this.cancelButton, 0);
        this.Controls.SetChildIndex(this.divider, 0);
        this.Controls.SetChildIndex(this.gbxMiddleCategory, 0);
        this.Controls.SetChildIndex(this.gbxDetailCategory, 0);
        this.gbxMainCategory.ResumeLayout(false);
        this.gbxMiddleCategory.ResumeLayout(false);
        this.gbxDetailCategory.ResumeLayout(false);
        this.ResumeLayout(false);

    }
    #region      property
    /// <summary>
    /// カテゴリ条件文を取得して返します。
    /// </summary>
    public String GetQuery()
    {
        return this.flCONDITION_STATEMENT;
    }
    #endregion   property
    #region      event
    /// <summary>
    /// LoadEvent
    /// </summary>
    private void OnFormLoad(System.Object sender, System.EventArgs e)
    {
        // デザイナ時は初期化しません。
        if(this.DesignMode) return;
        // try & catch & finally
        try {
            // 待機カーソルを表示
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            // メインカテゴリデータソースを取得
            System.Data.DataTable dtMain   = this.CreateCategoryTable(new System.String[0]);
            // All three tables start identical because nothing is excluded yet; the change
            // handlers rebuild the middle and detail tables later.
            System.Data.DataTable dtMiddle = this.CreateCategoryTable(new System.String[0]);
            System.Data.DataTable dtDetail = this.CreateCategoryTable(new System.String[0]);
            // ドロップダウンリストスタイルを決定
            this.cmbMainCategory.DropDownStyle   = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // DropDownList blocks typed text, so the selected value always comes from a table row.
            this.cmbMiddleCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDetailCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // リストコンボボックスの表示名と代表値名を決定
            this.cmbMainCategory.ValueMember     = EmbeddedStrings.LookupString(-896256153);
            this.cmbMainCategory.DisplayMember   = EmbeddedStrings.LookupString(-896256166);
            this.cmbMiddleCategory.ValueMember   = EmbeddedStrings.LookupString(-896256153);
            this.cmbMiddleCategory.DisplayMember = EmbeddedStrings.LookupString(-896256166);
            this.cmbDetailCategory.ValueMember   = EmbeddedStrings.LookupString(-896256153);
            this.cmbDetailCategory.DisplayMember = EmbeddedStrings.LookupString(-896256166);
            // リストコンボボックスにデータソースを設定
            this.cmbMainCategory.DataSource   = dtMain;
            this.cmbMiddleCategory.DataSource = dtMiddle;
            this.cmbDetailCategory.DataSource = dtDetail;
            // 各項目を初期値でマークする
            this.optMainAny.Checked           = true;
            this.optMiddleAny.Checked         = true;
            this.optDetailAny.Checked         = true;
            // 各コンボボックスの選択を初期化
            this.cmbMainCategory.SelectedIndex   = 0;
            this.cmbMiddleCategory.SelectedIndex = 0;
            this.cmbDetailCategory.SelectedIndex = 0;
        } catch(Exception Ex) {
            // A failure while binding is shown to the user instead of escaping the Load event, and
            // the finally block restores the cursor either way.
            AppUtilities.ShowError(this, Ex);
        } finally {
            // 待機カーソルを元に戻す
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }
    /// <summary>
    /// カテゴリデータソースを作成して取得メソッドです。
    /// </summary>
    /// <param name="ExceptCategoryList">除外カテゴリリスト</param>
    private System.Data.DataTable CreateCategoryTable(System.String[] ExceptCategoryList)
    {
        // カテゴリデータソースを作成
        System.Data.DataTable dtCategory = new System.Data.DataTable();
        // 列を追加
        dtCategory.Columns.Add(EmbeddedStrings.LookupString(-896256153), typeof(System.String));
        // There are two string columns, the code used as the value and the text shown in the list;
        // the rows below fill both.
        dtCategory.Columns.Add(EmbeddedStrings.LookupString(-896256166), typeof(System.String));
        // 行を追加
        System.Data.DataRow dtBlank = dtCategory.NewRow();
        // The blank row comes first with an empty code, and every handler treats an empty code as
        // nothing chosen.
        dtBlank[EmbeddedStrings.LookupString(-896256153)] = System.String.Empty;
        dtBlank[EmbeddedStrings.LookupString(-896256166)] = System.String.Empty;
        dtCategory.Rows.Add(dtBlank);
        System.Data.DataRow dtLost = dtCategory.NewRow();
        dtLost[EmbeddedStrings.LookupString(-896256153)] = EmbeddedStrings.LookupString(-896206348);
        dtLost[EmbeddedStrings.LookupString(-896256166)] = EmbeddedStrings.LookupString(-896210432);
        dtCategory.Rows.Add(dtLost);
        System.Data.DataRow dtCash = dtCategory.NewRow();
        dtCash[EmbeddedStrings.LookupString(-896256153)] = EmbeddedStrings.LookupString(-896217772);
        dtCash[EmbeddedStrings.LookupString(-896256166)] = EmbeddedStrings.LookupString(-896236714);
        dtCategory.Rows.Add(dtCash);
        System.Data.DataRow dtQuest = dtCategory.NewRow();
        dtQuest[EmbeddedStrings.LookupString(-896256153)] = EmbeddedStrings.LookupString(-896221023);
        dtQuest[EmbeddedStrings.LookupString(-896256166)] = EmbeddedStrings.LookupString(-896241174);
        dtCategory.Rows.Add(dtQuest);
        // 除外リストが指定されているかどうかで分岐
        if(ExceptCategoryList != null) {
            // 除外行をデータソースから削除する
            foreach(System.String ExceptCategory in ExceptCategoryList) {
                // Walking backwards lets Remove drop a row without skipping the next one, and
                // every row whose code matches is removed, duplicates included. For example,
                // excluding one code leaves 3 of the 4 rows, and excluding two leaves 2. A null
                // list keeps all four rows.
                for(System.Int32 i = dtCategory.Rows.Count - 1; 0 <= i; i--) {
                    System.Data.DataRow WorkRow = dtCategory.Rows[i];
                    System.String       WorkCategoryValue = WorkRow[EmbeddedStrings.LookupString(-896256153)].ToString();
                    // String.Compare here is case-sensitive and culture-sensitive, and 0 means
                    // equal.
                    if(System.String.Compare(WorkCategoryValue, ExceptCategory) == 0) {
                        dtCategory.Rows.Remove(WorkRow);
                    }
                }
            }
        }
        // 代表値と表示名のみのテーブルを返す
        return dtCategory;
    }
    /// <summary>
    /// メインカテゴリ変更イベント
    /// </summary>
    private void OnMainCategoryChanged(System.Object sender, System.EventArgs e)
    {
        // try & catch & finally
        try {
            // 待機カーソルを表示
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            // カテゴリコンボボックスの代表値を取得
            System.String CategoryValue = this.cmbMainCategory.SelectedValue.ToString();
            // 代表値が未選択かどうかで分岐
            if(System.String.Empty == CategoryValue) {
                // 中カテゴリグループを無効化
                this.gbxMiddleCategory.Enabled = false;
            } else {
                // 除外カテゴリリスト
                System.String[] ExceptCategoryList = { CategoryValue };
                // The main code is removed from the middle choices, which leaves the blank row and
                // two others, so the same category cannot be picked at both levels.
                System.Data.DataTable dtMiddle = this.CreateCategoryTable(ExceptCategoryList);
                // リストコンボボックスにデータソースを設定
                this.cmbMiddleCategory.DataSource = dtMiddle;
                // 中カテゴリグループを有効化
                this.gbxMiddleCategory.Enabled = true;
            }
            // 小カテゴリグループを無効化
            this.gbxDetailCategory.Enabled = false;
            // 中カテゴリコンボボックス
            if(0 < this.cmbMiddleCategory.Items.Count) {
                // The blank middle row is selected again, so BuildCondition adds no middle part
                // until the user picks a new one.
                this.cmbMiddleCategory.SelectedIndex = 0;
            }
            // 小カテゴリコンボボックス
            if(0 < this.cmbDetailCategory.Items.Count) {
                // Since the detail group was just disabled, any change at the main level clears
                // both lower levels.
                this.cmbDetailCategory.SelectedIndex = 0;
            }
        } catch(Exception Ex) {
            AppUtilities.ShowError(this, Ex);
        } finally {
            // 待機カーソルを元に戻す
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }
    /// <summary>
    /// 中カテゴリ変更イベント
    /// </summary>
    private void OnMiddleCategoryChanged(System.Object sender, System.EventArgs e)
    {
        // try & catch & finally
        try {
            // 待機カーソルを表示
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            // カテゴリコンボボックスの代表値を取得
            System.String CategoryValue1 = this.cmbMainCategory.SelectedValue.ToString();
            // The main code is read as well because both codes go into the exclusion list.
            System.String CategoryValue2 = this.cmbMiddleCategory.SelectedValue.ToString();
            // 代表値が未選択かどうかで分岐
            if(System.String.Empty == CategoryValue2) {
                // 小カテゴリグループを無効化
                this.gbxDetailCategory.Enabled = false;
            } else {
                // 除外カテゴリリスト
                System.String[] ExceptCategoryList = { CategoryValue1, CategoryValue2 };
                // With the main and middle codes excluded, the detail table holds the blank row
                // and the one remaining category, two rows in all.
                System.Data.DataTable dtDetail = this.CreateCategoryTable(ExceptCategoryList);
                // リストコンボボックスにデータソースを設定
                this.cmbDetailCategory.DataSource = dtDetail;
                // 小カテゴリグループを有効化
                this.gbxDetailCategory.Enabled = true;
            }
            // 小カテゴリコンボボックス
            if(0 < this.cmbDetailCategory.Items.Count) {
                // Resetting to the blank row means a new middle choice clears any earlier detail
                // choice.
                this.cmbDetailCategory.SelectedIndex = 0;
            }
        } catch(Exception Ex) {
            // The error is shown to the user and not rethrown, and the cursor is restored in the
            // finally block.
            AppUtilities.ShowError(this, Ex);
        } finally {
            // 待機カーソルを元に戻す
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }
    /// <summary>
    /// OKボタンClick&Validate
    /// </summary>
    protected override System.Boolean Validate()
    {
        // 条件文を作成できるかどうかで分岐
        if(!this.BuildCondition()) {
            // 警告を表示
            AppUtilities.ShowWarning(this, EmbeddedStrings.LookupString(-896256179));
            // メインカテゴリコンボボックスにフォーカスを設定
            this.cmbMainCategory.Focus();
            // BuildCondition fails only when no main category is chosen; the warning is shown and
            // focus returns to the main list before false is returned.
            return false;
        }
        // OK
        return true;
    }
    #endregion   event
    #region      method
    /// <summary>
    /// カテゴリ条件文を作成して取得メソッドです。
    /// </summary>
    private System.Boolean BuildCondition()
    {
        // ローカル変数を初期化
        System.String CONDITION_STATEMENT = System.String.Empty;
        // メインカテゴリコンボボックスの代表値を取得
        System.String CAT_CODE_1 = this.cmbMainCategory.SelectedValue.ToString();
        // 大カテゴリが選択されていないかどうかで分岐
        if(CAT_CODE_1.Length == 0) {
            // Returning false here leaves flCONDITION_STATEMENT holding whatever an earlier
            // successful call stored.
            return false;
        }
        // 演算子
        System.String OPERATOR_1 = EmbeddedStrings.LookupString(-896256234);
        // All three operators start with the same default text and change to a second text only
        // when optMainNon, optMiddleAll or optDetailAll is checked.
        System.String OPERATOR_2 = EmbeddedStrings.LookupString(-896256234);
        System.String OPERATOR_3 = EmbeddedStrings.LookupString(-896256234);
        // optMainNon is the only main option that changes the operator; optMainAny keeps the
        // default.
        if(this.optMainNon.Checked) {
            OPERATOR_1 = EmbeddedStrings.LookupString(-896207147);
        }
        // The main part always comes first, as the main code followed by its operator, with no
        // leading separator.
        CONDITION_STATEMENT = CONDITION_STATEMENT + CAT_CODE_1 + OPERATOR_1;
        // 中カテゴリコンボボックスの代表値を取得
        System.String CAT_CODE_2 = this.cmbMiddleCategory.SelectedValue.ToString();
        // 中カテゴリグループが有効かどうかで分岐
        if(this.gbxMiddleCategory.Enabled && 0 < CAT_CODE_2.Length) {
            // 演算子を設定
            if(this.optMiddleAll.Checked) {
                OPERATOR_2 = EmbeddedStrings.LookupString(-896207147);
            }
            // The middle part is added only when its group is enabled and a non-blank code is
            // chosen, prefixed by a separator string; a disabled group is skipped even if its list
            // still shows a value.
            CONDITION_STATEMENT = CONDITION_STATEMENT + EmbeddedStrings.LookupString(-896221915) + CAT_CODE_2 + OPERATOR_2;
        }
        // 小カテゴリコンボボックスの代表値を取得
        System.String CAT_CODE_3 = this.cmbDetailCategory.SelectedValue.ToString();
        // 小カテゴリグループが有効かどうかで分岐
        if(this.gbxDetailCategory.Enabled && 0 < CAT_CODE_3.Length) {
            // 演算子を設定
            if(this.optDetailAll.Checked) {
                OPERATOR_3 = EmbeddedStrings.LookupString(-896207147);
            }
            // For example, main code A with the default operator and middle code B with
            // optMiddleAll checked give A + default + separator + B + second operator, with no
            // detail part while the detail group is disabled or blank.
            CONDITION_STATEMENT = CONDITION_STATEMENT + EmbeddedStrings.LookupString(-896221915) + CAT_CODE_3 + OPERATOR_3;
        }
        // 検索条件を更新
        this.flCONDITION_STATEMENT = CONDITION_STATEMENT;
        // true
        return true;
    }
    #endregion   method
}
