/// <summary>
/// Holds a request outcome. The status-only constructor sets just Kind and leaves the other fields
/// null. The two ok constructors store the label and category and either wrap a single ColumnMeta
/// in a new ItemList or keep the given list as is.
/// </summary>
public sealed class RequestInfo
{
    public readonly ResultKind Kind;
    public readonly string Label;
    public readonly Category CategoryRef;
    public readonly ItemList Items;
    public RequestInfo(ResultKind caseC)
    {
        this.Kind = caseC;
    }
    public RequestInfo(string comment, Category idNode, ColumnMeta client)
    {
        this.Kind = ResultKind.ok;
        this.Label = comment;
        this.CategoryRef = idNode;
        this.Items = new ItemList();
        this.Items.Add(client);
    }
    public RequestInfo(string comment, Category idNode, ItemList lines_status)
    {
        this.Kind = ResultKind.ok;
        this.Label = comment;
        this.CategoryRef = idNode;
        this.Items = lines_status;
    }
}
