/// <summary>
/// Watches a folder for changes to the folders below it.
/// </summary>
internal class ChangeWatcher : System.IO.FileSystemWatcher
{
}
