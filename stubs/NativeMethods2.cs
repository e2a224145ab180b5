using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Stand-in for the shell32 and user32 calls DeviceControl makes, which Mono lacks: the system
/// small-icon list is an image list holding the system's default icon, and the tree-view message
/// that sets an image list is applied to the tree view behind the window handle.
/// </summary>
internal static class NativeMethods2
{
    private const uint SetImageListMessage = 4361u;

    private static ImageList systemImages;

    /// <summary>
    /// The shell's file information record; nothing in it is read.
    /// </summary>
    internal struct NativeInfo
    {
    }

    internal static System.IntPtr SHGetFileInfo(string path, uint attributes, ref NativeInfo info, uint size, uint flags)
    {
        if (systemImages == null)
        {
            systemImages = new ImageList();
            systemImages.Images.Add(SystemIcons.WinLogo);
        }
        return systemImages.Handle;
    }

    internal static int SendMessage(System.IntPtr window, uint message, uint wParam, System.IntPtr lParam)
    {
        TreeView tree = Control.FromHandle(window) as TreeView;
        if (message == SetImageListMessage && tree != null && systemImages != null && lParam == systemImages.Handle)
        {
            tree.ImageList = systemImages;
        }
        return 0;
    }
}
