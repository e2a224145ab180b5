/*
 * Builds a report window that charts per-day or per-month figures taken from a source table across
 * four top-level tabs. The caller supplies the source rows, a table whose first row holds a height
 * value, and a selected date through the setters before the form loads. On load, every chart is
 * filled for the selected date's calendar month. After that, each tab's button rebuilds its own
 * charts for the range in its picker; the overview tab can instead average each month of a chosen
 * year. BuildDailyTable and BuildMonthlyTable shape the data into one row per day or month, and
 * the SetXxxChart methods bind chart series to those rows.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

/// <summary>
/// A dialog-style form that owns six charts. Three single-series charts sit on the overview tab,
/// and one multi-series chart sits on each of the other three tabs.
/// </summary>
public sealed class ReportForm : StatusBarForm2
{
    /// <summary>
    /// Designer container for components that are not controls. It owns tabImageList and is
    /// released in Dispose.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private TabControl mainTabControl;
    private TabPage overviewTabPage;
    private TabPage secondGroupTabPage;
    private TabPage thirdGroupTabPage;
    private DateRangePicker2 overviewRangePicker;
    protected Label PeriodLabel;
    private ComboBox modeComboBox;
    private DateTimePicker yearPicker;
    protected Label YearLabel;
    private TabControl overviewTabControl;
    private TabPage weightTabPage;
    private TabPage bodyRateTabPage;
    private ContextMenuChart weightChart;
    private Button overviewButton;
    private ContextMenuChart bodyRateChart;
    private Button secondGroupButton;
    private DateRangePicker2 secondGroupRangePicker;
    private Button thirdGroupButton;
    private DateRangePicker2 thirdGroupRangePicker;
    private TabPage fourthGroupTabPage;
    private GroupBox filterGroupBox;
    private CheckBox filterCheckBox1;
    private CheckBox filterCheckBox2;
    private CheckBox filterCheckBox3;
    private Button fourthGroupButton;
    private DateRangePicker2 fourthGroupRangePicker;
    private BorderPanel secondGroupPanel;
    private ContextMenuChart secondGroupChart;
    private TabPage bmiTabPage;
    private ContextMenuChart bmiChart;
    private BorderPanel thirdGroupPanel;
    private ContextMenuChart thirdGroupChart;
    private BorderPanel fourthGroupPanel;
    private ContextMenuChart fourthGroupChart;
    /// <summary>
    /// Holds the icons keyed in InitializeComponent. Load attaches them to both the main tabs and
    /// the info button.
    /// </summary>
    private ImageList tabImageList;
    private Button infoButton;
    private DelayedToolTip toolTip;

    /// <summary>
    /// Source rows queried by year, month and day columns. They must be set through SetDailyData
    /// before Load, because every table builder calls Select on them.
    /// </summary>
    private DataTable dailyData;
    /// <summary>
    /// Only its first row is read, for the height column in GetBodyHeight. It must be non-null by
    /// Load.
    /// </summary>
    private DataTable rateData;
    /// <summary>
    /// Any day in the month that Load charts initially. Only its year and month matter.
    /// </summary>
    private DateTime selectedDate;
    /// <summary>
    /// Mirrors the colour most recently pushed into the charts by the matching setter, so the
    /// getter returns what is on screen.
    /// </summary>
    private Color primaryChartColor;
    private Color secondaryChartColor;
    /// <summary>
    /// Cached by Load before any table is built. Zero, meaning no usable height, suppresses the
    /// ResourceKeyI value in daily rows.
    /// </summary>
    private decimal bodyHeight;

    /// <summary>
    /// Captions that BuildYearTitle and BuildRangeTitle combine with the year or date range for
    /// each chart's title.
    /// </summary>
    private static readonly string WeightTitle = EmbeddedStrings.LookupString(-896223487);
    private static readonly string BodyRateTitle = EmbeddedStrings.LookupString(-896223474);
    private static readonly string BmiTitle = EmbeddedStrings.LookupString(-896223233);
    private static readonly string SecondGroupTitle = EmbeddedStrings.LookupString(-896222498);
    private static readonly string ThirdGroupTitle = EmbeddedStrings.LookupString(-896222517);
    private static readonly string FourthGroupTitle = EmbeddedStrings.LookupString(-896222544);
    /// <summary>
    /// Names of the two text columns that CreateSchema adds and the charts use for X-axis labels:
    /// month labels in year mode, day labels in range mode.
    /// </summary>
    private static readonly string MonthLabelColumn = EmbeddedStrings.LookupString(-896208857);
    private static readonly string DayLabelColumn = EmbeddedStrings.LookupString(-896223252);

    public ReportForm()
    {
        InitializeComponent();
        this.Text = EmbeddedStrings.LookupString(-896223416);
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        // Captures the designer size after InitializeComponent, so the window can grow but never
        // shrink below its laid-out size.
        this.MinimumSize = this.Size;
        this.StartPosition = FormStartPosition.CenterParent;
        // Anchoring on all four sides makes the tab controls and panels stretch with the form. The
        // charts then fill them through Dock.Fill.
        this.mainTabControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.overviewTabControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.secondGroupPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.thirdGroupPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.fourthGroupPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.weightChart.Dock = DockStyle.Fill;
        this.bodyRateChart.Dock = DockStyle.Fill;
        this.bmiChart.Dock = DockStyle.Fill;
        this.secondGroupChart.Dock = DockStyle.Fill;
        this.thirdGroupChart.Dock = DockStyle.Fill;
        this.fourthGroupChart.Dock = DockStyle.Fill;
        // Index 0 selects date-range mode and index 1 selects year mode.
        // ModeComboBox_SelectedIndexChanged and OverviewButton_Click both rely on this order.
        this.modeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.modeComboBox.Items.Clear();
        this.modeComboBox.Items.Add(EmbeddedStrings.LookupString(-896223449));
        this.modeComboBox.Items.Add(EmbeddedStrings.LookupString(-896223472));
        this.modeComboBox.SelectedIndexChanged += new EventHandler(this.ModeComboBox_SelectedIndexChanged);
        this.overviewButton.Click += new EventHandler(this.OverviewButton_Click);
        this.secondGroupButton.Click += new EventHandler(this.SecondGroupButton_Click);
        this.thirdGroupButton.Click += new EventHandler(this.ThirdGroupButton_Click);
        this.fourthGroupButton.Click += new EventHandler(this.FourthGroupButton_Click);
        this.infoButton.Click += new EventHandler(this.InfoButton_Click);
        this.Load += new EventHandler(this.ReportForm_Load);
        // Runs after InitializeComponent, since the setters write into the charts and their first
        // chart areas. The two colours replace the designer's gradient end colours.
        this.SetPrimaryChartColor(Color.FromArgb(239, 255, 255));
        this.SetSecondaryChartColor(Color.FromArgb(255, 255, 239));
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout. It builds four main tabs, nests three chart tabs inside the overview tab,
    /// and gives the group charts 3, 6 and 3 line series. SuspendLayout/ResumeLayout and
    /// BeginInit/EndInit bracket the setup so layout and chart initialisation are applied once at
    /// the end. The mode combo box, period label, year label and year picker start hidden, as does
    /// the filter group box.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        ChartArea chartArea1 = new ChartArea();
        Legend legend1 = new Legend();
        Series series1 = new Series();
        Title title1 = new Title();
        ChartArea chartArea2 = new ChartArea();
        Legend legend2 = new Legend();
        Series series2 = new Series();
        Title title2 = new Title();
        ChartArea chartArea3 = new ChartArea();
        Legend legend3 = new Legend();
        Series series3 = new Series();
        Title title3 = new Title();
        ChartArea chartArea4 = new ChartArea();
        Legend legend4 = new Legend();
        Series series4 = new Series();
        Series series5 = new Series();
        Series series6 = new Series();
        Title title4 = new Title();
        ChartArea chartArea5 = new ChartArea();
        Legend legend5 = new Legend();
        Series series7 = new Series();
        Series series8 = new Series();
        Series series9 = new Series();
        Series series10 = new Series();
        Series series11 = new Series();
        Series series12 = new Series();
        Title title5 = new Title();
        ChartArea chartArea6 = new ChartArea();
        Legend legend6 = new Legend();
        Series series13 = new Series();
        Series series14 = new Series();
        Series series15 = new Series();
        Title title6 = new Title();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportForm));
        mainTabControl = new TabControl();
        overviewTabPage = new TabPage();
        overviewButton = new Button();
        overviewTabControl = new TabControl();
        weightTabPage = new TabPage();
        weightChart = new ContextMenuChart();
        bodyRateTabPage = new TabPage();
        bodyRateChart = new ContextMenuChart();
        bmiTabPage = new TabPage();
        bmiChart = new ContextMenuChart();
        yearPicker = new DateTimePicker();
        YearLabel = new Label();
        modeComboBox = new ComboBox();
        PeriodLabel = new Label();
        overviewRangePicker = new DateRangePicker2();
        secondGroupTabPage = new TabPage();
        secondGroupPanel = new BorderPanel();
        secondGroupChart = new ContextMenuChart();
        filterGroupBox = new GroupBox();
        filterCheckBox1 = new CheckBox();
        filterCheckBox2 = new CheckBox();
        filterCheckBox3 = new CheckBox();
        secondGroupButton = new Button();
        secondGroupRangePicker = new DateRangePicker2();
        thirdGroupTabPage = new TabPage();
        thirdGroupPanel = new BorderPanel();
        thirdGroupChart = new ContextMenuChart();
        thirdGroupButton = new Button();
        thirdGroupRangePicker = new DateRangePicker2();
        fourthGroupTabPage = new TabPage();
        fourthGroupPanel = new BorderPanel();
        fourthGroupChart = new ContextMenuChart();
        fourthGroupButton = new Button();
        fourthGroupRangePicker = new DateRangePicker2();
        tabImageList = new ImageList(components);
        infoButton = new Button();
        toolTip = new DelayedToolTip();
        mainTabControl.SuspendLayout();
        overviewTabPage.SuspendLayout();
        overviewTabControl.SuspendLayout();
        weightTabPage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(weightChart)).BeginInit();
        bodyRateTabPage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(bodyRateChart)).BeginInit();
        bmiTabPage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(bmiChart)).BeginInit();
        secondGroupTabPage.SuspendLayout();
        secondGroupPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(secondGroupChart)).BeginInit();
        filterGroupBox.SuspendLayout();
        thirdGroupTabPage.SuspendLayout();
        thirdGroupPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(thirdGroupChart)).BeginInit();
        fourthGroupTabPage.SuspendLayout();
        fourthGroupPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(fourthGroupChart)).BeginInit();
        SuspendLayout();
        mainTabControl.Controls.Add(overviewTabPage);
        mainTabControl.Controls.Add(secondGroupTabPage);
        mainTabControl.Controls.Add(thirdGroupTabPage);
        mainTabControl.Controls.Add(fourthGroupTabPage);
        mainTabControl.ItemSize = new Size(59, 24);
        mainTabControl.Location = new Point(4, 4);
        mainTabControl.Name = EmbeddedStrings.LookupString(-896223266);
        mainTabControl.SelectedIndex = 0;
        mainTabControl.Size = new Size(584, 436);
        mainTabControl.TabIndex = 0;
        overviewTabPage.Controls.Add(infoButton);
        overviewTabPage.Controls.Add(overviewButton);
        overviewTabPage.Controls.Add(overviewTabControl);
        overviewTabPage.Controls.Add(yearPicker);
        overviewTabPage.Controls.Add(YearLabel);
        overviewTabPage.Controls.Add(modeComboBox);
        overviewTabPage.Controls.Add(PeriodLabel);
        overviewTabPage.Controls.Add(overviewRangePicker);
        overviewTabPage.Location = new Point(4, 28);
        overviewTabPage.Name = EmbeddedStrings.LookupString(-896223312);
        overviewTabPage.Size = new Size(576, 404);
        overviewTabPage.TabIndex = 0;
        overviewTabPage.Text = EmbeddedStrings.LookupString(-896222511);
        overviewTabPage.UseVisualStyleBackColor = true;
        overviewButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        overviewButton.Location = new Point(492, 20);
        overviewButton.Name = EmbeddedStrings.LookupString(-896223318);
        overviewButton.Size = new Size(75, 28);
        overviewButton.TabIndex = 5;
        overviewButton.Text = EmbeddedStrings.LookupString(-896223359);
        overviewButton.UseVisualStyleBackColor = true;
        overviewTabControl.Controls.Add(weightTabPage);
        overviewTabControl.Controls.Add(bodyRateTabPage);
        overviewTabControl.Controls.Add(bmiTabPage);
        overviewTabControl.ItemSize = new Size(59, 24);
        overviewTabControl.Location = new Point(4, 56);
        overviewTabControl.Name = EmbeddedStrings.LookupString(-896224138);
        overviewTabControl.SelectedIndex = 0;
        overviewTabControl.Size = new Size(568, 344);
        overviewTabControl.TabIndex = 6;
        weightTabPage.Controls.Add(weightChart);
        weightTabPage.Location = new Point(4, 28);
        weightTabPage.Name = EmbeddedStrings.LookupString(-896224147);
        weightTabPage.Size = new Size(560, 312);
        weightTabPage.TabIndex = 0;
        weightTabPage.Text = EmbeddedStrings.LookupString(-896223487);
        weightTabPage.UseVisualStyleBackColor = true;
        weightChart.BackGradientStyle = GradientStyle.TopBottom;
        weightChart.BackSecondaryColor = Color.AliceBlue;
        weightChart.BorderlineColor = Color.Empty;
        weightChart.BorderSkin.PageColor = Color.Empty;
        chartArea1.BackColor = Color.White;
        chartArea1.BackGradientStyle = GradientStyle.TopBottom;
        chartArea1.BackSecondaryColor = Color.Honeydew;
        chartArea1.Name = EmbeddedStrings.LookupString(-896208928);
        weightChart.ChartAreas.Add(chartArea1);
        legend1.BorderColor = Color.SlateGray;
        legend1.Name = EmbeddedStrings.LookupString(-896208937);
        legend1.ShadowOffset = 4;
        weightChart.Legends.Add(legend1);
        weightChart.Location = new Point(4, 4);
        weightChart.Name = EmbeddedStrings.LookupString(-896224191);
        series1.BackGradientStyle = GradientStyle.TopBottom;
        series1.BorderWidth = 2;
        series1.ChartArea = EmbeddedStrings.LookupString(-896208928);
        series1.ChartType = SeriesChartType.Line;
        series1.Color = Color.FromArgb(255, 128, 128);
        series1.Legend = EmbeddedStrings.LookupString(-896208937);
        series1.MarkerStyle = MarkerStyle.Circle;
        series1.Name = EmbeddedStrings.LookupString(-896223487);
        series1.ShadowOffset = 1;
        weightChart.Series.Add(series1);
        weightChart.Size = new Size(544, 296);
        weightChart.TabIndex = 2;
        weightChart.Text = EmbeddedStrings.LookupString(-896208989);
        title1.Name = EmbeddedStrings.LookupString(-896208978);
        title1.Text = EmbeddedStrings.LookupString(-896224201);
        weightChart.Titles.Add(title1);
        bodyRateTabPage.Controls.Add(bodyRateChart);
        bodyRateTabPage.Location = new Point(4, 28);
        bodyRateTabPage.Name = EmbeddedStrings.LookupString(-896224008);
        bodyRateTabPage.Size = new Size(560, 312);
        bodyRateTabPage.TabIndex = 1;
        bodyRateTabPage.Text = EmbeddedStrings.LookupString(-896223474);
        bodyRateTabPage.UseVisualStyleBackColor = true;
        bodyRateChart.BackGradientStyle = GradientStyle.TopBottom;
        bodyRateChart.BackSecondaryColor = Color.AliceBlue;
        bodyRateChart.BorderlineColor = Color.Empty;
        bodyRateChart.BorderSkin.PageColor = Color.Empty;
        chartArea2.BackColor = Color.White;
        chartArea2.BackGradientStyle = GradientStyle.TopBottom;
        chartArea2.BackSecondaryColor = Color.Honeydew;
        chartArea2.Name = EmbeddedStrings.LookupString(-896208928);
        bodyRateChart.ChartAreas.Add(chartArea2);
        legend2.BorderColor = Color.SlateGray;
        legend2.Name = EmbeddedStrings.LookupString(-896208937);
        legend2.ShadowOffset = 4;
        bodyRateChart.Legends.Add(legend2);
        bodyRateChart.Location = new Point(4, 4);
        bodyRateChart.Name = EmbeddedStrings.LookupString(-896224043);
        series2.BackGradientStyle = GradientStyle.TopBottom;
        series2.BorderWidth = 2;
        series2.ChartArea = EmbeddedStrings.LookupString(-896208928);
        series2.ChartType = SeriesChartType.Line;
        series2.Color = Color.FromArgb(255, 128, 128);
        series2.Legend = EmbeddedStrings.LookupString(-896208937);
        series2.Name = EmbeddedStrings.LookupString(-896223474);
        series2.ShadowOffset = 1;
        bodyRateChart.Series.Add(series2);
        bodyRateChart.Size = new Size(544, 296);
        bodyRateChart.TabIndex = 3;
        bodyRateChart.Text = EmbeddedStrings.LookupString(-896208989);
        title2.Name = EmbeddedStrings.LookupString(-896208978);
        title2.Text = EmbeddedStrings.LookupString(-896224052);
        bodyRateChart.Titles.Add(title2);
        bmiTabPage.Controls.Add(bmiChart);
        bmiTabPage.Location = new Point(4, 28);
        bmiTabPage.Name = EmbeddedStrings.LookupString(-896223877);
        bmiTabPage.Size = new Size(560, 312);
        bmiTabPage.TabIndex = 2;
        bmiTabPage.Text = EmbeddedStrings.LookupString(-896223233);
        bmiTabPage.UseVisualStyleBackColor = true;
        bmiChart.BackGradientStyle = GradientStyle.TopBottom;
        bmiChart.BackSecondaryColor = Color.AliceBlue;
        bmiChart.BorderlineColor = Color.Empty;
        bmiChart.BorderSkin.PageColor = Color.Empty;
        chartArea3.BackColor = Color.White;
        chartArea3.BackGradientStyle = GradientStyle.TopBottom;
        chartArea3.BackSecondaryColor = Color.Honeydew;
        chartArea3.Name = EmbeddedStrings.LookupString(-896208928);
        bmiChart.ChartAreas.Add(chartArea3);
        legend3.BorderColor = Color.SlateGray;
        legend3.Name = EmbeddedStrings.LookupString(-896208937);
        legend3.ShadowOffset = 4;
        bmiChart.Legends.Add(legend3);
        bmiChart.Location = new Point(4, 4);
        bmiChart.Name = EmbeddedStrings.LookupString(-896223894);
        series3.BackGradientStyle = GradientStyle.TopBottom;
        series3.BorderWidth = 2;
        series3.ChartArea = EmbeddedStrings.LookupString(-896208928);
        series3.ChartType = SeriesChartType.Line;
        series3.Color = Color.FromArgb(255, 128, 128);
        series3.Legend = EmbeddedStrings.LookupString(-896208937);
        series3.Name = EmbeddedStrings.LookupString(-896223233);
        series3.ShadowOffset = 1;
        bmiChart.Series.Add(series3);
        bmiChart.Size = new Size(544, 296);
        bmiChart.TabIndex = 4;
        bmiChart.Text = EmbeddedStrings.LookupString(-896208989);
        title3.Name = EmbeddedStrings.LookupString(-896208978);
        title3.Text = EmbeddedStrings.LookupString(-896224052);
        bmiChart.Titles.Add(title3);
        yearPicker.CustomFormat = EmbeddedStrings.LookupString(-896223909);
        yearPicker.Format = DateTimePickerFormat.Custom;
        yearPicker.Location = new Point(420, 28);
        yearPicker.Name = EmbeddedStrings.LookupString(-896223926);
        yearPicker.ShowUpDown = true;
        yearPicker.Size = new Size(64, 19);
        yearPicker.TabIndex = 3;
        yearPicker.Visible = false;
        YearLabel.Location = new Point(420, 4);
        YearLabel.Name = EmbeddedStrings.LookupString(-896223967);
        YearLabel.Size = new Size(64, 24);
        YearLabel.TabIndex = 2;
        YearLabel.Text = EmbeddedStrings.LookupString(-896223981);
        YearLabel.TextAlign = ContentAlignment.MiddleLeft;
        YearLabel.Visible = false;
        modeComboBox.FormattingEnabled = true;
        modeComboBox.Location = new Point(304, 28);
        modeComboBox.Name = EmbeddedStrings.LookupString(-896224000);
        modeComboBox.Size = new Size(104, 20);
        modeComboBox.TabIndex = 1;
        modeComboBox.Visible = false;
        PeriodLabel.Location = new Point(304, 4);
        PeriodLabel.Name = EmbeddedStrings.LookupString(-896223760);
        PeriodLabel.Size = new Size(88, 24);
        PeriodLabel.TabIndex = 0;
        PeriodLabel.Text = EmbeddedStrings.LookupString(-896223776);
        PeriodLabel.TextAlign = ContentAlignment.MiddleLeft;
        PeriodLabel.Visible = false;
        overviewRangePicker.Cursor = Cursors.Default;
        overviewRangePicker.Location = new Point(8, 4);
        overviewRangePicker.Name = EmbeddedStrings.LookupString(-896223777);
        overviewRangePicker.Size = new Size(264, 44);
        overviewRangePicker.TabIndex = 4;
        overviewRangePicker.SetCaption(EmbeddedStrings.LookupString(-896223817));
        secondGroupTabPage.Controls.Add(secondGroupPanel);
        secondGroupTabPage.Controls.Add(filterGroupBox);
        secondGroupTabPage.Controls.Add(secondGroupButton);
        secondGroupTabPage.Controls.Add(secondGroupRangePicker);
        secondGroupTabPage.Location = new Point(4, 28);
        secondGroupTabPage.Name = EmbeddedStrings.LookupString(-896223830);
        secondGroupTabPage.Size = new Size(576, 404);
        secondGroupTabPage.TabIndex = 1;
        secondGroupTabPage.Text = EmbeddedStrings.LookupString(-896222498);
        secondGroupTabPage.UseVisualStyleBackColor = true;
        secondGroupPanel.SetBorderColor(Color.LightSlateGray);
        secondGroupPanel.Controls.Add(secondGroupChart);
        secondGroupPanel.Location = new Point(4, 56);
        secondGroupPanel.Name = EmbeddedStrings.LookupString(-896223871);
        secondGroupPanel.Size = new Size(568, 344);
        secondGroupPanel.TabIndex = 3;
        secondGroupChart.BackGradientStyle = GradientStyle.TopBottom;
        secondGroupChart.BackSecondaryColor = Color.AliceBlue;
        secondGroupChart.BorderlineColor = Color.Empty;
        secondGroupChart.BorderSkin.PageColor = Color.Empty;
        chartArea4.BackColor = Color.White;
        chartArea4.BackGradientStyle = GradientStyle.TopBottom;
        chartArea4.BackSecondaryColor = Color.Honeydew;
        chartArea4.Name = EmbeddedStrings.LookupString(-896208928);
        secondGroupChart.ChartAreas.Add(chartArea4);
        legend4.BorderColor = Color.SlateGray;
        legend4.Name = EmbeddedStrings.LookupString(-896208937);
        legend4.ShadowOffset = 4;
        secondGroupChart.Legends.Add(legend4);
        secondGroupChart.Location = new Point(4, 4);
        secondGroupChart.Name = EmbeddedStrings.LookupString(-896224643);
        series4.BorderWidth = 2;
        series4.ChartArea = EmbeddedStrings.LookupString(-896208928);
        series4.ChartType = SeriesChartType.Line;
        series4.Color = Color.FromArgb(255, 128, 128);
        series4.Legend = EmbeddedStrings.LookupString(-896208937);
        series4.Name = EmbeddedStrings.LookupString(-896224682);
        series4.ShadowOffset = 1;
        series5.BorderWidth = 2;
        series5.ChartArea = EmbeddedStrings.LookupString(-896208928);
        series5.ChartType = SeriesChartType.Line;
        series5.Color = Color.FromArgb(255, 192, 128);
        series5.Legend = EmbeddedStrings.LookupString(-896208937);
        series5.Name = EmbeddedStrings.LookupString(-896224675);
        series5.ShadowOffset = 1;
        series6.BorderWidth = 2;
        series6.ChartArea = EmbeddedStrings.LookupString(-896208928);
        series6.ChartType = SeriesChartType.Line;
        series6.Color = Color.FromArgb(128, 128, 255);
        series6.Legend = EmbeddedStrings.LookupString(-896208937);
        series6.Name = EmbeddedStrings.LookupString(-896224700);
        series6.ShadowOffset = 1;
        secondGroupChart.Series.Add(series4);
        secondGroupChart.Series.Add(series5);
        secondGroupChart.Series.Add(series6);
        secondGroupChart.Size = new Size(556, 332);
        secondGroupChart.TabIndex = 0;
        secondGroupChart.Text = EmbeddedStrings.LookupString(-896208989);
        title4.Name = EmbeddedStrings.LookupString(-896208978);
        title4.Text = EmbeddedStrings.LookupString(-896224717);
        secondGroupChart.Titles.Add(title4);
        filterGroupBox.Controls.Add(filterCheckBox1);
        filterGroupBox.Controls.Add(filterCheckBox2);
        filterGroupBox.Controls.Add(filterCheckBox3);
        filterGroupBox.Location = new Point(280, 4);
        filterGroupBox.Name = EmbeddedStrings.LookupString(-896209979);
        filterGroupBox.Size = new Size(192, 44);
        filterGroupBox.TabIndex = 1;
        filterGroupBox.TabStop = false;
        filterGroupBox.Visible = false;
        filterCheckBox1.Location = new Point(132, 16);
        filterCheckBox1.Name = EmbeddedStrings.LookupString(-896224756);
        filterCheckBox1.Size = new Size(54, 20);
        filterCheckBox1.TabIndex = 2;
        filterCheckBox1.Text = EmbeddedStrings.LookupString(-896224516);
        filterCheckBox1.UseVisualStyleBackColor = true;
        filterCheckBox2.Location = new Point(72, 16);
        filterCheckBox2.Name = EmbeddedStrings.LookupString(-896224557);
        filterCheckBox2.Size = new Size(54, 20);
        filterCheckBox2.TabIndex = 1;
        filterCheckBox2.Text = EmbeddedStrings.LookupString(-896224573);
        filterCheckBox2.UseVisualStyleBackColor = true;
        filterCheckBox3.Location = new Point(12, 16);
        filterCheckBox3.Name = EmbeddedStrings.LookupString(-896224590);
        filterCheckBox3.Size = new Size(54, 20);
        filterCheckBox3.TabIndex = 0;
        filterCheckBox3.Text = EmbeddedStrings.LookupString(-896224606);
        filterCheckBox3.UseVisualStyleBackColor = true;
        secondGroupButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        secondGroupButton.Location = new Point(492, 20);
        secondGroupButton.Name = EmbeddedStrings.LookupString(-896224623);
        secondGroupButton.Size = new Size(75, 28);
        secondGroupButton.TabIndex = 2;
        secondGroupButton.Text = EmbeddedStrings.LookupString(-896223359);
        secondGroupButton.UseVisualStyleBackColor = true;
        secondGroupRangePicker.Cursor = Cursors.Default;
        secondGroupRangePicker.Location = new Point(8, 4);
        secondGroupRangePicker.Name = EmbeddedStrings.LookupString(-896224627);
        secondGroupRangePicker.Size = new Size(264, 44);
        secondGroupRangePicker.TabIndex = 0;
        secondGroupRangePicker.SetCaption(EmbeddedStrings.LookupString(-896223817));
        thirdGroupTabPage.Controls.Add(thirdGroupPanel);
        thirdGroupTabPage.Controls.Add(thirdGroupButton);
        thirdGroupTabPage.Controls.Add(thirdGroupRangePicker);
        thirdGroupTabPage.Location = new Point(4, 28);
        thirdGroupTabPage.Name = EmbeddedStrings.LookupString(-896224406);
        thirdGroupTabPage.Size = new Size(576, 404);
        thirdGroupTabPage.TabIndex = 2;
        thirdGroupTabPage.Text = EmbeddedStrings.LookupString(-896222517);
        thirdGroupTabPage.UseVisualStyleBackColor = true;
        thirdGroupPanel.SetBorderColor(Color.LightSlateGray);
        thirdGroupPanel.Controls.Add(thirdGroupChart);
        thirdGroupPanel.Location = new Point(4, 56);
        thirdGroupPanel.Name = EmbeddedStrings.LookupString(-896224441);
        thirdGroupPanel.Size = new Size(568, 344);
        thirdGroupPanel.TabIndex = 2;
        thirdGroupChart.BackGradientStyle = GradientStyle.TopBottom;
        thirdGroupChart.BackSecondaryColor = Color.AliceBlue;
        thirdGroupChart.BorderlineColor = Color.Empty;
        thirdGroupChart.BorderSkin.PageColor = Color.Empty;
        chartArea5.BackColor = Color.White;
        chartArea5.BackGradientStyle = GradientStyle.TopBottom;
        chartArea5.BackSecondaryColor = Color.Honeydew;
        chartArea5.Name = EmbeddedStrings.LookupString(-896208928);
        thirdGroupChart.ChartAreas.Add(chartArea5);
        legend5.BorderColor = Color.SlateGray;
        legend5.Name = EmbeddedStrings.LookupString(-896208937);
        legend5.ShadowOffset = 4;
        thirdGroupChart.Legends.Add(legend5);
        thirdGroupChart.Location = new Point(4, 4);
        thirdGroupChart.Name = EmbeddedStrings.LookupString(-896224479);
        series7.BorderWidth = 2;
        series7.ChartArea = EmbeddedStrings.LookupString(-896208928);
        series7.ChartType = SeriesChartType.Line;
        series7.Color = Color.FromArgb(255, 128, 128);
        series7.Legend = EmbeddedStrings.LookupString(-896208937);
        series7.Name = EmbeddedStrings.LookupString(-896224488);
        series7.ShadowOffset = 1;
        series8.BorderWidth = 2;
        series8.ChartArea = EmbeddedStrings.LookupString(-896208928);
        series8.ChartType = SeriesChartType.Line;
        series8.Color = Color.FromArgb(255, 128, 255);
        series8.Legend = EmbeddedStrings.LookupString(-896208937);
        series8.Name = EmbeddedStrings.LookupString(-896224503);
        series8.ShadowOffset = 1;
        series9.BorderWidth = 2;
        series9.ChartArea = EmbeddedStrings.LookupString(-896208928);
        series9.ChartType = SeriesChartType.Line;
        series9.Color = Color.FromArgb(255, 192, 128);
        series9.Legend = EmbeddedStrings.LookupString(-896208937);
        series9.Name = EmbeddedStrings.LookupString(-896224262);
        series9.ShadowOffset = 1;
        series10.BorderWidth = 2;
        series10.ChartArea = EmbeddedStrings.LookupString(-896208928);
        series10.ChartType = SeriesChartType.Line;
        series10.Color = Color.FromArgb(255, 255, 128);
        series10.Legend = EmbeddedStrings.LookupString(-896208937);
        series10.Name = EmbeddedStrings.LookupString(-896224277);
        series10.ShadowOffset = 1;
        series11.BorderWidth = 2;
        series11.ChartArea = EmbeddedStrings.LookupString(-896208928);
        series11.ChartType = SeriesChartType.Line;
        series11.Color = Color.FromArgb(128, 128, 255);
        series11.Legend = EmbeddedStrings.LookupString(-896208937);
        series11.Name = EmbeddedStrings.LookupString(-896224300);
        series11.ShadowOffset = 1;
        series12.BorderWidth = 2;
        series12.ChartArea = EmbeddedStrings.LookupString(-896208928);
        series12.ChartType = SeriesChartType.Line;
        series12.Color = Color.FromArgb(128, 255, 128);
        series12.Legend = EmbeddedStrings.LookupString(-896208937);
        series12.Name = EmbeddedStrings.LookupString(-896224315);
        series12.ShadowOffset = 1;
        thirdGroupChart.Series.Add(series7);
        thirdGroupChart.Series.Add(series8);
        thirdGroupChart.Series.Add(series9);
        thirdGroupChart.Series.Add(series10);
        thirdGroupChart.Series.Add(series11);
        thirdGroupChart.Series.Add(series12);
        thirdGroupChart.Size = new Size(556, 332);
        thirdGroupChart.TabIndex = 0;
        thirdGroupChart.Text = EmbeddedStrings.LookupString(-896208989);
        title5.Name = EmbeddedStrings.LookupString(-896208978);
        title5.Text = EmbeddedStrings.LookupString(-896224717);
        thirdGroupChart.Titles.Add(title5);
        thirdGroupButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        thirdGroupButton.Location = new Point(492, 20);
        thirdGroupButton.Name = EmbeddedStrings.LookupString(-896224330);
        thirdGroupButton.Size = new Size(75, 28);
        thirdGroupButton.TabIndex = 1;
        thirdGroupButton.Text = EmbeddedStrings.LookupString(-896223359);
        thirdGroupButton.UseVisualStyleBackColor = true;
        thirdGroupRangePicker.Cursor = Cursors.Default;
        thirdGroupRangePicker.Location = new Point(8, 4);
        thirdGroupRangePicker.Name = EmbeddedStrings.LookupString(-896224368);
        thirdGroupRangePicker.Size = new Size(264, 44);
        thirdGroupRangePicker.TabIndex = 0;
        thirdGroupRangePicker.SetCaption(EmbeddedStrings.LookupString(-896223817));
        fourthGroupTabPage.Controls.Add(fourthGroupPanel);
        fourthGroupTabPage.Controls.Add(fourthGroupButton);
        fourthGroupTabPage.Controls.Add(fourthGroupRangePicker);
        fourthGroupTabPage.Location = new Point(4, 28);
        fourthGroupTabPage.Name = EmbeddedStrings.LookupString(-896225165);
        fourthGroupTabPage.Padding = new Padding(3);
        fourthGroupTabPage.Size = new Size(576, 404);
        fourthGroupTabPage.TabIndex = 3;
        fourthGroupTabPage.Text = EmbeddedStrings.LookupString(-896222544);
        fourthGroupTabPage.UseVisualStyleBackColor = true;
        fourthGroupPanel.SetBorderColor(Color.LightSlateGray);
        fourthGroupPanel.Controls.Add(fourthGroupChart);
        fourthGroupPanel.Location = new Point(4, 56);
        fourthGroupPanel.Name = EmbeddedStrings.LookupString(-896225184);
        fourthGroupPanel.Size = new Size(568, 344);
        fourthGroupPanel.TabIndex = 2;
        fourthGroupChart.BackGradientStyle = GradientStyle.TopBottom;
        fourthGroupChart.BackSecondaryColor = Color.AliceBlue;
        fourthGroupChart.BorderlineColor = Color.Empty;
        fourthGroupChart.BorderSkin.PageColor = Color.Empty;
        chartArea6.BackColor = Color.White;
        chartArea6.BackGradientStyle = GradientStyle.TopBottom;
        chartArea6.BackSecondaryColor = Color.Honeydew;
        chartArea6.Name = EmbeddedStrings.LookupString(-896208928);
        fourthGroupChart.ChartAreas.Add(chartArea6);
        legend6.BorderColor = Color.SlateGray;
        legend6.Name = EmbeddedStrings.LookupString(-896208937);
        legend6.ShadowOffset = 4;
        fourthGroupChart.Legends.Add(legend6);
        fourthGroupChart.Location = new Point(4, 4);
        fourthGroupChart.Name = EmbeddedStrings.LookupString(-896225190);
        series13.BorderWidth = 2;
        series13.ChartArea = EmbeddedStrings.LookupString(-896208928);
        series13.ChartType = SeriesChartType.Line;
        series13.Color = Color.FromArgb(255, 128, 128);
        series13.Legend = EmbeddedStrings.LookupString(-896208937);
        series13.Name = EmbeddedStrings.LookupString(-896224682);
        series13.ShadowOffset = 1;
        series14.BorderWidth = 2;
        series14.ChartArea = EmbeddedStrings.LookupString(-896208928);
        series14.ChartType = SeriesChartType.Line;
        series14.Color = Color.FromArgb(255, 192, 128);
        series14.Legend = EmbeddedStrings.LookupString(-896208937);
        series14.Name = EmbeddedStrings.LookupString(-896224675);
        series14.ShadowOffset = 1;
        series15.BorderWidth = 2;
        series15.ChartArea = EmbeddedStrings.LookupString(-896208928);
        series15.ChartType = SeriesChartType.Line;
        series15.Color = Color.FromArgb(128, 128, 255);
        series15.Legend = EmbeddedStrings.LookupString(-896208937);
        series15.Name = EmbeddedStrings.LookupString(-896224700);
        series15.ShadowOffset = 1;
        fourthGroupChart.Series.Add(series13);
        fourthGroupChart.Series.Add(series14);
        fourthGroupChart.Series.Add(series15);
        fourthGroupChart.Size = new Size(556, 332);
        fourthGroupChart.TabIndex = 0;
        fourthGroupChart.Text = EmbeddedStrings.LookupString(-896208989);
        title6.Name = EmbeddedStrings.LookupString(-896208978);
        title6.Text = EmbeddedStrings.LookupString(-896224717);
        fourthGroupChart.Titles.Add(title6);
        fourthGroupButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        fourthGroupButton.Location = new Point(492, 20);
        fourthGroupButton.Name = EmbeddedStrings.LookupString(-896225207);
        fourthGroupButton.Size = new Size(75, 28);
        fourthGroupButton.TabIndex = 1;
        fourthGroupButton.Text = EmbeddedStrings.LookupString(-896223359);
        fourthGroupButton.UseVisualStyleBackColor = true;
        fourthGroupRangePicker.Cursor = Cursors.Default;
        fourthGroupRangePicker.Location = new Point(8, 4);
        fourthGroupRangePicker.Name = EmbeddedStrings.LookupString(-896225245);
        fourthGroupRangePicker.Size = new Size(264, 44);
        fourthGroupRangePicker.TabIndex = 0;
        fourthGroupRangePicker.SetCaption(EmbeddedStrings.LookupString(-896223817));
        tabImageList.ImageStream = (ImageListStreamer)resources.GetObject(EmbeddedStrings.LookupString(-896206164));
        tabImageList.TransparentColor = Color.Transparent;
        tabImageList.Images.SetKeyName(0, EmbeddedStrings.LookupString(-896222848));
        tabImageList.Images.SetKeyName(1, EmbeddedStrings.LookupString(-896223631));
        tabImageList.Images.SetKeyName(2, EmbeddedStrings.LookupString(-896223641));
        tabImageList.Images.SetKeyName(3, EmbeddedStrings.LookupString(-896223661));
        tabImageList.Images.SetKeyName(4, EmbeddedStrings.LookupString(-896225258));
        infoButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        infoButton.Location = new Point(540, 52);
        infoButton.Name = EmbeddedStrings.LookupString(-896225252);
        infoButton.Size = new Size(28, 28);
        infoButton.TabIndex = 7;
        infoButton.TabStop = false;
        infoButton.UseVisualStyleBackColor = true;
        toolTip.AutoPopDelay = 5000;
        toolTip.InitialDelay = 500;
        toolTip.ReshowDelay = 100;
        this.AutoScaleDimensions = new SizeF(6F, 12F);
        this.AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(592, 466);
        Controls.Add(mainTabControl);
        Name = EmbeddedStrings.LookupString(-896225265);
        Text = string.Empty;
        Controls.SetChildIndex(mainTabControl, 0);
        mainTabControl.ResumeLayout(false);
        overviewTabPage.ResumeLayout(false);
        overviewTabControl.ResumeLayout(false);
        weightTabPage.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(weightChart)).EndInit();
        bodyRateTabPage.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(bodyRateChart)).EndInit();
        bmiTabPage.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(bmiChart)).EndInit();
        secondGroupTabPage.ResumeLayout(false);
        secondGroupPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(secondGroupChart)).EndInit();
        filterGroupBox.ResumeLayout(false);
        thirdGroupTabPage.ResumeLayout(false);
        thirdGroupPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(thirdGroupChart)).EndInit();
        fourthGroupTabPage.ResumeLayout(false);
        fourthGroupPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(fourthGroupChart)).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    internal DataTable GetDailyData()
    {
        return dailyData;
    }

    /// <summary>
    /// Must be called before the form is shown. Otherwise Load and every button fail when they
    /// query a null table.
    /// </summary>
    internal void SetDailyData(DataTable value)
    {
        dailyData = value;
    }

    internal DataTable GetRateData()
    {
        return rateData;
    }

    internal void SetRateData(DataTable value)
    {
        rateData = value;
    }

    internal DateTime GetSelectedDate()
    {
        return selectedDate;
    }

    /// <summary>
    /// Load reads this once to choose the initial month. Changing it later has no effect on the
    /// charts.
    /// </summary>
    internal void SetSelectedDate(DateTime value)
    {
        selectedDate = value;
    }

    internal Color GetPrimaryChartColor()
    {
        return primaryChartColor;
    }

    /// <summary>
    /// Stores the colour and makes it the gradient end colour of each of the six chart backgrounds.
    /// </summary>
    internal void SetPrimaryChartColor(Color value)
    {
        primaryChartColor = value;
        weightChart.BackSecondaryColor = primaryChartColor;
        bodyRateChart.BackSecondaryColor = primaryChartColor;
        bmiChart.BackSecondaryColor = primaryChartColor;
        secondGroupChart.BackSecondaryColor = primaryChartColor;
        thirdGroupChart.BackSecondaryColor = primaryChartColor;
        fourthGroupChart.BackSecondaryColor = primaryChartColor;
    }

    internal Color GetSecondaryChartColor()
    {
        return secondaryChartColor;
    }

    /// <summary>
    /// Writes into ChartAreas[0] of each chart, so it depends on InitializeComponent having given
    /// every chart its single chart area.
    /// </summary>
    internal void SetSecondaryChartColor(Color value)
    {
        secondaryChartColor = value;
        weightChart.ChartAreas[0].BackSecondaryColor = secondaryChartColor;
        bodyRateChart.ChartAreas[0].BackSecondaryColor = secondaryChartColor;
        bmiChart.ChartAreas[0].BackSecondaryColor = secondaryChartColor;
        secondGroupChart.ChartAreas[0].BackSecondaryColor = secondaryChartColor;
        thirdGroupChart.ChartAreas[0].BackSecondaryColor = secondaryChartColor;
        fourthGroupChart.ChartAreas[0].BackSecondaryColor = secondaryChartColor;
    }

    /// <summary>
    /// Designer hosting skips the body, because the data tables are not available there. Any
    /// failure goes to AppUtilities.ShowError instead of escaping the Load event.
    /// </summary>
    private void ReportForm_Load(object sender, EventArgs e)
    {
        if (DesignMode) return;
        try
        {
            // Setting the index fires ModeComboBox_SelectedIndexChanged, which puts the overview
            // controls into range mode before any chart is drawn.
            this.modeComboBox.SelectedIndex = 0;
            // Must run before BuildDailyTable, which reads bodyHeight to fill the ResourceKeyI
            // column.
            bodyHeight = GetBodyHeight();
            // Computes the selected month's first and last day. The last day is the first of the
            // next month minus one day, so a day in a 30-day month gives day 1 to day 30, and a
            // leap-year February ends on day 29.
            DateTime nextMonth = selectedDate.AddMonths(1);
            DateTime nextMonthStart = new DateTime(nextMonth.Year, nextMonth.Month, 1);
            DateTime fromDate = new DateTime(selectedDate.Year, selectedDate.Month, 1);
            DateTime toDate = nextMonthStart.AddDays(-1);
            // One daily table feeds all six charts, because CreateSchema() with no argument adds
            // every column group.
            DataTable table = BuildDailyTable(fromDate, toDate);
            SetWeightChart(table, fromDate, toDate);
            SetBodyRateChart(table, fromDate, toDate);
            SetBmiChart(table, fromDate, toDate);
            SetSecondGroupChart(table, fromDate, toDate);
            SetThirdGroupChart(table, fromDate, toDate);
            SetFourthGroupChart(table, fromDate, toDate);
            this.yearPicker.Value = selectedDate;
            this.overviewRangePicker.SetStartDate(fromDate);
            this.overviewRangePicker.SetEndDate(toDate);
            this.secondGroupRangePicker.SetStartDate(fromDate);
            this.secondGroupRangePicker.SetEndDate(toDate);
            this.thirdGroupRangePicker.SetStartDate(fromDate);
            this.thirdGroupRangePicker.SetEndDate(toDate);
            this.fourthGroupRangePicker.SetStartDate(fromDate);
            this.fourthGroupRangePicker.SetEndDate(toDate);
            // Image keys only resolve once the image list is attached, so the ImageList
            // assignments precede the ImageKey assignments.
            this.mainTabControl.ImageList = tabImageList;
            this.overviewTabPage.ImageKey = EmbeddedStrings.LookupString(-896222848);
            this.secondGroupTabPage.ImageKey = EmbeddedStrings.LookupString(-896223631);
            this.thirdGroupTabPage.ImageKey = EmbeddedStrings.LookupString(-896223641);
            this.fourthGroupTabPage.ImageKey = EmbeddedStrings.LookupString(-896223661);
            this.toolTip.SetToolTip(this.overviewButton, EmbeddedStrings.LookupString(-896225056));
            this.infoButton.ImageList = tabImageList;
            this.infoButton.ImageKey = EmbeddedStrings.LookupString(-896225258);
            this.toolTip.SetToolTip(this.infoButton, EmbeddedStrings.LookupString(-896215329));
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
    }

    /// <summary>
    /// Toggles which overview inputs are usable. Any index other than 0 or 1 leaves the controls
    /// unchanged.
    /// </summary>
    private void ModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            int mode = this.modeComboBox.SelectedIndex;
            switch (mode)
            {
                // Range mode: the date-range picker drives the overview charts and the year inputs
                // are disabled.
                case 0:
                    this.YearLabel.Enabled = false;
                    this.yearPicker.Enabled = false;
                    this.overviewRangePicker.Enabled = true;
                    this.overviewButton.Enabled = true;
                    break;
                // Year mode: the year picker drives the overview charts and the range picker is
                // disabled.
                case 1:
                    this.YearLabel.Enabled = true;
                    this.yearPicker.Enabled = true;
                    this.overviewRangePicker.Enabled = false;
                    this.overviewButton.Enabled = true;
                    break;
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

    /// <summary>
    /// Rebuilds only the three overview charts, either per day over the picked range or per month
    /// of the picked year. The group tabs keep what they last showed.
    /// </summary>
    private void OverviewButton_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            int mode = this.modeComboBox.SelectedIndex;
            if (mode == 0)
            {
                // Calls .Value on the picker's nullable dates. If either date is missing, the call
                // throws and the catch reports it.
                DateTime fromDate = overviewRangePicker.GetStartDate().Value;
                DateTime toDate = overviewRangePicker.GetEndDate().Value;
                DataTable table = BuildDailyTable(fromDate, toDate);
                SetWeightChart(table, fromDate, toDate);
                SetBodyRateChart(table, fromDate, toDate);
                SetBmiChart(table, fromDate, toDate);
            }
            else
            {
                // Only the year component of the picker is used. BuildMonthlyTable always produces
                // twelve rows for it.
                int year = this.yearPicker.Value.Year;
                DataTable table = BuildMonthlyTable(year);
                SetWeightChart(table, year);
                SetBodyRateChart(table, year);
                SetBmiChart(table, year);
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

    /// <summary>
    /// Rebuilds only this tab's chart from a fresh daily table over its own range picker. The other
    /// two group handlers follow the same pattern for their tabs.
    /// </summary>
    private void SecondGroupButton_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            DateTime fromDate = secondGroupRangePicker.GetStartDate().Value;
            DateTime toDate = secondGroupRangePicker.GetEndDate().Value;
            DataTable table = BuildDailyTable(fromDate, toDate);
            SetSecondGroupChart(table, fromDate, toDate);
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

    private void ThirdGroupButton_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            DateTime fromDate = thirdGroupRangePicker.GetStartDate().Value;
            DateTime toDate = thirdGroupRangePicker.GetEndDate().Value;
            DataTable table = BuildDailyTable(fromDate, toDate);
            SetThirdGroupChart(table, fromDate, toDate);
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

    private void FourthGroupButton_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            DateTime fromDate = fourthGroupRangePicker.GetStartDate().Value;
            DateTime toDate = fourthGroupRangePicker.GetEndDate().Value;
            DataTable table = BuildDailyTable(fromDate, toDate);
            SetFourthGroupChart(table, fromDate, toDate);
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
    /// Shows the about dialog modally over this form and disposes it when closed.
    /// </summary>
    private void InfoButton_Click(object sender, EventArgs e)
    {
        using (AboutDialog dialog = new AboutDialog()) dialog.ShowDialog(this);
    }

    /// <summary>
    /// Shortcut for a schema with every column group, which is what both table builders use.
    /// </summary>
    private DataTable CreateSchema()
    {
        return CreateSchema(ReportScope.All);
    }

    /// <summary>
    /// Always adds the three integer date columns and the two label columns. Each scope then adds
    /// its decimal columns, and All adds all four groups.
    /// </summary>
    private DataTable CreateSchema(ReportScope scope)
    {
        DataTable table = new DataTable();
        table.Columns.Add(CalendarControl.YearColumn, typeof(int));
        table.Columns.Add(CalendarControl.MonthColumn, typeof(int));
        table.Columns.Add(CalendarControl.DayColumn, typeof(int));
        table.Columns.Add(MonthLabelColumn, typeof(string));
        table.Columns.Add(DayLabelColumn, typeof(string));
        if (scope == ReportScope.All || scope == ReportScope.Body)
        {
            table.Columns.Add(CalendarControl.ResourceKeyG, typeof(decimal));
            table.Columns.Add(CalendarControl.ResourceKeyH, typeof(decimal));
            table.Columns.Add(CalendarControl.ResourceKeyI, typeof(decimal));
        }
        if (scope == ReportScope.All || scope == ReportScope.SecondGroup)
        {
            table.Columns.Add(CalendarControl.ResourceKeyJ, typeof(decimal));
            table.Columns.Add(CalendarControl.ResourceKeyK, typeof(decimal));
            table.Columns.Add(CalendarControl.ResourceKeyL, typeof(decimal));
        }
        if (scope == ReportScope.All || scope == ReportScope.ThirdGroup)
        {
            table.Columns.Add(CalendarControl.ResourceKeyM, typeof(decimal));
            table.Columns.Add(CalendarControl.ResourceKeyN, typeof(decimal));
            table.Columns.Add(CalendarControl.ResourceKeyO, typeof(decimal));
            table.Columns.Add(CalendarControl.ResourceKeyP, typeof(decimal));
            table.Columns.Add(CalendarControl.ResourceKeyQ, typeof(decimal));
            table.Columns.Add(CalendarControl.ResourceKeyR, typeof(decimal));
        }
        if (scope == ReportScope.All || scope == ReportScope.FourthGroup)
        {
            table.Columns.Add(CalendarControl.ResourceKeyS, typeof(decimal));
            table.Columns.Add(CalendarControl.ResourceKeyT, typeof(decimal));
            table.Columns.Add(CalendarControl.ResourceKeyU, typeof(decimal));
        }
        return table;
    }

    /// <summary>
    /// Lists every decimal column copied or averaged straight from the source rows. ResourceKeyG is
    /// handled separately, and ResourceKeyI is derived from it, so neither appears here. The order
    /// matches the sums array used in BuildMonthlyTable.
    /// </summary>
    private static string[] GetMeasuredColumns()
    {
        return new string[]
        {
            CalendarControl.ResourceKeyH,
            CalendarControl.ResourceKeyJ,
            CalendarControl.ResourceKeyK,
            CalendarControl.ResourceKeyL,
            CalendarControl.ResourceKeyM,
            CalendarControl.ResourceKeyN,
            CalendarControl.ResourceKeyO,
            CalendarControl.ResourceKeyP,
            CalendarControl.ResourceKeyQ,
            CalendarControl.ResourceKeyR,
            CalendarControl.ResourceKeyS,
            CalendarControl.ResourceKeyT,
            CalendarControl.ResourceKeyU
        };
    }

    /// <summary>
    /// Appends a comparison of one column against an integer to a DataTable.Select expression. The
    /// two fixed fragments frame the column name.
    /// </summary>
    private static string AppendCondition(string filter, string column, int value)
    {
        return filter + EmbeddedStrings.LookupString(-896207298) + column + EmbeddedStrings.LookupString(-896207351) + value;
    }

    /// <summary>
    /// Produces exactly twelve rows for the year, one per month, each averaging every source row
    /// that matches the year and month. All rows carry day 1.
    /// </summary>
    private DataTable BuildMonthlyTable(int year)
    {
        DataTable table = CreateSchema();
        string[] columns = GetMeasuredColumns();
        int fromMonth = 1;
        int toMonth = 12;
        int day = 1;
        for (int month = fromMonth; month <= toMonth; month++)
        {
            // The filter starts from a fixed fragment. Each AppendCondition call then adds one
            // column condition.
            string filter = EmbeddedStrings.LookupString(-896207312);
            filter = AppendCondition(filter, CalendarControl.YearColumn, year);
            filter = AppendCondition(filter, CalendarControl.MonthColumn, month);
            DataRow[] rows = dailyData.Select(filter);
            int count = rows.Length;
            decimal weightSum = 0m;
            decimal bmiSum = 0m;
            decimal[] sums = new decimal[columns.Length];
            // Values that do not parse contribute 0 to the sums but still count toward the
            // divisor. For example, weights 60, 61 and 62 give 183 / 3 = 61.
            for (int i = 0; i < count; i++)
            {
                DataRow row = rows[i];
                decimal weight = ParseDecimal(row[CalendarControl.ResourceKeyG].ToString());
                weightSum += weight;
                // With no height, bmiSum stays 0. A month that has rows therefore gets 0 in
                // ResourceKeyI rather than an empty value.
                if (0m < bodyHeight)
                {
                    bmiSum += CalculateBmi(bodyHeight, weight);
                }
                for (int c = 0; c < columns.Length; c++)
                {
                    sums[c] += ParseDecimal(row[columns[c]].ToString());
                }
            }
            DataRow newRow = table.NewRow();
            newRow[CalendarControl.YearColumn] = year;
            newRow[CalendarControl.MonthColumn] = month;
            newRow[CalendarControl.DayColumn] = day;
            newRow[MonthLabelColumn] = month.ToString() + EmbeddedStrings.LookupString(-896206285);
            newRow[DayLabelColumn] = day.ToString() + EmbeddedStrings.LookupString(-896208254);
            // A month with no source rows keeps its decimal columns as DBNull. The charts draw
            // these as silver empty points instead of dividing by zero.
            if (0 < count)
            {
                newRow[CalendarControl.ResourceKeyG] = weightSum / count;
                newRow[CalendarControl.ResourceKeyI] = bmiSum / count;
                for (int c = 0; c < columns.Length; c++)
                {
                    newRow[columns[c]] = sums[c] / count;
                }
            }
            table.Rows.Add(newRow);
        }
        return table;
    }

    /// <summary>
    /// Produces one row per calendar day from fromDate to toDate inclusive, even on days with no
    /// source data. If fromDate is after toDate, the table has no rows.
    /// </summary>
    private DataTable BuildDailyTable(DateTime fromDate, DateTime toDate)
    {
        DataTable table = CreateSchema();
        string[] columns = GetMeasuredColumns();
        // Iterating by AddDays(1) keeps the time of day from fromDate. Only the date parts are
        // used for filtering and labels.
        for (DateTime date = fromDate; date <= toDate; date = date.AddDays(1))
        {
            int year = date.Year;
            int month = date.Month;
            int day = date.Day;
            string filter = EmbeddedStrings.LookupString(-896207312);
            filter = AppendCondition(filter, CalendarControl.YearColumn, year);
            filter = AppendCondition(filter, CalendarControl.MonthColumn, month);
            filter = AppendCondition(filter, CalendarControl.DayColumn, day);
            // Only rows[0] is read, so any further rows for the same day are ignored.
            DataRow[] rows = dailyData.Select(filter);
            int count = rows.Length;
            DataRow newRow = table.NewRow();
            newRow[CalendarControl.YearColumn] = year;
            newRow[CalendarControl.MonthColumn] = month;
            newRow[CalendarControl.DayColumn] = day;
            newRow[MonthLabelColumn] = month.ToString() + EmbeddedStrings.LookupString(-896206285);
            // The day label joins month and day through a fixed fragment, so labels stay distinct
            // across a range that spans months.
            newRow[DayLabelColumn] = month.ToString() + EmbeddedStrings.LookupString(-896207167) + day.ToString();
            if (0 < count)
            {
                // Each value that does not parse is left as DBNull rather than 0, so the chart
                // shows a gap at that point.
                DataRow row = rows[0];
                decimal? weight = ParseNullableDecimal(row[CalendarControl.ResourceKeyG].ToString());
                if (weight.HasValue)
                {
                    newRow[CalendarControl.ResourceKeyG] = weight.Value;
                }
                for (int c = 0; c < columns.Length; c++)
                {
                    decimal? value = ParseNullableDecimal(row[columns[c]].ToString());
                    if (value.HasValue)
                    {
                        newRow[columns[c]] = value.Value;
                    }
                }
                // ResourceKeyI is set only when both height and weight are positive. Otherwise it
                // stays empty for that day.
                if (0m < bodyHeight && weight.HasValue && 0m < weight.Value)
                {
                    newRow[CalendarControl.ResourceKeyI] = CalculateBmi(bodyHeight, weight.Value);
                }
            }
            table.Rows.Add(newRow);
        }
        return table;
    }

    /// <summary>
    /// Returns 0 when rateData has no rows or its first row's height text does not parse. The 0
    /// then disables the BMI values downstream.
    /// </summary>
    private decimal GetBodyHeight()
    {
        decimal height = 0m;
        if (0 < rateData.Rows.Count)
        {
            DataRow row = rateData.Rows[0];
            string text = row[CalendarControl.ResourceKeyA].ToString();
            decimal.TryParse(text, out height);
        }
        return height;
    }

    /// <summary>
    /// Divides weight by the square of height / 100. For example, height 170 and weight 65 give 65
    /// / 1.7 / 1.7 ≈ 22.49. A zero height would throw DivideByZeroException, so callers check
    /// bodyHeight first.
    /// </summary>
    private decimal CalculateBmi(decimal height, decimal weight)
    {
        decimal meters = height / 100m;
        return weight / meters / meters;
    }

    /// <summary>
    /// TryParse leaves 0 on failure, so empty or DBNull text becomes 0. This is the averaging path.
    /// </summary>
    private decimal ParseDecimal(string text)
    {
        decimal value = 0m;
        decimal.TryParse(text, out value);
        return value;
    }

    /// <summary>
    /// Distinguishes an unparsable value (null) from a real 0, so daily rows can leave gaps.
    /// </summary>
    private decimal? ParseNullableDecimal(string text)
    {
        decimal value = 0m;
        if (decimal.TryParse(text, out value))
        {
            return value;
        }
        return null;
    }

    /// <summary>
    /// The title is the year, a fixed fragment, the caption and a closing fragment. Year mode uses
    /// it.
    /// </summary>
    private static string BuildYearTitle(int year, string caption)
    {
        string title = string.Empty;
        title = title + year + EmbeddedStrings.LookupString(-896206266);
        return title + EmbeddedStrings.LookupString(-896225085) + caption + EmbeddedStrings.LookupString(-896225079);
    }

    private static string BuildRangeTitle(DateTime fromDate, DateTime toDate, string caption)
    {
        string title = string.Empty;
        // Both dates are formatted with the pattern held in ThemeCatalog.ConfigPath.
        title = title + fromDate.ToString(ThemeCatalog.ConfigPath) + EmbeddedStrings.LookupString(-896225110) + toDate.ToString(ThemeCatalog.ConfigPath);
        return title + EmbeddedStrings.LookupString(-896225085) + caption;
    }

    /// <summary>
    /// Replaces the text of the chart's first title and rebinds the whole table as its data source.
    /// The Y-axis grid and label format are restyled on every call, so rebuilding a chart is
    /// idempotent.
    /// </summary>
    private static void ApplyChartStyle(ContextMenuChart chart, DataTable dataTable, string title, string labelFormat)
    {
        chart.Titles[0].Text = title;
        chart.DataSource = dataTable;
        ChartArea area = chart.ChartAreas[0];
        area.AxisY.MajorGrid.LineColor = Color.Gray;
        area.AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Solid;
        area.AxisY.MinorGrid.LineColor = Color.Gray;
        area.AxisY.MinorGrid.LineDashStyle = ChartDashStyle.Dot;
        area.AxisY.LabelStyle.Format = labelFormat;
    }

    private static void BindSeries(Series series, string xMember, string yMember)
    {
        // String X values place points in table row order with the label text shown, instead of
        // treating the labels as numbers.
        series.XValueType = ChartValueType.String;
        series.XValueMember = xMember;
        series.YValueMembers = yMember;
        series.MarkerStyle = MarkerStyle.Circle;
    }

    /// <summary>
    /// Binds series 0 only and hides it from the legend, since a single line needs no key. Empty
    /// points are drawn in silver.
    /// </summary>
    private static void BindSingleSeries(ContextMenuChart chart, string xMember, string yMember)
    {
        Series series = chart.Series[0];
        series.EmptyPointStyle.Color = Color.Silver;
        BindSeries(series, xMember, yMember);
        series.IsVisibleInLegend = false;
        // Interval 1 forces an X label on every row, such as all twelve months or each day of the
        // range.
        chart.ChartAreas[0].AxisX.Interval = 1;
    }

    /// <summary>
    /// Binds series i to yMembers[i]. The chart must have at least as many series as names, which
    /// holds for the 3-, 6- and 3-series group charts.
    /// </summary>
    private static void BindMultipleSeries(ContextMenuChart chart, string xMember, string[] yMembers)
    {
        for (int i = 0; i < yMembers.Length; i++)
        {
            chart.Series[i].EmptyPointStyle.Color = Color.Silver;
        }
        for (int i = 0; i < yMembers.Length; i++)
        {
            BindSeries(chart.Series[i], xMember, yMembers[i]);
        }
        chart.ChartAreas[0].AxisX.Interval = 1;
    }

    /// <summary>
    /// Year-mode overload: months on the X axis. The range-mode overload below uses day labels. The
    /// body-rate and BMI pairs follow the same split.
    /// </summary>
    private void SetWeightChart(DataTable dataTable, int year)
    {
        ApplyChartStyle(weightChart, dataTable, BuildYearTitle(year, WeightTitle), EmbeddedStrings.LookupString(-896225092));
        BindSingleSeries(weightChart, MonthLabelColumn, CalendarControl.ResourceKeyG);
    }

    private void SetWeightChart(DataTable dataTable, DateTime fromDate, DateTime toDate)
    {
        ApplyChartStyle(weightChart, dataTable, BuildRangeTitle(fromDate, toDate, WeightTitle), EmbeddedStrings.LookupString(-896225092));
        BindSingleSeries(weightChart, DayLabelColumn, CalendarControl.ResourceKeyG);
    }

    private void SetBodyRateChart(DataTable dataTable, int year)
    {
        ApplyChartStyle(bodyRateChart, dataTable, BuildYearTitle(year, BodyRateTitle), EmbeddedStrings.LookupString(-896225092));
        BindSingleSeries(bodyRateChart, MonthLabelColumn, CalendarControl.ResourceKeyH);
    }

    private void SetBodyRateChart(DataTable dataTable, DateTime fromDate, DateTime toDate)
    {
        ApplyChartStyle(bodyRateChart, dataTable, BuildRangeTitle(fromDate, toDate, BodyRateTitle), EmbeddedStrings.LookupString(-896225092));
        BindSingleSeries(bodyRateChart, DayLabelColumn, CalendarControl.ResourceKeyH);
    }

    private void SetBmiChart(DataTable dataTable, int year)
    {
        ApplyChartStyle(bmiChart, dataTable, BuildYearTitle(year, BmiTitle), EmbeddedStrings.LookupString(-896225092));
        BindSingleSeries(bmiChart, MonthLabelColumn, CalendarControl.ResourceKeyI);
    }

    private void SetBmiChart(DataTable dataTable, DateTime fromDate, DateTime toDate)
    {
        ApplyChartStyle(bmiChart, dataTable, BuildRangeTitle(fromDate, toDate, BmiTitle), EmbeddedStrings.LookupString(-896225092));
        BindSingleSeries(bmiChart, DayLabelColumn, CalendarControl.ResourceKeyI);
    }

    /// <summary>
    /// Plots the three group columns as separate lines over the day labels.
    /// </summary>
    private void SetSecondGroupChart(DataTable dataTable, DateTime fromDate, DateTime toDate)
    {
        ApplyChartStyle(secondGroupChart, dataTable, BuildRangeTitle(fromDate, toDate, SecondGroupTitle), EmbeddedStrings.LookupString(-896225092));
        BindMultipleSeries(secondGroupChart, DayLabelColumn, new string[]
        {
            CalendarControl.ResourceKeyJ,
            CalendarControl.ResourceKeyK,
            CalendarControl.ResourceKeyL
        });
    }

    /// <summary>
    /// Uses a different Y-axis label format from the overview and second-group charts. The same
    /// applies to the fourth group.
    /// </summary>
    private void SetThirdGroupChart(DataTable dataTable, DateTime fromDate, DateTime toDate)
    {
        ApplyChartStyle(thirdGroupChart, dataTable, BuildRangeTitle(fromDate, toDate, ThirdGroupTitle), EmbeddedStrings.LookupString(-896225131));
        BindMultipleSeries(thirdGroupChart, DayLabelColumn, new string[]
        {
            CalendarControl.ResourceKeyM,
            CalendarControl.ResourceKeyN,
            CalendarControl.ResourceKeyO,
            CalendarControl.ResourceKeyP,
            CalendarControl.ResourceKeyQ,
            CalendarControl.ResourceKeyR
        });
    }

    /// <summary>
    /// Plots the three fourth-group columns in the order of the chart's three designer series.
    /// </summary>
    private void SetFourthGroupChart(DataTable dataTable, DateTime fromDate, DateTime toDate)
    {
        ApplyChartStyle(fourthGroupChart, dataTable, BuildRangeTitle(fromDate, toDate, FourthGroupTitle), EmbeddedStrings.LookupString(-896225131));
        BindMultipleSeries(fourthGroupChart, DayLabelColumn, new string[]
        {
            CalendarControl.ResourceKeyS,
            CalendarControl.ResourceKeyT,
            CalendarControl.ResourceKeyU
        });
    }
}
