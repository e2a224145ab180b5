/// <summary>
/// A caption label sits above two date pickers with a separator label between them, and callers
/// read and write a date range through them. In Range mode the start and end pickers share the
/// width. In any other mode the start picker takes the full width and also supplies the end date.
/// The getters read the pickers live. When checkboxes are shown, an unchecked picker yields null.
/// Resizing re-runs the layout.
/// </summary>
internal sealed class DateRangePicker2 : System.Windows.Forms.UserControl {

  System.ComponentModel.IContainer components;

  CustomDatePicker startPicker = null;

  CustomDatePicker endPicker = null;

  System.Windows.Forms.Label captionLabel = null;

  System.Windows.Forms.Label separatorLabel = null;

  bool showCheckBoxes;

  string caption;

  DateRangeKind mode;

  System.DateTime? startDate;

  System.DateTime? endDate;

  public DateRangePicker2() {

    this.InitializeComponent();

    // Setting the caption through SetCaption keeps the caption field and the label text in step.
    this.SetCaption(EmbeddedStrings.LookupString(-896223817));
    // This turns off the checkboxes that InitializeComponent enabled and picks the matching custom
    // format for both pickers.
    this.SetShowCheckBoxes(false);

    this.mode = DateRangeKind.Range;

    // Both start unchecked, so turning checkboxes on later makes both dates read as null until a
    // value is set or a box is ticked.
    this.startPicker.Checked = false;
    this.endPicker.Checked = false;

    this.Resize += this.HandleResize;

  }

  protected override void Dispose(bool disposing) {

    if (disposing && this.components != null) {
      this.components.Dispose();
    }

    base.Dispose(disposing);

  }

  private void InitializeComponent() {

    this.startPicker = new CustomDatePicker();
    this.endPicker = new CustomDatePicker();
    this.captionLabel = new System.Windows.Forms.Label();
    this.separatorLabel = new System.Windows.Forms.Label();
    this.SuspendLayout();
    this.startPicker.Location = new System.Drawing.Point(0, 24);
    this.startPicker.Name = EmbeddedStrings.LookupString(-896227989);
    this.startPicker.ShowCheckBox = true;
    this.startPicker.Size = new System.Drawing.Size(188, 19);
    this.startPicker.TabIndex = 1;
    this.endPicker.Location = new System.Drawing.Point(212, 24);
    this.endPicker.Name = EmbeddedStrings.LookupString(-896228031);
    this.endPicker.ShowCheckBox = true;
    this.endPicker.Size = new System.Drawing.Size(188, 19);
    this.endPicker.TabIndex = 3;
    this.captionLabel.Dock = System.Windows.Forms.DockStyle.Top;
    this.captionLabel.Location = new System.Drawing.Point(0, 0);
    this.captionLabel.Name = EmbeddedStrings.LookupString(-896228039);
    this.captionLabel.Size = new System.Drawing.Size(400, 24);
    this.captionLabel.TabIndex = 0;
    this.captionLabel.Text = EmbeddedStrings.LookupString(-896223817);
    this.captionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
    this.separatorLabel.Location = new System.Drawing.Point(188, 24);
    this.separatorLabel.Name = EmbeddedStrings.LookupString(-896228052);
    this.separatorLabel.Size = new System.Drawing.Size(24, 19);
    this.separatorLabel.TabIndex = 2;
    this.separatorLabel.Text = EmbeddedStrings.LookupString(-896228093);
    this.separatorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.Controls.Add(this.startPicker);
    this.Controls.Add(this.endPicker);
    this.Controls.Add(this.separatorLabel);
    this.Controls.Add(this.captionLabel);
    this.Name = EmbeddedStrings.LookupString(-896228086);
    this.Size = new System.Drawing.Size(400, 44);
    this.ResumeLayout(false);

  }

  // チェックボックスの表示・非表示の状態を返す.
  public bool GetShowCheckBoxes() {
    return this.showCheckBoxes;
  }
  
  /// <summary>
  /// Checkbox visibility and the custom format always change together, with one format string for
  /// each state.
  /// </summary>
  public void SetShowCheckBoxes(bool value) {

    this.showCheckBoxes = value;

    this.startPicker.ShowCheckBox = this.showCheckBoxes;
    this.endPicker.ShowCheckBox = this.showCheckBoxes;

    if(this.showCheckBoxes) {
      this.startPicker.CustomFormat = EmbeddedStrings.LookupString(-896206066);
      this.endPicker.CustomFormat = EmbeddedStrings.LookupString(-896206066);
    }
    else {
      this.startPicker.CustomFormat = EmbeddedStrings.LookupString(-896227870);
      this.endPicker.CustomFormat = EmbeddedStrings.LookupString(-896227870);
    }
  
  }

  public string GetCaption() {
    return this.caption;
  }

  public void SetCaption(string value) {
    this.caption = value;
    this.captionLabel.Text = this.caption;
  }

  public DateRangeKind GetMode() {
    return this.mode;
  }

  public void SetMode(DateRangeKind value) {
    this.mode = value;
    this.LayoutPickers();
  }

  /// <summary>
  /// The result is read from the picker on every call, so the startDate field only caches the last
  /// value returned or set.
  /// </summary>
  internal System.DateTime? GetStartDate() {
    if(this.showCheckBoxes && !this.startPicker.Checked) {
      return null;
    }
    this.startDate = this.startPicker.Value;

    return this.startDate;
  }

  /// <summary>
  /// A null value leaves the picker and its check state unchanged, and only a real date ticks the
  /// box.
  /// </summary>
  internal void SetStartDate(System.DateTime? value) {
    this.startDate = value;
    if(this.startDate.HasValue) {
      this.startPicker.Value = this.startDate.Value;
      this.startPicker.Checked = true;
    }
  }

  internal System.DateTime? GetEndDate() {

    // Outside Range mode the start picker's check state decides whether an end date exists.
    if(this.showCheckBoxes && (!(DateRangeKind.Range == this.mode ? this.endPicker : this.startPicker).Checked)) {
      return null;
    }

    if(DateRangeKind.Range == this.mode) {
      this.endDate = this.endPicker.Value;
    }
    else {
      this.endDate = this.startPicker.Value;
    }

    return this.endDate;

  }

  internal void SetEndDate(System.DateTime? value) {
    this.endDate = value;
    if(this.endDate.HasValue) {
      this.endPicker.Value = this.endDate.Value;
      this.endPicker.Checked = true;
    }
  }

  private void HandleResize(object sender, System.EventArgs e) {
  
    try {

      this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

      this.LayoutPickers();
    
    }
    catch(System.Exception ex) {
      AppUtilities.ShowError(this, ex);
    }
    finally {
      this.Cursor = System.Windows.Forms.Cursors.Default;
    }
  
  }

  /// <summary>
  /// The width left after the separator is split, and any odd pixel goes to the start picker. For
  /// example, 401 minus 24 is 377, so the end picker gets 188 and the start picker 189.
  /// </summary>
  private void LayoutPickers() {
  
    System.Drawing.Size clientSize = this.ClientSize;
    var width = clientSize.Width;
    if(DateRangeKind.Range == this.mode) {
      int separatorWidth = this.separatorLabel.Width;
      width = width - separatorWidth;
      int endWidth = width / 2;
      int startWidth = width - endWidth;
      this.startPicker.Width = startWidth;
      this.separatorLabel.Left = startWidth;
      this.endPicker.Left = (startWidth + this.separatorLabel.Width);
      this.endPicker.Width = endWidth;
    }
    else {
      this.startPicker.Width = width;
    }
  
  }

}
