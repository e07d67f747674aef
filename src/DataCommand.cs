using System;
using System.Data;

/// <summary>
/// A cursor over the rows of a query, on its first row when it is made.
/// </summary>
internal sealed class DataCommand
{
    private DataTable table;
    private int position;

    public DataCommand(DataTable table)
    {
        this.table = table;
    }

    public int RowCount
    {
        get { return this.table.Rows.Count; }
    }

    /// <summary>
    /// Moves to the next row; false when there is none.
    /// </summary>
    public bool MoveNext()
    {
        this.position++;
        return this.position < this.table.Rows.Count;
    }

    /// <summary>
    /// The field of the current row as a value of the kind it holds.
    /// </summary>
    public ColumnMeta GetField(string column)
    {
        object value = this.table.Rows[this.position][column];
        if (value is long)
        {
            return ColumnMeta.FromLong((long)value);
        }
        if (value is int)
        {
            return ColumnMeta.FromInt((int)value);
        }
        if (value is double || value is decimal || value is float)
        {
            return ColumnMeta.FromDecimal(Convert.ToDecimal(value));
        }
        if (value is bool)
        {
            return ColumnMeta.FromBool((bool)value);
        }
        if (value is DateTime)
        {
            return ColumnMeta.FromDateTime((DateTime)value);
        }
        if (value is string)
        {
            return ColumnMeta.FromString((string)value);
        }
        return ColumnMeta.Empty();
    }
}
