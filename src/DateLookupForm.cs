/*
 * Filters a DataTable of calendar rows by year, month, day and a text fragment, lists the matches
 * and hands back the date of the row the user opens. The owner supplies the table through
 * SetDataTable4. The Load handler fills the year list. The search button turns the current choices
 * into a DataTable.Select filter and sort, and _リスト検索 shows the rows with each item's DateTime in
 * its Tag. Opening an item copies that Tag into _抽出日時, sets DialogResult to OK and closes, so a
 * caller of ShowDialog can then read GetSelectedDate.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Text;

public sealed class DateLookupForm : StatusBarForm2

{
    /// <summary>
    /// Holds the date of the last opened list item and stays at default(DateTime) until one is
    /// opened, so it means something only after an OK result.
    /// </summary>
    private DateTime _抽出日時;

    /// <summary>
    /// Source of every search; it must be set through SetDataTable4 before the search button is
    /// used, because _条件検索 calls Select on it directly.
    /// </summary>
    DataTable table;
    System.ComponentModel.IContainer components;
    Button clearButton;
    Label resultLabel;
    Button searchButton;

    NumberComboBox2 monthComboBox;
    NumberComboBox dayComboBox;
    protected Label yearLabel;
    protected Label searchLabel;
    ComboBox yearComboBox;
    TextBox nameTextBox;
    SortableListView listView;
    System.Windows.Forms.ColumnHeader columnHeader1;
    System.Windows.Forms.ColumnHeader columnHeader2;
    /// <summary>
    /// init must run first because the handlers attached below belong to controls it creates; the
    /// year list is built later, on Load.
    /// </summary>
    public DateLookupForm() : base()
    {
        init();  //InitializeComponent

        this.ShowIcon = false; //アイコン非表示
        this.ShowInTaskbar = false; //タスクバーボタン非表示
        this.StartPosition = FormStartPosition.CenterParent; 
        searchButton.Click += _ok; 
        clearButton.Click += _clear;
            
        listView.MultiSelect = true;
        listView.AddItemEnterHandler(new EntryEventHandler(ビューダブルクリック));
        listView.AddDeleteHandler(new EntryEventHandler(ビュー削除));

        Load += _load;
    }

    /// <summary>
    /// Returns whatever _抽出日時 holds: the pick made just before an OK result, or otherwise the
    /// default or an earlier pick.
    /// </summary>
    internal DateTime GetSelectedDate()
    {
        return _抽出日時;
    }
    internal DataTable GetDataTable4()
    {
        return table;
    }
    internal void SetDataTable4(DataTable 値)
    {
        table = 値;
    }
    #region イベント

    /// <summary>
    /// Failures while building the year list are shown to the user rather than escaping the Load
    /// event.
    /// </summary>
    private void _load(object sender, System.EventArgs e)
    {
        if (this.DesignMode)
        {
            return;
        }
        try
        {
            _フォーム初期化();
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
    }

    /// <summary>
    /// Each search replaces the list with fresh results; any failure is reported and the cursor is
    /// still restored in finally.
    /// </summary>
    private void _ok(object sender, System.EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            //条件検索
            DataRow[] ret = _条件検索();
            //結果をリストに表示
            _リスト検索(ret);
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Resets the filters without searching, so the list keeps its old results. Index 0 of
    /// yearComboBox is the empty entry, which makes the year read as -1 and drops the year
    /// condition.
    /// </summary>
    private void _clear(object sender, System.EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            yearComboBox.SelectedIndex = 0;
            monthComboBox.SelectedIndex = 0;
            dayComboBox.SelectedIndex = 0;
            nameTextBox.Text = string.Empty;
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// The Tag holds the DateTime stored by _リスト検索, so Convert.ToDateTime just returns it.
    /// DialogResult is set before Close so the caller sees OK.
    /// </summary>
    private void ビューダブルクリック(object sender, ListItemEventArgs2 e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            System.Windows.Forms.ListViewItem lvitem = e.GetListItem();
            DateTime mng_date = Convert.ToDateTime(lvitem.Tag);
            _抽出日時 = mng_date;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    private void ビュー削除(object sender, ListItemEventArgs2 e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }


    #endregion
    #region フォーム制御

    /// <summary>
    /// フォームの初期化
    /// </summary>
    private void _フォーム初期化()
    {
        // Builds the year list as an empty first entry meaning no year filter, then today's year
        // minus 10 through plus 10, each ending in 年. With today in year Y, Y-10 lands at index 1
        // and Y at index 11, because j starts at 1 to step past the empty entry; that index is
        // selected.
        this.yearComboBox.Items.Clear();
        this.yearComboBox.Items.Add(string.Empty);
        DateTime dt = DateTime.Today;
       
        int year = dt.Year;

        // DropDownList keeps the text equal to a listed entry, which the four-character parse in
        // _バリデーション文責年取得 depends on; the 22 entries fit within 30 visible rows.
        this.yearComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.yearComboBox.MaxDropDownItems = 30;
        int first = year - 10;
        int last = year + 10;
        for (int i = first, j = 1;i <= last; i++,j++)
        {
            this.yearComboBox.Items.Add(i.ToString() + "年");
            if (i == year) this.yearComboBox.SelectedIndex = j;
        }
    }

    /// <summary>
    /// 年選択欄のテキストから年を取得
    /// </summary>
    /// <returns></returns>
    private int _バリデーション文責年取得()
    {
        // Once _フォーム初期化 has run, the text is either the empty entry, returned as -1, or a
        // four-digit year followed by 年, whose first four characters parse to that year.
        string text = this.yearComboBox.Text;
        if (text.Length == 0) return -1;
        string year_str = text.Substring(0, 4);
        int year;
        if (!int.TryParse(year_str,out year)) //ｻﾆﾀｲｼﾞﾝｸﾞ
        {
            return -1;
        }
        return year;
    }

    /// <summary>
    /// 条件で検索
    /// </summary>
    /// <returns></returns>
    private DataRow[] _条件検索()
    {
        // A year, month or day above -1 adds an equality condition, so whatever GetSelectedValue
        // returns for an unset choice must be -1 or lower to skip that filter.
        int year = this._バリデーション文責年取得();
        int month = monthComboBox.GetSelectedValue();
        int day = dayComboBox.GetSelectedValue();
        
        string text = nameTextBox.Text;
        
        // The always-true 1 = 1 lets each condition join with a leading AND. For year Y, month 3
        // and no day or text, the filter becomes 1 = 1 AND <YearColumn> = Y AND <MonthColumn> = 3.
        string join_and = "1 = 1";
        if (-1 < year) join_and += " AND " + CalendarControl.YearColumn + " = " + Convert.ToString(year);
        if (-1 < month) join_and += $" AND {CalendarControl.MonthColumn} = {month}";
        if (-1 < day) join_and += $" AND {CalendarControl.DayColumn} = {day}";

        // A row matches when the escaped text appears anywhere in either its TitleColumn or its
        // ResourceKeyZ value.
        if (0 < text.Length)
        {
            string escaped = _エスケープ(text);
            join_and += " AND ";
            join_and += "((";
            join_and += $"{CalendarControl.TitleColumn} Like '%{escaped}%') OR (";
            join_and += $"{CalendarControl.ResourceKeyZ} Like '%{escaped}%')";
            join_and += ")";
        }
        // Sorts by year, then month, then day; the day key has no direction, so it sorts ascending
        // by default.
        string mng_sort = CalendarControl.YearColumn + " ASC," + CalendarControl.MonthColumn + " ASC," + CalendarControl.DayColumn;
        DataRow[] ret = table.Select(join_and, mng_sort );
        return ret;

    }

    /// <summary>
    /// Like 条件用に文字列をエスケープ
    /// </summary>
    private static string _エスケープ(string value)
    {
        // Makes user text literal inside a quoted LIKE pattern. A single quote is doubled so it
        // cannot close the literal, and each of [, ], % and * is wrapped in brackets so it matches
        // itself rather than acting as a wildcard. For example, a'b becomes a''b and 50% becomes
        // 50[%].
        StringBuilder sb = new StringBuilder();
        foreach (char c in value)
        {
            if (c == '\'') sb.Append("''");
            else if (c == '[' || c == ']' || c == '%' || c == '*') sb.Append('[').Append(c).Append(']');
            else sb.Append(c);
        }
        return sb.ToString();
    }

    /// <summary>
    /// 検索結果をリストに表示
    /// </summary>
    /// <param name="rows"></param>
    private void _リスト検索(DataRow[] rows)
    {
        // BeginUpdate holds off redrawing while the list is rebuilt, and EndUpdate sits in finally
        // so drawing resumes even if reading a row throws; an empty rows array leaves the list
        // empty.
        try
        {
            listView.BeginUpdate();
            listView.Items.Clear();

            for (int i = 0;i < rows.Length; i++)
            {
                DataRow row = rows[i];
                string year = row[CalendarControl.YearColumn].ToString();
                string month = row[CalendarControl.MonthColumn].ToString();
                string day = row[CalendarControl.DayColumn].ToString();
                // The parts are joined as year/month/day and parsed with the current culture. A
                // row whose parts form no real date, such as month 2 with day 30, fails TryParse
                // and is left out.
                string date_str = year + "/" + month + "/" + day;

                DateTime dt;
                
                if (DateTime.TryParse(date_str, out dt)) //サニタイジング
                {
                    // The first column shows TitleColumn; the second shows ResourceKeyC passed
                    // through AppUtilities.GetFirstLine and then AppUtilities.Truncate with a
                    // limit of 100.
                    string name = row[CalendarControl.TitleColumn].ToString();
                    string title = row[CalendarControl.ResourceKeyC].ToString();
                    title = AppUtilities.GetFirstLine(title);
                    title = AppUtilities.Truncate(title, 100);
                    ListViewItem mng = listView.AddRow(false, new String[] { name, title });
                    mng.Tag = dt;
                }
            }

        }
        finally
        {
            listView.EndUpdate();
        }
        
    }


    #endregion

    # region デザイナーコード

    /// <summary> 
    /// 使用中のリソースをすべてクリーンアップします。
    /// </summary>
    /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }



    /// <summary>
    /// Creates and places every control; SuspendLayout defers layout until all are configured and
    /// added, and ResumeLayout with PerformLayout then applies it once.
    /// </summary>
    private void init()
    {
        this.clearButton = new Button();
        this.resultLabel = new Label();
        this.searchButton = new Button();
        this.monthComboBox = new NumberComboBox2();
        this.dayComboBox = new NumberComboBox();
        this.yearLabel = new Label();
        this.searchLabel = new Label();
        this.yearComboBox = new ComboBox();
        this.nameTextBox = new TextBox();
        this.listView = new SortableListView();
        this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
        this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
        this.SuspendLayout();
        // 
        // clearButton
        // 
        this.clearButton.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
        // Both buttons are anchored top-right, so they follow the right edge on resize;
        // clearButton is skipped by the Tab key because TabStop is off.
        this.clearButton.Location = new System.Drawing.Point(509, 26);
        this.clearButton.Name = "mdeoko_btnOK";
        this.clearButton.Size = new System.Drawing.Size(77, 28);
        this.clearButton.TabIndex = 6;
        this.clearButton.TabStop = false;
        this.clearButton.Text = " クリ(&P)";
        this.clearButton.UseVisualStyleBackColor = true;
        // 
        // resultLabel
        // 
        this.resultLabel.Location = new System.Drawing.Point(8, 104);
        this.resultLabel.Name = "mfuirg_lblMessageA";
        this.resultLabel.Size = new System.Drawing.Size(96, 20);
        this.resultLabel.TabIndex = 8;
        this.resultLabel.Text = "んめ結子果(&R)";
        this.resultLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // searchButton
        // 
        this.searchButton.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
        this.searchButton.Location = new System.Drawing.Point(509, 68);
        this.searchButton.Name = "mziuto_btnCancel";
        this.searchButton.Size = new System.Drawing.Size(77, 28);
        this.searchButton.TabIndex = 7;
        this.searchButton.Text = "いいえ(&N)";
        this.searchButton.UseVisualStyleBackColor = true;
        // 
        // monthComboBox
        // 
        this.monthComboBox.SetAllowEmpty(true);
        this.monthComboBox.DisplayMember = "Text";
        this.monthComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.monthComboBox.FormattingEnabled = true;
        this.monthComboBox.Location = new System.Drawing.Point(88, 28);
        this.monthComboBox.MaxDropDownItems = 12;
        this.monthComboBox.SetSelectedValue(1);
        this.monthComboBox.Name = "mwgxtw_cmb年月";
        this.monthComboBox.Size = new System.Drawing.Size(60, 20);
        this.monthComboBox.TabIndex = 2;
        this.monthComboBox.ValueMember = "Value";
        // 
        // dayComboBox
        // 
        this.dayComboBox.SetIncludeEmpty(true);
        this.dayComboBox.SetSelectedValue(1);
        this.dayComboBox.DisplayMember = "Text";
        this.dayComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.dayComboBox.FormattingEnabled = true;
        this.dayComboBox.Location = new System.Drawing.Point(152, 28);
        this.dayComboBox.MaxDropDownItems = 31;
        this.dayComboBox.Name = "mnebat_cmb日";
        this.dayComboBox.Size = new System.Drawing.Size(60, 20);
        this.dayComboBox.TabIndex = 3;
        this.dayComboBox.ValueMember = "Value";
        // 
        // yearLabel
        // 
        this.yearLabel.Location = new System.Drawing.Point(8, 4);
        this.yearLabel.Name = "mxqqke_Label1";
        this.yearLabel.Size = new System.Drawing.Size(88, 24);
        this.yearLabel.TabIndex = 0;
        this.yearLabel.Text = "文責年月日";
        this.yearLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // searchLabel
        // 
        this.searchLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.searchLabel.Location = new System.Drawing.Point(8, 52);
        this.searchLabel.Name = "mkfufz_Label39";
        this.searchLabel.Size = new System.Drawing.Size(497, 24);
        this.searchLabel.TabIndex = 4;
        this.searchLabel.Text = "文責名";
        this.searchLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // yearComboBox
        // 
        this.yearComboBox.FormattingEnabled = true;
        this.yearComboBox.Location = new System.Drawing.Point(8, 28);
        this.yearComboBox.Name = "mzuatf_cmb時";
        this.yearComboBox.Size = new System.Drawing.Size(76, 20);
        this.yearComboBox.TabIndex = 1;
        // This text is replaced once _フォーム初期化 switches the box to DropDownList and selects the
        // current year.
        this.yearComboBox.Text = "年";
        // 
        // nameTextBox
        // 
        this.nameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.nameTextBox.Location = new System.Drawing.Point(8, 76);
        this.nameTextBox.Name = "mztnjs_txt名前名称";
        this.nameTextBox.Size = new System.Drawing.Size(497, 19);
        this.nameTextBox.TabIndex = 5;
        // 
        // listView
        // 
        this.listView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        // Anchored on all four sides, the list takes the extra space when the form grows.
        this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
        this.listView.FullRowSelect = true;
        this.listView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
        this.listView.HideSelection = false;
        this.listView.Location = new System.Drawing.Point(8, 124);
        this.listView.SetColumnWidth(70);
        // The constructor sets MultiSelect to true after init returns, so this false does not
        // last.
        this.listView.MultiSelect = false;
        this.listView.Name = "リスト";
        this.listView.Size = new System.Drawing.Size(577, 262);
        this.listView.TabIndex = 13;
        this.listView.UseCompatibleStateImageBehavior = false;
        this.listView.View = System.Windows.Forms.View.Details;
        // 
        // columnHeader1
        // 
        this.columnHeader1.Text = "文責";
        // 
        // columnHeader2
        // 
        this.columnHeader2.Text = "文責名称";
        // 
        // DateLookupForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(592, 416);
        this.Controls.Add(this.listView);
        this.Controls.Add(this.nameTextBox);
        this.Controls.Add(this.yearComboBox);
        this.Controls.Add(this.searchLabel);
        this.Controls.Add(this.yearLabel);
        this.Controls.Add(this.dayComboBox);
        this.Controls.Add(this.monthComboBox);
        this.Controls.Add(this.clearButton);
        this.Controls.Add(this.resultLabel);
        this.Controls.Add(this.searchButton);
        this.MinimumSize = new System.Drawing.Size(400, 300);
        this.Name = "文責検索";
        this.Text = "文責検索";
        // Each call moves its control to the front, so after the sequence listView is first and
        // searchButton last in z-order among these ten controls.
        this.Controls.SetChildIndex(this.searchButton, 0);
        this.Controls.SetChildIndex(this.resultLabel, 0);
        this.Controls.SetChildIndex(this.clearButton, 0);
        this.Controls.SetChildIndex(this.monthComboBox, 0);
        this.Controls.SetChildIndex(this.dayComboBox, 0);
        this.Controls.SetChildIndex(this.yearLabel, 0);
        this.Controls.SetChildIndex(this.searchLabel, 0);
        this.Controls.SetChildIndex(this.yearComboBox, 0);
        this.Controls.SetChildIndex(this.nameTextBox, 0);
        this.Controls.SetChildIndex(this.listView, 0);
        this.ResumeLayout(false);
        this.PerformLayout();

    }



    #endregion
}
