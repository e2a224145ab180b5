/*
 * Typed list of Column objects built on CollectionBase, where each method passes the column
 * through to the base list or casts what comes back from it. GetColumn returns the column at a
 * zero-based position, and AddRange adds the array's columns in their order.
 */
using System;
using System.Collections;
using System.Reflection;
[DefaultMember("Item")]
internal sealed class ColumnCollection : CollectionBase
{
	public ColumnCollection()
	{
	}
	public Column GetColumn(int nPage)
	{
		return (Column)base.List[nPage];
	}
	public Column Add(Column item)
	{
		base.List.Add(item);
		return item;
	}
	public void AddRange(Column[] pages)
	{
		if (pages == null)
		{
			// A null array throws before any column is added.
			throw new ArgumentNullException(EmbeddedStrings.LookupString(-896256711));
		}
		foreach (Column page in pages)
		{
			this.Add(page);
		}
	}
	public void Remove(Column item)
	{
		base.List.Remove(item);
	}
	public int IndexOf(Column item)
	{
		return base.List.IndexOf(item);
	}
	public void Insert(int nIndex, Column item)
	{
		Column value = item;
		base.List.Insert(nIndex, value);
	}
	public bool Contains(Column item)
	{
		return base.List.Contains(item);
	}
}
