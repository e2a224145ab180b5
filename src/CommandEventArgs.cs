using System;

/// <summary>
/// Carries the name of the command that a menu choice asks for.
/// </summary>
internal sealed class CommandEventArgs : EventArgs
{
    private string command;

    internal CommandEventArgs(string command)
    {
        this.command = command;
    }

    internal string GetCommand()
    {
        return this.command;
    }
}
