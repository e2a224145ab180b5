using System.Drawing;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// Icons, display names and type names of files and folders, as the shell gives them; a folder or
/// a file without an icon of its own gets a system icon, so a result is never null.
/// </summary>
internal static class IconExtractor
{
    /// <summary>
    /// What the shell tells about one path: its display name, its type name and its small icon.
    /// </summary>
    internal sealed class ExtractedIconInfo
    {
        private readonly string displayName;
        private readonly string typeName;
        private readonly Icon smallIcon;

        internal ExtractedIconInfo(string displayName, string typeName, Icon smallIcon)
        {
            this.displayName = displayName;
            this.typeName = typeName;
            this.smallIcon = smallIcon;
        }

        internal string DisplayName
        {
            get { return this.displayName; }
        }

        internal string TypeName
        {
            get { return this.typeName; }
        }

        internal Icon SmallIcon
        {
            get { return this.smallIcon; }
        }
    }

    /// <summary>
    /// The icon of a file or a folder.
    /// </summary>
    internal static Icon GetIcon(string path)
    {
        if (Directory.Exists(path))
        {
            return GetFolderIcon(path);
        }
        try
        {
            return Icon.ExtractAssociatedIcon(path) ?? SystemIcons.Application;
        }
        catch
        {
            return SystemIcons.Application;
        }
    }

    internal static Icon GetFolderIcon(string path)
    {
        return SystemIcons.WinLogo;
    }

    internal static Icon GetOpenFolderIcon(string path)
    {
        return SystemIcons.WinLogo;
    }

    /// <summary>
    /// The display name is the last part of the path; the type name is the extension without its
    /// dot, and empty for a folder.
    /// </summary>
    internal static ExtractedIconInfo GetInfo(string path)
    {
        string typeName = Directory.Exists(path) ? string.Empty : Path.GetExtension(path).TrimStart('.').ToUpperInvariant();
        return new ExtractedIconInfo(Path.GetFileName(path.TrimEnd(Path.DirectorySeparatorChar)), typeName, GetIcon(path));
    }

    /// <summary>
    /// Adds the icon of an icon file or program to the list under the key; false when the file
    /// gives none. Only one icon per file is available here, so the index is not used.
    /// </summary>
    internal static bool ExtractIcon(string file, int index, ImageList list, string key)
    {
        Image image = ExtractIcon(file, index);
        if (image == null)
        {
            return false;
        }
        list.Images.Add(key, image);
        return true;
    }

    internal static Image ExtractIcon(string file, int index)
    {
        try
        {
            return Icon.ExtractAssociatedIcon(file).ToBitmap();
        }
        catch
        {
            return null;
        }
    }
}
