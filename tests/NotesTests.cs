using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class NotesTests
{
    /// <summary>
    /// Acts on each modal window that opens while it runs, so a test can show a dialog.
    /// </summary>
    private sealed class Answer : IDisposable
    {
        private readonly Timer timer = new Timer();

        internal Answer(Action<Form> act)
        {
            timer.Interval = 100;
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    act(f);
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }

    private static void Raise(Control control, string method, MouseEventArgs e)
    {
        typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
    }

    private static void Click(object owner, string menuItem)
    {
        ((ToolStripItem)owner.GetType().GetField(menuItem, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner)).PerformClick();
    }

    private static T Find<T>(Control parent) where T : Control
    {
        foreach (Control child in parent.Controls)
        {
            T found = child as T ?? Find<T>(child);
            if (found != null)
            {
                return found;
            }
        }
        return null;
    }

    [Fact]
    public void AFloatingPanelMovesByItsHeaderAndAUserCloseOnlyHidesIt()
    {
        using (FloatingPanelForm panel = new FloatingPanelForm())
        {
            TextBox memo = new TextBox();
            memo.Text = "memo";
            panel.SetContentControl(memo);
            panel.SetHeaderText("header");
            panel.Location = new Point(100, 100);
            panel.Show();
            Application.DoEvents();
            Panel header = panel.Controls[0].Controls.OfType<Panel>().Single(p => p.Controls.OfType<Label>().Any());

            Raise(header, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
            Raise(header, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 30, 25, 0));
            Raise(header, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 30, 25, 0));
            Assert.Equal(new Point(120, 115), panel.Location);

            panel.Close();
            Assert.False(panel.IsDisposed);
            Assert.False(panel.Visible);
            Assert.Same(memo, panel.GetContentControl());
            Assert.Equal("memo", memo.Text);
        }
    }

    [Fact]
    public void AnItemPanelListsOnlyTheRowsOfItsModeInTheirOrder()
    {
        DataTable table = new DataTable();
        foreach (int id in new[] { -896206526, -896206348, -896230962, -896221023, -896206395, -896246290, -896236980 })
        {
            table.Columns.Add(EmbeddedStrings.LookupString(id), typeof(string));
        }
        table.Columns.Add(EmbeddedStrings.LookupString(-896206356), typeof(int));
        string group = EmbeddedStrings.LookupString(-896221023), order = EmbeddedStrings.LookupString(-896206356);
        string title = EmbeddedStrings.LookupString(-896206348), text = EmbeddedStrings.LookupString(-896246290);
        foreach (object[] values in new[] { new object[] { "tasks", 2, "second", "" }, new object[] { "notes", 0, "other", "" }, new object[] { "tasks", 1, "", "first text" } })
        {
            DataRow row = table.NewRow();
            row[group] = values[0];
            row[order] = values[1];
            row[title] = values[2];
            row[text] = values[3];
            table.Rows.Add(row);
        }
        using (ItemBrowser browser = new ItemBrowser())
        {
            browser.SetItemTable(table);
            browser.SetModeKey("tasks");
            Assert.Equal(new[] { "first text", "second" }, browser.Items.Cast<ListViewItem>().Select(i => i.Text));
        }
    }

    [Fact]
    public void TheReopenQuestionKeepsTheSkipChoice()
    {
        using (OptionsDialog dialog = new OptionsDialog())
        using (new Answer(f => ((OptionsDialog)f).ClickOkButton()))
        {
            dialog.SetMessage("reopen?");
            dialog.SetSkipNextTime(true);
            Assert.Equal(DialogResult.OK, dialog.ShowDialog());
            Assert.True(dialog.GetSkipNextTime());
        }
    }

    [Fact]
    public void ALongTextIsPrintedOnSeveralPagesWithItsCaption()
    {
        string pages = null, caption = null;
        using (PrintOptions options = new PrintOptions())
        using (new Answer(f =>
        {
            caption = f.Text;
            pages = Find<ToolStrip>(f).Items.OfType<ToolStripLabel>().First(l => l.GetType() == typeof(ToolStripLabel)).Text;
            f.Close();
        }))
        {
            options.SetCaption("memo");
            options.SetHeader(string.Join("\n", Enumerable.Range(1, 200).Select(i => "line\t" + i)));
            options.ShowPrintDialog(null);
        }
        Assert.Equal("memo", caption);
        Assert.Matches(@"^1 / [2-9]$", pages);
    }

    [Fact]
    public void APrintPreviewShowsTheRtfPagesWithoutThePrintCommand()
    {
        bool printOffered = true;
        Image page = null;
        using (PrintOptions options = new PrintOptions())
        using (new Answer(f =>
        {
            printOffered = Find<ToolStrip>(f).Items.Cast<ToolStripItem>().Any(i => i.Text == "Print..." && i.Available);
            page = Find<PictureBox>(f).Image;
            f.Close();
        }))
        {
            options.SetContentFormat(ContentFormat.Rtf);
            options.SetContentRtf(@"{\rtf1\ansi {\b bold} note}");
            options.ShowPreview();
        }
        Assert.False(printOffered);
        Assert.Equal(new Size(827, 1169), page.Size);
    }

    [Fact]
    public void PagesPerSheetOutsideTwoToSixteenIsRefused()
    {
        using (PrintOptions options = new PrintOptions())
        {
            Assert.Throws<ArgumentException>(() => options.SetPagesPerSheet(17));
            options.SetPagesPerSheet(16);
            Assert.Equal(16, options.GetPagesPerSheet());
        }
    }

    [Fact]
    public void TheReminderNoticeShowsItsMessage()
    {
        string shown = null;
        using (MessageDialog4 dialog = new MessageDialog4())
        using (new Answer(f =>
        {
            shown = string.Join("|", f.Controls.OfType<Label>().Select(l => l.Text));
            f.Close();
        }))
        {
            dialog.SetMessageText("meeting at ten");
            dialog.ShowDialog();
        }
        Assert.Contains("meeting at ten", shown);
    }

    [Fact]
    public void TheTextViewerShowsACommandsOutputReadOnly()
    {
        using (TextViewerForm viewer = new TextViewerForm())
        {
            viewer.SetText("output line");
            TextBox box = Find<TextBox>(viewer);
            Assert.Equal("output line", box.Text);
            Assert.True(box.ReadOnly);
        }
    }

    [Fact]
    public void ReplaceAllInTheFindDialogChangesEveryMatchIgnoringCase()
    {
        using (UndoTextBox box = new UndoTextBox())
        using (new Answer(f =>
        {
            TextBox[] boxes = f.Controls.OfType<TextBox>().ToArray();
            boxes[0].Text = "cat";
            boxes[1].Text = "dog";
            f.Controls.OfType<Button>().Single(b => b.Text == "Replace all").PerformClick();
            f.Close();
        }))
        {
            box.Text = "Cat and cat, not caT-less";
            box.ShowOptions();
            Assert.Equal("dog and dog, not dog-less", box.Text);
        }
    }

    [Fact]
    public void TheSplashNamesTheProgramAndLeavesTheTopOnceShown()
    {
        using (SplashForm splash = new SplashForm())
        {
            Assert.True(splash.TopMost);
            splash.Show();
            Application.DoEvents();
            Assert.False(splash.TopMost);
            Assert.StartsWith(ThemeCatalog.LeadingBracket, Find<Label>(splash).Text);
            splash.Close();
        }
    }

    [Fact]
    public void TheAboutBoxShowsTheProgramsVersion()
    {
        using (AboutDialog dialog = new AboutDialog())
        {
            Assert.Contains("App", dialog.Text);
            Assert.Contains(dialog.GetVersion(), string.Join("|", dialog.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()).Select(c => c.Text)));
        }
    }

    [Fact]
    public void TheTimerNoticeShowsItsMessageAndGivesOk()
    {
        string shown = null;
        using (MessageDialog2 dialog = new MessageDialog2())
        using (new Answer(f =>
        {
            shown = Find<Label>(f).Text;
            ((Form)f).AcceptButton.PerformClick();
        }))
        {
            dialog.SetMessageText("time is up");
            dialog.SetOpenLogOnShow(true);
            Assert.Equal(DialogResult.OK, dialog.ShowDialog());
        }
        Assert.Equal("time is up", shown);
    }

    [Fact]
    public void TheFormattingBarMakesTheSelectionBoldRedAndCentred()
    {
        using (Form host = new Form())
        {
            RichTextEditor4 editor = new RichTextEditor4();
            FormattingToolStrip bar = new FormattingToolStrip();
            host.Controls.Add(editor);
            host.Controls.Add(bar);
            editor.BindToolbar(bar);
            host.Show();
            RichTextBox box = editor.GetEditor();
            box.Text = "agenda";
            box.SelectAll();
            bar.ToolButtonSixth.PerformClick();
            bar.MoreMenuItemOne.PerformClick();
            bar.ListMenuItemTwo.PerformClick();
            box.Select(2, 0);
            Assert.True(box.SelectionFont.Bold);
            Assert.Equal(Color.Red.ToArgb(), box.SelectionColor.ToArgb());
            Assert.Equal(HorizontalAlignment.Center, box.SelectionAlignment);
        }
    }

    [Fact]
    public void TheDiaryEditorInsertsTheTimeAtTheCaret()
    {
        using (RichTextEditor editor = new RichTextEditor())
        {
            editor.Text = "at ";
            editor.Select(3, 0);
            Click(editor, "menuTime");
            Assert.Matches(@"^at \d\d:\d\d$", editor.Text);
        }
    }

    [Fact]
    public void TheEntryEditorsPrintItemAsksItsOwnerToPrint()
    {
        int asked = 0;
        using (RichTextEditor2 editor = new RichTextEditor2())
        {
            editor.AddPrintRequested((s, e) => asked++);
            Click(editor, "printMenuItem");
        }
        Assert.Equal(1, asked);
    }

    [Fact]
    public void TheMemoUndoesTypingAndAsksToPrintOnCtrlP()
    {
        int asked = 0;
        using (Form host = new Form())
        {
            UndoTextBox2 memo = new UndoTextBox2();
            host.Controls.Add(memo);
            host.Show();
            memo.SetUndoEnabled(true);
            memo.AddChangedHandler((s, e) => asked++);
            memo.Text = "first";
            memo.Text = "first second";
            memo.Undo();
            Assert.Equal("first", memo.Text);
            Message key = Message.Create(memo.Handle, 0x100, (IntPtr)Keys.P, IntPtr.Zero);
            object[] args = { key, Keys.Control | Keys.P };
            Assert.True((bool)typeof(UndoTextBox).GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(memo, args));
        }
        Assert.Equal(1, asked);
    }

    [Fact]
    public void APhoneticBoxPassesTypedLettersOnAsWideHiragana()
    {
        string reading = null;
        using (PhoneticTextBox box = new PhoneticTextBox())
        {
            box.AddPhonetic((s, e) => reading = e.GetText());
            Message typed = Message.Create(box.Handle, 0x102, (IntPtr)'a', IntPtr.Zero);
            typeof(PhoneticTextBox).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { typed });
        }
        Assert.Equal("\uFF41", reading);
    }

    [Fact]
    public void ANotesEditorUndoesBackToTheTextItWasGiven()
    {
        using (NotesEditor editor = new NotesEditor())
        {
            editor.Text = "given";
            UndoTextBox2 box = Find<UndoTextBox2>(editor);
            box.AppendText(" typed");
            box.Undo();
            Assert.Equal("given", editor.Text);
            Assert.False(box.CanUndo());
        }
    }

    [Fact]
    public void CalendarColoursBrightenAndDimWithinRange()
    {
        Assert.Equal(Color.FromArgb(192, 255, 0).ToArgb(), ColorPalette.Brighten(Color.FromArgb(128, 200, 0)).ToArgb());
        Assert.Equal(Color.FromArgb(85, 0, 40).ToArgb(), ColorPalette.Dim(Color.FromArgb(255, 2, 120)).ToArgb());
    }

    [Fact]
    public void TheFontPickerReportsTheChosenSize()
    {
        Font chosen = null;
        using (Form host = new Form())
        {
            FontPicker picker = new FontPicker();
            host.Controls.Add(picker);
            host.Show();
            picker.AddFontChangedHandler((s, e) => chosen = e.GetSelectedFont());
            picker.SetSelectedSize(12F);
            Assert.Equal(12F, chosen.Size);
            picker.SetSelectedSize(10.5F);
            Assert.Equal(12F, picker.GetSelectedSize());
        }
    }

    [Fact]
    public void TheViewerListsTheChildrenOfItsParentKeyByText()
    {
        DataTable table = new DataTable();
        foreach (int id in new[] { -896213959, -896206526, -896206348, -896236980 })
        {
            table.Columns.Add(EmbeddedStrings.LookupString(id), typeof(string));
        }
        table.Columns.Add(EmbeddedStrings.LookupString(-896206356), typeof(int));
        table.Rows.Add("p1", "1", "pear", "", 0);
        table.Rows.Add("p2", "2", "fig", "", 1);
        table.Rows.Add("p1", "3", "apple", "", 2);
        using (ItemListPanel viewer = new ItemListPanel())
        {
            viewer.SetTable(table);
            Assert.Empty(viewer.GetListView().Items);
            viewer.SetFilterText("p1");
            Assert.Equal(new[] { "apple", "pear" }, viewer.GetListView().Items.Cast<ListViewItem>().Select(i => i.Text));
        }
    }

    [Fact]
    public void TheRecordBrowsersNoteGroupsAreListedInOrderAndRenumbered()
    {
        DataTable table = new DataTable();
        table.Columns.Add(EmbeddedStrings.LookupString(-896206526), typeof(string));
        table.Columns.Add(EmbeddedStrings.LookupString(-896206348), typeof(string));
        table.Columns.Add(EmbeddedStrings.LookupString(-896213989), typeof(string));
        table.Columns.Add(EmbeddedStrings.LookupString(-896206356), typeof(int));
        table.Rows.Add("1", "later", "", 7);
        table.Rows.Add("2", "first", "", 3);
        using (Form host = new Form())
        {
            ItemListControl list = new ItemListControl();
            host.Controls.Add(list);
            list.SetDataSource(table);
            host.Show();
            Assert.Equal(new[] { "first", "later" }, list.GetItemList().Items.Cast<ListViewItem>().Select(i => i.Text));
            Assert.Equal(0, table.Rows[1][EmbeddedStrings.LookupString(-896206356)]);
        }
    }

    [Fact]
    public void TheRecordPickerReturnsTheChosenRecordAndRefusesNone()
    {
        DataTable items = new DataTable();
        items.Columns.Add(EmbeddedStrings.LookupString(-896206526));
        items.Columns.Add(EmbeddedStrings.LookupString(-896206348));
        items.Columns.Add(EmbeddedStrings.LookupString(-896206356), typeof(int));
        items.Rows.Add("k1", "beta", 0);
        items.Rows.Add("k2", "alpha", 1);
        using (ItemBrowserForm dialog = new ItemBrowserForm())
        using (new Answer(f =>
        {
            ItemBrowserForm form = (ItemBrowserForm)f;
            form.ClickOkButton();
            if (form.Visible)
            {
                Find<ListView>(form).Items[0].Selected = true;
                form.ClickOkButton();
            }
        }))
        {
            dialog.SetItemsTable(items);
            dialog.SetRelationsTable(null);
            Assert.Equal(DialogResult.OK, dialog.ShowDialog());
            Assert.Equal("alpha", dialog.GetSelectedRow()[EmbeddedStrings.LookupString(-896206348)]);
        }
    }

    private static ListEntry Entry(string label, string code)
    {
        ListEntry entry = new ListEntry();
        entry.Label2(label);
        entry.Code2(code);
        entry.Position2(-1);
        return entry;
    }

    [Fact]
    public void AWeekDayListTiesItsEntriesToItself()
    {
        using (ItemListPanel3 day = new ItemListPanel3())
        {
            ListEntry first = Entry("meeting", "m");
            day.AddItem(first);
            day.InsertItem(0, Entry("breakfast", "b"));
            Assert.Same(day, day.GetItems().Cast<ListEntry>().First().Owner2());
            day.RemoveItem(first);
            Assert.Equal(new[] { "breakfast" }, day.GetItems().Cast<ListEntry>().Select(e => e.Label2()));
        }
    }

    [Fact]
    public void AStickyNoteIsEditedAndAUserCloseOnlyHidesIt()
    {
        int hidden = 0;
        using (RichNoteForm note = new RichNoteForm())
        using (new Answer(f => f.AcceptButton.PerformClick()))
        {
            note.AddHideRequestedHandler((s, e) => hidden++);
            note.SetColorTheme(ColorTheme.Yellow);
            note.SetDocumentTitle("shopping");
            note.SetRtf(@"{\rtf1\ansi milk}");
            note.SetSourcePath("/tmp/list.txt");
            note.Show();
            RichTextBox editor = Find<RichTextBox>(note);
            editor.SelectAll();
            Click(note, "alignCenterMenuItem");
            Click(note, "redThemeMenuItem");
            Click(note, "zoom200MenuItem");
            Assert.Equal(HorizontalAlignment.Center, editor.SelectionAlignment);
            editor.Select(editor.TextLength, 0);
            Click(note, "insertDateTimeMenuItem");
            Assert.Equal(ColorTheme.Red, note.GetColorTheme());
            Assert.Equal(2F, editor.ZoomFactor);
            Assert.Matches(@"^milk\d\d:\d\d", note.GetPlainText());

            note.Close();
            Assert.Equal(1, hidden);
            Assert.False(note.IsDisposed);
            Assert.False(note.Visible);

            using (RichNoteForm restored = new RichNoteForm())
            {
                restored.SetRtf(note.GetRtf());
                Assert.Equal(note.GetPlainText(), restored.GetPlainText().TrimEnd('\n'));
            }
        }
    }

    [Fact]
    public void TheSidebarWaitsCollapsedAtTheRightEdgeOnItsChosenPage()
    {
        using (SidebarForm sidebar = new SidebarForm())
        {
            sidebar.SetExpandedSize(300, 400);
            sidebar.SetDockEdge(DockEdge.Right);
            sidebar.ShowOnTop();
            sidebar.SetActiveTab(DisplayStyle.Car);
            Application.DoEvents();
            Assert.Equal(DisplayStyle.Car, sidebar.GetActiveTab());
            Assert.Equal(Screen.PrimaryScreen.WorkingArea.Right, sidebar.Right);
            sidebar.Close();
        }
    }
}
