/*
 * Holds a DataRow array that callers assign to the rows field directly and read back through Rows.
 */
using System.Data;

internal sealed class DataRowHolder
{
    internal System.Data.DataRow[] rows;
    internal DataRowHolder()
    {
    }
    internal System.Data.DataRow[] Rows()
    {
        return this.rows;
    }
}
