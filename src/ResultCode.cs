/// <summary>
/// The answer of a rights check; callers test (int)code == 0 as a refusal.
/// </summary>
internal enum ResultCode
{
    Refused = 0,
    Success = 1
}
