using System;
using System.Text;

/// <summary>
/// Stand-in for the input method manager calls (imm32.dll) of PhoneticTextBox, which Mono lacks.
/// No input method context exists here: the input method counts as closed and holds no
/// composition, so each typed character reaches PhoneticTextBox's handler as it is.
/// </summary>
internal static class Imm32
{
    internal static int ImmGetContext(IntPtr hWnd)
    {
        return 0;
    }

    internal static int ImmReleaseContext(IntPtr hWnd, int hIMC)
    {
        return 0;
    }

    internal static int ImmGetCompositionString(int hIMC, int dwIndex, StringBuilder lpBuf, int dwBufLen)
    {
        return 0;
    }

    internal static int ImmGetOpenStatus(int hIMC)
    {
        return 0;
    }
}
