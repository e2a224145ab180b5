/*
 * Typed list of CellGrid objects built on CollectionBase, where each method passes the grid
 * through to the base list or casts what comes back from it. GetGrid returns the grid at a
 * zero-based position, and AddRange adds the array's grids in their order.
 */
using System;
using System.Collections;
using System.Reflection;
[DefaultMember("Item")]
internal sealed class CellGridCollection : CollectionBase
{
	public CellGridCollection()
	{
	}
	public CellGrid GetGrid(int nPage)
	{
		return (CellGrid)base.List[nPage];
	}
	public CellGrid Add(CellGrid item)
	{
		base.List.Add(item);
		return item;
	}
	public void AddRange(CellGrid[] pages)
	{
		if (pages == null)
		{
			// A null array throws before any grid is added.
			throw new ArgumentNullException(EmbeddedStrings.LookupString(-896256692));
		}
		foreach (CellGrid page in pages)
		{
			this.Add(page);
		}
	}
	public void Remove(CellGrid item)
	{
		base.List.Remove(item);
	}
	public int IndexOf(CellGrid item)
	{
		return base.List.IndexOf(item);
	}
	public void Insert(int nIndex, CellGrid item)
	{
		CellGrid value = item;
		base.List.Insert(nIndex, value);
	}
	public bool Contains(CellGrid item)
	{
		return base.List.Contains(item);
	}
}
