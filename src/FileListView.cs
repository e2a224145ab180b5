using System.Collections.Generic;
using System.Windows.Forms;

/// <summary>
/// List of found files and folders with nine optional columns, from the name to the full path.
/// </summary>
internal class FileListView : SortableListView
{
    /// <summary>
    /// Captions of the nine columns, in the order of AddEntry's values and SetColumnVisibility's
    /// flags.
    /// </summary>
    internal static readonly string[] ColumnNames = { "_Name", "_Size", "_Type", "_Modified", "_Created", "_Accessed", "_Attributes", "_Folder", "_FullPath" };

    internal void ResetColumns()
    {
        this.Columns.Clear();
    }

    internal void SetColumnVisibility(bool name, bool size, bool type, bool modified, bool created, bool accessed, bool attributes, bool folder, bool fullPath)
    {
        bool[] shown = { name, size, type, modified, created, accessed, attributes, folder, fullPath };
        this.Columns.Clear();
        for (int i = 0; i < shown.Length; i++)
        {
            if (shown[i])
            {
                this.Columns.Add(ColumnNames[i], this.GetColumnWidth());
            }
        }
    }

    /// <summary>
    /// A null value belongs to a hidden column and is left out; the remaining values fill the shown
    /// columns in order.
    /// </summary>
    internal ListViewItem AddEntry(string name, string size, string type, string modified, string created, string accessed, string attributes, string folder, string fullPath, int imageIndex)
    {
        List<string> values = new List<string>();
        foreach (string value in new string[] { name, size, type, modified, created, accessed, attributes, folder, fullPath })
        {
            if (value != null)
            {
                values.Add(value);
            }
        }
        return this.AddRowWithImage(false, imageIndex, values.ToArray());
    }
}
