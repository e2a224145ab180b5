/*
 * Builds a composite calendar screen: a month navigator and a month-grouped list of dated rows on
 * the left, a note editor with two tabbed side views above, and two tabbed views below. Callers
 * supply DataTables, colours and layout values through paired get/set methods, and each setter
 * forwards its value to the child controls that use it. Choosing a date in the navigator pushes
 * that date to every child and rebuilds the list from the notes table (dt1_4) for the current and
 * previous calendar month. Choosing a list row moves the navigator back to that row's date. A
 * modal picker dialog can also change the data: afterwards the control reloads the current date if
 * the picker reports deletions, and jumps to the date it returns if it was not cancelled.
 * Initialize must run before anything touches the child-control fields, and the list stays empty
 * until the notes table has been set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

public sealed class CalendarControl : UserControl
{
#region

    #region //データ
    /// <summary>
    /// These six ints mirror layout values: panel sizes and tab indexes. Each is overwritten by its
    /// matching accessor below. The getters re-read the live control every time, so the field is
    /// only a copy of the last value read or written and never the value that takes effect.
    /// </summary>
    int wd1_1;
    int wd1_2;
    int wd2_1;
    int wd2_2;
    int wd3_1;
    int wd3_2;
    /// <summary>
    /// Tables supplied from outside through the setter methods below. Each setter stores the
    /// reference here and hands the same table to one or more child controls; none of the setters
    /// copies or validates the table.
    /// </summary>
    DataTable dt1_1;
    DataTable dt1_2;
    DataTable dt1_3;
    /// <summary>
    /// dt1_4 is the table the date list is built from, searched by AddDateRow and given new rows by
    /// it. While it is null, the list rebuild returns at once and leaves the list as it is.
    /// </summary>
    DataTable dt1_4;
    DataTable dt2_1;
    DataTable dt2_2;
    DataTable dt3;
    DataTable dt4;
    DataTable dt5;
    DataTable dt6;
    /// <summary>
    /// Mirrors the diaryControl filter flag; the getter refreshes it from the control before
    /// returning it.
    /// </summary>
    bool b1;
    /// <summary>
    /// cr1 and cr2 mirror the noteEditor colours and are re-read from it by their getters. cr3 and
    /// cr4 are only cached here, so their getters return default(Color), which equals Color.Empty,
    /// until a setter has run.
    /// </summary>
    Color cr1;
    Color cr2;
    Color cr3;
    Color cr4;
    #endregion

    #region //カレンダーコントロール
    /// <summary>
    /// Owns the three ImageLists and the context menu, which Initialize creates with this
    /// container. Dispose releases them through it.
    /// </summary>
    IContainer components;
    BorderPanel borderPanel;
    /// <summary>
    /// Filled in Initialize with nine images, each given a key from a lookup call.
    /// </summary>
    internal ImageList stateImages;
    /// <summary>
    /// The list of dated rows. Each item's Tag holds the DataRow it came from, and
    /// Call_mCalSelectedDate relies on that to read the date back.
    /// </summary>
    SortableListView dateListView;
    Panel leftPanel;
    Panel bottomPanel;
    TabControl bottomTabControl;
    TabPage scheduleTabPage;
    TabPage checklistTabPage;
    /// <summary>
    /// Source of the selected date. Its date-selected handler is what drives the children and the
    /// list rebuild.
    /// </summary>
    MonthYearNavigator2 monthNavigator;
    TabControl rightTabControl;
    TabPage photoTabPage;
    TabPage browserTabPage;
    DailyNoteEditor noteEditor;
    RecordViewPanel recordViewPanel;
    DiaryControl diaryControl;
    ImageList tabImages;
    ColumnHeader dateColumnHeader;
    ImageList listImages;
    PhotoJournalControl photoJournal;
    DatedItemBrowser itemBrowser;
    ColumnHeader titleColumnHeader;
    ChecklistView leftChecklist;
    ChecklistView rightChecklist;
    Panel listPanel;
    ToolStrip listToolStrip;
    ToolStripSeparator toolStripSeparator1;
    ToolStripLabel listToolStripLabel;
    ToolStripSeparator toolStripSeparator2;
    ToolStripButton openPickerButton;
    ContextMenuStrip listContextMenu;
    ToolStripMenuItem openPickerMenuItem;
    ToolStripMenuItem showItemMenuItem;
    ToolStripButton showItemButton;
    Panel mainPanel;
    Panel contentPanel;
    ThinSplitter bottomSplitter;
    ThinSplitter leftSplitter;
    Panel upperPanel;
    Panel editorPanel;
    ThinSplitter rightSplitter;
    Panel rightPanel;
    Panel checklistPanel;
    Panel detailPanel;
    Panel rightChecklistPanel;
    ThinSplitter detailSplitter;
    #endregion
#endregion

    #region //リソースキー
    /// <summary>
    /// Strings resolved once, when the type is initialized, through EmbeddedStrings.LookupString.
    /// In this class, YearColumn, MonthColumn, DayColumn and TitleColumn are used as column names
    /// when rows of the notes table are read, written, filtered and sorted.
    /// </summary>
    internal static readonly string ResourceKeyA = EmbeddedStrings.LookupString(-896237570);
    internal static readonly string YearColumn = EmbeddedStrings.LookupString(-896206520);
    internal static readonly string MonthColumn = EmbeddedStrings.LookupString(-896206539);
    internal static readonly string DayColumn = EmbeddedStrings.LookupString(-896206559);
    internal static readonly string ResourceKeyB = EmbeddedStrings.LookupString(-896206395);
    internal static readonly string TitleColumn = EmbeddedStrings.LookupString(-896237591);
    internal static readonly string ResourceKeyC = EmbeddedStrings.LookupString(-896236980);
    internal static readonly string ResourceKeyD = EmbeddedStrings.LookupString(-896237611);
    internal static readonly string ResourceKeyE = EmbeddedStrings.LookupString(-896237626);
    internal static readonly string ResourceKeyF = EmbeddedStrings.LookupString(-896237637);
    internal static readonly string ResourceKeyG = EmbeddedStrings.LookupString(-896237660);
    internal static readonly string ResourceKeyH = EmbeddedStrings.LookupString(-896237673);
    internal static readonly string ResourceKeyI = EmbeddedStrings.LookupString(-896237685);
    internal static readonly string ResourceKeyJ = EmbeddedStrings.LookupString(-896238479);
    internal static readonly string ResourceKeyK = EmbeddedStrings.LookupString(-896238490);
    internal static readonly string ResourceKeyL = EmbeddedStrings.LookupString(-896238501);
    internal static readonly string ResourceKeyM = EmbeddedStrings.LookupString(-896238520);
    internal static readonly string ResourceKeyN = EmbeddedStrings.LookupString(-896238560);
    internal static readonly string ResourceKeyO = EmbeddedStrings.LookupString(-896238562);
    internal static readonly string ResourceKeyP = EmbeddedStrings.LookupString(-896238346);
    internal static readonly string ResourceKeyQ = EmbeddedStrings.LookupString(-896238356);
    internal static readonly string ResourceKeyR = EmbeddedStrings.LookupString(-896238396);
    internal static readonly string ResourceKeyS = EmbeddedStrings.LookupString(-896238430);
    internal static readonly string ResourceKeyT = EmbeddedStrings.LookupString(-896238419);
    internal static readonly string ResourceKeyU = EmbeddedStrings.LookupString(-896238440);
    internal static readonly string ResourceKeyV = EmbeddedStrings.LookupString(-896238453);
    internal static readonly string ResourceKeyW = EmbeddedStrings.LookupString(-896238220);
    internal static readonly string ResourceKeyX = EmbeddedStrings.LookupString(-896238234);
    internal static readonly string ResourceKeyY = EmbeddedStrings.LookupString(-896206526);
    internal static readonly string ResourceKeyZ = EmbeddedStrings.LookupString(-896206348);
    internal static readonly string ResourceKeyAA = EmbeddedStrings.LookupString(-896206367);
    internal static readonly string ResourceKeyAB = EmbeddedStrings.LookupString(-896238245);
    #endregion

    #region // 定義コンストラクタ
    /// <summary>
    /// Builds the child controls, then overrides their docking and list settings, wires each child
    /// back to this control, and subscribes the event handlers. The Load handler completes the
    /// setup at run time.
    /// </summary>
    public CalendarControl()
    {
        // This must come first: every child-control field is null until Initialize assigns it, so
        // any statement below would fail if it were moved above this call.
        Initialize();//カレンダーコントロールの初期化

        //コントロールの配置
        borderPanel.Dock = DockStyle.Fill;

        // Putting mainPanel at the front of borderPanel's z-order and letting it fill the panel
        // makes it take the whole area inside the border.
        mainPanel.BringToFront();
        mainPanel.Dock = DockStyle.Fill;
        contentPanel.Dock = DockStyle.Fill;
        upperPanel.Dock = DockStyle.Fill;
        editorPanel.Dock = DockStyle.Fill;

        // Inside leftPanel, the children were added as listPanel, recordViewPanel, monthNavigator.
        // WinForms docks from the back of the z-order to the front, so the navigator takes the
        // top, recordViewPanel takes the bottom, and listPanel fills what remains between them.
        monthNavigator.Dock = DockStyle.Top;
        listPanel.Dock = DockStyle.Fill;
        dateListView.Dock = DockStyle.Fill;
        recordViewPanel.Dock = DockStyle.Bottom;
        noteEditor.Dock = DockStyle.Fill;

        checklistPanel.Dock = DockStyle.Fill;
        rightChecklistPanel.Dock = DockStyle.Fill;

        rightTabControl.Dock = DockStyle.Fill;
        photoJournal.Dock = DockStyle.Fill;
        itemBrowser.Dock = DockStyle.Fill;

        bottomTabControl.Dock = DockStyle.Fill;
        diaryControl.Dock = DockStyle.Fill;

        leftChecklist.Dock = DockStyle.Fill;
        rightChecklist.Dock = DockStyle.Fill;

        //リストビュープロパティ定義
        dateListView.HeaderStyle = ColumnHeaderStyle.None;
        // These settings and the header line just above run after Initialize, so they replace the
        // designer values. The header becomes hidden instead of nonclickable, and clicking selects
        // the whole row.
        dateListView.LabelEdit = false;
        dateListView.FullRowSelect = true;
        // Every row added during the list rebuild uses ImageIndex 0, which is the single image
        // that Initialize loads into listImages.
        dateListView.SmallImageList = listImages;
        dateListView.ContextMenuStrip = listContextMenu;

        // Initialize passed null to these same setters. Here each child instead receives this
        // control, so it can call back into it: for example AddDateRow, RefreshList or
        // ReloadSelectedDate, which are internal to this assembly.
        this.photoJournal.SetDateNavigator(this);
        this.itemBrowser.SetCalendar(this);
        this.leftChecklist.SetStateTracker(this);
        this.rightChecklist.SetStateTracker(this);

        // Each checklist receives a different folder string from a lookup call, replacing the null
        // set in Initialize.
        this.leftChecklist.SetFolderPath(EmbeddedStrings.LookupString(-896222595));
        this.rightChecklist.SetFolderPath(EmbeddedStrings.LookupString(-896237583));

        //各種操作処理イベントリスナ
        monthNavigator.AddDateSelectedHandler(new RequestEventHandler(Call_mCalendar_DateChanged));

        // Confirming a list item navigates to its date. The list's delete event opens the record
        // picker; it does not remove a row here.
        dateListView.AddItemEnterHandler(new EntryEventHandler(Call_mCalDataRowListVW_ItemEnter));
        dateListView.AddDeleteHandler(new EntryEventHandler(Call_mCalDataRowListVW_Delete));

        // Selection changes only toggle the enabled state of the show button and its menu item.
        dateListView.SelectedIndexChanged += Call_mCalDataRowListVW_SelectedIndexChanged;

        // The list is rebuilt when the editor loses focus after validation and when the diary
        // control reports a change. This keeps row titles in step with edits made in those
        // children.
        noteEditor.Validated += Call_mNoteEditor_Validated;

        diaryControl.AddDataChanged(new System.EventHandler(this.Call_mDiaryControl_DataChanged));

        // The menu item and the toolbar button share one handler per action, so each action
        // behaves the same from both places. Their keyboard shortcuts are defined on the menu
        // items in Initialize.
        showItemMenuItem.Click += new System.EventHandler(this.tsmiShowDiary_Click);
        showItemButton.Click += new System.EventHandler(this.tsmiShowDiary_Click);

        openPickerMenuItem.Click += new System.EventHandler(this.tsmiCreatediary_Click);
        openPickerButton.Click += new System.EventHandler(this.tsmiCreatediary_Click);

        // Subscribed last. The handler runs when the control is first loaded and returns at once
        // in design mode.
        this.Load += Call_mCalendar_Load;// 起動イベント
    }
    #endregion
    
    #region //動的プロパティ
    //ウィンドウ幅
    internal int LeftPanelWidth()
    {
        // Re-reads the live width on every call and caches it, so the value returned reflects any
        // resize made since the last set.
        wd1_1 = leftPanel.Width;
        return wd1_1;
    }
    //ウィンドウ幅
    internal void LeftPanelWidth(int s)
    {
        // Caches the value and applies it to the panel directly; no range check is made here.
        wd1_1 = s;
        leftPanel.Width = wd1_1;
    }
    //ウィンドウ高
    internal int BottomPanelHeight()
    {
        // Same pattern as the width accessors, applied to the height of the bottom panel.
        wd1_2 = bottomPanel.Height;
        return wd1_2;
    }
    //ウィンドウ高
    internal void BottomPanelHeight(int s)
    {
        wd1_2 = s;
        bottomPanel.Height = wd1_2;
    }
    //ウィンドウ幅
    internal int RightPanelWidth()
    {
        // Re-reads rightPanel's live width. rightPanel is docked Right, so its width decides how
        // much room the editor gets.
        wd2_1 = rightPanel.Width;
        return wd2_1;
    }

    //ウィンドウ幅
    internal void RightPanelWidth(int s)
    {
        wd2_1 = s;
        rightPanel.Width = wd2_1;
    }
    //ウィンドウ幅
    internal int DetailPanelWidth()
    {
        // detailPanel is docked Left inside the checklist tab, so this width splits the space
        // between the two checklists.
        wd2_2 = detailPanel.Width;
        return wd2_2;
    }
    //ウィンドウ幅
    internal void DetailPanelWidth(int s)
    {
        wd2_2 = s;
        detailPanel.Width = wd2_2;
    }
    //タブページ選択状況
    internal int RightTabIndex()
    {
        // TabControl reports -1 when no tab is selected, and that value is cached and returned
        // unchanged.
        wd3_1 = rightTabControl.SelectedIndex;
        return wd3_1;
    }
    //タブページ選択状況
    internal void RightTabIndex(int s)
    {
        // Caches the index and applies it, which switches the visible page between the two pages
        // added in Initialize.
        wd3_1 = s;
        rightTabControl.SelectedIndex = wd3_1;
    }
    //タブページ選択状況
    internal int BottomTabIndex()
    {
        // Same pattern for the lower tab control: index 0 shows the diary control, index 1 the
        // checklist panel.
        wd3_2 = bottomTabControl.SelectedIndex;
        return wd3_2;
    }
    //タブページ選択状況
    internal void BottomTabIndex(int s)
    {
        wd3_2 = s;
        bottomTabControl.SelectedIndex = wd3_2;
    }

    #endregion

    #region //非動的プロパティ
    #region //データテーブル
    /// <summary>
    /// Returns the cached reference only; nothing is read back from noteEditor.
    /// </summary>
    public DataTable PrimaryTable2()
    {
        return dt1_1;
    }
    public void PrimaryTable2(DataTable s)
    {
        // Passed to noteEditor as its category table. This class does not read dt1_1 itself, apart
        // from returning it.
        dt1_1 = s;
        noteEditor.CategoryTable(dt1_1);
    }
    public DataTable SecondaryTable2()
    {
        return dt1_2;
    }
    public void SecondaryTable2(DataTable s)
    {
        // Passed to noteEditor as its subject table.
        dt1_2 = s;
        noteEditor.SubjectTable(dt1_2);
    }
    public DataTable SummaryTable2()
    {
        return dt1_3;
    }
    public void SummaryTable2(DataTable s)
    {
        // One table is shared by four children: the record view, the diary's schedule table, and
        // the source table of both checklists. Replacing it updates all four references in this
        // order.
        dt1_3 = s;
        recordViewPanel.SetRecordTable(dt1_3);
        diaryControl.SetScheduleTable(dt1_3);
        leftChecklist.SetSourceTable(dt1_3);
        rightChecklist.SetSourceTable(dt1_3);
    }
    public DataTable Appointments2()
    {
        return dt1_4;
    }
    public void Appointments2(DataTable s)
    {
        // This setter does not rebuild the list. The list is next rebuilt on a date change, editor
        // validation, a diary data change, AddDateRow or RefreshList. After this call the same
        // table is also what the picker dialog receives as its record table.
        dt1_4 = s;
        noteEditor.NotesTable(dt1_4);
        diaryControl.SetEntryTable(dt1_4);
        leftChecklist.SetSelectionTable(dt1_4);
        rightChecklist.SetSelectionTable(dt1_4);
    }
    public DataTable PlanTable2()
    {
        return dt2_1;
    }
    public void PlanTable2(DataTable s)
    {
        dt2_1 = s;
        // Goes to photoJournal as its item table, and is handed to the picker dialog as its detail
        // table.
        photoJournal.SetItemTable(dt2_1);
    }
    public DataTable TaskTable2()
    {
        return dt2_2;
    }
    public void TaskTable2(DataTable s)
    {
        dt2_2 = s;
        // Goes to itemBrowser, and is handed to the picker dialog as its archive table.
        itemBrowser.SetDataTable(dt2_2);
    }
    public DataTable LeftTable2()
    {
        return dt3;
    }
    public void LeftTable2(DataTable s)
    {
        dt3 = s;
        // Each checklist gets its own check table; dt3 goes to the left one and dt4 to the right.
        leftChecklist.SetCheckTable(dt3);
    }
    public DataTable RightTable2()
    {
        return dt4;
    }
    public void RightTable2(DataTable s)
    {
        dt4 = s;
        rightChecklist.SetCheckTable(dt4);
    }
    public DataTable LeftLookup2()
    {
        return dt5;
    }
    public void LeftLookup2(DataTable s)
    {
        dt5 = s;
        // dt5 and dt6 become the record tables of the left and right checklists, and are also
        // handed to the picker dialog as its backup and temp tables.
        leftChecklist.SetRecordTable(dt5);
    }
    public DataTable RightLookup2()
    {
        return dt6;
    }
    public void RightLookup2(DataTable s)
    {
        dt6 = s;
        rightChecklist.SetRecordTable(dt6);
    }

    public bool ShowMonthView()
    {
        // Reads the live filter flag from diaryControl, caches it in b1 and returns it.
        b1 = diaryControl.IsFilterActive();
        return b1;
    }
    public void ShowMonthView(bool s)
    {
        b1 = s;
        // Caches the flag and forwards it to diaryControl.SetFilterActive.
        diaryControl.SetFilterActive(b1);
    }
    #endregion
    #region //色情報
    public Color PrimaryColor()
    {
        // Reads noteEditor's current surface colour, so this getter reflects values set elsewhere,
        // such as the White colour set in Initialize.
        cr1 = noteEditor.SurfaceColor();
        return cr1;
    }
    public void PrimaryColor(Color s)
    {
        cr1 = s;
        noteEditor.SurfaceColor(cr1);
    }
    public Color SecondaryColor()
    {
        // Reads noteEditor's current text colour, which starts as SteelBlue from Initialize.
        cr2 = noteEditor.TextColor();
        return cr2;
    }
    public void SecondaryColor(Color s)
    {
        cr2 = s;
        noteEditor.TextColor(cr2);
    }
    /// <summary>
    /// Returns only the cached cr3 and never asks diaryControl.
    /// </summary>
    internal Color AccentColor()
    {
        return cr3;
    }
    internal void AccentColor(Color s)
    {
        // Stores the value in cr3 and forwards it to diaryControl.SetHighlightColor.
        cr3 = s;
        diaryControl.SetHighlightColor(cr3);
    }
    internal Color HighlightColor()
    {
        return cr4;
    }
    internal void HighlightColor(Color s)
    {
        // Stores the value in cr4 and forwards it to diaryControl.SetAccentColor.
        cr4 = s;
        diaryControl.SetAccentColor(cr4);
    }
    #endregion
    #region //表示状態
    public bool ShowGrid()
    {
        // Returns noteEditor's word-wrap flag; no copy is kept in this class.
        return noteEditor.WordWrapEnabled();
    }
    public void ShowGrid(bool s)
    {
        noteEditor.WordWrapEnabled(s);
    }
    internal Size TodaySize()
    {
        // Passes the thumbnail size straight through to photoJournal and back, without caching.
        return photoJournal.GetThumbnailSize();
    }
    internal void TodaySize(Size s)
    {
        photoJournal.SetThumbnailSize(s);
    }
    #endregion
    #endregion



    #region    // ユーザー定義 イベント
    //カレンダー基本イベント ハンドラ
    void Call_mCalendar_Load(object s, EventArgs e)
    {
        // Returns early in the designer, so the date setup, image lookups and error dialogs below
        // run only at run time.
        if (this.DesignMode)
        {
            return;
        }
        try
        {
            // Sets the show controls from the current selection; with nothing selected, both are
            // disabled.
            UpdateShowItemEnabled();
            DateTime dt = System.DateTime.Today;
            // Points the navigator at today's date at midnight.
            monthNavigator.SetSelectedDate(dt);
            // The image lists are assigned first so that the ImageKey values set next can resolve
            // against tabImages. Each key comes from the same lookup call used for one of the
            // tabImages keys in Initialize.
            rightTabControl.ImageList = tabImages;
            bottomTabControl.ImageList = tabImages;

            photoTabPage.ImageKey = EmbeddedStrings.LookupString(-896238262);
            browserTabPage.ImageKey = EmbeddedStrings.LookupString(-896238282);
            scheduleTabPage.ImageKey = EmbeddedStrings.LookupString(-896238301);
            checklistTabPage.ImageKey = EmbeddedStrings.LookupString(-896238290);

            // These images replace the ones loaded from resources in Initialize. Indexing the
            // collection by a key it does not contain yields null, so the item would then show no
            // image.
            openPickerButton.Image = tabImages.Images[EmbeddedStrings.LookupString(-896213880)];
            openPickerMenuItem.Image = tabImages.Images[EmbeddedStrings.LookupString(-896213880)];
            showItemButton.Image = tabImages.Images[EmbeddedStrings.LookupString(-896238305)];
            showItemMenuItem.Image = tabImages.Images[EmbeddedStrings.LookupString(-896238305)];
        }
        catch (Exception ex)
        {
            // Any failure during load is reported to the user through AppUtilities.ShowError and
            // not rethrown, so the control still appears.
            AppUtilities.ShowError(this, ex);
        }
    }

    //カレンダーの日付が選択された
    void Call_mCalendar_DateChanged(object s, TimedValueEventArgs e)
    {
        try
        {
            // The wait cursor is restored in finally, even when the children or the list rebuild
            // throw.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            // The date carried by the navigator's event is the date pushed to every child.
            DateTime clickdt = e.GetTimestamp();
            t_jSecondDataView(clickdt);
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }
    //リストビューの選択が変わった
    void Call_mCalDataRowListVW_SelectedIndexChanged(object s, EventArgs e)
    {
        try
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            // Only the enabled state of the show controls changes here; no data is loaded.
            UpdateShowItemEnabled();
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }
    //レコード選択画面ボタンがクリックされた
    void tsmiCreatediary_Click(object s, EventArgs e)
    {
        try
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            // Opens the modal picker. The wait cursor stays set while the dialog is open and is
            // reset to Default when it closes.
            this.CalenderMain_CreateClick();
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }
    //表示ボタンがクリックされた
    void tsmiShowDiary_Click(object s, EventArgs e)
    {
        try
        {
            // With no selection this returns before the cursor changes, but finally still sets the
            // cursor to Default.
            if (dateListView.SelectedItems.Count == 0) return;
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            // MultiSelect is false, so at most one item can be selected and index 0 is that item.
            ListViewItem lvitem = dateListView.SelectedItems[0];
            Call_mCalSelectedDate(lvitem);
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }
    //リストビューの項目が確定された
    void Call_mCalDataRowListVW_ItemEnter(object s, ListItemEventArgs2 e)
    {
        try
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            ListViewItem lvitem = e.GetListItem();
            // A null item in the event is ignored. The finally block still resets the cursor.
            if (lvitem == null)
            {
                return;
            }
            Call_mCalSelectedDate(lvitem);
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }
    /// <summary>
    /// The delete gesture on the list leads to the same picker dialog as the picker button; any
    /// removal happens inside that dialog.
    /// </summary>
    void Call_mCalDataRowListVW_Delete(object s, ListItemEventArgs2 e)
    {
        try
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            this.t_jFirstDataRowsLightHour();
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }

    void Call_mNoteEditor_Validated(object s, EventArgs e)
    {
        try
        {
            // Rebuilds the list so the notes table's current content is shown after the editor
            // validates.
            Call_mCalBaseStyle();
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
    }
    void Call_mDiaryControl_DataChanged(object s, EventArgs e)
    {
        try
        {
            // Same rebuild, triggered when the diary control reports a data change.
            Call_mCalBaseStyle();
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this, ex);
        }
    }


    #region //カレンダーコントロール処理
    //カレンダー日付選択処理
    void t_jSecondDataView(DateTime s)
    {
        // Shorthand that always asks for the list rebuild; this is the overload every handler in
        // the class calls.
        t_jSecondDataView(s, true);
    }
    //カレンダー日付選択処理
    void t_jSecondDataView(DateTime s, bool ss)
    {
        // The editor receives the date before the list is rebuilt, then the other children receive
        // it in order. A failure in one child stops the rest, and the caller's catch reports it.
        noteEditor.SelectedDate(s);
        // Passing false skips the rebuild, so only the children are updated.
        if (ss == true) Call_mCalBaseStyle();
        photoJournal.SetSelectedDate(s);
        itemBrowser.SetCurrentDate(s);
        diaryControl.SetSelectedDate(s);
        leftChecklist.SetSelectedDate(s);
        rightChecklist.SetSelectedDate(s);
    }

    //カレンダーリストビューの基本設定
    void Call_mCalBaseStyle()
    {
        // Nothing has been loaded yet when the notes table is null. The early return also skips
        // the EndUpdate and the button-state update in the finally block.
        if (dt1_4 == null) return;
        try
        {
            // BeginUpdate suppresses repainting while groups and items are replaced, and the
            // finally block always balances it with EndUpdate.
            dateListView.BeginUpdate();
            dateListView.Groups.Clear();
            dateListView.Items.Clear();

            // Both months are derived from today, not from the selected date. For a January day,
            // dt is the first of January and d2 falls in December, so c2nd is one less than cyear
            // and c2end is 12.
            DateTime today = DateTime.Today;
            DateTime dt = new DateTime(today.Year, today.Month, 1);
            // On the last day of a 31-day month such as March, AddMonths(-1) clamps to the last
            // day of February. Only Year and Month are used, so that clamped day does no harm.
            DateTime d2 = today.AddMonths(-1);
            int cyear = dt.Year;    // 今月の年
            int cmonth = dt.Month;
            int c2nd = d2.Year;     // 先月の年
            int c2end = d2.Month;

            // Each group's key is the month's date formatted with ThemeCatalog.ConfigPath, and its
            // header text comes from a lookup call. lvg1 holds the current month and lvg2 the
            // previous one.
            ListViewGroup lvg1 =
                dateListView.Groups.Add(dt.ToString(ThemeCatalog.ConfigPath), EmbeddedStrings.LookupString(-896207864));
            ListViewGroup lvg2 =
                dateListView.Groups.Add(d2.ToString(ThemeCatalog.ConfigPath), EmbeddedStrings.LookupString(-896238332));

            // Rows are sorted by the day column, so each group lists days in ascending order.
            string order = DayColumn;
            {
                DataRow[] rows;

                // The filter is built from looked-up fragments joined with the year and month
                // column names and the current year and month numbers, then passed to
                // DataTable.Select with the day-column sort.
                string r1 = EmbeddedStrings.LookupString(-896207312);
                r1 = string.Concat(r1, EmbeddedStrings.LookupString(-896207298), YearColumn, EmbeddedStrings.LookupString(-896207351), cyear.ToString());
                r1 = string.Concat(r1, EmbeddedStrings.LookupString(-896207298), MonthColumn, EmbeddedStrings.LookupString(-896207351), cmonth.ToString());
                rows = dt1_4.Select(r1, order);

                foreach (DataRow nr in rows)
                {
                    // Each row is wrapped on its own, so a bad row is skipped silently and the
                    // rest are still listed.
                    try
                    {
                        string title = nr[TitleColumn].ToString();
                        // A DBNull or non-numeric day makes Convert.ToInt32 throw, and that row is
                        // skipped.
                        int day = System.Convert.ToInt32(nr[DayColumn]);
                        // An impossible day, such as 31 in a 30-day month, throws
                        // ArgumentOutOfRangeException here and only that row is dropped.
                        DateTime dtt = new System.DateTime(cyear, cmonth, day);
                        // The visible date text uses a looked-up format string; the title goes in
                        // the second column.
                        string mdy = dtt.ToString(EmbeddedStrings.LookupString(-896238095));
                        ListViewItem lvt =
                            dateListView.AddRow(false,
                                                new string[] { mdy, title });
                        // Storing the DataRow itself lets Call_mCalSelectedDate recover the exact
                        // year, month and day later.
                        lvt.Tag = nr;
                        lvt.ImageIndex = 0;
                        // Rows from the first filter go into the current-month group.
                        lvt.Group = lvg1;
                    }
                    catch { }
                }
            }
            {
                // Same steps as the block above, with the previous month's year and month and with
                // lvg2 as the target group.
                DataRow[] rows;

                string r1 = EmbeddedStrings.LookupString(-896207312);
                r1 = string.Concat(r1, EmbeddedStrings.LookupString(-896207298), YearColumn, EmbeddedStrings.LookupString(-896207351), c2nd.ToString());
                r1 = string.Concat(r1, EmbeddedStrings.LookupString(-896207298), MonthColumn, EmbeddedStrings.LookupString(-896207351), c2end.ToString());
                rows = dt1_4.Select(r1, order);

                foreach (DataRow nr in rows)
                {
                    try
                    {
                        string title = nr[TitleColumn].ToString();
                        int day = System.Convert.ToInt32(nr[DayColumn]);
                        DateTime dtt = new System.DateTime(c2nd, c2end, day);
                        string mdy = dtt.ToString(EmbeddedStrings.LookupString(-896238095));
                        ListViewItem lvt =
                            dateListView.AddRow(false,
                                                new string[] { mdy, title });
                        lvt.Tag = nr;
                        lvt.ImageIndex = 0;
                        lvt.Group = lvg2;
                    }
                    catch { }
                }
            }
            // Widths are fitted to the new content after both groups are filled. This runs before
            // EndUpdate.
            dateListView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
        }
        finally{
            // EndUpdate runs even when Select or grouping throws, so the list is never left
            // frozen.
            dateListView.EndUpdate();

            // Clearing the items removed any selection, so this normally disables the show
            // controls again.
            UpdateShowItemEnabled();
        }
    }
    //指定日の行がなければ追加する
    internal void AddDateRow(DateTime dt)
    {
        // Adds a row to the notes table only when no row for this day exists yet. When a row is
        // added, the list and the diary control are refreshed.
        int year = dt.Year;
        int month = dt.Month;
        int day = dt.Day;

        // When one or more rows for this day already exist, the first match is returned and
        // nothing else happens. This keeps the method from creating a duplicate day.
        DataRow _new_row = t_jSelectedDayClickNewTblLine(dt);
        if (_new_row == null)
        {
            // Only the year, month and day columns are filled in. The other columns keep whatever
            // defaults the table defines, DBNull unless set otherwise.
            _new_row = dt1_4.NewRow();
            _new_row[YearColumn] = year;
            _new_row[MonthColumn] = month;
            _new_row[DayColumn] = day;
            // The row has to be in the table before the rebuild, because the rebuild reads rows
            // through Select.
            dt1_4.Rows.Add(_new_row);
            Call_mCalBaseStyle();
            // The diary control is told the new date directly. The navigator and the other
            // children are not moved.
            diaryControl.SetSelectedDate(dt);
        }
    }
    //リスト項目の日付を選択
    void Call_mCalSelectedDate(ListViewItem item)
    {
        // The Tag cast runs outside the try. A Tag that is not a DataRow throws to the caller's
        // handler, which shows the error.
        DataRow row = (DataRow)item.Tag;
        try
        {
            int year = System.Convert.ToInt32(row[YearColumn]);
            int month = System.Convert.ToInt32(row[MonthColumn]);
            int day = System.Convert.ToInt32(row[DayColumn]);
            // A row with an empty or impossible date throws inside the try and is ignored, leaving
            // the navigator unchanged.
            DateTime dt = new System.DateTime(year, month, day);
            // Moving the navigator is the only effect here. The children are updated by whatever
            // the navigator then raises.
            monthNavigator.SetSelectedDate(dt);
        }
        catch { }
    }
    //レコード選択画面を開く
    void CalenderMain_CreateClick()
    {
        // The dialog is created on every call and disposed in finally. A form shown with
        // ShowDialog is not disposed when it closes, so without the finally each call would keep
        // one alive.
        DateRecordPickerForm pickerForm = new DateRecordPickerForm();
        try
        {
            // Six of the tables are handed over by reference, so any edit made in the dialog lands
            // directly in the tables this control and its children hold.
            pickerForm.SetRecordTable(dt1_4);
            pickerForm.SetDetailTable(dt2_1);
            pickerForm.SetArchiveTable(dt2_2);
            pickerForm.SetSummaryTable(dt1_3);
            pickerForm.SetBackupTable(dt5);
            pickerForm.SetTempTable(dt6);

            // Blocks until the dialog closes.
            DialogResult dialogResult = pickerForm.ShowDialog();
            // Deletions trigger a reload of the current date whatever button closed the dialog,
            // including Cancel.
            if (pickerForm.HasDeletions() == true)
                t_jSecondDataView(monthNavigator.GetSelectedDate());

            // Cancel stops here, so the navigator is not moved. The dialog is still disposed by
            // finally.
            if (DialogResult.Cancel == dialogResult) return;

            // On any result other than Cancel, the navigator jumps to the date the picker returns.
            DateTime createDt = pickerForm.GetSelectedDate();
            monthNavigator.SetSelectedDate(createDt);
        }
        finally
        {
            pickerForm.Dispose();
        }
    }
    /// <summary>
    /// Used by the list's delete event; it simply opens the picker dialog.
    /// </summary>
    void t_jFirstDataRowsLightHour()
    {
        CalenderMain_CreateClick();
    }
    //選択の有無に依存して制御
    void UpdateShowItemEnabled()
    {
        // Both controls follow the same rule: they are enabled only while a list item is selected.
        if (dateListView.SelectedItems.Count == 0)
        {
            showItemButton.Enabled = false;
            showItemMenuItem.Enabled = false;
            return;
        }
        else
        {
            showItemButton.Enabled = true;
            showItemMenuItem.Enabled = true;
        }
    }
    /// <summary>
    /// Returns the first row of the notes table matching the given year, month and day, or null
    /// when there is none. Extra matches are ignored.
    /// </summary>
    DataRow t_jSelectedDayClickNewTblLine(DateTime s)
    {
        int cyear = s.Year;
        int cmonth = s.Month;
        int cday = s.Day;

        // The filter joins looked-up fragments with the year, month and day numbers. Unlike the
        // list rebuild, it does not insert the column-name constants itself.
        string r1 = EmbeddedStrings.LookupString(-896207312);
        r1 = string.Concat(r1, EmbeddedStrings.LookupString(-896225425), cyear);
        r1 = string.Concat(r1, EmbeddedStrings.LookupString(-896225442), cmonth);
        r1 = string.Concat(r1, EmbeddedStrings.LookupString(-896225460), cday);

        // Select with no sort argument returns the matches in the table's own order, so nws[0] is
        // the first match in that order.
        DataRow[] nws = dt1_4.Select(r1);

        if (nws.Length == 0) return null;
        return nws[0];
    }
    #endregion

    /// <summary>
    /// Lets other code in the assembly rebuild the list, for example after changing the notes
    /// table.
    /// </summary>
    internal void RefreshList()
    {
        Call_mCalBaseStyle();
    }
    /// <summary>
    /// Re-sends the navigator's current date to every child and rebuilds the list.
    /// </summary>
    internal void ReloadSelectedDate()
    {
        t_jSecondDataView(monthNavigator.GetSelectedDate());
    }
    /// <summary>
    /// Clears what every view shows but keeps all table references, so a later date change or
    /// RefreshList fills the views again.
    /// </summary>
    internal void ResetAll()
    {
        dateListView.Items.Clear();
        // The list is now empty, so this disables the show controls.
        UpdateShowItemEnabled();
        recordViewPanel.ClearFields();
        noteEditor.ClearEntry();
        photoJournal.ClearAllItems();
        itemBrowser.ClearList();
        diaryControl.ClearItems();
        leftChecklist.ClearItems();
        rightChecklist.ClearItems();
    }
    #endregion

    /// <summary>
    /// The container holds the ImageLists and the context menu. Child controls are disposed by
    /// base.Dispose through the Controls hierarchy.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates every child control and sets its designer values. The constructor later replaces
    /// several of these values, such as docking, the list header style and the back-references to
    /// this control.
    /// </summary>
    void Initialize()
    {
        // Must be created before the ImageLists and the context menu, which register with it and
        // are disposed through it.
        this.components = new System.ComponentModel.Container();
        // Used below to load the image streams and the two toolbar images from this type's
        // embedded resources.
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalendarControl));
        this.stateImages = new System.Windows.Forms.ImageList(this.components);
        this.tabImages = new System.Windows.Forms.ImageList(this.components);
        this.listImages = new System.Windows.Forms.ImageList(this.components);
        this.listContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.showItemMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.openPickerMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.borderPanel = new BorderPanel();
        this.mainPanel = new System.Windows.Forms.Panel();
        this.contentPanel = new System.Windows.Forms.Panel();
        this.upperPanel = new System.Windows.Forms.Panel();
        this.editorPanel = new System.Windows.Forms.Panel();
        this.noteEditor = new DailyNoteEditor();
        this.rightSplitter = new ThinSplitter();
        this.rightPanel = new System.Windows.Forms.Panel();
        this.rightTabControl = new System.Windows.Forms.TabControl();
        this.photoTabPage = new System.Windows.Forms.TabPage();
        this.photoJournal = new PhotoJournalControl();
        this.browserTabPage = new System.Windows.Forms.TabPage();
        this.itemBrowser = new DatedItemBrowser();
        this.bottomSplitter = new ThinSplitter();
        this.bottomPanel = new System.Windows.Forms.Panel();
        this.bottomTabControl = new System.Windows.Forms.TabControl();
        this.scheduleTabPage = new System.Windows.Forms.TabPage();
        this.diaryControl = new DiaryControl();
        this.checklistTabPage = new System.Windows.Forms.TabPage();
        this.checklistPanel = new System.Windows.Forms.Panel();
        this.rightChecklistPanel = new System.Windows.Forms.Panel();
        this.rightChecklist = new ChecklistView();
        this.detailSplitter = new ThinSplitter();
        this.detailPanel = new System.Windows.Forms.Panel();
        this.leftChecklist = new ChecklistView();
        this.leftSplitter = new ThinSplitter();
        this.leftPanel = new System.Windows.Forms.Panel();
        this.listPanel = new System.Windows.Forms.Panel();
        this.dateListView = new SortableListView();
        this.dateColumnHeader = new System.Windows.Forms.ColumnHeader();
        this.titleColumnHeader = new System.Windows.Forms.ColumnHeader();
        this.listToolStrip = new System.Windows.Forms.ToolStrip();
        this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.listToolStripLabel = new System.Windows.Forms.ToolStripLabel();
        this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        this.showItemButton = new System.Windows.Forms.ToolStripButton();
        this.openPickerButton = new System.Windows.Forms.ToolStripButton();
        this.recordViewPanel = new RecordViewPanel();
        this.monthNavigator = new MonthYearNavigator2();
        // Layout is suspended on every container while children are added. The matching
        // ResumeLayout calls at the end lay the tree out once instead of after every change.
        this.listContextMenu.SuspendLayout();
        this.borderPanel.SuspendLayout();
        this.mainPanel.SuspendLayout();
        this.contentPanel.SuspendLayout();
        this.upperPanel.SuspendLayout();
        this.editorPanel.SuspendLayout();
        this.rightPanel.SuspendLayout();
        this.rightTabControl.SuspendLayout();
        this.photoTabPage.SuspendLayout();
        this.browserTabPage.SuspendLayout();
        this.bottomPanel.SuspendLayout();
        this.bottomTabControl.SuspendLayout();
        this.scheduleTabPage.SuspendLayout();
        this.checklistTabPage.SuspendLayout();
        this.checklistPanel.SuspendLayout();
        this.rightChecklistPanel.SuspendLayout();
        this.detailPanel.SuspendLayout();
        this.leftPanel.SuspendLayout();
        this.listPanel.SuspendLayout();
        this.listToolStrip.SuspendLayout();
        this.SuspendLayout();
        // 
        // stateImages
        // 
        this.stateImages.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject(EmbeddedStrings.LookupString(-896208550));
        // Keys are set by position. The order has to match the order of images in the resource
        // stream for each key to name the right image.
        this.stateImages.TransparentColor = System.Drawing.Color.Transparent;
        this.stateImages.Images.SetKeyName(0, EmbeddedStrings.LookupString(-896208578));
        this.stateImages.Images.SetKeyName(1, EmbeddedStrings.LookupString(-896206423));
        this.stateImages.Images.SetKeyName(2, EmbeddedStrings.LookupString(-896208618));
        this.stateImages.Images.SetKeyName(3, EmbeddedStrings.LookupString(-896206414));
        this.stateImages.Images.SetKeyName(4, EmbeddedStrings.LookupString(-896206408));
        this.stateImages.Images.SetKeyName(5, EmbeddedStrings.LookupString(-896208637));
        this.stateImages.Images.SetKeyName(6, EmbeddedStrings.LookupString(-896208593));
        this.stateImages.Images.SetKeyName(7, EmbeddedStrings.LookupString(-896208390));
        this.stateImages.Images.SetKeyName(8, EmbeddedStrings.LookupString(-896208632));
        // 
        // tabImages
        // 
        this.tabImages.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject(EmbeddedStrings.LookupString(-896206164));
        this.tabImages.TransparentColor = System.Drawing.Color.Transparent;
        // The Load handler later fetches images and sets tab ImageKey values using the same lookup
        // calls as several of these keys.
        this.tabImages.Images.SetKeyName(0, EmbeddedStrings.LookupString(-896238301));
        this.tabImages.Images.SetKeyName(1, EmbeddedStrings.LookupString(-896238290));
        this.tabImages.Images.SetKeyName(2, EmbeddedStrings.LookupString(-896238084));
        this.tabImages.Images.SetKeyName(3, EmbeddedStrings.LookupString(-896238262));
        this.tabImages.Images.SetKeyName(4, EmbeddedStrings.LookupString(-896238282));
        this.tabImages.Images.SetKeyName(5, EmbeddedStrings.LookupString(-896213880));
        this.tabImages.Images.SetKeyName(6, EmbeddedStrings.LookupString(-896238305));
        // 
        // listImages
        // 
        this.listImages.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject(EmbeddedStrings.LookupString(-896238103));
        this.listImages.TransparentColor = System.Drawing.Color.Transparent;
        // The single list image, index 0, is the one every list row uses.
        this.listImages.Images.SetKeyName(0, EmbeddedStrings.LookupString(-896211104));
        // 
        // listContextMenu
        // 
        this.listContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showItemMenuItem,
            this.openPickerMenuItem});
        // Name and size come from the designer; the constructor attaches this menu to the list.
        this.listContextMenu.Name = EmbeddedStrings.LookupString(-896238132);
        // Design-time size; the menu holds the show item and the picker item.
        this.listContextMenu.Size = new System.Drawing.Size(176, 48);
        // 
        // showItemMenuItem
        // 
        this.showItemMenuItem.Name = EmbeddedStrings.LookupString(-896225981);
        // Ctrl+V runs the show action. The shortcut works only while the menu is attached to a
        // control in the window.
        this.showItemMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V;
        this.showItemMenuItem.Size = new System.Drawing.Size(175, 22);
        this.showItemMenuItem.Text = EmbeddedStrings.LookupString(-896223359);
        // 
        // openPickerMenuItem
        // 
        this.openPickerMenuItem.Name = EmbeddedStrings.LookupString(-896238167);
        // Ctrl+F opens the picker.
        this.openPickerMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F;
        this.openPickerMenuItem.Size = new System.Drawing.Size(175, 22);
        this.openPickerMenuItem.Text = EmbeddedStrings.LookupString(-896236737);
        // 
        // borderPanel
        // 
        this.borderPanel.SetBorderColor(System.Drawing.Color.LightSlateGray);
        // mainPanel is borderPanel's only child and is later brought to the front and docked Fill.
        this.borderPanel.Controls.Add(this.mainPanel);
        this.borderPanel.Location = new System.Drawing.Point(4, 4);
        this.borderPanel.Name = EmbeddedStrings.LookupString(-896209206);
        this.borderPanel.Size = new System.Drawing.Size(944, 652);
        this.borderPanel.TabIndex = 0;
        // 
        // mainPanel
        // 
        this.mainPanel.Controls.Add(this.contentPanel);
        // Added as contentPanel, leftSplitter, leftPanel. leftPanel is docked Left below and
        // contentPanel is set to Fill in the constructor, so the Left dock is claimed before the
        // fill takes the rest.
        this.mainPanel.Controls.Add(this.leftSplitter);
        this.mainPanel.Controls.Add(this.leftPanel);
        this.mainPanel.Location = new System.Drawing.Point(4, 4);
        this.mainPanel.Name = EmbeddedStrings.LookupString(-896238182);
        this.mainPanel.Size = new System.Drawing.Size(932, 640);
        this.mainPanel.TabIndex = 0;
        // 
        // contentPanel
        // 
        this.contentPanel.Controls.Add(this.upperPanel);
        // Docking runs from the back of the z-order: bottomPanel claims the bottom, then
        // bottomSplitter sits above it, and upperPanel fills the remainder. Changing the Add order
        // changes which edge each one claims.
        this.contentPanel.Controls.Add(this.bottomSplitter);
        this.contentPanel.Controls.Add(this.bottomPanel);
        this.contentPanel.Location = new System.Drawing.Point(204, 12);
        this.contentPanel.Name = EmbeddedStrings.LookupString(-896238193);
        this.contentPanel.Size = new System.Drawing.Size(720, 624);
        this.contentPanel.TabIndex = 1;
        // 
        // upperPanel
        // 
        this.upperPanel.Controls.Add(this.editorPanel);
        // Same rule: rightPanel takes the right edge first, rightSplitter sits just left of it,
        // and editorPanel fills the rest.
        this.upperPanel.Controls.Add(this.rightSplitter);
        this.upperPanel.Controls.Add(this.rightPanel);
        this.upperPanel.Location = new System.Drawing.Point(12, 8);
        this.upperPanel.Name = EmbeddedStrings.LookupString(-896238984);
        this.upperPanel.Size = new System.Drawing.Size(624, 388);
        this.upperPanel.TabIndex = 0;
        // 
        // editorPanel
        // 
        this.editorPanel.Controls.Add(this.noteEditor);
        this.editorPanel.Location = new System.Drawing.Point(8, 0);
        this.editorPanel.Name = EmbeddedStrings.LookupString(-896238995);
        this.editorPanel.Size = new System.Drawing.Size(448, 372);
        this.editorPanel.TabIndex = 0;
        // 
        // noteEditor
        // 
        this.noteEditor.BackColor = System.Drawing.Color.White;
        // Zero ticks is the same value as DateTime.MinValue. The real date arrives through
        // t_jSecondDataView.
        this.noteEditor.SelectedDate(new System.DateTime(0L));
        // The tables start as null and are replaced by the public table setters.
        this.noteEditor.NotesTable(null);
        this.noteEditor.ForeColor = System.Drawing.Color.SteelBlue;
        this.noteEditor.Location = new System.Drawing.Point(4, 4);
        this.noteEditor.Name = EmbeddedStrings.LookupString(-896239036);
        // These match the BackColor and ForeColor just above, and they are what the PrimaryColor
        // and SecondaryColor getters report until changed.
        this.noteEditor.SurfaceColor(System.Drawing.Color.White);
        this.noteEditor.TextColor(System.Drawing.Color.SteelBlue);
        this.noteEditor.WordWrapEnabled(false);
        this.noteEditor.Size = new System.Drawing.Size(440, 352);
        this.noteEditor.TabIndex = 1;
        this.noteEditor.CategoryTable(null);
        this.noteEditor.SubjectTable(null);
        // 
        // rightSplitter
        // 
        this.rightSplitter.Dock = System.Windows.Forms.DockStyle.Right;
        this.rightSplitter.Location = new System.Drawing.Point(465, 0);
        this.rightSplitter.Name = EmbeddedStrings.LookupString(-896209812);
        this.rightSplitter.Size = new System.Drawing.Size(3, 388);
        this.rightSplitter.TabIndex = 1;
        this.rightSplitter.TabStop = false;
        // 
        // rightPanel
        // 
        this.rightPanel.Controls.Add(this.rightTabControl);
        // Width 156 is the starting value that RightPanelWidth reads and writes.
        this.rightPanel.Dock = System.Windows.Forms.DockStyle.Right;
        this.rightPanel.Location = new System.Drawing.Point(468, 0);
        this.rightPanel.Name = EmbeddedStrings.LookupString(-896239041);
        this.rightPanel.Size = new System.Drawing.Size(156, 388);
        this.rightPanel.TabIndex = 1;
        // 
        // rightTabControl
        // 
        this.rightTabControl.Controls.Add(this.photoTabPage);
        this.rightTabControl.Controls.Add(this.browserTabPage);
        // Fixed tab header size for both tab controls; the page Location values (4, 28) leave room
        // for it.
        this.rightTabControl.ItemSize = new System.Drawing.Size(59, 24);
        this.rightTabControl.Location = new System.Drawing.Point(5, 4);
        this.rightTabControl.Name = EmbeddedStrings.LookupString(-896239060);
        this.rightTabControl.SelectedIndex = 0;
        this.rightTabControl.Size = new System.Drawing.Size(120, 300);
        this.rightTabControl.TabIndex = 1;
        // 
        // photoTabPage
        // 
        this.photoTabPage.Controls.Add(this.photoJournal);
        this.photoTabPage.Location = new System.Drawing.Point(4, 28);
        this.photoTabPage.Name = EmbeddedStrings.LookupString(-896239098);
        this.photoTabPage.Size = new System.Drawing.Size(112, 268);
        this.photoTabPage.TabIndex = 0;
        this.photoTabPage.Text = EmbeddedStrings.LookupString(-896235871);
        this.photoTabPage.UseVisualStyleBackColor = true;
        // 
        // photoJournal
        // 
        this.photoJournal.SetSelectedDate(new System.DateTime(0L));
        // Null here; the constructor replaces it with this control.
        this.photoJournal.SetDateNavigator(null);
        this.photoJournal.Location = new System.Drawing.Point(4, 4);
        this.photoJournal.Name = EmbeddedStrings.LookupString(-896238853);
        this.photoJournal.Size = new System.Drawing.Size(392, 92);
        this.photoJournal.TabIndex = 0;
        // 
        // browserTabPage
        // 
        this.browserTabPage.Controls.Add(this.itemBrowser);
        this.browserTabPage.Location = new System.Drawing.Point(4, 28);
        this.browserTabPage.Name = EmbeddedStrings.LookupString(-896238894);
        this.browserTabPage.Size = new System.Drawing.Size(112, 268);
        this.browserTabPage.TabIndex = 1;
        this.browserTabPage.Text = EmbeddedStrings.LookupString(-896217744);
        this.browserTabPage.UseVisualStyleBackColor = true;
        // 
        // itemBrowser
        // 
        this.itemBrowser.SetCurrentDate(new System.DateTime(0L));
        // Same: the constructor passes this control instead.
        this.itemBrowser.SetCalendar(null);
        this.itemBrowser.Location = new System.Drawing.Point(4, 4);
        this.itemBrowser.Name = EmbeddedStrings.LookupString(-896238912);
        this.itemBrowser.Size = new System.Drawing.Size(392, 92);
        this.itemBrowser.TabIndex = 0;
        // 
        // bottomSplitter
        // 
        this.bottomSplitter.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.bottomSplitter.Location = new System.Drawing.Point(0, 405);
        this.bottomSplitter.Name = EmbeddedStrings.LookupString(-896209460);
        this.bottomSplitter.Size = new System.Drawing.Size(720, 3);
        this.bottomSplitter.TabIndex = 1;
        this.bottomSplitter.TabStop = false;
        // 
        // bottomPanel
        // 
        this.bottomPanel.Controls.Add(this.bottomTabControl);
        // Height 216 is the starting value behind BottomPanelHeight.
        this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.bottomPanel.Location = new System.Drawing.Point(0, 408);
        this.bottomPanel.Name = EmbeddedStrings.LookupString(-896238920);
        this.bottomPanel.Size = new System.Drawing.Size(720, 216);
        this.bottomPanel.TabIndex = 1;
        // 
        // bottomTabControl
        // 
        this.bottomTabControl.Controls.Add(this.scheduleTabPage);
        this.bottomTabControl.Controls.Add(this.checklistTabPage);
        this.bottomTabControl.ItemSize = new System.Drawing.Size(59, 24);
        this.bottomTabControl.Location = new System.Drawing.Point(4, 4);
        this.bottomTabControl.Name = EmbeddedStrings.LookupString(-896223266);
        this.bottomTabControl.SelectedIndex = 0;
        this.bottomTabControl.Size = new System.Drawing.Size(660, 204);
        this.bottomTabControl.TabIndex = 0;
        // 
        // scheduleTabPage
        // 
        this.scheduleTabPage.Controls.Add(this.diaryControl);
        this.scheduleTabPage.Location = new System.Drawing.Point(4, 28);
        this.scheduleTabPage.Name = EmbeddedStrings.LookupString(-896238935);
        this.scheduleTabPage.Size = new System.Drawing.Size(652, 172);
        this.scheduleTabPage.TabIndex = 0;
        this.scheduleTabPage.Text = EmbeddedStrings.LookupString(-896238976);
        this.scheduleTabPage.UseVisualStyleBackColor = true;
        // 
        // diaryControl
        // 
        this.diaryControl.SetSelectedDate(new System.DateTime(0L));
        this.diaryControl.SetScheduleTable(null);
        this.diaryControl.SetEntryTable(null);
        // The filter starts off, which is what ShowMonthView returns until it is changed.
        this.diaryControl.SetFilterActive(false);
        this.diaryControl.Location = new System.Drawing.Point(8, 4);
        this.diaryControl.Name = EmbeddedStrings.LookupString(-896238729);
        this.diaryControl.Size = new System.Drawing.Size(376, 132);
        this.diaryControl.TabIndex = 0;
        // 
        // checklistTabPage
        // 
        this.checklistTabPage.Controls.Add(this.checklistPanel);
        this.checklistTabPage.Location = new System.Drawing.Point(4, 28);
        this.checklistTabPage.Name = EmbeddedStrings.LookupString(-896238739);
        this.checklistTabPage.Size = new System.Drawing.Size(652, 172);
        this.checklistTabPage.TabIndex = 1;
        this.checklistTabPage.Text = EmbeddedStrings.LookupString(-896238770);
        this.checklistTabPage.UseVisualStyleBackColor = true;
        // 
        // checklistPanel
        // 
        this.checklistPanel.Controls.Add(this.rightChecklistPanel);
        // rightChecklistPanel is set to Fill in the constructor. detailPanel, added last and
        // docked Left, takes the left edge first.
        this.checklistPanel.Controls.Add(this.detailSplitter);
        this.checklistPanel.Controls.Add(this.detailPanel);
        this.checklistPanel.Location = new System.Drawing.Point(4, 4);
        this.checklistPanel.Name = EmbeddedStrings.LookupString(-896238787);
        this.checklistPanel.Size = new System.Drawing.Size(640, 156);
        this.checklistPanel.TabIndex = 0;
        // 
        // rightChecklistPanel
        // 
        this.rightChecklistPanel.Controls.Add(this.rightChecklist);
        this.rightChecklistPanel.Location = new System.Drawing.Point(228, 4);
        this.rightChecklistPanel.Name = EmbeddedStrings.LookupString(-896238822);
        this.rightChecklistPanel.Size = new System.Drawing.Size(208, 140);
        this.rightChecklistPanel.TabIndex = 1;
        // 
        // rightChecklist
        // 
        this.rightChecklist.SetSelectedDate(new System.DateTime(0L));
        this.rightChecklist.SetSourceTable(null);
        this.rightChecklist.SetSelectionTable(null);
        this.rightChecklist.SetStateTracker(null);
        this.rightChecklist.Location = new System.Drawing.Point(8, 8);
        this.rightChecklist.Name = EmbeddedStrings.LookupString(-896238840);
        this.rightChecklist.Size = new System.Drawing.Size(176, 120);
        this.rightChecklist.TabIndex = 0;
        // Null here; the constructor gives each checklist a folder string from a lookup call.
        this.rightChecklist.SetFolderPath(null);
        // 
        // detailSplitter
        // 
        this.detailSplitter.Location = new System.Drawing.Point(220, 0);
        this.detailSplitter.Name = EmbeddedStrings.LookupString(-896209788);
        this.detailSplitter.Size = new System.Drawing.Size(3, 156);
        this.detailSplitter.TabIndex = 3;
        this.detailSplitter.TabStop = false;
        // 
        // detailPanel
        // 
        this.detailPanel.Controls.Add(this.leftChecklist);
        // Its width of 220 is the starting value behind DetailPanelWidth.
        this.detailPanel.Dock = System.Windows.Forms.DockStyle.Left;
        this.detailPanel.Location = new System.Drawing.Point(0, 0);
        this.detailPanel.Name = EmbeddedStrings.LookupString(-896238620);
        this.detailPanel.Size = new System.Drawing.Size(220, 156);
        this.detailPanel.TabIndex = 0;
        // 
        // leftChecklist
        // 
        this.leftChecklist.SetSelectedDate(new System.DateTime(0L));
        this.leftChecklist.SetSourceTable(null);
        this.leftChecklist.SetSelectionTable(null);
        this.leftChecklist.SetStateTracker(null);
        this.leftChecklist.Location = new System.Drawing.Point(8, 8);
        this.leftChecklist.Name = EmbeddedStrings.LookupString(-896238634);
        this.leftChecklist.Size = new System.Drawing.Size(176, 121);
        this.leftChecklist.TabIndex = 0;
        this.leftChecklist.SetFolderPath(null);
        // 
        // leftSplitter
        // 
        this.leftSplitter.Location = new System.Drawing.Point(192, 0);
        this.leftSplitter.Name = EmbeddedStrings.LookupString(-896209663);
        this.leftSplitter.Size = new System.Drawing.Size(3, 640);
        this.leftSplitter.TabIndex = 7;
        this.leftSplitter.TabStop = false;
        // 
        // leftPanel
        // 
        this.leftPanel.Controls.Add(this.listPanel);
        this.leftPanel.Controls.Add(this.recordViewPanel);
        this.leftPanel.Controls.Add(this.monthNavigator);
        // Width 192 is the starting value behind LeftPanelWidth.
        this.leftPanel.Dock = System.Windows.Forms.DockStyle.Left;
        this.leftPanel.Location = new System.Drawing.Point(0, 0);
        this.leftPanel.Name = EmbeddedStrings.LookupString(-896238642);
        this.leftPanel.Size = new System.Drawing.Size(192, 640);
        this.leftPanel.TabIndex = 0;
        // 
        // listPanel
        // 
        this.listPanel.Controls.Add(this.dateListView);
        // A ToolStrip docks to the top by default. It was added after the list, so it claims the
        // top before dateListView, which the constructor sets to Fill, takes the rest.
        this.listPanel.Controls.Add(this.listToolStrip);
        this.listPanel.Location = new System.Drawing.Point(8, 212);
        this.listPanel.Name = EmbeddedStrings.LookupString(-896238660);
        this.listPanel.Size = new System.Drawing.Size(168, 144);
        this.listPanel.TabIndex = 1;
        // 
        // dateListView
        // 
        this.dateListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.dateColumnHeader,
            this.titleColumnHeader});
        this.dateListView.FullRowSelect = true;
        this.dateListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
        this.dateListView.HideSelection = false;
        this.dateListView.Location = new System.Drawing.Point(4, 28);
        // This width call comes from SortableListView itself; the constructor's AutoResizeColumns
        // call later resizes columns to fit content.
        this.dateListView.SetColumnWidth(70);
        // Single selection is what lets the show handler always take SelectedItems[0].
        this.dateListView.MultiSelect = false;
        this.dateListView.Name = EmbeddedStrings.LookupString(-896213548);
        this.dateListView.Size = new System.Drawing.Size(148, 108);
        this.dateListView.TabIndex = 1;
        // Disables the older state-image compatibility mode of ListView.
        this.dateListView.UseCompatibleStateImageBehavior = false;
        this.dateListView.View = System.Windows.Forms.View.Details;
        // 
        // dateColumnHeader
        // 
        this.dateColumnHeader.Text = EmbeddedStrings.LookupString(-896226499);
        // 
        // titleColumnHeader
        // 
        this.titleColumnHeader.Text = EmbeddedStrings.LookupString(-896235781);
        // 
        // listToolStrip
        // 
        this.listToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        // Both buttons come after the separators and label, so they appear at the right end of the
        // strip in this order.
        this.listToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.listToolStripLabel,
            this.toolStripSeparator2,
            this.showItemButton,
            this.openPickerButton});
        this.listToolStrip.Location = new System.Drawing.Point(0, 0);
        this.listToolStrip.Name = EmbeddedStrings.LookupString(-896238697);
        this.listToolStrip.Size = new System.Drawing.Size(168, 25);
        this.listToolStrip.TabIndex = 2;
        this.listToolStrip.Text = EmbeddedStrings.LookupString(-896207051);
        // 
        // toolStripSeparator1
        // 
        this.toolStripSeparator1.Name = EmbeddedStrings.LookupString(-896207068);
        this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
        // 
        // listToolStripLabel
        // 
        this.listToolStripLabel.Name = EmbeddedStrings.LookupString(-896238709);
        this.listToolStripLabel.Size = new System.Drawing.Size(68, 22);
        this.listToolStripLabel.Text = EmbeddedStrings.LookupString(-896239491);
        // 
        // toolStripSeparator2
        // 
        this.toolStripSeparator2.Name = EmbeddedStrings.LookupString(-896207749);
        this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
        // 
        // showItemButton
        // 
        this.showItemButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        // Loaded from resources here, then replaced in the Load handler by an entry from
        // tabImages.
        this.showItemButton.Image = (System.Drawing.Image)resources.GetObject(EmbeddedStrings.LookupString(-896226186));
        // Magenta pixels in the resource image are drawn as transparent.
        this.showItemButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.showItemButton.Name = EmbeddedStrings.LookupString(-896226194);
        this.showItemButton.Size = new System.Drawing.Size(23, 22);
        this.showItemButton.Text = EmbeddedStrings.LookupString(-896226212);
        // 
        // openPickerButton
        // 
        this.openPickerButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        // Same as the show button: the Load handler later swaps this image for one from tabImages.
        this.openPickerButton.Image = (System.Drawing.Image)resources.GetObject(EmbeddedStrings.LookupString(-896213825));
        this.openPickerButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.openPickerButton.Name = EmbeddedStrings.LookupString(-896213870);
        this.openPickerButton.Size = new System.Drawing.Size(23, 22);
        this.openPickerButton.Text = EmbeddedStrings.LookupString(-896213239);
        // 
        // recordViewPanel
        // 
        this.recordViewPanel.SetRecordTable(null);
        this.recordViewPanel.Location = new System.Drawing.Point(4, 384);
        this.recordViewPanel.Name = EmbeddedStrings.LookupString(-896239508);
        this.recordViewPanel.Size = new System.Drawing.Size(172, 176);
        this.recordViewPanel.TabIndex = 2;
        // 
        // monthNavigator
        // 
        this.monthNavigator.SetSizeLocked(true);
        this.monthNavigator.Cursor = System.Windows.Forms.Cursors.Default;
        // Set alongside the size lock above; both are the navigator's own settings.
        this.monthNavigator.SetExpanded(true);
        this.monthNavigator.Location = new System.Drawing.Point(0, 4);
        this.monthNavigator.Name = EmbeddedStrings.LookupString(-896239551);
        this.monthNavigator.Size = new System.Drawing.Size(183, 204);
        this.monthNavigator.TabIndex = 0;
        // 
        // CalendarControl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.borderPanel);
        this.Name = EmbeddedStrings.LookupString(-896239560);
        this.Size = new System.Drawing.Size(989, 670);
        // Resumed without an immediate layout, except for listPanel and listToolStrip, which force
        // one so the strip measures its items before it is first shown.
        this.listContextMenu.ResumeLayout(false);
        this.borderPanel.ResumeLayout(false);
        this.mainPanel.ResumeLayout(false);
        this.contentPanel.ResumeLayout(false);
        this.upperPanel.ResumeLayout(false);
        this.editorPanel.ResumeLayout(false);
        this.rightPanel.ResumeLayout(false);
        this.rightTabControl.ResumeLayout(false);
        this.photoTabPage.ResumeLayout(false);
        this.browserTabPage.ResumeLayout(false);
        this.bottomPanel.ResumeLayout(false);
        this.bottomTabControl.ResumeLayout(false);
        this.scheduleTabPage.ResumeLayout(false);
        this.checklistTabPage.ResumeLayout(false);
        this.checklistPanel.ResumeLayout(false);
        this.rightChecklistPanel.ResumeLayout(false);
        this.detailPanel.ResumeLayout(false);
        this.leftPanel.ResumeLayout(false);
        this.listPanel.ResumeLayout(false);
        // Forces the pending layout of listPanel, so the toolbar and list are placed before the
        // control is shown.
        this.listPanel.PerformLayout();
        this.listToolStrip.ResumeLayout(false);
        this.listToolStrip.PerformLayout();
        this.ResumeLayout(false);
    }
}
