using System.Data;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Edits the three picture-and-title master tables of a page or schedule on one tab each; the
/// first two share the primary image list, the third uses the secondary one.
/// </summary>
internal sealed class TabbedImportDialog : StatusBarForm2
{
    private TabControl tabControl;
    private TabPage settingsPage;
    private TabPage secondaryPage;
    private TabPage tertiaryPage;
    private FileListView2 settingsList;
    private FileListView2 secondaryList;
    private FileListView2 tertiaryList;
    private ImageList primaryImages;
    private ImageList secondaryImages;

    public TabbedImportDialog()
    {
        this.tabControl = new TabControl();
        this.settingsPage = new TabPage();
        this.secondaryPage = new TabPage();
        this.tertiaryPage = new TabPage();
        this.settingsList = new FileListView2();
        this.secondaryList = new FileListView2();
        this.tertiaryList = new FileListView2();
        this.tabControl.SuspendLayout();
        this.SuspendLayout();
        this.settingsList.Dock = DockStyle.Fill;
        this.secondaryList.Dock = DockStyle.Fill;
        this.tertiaryList.Dock = DockStyle.Fill;
        this.settingsPage.Controls.Add(this.settingsList);
        this.secondaryPage.Controls.Add(this.secondaryList);
        this.tertiaryPage.Controls.Add(this.tertiaryList);
        this.settingsPage.Text = EmbeddedStrings.LookupString(-896249021);
        this.secondaryPage.Text = EmbeddedStrings.LookupString(-896249021);
        this.tertiaryPage.Text = EmbeddedStrings.LookupString(-896249021);
        this.tabControl.TabPages.AddRange(new TabPage[] { this.settingsPage, this.secondaryPage, this.tertiaryPage });
        this.tabControl.Dock = DockStyle.Fill;
        this.Controls.Add(this.tabControl);
        this.tabControl.BringToFront();
        this.settingsList.SetProgressBar(this.GetProgressBar());
        this.secondaryList.SetProgressBar(this.GetProgressBar());
        this.tertiaryList.SetProgressBar(this.GetProgressBar());
        this.ClientSize = new Size(320, 360);
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.tabControl.ResumeLayout(false);
        this.ResumeLayout(false);
    }

    internal void SetSettingsTable(DataTable table)
    {
        this.settingsList.SetImageList(this.primaryImages);
        this.settingsList.SetItemTable(table);
    }

    internal void SetSecondaryTable(DataTable table)
    {
        this.secondaryList.SetImageList(this.primaryImages);
        this.secondaryList.SetItemTable(table);
    }

    internal void SetTertiaryTable(DataTable table)
    {
        this.tertiaryList.SetImageList(this.secondaryImages);
        this.tertiaryList.SetItemTable(table);
    }

    /// <summary>
    /// Callers hand the image lists over between the tables, so each list is also given to the
    /// tabs already filled.
    /// </summary>
    internal void SetPrimaryImages(ImageList images)
    {
        this.primaryImages = images;
        this.settingsList.SetImageList(images);
        this.secondaryList.SetImageList(images);
    }

    internal void SetSecondaryImages(ImageList images)
    {
        this.secondaryImages = images;
        this.tertiaryList.SetImageList(images);
    }

    internal bool HasChanges()
    {
        return this.settingsList.GetIsDirty() || this.secondaryList.GetIsDirty() || this.tertiaryList.GetIsDirty();
    }
}
