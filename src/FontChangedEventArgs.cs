/*
 * Event data for selected-font listeners; the picker sets the internal font field before raising
 * the event.
 */
using System;
using System.Drawing;

public sealed class FontChangedEventArgs : EventArgs
{
    internal Font selectedFont;
    public FontChangedEventArgs()
        : base()
    { 
    
    }
    public System.Drawing.Font GetSelectedFont() { return selectedFont; }
}
