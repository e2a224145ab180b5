/*
 * A Windows Forms control that edits one day's entry: a date label, three selectors from
 * pntMetaDate, a one-line title and a rich-text note. Setting SelectedDate finds that day's row in
 * the notes table by year, month and day, and loads the row into the controls. Edits to the title,
 * the note or a selector are written back through SaveEntry, which adds a row for the day if none
 * exists. The shared flag isUpdatingText stops the controls' own refresh from being saved back.
 * NotesTable must be set before SelectedDate, because RefreshDisplay does nothing while the table
 * is null.
 */
using System;
using System.Data;
using System.Security.Principal;
using System.Windows.Forms;

   /// <summary>
   /// 日付ごとのタイトルとノートを編集するユーザー コントロール。
   /// </summary>
internal sealed class DailyNoteEditor : UserControl
{
    #region メンバー

    /// <summary>
    /// Kept for the getter and also passed on to pntMetaDate as its main table.
    /// </summary>
    private System.Data.DataTable categoryTable;
    private System.Data.DataTable subjectTable;
    /// <summary>
    /// The table SaveEntry writes to and FindNoteRow searches; setting it does not refresh the
    /// display.
    /// </summary>
    private System.Data.DataTable notesTable;
    private DateTime selectedDate;
    private System.Drawing.Color surfaceColor;
    private System.Drawing.Color textColor;
    private bool wordWrap;
    /// <summary>
    /// テキストボックの変更イベントが処理中かどうか示します。
    /// </summary>
    private bool isUpdatingText;
    /// <summary>
    /// System.ComponentModel.Component の実装が必要な設計変数。
    /// </summary>
    private System.ComponentModel.IContainer components;
    private RichTextEditor rchNote;
    private TextBox txtTitle;
    private SelectorPanel pntMetaDate;
    private GridPanel pnlTitle;
    private ToolTip toolTip;
    private Label lblDate;
    private BorderPanel pnlMain;
    private GridPanel pnlNote;
    private GridPanel pnlEntry;
    private GridPanel pnlFoot;

    #endregion
    #region 作成と破棄

    /// <summary>
    /// 新しい DailyNoteEditor クラスのインスタンスを初期化します。
    /// </summary>
    public DailyNoteEditor()
    {
        // この呼び出しは Windows フォーム デザイナに必要です。
        InitializeComponent();

        // The four sections fill pnlMain, so their designer positions are replaced by docking.
        pnlMain.Dock = DockStyle.Fill;

        // WinForms docks controls starting from the back of the z-order. After these calls
        // pnlTitle is furthest back and pnlNote in front, so the title docks at the top, the entry
        // below it, the foot at the bottom and the note fills what is left.
        pnlTitle.BringToFront();
        pnlEntry.BringToFront();
        pnlFoot.BringToFront();
        pnlNote.BringToFront();
        pnlTitle.Dock = DockStyle.Top;
        pnlEntry.Dock = DockStyle.Top;
        pnlFoot.Dock = DockStyle.Bottom;
        pnlNote.Dock = DockStyle.Fill;
        lblDate.Font = new System.Drawing.Font(
            "ＭＳ Ｐゴシック",
            12.0F,
            System.Drawing.FontStyle.Regular,
            System.Drawing.GraphicsUnit.Point,
            0x80);
        this.SurfaceColor(System.Drawing.Color.White);
        this.TextColor(System.Drawing.Color.SteelBlue);
        pntMetaDate.AddSelectionChanged(new System.EventHandler(this.MetaDate_SelectionChanged));
        txtTitle.TextChanged += new EventHandler(this.TitleText_TextChanged);
        rchNote.TextChanged += new EventHandler(this.NoteText_TextChanged);
        txtTitle.KeyPress += new KeyPressEventHandler(this.TitleText_KeyPress);
        rchNote.AddChangedHandler(new EventHandler(this.Note_PrintRequested));
        this.Load += new EventHandler(this.DailyNoteEditor_Load);
        isUpdatingText = false;
        // Reads back the colours just applied, so the fields match the control.
        this.surfaceColor = this.BackColor;
        this.textColor = this.ForeColor;
    }

    /// <summary>
    /// 使用中のリソースをすべてクリーンアップします。
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null)) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #endregion
    #region プロパティ

    public System.Data.DataTable CategoryTable()
    {
        return categoryTable;
    }

    /// <summary>
    /// Also gives the table to pntMetaDate so its selectors can be filled.
    /// </summary>
    public void CategoryTable(System.Data.DataTable value)
    {
        categoryTable = value;
        pntMetaDate.MainTable(value);
    }

    public System.Data.DataTable SubjectTable()
    {
        return subjectTable;
    }

    public void SubjectTable(System.Data.DataTable value)
    {
        subjectTable = value;
        pntMetaDate.SecondaryTable(value);
    }

    public System.Data.DataTable NotesTable()
    {
        return notesTable;
    }

    public void NotesTable(System.Data.DataTable value)
    {
        notesTable = value;
    }

    public System.DateTime SelectedDate()
    {
        return selectedDate;
    }

    /// <summary>
    /// Setting the date reloads the display at once, so notesTable should already be set.
    /// </summary>
    public void SelectedDate(System.DateTime value)
    {
        selectedDate = value;
        RefreshDisplay();
    }

    /// <summary>
    /// Reads BackColor again so that a colour set directly on the control is also returned.
    /// </summary>
    public System.Drawing.Color SurfaceColor()
    {
        surfaceColor = this.BackColor;
        return surfaceColor;
    }

    /// <summary>
    /// Applies one colour to the control, both editors and the selector highlight.
    /// </summary>
    public void SurfaceColor(System.Drawing.Color value)
    {
        surfaceColor = value;
        this.BackColor = value;
        this.txtTitle.BackColor = value;
        this.rchNote.BackColor = value;
        pntMetaDate.SelectionColor(value);
    }

    public System.Drawing.Color TextColor()
    {
        this.textColor = this.ForeColor;
        return textColor;
    }

    public void TextColor(System.Drawing.Color value)
    {
        textColor = value;
        this.ForeColor = value;
    }

    /// <summary>
    /// The value comes from rchNote, so the field follows the editor.
    /// </summary>
    public bool WordWrapEnabled()
    {
        wordWrap = rchNote.WordWrap;
        return wordWrap;
    }

    public void WordWrapEnabled(bool value)
    {
        wordWrap = value;
        rchNote.WordWrap = value;
    }

    #endregion
    #region イベントハンドラ

    /// <summary>
    /// コントロールの Load イベントを処理します。
    /// </summary>
    /// <param name="sender">イベントのソース。</param>
    /// <param name="e">イベント データを格納している EventArgs。 </param>
    private void DailyNoteEditor_Load(object sender,EventArgs e)
    {
        // Clearing Text is skipped in the designer.
        if (this.DesignMode) {
            return;
        }
        try {
            this.Text = string.Empty;
        } catch (Exception ex) {
            AppUtilities.ShowError(this, ex);
        }
    }


    /// <summary>
    /// pntMetaDate の選択変更イベントを処理します。
    /// </summary>
    /// <param name="sender">イベントのソース。</param>
    /// <param name="e">イベント データを格納している EventArgs。 </param>
    private void MetaDate_SelectionChanged(object sender,EventArgs e)
    {
        // Saves with no isUpdatingText check, so every selection change writes the current
        // selectors, title and note to the day's row.
        try {
            this.SaveEntry();
        } catch (Exception ex) {
            AppUtilities.ShowError(this, ex);
        }
    }

    /// <summary>
    /// txtTitle のテキストが変更されるときを処理します。
    /// </summary>
    /// <param name="sender">イベントのソース。</param>
    /// <param name="e">イベント データを格納している EventArgs。 </param>
    private void TitleText_TextChanged(object sender,EventArgs e)
    {
        // Skips the save while SetEntryText is loading a row; otherwise loading a date would write
        // back to the table or add a row.
        if (isUpdatingText) {
            return;
        }
        try {
            this.SaveEntry();
        } catch (Exception ex) {
            AppUtilities.ShowError(this, ex);
        }
    }

    /// <summary>
    /// rchNote のテキストが変更されるときを処理します。
    /// </summary>
    /// <param name="sender">イベントのソース。</param>
    /// <param name="e">イベント データを格納している EventArgs。 </param>
    private void NoteText_TextChanged(object sender,EventArgs e)
    {
        if (isUpdatingText) {
            return;
        }
        try {
            this.SaveEntry();
        } catch (Exception ex) {
            AppUtilities.ShowError(this, ex);
        }
    }

    /// <summary>
    /// rchNote のイベントを処理し、ノートの印刷設定を表示します。
    /// </summary>
    /// <param name="sender">イベントのソース。</param>
    /// <param name="e">イベント データを格納している EventArgs。 </param>
    private void Note_PrintRequested(object sender,EventArgs e)
    {
        // The outer finally puts the cursor back even after an error has been shown.
        try {
            try{
            Cursor = Cursors.WaitCursor;
            string title = txtTitle.Text;
            string noteRtf = rchNote.Rtf;
            string dateText = lblDate.Text;
            string degree = pntMetaDate.LeftCombo().Text; //程度
            string target = pntMetaDate.MiddleCombo().Text; //対象
            string status = pntMetaDate.RightCombo().Text; //状況

            // Only non-empty selector texts are added, each after "、". For example, date text
            // "2008/7/6 (日)", degree "A", an empty target and status "B" give the header "2008/7/6
            // (日)、A、B".
            string extra = string.Empty;
            if (0 < degree.Length) {
                extra += "、" + degree;
            }
            if (0 < target.Length) {
                extra += "、" + target;
            }
            if (0 < status.Length) {
                extra += "、" + status;
            }

            string header = dateText;
            if (0 < extra.Length) {
                header += extra;
            }

            AppUtilities.ShowPrintSetup(FindForm(), title, noteRtf, header);
        } catch (Exception ex) {
            AppUtilities.ShowError(this, ex);
        }
        } finally {
            Cursor = Cursors.Default;
        }

    }

    /// <summary>
    /// テキストボックスの KeyPress イベントを処理します。
    /// </summary>
    /// <param name="sender">イベントのソース。</param>
    /// <param name="e">イベント データを格納している KeyPressEventArgs。 </param>
    private void TitleText_KeyPress(object sender,KeyPressEventArgs e)
    {
        try {
            // Enter moves focus to the note. Handled stops the key from being processed any
            // further by the title box.
            if ((char)Keys.Enter == e.KeyChar) {
                rchNote.Focus();
                e.Handled = true;
            }
        } catch (Exception ex) {
            AppUtilities.ShowError(this, ex);
        }
    }

    #endregion
    #region 非公開メソッド

    /// <summary>
    /// 予定情報テーブルから日付に該当するデータを選んで表示情報を更新します。
    /// </summary>
    private void RefreshDisplay()
    {
        // With no table, the date label is not updated either.
        if (notesTable == null) {
            return;
        }

        //日付の表示
        string format = EmbeddedStrings.LookupString(-896227383);
        string dateText = DateFormatter.FormatDateWithPattern(selectedDate, format);
        lblDate.Text = dateText;

        //パラメータの取得
        DataRow row = FindNoteRow();
        // A found row fills the selectors first and then the text through SetEntryText. With no
        // row, the selectors are reset and both editors are cleared.
        if (row != null) {
            string degree = row[CalendarControl.ResourceKeyD].ToString(); //程度
            string target = row[CalendarControl.ResourceKeyE].ToString(); //対象
            string status = row[CalendarControl.ResourceKeyF].ToString(); //状態
            pntMetaDate.LeftValue(degree);
            pntMetaDate.MiddleValue(target);
            pntMetaDate.RightValue(status);
            string title = row[CalendarControl.TitleColumn].ToString(); //タイトル
            string note = row[CalendarControl.ResourceKeyC].ToString(); //ノート
            this.SetEntryText(title, note);
        } else {
            pntMetaDate.ResetSelection();
            this.SetEntryText(string.Empty, string.Empty);
        }
    }

    /// <summary>
    /// Searches notesTable with DataTable.Select and a filter joined from looked-up strings and the
    /// year, month and day. It returns the first match, or null when nothing matches. notesTable
    /// must not be null.
    /// </summary>
    private System.Data.DataRow FindNoteRow()
    {
        int year = selectedDate.Year;
        int month = selectedDate.Month;
        int day = selectedDate.Day;

        //パラメータの取得
        string filter = "";
        filter += EmbeddedStrings.LookupString(-896225425) + year;
        filter += EmbeddedStrings.LookupString(-896225442) + month;
        filter += EmbeddedStrings.LookupString(-896225460) + day;
        System.Data.DataRow[] rows = notesTable.Select(filter);
        if (rows.Length == 0) {
            return null;
        }
        return rows[0];
    }

    /// <summary>
    /// isUpdatingText blocks both TextChanged handlers while the text is set. The finally clears
    /// the flag even if assigning the RTF throws.
    /// </summary>
    private void SetEntryText(string titleText,string noteRtfText)
    {
        try {
            isUpdatingText = true;
            txtTitle.Text = titleText;
            rchNote.Rtf = noteRtfText;
        } finally {
            isUpdatingText = false;
        }
    }

    /// <summary>
    /// Reads every field first, then finds or creates the day's row and overwrites all five values.
    /// The handlers catch exceptions here and show them, including when notesTable is null.
    /// </summary>
    private void SaveEntry()
    {
        string degree = pntMetaDate.LeftValue(); //程度
        string target = pntMetaDate.MiddleValue(); //対象
        string status = pntMetaDate.RightValue(); //状態
        string title = txtTitle.Text; //タイトル
        string note = rchNote.Rtf; //ノート
        DataRow row = FindNoteRow(); //データロー

        //データローの取得
        if (row == null) {
            // A new row gets only year, month and day before it is added to the table. The
            // remaining columns are then set on the row already in the table.
            row = notesTable.NewRow();
            int year = selectedDate.Year;
            int month = selectedDate.Month;
            int day = selectedDate.Day;
            row[CalendarControl.YearColumn] = year;
            row[CalendarControl.MonthColumn] = month;
            row[CalendarControl.DayColumn] = day;
            notesTable.Rows.Add(row);
        }

        //保存
        row[CalendarControl.ResourceKeyD] = degree;
        row[CalendarControl.ResourceKeyE] = target;
        row[CalendarControl.ResourceKeyF] = status;
        row[CalendarControl.TitleColumn] = title;
        row[CalendarControl.ResourceKeyC] = note;
    }

    /// <summary>
    /// Clears the controls without saving, because SetEntryText raises the guard flag. Clearing the
    /// selections is not guarded.
    /// </summary>
    internal void ClearEntry()
    {
        pntMetaDate.ClearSelections();
        SetEntryText(string.Empty, string.Empty);
    }

    #endregion
    #region コンポーネント デザイナで生成されたコード

    /// <summary>
    /// Designer layout. Docking set in the constructor later replaces the panel positions, and the
    /// constructor sets lblDate's font again.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.toolTip = new System.Windows.Forms.ToolTip(this.components);
        this.pnlMain = new BorderPanel();
        this.pnlFoot = new GridPanel();
        this.pnlNote = new GridPanel();
        this.rchNote = new RichTextEditor();
        this.pnlTitle = new GridPanel();
        this.lblDate = new System.Windows.Forms.Label();
        this.pntMetaDate = new SelectorPanel();
        this.pnlEntry = new GridPanel();
        this.txtTitle = new System.Windows.Forms.TextBox();
        this.pnlMain.SuspendLayout();
        this.pnlNote.SuspendLayout();
        this.pnlTitle.SuspendLayout();
        this.pnlEntry.SuspendLayout();
        this.SuspendLayout();
        //
        //pnlMain
        //
        this.pnlMain.SetBorderColor(System.Drawing.Color.LightSlateGray);
        this.pnlMain.Controls.Add(this.pnlFoot);
        this.pnlMain.Controls.Add(this.pnlNote);
        this.pnlMain.Controls.Add(this.pnlTitle);
        this.pnlMain.Controls.Add(this.pnlEntry);
        this.pnlMain.Location = new System.Drawing.Point(4, 8);
        this.pnlMain.Name = "pnlMain";
        this.pnlMain.Size = new System.Drawing.Size(428, 324);
        this.pnlMain.TabIndex = 0;
        //
        //pnlFoot
        //
        this.pnlFoot.GridSpacing(20);
        this.pnlFoot.Location = new System.Drawing.Point(4, 312);
        this.pnlFoot.Name = "pnlFoot";
        this.pnlFoot.ShowGrid(false);
        this.pnlFoot.Size = new System.Drawing.Size(416, 8);
        this.pnlFoot.TabIndex = 4;
        //
        //pnlNote
        //
        this.pnlNote.Controls.Add(this.rchNote);
        this.pnlNote.GridSpacing(20);
        this.pnlNote.Location = new System.Drawing.Point(4, 84);
        this.pnlNote.Name = "pnlNote";
        this.pnlNote.ShowGrid(true);
        this.pnlNote.Size = new System.Drawing.Size(416, 228);
        this.pnlNote.TabIndex = 2;
        //
        //rchNote
        //
        this.rchNote.AcceptsTab = true;
        this.rchNote.Anchor = (System.Windows.Forms.AnchorStyles.Top | 
            System.Windows.Forms.AnchorStyles.Bottom | 
            System.Windows.Forms.AnchorStyles.Left | 
            System.Windows.Forms.AnchorStyles.Right);
        this.rchNote.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.rchNote.Location = new System.Drawing.Point(8, 12);
        this.rchNote.Name = "rchNote";
        this.rchNote.Size = new System.Drawing.Size(400, 212);
        this.rchNote.TabIndex = 0;
        this.rchNote.Text = "";
        this.rchNote.WordWrap = false;
        //
        //pnlTitle
        //
        this.pnlTitle.Controls.Add(this.lblDate);
        this.pnlTitle.Controls.Add(this.pntMetaDate);
        this.pnlTitle.GridSpacing(20);
        this.pnlTitle.Location = new System.Drawing.Point(4, 4);
        this.pnlTitle.Name = "pnlTitle";
        this.pnlTitle.ShowGrid(false);
        this.pnlTitle.Size = new System.Drawing.Size(416, 34);
        this.pnlTitle.TabIndex = 0;
        //
        //lblDate
        //
        this.lblDate.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        this.lblDate.Location = new System.Drawing.Point(4, 8);
        this.lblDate.Name = "lblDate";
        this.lblDate.Size = new System.Drawing.Size(148, 24);
        this.lblDate.TabIndex = 0;
        this.lblDate.Text = "2008/7/6 (日)";
        this.lblDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        //
        //pntMetaDate
        //
        this.pntMetaDate.Location = new System.Drawing.Point(152, 8);
        this.pntMetaDate.Name = "pntMetaDate";
        this.pntMetaDate.Size = new System.Drawing.Size(224, 24);
        this.pntMetaDate.TabIndex = 1;
        this.pntMetaDate.LeftValue(string.Empty);
        this.pntMetaDate.RightValue(string.Empty);
        this.pntMetaDate.MainTable(null);
        this.pntMetaDate.MiddleValue(string.Empty);
        this.pntMetaDate.SecondaryTable(null);
        //
        //pnlEntry
        //
        this.pnlEntry.Controls.Add(this.txtTitle);
        this.pnlEntry.GridSpacing(20);
        this.pnlEntry.Location = new System.Drawing.Point(4, 48);
        this.pnlEntry.Name = "pnlEntry";
        this.pnlEntry.ShowGrid(false);
        this.pnlEntry.Size = new System.Drawing.Size(416, 32);
        this.pnlEntry.TabIndex = 1;
        //
        //txtTitle
        //
        this.txtTitle.Anchor = (System.Windows.Forms.AnchorStyles.Top | 
            System.Windows.Forms.AnchorStyles.Left | 
            System.Windows.Forms.AnchorStyles.Right);
        this.txtTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.txtTitle.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        this.txtTitle.Location = new System.Drawing.Point(8, 12);
        this.txtTitle.Name = "txtTitle";
        this.txtTitle.Size = new System.Drawing.Size(400, 16);
        this.txtTitle.TabIndex = 0;
        //
        //UserControl1
        //
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.pnlMain);
        this.Name = "hza";
        this.Size = new System.Drawing.Size(444, 340);
        this.pnlMain.ResumeLayout(false);
        this.pnlNote.ResumeLayout(false);
        this.pnlTitle.ResumeLayout(false);
        this.pnlEntry.ResumeLayout(false);
        this.pnlEntry.PerformLayout();
        this.ResumeLayout(false);

    }

    #endregion
}
