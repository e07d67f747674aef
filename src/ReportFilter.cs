/*
 * Holds a set of report display options, a date range choice and run state, and moves them between
 * its fields and the host's settings store. LoadSettings reads each persisted field through
 * Host().GetSettings().GetValue with a per-field default. SaveSettings writes the same fields back
 * with the same key arguments and value kinds. EditSettings chains a load, a modal SettingsForm
 * and a save. ComputeRange stands apart: it turns a DateRange value into concrete start and end
 * days from the current date and reads no fields, so the host must be set, as the constructor
 * does, only before the settings calls.
 */
using System;

internal sealed class ReportFilter
{
    /// <summary>
    /// Source of the settings store and of error reporting; every load, save and error report goes
    /// through it, so a null host makes those calls throw NullReferenceException.
    /// </summary>
    private AppContext host;

    /// <summary>
    /// Passed to the host's ReportError when loading or saving fails in EditSettings; in this class
    /// only the private SetTitle assigns it.
    /// </summary>
    private string title;

    /// <summary>
    /// Each bool from here through showTrend is persisted as a Boolean setting; LoadSettings
    /// defaults all of them to true except showTrend, which defaults to false.
    /// </summary>
    private bool includeTotals;

    private bool includeDetails;

    private bool includeNotes;

    private bool includeHeader;

    private bool includeFooter;

    private bool groupByDate;

    private bool sortAscending;

    private bool showZeroRows;

    private bool showPercentages;

    private bool showCharts;

    private bool showLegend;

    private bool useCompactLayout;

    private bool printOnLoad;

    private bool exportCsv;

    private bool showGridLines;

    private bool autoRefresh;

    private bool confirmDelete;

    private bool showSubtotals;

    private bool showRowNumbers;

    private bool highlightNegatives;

    private bool showTrend;

    /// <summary>
    /// Saved as its integer value and cast back on load, defaulting to DateRange.ThisYear; an
    /// integer with no matching enum member still casts without error.
    /// </summary>
    private DateRange range;

    /// <summary>
    /// startDate, endDate and lastRun are stored as invariant-culture text, whose general format
    /// carries whole seconds, so they survive a save and load only to the second.
    /// </summary>
    private DateTime startDate;

    private DateTime endDate;

    /// <summary>
    /// isFiltered and isSaved default to false on load, unlike most of the flags above.
    /// </summary>
    private bool isFiltered;

    private bool isSaved;

    private DateTime lastRun;

    private bool enabled;

    /// <summary>
    /// Routes through SetHost so the host is stored the same way as a later reassignment; every
    /// other field keeps its type default (false, null, DateTime.MinValue, the enum's zero value)
    /// until LoadSettings runs.
    /// </summary>
    public ReportFilter(AppContext host)
    {
        this.SetHost(host);
    }

    public AppContext Host()
    {
        return this.host;
    }

    /// <summary>
    /// Replacing the host does not reload anything; the fields keep their values until the next
    /// LoadSettings call, which then reads from the new host's store.
    /// </summary>
    public void SetHost(AppContext value)
    {
        this.host = value;
    }

    public string Title()
    {
        return this.title;
    }

    private void SetTitle(string value)
    {
        this.title = value;
    }

    public bool IncludeTotals()
    {
        return this.includeTotals;
    }

    public void SetIncludeTotals(bool value)
    {
        this.includeTotals = value;
    }

    public bool IncludeDetails()
    {
        return this.includeDetails;
    }

    public void SetIncludeDetails(bool value)
    {
        this.includeDetails = value;
    }

    public bool IncludeNotes()
    {
        return this.includeNotes;
    }

    public void SetIncludeNotes(bool value)
    {
        this.includeNotes = value;
    }

    public bool IncludeHeader()
    {
        return this.includeHeader;
    }

    public void SetIncludeHeader(bool value)
    {
        this.includeHeader = value;
    }

    public bool IncludeFooter()
    {
        return this.includeFooter;
    }

    public void SetIncludeFooter(bool value)
    {
        this.includeFooter = value;
    }

    public bool GroupByDate()
    {
        return this.groupByDate;
    }

    public void SetGroupByDate(bool value)
    {
        this.groupByDate = value;
    }

    public bool SortAscending()
    {
        return this.sortAscending;
    }

    public void SetSortAscending(bool value)
    {
        this.sortAscending = value;
    }

    public bool ShowZeroRows()
    {
        return this.showZeroRows;
    }

    public void SetShowZeroRows(bool value)
    {
        this.showZeroRows = value;
    }

    public bool ShowPercentages()
    {
        return this.showPercentages;
    }

    public void SetShowPercentages(bool value)
    {
        this.showPercentages = value;
    }

    public bool ShowCharts()
    {
        return this.showCharts;
    }

    public void SetShowCharts(bool value)
    {
        this.showCharts = value;
    }

    public bool ShowLegend()
    {
        return this.showLegend;
    }

    public void SetShowLegend(bool value)
    {
        this.showLegend = value;
    }

    public bool UseCompactLayout()
    {
        return this.useCompactLayout;
    }

    public void SetUseCompactLayout(bool value)
    {
        this.useCompactLayout = value;
    }

    public bool PrintOnLoad()
    {
        return this.printOnLoad;
    }

    public void SetPrintOnLoad(bool value)
    {
        this.printOnLoad = value;
    }

    public bool ExportCsv()
    {
        return this.exportCsv;
    }

    public void SetExportCsv(bool value)
    {
        this.exportCsv = value;
    }

    public bool ShowGridLines()
    {
        return this.showGridLines;
    }

    public void SetShowGridLines(bool value)
    {
        this.showGridLines = value;
    }

    public bool AutoRefresh()
    {
        return this.autoRefresh;
    }

    public void SetAutoRefresh(bool value)
    {
        this.autoRefresh = value;
    }

    public bool ConfirmDelete()
    {
        return this.confirmDelete;
    }

    public void SetConfirmDelete(bool value)
    {
        this.confirmDelete = value;
    }

    public bool ShowSubtotals()
    {
        return this.showSubtotals;
    }

    public void SetShowSubtotals(bool value)
    {
        this.showSubtotals = value;
    }

    public bool ShowRowNumbers()
    {
        return this.showRowNumbers;
    }

    public void SetShowRowNumbers(bool value)
    {
        this.showRowNumbers = value;
    }

    public bool HighlightNegatives()
    {
        return this.highlightNegatives;
    }

    public void SetHighlightNegatives(bool value)
    {
        this.highlightNegatives = value;
    }

    public bool ShowTrend()
    {
        return this.showTrend;
    }

    public void SetShowTrend(bool value)
    {
        this.showTrend = value;
    }

    public DateRange Range()
    {
        return this.range;
    }

    public void SetRange(DateRange value)
    {
        this.range = value;
    }

    public DateTime StartDate()
    {
        return this.startDate;
    }

    public void SetStartDate(DateTime value)
    {
        this.startDate = value;
    }

    public DateTime EndDate()
    {
        return this.endDate;
    }

    public void SetEndDate(DateTime value)
    {
        this.endDate = value;
    }

    public bool IsFiltered()
    {
        return this.isFiltered;
    }

    public void SetIsFiltered(bool value)
    {
        this.isFiltered = value;
    }

    public bool IsSaved()
    {
        return this.isSaved;
    }

    public void SetIsSaved(bool value)
    {
        this.isSaved = value;
    }

    public DateTime LastRun()
    {
        return this.lastRun;
    }

    public void SetLastRun(DateTime value)
    {
        this.lastRun = value;
    }

    public bool Enabled()
    {
        return this.enabled;
    }

    public void SetEnabled(bool value)
    {
        this.enabled = value;
    }

    /// <summary>
    /// Returns true only when the settings load, the user closes the dialog with OK and the save
    /// succeeds; cancelling or closing the dialog any other way returns false and writes nothing.
    /// </summary>
    public bool EditSettings()
    {
        bool result = false;
        // Loading first puts the stored values into the fields before the form receives this
        // object; if loading fails, the title goes to the host's error report and no dialog is
        // shown.
        if (!this.LoadSettings())
        {
            this.Host().ReportError(this.Title());
            return result;
        }
        // The using block disposes the form whether the dialog ends with OK, with cancel or with
        // an exception.
        using (SettingsForm form = new SettingsForm())
        {
            form.SetOptions(this);
            if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Saves only after OK; a failed save is reported to the host and leaves result
                // false.
                if (!this.SaveSettings())
                {
                    this.Host().ReportError(this.Title());
                }
                else
                {
                    result = true;
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Overwrites every field except host and title, in the same order and with the same key
    /// arguments and value kinds that SaveSettings writes, so a value saved is the value read back.
    /// The third argument of each GetValue call is the fallback handed to the store. A setting
    /// added here must also be added to SaveSettings with the identical ResourceStrings.ye argument
    /// and ValueKind, or it will never persist.
    /// </summary>
    public bool LoadSettings()
    {
        // Each result is cast straight to bool, so the cast must agree with the ValueKind.Boolean
        // requested on the same line.
        this.SetIncludeTotals((bool)this.Host().GetSettings().GetValue(ResourceStrings.ye(1574647943), ValueKind.Boolean, true));
        this.SetIncludeDetails((bool)this.Host().GetSettings().GetValue(ResourceStrings.ye(1574648050), ValueKind.Boolean, true));
        this.SetIncludeNotes((bool)this.Host().GetSettings().GetValue(ResourceStrings.ye(1574648026), ValueKind.Boolean, true));
        this.SetIncludeHeader((bool)this.Host().GetSettings().GetValue(ResourceStrings.ye(1574647808), ValueKind.Boolean, true));
        this.SetIncludeFooter((bool)this.Host().GetSettings().GetValue(ResourceStrings.ye(1574647917), ValueKind.Boolean, true));
        this.SetGroupByDate((bool)this.Host().GetSettings().GetValue(ResourceStrings.ye(1574648226), ValueKind.Boolean, true));
        this.SetSortAscending((bool)this.Host().GetSettings().GetValue(ResourceStrings.ye(1574648209), ValueKind.Boolean, true));
        this.SetShowZeroRows((bool)this.Host().GetSettings().GetValue(ResourceStrings.ye(1574648262), ValueKind.Boolean, true));
        this.SetShowPercentages((bool)this.Host().GetSettings().GetValue(ResourceStrings.ye(1574648109), ValueKind.Boolean, true));
        this.SetShowCharts((bool)this.Host().GetSettings().GetValue(ResourceStrings.ye(1574648091), ValueKind.Boolean, true));
        this.SetShowLegend((bool)this.Host().GetSettings().GetValue(ResourceStrings.ye(1574648143), ValueKind.Boolean, true));
        this.SetUseCompactLayout((bool)this.Host().GetSettings().GetValue(ResourceStrings.ye(1574648506), ValueKind.Boolean, true));
        this.SetPrintOnLoad((bool)this.Host().GetSettings().GetValue(ResourceStrings.ye(1574648552), ValueKind.Boolean, true));
        this.SetExportCsv((bool)this.Host().GetSettings().GetValue(ResourceStrings.ye(1574648535), ValueKind.Boolean, true));
        this.SetShowGridLines((bool)this.Host().GetSettings().GetValue(ResourceStrings.ye(1574648381), ValueKind.Boolean, true));
        this.SetAutoRefresh((bool)this.Host().GetSettings().GetValue(ResourceStrings.ye(1574648433), ValueKind.Boolean, true));
        this.SetConfirmDelete((bool)this.Host().GetSettings().GetValue(ResourceStrings.ye(1574648747), ValueKind.Boolean, true));
        this.SetShowSubtotals((bool)this.Host().GetSettings().GetValue(ResourceStrings.ye(1574648734), ValueKind.Boolean, true));
        this.SetShowRowNumbers((bool)this.Host().GetSettings().GetValue(ResourceStrings.ye(1574648783), ValueKind.Boolean, true));
        this.SetHighlightNegatives((bool)this.Host().GetSettings().GetValue(ResourceStrings.ye(1574648579), ValueKind.Boolean, true));
        this.SetShowTrend((bool)this.Host().GetSettings().GetValue(ResourceStrings.ye(1574648689), ValueKind.Boolean, false));
        // Read as an integer and then cast to DateRange, so the store holds the enum's numeric
        // value; the fallback is ThisYear's number.
        this.SetRange((DateRange)((int)this.Host().GetSettings().GetValue(ResourceStrings.ye(1574646950), ValueKind.Integer, (int)DateRange.ThisYear)));
        // The fallback is the current time rendered as invariant text and then parsed back with
        // the same culture, so with nothing stored startDate becomes the load moment to the
        // second. A stored string that is not a valid invariant date makes Convert.ToDateTime
        // throw FormatException, and the fields set on earlier lines keep their new values.
        this.SetStartDate(Convert.ToDateTime(this.Host().GetSettings().GetValue(ResourceStrings.ye(1574646932), ValueKind.Text, Convert.ToString(DateTime.Now, System.Globalization.CultureInfo.InvariantCulture)), System.Globalization.CultureInfo.InvariantCulture));
        // Same text round trip and fallback as startDate, with DateTime.Now read again for this
        // call.
        this.SetEndDate(Convert.ToDateTime(this.Host().GetSettings().GetValue(ResourceStrings.ye(1574646980), ValueKind.Text, Convert.ToString(DateTime.Now, System.Globalization.CultureInfo.InvariantCulture)), System.Globalization.CultureInfo.InvariantCulture));
        this.SetIsFiltered((bool)this.Host().GetSettings().GetValue(ResourceStrings.ye(1574646836), ValueKind.Boolean, false));
        this.SetIsSaved((bool)this.Host().GetSettings().GetValue(ResourceStrings.ye(1574646891), ValueKind.Boolean, false));
        // lastRun follows the same invariant text round trip, so its fallback is also the load
        // moment.
        this.SetLastRun(Convert.ToDateTime(this.Host().GetSettings().GetValue(ResourceStrings.ye(1574646870), ValueKind.Text, Convert.ToString(DateTime.Now, System.Globalization.CultureInfo.InvariantCulture)), System.Globalization.CultureInfo.InvariantCulture));
        this.SetEnabled((bool)this.Host().GetSettings().GetValue(ResourceStrings.ye(1574647230), ValueKind.Boolean, true));
        return true;
    }

    /// <summary>
    /// Writes each persisted field back through the host's settings store, pairing each with the
    /// same key argument and ValueKind that LoadSettings reads for it.
    /// </summary>
    public bool SaveSettings()
    {
        this.Host().GetSettings().SetValue(ResourceStrings.ye(1574647943), ValueKind.Boolean, this.IncludeTotals());
        this.Host().GetSettings().SetValue(ResourceStrings.ye(1574648050), ValueKind.Boolean, this.IncludeDetails());
        this.Host().GetSettings().SetValue(ResourceStrings.ye(1574648026), ValueKind.Boolean, this.IncludeNotes());
        this.Host().GetSettings().SetValue(ResourceStrings.ye(1574647808), ValueKind.Boolean, this.IncludeHeader());
        this.Host().GetSettings().SetValue(ResourceStrings.ye(1574647917), ValueKind.Boolean, this.IncludeFooter());
        this.Host().GetSettings().SetValue(ResourceStrings.ye(1574648226), ValueKind.Boolean, this.GroupByDate());
        this.Host().GetSettings().SetValue(ResourceStrings.ye(1574648209), ValueKind.Boolean, this.SortAscending());
        this.Host().GetSettings().SetValue(ResourceStrings.ye(1574648262), ValueKind.Boolean, this.ShowZeroRows());
        this.Host().GetSettings().SetValue(ResourceStrings.ye(1574648109), ValueKind.Boolean, this.ShowPercentages());
        this.Host().GetSettings().SetValue(ResourceStrings.ye(1574648091), ValueKind.Boolean, this.ShowCharts());
        this.Host().GetSettings().SetValue(ResourceStrings.ye(1574648143), ValueKind.Boolean, this.ShowLegend());
        this.Host().GetSettings().SetValue(ResourceStrings.ye(1574648506), ValueKind.Boolean, this.UseCompactLayout());
        this.Host().GetSettings().SetValue(ResourceStrings.ye(1574648552), ValueKind.Boolean, this.PrintOnLoad());
        this.Host().GetSettings().SetValue(ResourceStrings.ye(1574648535), ValueKind.Boolean, this.ExportCsv());
        this.Host().GetSettings().SetValue(ResourceStrings.ye(1574648381), ValueKind.Boolean, this.ShowGridLines());
        this.Host().GetSettings().SetValue(ResourceStrings.ye(1574648433), ValueKind.Boolean, this.AutoRefresh());
        this.Host().GetSettings().SetValue(ResourceStrings.ye(1574648747), ValueKind.Boolean, this.ConfirmDelete());
        this.Host().GetSettings().SetValue(ResourceStrings.ye(1574648734), ValueKind.Boolean, this.ShowSubtotals());
        this.Host().GetSettings().SetValue(ResourceStrings.ye(1574648783), ValueKind.Boolean, this.ShowRowNumbers());
        this.Host().GetSettings().SetValue(ResourceStrings.ye(1574648579), ValueKind.Boolean, this.HighlightNegatives());
        this.Host().GetSettings().SetValue(ResourceStrings.ye(1574648689), ValueKind.Boolean, this.ShowTrend());
        // The enum is written as its int so that the integer read and cast in LoadSettings recover
        // it.
        this.Host().GetSettings().SetValue(ResourceStrings.ye(1574646950), ValueKind.Integer, (int)this.Range());
        // Dates go out as invariant-culture text, the same culture LoadSettings parses them with;
        // a culture-specific string could fail to parse or swap day and month on load.
        this.Host().GetSettings().SetValue(ResourceStrings.ye(1574646932), ValueKind.Text, Convert.ToString(this.StartDate(), System.Globalization.CultureInfo.InvariantCulture));
        this.Host().GetSettings().SetValue(ResourceStrings.ye(1574646980), ValueKind.Text, Convert.ToString(this.EndDate(), System.Globalization.CultureInfo.InvariantCulture));
        this.Host().GetSettings().SetValue(ResourceStrings.ye(1574646836), ValueKind.Boolean, this.IsFiltered());
        this.Host().GetSettings().SetValue(ResourceStrings.ye(1574646891), ValueKind.Boolean, this.IsSaved());
        this.Host().GetSettings().SetValue(ResourceStrings.ye(1574646870), ValueKind.Text, Convert.ToString(this.LastRun(), System.Globalization.CultureInfo.InvariantCulture));
        this.Host().GetSettings().SetValue(ResourceStrings.ye(1574647230), ValueKind.Boolean, this.Enabled());
        return true;
    }

    /// <summary>
    /// Turns the range argument, not the range field it shadows, into a first and last day based on
    /// the current local date. Every result is a midnight value, so end marks the start of the last
    /// day of the period rather than its final moment.
    /// </summary>
    public void ComputeRange(DateRange range, out DateTime start, out DateTime end)
    {
        // Both outputs are assigned up front because out parameters must be set on every path; the
        // default branch returns them unchanged as today.
        start = DateTime.Now.Date;
        end = DateTime.Now.Date;
        switch (range)
        {
            case DateRange.Today:
                // Today yields a single-day range whose start and end are both midnight of the
                // current date.
                start = DateTime.Now.Date;
                end = DateTime.Now.Date;
                return;
            case DateRange.LastMonth:
                // Builds the first of the current month and steps back one month; AddMonths rolls
                // the year, so in January start is the first of December of the year before. End
                // is the first of the following month minus one day, which gives the month's true
                // length, for example 28 or 29 in February.
                start = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-1);
                end = start.AddMonths(1).AddDays(-1.0);
                return;
            case DateRange.LastWeek:
                // Takes the week that GetWeekRange reports for today and shifts both ends back
                // seven days, so the week's bounds and length are whatever the helper defines.
                DateRangeHelper.GetWeekRange(DateTime.Now.Date, out start, out end);
                start = start.AddDays(-7.0);
                end = end.AddDays(-7.0);
                return;
            case DateRange.ThisMonth:
                start = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                // Same first-of-next-month-minus-one-day step as LastMonth: in April end is the
                // 30th, in May the 31st.
                end = start.AddMonths(1).AddDays(-1.0);
                return;
            case DateRange.ThisYear:
                // Spans the whole calendar year, whatever today's date is.
                start = new DateTime(DateTime.Today.Year, 1, 1);
                end = new DateTime(DateTime.Today.Year, 12, 31);
                return;
            case DateRange.ThisWeek:
                DateRangeHelper.GetWeekRange(DateTime.Now.Date, out start, out end);
                return;
            case DateRange.Yesterday:
                // Start and end are the same day, the one before today; on the first of a month
                // AddDays moves back into the previous month.
                start = DateTime.Now.Date.AddDays(-1.0);
                end = DateTime.Now.Date.AddDays(-1.0);
                return;
            default:
                // Any value not listed above, including an integer cast that matches no member,
                // leaves both outputs at today.
                return;
        }
    }
}
