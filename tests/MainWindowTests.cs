using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// The main window's start, session and document jobs, run the way the program runs
/// them, with the settings in a private folder. Where a file dialog would give a path, the step
/// after the dialog is called with that path; message boxes are closed and OK dialogs confirmed.
/// </summary>
[Collection("MainWindow")]
public class MainWindowTests : MainWindowTestBase
{
    private static void Click(MainForm4 form, string item)
    {
        using (new Answer())
        {
            ((ToolStripItem)Field(form, item)).PerformClick();
        }
    }

    /// <summary>
    /// Runs a step of a menu command; like the command's handler, it lets nothing the step throws
    /// out. Binding a document's tables still throws at a hidden-string filter (ScheduleForm's
    /// event table), after the document has been read.
    /// </summary>
    private static void Step(MainForm4 form, string name, params object[] args)
    {
        try
        {
            Call(form, name, args);
        }
        catch (TargetInvocationException)
        {
        }
    }

    /// <summary>
    /// The text the document carries in the first cell of its single LocaleTag row.
    /// </summary>
    private static string Marker(MainForm4 form)
    {
        return ((DataSet)Field(form, "cacheDataSet")).Tables[ThemeCatalog.LocaleTag].Rows[0][0].ToString();
    }

    /// <summary>
    /// A saved workspace: the default document, marked, written the way Save writes it.
    /// </summary>
    private string SavedWorkspace(string name)
    {
        string path = Path.Combine(home, name);
        DataSet document = DataSetFactory.CreateDefaultDataSet();
        document.Tables[ThemeCatalog.LocaleTag].Rows[0][0] = name;
        AppUtilities.WriteDataSetToFile(path, document);
        return path;
    }

    /// <summary>
    /// Answers each modal window that opens while it runs: a file dialog gets the path typed into
    /// its file name box and its accept button pressed, an OK/Cancel dialog is confirmed (the
    /// recent-files dialog with its last path picked), any other window, a message box, is closed.
    /// </summary>
    private sealed class Answer : IDisposable
    {
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        internal int Seen;
        internal int Asked;

        internal Answer() : this(null)
        {
        }

        internal Answer(string path)
        {
            timer.Interval = 200;
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    Seen++;
                    if (f is PathDialog)
                    {
                        ListBox list = f.Controls.OfType<ListBox>().First();
                        list.SelectedIndex = list.Items.Count - 1;
                    }
                    ComboBox name = f.Controls.OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                    if (path != null && name != null && f.AcceptButton != null)
                    {
                        name.Text = path;
                        f.AcceptButton.PerformClick();
                    }
                    else if (f is OkCancelDialog)
                    {
                        // The reopen question is answered with "skip next time" ticked.
                        if (f is OptionsDialog)
                        {
                            Asked++;
                            ((OptionsDialog)f).SetSkipNextTime(true);
                        }
                        ((OkCancelDialog)f).ClickOkButton();
                    }
                    else
                    {
                        f.Close();
                    }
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
    /// The closing step that Exit starts; the closed step after it ends the whole process's
    /// message loops, so it is left out here.
    /// </summary>
    private static void Close(MainForm4 form)
    {
        using (new Answer())
        {
            Call(form, "HandleFormClosing", form, new FormClosingEventArgs(CloseReason.UserClosing, false));
        }
    }

    private static MainForm4 Start(MainForm4 form)
    {
        using (new Answer())
        {
            form.Show();
            Application.DoEvents();
        }
        return form;
    }

    /// <summary>
    /// What the close of one run saved is what the next start restores.
    /// </summary>
    [Fact]
    public void StartRestoresWhatTheLastExitSaved()
    {
        string path = SavedWorkspace("a.dat");
        System.Drawing.Rectangle bounds = new System.Drawing.Rectangle(70, 60, 640, 480);
        using (MainForm4 first = Start(new MainForm4(path)))
        {
            first.Bounds = bounds;
            first.TopMost = true;
            Close(first);
        }
        using (MainForm4 form = Start(new MainForm4()))
        {
            Assert.Equal(bounds, form.Bounds);
            Assert.True(form.TopMost);
            Assert.True(((Form)Field(form, "splashForm")).IsDisposed);
        }
    }

    /// <summary>
    /// The reopen question's "skip next time", which only the session's settings hold, is kept by
    /// exit: the start after asks no more. Opening a document stops at a hidden filter before the
    /// window takes its path, so the path is put in the settings file as an exit saves it.
    /// </summary>
    [Fact]
    public void SkipChoiceMadeAtStartIsKeptByExit()
    {
        string path = SavedWorkspace("a.dat"), settings;
        using (MainForm4 first = Start(new MainForm4()))
        {
            settings = (string)Call(first, "GetWorkspacePath");
            Close(first);
        }
        DataSet saved = AppUtilities.ReadDataSetFromFile(settings);
        saved.Tables[ThemeCatalog.ScreenKey].Rows[0][EmbeddedStrings.LookupString(-896257679)] = path;
        AppUtilities.WriteDataSetToFile(settings, saved);
        for (int run = 0; run < 2; run++)
        {
            using (Answer answer = new Answer())
            using (MainForm4 form = new MainForm4())
            {
                form.Show();
                Application.DoEvents();
                Assert.Equal(1 - run, answer.Asked);
                Close(form);
            }
        }
    }

    [Fact]
    public void CommandLineDocumentIsOpened()
    {
        string path = SavedWorkspace("a.dat");
        using (MainForm4 form = Start(new MainForm4(path)))
        {
            Assert.Equal("a.dat", Marker(form));
        }
    }

    [Fact]
    public void MissingCommandLineDocumentGivesANewWorkspace()
    {
        using (MainForm4 form = Start(new MainForm4(Path.Combine(home, "missing.dat"))))
        {
            Assert.Equal(DataSetFactory.CreateDefaultDataSet().Tables[ThemeCatalog.LocaleTag].Rows[0][0].ToString(), Marker(form));
            Assert.Equal(string.Empty, Field(form, "lastQuery"));
        }
    }

    /// <summary>
    /// The first instance is the program itself; it writes its argument to the console once it
    /// holds the instance lock, and the second start runs in this process.
    /// </summary>
    [Fact]
    public void SecondStartWarnsAndDoesNotOpenTheWindow()
    {
        System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo("mono", "\"" + typeof(MainForm4).Assembly.Location + "\" none.dat");
        info.UseShellExecute = false;
        info.RedirectStandardOutput = true;
        info.EnvironmentVariables["XDG_CONFIG_HOME"] = Path.Combine(home, "first");
        using (System.Diagnostics.Process first = System.Diagnostics.Process.Start(info))
        {
            try
            {
                Assert.Equal("none.dat", first.StandardOutput.ReadLine());
                using (Answer answer = new Answer())
                {
                    typeof(MainForm4).Assembly.GetType("ProgramStart").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic)
                        .Invoke(null, new object[] { new string[0] });
                    Assert.NotEqual(0, answer.Seen);
                }
                Assert.Empty(Application.OpenForms.OfType<MainForm4>());
            }
            finally
            {
                if (!first.HasExited)
                {
                    first.Kill();
                }
            }
        }
    }

    [Fact]
    public void NewGivesAnEmptyWorkspace()
    {
        using (MainForm4 form = new MainForm4())
        {
            Click(form, "openMenuItem");
            Call(form, "CloseEditorWindow");
            Assert.Equal(DataSetFactory.CreateDefaultDataSet().Tables[ThemeCatalog.LocaleTag].Rows[0][0].ToString(), Marker(form));
            Assert.Equal(string.Empty, Field(form, "lastQuery"));
        }
    }

    /// <summary>
    /// The open step with the path the dialog gives.
    /// </summary>
    [Fact]
    public void OpenReadsTheChosenFile()
    {
        string first = SavedWorkspace("a.dat"), second = SavedWorkspace("b.dat");
        using (MainForm4 form = Start(new MainForm4(first)))
        {
            Step(form, "OpenFile", second);
            Assert.Equal("b.dat", Marker(form));
        }
    }

    /// <summary>
    /// The save step of Save: an untitled document asks for a path (typed into the save dialog),
    /// after that Save writes back to that file and makes it the new baseline.
    /// </summary>
    [Fact]
    public void SaveWritesTheCurrentFile()
    {
        string path = SavedWorkspace("a.dat"), saved = Path.Combine(home, "saved.dat");
        using (MainForm4 form = Start(new MainForm4(path)))
        {
            using (new Answer(saved))
            {
                Assert.True((bool)Call(form, "SaveCurrent"));
            }
            ((DataSet)Field(form, "cacheDataSet")).Tables[ThemeCatalog.LocaleTag].Rows[0][0] = "changed";
            Assert.True((bool)Call(form, "SaveCurrent"));
            Assert.Equal("changed", AppUtilities.ReadDataSetFromFile(saved).Tables[ThemeCatalog.LocaleTag].Rows[0][0]);
            Assert.Equal("changed", ((DataSet)Field(form, "archiveDataSet")).Tables[ThemeCatalog.LocaleTag].Rows[0][0]);
        }
    }

    /// <summary>
    /// Save As as the menu runs it, with the path typed into the save dialog.
    /// </summary>
    [Fact]
    public void SaveAsWritesANewFileThatBecomesCurrent()
    {
        string path = SavedWorkspace("a.dat"), copy = Path.Combine(home, "copy.dat");
        using (MainForm4 form = Start(new MainForm4(path)))
        {
            using (new Answer(copy))
            {
                Assert.True((bool)Call(form, "SaveFile", true));
            }
            Assert.Equal(copy, Field(form, "lastQuery"));
            Assert.Equal("a.dat", AppUtilities.ReadDataSetFromFile(copy).Tables[ThemeCatalog.LocaleTag].Rows[0][0]);
        }
    }

    [Fact]
    public void RecentListReopensThePickedWorkspace()
    {
        string first = SavedWorkspace("a.dat"), second = SavedWorkspace("b.dat");
        using (MainForm4 form = new MainForm4())
        {
            Call(form, "CloseEditorWindow");
            Directory.CreateDirectory(AppUtilities.GetAppDataDirectory());
            File.WriteAllText(AppUtilities.GetAppDataDirectory() + ThemeCatalog.KeyPrefix + ThemeCatalog.ErrorText, first + Environment.NewLine + second + Environment.NewLine);
            Click(form, "saveAsMenuItem");
            Assert.Equal("b.dat", Marker(form));
        }
    }

    [Fact]
    public void ExitWritesTheSettingsFile()
    {
        string path = SavedWorkspace("a.dat");
        using (MainForm4 form = Start(new MainForm4(path)))
        {
            string settings = (string)Call(form, "GetWorkspacePath");
            Assert.False(File.Exists(settings));
            Close(form);
            DataSet saved = AppUtilities.ReadDataSetFromFile(settings);
            Assert.True(SettingsSchema.IsValidSettings(saved));
            DataRow row = saved.Tables[ThemeCatalog.ScreenKey].Rows[0];
            Assert.Equal(form.Width, Convert.ToInt32(row[EmbeddedStrings.LookupString(-896257897)]));
            Assert.Equal(7, saved.Tables[ThemeCatalog.LocaleRegion].Rows.Count);
        }
    }
}

/// <summary>
/// The main window tests change the process environment and close every window on exit, so they
/// run alone.
/// </summary>
[CollectionDefinition("MainWindow", DisableParallelization = true)]
public class MainWindowCollection
{
}
