using System.Collections.Generic;

/// <summary>
/// The ORDER BY columns of a query, in the order they were added.
/// </summary>
internal sealed class ParameterSet
{
    private List<string> columns = new List<string>();

    public void Add(string column, ParameterKind kind)
    {
        this.columns.Add(kind == ParameterKind.Descending ? column + " DESC" : column);
    }

    public override string ToString()
    {
        return this.columns.Count == 0 ? string.Empty : " ORDER BY " + string.Join(", ", this.columns);
    }
}
