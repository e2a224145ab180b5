using System;
using System.IO;

/// <summary>
/// Starts a launcher item by its kind, as the link list (ShellBrowser) starts its rows: a normal
/// link by its item kind, the fourth argument (the row's kind column); a special folder or shell
/// shortcut by its key; a system function as a shell action.
/// </summary>
internal static class LinkLauncher
{
    internal static bool Launch(LinkKind kind, string name, string path, string itemKind)
    {
        if (LinkKind.SpecialFolder == kind)
        {
            return ShellLauncher.OpenShortcut(path);
        }
        if (LinkKind.SpecialFunction == kind)
        {
            PowerCommands.RunShellAction(path);
            return true;
        }
        switch ((ItemKind)Convert.ToInt32(itemKind))
        {
            case ItemKind.FileLink:
                if (!File.Exists(path))
                {
                    AppUtilities.ShowWarning(EmbeddedStrings.LookupString(-896240753));
                    return false;
                }
                break;
            case ItemKind.FolderLink:
                // A drive that is there but not ready gets its own warning before the missing one.
                string root = path.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                foreach (DriveInfo drive in DriveInfo.GetDrives())
                {
                    if (root == drive.Name && !drive.IsReady)
                    {
                        AppUtilities.ShowWarning(drive.Name.TrimEnd(Path.DirectorySeparatorChar) + EmbeddedStrings.LookupString(-896241558));
                        return false;
                    }
                }
                if (!Directory.Exists(path))
                {
                    AppUtilities.ShowWarning(EmbeddedStrings.LookupString(-896240753));
                    return false;
                }
                break;
            case ItemKind.ExecComm:
                string prefix = EmbeddedStrings.LookupString(-896206238);
                if (!path.ToLower().StartsWith(prefix))
                {
                    path = prefix + path;
                }
                break;
            case ItemKind.RunComm:
                // A command runs with its output captured, which is shown when there is any; it is
                // never handed to the shell as a path.
                string output;
                AppUtilities.RunCommandCapture(path, out output);
                if (0 < output.Length)
                {
                    TextViewerForm viewer = new TextViewerForm();
                    viewer.SetText(output);
                    viewer.ShowDialog();
                }
                return true;
        }
        return AppUtilities.TryOpenPath(path);
    }
}
