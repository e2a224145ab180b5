using System.Data;

/// <summary>
/// Interim type of the main window's tool windows (chartPanel, browseForm, listForm, listPanel,
/// logPanel, dateRange) and of windowManager: a hidden window that keeps the tables and options
/// the main window hands it and gives them back, until each field gets its own class.
/// </summary>
internal sealed class ToolWindowForm : DataBoundForm
{
    private bool showAtStartup;
    private DataTable itemTable;
    private DataTable marqueeTable;
    private string marqueeText = string.Empty;
    private string marqueeVelocity = string.Empty;
    private bool marqueeEnabled;
    private string viewBackgroundPicture = string.Empty;
    private string passageBackgroundPicture = string.Empty;
    private bool stretchToForm;
    private bool allowSort;
    private bool readOnly;
    private DataTable codeTable;
    private int viewerState;
    private DataTable ledgerTable;
    private bool spotlight;
    private int viewerLeft;
    private int viewerWidth;
    private int viewerHeight;
    private DataTable memberTable;
    private DataTable numberTable;
    private DataTable keyTable;
    private DataTable reminderTable;
    private int addinHeight;
    private int addinLeft;
    private int addinWidth;
    private int addinFormHeight;
    private DataTable clientTable;
    private DataTable deptTable;
    private DataTable eventTable;
    private DisplayStyle marqueeStyle;

    internal bool GetShowAtStartup()
    {
        return this.showAtStartup;
    }

    internal void SetShowAtStartup(bool value)
    {
        this.showAtStartup = value;
    }

    internal DataTable GetItemTable()
    {
        return this.itemTable;
    }

    internal void SetItemTable(DataTable value)
    {
        this.itemTable = value;
    }

    internal DataTable GetMarqueeTable()
    {
        return this.marqueeTable;
    }

    internal void SetMarqueeTable(DataTable value)
    {
        this.marqueeTable = value;
    }

    internal string GetMarqueeText()
    {
        return this.marqueeText;
    }

    internal void SetMarqueeText(string value)
    {
        this.marqueeText = value;
    }

    internal string GetMarqueeVelocity()
    {
        return this.marqueeVelocity;
    }

    internal void SetMarqueeVelocity(string value)
    {
        this.marqueeVelocity = value;
    }

    internal bool GetMarqueeEnabled()
    {
        return this.marqueeEnabled;
    }

    internal void SetMarqueeEnabled(bool value)
    {
        this.marqueeEnabled = value;
    }

    internal string GetViewBackgroundPicture()
    {
        return this.viewBackgroundPicture;
    }

    internal void SetViewBackgroundPicture(string value)
    {
        this.viewBackgroundPicture = value;
    }

    internal string GetPassageBackgroundPicture()
    {
        return this.passageBackgroundPicture;
    }

    internal void SetPassageBackgroundPicture(string value)
    {
        this.passageBackgroundPicture = value;
    }

    internal bool GetStretchToForm()
    {
        return this.stretchToForm;
    }

    internal void SetStretchToForm(bool value)
    {
        this.stretchToForm = value;
    }

    /// <summary>
    /// Drops the workspace tables when the workspace is cleared.
    /// </summary>
    internal void Clear()
    {
        this.itemTable = null;
        this.marqueeTable = null;
    }

    internal void SetAllowSort(bool value)
    {
        this.allowSort = value;
    }

    internal void SetReadOnly(bool value)
    {
        this.readOnly = value;
    }

    internal void SetCodeTable(DataTable value)
    {
        this.codeTable = value;
    }

    internal void SetViewerState(int value)
    {
        this.viewerState = value;
    }

    internal void SetLedgerTable(DataTable value)
    {
        this.ledgerTable = value;
    }

    internal void SetSpotlight(bool value)
    {
        this.spotlight = value;
    }

    internal void SetViewerLeft(int value)
    {
        this.viewerLeft = value;
    }

    internal void SetViewerWidth(int value)
    {
        this.viewerWidth = value;
    }

    internal void SetViewerHeight(int value)
    {
        this.viewerHeight = value;
    }

    internal void SetMemberTable(DataTable value)
    {
        this.memberTable = value;
    }

    internal void SetNumberTable(DataTable value)
    {
        this.numberTable = value;
    }

    internal void SetKeyTable(DataTable value)
    {
        this.keyTable = value;
    }

    internal void SetReminderTable(DataTable value)
    {
        this.reminderTable = value;
    }

    internal void SetAddinHeight(int value)
    {
        this.addinHeight = value;
    }

    internal void SetAddinLeft(int value)
    {
        this.addinLeft = value;
    }

    internal void SetAddinWidth(int value)
    {
        this.addinWidth = value;
    }

    internal void SetAddinFormHeight(int value)
    {
        this.addinFormHeight = value;
    }

    internal void SetClientTable(DataTable value)
    {
        this.clientTable = value;
    }

    internal void SetDeptTable(DataTable value)
    {
        this.deptTable = value;
    }

    internal void SetEventTable(DataTable value)
    {
        this.eventTable = value;
    }

    internal void SetMarqueeStyle(DisplayStyle value)
    {
        this.marqueeStyle = value;
    }

    /// <summary>
    /// The options this window shows are off until the window itself sets them.
    /// </summary>
    internal bool GetFirstOption()
    {
        return false;
    }

    internal bool GetSecondOption()
    {
        return false;
    }

    internal bool GetThirdOption()
    {
        return false;
    }

    internal bool GetFourthOption()
    {
        return false;
    }

    internal bool GetFirstButtonChecked()
    {
        return false;
    }

    internal bool GetDetectSurah()
    {
        return false;
    }

    internal bool GetDetectPage()
    {
        return false;
    }

    internal bool GetDetectBackground()
    {
        return false;
    }

    internal bool GetDetectLines()
    {
        return false;
    }

    internal int GetDetectText()
    {
        return 0;
    }

    /// <summary>
    /// Takes the given key table as this window's key table.
    /// </summary>
    internal void ApplyTable(DataTable value)
    {
        this.keyTable = value;
    }
}
