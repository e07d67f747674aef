using System;
using System.Globalization;
using System.IO;
using Mono.Data.Sqlite;

/// <summary>
/// The database session: the connections to the SQLite files and the company and mode the
/// modules work in, all read from the "Database" section of the settings.
/// </summary>
internal sealed class DbSession
{
    private AppContext context;
    private DbConnection main;
    private DbConnection history;
    private CompanyInfo company;

    public DbSession(AppContext context)
    {
        this.context = context;
    }

    private object Setting(string key, ValueKind kind, object defaultValue)
    {
        return new SettingStore(this.context, "Database").GetValue(key, kind, defaultValue);
    }

    /// <summary>
    /// A file named in the settings; a relative name lies beside the settings file.
    /// </summary>
    private string FilePath(string key, string defaultName)
    {
        return Path.Combine(Path.GetDirectoryName(Path.GetFullPath(this.context.GetSettingsFile())), (string)this.Setting(key, ValueKind.Text, defaultName));
    }

    /// <summary>
    /// Opens the connections and reads the company. A missing database file is created from
    /// Schema.sql.
    /// </summary>
    public void Open()
    {
        string file = this.FilePath("File", "Enterprise.db");
        bool missing = !File.Exists(file);
        this.main = new DbConnection(file);
        if (missing)
        {
            using (SqliteCommand command = this.main.CreateCommand(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Schema.sql"))))
            {
                command.ExecuteNonQuery();
            }
        }
        string historyFile = this.FilePath("History", file);
        this.history = historyFile == file ? this.main : new DbConnection(historyFile);
        int year = (int)this.Setting("Year", ValueKind.Integer, DateTime.Today.Year);
        this.company = new CompanyInfo();
        this.company.Code = (string)this.Setting("Company", ValueKind.Text, "1");
        this.company.StartDate = new DateTime(year, 1, 1);
        this.company.EndDate = new DateTime(year, 12, 31);
    }

    public void Close()
    {
        this.main.Close();
        this.history.Close();
    }

    public DbConnection GetMainConnection()
    {
        if (this.main == null)
        {
            this.Open();
        }
        return this.main;
    }

    public DbConnection GetHistoryConnection()
    {
        if (this.history == null)
        {
            this.Open();
        }
        return this.history;
    }

    /// <summary>
    /// Kit mode: the modules read kits instead of material lists.
    /// </summary>
    public bool IsKitMode()
    {
        return (bool)this.Setting("Kits", ValueKind.Boolean, false);
    }

    /// <summary>
    /// The company read when the session was opened, so the rows of a run need no settings read.
    /// </summary>
    public CompanyInfo GetCompany()
    {
        if (this.company == null)
        {
            this.Open();
        }
        return this.company;
    }

    public string GetCompanyCode()
    {
        return this.GetCompany().Code;
    }

    public string GetYear()
    {
        return this.GetCompany().StartDate.Year.ToString(CultureInfo.InvariantCulture);
    }

    public string GetDescription()
    {
        return (string)this.Setting("Description", ValueKind.Text, this.FilePath("File", "Enterprise.db"));
    }

    public string GetCurrencySymbol()
    {
        return CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol;
    }
}
