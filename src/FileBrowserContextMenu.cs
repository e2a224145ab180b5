using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// The tray icon's menu: it keeps the owner, the tables and the icons that the main window hands
/// it when a workspace is bound, and lists the link table's entries each time it opens.
/// </summary>
internal class FileBrowserContextMenu : ContextMenuStrip
{
    private static readonly string NameColumn = EmbeddedStrings.LookupString(-896206348);
    private static readonly string ItemTypeColumn = EmbeddedStrings.LookupString(-896240784);
    private static readonly string DataColumn = EmbeddedStrings.LookupString(-896217772);
    private static readonly string OrderColumn = EmbeddedStrings.LookupString(-896206356);
    private static readonly string LinkTypeColumn = EmbeddedStrings.LookupString(-896221023);

    private MainForm4 owner;
    private DataTable codeTable;
    private DataTable reminderTable;
    private DataTable typeTable;
    private DataTable smallImageTable;
    private DataTable largeImageTable;
    private ImageList smallImages;
    private ImageList largeImages;
    private ImageList userImages;
    private bool showHiddenFiles;

    internal void SetOwner(MainForm4 value)
    {
        this.owner = value;
    }

    internal void SetCodeTable(DataTable value)
    {
        this.codeTable = value;
    }

    internal void SetReminderTable(DataTable value)
    {
        this.reminderTable = value;
    }

    internal void SetTypeTable(DataTable value)
    {
        this.typeTable = value;
    }

    internal void SetSmallImageTable(DataTable value)
    {
        this.smallImageTable = value;
    }

    internal void SetLargeImageTable(DataTable value)
    {
        this.largeImageTable = value;
    }

    internal void SetSmallImages(ImageList value)
    {
        this.smallImages = value;
    }

    internal void SetLargeImages(ImageList value)
    {
        this.largeImages = value;
    }

    internal void SetUserImages(ImageList value)
    {
        this.userImages = value;
    }

    internal void SetShowHiddenFiles(bool value)
    {
        this.showHiddenFiles = value;
    }

    /// <summary>
    /// The links in their stored order, a normal link with its icon; a folder link opens onto the
    /// folder's entries, hidden ones only with the show-hidden option. The menu stays shut while
    /// there is nothing to list.
    /// </summary>
    protected override void OnOpening(CancelEventArgs e)
    {
        this.Items.Clear();
        if (null != this.codeTable)
        {
            foreach (DataRow row in this.codeTable.Select(string.Empty, OrderColumn))
            {
                ToolStripMenuItem item = new ToolStripMenuItem(row[NameColumn].ToString());
                item.Tag = row;
                string path = row[DataColumn].ToString();
                if (LinkKind.NormalLink == (LinkKind)Convert.ToInt32(row[ItemTypeColumn]))
                {
                    item.Image = IconExtractor.GetIcon(path).ToBitmap();
                    try
                    {
                        foreach (FileSystemInfo entry in new DirectoryInfo(path).GetFileSystemInfos())
                        {
                            if (this.showHiddenFiles || (entry.Attributes & FileAttributes.Hidden) != FileAttributes.Hidden)
                            {
                                ToolStripItem entryItem = item.DropDownItems.Add(entry.Name);
                                entryItem.Tag = entry.FullName;
                                entryItem.Click += new EventHandler(this.OnEntryClick);
                            }
                        }
                    }
                    catch
                    {
                        // Not a folder, or one that can't be read: the link has no submenu.
                    }
                }
                // As in the link list, a folder with entries opens its submenu on a click and
                // starts on a double-click.
                if (0 < item.DropDownItems.Count)
                {
                    item.DoubleClickEnabled = true;
                    item.DoubleClick += new EventHandler(this.OnLinkClick);
                }
                else
                {
                    item.Click += new EventHandler(this.OnLinkClick);
                }
                this.Items.Add(item);
            }
        }
        e.Cancel = 0 == this.Items.Count;
        base.OnOpening(e);
    }

    private void OnLinkClick(object sender, EventArgs e)
    {
        try
        {
            DataRow row = (DataRow)((ToolStripItem)sender).Tag;
            LinkLauncher.Launch((LinkKind)Convert.ToInt32(row[ItemTypeColumn]), row[NameColumn].ToString(), row[DataColumn].ToString(), row[LinkTypeColumn].ToString());
        }
        catch (Exception ex)
        {
            AppUtilities.ShowError(this.owner, ex);
        }
    }

    private void OnEntryClick(object sender, EventArgs e)
    {
        AppUtilities.TryOpenPath((string)((ToolStripItem)sender).Tag);
    }
}
