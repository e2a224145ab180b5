/*
 * Dialog for editing a list of value and translation rows on a working copy of a source DataTable,
 * then writing the result back. On load the source table is copied into a work table, and the list
 * shows its rows sorted by name. Entering a list item or choosing Edit loads that row into the
 * text boxes, and Add, Replace and Delete change the work table or the list, recording each
 * deleted row's key. Validate merges work rows into the source table by key, drops source rows the
 * work table lacks, and removes rows with the recorded keys from the related table. An EventArgs
 * class carrying a row id, position and label follows.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

public sealed class EntryEditorForm3 : OkCancelDialog
{
    #region Designer

    private System.ComponentModel.IContainer components;
    private Label lblTitle;
    private Button btnAdd;
    private Button btnReplace;
    private Button btnDelete;
    private SortableListView lstValue;
    private TextBox txtTranslate;
    private Label lblTranslate;
    private LabeledTextBox txtValue;
    private ColumnHeader colValue;
    private ContextMenuStrip mnuList;
    private ToolStripMenuItem mnuListEdit;
    private ToolStripMenuItem mnuListDelete;
    private ImageList imlIcon;
    /// <summary>
    /// Table supplied by the caller through SetSourceTable; it must be set before the form loads,
    /// and it is only read until Validate writes the edits into it.
    /// </summary>
    private DataTable sourceTable;
    /// <summary>
    /// Only Validate reads this table, and only for keys in deletedNames, so it is untouched when
    /// nothing was deleted.
    /// </summary>
    private DataTable relatedTable;
    private string title;
    /// <summary>
    /// Copy of sourceTable made on load; Add and Replace change rows here, so sourceTable stays as
    /// it was until Validate merges them.
    /// </summary>
    private DataTable workTable;
    /// <summary>
    /// Keys of entries removed from the list, each held once, which Validate uses to clear matching
    /// rows of relatedTable.
    /// </summary>
    private ArrayList deletedNames;

    public EntryEditorForm3()
        : base()

    {
        //This call is required by the Windows Form Designer.
        InitializeComponent();
        //Add any initialization after the InitializeComponent() call
        lstValue.ContextMenuStrip = mnuList;
        // Values change only through the text boxes and Replace, not by editing list labels in
        // place.
        lstValue.LabelEdit = false;
        lstValue.SelectedIndexChanged += lstValue_SelectedIndexChanged;
        lstValue.AddItemEnterHandler(new EntryEventHandler(lstValue_ItemEnter));
        lstValue.AddDeleteHandler(new EntryEventHandler(lstValue_ItemDelete));
        btnAdd.Click += btnAdd_Click;
        btnReplace.Click += btnReplace_Click;
        btnDelete.Click += btnDelete_Click;
        mnuList.Opening += mnuList_Opening;
        mnuListEdit.Click += mnuListEdit_Click;
        mnuListDelete.Click += mnuListDelete_Click;
        this.Load += EntryEditorForm3_Load;
    }

    //Form overrides dispose to clean up the component list.
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (components != null)
            {
                components.Dispose();
            }
        }
        base.Dispose(disposing);
    }

    //Required by the Windows Form Designer
    // NOTE: The following procedure is required by the Windows Form Designer
    // It can be modified using the Windows Form Designer.  
    // Do not modify it using the code editor.
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EntryEditorForm3));
        this.lblTitle = new System.Windows.Forms.Label();
        this.btnAdd = new System.Windows.Forms.Button();
        this.btnReplace = new System.Windows.Forms.Button();
        this.btnDelete = new System.Windows.Forms.Button();
        this.lstValue = new SortableListView();
        this.colValue = new System.Windows.Forms.ColumnHeader();
        this.txtTranslate = new System.Windows.Forms.TextBox();
        this.lblTranslate = new System.Windows.Forms.Label();
        this.txtValue = new LabeledTextBox();
        this.mnuList = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.mnuListEdit = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuListDelete = new System.Windows.Forms.ToolStripMenuItem();
        this.imlIcon = new System.Windows.Forms.ImageList(this.components);
        this.mnuList.SuspendLayout();
        this.SuspendLayout();
        // 
        // cancelButton
        // 
        this.cancelButton.Location = new System.Drawing.Point(392, 230);
        this.cancelButton.TabIndex = 10;
        // 
        // okButton
        // 
        this.okButton.TabIndex = 9;
        // 
        // divider
        // 
        this.divider.Size = new System.Drawing.Size(472, 2);
        this.divider.TabIndex = 8;
        // 
        // lblTitle
        // 
        this.lblTitle.Location = new System.Drawing.Point(288, 4);
        this.lblTitle.Name = "lblTitle";
        this.lblTitle.Size = new System.Drawing.Size(184, 24);
        this.lblTitle.TabIndex = 6;
        this.lblTitle.Text = "Title Translate";
        this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // btnAdd
        // 
        this.btnAdd.Location = new System.Drawing.Point(200, 32);
        this.btnAdd.Name = "btnAdd";
        this.btnAdd.Size = new System.Drawing.Size(80, 28);
        this.btnAdd.TabIndex = 3;
        this.btnAdd.Text = "Add";
        this.btnAdd.UseVisualStyleBackColor = true;
        // 
        // btnReplace
        // 
        this.btnReplace.Location = new System.Drawing.Point(200, 68);
        this.btnReplace.Name = "btnReplace";
        this.btnReplace.Size = new System.Drawing.Size(80, 28);
        this.btnReplace.TabIndex = 4;
        this.btnReplace.Text = "Replace";
        this.btnReplace.UseVisualStyleBackColor = true;
        // 
        // btnDelete
        // 
        this.btnDelete.Location = new System.Drawing.Point(200, 184);
        this.btnDelete.Name = "btnDelete";
        this.btnDelete.Size = new System.Drawing.Size(80, 28);
        this.btnDelete.TabIndex = 5;
        this.btnDelete.Text = "Delete";
        this.btnDelete.UseVisualStyleBackColor = true;
        // 
        // lstValue
        // 
        this.lstValue.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colValue});
        this.lstValue.FullRowSelect = true;
        this.lstValue.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
        this.lstValue.HideSelection = false;
        this.lstValue.Location = new System.Drawing.Point(288, 28);
        this.lstValue.SetColumnWidth(70);
        this.lstValue.MultiSelect = false;
        this.lstValue.Name = "lstValue";
        this.lstValue.Size = new System.Drawing.Size(184, 184);
        this.lstValue.TabIndex = 7;
        this.lstValue.UseCompatibleStateImageBehavior = false;
        this.lstValue.View = System.Windows.Forms.View.Details;
        // 
        // colValue
        // 
        this.colValue.Text = "Value";
        this.colValue.Width = 150;
        // 
        // txtTranslate
        // 
        this.txtTranslate.Location = new System.Drawing.Point(8, 76);
        this.txtTranslate.Multiline = true;
        this.txtTranslate.Name = "txtTranslate";
        this.txtTranslate.ScrollBars = System.Windows.Forms.ScrollBars.Both;
        this.txtTranslate.Size = new System.Drawing.Size(184, 136);
        this.txtTranslate.TabIndex = 2;
        // 
        // lblTranslate
        // 
        this.lblTranslate.Location = new System.Drawing.Point(8, 52);
        this.lblTranslate.Name = "lblTranslate";
        this.lblTranslate.Size = new System.Drawing.Size(184, 24);
        this.lblTranslate.TabIndex = 1;
        this.lblTranslate.Text = "Value Translate";
        this.lblTranslate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // txtValue
        // 
        this.txtValue.SetLabelText("nordatro.gardelor.EditValueGridlet");
        this.txtValue.Location = new System.Drawing.Point(8, 4);
        this.txtValue.Name = "txtValue";
        this.txtValue.Size = new System.Drawing.Size(184, 43);
        this.txtValue.TabIndex = 0;
        // 
        // mnuList
        // 
        this.mnuList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuListEdit,
            this.mnuListDelete});
        this.mnuList.Name = "mnuList";
        this.mnuList.Size = new System.Drawing.Size(158, 70);
        // 
        // mnuListEdit
        // 
        this.mnuListEdit.Name = "mnuListEdit";
        this.mnuListEdit.ShortcutKeyDisplayString = "F4";
        this.mnuListEdit.Size = new System.Drawing.Size(157, 22);
        this.mnuListEdit.Text = "Edit";
        // 
        // mnuListDelete
        // 
        this.mnuListDelete.Name = "mnuListDelete";
        this.mnuListDelete.ShortcutKeyDisplayString = "Del";
        this.mnuListDelete.Size = new System.Drawing.Size(157, 22);
        this.mnuListDelete.Text = "Delete";
        // 
        // imlIcon
        // 
        this.imlIcon.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlIcon.ImageStream")));
        this.imlIcon.TransparentColor = System.Drawing.Color.Transparent;
        this.imlIcon.Images.SetKeyName(0, "Change");
        this.imlIcon.Images.SetKeyName(1, "Save");
        this.imlIcon.Images.SetKeyName(2, "Cancel");
        // 
        // EditValueForm
        // 
        this.AcceptButton = null;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(480, 266);
        this.Controls.Add(this.lblTitle);
        this.Controls.Add(this.btnAdd);
        this.Controls.Add(this.btnReplace);
        this.Controls.Add(this.btnDelete);
        this.Controls.Add(this.lstValue);
        this.Controls.Add(this.txtTranslate);
        this.Controls.Add(this.lblTranslate);
        this.Controls.Add(this.txtValue);
        this.Name = "EditValueForm";
        this.Text = "Edit Value";
        this.Controls.SetChildIndex(this.okButton, 0);
        this.Controls.SetChildIndex(this.cancelButton, 0);
        this.Controls.SetChildIndex(this.divider, 0);
        this.Controls.SetChildIndex(this.txtValue, 0);
        this.Controls.SetChildIndex(this.lblTranslate, 0);
        this.Controls.SetChildIndex(this.txtTranslate, 0);
        this.Controls.SetChildIndex(this.lstValue, 0);
        this.Controls.SetChildIndex(this.btnDelete, 0);
        this.Controls.SetChildIndex(this.btnReplace, 0);
        this.Controls.SetChildIndex(this.btnAdd, 0);
        this.Controls.SetChildIndex(this.lblTitle, 0);
        this.mnuList.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();

    }
    #endregion

    public DataTable GetSourceTable()
    {
        return this.sourceTable;
    }
    public void SetSourceTable(DataTable dt)
    {
        this.sourceTable = dt;
    }

    public DataTable GetRelatedTable()
    {
        return this.relatedTable;
    }
    public void SetRelatedTable(DataTable dt)
    {
        this.relatedTable = dt;
    }
    public string GetTitle()
    {
        return title;
    }
    public void SetTitle(string title)
    {
        this.title = title;
        // For example, title "Color" gives the caption "Color Translate" and the label "Color
        // Translation".
        this.Text = this.title + " Translate";
        lblTitle.Text = this.title + " Translation";
    }

    private void EntryEditorForm3_Load(object sender, EventArgs e)
    {
        // Skips data setup when the form is hosted in the designer.
        if (this.DesignMode)
            return;
        try
        {
            // Throws if SetSourceTable was not called first; the catch below shows the error
            // instead of letting the load fail.
            workTable = sourceTable.Copy();
            deletedNames = new ArrayList();
            // Replace and Delete start disabled because nothing is selected yet;
            // lstValue_SelectedIndexChanged toggles them from then on.
            btnReplace.Enabled = false;
            btnDelete.Enabled = false;
            FillList();
            mnuListEdit.Image = imlIcon.Images["Save"];
            mnuListDelete.Image = imlIcon.Images["Cancel"];
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
    }

    private void mnuList_Opening(object sender, System.ComponentModel.CancelEventArgs e)
    {
        try
        {
            // The Edit and Delete entries are usable only while a row is selected.
            if (lstValue.SelectedItems.Count == 0)
            {
                mnuListEdit.Enabled = false;
                mnuListDelete.Enabled = false;
            }
            else
            {
                mnuListEdit.Enabled = true;
                mnuListDelete.Enabled = true;
            }
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
    }

    private void mnuListEdit_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            // Returning here still runs the finally block, so the cursor is always reset.
            if (lstValue.SelectedItems.Count == 0)
                return;
            ListViewItem item = lstValue.SelectedItems[0];
            ShowData(item);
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

    private void mnuListDelete_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            DeleteValue();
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

    private void lstValue_ItemEnter(object sender, ListItemEventArgs2 e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            if (e.GetListItem() == null)
                return;
            ShowData(e.GetListItem());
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

    private void lstValue_ItemDelete(object sender, ListItemEventArgs2 e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            DeleteValue();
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

    private void lstValue_SelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            if (lstValue.SelectedItems.Count == 0)
            {
                btnReplace.Enabled = false;
                btnDelete.Enabled = false;
            }
            else
            {
                btnReplace.Enabled = true;
                btnDelete.Enabled = true;
            }
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
    }

    private void btnAdd_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            AddValue();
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

    private void btnReplace_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            ReplaceValue();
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
    private void btnDelete_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            DeleteValue();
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

    private void FillList()
    {
        // The empty filter selects every row, and the sort shows rows in fdName order rather than
        // table order.
        DataRow[] rows1 = workTable.Select(string.Empty
            , "fdName ASC");
        try
        {
            lstValue.BeginUpdate();
            foreach (DataRow row in rows1)
            {
                string value = row["fdValue"].ToString();
                ListViewItem item = lstValue.AddRow(false, new string[] { value });
                // Tag holds the DataRow itself, so ShowData, ReplaceValue and DeleteValue reach
                // the row from the list item without a lookup.
                item.Tag = row;
                item.ImageIndex = 0;
            }
        }
        finally
        {
            lstValue.EndUpdate();
        }
    }

    private void ShowData(ListViewItem item)
    {
        // Tag must be the DataRow stored by FillList or AddValue.
        DataRow row1 = (DataRow)item.Tag;
        string value = row1["fdValue"].ToString();
        string translate = row1["fdTranslate"].ToString();
        txtValue.Text = value;
        txtTranslate.Text = translate;
    }


    private void AddValue()
    {
        if (!CheckValue())
            return;
        string value = txtValue.Text;
        if (value.Length == 0)
        {
            AppUtilities.ShowWarning(this, "Please type the value.");
            txtValue.Focus();
            return;
        }
        string translate = txtTranslate.Text;
        string verifyString = string.Empty;
        verifyString += "Add Value '" + value + "' to table ?";
        verifyString += "\r\nVerify !";
        // Cancel leaves both the table and the text boxes unchanged.
        if (DialogResult.Cancel == AppUtilities.ConfirmOkCancel(this, verifyString))
            return;
        // Keeps requesting keys until the key column has no row with that value, so the new row's
        // key is unique within workTable.
        string name = AppUtilities.GenerateUniqueKey(workTable, CalendarControl.ResourceKeyY);
        string filter;
        while (true)
        {
            filter = CalendarControl.ResourceKeyY + "='" + name + "'";
            DataRow[] rows = workTable.Select(filter);
            if (rows.Length == 0)
                break;
            name = AppUtilities.GenerateUniqueKey(workTable, CalendarControl.ResourceKeyY);
        }
        DataRow row1 = workTable.NewRow();
        row1[CalendarControl.ResourceKeyY] = name;
        row1[CalendarControl.ResourceKeyZ] = value;
        row1[CalendarControl.ResourceKeyAA] = translate;
        workTable.Rows.Add(row1);
        ListViewItem item1 = lstValue.AddRow(true, new string[] { value });
        item1.Tag = row1;
        // Inputs are cleared only after a change is made; after a warning or a cancel they keep
        // their text.
        ClearInput();
    }

    private void ReplaceValue()
    {
        if (!CheckValue())
            return;
        if (lstValue.SelectedItems.Count == 0)
            return;
        string value = txtValue.Text;
        if (value.Length == 0)
        {
            AppUtilities.ShowWarning(this, "Please type the value.");
            txtValue.Focus();
            return;
        }
        string translate = txtTranslate.Text;
        ListViewItem item1 = lstValue.SelectedItems[0];
        DataRow row1 = (DataRow)item1.Tag;
        // The old value is read before it is overwritten so the confirmation can show both values.
        string oldValue = row1[CalendarControl.ResourceKeyZ].ToString();
        string verifyString = string.Empty;
        verifyString += "Replace Value '" + oldValue
            + "'\r\n by\r\n '" + value + "'";
        verifyString += "\r\nVerify !";
        if (DialogResult.Cancel == AppUtilities.ConfirmOkCancel(this, verifyString))
            return;
        // Writes straight into the DataRow held in workTable, then refreshes the list item's text
        // to match.
        row1[CalendarControl.ResourceKeyZ] = value;
        row1[CalendarControl.ResourceKeyAA] = translate;
        lstValue.UpdateRow(item1, new string[] { value });
        ClearInput();
    }

    private void DeleteValue()
    {
        if (lstValue.SelectedItems.Count == 0)
            return;
        ListViewItem item1 = lstValue.SelectedItems[0];
        DataRow row1 = (DataRow)item1.Tag;
        string name = row1[CalendarControl.ResourceKeyY].ToString();
        // If RemoveItem returns false, no key is recorded and the inputs keep their text.
        if (!lstValue.RemoveItem(item1, true))
            return;
        // The Contains check keeps each key once, even if the same key is deleted more than once.
        if (!deletedNames.Contains(name))
        {
            deletedNames.Add(name);
        }
        ClearInput();
    }

    private bool CheckValue()
    {
        if (txtValue.Text.Length == 0)
        {
            AppUtilities.ShowWarning("Please type the value.");
            txtValue.Focus();
            return false;
        }
        return true;
    }

    private void ClearInput()
    {
        txtValue.Text = string.Empty;
        txtTranslate.Text = string.Empty;
    }

    protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
    {
        base.OnClosing(e);
    }

    /// <summary>
    /// Merges in three passes: copy work rows into the source, remove source rows missing from the
    /// work table, then clear related rows of deleted keys.
    /// </summary>
    protected override bool Validate()
    {
        // copy new value to table
        for (int i = 0; i < workTable.Rows.Count; i++)
        {
            DataRow row1 = workTable.Rows[i];
            string name = row1[CalendarControl.ResourceKeyY].ToString();
            DataRow row2 = null;
            // A work row with no source match by key is new, so a fresh source row is added before
            // its values are copied.
            DataRow[] rows2 = sourceTable.Select(CalendarControl.ResourceKeyY + "='" + name + "'");
            if (rows2.Length == 0)
            {
                // add row
                row2 = sourceTable.NewRow();
                row2[CalendarControl.ResourceKeyY] = name;
                sourceTable.Rows.Add(row2);
            }
            else
            {
                row2 = rows2[0];
            }
            // ItemArray copies every column by position, which relies on sourceTable keeping the
            // column layout that Copy gave workTable on load.
            row2.ItemArray = row1.ItemArray;
        }

        // del row from table.
        for (int i = sourceTable.Rows.Count - 1; i >= 0; i--)
        {
            // The loop runs backwards so that removing row i does not shift the rows still to be
            // visited.
            DataRow row2 = sourceTable.Rows[i];
            string name = row2[CalendarControl.ResourceKeyY].ToString();
            DataRow[] rows1 = workTable.Select(CalendarControl.ResourceKeyY + "='" + name + "'");
            // A source row whose key no longer appears in workTable is removed.
            if (rows1.Length == 0)
            {
                // del row
                sourceTable.Rows.Remove(row2);
            }
        }
        // del value
        for (int i = 0; i < deletedNames.Count; i++)
        {
            string name = deletedNames[i].ToString();
            string filter = CalendarControl.ResourceKeyY + "='" + name + "'";
            // Every related row with the deleted key is removed, not only the first.
            DataRow[] rows = relatedTable.Select(filter);
            foreach (DataRow row in rows)
            {
                // del translate
                relatedTable.Rows.Remove(row);
            }
        }
        // No pass reports failure; the result is always true.
        return true;
    }
}

/// <summary>
/// Event data carrying a row id, a position and a label; the fields are internal so code in the
/// same assembly sets them directly, and public getters read them.
/// </summary>
internal sealed class EntryInfo : EventArgs
{
    internal int RowId;
    internal int Position;
    internal string Label;

    public EntryInfo()
    {
    }

    public int GetRowId()
    {
        return this.RowId;
    }

    public int GetPosition()
    {
        return this.Position;
    }

    public string GetLabel()
    {
        return this.Label;
    }
}
