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
        return Path.Combine(Path.GetDirectoryName(Path.GetFullPath(this.context.axg())), (string)this.Setting(key, ValueKind.Text, defaultName));
    }

    /// <summary>
    /// Opens the connections and reads the company. A missing database file is created from
    /// Schema.sql.
    /// </summary>
    public void bot()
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
        this.company.apw = (string)this.Setting("Company", ValueKind.Text, "1");
        this.company.apx = new DateTime(year, 1, 1);
        this.company.apy = new DateTime(year, 12, 31);
    }

    public void bor()
    {
        this.main.Close();
        this.history.Close();
    }

    public DbConnection bop()
    {
        if (this.main == null)
        {
            this.bot();
        }
        return this.main;
    }

    public DbConnection boo()
    {
        if (this.history == null)
        {
            this.bot();
        }
        return this.history;
    }

    /// <summary>
    /// Kit mode: the modules read kits instead of material lists.
    /// </summary>
    public bool bos()
    {
        return (bool)this.Setting("Kits", ValueKind.Boolean, false);
    }

    /// <summary>
    /// The company read when the session was opened, so the rows of a run need no settings read.
    /// </summary>
    public CompanyInfo boq()
    {
        if (this.company == null)
        {
            this.bot();
        }
        return this.company;
    }

    public string ayu()
    {
        return this.boq().apw;
    }

    public string ayv()
    {
        return this.boq().apx.Year.ToString(CultureInfo.InvariantCulture);
    }

    public string ayx()
    {
        return (string)this.Setting("Description", ValueKind.Text, this.FilePath("File", "Enterprise.db"));
    }

    public string ayy()
    {
        return CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol;
    }
}
