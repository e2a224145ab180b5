/*
 * Hosts a week view, a date picker, a page browser and a calendar in one control and keeps all
 * four on one selected date. datePicker.Value holds that date: the week and day buttons, the Today
 * button and the week view's date request write it and leave the reload to its ValueChanged
 * handler, which runs ReloadSchedule to push the date to the week view, the header text, the page
 * browser and the calendar in that order. BuildWeekView fills each day by running filter
 * expressions against eventTable, then appends that day's scheduleTable rows tagged with
 * NoSelectionMarker, which the edit and delete handlers ignore. Tables, icon lists, sizes and
 * colors arrive through Set methods that forward them to child controls, and the filters read
 * eventTable and scheduleTable directly, so a reload depends on both having been set. Dialog
 * edits, deletions and item-list changes reload and raise detailChanged, while page browser
 * changes rebuild only the week view and raise refreshed.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

/// <summary>
/// Settings are exposed as paired Get/Set methods: each setter stores the value and forwards it to
/// the child control that uses it, and several getters first re-read the child control's live value
/// into the field.
/// </summary>
public sealed class ScheduleForm : DoubleBufferedControl
{
    /// <summary>
    /// Owns the image list and context menu created with it in InitializeComponent; Dispose
    /// releases this container only when called with disposing true.
    /// </summary>
    private IContainer components;
    private Panel panelWeekArea;
    private Panel panelWeekView;
    /// <summary>
    /// Holds the selected date for the whole control: every navigation path writes its Value, and
    /// its ValueChanged handler is what reloads the views.
    /// </summary>
    private CustomDatePicker datePicker;
    private Panel panelPages;
    private BorderPanel borderPanelMain;
    private ToolStrip toolStrip;
    private ToolStripSeparator toolStripSeparator1;
    private ToolStripButton buttonMode0;
    private ToolStripButton buttonMode1;
    private ToolStripButton buttonMode2;
    private ToolStripButton buttonMode3;
    /// <summary>
    /// Grid of day cells filled by BuildWeekView, whose WeekStartDate and WeekEndDate bound the day
    /// loop; it also raises the selection, day-click and date-request events handled below.
    /// </summary>
    private WeekView weekView;
    private ImageList imageListIcons;
    private ContextMenuStrip contextMenu;
    private ToolStripMenuItem menuMode0;
    private ToolStripMenuItem menuMode1;
    private ToolStripMenuItem menuMode2;
    private ToolStripMenuItem menuMode3;
    /// <summary>
    /// Receives the lookup data set, all five tables and both icon lists through this control's
    /// setters; its Changed event rebuilds only the week view.
    /// </summary>
    private PageBrowser pageBrowser;
    private ToolStripSeparator toolStripSeparator2;
    private ToolStripButton buttonPrevWeek;
    private ToolStripButton buttonNextWeek;
    private ToolStripButton buttonToday;
    private Panel panelDatePicker;
    private ToolStripButton buttonPrevDay;
    private ToolStripButton buttonNextDay;
    /// <summary>
    /// Shows the text set by ShowPeriodTitle; its bottom gradient color is what GetHeaderColor
    /// reports.
    /// </summary>
    private GradientPanel gradientHeader;
    private BorderPanel borderPanelHeader;
    private DelayedToolTip toolTip;
    private Panel panelContent;
    private Panel panelLeft;
    private ThinSplitter splitterLeft;
    private Panel panelRight;
    /// <summary>
    /// Bound to eventTable and scheduleTable by their setters; its height is the detail height, and
    /// only LoadCalendar changes its selected date.
    /// </summary>
    private CalendarControl2 calendarControl;
    private ThinSplitter splitterBottom;
    private ToolStripSeparator toolStripSeparator3;
    /// <summary>
    /// Built with a Click handler, but the constructor removes it and toolStripSeparator3 from the
    /// strip, hides it and disables it, so it does not appear on the toolbar.
    /// </summary>
    private ToolStripButton buttonOption;

    /// <summary>
    /// Invocation list for the refreshed notification; it changes only through AddRefreshed and
    /// RemoveRefreshed and is invoked by PageBrowser_Changed after the week view is rebuilt.
    /// </summary>
    private EventHandler refreshed;
    /// <summary>
    /// Invocation list for detailChanged; changed only through the Add/Remove pair and invoked by
    /// RaiseDetailChanged after an item-list dialog change, a record edit or a deletion.
    /// </summary>
    private EventHandler detailChanged;
    /// <summary>
    /// Source of the item rows: BuildWeekView and BuildDayCell run seven filters per index pass
    /// against it, and it is handed to ItemListDialog and RecordEditForm.
    /// </summary>
    private DataTable eventTable;
    /// <summary>
    /// Rows matched by date are appended to each day after the event entries and tagged as
    /// non-selectable; the same table is also bound to pageBrowser and to the calendar's secondary
    /// source.
    /// </summary>
    private DataTable scheduleTable;
    /// <summary>
    /// Like holidayTable and categoryTable below, this table is stored and forwarded to pageBrowser
    /// only; no filtering code in this class reads it.
    /// </summary>
    private DataTable noteTable;
    private DataTable holidayTable;
    private DataTable categoryTable;
    /// <summary>
    /// Forwarded to pageBrowser as its small images; secondaryIcons below goes to its large images.
    /// </summary>
    private ImageList primaryIcons;
    private ImageList secondaryIcons;
    /// <summary>
    /// Mirror of panelLeft.Width: the getter rewrites it from the panel before returning, so a
    /// splitter drag is reflected; nothing else reads the field.
    /// </summary>
    private int leftPanelWidth;
    /// <summary>
    /// Mirror of calendarControl.Height, rewritten from the control on each get in the same way.
    /// </summary>
    private int detailHeight;
    /// <summary>
    /// Rewritten from gradientHeader's bottom gradient on each get; the setter derives three other
    /// colors from it.
    /// </summary>
    private Color headerColor;
    private Color headerTextColor;
    /// <summary>
    /// Created once in the constructor and shared by reference with pageBrowser, ItemListDialog and
    /// RecordEditForm.
    /// </summary>
    private DataSet lookupDataSet;

    /// <summary>
    /// Tag stored in Source2 of every scheduleTable entry BuildWeekView and BuildDayCell create;
    /// WeekView_EditItem and WeekView_DeleteItem compare Source2 text to it with string ==, a value
    /// comparison, and return early on a match, so those entries open no dialog.
    /// </summary>
    internal static readonly string NoSelectionMarker = EmbeddedStrings.LookupString(-896143383);

    public ScheduleForm()
    {
        // Must run first: every statement below dereferences controls that InitializeComponent
        // creates.
        InitializeComponent();

        // These Dock settings replace the fixed Location and Size layout from InitializeComponent
        // with one that follows the control's size.
        borderPanelMain.Dock = DockStyle.Fill;
        panelContent.Dock = DockStyle.Fill;
        // Bringing panelContent to the front of the z-order makes it the last sibling docked, so
        // its Fill takes only space other docked children leave.
        panelContent.BringToFront();
        panelWeekArea.Dock = DockStyle.Fill;
        // WinForms docks siblings from the last-added child backwards: in panelContent, panelLeft
        // (added last, Dock Left) is placed first, then splitterLeft, and panelRight fills the
        // rest; in panelRight, calendarControl and splitterBottom take the bottom before
        // panelPages fills.
        panelRight.Dock = DockStyle.Fill;
        panelPages.Dock = DockStyle.Fill;
        panelDatePicker.Dock = DockStyle.Top;
        // The strip is sized to the picker's own height before the picker is set to Fill, so it
        // matches the picker instead of the 20 pixels given in InitializeComponent.
        panelDatePicker.Height = datePicker.Height;
        datePicker.Dock = DockStyle.Fill;
        weekView.Dock = DockStyle.Fill;
        panelWeekView.Dock = DockStyle.Fill;
        borderPanelHeader.Dock = DockStyle.Top;
        gradientHeader.Dock = DockStyle.Fill;
        pageBrowser.Dock = DockStyle.Fill;

        // Right-clicking the week view offers the same four mode entries as the toolbar buttons.
        weekView.ContextMenuStrip = contextMenu;
        weekView.Images(imageListIcons);
        // BuildWeekView and BuildDayCell read this back to choose WeekDay.Sun or WeekDay.Mon for
        // GetNthX; with Sunday first, a Sunday is followed by its Monday within one BuildWeekView
        // pass, which the carry-over logic there relies on.
        weekView.WeekStartDay(CalendarMode.Sun);

        // The four mode buttons and, below, the four mode menu items share ModeMenu_Click, which
        // tells them apart by comparing sender.
        buttonMode0.Click += new EventHandler(ModeMenu_Click);
        buttonMode1.Click += new EventHandler(ModeMenu_Click);
        buttonMode2.Click += new EventHandler(ModeMenu_Click);
        buttonMode3.Click += new EventHandler(ModeMenu_Click);
        // Navigation buttons only change datePicker.Value; the reload happens in
        // DatePicker_ValueChanged.
        buttonPrevWeek.Click += new EventHandler(PrevWeekButton_Click);
        buttonNextWeek.Click += new EventHandler(NextWeekButton_Click);
        buttonToday.Click += new EventHandler(TodayButton_Click);
        buttonPrevDay.Click += new EventHandler(PrevDayButton_Click);
        buttonNextDay.Click += new EventHandler(NextDayButton_Click);
        buttonOption.Click += new EventHandler(OptionButton_Click);
        menuMode0.Click += new EventHandler(ModeMenu_Click);
        menuMode1.Click += new EventHandler(ModeMenu_Click);
        menuMode2.Click += new EventHandler(ModeMenu_Click);
        menuMode3.Click += new EventHandler(ModeMenu_Click);

        // Selection changes open the edit dialog; the day-clicked event runs the delete flow. Both
        // handlers receive a RecordEventArgs.
        weekView.AddSelectionChangedHandler(new OptionEventHandler(WeekView_EditItem));
        weekView.AddDayClickedHandler(new OptionEventHandler(WeekView_DeleteItem));

        // Image assignment waits for Load, where design mode is skipped.
        Load += new EventHandler(ScheduleForm_Load);

        // Replaces the null data set that InitializeComponent gave pageBrowser; the dialog
        // handlers pass this same instance on.
        lookupDataSet = LookupSchema.CreateLookupDataSet();
        pageBrowser.SetDataSet(lookupDataSet);

        // Keeps the control's font family but fixes the header size at 12 points.
        gradientHeader.Font = new Font(this.Font.Name, 12f);

        // A page browser change rebuilds the week view; a week view date request writes the
        // picker, which reloads through ValueChanged.
        pageBrowser.AddChanged(new EventHandler(PageBrowser_Changed));
        weekView.AddDataRequestedHandler(new RegionEventHandler(WeekView_DataRequested));

        // Removing both items hides the option button and its separator; the Visible and Enabled
        // lines keep it inert as well.
        toolStrip.Items.Remove(toolStripSeparator3);
        toolStrip.Items.Remove(buttonOption);
        buttonOption.Visible = false;
        buttonOption.Enabled = false;
    }

    protected override void Dispose(bool disposing)
    {
        // components is null only if InitializeComponent never ran; Dispose(false) from
        // finalization skips managed cleanup.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates every child control, sets starting positions, sizes, names, texts and resource
    /// images, builds the containment tree and wires datePicker.ValueChanged. Layout is suspended
    /// on each container while children are added and resumed with ResumeLayout(false) at the end,
    /// so no intermediate layouts run. The image keys set here at indexes 0–12 of imageListIcons
    /// are the ones ScheduleForm_Load, GetIconKey and BuildWeekView look up later.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(ScheduleForm));
        panelWeekArea = new Panel();
        panelWeekView = new Panel();
        weekView = new WeekView();
        imageListIcons = new ImageList(components);
        panelDatePicker = new Panel();
        datePicker = new CustomDatePicker();
        toolStrip = new ToolStrip();
        toolStripSeparator1 = new ToolStripSeparator();
        buttonMode0 = new ToolStripButton();
        buttonMode1 = new ToolStripButton();
        buttonMode2 = new ToolStripButton();
        buttonMode3 = new ToolStripButton();
        toolStripSeparator2 = new ToolStripSeparator();
        buttonPrevWeek = new ToolStripButton();
        buttonPrevDay = new ToolStripButton();
        buttonToday = new ToolStripButton();
        buttonNextDay = new ToolStripButton();
        buttonNextWeek = new ToolStripButton();
        toolStripSeparator3 = new ToolStripSeparator();
        buttonOption = new ToolStripButton();
        panelPages = new Panel();
        pageBrowser = new PageBrowser();
        borderPanelHeader = new BorderPanel();
        gradientHeader = new GradientPanel();
        borderPanelMain = new BorderPanel();
        panelContent = new Panel();
        panelRight = new Panel();
        splitterBottom = new ThinSplitter();
        calendarControl = new CalendarControl2();
        splitterLeft = new ThinSplitter();
        panelLeft = new Panel();
        contextMenu = new ContextMenuStrip(components);
        menuMode0 = new ToolStripMenuItem();
        menuMode1 = new ToolStripMenuItem();
        menuMode2 = new ToolStripMenuItem();
        menuMode3 = new ToolStripMenuItem();
        toolTip = new DelayedToolTip();
        panelWeekArea.SuspendLayout();
        panelWeekView.SuspendLayout();
        panelDatePicker.SuspendLayout();
        toolStrip.SuspendLayout();
        panelPages.SuspendLayout();
        borderPanelHeader.SuspendLayout();
        borderPanelMain.SuspendLayout();
        panelContent.SuspendLayout();
        panelRight.SuspendLayout();
        panelLeft.SuspendLayout();
        contextMenu.SuspendLayout();
        this.SuspendLayout();
        //
        // panelWeekArea
        //
        panelWeekArea.Controls.Add(panelWeekView);
        panelWeekArea.Controls.Add(panelDatePicker);
        panelWeekArea.Location = new Point(8, 40);
        panelWeekArea.Name = EmbeddedStrings.LookupString(-896208184);
        panelWeekArea.Size = new Size(236, 372);
        panelWeekArea.TabIndex = 1;
        //
        // panelWeekView
        //
        panelWeekView.Controls.Add(weekView);
        panelWeekView.Dock = DockStyle.Fill;
        panelWeekView.Location = new Point(0, 20);
        panelWeekView.Name = EmbeddedStrings.LookupString(-896143394);
        panelWeekView.Size = new Size(236, 352);
        panelWeekView.TabIndex = 1;
        //
        // weekView
        //
        weekView.HeaderColor(Color.FromArgb(127, 157, 185));
        weekView.BorderColor(Color.Silver);
        weekView.SelectedDate(new DateTime(2011, 3, 19, 18, 50, 50, 966));
        weekView.DateFormat(EmbeddedStrings.LookupString(-896232316));
        weekView.Images(imageListIcons);
        weekView.Location = new Point(0, 4);
        weekView.Name = EmbeddedStrings.LookupString(-896143410);
        weekView.CellsEnabled(true);
        weekView.Size = new Size(236, 333);
        weekView.TabIndex = 0;
        //
        // imageListIcons
        //
        imageListIcons.ImageStream = (ImageListStreamer)resources.GetObject(EmbeddedStrings.LookupString(-896206164));
        imageListIcons.TransparentColor = Color.Transparent;
        imageListIcons.Images.SetKeyName(0, EmbeddedStrings.LookupString(-896264278));
        imageListIcons.Images.SetKeyName(1, EmbeddedStrings.LookupString(-896264300));
        imageListIcons.Images.SetKeyName(2, EmbeddedStrings.LookupString(-896264310));
        imageListIcons.Images.SetKeyName(3, EmbeddedStrings.LookupString(-896265098));
        imageListIcons.Images.SetKeyName(4, EmbeddedStrings.LookupString(-896206228));
        imageListIcons.Images.SetKeyName(5, EmbeddedStrings.LookupString(-896206247));
        imageListIcons.Images.SetKeyName(6, EmbeddedStrings.LookupString(-896208405));
        imageListIcons.Images.SetKeyName(7, EmbeddedStrings.LookupString(-896208428));
        imageListIcons.Images.SetKeyName(8, EmbeddedStrings.LookupString(-896208443));
        imageListIcons.Images.SetKeyName(9, EmbeddedStrings.LookupString(-896208457));
        imageListIcons.Images.SetKeyName(10, EmbeddedStrings.LookupString(-896236662));
        imageListIcons.Images.SetKeyName(11, EmbeddedStrings.LookupString(-896211104));
        imageListIcons.Images.SetKeyName(12, EmbeddedStrings.LookupString(-896227626));
        //
        // panelDatePicker
        //
        panelDatePicker.Controls.Add(datePicker);
        panelDatePicker.Dock = DockStyle.Top;
        panelDatePicker.Location = new Point(0, 0);
        panelDatePicker.Name = EmbeddedStrings.LookupString(-896143427);
        panelDatePicker.Size = new Size(236, 20);
        panelDatePicker.TabIndex = 0;
        //
        // datePicker
        //
        datePicker.CustomFormat = EmbeddedStrings.LookupString(-896206066);
        datePicker.Format = DateTimePickerFormat.Custom;
        datePicker.ImeMode = ImeMode.Disable;
        datePicker.Location = new Point(4, 0);
        datePicker.Name = EmbeddedStrings.LookupString(-896228780);
        datePicker.Size = new Size(140, 19);
        datePicker.TabIndex = 0;
        datePicker.ValueChanged += new EventHandler(DatePicker_ValueChanged);
        //
        // toolStrip
        //
        toolStrip.GripStyle = ToolStripGripStyle.Hidden;
        toolStrip.Items.AddRange(new ToolStripItem[]
        {
            toolStripSeparator1,
            buttonMode0,
            buttonMode1,
            buttonMode2,
            buttonMode3,
            toolStripSeparator2,
            buttonPrevWeek,
            buttonPrevDay,
            buttonToday,
            buttonNextDay,
            buttonNextWeek,
            toolStripSeparator3,
            buttonOption
        });
        toolStrip.Location = new Point(0, 0);
        toolStrip.Name = EmbeddedStrings.LookupString(-896143467);
        toolStrip.Size = new Size(272, 25);
        toolStrip.TabIndex = 0;
        toolStrip.Text = EmbeddedStrings.LookupString(-896142114);
        //
        // toolStripSeparator1
        //
        toolStripSeparator1.Name = EmbeddedStrings.LookupString(-896207436);
        toolStripSeparator1.Size = new Size(6, 25);
        //
        // buttonMode0
        //
        buttonMode0.DisplayStyle = ToolStripItemDisplayStyle.Image;
        buttonMode0.Image = (Image)resources.GetObject(EmbeddedStrings.LookupString(-896143479));
        buttonMode0.ImageTransparentColor = Color.Magenta;
        buttonMode0.Name = EmbeddedStrings.LookupString(-896144287);
        buttonMode0.Size = new Size(23, 22);
        buttonMode0.Text = EmbeddedStrings.LookupString(-896261364);
        //
        // buttonMode1
        //
        buttonMode1.DisplayStyle = ToolStripItemDisplayStyle.Image;
        buttonMode1.Image = (Image)resources.GetObject(EmbeddedStrings.LookupString(-896144297));
        buttonMode1.ImageTransparentColor = Color.Magenta;
        buttonMode1.Name = EmbeddedStrings.LookupString(-896144333);
        buttonMode1.Size = new Size(23, 22);
        buttonMode1.Text = EmbeddedStrings.LookupString(-896261360);
        //
        // buttonMode2
        //
        buttonMode2.DisplayStyle = ToolStripItemDisplayStyle.Image;
        buttonMode2.Image = (Image)resources.GetObject(EmbeddedStrings.LookupString(-896144347));
        buttonMode2.ImageTransparentColor = Color.Magenta;
        buttonMode2.Name = EmbeddedStrings.LookupString(-896144353);
        buttonMode2.Size = new Size(23, 22);
        buttonMode2.Text = EmbeddedStrings.LookupString(-896261373);
        //
        // buttonMode3
        //
        buttonMode3.DisplayStyle = ToolStripItemDisplayStyle.Image;
        buttonMode3.Image = (Image)resources.GetObject(EmbeddedStrings.LookupString(-896144369));
        buttonMode3.ImageTransparentColor = Color.Magenta;
        buttonMode3.Name = EmbeddedStrings.LookupString(-896144145);
        buttonMode3.Size = new Size(23, 22);
        buttonMode3.Text = EmbeddedStrings.LookupString(-896261127);
        //
        // toolStripSeparator2
        //
        toolStripSeparator2.Name = EmbeddedStrings.LookupString(-896207068);
        toolStripSeparator2.Size = new Size(6, 25);
        //
        // buttonPrevWeek
        //
        buttonPrevWeek.DisplayStyle = ToolStripItemDisplayStyle.Image;
        buttonPrevWeek.Image = (Image)resources.GetObject(EmbeddedStrings.LookupString(-896144187));
        buttonPrevWeek.ImageTransparentColor = Color.Magenta;
        buttonPrevWeek.Name = EmbeddedStrings.LookupString(-896144196);
        buttonPrevWeek.Size = new Size(23, 22);
        buttonPrevWeek.Text = EmbeddedStrings.LookupString(-896144239);
        //
        // buttonPrevDay
        //
        buttonPrevDay.DisplayStyle = ToolStripItemDisplayStyle.Image;
        buttonPrevDay.Image = (Image)resources.GetObject(EmbeddedStrings.LookupString(-896207791));
        buttonPrevDay.ImageTransparentColor = Color.Magenta;
        buttonPrevDay.Name = EmbeddedStrings.LookupString(-896207804);
        buttonPrevDay.Size = new Size(23, 22);
        buttonPrevDay.Text = EmbeddedStrings.LookupString(-896144228);
        //
        // buttonToday
        //
        buttonToday.DisplayStyle = ToolStripItemDisplayStyle.Image;
        buttonToday.Image = (Image)resources.GetObject(EmbeddedStrings.LookupString(-896144241));
        buttonToday.ImageTransparentColor = Color.Magenta;
        buttonToday.Name = EmbeddedStrings.LookupString(-896144031);
        buttonToday.Size = new Size(23, 22);
        buttonToday.Text = EmbeddedStrings.LookupString(-896144047);
        //
        // buttonNextDay
        //
        buttonNextDay.DisplayStyle = ToolStripItemDisplayStyle.Image;
        buttonNextDay.Image = (Image)resources.GetObject(EmbeddedStrings.LookupString(-896207627));
        buttonNextDay.ImageTransparentColor = Color.Magenta;
        buttonNextDay.Name = EmbeddedStrings.LookupString(-896207640);
        buttonNextDay.Size = new Size(23, 22);
        buttonNextDay.Text = EmbeddedStrings.LookupString(-896144034);
        //
        // buttonNextWeek
        //
        buttonNextWeek.DisplayStyle = ToolStripItemDisplayStyle.Image;
        buttonNextWeek.Image = (Image)resources.GetObject(EmbeddedStrings.LookupString(-896144055));
        buttonNextWeek.ImageTransparentColor = Color.Magenta;
        buttonNextWeek.Name = EmbeddedStrings.LookupString(-896144096);
        buttonNextWeek.Size = new Size(23, 22);
        buttonNextWeek.Text = EmbeddedStrings.LookupString(-896144107);
        //
        // toolStripSeparator3
        //
        toolStripSeparator3.Name = EmbeddedStrings.LookupString(-896144128);
        toolStripSeparator3.Size = new Size(6, 25);
        //
        // buttonOption
        //
        buttonOption.DisplayStyle = ToolStripItemDisplayStyle.Image;
        buttonOption.Image = (Image)resources.GetObject(EmbeddedStrings.LookupString(-896227463));
        buttonOption.ImageTransparentColor = Color.Magenta;
        buttonOption.Name = EmbeddedStrings.LookupString(-896227504);
        buttonOption.Size = new Size(23, 22);
        buttonOption.Text = EmbeddedStrings.LookupString(-896217414);
        //
        // panelPages
        //
        panelPages.Controls.Add(pageBrowser);
        panelPages.Controls.Add(borderPanelHeader);
        panelPages.Location = new Point(5, 4);
        panelPages.Name = EmbeddedStrings.LookupString(-896143897);
        panelPages.Size = new Size(279, 212);
        panelPages.TabIndex = 0;
        //
        // pageBrowser
        //
        pageBrowser.SetLargeImages(null);
        pageBrowser.Location = new Point(8, 44);
        pageBrowser.SetDataSet(null);
        pageBrowser.Name = EmbeddedStrings.LookupString(-896143919);
        pageBrowser.Size = new Size(264, 160);
        pageBrowser.SetSmallImages(null);
        pageBrowser.TabIndex = 1;
        pageBrowser.SetSelectedDate(new DateTime(0L));
        //
        // borderPanelHeader
        //
        borderPanelHeader.SetBorderColor(Color.LightSlateGray);
        borderPanelHeader.Controls.Add(gradientHeader);
        borderPanelHeader.Location = new Point(4, 4);
        borderPanelHeader.Name = EmbeddedStrings.LookupString(-896264645);
        borderPanelHeader.Size = new Size(268, 34);
        borderPanelHeader.TabIndex = 0;
        //
        // gradientHeader
        //
        gradientHeader.SetGradientBottom(Color.LightSteelBlue);
        gradientHeader.ForeColor = SystemColors.WindowText;
        gradientHeader.Location = new Point(4, 4);
        gradientHeader.Name = EmbeddedStrings.LookupString(-896264661);
        gradientHeader.Size = new Size(256, 24);
        gradientHeader.TabIndex = 0;
        gradientHeader.Text = EmbeddedStrings.LookupString(-896143926);
        //
        // borderPanelMain
        //
        borderPanelMain.SetBorderColor(Color.LightSlateGray);
        borderPanelMain.Controls.Add(panelContent);
        borderPanelMain.Location = new Point(4, 4);
        borderPanelMain.Name = EmbeddedStrings.LookupString(-896209206);
        borderPanelMain.Size = new Size(840, 600);
        borderPanelMain.TabIndex = 0;
        //
        // panelContent
        //
        panelContent.Controls.Add(panelRight);
        panelContent.Controls.Add(splitterLeft);
        panelContent.Controls.Add(panelLeft);
        panelContent.Location = new Point(4, 4);
        panelContent.Name = EmbeddedStrings.LookupString(-896143973);
        panelContent.Size = new Size(832, 588);
        panelContent.TabIndex = 0;
        //
        // panelRight
        //
        panelRight.Controls.Add(panelPages);
        panelRight.Controls.Add(splitterBottom);
        panelRight.Controls.Add(calendarControl);
        panelRight.Location = new Point(276, 4);
        panelRight.Name = EmbeddedStrings.LookupString(-896215771);
        panelRight.Size = new Size(536, 556);
        panelRight.TabIndex = 1;
        //
        // splitterBottom
        //
        splitterBottom.Dock = DockStyle.Bottom;
        splitterBottom.Location = new Point(0, 317);
        splitterBottom.Name = EmbeddedStrings.LookupString(-896209460);
        splitterBottom.Size = new Size(536, 3);
        splitterBottom.TabIndex = 2;
        splitterBottom.TabStop = false;
        //
        // calendarControl
        //
        calendarControl.Dock = DockStyle.Bottom;
        calendarControl.Location = new Point(0, 320);
        calendarControl.Name = EmbeddedStrings.LookupString(-896217247);
        calendarControl.Size = new Size(536, 236);
        calendarControl.TabIndex = 1;
        //
        // splitterLeft
        //
        splitterLeft.Location = new Point(272, 0);
        splitterLeft.Name = EmbeddedStrings.LookupString(-896209663);
        splitterLeft.Size = new Size(3, 588);
        splitterLeft.TabIndex = 6;
        splitterLeft.TabStop = false;
        //
        // panelLeft
        //
        panelLeft.Controls.Add(panelWeekArea);
        panelLeft.Controls.Add(toolStrip);
        panelLeft.Dock = DockStyle.Left;
        panelLeft.Location = new Point(0, 0);
        panelLeft.Name = EmbeddedStrings.LookupString(-896215215);
        panelLeft.Size = new Size(272, 588);
        panelLeft.TabIndex = 0;
        //
        // contextMenu
        //
        contextMenu.Items.AddRange(new ToolStripItem[]
        {
            menuMode0,
            menuMode1,
            menuMode2,
            menuMode3
        });
        contextMenu.Name = EmbeddedStrings.LookupString(-896207524);
        contextMenu.Size = new Size(129, 92);
        //
        // menuMode0
        //
        menuMode0.Name = EmbeddedStrings.LookupString(-896143990);
        menuMode0.Size = new Size(128, 22);
        menuMode0.Text = EmbeddedStrings.LookupString(-896144776);
        //
        // menuMode1
        //
        menuMode1.Name = EmbeddedStrings.LookupString(-896144809);
        menuMode1.Size = new Size(128, 22);
        menuMode1.Text = EmbeddedStrings.LookupString(-896144823);
        //
        // menuMode2
        //
        menuMode2.Name = EmbeddedStrings.LookupString(-896144858);
        menuMode2.Size = new Size(128, 22);
        menuMode2.Text = EmbeddedStrings.LookupString(-896144874);
        //
        // menuMode3
        //
        menuMode3.Name = EmbeddedStrings.LookupString(-896144655);
        menuMode3.Size = new Size(128, 22);
        menuMode3.Text = EmbeddedStrings.LookupString(-896144657);
        //
        // toolTip
        //
        toolTip.AutoPopDelay = 5000;
        toolTip.InitialDelay = 500;
        toolTip.ReshowDelay = 100;
        //
        // ScheduleForm
        //
        this.AutoScaleDimensions = new SizeF(6f, 12f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(borderPanelMain);
        this.Name = EmbeddedStrings.LookupString(-896144698);
        this.Size = new Size(866, 627);
        panelWeekArea.ResumeLayout(false);
        panelWeekView.ResumeLayout(false);
        panelDatePicker.ResumeLayout(false);
        toolStrip.ResumeLayout(false);
        toolStrip.PerformLayout();
        panelPages.ResumeLayout(false);
        borderPanelHeader.ResumeLayout(false);
        borderPanelMain.ResumeLayout(false);
        panelContent.ResumeLayout(false);
        panelRight.ResumeLayout(false);
        panelLeft.ResumeLayout(false);
        panelLeft.PerformLayout();
        contextMenu.ResumeLayout(false);
        this.ResumeLayout(false);
    }

    /// <summary>
    /// Lock-free add: reads the current list, combines value into a new list, and CompareExchange
    /// stores it only if refreshed still holds the list that was read. If another thread swapped
    /// the field in between, the returned list differs from the one read and the loop retries with
    /// it, so no concurrent add is lost. Delegate.Combine with a null list returns value itself.
    /// </summary>
    internal void AddRefreshed(EventHandler value)
    {
        EventHandler eventHandler = refreshed;
        EventHandler eventHandler2;
        do
        {
            eventHandler2 = eventHandler;
            var eventHandler3 = (EventHandler)Delegate.Combine(eventHandler2, value);
            eventHandler = Interlocked.CompareExchange<EventHandler>(ref refreshed, eventHandler3, eventHandler2);
        } while ((object)eventHandler != (object)eventHandler2);
    }

    /// <summary>
    /// Same retry loop using Delegate.Remove, which drops the last occurrence of value and returns
    /// null once nothing is left, so refreshed can become null again; removing a handler that is
    /// not present leaves the list unchanged.
    /// </summary>
    internal void RemoveRefreshed(EventHandler value)
    {
        EventHandler eventHandler = refreshed;
        EventHandler eventHandler2;
        do
        {
            eventHandler2 = eventHandler;
            var eventHandler3 = (EventHandler)Delegate.Remove(eventHandler2, value);
            eventHandler = Interlocked.CompareExchange<EventHandler>(ref refreshed, eventHandler3, eventHandler2);
        } while ((object)eventHandler != (object)eventHandler2);
    }

    /// <summary>
    /// Same compare-and-swap loop as AddRefreshed, applied to detailChanged.
    /// </summary>
    internal void AddDetailChanged(EventHandler value)
    {
        EventHandler eventHandler = detailChanged;
        EventHandler eventHandler2;
        do
        {
            eventHandler2 = eventHandler;
            var eventHandler3 = (EventHandler)Delegate.Combine(eventHandler2, value);
            eventHandler = Interlocked.CompareExchange<EventHandler>(ref detailChanged, eventHandler3, eventHandler2);
        } while ((object)eventHandler != (object)eventHandler2);
    }

    /// <summary>
    /// Same compare-and-swap removal as RemoveRefreshed, applied to detailChanged.
    /// </summary>
    internal void RemoveDetailChanged(EventHandler value)
    {
        EventHandler eventHandler = detailChanged;
        EventHandler eventHandler2;
        do
        {
            eventHandler2 = eventHandler;
            var eventHandler3 = (EventHandler)System.Delegate.Remove(eventHandler2, value);
            eventHandler = Interlocked.CompareExchange<EventHandler>(ref detailChanged, eventHandler3, eventHandler2);
        } while ((object)eventHandler != (object)eventHandler2);
    }

    /// <summary>よーやくアイテム格納先</summary>
    internal DataTable GetEventTable()
    {
        return eventTable;
    }
    /// <summary>よーやくアイテム格納先</summary>
    internal void SetEventTable(DataTable value)
    {
        // Stores the table and binds the same instance to pageBrowser's groups and the calendar's
        // primary source; this method does not call ReloadSchedule, so callers use Reload to show
        // its rows in the week view.
        eventTable = value;
        pageBrowser.SetGroupsTable(eventTable);
        calendarControl.SetDataSource(eventTable);
    }

    /// <summary>パーソナルアイテム格納先</summary>
    internal DataTable GetScheduleTable()
    {
        return scheduleTable;
    }
    /// <summary>パーソナルアイテム格納先</summary>
    internal void SetScheduleTable(DataTable value)
    {
        // Stores the table and binds it to pageBrowser's pages and the calendar's secondary
        // source; BuildWeekView reads it for the per-day scheduleTable entries.
        scheduleTable = value;
        pageBrowser.SetPagesTable(scheduleTable);
        calendarControl.SetSecondaryDataSource(scheduleTable);
    }

    /// <summary>商品明細格納先</summary>
    internal DataTable GetNoteTable()
    {
        return noteTable;
    }
    /// <summary>商品明細格納先</summary>
    internal void SetNoteTable(DataTable value)
    {
        // Only pageBrowser receives this table.
        noteTable = value;
        pageBrowser.SetTagsTable(noteTable);
    }

    /// <summary>予約格納先</summary>
    internal DataTable GetHolidayTable()
    {
        return holidayTable;
    }
    /// <summary>予約格納先</summary>
    internal void SetHolidayTable(DataTable value)
    {
        // Only pageBrowser receives this table, as its links table.
        holidayTable = value;
        pageBrowser.SetLinksTable(holidayTable);
    }

    /// <summary>予定格納先</summary>
    internal DataTable GetCategoryTable()
    {
        return categoryTable;
    }
    /// <summary>予定格納先</summary>
    internal void SetCategoryTable(DataTable value)
    {
        // Only pageBrowser receives this table, as its notes table.
        categoryTable = value;
        pageBrowser.SetNotesTable(categoryTable);
    }

    /// <summary>アイコンスロット格納先</summary>
    public ImageList GetPrimaryIcons()
    {
        return primaryIcons;
    }
    /// <summary>アイコンスロット格納先</summary>
    public void SetPrimaryIcons(ImageList value)
    {
        // The icon list is forwarded to pageBrowser as its small images.
        primaryIcons = value;
        pageBrowser.SetSmallImages(primaryIcons);
    }

    /// <summary>アイコンステータス格納先</summary>
    public ImageList GetSecondaryIcons()
    {
        return secondaryIcons;
    }
    /// <summary>アイコンステータス格納先</summary>
    public void SetSecondaryIcons(ImageList value)
    {
        secondaryIcons = value;
        pageBrowser.SetLargeImages(secondaryIcons);
    }

    /// <summary>左側エリアの幅幅</summary>
    internal int GetLeftPanelWidth()
    {
        // Reads the live width first, so a drag of splitterLeft shows up here.
        leftPanelWidth = panelLeft.Width;
        return leftPanelWidth;
    }
    /// <summary>左側エリアの幅幅</summary>
    internal void SetLeftPanelWidth(int value)
    {
        // Setting the docked left panel's width moves splitterLeft and shrinks the Fill area on
        // the right by the same amount.
        leftPanelWidth = value;
        panelLeft.Width = leftPanelWidth;
    }

    /// <summary>右下の画像選択エリア高さ</summary>
    internal int GetDetailHeight()
    {
        // Reads the live height first, so a drag of splitterBottom shows up here.
        detailHeight = calendarControl.Height;
        return detailHeight;
    }
    /// <summary>右下の画像選択エリア高さ</summary>
    internal void SetDetailHeight(int value)
    {
        detailHeight = value;
        // calendarControl is bottom-docked, so a taller calendar leaves less height for panelPages
        // above splitterBottom.
        calendarControl.Height = detailHeight;
    }

    /// <summary>カレントバーの背景色</summary>
    internal Color GetHeaderColor()
    {
        // Returns the bottom gradient color, the one SetHeaderColor assigns directly.
        headerColor = gradientHeader.GetGradientBottom();
        return headerColor;
    }
    /// <summary>カレントバーの背景色</summary>
    internal void SetHeaderColor(Color value)
    {
        // One color drives four visuals: the gradient bottom as given, a brightened gradient top,
        // a darkened header border and the calendar's back color.
        headerColor = value;
        gradientHeader.SetGradientBottom(headerColor);
        gradientHeader.SetGradientTop(AppUtilities.BrightenColor(headerColor));
        borderPanelHeader.SetBorderColor(AppUtilities.DarkenColor(headerColor));
        calendarControl.SetBackColor(headerColor);
    }

    /// <summary>カレントバーの文字色</summary>
    internal Color GetHeaderTextColor()
    {
        headerTextColor = gradientHeader.ForeColor;
        return headerTextColor;
    }
    /// <summary>カレントバーの文字色</summary>
    internal void SetHeaderTextColor(Color value)
    {
        // The same text color goes to the header and to the calendar.
        headerTextColor = value;
        gradientHeader.ForeColor = headerTextColor;
        calendarControl.SetForeColor(headerTextColor);
    }

    /// <summary>日時選択エリアの値</summary>
    internal DateTime GetSelectedDate()
    {
        // Returns datePicker.Value unchanged, including its time of day.
        return datePicker.Value;
    }

    internal void Reload()
    {
        // The parameterless overload passes false, so the calendar is re-set to the selected date
        // even when its month already matches.
        ReloadSchedule();
    }

    /// <summary>フォームロードイベント</summary>
    private void ScheduleForm_Load(object sender, EventArgs e)
    {
        // Skips image loading in the designer, where the runtime image lookups are not wanted.
        if (this.DesignMode == true)
        {
            return;
        }

        // Replaces the resource images from InitializeComponent with imageListIcons entries looked
        // up by the keys registered at indexes 0–3 (modes), 6–9 (week and day navigation) and 12
        // (option); the menu items reuse keys 0–3, so each mode shows the same icon on the button
        // and in the menu.
        try
        {
            // メニューボタン
            buttonMode0.Image = imageListIcons.Images[EmbeddedStrings.LookupString(-896264278)];
            buttonMode2.Image = imageListIcons.Images[EmbeddedStrings.LookupString(-896264310)];
            buttonMode1.Image = imageListIcons.Images[EmbeddedStrings.LookupString(-896264300)];
            buttonMode3.Image = imageListIcons.Images[EmbeddedStrings.LookupString(-896265098)];
            buttonPrevWeek.Image = imageListIcons.Images[EmbeddedStrings.LookupString(-896208405)];
            buttonNextWeek.Image = imageListIcons.Images[EmbeddedStrings.LookupString(-896208428)];
            buttonPrevDay.Image = imageListIcons.Images[EmbeddedStrings.LookupString(-896208443)];
            buttonNextDay.Image = imageListIcons.Images[EmbeddedStrings.LookupString(-896208457)];
            buttonOption.Image = imageListIcons.Images[EmbeddedStrings.LookupString(-896227626)];

            // フォーム右クリックメニュー
            menuMode0.Image = imageListIcons.Images[EmbeddedStrings.LookupString(-896264278)];
            menuMode2.Image = imageListIcons.Images[EmbeddedStrings.LookupString(-896264310)];
            menuMode1.Image = imageListIcons.Images[EmbeddedStrings.LookupString(-896264300)];
            menuMode3.Image = imageListIcons.Images[EmbeddedStrings.LookupString(-896265098)];

            // 当日画像設定
            this.SetTodayIcon();
        }
        catch (Exception ex)
        {
            // Errors are reported through ShowError and not rethrown, so loading continues.
            AppUtilities.ShowError(this, ex);
        }
    }

    /// <summary>メニュー選択イベント</summary>
    private void ModeMenu_Click(object sender, EventArgs e)
    {
        // The outer try/finally restores the cursor on every exit, including the early return when
        // the dialog made no changes.
        try
        {
            this.Cursor = Cursors.WaitCursor;

            try
            {
                // Starts at RoleZero; each of the four independent ifs compares sender with one
                // button and one menu item using non-short-circuit |, and since all eight are
                // distinct objects, at most one if matches.
                var strMode = EntryKind2.RoleZero;

                if (sender == buttonMode0 | sender == menuMode0)
                {
                    strMode = EntryKind2.RoleZero;
                }

                if (sender == buttonMode1 | sender == menuMode1)
                {
                    strMode = EntryKind2.RoleOne;
                }

                if (sender == buttonMode2 | sender == menuMode2)
                {
                    strMode = EntryKind2.RoleTwo;
                }

                if (sender == buttonMode3 | sender == menuMode3)
                {
                    strMode = EntryKind2.RoleThree;
                }

                // ダイアログ
                using (var frm = new ItemListDialog())
                {
                    // The dialog gets the shared lookup data set, eventTable and the chosen role;
                    // when it reports changes the view is reloaded with the calendar re-set and
                    // detailChanged is raised.
                    frm.CurrentDataSet = lookupDataSet; // データセット
                    frm.CurrentDataTable = eventTable; // よーやく
                    frm.SourceKind = strMode; // 種別
                    frm.ShowDialog(this);

                    // 情報が入力されていなければ抜ける。
                    if (frm.HasChanges == false)
                    {
                        return;
                    }

                    // よーやく取得
                    this.ReloadSchedule();

                    // 情報更新
                    this.RaiseDetailChanged();
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the dialog or the reload are shown here; the outer finally still
                // resets the cursor.
                AppUtilities.ShowError(this, ex);
            }
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>1週間前ボタン</summary>
    private void PrevWeekButton_Click(object sender, EventArgs e)
    {
        // Moves the picker seven days back; AddDays crosses month and year ends, so from the 3rd
        // of a month the result lands in the previous month. The reload happens in
        // DatePicker_ValueChanged.
        try
        {
            // カーソル
            this.Cursor = Cursors.WaitCursor;

            // 1週間前
            var dtmValue = default(DateTime);
            dtmValue = datePicker.Value;
            dtmValue = dtmValue.AddDays(-7d);
            datePicker.Value = dtmValue;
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

    /// <summary>当日ボタン</summary>
    private void TodayButton_Click(object sender, EventArgs e)
    {
        // DateTime.Today has a zero time of day, so this also clears any time part the picker
        // held.
        try
        {
            // カーソル
            this.Cursor = Cursors.WaitCursor;

            // よーやく読込
            datePicker.Value = System.DateTime.Today;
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

    /// <summary>1週間後ボタン</summary>
    private void NextWeekButton_Click(object sender, EventArgs e)
    {
        // Mirror of the previous-week handler with +7 days.
        try
        {
            // カーソル
            this.Cursor = Cursors.WaitCursor;

            // 1週間後
            var dtmValue = default(DateTime);
            dtmValue = datePicker.Value;
            dtmValue = dtmValue.AddDays(7d);
            datePicker.Value = dtmValue;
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

    /// <summary>日時変更時のイベント</summary>
    private void DatePicker_ValueChanged(object sender, EventArgs e)
    {
        // Runs after every write to datePicker.Value. Passing true keeps the calendar's view when
        // the new date falls in the month it already shows; the Today icon is refreshed too, so it
        // follows the system date across midnight.
        try
        {
            // カーソル
            this.Cursor = Cursors.WaitCursor;

            // 当日画像設定
            this.SetTodayIcon();

            // よーやく読込
            this.ReloadSchedule(true);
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

    /// <summary>1日前ボタン</summary>
    private void PrevDayButton_Click(object sender, EventArgs e)
    {
        // Unlike the week buttons, no wait cursor is set and no error is shown: an
        // ArgumentOutOfRangeException from AddDays past DateTime's range, or from a value outside
        // the picker's MinDate/MaxDate, is dropped by the empty catch and the date stays as it
        // was. Reload errors are handled inside DatePicker_ValueChanged.
        try
        {
            // 1日前
            var dtmValue = datePicker.Value;
            dtmValue = dtmValue.AddDays(-1d);
            datePicker.Value = dtmValue;
        }
        catch
        {
        }
    }

    /// <summary>1日後ボタン</summary>
    private void NextDayButton_Click(object sender, EventArgs e)
    {
        // Mirror of the previous-day handler with +1 day and the same empty catch.
        try
        {
            // 1日後
            var dtmValue = datePicker.Value;
            dtmValue = dtmValue.AddDays(1d);
            datePicker.Value = dtmValue;
        }
        catch
        {
        }
    }

    /// <summary>
    /// Attached to buttonOption.Click in the constructor; that button is removed from the strip
    /// there.
    /// </summary>
    private void OptionButton_Click(object sender, EventArgs e)
    {
    }

    /// <summary>よーやくを表示したときのイベント</summary>
    private void WeekView_EditItem(object sender, RecordEventArgs e)
    {
        // Opens RecordEditForm for the eventTable row behind the selected entry; entries tagged
        // with NoSelectionMarker return before any dialog, and the finally restores the cursor.
        try
        {
            this.Cursor = Cursors.WaitCursor;

            var itm = e.GetRecord();

            // 明細の行をクリックしたのであれば何もしない。
            if (e.GetRecord().Source2() != null)
            {
                // 明細をクリックしたならば何もしない
                string strUsrid = e.GetRecord().Source2().ToString();
                // scheduleTable entries built in BuildWeekView carry this marker in Source2, so
                // selecting one does nothing.
                if (ScheduleForm.NoSelectionMarker == strUsrid)
                {
                    return;
                }
            }

            // Row2 gives the eventTable row behind the entry; its BaseFilterPrefix column is
            // mapped to an EntryKind2 by NameToRole, and that role both picks the title and goes
            // to the dialog.
            var dtrItem = itm.Row2();
            var strUsrId = dtrItem[ItemListDialog.BaseFilterPrefix].ToString();
            var strMode = LookupSchema.NameToRole(strUsrId);
            e.GetRecord().ListItem2();
            itm.Parent2();

            // 画面
            string strTitle = EmbeddedStrings.LookupString(-896144710);
            // A role outside the four cases keeps the looked-up default title.
            switch (strMode)
            {
                case EntryKind2.RoleZero:
                    {
                        strTitle = LookupSchema.RoleNames.RoleZero.RoleZeroLabel;

                        break;
                    }

                case EntryKind2.RoleOne:
                    {
                        strTitle = LookupSchema.RoleNames.RoleOne.RoleOneLabel;

                        break;
                    }

                case EntryKind2.RoleTwo:
                    {
                        strTitle = LookupSchema.RoleNames.RoleTwo.RoleTwoLabel;

                        break;
                    }

                case EntryKind2.RoleThree:
                    {
                        strTitle = LookupSchema.RoleNames.RoleThree.RoleThreeLabel;

                        break;
                    }
            }

            using (var frm = new RecordEditForm())
            {
                frm.SetSelectedSource(strMode);      // 稼動選択値
                frm.SetDataSet2(lookupDataSet); // データセット
                frm.SetTable(eventTable);     // 予約表
                frm.SetCurrentRow(dtrItem);               // スケジューラテーブルのデータ行
                // The window title is the role label followed by a looked-up suffix.
                frm.Text = strTitle + EmbeddedStrings.LookupString(-896144725); // 画面タイトル

                // Cancel leaves everything unchanged: no reload and no detailChanged. Any other
                // result reloads with the calendar re-set and raises detailChanged.
                if (DialogResult.Cancel == frm.ShowDialog(this))
                {
                    return;
                }

                // 更新後の値
                dtrItem = frm.GetCurrentRow();

                // よーやく
                this.ReloadSchedule();

                // 情報更新
                this.RaiseDetailChanged();
            }
        }
        catch (Exception ex)
        {
            // Any failure, including from the dialog or the reload, is shown and not rethrown.
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>よーやくを削除したときのイベント</summary>
    private void WeekView_DeleteItem(object sender, RecordEventArgs e)
    {
        // Runs for the week view's day-clicked event: after confirmation it removes the entry's
        // list item from its parent, reloads and raises detailChanged.
        try
        {
            // カーソル
            this.Cursor = Cursors.WaitCursor;

            // 明細行
            var itm = e.GetRecord();

            // 明細の行をクリックしたのであれば何もしない。
            if (e.GetRecord().Source2() != null)
            {
                // 明細をクリックしたならば何もしない
                string strUsrid = e.GetRecord().Source2().ToString();
                // Same marker test as in WeekView_EditItem, so scheduleTable entries do not reach
                // the confirmation dialog.
                if (ScheduleForm.NoSelectionMarker == strUsrid)
                {
                    return;
                }
            }

            // 名前
            string strName = itm.Label2();

            // 確認ダイアログ
            string strWkMsg = string.Empty;
            // The prompt is built from looked-up fragments placed around the entry's Label2 text,
            // followed by one more looked-up line.
            strWkMsg = strWkMsg + EmbeddedStrings.LookupString(-896217136) + strName + EmbeddedStrings.LookupString(-896217128);
            strWkMsg = strWkMsg + EmbeddedStrings.LookupString(-896211037);
            // Only Cancel stops the deletion; any other result proceeds to remove the item.
            if (DialogResult.Cancel == AppUtilities.ConfirmOkCancel(this, strWkMsg))
            {
                return;
            }

            // リストの項目を削除
            var itmRemoveList = e.GetRecord().ListItem2();

            // テーブルの行を削除
            itm.Parent2().RemoveItem(itmRemoveList);

            // よーやく取得
            this.ReloadSchedule();

            // 情報更新
            this.RaiseDetailChanged();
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

    /// <summary>左下のよーやくエリアを更新時のイベント</summary>
    private void PageBrowser_Changed(object sender, EventArgs e)
    {
        // Rebuilds only the week view cells, not the whole ReloadSchedule sequence, so the header
        // text, page browser date and calendar stay as they are.
        try
        {
            this.Cursor = Cursors.WaitCursor;

            // 予定表よーやく作成
            this.BuildWeekView();

            // Subscribers receive the page browser's original sender and event args, not this
            // control.
            if (refreshed != null)
            {
                refreshed.Invoke(sender, e);
            }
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

    /// <summary>月表示の行をクリック時のイベント</summary>
    private void WeekView_DataRequested(object sender, TimestampEventArgs e)
    {
        // The week view supplies a timestamp; writing it to the picker sends it through
        // DatePicker_ValueChanged, so clicking a row navigates by the same reload path as the
        // buttons.
        try
        {
            this.Cursor = Cursors.WaitCursor;

            datePicker.Value = e.Timestamp();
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

    /// <summary>選択日の情報を再読込する</summary>
    private void ReloadSchedule()
    {
        // Both overloads read the picker once and then, in order, set weekView.SelectedDate and
        // run BuildWeekView, write the header title, pass the date to pageBrowser and update the
        // calendar. The week view is set before BuildWeekView reads its start and end dates. This
        // overload passes false, so the calendar is always re-set.
        this.ReloadSchedule(false);
    }

    /// <summary>選択日の情報を再読込する</summary>
    /// <param name="blnIsReloadOkan">カレンダーの表示月が同じなら切り替えないかどうか</param>
    private void ReloadSchedule(bool blnIsReloadOkan)
    {
        // 値取得
        var dtmValue = datePicker.Value;

        // 週表示
        this.LoadWeekView(dtmValue);

        // 期間表示
        this.ShowPeriodTitle(dtmValue);

        // ページ
        this.LoadPageBrowser(dtmValue);

        // カレンダー
        this.LoadCalendar(dtmValue, blnIsReloadOkan);
    }

    /// <summary>週表示情報読込</summary>
    /// <param name="dtmValue">選択日</param>
    private void LoadWeekView(DateTime dtmValue)
    {
        // よーやく再読込
        weekView.SelectedDate(dtmValue);

        // 予定表よーやく作成
        this.BuildWeekView();
    }

    /// <summary>ページ情報読込</summary>
    /// <param name="dtmValue">選択日</param>
    private void LoadPageBrowser(DateTime dtmValue)
    {
        // よーやく再読込
        pageBrowser.SetSelectedDate(dtmValue);
    }

    /// <summary>カレンダー情報読込</summary>
    /// <param name="dtmValue">選択日</param>
    /// <param name="blnIsReloadOkan">表示月が同じなら切り替えないかどうか</param>
    private void LoadCalendar(DateTime dtmValue, bool blnIsReloadOkan)
    {
        // With the flag set, the calendar keeps its current view while the date stays in the same
        // year and month: if it shows month 5 and the picker moves to another day of month 5 of
        // that year, this returns; moving to month 6, or to month 5 of another year, calls
        // SetSelectedDate.
        if (blnIsReloadOkan)
        {
            Int32 intNowYear;
            Int32 intNowMonth;
            DateTime dtmView;    // 今表示しているメインビューの年月
            dtmView = this.calendarControl.GetSelectedDate();    // 今表示しているメインビュー
            intNowYear = dtmView.Year;    // 今の年
            intNowMonth = this.calendarControl.GetSelectedDate().Month;    // 今の月

            // 今表示しているメインビューの年月とこれから表示しようとしている年月が同じ場合はビューを変更しない
            if (intNowYear == dtmValue.Year && intNowMonth == dtmValue.Month)
            {
                return;
            }
        }

        this.calendarControl.SetSelectedDate(dtmValue);
    }

    /// <summary>予定表よーやくを作成</summary>
    private void BuildWeekView()
    {
        // Rebuilds every day cell: DeactivateCells and RefreshAllCells first, then one pass per
        // date from WeekStartDate to WeekEndDate inclusive that collects that day's entries and
        // hands them to SetDayStyle in order. ActivateCells runs only after every day is filled;
        // if a Select or column lookup throws, it is skipped, but the finally still calls
        // ResetCells and the exception reaches the caller's handler.
        try
        {
            // 予定表よーやく
            weekView.DeactivateCells();

            // 予定表よーやく
            weekView.RefreshAllCells();

            // 表示開始日、終了日
            var dtmStartDate = weekView.WeekStartDate();
            // The loop runs while the date is <= this end date, so the end date itself is
            // included.
            var dtmEndDate = weekView.WeekEndDate();

            // 検索フィルタ
            string strNameOrder = EmbeddedStrings.LookupString(-896221023);

            // One ojbPjSchedule is reused for every day; its Year and Month are set again at the
            // start of each pass.
            var ojbPjSchedule = new MonthCalendar();

            // 日曜日に対象の項目があるか
            var blnIsHaveNowDayOfWeek = false;

            // データ登録
            var dtmTgt = dtmStartDate;
            while (dtmTgt <= dtmEndDate)
            {
                var objRow = new RecordCollection();
                // The formatted date text is spliced into the event filters, strWeek and the
                // scheduleTable filter, so all of them match against the same representation.
                var strWorkDate = dtmTgt.ToString(ThemeCatalog.TaskQueue);
                var intWkYear = dtmTgt.Year;
                var intWkMonth = dtmTgt.Month;
                var intWkDay = dtmTgt.Day;
                // The DayOfWeek read here also becomes strDay as its integer value, Sunday 0
                // through Saturday 6, so a Wednesday gives 3 before formatting; it also drives the
                // two flags just below.
                var sysDayOfWeek = dtmTgt.DayOfWeek;
                var blnIsSunday = false;
                var blnIsMonday = false;
                {
                    if (sysDayOfWeek == DayOfWeek.Sunday)
                    {
                        blnIsSunday = true;
                    }
                    if (sysDayOfWeek == DayOfWeek.Monday)
                    {
                        blnIsMonday = true;
                    }
                }

                // 曜日
                var strDay = ((int)sysDayOfWeek).ToString(EmbeddedStrings.LookupString(-896207111));

                // 年月日
                ojbPjSchedule.Year(intWkYear); // 年
                // Year and month are set before ConvertWeekday and GetNthX on every pass, since a
                // week can span two months and the shared object would otherwise keep the previous
                // day's month.
                ojbPjSchedule.Month(intWkMonth); // 月
                var sysWeekDay = ojbPjSchedule.ConvertWeekday(sysDayOfWeek); // 曜日

                //週始まり（月曜日）
                var sysSweekStart = WeekDay.Sun;
                // Follows the week start given to the week view; the constructor sets Sunday.
                if (weekView.WeekStartDay() == CalendarMode.Mon)
                {
                    sysSweekStart = WeekDay.Mon;
                }

                // The value GetNthX returns for the week-start day and the day of month is
                // formatted into strWeekDiff and spliced into strBetWeen below.
                var strWkFirstDay = ojbPjSchedule.GetNthX(sysSweekStart, intWkDay);
                ojbPjSchedule.CompleteWeeks();
                // 文字に変換
                var strWeekDiff = strWkFirstDay.ToString(EmbeddedStrings.LookupString(-896207111));
                // 月をまたぐ要素

                var strBetWeen = string.Empty;
                // 1週間後
                var dtmaddWeek = dtmTgt.AddDays(7);
                var week = dtmaddWeek.Month;
                // Chooses the strBetWeen form by whether the date one week later is in another
                // month: the 28th of a 31-day month plus 7 days lands in the next month and takes
                // the first form with StatusTwoKey; the 10th plus 7 is the 17th of the same month
                // and takes the second form.
                if (intWkMonth != week)
                {
                    strBetWeen = EmbeddedStrings.LookupString(-896264453) + strWeekDiff + EmbeddedStrings.LookupString(-896264468) + LookupSchema.StatusCodes.StatusTwo.StatusTwoKey + EmbeddedStrings.LookupString(-896264506);
                }
                else
                {
                    strBetWeen = EmbeddedStrings.LookupString(-896264499) + strWeekDiff + EmbeddedStrings.LookupString(-896207295);
                }

                // if文指定用の文字列
                var strWeek = EmbeddedStrings.LookupString(-896264537) + strWorkDate + EmbeddedStrings.LookupString(-896264570) + strWorkDate + EmbeddedStrings.LookupString(-896207295);
                // Four passes that differ only in the index text spliced into strnaja, so each
                // pass filters on a differently numbered set of names from the same rows.
                for (var i = 1; i <= 4; i++)
                {
                    var strIdx = i.ToString(EmbeddedStrings.LookupString(-896207111));

                    // 名前と稼動状態
                    var strnaja = EmbeddedStrings.LookupString(-896264346) + strIdx + EmbeddedStrings.LookupString(-896245335);

                    // フィルタ作成
                    var strnajaoo = strnaja + EmbeddedStrings.LookupString(-896264367) + LookupSchema.MenuItems.FifthMenuItem.FifthMenuItemKey + EmbeddedStrings.LookupString(-896264380) + strWorkDate + EmbeddedStrings.LookupString(-896207295);
                    // The seven filters share strnaja and a separator, then differ by menu key and
                    // the date parts appended: Fifth with strWorkDate, Third with strWorkDate
                    // twice, Sixth with month and day, Seventh with month, weekday number and
                    // strBetWeen, First with day, Second with weekday number and strBetWeen,
                    // Fourth with weekday number; all but Fifth and Third also end with strWeek.
                    var strnajatuki = strnaja + EmbeddedStrings.LookupString(-896264367) + LookupSchema.MenuItems.ThirdMenuItem.ThirdMenuItemKey + EmbeddedStrings.LookupString(-896264388) + strWorkDate + EmbeddedStrings.LookupString(-896264421) + strWorkDate + EmbeddedStrings.LookupString(-896207295);
                    // Month and day are appended with plain ToString, without padding: the 5th of
                    // month 3 adds "3" and "5".
                    var strnajaday = strnaja + EmbeddedStrings.LookupString(-896264367) + LookupSchema.MenuItems.SixthMenuItem.SixthMenuItemKey + EmbeddedStrings.LookupString(-896264436) + intWkMonth.ToString() + EmbeddedStrings.LookupString(-896264224) + intWkDay.ToString() + EmbeddedStrings.LookupString(-896207295) + strWeek;
                    var strnajaweek = strnaja + EmbeddedStrings.LookupString(-896264367) + LookupSchema.MenuItems.SeventhMenuItem.SeventhMenuItemKey + EmbeddedStrings.LookupString(-896264436) + intWkMonth.ToString() + EmbeddedStrings.LookupString(-896264234) + strDay + EmbeddedStrings.LookupString(-896207295) + strBetWeen + strWeek;
                    var strnajahimadyday = strnaja + EmbeddedStrings.LookupString(-896264367) + LookupSchema.MenuItems.FirstMenuItem.FirstMenuItemKey + EmbeddedStrings.LookupString(-896264224) + intWkDay.ToString() + EmbeddedStrings.LookupString(-896207295) + strWeek;
                    var strnajaweekday = strnaja + EmbeddedStrings.LookupString(-896264367) + LookupSchema.MenuItems.SecondMenuItem.SecondMenuItemKey + EmbeddedStrings.LookupString(-896264234) + strDay + EmbeddedStrings.LookupString(-896207295) + strBetWeen + strWeek;
                    var strnajamonth = strnaja + EmbeddedStrings.LookupString(-896264367) + LookupSchema.MenuItems.FourthMenuItem.FourthMenuItemKey + EmbeddedStrings.LookupString(-896264234) + strDay + EmbeddedStrings.LookupString(-896207295) + strWeek;

                    // フィルタで検索
                    var dtrs = eventTable.Select(strnajaoo, strNameOrder);
                    // Each Select sorts by the column named in strNameOrder, the same column read
                    // below as the mode. The seven results are appended in this order, so a row
                    // matching more than one filter, or more than one index pass, is added once
                    // per match.
                    var dtrs1 = eventTable.Select(strnajatuki, strNameOrder);
                    var dtrs2 = eventTable.Select(strnajaday, strNameOrder);
                    var dtrs3 = eventTable.Select(strnajaweek, strNameOrder);
                    var dtrs4 = eventTable.Select(strnajahimadyday, strNameOrder);
                    var dtrs5 = eventTable.Select(strnajaweekday, strNameOrder);
                    var dtrs6 = eventTable.Select(strnajamonth, strNameOrder);

                    // 明細分繰り返し
                    for (var intRow = 0; intRow < dtrs.Length; intRow++)
                    {
                        // 明細データ取得
                        var dtrItem = dtrs[intRow];

                        // 明細データからキー取得
                        var strUsrId = dtrItem[EmbeddedStrings.LookupString(-896206526)].ToString();

                        // 名前
                        var strName = dtrItem[EmbeddedStrings.LookupString(-896206348)].ToString();

                        // 稼動状態
                        var strMode = dtrItem[EmbeddedStrings.LookupString(-896221023)].ToString();

                        var objScheduleLineItem = new ListEntry();
                        // スケジュールテーブルのユーザID
                        objScheduleLineItem.Code2(strUsrId);
                        // スケジュールテーブルの名前(key)
                        objScheduleLineItem.Label2(strName);
                        // スケジュールテーブルのデータ行
                        objScheduleLineItem.Row2(dtrItem);

                        // アイコンスロットのイメージ
                        var strIconPathName = this.GetIconKey(strMode);
                        // The icon key is set only when GetIconKey recognizes the mode; an unknown
                        // mode leaves Description2 unset.
                        if (0 < strIconPathName.Length)
                        {
                            objScheduleLineItem.Description2(strIconPathName);
                        }

                        // 行に追加
                        objRow.Add(objScheduleLineItem);

                        // RoleZero and RoleThree rows call ApplyDayDefaults with this day's
                        // converted weekday; a RoleThree row on a Sunday also sets the flag read
                        // near the end of the day loop.
                        if (LookupSchema.RoleNames.RoleZero.RoleZeroKey == strMode || LookupSchema.RoleNames.RoleThree.RoleThreeKey == strMode)
                        {
                            weekView.ApplyDayDefaults(sysWeekDay);

                            // 日曜日なら翌月曜も対象にする
                            if (LookupSchema.RoleNames.RoleThree.RoleThreeKey == strMode)
                            {
                                if (blnIsSunday == true)
                                {
                                    blnIsHaveNowDayOfWeek = true;
                                }
                            }
                        }
                    }
                    // The Third-key results differ from the other six groups: no user id is read
                    // and Code2 is not set on their entries.
                    for (var intRow = 0; intRow < dtrs1.Length; intRow++)
                    {
                        // 明細データ取得
                        var dtrItem = dtrs1[intRow];

                        // 名前
                        var strName = dtrItem[EmbeddedStrings.LookupString(-896206348)].ToString();

                        // 稼動状態
                        var strMode = dtrItem[EmbeddedStrings.LookupString(-896221023)].ToString();

                        var objScheduleLineItem = new ListEntry();
                        // スケジュールテーブルの名前(key)
                        objScheduleLineItem.Label2(strName);
                        // スケジュールテーブルのデータ行
                        objScheduleLineItem.Row2(dtrItem);

                        // アイコンスロットのイメージ
                        var strIconPathName = this.GetIconKey(strMode);
                        if (0 < strIconPathName.Length)
                        {
                            objScheduleLineItem.Description2(strIconPathName);
                        }

                        // 行に追加
                        objRow.Add(objScheduleLineItem);

                        if (LookupSchema.RoleNames.RoleZero.RoleZeroKey == strMode || LookupSchema.RoleNames.RoleThree.RoleThreeKey == strMode)
                        {
                            weekView.ApplyDayDefaults(sysWeekDay);

                            // 日曜日なら翌月曜も対象にする
                            if (LookupSchema.RoleNames.RoleThree.RoleThreeKey == strMode)
                            {
                                if (blnIsSunday == true)
                                {
                                    blnIsHaveNowDayOfWeek = true;
                                }
                            }
                        }
                    }
                    // Same handling as the first result loop, for the Sixth-key matches on month
                    // and day.
                    for (var intRow = 0; intRow < dtrs2.Length; intRow++)
                    {
                        // 明細データ取得
                        var dtrItem = dtrs2[intRow];

                        // 明細データからキー取得
                        var strUsrId = dtrItem[EmbeddedStrings.LookupString(-896206526)].ToString();

                        // 名前
                        var strName = dtrItem[EmbeddedStrings.LookupString(-896206348)].ToString();

                        // 稼動状態
                        var strMode = dtrItem[EmbeddedStrings.LookupString(-896221023)].ToString();

                        var objScheduleLineItem = new ListEntry();
                        // スケジュールテーブルのユーザID
                        objScheduleLineItem.Code2(strUsrId);
                        // スケジュールテーブルの名前(key)
                        objScheduleLineItem.Label2(strName);
                        // スケジュールテーブルのデータ行
                        objScheduleLineItem.Row2(dtrItem);

                        // アイコンスロットのイメージ
                        var strIconPathName = this.GetIconKey(strMode);
                        if (0 < strIconPathName.Length)
                        {
                            objScheduleLineItem.Description2(strIconPathName);
                        }

                        // 行に追加
                        objRow.Add(objScheduleLineItem);

                        if (LookupSchema.RoleNames.RoleZero.RoleZeroKey == strMode || LookupSchema.RoleNames.RoleThree.RoleThreeKey == strMode)
                        {
                            weekView.ApplyDayDefaults(sysWeekDay);

                            // 日曜日なら翌月曜も対象にする
                            if (LookupSchema.RoleNames.RoleThree.RoleThreeKey == strMode)
                            {
                                if (blnIsSunday == true)
                                {
                                    blnIsHaveNowDayOfWeek = true;
                                }
                            }
                        }
                    }
                    // Same handling, for the Seventh-key matches on month, weekday number and
                    // strBetWeen.
                    for (var intRow = 0; intRow < dtrs3.Length; intRow++)
                    {
                        // 明細データ取得
                        var dtrItem = dtrs3[intRow];

                        // 明細データからキー取得
                        var strUsrId = dtrItem[EmbeddedStrings.LookupString(-896206526)].ToString();

                        // 名前
                        var strName = dtrItem[EmbeddedStrings.LookupString(-896206348)].ToString();

                        // 稼動状態
                        var strMode = dtrItem[EmbeddedStrings.LookupString(-896221023)].ToString();

                        var objScheduleLineItem = new ListEntry();
                        // スケジュールテーブルのユーザID
                        objScheduleLineItem.Code2(strUsrId);
                        // スケジュールテーブルの名前(key)
                        objScheduleLineItem.Label2(strName);
                        // スケジュールテーブルのデータ行
                        objScheduleLineItem.Row2(dtrItem);

                        // アイコンスロットのイメージ
                        var strIconPathName = this.GetIconKey(strMode);
                        if (0 < strIconPathName.Length)
                        {
                            objScheduleLineItem.Description2(strIconPathName);
                        }

                        // 行に追加
                        objRow.Add(objScheduleLineItem);

                        if (LookupSchema.RoleNames.RoleZero.RoleZeroKey == strMode || LookupSchema.RoleNames.RoleThree.RoleThreeKey == strMode)
                        {
                            weekView.ApplyDayDefaults(sysWeekDay);

                            // 日曜日なら翌月曜も対象にする
                            if (LookupSchema.RoleNames.RoleThree.RoleThreeKey == strMode)
                            {
                                if (blnIsSunday == true)
                                {
                                    blnIsHaveNowDayOfWeek = true;
                                }
                            }
                        }
                    }
                    // Same handling, for the First-key matches on day of month.
                    for (var intRow = 0; intRow < dtrs4.Length; intRow++)
                    {
                        // 明細データ取得
                        var dtrItem = dtrs4[intRow];

                        // 明細データからキー取得
                        var strUsrId = dtrItem[EmbeddedStrings.LookupString(-896206526)].ToString();

                        // 名前
                        var strName = dtrItem[EmbeddedStrings.LookupString(-896206348)].ToString();

                        // 稼動状態
                        var strMode = dtrItem[EmbeddedStrings.LookupString(-896221023)].ToString();

                        var objScheduleLineItem = new ListEntry();
                        // スケジュールテーブルのユーザID
                        objScheduleLineItem.Code2(strUsrId);
                        // スケジュールテーブルの名前(key)
                        objScheduleLineItem.Label2(strName);
                        // スケジュールテーブルのデータ行
                        objScheduleLineItem.Row2(dtrItem);

                        // アイコンスロットのイメージ
                        var strIconPathName = this.GetIconKey(strMode);
                        if (0 < strIconPathName.Length)
                        {
                            objScheduleLineItem.Description2(strIconPathName);
                        }

                        // 行に追加
                        objRow.Add(objScheduleLineItem);

                        if (LookupSchema.RoleNames.RoleZero.RoleZeroKey == strMode || LookupSchema.RoleNames.RoleThree.RoleThreeKey == strMode)
                        {
                            weekView.ApplyDayDefaults(sysWeekDay);

                            // 日曜日なら翌月曜も対象にする
                            if (LookupSchema.RoleNames.RoleThree.RoleThreeKey == strMode)
                            {
                                if (blnIsSunday == true)
                                {
                                    blnIsHaveNowDayOfWeek = true;
                                }
                            }
                        }
                    }
                    // Same handling, for the Second-key matches on weekday number and strBetWeen.
                    for (var intRow = 0; intRow < dtrs5.Length; intRow++)
                    {
                        // 明細データ取得
                        var dtrItem = dtrs5[intRow];

                        // 明細データからキー取得
                        var strUsrId = dtrItem[EmbeddedStrings.LookupString(-896206526)].ToString();

                        // 名前
                        var strName = dtrItem[EmbeddedStrings.LookupString(-896206348)].ToString();

                        // 稼動状態
                        var strMode = dtrItem[EmbeddedStrings.LookupString(-896221023)].ToString();

                        var objScheduleLineItem = new ListEntry();
                        // スケジュールテーブルのユーザID
                        objScheduleLineItem.Code2(strUsrId);
                        // スケジュールテーブルの名前(key)
                        objScheduleLineItem.Label2(strName);
                        // スケジュールテーブルのデータ行
                        objScheduleLineItem.Row2(dtrItem);

                        // アイコンスロットのイメージ
                        var strIconPathName = this.GetIconKey(strMode);
                        if (0 < strIconPathName.Length)
                        {
                            objScheduleLineItem.Description2(strIconPathName);
                        }

                        // 行に追加
                        objRow.Add(objScheduleLineItem);

                        if (LookupSchema.RoleNames.RoleZero.RoleZeroKey == strMode || LookupSchema.RoleNames.RoleThree.RoleThreeKey == strMode)
                        {
                            weekView.ApplyDayDefaults(sysWeekDay);

                            // 日曜日なら翌月曜も対象にする
                            if (LookupSchema.RoleNames.RoleThree.RoleThreeKey == strMode)
                            {
                                if (blnIsSunday == true)
                                {
                                    blnIsHaveNowDayOfWeek = true;
                                }
                            }
                        }
                    }
                    // Same handling, for the Fourth-key matches on weekday number.
                    for (var intRow = 0; intRow < dtrs6.Length; intRow++)
                    {
                        // 明細データ取得
                        var dtrItem = dtrs6[intRow];

                        // 明細データからキー取得
                        var strUsrId = dtrItem[EmbeddedStrings.LookupString(-896206526)].ToString();

                        // 名前
                        var strName = dtrItem[EmbeddedStrings.LookupString(-896206348)].ToString();

                        // 稼動状態
                        var strMode = dtrItem[EmbeddedStrings.LookupString(-896221023)].ToString();

                        var objScheduleLineItem = new ListEntry();
                        // スケジュールテーブルのユーザID
                        objScheduleLineItem.Code2(strUsrId);
                        // スケジュールテーブルの名前(key)
                        objScheduleLineItem.Label2(strName);
                        // スケジュールテーブルのデータ行
                        objScheduleLineItem.Row2(dtrItem);

                        // アイコンスロットのイメージ
                        var strIconPathName = this.GetIconKey(strMode);
                        if (0 < strIconPathName.Length)
                        {
                            objScheduleLineItem.Description2(strIconPathName);
                        }

                        // 行に追加
                        objRow.Add(objScheduleLineItem);

                        if (LookupSchema.RoleNames.RoleZero.RoleZeroKey == strMode || LookupSchema.RoleNames.RoleThree.RoleThreeKey == strMode)
                        {
                            weekView.ApplyDayDefaults(sysWeekDay);

                            // 日曜日なら翌月曜も対象にする
                            if (LookupSchema.RoleNames.RoleThree.RoleThreeKey == strMode)
                            {
                                if (blnIsSunday == true)
                                {
                                    blnIsHaveNowDayOfWeek = true;
                                }
                            }
                        }
                    }
                }

                // 月初めの場合は月を追加
                var blnIsFarstDayOfMonth = MonthCalendar.IsTransitionStartDate(dtmTgt);
                // IsTransitionStartDate is a static check on the date alone; when true, a marker
                // entry with a looked-up label is added after the event entries, using the icon
                // and ApplyDayDefaults rule for the name RoleToName gives for RoleThree.
                if (blnIsFarstDayOfMonth == true)
                {
                    var strPrimeUsrID = LookupSchema.RoleToName(EntryKind2.RoleThree);

                    // Marker entries carry an empty code and no data row, so no eventTable row
                    // stands behind them, and IsVisible2 is set false for them.
                    var objScheduleLineItem = new ListEntry();
                    // スケジュールテーブルのユーザID
                    objScheduleLineItem.Code2(string.Empty);
                    // スケジュールテーブルの名前
                    objScheduleLineItem.Label2(EmbeddedStrings.LookupString(-896264248));
                    // スケジュールテーブルのデータ行
                    objScheduleLineItem.Row2(null);
                    // 削除可能フラグ
                    objScheduleLineItem.IsVisible2(false);

                    // アイコンスロットのイメージ
                    var strIconPathName = this.GetIconKey(strPrimeUsrID);
                    if (0 < strIconPathName.Length)
                    {
                        objScheduleLineItem.Description2(strIconPathName);
                    }

                    // 行に追加
                    objRow.Add(objScheduleLineItem);

                    if (LookupSchema.RoleNames.RoleZero.RoleZeroKey == strPrimeUsrID || LookupSchema.RoleNames.RoleThree.RoleThreeKey == strPrimeUsrID)
                    {
                        weekView.ApplyDayDefaults(sysWeekDay);
                    }
                }

                // 週始めの場合は週を追加
                var blnIsFirstDayOfWeek = MonthCalendar.IsTransitionEndDate(dtmTgt);
                // The second marker follows the same pattern with its own label, so a date passing
                // both checks gets two marker entries, the first marker before the second.
                if (blnIsFirstDayOfWeek == true)
                {
                    var strPrimeUsrID = LookupSchema.RoleToName(EntryKind2.RoleThree);

                    var objScheduleLineItem = new ListEntry();
                    // スケジュールテーブルのユーザID
                    objScheduleLineItem.Code2(string.Empty);
                    // スケジュールテーブルの名前
                    objScheduleLineItem.Label2(EmbeddedStrings.LookupString(-896264263));
                    // スケジュールテーブルのデータ行
                    objScheduleLineItem.Row2(null);
                    // 削除可能フラグ
                    objScheduleLineItem.IsVisible2(false);

                    // アイコンスロットのイメージ
                    var strIconPathName = this.GetIconKey(strPrimeUsrID);
                    if (0 < strIconPathName.Length)
                    {
                        objScheduleLineItem.Description2(strIconPathName);
                    }

                    // 行に追加
                    objRow.Add(objScheduleLineItem);

                    if (LookupSchema.RoleNames.RoleZero.RoleZeroKey == strPrimeUsrID || LookupSchema.RoleNames.RoleThree.RoleThreeKey == strPrimeUsrID)
                    {
                        weekView.ApplyDayDefaults(sysWeekDay);
                    }
                }


                // フィルタ作成
                var strFilter = string.Empty;
                // Matches scheduleTable rows whose CaptionColumn compares against this day's
                // strWorkDate, the same date text the event filters use.
                strFilter = strFilter + PageBrowser.CaptionColumn + EmbeddedStrings.LookupString(-896207318) + strWorkDate + EmbeddedStrings.LookupString(-896207295);

                // 部屋ソート
                var strSortExpression = string.Empty;
                // Sort keys are DisabledColumn, then StartTimeColumn, then EndTimeColumn, joined
                // by looked-up separators; these rows come after every event and marker entry for
                // the day.
                strSortExpression = strSortExpression + PageBrowser.DisabledColumn + EmbeddedStrings.LookupString(-896144746) + PageBrowser.StartTimeColumn + EmbeddedStrings.LookupString(-896207119) + PageBrowser.EndTimeColumn;

                // フィルタで検索
                var dtrsFurniture = scheduleTable.Select(strFilter, strSortExpression);

                // 備品行繰り返し
                foreach (var dtrItem in dtrsFurniture)
                {
                    // 明細データからキー取得
                    var strUsrId = dtrItem[EmbeddedStrings.LookupString(-896206526)].ToString();
                    // 名前
                    var strName = dtrItem[EmbeddedStrings.LookupString(-896237591)].ToString();

                    var objScheduleLineItem = new ListEntry();
                    // スケジュールテーブルのユーザ
                    objScheduleLineItem.Code2(strUsrId);
                    // スケジュールテーブルの名前(key)
                    objScheduleLineItem.Label2(strName);
                    // スケジュールテーブルのデータ行
                    objScheduleLineItem.Row2(dtrItem);
                    // 選択対象外の印
                    objScheduleLineItem.Source2(ScheduleForm.NoSelectionMarker);
                    // アイコンスロットのイメージ
                    var strIconPathName = EmbeddedStrings.LookupString(-896236662);
                    // Each of these entries gets the fixed key registered at index 10 of
                    // imageListIcons instead of a key from GetIconKey.
                    objScheduleLineItem.Description2(strIconPathName);

                    // 行に追加
                    objRow.Add(objScheduleLineItem);
                }

                // Computed by the same ConvertWeekday call and input as sysWeekDay, after
                // CompleteWeeks has run; it is the weekday argument SetDayStyle receives for each
                // entry.
                var sysToday = ojbPjSchedule.ConvertWeekday(sysDayOfWeek);

                // リスト行を予定表に追加
                {
                    // Entries reach SetDayStyle in collection order: the seven filter groups for
                    // each index pass 1–4, then the markers, then the scheduleTable rows.
                    for (var intRow = 0; intRow < objRow.Count; intRow++)
                    {
                        // 行アイテム取得
                        var objScheduleLineItem = objRow.GetAt(intRow);

                        // 予定表の行に追加
                        weekView.SetDayStyle(sysToday, objScheduleLineItem);
                    }

                    // 前日の日曜日に対象があれば月曜日も更新
                    if (blnIsMonday == true)
                    {
                        // With the Sunday-first week set in the constructor, a RoleThree row on
                        // the Sunday sets the flag; the next pass is the Monday, so
                        // ApplyDayDefaults runs with Monday's weekday value and the flag is
                        // cleared. The flag lives outside the day loop so it survives from one
                        // pass to the next.
                        if (blnIsHaveNowDayOfWeek == true)
                        {
                            weekView.ApplyDayDefaults(sysWeekDay);

                            // リセット
                            blnIsHaveNowDayOfWeek = false;
                        }
                    }
                }

                // Stepping one day at a time visits every date up to the end: a start on a Sunday
                // and an end on the following Saturday with the same time of day give seven
                // passes.
                dtmTgt = dtmTgt.AddDays(1d);
            }

            // 再表示
            weekView.ActivateCells();
        }
        finally
        {
            // 予定表終了
            weekView.ResetCells();
        }
    }

    /// <summary>稼動状態からアイコンのキーを取得</summary>
    /// <param name="strMode">稼動状態</param>
    /// <returns>アイコンのキー</returns>
    private string GetIconKey(string strMode)
    {
        // Maps a mode value to an image key by comparing it with each RoleNames key; the keys
        // returned are the ones registered at indexes 0–3 of imageListIcons and used for the mode
        // buttons in ScheduleForm_Load. A value that matches none returns an empty string, and
        // callers then leave Description2 unset.
        var strIconPathName = string.Empty;

        if (LookupSchema.RoleNames.RoleZero.RoleZeroKey == strMode)
        {
            strIconPathName = EmbeddedStrings.LookupString(-896264278);
        }

        if (LookupSchema.RoleNames.RoleOne.RoleOneKey == strMode)
        {
            strIconPathName = EmbeddedStrings.LookupString(-896264300);
        }

        if (LookupSchema.RoleNames.RoleTwo.RoleTwoKey == strMode)
        {
            strIconPathName = EmbeddedStrings.LookupString(-896264310);
        }

        if (LookupSchema.RoleNames.RoleThree.RoleThreeKey == strMode)
        {
            strIconPathName = EmbeddedStrings.LookupString(-896265098);
        }

        // 返す
        return strIconPathName;
    }

    /// <summary>当日画像</summary>
    private void SetTodayIcon()
    {
        // 今日の日付
        var tmpISd = default(DateTime);
        // Picks the Today button image from the system date, not the selected date: a looked-up
        // prefix plus the unpadded day number, so the 5th uses prefix + "5" and the 25th prefix +
        // "25". Called at Load and on every date change.
        tmpISd = System.DateTime.Today;
        int intToday = tmpISd.Day;

        // パス名
        var strIconName = EmbeddedStrings.LookupString(-896221264) + intToday.ToString();

        // アイコン取得
        var objClothes = new IconSetComponent();
        // A new IconSetComponent is created on each call, and its SeptenaryImages list is indexed
        // by the built key.
        var imtmenu = objClothes.SeptenaryImages;
        buttonToday.Image = imtmenu.Images[strIconName];
    }

    /// <summary>現在表示している期間を表示する</summary>
    /// <param name="dtmDate">選択日</param>
    private void ShowPeriodTitle(DateTime dtmDate)
    {
        // 表示開始終了
        string strNowTerm = DateFormatter.FormatJapaneseDate(dtmDate);
        // The header is rewritten on every ReloadSchedule but not by PageBrowser_Changed.
        gradientHeader.Text = strNowTerm;
    }

    /// <summary>予定表よーやく作成（外部用）</summary>
    internal RecordCollection BuildDayCell(DateTime dtmDate)
    {
        // 検索フィルタ
        var strNameOrder = EmbeddedStrings.LookupString(-896221023);

        // Builds and returns the entry list for one date with the same filters, markers and
        // scheduleTable rows as one pass of BuildWeekView's day loop, without touching the cells:
        // no DeactivateCells, SetDayStyle, ActivateCells or ResetCells. It still calls
        // weekView.ApplyDayDefaults for RoleZero and RoleThree matches and reads
        // weekView.WeekStartDay, but keeps no Sunday-to-Monday carry-over.
        var ojbPjSchedule = new MonthCalendar();


        // データ登録
        var dtmTgt = dtmDate;
        // The list is filled in the same order as in BuildWeekView: filter groups per index pass,
        // markers, then scheduleTable rows.
        var objRow = new RecordCollection();
        var strWorkDate = dtmTgt.ToString(ThemeCatalog.TaskQueue);
        var intWkYear = dtmTgt.Year;
        var intWkMonth = dtmTgt.Month;
        var intWkDay = dtmTgt.Day;
        var sysDayOfWeek = dtmTgt.DayOfWeek;

        // 曜日
        var strDay = ((int)sysDayOfWeek).ToString(EmbeddedStrings.LookupString(-896207111));

        // 年月日
        ojbPjSchedule.Year(intWkYear); // 年
        ojbPjSchedule.Month(intWkMonth); // 月
        var sysWeekDay = ojbPjSchedule.ConvertWeekday(sysDayOfWeek); // 曜日

        //週始まり（月曜日）
        var sysSweekStart = WeekDay.Sun;
        if (weekView.WeekStartDay() == CalendarMode.Mon)
        {
            sysSweekStart = WeekDay.Mon;
        }

        // Same GetNthX value as in BuildWeekView, formatted into strWeekDiff for strBetWeen.
        var strWkFirstDay = ojbPjSchedule.GetNthX(sysSweekStart, intWkDay);
        ojbPjSchedule.CompleteWeeks();
        // 文字に変換
        var strWeekDiff = strWkFirstDay.ToString(EmbeddedStrings.LookupString(-896207111));
        // 月をまたぐ要素

        var strBetWeen = string.Empty;
        // 1週間後
        var dtmaddWeek = dtmTgt.AddDays(7);
        var week = dtmaddWeek.Month;
        // Same month-crossing choice as in BuildWeekView: the date plus 7 days in another month
        // selects the StatusTwoKey form.
        if (intWkMonth != week)
        {
            strBetWeen = EmbeddedStrings.LookupString(-896264453) + strWeekDiff + EmbeddedStrings.LookupString(-896264468) + LookupSchema.StatusCodes.StatusTwo.StatusTwoKey + EmbeddedStrings.LookupString(-896264506);
        }
        else
        {
            strBetWeen = EmbeddedStrings.LookupString(-896264499) + strWeekDiff + EmbeddedStrings.LookupString(-896207295);
        }

        // if文指定用の文字列
        var strWeek = EmbeddedStrings.LookupString(-896264537) + strWorkDate + EmbeddedStrings.LookupString(-896264570) + strWorkDate + EmbeddedStrings.LookupString(-896207295);
        // Same four index passes and seven filters as in BuildWeekView, built from this single
        // date.
        for (var i = 1; i <= 4; i++)
        {
            var strIdx = i.ToString(EmbeddedStrings.LookupString(-896207111));

            // 名前と稼動状態
            var strnaja = EmbeddedStrings.LookupString(-896264346) + strIdx + EmbeddedStrings.LookupString(-896245335);


            // フィルタ作成
            var strnajaoo = strnaja + EmbeddedStrings.LookupString(-896264367) + LookupSchema.MenuItems.FifthMenuItem.FifthMenuItemKey + EmbeddedStrings.LookupString(-896264380) + strWorkDate + EmbeddedStrings.LookupString(-896207295);
            var strnajatuki = strnaja + EmbeddedStrings.LookupString(-896264367) + LookupSchema.MenuItems.ThirdMenuItem.ThirdMenuItemKey + EmbeddedStrings.LookupString(-896264388) + strWorkDate + EmbeddedStrings.LookupString(-896264421) + strWorkDate + EmbeddedStrings.LookupString(-896207295);
            var strnajaday = strnaja + EmbeddedStrings.LookupString(-896264367) + LookupSchema.MenuItems.SixthMenuItem.SixthMenuItemKey + EmbeddedStrings.LookupString(-896264436) + intWkMonth.ToString() + EmbeddedStrings.LookupString(-896264224) + intWkDay.ToString() + EmbeddedStrings.LookupString(-896207295) + strWeek;
            var strnajaweek = strnaja + EmbeddedStrings.LookupString(-896264367) + LookupSchema.MenuItems.SeventhMenuItem.SeventhMenuItemKey + EmbeddedStrings.LookupString(-896264436) + intWkMonth.ToString() + EmbeddedStrings.LookupString(-896264234) + strDay + EmbeddedStrings.LookupString(-896207295) + strBetWeen + strWeek;
            var strnajahimadyday = strnaja + EmbeddedStrings.LookupString(-896264367) + LookupSchema.MenuItems.FirstMenuItem.FirstMenuItemKey + EmbeddedStrings.LookupString(-896264224) + intWkDay.ToString() + EmbeddedStrings.LookupString(-896207295) + strWeek;
            var strnajaweekday = strnaja + EmbeddedStrings.LookupString(-896264367) + LookupSchema.MenuItems.SecondMenuItem.SecondMenuItemKey + EmbeddedStrings.LookupString(-896264234) + strDay + EmbeddedStrings.LookupString(-896207295) + strBetWeen + strWeek;
            var strnajamonth = strnaja + EmbeddedStrings.LookupString(-896264367) + LookupSchema.MenuItems.FourthMenuItem.FourthMenuItemKey + EmbeddedStrings.LookupString(-896264234) + strDay + EmbeddedStrings.LookupString(-896207295) + strWeek;

            // フィルタで検索
            var dtrs = eventTable.Select(strnajaoo, strNameOrder);
            var dtrs1 = eventTable.Select(strnajatuki, strNameOrder);
            var dtrs2 = eventTable.Select(strnajaday, strNameOrder);
            var dtrs3 = eventTable.Select(strnajaweek, strNameOrder);
            var dtrs4 = eventTable.Select(strnajahimadyday, strNameOrder);
            var dtrs5 = eventTable.Select(strnajaweekday, strNameOrder);
            var dtrs6 = eventTable.Select(strnajamonth, strNameOrder);
            // 明細分繰り返し
            for (var intRow = 0; intRow < dtrs.Length; intRow++)
            {
                // 明細データ取得
                var dtrItem = dtrs[intRow];

                // 明細データからキー取得
                var strUsrId = dtrItem[EmbeddedStrings.LookupString(-896206526)].ToString();

                // 名前
                var strName = dtrItem[EmbeddedStrings.LookupString(-896206348)].ToString();

                // 稼動状態
                var strMode = dtrItem[EmbeddedStrings.LookupString(-896221023)].ToString();

                var objScheduleLineItem = new ListEntry();
                // スケジュールテーブルのユーザID
                objScheduleLineItem.Code2(strUsrId);
                // スケジュールテーブルの名前(key)
                objScheduleLineItem.Label2(strName);
                // スケジュールテーブルのデータ行
                objScheduleLineItem.Row2(dtrItem);

                // アイコンスロットのイメージ
                var strIconPathName = this.GetIconKey(strMode);
                if (0 < strIconPathName.Length)
                {
                    objScheduleLineItem.Description2(strIconPathName);
                }

                // 行に追加
                objRow.Add(objScheduleLineItem);

                // Only ApplyDayDefaults is called here; no Sunday flag is kept because a single
                // date is built.
                if (LookupSchema.RoleNames.RoleZero.RoleZeroKey == strMode || LookupSchema.RoleNames.RoleThree.RoleThreeKey == strMode)
                {
                    weekView.ApplyDayDefaults(sysWeekDay);
                }
            }
            for (var intRow = 0; intRow < dtrs1.Length; intRow++)
            {
                // 明細データ取得
                var dtrItem = dtrs1[intRow];

                // 名前
                var strName = dtrItem[EmbeddedStrings.LookupString(-896206348)].ToString();

                // 稼動状態
                var strMode = dtrItem[EmbeddedStrings.LookupString(-896221023)].ToString();

                var objScheduleLineItem = new ListEntry();
                // スケジュールテーブルの名前(key)
                objScheduleLineItem.Label2(strName);
                // スケジュールテーブルのデータ行
                objScheduleLineItem.Row2(dtrItem);

                // アイコンスロットのイメージ
                var strIconPathName = this.GetIconKey(strMode);
                if (0 < strIconPathName.Length)
                {
                    objScheduleLineItem.Description2(strIconPathName);
                }

                // 行に追加
                objRow.Add(objScheduleLineItem);

                if (LookupSchema.RoleNames.RoleZero.RoleZeroKey == strMode || LookupSchema.RoleNames.RoleThree.RoleThreeKey == strMode)
                {
                    weekView.ApplyDayDefaults(sysWeekDay);
                }
            }
            for (var intRow = 0; intRow < dtrs2.Length; intRow++)
            {
                // 明細データ取得
                var dtrItem = dtrs2[intRow];

                // 明細データからキー取得
                var strUsrId = dtrItem[EmbeddedStrings.LookupString(-896206526)].ToString();

                // 名前
                var strName = dtrItem[EmbeddedStrings.LookupString(-896206348)].ToString();

                // 稼動状態
                var strMode = dtrItem[EmbeddedStrings.LookupString(-896221023)].ToString();

                var objScheduleLineItem = new ListEntry();
                // スケジュールテーブルのユーザID
                objScheduleLineItem.Code2(strUsrId);
                // スケジュールテーブルの名前(key)
                objScheduleLineItem.Label2(strName);
                // スケジュールテーブルのデータ行
                objScheduleLineItem.Row2(dtrItem);

                // アイコンスロットのイメージ
                var strIconPathName = this.GetIconKey(strMode);
                if (0 < strIconPathName.Length)
                {
                    objScheduleLineItem.Description2(strIconPathName);
                }

                // 行に追加
                objRow.Add(objScheduleLineItem);

                if (LookupSchema.RoleNames.RoleZero.RoleZeroKey == strMode || LookupSchema.RoleNames.RoleThree.RoleThreeKey == strMode)
                {
                    weekView.ApplyDayDefaults(sysWeekDay);
                }
            }
            for (var intRow = 0; intRow < dtrs3.Length; intRow++)
            {
                // 明細データ取得
                var dtrItem = dtrs3[intRow];

                // 明細データからキー取得
                var strUsrId = dtrItem[EmbeddedStrings.LookupString(-896206526)].ToString();

                // 名前
                var strName = dtrItem[EmbeddedStrings.LookupString(-896206348)].ToString();

                // 稼動状態
                var strMode = dtrItem[EmbeddedStrings.LookupString(-896221023)].ToString();

                var objScheduleLineItem = new ListEntry();
                // スケジュールテーブルのユーザID
                objScheduleLineItem.Code2(strUsrId);
                // スケジュールテーブルの名前(key)
                objScheduleLineItem.Label2(strName);
                // スケジュールテーブルのデータ行
                objScheduleLineItem.Row2(dtrItem);

                // アイコンスロットのイメージ
                var strIconPathName = this.GetIconKey(strMode);
                if (0 < strIconPathName.Length)
                {
                    objScheduleLineItem.Description2(strIconPathName);
                }

                // 行に追加
                objRow.Add(objScheduleLineItem);

                if (LookupSchema.RoleNames.RoleZero.RoleZeroKey == strMode || LookupSchema.RoleNames.RoleThree.RoleThreeKey == strMode)
                {
                    weekView.ApplyDayDefaults(sysWeekDay);
                }
            }
            for (var intRow = 0; intRow < dtrs4.Length; intRow++)
            {
                // 明細データ取得
                var dtrItem = dtrs4[intRow];

                // 明細データからキー取得
                var strUsrId = dtrItem[EmbeddedStrings.LookupString(-896206526)].ToString();

                // 名前
                var strName = dtrItem[EmbeddedStrings.LookupString(-896206348)].ToString();

                // 稼動状態
                var strMode = dtrItem[EmbeddedStrings.LookupString(-896221023)].ToString();

                var objScheduleLineItem = new ListEntry();
                // スケジュールテーブルのユーザID
                objScheduleLineItem.Code2(strUsrId);
                // スケジュールテーブルの名前(key)
                objScheduleLineItem.Label2(strName);
                // スケジュールテーブルのデータ行
                objScheduleLineItem.Row2(dtrItem);

                // アイコンスロットのイメージ
                var strIconPathName = this.GetIconKey(strMode);
                if (0 < strIconPathName.Length)
                {
                    objScheduleLineItem.Description2(strIconPathName);
                }

                // 行に追加
                objRow.Add(objScheduleLineItem);

                if (LookupSchema.RoleNames.RoleZero.RoleZeroKey == strMode || LookupSchema.RoleNames.RoleThree.RoleThreeKey == strMode)
                {
                    weekView.ApplyDayDefaults(sysWeekDay);
                }
            }
            for (var intRow = 0; intRow < dtrs5.Length; intRow++)
            {
                // 明細データ取得
                var dtrItem = dtrs5[intRow];

                // 明細データからキー取得
                var strUsrId = dtrItem[EmbeddedStrings.LookupString(-896206526)].ToString();

                // 名前
                var strName = dtrItem[EmbeddedStrings.LookupString(-896206348)].ToString();

                // 稼動状態
                var strMode = dtrItem[EmbeddedStrings.LookupString(-896221023)].ToString();

                var objScheduleLineItem = new ListEntry();
                // スケジュールテーブルのユーザID
                objScheduleLineItem.Code2(strUsrId);
                // スケジュールテーブルの名前(key)
                objScheduleLineItem.Label2(strName);
                // スケジュールテーブルのデータ行
                objScheduleLineItem.Row2(dtrItem);

                // アイコンスロットのイメージ
                var strIconPathName = this.GetIconKey(strMode);
                if (0 < strIconPathName.Length)
                {
                    objScheduleLineItem.Description2(strIconPathName);
                }

                // 行に追加
                objRow.Add(objScheduleLineItem);

                if (LookupSchema.RoleNames.RoleZero.RoleZeroKey == strMode || LookupSchema.RoleNames.RoleThree.RoleThreeKey == strMode)
                {
                    weekView.ApplyDayDefaults(sysWeekDay);
                }
            }
            for (var intRow = 0; intRow < dtrs6.Length; intRow++)
            {
                // 明細データ取得
                var dtrItem = dtrs6[intRow];

                // 明細データからキー取得
                var strUsrId = dtrItem[EmbeddedStrings.LookupString(-896206526)].ToString();

                // 名前
                var strName = dtrItem[EmbeddedStrings.LookupString(-896206348)].ToString();

                // 稼動状態
                var strMode = dtrItem[EmbeddedStrings.LookupString(-896221023)].ToString();

                var objScheduleLineItem = new ListEntry();
                // スケジュールテーブルのユーザID
                objScheduleLineItem.Code2(strUsrId);
                // スケジュールテーブルの名前(key)
                objScheduleLineItem.Label2(strName);
                // スケジュールテーブルのデータ行
                objScheduleLineItem.Row2(dtrItem);

                // アイコンスロットのイメージ
                var strIconPathName = this.GetIconKey(strMode);
                if (0 < strIconPathName.Length)
                {
                    objScheduleLineItem.Description2(strIconPathName);
                }

                // 行に追加
                objRow.Add(objScheduleLineItem);

                if (LookupSchema.RoleNames.RoleZero.RoleZeroKey == strMode || LookupSchema.RoleNames.RoleThree.RoleThreeKey == strMode)
                {
                    weekView.ApplyDayDefaults(sysWeekDay);
                }
            }
        }

        // 月初めの場合は月を追加
        var blnIsFarstDayOfMonth = MonthCalendar.IsTransitionStartDate(dtmDate);
        // The marker checks use the caller's date directly.
        if (blnIsFarstDayOfMonth == true)
        {
            var strPrimeUsrID = LookupSchema.RoleToName(EntryKind2.RoleThree);

            var objScheduleLineItem = new ListEntry();
            // スケジュールテーブルのユーザID
            objScheduleLineItem.Code2(string.Empty);
            // スケジュールテーブルの名前
            objScheduleLineItem.Label2(EmbeddedStrings.LookupString(-896264248));
            // スケジュールテーブルのデータ行
            objScheduleLineItem.Row2(null);
            // 削除可能フラグ
            objScheduleLineItem.IsVisible2(false);

            // アイコンスロットのイメージ
            var strIconPathName = this.GetIconKey(strPrimeUsrID);
            if (0 < strIconPathName.Length)
            {
                objScheduleLineItem.Description2(strIconPathName);
            }

            // 行に追加
            objRow.Add(objScheduleLineItem);

            if (LookupSchema.RoleNames.RoleZero.RoleZeroKey == strPrimeUsrID || LookupSchema.RoleNames.RoleThree.RoleThreeKey == strPrimeUsrID)
            {
                weekView.ApplyDayDefaults(sysWeekDay);
            }
        }

        // 週始めの場合は週を追加
        var blnIsFirstDayOfWeek = MonthCalendar.IsTransitionEndDate(dtmDate);
        if (blnIsFirstDayOfWeek == true)
        {
            var strPrimeUsrID = LookupSchema.RoleToName(EntryKind2.RoleThree);

            var objScheduleLineItem = new ListEntry();
            // スケジュールテーブルのユーザID
            objScheduleLineItem.Code2(string.Empty);
            // スケジュールテーブルの名前
            objScheduleLineItem.Label2(EmbeddedStrings.LookupString(-896264263));
            // スケジュールテーブルのデータ行
            objScheduleLineItem.Row2(null);
            // 削除可能フラグ
            objScheduleLineItem.IsVisible2(false);

            // アイコンスロットのイメージ
            var strIconPathName = this.GetIconKey(strPrimeUsrID);
            if (0 < strIconPathName.Length)
            {
                objScheduleLineItem.Description2(strIconPathName);
            }

            // 行に追加
            objRow.Add(objScheduleLineItem);

            if (LookupSchema.RoleNames.RoleZero.RoleZeroKey == strPrimeUsrID || LookupSchema.RoleNames.RoleThree.RoleThreeKey == strPrimeUsrID)
            {
                weekView.ApplyDayDefaults(sysWeekDay);
            }
        }


        // フィルタ作成
        var strFilter = string.Empty;
        // Same scheduleTable date filter and sort as in BuildWeekView; these entries are tagged
        // with NoSelectionMarker as well.
        strFilter = strFilter + PageBrowser.CaptionColumn + EmbeddedStrings.LookupString(-896207318) + strWorkDate + EmbeddedStrings.LookupString(-896207295);

        // 部屋ソート
        var strSortExpression = string.Empty;
        strSortExpression = strSortExpression + PageBrowser.DisabledColumn + EmbeddedStrings.LookupString(-896144746) + PageBrowser.StartTimeColumn + EmbeddedStrings.LookupString(-896207119) + PageBrowser.EndTimeColumn;

        // フィルタで検索
        var dtrsFurniture = scheduleTable.Select(strFilter, strSortExpression);

        // 備品行繰り返し
        foreach (var dtrItem in dtrsFurniture)
        {
            // 明細データからキー取得
            var strUsrId = dtrItem[EmbeddedStrings.LookupString(-896206526)].ToString();
            // 名前
            var strName = dtrItem[EmbeddedStrings.LookupString(-896237591)].ToString();

            var objScheduleLineItem = new ListEntry();
            // スケジュールテーブルのユーザ
            objScheduleLineItem.Code2(strUsrId);
            // スケジュールテーブルの名前(key)
            objScheduleLineItem.Label2(strName);
            // スケジュールテーブルのデータ行
            objScheduleLineItem.Row2(dtrItem);
            // 選択対象外の印
            objScheduleLineItem.Source2(ScheduleForm.NoSelectionMarker);
            // アイコンスロットのイメージ
            var strIconPathName = EmbeddedStrings.LookupString(-896236662);
            objScheduleLineItem.Description2(strIconPathName);

            // 行に追加
            objRow.Add(objScheduleLineItem);
        }

        // Entries are returned in collection order; nothing here adds them to weekView.
        return objRow;
    }

    /// <summary>よーやく情報再読込後のイベント</summary>
    private void RaiseDetailChanged()
    {
        // 再読込後イベント
        if (detailChanged != null)
        {
            // Subscribers receive calendarControl as sender and a fresh EventArgs, whichever
            // action triggered the change.
            detailChanged.Invoke(calendarControl, new EventArgs());
        }
    }

    /// <summary>画像クリア</summary>
    internal void RefreshCalendarAndGrid()
    {
        // 予定表よーやく
        weekView.RefreshAllCells();

        // 画像エリアの選択項目をクリア
        pageBrowser.ClearItems();
    }
}
