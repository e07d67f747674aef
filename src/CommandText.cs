using System.Text;

/// <summary>
/// The where text of a query, built from condition strings joined with AND (or OR), with
/// brackets and connectors added between the groups.
/// </summary>
internal sealed class CommandText
{
    private StringBuilder text = new StringBuilder();

    public void AppendAnd()
    {
        this.text.Append(" AND ");
    }

    public void OpenGroup()
    {
        this.text.Append("(");
    }

    public void CloseGroup()
    {
        this.text.Append(")");
    }

    public void Append(string[] conditions, string connector)
    {
        this.text.Append(string.Join(connector, conditions));
    }

    public override string ToString()
    {
        return this.text.ToString();
    }
}
