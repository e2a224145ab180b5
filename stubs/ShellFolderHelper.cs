using System.Drawing;

/// <summary>
/// Stand-in for the Windows shell's icon of a special folder, which this machine has no shell to
/// give: every name gets a small copy of the system's default icon, never null.
/// </summary>
internal static class ShellFolderHelper
{
    internal static Image GetFileImage(System.IntPtr hwnd, string name)
    {
        return new Bitmap(SystemIcons.WinLogo.ToBitmap(), 16, 16);
    }
}
