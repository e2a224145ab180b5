/*
 * Turns a file-system path into a managed Icon through the shell's SHGetFileInfo call. The three
 * loaders are identical except for the flags value they pass, which decides which icon the shell
 * returns. Each fills a SearchItemData buffer and clones the icon behind its Handle into a managed
 * Icon. It then destroys the native handle, so the caller holds only the managed copy. The class
 * keeps no state between calls.
 */
using System.Runtime.InteropServices;

internal sealed class IconLoader
{
    internal IconLoader()
    {
    }
    internal System.Drawing.Icon LoadIcon(string path)
    {
        SearchItemData info;
        info = default(SearchItemData);
        // The struct's marshalled size is passed so the native call knows how large the buffer it
        // fills is.
        NativeMethods.SHGetFileInfo(path, 0u, ref info, (uint)System.Runtime.InteropServices.Marshal.SizeOf(info), 16641u);
        // The clone must be taken before DestroyIcon. Swapping these two lines would copy an
        // already destroyed handle.
        System.Drawing.Icon icon = (System.Drawing.Icon)System.Drawing.Icon.FromHandle(info.Handle).Clone();
        // Releases the native icon handle written into info, leaving the returned clone as the
        // only copy.
        NativeMethods.DestroyIcon(info.Handle);
        return icon;
    }
    internal System.Drawing.Icon LoadSmallIcon(string path)
    {
        SearchItemData info;
        info = default(SearchItemData);
        NativeMethods.SHGetFileInfo(path, 0u, ref info, (uint)System.Runtime.InteropServices.Marshal.SizeOf(info), 16643u);
        System.Drawing.Icon icon = (System.Drawing.Icon)System.Drawing.Icon.FromHandle(info.Handle).Clone();
        NativeMethods.DestroyIcon(info.Handle);
        return icon;
    }
    internal System.Drawing.Icon LoadLargeIcon(string path)
    {
        SearchItemData info;
        info = default(SearchItemData);
        NativeMethods.SHGetFileInfo(path, 0u, ref info, (uint)System.Runtime.InteropServices.Marshal.SizeOf(info), 16640u);
        System.Drawing.Icon icon = (System.Drawing.Icon)System.Drawing.Icon.FromHandle(info.Handle).Clone();
        NativeMethods.DestroyIcon(info.Handle);
        return icon;
    }
}
