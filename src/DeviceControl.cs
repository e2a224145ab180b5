/*
 * Gives a window the shell's small system icon image list. SendControl first loads the list handle
 * into a static field through SHGetFileInfo, throwing when the shell returns a zero handle. It
 * then sends that handle to the window with SendMessage, and it reloads the handle on every call.
 */
using System;
using System.Runtime.InteropServices;

internal sealed class DeviceControl
{
	public DeviceControl()
	{
	}

	private static System.IntPtr imageListHandle = System.IntPtr.Zero;

	private static void LoadImageList()
	{
		NativeMethods2.NativeInfo info = default(NativeMethods2.NativeInfo);
		IoctlFlags flags = IoctlFlags.SmallSystemIcon;
		DeviceControl.imageListHandle = NativeMethods2.SHGetFileInfo(EmbeddedStrings.LookupString(-896205004), 128u, ref info, (uint)System.Runtime.InteropServices.Marshal.SizeOf(info), (uint)flags);
		if (DeviceControl.imageListHandle.Equals(System.IntPtr.Zero))
		{
			throw new System.Exception(EmbeddedStrings.LookupString(-896205023));
		}
	}

	public static void SendControl(System.IntPtr window)
	{
		DeviceControl.LoadImageList();
		int result;
		result = NativeMethods2.SendMessage(window, 4361u, 0u, DeviceControl.imageListHandle);
	}
}
