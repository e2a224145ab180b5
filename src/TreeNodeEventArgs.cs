/*
 * Event data that carries one TreeNode, null until SetNode is called.
 */
using System;
using System.Windows.Forms;

internal sealed class TreeNodeEventArgs : EventArgs {
    private TreeNode node = null;

    internal TreeNodeEventArgs() {
    }

    internal TreeNode GetNode() {
        return this.node;
    }

    internal void SetNode(TreeNode value) {
        this.node = value;
    }
}
