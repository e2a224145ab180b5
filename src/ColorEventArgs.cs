/*
 * Event data carrying one color, which is set internally and read through GetColor.
 */
using System;

public sealed class ColorEventArgs : EventArgs {
    internal System.Drawing.Color color; //color
    public ColorEventArgs() { }
    public System.Drawing.Color GetColor() {
        return this.color;
    }
}
