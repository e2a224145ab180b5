/*
 * Static wrappers around user32 window calls that release mouse capture, send a message,
 * invalidate, show and activate a window. Each passes its arguments straight through and returns
 * the native result.
 */
using static User32;

internal sealed class WindowNative
{
	private WindowNative()
	{
	}

	public static bool TryReleaseCapture()
	{
		return ReleaseCapture();
	}

	public static void SendWindowMessage(System.IntPtr hWnd,int msg,int wParam,int lParam)
	{
		// The result returned by SendMessage is discarded.
		SendMessage(hWnd,msg,wParam,lParam);
	}

	/// <summary>
	/// Fields follow the order of the native RECT: left, top, right, bottom.
	/// </summary>
	public struct NativeRect
	{
		public int Left;
		public int Top;
		public int Right;
		public int Bottom;
	}

	[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "InvalidateRect")]
	public static extern bool InvalidateRect(System.IntPtr hWnd,System.IntPtr rect,bool erase);
	/// <summary>
	/// A zero rect pointer invalidates the whole client area.
	/// </summary>
	public static bool InvalidateWindowRect(System.IntPtr hWnd,System.IntPtr rect,bool erase)
	{
		return InvalidateRect(hWnd,rect,erase);
	}

	[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "ShowWindow")]
	public static extern bool ShowWindow(System.IntPtr hWnd,int command);
	public static bool ShowWindowState(System.IntPtr hWnd,int command)
	{
		return ShowWindow(hWnd,command);
	}

	[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
	public static extern bool SetForegroundWindow(System.IntPtr hWnd);
	public static bool ActivateWindow(System.IntPtr hWnd)
	{
		return SetForegroundWindow(hWnd);
	}
}
