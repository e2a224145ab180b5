using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// The main window's tree, list, view and help commands that open the forms nothing opened
/// before, run from the started window with the settings in a private folder. Each modal window
/// is answered by a timer: message boxes are closed, the job's dialog gets the given action.
/// </summary>
[Collection("MainWindow")]
public class JoinsTests : MainWindowTestBase
{
    private static void Click(MainForm4 form, string item)
    {
        ((ToolStripItem)Field(form, item)).PerformClick();
    }

    private sealed class Answer : IDisposable
    {
        private readonly Timer timer = new Timer();
        internal readonly List<Form> Seen = new List<Form>();

        internal Answer(Action<Form> act)
        {
            timer.Interval = 150;
            timer.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Modal && !Seen.Contains(x));
                if (f != null)
                {
                    // Posted, so a message box the action opens runs its own loop with the timer on.
                    Seen.Add(f);
                    timer.Stop();
                    f.BeginInvoke((Action)(() => { timer.Start(); act(f); }));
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
    /// The started window; the start stops in BindTables on a hidden filter and says so in a
    /// message box, after the item and list tables are bound.
    /// </summary>
    private static MainForm4 Start()
    {
        MainForm4 form = new MainForm4();
        using (new Answer(f => f.Close()))
        {
            form.Show();
            Application.DoEvents();
        }
        return form;
    }

    /// <summary>
    /// Closes message boxes; the dialog of type T is checked, then cancelled.
    /// </summary>
    private static Answer Cancel<T>(Action<T> check) where T : Form
    {
        return new Answer(f =>
        {
            if (f is T)
            {
                check((T)f);
                f.DialogResult = DialogResult.Cancel;
            }
            else
            {
                f.Close();
            }
        });
    }

    [Fact]
    public void TreeOpenShowsTheCategoryInAnExplorerWindow()
    {
        using (MainForm4 form = Start())
        {
            TreeNode root = ((NodeTreeEditor2)Field(form, "nodeTree")).GetRootNode();
            ((TreeView)Field(form, "navigationTree")).SelectedNode = root;
            using (new Answer(f => f.Close()))
            {
                Click(form, "printMenuC");
            }
            ExplorerForm explorer = (ExplorerForm)((ArrayList)Field(form, "editorWindows")).Cast<object>().Single();
            Assert.Equal(root.Text, explorer.Text);
            Assert.Same(Field(form, "indexTable"), explorer.GetItemTable());
            explorer.Dispose();
        }
    }

    [Fact]
    public void AssignmentOpensOnTheItemTableAndTheTree()
    {
        using (MainForm4 form = Start())
        {
            bool opened = false;
            using (Cancel<ItemAssignmentForm>(d =>
            {
                opened = true;
                Assert.Same(Field(form, "indexTable"), d.GetItemTable());
                Assert.Same(((NodeTreeEditor2)Field(form, "nodeTree")).GetRootNode(), d.GetRootNode());
            }))
            {
                Click(form, "historyMenuO");
            }
            Assert.True(opened);
        }
    }

    /// <summary>
    /// The button that has the order dialog's title opens that dialog, not Save As.
    /// </summary>
    [Fact]
    public void OrderButtonOpensTheOrderDialog()
    {
        using (MainForm4 form = Start())
        using (Answer answer = Cancel<QueryBuilderForm>(d => { }))
        {
            Click(form, "chartButtonE");
            Assert.Single(answer.Seen.OfType<QueryBuilderForm>());
        }
    }

    /// <summary>
    /// Each bottom list's edit item opens the chooser of that list on the list's own table.
    /// </summary>
    [Fact]
    public void ListEditorsOpenOnTheirLists()
    {
        using (MainForm4 form = Start())
        {
            DataTable folders = null, functions = null;
            using (Cancel<ExportForm>(d => folders = d.GetTable()))
            {
                Click(form, "gridMenuP");
            }
            using (Cancel<TableSelectionForm>(d => functions = d.GetDataTable5()))
            {
                Click(form, "logMenuS");
            }
            Assert.Same(Field(form, "categoryTable"), folders);
            Assert.Same(Field(form, "mappingTable"), functions);
        }
    }

    /// <summary>
    /// The text preview's print request prints the selected item with its name and path.
    /// </summary>
    [Fact]
    public void PreviewPrintRequestPrintsTheSelectedItem()
    {
        using (MainForm4 form = Start())
        {
            DataTable items = (DataTable)Field(form, "indexTable");
            DataRow row = items.NewRow();
            row[EmbeddedStrings.LookupString(-896206348)] = "note";
            row[EmbeddedStrings.LookupString(-896217772)] = Path.Combine(home, "note.txt");
            row[EmbeddedStrings.LookupString(-896221023)] = "0";
            items.Rows.Add(row);
            ListViewItem item = ((ListView)Field(form, "itemList")).Items.Add("note");
            item.Tag = row;
            item.Selected = true;
            using (new Answer(f => f.Close()))
            {
                ((UndoTextBox)Field(form, "exporter")).RaiseChanged();
            }
            PrintOptions print = (PrintOptions)Field(form, "commandRouter");
            Assert.Equal("note", print.GetCaption());
            Assert.Equal(Path.Combine(home, "note.txt"), print.GetWatermark());
        }
    }

    /// <summary>
    /// A list row as the workspace holds it, shown and selected in the item list.
    /// </summary>
    private static void SelectItem(MainForm4 form, string name, string path, ItemKind kind)
    {
        DataTable items = (DataTable)Field(form, "indexTable");
        DataRow row = items.NewRow();
        row[EmbeddedStrings.LookupString(-896206348)] = name;
        row[EmbeddedStrings.LookupString(-896217772)] = path;
        row[EmbeddedStrings.LookupString(-896221023)] = ((int)kind).ToString();
        items.Rows.Add(row);
        ListView list = (ListView)Field(form, "itemList");
        list.SelectedItems.Clear();
        ListViewItem item = list.Items.Add(name);
        item.Tag = row;
        item.Selected = true;
    }

    /// <summary>
    /// The list's open button starts an item by its kind: a missing file is only warned of, a
    /// command runs and its output is shown. The shell that runs commands is named by a hidden
    /// string, so the variable of the placeholder's name points at this machine's echo.
    /// </summary>
    [Fact]
    public void OpenButtonLaunchesTheItemByItsKind()
    {
        string shell = EmbeddedStrings.LookupString(-896164593);
        Environment.SetEnvironmentVariable(shell, "/bin/echo");
        try
        {
            using (MainForm4 form = Start())
            {
                SelectItem(form, "gone", Path.Combine(home, "gone.txt"), ItemKind.FileLink);
                using (Answer answer = new Answer(f => f.Close()))
                {
                    Click(form, "backButton");
                    Assert.Single(answer.Seen);
                    Assert.IsNotType<TextViewerForm>(answer.Seen[0]);
                }
                SelectItem(form, "run", "hello", ItemKind.RunComm);
                string shown = null;
                using (Answer answer = new Answer(f => { shown = f.Controls.OfType<TextBox>().Single().Text; f.Close(); }))
                {
                    Click(form, "backButton");
                    Assert.IsType<TextViewerForm>(answer.Seen.Single());
                }
                Assert.Contains("hello", shown);
            }
        }
        finally
        {
            Environment.SetEnvironmentVariable(shell, null);
        }
    }

    /// <summary>
    /// The tray menu lists the link table in its order, a folder with its entries but not the
    /// hidden ones, and a picked entry starts: a missing file is warned of.
    /// </summary>
    [Fact]
    public void TrayMenuListsTheLinksAndStartsThePickedOne()
    {
        string folder = Directory.CreateDirectory(Path.Combine(home, "folder")).FullName;
        File.WriteAllText(Path.Combine(folder, "a.txt"), "a");
        File.WriteAllText(Path.Combine(folder, ".hidden"), "b");
        using (MainForm4 form = Start())
        {
            DataTable links = (DataTable)Field(form, "codeTable");
            links.Rows.Add("folder", "0", folder, 1, "1");
            links.Rows.Add("gone", "0", Path.Combine(home, "gone.txt"), 0, "0");
            ContextMenuStrip menu = (ContextMenuStrip)Field(form, "displaySettings");
            menu.Show(0, 0);
            Assert.Equal(new[] { "gone", "folder" }, menu.Items.Cast<ToolStripItem>().Select(i => i.Text));
            ToolStripMenuItem folderItem = (ToolStripMenuItem)menu.Items[1];
            Assert.Equal(new[] { "a.txt" }, folderItem.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
            using (Answer answer = new Answer(f => f.Close()))
            {
                menu.Items[0].PerformClick();
                Assert.Single(answer.Seen);
            }
            menu.Close();
        }
    }

    /// <summary>
    /// OK in the options dialog applies the options and writes them to the settings file, which
    /// closing reads again before it saves.
    /// </summary>
    [Fact]
    public void OptionsAreAppliedAndWrittenToTheSettingsFile()
    {
        using (MainForm4 form = Start())
        {
            using (new Answer(f =>
            {
                if (f is SettingsForm)
                {
                    ((Control)Field(f, "titleBox")).Text = "Launcher";
                    ((SettingsForm)f).ClickOkButton();
                }
                else
                {
                    f.Close();
                }
            }))
            {
                Click(form, "viewPropertiesMenuItem");
            }
            Assert.Equal("Launcher", ((TabPage)Field(form, "firstTab")).Text);
            string path = (string)form.GetType().GetMethod("GetWorkspacePath", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null);
            DataSet saved = AppUtilities.ReadDataSetFromFile(path);
            Assert.Equal("Launcher", saved.Tables[ThemeCatalog.TokenKey].Rows[0][SettingsSchema.SettingsColumn02]);
        }
    }

    [Fact]
    public void HelpFirstItemShowsTheAboutBox()
    {
        using (MainForm4 form = Start())
        using (Answer answer = new Answer(f => f.Close()))
        {
            Click(form, "aboutMenuItem");
            Assert.Single(answer.Seen.OfType<AboutDialog>());
        }
    }
}
