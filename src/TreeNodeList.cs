/*
 * A CollectionBase subclass that adds no members of its own.
 */
using System.Collections;

internal sealed class TreeNodeList : System.Collections.CollectionBase
{
	public TreeNodeList()
	{
	}
}
