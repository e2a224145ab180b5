/*
 * Extends a multiline TextBox with its own undo/redo history, a tab-width setting, and a context
 * menu that opens the target file elsewhere, raises registered reload handlers and picks a text
 * encoding. Each TextChanged passes through SetRepeatDate, which appends a text-and-selection
 * snapshot and drops entries past the current position. Undo and Redo move that position and write
 * the stored text back behind a one-shot flag, so their own change is not recorded. Ctrl+Z and
 * Ctrl+Y are routed to this history in ProcessCmdKey. Picking an encoding stores it and rereads
 * the file at the stored path.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;

/// <summary>
/// アンドゥ・リドゥ機能付きのテキストボックスです。
/// </summary>
internal class UndoTextBox : System.Windows.Forms.TextBox
{

    #region "変数"

    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Created in InitializeComponent; the constructor adds the three menu items and two separators
    /// to it, and SetContextMenuEnabled swaps it in or out.
    /// </summary>
    private ContextMenuStrip insideContextMenuStrip;
    private ImageList insideImageList1;
    private ToolStripMenuItem insideLoadEncodingToolStripMenuItem;
    private ToolStripSeparator insideToolStripSeparator4;
    private ToolStripMenuItem insideReloadEncodingToolStripMenuItem;
    private ToolStripSeparator insideToolStripSeparator1;
    private ToolStripMenuItem insideSelectedEncodingToolStripMenuItem;
    /// <summary>
    /// Handlers run by the reload menu item and by RaiseChanged; changed only through
    /// AddChangedHandler and RemoveChangedHandler.
    /// </summary>
    private EventHandler insideReloadDelegate;

    /// <summary>
    /// Tab width in characters, kept within 2 to 16 by the TabLength setter.
    /// </summary>
    private int insideTabLength;
    private bool insideHaveTextContextMenu;
    private System.Text.Encoding insideEncoding;
    /// <summary>
    /// File reread by ReloadWithEncoding and passed to the external-open handler; starts as an
    /// empty string.
    /// </summary>
    private string insideFilePath;
    /// <summary>
    /// Program used by the external-open handler; an empty string means the file is opened through
    /// the default path in that handler.
    /// </summary>
    private string insideSaveFilePath;

    /// <summary>
    /// History of snapshots; entry 0 is the starting text set through StartUndoRedoText.
    /// </summary>
    private UndoEntry[] insideUndoRedoArray;
    /// <summary>
    /// Highest valid history position; after SetRepeatDate it equals the array length minus one,
    /// and Undo lowers only insideUndoRedoIndex, so entries above the index stay reachable by Redo.
    /// </summary>
    private int insideUndoRedoMaxIndex;
    /// <summary>
    /// Position of the snapshot that matches the current text; CanUndo needs it above 0 and CanRedo
    /// needs it below insideUndoRedoMaxIndex.
    /// </summary>
    private int insideUndoRedoIndex;
    /// <summary>
    /// One-shot flag set by Undo and Redo just before they assign Text; SetRepeatDate clears it and
    /// skips recording for that one change.
    /// </summary>
    private bool insideRepeatStop;
    /// <summary>
    /// Written only as a side effect of CanUndo and CanRedo; no other code reads them.
    /// </summary>
    private bool insidePossibleUndo;
    private bool insidePossibleRedo;
    private string insideUndoRedoStartText;

    #endregion

    #region "DllImport"

    /// <summary>
    /// The int array is marshalled as a pointer to its first element, which is how ApplyTabStops
    /// passes the tab width.
    /// </summary>
    [DllImport("User32.dll", EntryPoint = "SendMessage")]
    private static extern IntPtr SendMessage(
        IntPtr hWnd, // handle to destination window
        int Msg, // message
        int wParam, // first message parameter
        int[] lParam // second message parameter
       );

    #endregion

    #region "コンストラクタ"

    /// <summary>
    /// UndoTextBox クラスの新しいインスタンスを初期化します。
    /// </summary>
    public UndoTextBox()
    {
        // Must run first: it creates insideContextMenuStrip and insideImageList1, which the rest
        // of the constructor fills and reads.
        InitializeComponent();

        // These two are fixed here; SetMultiline and SetAcceptsTab ignore their argument, so the
        // class's own setters never change them.
        this.AcceptsTab = true;
        this.Multiline = true;
        this.Height = 32;

        this.insideTabLength = 4;
        this.insideLoadEncodingToolStripMenuItem = new ToolStripMenuItem();
        this.insideLoadEncodingToolStripMenuItem.Name = EmbeddedStrings.LookupString(-896236699);
        this.insideLoadEncodingToolStripMenuItem.Size = new System.Drawing.Size(32, 19);
        this.insideLoadEncodingToolStripMenuItem.Text = EmbeddedStrings.LookupString(-896234374);
        this.insideLoadEncodingToolStripMenuItem.ShortcutKeys = (Keys.O | Keys.Control);
        this.insideLoadEncodingToolStripMenuItem.Click += new EventHandler(this.insideLoadEncodingToolStripMenuItem_Click);
        this.insideToolStripSeparator4 = new ToolStripSeparator();
        this.insideReloadEncodingToolStripMenuItem = new ToolStripMenuItem();
        this.insideReloadEncodingToolStripMenuItem.Name = EmbeddedStrings.LookupString(-896247493);
        this.insideReloadEncodingToolStripMenuItem.Size = new System.Drawing.Size(32, 19);
        this.insideReloadEncodingToolStripMenuItem.Text = EmbeddedStrings.LookupString(-896208353);
        this.insideReloadEncodingToolStripMenuItem.ShortcutKeys = (Keys.P | Keys.Control);
        this.insideReloadEncodingToolStripMenuItem.Click += insideReloadEncodingToolStripMenuItem_Click;
        this.insideToolStripSeparator1 = new ToolStripSeparator();
        this.insideSelectedEncodingToolStripMenuItem = new ToolStripMenuItem();
        this.insideSelectedEncodingToolStripMenuItem.Name = EmbeddedStrings.LookupString(-896144768);
        this.insideSelectedEncodingToolStripMenuItem.Size = new System.Drawing.Size(32, 19);
        this.insideSelectedEncodingToolStripMenuItem.Text = EmbeddedStrings.LookupString(-896144521);
        this.insideContextMenuStrip.Items.AddRange(new ToolStripItem[] {
            this.insideLoadEncodingToolStripMenuItem,
            this.insideToolStripSeparator4,
            this.insideReloadEncodingToolStripMenuItem,
            this.insideToolStripSeparator1,
            this.insideSelectedEncodingToolStripMenuItem});

        // Fills the encoding submenu; this must come before SetEncoding so that
        // ToolStripItemFormatCheck finds items to mark.
        this.ToolStripMenuItemArray();

        this.ContextMenuStrip = this.insideContextMenuStrip;
        // Code page 932 is the first entry of the encoding list; the check compares references, so
        // the mark lands only if GetEncoding returns the same instance each time.
        this.SetEncoding(System.Text.Encoding.GetEncoding(932));
        this.insideSaveFilePath = string.Empty;
        this.insideHaveTextContextMenu = true;

        this.insideFilePath = string.Empty;
        // The history starts from the empty text, so typing before a caller sets its own starting
        // text is recorded too.
        this.StartUndoRedoText = string.Empty;
        // The keys are the same lookups given to image indices 3 and 4 in InitializeComponent, so
        // the two items get those images.
        this.insideLoadEncodingToolStripMenuItem.Image = insideImageList1.Images[EmbeddedStrings.LookupString(-896236876)];
        this.insideReloadEncodingToolStripMenuItem.Image = insideImageList1.Images[EmbeddedStrings.LookupString(-896206450)];
    }

    #endregion

    #region "Disposeメソッド"

    /// <summary>
    /// リソースを解放します。 
    /// </summary>
    /// <param name="disposing">マネージ リソースを破棄する場合は true。管理されていないリソースのみを破棄する場合は false。</param>
    protected override void Dispose(bool disposing)
    {
        // The context menu and image list were created with this container, so disposing it
        // releases them too.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    #endregion

    #region "InitializeComponentメソッド"
    /// <summary>
    /// デザイナ サポートに必要なメソッドです。
    /// このメソッドの内容を
    /// コード エディタで変更しないでください。
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UndoTextBox));
        this.insideContextMenuStrip = new ContextMenuStrip(this.components);
        this.insideImageList1 = new ImageList(this.components);
        this.SuspendLayout();
        // 
        // contextMenuStrip1
        // 
        this.insideContextMenuStrip.Name = EmbeddedStrings.LookupString(-896144530);
        this.insideContextMenuStrip.Size = new System.Drawing.Size(61, 4);
        // 
        // imageList1
        // 
        this.insideImageList1.ImageStream = (System.Windows.Forms.ImageListStreamer)(resources.GetObject(EmbeddedStrings.LookupString(-896206164)));
        this.insideImageList1.TransparentColor = System.Drawing.Color.Transparent;
        this.insideImageList1.Images.SetKeyName(0, EmbeddedStrings.LookupString(-896212434));
        this.insideImageList1.Images.SetKeyName(1, EmbeddedStrings.LookupString(-896212420));
        this.insideImageList1.Images.SetKeyName(2, EmbeddedStrings.LookupString(-896208479));
        this.insideImageList1.Images.SetKeyName(3, EmbeddedStrings.LookupString(-896236876));
        this.insideImageList1.Images.SetKeyName(4, EmbeddedStrings.LookupString(-896206450));
        // 
        // UndoTextBox
        // 
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UndoTextBox_KeyDown);
        this.TextChanged += new System.EventHandler(this.UndoTextBox_TextChanged);
        this.ResumeLayout(false);
    }
    #endregion

    #region "プロパティ"

    #region "TabLength"
    /// <summary>
    /// タブ文字のスペース文字数を取得します。
    /// </summary>
    public int GetTabLength()
    {
        return this.insideTabLength;
    }

    /// <summary>
    /// タブ文字のスペース文字数を設定します。
    /// </summary>
    [DefaultValue(4)]
    [Category("Appearance")]
    [Localizable(true)]
    [Description("タブ文字のスペース文字数を取得または設定します。")]
    public int TabLength
    {
        set
        {
            // Values outside 2 to 16 throw before any state changes, so a rejected value leaves
            // the previous width and tab stops in place.
            if ((value < 2) || (16 < value))
            {
                string errMessage = EmbeddedStrings.LookupString(-896207295) + value.ToString() + EmbeddedStrings.LookupString(-896144562);
                throw new ArgumentException(errMessage);
            }

            this.insideTabLength = value;
            // The value sent is four times the character count: TabLength 5 sends 20. Reading
            // Handle creates the window handle if it does not yet exist.
            this.ApplyTabStops(this.insideTabLength * 4);
        }
    }
    #endregion

    #region "UseTextContextMenu"
    /// <summary>
    /// コンテキストメニューを使用するかどうかを取得します。
    /// </summary>
    public bool GetContextMenuEnabled()
    {
        return this.insideHaveTextContextMenu;
    }

    /// <summary>
    /// コンテキストメニューを使用するかどうかを設定します。
    /// </summary>
    public void SetContextMenuEnabled(bool value)
    {
        this.insideHaveTextContextMenu = value;
        // When disabled, a new empty strip takes the place of the encoding menu; turning it back
        // on restores the same strip built in the constructor.
        if(insideHaveTextContextMenu){
            this.ContextMenuStrip = insideContextMenuStrip;
        }else{
            this.ContextMenuStrip = new ContextMenuStrip();
        }
    }

    #endregion

    #region "Encoding"
    /// <summary>
    /// 文字エンコードを取得します。
    /// </summary>
    public System.Text.Encoding GetEncoding()
    {
        return this.insideEncoding;
    }

    /// <summary>
    /// 文字エンコードを設定します。
    /// </summary>
    public void SetEncoding(System.Text.Encoding value)
    {
        this.insideEncoding = value;
        // Recurses through the submenu so that the item for the new encoding is checked and every
        // other tagged item is unchecked.
        ToolStripItemFormatCheck(this.insideSelectedEncodingToolStripMenuItem);
    }
    #endregion

    #region "FilePath"
    /// <summary>
    /// 対象ファイルのパスを取得します。
    /// </summary>
    public string GetFilePath()
    {
        return insideFilePath;
    }

    /// <summary>
    /// 対象ファイルのパスを設定します。
    /// </summary>
    public void SetFilePath(string value)
    {
        insideFilePath = value;
    }
    #endregion

    #region "SaveFilePath"
    /// <summary>
    /// ファイルを開く外部プログラムのパスを取得します。
    /// </summary>
    public string GetBackupFilePath()
    {
        return insideSaveFilePath;
    }

    /// <summary>
    /// ファイルを開く外部プログラムのパスを設定します。
    /// </summary>
    public void SetBackupFilePath(string value)
    {
        insideSaveFilePath = value;
    }
    #endregion

    #region "CanUndo"
    /// <summary>
    /// アンドゥできるかどうかを取得します。
    /// </summary>
    public bool CanUndo()
    {
        insidePossibleUndo = false;
        // Index 0 is the starting snapshot, so there is nothing before it to return to.
        if (0 < insideUndoRedoIndex)
        {
            insidePossibleUndo = true;
        }

        return insidePossibleUndo;
    }
    #endregion

    #region "CanRedo"
    /// <summary>
    /// リドゥできるかどうかを取得します。
    /// </summary>
    public bool CanRedo()
    {
        insidePossibleRedo = false;
        // Example: after three edits and two undos, index is 1 and max is 3, so redo is possible.
        if (insideUndoRedoIndex < insideUndoRedoMaxIndex)
        {
            insidePossibleRedo = true;
        }

        return insidePossibleRedo;
    }
    #endregion

    #region "UndoRedoStartText"
    /// <summary>
    /// アンドゥ リドゥ を開始するテキストの値を取得します。
    /// </summary>
    public string GetInitialUndoText()
    {
        return insideUndoRedoStartText;
    }

    /// <summary>
    /// アンドゥ リドゥ を開始するテキストの値を設定します。
    /// </summary>
    [DefaultValue("")]
    [Category("Appearance")]
    [Localizable(true)]
    [Description("アンドゥ リドゥ を開始するテキストの値を取得または設定します。")]
    public string StartUndoRedoText
    {
        set
        {
            // Resets the whole history: one entry with this text and selection 0/0, and both
            // positions at 0, so CanUndo and CanRedo both return false. The box's current Text is
            // not changed.
            insideUndoRedoStartText = value;
            this.insideUndoRedoArray = new UndoEntry[] { new UndoEntry(0, 0, insideUndoRedoStartText) };
            this.insideUndoRedoIndex = 0;
            this.insideUndoRedoMaxIndex = 0;
        }
    }
    #endregion

    #endregion

    #region "メソッド"

    #region "アンドゥ"
    /// <summary>
    /// アンドゥの動作をします。
    /// </summary>
    public void Undo()
    {
        //アンドゥできる状態
        if (this.CanUndo() == false)
        {
            return;
        }

        //変更通知の停止
        this.insideRepeatStop = true;
        // Example: index 3 becomes 2 and entry 2 is shown; max stays 3, so Redo can bring entry 3
        // back.
        this.insideUndoRedoIndex--;
        int repeatIndex = this.insideUndoRedoIndex;
        // Assigning Text raises TextChanged, and the flag set above makes SetRepeatDate skip it;
        // the selection is set afterwards because replacing the text resets it.
        this.Text = this.insideUndoRedoArray[repeatIndex].Text;
        this.SelectionStart = this.insideUndoRedoArray[repeatIndex].SelectionStart;
        this.SelectionLength = this.insideUndoRedoArray[repeatIndex].SelectionLength;
        this.ScrollToCaret();
    }
    #endregion

    #region "リドゥ"
    /// <summary>
    /// リドゥの動作をします。
    /// </summary>
    public void Redo()
    {
        //リドゥできる状態
        if (this.CanRedo() == false)
        {
            return;
        }

        this.insideRepeatStop = true;
        // CanRedo has already confirmed that index+1 is within the array.
        this.insideUndoRedoIndex++;
        int repeatIndex = this.insideUndoRedoIndex;
        this.Text = this.insideUndoRedoArray[repeatIndex].Text;
        this.SelectionStart = this.insideUndoRedoArray[repeatIndex].SelectionStart;
        this.SelectionLength = this.insideUndoRedoArray[repeatIndex].SelectionLength;
        this.ScrollToCaret();
    }
    #endregion

    #region "SetRepeatDate"
    /// <summary>
    /// 現在のテキストと選択範囲を履歴に追加します。
    /// </summary>
    private void SetRepeatDate()
    {
        //繰り返し処理
        if (this.insideRepeatStop)
        {
            // The flag is consumed on the first change after Undo or Redo, so only that one text
            // assignment goes unrecorded.
            this.insideRepeatStop = false;
            return;
        }

        //繰り返し処理を格納する配列
        System.Collections.ArrayList dataList = new System.Collections.ArrayList();

        // Keeps entries 0 through the current index and drops anything after it. Example: index 2
        // and max 4, then typing keeps entries 0 to 2, adds the new one at 3, and sets max to 3,
        // so the old entries 3 and 4 can no longer be redone.
        for (int cnt = 0; cnt <= this.insideUndoRedoIndex; cnt++)
        {
            dataList.Add(this.insideUndoRedoArray[cnt]);
        }

        this.insideUndoRedoIndex++;

        // The snapshot is taken after the change, so each entry holds the text and selection that
        // exist right after an edit.
        UndoEntry getData = new UndoEntry();
        getData.SelectionLength = this.SelectionLength;
        getData.SelectionStart = this.SelectionStart;
        getData.Text = this.Text;
        dataList.Add(getData);
        this.insideUndoRedoArray = (UndoEntry[])dataList.ToArray(typeof(UndoEntry));
        this.insideUndoRedoMaxIndex = this.insideUndoRedoIndex;
    }
    #endregion

    #region "OnCreateControl"
    protected override void OnCreateControl()
    {
        if (this.DesignMode == true)
        {
            return;
        }

        // Applies the width held in insideTabLength once the native control exists, since a value
        // set before that point has no window to receive it; in design mode the method returns
        // before this.
        this.ApplyTabStops(this.insideTabLength * 4);

        base.OnCreateControl();
    }
    #endregion

    #region "検索・置換"
    /// <summary>
    /// 検索ダイアログを表示します。
    /// </summary>
    public void HideOptions()
    {
        // Passes false, which FindReplaceForm receives through SetReplaceMode.
        ShowFindReplaceDialog(false);
    }

    /// <summary>
    /// 置換ダイアログを表示します。
    /// </summary>
    public void ShowOptions()
    {
        ShowFindReplaceDialog(true);
    }
    #endregion

    #region "イベント通知"
    internal void RaiseChangedEvent()
    {
        // Runs the same code as choosing the external-open menu item, including its error handling
        // and cursor reset.
        this.insideLoadEncodingToolStripMenuItem_Click(this, new EventArgs());
    }

    internal void RaiseChanged()
    {
        // Runs every handler registered through AddChangedHandler, just as the reload menu item
        // does.
        insideReloadEncodingToolStripMenuItem_Click(this, new EventArgs());
    }
    #endregion

    #region "ShowFindReplaceDialog"
    /// <summary>
    /// 検索・置換ダイアログを表示
    /// </summary>
    /// <param name="switchoccur">置換モードで表示する場合は true</param>
    private void ShowFindReplaceDialog(bool switchoccur)
    {
        FindReplaceForm frm = new FindReplaceForm();

        frm.SetTargetTextBox(this);
        frm.SetReplaceMode(switchoccur);
        // Modal: control returns here only after the dialog is closed.
        frm.ShowDialog(this);
    }
    #endregion

    #region "SetTabLength"
    internal void ApplyTabStops(int wordsize)
    {
        IntPtr Handles = this.Handle;
        int wMsg = 203;
        int wParam = 1;
        int[] lParam = new int[1];
        lParam[0] = wordsize;

        // wParam 1 tells the control that the array holds a single entry, which is used as the
        // width for every tab stop.
        SendMessage(Handles, wMsg, wParam, lParam);
    }
    #endregion

    #region "baseMultiLineのプロパティ変更"
    /// <summary>
    /// 複数行の編集が可能かどうかを取得する。
    /// </summary>
    public bool GetMultiline()
    {
        return base.Multiline;
    }

    /// <summary>
    /// 複数行の編集設定。変更は行わない。
    /// </summary>
    /// <param name="value"></param>
    public void SetMultiline(bool value)
    {
        /*変更なし*/
    }
    #endregion

    #region "baseAcceptsTab"
    /// <summary>
    /// tabキーが押された時にコントロールがタブ文字を挿入するかどうかを取得する。
    /// </summary>
    public bool GetAcceptsTab()
    {
        return this.AcceptsTab;
    }

    /// <summary>
    /// tabキーの設定。変更は行わない。
    /// </summary>
    /// <param name="value"></param>
    public void SetAcceptsTab(bool value)
    {
        /*変更なし*/
    }
    #endregion

    #region "TabLengthのプロパティ変更"
    /// <summary>
    /// Static form of the instance method, for any control; reading control.Handle likewise creates
    /// its handle if needed.
    /// </summary>
    internal static void ApplyTabStops(Control control, int wordsize)
    {
        IntPtr Handles = control.Handle;
        int wMsg = 203;
        int wParam = 1;
        int[] lParam = new int[1];
        lParam[0] = wordsize;

        SendMessage(Handles, wMsg, wParam, lParam);
    }
    #endregion

    #region "ShortcutKeys対応"
    private void UndoTextBox_KeyDown(object sender, KeyEventArgs e)
    {
        // Selects the whole text whenever Ctrl is held with A, whatever other modifiers are down.
        if (e.Control && Keys.A == e.KeyCode)
        {
            this.SelectAll();
        }
    }
    #endregion

    #region "InsideLoadEncodingToolStripMenuItem_Click"
    /// <summary>
    /// 外部プログラムでファイルを開く処理
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void insideLoadEncodingToolStripMenuItem_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            string openCaption = EmbeddedStrings.LookupString(-896144457);
            string message = string.Empty;
            // With no program path set, the file is handed to TryStartProcess together with
            // openCaption.
            if (insideSaveFilePath.Length == 0)
            {
                AppUtilities.TryStartProcess(openCaption, insideFilePath);
            }
            else
            {
                // The target file must exist before any program path is used; if it is missing, a
                // warning is shown and nothing is started.
                if (!System.IO.File.Exists(insideFilePath))
                {
                    message = EmbeddedStrings.LookupString(-896144479);
                    AppUtilities.ShowWarning(this, message);
                    return;
                }
                // If the program is missing, the user may cancel or fall back to the same call
                // used when no program path is set.
                if (!System.IO.File.Exists(insideSaveFilePath))
                {
                    message = EmbeddedStrings.LookupString(-896144502);
                    if (DialogResult.Cancel == AppUtilities.ConfirmOkCancel(this, message))
                    {
                        return;
                    }
                    AppUtilities.TryStartProcess(openCaption, insideFilePath);
                }
                else
                {
                    AppUtilities.TryStartProcess(insideSaveFilePath, insideFilePath);
                }
            }
        }
        catch (Exception ex)
        {
            // Any exception from the checks or the process start is shown to the user instead of
            // propagating into the menu event.
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            // Runs even on the early returns above, so the wait cursor never stays on.
            this.Cursor = Cursors.Default;
        }
    }
    #endregion 

    #region "AddChangedHandler"
    /// <summary>
    /// デリゲートの追加。
    /// </summary>
    /// <param name="value"></param>
    internal void AddChangedHandler(EventHandler value)
    {
        // Lock-free add: combine with the current delegate and store only if the field still holds
        // that delegate; if another thread changed it in between, retry with the newer value.
        EventHandler handler = this.insideReloadDelegate;
        EventHandler eventHandler;
        do
        {
            eventHandler = handler;
            EventHandler handler2 = (EventHandler)System.Delegate.Combine(eventHandler, value);
            handler = System.Threading.Interlocked.CompareExchange(ref this.insideReloadDelegate, handler2, eventHandler);
        }
        while (handler != eventHandler);
    }
    #endregion

    #region "RemoveChangedHandler"
    /// <summary>
    /// リソース解放のためのデリゲート解放
    /// </summary>
    /// <param name="value"></param>
    internal void RemoveChangedHandler(EventHandler value)
    {
        // Same retry loop as AddChangedHandler, but with Delegate.Remove; when the last handler is
        // removed, the field becomes null.
        EventHandler handler = this.insideReloadDelegate;
        EventHandler eventHandler;
        do
        {
            eventHandler = handler;
            EventHandler handler2 = (EventHandler)System.Delegate.Remove(eventHandler, value);
            handler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.insideReloadDelegate, handler2, eventHandler);
        }
        while (handler != eventHandler);
    }
    #endregion

    #region "InsideReloadEncodingToolStripMenuItem_Click"
    /// <summary>
    /// 登録されたデリゲートを呼び出します。
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void insideReloadEncodingToolStripMenuItem_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            // With no handlers registered, the item only switches the cursor to wait and back.
            if (null != this.insideReloadDelegate)
            {
                this.insideReloadDelegate(sender, e);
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
    #endregion

    #region "新しいデリゲート用メソッド"
    /// <summary>
    /// エンコードを指定して開くメソッド
    /// </summary>
    internal void ReloadWithEncoding()
    {
        // Does nothing when there is no encoding or the file is missing. Otherwise the read text
        // goes through the Text setter, which raises TextChanged, so the reload becomes a new undo
        // entry.
        if (this.insideEncoding != null && System.IO.File.Exists(insideFilePath))
        {
            string fileData = System.IO.File.ReadAllText(insideFilePath, this.insideEncoding);
            this.Text = fileData;
        }
    }
    #endregion

    #region "InsideSelectedEncodingToolStripMenuItem_Click"
    /// <summary>
    /// エンコード一覧
    /// </summary>
    private void ToolStripMenuItemArray()
    {
        // Cleared first so that a repeated call does not duplicate items.
        this.insideSelectedEncodingToolStripMenuItem.DropDownItems.Clear();

        System.Text.Encoding Japanese = Encoding.GetEncoding(932);  //SJIS
        System.Text.Encoding EUC = Encoding.GetEncoding(51932);     //EUC
        System.Text.Encoding JIS = Encoding.GetEncoding(50220);     //ISO-2022-JP
        System.Text.Encoding UTF7 = System.Text.Encoding.UTF7;      //UTF-7
        System.Text.Encoding UTF8 = System.Text.Encoding.UTF8;      //UTF-8
        System.Text.Encoding Unicode = System.Text.Encoding.Unicode;    //Unicode
        System.Text.Encoding UTF32 = System.Text.Encoding.UTF32;    //UTF-32

        System.Collections.ArrayList firstEncodingArray = new System.Collections.ArrayList();
        firstEncodingArray.Add(Japanese);
        firstEncodingArray.Add(EUC);
        firstEncodingArray.Add(JIS);
        firstEncodingArray.Add(UTF7);
        firstEncodingArray.Add(UTF8);
        firstEncodingArray.Add(Unicode);
        firstEncodingArray.Add(UTF32);
        firstEncodingArray.TrimToSize();

        // The fixed encodings come first, each tagged with its Encoding object so the click
        // handler and the check mark can read it back.
        foreach (System.Text.Encoding enc in (System.Text.Encoding[])firstEncodingArray.ToArray(typeof(System.Text.Encoding)))
        {
            ToolStripMenuItem encodingItem = new ToolStripMenuItem();
            encodingItem.Text = enc.EncodingName;
            encodingItem.Tag = enc;
            encodingItem.Click += new EventHandler(this.insideToolMenuItemEncoding_Click);
            this.insideSelectedEncodingToolStripMenuItem.DropDownItems.Add(encodingItem);
        }

        ToolStripSeparator tlb_separator = new ToolStripSeparator();
        this.insideSelectedEncodingToolStripMenuItem.DropDownItems.Add(tlb_separator);

        ToolStripMenuItem otherEncodingsItem = new ToolStripMenuItem();
        otherEncodingsItem.Text = EmbeddedStrings.LookupString(-896145375);
        this.insideSelectedEncodingToolStripMenuItem.DropDownItems.Add(otherEncodingsItem);

        // Every encoding the system reports is listed under the extra item, except those already
        // in the first list.
        System.Text.EncodingInfo[] encArray = System.Text.Encoding.GetEncodings();
        foreach (System.Text.EncodingInfo enc in encArray)
        {
            string enc_Name = enc.Name;
            string display_name = enc.DisplayName;
            int code = enc.CodePage;
            System.Text.Encoding getEnc = Encoding.GetEncoding(code);

            // Contains uses Equals, so an encoding matching one in the first list is left out of
            // the submenu.
            if (firstEncodingArray.Contains(getEnc))
            {
                continue;
            }

            ToolStripMenuItem toolSubItem = new ToolStripMenuItem();
            toolSubItem.Text = display_name;
            toolSubItem.Tag = getEnc;
            toolSubItem.Click += new EventHandler(this.insideToolMenuItemEncoding_Click);
            otherEncodingsItem.DropDownItems.Add(toolSubItem);
                
        }

    }
    #endregion

    #region "ToolStripMenuItemEncoding_Click"
    /// <summary>
    /// エンコードを一時的に変更して文字を開く
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void insideToolMenuItemEncoding_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            // The cast assumes the sender is a menu item; this handler is attached only to items
            // built in ToolStripMenuItemArray.
            ToolStripMenuItem tsmiClick = (ToolStripMenuItem)sender;
            if (tsmiClick.Tag != null)
            {
                System.Text.Encoding openEncoding = (System.Text.Encoding)tsmiClick.Tag;
                // Stores the encoding and moves the check mark before rereading, so the mark
                // changes even if the file cannot be read.
                SetEncoding(openEncoding);

                ReloadWithEncoding();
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
    #endregion

    #region "ToolStripItemFormatCheck"
    /// <summary>
    /// 選択中のエンコードのメニューにチェックを付けます。
    /// </summary>
    private void ToolStripItemFormatCheck(ToolStripMenuItem toolMenuItem)
    {
        foreach (object item in toolMenuItem.DropDownItems)
        {
            Type getType = item.GetType();

            // The exact-type test skips separators and any other item kinds.
            if (typeof(ToolStripMenuItem) == getType)
            {
                ToolStripMenuItem addItem = (ToolStripMenuItem)item;
                if (addItem.Tag != null)
                {
                    System.Text.Encoding getEncoding = (System.Text.Encoding)addItem.Tag;
                    // Reference comparison: an item counts as selected only when its Tag is the
                    // very object passed to SetEncoding.
                    if ((object)this.insideEncoding == (object)getEncoding)
                    {
                        addItem.Checked = true;
                    }
                    else
                    {
                        addItem.Checked = false;
                    }
                }

                // Recurses into the extra submenu so that items there are checked or unchecked
                // too.
                if (0 < addItem.DropDownItems.Count)
                {
                    this.ToolStripItemFormatCheck(addItem);
                }
            }
        }
    }
    #endregion 

    #region "TextChanged"
    /// <summary>
    /// テキスト変更時に履歴を記録します。
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void UndoTextBox_TextChanged(object sender, EventArgs e)
    {
        // Every text change, including typing, pasting and ReloadWithEncoding, goes through here.
        this.SetRepeatDate();
    }
    #endregion 

    #region "ProcessCmdKey"
    /// <summary>
    /// 宣言されたメソッドをオーバーライドする。
    /// キーが押された時にUndoとRedoを実行するかの判断をする。
    /// </summary>
    /// <param name="msg">処理するメッセージ</param>
    /// <param name="keyData">メッセージを処理するキー</param>
    /// <returns>メッセージが内部で処理された場合は -> true、処理されない場合は -> false である</returns>
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
        // Only the Control bit and the key code are tested, so Ctrl+Shift+Z also runs Undo.
        if ((keyData & Keys.Control) == Keys.Control)
        {
            if ((keyData & Keys.KeyCode) == Keys.Z)
            {
                if (!(this.ReadOnly || !this.Enabled))
                {
                    this.Undo();
                }
                // True is returned even when read-only or disabled, so the key is consumed and
                // base processing of the key never runs.
                return true;
            }
            else if ((keyData & Keys.KeyCode) == Keys.Y)
            {
                if (!(this.ReadOnly || !this.Enabled))
                {
                    this.Redo();
                }
                return true;
            }
        }

        // All other keys, including Ctrl+A, continue to the base handling and then to KeyDown.
        return base.ProcessCmdKey(ref msg, keyData);
    }
    #endregion

    #endregion

    #region "子クラス"

    /// <summary>
    /// 繰り返し処理用のコードクラス
    /// </summary>
    private sealed class UndoEntry
    {
        /// <summary>
        /// Snapshot of one history step: the full text and the selection to restore with it.
        /// </summary>
        internal int SelectionLength;
        internal int SelectionStart;
        internal string Text;

        internal UndoEntry()
        {
            this.SelectionLength = 0;
            this.SelectionStart = 0;
            this.Text = string.Empty;
        }

        /// <summary>
        /// Argument order is length, start, text, unlike the field order a caller might expect.
        /// </summary>
        internal UndoEntry(int length, int selestart, string texts)
        {
            this.SelectionLength = length;
            this.SelectionStart = selestart;
            this.Text = texts;
        }
    }
    #endregion
}
