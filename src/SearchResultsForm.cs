/*
 * A search dialog over a DataTable that the caller hands in through SetResultsTable before any
 * search runs. BtnCari_Click passes the search text to SearchData, which copies and sorts the
 * table and keeps rows whose file name or RTF body contains the text. For each hit, GetFolderPath
 * climbs parent keys through GetScrData to build a backslash-joined folder path, and the hit's
 * DataRow is stored in the list item's Tag. Selecting an item previews its RTF in a read-only
 * editor. Validate then copies the chosen row's key and path into fields that GetSelectedName and
 * GetSelectedPath return.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

//隠されたメッセージファイルクエリの検索
public sealed class SearchResultsForm : OkCancelDialog
{
    #region フィールド

    /// <summary>
    /// コンポーネント
    /// </summary>
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// プログレスバー
    /// </summary>
    private ProgressBar _pgbProgres;

    /// <summary>
    /// クリアボタン
    /// </summary>
    private Button _btnTeisi;

    /// <summary>
    /// 結果ラベル
    /// </summary>
    private Label _lblKekka;

    /// <summary>
    /// 検索ボタン
    /// </summary>
    private Button _btnHapus;

    /// <summary>
    /// 検索ボックス
    /// </summary>
    private LabeledTextBox _txtUnggah;

    /// <summary>
    /// 結果リスト
    /// </summary>
    private DataListView _lstHasil;

    /// <summary>
    /// ファイル名列
    /// </summary>
    private ColumnHeader _colColname1;

    /// <summary>
    /// フォルダ名列
    /// </summary>
    private ColumnHeader _colColname2;

    /// <summary>
    /// コンテキストメニュー
    /// </summary>
    private ContextMenuStrip _cmsKonteks;

    /// <summary>
    /// コピーメニュー項目
    /// </summary>
    private ToolStripMenuItem _tsiSalin;
    
    /// <summary>
    /// 画像リスト
    /// </summary>
    private ImageList _imlGambar;

    /// <summary>
    /// セパレータ
    /// </summary>
    private ToolStripSeparator _tssPemisah2;

    /// <summary>
    /// 保存メニュー項目
    /// </summary>
    private ToolStripMenuItem _tsiSimpan;

    /// <summary>
    /// 全選択メニュー
    /// </summary>
    private ToolStripMenuItem _tsiPilihsemua;

    /// <summary>
    /// 文書ラベル
    /// </summary>
    private Label _lblDokumen;

    /// <summary>
    /// リッチテキストボックス
    /// </summary>
    private RichTextEditor4 _rtbGenzo;

    /// <summary>
    /// メッセージデータテーブル
    /// </summary>
    private DataTable _dttPesankel;

    /// <summary>
    /// 選択された名称
    /// </summary>
    private string _strKodai;

    /// <summary>
    /// 選択されたパス
    /// </summary>
    private string _strKink;

    #endregion //フィールド

    #region コンストラクタ

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public SearchResultsForm()
    {
        // Initialize has to run first, because every following line configures controls it
        // creates.
        Initialize();
        _rtbGenzo.GetEditor().BackColor = Color.White;
        // This overrides the SetReadOnly(false) from Initialize, so the preview cannot be edited.
        _rtbGenzo.SetReadOnly(true);
        _rtbGenzo.GetEditor().WordWrap = false;
        _rtbGenzo.GetEditor().AcceptsTab = false;

        // 右クリックメニューを表示させないための処置
        _rtbGenzo.GetEditor().ContextMenuStrip = new ContextMenuStrip();

        // リストビュー設定
        _lstHasil.FullRowSelect = true;
        // This overrides the designer's LabelEdit = true, so result names cannot be renamed in
        // place.
        _lstHasil.LabelEdit = false;

        // クリアボタンクリックイベントを追加
        _btnTeisi.Click += BtnTeisi_Click;

        // 検索ボタンクリックイベントを追加
        _btnHapus.Click += BtnCari_Click;

        // プログレスバーを初期表示状態に
        _pgbProgres.Visible = false;
        // The bar stays hidden until SearchData shows it, and the finally block in BtnCari_Click
        // hides it again.
        _pgbProgres.Value = 0;

        // リスト項目決定イベントを追加
        _lstHasil.AddItemActivatedHandler(new HyperlinkEventHandler(LstHasil_ItemActivated));

        // リスト選択中アイテム変更イベントを追加
        _lstHasil.SelectedIndexChanged += LstHasil_SelectedIndexChanged;

        // 初期設定
        Load += HhsMznCari_Load;
        // These start empty, so the getters return empty strings rather than null until Validate
        // succeeds.
        _strKodai = string.Empty;
        _strKink = string.Empty;
        // With no accept button, pressing Enter in the search box does not trigger any form
        // button.
        AcceptButton = null;

    }

    #endregion //コンストラクタ

    #region コンポーネント デザイナー サポート メソッド

    /// <summary>
    /// 破棄
    /// </summary>
    /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
    protected override void Dispose(bool disposing)
    {
        // リソースを破棄
        if (disposing)
        {
            if (components != null)
            {
                components.Dispose();
            }
        }
        // The base dialog disposes its own resources after this form's components.
        base.Dispose(disposing);
    }

    /// <summary>
    /// デザイナ サポートに必要なメソッドです。
    /// このメソッドの内容をコードエディタで変更しないでください。
    /// </summary>
    private void Initialize()
    {
        this.components = new System.ComponentModel.Container();
        // The resource manager is only used to load the image list's stream below.
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchResultsForm));
        this._pgbProgres = new System.Windows.Forms.ProgressBar();
        this._btnTeisi = new System.Windows.Forms.Button();
        this._lblKekka = new System.Windows.Forms.Label();
        this._btnHapus = new System.Windows.Forms.Button();
        this._txtUnggah = new LabeledTextBox();
        this._lstHasil = new DataListView();
        this._colColname1 = new System.Windows.Forms.ColumnHeader();
        this._colColname2 = new System.Windows.Forms.ColumnHeader();
        this._cmsKonteks = new System.Windows.Forms.ContextMenuStrip(this.components);
        this._tsiSalin = new System.Windows.Forms.ToolStripMenuItem();
        this._tsiSimpan = new System.Windows.Forms.ToolStripMenuItem();
        this._tssPemisah2 = new System.Windows.Forms.ToolStripSeparator();
        this._tsiPilihsemua = new System.Windows.Forms.ToolStripMenuItem();
        this._imlGambar = new System.Windows.Forms.ImageList(this.components);
        this._lblDokumen = new System.Windows.Forms.Label();
        this._rtbGenzo = new RichTextEditor4();
        this._cmsKonteks.SuspendLayout();
        this.SuspendLayout();
        // 
        // cancelButton
        // 
        this.cancelButton.Location = new System.Drawing.Point(458, 472);
        this.cancelButton.TabIndex = 10;
        // 
        // okButton
        // 
        this.okButton.Location = new System.Drawing.Point(8, 472);
        this.okButton.TabIndex = 8;
        // 
        // divider
        // 
        this.divider.Location = new System.Drawing.Point(4, 464);
        this.divider.Size = new System.Drawing.Size(538, 2);
        this.divider.TabIndex = 7;
        // 
        // _pgbProgres
        // 
        this._pgbProgres.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this._pgbProgres.Location = new System.Drawing.Point(144, 477);
        this._pgbProgres.Name = "_pgbProgres";
        this._pgbProgres.Size = new System.Drawing.Size(252, 16);
        this._pgbProgres.TabIndex = 9;
        // 
        // _btnTeisi
        // 
        this._btnTeisi.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this._btnTeisi.Location = new System.Drawing.Point(460, 8);
        this._btnTeisi.Name = "_btnTeisi";
        this._btnTeisi.Size = new System.Drawing.Size(80, 28);
        this._btnTeisi.TabIndex = 1;
        // With TabStop off, tabbing skips the clear button.
        this._btnTeisi.TabStop = false;
        this._btnTeisi.Text = "注意(&C)";
        this._btnTeisi.UseVisualStyleBackColor = true;
        // 
        // _lblKekka
        // 
        this._lblKekka.Location = new System.Drawing.Point(8, 56);
        this._lblKekka.Name = "_lblKekka";
        this._lblKekka.Size = new System.Drawing.Size(120, 20);
        this._lblKekka.TabIndex = 3;
        this._lblKekka.Text = "結果";
        this._lblKekka.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // _btnHapus
        // 
        this._btnHapus.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this._btnHapus.Location = new System.Drawing.Point(460, 40);
        this._btnHapus.Name = "_btnHapus";
        this._btnHapus.Size = new System.Drawing.Size(80, 28);
        this._btnHapus.TabIndex = 2;
        this._btnHapus.Text = "検索(&S)";
        this._btnHapus.UseVisualStyleBackColor = true;
        // 
        // _txtUnggah
        // 
        this._txtUnggah.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this._txtUnggah.SetLabelText("[検索メッセージ]");
        this._txtUnggah.Location = new System.Drawing.Point(8, 8);
        this._txtUnggah.Name = "_txtUnggah";
        this._txtUnggah.Size = new System.Drawing.Size(444, 43);
        this._txtUnggah.TabIndex = 0;
        // 
        // _lstHasil
        // 
        this._lstHasil.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this._lstHasil.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this._colColname1,
        this._colColname2});
        this._lstHasil.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
        this._lstHasil.HideSelection = false;
        this._lstHasil.LabelEdit = true;
        this._lstHasil.Location = new System.Drawing.Point(8, 76);
        // Single selection means SelectedItems[0] is the only row that the preview and Validate
        // ever read.
        this._lstHasil.MultiSelect = false;
        this._lstHasil.Name = "_lstHasil";
        this._lstHasil.Size = new System.Drawing.Size(530, 168);
        this._lstHasil.TabIndex = 4;
        this._lstHasil.UseCompatibleStateImageBehavior = false;
        this._lstHasil.View = System.Windows.Forms.View.Details;
        // 
        // _colColname1
        // 
        this._colColname1.Text = "ファイル名";
        // 
        // _colColname2
        // 
        this._colColname2.Text = "フォルダ名";
        // 
        // _cmsKonteks
        // 
        this._cmsKonteks.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this._tsiSalin,
        this._tsiSimpan,
        this._tssPemisah2,
        this._tsiPilihsemua});
        this._cmsKonteks.Name = "_cmsKonteks";
        this._cmsKonteks.Size = new System.Drawing.Size(260, 76);
        // 
        // _tsiSalin
        // 
        this._tsiSalin.Name = "_tsiSalin";
        this._tsiSalin.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C;
        this._tsiSalin.Size = new System.Drawing.Size(259, 22);
        this._tsiSalin.Text = "コピー(&C)";
        // 
        // _tsiSimpan
        // 
        this._tsiSimpan.Name = "_tsiSimpan";
        this._tsiSimpan.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S;
        this._tsiSimpan.Size = new System.Drawing.Size(259, 22);
        this._tsiSimpan.Text = "テキストとして保存(&S)";
        // 
        // _tssPemisah2
        // 
        this._tssPemisah2.Name = "_tssPemisah2";
        this._tssPemisah2.Size = new System.Drawing.Size(256, 6);
        // 
        // _tsiPilihsemua
        // 
        this._tsiPilihsemua.Name = "_tsiPilihsemua";
        this._tsiPilihsemua.ShortcutKeyDisplayString = "";
        this._tsiPilihsemua.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E;
        this._tsiPilihsemua.Size = new System.Drawing.Size(259, 22);
        this._tsiPilihsemua.Text = "すべて選択(&E)";
        // 
        // _imlGambar
        // 
        this._imlGambar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("_imlGambar.ImageStream")));
        this._imlGambar.TransparentColor = System.Drawing.Color.Transparent;
        this._imlGambar.Images.SetKeyName(0, "file.gif");
        this._imlGambar.Images.SetKeyName(1, "folder.gif");
        this._imlGambar.Images.SetKeyName(2, "next.gif");
        // 
        // _lblDokumen
        // 
        this._lblDokumen.Location = new System.Drawing.Point(8, 248);
        this._lblDokumen.Name = "_lblDokumen";
        this._lblDokumen.Size = new System.Drawing.Size(120, 20);
        this._lblDokumen.TabIndex = 5;
        this._lblDokumen.Text = "原文";
        this._lblDokumen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // _rtbGenzo
        // 
        this._rtbGenzo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this._rtbGenzo.BackColor = System.Drawing.SystemColors.Window;
        this._rtbGenzo.SetBottomBorderColor(System.Drawing.Color.SlateGray);
        this._rtbGenzo.SetLeftBorderColor(System.Drawing.Color.SlateGray);
        this._rtbGenzo.Location = new System.Drawing.Point(8, 268);
        this._rtbGenzo.Name = "_rtbGenzo";
        this._rtbGenzo.Padding = new System.Windows.Forms.Padding(2);
        // The constructor later switches this to read-only.
        this._rtbGenzo.SetReadOnly(false);
        this._rtbGenzo.SetRightBorderColor(System.Drawing.Color.SlateGray);
        this._rtbGenzo.SetFramed(true);
        this._rtbGenzo.Size = new System.Drawing.Size(530, 188);
        this._rtbGenzo.TabIndex = 6;
        this._rtbGenzo.SetTopBorderColor(System.Drawing.Color.SlateGray);
        // 
        // SearchResultsForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(546, 508);
        this.Controls.Add(this._rtbGenzo);
        this.Controls.Add(this._lblDokumen);
        this.Controls.Add(this._txtUnggah);
        this.Controls.Add(this._pgbProgres);
        this.Controls.Add(this._btnTeisi);
        this.Controls.Add(this._lblKekka);
        this.Controls.Add(this._btnHapus);
        this.Controls.Add(this._lstHasil);
        this.Name = "HhsMznSembunyiCari";
        this.Text = "隠されたメッセージファイルクエリの検索";
        // Each control moved to index 0 goes to the front, so the last one handled, _rtbGenzo,
        // ends up frontmost.
        this.Controls.SetChildIndex(this._lstHasil, 0);
        this.Controls.SetChildIndex(this.okButton, 0);
        this.Controls.SetChildIndex(this.cancelButton, 0);
        this.Controls.SetChildIndex(this.divider, 0);
        this.Controls.SetChildIndex(this._btnHapus, 0);
        this.Controls.SetChildIndex(this._lblKekka, 0);
        this.Controls.SetChildIndex(this._btnTeisi, 0);
        this.Controls.SetChildIndex(this._pgbProgres, 0);
        this.Controls.SetChildIndex(this._txtUnggah, 0);
        this.Controls.SetChildIndex(this._lblDokumen, 0);
        this.Controls.SetChildIndex(this._rtbGenzo, 0);
        this._cmsKonteks.ResumeLayout(false);
        this.ResumeLayout(false);

    }

    #endregion //コンポーネント デザイナー　サポート メソッド

    #region プロパティ

    /// <summary>
    /// メッセージデータテーブルを取得
    /// </summary>
    internal DataTable GetResultsTable()
    {
        // Returns the same table reference that was set, or null if SetResultsTable was never
        // called.
        return _dttPesankel;
    }

    /// <summary>
    /// メッセージデータテーブルを設定
    /// </summary>
    internal void SetResultsTable(DataTable value)
    {
        // The table must be set before searching, because SearchData and GetScrData both read it.
        // They expect the columns _strFile, _strOya, _strRtf, _strDkde, _strDpth and _isnpn.
        _dttPesankel = value;
    }

    /// <summary>
    /// 選択された名称
    /// </summary>
    internal string GetSelectedName()
    {
        // Holds the _strDkde value of the row accepted in Validate, or an empty string before
        // that.
        return _strKodai;
    }

    /// <summary>
    /// 選択されたパス
    /// </summary>
    internal string GetSelectedPath()
    {
        // Holds the _strDpth value of the row accepted in Validate, or an empty string before
        // that.
        return _strKink;
    }

    #endregion //プロパティ

    #region イベント処理

    /// <summary>
    /// 初期表示
    /// </summary>
    /// <param name="sender">送信元オブジェクト</param>
    /// <param name="e">イベントデータ</param>
    private void HhsMznCari_Load(object sender, EventArgs e)
    {
        // 待機カーソル表示
        try
        {
            // The load handler only switches to the wait cursor, and the finally block switches
            // back. The default cursor is restored even if an error is shown.
            Cursor = Cursors.WaitCursor;
        }
        catch (Exception x)
        {
            AppUtilities.ShowError(this, x);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }

    }

    /// <summary>
    /// 検索ボタンクリック
    /// </summary>
    /// <param name="sender">送信元オブジェクト</param>
    /// <param name="e">イベントデータ</param>
    private void BtnCari_Click(object sender, EventArgs e)
    {
        try
        {
            // 待機カーソル表示
            Cursor = Cursors.WaitCursor;

            // 初期化
            _tsiSalin.Enabled = false;
            // The menu items are disabled, and the list and preview are emptied before each
            // search, so results from an earlier search never mix with new ones.
            _tsiSimpan.Enabled = false;
            _tsiPilihsemua.Enabled = false;
            _lstHasil.Items.Clear();
            ClearRichTextBox();

            // メッセージ検索
            string strCari = _txtUnggah.Text;
            // SearchData also drives the progress bar: it sets the maximum, makes the bar visible
            // and advances it once per source row. The bar is then reset below for a second pass
            // over the hits.
            DataTable dttCari = SearchData(strCari);
            // Example: if 3 of 10 source rows match, this loop runs 3 times and the bar's maximum
            // becomes 3.
            int intCari = dttCari.Rows.Count;

            // プログレスを表示
            _pgbProgres.Value = 0;
            _pgbProgres.Maximum = dttCari.Rows.Count;
            for (int i = 0; i < intCari; i++)
            {

                // データ取得
                DataRow drCari = dttCari.Rows[i];
                string strFile = drCari["_strFile"].ToString();
                string strOya = drCari["_strOya"].ToString();
                // Only the parent key is passed on, so the folder path never includes the hit's
                // own file name.
                string strFold = GetFolderPath(strOya);

                // 取得したデータを反映
                ListViewItem lviCari = _lstHasil.AddItem(false, new string[] { strFile, strFold });

                // 対象データ紐付けを行う
                lviCari.Tag = drCari;

                // プログレス原反映
                if (_pgbProgres.Value < _pgbProgres.Maximum)
                {
                    // The guard keeps Value from passing Maximum, because ProgressBar throws
                    // ArgumentOutOfRangeException if it does.
                    _pgbProgres.Value += 1;
                }
            }

            // リスト幅を自動調整
            _lstHasil.ResizeColumns();

            // 検索メッセージをバインド
            _lstHasil.Tag = dttCari;
        }
        catch (Exception x)
        {
            // Any exception is shown to the user. The list may be left partly filled.
            AppUtilities.ShowError(this, x);
        }
        finally
        {
            // 非表示状態に
            _pgbProgres.Visible = false;
            // Whether the search succeeded or failed, the bar is hidden and reset here.
            _pgbProgres.Value = 0;
            // 標準カーソル表示
            Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// クリアボタンクリック
    /// </summary>
    /// <param name="sender">送信元オブジェクト</param>
    /// <param name="e">イベントデータ</param>
    private void BtnTeisi_Click(object sender, EventArgs e)
    {
        try
        {
            // 待機カーソル表示
            Cursor = Cursors.WaitCursor;

            // 検索文字列クリア
            _txtUnggah.Text = string.Empty;
        }
        catch (Exception x)
        {
            AppUtilities.ShowError(this, x);
        }
        finally
        {
            // 標準カーソル表示
            Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// 検索結果テキスト状態表示
    /// </summary>
    /// <param name="strCariStg">検索文字列</param>
    /// <returns></returns>
    private DataTable SearchData(string strCariStg)
    {
        // 並び替え
        DataView dvwCari = new DataView(_dttPesankel);
        // With an empty filter, every source row takes part in the search.
        dvwCari.RowFilter = string.Empty;
        dvwCari.Sort = "_strDpth";
        DataTable dttCari = dvwCari.ToTable();

        // データテーブルにカラムを作成
        dttCari.Columns.Add("doit", typeof(bool));
        dttCari.Columns.Add("zab", typeof(int));

        // プログレス設定
        int intCari = dttCari.Rows.Count;
        _pgbProgres.Value = 0;
        _pgbProgres.Maximum = intCari;
        _pgbProgres.Visible = true;

        // RTF対応処理用
        RichTextBox rtbCari = new RichTextBox();

        // 検索処理
        for (int i = 0; i < intCari; i++)
        {
            int intPos = -1;
            bool blnHtk = false;
            DataRow drCari = dttCari.Rows[i];
            string strFile = drCari["_strFile"].ToString();
            string strRtf = drCari["_strRtf"].ToString();

            // ファイル名で検索
            intPos = strFile.IndexOf(strCariStg, StringComparison.OrdinalIgnoreCase);
            if (0 <= intPos)
            {
                blnHtk = true;
            }

            // 本文で検索
            if (!blnHtk)
            {
                string strCari = string.Empty;
                rtbCari.Rtf = string.Empty;
                try
                {
                    try
                    {
                        // Assigning invalid RTF throws. The raw string is then searched as it is,
                        // so bodies stored as plain text can still match.
                        rtbCari.Rtf = strRtf;
                        strCari = rtbCari.Text;
                    }
                    catch
                    {
                        strCari = strRtf;
                    }
                    intPos = strCari.IndexOf(strCariStg, StringComparison.OrdinalIgnoreCase);
                    if (0 <= intPos)
                    {
                        blnHtk = true;
                    }
                }
                catch
                {
                    blnHtk = false;
                    intPos = -1;
                }
            }

            // 検索結果設定
            drCari["doit"] = blnHtk;
            // zab holds the position within the file name when the name matched. Otherwise it
            // holds the position within the body text, or -1 if neither matched.
            drCari["zab"] = intPos;

            // プログレス原反映
            if (_pgbProgres.Value < _pgbProgres.Maximum)
            {
                _pgbProgres.Value += 1;
            }
        }

        // 検索結果表示用のデータテーブルを作成
        DataView dvwHasil = dttCari.DefaultView;
        // Filtering on doit keeps only the matching rows, still in _strDpth order. The doit and
        // zab columns are carried into the returned table.
        dvwHasil.RowFilter = "doit = true";
        DataTable dttHasil = dvwHasil.ToTable();

        // 構成した検索結果表示用のデータテーブルを返す
        return dttHasil;
    }

    /// <summary>
    /// ツリーデータからフォルダパスを取得
    /// </summary>
    /// <param name="strNama1">上位階層キー</param>
    /// <returns></returns>
    private string GetFolderPath(string strNama1)
    {
        //文字列格納変数
        string strDth = string.Empty;

        // 階層名格納リスト
        List<string> strLstNama = new List<string>();
        // The list is filled from the nearest folder outward, so the top-level name comes last.
        strLstNama = GetFolderPath(strLstNama, strNama1);

        // 上位階層から順に連結
        StringBuilder pathBuilder = new StringBuilder();
        // Walking backwards puts the top level first. Example: ["sub", "top", ""] gives "top\sub",
        // because the empty entry adds no text and no separator while the builder is still empty.
        for (int i = strLstNama.Count - 1; 0 <= i; i--)
        {
            string strNama = strLstNama[i];
            if (0 < pathBuilder.Length)
            {
                pathBuilder.Append('\\');
            }
            pathBuilder.Append(strNama);
        }
        strDth = pathBuilder.ToString();

        // 作成したパスを返却する
        return strDth;
    }

    /// <summary>
    /// ツリーデータから階層名を取得
    /// </summary>
    /// <param name="strLstNama">配列</param>
    /// <param name="strSaki">検索対象</param>
    /// <returns></returns>
    private List<string> GetFolderPath(List<string> strLstNama, string strSaki)
    {
        // 文字列格納変数
        string strDth = string.Empty;

        // 上位階層フォルダ初期化
        DataRow drLvsb = null;
        // When no row matches the key, this returns an empty name and a null row.
        strDth = GetScrData(strSaki, out drLvsb);

        // 階層パス
        strLstNama.Add(strDth);

        // 上位階層フォルダが存在する場合処理継続
        if (drLvsb != null)
        {
            // 上位階層フォルダ
            string strLvsb = drLvsb["_strOya"].ToString();

            // 再帰的処理
            strLstNama = GetFolderPath(strLstNama, strLvsb);
        }

        // 作成した配列を返却する
        return strLstNama;
    }

    /// <summary>
    /// データを取得
    /// </summary>
    /// <param name="strNama1">検索対象</param>
    /// <param name="drSkt">データ</param>
    /// <returns></returns>
    private string GetScrData(string strNama1, out DataRow drSkt)
    {
        // 戻り値を初期化
        drSkt = null;

        // 文字列格納変数
        string strDth = string.Empty;

        // 取得対象文字列
        string strKey = strNama1 == null ? string.Empty : strNama1.Replace("'", "''");
        // Only rows whose _isnpn is false can serve as a folder in the path.
        string strNama = "_strDkde = '" + strKey + "' AND _isnpn = false";

        // 該当データを検索
        DataRow[] drrSkt = _dttPesankel.Select(strNama);
        // If several rows share the key, only the first one returned is used.
        if (0 < drrSkt.Length)
        {
            // DBデータを取得
            DataRow drSznp = drrSkt[0];
            strDth = drSznp["_strFile"].ToString();
            drSkt = drSznp;
        }

        // 作成データを返却する
        return strDth;
    }

    /// <summary>
    /// リスト変更時反映
    /// </summary>
    /// <param name="sender">送信元オブジェクト</param>
    /// <param name="e">イベントデータ</param>
    private void LstHasil_SelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            // 待機カーソル表示
            Cursor = Cursors.WaitCursor;

            // With nothing selected, the preview is emptied.
            if (_lstHasil.SelectedItems.Count == 0)
            {
                ClearRichTextBox();
                _rtbGenzo.GetEditor().Rtf = string.Empty;
                _rtbGenzo.GetEditor().Clear();
            }
            else
            {
                // 選択されたDataRowを取得
                ListViewItem lviPilih = _lstHasil.SelectedItems[0];
                // The tag was set to a result row in BtnCari_Click.
                DataRow drPilih = (DataRow)lviPilih.Tag;

                // 取得した原文ストアをリッチ テキスト ボックス原文欄に表示
                string strRtf = drPilih["_strRtf"].ToString();
                try
                {
                    // If the stored text is not valid RTF, the assignment throws and the raw
                    // string is shown as plain text instead.
                    _rtbGenzo.GetEditor().Rtf = strRtf;
                }
                catch
                {
                    _rtbGenzo.GetEditor().Text = strRtf;
                }
            }
        }
        catch (Exception x)
        {
            AppUtilities.ShowError(this, x);
        }
        finally
        {
            // 標準カーソル表示
            Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// リスト項目決定
    /// </summary>
    /// <param name="sender">送信元オブジェクト</param>
    /// <param name="e">イベントデータ</param>
    private void LstHasil_ItemActivated(object sender, ListItemEventArgs3 e)
    {
        try
        {
            // 待機カーソル表示
            Cursor = Cursors.WaitCursor;

            // OKボタンクリック
            ClickOkButton();
        }
        catch (Exception x)
        {
            AppUtilities.ShowError(this, x);
        }
        finally
        {
            // 標準カーソル表示
            Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// 原文欄初期化
    /// </summary>
    private void ClearRichTextBox()
    {
        // The RTF is reset first, and then Clear removes any remaining text.
        _rtbGenzo.GetEditor().Rtf = string.Empty;
        _rtbGenzo.GetEditor().Clear();
    }

    /// <summary>
    /// コピーメニュー
    /// </summary>
    /// <param name="sender">送信元オブジェクト</param>
    /// <param name="e">イベントデータ</param>
    private void TsiSalin_Click(object sender, EventArgs e)
    {
        try
        {
            // 待機カーソル表示
            Cursor = Cursors.WaitCursor;

            //リストビュー内のアイテムをコピー
            string strList = AppUtilities.ListViewToText(_lstHasil);
            if (0 < strList.Length)
            {
                //コピーしたデータをクリップボードに格納
                Clipboard.SetText(strList);

                //完了のメッセージ表示
                AppUtilities.ShowInfo(this, "クリップボードにコピーしました");
            }
        }
        catch (Exception x)
        {
            AppUtilities.ShowError(this, x);
        }
        finally
        {
            // 標準カーソル表示
            Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// テキストファイル保存
    /// </summary>
    /// <param name="sender">送信元オブジェクト</param>
    /// <param name="e">イベントデータ</param>
    private void TsiSimpan_Click(object sender, EventArgs e)
    {
        try
        {
            // 待機カーソル表示
            Cursor = Cursors.WaitCursor;

            //保存ファイルを指定
            SaveFileDialog sfdSimpan = new SaveFileDialog();
            // The dialog's title and file filter both come from ThemeCatalog values.
            sfdSimpan.Title = ThemeCatalog.FontStyle;
            sfdSimpan.Filter = ThemeCatalog.ExtensionText;
            // Only Cancel stops the save. Any other result goes on to write the file.
            if (System.Windows.Forms.DialogResult.Cancel == sfdSimpan.ShowDialog(this))
            {
                //保存画面で「キャンセル」クリック
                return;
            }

            //保存ファイル名を取得する
            string strFile = sfdSimpan.FileName;

            //リストビュー内のアイテムをコピー
            string strList = AppUtilities.ListViewToText(_lstHasil);

            //ファイルへの書き込み
            try
            {
                //ファイルに書き込む
                System.IO.File.WriteAllText(strFile, strList, System.Text.Encoding.GetEncoding(932));
            }
            catch
            {
                //エラーメッセージを表示
                AppUtilities.ShowWarning(this, "ファイルに書き込めません");
            }
        }
        catch (Exception x)
        {
            AppUtilities.ShowError(this, x);
        }
        finally
        {
            // 標準カーソル表示
            Cursor = Cursors.Default;
        }
    }

    #endregion イベント処理

    #region OKボタン処理判定

    /// <summary>
    /// OKボタン処理判定
    /// </summary>
    protected override bool Validate()
    {
        // リストチェック
        if (_lstHasil.SelectedItems.Count == 0)
        {
            string strPesan = "メッセージを選択してください";
            AppUtilities.ShowWarning(this, strPesan);
            _lstHasil.Focus();
            return false;
        }

        // 選択された値を取得
        ListViewItem lviPilih = _lstHasil.SelectedItems[0];
        DataRow drPilih = (DataRow)lviPilih.Tag;

        // 選択値を保持
        _strKodai = drPilih["_strDkde"].ToString();
        _strKink = drPilih["_strDpth"].ToString();

        // Returning true means both selection fields now hold the chosen row's key and path.
        return true;
    }

    #endregion //OKボタン処理判定
}
