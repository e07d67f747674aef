using System.Data;
using Mono.Data.Sqlite;

/// <summary>
/// One connection to the SQLite database file, opened on first use.
/// </summary>
internal sealed class DbConnection
{
    private SqliteConnection connection;
    private SqliteTransaction transaction;

    public DbConnection(string file)
    {
        this.connection = new SqliteConnection("Data Source=" + file);
    }

    public SqliteConnection Connection
    {
        get
        {
            // Checked on every access, so the connection is also opened again after Close.
            if (this.connection.State != ConnectionState.Open)
            {
                this.connection.Open();
            }
            return this.connection;
        }
    }

    public void Close()
    {
        this.connection.Close();
    }

    public SqliteCommand CreateCommand(string sql)
    {
        SqliteCommand command = this.Connection.CreateCommand();
        command.CommandText = sql;
        // Commands made between BeginTransaction and Commit join that transaction; outside one
        // this is null.
        command.Transaction = this.transaction;
        return command;
    }

    public static string Where(CommandText where)
    {
        // A null or empty where gives no clause at all, so Delete("T", null) removes every row.
        return where == null || where.ToString().Length == 0 ? string.Empty : " WHERE " + where;
    }

    /// <summary>
    /// Deletes the rows of table that the where text matches and returns their number.
    /// </summary>
    public int Delete(string table, CommandText where)
    {
        using (SqliteCommand command = this.CreateCommand("DELETE FROM " + table + Where(where)))
        {
            return command.ExecuteNonQuery();
        }
    }

    public void BeginTransaction()
    {
        this.transaction = this.Connection.BeginTransaction();
    }

    public void Commit()
    {
        // Throws NullReferenceException if no transaction was begun.
        this.transaction.Commit();
        this.transaction = null;
    }
}
