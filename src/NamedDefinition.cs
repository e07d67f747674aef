/// <summary>
/// Immutable pairing of a name with its ColumnMeta, both fixed at construction.
/// </summary>
public sealed class NamedDefinition
{
    public readonly string Name;

    public readonly ColumnMeta Definition;

    public NamedDefinition(string name, ColumnMeta definition)
    {
        this.Name = name;
        this.Definition = definition;
    }
}
