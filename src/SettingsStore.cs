/*
 * Holds nine boolean options and one text option for a settings dialog, loads them from and saves
 * them to the session's settings, and fills a DataTable with one row per database record for the
 * current company. ShowSettingsDialog drives the flow: LoadSettings reads the options, checks
 * access and fills the table, then an OptionsForm is shown with this store, and SaveSettings
 * writes the options back only after the user confirms with OK. The result table's schema is built
 * once in the constructor, and every column LoadSettings writes must exist there. Failures surface
 * through the message key, which HasAccess sets and ShowSettingsDialog reports.
 */
using System;
using System.Data;
using System.Windows.Forms;

internal sealed class SettingsStore
{
    /// <summary>
    /// Every database, settings and rights access goes through this context, so it must be set
    /// before LoadSettings or SaveSettings run; the constructor sets it.
    /// </summary>
    private AppContext session;

    /// <summary>
    /// Text reported on failure; only HasAccess assigns it, so it stays null until an access check
    /// has been refused.
    /// </summary>
    private string messageKey;

    private bool optionOne;

    private bool optionTwo;

    private bool optionThree;

    private bool optionFour;

    private bool optionFive;

    private bool optionSix;

    private bool optionSeven;

    private bool optionEight;

    private bool optionNine;

    /// <summary>
    /// Stored text that LoadSettings checks each loaded code against to set the last column of each
    /// row.
    /// </summary>
    private string optionText;

    /// <summary>
    /// Created with its full schema by BuildResultTable in the constructor; LoadSettings appends
    /// rows to it, and nothing in this class removes them.
    /// </summary>
    private DataTable resultTable;

    public SettingsStore(AppContext appContext)
    {
        this.SetSession(appContext);
        // The table must exist before LoadSettings runs, since every row is created with NewRow on
        // it.
        this.BuildResultTable();
    }

    public AppContext GetSession()
    {
        return this.session;
    }

    public void SetSession(AppContext appContext)
    {
        this.session = appContext;
    }

    public string GetMessageKey()
    {
        return this.messageKey;
    }

    private void SetMessageKey(string value)
    {
        this.messageKey = value;
    }

    public bool GetOptionOne()
    {
        return this.optionOne;
    }

    public void SetOptionOne(bool value)
    {
        this.optionOne = value;
    }

    public bool GetOptionTwo()
    {
        return this.optionTwo;
    }

    public void SetOptionTwo(bool value)
    {
        this.optionTwo = value;
    }

    public bool GetOptionThree()
    {
        return this.optionThree;
    }

    public void SetOptionThree(bool value)
    {
        this.optionThree = value;
    }

    public bool GetOptionFour()
    {
        return this.optionFour;
    }

    public void SetOptionFour(bool value)
    {
        this.optionFour = value;
    }

    public bool GetOptionFive()
    {
        return this.optionFive;
    }

    public void SetOptionFive(bool value)
    {
        this.optionFive = value;
    }

    public bool GetOptionSix()
    {
        return this.optionSix;
    }

    public void SetOptionSix(bool value)
    {
        this.optionSix = value;
    }

    public bool GetOptionSeven()
    {
        return this.optionSeven;
    }

    public void SetOptionSeven(bool value)
    {
        this.optionSeven = value;
    }

    public bool GetOptionEight()
    {
        return this.optionEight;
    }

    public void SetOptionEight(bool value)
    {
        this.optionEight = value;
    }

    public bool GetOptionNine()
    {
        return this.optionNine;
    }

    public void SetOptionNine(bool value)
    {
        this.optionNine = value;
    }

    public string GetOptionText()
    {
        return this.optionText;
    }

    public void SetOptionText(string value)
    {
        this.optionText = value;
    }

    public DataTable GetResultTable()
    {
        return this.resultTable;
    }

    public void SetResultTable(DataTable dataTable)
    {
        this.resultTable = dataTable;
    }

    /// <summary>
    /// Returns true only when loading succeeds, the user closes the form with OK and saving
    /// succeeds; a refused load reports the message and never opens the form, and any other dialog
    /// result returns false without saving.
    /// </summary>
    public bool ShowSettingsDialog()
    {
        bool flag = false;
        if (!this.LoadSettings())
        {
            this.GetSession().ReportError(this.GetMessageKey());
            return flag;
        }
        // The using block disposes the form whichever way ShowDialog ends.
        using (OptionsForm optionsForm = new OptionsForm())
        {
            // The form receives this same instance, not a copy of the option values.
            optionsForm.SetSettings(this);
            if (optionsForm.ShowDialog() == DialogResult.OK)
            {
                // A save failure is reported with the current message key, which SaveSettings
                // itself does not set.
                if (!this.SaveSettings())
                {
                    this.GetSession().ReportError(this.GetMessageKey());
                }
                else
                {
                    flag = true;
                }
            }
        }
        return flag;
    }

    /// <summary>
    /// Reads the ten option values, opens the database, checks the access right, then builds one
    /// result row per record of the queried table filtered by company code. Returns false only when
    /// access is refused; otherwise true, even when the query yields no records.
    /// </summary>
    public bool LoadSettings()
    {
        DataRow dataRow = null;
        DataCommand command = null;
        bool flag = false;
        // Each flag is requested with true as the third argument and the text with an empty
        // string; the (bool) cast unboxes, so it throws if the settings return anything other than
        // a bool.
        this.SetOptionOne((bool)this.GetSession().GetSettings().GetValue(ResourceStrings.ye(1574696225), ValueKind.Boolean, true));
        this.SetOptionTwo((bool)this.GetSession().GetSettings().GetValue(ResourceStrings.ye(1574696210), ValueKind.Boolean, true));
        this.SetOptionThree((bool)this.GetSession().GetSettings().GetValue(ResourceStrings.ye(1574696312), ValueKind.Boolean, true));
        this.SetOptionFour((bool)this.GetSession().GetSettings().GetValue(ResourceStrings.ye(1574696612), ValueKind.Boolean, true));
        this.SetOptionFive((bool)this.GetSession().GetSettings().GetValue(ResourceStrings.ye(1574696599), ValueKind.Boolean, true));
        this.SetOptionSix((bool)this.GetSession().GetSettings().GetValue(ResourceStrings.ye(1574696650), ValueKind.Boolean, true));
        this.SetOptionSeven((bool)this.GetSession().GetSettings().GetValue(ResourceStrings.ye(1574696510), ValueKind.Boolean, true));
        this.SetOptionEight((bool)this.GetSession().GetSettings().GetValue(ResourceStrings.ye(1574696563), ValueKind.Boolean, true));
        this.SetOptionNine((bool)this.GetSession().GetSettings().GetValue(ResourceStrings.ye(1574696870), ValueKind.Boolean, true));
        this.SetOptionText(this.GetSession().GetSettings().GetValue(ResourceStrings.ye(1574696862), ValueKind.Text, string.Empty).ToString());
        // Every exit after this call goes through Close, so the early return below and the normal
        // end both close what Open opened.
        this.GetSession().GetDatabase().Open();
        // The options are already loaded into the fields here, so a refusal still leaves them set.
        if (!this.HasAccess())
        {
            this.GetSession().GetDatabase().Close();
            return flag;
        }
        // The stored text is wrapped with the same format later applied to each row's code, so the
        // membership check below compares values formatted the same way.
        string wrappedOptionText = string.Format(ResourceStrings.ye(1574696905), this.GetOptionText());
        DbConnection connection = this.GetSession().GetDatabase().GetMainConnection();
        string table = ResourceStrings.ye(1574696917);
        // The only filter is the current company's code, formatted into a single condition.
        string[] conditions = new string[] { string.Format(ResourceStrings.ye(1574667264), this.GetSession().GetDatabase().GetCompany().Code) };
        command = QueryExecutor.Select(connection, table, QueryExecutor.ParamBuilder.Join(conditions), null, null, 0, -1);
        // A null command means no records and leaves the table unchanged; otherwise the do-while
        // reads the current record before calling MoveNext, so the command is treated as already
        // positioned on its first record.
        if (command != null)
        {
            do
            {
                dataRow = this.GetResultTable().NewRow();
                // Each row gets a fresh Guid under the same resource id that GridDialog uses as
                // the grid's primary key name.
                dataRow[ResourceStrings.ye(1574679618)] = Guid.NewGuid();
                dataRow[ResourceStrings.ye(1574697692)] = command.GetField(ResourceStrings.ye(1574697692)).AsString();
                dataRow[ResourceStrings.ye(1574667946)] = command.GetField(ResourceStrings.ye(1574667946)).AsInt();
                dataRow[ResourceStrings.ye(1574697515)] = command.GetField(ResourceStrings.ye(1574697515)).AsBool();
                dataRow[ResourceStrings.ye(1574697526)] = command.GetField(ResourceStrings.ye(1574697526)).AsInt();
                dataRow[ResourceStrings.ye(1574667331)] = command.GetField(ResourceStrings.ye(1574667331)).AsString();
                dataRow[ResourceStrings.ye(1574696743)] = command.GetField(ResourceStrings.ye(1574696743)).AsBool();
                dataRow[ResourceStrings.ye(1574696748)] = command.GetField(ResourceStrings.ye(1574696748)).AsBool();
                dataRow[ResourceStrings.ye(1574696757)] = command.GetField(ResourceStrings.ye(1574696757)).AsBool();
                dataRow[ResourceStrings.ye(1574696706)] = command.GetField(ResourceStrings.ye(1574696706)).AsBool();
                dataRow[ResourceStrings.ye(1574696715)] = command.GetField(ResourceStrings.ye(1574696715)).AsBool();
                dataRow[ResourceStrings.ye(1574696720)] = command.GetField(ResourceStrings.ye(1574696720)).AsBool();
                dataRow[ResourceStrings.ye(1574696729)] = command.GetField(ResourceStrings.ye(1574696729)).AsBool();
                dataRow[ResourceStrings.ye(1574696806)] = command.GetField(ResourceStrings.ye(1574696806)).AsBool();
                dataRow[ResourceStrings.ye(1574696815)] = command.GetField(ResourceStrings.ye(1574679618)).AsBool();
                dataRow[ResourceStrings.ye(1574696821)] = command.GetField(ResourceStrings.ye(1574696821)).AsBool();
                dataRow[ResourceStrings.ye(1574696770)] = command.GetField(ResourceStrings.ye(1574696770)).AsBool();
                dataRow[ResourceStrings.ye(1574696779)] = command.GetField(ResourceStrings.ye(1574696779)).AsBool();
                dataRow[ResourceStrings.ye(1574696784)] = command.GetField(ResourceStrings.ye(1574696784)).AsBool();
                dataRow[ResourceStrings.ye(1574696793)] = command.GetField(ResourceStrings.ye(1574696793)).AsBool();
                dataRow[ResourceStrings.ye(1574695078)] = command.GetField(ResourceStrings.ye(1574695078)).AsBool();
                dataRow[ResourceStrings.ye(1574695087)] = command.GetField(ResourceStrings.ye(1574695087)).AsBool();
                dataRow[ResourceStrings.ye(1574695092)] = command.GetField(ResourceStrings.ye(1574695092)).AsBool();
                dataRow[ResourceStrings.ye(1574695101)] = command.GetField(ResourceStrings.ye(1574695101)).AsBool();
                dataRow[ResourceStrings.ye(1574695050)] = command.GetField(ResourceStrings.ye(1574695050)).AsBool();
                dataRow[ResourceStrings.ye(1574695059)] = command.GetField(ResourceStrings.ye(1574695059)).AsBool();
                dataRow[ResourceStrings.ye(1574695064)] = command.GetField(ResourceStrings.ye(1574695064)).AsBool();
                dataRow[ResourceStrings.ye(1574695142)] = command.GetField(ResourceStrings.ye(1574695142)).AsBool();
                // These three columns are computed, not read: a flag starting at 1, a counter
                // starting at the record's integer field minus one, and a flag derived from the
                // option text.
                dataRow[ResourceStrings.ye(1574697659)] = 1;
                // For example, a record whose integer field is 3 starts the counter at 2.
                dataRow[ResourceStrings.ye(1574697607)] = command.GetField(ResourceStrings.ye(1574667946)).AsInt() - 1;
                // True when the formatted code is not found inside the formatted option text, so a
                // code absent from the stored text yields true.
                dataRow[ResourceStrings.ye(1574697641)] = !wrappedOptionText.Contains(string.Format(ResourceStrings.ye(1574696905), dataRow[ResourceStrings.ye(1574697692)].ToString()));
                // The row is added before the loop below, so the later edits change a row already
                // in the table.
                this.GetResultTable().Rows.Add(dataRow);
                // Steps the counter down while a matching record exists in the second table for
                // the same company, code and counter value, and stops at the first query that
                // returns null. With a start of 2, a match at 2 and none at 1, the counter ends at
                // 1.
                while (true)
                {
                    DbConnection checkConnection = this.GetSession().GetDatabase().GetMainConnection();
                    string checkTable = ResourceStrings.ye(1574695148);
                    string[] checkConditions = new string[] { string.Format(ResourceStrings.ye(1574667264), this.GetSession().GetDatabase().GetCompany().Code), string.Format(ResourceStrings.ye(1574695167), dataRow[ResourceStrings.ye(1574697692)].ToString()), ResourceStrings.ye(1574695122), string.Format(ResourceStrings.ye(1574694950), (int)dataRow[ResourceStrings.ye(1574697607)]) };
                    if (QueryExecutor.Select(checkConnection, checkTable, QueryExecutor.ParamBuilder.Join(checkConditions), null, null, 0, -1) == null)
                    {
                        break;
                    }
                    // AcceptChanges on the row ends the edit begun here and marks the row
                    // Unchanged, so the table holds no pending change for it.
                    dataRow.BeginEdit();
                    dataRow[ResourceStrings.ye(1574697607)] = (int)dataRow[ResourceStrings.ye(1574697607)] - 1;
                    dataRow.AcceptChanges();
                }
                // A counter below 1 resets both computed integers to 0; for example, a record
                // whose integer field is 1 starts the counter at 0, and once the loop stops the
                // counter is at most 0, so both end as 0.
                if ((int)dataRow[ResourceStrings.ye(1574697607)] < 1)
                {
                    dataRow.BeginEdit();
                    dataRow[ResourceStrings.ye(1574697659)] = 0;
                    dataRow[ResourceStrings.ye(1574697607)] = 0;
                    dataRow.AcceptChanges();
                }
            }
            while (command.MoveNext());
        }
        // Reached on both the no-record path and the filled path, matching the Open call above.
        this.GetSession().GetDatabase().Close();
        flag = true;
        return flag;
    }

    /// <summary>
    /// Only an explicit Refused result denies access; any other result code counts as granted. On
    /// refusal, the refusal text is stored as the message key for the caller to report.
    /// </summary>
    private bool HasAccess()
    {
        bool flag = false;
        if (this.GetSession().GetRights().GetRight(ResourceStrings.ye(1574694964)) == ResultCode.Refused)
        {
            this.SetMessageKey(this.GetSession().GetRefusalText(ResourceStrings.ye(1574694922), false));
            return flag;
        }
        flag = true;
        return flag;
    }

    /// <summary>
    /// Writes the ten values back under the same keys LoadSettings reads, so whatever the fields
    /// hold after the form is persisted; nothing from the result table is saved.
    /// </summary>
    public bool SaveSettings()
    {
        this.GetSession().GetSettings().SetValue(ResourceStrings.ye(1574696225), ValueKind.Boolean, this.GetOptionOne());
        this.GetSession().GetSettings().SetValue(ResourceStrings.ye(1574696210), ValueKind.Boolean, this.GetOptionTwo());
        this.GetSession().GetSettings().SetValue(ResourceStrings.ye(1574696312), ValueKind.Boolean, this.GetOptionThree());
        this.GetSession().GetSettings().SetValue(ResourceStrings.ye(1574696612), ValueKind.Boolean, this.GetOptionFour());
        this.GetSession().GetSettings().SetValue(ResourceStrings.ye(1574696599), ValueKind.Boolean, this.GetOptionFive());
        this.GetSession().GetSettings().SetValue(ResourceStrings.ye(1574696650), ValueKind.Boolean, this.GetOptionSix());
        this.GetSession().GetSettings().SetValue(ResourceStrings.ye(1574696510), ValueKind.Boolean, this.GetOptionSeven());
        this.GetSession().GetSettings().SetValue(ResourceStrings.ye(1574696563), ValueKind.Boolean, this.GetOptionEight());
        this.GetSession().GetSettings().SetValue(ResourceStrings.ye(1574696870), ValueKind.Boolean, this.GetOptionNine());
        this.GetSession().GetSettings().SetValue(ResourceStrings.ye(1574696862), ValueKind.Text, this.GetOptionText());
        return true;
    }

    /// <summary>
    /// Maps each of the nine report kinds to its label; any other value returns the empty string it
    /// started with.
    /// </summary>
    public string GetStatusLabel(ReportKind reportKind)
    {
        string empty = string.Empty;
        ReportKind kind = reportKind;
        switch (kind)
        {
            case ReportKind.OptionOne:
                {
                    empty = ResourceStrings.ye(1574695013);
                    break;
                }
            case ReportKind.OptionTwo:
                {
                    empty = ResourceStrings.ye(1574694986);
                    break;
                }
            case ReportKind.OptionThree:
                {
                    empty = ResourceStrings.ye(1574695339);
                    break;
                }
            case ReportKind.OptionFour:
                {
                    empty = ResourceStrings.ye(1574695355);
                    break;
                }
            case ReportKind.OptionFive:
                {
                    empty = ResourceStrings.ye(1574695307);
                    break;
                }
            case ReportKind.OptionSix:
                {
                    empty = ResourceStrings.ye(1574695320);
                    break;
                }
            case ReportKind.OptionSeven:
                {
                    empty = ResourceStrings.ye(1574695172);
                    break;
                }
            case ReportKind.OptionEight:
                {
                    empty = ResourceStrings.ye(1574695188);
                    break;
                }
            case ReportKind.OptionNine:
                {
                    empty = ResourceStrings.ye(1574695268);
                    break;
                }
        }
        return empty;
    }

    /// <summary>
    /// Defines the columns under the same resource ids LoadSettings writes. Indexing a DataRow by
    /// an unknown column name throws, so any new field written there needs its column added here
    /// with the matching type. The last three columns hold the computed flag, counter and
    /// option-text flag.
    /// </summary>
    private void BuildResultTable()
    {
        this.SetResultTable(new DataTable());
        this.GetResultTable().Columns.Add(ResourceStrings.ye(1574679618), typeof(Guid));
        this.GetResultTable().Columns.Add(ResourceStrings.ye(1574697692), typeof(string));
        this.GetResultTable().Columns.Add(ResourceStrings.ye(1574667946), typeof(int));
        this.GetResultTable().Columns.Add(ResourceStrings.ye(1574697515), typeof(bool));
        this.GetResultTable().Columns.Add(ResourceStrings.ye(1574697526), typeof(int));
        this.GetResultTable().Columns.Add(ResourceStrings.ye(1574667331), typeof(string));
        this.GetResultTable().Columns.Add(ResourceStrings.ye(1574696743), typeof(bool));
        this.GetResultTable().Columns.Add(ResourceStrings.ye(1574696748), typeof(bool));
        this.GetResultTable().Columns.Add(ResourceStrings.ye(1574696757), typeof(bool));
        this.GetResultTable().Columns.Add(ResourceStrings.ye(1574696706), typeof(bool));
        this.GetResultTable().Columns.Add(ResourceStrings.ye(1574696715), typeof(bool));
        this.GetResultTable().Columns.Add(ResourceStrings.ye(1574696720), typeof(bool));
        this.GetResultTable().Columns.Add(ResourceStrings.ye(1574696729), typeof(bool));
        this.GetResultTable().Columns.Add(ResourceStrings.ye(1574696806), typeof(bool));
        this.GetResultTable().Columns.Add(ResourceStrings.ye(1574696815), typeof(bool));
        this.GetResultTable().Columns.Add(ResourceStrings.ye(1574696821), typeof(bool));
        this.GetResultTable().Columns.Add(ResourceStrings.ye(1574696770), typeof(bool));
        this.GetResultTable().Columns.Add(ResourceStrings.ye(1574696779), typeof(bool));
        this.GetResultTable().Columns.Add(ResourceStrings.ye(1574696784), typeof(bool));
        this.GetResultTable().Columns.Add(ResourceStrings.ye(1574696793), typeof(bool));
        this.GetResultTable().Columns.Add(ResourceStrings.ye(1574695078), typeof(bool));
        this.GetResultTable().Columns.Add(ResourceStrings.ye(1574695087), typeof(bool));
        this.GetResultTable().Columns.Add(ResourceStrings.ye(1574695092), typeof(bool));
        this.GetResultTable().Columns.Add(ResourceStrings.ye(1574695101), typeof(bool));
        this.GetResultTable().Columns.Add(ResourceStrings.ye(1574695050), typeof(bool));
        this.GetResultTable().Columns.Add(ResourceStrings.ye(1574695059), typeof(bool));
        this.GetResultTable().Columns.Add(ResourceStrings.ye(1574695064), typeof(bool));
        this.GetResultTable().Columns.Add(ResourceStrings.ye(1574695142), typeof(bool));
        this.GetResultTable().Columns.Add(ResourceStrings.ye(1574697659), typeof(int));
        this.GetResultTable().Columns.Add(ResourceStrings.ye(1574697607), typeof(int));
        this.GetResultTable().Columns.Add(ResourceStrings.ye(1574697641), typeof(bool));
    }
}
