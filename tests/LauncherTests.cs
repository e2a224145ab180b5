using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// The launcher, files and folders jobs, each run through the part's own controls and dialogs;
/// dialogs are answered by a timer the way a user would answer them.
/// </summary>
public class LauncherTests : IDisposable
{
    private readonly string folder;

    public LauncherTests()
    {
        folder = Path.Combine(Path.GetTempPath(), "launcher-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
    }

    public void Dispose()
    {
        try { Directory.Delete(folder, true); } catch { }
    }

    private static object Field(object o, string name)
    {
        return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
    }

    /// <summary>
    /// Answers each modal window that opens while it runs: a message box gets the given reply and
    /// its text is kept, a dialog gets the given action.
    /// </summary>
    private sealed class Answer : IDisposable
    {
        private readonly Timer timer = new Timer();
        internal readonly List<string> Messages = new List<string>();

        internal Answer(Action<OkCancelDialog, int> act, DialogResult reply = DialogResult.OK)
        {
            timer.Interval = 100;
            timer.Tick += (s, e) =>
            {
                List<Form> modal = Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList();
                List<Form> boxes = modal.Where(f => !(f is OkCancelDialog)).ToList();
                foreach (Form box in boxes)
                {
                    Messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                    box.DialogResult = reply;
                }
                if (boxes.Count == 0 && 0 < modal.Count)
                {
                    // The answer is posted, so this tick returns before a message box it opens runs
                    // its own loop, in which the timer goes on ticking.
                    OkCancelDialog dialog = (OkCancelDialog)modal[modal.Count - 1];
                    int seen = Messages.Count;
                    timer.Stop();
                    dialog.BeginInvoke((Action)(() => { timer.Start(); act(dialog, seen); }));
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }

    private static bool Accept(OkCancelDialog dialog)
    {
        return DialogResult.OK == dialog.ShowDialog();
    }

    [Fact]
    public void ItemDetailsShowTheKindOfTheItem()
    {
        using (ItemDetailsForm dialog = new ItemDetailsForm())
        {
            dialog.Populate(null, "/home", ItemKind.Folder, "Home", "notes", "/home");
            Assert.Equal(new ThemeCatalog.NameList().KeyList[1], ((TextBox)Field(dialog, "txtClass")).Text);
            Assert.Equal("/home", ((TextBox)Field(dialog, "txtAddress")).Text);
        }
    }

    /// <summary>
    /// The main window's item list on the workspace's item table, showing one category.
    /// </summary>
    private static FileExplorerControl ItemList(Form host, out DataTable items)
    {
        items = DataSetFactory.CreateDefaultDataSet().Tables[ThemeCatalog.CacheKey];
        FileExplorerControl list = new FileExplorerControl();
        list.Dock = DockStyle.Fill;
        host.Controls.Add(list);
        host.Show();
        list.SetLayout(ViewMode.List);
        list.SetItemTable(items);
        list.SetCurrentFolder("00000001");
        return list;
    }

    private static void Fill(OkCancelDialog dialog, ItemKind kind, string name, string path)
    {
        PathInputDialog input = (PathInputDialog)dialog;
        input.SetEntryKind(kind);
        input.SetNameText(name);
        input.SetPathText(path);
        dialog.ClickOkButton();
    }

    [Fact]
    public void AddingAnItemAsksAgainWhenTheNameIsEmpty()
    {
        DataTable items;
        using (Form host = new Form())
        using (Answer answer = new Answer((d, seen) => Fill(d, ItemKind.Folder, seen == 0 ? string.Empty : "Temp", folder)))
        {
            FileExplorerControl list = ItemList(host, out items);
            Assert.True(list.PromptAddItem());
            Assert.Single(answer.Messages);
            DataRow row = items.Rows.Cast<DataRow>().Single();
            Assert.Equal(new object[] { "00000001", "1", "Temp", folder }, new object[] { row[0], row[2], row[3], row[5] });
            Assert.Equal("Temp", list.GetListView().Items[0].Text);
        }
    }

    /// <summary>
    /// Puts rows of the item table in the list the way ReloadItems does once its filter has picked
    /// them (the filter itself is a hidden string).
    /// </summary>
    private static void Show(FileExplorerControl list, DataTable items, params string[] names)
    {
        int kind = 0;
        foreach (string name in names)
        {
            DataRow row = items.Rows.Add("00000001", "0000000" + kind, kind.ToString(), name, string.Empty, name, kind);
            ListViewItem item = list.GetListView().Items.Add(name);
            item.SubItems.Add(string.Empty);
            item.Tag = row;
            kind++;
        }
    }

    [Fact]
    public void EditingAnItemRewritesItsRow()
    {
        DataTable items;
        using (Form host = new Form())
        using (Answer answer = new Answer((d, seen) => Fill(d, ItemKind.Url, "Site", "http://localhost/")))
        {
            FileExplorerControl list = ItemList(host, out items);
            Show(list, items, "Old");
            list.GetListView().Items[0].Selected = true;
            Assert.True(list.EditSelectedItem());
            Assert.Equal(new object[] { "2", "Site", "http://localhost/" }, new object[] { items.Rows[0][2], items.Rows[0][3], items.Rows[0][5] });
            Assert.Equal("Site", list.GetListView().Items[0].Text);
        }
    }

    [Fact]
    public void DeletingAnItemIsConfirmedAndSelectsTheNext()
    {
        DataTable items;
        using (Form host = new Form())
        {
            FileExplorerControl list = ItemList(host, out items);
            Show(list, items, "A", "B", "C");
            list.GetListView().Items[1].Selected = true;
            using (Answer cancel = new Answer((d, seen) => { }, DialogResult.Cancel))
            {
                Assert.False(list.ConfirmDeleteSelected());
            }
            using (Answer ok = new Answer((d, seen) => { }))
            {
                Assert.True(list.ConfirmDeleteSelected());
                Assert.Single(ok.Messages);
            }
            Assert.Equal(new[] { "A", "C" }, items.Rows.Cast<DataRow>().Select(r => (string)r[3]));
            Assert.Equal("C", list.GetListView().SelectedItems[0].Text);
        }
    }

    [Fact]
    public void ReorderingStoresTheNewPositions()
    {
        DataTable items;
        using (Form host = new Form())
        {
            FileExplorerControl list = ItemList(host, out items);
            Show(list, items, "A", "B", "C");
            list.GetListView().Items[0].Selected = true;
            Assert.False(list.MoveSelectedUp());
            Assert.True(list.MoveSelectedDown());
            Assert.True(list.MoveSelectedDown());
            Assert.False(list.MoveSelectedDown());
            Assert.Equal(new[] { 2, 0, 1 }, items.Rows.Cast<DataRow>().Select(r => (int)r[6]));
        }
    }

    [Fact]
    public void CutAndPasteInTheSameCategoryMovesTheItemToTheEnd()
    {
        DataTable items;
        using (Form host = new Form())
        {
            FileExplorerControl list = ItemList(host, out items);
            int changes = 0;
            list.AddClipboardChanged((s, e) => changes++);
            Show(list, items, "A", "B", "C");
            list.GetListView().Items[0].Selected = true;
            list.Cut();
            Assert.Equal(1, changes);
            Assert.Equal(Color.Silver, list.GetListView().Items[0].ForeColor);
            list.Paste();
            Assert.Equal(new[] { "B", "C", "A" }, list.GetListView().Items.Cast<ListViewItem>().Select(i => i.Text));
            Assert.Equal(3, items.Rows.Count);
            Assert.Equal(2, (int)items.Rows[0][6]);
        }
    }

    /// <summary>
    /// A cut pasted into another category moves the item once; pasting again does nothing. The
    /// item is alone, since with other rows the new key's sort is a hidden string.
    /// </summary>
    [Fact]
    public void CutAndPasteIntoAnotherCategoryMovesTheItemOnce()
    {
        DataTable items;
        using (Form host = new Form())
        {
            FileExplorerControl list = ItemList(host, out items);
            Show(list, items, "A");
            list.GetListView().Items[0].Selected = true;
            list.Cut();
            list.SetCurrentFolder("00000002");
            list.Paste();
            list.Paste();
            DataRow row = items.Rows.Cast<DataRow>().Single();
            Assert.Equal(new object[] { "00000002", "A" }, new object[] { row[0], row[3] });
        }
    }

    [Fact]
    public void LaunchingAMissingFileWarnsAndOpensNothing()
    {
        DataTable items;
        using (Form host = new Form())
        using (Answer answer = new Answer((d, seen) => { }))
        {
            FileExplorerControl list = ItemList(host, out items);
            Show(list, items, Path.Combine(folder, "missing.txt"));
            list.GetListView().Items[0].Selected = true;
            list.OpenSelectedItem();
            Assert.Single(answer.Messages);
        }
    }

    [Fact]
    public void OnlyAFolderItemOpensAsASubmenu()
    {
        DataTable items;
        using (Form host = new Form())
        {
            FileExplorerControl list = ItemList(host, out items);
            Show(list, items, "file", folder);
            list.GetListView().Items[0].Selected = true;
            Assert.False(list.OpenSubmenuForSelected());
            list.GetListView().Items[1].Selected = true;
            Assert.True(list.OpenSubmenuForSelected());
        }
    }

    /// <summary>
    /// A category tree as the workspace gives it: the top node with two categories, one holding a
    /// third.
    /// </summary>
    private static TreeNode Categories()
    {
        TreeNode top = new TreeNode("TOP");
        top.Tag = string.Empty;
        TreeNode a = top.Nodes.Add("A");
        a.Tag = "00000001";
        TreeNode b = top.Nodes.Add("B");
        b.Tag = "00000002";
        TreeNode c = a.Nodes.Add("C");
        c.Tag = "00000003";
        return top;
    }

    [Fact]
    public void CategoriesAreRenamedAndReorderedButTheTopStays()
    {
        using (Form host = new Form())
        using (NodeTreeEditor2 tree = new NodeTreeEditor2())
        using (Answer answer = new Answer((d, seen) =>
        {
            if (seen == 1)
            {
                ((InputDialog)d).InputText("Work");
            }
            else if (seen == 0)
            {
                ((InputDialog)d).InputText(string.Empty);
            }
            d.ClickOkButton();
        }))
        {
            host.Controls.Add(tree);
            host.Show();
            TreeNode top = tree.GetRootNode();
            top.Nodes.Add("A").Tag = "00000001";
            top.Nodes.Add("B").Tag = "00000002";
            tree.GetTreeView().SelectedNode = top;
            Assert.False(tree.MoveNodeUp());
            Assert.False(tree.DeleteSelectedNode());
            tree.GetTreeView().SelectedNode = top.Nodes[1];
            Assert.True(tree.ShowRenameDialog());
            Assert.Single(answer.Messages);
            Assert.True(tree.MoveNodeUp());
            Assert.Equal(new[] { "Work", "A" }, top.Nodes.Cast<TreeNode>().Select(n => n.Text));
        }
    }

    /// <summary>
    /// A folder tree written to its table and read back keeps a folder's item under the folder.
    /// </summary>
    [Fact]
    public void FolderTreeKeepsItsNestingThroughItsTable()
    {
        DataTable table = new DataTable();
        foreach (string name in new[] { "Name", "TreePath", "KeyCD", "FormID", "ParamDesc", "ApplicationID", "MessageSeq",
            EmbeddedStrings.LookupString(-896218226), EmbeddedStrings.LookupString(-896206367), "ToTreePath", "ImageKey" })
        {
            table.Columns.Add(name, typeof(string));
        }
        foreach (string name in new[] { "Level", "Index", "ToLevel", "ToIndex", "SortSeq" })
        {
            table.Columns.Add(name, typeof(int));
        }
        table.Columns.Add("Expanded", typeof(bool));
        using (FolderTreeView tree = new FolderTreeView())
        using (FolderTreeView again = new FolderTreeView())
        {
            tree.SetTable(table);
            tree.RootNode().Nodes.Add("folder").Nodes.Add("item");
            again.SetTable(tree.Table());
            TreeNode folderNode = again.RootNode().Nodes.Cast<TreeNode>().Single();
            Assert.Equal("folder", folderNode.Text);
            Assert.Equal("item", folderNode.Nodes.Cast<TreeNode>().Single().Text);
        }
    }

    [Fact]
    public void QueryBuilderNeedsAFirstCategory()
    {
        using (QueryBuilderForm dialog = new QueryBuilderForm())
        using (Answer answer = new Answer((d, seen) =>
        {
            if (seen == 1)
            {
                ((ComboBox)Field(d, "cmbMainCategory")).SelectedIndex = 1;
            }
            d.ClickOkButton();
        }))
        {
            Assert.True(Accept(dialog));
            Assert.Single(answer.Messages);
            Assert.StartsWith(EmbeddedStrings.LookupString(-896206348), dialog.GetQuery());
        }
    }

    [Fact]
    public void AssignmentWarnsWhenBothListsShowTheSameCategory()
    {
        DataTable items = DataSetFactory.CreateDefaultDataSet().Tables[ThemeCatalog.CacheKey];
        using (ItemAssignmentForm form = new ItemAssignmentForm())
        using (Answer answer = new Answer((d, seen) => { }))
        {
            form.SetItemTable(items);
            form.SetRootNode(Categories());
            form.Show();
            Application.DoEvents();
            ImageComboBox up = (ImageComboBox)Field(form, "UpComboBox");
            Assert.Equal(new[] { "TOP", "A", "C", "B" }, up.Items.Cast<ImageItem>().Select(i => i.ToString()));
            FileExplorerControl upView = (FileExplorerControl)Field(form, "UpView");
            Show(upView, items, "X");
            upView.GetListView().Items[0].Checked = true;
            answer.Messages.Clear();
            ((Button)Field(form, "ToDestinationButton")).PerformClick();
            Assert.Single(answer.Messages);
            Assert.Single(upView.GetListView().Items);
        }
    }

    [Fact]
    public void ExplorerWindowListsTheCategoriesInTreeOrder()
    {
        using (ExplorerForm form = new ExplorerForm())
        using (Answer answer = new Answer((d, seen) => { }))
        {
            form.SetSourceNode(Categories());
            form.SetItemTable(DataSetFactory.CreateDefaultDataSet().Tables[ThemeCatalog.CacheKey]);
            form.Show();
            Application.DoEvents();
            ImageComboBox combo = (ImageComboBox)Field(form, "nodeComboBox");
            Assert.Equal(new[] { "TOP", "A", "C", "B" }, combo.Items.Cast<ImageItem>().Select(i => i.ToString()));
            Assert.Equal("TOP", form.Text);
        }
    }

    [Fact]
    public void EverySpecialFolderOfTheListIsKnownToTheLauncher()
    {
        using (Form host = new Form())
        using (ImageGalleryView folders = new ImageGalleryView())
        {
            host.Controls.Add(folders);
            host.Show();
            DataTable table = DataSetFactory.CreateDefaultDataSet().Tables[ThemeCatalog.ModeKey];
            folders.SetCategoryTable(table);
            folders.Reload();
            Assert.Equal(18, folders.GetListView().Items.Count);
            foreach (DataRow row in table.Rows)
            {
                ShellLauncher.ResolveSpecialFolder(row[0].ToString());
            }
            Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.Personal), ShellLauncher.ResolveSpecialFolder(KF.OC.IU));
            Assert.Throws<ApplicationException>(() => ShellLauncher.OpenShortcut("unknown"));
        }
    }

    private static object Call(object o, string name, params object[] args)
    {
        return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);
    }

    [Fact]
    public void ImageViewerNeedsATitleAndThenAnImage()
    {
        using (ImageViewerForm dialog = new ImageViewerForm())
        using (Answer answer = new Answer((d, seen) =>
        {
            if (seen == 1)
            {
                ((ImageViewerForm)d).Caption("Photo");
            }
            if (seen == 2)
            {
                ((ImageViewerForm)d).CurrentImage(new Bitmap(4, 4));
            }
            d.ClickOkButton();
        }))
        {
            Assert.True(Accept(dialog));
            Assert.Equal(2, answer.Messages.Count);
            Assert.NotEqual(answer.Messages[0], answer.Messages[1]);
        }
    }

    [Fact]
    public void ImagePickerNeedsAnImageAndThenAName()
    {
        using (ImagePickerForm dialog = new ImagePickerForm())
        using (Answer answer = new Answer((d, seen) =>
        {
            if (seen == 1)
            {
                ((ImagePickerForm)d).SetPreviewImage(new Bitmap(16, 16));
            }
            if (seen == 2)
            {
                ((ImagePickerForm)d).SetPath("Kind");
            }
            d.ClickOkButton();
        }))
        {
            Assert.True(Accept(dialog));
            Assert.Equal(new[] { gardelor.Resources.Message_InputImage, gardelor.Resources.Message_InputTypeName }, answer.Messages);
        }
    }

    [Fact]
    public void PathEditorRefusesAnEmptyPath()
    {
        using (PathEditorForm dialog = new PathEditorForm())
        using (Answer answer = new Answer((d, seen) =>
        {
            ((PathEditorForm)d).SetPath(seen == 0 ? string.Empty : folder);
            d.ClickOkButton();
        }))
        {
            Assert.True(Accept(dialog));
            Assert.Single(answer.Messages);
            Assert.Equal(folder, dialog.GetPath());
        }
    }

    [Fact]
    public void FileSearchAsksForAFolderFirst()
    {
        using (FileSearchForm form = new FileSearchForm())
        using (Answer answer = new Answer((d, seen) => { }))
        {
            form.Show();
            Application.DoEvents();
            ((Button)Field(form, "searchButton")).PerformClick();
            Assert.Single(answer.Messages);
            Assert.Empty(((ListView)Field(form, "resultListView")).Items);
        }
    }

    [Fact]
    public void FileDetailsShowTheSelectedFile()
    {
        string path = Path.Combine(folder, "notes.txt");
        File.WriteAllText(path, "12345");
        using (FileListControl files = new FileListControl())
        using (FileInfoView view = new FileInfoView())
        {
            view.SetFileInfo((DataItem)Call(files, "CreateDataItem", "Notes", path));
            string[] values = ((ListView)Field(view, "listView01")).Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray();
            Assert.Equal("notes.txt", values[0]);
            Assert.Equal(folder, values[1]);
            Assert.Equal("5", values[3]);
            Assert.Null(Call(files, "CreateDataItem", "Gone", Path.Combine(folder, "gone.txt")));
        }
    }

    [Fact]
    public void LinkListShowsItsLinksAndEditsOnlyNormalOnes()
    {
        DataTable links = DataSetFactory.CreateDefaultDataSet().Tables[ThemeCatalog.LogFile];
        links.Rows.Add("Home", ((int)LinkKind.NormalLink).ToString(), folder, 0, ((int)ItemKind.Folder).ToString());
        links.Rows.Add("Tool", ((int)LinkKind.SpecialFunction).ToString(), "tool", 1, string.Empty);
        using (Form host = new Form())
        using (ResultGrid grid = new ResultGrid())
        {
            host.Controls.Add(grid);
            host.Show();
            grid.SetLinkTable(links);
            ListView list = ((ShellBrowser)Field(grid, "browser")).GetListView();
            Assert.Equal(new[] { "Home", "Tool" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
            list.Items[0].Selected = true;
            Assert.True(((ToolStripButton)Field(grid, "editButton")).Enabled);
            list.Items[1].Selected = true;
            Assert.False(((ToolStripButton)Field(grid, "editButton")).Enabled);
        }
    }
}
