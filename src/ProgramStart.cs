/*
 * Entry point that permits only one running instance by claiming a named mutex, then starts the
 * main form, passing the first command-line argument if one exists.
 */
using System;
using System.Windows.Forms;
using System.Threading;

internal static class ProgramStart
{
    /// <summary>
    /// Kept in a static field so the mutex object stays reachable for the whole run.
    /// </summary>
    private static Mutex MiMutex;

    [STAThread]
    static void Main(string[] args)
    {
        MiMutex = new Mutex(false, ThemeCatalog.LeadingBracket);
        // A zero timeout returns at once; false means another process holds the mutex, so a
        // warning is shown and the program exits.
        if (!MiMutex.WaitOne(0, false))
        {
            AppUtilities.ShowWarning(ThemeCatalog.LeadingBracket + EmbeddedStrings.LookupString(-896140999));
            return;
        }
        string arg = null;
        // Only the first argument is used; it is echoed to the console before the loop stops.
        foreach (string arg2 in args)
        {
            Console.WriteLine(arg2);
            arg = arg2;
            break;
        }
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        if (arg == null)
            Application.Run(new MainForm4());
        else
            Application.Run(new MainForm4(arg));
    }

}
