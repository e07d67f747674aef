using System;

/// <summary>
/// The current company: its code and the period it works in.
/// </summary>
internal sealed class CompanyInfo
{
    public string Code;
    public DateTime StartDate;
    public DateTime EndDate;
}
