/*
 * Carries the result of a finished drag: the drop target, either a tree or a node, and the cloned
 * node. DragDropTreeView fills both before raising its event.
 */
using System;
using System.Windows.Forms;

internal sealed class DragCompletedEventArgs : System.EventArgs
{
	internal object data;

	internal System.Windows.Forms.TreeNode node;

	public DragCompletedEventArgs()
	{
		this.data = null;
		this.node = null;
	}

	public object GetData()
	{
		return this.data;
	}

	public System.Windows.Forms.TreeNode GetNode()
	{
		return this.node;
	}
}
