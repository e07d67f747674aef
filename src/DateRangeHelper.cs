using System;
using System.Globalization;

/// <summary>
/// Calendar spans around a day, both ends at midnight and inclusive.
/// </summary>
internal static class DateRangeHelper
{
    /// <summary>
    /// The week holding the day, from the first day of the week of the current culture to six
    /// days later.
    /// </summary>
    public static void GetWeekRange(DateTime day, out DateTime start, out DateTime end)
    {
        int offset = (7 + (day.DayOfWeek - CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek)) % 7;
        start = day.Date.AddDays(-offset);
        end = start.AddDays(6.0);
    }

    /// <summary>
    /// 1 January to 31 December of the day's year.
    /// </summary>
    public static void GetYearRange(DateTime day, out DateTime start, out DateTime end)
    {
        start = new DateTime(day.Year, 1, 1);
        end = new DateTime(day.Year, 12, 31);
    }
}
