/*
 * Edits a set of filter values kept as strings in a DataRow: fourteen numeric spin boxes split
 * over four group boxes, plus an optional start and end time. A list view on the left picks which
 * group box is shown. All the group boxes are stacked at one spot, so only the selected one is
 * visible. SetCurrentDate should run before LoadFromDataRow, because the default times are built
 * from currentDate. The pages array only exists once Load has run, and both the list filling and
 * the selection handler depend on it. SaveToDataRow writes every control back into the row's
 * columns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

public sealed class FilterSettingsForm : OkCancelDialog {

    /// <summary>当日</summary>
    private DateTime currentDate;
    /// <summary>
    /// Row to preselect when the form loads. None leaves the first row selected by FillPageList.
    /// </summary>
    private EntryGroup selectedPage;
    /// <summary>前日</summary>
    private DateTime previousDate;
    /// <summary>
    /// Order matches pageCaptions, the list row indexes and the image indexes, so row i shows
    /// pages[i]. Null until FilterSettingsForm_Load runs.
    /// </summary>
    private GroupBox[] pages;
    private IContainer components;
    private AmountUpDown thirdToUpDown1;
    private Label thirdSeparator1;
    private AmountUpDown firstAmountUpDown3;
    private Label firstUnitLabel3;
    private Label firstCaptionLabel3;
    private AmountUpDown firstAmountUpDown2;
    private Label firstUnitLabel2;
    private Label firstCaptionLabel2;
    private AmountUpDown thirdFromUpDown1;
    private AmountUpDown secondAmountUpDown1;
    private Label secondUnitLabel1;
    private Label secondCaptionLabel1;
    private AmountUpDown firstAmountUpDown1;
    private Label firstUnitLabel1;
    private Label firstCaptionLabel1;
    private GroupBox firstGroupBox;
    private GroupBox secondGroupBox;
    private GroupBox thirdGroupBox;
    private Label secondCaptionLabel3;
    private Label secondUnitLabel3;
    private AmountUpDown secondAmountUpDown3;
    private Label secondCaptionLabel2;
    private Label secondUnitLabel2;
    private AmountUpDown secondAmountUpDown2;
    private Label thirdCaptionLabel3;
    private Label thirdCaptionLabel2;
    private Label thirdCaptionLabel1;
    private AmountUpDown thirdFromUpDown3;
    private AmountUpDown thirdToUpDown3;
    private Label thirdSeparator3;
    private AmountUpDown thirdFromUpDown2;
    private AmountUpDown thirdToUpDown2;
    private Label thirdSeparator2;
    private ToolTip toolTip;
    private GroupBox timeGroupBox;
    private Label startTimeLabel;
    private Label endTimeLabel;
    private CustomDateTimePicker startTimePicker;
    private CustomDateTimePicker endTimePicker;
    private SortableListView pageListView;
    private Label thirdPrefixLabel3;
    private Label thirdPrefixLabel2;
    private Label thirdPrefixLabel1;
    private ColumnHeader pageColumnHeader;
    private ImageList pageImageList;
    private GroupBox emptyGroupBox;
    private Label emptyLabel;
    private GroupBox fourthGroupBox;
    private Label fourthCaptionLabel3;
    private Label fourthUnitLabel3;
    private AmountUpDown fourthAmountUpDown3;
    private Label fourthCaptionLabel2;
    private Label fourthUnitLabel2;
    private AmountUpDown fourthAmountUpDown2;
    private Label fourthCaptionLabel1;
    private Label fourthUnitLabel1;
    private AmountUpDown fourthAmountUpDown1;

    /// <summary>
    /// One caption per list row. Its length drives the FillPageList loop, which indexes pages, so
    /// it must not exceed the five entries of pages.
    /// </summary>
    private static readonly string[] pageCaptions = new string[]{EmbeddedStrings.LookupString(-896222511), EmbeddedStrings.LookupString(-896222498), EmbeddedStrings.LookupString(-896222517), EmbeddedStrings.LookupString(-896222544), EmbeddedStrings.LookupString(-896222531)};

    /// <summary>コンストラクタ</summary>
    public FilterSettingsForm() {
        InitializeComponent();
        this.Text = EmbeddedStrings.LookupString(-896222492);
        // This box is also hidden in the designer and is not read or written by LoadFromDataRow or
        // SaveToDataRow.
        firstAmountUpDown3.ReadOnly = true;
        firstAmountUpDown3.BackColor = Color.AliceBlue;
        // Everything starts hidden. PageListView_SelectedIndexChanged reveals exactly one box
        // later.
        firstGroupBox.Visible = false;
        secondGroupBox.Visible = false;
        thirdGroupBox.Visible = false;
        timeGroupBox.Visible = false;
        fourthGroupBox.Visible = false;
        emptyGroupBox.Visible = false;
        // Must run after InitializeComponent, because it copies the designer position and size of
        // firstGroupBox.
        ArrangeGroupBoxes();
        pageListView.SmallImageList = pageImageList;
        pageListView.SelectedIndexChanged += new EventHandler(PageListView_SelectedIndexChanged);
        Load += new EventHandler(FilterSettingsForm_Load);
        selectedPage = EntryGroup.None;
    }

    /// <summary>当日</summary>
    internal DateTime GetCurrentDate() {
        return currentDate;
    }
    /// <summary>当日</summary>
    internal void SetCurrentDate(DateTime date) {
        currentDate = date;
        // Always kept one day behind currentDate, e.g. setting 2 March gives 1 March.
        previousDate = currentDate.AddDays(-1);
    }

    internal EntryGroup GetSelectedPage() {
        return selectedPage;
    }
    internal void SetSelectedPage(EntryGroup page) {
        selectedPage = page;
    }

    private void FilterSettingsForm_Load(Object sender, EventArgs e) {
        // Skips data setup inside the designer, where pages and list rows are not needed.
        if (this.DesignMode) {
            return;
        }
        try {
            // Built before FillPageList because that method tags rows with pages[i]. Selecting row
            // 0 there also raises the selection handler, which walks this array.
            pages = new GroupBox[] {firstGroupBox, secondGroupBox, thirdGroupBox, fourthGroupBox, timeGroupBox};
            FillPageList();
            if (selectedPage != EntryGroup.None) {
                int index;
                // Maps the requested page to its list row, e.g. Fourth gives row 3
                // (fourthGroupBox) and Fifth gives row 4 (timeGroupBox). Any other value falls
                // back to row 0.
                switch (selectedPage) {
                    case EntryGroup.First: index = 0; break;
                    case EntryGroup.Second: index = 1; break;
                    case EntryGroup.Third: index = 2; break;
                    case EntryGroup.Fourth: index = 3; break;
                    case EntryGroup.Fifth: index = 4; break;
                    default: index = 0; break;
                }
                // Relies on FillPageList having added all five rows. Selecting here replaces the
                // default selection of row 0.
                ListViewItem item = pageListView.Items[index];
                item.Selected = true;
                item.Focused = true;
            }
        } catch (Exception ex) {
            AppUtilities.ShowError(this, ex);
        }
    }

    /// <summary>コントロール選択変更</summary>
    private void PageListView_SelectedIndexChanged(Object sender, EventArgs e) {
        try {
            this.Cursor = Cursors.WaitCursor;
            // A WinForms ListView also raises this event when the selection is cleared, e.g. by
            // clicking blank space. The empty box then shows its hint instead of a page.
            if (pageListView.SelectedItems.Count == 0) {
                firstGroupBox.Visible = false;
                secondGroupBox.Visible = false;
                thirdGroupBox.Visible = false;
                fourthGroupBox.Visible = false;
                timeGroupBox.Visible = false;
                emptyGroupBox.Visible = true;
            } else {
                ListViewItem selectedItem = pageListView.SelectedItems[0];
                int selectedIndex = selectedItem.Index;
                // The row index equals the pages index. Selecting row 4, for example, shows
                // timeGroupBox and hides the other four.
                for (int i = 0; i < pages.Length; i++) {
                    GroupBox page = pages[i];
                    if (selectedIndex == i) {
                        page.Visible = true;
                    } else {
                        page.Visible = false;
                    }
                }
                emptyGroupBox.Visible = false;
            }
        } catch (Exception ex) {
            AppUtilities.ShowError(this, ex);
        } finally {
            // Runs even when showing the page fails, so the wait cursor never stays.
            this.Cursor = Cursors.Default;
        }
    }

    private void ArrangeGroupBoxes() {
        // The designer lays the boxes side by side in a 1344-wide client area. At runtime the form
        // shrinks to 316 wide and every box sits at firstGroupBox's spot (128,8) with size
        // 180x160.
        ClientSize = new Size(316, 220);
        Point location = firstGroupBox.Location;
        secondGroupBox.Location = location;
        thirdGroupBox.Location = location;
        fourthGroupBox.Location = location;
        timeGroupBox.Location = location;
        emptyGroupBox.Location = location;
        Size size = firstGroupBox.Size;
        secondGroupBox.Size = size;
        thirdGroupBox.Size = size;
        fourthGroupBox.Size = size;
        timeGroupBox.Size = size;
        emptyGroupBox.Size = size;
    }

    private void FillPageList() {
        pageListView.Items.Clear();
        for (int i = 0; i < pageCaptions.Length; i++) {
            String caption = pageCaptions[i];
            SortableListView listView = pageListView;
            bool withImage = false;
            ListViewItem item = listView.AddRow(withImage, new string[] { caption });
            item.Tag = pages[i];
            // Image i pairs with the i-th key set on pageImageList in InitializeComponent.
            item.ImageIndex = i;
        }
        // Default selection. FilterSettingsForm_Load may override it when selectedPage is set.
        pageListView.Items[0].Selected = true;
        pageListView.Items[0].Focused = true;
    }

    internal void LoadFromDataRow(DataRow row) {
        // Defaults are 08:00 and 22:00 on currentDate. If SetCurrentDate was never called, they
        // fall on 1 January of year 1.
        DateTime defaultStart = new DateTime(currentDate.Year, currentDate.Month, currentDate.Day, 8, 0, 0);
        DateTime defaultEnd = new DateTime(currentDate.Year, currentDate.Month, currentDate.Day, 22, 0, 0);
        // With no row, only the pickers are reset. Spin boxes and picker check states keep
        // whatever they held.
        if (row == null) {
            startTimePicker.Value = defaultStart;
            endTimePicker.Value = defaultEnd;
            return;
        }
        DataRow source = row;
        // A DBNull cell turns into an empty string here, which SetAmount then treats as "no
        // value".
        String valueG = source[CalendarControl.ResourceKeyG].ToString();
        String valueH = source[CalendarControl.ResourceKeyH].ToString();
        String valueJ = source[CalendarControl.ResourceKeyJ].ToString();
        String valueK = source[CalendarControl.ResourceKeyK].ToString();
        String valueL = source[CalendarControl.ResourceKeyL].ToString();
        String valueM = source[CalendarControl.ResourceKeyM].ToString();
        String valueN = source[CalendarControl.ResourceKeyN].ToString();
        String valueO = source[CalendarControl.ResourceKeyO].ToString();
        String valueP = source[CalendarControl.ResourceKeyP].ToString();
        String valueQ = source[CalendarControl.ResourceKeyQ].ToString();
        String valueR = source[CalendarControl.ResourceKeyR].ToString();
        String valueS = source[CalendarControl.ResourceKeyS].ToString();
        String valueT = source[CalendarControl.ResourceKeyT].ToString();
        String valueU = source[CalendarControl.ResourceKeyU].ToString();
        String valueV = source[CalendarControl.ResourceKeyV].ToString();
        String valueW = source[CalendarControl.ResourceKeyW].ToString();
        // Column-to-control mapping: G,H go to the first group; J,K,L to the second; M..R to the
        // third as from/to pairs; S,T,U to the fourth. SaveToDataRow must use the same pairing.
        SetAmount(valueG, firstAmountUpDown1);
        SetAmount(valueH, firstAmountUpDown2);
        SetAmount(valueJ, secondAmountUpDown1);
        SetAmount(valueK, secondAmountUpDown2);
        SetAmount(valueL, secondAmountUpDown3);
        SetAmount(valueM, thirdFromUpDown1);
        SetAmount(valueN, thirdToUpDown1);
        SetAmount(valueO, thirdFromUpDown2);
        SetAmount(valueP, thirdToUpDown2);
        SetAmount(valueQ, thirdFromUpDown3);
        SetAmount(valueR, thirdToUpDown3);
        SetAmount(valueS, fourthAmountUpDown1);
        SetAmount(valueT, fourthAmountUpDown2);
        SetAmount(valueU, fourthAmountUpDown3);
        // The parse result becomes the check state. An empty or unparseable V shows 08:00 but
        // unchecked.
        bool hasStart = SetTime(valueV, startTimePicker, defaultStart);
        bool hasEnd = SetTime(valueW, endTimePicker, defaultEnd);
        startTimePicker.Checked = hasStart;
        endTimePicker.Checked = hasEnd;
    }

    /// <summary>キーと入力要素を張り合わせてデータ行を更新する</summary>
    internal void SaveToDataRow(DataRow row) {
        DataRow target = row;
        String valueG = firstAmountUpDown1.GetValue().ToString();
        String valueH = firstAmountUpDown2.GetValue().ToString();
        String valueJ = secondAmountUpDown1.GetValue().ToString();
        String valueK = secondAmountUpDown2.GetValue().ToString();
        String valueL = secondAmountUpDown3.GetValue().ToString();
        String valueM = thirdFromUpDown1.GetValue().ToString();
        String valueN = thirdToUpDown1.GetValue().ToString();
        String valueO = thirdFromUpDown2.GetValue().ToString();
        String valueP = thirdToUpDown2.GetValue().ToString();
        String valueQ = thirdFromUpDown3.GetValue().ToString();
        String valueR = thirdToUpDown3.GetValue().ToString();
        String valueS = fourthAmountUpDown1.GetValue().ToString();
        String valueT = fourthAmountUpDown2.GetValue().ToString();
        String valueU = fourthAmountUpDown3.GetValue().ToString();
        // An unchecked picker is saved as an empty string. LoadFromDataRow reads that back as
        // unchecked with the default time, so the state round-trips.
        String valueV = String.Empty;
        if (startTimePicker.Checked) {
            DateTime startTime = startTimePicker.Value;
            // Formatted with the current culture, which DateTime.TryParse in SetTime also uses, so
            // reading it back on the same machine succeeds.
            valueV = startTime.ToString();
        }
        String valueW = String.Empty;
        if (endTimePicker.Checked) {
            valueW = endTimePicker.Value.ToString();
        }
        // All sixteen columns are overwritten on every save, whether or not the user touched them.
        target[CalendarControl.ResourceKeyG] = valueG;
        target[CalendarControl.ResourceKeyH] = valueH;
        target[CalendarControl.ResourceKeyJ] = valueJ;
        target[CalendarControl.ResourceKeyK] = valueK;
        target[CalendarControl.ResourceKeyL] = valueL;
        target[CalendarControl.ResourceKeyM] = valueM;
        target[CalendarControl.ResourceKeyN] = valueN;
        target[CalendarControl.ResourceKeyO] = valueO;
        target[CalendarControl.ResourceKeyP] = valueP;
        target[CalendarControl.ResourceKeyQ] = valueQ;
        target[CalendarControl.ResourceKeyR] = valueR;
        target[CalendarControl.ResourceKeyS] = valueS;
        target[CalendarControl.ResourceKeyT] = valueT;
        target[CalendarControl.ResourceKeyU] = valueU;
        target[CalendarControl.ResourceKeyV] = valueV;
        target[CalendarControl.ResourceKeyW] = valueW;
    }

    /// <summary>
    /// Parses with the current culture. "12.5" sets 12.5, while "" or "abc" clears the box via
    /// SetValue(null). Callers ignore the returned flag.
    /// </summary>
    private bool SetAmount(String text, AmountUpDown upDown) {
        decimal value = 0;
        bool parsed = decimal.TryParse(text, out value);
        if (!parsed) {
            upDown.SetValue(null);
            return false;
        }
        upDown.SetValue(new decimal?(value));
        return true;
    }

    private bool SetTime(String text, CustomDateTimePicker picker, DateTime defaultValue) {
        DateTime value = DateTime.Now;
        bool parsed = DateTime.TryParse(text, out value);
        // On failure the picker shows the caller's default and false is returned, so the caller
        // can leave the checkbox cleared.
        if (!parsed) {
            picker.Value = defaultValue;
            return false;
        }
        picker.Value = value;
        return true;
    }

    protected override void Dispose(bool disposing) {
        // The container owns the ToolTip and ImageList created in InitializeComponent.
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region フォーム ビルダ

    /// <summary>
    /// Designer layout. The decimal int arrays encode the ranges: {9999,0,0,65536} is 999.9 with
    /// scale 1, {999,0,0,65536} is 99.9, and {999,0,0,0} is 999. So the first group accepts
    /// 0–999.9, the second 0–99.9 with one decimal, and the third and fourth accept whole numbers
    /// 0–999.
    /// </summary>
    private void InitializeComponent() {
        components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(FilterSettingsForm));
        thirdSeparator1 = new Label();
        firstUnitLabel3 = new Label();
        firstCaptionLabel3 = new Label();
        firstUnitLabel2 = new Label();
        firstCaptionLabel2 = new Label();
        secondUnitLabel1 = new Label();
        secondCaptionLabel1 = new Label();
        firstUnitLabel1 = new Label();
        firstCaptionLabel1 = new Label();
        firstGroupBox = new GroupBox();
        firstAmountUpDown1 = new AmountUpDown();
        firstAmountUpDown3 = new AmountUpDown();
        firstAmountUpDown2 = new AmountUpDown();
        secondGroupBox = new GroupBox();
        secondCaptionLabel3 = new Label();
        secondUnitLabel3 = new Label();
        secondAmountUpDown3 = new AmountUpDown();
        secondCaptionLabel2 = new Label();
        secondUnitLabel2 = new Label();
        secondAmountUpDown2 = new AmountUpDown();
        secondAmountUpDown1 = new AmountUpDown();
        thirdGroupBox = new GroupBox();
        thirdPrefixLabel3 = new Label();
        thirdPrefixLabel2 = new Label();
        thirdPrefixLabel1 = new Label();
        thirdFromUpDown3 = new AmountUpDown();
        thirdToUpDown3 = new AmountUpDown();
        thirdSeparator3 = new Label();
        thirdFromUpDown2 = new AmountUpDown();
        thirdToUpDown2 = new AmountUpDown();
        thirdSeparator2 = new Label();
        thirdCaptionLabel3 = new Label();
        thirdCaptionLabel2 = new Label();
        thirdCaptionLabel1 = new Label();
        thirdFromUpDown1 = new AmountUpDown();
        thirdToUpDown1 = new AmountUpDown();
        toolTip = new ToolTip(components);
        timeGroupBox = new GroupBox();
        endTimePicker = new CustomDateTimePicker();
        startTimePicker = new CustomDateTimePicker();
        endTimeLabel = new Label();
        startTimeLabel = new Label();
        pageListView = new SortableListView();
        pageColumnHeader = new ColumnHeader();
        pageImageList = new ImageList(components);
        emptyGroupBox = new GroupBox();
        emptyLabel = new Label();
        fourthGroupBox = new GroupBox();
        fourthCaptionLabel3 = new Label();
        fourthUnitLabel3 = new Label();
        fourthAmountUpDown3 = new AmountUpDown();
        fourthCaptionLabel2 = new Label();
        fourthUnitLabel2 = new Label();
        fourthAmountUpDown2 = new AmountUpDown();
        fourthCaptionLabel1 = new Label();
        fourthUnitLabel1 = new Label();
        fourthAmountUpDown1 = new AmountUpDown();
        firstGroupBox.SuspendLayout();
        secondGroupBox.SuspendLayout();
        thirdGroupBox.SuspendLayout();
        timeGroupBox.SuspendLayout();
        emptyGroupBox.SuspendLayout();
        fourthGroupBox.SuspendLayout();
        SuspendLayout();
        // 
        // cancelButton
        // 
        cancelButton.Location = new Point(1256, 184);
        cancelButton.TabIndex = 8;
        // 
        // okButton
        // 
        okButton.Location = new Point(8, 184);
        okButton.TabIndex = 7;
        // 
        // divider
        // 
        divider.Location = new Point(4, 176);
        divider.Size = new Size(1336, 2);
        divider.TabIndex = 6;
        // 
        // thirdSeparator1
        // 
        thirdSeparator1.Location = new Point(92, 40);
        thirdSeparator1.Name = EmbeddedStrings.LookupString(-896206730);
        thirdSeparator1.Size = new Size(40, 19);
        thirdSeparator1.TabIndex = 2;
        thirdSeparator1.Text = EmbeddedStrings.LookupString(-896222550);
        thirdSeparator1.TextAlign = ContentAlignment.MiddleRight;
        // 
        // firstUnitLabel3
        // 
        firstUnitLabel3.Location = new Point(60, 128);
        firstUnitLabel3.Name = EmbeddedStrings.LookupString(-896210683);
        firstUnitLabel3.Size = new Size(44, 19);
        firstUnitLabel3.TabIndex = 8;
        firstUnitLabel3.Text = EmbeddedStrings.LookupString(-896222569);
        firstUnitLabel3.TextAlign = ContentAlignment.MiddleLeft;
        firstUnitLabel3.Visible = false;
        // 
        // firstCaptionLabel3
        // 
        firstCaptionLabel3.Location = new Point(12, 104);
        firstCaptionLabel3.Name = EmbeddedStrings.LookupString(-896210628);
        firstCaptionLabel3.Size = new Size(84, 24);
        firstCaptionLabel3.TabIndex = 6;
        firstCaptionLabel3.Text = EmbeddedStrings.LookupString(-896222589);
        firstCaptionLabel3.TextAlign = ContentAlignment.MiddleLeft;
        firstCaptionLabel3.Visible = false;
        // 
        // firstUnitLabel2
        // 
        firstUnitLabel2.Location = new Point(60, 84);
        firstUnitLabel2.Name = EmbeddedStrings.LookupString(-896222348);
        firstUnitLabel2.Size = new Size(24, 19);
        firstUnitLabel2.TabIndex = 5;
        firstUnitLabel2.Text = EmbeddedStrings.LookupString(-896222361);
        firstUnitLabel2.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // firstCaptionLabel2
        // 
        firstCaptionLabel2.Location = new Point(12, 60);
        firstCaptionLabel2.Name = EmbeddedStrings.LookupString(-896210509);
        firstCaptionLabel2.Size = new Size(76, 24);
        firstCaptionLabel2.TabIndex = 3;
        firstCaptionLabel2.Text = EmbeddedStrings.LookupString(-896222353);
        firstCaptionLabel2.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // secondUnitLabel1
        // 
        secondUnitLabel1.Location = new Point(52, 40);
        secondUnitLabel1.Name = EmbeddedStrings.LookupString(-896205841);
        secondUnitLabel1.Size = new Size(24, 19);
        secondUnitLabel1.TabIndex = 2;
        secondUnitLabel1.Text = EmbeddedStrings.LookupString(-896222394);
        secondUnitLabel1.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // secondCaptionLabel1
        // 
        secondCaptionLabel1.Location = new Point(12, 16);
        secondCaptionLabel1.Name = EmbeddedStrings.LookupString(-896205901);
        secondCaptionLabel1.Size = new Size(64, 24);
        secondCaptionLabel1.TabIndex = 0;
        secondCaptionLabel1.Text = EmbeddedStrings.LookupString(-896222387);
        secondCaptionLabel1.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // firstUnitLabel1
        // 
        firstUnitLabel1.Location = new Point(60, 40);
        firstUnitLabel1.Name = EmbeddedStrings.LookupString(-896206668);
        firstUnitLabel1.Size = new Size(24, 19);
        firstUnitLabel1.TabIndex = 2;
        firstUnitLabel1.Text = EmbeddedStrings.LookupString(-896222430);
        firstUnitLabel1.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // firstCaptionLabel1
        // 
        firstCaptionLabel1.Location = new Point(12, 16);
        firstCaptionLabel1.Name = EmbeddedStrings.LookupString(-896206634);
        firstCaptionLabel1.Size = new Size(76, 24);
        firstCaptionLabel1.TabIndex = 0;
        firstCaptionLabel1.Text = EmbeddedStrings.LookupString(-896222423);
        firstCaptionLabel1.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // firstGroupBox
        // 
        firstGroupBox.Controls.Add(firstCaptionLabel1);
        firstGroupBox.Controls.Add(firstUnitLabel1);
        firstGroupBox.Controls.Add(firstAmountUpDown1);
        firstGroupBox.Controls.Add(firstCaptionLabel2);
        firstGroupBox.Controls.Add(firstUnitLabel2);
        firstGroupBox.Controls.Add(firstAmountUpDown3);
        firstGroupBox.Controls.Add(firstAmountUpDown2);
        firstGroupBox.Controls.Add(firstUnitLabel3);
        firstGroupBox.Controls.Add(firstCaptionLabel3);
        firstGroupBox.Location = new Point(128, 8);
        firstGroupBox.Name = EmbeddedStrings.LookupString(-896222436);
        firstGroupBox.Size = new Size(180, 160);
        firstGroupBox.TabIndex = 1;
        firstGroupBox.TabStop = false;
        firstGroupBox.Text = EmbeddedStrings.LookupString(-896222511);
        // 
        // firstAmountUpDown1
        // 
        firstAmountUpDown1.SetDecimalPlaces(1);
        firstAmountUpDown1.ImeMode = ImeMode.Disable;
        firstAmountUpDown1.Location = new Point(12, 40);
        firstAmountUpDown1.SetMaximum(new decimal(new int[] {9999, 0, 0, 65536}));
        firstAmountUpDown1.SetMinimum(new decimal(new int[] {0, 0, 0, 0}));
        firstAmountUpDown1.Name = EmbeddedStrings.LookupString(-896222222);
        firstAmountUpDown1.Size = new Size(44, 19);
        firstAmountUpDown1.TabIndex = 1;
        firstAmountUpDown1.TextAlign = HorizontalAlignment.Right;
        // 
        // firstAmountUpDown3
        // 
        firstAmountUpDown3.SetDecimalPlaces(1);
        firstAmountUpDown3.ImeMode = ImeMode.Disable;
        firstAmountUpDown3.Location = new Point(12, 128);
        firstAmountUpDown3.SetMaximum(new decimal(new int[] {9999, 0, 0, 65536}));
        firstAmountUpDown3.SetMinimum(new decimal(new int[] {0, 0, 0, 0}));
        firstAmountUpDown3.Name = EmbeddedStrings.LookupString(-896222238);
        firstAmountUpDown3.Size = new Size(44, 19);
        firstAmountUpDown3.TabIndex = 7;
        firstAmountUpDown3.TextAlign = HorizontalAlignment.Right;
        firstAmountUpDown3.Visible = false;
        // 
        // firstAmountUpDown2
        // 
        firstAmountUpDown2.SetDecimalPlaces(1);
        firstAmountUpDown2.ImeMode = ImeMode.Disable;
        firstAmountUpDown2.Location = new Point(12, 84);
        firstAmountUpDown2.SetMaximum(new decimal(new int[] {9999, 0, 0, 65536}));
        firstAmountUpDown2.SetMinimum(new decimal(new int[] {0, 0, 0, 0}));
        firstAmountUpDown2.Name = EmbeddedStrings.LookupString(-896222227);
        firstAmountUpDown2.Size = new Size(44, 19);
        firstAmountUpDown2.TabIndex = 4;
        firstAmountUpDown2.TextAlign = HorizontalAlignment.Right;
        // 
        // secondGroupBox
        // 
        secondGroupBox.Controls.Add(secondCaptionLabel3);
        secondGroupBox.Controls.Add(secondUnitLabel3);
        secondGroupBox.Controls.Add(secondAmountUpDown3);
        secondGroupBox.Controls.Add(secondCaptionLabel2);
        secondGroupBox.Controls.Add(secondUnitLabel2);
        secondGroupBox.Controls.Add(secondAmountUpDown2);
        secondGroupBox.Controls.Add(secondCaptionLabel1);
        secondGroupBox.Controls.Add(secondUnitLabel1);
        secondGroupBox.Controls.Add(secondAmountUpDown1);
        secondGroupBox.Location = new Point(364, 12);
        secondGroupBox.Name = EmbeddedStrings.LookupString(-896222266);
        secondGroupBox.Size = new Size(180, 160);
        secondGroupBox.TabIndex = 2;
        secondGroupBox.TabStop = false;
        secondGroupBox.Text = EmbeddedStrings.LookupString(-896222498);
        // 
        // secondCaptionLabel3
        // 
        secondCaptionLabel3.Location = new Point(12, 104);
        secondCaptionLabel3.Name = EmbeddedStrings.LookupString(-896211433);
        secondCaptionLabel3.Size = new Size(64, 24);
        secondCaptionLabel3.TabIndex = 6;
        secondCaptionLabel3.Text = EmbeddedStrings.LookupString(-896222279);
        secondCaptionLabel3.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // secondUnitLabel3
        // 
        secondUnitLabel3.Location = new Point(52, 128);
        secondUnitLabel3.Name = EmbeddedStrings.LookupString(-896222290);
        secondUnitLabel3.Size = new Size(24, 19);
        secondUnitLabel3.TabIndex = 8;
        secondUnitLabel3.Text = EmbeddedStrings.LookupString(-896222394);
        secondUnitLabel3.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // secondAmountUpDown3
        // 
        secondAmountUpDown3.SetDecimalPlaces(1);
        secondAmountUpDown3.SetTrailingZeros(true);
        secondAmountUpDown3.ImeMode = ImeMode.Disable;
        secondAmountUpDown3.Location = new Point(12, 128);
        secondAmountUpDown3.SetMaximum(new decimal(new int[] {999, 0, 0, 65536}));
        secondAmountUpDown3.SetMinimum(new decimal(new int[] {0, 0, 0, 0}));
        secondAmountUpDown3.Name = EmbeddedStrings.LookupString(-896222312);
        secondAmountUpDown3.Size = new Size(36, 19);
        secondAmountUpDown3.TabIndex = 7;
        secondAmountUpDown3.TextAlign = HorizontalAlignment.Right;
        // 
        // secondCaptionLabel2
        // 
        secondCaptionLabel2.Location = new Point(12, 60);
        secondCaptionLabel2.Name = EmbeddedStrings.LookupString(-896211204);
        secondCaptionLabel2.Size = new Size(64, 24);
        secondCaptionLabel2.TabIndex = 3;
        secondCaptionLabel2.Text = EmbeddedStrings.LookupString(-896223118);
        secondCaptionLabel2.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // secondUnitLabel2
        // 
        secondUnitLabel2.Location = new Point(52, 84);
        secondUnitLabel2.Name = EmbeddedStrings.LookupString(-896211378);
        secondUnitLabel2.Size = new Size(24, 19);
        secondUnitLabel2.TabIndex = 5;
        secondUnitLabel2.Text = EmbeddedStrings.LookupString(-896222394);
        secondUnitLabel2.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // secondAmountUpDown2
        // 
        secondAmountUpDown2.SetDecimalPlaces(1);
        secondAmountUpDown2.SetTrailingZeros(true);
        secondAmountUpDown2.ImeMode = ImeMode.Disable;
        secondAmountUpDown2.Location = new Point(12, 84);
        secondAmountUpDown2.SetMaximum(new decimal(new int[] {999, 0, 0, 65536}));
        secondAmountUpDown2.SetMinimum(new decimal(new int[] {0, 0, 0, 0}));
        secondAmountUpDown2.Name = EmbeddedStrings.LookupString(-896223129);
        secondAmountUpDown2.Size = new Size(36, 19);
        secondAmountUpDown2.TabIndex = 4;
        secondAmountUpDown2.TextAlign = HorizontalAlignment.Right;
        // 
        // secondAmountUpDown1
        // 
        secondAmountUpDown1.SetDecimalPlaces(1);
        secondAmountUpDown1.SetTrailingZeros(true);
        secondAmountUpDown1.ImeMode = ImeMode.Disable;
        secondAmountUpDown1.Location = new Point(12, 40);
        secondAmountUpDown1.SetMaximum(new decimal(new int[] {999, 0, 0, 65536}));
        secondAmountUpDown1.SetMinimum(new decimal(new int[] {0, 0, 0, 0}));
        secondAmountUpDown1.Name = EmbeddedStrings.LookupString(-896223143);
        secondAmountUpDown1.Size = new Size(36, 19);
        secondAmountUpDown1.TabIndex = 1;
        secondAmountUpDown1.TextAlign = HorizontalAlignment.Right;
        // 
        // thirdGroupBox
        // 
        thirdGroupBox.Controls.Add(thirdPrefixLabel3);
        thirdGroupBox.Controls.Add(thirdPrefixLabel2);
        thirdGroupBox.Controls.Add(thirdPrefixLabel1);
        thirdGroupBox.Controls.Add(thirdFromUpDown3);
        thirdGroupBox.Controls.Add(thirdToUpDown3);
        thirdGroupBox.Controls.Add(thirdSeparator3);
        thirdGroupBox.Controls.Add(thirdFromUpDown2);
        thirdGroupBox.Controls.Add(thirdToUpDown2);
        thirdGroupBox.Controls.Add(thirdSeparator2);
        thirdGroupBox.Controls.Add(thirdCaptionLabel3);
        thirdGroupBox.Controls.Add(thirdCaptionLabel2);
        thirdGroupBox.Controls.Add(thirdCaptionLabel1);
        thirdGroupBox.Controls.Add(thirdFromUpDown1);
        thirdGroupBox.Controls.Add(thirdToUpDown1);
        thirdGroupBox.Controls.Add(thirdSeparator1);
        thirdGroupBox.Location = new Point(548, 12);
        thirdGroupBox.Name = EmbeddedStrings.LookupString(-896223181);
        thirdGroupBox.Size = new Size(180, 160);
        thirdGroupBox.TabIndex = 3;
        thirdGroupBox.TabStop = false;
        thirdGroupBox.Text = EmbeddedStrings.LookupString(-896222517);
        // 
        // thirdPrefixLabel3
        // 
        thirdPrefixLabel3.Location = new Point(12, 128);
        thirdPrefixLabel3.Name = EmbeddedStrings.LookupString(-896223196);
        thirdPrefixLabel3.Size = new Size(40, 19);
        thirdPrefixLabel3.TabIndex = 14;
        thirdPrefixLabel3.Text = EmbeddedStrings.LookupString(-896223210);
        thirdPrefixLabel3.TextAlign = ContentAlignment.MiddleRight;
        // 
        // thirdPrefixLabel2
        // 
        thirdPrefixLabel2.Location = new Point(12, 84);
        thirdPrefixLabel2.Name = EmbeddedStrings.LookupString(-896223229);
        thirdPrefixLabel2.Size = new Size(40, 19);
        thirdPrefixLabel2.TabIndex = 13;
        thirdPrefixLabel2.Text = EmbeddedStrings.LookupString(-896223210);
        thirdPrefixLabel2.TextAlign = ContentAlignment.MiddleRight;
        // 
        // thirdPrefixLabel1
        // 
        thirdPrefixLabel1.Location = new Point(12, 40);
        thirdPrefixLabel1.Name = EmbeddedStrings.LookupString(-896223219);
        thirdPrefixLabel1.Size = new Size(40, 19);
        thirdPrefixLabel1.TabIndex = 12;
        thirdPrefixLabel1.Text = EmbeddedStrings.LookupString(-896223210);
        thirdPrefixLabel1.TextAlign = ContentAlignment.MiddleRight;
        // 
        // thirdFromUpDown3
        // 
        thirdFromUpDown3.ImeMode = ImeMode.Disable;
        thirdFromUpDown3.Location = new Point(56, 128);
        thirdFromUpDown3.SetMaximum(new decimal(new int[] {999, 0, 0, 0}));
        thirdFromUpDown3.SetMinimum(new decimal(new int[] {0, 0, 0, 0}));
        thirdFromUpDown3.Name = EmbeddedStrings.LookupString(-896222977);
        thirdFromUpDown3.Size = new Size(32, 19);
        thirdFromUpDown3.TabIndex = 9;
        thirdFromUpDown3.TextAlign = HorizontalAlignment.Right;
        // 
        // thirdToUpDown3
        // 
        thirdToUpDown3.ImeMode = ImeMode.Disable;
        thirdToUpDown3.Location = new Point(136, 128);
        thirdToUpDown3.SetMaximum(new decimal(new int[] {999, 0, 0, 0}));
        thirdToUpDown3.SetMinimum(new decimal(new int[] {0, 0, 0, 0}));
        thirdToUpDown3.Name = EmbeddedStrings.LookupString(-896223020);
        thirdToUpDown3.Size = new Size(32, 19);
        thirdToUpDown3.TabIndex = 11;
        thirdToUpDown3.TextAlign = HorizontalAlignment.Right;
        // 
        // thirdSeparator3
        // 
        thirdSeparator3.Location = new Point(92, 128);
        thirdSeparator3.Name = EmbeddedStrings.LookupString(-896223049);
        thirdSeparator3.Size = new Size(40, 19);
        thirdSeparator3.TabIndex = 10;
        thirdSeparator3.Text = EmbeddedStrings.LookupString(-896222550);
        thirdSeparator3.TextAlign = ContentAlignment.MiddleRight;
        // 
        // thirdFromUpDown2
        // 
        thirdFromUpDown2.ImeMode = ImeMode.Disable;
        thirdFromUpDown2.Location = new Point(56, 84);
        thirdFromUpDown2.SetMaximum(new decimal(new int[] {999, 0, 0, 0}));
        thirdFromUpDown2.SetMinimum(new decimal(new int[] {0, 0, 0, 0}));
        thirdFromUpDown2.Name = EmbeddedStrings.LookupString(-896223071);
        thirdFromUpDown2.Size = new Size(32, 19);
        thirdFromUpDown2.TabIndex = 5;
        thirdFromUpDown2.TextAlign = HorizontalAlignment.Right;
        // 
        // thirdToUpDown2
        // 
        thirdToUpDown2.ImeMode = ImeMode.Disable;
        thirdToUpDown2.Location = new Point(136, 84);
        thirdToUpDown2.SetMaximum(new decimal(new int[] {999, 0, 0, 0}));
        thirdToUpDown2.SetMinimum(new decimal(new int[] {0, 0, 0, 0}));
        thirdToUpDown2.Name = EmbeddedStrings.LookupString(-896223074);
        thirdToUpDown2.Size = new Size(32, 19);
        thirdToUpDown2.TabIndex = 7;
        thirdToUpDown2.TextAlign = HorizontalAlignment.Right;
        // 
        // thirdSeparator2
        // 
        thirdSeparator2.Location = new Point(92, 84);
        thirdSeparator2.Name = EmbeddedStrings.LookupString(-896210141);
        thirdSeparator2.Size = new Size(40, 19);
        thirdSeparator2.TabIndex = 6;
        thirdSeparator2.Text = EmbeddedStrings.LookupString(-896222550);
        thirdSeparator2.TextAlign = ContentAlignment.MiddleRight;
        // 
        // thirdCaptionLabel3
        // 
        thirdCaptionLabel3.Location = new Point(12, 104);
        thirdCaptionLabel3.Name = EmbeddedStrings.LookupString(-896210283);
        thirdCaptionLabel3.Size = new Size(80, 24);
        thirdCaptionLabel3.TabIndex = 8;
        thirdCaptionLabel3.Text = EmbeddedStrings.LookupString(-896222279);
        thirdCaptionLabel3.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // thirdCaptionLabel2
        // 
        thirdCaptionLabel2.Location = new Point(12, 60);
        thirdCaptionLabel2.Name = EmbeddedStrings.LookupString(-896210550);
        thirdCaptionLabel2.Size = new Size(80, 24);
        thirdCaptionLabel2.TabIndex = 4;
        thirdCaptionLabel2.Text = EmbeddedStrings.LookupString(-896223118);
        thirdCaptionLabel2.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // thirdCaptionLabel1
        // 
        thirdCaptionLabel1.Location = new Point(12, 16);
        thirdCaptionLabel1.Name = EmbeddedStrings.LookupString(-896222855);
        thirdCaptionLabel1.Size = new Size(80, 24);
        thirdCaptionLabel1.TabIndex = 0;
        thirdCaptionLabel1.Text = EmbeddedStrings.LookupString(-896222387);
        thirdCaptionLabel1.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // thirdFromUpDown1
        // 
        thirdFromUpDown1.ImeMode = ImeMode.Disable;
        thirdFromUpDown1.Location = new Point(56, 40);
        thirdFromUpDown1.SetMaximum(new decimal(new int[] {999, 0, 0, 0}));
        thirdFromUpDown1.SetMinimum(new decimal(new int[] {0, 0, 0, 0}));
        thirdFromUpDown1.Name = EmbeddedStrings.LookupString(-896222869);
        thirdFromUpDown1.Size = new Size(32, 19);
        thirdFromUpDown1.TabIndex = 1;
        thirdFromUpDown1.TextAlign = HorizontalAlignment.Right;
        // 
        // thirdToUpDown1
        // 
        thirdToUpDown1.ImeMode = ImeMode.Disable;
        thirdToUpDown1.Location = new Point(136, 40);
        thirdToUpDown1.SetMaximum(new decimal(new int[] {999, 0, 0, 0}));
        thirdToUpDown1.SetMinimum(new decimal(new int[] {0, 0, 0, 0}));
        thirdToUpDown1.Name = EmbeddedStrings.LookupString(-896222912);
        thirdToUpDown1.Size = new Size(32, 19);
        thirdToUpDown1.TabIndex = 3;
        thirdToUpDown1.TextAlign = HorizontalAlignment.Right;
        // 
        // timeGroupBox
        // 
        timeGroupBox.Controls.Add(endTimePicker);
        timeGroupBox.Controls.Add(startTimePicker);
        timeGroupBox.Controls.Add(endTimeLabel);
        timeGroupBox.Controls.Add(startTimeLabel);
        timeGroupBox.Location = new Point(732, 12);
        timeGroupBox.Name = EmbeddedStrings.LookupString(-896222941);
        timeGroupBox.Size = new Size(180, 160);
        timeGroupBox.TabIndex = 4;
        timeGroupBox.TabStop = false;
        timeGroupBox.Text = EmbeddedStrings.LookupString(-896222531);
        // 
        // endTimePicker
        // 
        endTimePicker.CustomFormat = EmbeddedStrings.LookupString(-896222932);
        endTimePicker.Format = DateTimePickerFormat.Custom;
        endTimePicker.ImeMode = ImeMode.Disable;
        endTimePicker.Location = new Point(12, 84);
        endTimePicker.Name = EmbeddedStrings.LookupString(-896222972);
        endTimePicker.ShowCheckBox = true;
        endTimePicker.ShowUpDown = true;
        endTimePicker.Size = new Size(156, 19);
        endTimePicker.TabIndex = 3;
        // 
        // startTimePicker
        // 
        startTimePicker.CustomFormat = EmbeddedStrings.LookupString(-896222932);
        startTimePicker.Format = DateTimePickerFormat.Custom;
        startTimePicker.ImeMode = ImeMode.Disable;
        startTimePicker.Location = new Point(12, 40);
        startTimePicker.Name = EmbeddedStrings.LookupString(-896222725);
        startTimePicker.ShowCheckBox = true;
        startTimePicker.ShowUpDown = true;
        startTimePicker.Size = new Size(156, 19);
        startTimePicker.TabIndex = 1;
        // 
        // endTimeLabel
        // 
        endTimeLabel.Location = new Point(12, 60);
        endTimeLabel.Name = EmbeddedStrings.LookupString(-896222743);
        endTimeLabel.Size = new Size(144, 24);
        endTimeLabel.TabIndex = 2;
        endTimeLabel.Text = EmbeddedStrings.LookupString(-896222757);
        endTimeLabel.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // startTimeLabel
        // 
        startTimeLabel.Location = new Point(12, 16);
        startTimeLabel.Name = EmbeddedStrings.LookupString(-896222798);
        startTimeLabel.Size = new Size(144, 24);
        startTimeLabel.TabIndex = 0;
        startTimeLabel.Text = EmbeddedStrings.LookupString(-896222788);
        startTimeLabel.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // pageListView
        // 
        pageListView.Columns.AddRange(new ColumnHeader[] {pageColumnHeader});
        pageListView.FullRowSelect = true;
        pageListView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
        pageListView.HideSelection = false;
        pageListView.Location = new Point(8, 8);
        pageListView.SetColumnWidth(70);
        pageListView.MultiSelect = false;
        pageListView.Name = EmbeddedStrings.LookupString(-896213548);
        pageListView.Size = new Size(112, 160);
        pageListView.TabIndex = 0;
        pageListView.UseCompatibleStateImageBehavior = false;
        pageListView.View = View.Details;
        // 
        // pageColumnHeader
        // 
        pageColumnHeader.Text = EmbeddedStrings.LookupString(-896222821);
        pageColumnHeader.Width = 107;
        // 
        // pageImageList
        // 
        pageImageList.ImageStream = (ImageListStreamer)resources.GetObject(EmbeddedStrings.LookupString(-896206164));
        pageImageList.TransparentColor = Color.Transparent;
        pageImageList.Images.SetKeyName(0, EmbeddedStrings.LookupString(-896222848));
        pageImageList.Images.SetKeyName(1, EmbeddedStrings.LookupString(-896223631));
        pageImageList.Images.SetKeyName(2, EmbeddedStrings.LookupString(-896223641));
        pageImageList.Images.SetKeyName(3, EmbeddedStrings.LookupString(-896223661));
        pageImageList.Images.SetKeyName(4, EmbeddedStrings.LookupString(-896223649));
        // 
        // emptyGroupBox
        // 
        emptyGroupBox.Controls.Add(emptyLabel);
        emptyGroupBox.Location = new Point(920, 12);
        emptyGroupBox.Name = EmbeddedStrings.LookupString(-896223669);
        emptyGroupBox.Size = new Size(180, 160);
        emptyGroupBox.TabIndex = 5;
        emptyGroupBox.TabStop = false;
        // 
        // emptyLabel
        // 
        emptyLabel.Location = new Point(12, 16);
        emptyLabel.Name = EmbeddedStrings.LookupString(-896223692);
        emptyLabel.Size = new Size(160, 132);
        emptyLabel.TabIndex = 0;
        emptyLabel.Text = EmbeddedStrings.LookupString(-896223706);
        emptyLabel.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // fourthGroupBox
        // 
        fourthGroupBox.Controls.Add(fourthCaptionLabel3);
        fourthGroupBox.Controls.Add(fourthUnitLabel3);
        fourthGroupBox.Controls.Add(fourthAmountUpDown3);
        fourthGroupBox.Controls.Add(fourthCaptionLabel2);
        fourthGroupBox.Controls.Add(fourthUnitLabel2);
        fourthGroupBox.Controls.Add(fourthAmountUpDown2);
        fourthGroupBox.Controls.Add(fourthCaptionLabel1);
        fourthGroupBox.Controls.Add(fourthUnitLabel1);
        fourthGroupBox.Controls.Add(fourthAmountUpDown1);
        fourthGroupBox.Location = new Point(1108, 12);
        fourthGroupBox.Name = EmbeddedStrings.LookupString(-896223737);
        fourthGroupBox.Size = new Size(180, 160);
        fourthGroupBox.TabIndex = 9;
        fourthGroupBox.TabStop = false;
        fourthGroupBox.Text = EmbeddedStrings.LookupString(-896223504);
        // 
        // fourthCaptionLabel3
        // 
        fourthCaptionLabel3.Location = new Point(12, 104);
        fourthCaptionLabel3.Name = EmbeddedStrings.LookupString(-896223515);
        fourthCaptionLabel3.Size = new Size(64, 24);
        fourthCaptionLabel3.TabIndex = 6;
        fourthCaptionLabel3.Text = EmbeddedStrings.LookupString(-896222279);
        fourthCaptionLabel3.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // fourthUnitLabel3
        // 
        fourthUnitLabel3.Location = new Point(52, 128);
        fourthUnitLabel3.Name = EmbeddedStrings.LookupString(-896223529);
        fourthUnitLabel3.Size = new Size(24, 19);
        fourthUnitLabel3.TabIndex = 8;
        fourthUnitLabel3.Text = EmbeddedStrings.LookupString(-896223551);
        fourthUnitLabel3.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // fourthAmountUpDown3
        // 
        fourthAmountUpDown3.SetTrailingZeros(true);
        fourthAmountUpDown3.ImeMode = ImeMode.Disable;
        fourthAmountUpDown3.Location = new Point(12, 128);
        fourthAmountUpDown3.SetMaximum(new decimal(new int[] {999, 0, 0, 0}));
        fourthAmountUpDown3.SetMinimum(new decimal(new int[] {0, 0, 0, 0}));
        fourthAmountUpDown3.Name = EmbeddedStrings.LookupString(-896223544);
        fourthAmountUpDown3.Size = new Size(36, 19);
        fourthAmountUpDown3.TabIndex = 7;
        fourthAmountUpDown3.TextAlign = HorizontalAlignment.Right;
        // 
        // fourthCaptionLabel2
        // 
        fourthCaptionLabel2.Location = new Point(12, 60);
        fourthCaptionLabel2.Name = EmbeddedStrings.LookupString(-896223560);
        fourthCaptionLabel2.Size = new Size(64, 24);
        fourthCaptionLabel2.TabIndex = 3;
        fourthCaptionLabel2.Text = EmbeddedStrings.LookupString(-896223118);
        fourthCaptionLabel2.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // fourthUnitLabel2
        // 
        fourthUnitLabel2.Location = new Point(52, 84);
        fourthUnitLabel2.Name = EmbeddedStrings.LookupString(-896223574);
        fourthUnitLabel2.Size = new Size(24, 19);
        fourthUnitLabel2.TabIndex = 5;
        fourthUnitLabel2.Text = EmbeddedStrings.LookupString(-896223551);
        fourthUnitLabel2.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // fourthAmountUpDown2
        // 
        fourthAmountUpDown2.SetTrailingZeros(true);
        fourthAmountUpDown2.ImeMode = ImeMode.Disable;
        fourthAmountUpDown2.Location = new Point(12, 84);
        fourthAmountUpDown2.SetMaximum(new decimal(new int[] {999, 0, 0, 0}));
        fourthAmountUpDown2.SetMinimum(new decimal(new int[] {0, 0, 0, 0}));
        fourthAmountUpDown2.Name = EmbeddedStrings.LookupString(-896223596);
        fourthAmountUpDown2.Size = new Size(36, 19);
        fourthAmountUpDown2.TabIndex = 4;
        fourthAmountUpDown2.TextAlign = HorizontalAlignment.Right;
        // 
        // fourthCaptionLabel1
        // 
        fourthCaptionLabel1.Location = new Point(12, 16);
        fourthCaptionLabel1.Name = EmbeddedStrings.LookupString(-896223612);
        fourthCaptionLabel1.Size = new Size(64, 24);
        fourthCaptionLabel1.TabIndex = 0;
        fourthCaptionLabel1.Text = EmbeddedStrings.LookupString(-896222387);
        fourthCaptionLabel1.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // fourthUnitLabel1
        // 
        fourthUnitLabel1.Location = new Point(52, 40);
        fourthUnitLabel1.Name = EmbeddedStrings.LookupString(-896223370);
        fourthUnitLabel1.Size = new Size(24, 19);
        fourthUnitLabel1.TabIndex = 2;
        fourthUnitLabel1.Text = EmbeddedStrings.LookupString(-896223551);
        fourthUnitLabel1.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // fourthAmountUpDown1
        // 
        fourthAmountUpDown1.SetTrailingZeros(true);
        fourthAmountUpDown1.ImeMode = ImeMode.Disable;
        fourthAmountUpDown1.Location = new Point(12, 40);
        fourthAmountUpDown1.SetMaximum(new decimal(new int[] {999, 0, 0, 0}));
        fourthAmountUpDown1.SetMinimum(new decimal(new int[] {0, 0, 0, 0}));
        fourthAmountUpDown1.Name = EmbeddedStrings.LookupString(-896223392);
        fourthAmountUpDown1.Size = new Size(36, 19);
        fourthAmountUpDown1.TabIndex = 1;
        fourthAmountUpDown1.TextAlign = HorizontalAlignment.Right;
        // 
        // FilterSettingsForm
        // 
        AutoScaleDimensions = new SizeF(6F, 12F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(1344, 220);
        Controls.Add(fourthGroupBox);
        Controls.Add(emptyGroupBox);
        Controls.Add(pageListView);
        Controls.Add(firstGroupBox);
        Controls.Add(timeGroupBox);
        Controls.Add(thirdGroupBox);
        Controls.Add(secondGroupBox);
        Name = EmbeddedStrings.LookupString(-896223408);
        Text = EmbeddedStrings.LookupString(-896223408);
        Controls.SetChildIndex(secondGroupBox, 0);
        Controls.SetChildIndex(thirdGroupBox, 0);
        Controls.SetChildIndex(timeGroupBox, 0);
        Controls.SetChildIndex(firstGroupBox, 0);
        Controls.SetChildIndex(pageListView, 0);
        Controls.SetChildIndex(okButton, 0);
        Controls.SetChildIndex(cancelButton, 0);
        Controls.SetChildIndex(divider, 0);
        Controls.SetChildIndex(emptyGroupBox, 0);
        Controls.SetChildIndex(fourthGroupBox, 0);
        firstGroupBox.ResumeLayout(false);
        firstGroupBox.PerformLayout();
        secondGroupBox.ResumeLayout(false);
        secondGroupBox.PerformLayout();
        thirdGroupBox.ResumeLayout(false);
        thirdGroupBox.PerformLayout();
        timeGroupBox.ResumeLayout(false);
        emptyGroupBox.ResumeLayout(false);
        fourthGroupBox.ResumeLayout(false);
        fourthGroupBox.PerformLayout();
        ResumeLayout(false);
    }

    #endregion

}
