/*
 * Checks report options against the user's rights, then scans the database for each enabled option
 * and fills a DataSet table with records that GetRowStatus does not rate Ok, showing progress in a
 * form embedded in a host control. Run opens the database and calls RunChecks. RunChecks first
 * runs ValidatePrerequisites, which stops at the first refused option, and then CollectRows, which
 * walks twenty numbered steps and queries the main connection for each enabled one. For every
 * record found, GetRowStatus reads the history connection to judge it. A stop flag, set through
 * Context, is cleared at the start of Run, set by CloseProgressForm, and checked all through the
 * scan. Results reach the caller through StatusText, IsBusy and the table built by InitializeData.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
/// <summary>
/// SyncTaskBase must be an interface, since ShowIn, SetStatusText and SetCancelled are implemented
/// explicitly; those three are reachable only through a SyncTaskBase reference, while
/// EmbedProgressForm, StatusText and IsBusy are the public routes to the same behaviour.
/// </summary>
internal sealed class AppContext2 : SyncTaskBase
{
    /// <summary>
    /// Null until EmbedProgressForm runs, and null again after CloseProgressForm disposes it.
    /// </summary>
    private MainForm _form;

    private AppContext _context;

    private ReportFilter _rules;

    /// <summary>
    /// RunChecks and CollectRows call ReportProgress on this worker, so BackgroundWorker throws
    /// InvalidOperationException unless its WorkerReportsProgress is true.
    /// </summary>
    private BackgroundWorker _worker;

    /// <summary>
    /// Built by InitializeData in the constructor; CollectRows appends rows to its one table and
    /// clears nothing, so rows from an earlier Run remain.
    /// </summary>
    private DataSet _data;

    /// <summary>
    /// Set by Run after each scan and by SetCancelled; the next Run overwrites whatever
    /// SetCancelled stored.
    /// </summary>
    private bool _isBusy;

    /// <summary>
    /// Holds a refusal text from Fail, the stop message from Run, or whatever SetStatusText stored;
    /// a Run that is neither refused nor stopped leaves it unchanged.
    /// </summary>
    private string _statusText;

    /// <summary>
    /// The three arguments are stored as given, without null checks; Context and Rules are first
    /// dereferenced in Run, and Worker at its first progress report.
    /// </summary>
    public AppContext2(AppContext context, ReportFilter rules, BackgroundWorker worker)
    {
        this.Context = context;
        this.Rules = rules;
        this.Worker = worker;
        // Runs after the assignments so Data and its table exist before any Run; CollectRows looks
        // the table up by name on each pass.
        this.InitializeData();
    }

    public AppContext Context
    {
        get { return this._context; }
        set { this._context = value; }
    }

    public ReportFilter Rules
    {
        get { return this._rules; }
        set { this._rules = value; }
    }

    public BackgroundWorker Worker
    {
        get { return this._worker; }
        set { this._worker = value; }
    }

    public DataSet Data
    {
        get { return this._data; }
        // A DataSet without the table named in InitializeData makes the lookup in CollectRows
        // yield null, and adding the first row then throws NullReferenceException.
        set { this._data = value; }
    }

    public bool CanRun
    {
        // Always true; no state of this object changes the answer.
        get { return true; }
    }

    public bool IsBusy
    {
        get { return this._isBusy; }
        set { this._isBusy = value; }
    }

    public string StatusText
    {
        get { return this._statusText; }
        set { this._statusText = value; }
    }

    /// <summary>
    /// Builds a new MainForm bound to this object, turns it into a borderless child that fills
    /// parent, and shows it only when RefreshView succeeds. If RefreshView fails, it returns false
    /// without showing the form, which stays in _form undisposed until CloseProgressForm.
    /// </summary>
    public bool EmbedProgressForm(Control parent)
    {
        bool result = false;
        this._form = new MainForm();
        this._form.SetContext(this);
        // A Form must stop being top-level before it gets a parent; WinForms throws
        // ArgumentException when a top-level control is added to another control.
        this._form.TopLevel = false;
        this._form.Parent = parent;
        this._form.FormBorderStyle = FormBorderStyle.None;
        this._form.Dock = DockStyle.Fill;
        // Pumps pending window messages so the parent can handle the reparented child before
        // RefreshView runs, and again before Show.
        Application.DoEvents();
        if (!this._form.RefreshView())
        {
            return result;
        }
        Application.DoEvents();
        this._form.Show();
        result = true;
        return result;
    }

    /// <summary>
    /// Explicit SyncTaskBase member that hands the call to EmbedProgressForm and returns its
    /// result.
    /// </summary>
    bool SyncTaskBase.ShowIn(Control parent)
    {
        return this.EmbedProgressForm(parent);
    }

    void SyncTaskBase.SetStatusText(string value)
    {
        this.StatusText = value;
    }

    /// <summary>
    /// The value is stored as IsBusy, which the next Run replaces with the outcome of RunChecks.
    /// </summary>
    void SyncTaskBase.SetCancelled(bool value)
    {
        this.IsBusy = value;
    }

    /// <summary>
    /// This calls SetStopRequested(true), and Run calls SetStopRequested(false) before it begins. The form is disposed and
    /// the field cleared, so calling this a second time does nothing more.
    /// </summary>
    public void CloseProgressForm()
    {
        // Setting the flag first makes a running CollectRows return false at its next check, after
        // which Run puts the stop message in StatusText.
        this.Context.SetStopRequested(true);
        if (this._form != null)
        {
            this._form.Close();
            this._form.Dispose();
            this._form = null;
        }
    }

    /// <summary>
    /// Clears the stop flag, opens the database, runs the checks and closes the database again. The
    /// outcome is left in IsBusy and, when the run is stopped or refused, in StatusText.
    /// </summary>
    public void Run()
    {
        // Clearing first means a stop set by an earlier CloseProgressForm does not end this run at
        // once.
        this.Context.SetStopRequested(false);
        this.Context.GetDatabase().Open();
        // IsBusy ends up true when the checks fail or are cancelled. The call to Close() always
        // follows Open(), except when an exception is thrown.
        this.IsBusy = !this.RunChecks();
        // The flag is read after RunChecks, so a stop set at any point, even after the last step,
        // replaces whatever StatusText holds, including a refusal text from Fail.
        if (this.Context.IsStopRequested())
        {
            this.StatusText = ResourceStrings.ye(1574668870);
        }
        this.Context.GetDatabase().Close();
    }

    /// <summary>
    /// Reports a start message, then runs the rights checks and the row scan in that order. Returns
    /// true only when both pass; the closing report uses the same resource id as the opening one.
    /// </summary>
    private bool RunChecks()
    {
        this.Worker.ReportProgress(0, ResourceStrings.ye(1574669245));
        if (!this.ValidatePrerequisites())
        {
            // A refusal has already set StatusText through Fail, so CollectRows is not reached and
            // Data gets no new rows.
            return false;
        }
        if (!this.CollectRows())
        {
            return false;
        }
        this.Worker.ReportProgress(0, ResourceStrings.ye(1574669245));
        return true;
    }

    /// <summary>
    /// Always returns false, so each check can end with a single return statement; the text comes
    /// from Context.GetRefusalText, given the message for messageId and false.
    /// </summary>
    private bool Fail(int messageId)
    {
        this.StatusText = this.Context.GetRefusalText(ResourceStrings.ye(messageId), false);
        return false;
    }

    /// <summary>
    /// Checks stop at the first option the user has no right to run. That option's message becomes
    /// the status text. The first five checks read a different permission depending on IsKitMode().
    /// </summary>
    private bool ValidatePrerequisites()
    {
        // This right is checked whatever options Rules has on, so a user without it is refused
        // even when no option is selected.
        if (!this.Context.GetRights().HasRight(ResourceStrings.ye(1574682638)))
        {
            return this.Fail(1574682649);
        }
        // Example: with IncludeTotals on, only aat() is asked in kit mode and only abi() outside
        // it; a Refused result from either gives the same message, 1574697007.
        if (this.Rules.IncludeTotals())
        {
            if (this.Context.GetDatabase().IsKitMode())
            {
                // Only ResultCode.Refused ends the checks; any other result lets the next option
                // be checked.
                if (this.Context.GetRights().aat() == ResultCode.Refused)
                {
                    return this.Fail(1574697007);
                }
            }
            else if (this.Context.GetRights().abi() == ResultCode.Refused)
            {
                return this.Fail(1574697007);
            }
        }
        if (this.Rules.IncludeDetails())
        {
            if (this.Context.GetDatabase().IsKitMode())
            {
                if (this.Context.GetRights().aau() == ResultCode.Refused)
                {
                    return this.Fail(1574696977);
                }
            }
            else if (this.Context.GetRights().abj() == ResultCode.Refused)
            {
                return this.Fail(1574696977);
            }
        }
        if (this.Rules.IncludeNotes())
        {
            if (this.Context.GetDatabase().IsKitMode())
            {
                if (this.Context.GetRights().aav() == ResultCode.Refused)
                {
                    return this.Fail(1574697082);
                }
            }
            else if (this.Context.GetRights().abk() == ResultCode.Refused)
            {
                return this.Fail(1574697082);
            }
        }
        if (this.Rules.IncludeHeader())
        {
            if (this.Context.GetDatabase().IsKitMode())
            {
                if (this.Context.GetRights().aaw() == ResultCode.Refused)
                {
                    return this.Fail(1574697055);
                }
            }
            else if (this.Context.GetRights().abl() == ResultCode.Refused)
            {
                return this.Fail(1574697055);
            }
        }
        if (this.Rules.IncludeFooter())
        {
            if (this.Context.GetDatabase().IsKitMode())
            {
                if (this.Context.GetRights().aas() == ResultCode.Refused)
                {
                    return this.Fail(1574697350);
                }
            }
            else if (this.Context.GetRights().abh() == ResultCode.Refused)
            {
                return this.Fail(1574697350);
            }
        }
        // The seven options handled in steps 8 to 14 of CollectRows share one right. Because ||
        // short-circuits, biv() is asked only when at least one of them is on, and its message id
        // is also the caption of those steps.
        if (this.Rules.ShowZeroRows() || this.Rules.ShowPercentages() || this.Rules.ShowCharts() || this.Rules.ShowLegend() || this.Rules.UseCompactLayout() || this.Rules.PrintOnLoad() || this.Rules.ExportCsv())
        {
            if (this.Context.GetRights().biv() == ResultCode.Refused)
            {
                return this.Fail(1574697464);
            }
        }
        // Each remaining option is tested before its right, so a right is asked only when its
        // option is on; the order matches steps 6, 7 and 15 to 20 of CollectRows.
        if (this.Rules.GroupByDate() && this.Context.GetRights().biq() == ResultCode.Refused)
        {
            return this.Fail(1574697260);
        }
        if (this.Rules.SortAscending() && this.Context.GetRights().aap() == ResultCode.Refused)
        {
            return this.Fail(1574697239);
        }
        if (this.Rules.ShowGridLines() && this.Context.GetRights().aax() == ResultCode.Refused)
        {
            return this.Fail(1574682747);
        }
        if (this.Rules.AutoRefresh() && this.Context.GetRights().aba() == ResultCode.Refused)
        {
            return this.Fail(1574683046);
        }
        if (this.Rules.ConfirmDelete() && this.Context.GetRights().aay() == ResultCode.Refused)
        {
            return this.Fail(1574683069);
        }
        if (this.Rules.ShowSubtotals() && this.Context.GetRights().abb() == ResultCode.Refused)
        {
            return this.Fail(1574683029);
        }
        if (this.Rules.ShowRowNumbers() && this.Context.GetRights().abc() == ResultCode.Refused)
        {
            return this.Fail(1574683134);
        }
        if (this.Rules.HighlightNegatives() && this.Context.GetRights().aaz() == ResultCode.Refused)
        {
            return this.Fail(1574683095);
        }
        // Reached only when no enabled option was refused; rights for disabled options are never
        // asked, apart from the first check.
        return true;
    }

    /// <summary>
    /// Runs twenty steps in fixed order, one per report option. For each enabled option it queries
    /// the main connection and adds a table row for every record that GetRowStatus does not rate
    /// Ok. It returns false as soon as a stop is seen and keeps rows already added; after step 20
    /// it returns true even if some queries gave no reader.
    /// </summary>
    private bool CollectRows()
    {
        bool result = false;
        // Each enabled step sets every one of these that it reads; only steps 8 to 20 set and read
        // filterValue, so a value left from an earlier step never reaches a query.
        ReportKind kind = ReportKind.Details;
        string query = string.Empty;
        string keyColumn = string.Empty;
        string numberColumn = string.Empty;
        string flagColumn = string.Empty;
        string caption = string.Empty;
        string amountColumn = string.Empty;
        string dateColumn = string.Empty;
        string filterValue = string.Empty;
        string code = string.Empty;
        string description = string.Empty;
        string referenceColumn = string.Empty;
        string nameColumn = string.Empty;
        string userColumn = string.Empty;
        string groupColumn = string.Empty;
        // Looked up by the name InitializeData gave it; the columns written below must match the
        // ones created there.
        DataTable table = this.Data.Tables[ResourceStrings.ye(1574682942)];
        // Example: with only IncludeDetails and ShowCharts on, steps 2 and 10 run queries and the
        // other eighteen end at their option test.
        for (int step = 1; step <= 20; step++)
        {
            // A stop request ends the scan before the next step's query.
            if (this.Context.IsStopRequested())
            {
                return result;
            }
            switch (step)
            {
                case 1:
                    // This continue sits in a switch inside the for loop, so it moves to the next
                    // step and skips the progress report and the query.
                    if (!this.Rules.IncludeTotals())
                    {
                        continue;
                    }
                    kind = ReportKind.Totals;
                    query = ResourceStrings.ye(1574697174);
                    keyColumn = ResourceStrings.ye(1574668051);
                    flagColumn = ResourceStrings.ye(1574696993);
                    // The caption reuses the message id that ValidatePrerequisites shows when this
                    // option is refused; steps 2 to 7 do the same.
                    caption = ResourceStrings.ye(1574697007);
                    numberColumn = ResourceStrings.ye(1574667946);
                    amountColumn = ResourceStrings.ye(1574682888);
                    dateColumn = ResourceStrings.ye(1574682901);
                    code = ResourceStrings.ye(1574682983);
                    description = ResourceStrings.ye(1574682988);
                    referenceColumn = ResourceStrings.ye(1574682950);
                    nameColumn = ResourceStrings.ye(1574682957);
                    userColumn = ResourceStrings.ye(1574667653);
                    groupColumn = ResourceStrings.ye(1574682975);
                    break;
                case 2:
                    if (!this.Rules.IncludeDetails())
                    {
                        continue;
                    }
                    kind = ReportKind.Details;
                    query = ResourceStrings.ye(1574696966);
                    keyColumn = ResourceStrings.ye(1574668051);
                    flagColumn = ResourceStrings.ye(1574696993);
                    caption = ResourceStrings.ye(1574696977);
                    numberColumn = ResourceStrings.ye(1574667946);
                    amountColumn = ResourceStrings.ye(1574682888);
                    dateColumn = ResourceStrings.ye(1574682901);
                    code = ResourceStrings.ye(1574683306);
                    description = ResourceStrings.ye(1574683315);
                    referenceColumn = ResourceStrings.ye(1574667317);
                    nameColumn = ResourceStrings.ye(1574682957);
                    userColumn = ResourceStrings.ye(1574667653);
                    groupColumn = ResourceStrings.ye(1574682975);
                    break;
                case 3:
                    if (!this.Rules.IncludeNotes())
                    {
                        continue;
                    }
                    kind = ReportKind.Notes;
                    query = ResourceStrings.ye(1574697064);
                    keyColumn = ResourceStrings.ye(1574668051);
                    flagColumn = ResourceStrings.ye(1574696993);
                    caption = ResourceStrings.ye(1574697082);
                    numberColumn = ResourceStrings.ye(1574667946);
                    amountColumn = ResourceStrings.ye(1574682888);
                    dateColumn = ResourceStrings.ye(1574682901);
                    code = ResourceStrings.ye(1574683269);
                    description = ResourceStrings.ye(1574683282);
                    referenceColumn = ResourceStrings.ye(1574683292);
                    nameColumn = ResourceStrings.ye(1574682957);
                    userColumn = ResourceStrings.ye(1574667653);
                    groupColumn = ResourceStrings.ye(1574682975);
                    break;
                case 4:
                    if (!this.Rules.IncludeHeader())
                    {
                        continue;
                    }
                    kind = ReportKind.Header;
                    query = ResourceStrings.ye(1574697036);
                    keyColumn = ResourceStrings.ye(1574668051);
                    flagColumn = ResourceStrings.ye(1574696993);
                    caption = ResourceStrings.ye(1574697055);
                    numberColumn = ResourceStrings.ye(1574667946);
                    amountColumn = ResourceStrings.ye(1574682888);
                    dateColumn = ResourceStrings.ye(1574682901);
                    code = ResourceStrings.ye(1574683369);
                    description = ResourceStrings.ye(1574683382);
                    referenceColumn = ResourceStrings.ye(1574683292);
                    nameColumn = ResourceStrings.ye(1574682957);
                    userColumn = ResourceStrings.ye(1574667653);
                    groupColumn = ResourceStrings.ye(1574682975);
                    break;
                case 5:
                    if (!this.Rules.IncludeFooter())
                    {
                        continue;
                    }
                    kind = ReportKind.Footer;
                    query = ResourceStrings.ye(1574697396);
                    keyColumn = ResourceStrings.ye(1574668051);
                    flagColumn = ResourceStrings.ye(1574696993);
                    caption = ResourceStrings.ye(1574697350);
                    numberColumn = ResourceStrings.ye(1574667946);
                    amountColumn = ResourceStrings.ye(1574682888);
                    dateColumn = ResourceStrings.ye(1574683335);
                    code = ResourceStrings.ye(1574683345);
                    description = ResourceStrings.ye(1574683358);
                    // The footer step has no reference column; the empty value makes the row code
                    // below store an empty string instead of reading a field.
                    referenceColumn = string.Empty;
                    nameColumn = ResourceStrings.ye(1574682957);
                    userColumn = ResourceStrings.ye(1574667653);
                    groupColumn = ResourceStrings.ye(1574682975);
                    break;
                case 6:
                    if (!this.Rules.GroupByDate())
                    {
                        continue;
                    }
                    kind = ReportKind.GroupByDate;
                    query = ResourceStrings.ye(1574697427);
                    keyColumn = ResourceStrings.ye(1574668051);
                    // Steps 6 and 7 use a different flag column and amount column from steps 1 to
                    // 5.
                    flagColumn = ResourceStrings.ye(1574697250);
                    caption = ResourceStrings.ye(1574697260);
                    numberColumn = ResourceStrings.ye(1574667946);
                    amountColumn = ResourceStrings.ye(1574683187);
                    dateColumn = ResourceStrings.ye(1574683136);
                    code = ResourceStrings.ye(1574683152);
                    description = ResourceStrings.ye(1574683161);
                    referenceColumn = ResourceStrings.ye(1574667317);
                    nameColumn = ResourceStrings.ye(1574683249);
                    userColumn = ResourceStrings.ye(1574667653);
                    groupColumn = ResourceStrings.ye(1574683201);
                    break;
                case 7:
                    if (!this.Rules.SortAscending())
                    {
                        continue;
                    }
                    kind = ReportKind.SortAscending;
                    query = ResourceStrings.ye(1574697220);
                    keyColumn = ResourceStrings.ye(1574668051);
                    flagColumn = ResourceStrings.ye(1574697250);
                    caption = ResourceStrings.ye(1574697239);
                    numberColumn = ResourceStrings.ye(1574667946);
                    amountColumn = ResourceStrings.ye(1574683187);
                    dateColumn = ResourceStrings.ye(1574683136);
                    code = ResourceStrings.ye(1574683216);
                    description = ResourceStrings.ye(1574683225);
                    referenceColumn = ResourceStrings.ye(1574667317);
                    nameColumn = ResourceStrings.ye(1574683522);
                    userColumn = ResourceStrings.ye(1574667653);
                    groupColumn = ResourceStrings.ye(1574683201);
                    break;
                case 8:
                case 9:
                case 10:
                case 11:
                case 12:
                case 13:
                case 14:
                    // Steps 8 to 14 share these settings and differ only in filterValue,
                    // description and code, which the inner switch sets. The shared values are
                    // assigned before the option test, but a skipped step issues no query, so they
                    // have no effect then.
                    kind = ReportKind.Display;
                    query = ResourceStrings.ye(1574697368);
                    keyColumn = ResourceStrings.ye(1574697451);
                    // An empty flagColumn keeps the flag clause below out of the queries for steps
                    // 8 to 20.
                    flagColumn = string.Empty;
                    caption = ResourceStrings.ye(1574697464);
                    numberColumn = ResourceStrings.ye(1574683538);
                    amountColumn = ResourceStrings.ye(1574682888);
                    dateColumn = ResourceStrings.ye(1574668172);
                    referenceColumn = string.Empty;
                    nameColumn = ResourceStrings.ye(1574683249);
                    userColumn = ResourceStrings.ye(1574683549);
                    groupColumn = ResourceStrings.ye(1574683201);
                    // A continue in this inner switch still targets the for loop, so a disabled
                    // option moves to the next step; a break leaves only the inner switch, and the
                    // outer break follows.
                    switch (step)
                    {
                        case 8:
                            if (!this.Rules.ShowZeroRows())
                            {
                                continue;
                            }
                            filterValue = ResourceStrings.ye(1574683630);
                            description = ResourceStrings.ye(1574683638);
                            code = ResourceStrings.ye(1574683598);
                            break;
                        case 9:
                            if (!this.Rules.ShowPercentages())
                            {
                                continue;
                            }
                            filterValue = ResourceStrings.ye(1574683607);
                            description = ResourceStrings.ye(1574683615);
                            code = ResourceStrings.ye(1574696770);
                            break;
                        case 10:
                            if (!this.Rules.ShowCharts())
                            {
                                continue;
                            }
                            filterValue = ResourceStrings.ye(1574683446);
                            description = ResourceStrings.ye(1574683454);
                            code = ResourceStrings.ye(1574695078);
                            break;
                        case 11:
                            if (!this.Rules.ShowLegend())
                            {
                                continue;
                            }
                            filterValue = ResourceStrings.ye(1574683418);
                            description = ResourceStrings.ye(1574683490);
                            code = ResourceStrings.ye(1574683467);
                            break;
                        case 12:
                            if (!this.Rules.UseCompactLayout())
                            {
                                continue;
                            }
                            filterValue = ResourceStrings.ye(1574669676);
                            description = ResourceStrings.ye(1574683472);
                            code = ResourceStrings.ye(1574649021);
                            break;
                        case 13:
                            if (!this.Rules.PrintOnLoad())
                            {
                                continue;
                            }
                            filterValue = ResourceStrings.ye(1574669684);
                            description = ResourceStrings.ye(1574648970);
                            code = ResourceStrings.ye(1574649075);
                            break;
                        case 14:
                            if (!this.Rules.ExportCsv())
                            {
                                continue;
                            }
                            filterValue = ResourceStrings.ye(1574649080);
                            description = ResourceStrings.ye(1574649024);
                            code = ResourceStrings.ye(1574649051);
                            break;
                    }
                    break;
                case 15:
                case 16:
                case 17:
                case 18:
                case 19:
                case 20:
                    // Steps 15 to 20 share their query, caption and columns in the same way and
                    // also leave referenceColumn empty.
                    kind = ReportKind.Settings;
                    query = ResourceStrings.ye(1574697336);
                    keyColumn = ResourceStrings.ye(1574668051);
                    flagColumn = string.Empty;
                    caption = ResourceStrings.ye(1574648864);
                    numberColumn = ResourceStrings.ye(1574667946);
                    amountColumn = ResourceStrings.ye(1574682888);
                    dateColumn = ResourceStrings.ye(1574683136);
                    referenceColumn = string.Empty;
                    nameColumn = ResourceStrings.ye(1574683249);
                    userColumn = ResourceStrings.ye(1574667653);
                    groupColumn = ResourceStrings.ye(1574683201);
                    switch (step)
                    {
                        case 15:
                            if (!this.Rules.ShowGridLines())
                            {
                                continue;
                            }
                            filterValue = ResourceStrings.ye(1574669684);
                            description = ResourceStrings.ye(1574648895);
                            code = ResourceStrings.ye(1574648938);
                            break;
                        case 16:
                            if (!this.Rules.AutoRefresh())
                            {
                                continue;
                            }
                            filterValue = ResourceStrings.ye(1574648947);
                            description = ResourceStrings.ye(1574648955);
                            code = ResourceStrings.ye(1574648918);
                            break;
                        case 17:
                            if (!this.Rules.ConfirmDelete())
                            {
                                continue;
                            }
                            filterValue = ResourceStrings.ye(1574648927);
                            description = ResourceStrings.ye(1574649255);
                            code = ResourceStrings.ye(1574649279);
                            break;
                        case 18:
                            if (!this.Rules.ShowSubtotals())
                            {
                                continue;
                            }
                            filterValue = ResourceStrings.ye(1574683630);
                            description = ResourceStrings.ye(1574649220);
                            code = ResourceStrings.ye(1574649321);
                            break;
                        case 19:
                            if (!this.Rules.ShowRowNumbers())
                            {
                                continue;
                            }
                            filterValue = ResourceStrings.ye(1574670021);
                            description = ResourceStrings.ye(1574649334);
                            code = ResourceStrings.ye(1574649295);
                            break;
                        case 20:
                            if (!this.Rules.HighlightNegatives())
                            {
                                continue;
                            }
                            filterValue = ResourceStrings.ye(1574649300);
                            description = ResourceStrings.ye(1574649308);
                            code = ResourceStrings.ye(1574649095);
                            break;
                    }
                    break;
            }

            // Reports the current step's caption inside a formatted message; the percentage passed
            // is always 0.
            this.Worker.ReportProgress(0, string.Format(ResourceStrings.ye(1574649100), caption));
            if (this.Context.IsStopRequested())
            {
                return result;
            }

            // Every query is limited by the same two base conditions. The conditions that follow
            // are joined to them through AppendAnd(), so their order decides how the final condition is
            // built.
            string[] baseConditions = new string[]
            {
                string.Format(ResourceStrings.ye(1574667264), this.Context.GetDatabase().GetCompany().Code),
                string.Format(ResourceStrings.ye(1574649201), keyColumn)
            };
            // The first base clause takes the code of the open database's company, and the second
            // is built from the current step's key column.
            CommandText condition = QueryExecutor.ParamBuilder.Join(baseConditions);
            // Only steps 8 to 14 and 15 to 20 add a clause built from filterValue; steps 1 to 7
            // add none here.
            if (kind == ReportKind.Display)
            {
                condition.AppendAnd();
                string[] displayConditions = new string[] { string.Format(ResourceStrings.ye(1574649153), filterValue) };
                QueryExecutor.ParamBuilder.Join(ref condition, displayConditions);
            }
            if (kind == ReportKind.Settings)
            {
                condition.AppendAnd();
                string[] settingsConditions = new string[] { string.Format(ResourceStrings.ye(1574649175), filterValue) };
                QueryExecutor.ParamBuilder.Join(ref condition, settingsConditions);
            }
            // The two date conditions are enclosed by OpenGroup() and CloseGroup(), so the range forms one group
            // inside the condition. Both bounds apply to the date column of the current step.
            if (this.Rules.ShowTrend())
            {
                // Added to every step's query alike when ShowTrend is on; the bounds come from
                // Rules.StartDate and Rules.EndDate, passed through FormatDate.
                condition.AppendAnd();
                condition.OpenGroup();
                string[] rangeConditions = new string[]
                {
                    string.Format(ResourceStrings.ye(1574649518), dateColumn, QueryExecutor.ParamBuilder.FormatDate(this.Rules.StartDate())),
                    string.Format(ResourceStrings.ye(1574649535), dateColumn, QueryExecutor.ParamBuilder.FormatDate(this.Rules.EndDate()))
                };
                QueryExecutor.ParamBuilder.Join(ref condition, rangeConditions);
                condition.CloseGroup();
            }
            // Only steps 1 to 7 set flagColumn, so this clause can apply only to them, and only
            // while Rules.Enabled() is false.
            if (!string.IsNullOrEmpty(flagColumn) && !this.Rules.Enabled())
            {
                condition.AppendAnd();
                string[] flagConditions = new string[] { string.Format(ResourceStrings.ye(1574697492), flagColumn) };
                QueryExecutor.ParamBuilder.Join(ref condition, flagConditions);
            }

            // The same Select call serves every step; only query, condition and the column names
            // differ.
            DataCommand reader = QueryExecutor.Select(this.Context.GetDatabase().GetMainConnection(), query, condition, null, null, 0, -1);
            // A null reader moves on to the next step without adding rows and without failing the
            // scan.
            if (reader == null)
            {
                continue;
            }
            // This is a do/while loop. The first record is read before MoveNext() is called, so the
            // reader is taken to be on a row already when it is returned.
            do
            {
                if (this.Context.IsStopRequested())
                {
                    return result;
                }
                // Each record is judged with the step's code, the record's key and its amount;
                // only a status other than Ok adds a row.
                RowStatus status = this.GetRowStatus(code, reader.GetField(keyColumn).AsString(), reader.GetField(amountColumn).AsDecimal());
                if (status != RowStatus.Ok)
                {
                    DataRow row = table.NewRow();
                    // Each row gets a fresh Guid, so one record found by two steps gives two
                    // distinct rows.
                    row[ResourceStrings.ye(1574679618)] = Guid.NewGuid();
                    row[ResourceStrings.ye(1574668051)] = reader.GetField(keyColumn).AsString();
                    row[ResourceStrings.ye(1574667946)] = reader.GetField(numberColumn).AsInt();
                    row[ResourceStrings.ye(1574682901)] = reader.GetField(dateColumn).AsDate();
                    // Steps with no reference column store an empty string instead of calling
                    // GetField with an empty name.
                    row[ResourceStrings.ye(1574649484)] = string.IsNullOrEmpty(referenceColumn) ? string.Empty : reader.GetField(referenceColumn).AsString();
                    row[ResourceStrings.ye(1574682957)] = reader.GetField(nameColumn).AsString();
                    row[ResourceStrings.ye(1574682888)] = reader.GetField(amountColumn).AsDecimal();
                    row[ResourceStrings.ye(1574667653)] = reader.GetField(userColumn).AsString();
                    row[ResourceStrings.ye(1574649503)] = description;
                    // The RowStatus is stored as its integer value, matching the int column
                    // created in InitializeData.
                    row[ResourceStrings.ye(1574649590)] = (int)status;
                    row[ResourceStrings.ye(1574683201)] = reader.GetField(groupColumn).AsString();
                    row[ResourceStrings.ye(1574649543)] = code;
                    table.Rows.Add(row);
                }
            }
            while (reader.MoveNext());
        }
        // Reached only after all twenty steps have run without a stop.
        result = true;
        return result;
    }

    /// <summary>
    /// Reads history records for the company code, year, step code and key, then folds them into
    /// one status for the record. Mismatches are gathered in the loop. After it, the last state
    /// read can turn the result into Cancelled, and a match between the last user and the current
    /// user can reset it to Ok.
    /// </summary>
    private RowStatus GetRowStatus(string code, string key, decimal amount)
    {
        RowStatus status = RowStatus.Ok;
        string lastUser = string.Empty;
        string lastState = string.Empty;
        // Holds one Guid entry, under the same name as the table's Guid column, and is passed to
        // Select with the query.
        ParameterSet parameters = new ParameterSet();
        parameters.Add(ResourceStrings.ye(1574679618), ParameterKind.Guid);
        var connection = this.Context.GetDatabase().GetHistoryConnection();
        string query = ResourceStrings.ye(1574649559);
        string[] conditions = new string[]
        {
            string.Format(ResourceStrings.ye(1574649376), this.Context.GetDatabase().GetCompanyCode()),
            string.Format(ResourceStrings.ye(1574649397), this.Context.GetDatabase().GetYear()),
            string.Format(ResourceStrings.ye(1574649355), code),
            string.Format(ResourceStrings.ye(1574649373), key)
        };
        // A null reader skips the loop, leaving status Ok and lastState and lastUser empty.
        DataCommand reader = QueryExecutor.Select(connection, query, QueryExecutor.ParamBuilder.Join(conditions), null, parameters, 0, -1);
        if (reader != null)
        {
            do
            {
                // A continue in a do/while jumps to the while test, so when IsSaved is on, a
                // record dated before LastRun's date is skipped while MoveNext still advances; a
                // skipped record leaves lastState and lastUser unchanged.
                if (this.Rules.IsSaved() && reader.GetField(ResourceStrings.ye(1574668172)).AsDate() < this.Rules.LastRun().Date)
                {
                    continue;
                }
                // StateMismatch is set only while status is still Ok, so it never replaces
                // AmountMismatch. Example: record A has a differing state and record B a differing
                // amount; A gives StateMismatch and B turns it into AmountMismatch, while in the
                // reverse order B sets AmountMismatch and A leaves it.
                if (reader.GetField(ResourceStrings.ye(1574649461)).AsString() != ResourceStrings.ye(1574683630) && status == RowStatus.Ok)
                {
                    status = RowStatus.StateMismatch;
                }
                // A record with a different amount sets AmountMismatch whatever was set before,
                // and no later record in the loop clears it.
                if (reader.GetField(ResourceStrings.ye(1574649415)).AsDecimal() != amount)
                {
                    status = RowStatus.AmountMismatch;
                }
                // Overwritten by each record that is not skipped, so after the loop these hold the
                // values of the last such record.
                lastState = reader.GetField(ResourceStrings.ye(1574649461)).AsString();
                lastUser = reader.GetField(ResourceStrings.ye(1574649426)).AsString();
            }
            while (reader.MoveNext());
        }
        // Tested after the loop, so the last record's state overrides any mismatch found earlier.
        if (lastState == ResourceStrings.ye(1574669684))
        {
            status = RowStatus.Cancelled;
        }
        // Applied last, so when IsFiltered is on and the last user matches the current user name
        // regardless of case, even Cancelled or a mismatch becomes Ok and no row is added.
        if (this.Rules.IsFiltered() && lastUser.ToLower() == this.Context.GetRights().GetUserName().ToLower())
        {
            status = RowStatus.Ok;
        }
        return status;
    }

    /// <summary>
    /// Creates a new DataSet holding one table with twelve typed columns; CollectRows fills these
    /// columns by the same names, so adding, renaming or retyping one needs the same change in its
    /// row code.
    /// </summary>
    private void InitializeData()
    {
        this.Data = new DataSet();
        DataTable table = new DataTable(ResourceStrings.ye(1574682942));
        // CollectRows gives this column a new Guid for each row it adds.
        table.Columns.Add(ResourceStrings.ye(1574679618), typeof(Guid));
        table.Columns.Add(ResourceStrings.ye(1574668051), typeof(string));
        table.Columns.Add(ResourceStrings.ye(1574667946), typeof(int));
        table.Columns.Add(ResourceStrings.ye(1574682901), typeof(DateTime));
        table.Columns.Add(ResourceStrings.ye(1574649484), typeof(string));
        table.Columns.Add(ResourceStrings.ye(1574682957), typeof(string));
        table.Columns.Add(ResourceStrings.ye(1574682888), typeof(decimal));
        table.Columns.Add(ResourceStrings.ye(1574667653), typeof(string));
        table.Columns.Add(ResourceStrings.ye(1574649503), typeof(string));
        // Holds the row's RowStatus as an int.
        table.Columns.Add(ResourceStrings.ye(1574649590), typeof(int));
        table.Columns.Add(ResourceStrings.ye(1574683201), typeof(string));
        // The table is added to the set last, after all twelve of its columns exist.
        table.Columns.Add(ResourceStrings.ye(1574649543), typeof(string));
        this.Data.Tables.Add(table);
    }
}
