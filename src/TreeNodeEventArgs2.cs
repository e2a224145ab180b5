/// <summary>
/// Event arguments that carry one TreeNode, which stays null until SetTreeNode assigns it.
/// </summary>
internal sealed class TreeNodeEventArgs2 : System.EventArgs
{
	private System.Windows.Forms.TreeNode treeNode;
	internal TreeNodeEventArgs2()
	{
		treeNode = null;
	}
	internal System.Windows.Forms.TreeNode GetTreeNode()
	{
		return treeNode;
	}
	internal void SetTreeNode(System.Windows.Forms.TreeNode value)
	{
		treeNode = value;
	}
}
