/// <summary>
/// Has one member, ok, whose value is 0 because none is given.
/// </summary>
public enum ResultKind
{
    ok
}
