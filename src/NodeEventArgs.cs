/*
 * Carries a single TreeNode, set after construction through SetTreeNode and read through
 * GetTreeNode.
 */
using System.Windows.Forms;

internal sealed class NodeEventArgs
{
    private TreeNode treeNode;

    internal NodeEventArgs()
    {
    }

    internal TreeNode GetTreeNode()
    {
        return treeNode;
    }

    internal void SetTreeNode(TreeNode node)
    {
        treeNode = node;
    }
}
