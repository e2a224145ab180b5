/*
 * Event data carrying an integer and a timestamp. Code in the same assembly assigns the internal
 * fields, and the getters only read them.
 */
using System;

internal sealed class TimedValueEventArgs : EventArgs
{
    internal int intValue;
    internal DateTime timestampValue;

    public TimedValueEventArgs()
    { }

    public int GetValue()
    {
        return this.intValue;
    }

    public DateTime GetTimestamp()
    {
        return this.timestampValue;
    }
}
