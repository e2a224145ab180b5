/*
 * Event data that carries a tree node and an associated value; both stay null until code in this
 * assembly assigns the internal fields.
 */
using System;
using System.Windows.Forms;

internal sealed class NodeEventArgs3 : System.EventArgs
{
    internal Object nodeValue;
    internal TreeNode node;

    public NodeEventArgs3() : base()
    {
        nodeValue = null;
        node = null;
    }

    public Object GetValue()
    {
        return nodeValue;
    }

    public TreeNode GetNode()
    {
        return node;
    }
}
