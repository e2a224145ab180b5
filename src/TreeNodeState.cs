/// <summary>
/// A mutable record of a checked flag, a tree node and an arbitrary tag object, each exposed
/// through a paired getter and setter method; a new instance starts unchecked, with no node and no
/// tag.
/// </summary>
internal sealed class TreeNodeState
{
    private bool isChecked;
    private System.Windows.Forms.TreeNode node;
    private object tag;
    internal TreeNodeState()
    {
        this.isChecked = false;
        this.node = null;
        this.tag = null;
    }
    public bool IsChecked()
    {
        return this.isChecked;
    }
    public void IsChecked(bool value)
    {
        this.isChecked = value;
    }
    internal System.Windows.Forms.TreeNode Node()
    {
        return this.node;
    }
    internal void Node(System.Windows.Forms.TreeNode value)
    {
        this.node = value;
    }
    internal object Tag()
    {
        return this.tag;
    }
    internal void Tag(object value)
    {
        this.tag = value;
    }
}
