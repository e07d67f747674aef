using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

/// <summary>
/// Builds the DataSet that a report is shown from: a one-row header table from the host, then
/// copies of the tables the report lists.
/// </summary>
internal sealed class DataSetBuilder
{
    private AppContext context;

    public DataSetBuilder(AppContext context)
    {
        this.context = context;
    }

    /// <summary>
    /// A new DataSet whose first table holds one row: the company, the user and the time the
    /// report was made. Callers may add columns to that table and fill them on the same row.
    /// </summary>
    public DataSet Init()
    {
        DataSet result = new DataSet();
        DataTable table = new DataTable("Header");
        table.Columns.Add("Company", typeof(string));
        table.Columns.Add("User", typeof(string));
        table.Columns.Add("Date", typeof(DateTime));
        table.Rows.Add(this.context.GetDatabase().GetCompany().Code, this.context.GetRights().GetUserName(), DateTime.Now);
        result.Tables.Add(table);
        return result;
    }

    /// <summary>
    /// Copies the rows of the bound view, so only the rows that pass its filter come over, in its
    /// sort order. The copy has the source table's columns and is named after the table argument.
    /// Every caller passes false and null for the flag and the last argument; the copy does not
    /// depend on them.
    /// </summary>
    public DataTable getTable(BindingSource bs, string table, bool flag, DataSet ds, object extra)
    {
        DataView view = (DataView)bs.List;
        DataTable result = view.Table.Clone();
        result.TableName = table;
        foreach (DataRowView row in view)
        {
            result.ImportRow(row.Row);
        }
        return result;
    }

    /// <summary>
    /// Copies the rows of ds.Tables[childTable] whose childKey value is the parentKey value of a
    /// row of parent, so the copy holds only the children of the rows already copied.
    /// </summary>
    public DataTable getTable(DataTable parent, string parentKey, DataSet ds, string childTable, string childKey)
    {
        HashSet<object> keys = new HashSet<object>();
        foreach (DataRow row in parent.Rows)
        {
            keys.Add(row[parentKey]);
        }
        DataTable source = ds.Tables[childTable];
        DataTable result = source.Clone();
        foreach (DataRow row in source.Rows)
        {
            if (keys.Contains(row[childKey]))
            {
                result.ImportRow(row);
            }
        }
        return result;
    }
}
