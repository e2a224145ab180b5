/*
 * Event data carrying one string that starts empty rather than null.
 */
using System;

internal sealed class TextEventArgs : EventArgs
{
    private string text;
    internal TextEventArgs()
    {
        this.text = string.Empty;
    }
    internal string Text()
    {
        return this.text;
    }
    internal void Text(string value)
    {
        this.text = value;
    }
}
