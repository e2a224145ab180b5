using System.Data;
using System.Windows.Forms;

/// <summary>
/// The main window's pop-up menu component: it keeps the owner, the tables and the icons that the
/// main window hands it when a workspace is bound.
/// </summary>
internal class FileBrowserContextMenu : ContextMenuStrip
{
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
}
