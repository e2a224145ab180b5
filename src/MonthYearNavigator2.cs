/// <summary>
/// A header with previous and next buttons and year and month combo boxes sits above a calendar.
/// The combo boxes and buttons move the calendar's displayed year and month. When the calendar's
/// date changes, the combo boxes are updated to match, with a Tag flag set on each combo box so
/// their change handlers skip that update, and the event is passed to dateSelected subscribers. The
/// height switches between two fixed values unless sizeLocked is set. The combo boxes are filled on
/// Load at run time.
/// </summary>
internal sealed class MonthYearNavigator2 : System.Windows.Forms.UserControl {
  
  /// <summary>
  /// Height used when expanded. It equals the designer height of the header (24) plus the calendar
  /// (180).
  /// </summary>
  private static readonly int ExpandedHeight = 204;

  private static readonly int CollapsedHeight = 200;

  private int currentHeight;

  /// <summary>
  /// Subscribers to this multicast delegate are added and removed with compare-and-swap loops
  /// rather than a lock.
  /// </summary>
  private RequestEventHandler dateSelected;

  private bool expanded;

  /// <summary>
  /// When true, ApplySize leaves the control's size alone.
  /// </summary>
  private bool sizeLocked;

  private System.DateTime selectedDate; 

  System.ComponentModel.IContainer components;

  CalendarControl4 calendar;

  System.Windows.Forms.Panel headerPanel;

  // 年
  System.Windows.Forms.ComboBox yearComboBox;

  // 月
  System.Windows.Forms.ComboBox monthComboBox;

  System.Windows.Forms.Button previousButton;

  System.Windows.Forms.Button nextButton;

  System.Windows.Forms.ImageList buttonImages;

  System.Windows.Forms.Panel bottomSpacerPanel;

  System.Windows.Forms.Panel topSpacerPanel;

  DelayedToolTip toolTip;

    /// <summary>
    /// InitializeComponent must run first, because every control used below is created there.
    /// </summary>
    public MonthYearNavigator2() {

      this.InitializeComponent();

      this.expanded = true;
      this.sizeLocked = false;
      this.currentHeight = MonthYearNavigator2.ExpandedHeight;

      this.ApplySize();

      this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
      this.calendar.Dock = System.Windows.Forms.DockStyle.Fill;

      this.previousButton.Image = this.buttonImages.Images[EmbeddedStrings.LookupString(-896206228)];
      this.nextButton.Image = this.buttonImages.Images[EmbeddedStrings.LookupString(-896206247)];

      // Calendar date changes drive the combo box sync and the dateSelected forwarding.
      this.calendar.AddDateChanged(this.HandleCalendarDateChanged);

      this.yearComboBox.SelectedIndexChanged += this.HandleYearChanged;
      this.monthComboBox.SelectedIndexChanged += this.HandleMonthChanged;
      this.previousButton.Click += this.HandlePreviousClick;
      this.nextButton.Click += this.HandleNextClick;
      this.Resize += this.HandleResize; 
      this.Load += this.HandleLoad;

      this.toolTip.SetToolTip(this.previousButton, EmbeddedStrings.LookupString(-896207819));
      this.toolTip.SetToolTip(this.nextButton, EmbeddedStrings.LookupString(-896207655));

    }

  /// <summary>
  /// Combo boxes are not filled in the designer, so the designer keeps the text set in
  /// InitializeComponent.
  /// </summary>
  private void HandleLoad(object sender, System.EventArgs e) {

    if(this.DesignMode) {
      return;
    }

    this.InitializeSelectors();

  }

  /// <summary>
  /// If another thread replaces the delegate between the read and the exchange, CompareExchange
  /// returns that newer value and the loop combines again with it.
  /// </summary>
  public void AddDateSelectedHandler(RequestEventHandler handler) {
    var current = this.dateSelected;
    RequestEventHandler previous;
    RequestEventHandler combined;
    do {
      previous = current;
      combined = (RequestEventHandler)(System.Delegate.Combine(previous, handler));
      current = System.Threading.Interlocked.CompareExchange(ref this.dateSelected, combined, previous);
    } while(current != previous);
  }

  public void RemoveDateSelectedHandler(RequestEventHandler handler) {
    var current = this.dateSelected;
    RequestEventHandler previous;
    RequestEventHandler remaining;
    do {
        previous = current;
        remaining = (RequestEventHandler)(System.Delegate.Remove(previous, handler));
        current = System.Threading.Interlocked.CompareExchange(ref this.dateSelected, remaining, previous);
    } while(current != previous);
  }

  public bool GetExpanded() {
    return this.expanded;
  }

  public void SetExpanded(bool value) {
    this.expanded = value;
    if(this.expanded) {
      this.currentHeight = MonthYearNavigator2.ExpandedHeight;
    }
    else {
      this.currentHeight = MonthYearNavigator2.CollapsedHeight;
    }
    this.ApplySize();
  }

  public bool GetSizeLocked() {
    return this.sizeLocked;
  }

  public void SetSizeLocked(bool value) {
    this.sizeLocked = value;
    this.ApplySize();
  }

  /// <summary>
  /// The value is read from the calendar each time, and the field only caches it.
  /// </summary>
  internal System.DateTime GetSelectedDate() {

    this.selectedDate = this.calendar.GetSelectedDate();

    return this.selectedDate;

  }

  internal void SetSelectedDate(System.DateTime value) {

    this.selectedDate = value;

    this.calendar.SetSelectedDate(this.selectedDate);

  }

  /// <summary>
  /// The year list covers the current year minus 10 to plus 10, which is 21 entries with the
  /// current year at index 10. Setting SelectedIndex fires the change handlers, but the calendar
  /// already shows today, so they change nothing.
  /// </summary>
  private void InitializeSelectors() {


    System.DateTime today = System.DateTime.Today;
    int year = today.Year;
    int month = today.Month;

    this.calendar.SetSelectedDate(today);

    this.yearComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
    this.monthComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;

    this.yearComboBox.MaxDropDownItems = 30;
    this.monthComboBox.MaxDropDownItems = 12;

    this.yearComboBox.Items.Clear();
    this.monthComboBox.Items.Clear();

    int firstYear = year - 10;
    int lastYear = year + 10;

    int firstMonth = 1;
    int lastMonth = 12;

    int yearIndex = 0;
    int monthIndex = 0;

    for(int y = firstYear; y <= lastYear; y++) {

      this.yearComboBox.Items.Add(y.ToString() + EmbeddedStrings.LookupString(-896206266));

      if(y == year) {
        this.yearComboBox.SelectedIndex = yearIndex;
      }

      yearIndex++;

    }

    for(int m = firstMonth; m <= lastMonth; m++) {

      this.monthComboBox.Items.Add(m.ToString() + EmbeddedStrings.LookupString(-896206285));

      if(m == month) {
        this.monthComboBox.SelectedIndex = monthIndex;
      }

      monthIndex++;

    }

  }

  private void HandleResize(object sender, System.EventArgs e) {

  this.ApplySize();
  }

  private void HandlePreviousClick(object sender, System.EventArgs e) {
  
    try {
      this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
      var offset = -1;
      this.ShiftMonth(offset);
    }
    catch(System.Exception ex) {
      AppUtilities.ShowError(this, ex);
    }
    finally {
      this.Cursor = System.Windows.Forms.Cursors.Default;
    }
  
  }

  private void HandleNextClick(object sender, System.EventArgs e) {
  
    try {

      this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
      var offset = 1;
      this.ShiftMonth(offset);

    }
    catch(System.Exception ex) {
      AppUtilities.ShowError(this, ex);
    }
    finally {
      this.Cursor = System.Windows.Forms.Cursors.Default;
    }
  
  }

  /// <summary>
  /// A non-null Tag means HandleCalendarDateChanged is writing the combo box, so the handler
  /// returns before parsing. The finally block still resets the cursor.
  /// </summary>
  private void HandleYearChanged(object sender, System.EventArgs e) {

    try {
      this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
      if(this.yearComboBox.Tag != null) {
        return;
      }
      string text = this.yearComboBox.SelectedItem.ToString();
      // The last two characters of the item text are removed before it is parsed as a number.
      text = text.Substring(0, text.Length-2);
      int year = System.Convert.ToInt32(text);
      if(this.calendar.GetDisplayYear() != year) {
        this.calendar.SetDisplayYear(year);
      }
    }
    catch(System.Exception ex) {
      AppUtilities.ShowError(this, ex);
    }
    finally {
      this.Cursor = System.Windows.Forms.Cursors.Default;
    }
  
  }

  private void HandleMonthChanged(object sender, System.EventArgs e) {

    try {
      this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
      if(this.monthComboBox.Tag != null) {
        return;
      }
      string text = this.monthComboBox.SelectedItem.ToString();
      text = text.Substring(0, text.Length-2);
      int month = System.Convert.ToInt32(text);
      if(this.calendar.GetDisplayMonth() != month) {
        this.calendar.SetDisplayMonth(month);
      }

    }
    catch(System.Exception ex) {
      AppUtilities.ShowError(this, ex);
    }
    finally {
      this.Cursor = System.Windows.Forms.Cursors.Default;
    }
  
  }

  /// <summary>
  /// Both Tags are set before ShowYearMonth so the combo box handlers don't push the same values
  /// back into the calendar. The finally block clears them even if a subscriber throws.
  /// </summary>
  private void HandleCalendarDateChanged(object sender, TimedValueEventArgs e) {

    try {

      this.yearComboBox.Tag = true;
      this.monthComboBox.Tag = true;

      System.DateTime timestamp = e.GetTimestamp();
      int year = timestamp.Year;
      int month = timestamp.Month;

      this.ShowYearMonth(year, month);

      if(this.dateSelected != null) {
        this.dateSelected(this, e);
      }

    }
    catch(System.Exception ex) {
      AppUtilities.ShowError(this, ex);
    }
    finally {
      this.yearComboBox.Tag = null;
      this.monthComboBox.Tag = null;
    }
  
  }

  /// <summary>
  /// The width is fixed at 183, and only the height varies with expanded.
  /// </summary>
  private void ApplySize() {
  
    if(!this.sizeLocked) {
      this.Size = new System.Drawing.Size(183, this.currentHeight);
    }
  
  }

  /// <summary>
  /// Starting from day 1 keeps the date valid for any month. For example, December with offset +1
  /// gives January of the next year, so the year is set before the month.
  /// </summary>
  private void ShiftMonth(int offset) {

    int year = this.calendar.GetDisplayYear();
    int month = this.calendar.GetDisplayMonth();
    int day = 1;

    System.DateTime first = new System.DateTime(year, month, day);

    System.DateTime shifted = first.AddMonths(offset);
    int newYear = shifted.Year;
    int newMonth = shifted.Month;

    if(this.calendar.GetDisplayYear() != newYear) {
      this.calendar.SetDisplayYear(newYear);
    }

    if(this.calendar.GetDisplayMonth() != newMonth) {
      this.calendar.SetDisplayMonth(newMonth);
    }

    // These combo box writes are not Tag-guarded. The handlers find the calendar already on these
    // values and change nothing.
    this.ShowYearMonth(newYear, newMonth);

  }

  private void ShowYearMonth(int year, int month) {
    this.ShowYear(year);
    this.ShowMonth(month);
  }

  /// <summary>
  /// A year outside the ±10 range filled on Load is appended, so navigating past either end still
  /// shows its text.
  /// </summary>
  private void ShowYear(int year) {

    string text = year.ToString() + EmbeddedStrings.LookupString(-896206266);

    if(!this.yearComboBox.Items.Contains(text)) {
      this.yearComboBox.Items.Add(text);
    }

    this.yearComboBox.Text = text;

  }

  private void ShowMonth(int month) {

    string text = month.ToString() + EmbeddedStrings.LookupString(-896206285);

    if(!this.monthComboBox.Items.Contains(text)) {
      this.monthComboBox.Items.Add(text);
    }

    this.monthComboBox.Text = text;

  }

  /// <summary>
  /// Items are compared by their ToString text with ordinal string equality.
  /// </summary>
  private bool ContainsItem(System.Windows.Forms.ComboBox comboBox, string value) {

    for(int i = 0; i < comboBox.Items.Count; i++) {

      string item = comboBox.Items[i].ToString();
      if(value == item) {
        return true;
      }

    }

    return false;

  }

  protected override void Dispose(bool disposing) {

    if(disposing && (this.components != null)) {
  this.components.Dispose();
    }

    base.Dispose(disposing);

  }

  private void InitializeComponent() {

    this.components = new System.ComponentModel.Container();
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MonthYearNavigator2));
    this.headerPanel = new System.Windows.Forms.Panel();
    this.yearComboBox = new System.Windows.Forms.ComboBox();
    this.monthComboBox = new System.Windows.Forms.ComboBox();
    this.bottomSpacerPanel = new System.Windows.Forms.Panel();
    this.topSpacerPanel = new System.Windows.Forms.Panel();
    this.previousButton = new System.Windows.Forms.Button();
    this.nextButton = new System.Windows.Forms.Button();
    this.buttonImages = new System.Windows.Forms.ImageList(this.components);
    this.calendar = new CalendarControl4();
    this.toolTip = new DelayedToolTip();
    this.headerPanel.SuspendLayout();
    this.SuspendLayout();
    this.headerPanel.Controls.Add(this.yearComboBox);
    this.headerPanel.Controls.Add(this.monthComboBox);
    this.headerPanel.Controls.Add(this.bottomSpacerPanel);
    this.headerPanel.Controls.Add(this.topSpacerPanel);
    this.headerPanel.Controls.Add(this.previousButton);
    this.headerPanel.Controls.Add(this.nextButton);
    this.headerPanel.Location = new System.Drawing.Point(0, 0);
    this.headerPanel.Name = EmbeddedStrings.LookupString(-896227887);
    this.headerPanel.Size = new System.Drawing.Size(183, 24);
    this.headerPanel.TabIndex = 0;
    this.yearComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
    this.yearComboBox.FormattingEnabled = true;
    this.yearComboBox.Location = new System.Drawing.Point(24, 2);
    this.yearComboBox.Name = EmbeddedStrings.LookupString(-896206320);
    this.yearComboBox.Size = new System.Drawing.Size(75, 20);
    this.yearComboBox.TabIndex = 1;
    this.yearComboBox.Text = EmbeddedStrings.LookupString(-896206334);
    this.monthComboBox.Dock = System.Windows.Forms.DockStyle.Right;
    this.monthComboBox.FormattingEnabled = true;
    this.monthComboBox.Location = new System.Drawing.Point(99, 2);
    this.monthComboBox.Name = EmbeddedStrings.LookupString(-896206089);
    this.monthComboBox.Size = new System.Drawing.Size(60, 20);
    this.monthComboBox.TabIndex = 2;
    this.monthComboBox.Text = EmbeddedStrings.LookupString(-896206112);
    this.bottomSpacerPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
    this.bottomSpacerPanel.Location = new System.Drawing.Point(24, 22);
    this.bottomSpacerPanel.Name = EmbeddedStrings.LookupString(-896206127);
    this.bottomSpacerPanel.Size = new System.Drawing.Size(135, 2);
    this.bottomSpacerPanel.TabIndex = 5;
    this.topSpacerPanel.Dock = System.Windows.Forms.DockStyle.Top;
    this.topSpacerPanel.Location = new System.Drawing.Point(24, 0);
    this.topSpacerPanel.Name = EmbeddedStrings.LookupString(-896206137);
    this.topSpacerPanel.Size = new System.Drawing.Size(135, 2);
    this.topSpacerPanel.TabIndex = 4;
    this.previousButton.Dock = System.Windows.Forms.DockStyle.Left;
    this.previousButton.Location = new System.Drawing.Point(0, 0);
    this.previousButton.Name = EmbeddedStrings.LookupString(-896206160);
    this.previousButton.Size = new System.Drawing.Size(24, 24);
    this.previousButton.TabIndex = 0;
    this.previousButton.TabStop = false;
    this.previousButton.UseVisualStyleBackColor = true;
    this.nextButton.Dock = System.Windows.Forms.DockStyle.Right;
    this.nextButton.Location = new System.Drawing.Point(159, 0);
    this.nextButton.Name = EmbeddedStrings.LookupString(-896206174);
    this.nextButton.Size = new System.Drawing.Size(24, 24);
    this.nextButton.TabIndex = 3;
    this.nextButton.TabStop = false;
    this.nextButton.UseVisualStyleBackColor = true;
    this.buttonImages.ImageStream = (System.Windows.Forms.ImageListStreamer)(resources.GetObject(EmbeddedStrings.LookupString(-896206164)));
    this.buttonImages.TransparentColor = System.Drawing.Color.Transparent;
    this.buttonImages.Images.SetKeyName(0, EmbeddedStrings.LookupString(-896206228));
    this.buttonImages.Images.SetKeyName(1, EmbeddedStrings.LookupString(-896206247));
    this.calendar.SetOuterColor(System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185))))));
    this.calendar.SetInnerColor(System.Drawing.Color.Silver);
    this.calendar.SetSelectable(true);
    this.calendar.Location = new System.Drawing.Point(0, 24);
    this.calendar.SetDisplayMonth(3);
    this.calendar.Name = EmbeddedStrings.LookupString(-896227889);
    this.calendar.SetSelectedDate(new System.DateTime(2011, 3, 30, 0, 0, 0, 0));
    this.calendar.Size = new System.Drawing.Size(183, 180);
    this.calendar.TabIndex = 1;
    this.calendar.SetDisplayYear(2011);
    this.toolTip.AutoPopDelay = 5000;
    this.toolTip.InitialDelay = 500;
    this.toolTip.ReshowDelay = 100;
    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.Controls.Add(this.calendar);
    this.Controls.Add(this.headerPanel);
    this.Name = EmbeddedStrings.LookupString(-896227933);
    this.Size = new System.Drawing.Size(183, 204);
    this.headerPanel.ResumeLayout(false);
    this.ResumeLayout(false);
  
  }
}
