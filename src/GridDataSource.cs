using System;
using System.Data;

/// <summary>
/// The history of one record: the history rows of the current company and year for a step code
/// and a record key, read the way AppContext2.GetRowStatus reads them, shown in GridDialog.
/// </summary>
internal sealed class GridDataSource
{
    private AppContext context;

    private string code;

    private string key;

    public GridDataSource(AppContext context, string code, string key)
    {
        this.context = context;
        this.code = code;
        this.key = key;
    }

    /// <summary>
    /// Shows the history as a modal dialog.
    /// </summary>
    public void ShowHistory()
    {
        using (GridDialog dialog = new GridDialog())
        {
            dialog.SetGridDataSource(this);
            dialog.ShowDialog();
        }
    }

    /// <summary>
    /// The history rows in the order GetRowStatus reads them, with the columns GridDialog shows.
    /// Each cell keeps the kind of value the query gives for it.
    /// </summary>
    public DataTable LoadHistory()
    {
        string[] columns = new string[]
        {
            ResourceStrings.ye(1574668172),
            ResourceStrings.ye(1574649656),
            ResourceStrings.ye(1574667653),
            ResourceStrings.ye(1574649415),
            ResourceStrings.ye(1574649426),
            ResourceStrings.ye(1574649607)
        };
        DataTable table = new DataTable(ResourceStrings.ye(1574649559));
        foreach (string column in columns)
        {
            table.Columns.Add(column, typeof(object));
        }
        ParameterSet parameters = new ParameterSet();
        parameters.Add(ResourceStrings.ye(1574679618), ParameterKind.Guid);
        string[] conditions = new string[]
        {
            string.Format(ResourceStrings.ye(1574649376), this.context.GetDatabase().GetCompanyCode()),
            string.Format(ResourceStrings.ye(1574649397), this.context.GetDatabase().GetYear()),
            string.Format(ResourceStrings.ye(1574649355), this.code),
            string.Format(ResourceStrings.ye(1574649373), this.key)
        };
        DataCommand reader = QueryExecutor.Select(this.context.GetDatabase().GetHistoryConnection(), ResourceStrings.ye(1574649559), QueryExecutor.ParamBuilder.Join(conditions), null, parameters, 0, -1);
        if (reader == null)
        {
            return table;
        }
        do
        {
            DataRow row = table.NewRow();
            foreach (string column in columns)
            {
                row[column] = this.Value(reader.GetField(column));
            }
            table.Rows.Add(row);
        }
        while (reader.MoveNext());
        return table;
    }

    private object Value(ColumnMeta value)
    {
        switch (value.GetKind())
        {
            case BinaryRecordWriter.ValueKind.Integer32:
                return value.AsInt();
            case BinaryRecordWriter.ValueKind.Integer64:
                return value.AsLong();
            case BinaryRecordWriter.ValueKind.Decimal:
                return value.AsDecimal();
            case BinaryRecordWriter.ValueKind.Boolean:
                return value.AsBool();
            case BinaryRecordWriter.ValueKind.Date:
                return value.AsDate();
            case BinaryRecordWriter.ValueKind.DateTime:
                return value.AsDateTime();
            case BinaryRecordWriter.ValueKind.String:
                return value.AsString();
            default:
                return DBNull.Value;
        }
    }
}
