/// <summary>
/// The sort direction of an ORDER BY column; every name but Descending sorts ascending.
/// </summary>
internal enum ParameterKind
{
    Ascending = 0,
    Descending = 1,
    Guid = Ascending,
    Equal = Ascending
}
