using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Stand-in for the two user32 calls WindowNative makes so that the system moves or resizes a
/// borderless window (ReleaseCapture, then message 161 with a hit-test code), which Mono lacks:
/// the message runs the resize here, following the mouse until its left button is let go.
/// </summary>
internal static class User32
{
    internal static bool ReleaseCapture()
    {
        return true;
    }

    internal static void SendMessage(IntPtr hWnd, int msg, int wParam, int lParam)
    {
        Control window = Control.FromHandle(hWnd);
        if (msg != 161 || window == null)
        {
            return;
        }
        Point start = Cursor.Position;
        Rectangle bounds = window.Bounds;
        while ((Control.MouseButtons & MouseButtons.Left) != 0)
        {
            Application.DoEvents();
            int dx = Cursor.Position.X - start.X;
            int dy = Cursor.Position.Y - start.Y;
            // Hit-test codes: 10 left, 11 right, 12 top, 13 top left, 14 top right, 15 bottom,
            // 16 bottom left, 17 bottom right.
            int left = bounds.Left + (wParam == 10 || wParam == 13 || wParam == 16 ? dx : 0);
            int right = bounds.Right + (wParam == 11 || wParam == 14 || wParam == 17 ? dx : 0);
            int top = bounds.Top + (wParam == 12 || wParam == 13 || wParam == 14 ? dy : 0);
            int bottom = bounds.Bottom + (wParam == 15 || wParam == 16 || wParam == 17 ? dy : 0);
            window.Bounds = Rectangle.FromLTRB(left, top, right, bottom);
            System.Threading.Thread.Sleep(10);
        }
    }
}
