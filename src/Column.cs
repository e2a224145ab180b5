/// <summary>
/// Stores a column's width, 60 by default, and its text alignment, left by default; the width lives
/// in the field named height.
/// </summary>
internal sealed class Column
{
	private float height;
	private TextAlignment alignment;
	public Column()
	{
		this.height = 60f;
		this.alignment = TextAlignment.Left;
	}
	public float Width()
	{
		return this.height;
	}
	public void Width(float value)
	{
		this.height = value;
	}
	public TextAlignment Alignment()
	{
		return this.alignment;
	}
	public void Alignment(TextAlignment value)
	{
		this.alignment = value;
	}
}
