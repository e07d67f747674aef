/// <summary>
/// The preset periods of the filter, in the order of the settings combo; Custom is index 0.
/// </summary>
internal enum DateRange
{
    Custom = 0,
    Today,
    Yesterday,
    ThisWeek,
    LastWeek,
    ThisMonth,
    LastMonth,
    ThisYear
}
