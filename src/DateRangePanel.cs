using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

/// <summary>
/// This user control hosts a date range picker and passes its settings through to it.
/// </summary>
public sealed class DateRangePanel : UserControl
{

    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// InitializeComponent must run first because every setter below forwards to SelectFilterPnl,
    /// which it creates.
    /// </summary>
    public DateRangePanel()
    {

        //This call is required by the Windows.Forms Designer.
        InitializeComponent();

        //Add any initialization after the InitializeComponent() call

      SetActive(false);
      // The panel starts inactive with the last-month preset, and both settings are pushed to the
      // picker here, so the picker shows them before any caller sets them.
      SetMode(DateRangeKind.LastMonth);

    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // Only managed components are released when disposing; the base call must still run in
        // both cases.
        if (disposing) {
            if ((components != null)) {
                components.Dispose();
            }
        }
        base.Dispose(disposing);
    }

  #region "Windows Form Designer generated code "

  //NOTE: The following procedure is required by the Windows Form Designer
  //It can be modified using the Windows Form Designer.  
  //Do not modify it using the code editor.
  private void InitializeComponent()
  {
      this.SelectFilterPnl = new DateRangePicker2();
      this.SuspendLayout();
      //
      //SelectFilterPnl
      //
      this.SelectFilterPnl.Dock = System.Windows.Forms.DockStyle.Top;
      this.SelectFilterPnl.Location = new System.Drawing.Point(0, 0);
      this.SelectFilterPnl.Name = EmbeddedStrings.LookupString(-896145933);
      this.SelectFilterPnl.Size = new System.Drawing.Size(400, 44);
      this.SelectFilterPnl.TabIndex = 1;
      this.SelectFilterPnl.SetCaption(EmbeddedStrings.LookupString(-896145941));
      //
      //DateRangePanel
      //
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.SelectFilterPnl);
      this.Name = EmbeddedStrings.LookupString(-896145960);
      this.Size = new System.Drawing.Size(400, 44);
      this.ResumeLayout(false);
  }

    #endregion

    DateRangePicker2 SelectFilterPnl;

    private bool intShowDateRange;

    private string _StoredProceName;

    private DateRangeKind SelectedDateRangeOption;

    private System.Nullable<DateTime> CustomDateRangeStart;
    private System.Nullable<DateTime> CustomDateRangeEnd;

    /// <summary>
    /// Identifies if the panel is active.
    /// </summary>
    /// <returns></returns>
    public bool IsActive()
    {
        return intShowDateRange;
    }

    /// <summary>
    /// Set whether the panel is active; passed to the picker's check boxes.
    /// </summary>
    /// <param name="Value">True to activate, False otherwise.</param>
    public void SetActive(bool Value)
    {
        intShowDateRange = Value;
        // The active flag only decides whether the picker shows its check boxes.
        SelectFilterPnl.SetShowCheckBoxes(intShowDateRange);
    }

    /// <summary>
    /// Identifies the caption shown by the picker.
    /// </summary>
    /// <returns></returns>
    public string Label()
    {
        return _StoredProceName;
    }

    /// <summary>
    /// Set the caption shown by the picker.
    /// </summary>
    /// <param name="Value"></param>
    public void SetLabel(string Value)
    {
        _StoredProceName = Value;
        // The caption is kept here so Label returns it without asking the picker; the designer's
        // caption is not stored, so Label returns null until SetLabel is called.
        SelectFilterPnl.SetCaption(_StoredProceName);
    }

    /// <summary>
    /// Identifies the selected date range option
    /// </summary>
    /// <returns>Selected date range option</returns>
    public DateRangeKind Mode()
    {
        return SelectedDateRangeOption;
    }

    /// <summary>
    /// Set the required date range option.
    /// </summary>
    /// <param name="Value">Required date range option.</param>
    public void SetMode(DateRangeKind Value)
    {
        SelectedDateRangeOption = Value;
        SelectFilterPnl.SetMode(SelectedDateRangeOption);
    }

    /// <summary>
    /// Identifies the required start date for a custom date range.
    /// </summary>
    /// <returns>Start date for a custom date range.</returns>
    internal System.Nullable<DateTime> StartDate()
    {
        // The start date is always reread from the picker, so edits made in the picker win over
        // the last value passed to SetStartDate.
        CustomDateRangeStart = SelectFilterPnl.GetStartDate();
        return CustomDateRangeStart;
    }

    /// <summary>
    /// Set the required start date for a custom date range.
    /// </summary>
    /// <param name="Value">Start date for a custom date range.</param>
    internal void SetStartDate(System.Nullable<DateTime> Value)
    {
        // Null is passed on to the picker unchanged, and no check is made that start falls before
        // end.
        CustomDateRangeStart = Value;
        SelectFilterPnl.SetStartDate(CustomDateRangeStart);
    }

    /// <summary>
    /// Identifies the required end date for a custom date range.
    /// </summary>
    /// <returns>End date for a custom date range.</returns>
    internal System.Nullable<DateTime> EndDate()
    {
        // Like StartDate, this reads the picker each time and overwrites the stored end date.
        CustomDateRangeEnd = SelectFilterPnl.GetEndDate();
        return CustomDateRangeEnd;
    }

    /// <summary>
    /// Set the required end date for a custom date range.
    /// </summary>
    /// <param name="Value">End date for a custom date range.</param>
    internal void SetEndDate(System.Nullable<DateTime> Value)
    {
        CustomDateRangeEnd = Value;
        SelectFilterPnl.SetEndDate(CustomDateRangeEnd);
    }

}
