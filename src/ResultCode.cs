/// <summary>
/// The answer of a rights check.
/// </summary>
internal enum ResultCode
{
    Refused = 0,
    Success = 1
}
