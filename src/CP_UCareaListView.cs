/*
 * Turns string keys into actions. ShellLauncher resolves some keys to special-folder paths through
 * Environment.GetFolderPath, then opens the folder, composes a mail, opens a path or starts a
 * process, and throws for keys it does not handle. ImageGalleryView shows table rows as list items
 * whose image key and tag come from each row. On load it fills its image list from the base table,
 * building a default table when none was set. Activating an item reads the key back from its
 * tagged row and passes it to ShellLauncher.OpenShortcut, and any error is shown to the user.
 * ImageBrowserForm only supplies a different default table before the base load runs.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// 系统文件夹与外壳操作。
/// </summary>
internal sealed class ShellLauncher
{
    /// <summary>
    /// 获取指定键对应的系统特定目录的文件系统路径。
    /// </summary>
    /// <param name="key">键。</param>
    /// <returns>系统文件路径。</returns>
    internal static string ResolveSpecialFolder(string key)
    {
        // Stays empty for the keys that name no folder, so those keys return an empty string
        // rather than throwing.
        string result = string.Empty;

        switch (key)
        {
            // KF.OC.IQ, IR, IS, IT and PH are accepted but map to no folder: OpenShortcut handles
            // these keys without calling this method, and here they fall through to the empty
            // result.
            case KF.OC.IQ:
            case KF.OC.IR:
            case KF.OC.IS:
            case KF.OC.IT:
            case KF.OC.PH:
            {
                break;
            }
            case KF.OC.IU:
            {
                // Each folder case is a direct GetFolderPath call, and GetFolderPath returns an
                // empty string when the folder does not exist, so these cases can also yield an
                // empty result.
                result = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                break;
            }
            case KF.OC.IV:
            {
                result = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
                break;
            }
            case KF.OC.IW:
            {
                result = Environment.GetFolderPath(Environment.SpecialFolder.MyMusic);
                break;
            }
            case KF.OC.IX:
            {
                result = Environment.GetFolderPath(Environment.SpecialFolder.MyVideos);
                break;
            }
            case KF.OC.IY:
            {
                result = Environment.GetFolderPath(Environment.SpecialFolder.StartMenu);
                break;
            }
            case KF.OC.IZ:
            {
                result = Environment.GetFolderPath(Environment.SpecialFolder.Programs);
                break;
            }
            case KF.OC.JW:
            {
                result = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments);
                break;
            }
            case KF.OC.JO:
            {
                result = Environment.GetFolderPath(Environment.SpecialFolder.CommonPictures);
                break;
            }
            case KF.OC.GC:
            {
                result = Environment.GetFolderPath(Environment.SpecialFolder.CommonMusic);
                break;
            }
            case KF.OC.HH:
            {
                result = Environment.GetFolderPath(Environment.SpecialFolder.CommonVideos);
                break;
            }
            case KF.OC.FI:
            {
                result = Environment.GetFolderPath(Environment.SpecialFolder.CommonStartMenu);
                break;
            }
            case KF.OC.EL:
            {
                result = Environment.GetFolderPath(Environment.SpecialFolder.CommonPrograms);
                break;
            }
            case KF.OC.NO:
            {
                result = Environment.GetFolderPath(Environment.SpecialFolder.Favorites);
                break;
            }
            case KE.M3.PS:
            {
                result = Environment.GetFolderPath(Environment.SpecialFolder.SendTo);
                break;
            }
            case KE.M3.PT:
            {
                result = Environment.GetFolderPath(Environment.SpecialFolder.PrinterShortcuts);
                break;
            }
            case KE.M3.PU:
            {
                result = Environment.GetFolderPath(Environment.SpecialFolder.Fonts);
                break;
            }
            case KE.M3.PV:
            {
                result = Environment.GetFolderPath(Environment.SpecialFolder.Recent);
                break;
            }
            case KE.M3.PW:
            {
                // When GetFolderPath yields an empty string for the x86 folder, the length check
                // falls back to the plain Program Files folder, so the result is empty only if
                // both are unavailable.
                result = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86);
                if (result.Length == 0)
                {
                    result = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
                }
                break;
            }
            case KE.M3.PX:
            {
                // Same fallback as the Program Files case, applied to the common program files
                // folder.
                result = Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFilesX86);
                if (result.Length == 0)
                {
                    result = Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles);
                }
                break;
            }
            default:
                {
                    // Any key outside the cases above, including null (which matches no string
                    // case), ends here with an ApplicationException whose message comes from
                    // EmbeddedStrings.
                    throw new ApplicationException(EmbeddedStrings.LookupString(-896147638));
                }
        }

        return result;
    }
    /// <summary>
    /// 打开指定键对应的系统项目。
    /// </summary>
    /// <param name="key">键。</param>
    /// <returns>true：已处理。</returns>
    internal static bool OpenShortcut(string key)
    {
        // These locals only carry a value from its source to the call in each case; every case
        // sets the ones it uses, so their empty starting values are never passed on.
        string filePath = string.Empty;
        string directory = string.Empty;
        string application = string.Empty;
        string argument = string.Empty;

        switch (key)
        {
            // The key selects one kind of action: open the shell explorer, compose a mail from a
            // ThemeCatalog text, open a folder or path, or start a process with an application and
            // an argument.
            case KF.OC.IQ:
            {
                AppUtilities.OpenShellExplorer();
                break;
            }
            case KF.OC.IR:
            {
                filePath = ThemeCatalog.MessageText.ErrorTitle;
                // The three mail cases differ only in which ThemeCatalog.MessageText value they
                // pass, and each passes true as the second argument.
                AppUtilities.ComposeMail(filePath, true);
                break;
            }
            case KF.OC.IS:
            {
                filePath = ThemeCatalog.MessageText.ErrorBody;
                AppUtilities.ComposeMail(filePath, true);
                break;
            }
            case KF.OC.IT:
            {
                filePath = ThemeCatalog.MessageText.WarningBody;
                AppUtilities.ComposeMail(filePath, true);
                break;
            }
            case KF.OC.IU:
            {
                // Folder cases reuse ResolveSpecialFolder with the same key, so a folder key must
                // be listed in both switches to open. If the folder is unavailable, the empty path
                // is what reaches TryOpenPath.
                directory = ResolveSpecialFolder(KF.OC.IU);
                AppUtilities.TryOpenPath(directory);
                break;
            }
            case KF.OC.IV:
            {
                directory = ResolveSpecialFolder(KF.OC.IV);
                AppUtilities.TryOpenPath(directory);
                break;
            }
            case KF.OC.IW:
            {
                directory = ResolveSpecialFolder(KF.OC.IW);
                AppUtilities.TryOpenPath(directory);
                break;
            }
            case KF.OC.IX:
            {
                directory = ResolveSpecialFolder(KF.OC.IX);
                AppUtilities.TryOpenPath(directory);
                break;
            }
            case KF.OC.IY:
            {
                directory = ResolveSpecialFolder(KF.OC.IY);
                AppUtilities.TryOpenPath(directory);
                break;
            }
            case KF.OC.IZ:
            {
                directory = ResolveSpecialFolder(KF.OC.IZ);
                AppUtilities.TryOpenPath(directory);
                break;
            }
            case KF.OC.JW:
            {
                directory = ResolveSpecialFolder(KF.OC.JW);
                AppUtilities.TryOpenPath(directory);
                break;
            }
            case KF.OC.JO:
            {
                directory = ResolveSpecialFolder(KF.OC.JO);
                AppUtilities.TryOpenPath(directory);
                break;
            }
            case KF.OC.GC:
            {
                directory = ResolveSpecialFolder(KF.OC.GC);
                AppUtilities.TryOpenPath(directory);
                break;
            }
            case KF.OC.HH:
            {
                directory = ResolveSpecialFolder(KF.OC.HH);
                AppUtilities.TryOpenPath(directory);
                break;
            }
            case KF.OC.FI:
            {
                directory = ResolveSpecialFolder(KF.OC.FI);
                AppUtilities.TryOpenPath(directory);
                break;
            }
            case KF.OC.EL:
            {
                directory = ResolveSpecialFolder(KF.OC.EL);
                AppUtilities.TryOpenPath(directory);
                break;
            }
            case KF.OC.PH:
            {
                // KF.OC.PH opens ThemeCatalog.StatusText as a path, which matches the empty result
                // ResolveSpecialFolder gives this key.
                application = ThemeCatalog.StatusText;
                AppUtilities.TryOpenPath(application);
                break;
            }
            case KF.OC.NO:
            {
                directory = ResolveSpecialFolder(KF.OC.NO);
                AppUtilities.TryOpenPath(directory);
                break;
            }
            case KE.M3.PS:
            {
                directory = ResolveSpecialFolder(KE.M3.PS);
                AppUtilities.TryOpenPath(directory);
                break;
            }
            case KE.M3.PT:
            {
                // For KE.M3.PT and PU, the folder ResolveSpecialFolder knows for the key is not
                // used here. Instead, the same application, ThemeCatalog.StatusText, is started
                // with a different argument for each key.
                application = ThemeCatalog.StatusText;
                argument = ThemeCatalog.StatusTag;
                AppUtilities.TryStartProcess(application, argument);
                break;
            }
            case KE.M3.PU:
            {
                application = ThemeCatalog.StatusText;
                argument = ThemeCatalog.ListName;
                AppUtilities.TryStartProcess(application, argument);
                break;
            }
            case KE.M3.PV:
            {
                directory = ResolveSpecialFolder(KE.M3.PV);
                AppUtilities.TryOpenPath(directory);
                break;
            }
            default:
                {
                    // KE.M3.PW and PX resolve to paths in ResolveSpecialFolder but have no case
                    // here, so they throw the same ApplicationException as unknown or null keys.
                    throw new ApplicationException(EmbeddedStrings.LookupString(-896147638));
                }
        }

        // Returned for every key that reaches a case; a key with no case throws instead of
        // returning false.
        return true;
    }
    /// <summary>
    /// 类构造方法。
    /// </summary>
    public ShellLauncher()
    {
    }
}
/// <summary>
/// 图标列表视图。
/// </summary>
public class ImageGalleryView : PageListControl
{
    #region 类变量
    /// <summary>
    /// 图标列名。
    /// </summary>
    private static readonly string PNG_COLUMN = EmbeddedStrings.LookupString(-896240696);
    /// <summary>
    /// 列表数据。
    /// </summary>
    private DataTable dataTable;
    /// <summary>
    /// 必需的设计器变量。
    /// </summary>
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// 提示控件。
    /// </summary>
    private DelayedToolTip toolTip;
    #endregion

    #region 构造方法

    /// <summary>
    /// 初始化类 <see cref="ImageGalleryView"/> 的新实例。
    /// </summary>
    public ImageGalleryView()
    {
        // Must run first: it creates toolTip, which the last line of the constructor uses.
        this.InitializeComponent();
        // Labels are not editable, so the text taken from the table cannot be changed in place.
        this.GetListView().LabelEdit = false;
        // The Load handler fills the image list, and item activation is routed to
        // MyListViewCursor_Open, which opens the selected entry.
        this.Load += new EventHandler(this.MyListViewCursor_Load);
        this.GetListView().AddItemActivatedHandler(new HyperlinkEventHandler(this.MyListViewCursor_Open));
        this.toolTip.SetToolTip(this.GetListView(), EmbeddedStrings.LookupString(-896147669));
    }
    #endregion

    #region 公开属性

    /// <summary>
    /// 获取列表数据。
    /// </summary>
    /// <returns>列表数据。</returns>
    internal DataTable ItemTable()
    {
        // Returns the stored reference itself; RebuildItems works on a copy, so the view never
        // changes this table.
        return this.dataTable;
    }
    /// <summary>
    /// 设置列表数据。
    /// </summary>
    /// <param name="value">列表数据。</param>
    internal void ItemTable(DataTable value)
    {
        // Only stores the reference; the items change when RefreshItems or RebuildItems runs.
        this.dataTable = value;
    }
    #endregion

    #region 公开方法
    /// <summary>
    /// 刷新列表。
    /// </summary>
    internal void RefreshItems()
    {
        // 执行同步。
        this.RebuildItems();
    }
    /// <summary>
    /// 按列表数据重建项目。
    /// </summary>
    internal void RebuildItems()
    {
        // Works on a copy, so the rows placed in item tags belong to the copy, and later edits to
        // the stored table reach the tags only at the next rebuild. The table must be set through
        // ItemTable first, since Copy on a null field throws.
        DataTable dataTable = this.dataTable.Copy();
        // Clearing first makes each call replace the list rather than append to it.
        this.GetListView().Items.Clear();
        // An empty filter selects every row, sorted ascending by the PageListControl.ValueField
        // column. For example, rows holding 3 and 1 in that column are listed 1 first, then 3.
        foreach (DataRow row in dataTable.Select(string.Empty, PageListControl.ValueField))
        {
            string key = row[PageListControl.ListKeyField].ToString();
            string text = row[PageListControl.TableName].ToString();
            ListViewItem item = this.GetListView().Items.Add(text);
            // The image key is the ListKeyField value the Load handler used when adding images, so
            // an item shows the image loaded for its key, and no image if the base table had no
            // row with that key.
            item.ImageKey = key;
            // OpenSelectedItem casts this tag back to DataRow to read the key, so every item must
            // carry a row here.
            item.Tag = row;
        }
        // Column widths are fitted once, after all items are in place.
        this.GetListView().AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
    }
    #endregion

    #region 内部方法
    /// <summary>
    /// 设置基础表数据（宿主窗口的分类表）。
    /// </summary>
    /// <param name="value">基础表数据。</param>
    internal void SetCategoryTable(DataTable value)
    {
        // Hands the table to the base class through SetTable, the same store that GetTable reads
        // in ReloadItems and the Load handler.
        this.SetTable(value);
    }
    /// <summary>
    /// 按基础表数据重新加载项目。
    /// </summary>
    internal void Reload()
    {
        // Same as ReloadItems, under a second name.
        this.ReloadItems();
    }
    /// <summary>
    /// 设置标签可否关闭。列表没有标签，所以无事可做。
    /// </summary>
    /// <param name="value">可否关闭。</param>
    internal void SetTabsClosable(bool value)
    {
    }
    /// <summary>
    /// 项目变更处理。
    /// </summary>
    internal void HandleItemsChanged()
    {
    }
    /// <summary>
    /// 按基础表数据重新加载项目。
    /// </summary>
    internal void ReloadItems()
    {
        // Same steps as RebuildItems, but the rows come from the base table returned by GetTable
        // instead of the field set by ItemTable, and that table must not be null here.
        DataTable dataTable = this.GetTable().Copy();
        this.GetListView().Items.Clear();
        foreach (DataRow row in dataTable.Select(string.Empty, PageListControl.ValueField))
        {
            string key = row[PageListControl.ListKeyField].ToString();
            string text = row[PageListControl.TableName].ToString();
            ListViewItem item = this.GetListView().Items.Add(text);
            item.ImageKey = key;
            item.Tag = row;
        }
        this.GetListView().AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
    }
    #endregion

    #region 系统事件
    /// <summary>
    /// 窗体加载事件。
    /// </summary>
    /// <param name="sender">事件源。</param>
    /// <param name="e">事件成员。</param>
    private void MyListViewCursor_Load(object sender, EventArgs e)
    {
        // --------------------------------------------------------
        // 设计模式，返回
        // --------------------------------------------------------
        if (this.DesignMode)
        {
            // In design mode the handler returns before building data or touching the image list.
            return;
        }
        // --------------------------------------------------------
        // 所有图片刷新(顺序添加)。
        // --------------------------------------------------------
        if (this.GetTable() == null)
        {
            // With no table supplied, a default is built. BuildDataSet gives the data set,
            // FillMainRows fills its table named by ThemeCatalog.ModeKey using this control's
            // window handle, and the result becomes the base table.
            DataSet dataSet;
            DataTable imgTab;

            dataSet = ToolbarDataFactory.BuildDataSet();
            imgTab = dataSet.Tables[ThemeCatalog.ModeKey];
            this.SetTable(ToolbarDataFactory.FillMainRows(this.Handle, imgTab));
        }
        // The image list is rebuilt from scratch on each load, so images from an earlier table do
        // not linger.
        this.GetImageList().Images.Clear();
        // Supplies the fallback image for rows whose image cell cannot be used.
        IconSetComponent icons = new IconSetComponent();
        foreach (DataRow row in this.GetTable().Rows)
        {
            string key = row[PageListControl.ListKeyField].ToString();
            Image img = null;
            try
            {
                // The cell is cast to Image and cloned so the image list holds its own copy. A
                // DBNull or non-image cell makes the cast throw, as does a missing column, and in
                // either case the catch substitutes the fallback image.
                img = (Image)((Image)row[ImageGalleryView.PNG_COLUMN]).Clone();
            }
            catch
            {
                img = icons.GetLeadingImage();
            }
            // 将指定了与指定键关联的图像添加到列表中。
            this.GetImageList().Images.Add(key, img);
        }
    }
    /// <summary>
    /// 鼠标事件。
    /// </summary>
    /// <param name="sender">事件源。</param>
    /// <param name="e">事件成员。</param>
    private void MyListViewCursor_Open(object sender, ListItemEventArgs3 e)
    {
        try
        {
            // The wait cursor shows while the item opens, and the finally block restores the
            // default cursor even when opening throws.
            this.Cursor = Cursors.WaitCursor;
            this.OpenSelectedItem();
        }
        catch (Exception ex)
        {
            // Any exception, including the ApplicationException that ShellLauncher throws for an
            // unhandled key, is shown to the user instead of leaving the handler.
            AppUtilities.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    #endregion

    #region 内部方法
    /// <summary>
    /// 打开选中项目。
    /// </summary>
    internal void OpenSelectedItem()
    {
        // ----------------------------------
        // 是否可执行。
        // ----------------------------------
        if (!this.IsUpdating())
        {
            // Nothing is opened unless IsUpdating() returns true.
            return;
        }
        // Activation with no selection does nothing.
        if (this.GetListView().SelectedItems.Count == 0)
        {
            return;
        }
        // 获取选中项元素的对象。
        ListViewItem item = this.GetListView().SelectedItems[0];
        // Only the first selected item is opened, even when several are selected. Its tag must be
        // a DataRow, as RebuildItems and ReloadItems set it, or the cast throws.
        DataRow row = (DataRow)item.Tag;
        // 获取项目键。
        string filePath = row[PageListControl.ListKeyField].ToString();
        // The row's ListKeyField value is the ShellLauncher key. The returned flag is not used;
        // failures arrive as exceptions in MyListViewCursor_Open.
        ShellLauncher.OpenShortcut(filePath);
    }
    #endregion

    #region 系统释放

    /// <summary>
    /// 清理所有正在使用的资源。
    /// </summary>
    /// <param name="disposing">如果应释放托管资源，则为 true；否则为 false。</param>
    protected override void Dispose(bool disposing)
    {
        // The designer container is disposed only on an explicit Dispose, and the base control
        // then releases its own resources.
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    #endregion

    #region 组件设计器生成代码
    /// <summary>
    /// 设计器支持所需的方法 - 不要修改
    /// 使用代码编辑器修改此方法的内容。
    /// </summary>
    private void InitializeComponent()
    {
        this.toolTip = new DelayedToolTip();
        this.SuspendLayout();
        // 
        // toolTip
        // 
        this.toolTip.AutoPopDelay = 5000;
        this.toolTip.InitialDelay = 500;
        this.toolTip.ReshowDelay = 100;
        // 
        // MyListViewCursor
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Name = "MyListViewCursor";
        this.ResumeLayout(false);
    }
    #endregion
}
/// <summary>
/// 系统功能列表。与 <see cref="ImageGalleryView"/> 相同，只是加载前未设置表时，取 ToolbarDataFactory.FillSecondaryRows 的行。
/// </summary>
internal partial class ImageBrowserForm : ImageGalleryView
{
    /// <summary>
    /// 在基类的加载事件之前设置默认表。
    /// </summary>
    /// <param name="e">事件成员。</param>
    protected override void OnLoad(EventArgs e)
    {
        // Runs before base.OnLoad raises the Load event, so MyListViewCursor_Load finds a table
        // and skips its own default. Here the default is the table named by ThemeCatalog.StateKey,
        // filled by FillSecondaryRows. A table set beforehand, or design mode, skips this step.
        if (!this.DesignMode && this.GetTable() == null)
        {
            this.SetTable(ToolbarDataFactory.FillSecondaryRows(this.Handle, ToolbarDataFactory.BuildDataSet().Tables[ThemeCatalog.StateKey]));
        }
        // Calling the base last means the Load handler builds the image list only after the table
        // is in place.
        base.OnLoad(e);
    }
}
