/// <summary>
/// Holds one grid value as an object together with its row and column index. Text is rebuilt from
/// the stored value on every read, so setting text or setting the value both write the same store.
/// </summary>
internal sealed class Cell
{
	private string text;
	private object tag;
	private int tagInt1;
	private int tagInt2;
	public Cell()
	{
		this.text = string.Empty;
	}
	public string Text()
	{
		// Text comes from the value each time it is read: a null value gives an empty string, and
		// an integer 5 gives "5".
		this.text = string.Empty;
		if (this.tag != null)
		{
			this.text = this.tag.ToString();
		}
		return this.text;
	}
	public void Text(string value)
	{
		this.text = value;
		this.tag = this.text;
	}
	public object Value()
	{
		return this.tag;
	}
	public void Value(object value)
	{
		this.tag = value;
	}
	public int Row()
	{
		return this.tagInt1;
	}
	public void Row(int value)
	{
		this.tagInt1 = value;
	}
	public int Column()
	{
		return this.tagInt2;
	}
	public void Column(int value)
	{
		this.tagInt2 = value;
	}
}
