/*
 * Carries one integer as event data, read and set through two Value method overloads.
 */
using System;

internal sealed class ValueEventArgs : EventArgs
{
    /// <summary>
    /// Stays zero until Value(int) is called.
    /// </summary>
    private int _progressPercentage;

    internal ValueEventArgs()
    {
    }

    internal int Value()
    {
        return _progressPercentage;
    }

    internal void Value(int value)
    {
        _progressPercentage = value;
    }
}
