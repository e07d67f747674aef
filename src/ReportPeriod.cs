/// <summary>
/// The period the stock balance shows; All is 0, the stored default.
/// </summary>
internal enum ReportPeriod
{
    All = 0,
    Month,
    Year
}
