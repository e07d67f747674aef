using System;

/// <summary>
/// The current company: its code and the period it works in.
/// </summary>
internal sealed class CompanyInfo
{
    public string apw;
    public DateTime apx;
    public DateTime apy;
}
