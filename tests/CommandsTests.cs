using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// The main window's tool windows, floating panels, sticky notes, window placement, tray and
/// clock, run through the menu items the way a click runs them, with the settings in a
/// private folder. Where the known hidden-filter failure in BindTables keeps the workspace tables
/// from the window, the tables it would hand out are given first.
/// </summary>
[Collection("MainWindow")]
public class CommandsTests : MainWindowTestBase
{
    private readonly List<Form> opened = new List<Form>();

    public override void Dispose()
    {
        foreach (Form form in opened)
        {
            form.Dispose();
        }
        base.Dispose();
    }

    private static void Click(MainForm4 form, string item)
    {
        ((ToolStripItem)Field(form, item)).PerformClick();
    }

    /// <summary>
    /// A window the form owns, remembered so the test disposes it.
    /// </summary>
    private T Window<T>(MainForm4 form, string name) where T : Form
    {
        T window = (T)Field(form, name);
        opened.Add(window);
        return window;
    }

    /// <summary>
    /// Hands the form the tables of a default workspace that BindTables would give the panels and
    /// notes, and builds the five floating panels as RefreshHiddenPanels does.
    /// </summary>
    private void Bind(MainForm4 form)
    {
        DataSet document = DataSetFactory.CreateDefaultDataSet();
        string[,] tables = {
            { "keyTable", ThemeCatalog.XmlNamespace }, { "ReminderTable", ThemeCatalog.XmlPrefix },
            { "PanelTable", ThemeCatalog.LocaleLang }, { "ContentTable", ThemeCatalog.LocaleZone },
            { "PageTable", ThemeCatalog.LocaleScript }, { "regionTable", ThemeCatalog.LogLevel },
            { "sourceTable2", ThemeCatalog.LogFormat } };
        for (int i = 0; i < tables.GetLength(0); i++)
        {
            form.GetType().GetField(tables[i, 0], BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, document.Tables[tables[i, 1]]);
        }
        try
        {
            Call(form, "CreateFirstPanel");
        }
        catch (TargetInvocationException)
        {
            // Panel 1's window is made; its page browser then sorts by a hidden string and fails.
        }
        foreach (string panel in new[] { "Second", "Third", "Fourth", "Fifth" })
        {
            Call(form, "Create" + panel + "Panel");
        }
        foreach (string panel in new[] { "actionGroupA", "actionGroupB", "actionGroupC", "actionGroupD", "actionGroupE" })
        {
            Window<Form>(form, panel);
        }
    }

    /// <summary>
    /// Closes each modal window that opens while it runs and keeps its type.
    /// </summary>
    private sealed class Answer : IDisposable
    {
        private readonly Timer timer = new Timer();
        internal readonly List<Type> Seen = new List<Type>();

        internal Answer()
        {
            timer.Interval = 200;
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    Seen.Add(f.GetType());
                    f.Close();
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }

    /// <summary>
    /// Tools items 1 to 6 open the six tool windows; the timer item opens one more timer each
    /// time, from the menu and from its toolbar twin. The lookup CSV is missing, so the search
    /// window warns and opens empty.
    /// </summary>
    [Fact]
    public void ToolsMenuOpensEachToolWindow()
    {
        using (MainForm4 form = new MainForm4())
        using (Answer answer = new Answer())
        {
            form.Show();
            Application.DoEvents();
            foreach (string item in new[] { "trayMenuY", "trayMenuG", "trayMenuF", "trayMenuE", "taskMenuI", "printMenuA", "taskButtonJ" })
            {
                Click(form, item);
            }
            Assert.True(Window<FileSearchForm>(form, "browseForm").Visible);
            Assert.True(Window<PageManagerForm>(form, "logPanel").Visible);
            Assert.True(Window<TreeDataForm>(form, "listPanel").Visible);
            Assert.True(Window<ToolWindowForm>(form, "listForm").Visible);
            Assert.True(Window<RecordSearchForm>(form, "resultsForm").Visible);
            ArrayList timers = (ArrayList)Field(form, "listWindows");
            opened.AddRange(timers.Cast<Form>());
            Assert.Equal(2, timers.Cast<TimerForm>().Count(t => t.Visible));
            Assert.NotEmpty(answer.Seen);
        }
    }

    /// <summary>
    /// What the last exit saved of the tool windows (bounds rows in the settings, and the
    /// settings values each window gives back) is what the next start gives them again.
    /// </summary>
    [Fact]
    public void ToolWindowPlacesAndValuesSurviveARestart()
    {
        Rectangle bounds = new Rectangle(30, 40, 500, 400);
        using (MainForm4 first = new MainForm4())
        using (new Answer())
        {
            first.Show();
            Application.DoEvents();
            TreeDataForm summary = Window<TreeDataForm>(first, "listPanel");
            summary.Bounds = bounds;
            summary.LeftPanelWidth = 123;
            summary.BottomPanelHeight = 234;
            Window<PageManagerForm>(first, "logPanel").SetSavedWidth(150);
            Window<ToolWindowForm>(first, "listForm").GetEditor().SetPanelWidth(170);
            Window<SidebarForm>(first, "windowManager").SetExpandedWidth(345);
            Call(first, "HandleFormClosing", first, new FormClosingEventArgs(CloseReason.UserClosing, false));
        }
        using (MainForm4 form = new MainForm4())
        using (new Answer())
        {
            form.Show();
            Application.DoEvents();
            TreeDataForm summary = Window<TreeDataForm>(form, "listPanel");
            Assert.Equal(bounds, summary.Bounds);
            Assert.Equal(123, summary.LeftPanelWidth);
            Assert.Equal(234, summary.BottomPanelHeight);
            Assert.Equal(150, Window<PageManagerForm>(form, "logPanel").GetSavedWidth());
            Assert.Equal(170, Window<ToolWindowForm>(form, "listForm").GetEditor().GetPanelWidth());
            Assert.Equal(345, Window<SidebarForm>(form, "windowManager").GetExpandedWidth());
        }
    }

    /// <summary>
    /// View items 4 to 7 and a toolbar twin show their panels. Panel 1 (item 3) reloads its
    /// reminder pages through a hidden filter first, which fails: the error is shown instead.
    /// </summary>
    [Fact]
    public void ViewMenuShowsTheFloatingPanels()
    {
        using (MainForm4 form = new MainForm4())
        using (Answer answer = new Answer())
        {
            Bind(form);
            foreach (string item in new[] { "trayMenuT", "taskMenuZ", "trayMenuU", "taskButtonC" })
            {
                Click(form, item);
            }
            foreach (string panel in new[] { "actionGroupB", "actionGroupC", "actionGroupD", "actionGroupE" })
            {
                Assert.True(((Form)Field(form, panel)).Visible, panel);
            }
            Assert.Empty(answer.Seen);
        }
    }

    /// <summary>
    /// The memo's print request (its Ctrl+P menu item) opens the print dialog.
    /// </summary>
    [Fact]
    public void MemoPrintRequestOpensThePrintDialog()
    {
        using (MainForm4 form = new MainForm4())
        using (Answer answer = new Answer())
        {
            Bind(form);
            UndoTextBox2 memo = (UndoTextBox2)Field(form, "navigator");
            memo.Text = "memo";
            memo.RaiseChanged();
            Assert.Equal(new[] { typeof(PrintSetupDialog) }, answer.Seen);
        }
    }

    /// <summary>
    /// New opens a note and a row for it; the submenu then lists it, and a note with neither title
    /// nor text is listed under a running number. Its item brings the note forward.
    /// </summary>
    [Fact]
    public void NotesSubmenuOpensAndListsNotes()
    {
        using (MainForm4 form = new MainForm4())
        using (Answer answer = new Answer())
        {
            Bind(form);
            Click(form, "newItem");
            RichNoteForm note = (RichNoteForm)Assert.Single((ArrayList)Field(form, "openWindows"));
            opened.Add(note);
            Assert.True(note.Visible);
            Assert.Single(((DataTable)Field(form, "PageTable")).Rows);
            ToolStripMenuItem notes = (ToolStripMenuItem)Field(form, "recentMenu");
            notes.ShowDropDown();
            ToolStripItem listed = notes.DropDownItems[3];
            Assert.Equal(EmbeddedStrings.LookupString(-896266471) + "1", listed.Text);
            Assert.Same(note, listed.Tag);
            listed.PerformClick();
            notes.HideDropDown();
            Assert.Empty(answer.Seen);
        }
    }

    /// <summary>
    /// Window items 2 to 6 put the window on the left or right half, the top or bottom half or the
    /// whole working area; the two View check items keep the window and the viewer on top.
    /// </summary>
    [Fact]
    public void WindowPlacementAndAlwaysOnTop()
    {
        using (MainForm4 form = new MainForm4())
        {
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            int halfWidth = area.Width / 2, halfHeight = area.Height / 2;
            Click(form, "historyMenuS");
            Assert.Equal(new Rectangle(halfWidth, 0, halfWidth, area.Height), form.Bounds);
            Click(form, "historyMenuU");
            Assert.Equal(new Rectangle(0, halfHeight, area.Width, halfHeight), form.Bounds);
            Click(form, "historyMenuV");
            Assert.Equal(new Rectangle(0, 0, area.Width, area.Height), form.Bounds);

            Click(form, "reportMenuItem");
            Assert.True(form.TopMost);
            Assert.True(Window<FileSearchForm>(form, "browseForm").TopMost);
            Assert.True(((ToolStripMenuItem)Field(form, "reportMenuItem")).Checked);
            Click(form, "taskMenuF");
            Assert.True(Window<MainForm>(form, "chartPanel").TopMost);
            Assert.True(((ToolStripMenuItem)Field(form, "taskMenuF")).Checked);
            Click(form, "reportMenuItem");
            Assert.False(form.TopMost);
            Assert.False(((ToolStripMenuItem)Field(form, "reportMenuItem")).Checked);
        }
    }

    /// <summary>
    /// A left click on the tray icon shows the hidden window again and raises the panels that are
    /// showing; another button does nothing.
    /// </summary>
    [Fact]
    public void TrayClickBringsTheWindowBack()
    {
        using (MainForm4 form = new MainForm4())
        using (Answer answer = new Answer())
        {
            form.Show();
            Application.DoEvents();
            answer.Seen.Clear();
            Bind(form);
            Click(form, "trayMenuT");
            form.Visible = false;
            NotifyIcon tray = (NotifyIcon)Field(form, "trayIcon");
            Call(form, "NotifyIconMouseClick", tray, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));
            Assert.False(form.Visible);
            Call(form, "NotifyIconMouseClick", tray, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Assert.True(form.Visible);
            Assert.True(((Form)Field(form, "actionGroupB")).Visible);
            Assert.Same(Field(form, "displaySettings"), tray.ContextMenuStrip);
            Assert.Empty(answer.Seen);
        }
    }

    /// <summary>
    /// The form's one-second timer runs the status bar clock (its labels are crossed: the time
    /// label holds the date).
    /// </summary>
    [Fact]
    public void ClockTimerTicks()
    {
        using (MainForm4 form = new MainForm4())
        {
            System.ComponentModel.IContainer components = (System.ComponentModel.IContainer)Field(form, "components");
            Timer clock = Assert.Single(components.Components.OfType<Timer>());
            Assert.True(clock.Enabled);
            typeof(Timer).GetMethod("OnTick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(clock, new object[] { EventArgs.Empty });
            AppStatusStrip status = (AppStatusStrip)Field(form, "statusBar");
            Assert.Equal(DateTime.Now.ToString("dd/MM/yyyy"), status.TimeLabel.Text.Trim());
        }
    }
}
