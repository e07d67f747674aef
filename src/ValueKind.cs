/// <summary>
/// The type of a stored setting. Both vocabularies name the same three values.
/// </summary>
internal enum ValueKind
{
    Bool = 0,
    Int = 1,
    String = 2,
    Boolean = Bool,
    Integer = Int,
    Text = String
}
