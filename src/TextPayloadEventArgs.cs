/*
 * Event data pairing a string with a DataItem; both start null because the constructor sets
 * neither, and each has a getter and a setter.
 */
using System;

internal sealed class TextPayloadEventArgs : EventArgs
{
    private string text;
    private DataItem payload;
    internal TextPayloadEventArgs()
    {
    }
    internal string Text()
    {
        return this.text;
    }
    internal void Text(string value)
    {
        this.text = value;
    }
    internal DataItem Payload()
    {
        return this.payload;
    }
    internal void Payload(DataItem value)
    {
        this.payload = value;
    }
}
