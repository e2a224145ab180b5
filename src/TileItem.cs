/*
 * Holds one tile's data in plain fields behind get and set pairs, with no validation or change
 * notification. The DataRow field lets a tile keep a reference to the row it was built from.
 */
using System.Data;

internal sealed class TileItem
{
	private int index;
	private string name;
	private string description;
	private object tag;
	private object value;
	private string code;
	private int position;
	private DataRow row;
	public TileItem()
	{
		// Index and position start at -1 and the strings at empty, while tag, value and row stay
		// null until set.
		this.index = -1;
		this.name = string.Empty;
		this.description = string.Empty;
		this.code = string.Empty;
		this.position = -1;
	}
	public int GetIndex()
	{
		return this.index;
	}
	public void SetIndex(int newIndex)
	{
		this.index = newIndex;
	}
	public string GetName()
	{
		return this.name;
	}
	public void SetName(string newName)
	{
		this.name = newName;
	}
	public string GetDescription()
	{
		return this.description;
	}
	public void SetDescription(string newDescription)
	{
		this.description = newDescription;
	}
	public object GetTag()
	{
		return this.tag;
	}
	public void SetTag(object newTag)
	{
		this.tag = newTag;
	}
	public object GetValue()
	{
		return this.value;
	}
	public void SetValue(object newValue)
	{
		this.value = newValue;
	}
	public string GetCode()
	{
		return this.code;
	}
	public void SetCode(string newCode)
	{
		this.code = newCode;
	}
	public int GetPosition()
	{
		return this.position;
	}
	public void SetPosition(int newPosition)
	{
		this.position = newPosition;
	}
	public DataRow GetRow()
	{
		return this.row;
	}
	public void SetRow(DataRow newRow)
	{
		this.row = newRow;
	}
}
