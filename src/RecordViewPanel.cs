/*
 * Shows the first row of a DataTable as read-only text inside a bordered panel and lets the user
 * change it through EntryEditorDialog. SetRecordTable stores the table and calls DataBind, which
 * copies the five columns named by the static fields into the display controls. The toolbar edit
 * button runs PropertyClick and then EditData, which trims the table to one row, passes that row's
 * values to the dialog, writes them back on OK and rebinds. EditData and DataBind each add an
 * empty row when the table has none.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

internal sealed class RecordViewPanel : System.Windows.Forms.UserControl
{
    #region 환경변수
    /// <summary>
    /// These are the column names the panel reads and writes; the table passed in must contain all
    /// five, or the row indexers throw.
    /// </summary>
    internal readonly static string TitleColumnName = "StartupMileage";
    internal readonly static string SubtitleColumnName = "EndMileage";
    internal readonly static string FirstValueColumnName = "Liter";
    internal readonly static string SecondValueColumnName = "ConsumptionRate";
    internal readonly static string NotesColumnName = "Remark";
    #endregion

    #region 구성자
    /// <summary>
    /// 생성자
    /// </summary>
    public RecordViewPanel()
    {
        InitializeComponent();

        _panelSeperator.Height = 4;
        _panelSeperator.Dock = DockStyle.Top;

        _treeView.Dock = DockStyle.Fill;

        // Docked controls are laid out from the back of the z-order forward, so _panelReadonly,
        // brought to the front last, fills only the space left below the toolbar.
        _toolbar.BringToFront();
        _panelReadonly.BringToFront();

        _toolbar.Dock = DockStyle.Top;
        _panelReadonly.Dock = DockStyle.Fill;

        // The display fields are read-only, so their text changes only through DataBind and
        // ClearFields.
        _pnEToIn.GetTextBox().ReadOnly = true;
        _pnEToInL.GetTextBox().ReadOnly = true;

        _pnConsumptionV.ReadOnly = true;
        _pnConsumptionRateL.ReadOnly = true;
        _pnRemarkV.ReadOnly = true;


        _pnEToIn.GetTextBox().BackColor = Color.AliceBlue;
        _pnEToInL.GetTextBox().BackColor = Color.AliceBlue;

        _pnConsumptionV.BackColor = Color.AliceBlue;
        _pnConsumptionRateL.BackColor = Color.AliceBlue;

        _pnRemarkV.BackColor = Color.AliceBlue;


        _pnConsumptionV.TextAlign = HorizontalAlignment.Right;
        _pnConsumptionRateL.TextAlign = HorizontalAlignment.Right;

        _btnEdit.Click += this.PropertyClick;

        Load += this.InitialLoad;

        // The remark label and box are hidden, although DataBind still fills the box.
        _pnRemark.Visible = false;
        _pnRemarkV.Visible = false;
    }
    #endregion

    #region 공개메서드
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (this._components != null)
            {
                this._components.Dispose();
            }
        }

        base.Dispose(disposing);
    }

    public System.Data.DataTable GetRecordTable()
    {
        // Returns the panel's own table instance, including any rows that EditData and DataBind
        // have added or removed.
        return _gridDataTable;
    }

    public void SetRecordTable(System.Data.DataTable dt)
    {
        _gridDataTable = dt;

        // A null table makes DataBind return at once, so the fields keep their previous text.
        this.DataBind();
    }

    #endregion

    #region 이벤트

    private void InitialLoad(object s, EventArgs e)
    {
        // Skips the image lookup inside the designer.
        if (this.DesignMode == true)
        {
            return;
        }

        try
        {
            // Replaces the edit button's resource image with the ImageList entry that
            // InitializeComponent keys as "edit".
            _btnEdit.Image = this._imageFiles.Images["edit"];
        }
        catch (System.Exception k)
        {
            AppUtilities.ShowError(this, k);
        }

    }

    /// <summary>
    /// 에디터 버튼 클릭 이벤트
    /// </summary>
    private void PropertyClick(object s, EventArgs e)
    {
        try
        {
            // The wait cursor covers the whole modal edit, and finally restores it even when the
            // dialog or the row writes throw.
            this.Cursor = Cursors.WaitCursor;

            this.EditData();
        }
        catch (System.Exception k)
        {
            AppUtilities.ShowError(this, k);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// 에디터 호출(창)
    /// </summary>
    private void EditData()
    {
        // A new dialog is created for each click and disposed in the finally block below.
        EntryEditorDialog _editor = new EntryEditorDialog();

        try
        {
            //
            // 데이터 테이블이 비어있고, 행이 하나이므로
            //

            DataRow selectedRow = null;
            int cnt = _gridDataTable.Rows.Count;


            // An empty table gets a fresh row, so the editor always has a row to work on.
            if (cnt == 0)
            {
                selectedRow = _gridDataTable.NewRow();
                _gridDataTable.Rows.Add(selectedRow);
            }
            else
            {
                try
                {
                    // Removes rows from the last index down to index 1 and keeps row 0; with 3
                    // rows it removes index 2 and then index 1. Counting downward keeps the lower
                    // indexes valid while rows are removed. Any exception here is swallowed, and
                    // row 0 is still used.
                    if (1 < cnt)
                    {
                        //
                        // 행이 많아서... 일단 먼저 행을 줄인다.
                        //

                        for (int i = cnt - 1; 0 < i; i--)
                        {
                            DataRow removerow = _gridDataTable.Rows[i];
                            _gridDataTable.Rows.Remove(removerow);
                        }
                    }

                }
                catch
                {
                }

                selectedRow = _gridDataTable.Rows[0];
            }

            //
            // get current values
            //
            string start = selectedRow[TitleColumnName].ToString();
            string end = selectedRow[SubtitleColumnName].ToString();
            string consumption = selectedRow[FirstValueColumnName].ToString();
            string consumptionRate = selectedRow[SecondValueColumnName].ToString();
            string remark = selectedRow[NotesColumnName].ToString();

            // Values reach the dialog as strings; a DBNull cell becomes an empty string through
            // ToString, and the amount setters ignore it because it does not parse.
            _editor.SetTitle(start);
            _editor.SetSubtitle(end);
            _editor.SetAmountText(consumption);
            _editor.SetRateText(consumptionRate);
            _editor.SetNotes(remark);


            // On Cancel the method returns before the rebind below; the finally block still
            // disposes the dialog, and a row added above for an empty table stays in the table.
            if (System.Windows.Forms.DialogResult.Cancel == _editor.ShowDialog(this))
            {
                return;
            }

            start = _editor.GetTitle();
            end = _editor.GetSubtitle();
            consumption = _editor.GetAmountText();
            consumptionRate = _editor.GetRateText();
            remark = _editor.GetNotes();

            // Writes the dialog's strings back into row 0; an amount left empty in the editor
            // comes back as an empty string.
            selectedRow[TitleColumnName] = start;
            selectedRow[SubtitleColumnName] = end;
            selectedRow[FirstValueColumnName] = consumption;
            selectedRow[SecondValueColumnName] = consumptionRate;
            selectedRow[NotesColumnName] = remark;
        }
        finally
        {
            _editor.Dispose();
        }

        // The rebind runs only after OK, so the read-only fields show the saved values.
        this.DataBind();
    }

    /// <summary>
    /// 데이터바인드
    /// </summary>
    private void DataBind()
    {
        // Nothing is shown until a table has been set.
        if (_gridDataTable == null)
        {
            return;
        }

        DataRow selectedRow = null;

        if (_gridDataTable.Rows.Count == 0)
        {
            selectedRow = _gridDataTable.NewRow();
            _gridDataTable.Rows.Add(selectedRow);
        }

        //
        // now row is exist.
        //

        selectedRow = _gridDataTable.Rows[0];

        // Always displays row 0, whatever other rows the table holds.
        string start = selectedRow[TitleColumnName].ToString();
        string end = selectedRow[SubtitleColumnName].ToString();
        string consumption = selectedRow[FirstValueColumnName].ToString();
        string consumptionRate = selectedRow[SecondValueColumnName].ToString();
        string remark = selectedRow[NotesColumnName].ToString();

        _pnEToIn.Text = start;
        _pnEToInL.Text = end;

        _pnConsumptionV.Text = consumption;
        _pnConsumptionRateL.Text = consumptionRate;

        _pnRemarkV.Text = remark;
    }


    /// <summary>
    /// Clears only the displayed text; the table and its rows stay unchanged, and the next DataBind
    /// refills the fields.
    /// </summary>
    internal void ClearFields()
    {
        _pnEToIn.Text = string.Empty;
        _pnEToInL.Text = string.Empty;
        _pnConsumptionV.Text = string.Empty;
        _pnConsumptionRateL.Text = string.Empty;
        _pnRemarkV.Text = string.Empty;
    }
    #endregion


    #region UI
    private void InitializeComponent()
    {
        _components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecordViewPanel));
        _imageFiles = new System.Windows.Forms.ImageList(this._components);
        _treeView = new BorderPanel();
        _panelReadonly = new System.Windows.Forms.Panel();
        _pnFromMileage = new System.Windows.Forms.Label();
        _pnToMileage = new System.Windows.Forms.Label();
        _pnFToInV = new System.Windows.Forms.Label();
        _pnFromMileageV = new System.Windows.Forms.Label();
        _pnRemarkV = new System.Windows.Forms.TextBox();
        _pnRemark = new System.Windows.Forms.Label();
        _pnEToInL = new LabeledTextBox();
        _pnEToIn = new LabeledTextBox();
        _pnConsumptionV = new System.Windows.Forms.TextBox();
        _pnConsumptionRateL = new System.Windows.Forms.TextBox();
        _toolbar = new System.Windows.Forms.ToolStrip();
        _lblToolbarEdit = new System.Windows.Forms.ToolStripSeparator();
        _lbltoolbarDocDate = new System.Windows.Forms.ToolStripLabel();
        _lblToolbarItemInfo = new System.Windows.Forms.ToolStripSeparator();
        _btnEdit = new System.Windows.Forms.ToolStripButton();
        _panelSeperator = new System.Windows.Forms.Panel();
        _treeView.SuspendLayout();
        _panelReadonly.SuspendLayout();
        _toolbar.SuspendLayout();
        SuspendLayout();
        // 
        // imageFiles
        // 
        _imageFiles.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("$this.ImageStream");
        _imageFiles.TransparentColor = System.Drawing.Color.Transparent;
        _imageFiles.Images.SetKeyName(0, "edit");
        // 
        // treeView
        // 
        _treeView.SetBorderColor(System.Drawing.Color.LightSlateGray);
        _treeView.Controls.Add(_panelReadonly);
        _treeView.Controls.Add(_toolbar);
        _treeView.Location = new System.Drawing.Point(4, 20);
        _treeView.Name = "_treeView";
        _treeView.Size = new System.Drawing.Size(204, 292);
        _treeView.TabIndex = 1;
        // 
        // _panelReadonly
        // 
        _panelReadonly.Controls.Add(_pnFromMileage);
        _panelReadonly.Controls.Add(_pnToMileage);
        _panelReadonly.Controls.Add(_pnFToInV);
        _panelReadonly.Controls.Add(_pnFromMileageV);
        _panelReadonly.Controls.Add(_pnRemarkV);
        _panelReadonly.Controls.Add(_pnRemark);
        _panelReadonly.Controls.Add(_pnEToInL);
        _panelReadonly.Controls.Add(_pnEToIn);
        _panelReadonly.Controls.Add(_pnConsumptionV);
        _panelReadonly.Controls.Add(_pnConsumptionRateL);
        _panelReadonly.Location = new System.Drawing.Point(2, 32);
        _panelReadonly.Name = "_panelReadonly";
        _panelReadonly.Size = new System.Drawing.Size(198, 260);
        _panelReadonly.TabIndex = 1;
        // 
        // _pnFromMileage
        // 
        _pnFromMileage.Location = new System.Drawing.Point(140, 116);
        _pnFromMileage.Name = "_pnFromMileage";
        _pnFromMileage.Size = new System.Drawing.Size(28, 19);
        _pnFromMileage.TabIndex = 7;
        _pnFromMileage.Text = "L";
        _pnFromMileage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // _pnToMileage
        // 
        _pnToMileage.Location = new System.Drawing.Point(92, 92);
        _pnToMileage.Name = "_pnToMileage";
        _pnToMileage.Size = new System.Drawing.Size(88, 24);
        _pnToMileage.TabIndex = 5;
        _pnToMileage.Text = "toMileage";
        _pnToMileage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // _pnFToInV
        // 
        _pnFToInV.Location = new System.Drawing.Point(12, 92);
        _pnFToInV.Name = "_pnFToInV";
        _pnFToInV.Size = new System.Drawing.Size(72, 24);
        _pnFToInV.TabIndex = 2;
        _pnFToInV.Text = "fromMileage";
        _pnFToInV.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // _pnFromMileageV
        // 
        _pnFromMileageV.Location = new System.Drawing.Point(60, 116);
        _pnFromMileageV.Name = "_pnFromMileageV";
        _pnFromMileageV.Size = new System.Drawing.Size(28, 19);
        _pnFromMileageV.TabIndex = 4;
        _pnFromMileageV.Text = "KM";
        _pnFromMileageV.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // _pnRemarkV
        // 
        _pnRemarkV.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        _pnRemarkV.Location = new System.Drawing.Point(8, 160);
        _pnRemarkV.Multiline = true;
        _pnRemarkV.Name = "_pnRemarkV";
        _pnRemarkV.ScrollBars = System.Windows.Forms.ScrollBars.Both;
        _pnRemarkV.Size = new System.Drawing.Size(182, 92);
        _pnRemarkV.TabIndex = 9;
        // 
        // _pnRemark
        // 
        _pnRemark.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        _pnRemark.Location = new System.Drawing.Point(8, 136);
        _pnRemark.Name = "_pnRemark";
        _pnRemark.Size = new System.Drawing.Size(182, 24);
        _pnRemark.TabIndex = 8;
        _pnRemark.Text = "remark";
        _pnRemark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // _pnEToInL
        // 
        _pnEToInL.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        _pnEToInL.SetLabelText("yyyy-MM-dd HH:mm");
        _pnEToInL.Location = new System.Drawing.Point(9, 48);
        _pnEToInL.Name = "_pnEToInL";
        _pnEToInL.Size = new System.Drawing.Size(181, 43);
        _pnEToInL.TabIndex = 1;
        // 
        // _pnEToIn
        // 
        _pnEToIn.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        _pnEToIn.SetLabelText("yyyy-MM-dd HH:mm");
        _pnEToIn.Location = new System.Drawing.Point(8, 4);
        _pnEToIn.Name = "_pnEToIn";
        _pnEToIn.Size = new System.Drawing.Size(182, 43);
        _pnEToIn.TabIndex = 0;
        // 
        // _pnConsumptionV
        // 
        _pnConsumptionV.Location = new System.Drawing.Point(12, 116);
        _pnConsumptionV.Name = "_pnConsumptionV";
        _pnConsumptionV.Size = new System.Drawing.Size(44, 19);
        _pnConsumptionV.TabIndex = 3;
        // 
        // _pnConsumptionRateL
        // 
        _pnConsumptionRateL.Location = new System.Drawing.Point(92, 116);
        _pnConsumptionRateL.Name = "_pnConsumptionRateL";
        _pnConsumptionRateL.Size = new System.Drawing.Size(44, 19);
        _pnConsumptionRateL.TabIndex = 6;
        // 
        // _toolbar
        // 
        _toolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        _toolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { _lblToolbarEdit, _lbltoolbarDocDate, _lblToolbarItemInfo, _btnEdit });
        _toolbar.Location = new System.Drawing.Point(0, 0);
        _toolbar.Name = "_toolbar";
        _toolbar.Size = new System.Drawing.Size(204, 25);
        _toolbar.TabIndex = 0;
        _toolbar.Text = "_toolbar";
        // 
        // _lblToolbarEdit
        // 
        _lblToolbarEdit.Name = "_lblToolbarEdit";
        _lblToolbarEdit.Size = new System.Drawing.Size(6, 25);
        // 
        // _lbltoolbarDocDate
        // 
        _lbltoolbarDocDate.Name = "_lbltoolbarDocDate";
        _lbltoolbarDocDate.Size = new System.Drawing.Size(58, 22);
        _lbltoolbarDocDate.Text = "hr.DOCDate";
        // 
        // _lblToolbarItemInfo
        // 
        _lblToolbarItemInfo.Name = "_lblToolbarItemInfo";
        _lblToolbarItemInfo.Size = new System.Drawing.Size(6, 25);
        // 
        // _btnEdit
        // 
        _btnEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        _btnEdit.Image = (System.Drawing.Image)resources.GetObject("$this.Edit.Image");
        _btnEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
        _btnEdit.Name = "_btnEdit";
        _btnEdit.Size = new System.Drawing.Size(23, 22);
        _btnEdit.Text = "Key Property";
        // 
        // _panelSeperator
        // 
        _panelSeperator.Location = new System.Drawing.Point(8, 4);
        _panelSeperator.Name = "_panelSeperator";
        _panelSeperator.Size = new System.Drawing.Size(200, 8);
        _panelSeperator.TabIndex = 0;
        // 
        // TreeViewComponent
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        Controls.Add(_treeView);
        Controls.Add(_panelSeperator);
        Name = "TreeViewComponent";
        Size = new System.Drawing.Size(214, 322);
        _treeView.ResumeLayout(false);
        _treeView.PerformLayout();
        _panelReadonly.ResumeLayout(false);
        _panelReadonly.PerformLayout();
        _toolbar.ResumeLayout(false);
        _toolbar.PerformLayout();
        ResumeLayout(false);
    }

    private System.ComponentModel.IContainer _components;
    private System.Windows.Forms.ImageList _imageFiles;
    private BorderPanel _treeView;
    private System.Windows.Forms.Panel _panelReadonly;
    private System.Windows.Forms.ToolStrip _toolbar;
    private System.Windows.Forms.ToolStripSeparator _lblToolbarEdit;
    private System.Windows.Forms.ToolStripLabel _lbltoolbarDocDate;
    private System.Windows.Forms.ToolStripSeparator _lblToolbarItemInfo;
    private System.Windows.Forms.ToolStripButton _btnEdit;
    private System.Windows.Forms.Panel _panelSeperator;
    private System.Windows.Forms.Label _pnFromMileage;
    private System.Windows.Forms.Label _pnToMileage;
    private System.Windows.Forms.Label _pnFToInV;
    private System.Windows.Forms.Label _pnFromMileageV;
    private System.Windows.Forms.TextBox _pnRemarkV;
    private System.Windows.Forms.Label _pnRemark;
    private LabeledTextBox _pnEToInL;
    private LabeledTextBox _pnEToIn;
    private System.Windows.Forms.TextBox _pnConsumptionV;
    private System.Windows.Forms.TextBox _pnConsumptionRateL;
    /// <summary>
    /// Holds the table supplied by SetRecordTable; it is null until then, and EditData and DataBind
    /// change its rows in place.
    /// </summary>
    private System.Data.DataTable _gridDataTable;
    #endregion
}
