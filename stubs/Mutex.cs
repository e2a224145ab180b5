using System.IO;

/// <summary>
/// Stand-in for a named System.Threading.Mutex held across processes: Mono keeps named mutexes
/// inside one process, so this one locks a file named after the mutex in the user's home folder
/// (a named mutex is per user session), which a second process of that user finds taken until the
/// first one ends.
/// </summary>
internal sealed class Mutex
{
    private readonly FileStream file;

    internal Mutex(bool initiallyOwned, string name)
    {
        this.file = new FileStream(Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.UserProfile), "." + name + ".lock"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
    }

    /// <summary>
    /// Takes the lock when no other process holds it; the timeout is not waited out.
    /// </summary>
    internal bool WaitOne(int millisecondsTimeout, bool exitContext)
    {
        try
        {
            this.file.Lock(0, 1);
            return true;
        }
        catch (IOException)
        {
            return false;
        }
    }
}
