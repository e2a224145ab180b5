/// <summary>
/// Pairs a TreeNode with a selection flag and a text label. The flag starts false and the node
/// null, and the label stays null until SetLabel assigns one.
/// </summary>
internal sealed class TreeNodeInfo
{
	private bool isSelected;
	private System.Windows.Forms.TreeNode treeNode;
	private string label;
	internal TreeNodeInfo()
	{
		isSelected = false;
		treeNode = null;
	}
	public bool GetIsSelected()
	{
		return isSelected;
	}
	public void SetIsSelected(bool pv_flag)
	{
		isSelected = pv_flag;
	}
	internal System.Windows.Forms.TreeNode GetTreeNode()
	{
		return treeNode;
	}
	internal void SetTreeNode(System.Windows.Forms.TreeNode value)
	{
		treeNode = value;
	}
	internal string GetLabel()
	{
		return label;
	}
	internal void SetLabel(string value)
	{
		label = value;
	}
}
