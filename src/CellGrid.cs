/*
 * Keeps a rows-by-columns array of cells, sized by a row collection and a column collection, and
 * sums column widths and row thresholds into total sizes. Replacing either collection through its
 * setter rebuilds every cell empty. GetCell first resizes the array to the current counts and
 * keeps the overlapping cells, so rows or columns added to the collections directly become
 * reachable without losing values.
 */
using System.Data;
using System.Reflection;
[DefaultMember("Item")]
internal sealed class CellGrid
{
	/// <summary>
	/// Holds the grid's rows despite its name; its count is the first array dimension.
	/// </summary>
	private ItemCollection columData;
	/// <summary>
	/// Holds the columns; its count is the second array dimension.
	/// </summary>
	private ColumnCollection rowData;
	private float cellHeight;
	private Cell[,] cellData;
	public CellGrid()
	{
		this.columData = new ItemCollection();
		this.rowData = new ColumnCollection();
		this.cellData = null;
		this.cellHeight = 0f;
	}
	/// <summary>
	/// The first count adds row entries and the second adds columns, so (3, 2) yields a 3x2 cell
	/// array.
	/// </summary>
	public CellGrid(int nColumnVolume, int nRowVolume)
	{
		this.columData = new ItemCollection();
		this.rowData = new ColumnCollection();
		for (int i = 0; i < nColumnVolume; i++)
		{
			this.columData.Add(new DisplaySettings());
		}
		for (int j = 0; j < nRowVolume; j++)
		{
			this.rowData.Add(new Column());
		}
		this.Cell_Reset();
		this.cellHeight = 0f;
	}
	/// <summary>
	/// Sizes the grid to the table, with one row entry per data row and one column per data column,
	/// then stores each field's object in the matching cell.
	/// </summary>
	public CellGrid(DataTable dt)
	{
		this.columData = new ItemCollection();
		this.rowData = new ColumnCollection();
		int count = dt.Rows.Count;
		int count2 = dt.Columns.Count;
		for (int i = 0; i < count; i++)
		{
			this.columData.Add(new DisplaySettings());
		}
		for (int j = 0; j < count2; j++)
		{
			this.rowData.Add(new Column());
		}
		// The array has to exist before the copy loop indexes into it.
		this.Cell_Reset();
		for (int k = 0; k < this.Rows().Count; k++)
		{
			for (int l = 0; l < this.Columns().Count; l++)
			{
				Cell cell = this.cellData[k, l];
				cell.Value(dt.Rows[k][l]);
			}
		}
	}
	public ItemCollection Rows()
	{
		return this.columData;
	}
	public void Rows(ItemCollection value)
	{
		// Assigning a collection discards all cell values, because Cell_Reset builds fresh cells.
		this.columData = value;
		this.Cell_Reset();
	}
	public ColumnCollection Columns()
	{
		return this.rowData;
	}
	public void Columns(ColumnCollection value)
	{
		this.rowData = value;
		this.Cell_Reset();
	}
	public float Gap()
	{
		return this.cellHeight;
	}
	public void Gap(float value)
	{
		this.cellHeight = value;
	}
	public float TotalWidth()
	{
		float num = 0f;
		foreach (Column column in this.rowData)
		{
			num += column.Width();
		}
		return num;
	}
	public float TotalHeight()
	{
		float num = 0f;
		foreach (DisplaySettings settings in this.columData)
		{
			num += settings.GetThreshold();
		}
		return num;
	}
	/// <summary>
	/// Allocates a rows-by-columns array of empty cells and gives each cell its own indices; any
	/// earlier values are dropped.
	/// </summary>
	private void Cell_Reset()
	{
		int count = this.columData.Count;
		int count2 = this.rowData.Count;
		this.cellData = new Cell[count, count2];
		for (int i = 0; i < count; i++)
		{
			for (int j = 0; j < count2; j++)
			{
				this.cellData[i, j] = new Cell();
				this.cellData[i, j].Row(i);
				this.cellData[i, j].Column(j);
			}
		}
	}
	/// <summary>
	/// Rebuilds the cell array at the current size and keeps existing cells where old and new indices
	/// overlap; a grid shrunk from 3x3 to 2x2 keeps only the top-left four values.
	/// </summary>
	private void Cell_FixReset()
	{
		if (this.cellData == null)
		{
			this.Cell_Reset();
			return;
		}
		int count = this.columData.Count;
		int count2 = this.rowData.Count;
		Cell[,] array = this.cellData;
		this.cellData = new Cell[count, count2];
		for (int i = 0; i < count; i++)
		{
			for (int j = 0; j < count2; j++)
			{
				// Cells inside the old bounds are kept as the same objects and only re-indexed;
				// cells outside them are new.
				this.cellData[i, j] = (i < array.GetLength(0) && j < array.GetLength(1)) ? array[i, j] : new Cell();
				this.cellData[i, j].Row(i);
				this.cellData[i, j].Column(j);
			}
		}
		// Copies the values over the overlap region once more; the breaks stop at the smaller of
		// the old and new sizes.
		int length = array.GetLength(0);
		int length2 = array.GetLength(1);
		for (int k = 0; k < length; k++)
		{
			if (count <= k)
			{
				break;
			}
			for (int l = 0; l < length2; l++)
			{
				if (count2 <= l)
				{
					break;
				}
				this.cellData[k, l].Value(array[k, l].Value());
			}
		}
	}
	public Cell GetCell(int x, int y)
	{
		// Resizing on every call keeps the array in step with collection changes; an index outside
		// the resized bounds still throws IndexOutOfRangeException.
		this.Cell_FixReset();
		return this.cellData[x, y];
	}
}
