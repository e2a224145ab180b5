using System.Windows.Forms;

internal class ExplorerTreeView : TreeView
{
}
