/*
 * Edits one entry in an OK/Cancel dialog that has two labeled text fields, two numeric amount
 * controls and a multiline note box. Callers load values with the Set methods before showing the
 * dialog and read them back with the Get methods after it closes. Each Get or Set also caches the
 * value in one of the private string fields. When the first amount control passes validation,
 * mycalc derives the second amount from it, and it asks before replacing a value that is already
 * there.
 */
using System;
using System.Windows.Forms;

public sealed class EntryEditorDialog : OkCancelDialog
{
    #region 클래스변수
    string _start;
    string _end;
    string _fromMileage;
    string _toMileage;
    string _remark;
    #endregion

    #region 구성자

    /// <summary>
    /// 생성자
    /// </summary>
    public EntryEditorDialog()
    {
        InitializeComponent();

        // Clears any default button, so pressing Enter does not click a button through
        // AcceptButton.
        AcceptButton = null;

        // Recalculation runs only after the first amount control has lost focus and passed
        // validation, not on each keystroke.
        _edit_mileage_after.Validated += mycalc;
    }
    #endregion

    #region 속성

    internal string GetTitle()
    {
        // GetTitle reads _edit_end and GetSubtitle reads _edit_startup; the matching Set methods
        // write the same controls, so each value round-trips unchanged.
        _start = _edit_end.Text;

        return _start;
    }

    internal void SetTitle(string value)
    {
        _start = value;
        _edit_end.Text = _start;
    }

    internal string GetSubtitle()
    {
        _end = _edit_startup.Text;

        return _end;
    }

    internal void SetSubtitle(string value)
    {
        _end = value;
        _edit_startup.Text = _end;
    }

    internal string GetAmountText()
    {
        _fromMileage = string.Empty;

        decimal? val = _edit_mileage_after.Value;

        if (val != null)
        {
            // The format "0.##" drops trailing zeros and keeps at most two decimals, so 12.0 gives
            // "12" and 12.5 gives "12.5"; an empty control returns an empty string.
            _fromMileage = _edit_mileage_after.Value.Value.ToString("0.##");
        }

        return _fromMileage;
    }

    internal void SetAmountText(string value)
    {
        _fromMileage = value;

        try
        {
            decimal d = 0;

            // Text that does not parse, including an empty string, leaves the control's current
            // value unchanged.
            if (decimal.TryParse(_fromMileage, out d) == true)
            {
                _edit_mileage_after.Value = d;
            }
        }
        catch
        {
        }
    }

    internal string GetRateText()
    {
        _toMileage = string.Empty;

        decimal? val = _edit_consumption_liter.Value;

        if (val != null)
        {
            _toMileage = _edit_consumption_liter.Value.Value.ToString("0.##");
        }

        return _toMileage;
    }

    internal void SetRateText(string value)
    {
        _toMileage = value;

        try
        {
            decimal d = 0;

            if (decimal.TryParse(_toMileage, out d) == true)
            {
                _edit_consumption_liter.Value = d;
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// 비고
    /// </summary>
    internal string GetNotes()
    {
        _remark = _edit_remark.Text;

        return _remark;
    }

    internal void SetNotes(string value)
    {
        _remark = value;

        _edit_remark.Text = _remark;
    }
    #endregion

    #region 이벤트

    /// <summary>
    /// 자동계산 이벤트
    /// </summary>
    private void mycalc(object s, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            // Without a first amount there is nothing to derive from, so the second amount is left
            // untouched.
            if (_edit_mileage_after.Value == null)
            {
                return;
            }

            if (_edit_consumption_liter.Value != null)
            {
                // Choosing Cancel keeps the existing second amount.
                DialogResult r = AppUtilities.ConfirmOkCancel(this, "Consumption of value exists. Would you like to override existing value ?");

                if (r == DialogResult.Cancel)
                {
                    return;
                }
            }

            // Divides the first amount by 100, squares it and scales by 22; for 150 this gives 1.5
            // × 1.5 × 22 = 49.5.
            decimal val = _edit_mileage_after.Value.Value / 100 * (_edit_mileage_after.Value.Value / 100) * 22;

            _edit_consumption_liter.Value = val;
        }
        catch (Exception k)
        {
            AppUtilities.ShowError(this, k);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }
    #endregion

    #region UI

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


    /// <summary>
    /// The decimal parts {9999, 0, 0, 65536} set a scale of 1 in the flags word, so both amount
    /// controls range from 0 to 999.9 with one decimal place.
    /// </summary>
    private void InitializeComponent()
    {
        _edit_remark = new TextBox();
        _lbl_remark = new Label();
        _edit_startup = new LabeledTextBox();
        _edit_end = new LabeledTextBox();
        _edit_mileage_before = new Label();
        _lbl_fromMileage = new Label();
        _lbl_toMileage = new Label();
        _edit_mileage_after = new AmountUpDown();
        _lbl_consumption_rate = new Label();
        _edit_consumption_liter = new AmountUpDown();
        SuspendLayout();
        // 
        // botPanel
        // 
        cancelButton.Location = new System.Drawing.Point(128, 232);
        cancelButton.TabIndex = 12;
        // 
        // _btnCancel
        // 
        okButton.Location = new System.Drawing.Point(8, 232);
        okButton.TabIndex = 11;
        // 
        // botLine
        // 
        divider.Location = new System.Drawing.Point(4, 224);
        divider.Size = new System.Drawing.Size(208, 2);
        divider.TabIndex = 10;
        // 
        // eidtRemark
        // 
        _edit_remark.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        _edit_remark.Location = new System.Drawing.Point(8, 160);
        _edit_remark.Multiline = true;
        _edit_remark.Name = "_edit_remark";
        _edit_remark.ScrollBars = ScrollBars.Both;
        _edit_remark.Size = new System.Drawing.Size(200, 56);
        _edit_remark.TabIndex = 9;
        // 
        // lblRemark
        // 
        _lbl_remark.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        _lbl_remark.Location = new System.Drawing.Point(8, 136);
        _lbl_remark.Name = "_lbl_remark";
        _lbl_remark.Size = new System.Drawing.Size(200, 24);
        _lbl_remark.TabIndex = 8;
        _lbl_remark.Text = "remark";
        _lbl_remark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // editOpenTime
        // 
        _edit_startup.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        _edit_startup.SetLabelText("yyyy-MM-dd HH:mm");
        _edit_startup.Location = new System.Drawing.Point(9, 48);
        _edit_startup.Name = "_edit_startup";
        _edit_startup.Size = new System.Drawing.Size(199, 43);
        _edit_startup.TabIndex = 1;
        // 
        // editCloseTime
        // 
        _edit_end.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        _edit_end.SetLabelText("yyyy-MM-dd HH:mm");
        _edit_end.Location = new System.Drawing.Point(8, 4);
        _edit_end.Name = "_edit_end";
        _edit_end.Size = new System.Drawing.Size(200, 43);
        _edit_end.TabIndex = 0;
        // 
        // editMileageBefore
        // 
        _edit_mileage_before.Location = new System.Drawing.Point(80, 116);
        _edit_mileage_before.Name = "_edit_mileage_before";
        _edit_mileage_before.Size = new System.Drawing.Size(28, 19);
        _edit_mileage_before.TabIndex = 4;
        _edit_mileage_before.Text = "KM";
        _edit_mileage_before.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // lblMileageBefore
        // 
        _lbl_fromMileage.Location = new System.Drawing.Point(8, 92);
        _lbl_fromMileage.Name = "_lbl_fromMileage";
        _lbl_fromMileage.Size = new System.Drawing.Size(72, 24);
        _lbl_fromMileage.TabIndex = 2;
        _lbl_fromMileage.Text = "fromMileage";
        _lbl_fromMileage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // lblMileageAfter
        // 
        _lbl_toMileage.Location = new System.Drawing.Point(108, 92);
        _lbl_toMileage.Name = "_lbl_toMileage";
        _lbl_toMileage.Size = new System.Drawing.Size(96, 24);
        _lbl_toMileage.TabIndex = 5;
        _lbl_toMileage.Text = "toMileage";
        _lbl_toMileage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // editMileageAfter
        // 
        _edit_mileage_after.DecimalPlaces = 1;
        _edit_mileage_after.ImeMode = ImeMode.Disable;
        _edit_mileage_after.Location = new System.Drawing.Point(8, 116);
        _edit_mileage_after.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            65536});
        _edit_mileage_after.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
        _edit_mileage_after.Name = "_edit_mileage_after";
        _edit_mileage_after.Size = new System.Drawing.Size(68, 19);
        _edit_mileage_after.TabIndex = 3;
        _edit_mileage_after.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // lblConsumptionRate
        // 
        _lbl_consumption_rate.Location = new System.Drawing.Point(180, 116);
        _lbl_consumption_rate.Name = "_lbl_consumption_rate";
        _lbl_consumption_rate.Size = new System.Drawing.Size(28, 19);
        _lbl_consumption_rate.TabIndex = 7;
        _lbl_consumption_rate.Text = "L";
        _lbl_consumption_rate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // editConsumptionRate
        // 
        _edit_consumption_liter.DecimalPlaces = 1;
        _edit_consumption_liter.ImeMode = ImeMode.Disable;
        _edit_consumption_liter.Location = new System.Drawing.Point(108, 116);
        _edit_consumption_liter.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            65536});
        _edit_consumption_liter.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
        _edit_consumption_liter.Name = "_edit_consumption_liter";
        _edit_consumption_liter.Size = new System.Drawing.Size(68, 19);
        _edit_consumption_liter.TabIndex = 6;
        _edit_consumption_liter.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // dlgMaintenanceEdit
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(216, 268);
        Controls.Add(_edit_consumption_liter);
        Controls.Add(_lbl_consumption_rate);
        Controls.Add(_edit_mileage_after);
        Controls.Add(_lbl_toMileage);
        Controls.Add(_lbl_fromMileage);
        Controls.Add(_edit_mileage_before);
        Controls.Add(_edit_remark);
        Controls.Add(_lbl_remark);
        Controls.Add(_edit_startup);
        Controls.Add(_edit_end);
        Name = "dlgMaintenanceEdit";
        Text = "Maintenance Editor";
        Controls.SetChildIndex(okButton, 0);
        Controls.SetChildIndex(cancelButton, 0);
        Controls.SetChildIndex(divider, 0);
        Controls.SetChildIndex(_edit_end, 0);
        Controls.SetChildIndex(_edit_startup, 0);
        Controls.SetChildIndex(_lbl_remark, 0);
        Controls.SetChildIndex(_edit_remark, 0);
        Controls.SetChildIndex(_edit_mileage_before, 0);
        Controls.SetChildIndex(_lbl_fromMileage, 0);
        Controls.SetChildIndex(_lbl_toMileage, 0);
        Controls.SetChildIndex(_edit_mileage_after, 0);
        Controls.SetChildIndex(_lbl_consumption_rate, 0);
        Controls.SetChildIndex(_edit_consumption_liter, 0);
        ResumeLayout(false);
        PerformLayout();

    }

    private System.ComponentModel.IContainer components;
    private TextBox _edit_remark;
    private Label _lbl_remark;
    private LabeledTextBox _edit_startup;
    private LabeledTextBox _edit_end;
    private Label _edit_mileage_before;
    private Label _lbl_fromMileage;
    private Label _lbl_toMileage;
    private AmountUpDown _edit_mileage_after;
    private Label _lbl_consumption_rate;
    private AmountUpDown _edit_consumption_liter;
    #endregion
}
