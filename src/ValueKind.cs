/// <summary>
/// The type of a stored setting.
/// </summary>
internal enum ValueKind
{
    Boolean = 0,
    Integer = 1,
    Text = 2
}
