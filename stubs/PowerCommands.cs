using System;
using System.IO;

/// <summary>
/// Stand-in for the Windows system tools and shell actions: a tool name is looked up on this
/// machine's PATH, and a shell action starts the program of that name when there is one.
/// </summary>
internal static class PowerCommands
{
    internal static string ResolveToolPath(string name)
    {
        string paths = Environment.GetEnvironmentVariable("PATH") ?? string.Empty;
        foreach (string folder in paths.Split(Path.PathSeparator))
        {
            string candidate = Path.Combine(folder, name);
            if (File.Exists(candidate))
            {
                return candidate;
            }
        }
        return name;
    }

    /// <summary>
    /// An action that does not start stays silent, as a shell verb with no handler would.
    /// </summary>
    internal static void RunShellAction(string action)
    {
        try
        {
            System.Diagnostics.Process.Start(ResolveToolPath(action));
        }
        catch (Exception)
        {
        }
    }
}
