/*
 * Event data pairing a tree node with a value of any type; code in the same assembly sets the
 * internal fields directly, and both start null.
 */
using System;
using System.Security.Permissions;
using System.Windows.Forms;

internal sealed class NodeEventArgs2 : EventArgs {
    internal object Value;
    internal TreeNode Node;

    public NodeEventArgs2() {
        Value = null;
        Node = null;
    }
    public object GetValue() {
        return Value;
    }
    public TreeNode GetNode() {
        return this.Node;
    }
}
