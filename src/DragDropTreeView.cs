/*
 * Lets the user drag tree nodes to copy or move them within the same tree, with DropZone deciding
 * where the drop lands. A drag starts in StartItemDrag, whose DoDragDrop call blocks while
 * DragOver runs UpdateDragEffect to choose an effect and DragDrop runs TryDrop to add a clone.
 * TryDrop's result goes into the droppedNode and dropTarget fields. StartItemDrag reads them after
 * DoDragDrop returns, removes the original on a move, raises the completion event and resets them.
 * UpdateDragEffect and TryDrop apply the same target rules.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

internal sealed class DragDropTreeView : System.Windows.Forms.TreeView
{
	/// <summary>
	/// AddDragCompleted and RemoveDragCompleted change this delegate, and OnDragCompleted calls it.
	/// </summary>
	private NodeEventHandler dragCompleted;

	private DragMode3 dragMode;

	private DropZone dropZone;

	private System.Windows.Forms.DragDropEffects currentEffect;

	private bool dropped;

	/// <summary>
	/// Set by HandleDragDrop during DoDragDrop and cleared by StartItemDrag's finally block;
	/// non-null means this tree added a clone.
	/// </summary>
	private System.Windows.Forms.TreeNode droppedNode;

	/// <summary>
	/// The tree or node the clone was added to, passed on as the event's data.
	/// </summary>
	private object dropTarget;

	private System.ComponentModel.IContainer components;

	public DragDropTreeView()
	{
		this.InitializeComponent();
		// AllowDrop must be true for DragOver and DragDrop to fire on this tree.
		base.AllowDrop = true;
		base.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.HandleItemDrag);
		base.DragOver += new System.Windows.Forms.DragEventHandler(this.HandleDragOver);
		base.DragDrop += new System.Windows.Forms.DragEventHandler(this.HandleDragDrop);
		this.dragMode = DragMode3.Move;
		// By default a drag moves the node and drops it as a child of the node under the cursor.
		this.dropZone = global::DropZone.Child;
		this.currentEffect = System.Windows.Forms.DragDropEffects.None;
	}

	public void AddDragCompleted(NodeEventHandler handler)
	{
		NodeEventHandler current;
		current = this.dragCompleted;
		NodeEventHandler original;
		// Combines the handler with the value read, then swaps only if the field still holds that
		// value. If another thread changed it first, CompareExchange returns the newer value and
		// the loop retries with it.
		do
		{
			original = current;
			NodeEventHandler combined;
			combined = (NodeEventHandler)System.Delegate.Combine(original, handler);
			current = Interlocked.CompareExchange<NodeEventHandler>(ref this.dragCompleted, combined, original);
		}
		while (current != original);
	}

	public void RemoveDragCompleted(NodeEventHandler handler)
	{
		NodeEventHandler current;
		current = this.dragCompleted;
		NodeEventHandler original;
		do
		{
			original = current;
			NodeEventHandler remaining;
			// Removing a handler that is not subscribed leaves the delegate unchanged; removing
			// the last one leaves null.
			remaining = (NodeEventHandler)System.Delegate.Remove(original, handler);
			current = Interlocked.CompareExchange<NodeEventHandler>(ref this.dragCompleted, remaining, original);
		}
		while (current != original);
	}

	/// <summary>
	/// This pair of overloads stands in for a property: the one without arguments reads the mode
	/// and the other sets it for later drag events.
	/// </summary>
	public DragMode3 DragMode()
	{
		return this.dragMode;
	}

	public void DragMode(DragMode3 value)
	{
		this.dragMode = value;
	}

	public DropZone DropZone()
	{
		return this.dropZone;
	}

	public void DropZone(DropZone value)
	{
		this.dropZone = value;
	}

	private void HandleItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
	{
		this.StartItemDrag(sender, e);
	}

	private void StartItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
	{
		try
		{
			// Only Move and Copy start a drag; in any other mode every drag and drop handler
			// returns early.
			if (DragMode3.Move != this.dragMode && DragMode3.Copy != this.dragMode)
			{
				return;
			}
			System.Windows.Forms.TreeView tree;
			tree = (System.Windows.Forms.TreeView)sender;
			// Selecting and focusing the dragged node marks where the drag began.
			tree.SelectedNode = (System.Windows.Forms.TreeNode)e.Item;
			tree.Focus();
			System.Windows.Forms.DragDropEffects effect;
			// Returns only after the drop or a cancel; by then HandleDragDrop has stored
			// droppedNode and dropTarget if this tree added a clone.
			effect = tree.DoDragDrop(e.Item, System.Windows.Forms.DragDropEffects.All);
			// The original is removed only when this tree actually added the clone, so the node is
			// not lost when no clone was stored.
			if (System.Windows.Forms.DragDropEffects.Move == effect && this.droppedNode != null)
			{
				tree.Nodes.Remove((System.Windows.Forms.TreeNode)e.Item);
			}
			// Copy and Move both raise DragCompleted with the stored target and clone; a cancelled
			// or refused drop raises nothing.
			if (System.Windows.Forms.DragDropEffects.Move == effect || System.Windows.Forms.DragDropEffects.Copy == effect)
			{
				DragCompletedEventArgs args;
				args = new DragCompletedEventArgs();
				args.data = this.dropTarget;
				args.node = this.droppedNode;
				this.OnDragCompleted(args);
			}
		}
		finally
		{
			// Cleared in finally so that a throwing handler or a failed drop cannot leak state
			// into the next drag.
			this.currentEffect = System.Windows.Forms.DragDropEffects.None;
			this.dropTarget = null;
			this.droppedNode = null;
		}
	}

	private void HandleDragOver(object sender, System.Windows.Forms.DragEventArgs e)
	{
		this.UpdateDragEffect(sender, e);
	}

	private void UpdateDragEffect(object sender, System.Windows.Forms.DragEventArgs e)
	{
		if (DragMode3.Move != this.dragMode && DragMode3.Copy != this.dragMode)
		{
			return;
		}
		// Only TreeNode data is accepted; anything else gets None.
		if (e.Data.GetDataPresent(typeof(System.Windows.Forms.TreeNode)))
		{
			if (DragMode3.Copy == this.dragMode)
			{
				// Bit 8 of KeyState is the Ctrl key. In Copy mode, Ctrl with Copy allowed copies;
				// otherwise the drag falls back to Move if allowed, and is refused if not. Move
				// mode ignores Ctrl.
				if ((e.KeyState & 8) == 8 && (e.AllowedEffect & System.Windows.Forms.DragDropEffects.Copy) == System.Windows.Forms.DragDropEffects.Copy)
				{
					e.Effect = System.Windows.Forms.DragDropEffects.Copy;
				}
				else if ((e.AllowedEffect & System.Windows.Forms.DragDropEffects.Move) == System.Windows.Forms.DragDropEffects.Move)
				{
					e.Effect = System.Windows.Forms.DragDropEffects.Move;
				}
				else
				{
					e.Effect = System.Windows.Forms.DragDropEffects.None;
				}
			}
			else if ((e.AllowedEffect & System.Windows.Forms.DragDropEffects.Move) == System.Windows.Forms.DragDropEffects.Move)
			{
				e.Effect = System.Windows.Forms.DragDropEffects.Move;
			}
			else
			{
				e.Effect = System.Windows.Forms.DragDropEffects.None;
			}
		}
		else
		{
			e.Effect = System.Windows.Forms.DragDropEffects.None;
		}
		// Records the effect before the drop-zone checks below can still reduce it to None.
		this.currentEffect = e.Effect;
		if (e.Effect != System.Windows.Forms.DragDropEffects.None)
		{
			System.Windows.Forms.TreeView tree;
			tree = (System.Windows.Forms.TreeView)sender;
			System.Windows.Forms.TreeNode draggedNode;
			draggedNode = (System.Windows.Forms.TreeNode)e.Data.GetData(typeof(System.Windows.Forms.TreeNode));
			System.Windows.Forms.TreeNode targetNode;
			// The event's screen coordinates become client coordinates to find the node under the
			// cursor; null means empty space.
			targetNode = tree.GetNodeAt(tree.PointToClient(new System.Drawing.Point(e.X, e.Y)));
			bool canDrop;
			canDrop = false;
			switch (this.dropZone)
			{
			case global::DropZone.Child:
			{
				if (targetNode == null)
				{
					// Over empty space the effect stays as chosen, because TryDrop adds the clone
					// as a top-level node there.
					return;
				}
				// A copy only needs a different target in the same tree, while a move also rejects
				// the dragged node's descendants and its current parent. Example: dragging A onto
				// its child A1 fails IsAncestor, and dragging A1 onto A fails IsParent.
				if (DragMode3.Copy == this.dragMode && System.Windows.Forms.DragDropEffects.Copy == e.Effect)
				{
					if (targetNode != null && targetNode != draggedNode && this.IsSameTree(draggedNode, targetNode))
					{
						canDrop = true;
					}
				}
				else if (targetNode != null && targetNode != draggedNode && !this.IsAncestor(draggedNode, targetNode) && this.IsSameTree(draggedNode, targetNode) && !this.IsParent(targetNode, draggedNode))
				{
					canDrop = true;
				}
				if (canDrop)
				{
					// The target is selected as feedback, and the check stops it being reselected
					// on every DragOver.
					if (!targetNode.IsSelected)
					{
						tree.SelectedNode = targetNode;
					}
				}
				else
				{
					e.Effect = System.Windows.Forms.DragDropEffects.None;
				}
				break;
			}
			case global::DropZone.Sibling:
			{
				// Same rules as Child, but a null target is refused here because the targetNode !=
				// null test fails.
				if (DragMode3.Copy == this.dragMode && System.Windows.Forms.DragDropEffects.Copy == e.Effect)
				{
					if (targetNode != null && targetNode != draggedNode && this.IsSameTree(draggedNode, targetNode))
					{
						canDrop = true;
					}
				}
				else if (targetNode != null && targetNode != draggedNode && !this.IsAncestor(draggedNode, targetNode) && this.IsSameTree(draggedNode, targetNode) && !this.IsParent(targetNode, draggedNode))
				{
					canDrop = true;
				}
				if (canDrop)
				{
					if (!targetNode.IsSelected)
					{
						tree.SelectedNode = targetNode;
					}
				}
				else
				{
					e.Effect = System.Windows.Forms.DragDropEffects.None;
				}
				break;
			}
			case global::DropZone.Root:
			{
				// Root zone accepts only empty space; any node under the cursor refuses the drop.
				if (targetNode != null)
				{
					e.Effect = System.Windows.Forms.DragDropEffects.None;
				}
				break;
			}
			}
		}
	}

	private void HandleDragDrop(object sender, System.Windows.Forms.DragEventArgs e)
	{
		bool completed;
		completed = false;
		object target;
		target = null;
		System.Windows.Forms.TreeNode node;
		node = null;
		// TryDrop reports through out parameters, and the fields are written only on success, so a
		// failed drop leaves them as the last reset left them.
		this.TryDrop(sender, e, out completed, out target, out node);
		if (completed)
		{
			this.dropped = completed;
			this.droppedNode = node;
			this.dropTarget = target;
		}
	}

	private void TryDrop(object sender, System.Windows.Forms.DragEventArgs e, out bool completed, out object target, out System.Windows.Forms.TreeNode node)
	{
		completed = false;
		target = null;
		node = null;
		if (DragMode3.Move != this.dragMode && DragMode3.Copy != this.dragMode)
		{
			return;
		}
		if (e.Data.GetDataPresent(typeof(System.Windows.Forms.TreeNode)))
		{
			System.Windows.Forms.TreeView tree;
			tree = (System.Windows.Forms.TreeView)sender;
			System.Windows.Forms.TreeNode draggedNode;
			draggedNode = (System.Windows.Forms.TreeNode)e.Data.GetData(typeof(System.Windows.Forms.TreeNode));
			System.Windows.Forms.TreeNode targetNode;
			targetNode = tree.GetNodeAt(tree.PointToClient(new System.Drawing.Point(e.X, e.Y)));
			bool canDrop;
			canDrop = false;
			switch (this.dropZone)
			{
			case global::DropZone.Child:
			{
				// A null target adds the clone at the top level, the same as the Root zone.
				if (targetNode == null)
				{
					System.Windows.Forms.TreeNode rootCopy;
					// The drop always adds a clone; in Move mode StartItemDrag then removes the
					// original.
					rootCopy = (System.Windows.Forms.TreeNode)draggedNode.Clone();
					tree.Nodes.Add(rootCopy);
					tree.SelectedNode = rootCopy;
					completed = true;
					target = tree;
					node = rootCopy;
				}
				else
				{
					if (DragMode3.Copy == this.dragMode && System.Windows.Forms.DragDropEffects.Copy == e.Effect)
					{
						if (targetNode != null && targetNode != draggedNode && this.IsSameTree(draggedNode, targetNode))
						{
							canDrop = true;
						}
					}
					else if (targetNode != null && targetNode != draggedNode && !this.IsAncestor(draggedNode, targetNode) && this.IsSameTree(draggedNode, targetNode) && !this.IsParent(targetNode, draggedNode))
					{
						canDrop = true;
					}
					if (canDrop)
					{
						System.Windows.Forms.TreeNode childCopy;
						childCopy = (System.Windows.Forms.TreeNode)draggedNode.Clone();
						targetNode.Nodes.Add(childCopy);
						// Expanding shows the new child, and selecting it moves the selection to
						// the clone.
						targetNode.Expand();
						tree.SelectedNode = childCopy;
						completed = true;
						target = targetNode;
						node = childCopy;
					}
					else
					{
						e.Effect = System.Windows.Forms.DragDropEffects.None;
					}
				}
				break;
			}
			case global::DropZone.Sibling:
			{
				if (DragMode3.Copy == this.dragMode && System.Windows.Forms.DragDropEffects.Copy == e.Effect)
				{
					if (targetNode != null && targetNode != draggedNode && this.IsSameTree(draggedNode, targetNode))
					{
						canDrop = true;
					}
				}
				else if (targetNode != null && targetNode != draggedNode && !this.IsAncestor(draggedNode, targetNode) && this.IsSameTree(draggedNode, targetNode) && !this.IsParent(targetNode, draggedNode))
				{
					canDrop = true;
				}
				if (canDrop)
				{
					System.Windows.Forms.TreeNode siblingCopy;
					siblingCopy = (System.Windows.Forms.TreeNode)draggedNode.Clone();
					// Sibling mode adds the clone beside the target node, in its parent's Nodes or
					// at the top level.
					(targetNode.Parent == null ? tree.Nodes : targetNode.Parent.Nodes).Add(siblingCopy);
					// Expands the target even though the clone sits beside it, not under it.
					targetNode.Expand();
					tree.SelectedNode = siblingCopy;
					completed = true;
					target = targetNode;
					node = siblingCopy;
				}
				else
				{
					e.Effect = System.Windows.Forms.DragDropEffects.None;
				}
				break;
			}
			case global::DropZone.Root:
			{
				if (targetNode == null)
				{
					System.Windows.Forms.TreeNode rootCopy;
					rootCopy = (System.Windows.Forms.TreeNode)draggedNode.Clone();
					tree.Nodes.Add(rootCopy);
					tree.SelectedNode = rootCopy;
					completed = true;
					target = tree;
					node = rootCopy;
				}
				else
				{
					e.Effect = System.Windows.Forms.DragDropEffects.None;
				}
				break;
			}
			}
		}
		else
		{
			e.Effect = System.Windows.Forms.DragDropEffects.None;
		}
	}

	/// <summary>
	/// Walks up from node through Parent and is true if ancestor appears at any level. Example: for
	/// A &gt; B &gt; C, IsAncestor(A, C) checks C.Parent B, then B.Parent A, and returns true.
	/// </summary>
	private bool IsAncestor(System.Windows.Forms.TreeNode ancestor, System.Windows.Forms.TreeNode node)
	{
		if (node.Parent == ancestor)
		{
			return true;
		}
		return node.Parent != null && this.IsAncestor(ancestor, node.Parent);
	}

	/// <summary>
	/// Only the direct parent counts, unlike IsAncestor.
	/// </summary>
	private bool IsParent(System.Windows.Forms.TreeNode parent, System.Windows.Forms.TreeNode node)
	{
		if (node.Parent == parent)
		{
			return true;
		}
		return false;
	}

	private bool IsSameTree(System.Windows.Forms.TreeNode first, System.Windows.Forms.TreeNode second)
	{
		// Two nodes are in the same tree when their TreeView properties match, so a node dragged
		// from another control fails.
		if (first.TreeView == second.TreeView)
		{
			return true;
		}
		return false;
	}

	private void OnDragCompleted(DragCompletedEventArgs e)
	{
		// Does nothing when no handler is subscribed.
		if (this.dragCompleted != null)
		{
			this.dragCompleted(this, e);
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
	}
}
