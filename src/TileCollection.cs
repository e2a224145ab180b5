/*
 * A typed list of TileItem objects built on CollectionBase; each member passes straight through to
 * base.List.
 */
using System;
using System.Collections;
using System.Reflection;

[DefaultMember("Item")]
internal sealed class TileCollection : CollectionBase
{
	public TileCollection()
	{
	}
	public TileItem GetItem(int index)
	{
		return (TileItem)base.List[index];
	}
	public TileItem AddItem(TileItem value)
	{
		base.List.Add(value);
		return value;
	}
	public void AddRange(TileItem[] items)
	{
		// A null array throws before anything is added. A null element fails CollectionBase
		// validation partway through, and the items before it stay added.
		if (items == null)
		{
			throw new System.ArgumentNullException(EmbeddedStrings.LookupString(-896215730));
		}
		TileItem[] array = items;
		for (int i = 0; i < array.Length; i++)
		{
			TileItem item = array[i];
			this.AddItem(item);
		}
	}
	public void RemoveItem(TileItem value)
	{
		base.List.Remove(value);
	}
	public int IndexOfItem(TileItem value)
	{
		return base.List.IndexOf(value);
	}
	public void InsertItem(int index, TileItem value)
	{
		TileItem item = value;
		base.List.Insert(index, item);
	}
	public bool ContainsItem(TileItem value)
	{
		return base.List.Contains(value);
	}
}
