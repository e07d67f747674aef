/// <summary>
/// First is 0, so default(PhaseKind) is First.
/// </summary>
internal enum PhaseKind
{
    First,
    Second
}
