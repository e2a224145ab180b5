using System.IO;
using System.Windows.Forms;

/// <summary>
/// Tree of the machine's folders: the drives are the roots, and each folder's subfolders are read
/// when it is first expanded.
/// </summary>
internal class ExplorerTreeView : TreeView
{
    private bool autoExpand;

    internal ExplorerTreeView()
    {
        this.PathSeparator = Path.DirectorySeparatorChar.ToString();
        this.BeforeExpand += new TreeViewCancelEventHandler(this.ExplorerTreeView_BeforeExpand);
        this.AfterSelect += new TreeViewEventHandler(this.ExplorerTreeView_AfterSelect);
    }

    /// <summary>
    /// When on, selecting a folder expands it.
    /// </summary>
    internal void SetAutoExpand(bool value)
    {
        this.autoExpand = value;
    }

    internal void ReloadRootNodes()
    {
        this.BeginUpdate();
        this.Nodes.Clear();
        foreach (string drive in Directory.GetLogicalDrives())
        {
            this.Nodes.Add(CreateFolderNode(drive, drive));
        }
        this.EndUpdate();
    }

    internal void ExpandSelectedNode()
    {
        if (this.SelectedNode != null)
        {
            this.SelectedNode.Expand();
        }
    }

    /// <summary>
    /// Reads the selected folder's subfolders again.
    /// </summary>
    internal void RefreshTree()
    {
        if (this.SelectedNode != null)
        {
            LoadSubfolders(this.SelectedNode);
        }
    }

    private static TreeNode CreateFolderNode(string text, string path)
    {
        TreeNode node = new TreeNode(text);
        node.Tag = path;
        // A placeholder child gives the folder its expand button until its subfolders are read.
        node.Nodes.Add(string.Empty);
        return node;
    }

    private static void LoadSubfolders(TreeNode node)
    {
        node.Nodes.Clear();
        try
        {
            foreach (string folder in Directory.GetDirectories((string)node.Tag))
            {
                node.Nodes.Add(CreateFolderNode(Path.GetFileName(folder), folder));
            }
        }
        catch (System.UnauthorizedAccessException)
        {
        }
        catch (IOException)
        {
        }
    }

    private void ExplorerTreeView_BeforeExpand(object sender, TreeViewCancelEventArgs e)
    {
        if (e.Node.Nodes.Count == 1 && e.Node.Nodes[0].Tag == null)
        {
            LoadSubfolders(e.Node);
        }
    }

    private void ExplorerTreeView_AfterSelect(object sender, TreeViewEventArgs e)
    {
        if (this.autoExpand)
        {
            e.Node.Expand();
        }
    }
}
