/*
 * Event data holding a single Color, set through the internal field and read back by GetColor.
 */
using System;
using System.Drawing;

internal sealed class ColorEventArgs2 : EventArgs
{
    internal Color ColorValue;

    public ColorEventArgs2()
    { }

    public Color GetColor()
    {
        return this.ColorValue;
    }
}
