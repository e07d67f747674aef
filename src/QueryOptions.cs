/// <summary>
/// Options of a query; every caller passes null, so none are defined.
/// </summary>
internal sealed class QueryOptions
{
}
