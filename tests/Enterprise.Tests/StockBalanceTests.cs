/*
 * Seeds a fresh database with two stock places and four dated entries, each with one balance row,
 * then opens the stock balance report from the main window. Seed fills the static dates array that
 * the assertions index into, so each test calls Seed first. The tests check that the month and
 * year buttons cut the grid and side summary to their period. They also check that the period is
 * kept across a reopen, and that Refresh reports only the filtered entries and their balances.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using Xunit;

public class StockBalanceTests
{
    // Place A (nr 0) grows by 10 with each entry, place B (nr 1) stays at -5. Entries: one last
    // year, one this year outside this month, two in this month (the second at 23:30 on its last
    // day); sorted by date, so entry i holds A = 10 * (i + 1).
    private static DateTime[] dates;

    private static AppContext Seed()
    {
        DateTime today = DateTime.Today, first = new DateTime(today.Year, today.Month, 1);
        // The second date is 1 January, or 1 December when this month is January, so it falls in
        // this year but outside this month. Sorting sets the index order: in May the order is last
        // June, 1 Jan, 1 May, 31 May 23:30. In January, 1 December sorts last, so this month's two
        // entries sit at indices 1 and 2.
        dates = new[] { new DateTime(today.Year - 1, 6, 1), new DateTime(today.Year, today.Month == 1 ? 12 : 1, 1), first, first.AddMonths(1).AddMinutes(-30) }.OrderBy(d => d).ToArray();
        AppContext context = TestHost.NewContext();
        Exec(context, "INSERT INTO StockPlaces (nr, name, storenr) VALUES (0, 'A', 0), (1, 'B', 1)");
        for (int i = 0; i < dates.Length; i++)
        {
            // After sorting, A holds 10, 20, 30 and 40, and B holds -5 in every entry.
            Exec(context, "INSERT INTO StockEntry (StockGUID, createDate, time0, time1) VALUES (@g, @d, @a, -5)", "@g", "e" + i, "@d", dates[i], "@a", 10m * (i + 1));
            Exec(context, "INSERT INTO StockBalance (StockGUID, recnumberstring, artname, Oncall) VALUES (@g, @r, 'x', 0)", "@g", "e" + i, "@r", "r" + i);
        }
        return context;
    }

    private static void Exec(AppContext context, string sql, params object[] values)
    {
        using (SqliteCommand command = context.GetDatabase().GetMainConnection().Connection.CreateCommand())
        {
            command.CommandText = sql;
            // The extra arguments alternate parameter name and value, so they are read two at a
            // time.
            for (int i = 0; i < values.Length; i += 2) command.Parameters.AddWithValue((string)values[i], values[i + 1]);
            command.ExecuteNonQuery();
        }
    }

    private static ReportForm Open(AppContext context)
    {
        context.OnStockBalanceClick(null, EventArgs.Empty);
        // The click handler places the report form as the first control of the content panel.
        return (ReportForm)context.GetContentPanel().Controls[0];
    }

    private static ToolStripButton Button(AppContext context, string name)
    {
        return (ToolStripButton)context.GetMainMenuStrip().Items[name];
    }

    private static int GridRows(ReportForm form)
    {
        return ((lcdgv.LCGrid)form.Controls.Find("MainGrid", true)[0]).dgwMain.Rows.Count;
    }

    private static DataGridViewCell[] Side(ReportForm form)
    {
        DataGridView side = (DataGridView)form.Controls.Find("dgvHistory", true)[0];
        return side.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0]).ToArray();
    }

    // Rows of the side list for a period whose entries are dates[lo..hi]: A differs between the
    // first and the last, so it gets the newest (green) and the oldest (red); B is equal, one row.
    private static void AssertSide(ReportForm form, string word, int lo, int hi)
    {
        DataGridViewCell[] side = Side(form);
        Assert.Equal(new[] { "A", string.Format("{0}  {1} {2}   A", word, dates[hi].ToShortDateString(), (10m * (hi + 1)).ToString("N2")), string.Format("{0}  {1} {2}   A", word, dates[lo].ToShortDateString(), (10m * (lo + 1)).ToString("N2")), "B", string.Format("{0}  {1}  B", word, (-5m).ToString("N2")) }, side.Select(c => (string)c.Value));
        Assert.Equal(new[] { Color.Green, Color.Red }, new[] { side[1].Style.ForeColor, side[2].Style.ForeColor });
    }

    [Fact]
    public void EachPeriodFiltersTheEntriesAndSummarisesEachPlace()
    {
        AppContext context = Seed();
        ReportForm form = Open(context);
        // No period filter at first, so all four entries show and the summary covers indices 0 to
        // 3. GetStocks gives 100 for A (10+20+30+40) and GetStocksCost gives -20 for B (4 × -5).
        Assert.Equal(4, GridRows(form));
        AssertSide(form, "Totalt", 0, 3);
        Assert.Equal(100m, form.GetContext().GetStocks()[0]);
        Assert.Equal(-20m, form.GetContext().GetStocksCost()[1]);

        // The indices of this month's entries are computed because they shift when this month is
        // January.
        int[] month = Enumerable.Range(0, 4).Where(i => dates[i].Month == DateTime.Today.Month && dates[i].Year == DateTime.Today.Year).ToArray();
        Button(context, "StockBalanceToolStripMonth").PerformClick();
        Assert.Equal(2, GridRows(form));
        AssertSide(form, "Månaden", month[0], month[1]);

        Button(context, "StockBalanceToolStripYear").PerformClick();
        Assert.Equal(3, GridRows(form));
        AssertSide(form, "Året", 1, 3);
        // The active period button is LightSteelBlue. ToArgb compares the colour values, whether
        // the Color is named or not.
        Assert.Equal(Color.LightSteelBlue.ToArgb(), Button(context, "StockBalanceToolStripYear").BackColor.ToArgb());
        context.Close();
    }

    [Fact]
    public void ThePeriodSurvivesAReopen()
    {
        AppContext context = Seed();
        context.Show();
        Open(context);
        Button(context, "StockBalanceToolStripYear").PerformClick();
        // After the module is closed and reopened, the year period must be restored: three rows
        // and the year button still highlighted.
        context.CloseModule();

        ReportForm form = Open(context);
        Assert.Equal(3, GridRows(form));
        Assert.Equal(Color.LightSteelBlue.ToArgb(), Button(context, "StockBalanceToolStripYear").BackColor.ToArgb());
        context.Close();
    }

    [Fact]
    public void RefreshReportsTheFilteredEntriesWithTheirBalances()
    {
        AppContext context = Seed();
        Open(context);
        Button(context, "StockBalanceToolStripMonth").PerformClick();
        DataSet report = null;
        using (var timer = new Timer { Interval = 300 })
        {
            // The report preview is a modal form. Every 300 ms the tick looks for it, takes the
            // DataSet behind its first grid and closes it, so PerformClick can return.
            timer.Tick += (s, e) =>
            {
                Form preview = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (preview == null) return;
                report = ((DataTable)((TabControl)preview.Controls[0]).TabPages[0].Controls.OfType<DataGridView>().First().DataSource).DataSet;
                preview.Close();
            };
            timer.Start();
            Button(context, "StockBalanceToolStripRefresh").PerformClick();
        }

        string[] entries = report.Tables["StockEntry"].Rows.Cast<DataRow>().Select(r => (string)r["StockGUID"]).OrderBy(g => g).ToArray();
        // Only the two month entries reach the report, and their balance rows carry exactly those
        // GUIDs. The first table's time columns hold the place names with 'Stock ' in front.
        Assert.Equal(2, entries.Length);
        Assert.Equal(entries, report.Tables["StockBalance"].Rows.Cast<DataRow>().Select(r => (string)r["StockGUID"]).OrderBy(g => g));
        Assert.NotNull(report.Relations["FilterStockBalance"]);
        Assert.Equal(new object[] { "Stock A", "Stock B" }, new[] { report.Tables[0].Rows[0]["time0"], report.Tables[0].Rows[0]["time1"] });
        context.Close();
    }
}
