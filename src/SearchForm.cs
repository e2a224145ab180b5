/*
 * A filter dialog that searches a table supplied by the caller using four text inputs and hands
 * back two values from the row the user picks. The caller passes the table to SetSourceTable
 * before the form loads. On Load the table is copied into workTable and two combined text columns
 * are added. The search button builds a DataTable.Select filter from the inputs and lists the
 * matches. Each item's Tag holds its row, and the list view's Tag holds the whole result array for
 * the detail view. The Validate override needs a selected item and stores its Scope and Id values
 * for the two getters.
 */
using System;
using System.Data;
using System.Text;
using System.IO;
using System.Windows.Forms;

public sealed class SearchForm : OkCancelDialog
{
    /// <summary>
    /// Table handed in by the caller. It is only read here, through Copy in this_Load, so the extra
    /// columns never reach it.
    /// </summary>
    private DataTable entryTable;
    /// <summary>
    /// Scope value of the row chosen in Validate. It is an empty string until Validate succeeds.
    /// </summary>
    private string pvKey;
    /// <summary>
    /// Id value of the row chosen in Validate. It is an empty string until Validate succeeds.
    /// </summary>
    private string pvParent;
    /// <summary>
    /// Copy of entryTable with two extra computed columns. Every search runs against this table, so
    /// it exists only after this_Load.
    /// </summary>
    private DataTable workTable;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.ProgressBar pbProgress;
    private System.Windows.Forms.Button btnReset;
    private System.Windows.Forms.Label lblResult;
    private System.Windows.Forms.Button btnSearch;
    private LabeledTextBox txtItFirst;
    private LabeledTextBox txtF1stWh;
    private DataListView lvwFilteredEntry;
    private LabeledTextBox txtF3rdWh;
    private LabeledTextBox txtF2ndWh;
    private System.Windows.Forms.ColumnHeader cohFrstEr;
    private System.Windows.Forms.ColumnHeader cohScndEr;
    private System.Windows.Forms.ContextMenuStrip ctxFilteredEntry;
    private System.Windows.Forms.ToolStripMenuItem mnuFilteredEntryDetail;
    private System.Windows.Forms.ImageList imgImageList;
    private System.Windows.Forms.ToolStripSeparator mnuFilteredEntrySeparator;
    private System.Windows.Forms.ToolStripMenuItem mnuFilteredEntryCopy;
    private System.Windows.Forms.ToolStripMenuItem mnuFilteredEntrySave;

    public SearchForm()
    {
        InitializeComponent();

        // Only the second search box gets a fixed Katakana input mode. The other boxes keep the
        // default.
        txtF1stWh.ImeMode = ImeMode.Katakana;

        // The designer sets LabelEdit to true. This later assignment turns it off, so the result
        // rows can't be renamed.
        lvwFilteredEntry.FullRowSelect = true;
        lvwFilteredEntry.LabelEdit = false;
        lvwFilteredEntry.ContextMenuStrip = ctxFilteredEntry;

        btnReset.Click += btnReset_Click;
        btnSearch.Click += btnSearch_Click;

        pbProgress.Visible = false;
        pbProgress.Value = 0;

        // Activating a result row runs the handler below, which calls ClickOkButton. This lets a
        // double-click or Enter on a row stand in for the OK button.
        lvwFilteredEntry.AddItemActivatedHandler(
            new HyperlinkEventHandler(lvwFilteredEntry_ItemAfterCheck));
        mnuFilteredEntryCopy.Click += mnuFilteredEntryCopy_Click;
        mnuFilteredEntrySave.Click += mnuFilteredEntrySave_Click;
        mnuFilteredEntryDetail.Click += mnuFilteredEntryDetail_Click;

        Load += this_Load;

        pvKey = string.Empty;
        pvParent = string.Empty;

        // With no AcceptButton, pressing Enter in a search box does not click OK.
        AcceptButton = null;
    }

    internal DataTable GetSourceTable()
    {
        return entryTable;
    }

    internal void SetSourceTable(DataTable value)
    {
        entryTable = value;
    }

    internal string GetSelectedLabel()
    {
        return pvKey;
    }

    internal string GetSelectedValue()
    {
        return pvParent;
    }

    /// <summary>
    /// Builds workTable. If SetSourceTable was never called, Copy throws on the null table, the
    /// error is shown, and workTable stays null, so later searches fail as well.
    /// </summary>
    private void this_Load(object sender, EventArgs e)
    {
        try
        {
            Cursor = Cursors.WaitCursor;

            // The menu stays disabled until a search returns at least one row.
            mnuFilteredEntryCopy.Enabled = false;
            mnuFilteredEntrySave.Enabled = false;
            mnuFilteredEntryDetail.Enabled = false;

            mnuFilteredEntryCopy.Image
                = imgImageList.Images["stopt.png"];
            mnuFilteredEntrySave.Image
                = imgImageList.Images["save.png"];
            mnuFilteredEntryDetail.Image
                = imgImageList.Images["recopy.png"];

            workTable = entryTable.Copy();
            // Adds two string columns, named by looked-up strings, that the filter in
            // btnSearch_Click can match against.
            workTable.Columns.Add(EmbeddedStrings.LookupString(-896212929), typeof(string));
            workTable.Columns.Add(EmbeddedStrings.LookupString(-896212956), typeof(string));
            for (int row = 0; row < workTable.Rows.Count; row++)
            {
                DataRow r = workTable.Rows[row];

                // ToString turns a DBNull cell into an empty string. For example, City "A" with a
                // null Region gives "A" followed by the separator and nothing else.
                string strVal1 = r[RecordBrowser.CityColumn].ToString();
                string strVal2 = r[RecordBrowser.RegionColumn].ToString();
                r[EmbeddedStrings.LookupString(-896212929)]
                    = strVal1 + EmbeddedStrings.LookupString(-896211177) + strVal2;

                string strVal3 = r[RecordBrowser.EndDateColumn].ToString();
                string strVal4 = r[RecordBrowser.TagsColumn].ToString();
                string strVal5 = r[RecordBrowser.StatusColumn].ToString();
                // The three values are joined with no separator, so "X", "", and "Y" give "XY".
                r[EmbeddedStrings.LookupString(-896212956)] = strVal3 + strVal4 + strVal5;
            }
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            Cursor = Cursors.Default;
        }
    }

    private void mnuFilteredEntryDetail_Click(object sender, EventArgs e)
    {
        try
        {
            Cursor = Cursors.WaitCursor;

            // Tag is null until the first search has run. Because the return sits inside try,
            // finally still resets the cursor.
            if (lvwFilteredEntry.Tag == null)
            {
                return;
            }

            // The using block disposes the detail form after its modal ShowDialog closes.
            using (ExportDialog oDetailForm = new ExportDialog())
            {
                DataRow[] rowsArray
                    = (DataRow[])lvwFilteredEntry.Tag;
                oDetailForm.SetRecords(rowsArray);

                oDetailForm.ShowDialog(this);
            }
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Clears the list, builds a filter expression from the four inputs, and fills the list with
    /// the matching rows of workTable. The matches come back in the order given by the looked-up
    /// sort string.
    /// </summary>
    private void btnSearch_Click(object sender, EventArgs e)
    {
        try
        {
            Cursor = Cursors.WaitCursor;

            mnuFilteredEntryCopy.Enabled = false;
            mnuFilteredEntrySave.Enabled = false;
            mnuFilteredEntryDetail.Enabled = false;

            lvwFilteredEntry.Items.Clear();

            string itemKeyword = txtItFirst.Text;
            string firstWh = txtF1stWh.Text;
            string secondWh = txtF2ndWh.Text;
            string thirdWh = txtF3rdWh.Text;

            // In each input, every occurrence of one looked-up substring is replaced by another
            // before the text is spliced into the expression.
            string passWh1 = itemKeyword.Replace(
                EmbeddedStrings.LookupString(-896207295), EmbeddedStrings.LookupString(-896207287));
            string passWh2 = firstWh.Replace(
                EmbeddedStrings.LookupString(-896207295), EmbeddedStrings.LookupString(-896207287));
            string passWh3 = secondWh.Replace(
                EmbeddedStrings.LookupString(-896207295), EmbeddedStrings.LookupString(-896207287));
            string passWh4 = thirdWh.Replace(
                EmbeddedStrings.LookupString(-896207295), EmbeddedStrings.LookupString(-896207287));

            //  条件式を作成
            string str = EmbeddedStrings.LookupString(-896207312);
            // Each group repeats its input three times between fixed fragments, and the fourth
            // group repeats it four times. All four groups close with the same looked-up fragment.
            str = str + EmbeddedStrings.LookupString(-896212970) + passWh1
                + EmbeddedStrings.LookupString(-896212979) + passWh1
                + EmbeddedStrings.LookupString(-896212760) + passWh1
                + EmbeddedStrings.LookupString(-896212790);
            str = str + EmbeddedStrings.LookupString(-896212816) + passWh2
                + EmbeddedStrings.LookupString(-896212817) + passWh2
                + EmbeddedStrings.LookupString(-896212854) + passWh2
                + EmbeddedStrings.LookupString(-896212790);
            str = str + EmbeddedStrings.LookupString(-896212636) + passWh3
                + EmbeddedStrings.LookupString(-896212670) + passWh3
                + EmbeddedStrings.LookupString(-896212680) + passWh3
                + EmbeddedStrings.LookupString(-896212790);
            str = str + EmbeddedStrings.LookupString(-896212714) + passWh4
                + EmbeddedStrings.LookupString(-896212494) + passWh4
                + EmbeddedStrings.LookupString(-896212499) + passWh4
                + EmbeddedStrings.LookupString(-896212536) + passWh4
                + EmbeddedStrings.LookupString(-896212790);
            string str1 = EmbeddedStrings.LookupString(-896212565);
            // DataTable.Select takes the filter first and the sort second. A malformed expression
            // throws here, so the list stays empty and the menu stays disabled.
            DataRow[] dataRowArray
                = workTable.Select(str, str1);

            pbProgress.Value = 0;
            // With zero matches, Maximum is 0 and the loop never runs.
            pbProgress.Maximum = dataRowArray.Length;
            pbProgress.Visible = true;

            for (int i = 0; i < dataRowArray.Length; i++)
            {
                DataRow row = dataRowArray[i];

                string str2 = row[RecordBrowser.DisplayNameColumn].ToString();
                string str3 = row[RecordBrowser.KindColumn].ToString();

                ListViewItem item
                    = lvwFilteredEntry.AddItem(
                    false, new string[] { str2, str3 });

                // Validate reads this DataRow back from the selected item.
                item.Tag = row;

                // This guard keeps Value from going past Maximum. Setting a higher Value would
                // throw ArgumentOutOfRangeException.
                if (pbProgress.Value < pbProgress.Maximum)
                {
                    pbProgress.Value = pbProgress.Value + 1;
                }
            }

            lvwFilteredEntry.ResizeColumns();

            // mnuFilteredEntryDetail_Click reads this array back and passes it to ExportDialog.
            lvwFilteredEntry.Tag = dataRowArray;

            if (0 < dataRowArray.Length)
            {
                mnuFilteredEntryCopy.Enabled = true;
                mnuFilteredEntrySave.Enabled = true;
                mnuFilteredEntryDetail.Enabled = true;
            }
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            // This runs on success or failure, so the bar is only visible while a search is
            // running.
            pbProgress.Visible = false;
            pbProgress.Value = 0;

            Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Clears the four inputs but leaves the current results and their Tags in place.
    /// </summary>
    private void btnReset_Click(object sender, EventArgs e)
    {
        try
        {
            Cursor = Cursors.WaitCursor;

            txtItFirst.Text = string.Empty;
            txtF1stWh.Text = string.Empty;
            txtF2ndWh.Text = string.Empty;
            txtF3rdWh.Text = string.Empty;
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            Cursor = Cursors.Default;
        }
    }

    private void lvwFilteredEntry_ItemAfterCheck(
        object sender, ListItemEventArgs3 e)
    {
        try
        {
            Cursor = Cursors.WaitCursor;

            ClickOkButton();
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            Cursor = Cursors.Default;
        }
    }

    private void mnuFilteredEntryCopy_Click(object sender, EventArgs e)
    {
        try
        {
            Cursor = Cursors.WaitCursor;

            string str = AppUtilities.ListViewToText(lvwFilteredEntry);

            // Clipboard.SetText rejects an empty string, so an empty list copies nothing and shows
            // no message.
            if (0 < str.Length)
            {
                Clipboard.SetText(str);

                AppUtilities.ShowInfo(this, EmbeddedStrings.LookupString(-896207170));
            }
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            Cursor = Cursors.Default;
        }
    }

    private void mnuFilteredEntrySave_Click(object sender, EventArgs e)
    {
        try
        {
            Cursor = Cursors.WaitCursor;

            SaveFileDialog objDlg = new SaveFileDialog();
            objDlg.Title = ThemeCatalog.FontStyle;
            objDlg.Filter = ThemeCatalog.ExtensionText;
            DialogResult rec = objDlg.ShowDialog(this);
            // Only Cancel stops here. Any other result goes on to write the file.
            if (rec == DialogResult.Cancel)
            {
                return;
            }

            string path = objDlg.FileName;

            string str = AppUtilities.ListViewToText(lvwFilteredEntry);

            try
            {
                // Code page 932 is Shift_JIS. If the write fails, only a warning is shown and the
                // outer handler is not reached.
                File.WriteAllText(path, str, Encoding.GetEncoding(932));
            }
            catch
            {
                AppUtilities.ShowWarning(this, EmbeddedStrings.LookupString(-896207225));
            }
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Rejects OK when no row is selected: it warns, moves focus back to the list, and returns
    /// false. Otherwise it copies the Scope and Id columns of the first selected row into pvKey and
    /// pvParent. MultiSelect is off, so there is at most one selected row.
    /// </summary>
    protected override bool Validate()
    {
        //  リストビューアイテムの対象を取得する
        if (lvwFilteredEntry.SelectedItems.Count == 0)
        {
            string str1 = EmbeddedStrings.LookupString(-896212588);
            AppUtilities.ShowWarning(this, str1);

            lvwFilteredEntry.Focus();
            return false;
        }

        ListViewItem result = lvwFilteredEntry.SelectedItems[0];

        DataRow tagValue = (DataRow)result.Tag;

        pvKey = tagValue[RecordBrowser.ScopeColumn].ToString();
        pvParent = tagValue[RecordBrowser.IdColumn].ToString();

        return true;
    }

    /// <summary>
    /// The context menu and image list were created with components as their container, so
    /// disposing components releases them as well.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout. The key names given by SetKeyName must match the strings this_Load uses to
    /// fetch the menu images. Each SetChildIndex call moves its control to index 0, so the last
    /// control in that sequence ends up on top of the z-order.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchForm));
        pbProgress = new System.Windows.Forms.ProgressBar();
        btnReset = new System.Windows.Forms.Button();
        lblResult = new System.Windows.Forms.Label();
        btnSearch = new System.Windows.Forms.Button();
        txtItFirst = new LabeledTextBox();
        txtF1stWh = new LabeledTextBox();
        lvwFilteredEntry = new DataListView();
        cohFrstEr = new System.Windows.Forms.ColumnHeader();
        cohScndEr = new System.Windows.Forms.ColumnHeader();
        txtF3rdWh = new LabeledTextBox();
        txtF2ndWh = new LabeledTextBox();
        ctxFilteredEntry = new System.Windows.Forms.ContextMenuStrip(components);
        mnuFilteredEntryCopy = new System.Windows.Forms.ToolStripMenuItem();
        mnuFilteredEntrySave = new System.Windows.Forms.ToolStripMenuItem();
        mnuFilteredEntrySeparator = new System.Windows.Forms.ToolStripSeparator();
        mnuFilteredEntryDetail = new System.Windows.Forms.ToolStripMenuItem();
        imgImageList = new System.Windows.Forms.ImageList(components);
        ctxFilteredEntry.SuspendLayout();
        SuspendLayout();
        cancelButton.Location = new System.Drawing.Point(458, 412);
        cancelButton.TabIndex = 11;
        okButton.Location = new System.Drawing.Point(8, 412);
        okButton.TabIndex = 9;
        divider.Location = new System.Drawing.Point(4, 404);
        divider.Size = new System.Drawing.Size(538, 2);
        divider.TabIndex = 8;
        pbProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
        pbProgress.Location = new System.Drawing.Point(144, 417);
        pbProgress.Name = "oprogCurrently";
        pbProgress.Size = new System.Drawing.Size(252, 16);
        pbProgress.TabIndex = 10;
        btnReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        btnReset.Location = new System.Drawing.Point(460, 112);
        btnReset.Name = "ostayButton";
        btnReset.Size = new System.Drawing.Size(80, 28);
        btnReset.TabIndex = 4;
        btnReset.TabStop = false;
        btnReset.Text = "クリア(&Z)";
        btnReset.UseVisualStyleBackColor = true;
        lblResult.Location = new System.Drawing.Point(8, 188);
        lblResult.Name = "olblEfficace";
        lblResult.Size = new System.Drawing.Size(120, 20);
        lblResult.TabIndex = 6;
        lblResult.Text = "------";
        lblResult.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        btnSearch.Location = new System.Drawing.Point(460, 156);
        btnSearch.Name = "ostudyButton";
        btnSearch.Size = new System.Drawing.Size(80, 28);
        btnSearch.TabIndex = 5;
        btnSearch.Text = "確定(&A)";
        btnSearch.UseVisualStyleBackColor = true;
        txtItFirst.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
        txtItFirst.SetLabelText(EmbeddedStrings.LookupString(-896213255));
        txtItFirst.Location = new System.Drawing.Point(8, 8);
        txtItFirst.Name = "oitemNameT";
        txtItFirst.Size = new System.Drawing.Size(448, 43);
        txtItFirst.TabIndex = 0;
        txtF1stWh.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
        txtF1stWh.SetLabelText(EmbeddedStrings.LookupString(-896213268));
        txtF1stWh.Location = new System.Drawing.Point(8, 52);
        txtF1stWh.Name = "oitemNoun1";
        txtF1stWh.Size = new System.Drawing.Size(448, 43);
        txtF1stWh.TabIndex = 1;
        lvwFilteredEntry.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
        lvwFilteredEntry.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            cohFrstEr,
            cohScndEr});
        lvwFilteredEntry.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
        lvwFilteredEntry.HideSelection = false;
        lvwFilteredEntry.LabelEdit = true;
        lvwFilteredEntry.Location = new System.Drawing.Point(8, 208);
        lvwFilteredEntry.MultiSelect = false;
        lvwFilteredEntry.Name = "otreatListView";
        lvwFilteredEntry.Size = new System.Drawing.Size(530, 187);
        lvwFilteredEntry.TabIndex = 7;
        lvwFilteredEntry.UseCompatibleStateImageBehavior = false;
        lvwFilteredEntry.View = System.Windows.Forms.View.Details;
        cohFrstEr.Text = "オオカタ";
        cohScndEr.Text = "したにみんな";
        txtF3rdWh.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
        txtF3rdWh.SetLabelText(EmbeddedStrings.LookupString(-896213336));
        txtF3rdWh.Location = new System.Drawing.Point(8, 140);
        txtF3rdWh.Name = "ovalueTextN";
        txtF3rdWh.Size = new System.Drawing.Size(448, 43);
        txtF3rdWh.TabIndex = 3;
        txtF2ndWh.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
        txtF2ndWh.SetLabelText(EmbeddedStrings.LookupString(-896213134));
        txtF2ndWh.Location = new System.Drawing.Point(8, 96);
        txtF2ndWh.Name = "ovalueText1";
        txtF2ndWh.Size = new System.Drawing.Size(448, 43);
        txtF2ndWh.TabIndex = 2;
        ctxFilteredEntry.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            mnuFilteredEntryCopy,
            mnuFilteredEntrySave,
            mnuFilteredEntrySeparator,
            mnuFilteredEntryDetail});
        ctxFilteredEntry.Name = "octmenu";
        ctxFilteredEntry.Size = new System.Drawing.Size(228, 76);
        mnuFilteredEntryCopy.Name = "orecopyItem";
        mnuFilteredEntryCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Control)));
        mnuFilteredEntryCopy.Size = new System.Drawing.Size(227, 22);
        mnuFilteredEntryCopy.Text = "クリップボードへコピー(&C)";
        mnuFilteredEntrySave.Name = "osaveItem";
        mnuFilteredEntrySave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control)));
        mnuFilteredEntrySave.Size = new System.Drawing.Size(227, 22);
        mnuFilteredEntrySave.Text = "保存(&S)";
        mnuFilteredEntrySeparator.Name = "tameTSS";
        mnuFilteredEntrySeparator.Size = new System.Drawing.Size(224, 6);
        mnuFilteredEntryDetail.Name = "odetailItem";
        mnuFilteredEntryDetail.ShortcutKeyDisplayString = "";
        mnuFilteredEntryDetail.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.E | System.Windows.Forms.Keys.Control)));
        mnuFilteredEntryDetail.Size = new System.Drawing.Size(227, 22);
        mnuFilteredEntryDetail.Text = "詳細(&V)";
        imgImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgImageList.ImageStream")));
        imgImageList.TransparentColor = System.Drawing.Color.Transparent;
        imgImageList.Images.SetKeyName(0, "stopt.png");
        imgImageList.Images.SetKeyName(1, "recopy.png");
        imgImageList.Images.SetKeyName(2, "save.png");
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(546, 448);
        Controls.Add(txtF2ndWh);
        Controls.Add(txtF3rdWh);
        Controls.Add(txtF1stWh);
        Controls.Add(txtItFirst);
        Controls.Add(pbProgress);
        Controls.Add(btnReset);
        Controls.Add(lblResult);
        Controls.Add(btnSearch);
        Controls.Add(lvwFilteredEntry);
        Name = "xKjgPtg";
        Text = "絞込抽出";
        Controls.SetChildIndex(lvwFilteredEntry, 0);
        Controls.SetChildIndex(okButton, 0);
        Controls.SetChildIndex(cancelButton, 0);
        Controls.SetChildIndex(divider, 0);
        Controls.SetChildIndex(btnSearch, 0);
        Controls.SetChildIndex(lblResult, 0);
        Controls.SetChildIndex(btnReset, 0);
        Controls.SetChildIndex(pbProgress, 0);
        Controls.SetChildIndex(txtItFirst, 0);
        Controls.SetChildIndex(txtF1stWh, 0);
        Controls.SetChildIndex(txtF3rdWh, 0);
        Controls.SetChildIndex(txtF2ndWh, 0);
        ctxFilteredEntry.ResumeLayout(false);
        ResumeLayout(false);
    }
}
