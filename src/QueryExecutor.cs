using System;
using System.Data;
using Mono.Data.Sqlite;

/// <summary>
/// Runs the modules' queries on the database and builds their where text.
/// </summary>
internal static class QueryExecutor
{
    /// <summary>
    /// SELECT * FROM table with the where text and order, skipping skip rows and taking top rows
    /// (-1: all). Returns null when no row comes back, else a cursor on its first row.
    /// </summary>
    public static DataCommand Select(DbConnection conn, string table, CommandText where, QueryOptions options, ParameterSet order, int skip, int top)
    {
        string sql = "SELECT * FROM " + table + DbConnection.Where(where) + (order == null ? string.Empty : order.ToString()) + " LIMIT " + top + " OFFSET " + skip;
        DataTable result = new DataTable();
        using (SqliteCommand command = conn.CreateCommand(sql))
        using (SqliteDataReader reader = command.ExecuteReader())
        {
            result.Load(reader);
        }
        return result.Rows.Count == 0 ? null : new DataCommand(result);
    }

    internal static class ParamBuilder
    {
        public static CommandText Join(string[] conditions)
        {
            CommandText result = new CommandText();
            Join(ref result, conditions);
            return result;
        }

        public static void Join(ref CommandText where, string[] conditions)
        {
            Join(ref where, false, conditions);
        }

        /// <summary>
        /// With any set the conditions are joined with OR, else with AND.
        /// </summary>
        public static void Join(ref CommandText where, bool any, string[] conditions)
        {
            where.Append(conditions, any ? " OR " : " AND ");
        }

        public static string FormatDate(DateTime date)
        {
            return ColumnMeta.FromDateTime(date).Format();
        }
    }
}
