using System.Data;
using System.Windows.Forms;

/// <summary>
/// One period's view of the options result table: SelectionForm shows the table through the
/// period's filter.
/// </summary>
internal sealed class DataContext
{
    private AppContext context;

    private DataTable table;

    private string filter;

    public DataContext(AppContext appContext, DataTable dataTable, string label)
    {
        this.context = appContext;
        this.table = dataTable;
        this.filter = label;
    }

    public AppContext GetContext()
    {
        return this.context;
    }

    public DataTable GetTable()
    {
        return this.table;
    }

    public string GetFilter()
    {
        return this.filter;
    }

    /// <summary>
    /// Shows the selection modally; ticks are written into the table rows as they are made.
    /// </summary>
    public void ShowSelection()
    {
        using (SelectionForm selectionForm = new SelectionForm())
        {
            selectionForm.SetDataSource(this);
            selectionForm.ShowDialog();
        }
    }
}
