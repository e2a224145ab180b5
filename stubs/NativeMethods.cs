using System.Drawing;

/// <summary>
/// Stand-in for the shell32 and user32 calls IconLoader makes, which Mono lacks: the icon of a
/// file is the one associated with it on this machine, or the system's default icon.
/// </summary>
internal static class NativeMethods
{
    internal static System.IntPtr SHGetFileInfo(string path, uint attributes, ref SearchItemData info, uint size, uint flags)
    {
        Icon icon = SystemIcons.WinLogo;
        try
        {
            icon = Icon.ExtractAssociatedIcon(path);
        }
        catch
        {
        }
        info.Handle = icon.Handle;
        return System.IntPtr.Zero;
    }

    internal static bool DestroyIcon(System.IntPtr handle)
    {
        return true;
    }
}

/// <summary>
/// The shell's file information record; only the icon handle is read.
/// </summary>
internal struct SearchItemData
{
    internal System.IntPtr Handle;
}
