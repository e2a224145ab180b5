/*
 * Part of MainForm4 that runs five floating panels, free-standing rich-text notes and timer-driven
 * reminders. Panels are brought forward by briefly setting TopMost, and their bounds and
 * visibility are written to PanelTable by SavePanelState. Each note is bound to a PageTable row
 * and tracked in openWindows, ordered by most recent content change, or in dirtyWindows once
 * closed. SaveWindowStates writes both lists back to PageTable, and RestoreWindows rebuilds the
 * notes from it in saved order. The same class also builds the recent-notes menu, docks the form,
 * applies settings to many controls and, on each clock tick, shows a daily balloon and fires due
 * reminders.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;
using System.Data.OleDb;
using System.Data;
using System;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing;
using System.IO;
using System.Diagnostics.CodeAnalysis;

internal sealed partial class MainForm4 : DataBoundForm
{
    /// <summary>
    /// 付箋5のウィンドウを初期化します。
    /// </summary>
    private void CreateFifthPanel() {
        /// ウィンドウインスタンス
        this.actionGroupE = new FloatingPanelForm();
        /// ウィンドウ固有コントロール
        this.backgroundPanel = new ItemBrowser();
        /// 一覧の設定
        this.backgroundPanel.SetItemTable(this.ContentTable);
        // Binds the browser to ContentTable and then sets its mode key. The browser has no border,
        // so only the panel's own border color frames it.
        this.backgroundPanel.SetModeKey(EmbeddedStrings.LookupString(-896219568));
        this.backgroundPanel.BorderStyle = System.Windows.Forms.BorderStyle.None;
        /// 付箋の色を設定
        ThemeCatalog.ColorScheme scheme = ThemeCatalog.GetScheme(ColorTheme.Gray);
        // Colors come from the Gray scheme. The same base color goes to the panel form, its back
        // color and the browser, so the content area blends into the panel.
        this.actionGroupE.SetBorderColor(scheme.GetBorderColor());
        this.actionGroupE.SetBaseColor(scheme.GetBaseColor());
        this.actionGroupE.BackColor = scheme.GetBaseColor();
        this.backgroundPanel.BackColor = scheme.GetBaseColor();
        this.actionGroupE.Font = this.Font;
        // The browser becomes the panel's content only after its colors are set. Header text and
        // icon follow, and the icon is looked up by key in iconList.
        this.actionGroupE.SetContentControl(this.backgroundPanel);
        this.actionGroupE.SetHeaderText(EmbeddedStrings.LookupString(-896158850));
        this.actionGroupE.SetHeaderIcon(iconList.Images[EmbeddedStrings.LookupString(-896265357)]);
    }

    /// <summary>
    /// 付箋1を表示するイベントを実行します。
    /// </summary>
    private void HandleFirstPanelClick(object sender, System.EventArgs e)
    {
        // Each of the five click handlers wraps its Show call, so any exception is reported
        // through AppUtilities.ShowError with this form as owner instead of leaving the event.
        try {
            /// 付箋表示
            this.ShowFirstPanel();
        } catch (System.Exception ex) {
            AppUtilities.ShowError(this, ex);
        }
    }
    /// <summary>
    /// 付箋2を表示するイベントを実行します。
    /// </summary>
    private void HandleSecondPanelClick(object sender, System.EventArgs e)
    {
        // Same pattern as the first handler, applied to the second panel.
        try {
            /// 付箋表示
            this.ShowSecondPanel();
        } catch (System.Exception ex) {
            AppUtilities.ShowError(this, ex);
        }
    }
    /// <summary>
    /// 付箋3を表示するイベントを実行します。
    /// </summary>
    private void HandleThirdPanelClick(object sender, System.EventArgs e)
    {
        try {
            /// 付箋表示
            this.ShowThirdPanel();
        } catch (System.Exception ex) {
            AppUtilities.ShowError(this, ex);
        }
    }
    /// <summary>
    /// 付箋4を表示するイベントを実行します。
    /// </summary>
    private void HandleFourthPanelClick(object sender, System.EventArgs e)
    {
        try {
            /// 付箋表示
            this.ShowFourthPanel();
        } catch (System.Exception ex) {
            AppUtilities.ShowError(this, ex);
        }
    }
    /// <summary>
    /// 付箋5を表示するイベントを実行します。
    /// </summary>
    private void HandleFifthPanelClick(object sender, System.EventArgs e)
    {
        try {
            /// 付箋表示
            this.ShowFifthPanel();
        } catch (System.Exception ex) {
            AppUtilities.ShowError(this, ex);
        }
    }

    /// <summary>
    /// 付箋4の内容を印刷するイベントを実行します。
    /// </summary>
    private void PrintReport(object sender, System.EventArgs e)
    {
        try {
            // The wait cursor is set before any work and restored in finally, so it returns to
            // default even when building the options or the dialog throws.
            this.Cursor = Cursors.WaitCursor;
            /// 見出し
            string caption = this.actionGroupD.GetHeaderText();
            /// タイトル
            string title = this.navigator.Text;
            /// 印刷設定を生成して印刷
            using (PrintOptions options = new PrintOptions()) {
                // The caption is the fourth panel's header text and the title is the navigator
                // text. The header font is 9 point regular with GDI character set 128, and its
                // family name comes from the string table.
                options.SetHeaderFont(new System.Drawing.Font(EmbeddedStrings.LookupString(-896220833), 9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)128));
                options.SetHeader(title);
                options.SetCaption(caption);
                options.SetFooter(EmbeddedStrings.LookupString(-896246962));
                options.SetAlignment(PrintAlignment.Center);
                // All five paddings take the same ThemeCatalog.DefaultOpacity value, and all four
                // margins take the same ThemeCatalog.DefaultTimeout value, so the page is framed
                // evenly.
                options.SetTopPadding(ThemeCatalog.DefaultOpacity);
                options.SetRightPadding(ThemeCatalog.DefaultOpacity);
                options.SetFooterPadding(ThemeCatalog.DefaultOpacity);
                options.SetBottomPadding(ThemeCatalog.DefaultOpacity);
                options.SetLeftPadding(ThemeCatalog.DefaultOpacity);
                options.SetMargins(new System.Drawing.Printing.Margins(ThemeCatalog.DefaultTimeout, ThemeCatalog.DefaultTimeout, ThemeCatalog.DefaultTimeout, ThemeCatalog.DefaultTimeout));
                // The dialog runs inside the using block, so the options object is disposed only
                // after the dialog returns.
                options.ShowPrintDialog(this);
            }
        } catch (System.Exception ex) {
            AppUtilities.ShowError(this, ex);
        } finally {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// 付箋1を表示します。
    /// </summary>
    private void ShowFirstPanel()
    {
        // An already visible panel is only selected, while a hidden one is shown. Only this first
        // panel reloads its reminders through reminderLoader before showing, so it opens with
        // current data.
        if (this.actionGroupA.Visible) {
            this.actionGroupA.Select();
        } else {
            this.reminderLoader.ReloadAll();
            this.actionGroupA.Show();
        }
        // Setting TopMost, repainting and pumping messages with DoEvents lifts the panel above
        // other windows. Clearing TopMost afterwards leaves it in front without pinning it there.
        // The other Show methods repeat this sequence.
        this.actionGroupA.TopMost = true;
        this.actionGroupA.Refresh();
        System.Windows.Forms.Application.DoEvents();
        this.actionGroupA.TopMost = false;
    }

    /// <summary>
    /// 付箋2を表示します。
    /// </summary>
    private void ShowSecondPanel()
    {
        // Same select-or-show step as the first panel, but with no reload.
        if (this.actionGroupB.Visible) {
            this.actionGroupB.Select();
        } else {
            this.actionGroupB.Show();
        }
        this.actionGroupB.TopMost = true;
        this.actionGroupB.Refresh();
        System.Windows.Forms.Application.DoEvents();
        this.actionGroupB.TopMost = false;
    }

    /// <summary>
    /// 付箋3を表示します。
    /// </summary>
    private void ShowThirdPanel()
    {
        if (this.actionGroupC.Visible) {
            this.actionGroupC.Select();
        } else {
            this.actionGroupC.Show();
        }
        this.actionGroupC.TopMost = true;
        this.actionGroupC.Refresh();
        System.Windows.Forms.Application.DoEvents();
        this.actionGroupC.TopMost = false;
    }

    /// <summary>
    /// 付箋4を表示します。
    /// </summary>
    private void ShowFourthPanel()
    {
        if (this.actionGroupD.Visible) {
            this.actionGroupD.Select();
        } else {
            this.actionGroupD.Show();
        }
        this.actionGroupD.TopMost = true;
        this.actionGroupD.Refresh();
        System.Windows.Forms.Application.DoEvents();
        this.actionGroupD.TopMost = false;
    }

    /// <summary>
    /// 付箋5を表示します。
    /// </summary>
    private void ShowFifthPanel()
    {
        if (this.actionGroupE.Visible) {
            this.actionGroupE.Select();
        } else {
            this.actionGroupE.Show();
        }
        this.actionGroupE.TopMost = true;
        this.actionGroupE.Refresh();
        System.Windows.Forms.Application.DoEvents();
        this.actionGroupE.TopMost = false;
    }

    /// <summary>
    /// 付箋IDを指定して、現在の付箋状態を設定テーブルに記録します。
    /// </summary>
    /// <param name="panel">付箋ID</param>
    /// <returns>True:正常</returns>
    private bool SavePanelState(PanelId panel) {
        FloatingPanelForm form = null;
        string key = string.Empty;
        // Each case creates its panel on first use, so its current bounds can be read. It also
        // picks the ThemeCatalog key that identifies the panel's row in PanelTable.
        switch (panel) {
        case PanelId.First:
            if (this.actionGroupA == null) {
                this.CreateFirstPanel();
            }
            form = this.actionGroupA;
            key = ThemeCatalog.BannerText;
            break;
        case PanelId.Second:
            if (this.actionGroupB == null) {
                this.CreateSecondPanel();
            }
            form = this.actionGroupB;
            key = ThemeCatalog.BannerLabel;
            break;
        case PanelId.Third:
            if (this.actionGroupC == null) {
                this.CreateThirdPanel();
            }
            form = this.actionGroupC;
            key = ThemeCatalog.BannerHint;
            break;
        case PanelId.Fourth:
            if (this.actionGroupD == null) {
                this.CreateFourthPanel();
            }
            form = this.actionGroupD;
            key = ThemeCatalog.BannerCaption;
            break;
        case PanelId.Fifth:
            if (this.actionGroupE == null) {
                this.CreateFifthPanel();
            }
            form = this.actionGroupE;
            key = ThemeCatalog.BannerFooter;
            break;
        default:
            break;
        }
        // The key is wrapped between two fixed strings to form a Select filter. Only the first
        // matching row is updated, and when none matches the method returns false and leaves the
        // table unchanged.
        string filter = EmbeddedStrings.LookupString(-896217905) + key + EmbeddedStrings.LookupString(-896207295);
        System.Data.DataRow[] rows = this.PanelTable.Select(filter);
        if(rows.Length == 0){
            return false;
        }
        System.Data.DataRow row = rows[0];
        // Bounds and visibility are read straight from the form, so a panel created just now
        // records its initial bounds.
        row[EmbeddedStrings.LookupString(-896257860)] = form.Left;
        row[EmbeddedStrings.LookupString(-896257879)] = form.Top;
        row[EmbeddedStrings.LookupString(-896257897)] = form.Width;
        row[EmbeddedStrings.LookupString(-896237570)] = form.Height;
        row[EmbeddedStrings.LookupString(-896259417)] = form.Visible;
        // Only the fourth panel stores the navigator text. Every other panel writes an empty
        // string, replacing whatever the column held.
        string text = string.Empty;
        if (PanelId.Fourth == panel) {
            text = this.navigator.Text;
        }
        row[EmbeddedStrings.LookupString(-896259439)] = text;
        return true;
    }

    /// <summary>
    /// 付箋2に項目を追加して表示します。
    /// </summary>
    internal void AddNote(string key, string category, string text)
    {
        // The item goes into itemSetA with empty values for the second and last fields. The second
        // panel is then brought forward so the new item is seen.
        this.itemSetA.AddItem(key, string.Empty, category, text, string.Empty);
        this.ShowSecondPanel();
    }

    /// <summary>
    /// 付箋3に項目を追加して表示します。
    /// </summary>
    internal void AddTask(string key, string title, string category, string text)
    {
        // Unlike AddNote, the title fills the second field and only the last stays empty. The
        // third panel is then brought forward.
        this.itemSetB.AddItem(key, title, category, text, string.Empty);
        this.ShowThirdPanel();
    }


    /// <summary>
    /// デスクトップに新規付箋を表示します。
    /// </summary>
    private void HandleNewWindowClick(object sender, System.EventArgs e)
    {
        // The two window handlers differ only in the flag passed to OpenWindow: false here, and
        // true in HandleOpenWindowClick so that note pastes on load.
        try {
            this.Cursor = Cursors.WaitCursor;
            /// 新規付箋表示
            this.OpenWindow(false);
        } catch (System.Exception ex) {
            AppUtilities.ShowError(this, ex);
        } finally {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// デスクトップに新規付箋を表示します。
    /// </summary>
    private void HandleOpenWindowClick(object sender, System.EventArgs e)
    {
        try {
            this.Cursor = Cursors.WaitCursor;
            /// 新規付箋表示
            this.OpenWindow(true);
        } catch (System.Exception ex) {
            AppUtilities.ShowError(this, ex);
        } finally {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// 付箋を表示します。
    /// </summary>
    /// <param name="pasteOnLoad">Trueの場合は表示時に貼り付ける</param>
    internal void OpenWindow(bool pasteOnLoad)
    {
        // Word wrap comes from SettingsColumn35 and defaults to false.
        bool wordWrap = this.GetBool(SettingsSchema.SettingsColumn35, false);
        /// 付箋テーブルに新規付箋の設定を追加
        System.Data.DataRow row = this.PageTable.NewRow();
        /// 付箋コード
        string code = AppUtilities.GetNextValue(this.PageTable, EmbeddedStrings.LookupString(-896206526));
        // The code column gets the next value from AppUtilities.GetNextValue over PageTable. The
        // new row is not yet in the table when its code is computed.
        row[EmbeddedStrings.LookupString(-896206526)] = code;
        RichNoteForm note = new RichNoteForm();
        note.SetViewOptions(this);
        /// イベントを設定
        note.AddContentChangedHandler(new System.EventHandler(this.OnWindowActivated));
        // The note reports content changes to OnWindowActivated and hide requests to
        // OnWindowClosing, which keep openWindows and dirtyWindows current.
        note.AddHideRequestedHandler(new System.EventHandler(this.OnWindowClosing));
        int width;
        int height;
        System.Drawing.Size size = note.Size;
        width = size.Width;
        height = note.Size.Height;
        // The note keeps its default size and is centered by AppUtilities.CenterScreenPoint. These
        // bounds are copied into the row, so a note that has never been saved still has geometry.
        System.Drawing.Point location = AppUtilities.CenterScreenPoint(width, height);
        note.Location = location;
        int left;
        int top;
        left = location.X;
        top = location.Y;
        row[EmbeddedStrings.LookupString(-896257860)] = left;
        row[EmbeddedStrings.LookupString(-896257879)] = top;
        row[EmbeddedStrings.LookupString(-896257897)] = width;
        row[EmbeddedStrings.LookupString(-896237570)] = height;
        // The row is bound to the note before it is added to PageTable, so SaveWindowStates later
        // writes through note.GetDataRow into this same row.
        note.SetDataRow(row);
        /// 付箋テーブルに新規付箋の設定を追加
        this.PageTable.Rows.Add(row);
        // New notes start yellow with an empty title. The order column is not set here; it gets
        // its value the next time SaveWindowStates runs.
        note.SetColorTheme(ColorTheme.Yellow);
        note.SetDocumentTitle(string.Empty);
        note.SetPasteOnLoad(pasteOnLoad);
        note.SetWordWrap(wordWrap);
        // Adding to openWindows last puts the note at the end of the order list, the same place
        // OnWindowActivated moves a changed note.
        this.openWindows.Add(note);
        note.Show();
    }

    /// <summary>
    /// 保存された付箋を復元します。
    /// </summary>
    private void RestoreWindows() {
        /// 付箋ウィンドウの一覧を継続使用
        if (this.openWindows != null) {
            // Each existing note has its closing-suppressed flag set before it is closed. A
            // failure on one note is ignored so the others still close.
            for (int index = 0; index < this.openWindows.Count; index++) {
                try {
                    RichNoteForm openNote = (RichNoteForm)this.openWindows[index];
                    openNote.SetClosingSuppressed(true);
                    openNote.Close();
                } catch {
                }
            }
            // Both lists are emptied and trimmed when they exist, or created on the first call, so
            // later code can use them without null checks.
            this.openWindows.Clear();
            this.openWindows.TrimToSize();
        } else {
            this.openWindows = new System.Collections.ArrayList();
        }
        /// 削除予定リストのクリア
        if (this.dirtyWindows != null) {
            this.dirtyWindows.Clear();
            this.dirtyWindows.TrimToSize();
        } else {
            this.dirtyWindows = new System.Collections.ArrayList();
        }
        bool wordWrap = this.GetBool(SettingsSchema.SettingsColumn35, false);
        // Rows are taken sorted by the order column, which SaveWindowStates fills from each note's
        // position in openWindows.
        System.Data.DataRow[] rows = this.PageTable.Select(string.Empty, EmbeddedStrings.LookupString(-896206356));
        for (int rowIndex = 0; rowIndex < rows.Length; rowIndex++) {
            System.Data.DataRow row = rows[rowIndex];
            // The order column is renumbered in sorted order, so stored values such as 0, 3 and 7
            // become 0, 1 and 2.
            row[EmbeddedStrings.LookupString(-896206356)] = rowIndex;
            RichNoteForm note = new RichNoteForm();
            note.SetViewOptions(this);
            /// イベントを設定
            note.AddContentChangedHandler(new System.EventHandler(this.OnWindowActivated));
            note.AddHideRequestedHandler(new System.EventHandler(this.OnWindowClosing));
            // The note's default size and a centered location are fallbacks for any bound the row
            // lacks.
            int width = note.Width;
            int height = note.Height;
            System.Drawing.Point location = AppUtilities.CenterScreenPoint(width, height);
            int left;
            int top;
            left = location.X;
            top = location.Y;
            // A stored theme that cannot be converted to an int leaves the note White.
            ColorTheme theme = ColorTheme.White;
            try {
                theme = (ColorTheme)System.Convert.ToInt32(row[EmbeddedStrings.LookupString(-896260655)]);
            } catch {
            }
            note.SetColorTheme(theme);
            string rtf = row[EmbeddedStrings.LookupString(-896260636)].ToString();
            string title = row[EmbeddedStrings.LookupString(-896237591)].ToString();
            string path = row[EmbeddedStrings.LookupString(-896230962)].ToString();
            note.SetDocumentTitle(title);
            note.SetRtf(rtf);
            note.SetSourcePath(path);
            // Each bound converts on its own, so one null or malformed value falls back alone. For
            // example, a row with a null left but a valid top, width and height keeps only the
            // centered X.
            try {
                left = System.Convert.ToInt32(row[EmbeddedStrings.LookupString(-896257860)]);
            } catch {
            }
            try {
                top = System.Convert.ToInt32(row[EmbeddedStrings.LookupString(-896257879)]);
            } catch {
            }
            try {
                width = System.Convert.ToInt32(row[EmbeddedStrings.LookupString(-896257897)]);
            } catch {
            }
            try {
                height = System.Convert.ToInt32(row[EmbeddedStrings.LookupString(-896237570)]);
            } catch {
            }
            note.Left = left;
            note.Top = top;
            note.Width = width;
            note.Height = height;
            // The row is bound after its fields are read, so the note writes back into the same
            // PageTable row.
            note.SetDataRow(row);
            note.SetWordWrap(wordWrap);
            this.openWindows.Add(note);
            note.Show();
            // DoEvents after each Show lets every note paint before the next one is built.
            System.Windows.Forms.Application.DoEvents();
        }
    }

    /// <summary>
    /// 表示中の付箋を前面に表示します。
    /// </summary>
    private void BringWindowsToFront() {
        // Hidden notes are skipped, and each visible one gets the same TopMost sequence as the
        // panels. A failing cast or call on one entry is swallowed so the loop goes on.
        for (int index = 0; index < this.openWindows.Count; index++) {
            try {
                RichNoteForm note = (RichNoteForm)this.openWindows[index];
                if (note.Visible) {
                    note.Select();
                    note.TopMost = true;
                    note.Focus();
                    note.Refresh();
                    System.Windows.Forms.Application.DoEvents();
                    note.TopMost = false;
                }
            } catch {
            }
        }
    }

    /// <summary>
    /// 付箋の変更時に一覧の順序を更新します。
    /// </summary>
    private void OnWindowActivated(object sender, System.EventArgs e)
    {
        try {
            this.Cursor = Cursors.WaitCursor;
            // This handler is registered through AddContentChangedHandler, so a change in any note
            // moves it to the end of openWindows. That position becomes the note's saved order
            // column.
            RichNoteForm note = (RichNoteForm)sender;
            /// 付箋ウィンドウの一覧のリストの中で最も後ろに持ってくる
            if (this.openWindows.Contains(note)) {
                this.openWindows.Remove(note);
            }
            this.openWindows.Add(note);
            this.openWindows.TrimToSize();
        } catch (System.Exception ex) {
            AppUtilities.ShowError(this, ex);
        } finally {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// 付箋が閉じられるイベントです。
    /// </summary>
    private void OnWindowClosing(object sender, System.EventArgs e)
    {
        try {
            this.Cursor = Cursors.WaitCursor;
            // Dropping the note from openWindows stops SaveWindowStates from saving it as open.
            // Listing it once in dirtyWindows makes SaveWindowStates remove its PageTable row.
            RichNoteForm note = (RichNoteForm)sender;
            /// 閉じる付箋を一覧再配置時に除外
            if (this.openWindows.Contains(note)) {
                this.openWindows.Remove(note);
                this.openWindows.TrimToSize();
            }
            /// 削除対象リストに加える
            if (!this.dirtyWindows.Contains(note)) {
                this.dirtyWindows.Add(note);
            }
            /// テキストをファイル出力
            bool export = this.GetBool(SettingsSchema.SettingsColumn36, false);
            string folder = this.GetString(SettingsSchema.SettingsColumn37, string.Empty);
            // When the folder is missing and cannot be created, the folder from
            // AppUtilities.GetDocumentsSubfolder is used instead. This includes the empty default,
            // which Directory.CreateDirectory rejects.
            if (!System.IO.Directory.Exists(folder)) {
                try {
                    System.IO.Directory.CreateDirectory(folder);
                } catch {
                    folder = AppUtilities.GetDocumentsSubfolder();
                }
            }
            // A fixed separator string is appended when the folder does not already end with it,
            // so the file name can be joined on directly.
            if (!folder.EndsWith(EmbeddedStrings.LookupString(-896205193))) {
                folder += EmbeddedStrings.LookupString(-896205193);
            }
            string fileName = string.Empty;
            if (export) {
                string title = note.GetDocumentTitle();
                string rtf = note.GetRtf();
                char[] invalidChars;
                // Every character AppUtilities reports as invalid in a file name is replaced in
                // the title by the same string that separates title and timestamp.
                if (AppUtilities.FindInvalidFileNameChars(title, out invalidChars)) {
                    foreach (char invalidChar in invalidChars) {
                        title = title.Replace(invalidChar.ToString(), EmbeddedStrings.LookupString(-896166885));
                    }
                }
                // The name is the title, a separator, the current time in a fixed format and an
                // extension. The loop builds a new name from the clock until no file with that
                // name exists.
                while (true) {
                    System.DateTime now = System.DateTime.Now;
                    string stamp = now.ToString(EmbeddedStrings.LookupString(-896166909));
                    fileName = folder + title + EmbeddedStrings.LookupString(-896166885) + stamp + EmbeddedStrings.LookupString(-896166666);
                    if (!System.IO.File.Exists(fileName)) {
                        break;
                    }
                }
                try {
                    // The RTF text is written with code page 932 (Shift_JIS). A write failure
                    // shows an information message and does not stop the closing handler.
                    System.IO.File.WriteAllText(fileName, rtf, System.Text.Encoding.GetEncoding(932));
                } catch {
                    AppUtilities.ShowInfo(EmbeddedStrings.LookupString(-896166685));
                }
            }
        } catch (System.Exception ex) {
            AppUtilities.ShowError(this, ex);
        } finally {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// 付箋の状態を付箋テーブルに保存します。
    /// </summary>
    private bool SaveWindowStates() {
        // Closed notes are handled first: each row still attached to a table is removed from
        // PageTable, and a removal failure is ignored. dirtyWindows is not cleared here;
        // RestoreWindows does that.
        for (int index = 0; index < this.dirtyWindows.Count; index++) {
            RichNoteForm note = (RichNoteForm)this.dirtyWindows[index];
            System.Data.DataRow row = note.GetDataRow();
            if (System.Data.DataRowState.Detached != row.RowState) {
                try {
                    string code = row[EmbeddedStrings.LookupString(-896206526)].ToString();
                    this.PageTable.Rows.Remove(row);
                } catch {
                }
            }
        }
        // Each open note then writes its bounds, theme, text, title and path into its own row,
        // with its index in openWindows as the order column. The note changed most recently gets
        // the highest index and is restored last.
        for (int index = 0; index < this.openWindows.Count; index++) {
            RichNoteForm note = (RichNoteForm)this.openWindows[index];
            System.Data.DataRow row = note.GetDataRow();
            string code = row[EmbeddedStrings.LookupString(-896206526)].ToString();
            System.Data.DataRow target = row;
            target[EmbeddedStrings.LookupString(-896257860)] = note.Left;
            target[EmbeddedStrings.LookupString(-896257879)] = note.Top;
            target[EmbeddedStrings.LookupString(-896257897)] = note.Width;
            target[EmbeddedStrings.LookupString(-896237570)] = note.Height;
            target[EmbeddedStrings.LookupString(-896260655)] = (int)note.GetColorTheme();
            target[EmbeddedStrings.LookupString(-896206356)] = index;
            target[EmbeddedStrings.LookupString(-896260636)] = note.GetRtf();
            target[EmbeddedStrings.LookupString(-896237591)] = note.GetDocumentTitle();
            target[EmbeddedStrings.LookupString(-896230962)] = note.GetSourcePath();
        }
        // Returns true on every path that does not throw.
        return true;
    }

    /// <summary>
    /// 付箋一覧メニューを開く前に再作成します。
    /// </summary>
    private void RecentMenuDropDownOpening(object sender, System.EventArgs e)
    {
        try {
            // The menu is rebuilt each time it opens, so it reflects notes opened, closed or
            // renamed since the last time.
            this.RebuildRecentMenu();
        } catch (System.Exception ex) {
            AppUtilities.ShowError(this, ex);
        }
    }

    /// <summary>
    /// 付箋一覧メニューを再作成します。
    /// </summary>
    private void RebuildRecentMenu() {
        // The two fixed items are re-added first. With no window list or an empty one, the menu
        // ends there without the separator.
        this.recentMenu.DropDownItems.Clear();
        this.recentMenu.DropDownItems.Add(this.newItem);
        this.recentMenu.DropDownItems.Add(this.manageItem);
        /// 付箋一覧
        if (this.GetWindowList() == null) {
            return;
        }
        if (0 == this.GetWindowList().Count) {
            return;
        }
        this.recentMenu.DropDownItems.Add(this.menuSeparator);
        // One IconSetComponent supplies the theme-colored image for every item built in this pass.
        IconSetComponent icons = new IconSetComponent();
        int untitledCount = 0;
        // The list is walked from last to first, so the last entry appears at the top of the menu.
        for (int index = this.GetWindowList().Count - 1; 0 <= index; index--) {
            RichNoteForm note = (RichNoteForm)this.GetWindowList()[index];
            string text = string.Empty;
            string title = note.GetDocumentTitle().Trim();
            string body = note.GetPlainText().Trim();
            string path = note.GetSourcePath().Trim();
            ColorTheme theme = note.GetColorTheme();
            // The label is the trimmed title. With no title it becomes the first line of the
            // trimmed plain text, after one fixed string and every carriage return are turned into
            // line feeds before splitting.
            if (0 == title.Length) {
                if (0 < body.Length) {
                    string[] lines;
                    /// 必要に応じて改行文字を統一しておく
                    body = body.Replace(EmbeddedStrings.LookupString(-896212899), EmbeddedStrings.LookupString(-896217785));
                    body = body.Replace('\r', '\n');
                    lines = body.Split(new char[] { '\n' });
                    if (0 < lines.Length) {
                        string firstLine = lines[0];
                        /// 常に先頭行の文字を表示する
                        body = firstLine;
                    }
                    text = body;
                }
            } else {
                text = title;
            }
            // A note with neither title nor text gets a fixed label plus a running count, so the
            // first such note shows 1 and the second shows 2.
            if (0 == text.Length) {
                untitledCount++;
                /// 表示する文字が１文字もないので通し番号を表示
                text = EmbeddedStrings.LookupString(-896266471) + untitledCount.ToString();
            }
            // Labels longer than 20 characters are cut to 20 and a fixed suffix is appended. A
            // 25-character title shows its first 20 characters plus the suffix, while one of
            // exactly 20 is kept whole.
            int maxLength = 20;
            /// 文字数が多すぎる場合は省略する
            if (maxLength < text.Length) {
                text = text.Substring(0, maxLength) + EmbeddedStrings.LookupString(-896242994);
            }
            /// 付箋一覧
            ToolStripItem item = this.recentMenu.DropDownItems.Add(text);
            /// 付箋の色に対応するアイコンを表示する
            ToolStripMenuItem menuItem = (ToolStripMenuItem)item;
            // The note itself is stored in Tag so OnRecentItemClick can activate it.
            menuItem.Image = icons.GetThemeImage(theme);
            menuItem.Tag = note;
            /// サブメニューを追加する場合
            if (0 < path.Length) {
                menuItem.DoubleClickEnabled = true;
                menuItem.DoubleClick += this.OnRecentItemClick;
                string shortPath = path;
                /// サブメニュー用の文字数はやや多めで設定する
                if (256 < shortPath.Length) {
                    shortPath = shortPath.Substring(0, 256) + EmbeddedStrings.LookupString(-896242994);
                }
                string linkText = EmbeddedStrings.LookupString(-896266425) + shortPath + EmbeddedStrings.LookupString(-896266444);
                ToolStripItem linkItem = menuItem.DropDownItems.Add(linkText);
                linkItem.Image = icons.GetQuinaryImage();
                linkItem.Tag = path;
                linkItem.Click += this.OnRecentLinkClick;
            } else {
                menuItem.Click += this.OnRecentItemClick;
            }
        }
    }

    /// <summary>
    /// 疑似付箋メモをアクティブにします。
    /// </summary>
    /// <param name="sender">送信元</param>
    /// <param name="e">イベント情報</param>
    private void OnRecentItemClick(object sender, System.EventArgs e) {
        try {
            ToolStripItem item = (ToolStripItem)sender;
            // Only a visible note is activated and flashed. A hidden note, or any failure such as
            // a Tag of another type, is silently ignored.
            if (null != item.Tag) {
                RichNoteForm note = (RichNoteForm)item.Tag;
                /// 付箋の現在の表示状態を取得
                if (note.Visible) {
                    note.ActivateAndFlash();
                    System.Windows.Forms.Application.DoEvents();
                }
            }
        } catch {
        }
    }

    /// <summary>
    /// サブメニューのパスを開きます。
    /// </summary>
    /// <param name="sender">送信元</param>
    /// <param name="e">イベント情報</param>
    private void OnRecentLinkClick(object sender, System.EventArgs e) {
        try {
            ToolStripItem item = (ToolStripItem)sender;
            if (null != item.Tag) {
                // The Tag text is passed to AppUtilities.TryOpenPath. A null Tag does nothing, and
                // exceptions are swallowed.
                string path = item.Tag.ToString();
                AppUtilities.TryOpenPath(path);
            }
        } catch {
        }
    }

    /// <summary>
    /// すべての付箋を表示します。
    /// </summary>
    private void HandleRefreshClick(object sender, System.EventArgs e)
    {
        // Passes false, so all five panels are shown, hidden ones included.
        try {
            this.Cursor = Cursors.WaitCursor;
            /// 付箋表示
            this.RefreshPanels(false);
        } catch (System.Exception ex) {
            AppUtilities.ShowError(this, ex);
        } finally {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// 付箋を前面に表示します。
    /// </summary>
    /// <param name="visibleOnly">Trueの場合は表示中の付箋のみ</param>
    private void RefreshPanels(bool visibleOnly) {
        // With visibleOnly set, hidden panels stay hidden and only visible ones are raised.
        // Otherwise every panel is shown, in order.
        if (visibleOnly) {
            if (this.actionGroupA.Visible) {
                this.ShowFirstPanel();
            }
            if (this.actionGroupB.Visible) {
                this.ShowSecondPanel();
            }
            if (this.actionGroupC.Visible) {
                this.ShowThirdPanel();
            }
            if (this.actionGroupD.Visible) {
                this.ShowFourthPanel();
            }
            if (this.actionGroupE.Visible) {
                this.ShowFifthPanel();
            }
        } else {
            this.ShowFirstPanel();
            this.ShowSecondPanel();
            this.ShowThirdPanel();
            this.ShowFourthPanel();
            this.ShowFifthPanel();
        }
        // Notes are raised after the panels, so they end up in front of them.
        this.BringWindowsToFront();
    }

    /// <summary>
    /// ウィンドウメニューの表示位置を実行します。
    /// The five items follow the order of ApplyDockPosition's cases: left, right, top, bottom, full.
    /// </summary>
    private void DockMenuClick(object sender, System.EventArgs e)
    {
        try {
            // Each of the five menu items maps to one edge. A sender matching none of them leaves
            // the form unchanged.
            if (sender == this.historyMenuR) {
                this.ApplyDockPosition(DockEdge.Left);
            } else if (sender == this.historyMenuS) {
                this.ApplyDockPosition(DockEdge.Right);
            } else if (sender == this.historyMenuT) {
                this.ApplyDockPosition(DockEdge.Top);
            } else if (sender == this.historyMenuU) {
                this.ApplyDockPosition(DockEdge.Bottom);
            } else if (sender == this.historyMenuV) {
                this.ApplyDockPosition(DockEdge.Fill);
            }
        } catch (System.Exception ex) {
            AppUtilities.ShowError(this, ex);
        }
    }

    /// <summary>
    /// 常に手前に表示を切り替えます。ツールウィンドウも合わせます。
    /// </summary>
    private void TopMostMenuClick(object sender, System.EventArgs e)
    {
        // The form's own flag is flipped first, so SyncTopMost and UpdateTopMostCheck run with the
        // new value already in place.
        this.TopMost = !this.TopMost;
        this.SyncTopMost();
        this.UpdateTopMostCheck();
    }

    /// <summary>
    /// ビューアの常に手前に表示を切り替えます。
    /// </summary>
    private void ViewerTopMostMenuClick(object sender, System.EventArgs e)
    {
        // Flips only chartPanel's flag, independently of the main form's, then calls
        // UpdateViewerTopMostCheck.
        this.chartPanel.TopMost = !this.chartPanel.TopMost;
        this.UpdateViewerTopMostCheck();
    }

    /// <summary>
    /// フォームの表示位置を変更します。
    /// </summary>
    /// <param name="edge">表示位置</param>
    private void ApplyDockPosition(DockEdge edge) {
        // Works within the primary screen's working area. Halves are truncated to int, so a 1365
        // by 768 area gives a half width of 682 and a half height of 384.
        System.Drawing.Rectangle area = Screen.PrimaryScreen.WorkingArea;
        int width = area.Width;
        int height = area.Height;
        int halfWidth = (int)((double)width / 2);
        int halfHeight = (int)((double)height / 2);
        // The defaults are origin 0,0 and the full area, which the Fill case and any unlisted edge
        // keep.
        System.Drawing.Point location = new System.Drawing.Point(0, 0);
        System.Drawing.Size size = new System.Drawing.Size(width, height);
        switch (edge) {
        case DockEdge.Left:
            /// 左半分
            size = new System.Drawing.Size(halfWidth, height);
            break;
        case DockEdge.Right:
            /// 右半分
            location = new System.Drawing.Point(halfWidth, 0);
            size = new System.Drawing.Size(halfWidth, height);
            break;
        case DockEdge.Top:
            /// 上半分
            size = new System.Drawing.Size(width, halfHeight);
            break;
        case DockEdge.Bottom:
            /// 下半分
            location = new System.Drawing.Point(0, halfHeight);
            size = new System.Drawing.Size(width, halfHeight);
            break;
        case DockEdge.Fill:
            /// 全画面
            break;
        default:
            break;
        }
        this.Location = location;
        this.Size = size;
    }

    /// <summary>
    /// 設定をコントロールに反映します。
    /// </summary>
    private void ApplySettings() {
        /// 動作設定を一括変更する
        EntryOptions options = this.ReadSettings();
        // Every value is read from one ReadSettings result before any control changes. Each option
        // property feeds the local named after its target; for example, Author becomes the grid
        // tab's text and HideSelection decides whether the chart tab is shown.
        string firstTabText = options.Title;
        string secondTabText = options.Description;
        string gridTabText = options.Author;
        string chartTabText = options.Version;
        string fifthTabText = options.Website;
        string logTabText = options.Email;
        string historyTabText = options.Copyright;
        bool showFirstTab = options.ShowGridLines;
        bool showSecondTab = options.AllowSorting;
        bool showGridTab = options.AllowResize;
        bool showChartTab = options.HideSelection;
        bool showFifthTab = options.MultiSelect;
        bool showLogTab = options.FullRowSelect;
        bool showHistoryTab = options.ShowTooltips;
        bool showHidden = options.ShowIcons;
        string backupPath = options.IconKey;
        bool allowSort = options.IsEnabled;
        bool detailsEnabled = options.IsVisible;
        bool showGrid = options.IsBold;
        int todayWidth = options.Width;
        int todayHeight = options.Height;
        System.Drawing.Color headerColor = options.PrimaryColor;
        System.Drawing.Color headerTextColor = options.AccentColor;
        System.Drawing.Color calendarPrimaryColor = options.BackgroundColor;
        System.Drawing.Color calendarSecondaryColor = options.ForegroundColor;
        System.Drawing.Color calendarAccentColor = options.BorderColor;
        System.Drawing.Color calendarHighlightColor = options.SelectionColor;
        System.Drawing.Color chartBackColor = options.HoverColor;
        System.Drawing.Color chartAreaColor = options.DisabledColor;
        bool editorWordWrap = options.IsLocked;
        DisplayColor displayColor = options.Font;
        bool noteWordWrap = options.IsDefault;
        /// 各設定を反映する
        this.firstTab.Text = firstTabText;
        this.secondTab.Text = secondTabText;
        this.gridTab.Text = gridTabText;
        this.chartTab.Text = chartTabText;
        this.fifthTab.Text = fifthTabText;
        this.logTab.Text = logTabText;
        this.historyTab.Text = historyTabText;
        // All tab pages are removed from last to first, then the chosen tabs are re-added in a
        // fixed order. The tab order therefore never depends on the previous layout, and a tab
        // whose flag is false stays off.
        for (int index = this.mainTabs.TabPages.Count - 1; 0 <= index; index--) {
            this.mainTabs.TabPages.RemoveAt(index);
        }
        if (showFirstTab) {
            this.mainTabs.Controls.Add(this.firstTab);
        }
        if (showSecondTab) {
            this.mainTabs.Controls.Add(this.secondTab);
        }
        if (showGridTab) {
            this.mainTabs.Controls.Add(this.gridTab);
        }
        if (showChartTab) {
            this.mainTabs.Controls.Add(this.chartTab);
        }
        if (showFifthTab) {
            this.mainTabs.Controls.Add(this.fifthTab);
        }
        if (showLogTab) {
            this.mainTabs.Controls.Add(this.logTab);
        }
        if (showHistoryTab) {
            this.mainTabs.Controls.Add(this.historyTab);
        }
        /// 表示フォーマット設定を初期化する
        this.addressBox.SetShowHidden(showHidden);
        this.chartPanel.SetReadOnly(showHidden);
        // Disposed editor windows are skipped, and a failed cast or call on one is ignored so the
        // rest still update. The timer and note loops below follow the same rule.
        if (this.editorWindows != null) {
            for (int index = 0; index < this.editorWindows.Count; index++) {
                try {
                    ExplorerForm explorer = (ExplorerForm)this.editorWindows[index];
                    if (!explorer.IsDisposed) {
                        explorer.SetFlatView(showHidden);
                    }
                } catch {
                }
            }
        }
        this.displaySettings.SetShowHiddenFiles(showHidden);
        this.exporter.SetBackupFilePath(backupPath);
        this.chartPanel.SetAllowSort(allowSort);
        this.colorScheme.SetHeaderColor(headerColor);
        this.colorScheme.SetHeaderTextColor(headerTextColor);
        this.detailView.SetDetailsEnabled(detailsEnabled);
        this.historyList.ShowGrid(showGrid);
        this.historyList.TodaySize(new System.Drawing.Size(todayWidth, todayHeight));
        this.historyList.PrimaryColor(calendarPrimaryColor);
        this.historyList.SecondaryColor(calendarSecondaryColor);
        this.historyList.AccentColor(calendarAccentColor);
        this.historyList.HighlightColor(calendarHighlightColor);
        this.colorTheme.ChartBackColor = chartBackColor;
        this.colorTheme.ChartAreaColor = chartAreaColor;
        this.optionsStore.SetWordWrap(editorWordWrap);
        // Each live TimerForm in listWindows gets the display color taken from options.Font.
        if (this.listWindows != null) {
            for (int index = 0; index < this.listWindows.Count; index++) {
                try {
                    TimerForm timerForm = (TimerForm)this.listWindows[index];
                    if (!timerForm.IsDisposed) {
                        timerForm.SetDisplayColor(displayColor);
                    }
                } catch {
                }
            }
        }
        /// 付箋
        if (this.openWindows != null) {
            for (int index = 0; index < this.openWindows.Count; index++) {
                try {
                    RichNoteForm note = (RichNoteForm)this.openWindows[index];
                    if (!note.IsDisposed) {
                        note.SetWordWrap(noteWordWrap);
                    }
                } catch {
                }
            }
        }
    }

    /// <summary>
    /// 今日の予定のバルーンを表示した日付
    /// </summary>
    private System.DateTime balloonDate;

    /// <summary>
    /// 時計のタイマーです。
    /// Every second: the status bar clock, today's schedule in a balloon once a day, and the
    /// reminders that have come due. Until a workspace is open their tables are missing, so a
    /// check that fails is tried again on the next tick.
    /// </summary>
    private void ClockTimerTick(object sender, System.EventArgs e)
    {
        try {
            // The status bar updates on every tick, before the daily check.
            this.statusBar.UpdateStatus();
            // balloonDate starts as the default DateTime, so the first tick shows the balloon.
            // lastCheck is set first because ShowBalloonTip reads it. balloonDate is set only
            // after ShowBalloonTip returns, so a call that throws is retried on the next tick.
            if (this.balloonDate != System.DateTime.Today) {
                this.lastCheck = System.DateTime.Today;
                this.ShowBalloonTip();
                this.balloonDate = this.lastCheck;
            }
            // Reminders are checked on every tick. Any exception from here or the steps above is
            // swallowed.
            this.CheckReminders();
        } catch {
        }
    }

    /// <summary>
    /// 予定をバルーン通知で表示します。
    /// </summary>
    private void ShowBalloonTip() {
        /// 表示する文字列
        string message = string.Empty;
        // The entries for lastCheck come from colorScheme.BuildDayCell. Their Label2 texts are
        // joined with a fixed separator, with none before the first.
        RecordCollection entries = this.colorScheme.BuildDayCell(this.lastCheck);
        for (int index = 0; index < entries.Count; index++) {
            if (0 < message.Length) {
                message += EmbeddedStrings.LookupString(-896212899);
            }
            ListEntry entry = entries.GetAt(index);
            message += entry.Label2();
        }
        // With no entries the message stays empty and no balloon appears. Otherwise the tray icon
        // shows an Info balloon with a 30000 ms timeout.
        if (0 < message.Length) {
            this.trayIcon.BalloonTipTitle = EmbeddedStrings.LookupString(-896166726);
            this.trayIcon.BalloonTipText = message;
            this.trayIcon.BalloonTipIcon = ToolTipIcon.Info;
            this.trayIcon.ShowBalloonTip(30000);
        }
    }

    /// <summary>
    /// 期限になった通知を表示します。
    /// </summary>
    private void CheckReminders() {
        /// 現在日時
        System.DateTime now = System.DateTime.Now;
        /// 現在日付
        string date = now.ToString(ThemeCatalog.TaskQueue);
        /// 現在時刻
        string time = now.ToString(ThemeCatalog.TaskTag);
        /// 抽出条件を作成する
        string filter = EmbeddedStrings.LookupString(-896207312);
        // The filter is built in three steps: first a condition matching CaptionColumn to today's
        // formatted date, then conditions on ParentColumn and CreatedColumn, then conditions on
        // RemarksColumn and NotesColumn.
        string dateFilter = filter + EmbeddedStrings.LookupString(-896207298) + PageBrowser.CaptionColumn + EmbeddedStrings.LookupString(-896207318) + date + EmbeddedStrings.LookupString(-896207295);
        filter = dateFilter;
        string pendingFilter = filter + EmbeddedStrings.LookupString(-896145158) + PageBrowser.ParentColumn + EmbeddedStrings.LookupString(-896166741) + PageBrowser.CreatedColumn + EmbeddedStrings.LookupString(-896166741) + PageBrowser.CreatedColumn + EmbeddedStrings.LookupString(-896166758) + PageBrowser.CreatedColumn + EmbeddedStrings.LookupString(-896166769);
        filter = pendingFilter;
        string enabledFilter = filter + EmbeddedStrings.LookupString(-896145158) + PageBrowser.RemarksColumn + EmbeddedStrings.LookupString(-896166529) + PageBrowser.NotesColumn + EmbeddedStrings.LookupString(-896166545);
        filter = enabledFilter;
        /// 現在通知
        System.Data.DataRow[] rows = this.ReminderTable.Select(filter);
        // No matching row means nothing is due on this tick.
        if (0 == rows.Length) {
            return;
        }
        for (int index = 0; index < rows.Length; index++) {
            System.Data.DataRow row = rows[index];
            /// メッセージ表示の基準項目
            string dialogBasis = System.Convert.ToString(row[PageBrowser.OwnerColumn]);
            /// ファイル表示の基準項目
            string fileBasis = System.Convert.ToString(row[PageBrowser.SortColumn]);
            /// メッセージ表示の有無
            string dialogFlag = System.Convert.ToString(row[PageBrowser.RemarksColumn]);
            /// ファイル表示の有無
            string fileFlag = System.Convert.ToString(row[PageBrowser.NotesColumn]);
            bool showDialog = false;
            bool openFile = false;
            // bool.TryParse yields false for any text it cannot parse, so a missing or malformed
            // flag disables that action.
            bool.TryParse(dialogFlag, out showDialog);
            bool.TryParse(fileFlag, out openFile);
            if (showDialog) {
                /// メッセージ表示の判定
                string dueTime = string.Empty;
                // The basis column picks the due value: StartTimeColumn when the basis equals
                // ModifiedColumn, EndTimeColumn when it equals IdColumn. Any other basis leaves
                // the value empty and the action is skipped.
                if (PageBrowser.ModifiedColumn == dialogBasis) {
                    dueTime = System.Convert.ToString(row[PageBrowser.StartTimeColumn]);
                }
                if (PageBrowser.IdColumn == dialogBasis) {
                    dueTime = System.Convert.ToString(row[PageBrowser.EndTimeColumn]);
                }
                if (0 < dueTime.Length) {
                    // Current and due times are compared as integers. With a due value of 930 and
                    // a current value of 1015 the reminder fires; a due value that is not an
                    // integer is skipped.
                    int currentTime = System.Convert.ToInt32(time);
                    int dueValue = -1;
                    if (int.TryParse(dueTime, out dueValue)) {
                        if (dueValue <= currentTime) {
                            // ParentColumn, one of the columns the filter references, is set to
                            // true before the dialog opens. The dialog is modeless, with this form
                            // as owner.
                            row[PageBrowser.ParentColumn] = true;
                            /// メッセージ表示
                            MessageDialog4 dialog = new MessageDialog4();
                            string message = System.Convert.ToString(row[PageBrowser.LabelColumn]);
                            dialog.SetMessageText(message);
                            dialog.Show(this);
                        }
                    }
                }
            }
            if (openFile) {
                /// ファイル表示の判定
                string dueTime = string.Empty;
                if (PageBrowser.ModifiedColumn == fileBasis) {
                    dueTime = System.Convert.ToString(row[PageBrowser.StartTimeColumn]);
                }
                if (PageBrowser.IdColumn == fileBasis) {
                    dueTime = System.Convert.ToString(row[PageBrowser.EndTimeColumn]);
                }
                if (0 < dueTime.Length) {
                    int currentTime = System.Convert.ToInt32(time);
                    int dueValue = -1;
                    if (int.TryParse(dueTime, out dueValue)) {
                        if (dueValue <= currentTime) {
                            // File reminders set CreatedColumn, also referenced by the filter, and
                            // open the path only when it is non-empty.
                            row[PageBrowser.CreatedColumn] = true;
                            /// 外部ファイルを表示
                            string path = System.Convert.ToString(row[PageBrowser.PathColumn]);
                            if (0 < path.Length) {
                                AppUtilities.TryOpenPath(path);
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// 使用済みリソースをすべてクリーンアップします。
    /// </summary>
    /// <param name="disposing">マネージ リソースが破棄される場合は、true を指定し、破棄されない場合は、false を指定します。</param>
    protected override void Dispose(bool disposing)
    {
        // Components are disposed only on an explicit dispose, while base.Dispose runs in both
        // cases.
        if (disposing && (this.components != null)) {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }
}
