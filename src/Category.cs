/// <summary>
/// Has no members, so two instances differ only by reference.
/// </summary>
public sealed class Category
{
}
