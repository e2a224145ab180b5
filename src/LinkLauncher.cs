/// <summary>
/// Starts a launcher item: a special folder or shell shortcut by its key, anything else by its
/// path through the shell.
/// </summary>
internal static class LinkLauncher
{
    internal static bool Launch(LinkKind kind, string name, string path, string url)
    {
        if (LinkKind.SpecialFolder == kind)
        {
            return ShellLauncher.OpenShortcut(path);
        }
        return AppUtilities.TryOpenPath(path);
    }
}
