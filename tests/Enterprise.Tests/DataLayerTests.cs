/*
 * xUnit tests for the data layer, the settings, the rights and the main window, each test starting
 * from its own TestHost.NewContext. The query and delete tests seed a table T holding ids 1 to 4
 * and check QueryExecutor's condition building, ordering, paging, its null result when nothing
 * matches, and a transactional Delete's count. The other tests read settings back through a new
 * SettingStore and through context.GetSettings, refuse a right through TestHost, and open and
 * close the stock balance module in the main window's content panel.
 */
using System;
using System.Linq;
using Xunit;

public class DataLayerTests
{
    /// <summary>
    /// Creates and fills T in one command text, then returns the main connection so the test
    /// queries the same database.
    /// </summary>
    private static DbConnection Seed(AppContext context)
    {
        DbConnection conn = context.GetDatabase().GetMainConnection();
        using (var command = conn.CreateCommand("CREATE TABLE T (id INTEGER, name TEXT, amount REAL, day DATETIME);" +
            "INSERT INTO T VALUES (1, 'a', 1.5, '2026-01-02 00:00:00'), (2, 'b', 2.5, '2026-02-03 00:00:00'), (3, 'c', 3.5, '2026-03-04 00:00:00'), (4, 'd', 4.5, '2026-04-05 00:00:00');"))
        {
            command.ExecuteNonQuery();
        }
        return conn;
    }

    /// <summary>
    /// The reader is already on its first row when returned, so the loop reads before MoveNext; a
    /// null reader, as Select gives for no match, yields an empty array.
    /// </summary>
    private static int[] Ids(DataCommand reader)
    {
        var ids = new System.Collections.Generic.List<int>();
        if (reader != null)
        {
            do
            {
                ids.Add(reader.GetField("id").AsInt());
            }
            while (reader.MoveNext());
        }
        return ids.ToArray();
    }

    [Fact]
    public void QueryJoinsConditionsBracketsAndOrder()
    {
        DbConnection conn = Seed(TestHost.NewContext());
        // The plain Join joins with AND; the ref overload with true joins with OR inside the
        // group, as the asserted text shows.
        CommandText where = QueryExecutor.ParamBuilder.Join(new[] { "id > 1", "id < 5" });
        where.AppendAnd();
        where.OpenGroup();
        QueryExecutor.ParamBuilder.Join(ref where, true, new[] { "name = 'b'", "name = 'd'" });
        where.CloseGroup();
        Assert.Equal("id > 1 AND id < 5 AND (name = 'b' OR name = 'd')", where.ToString());
        ParameterSet order = new ParameterSet();
        order.Add("id", ParameterKind.Descending);
        // Ids 2 to 4 pass the range, and of these only 2 and 4 have name b or d; descending order
        // returns 4 first. 0 and -1 read as no offset and no limit, and the call below with 1 and
        // 2 skips id 1 and takes ids 2 and 3.
        DataCommand reader = QueryExecutor.Select(conn, "T", where, null, order, 0, -1);
        Assert.Equal(2, reader.RowCount);
        Assert.Equal("d", reader.GetField("name").AsString());
        Assert.Equal(4.5m, reader.GetField("amount").AsDecimal());
        Assert.Equal(new DateTime(2026, 4, 5), reader.GetField("day").AsDate());
        Assert.True(reader.MoveNext());
        Assert.Equal("b", reader.GetField("name").AsString());
        Assert.False(reader.MoveNext());
        Assert.Equal(new[] { 2, 3 }, Ids(QueryExecutor.Select(conn, "T", null, null, null, 1, 2)));
        // No matching row gives null, not an empty reader.
        Assert.Null(QueryExecutor.Select(conn, "T", QueryExecutor.ParamBuilder.Join(new[] { "id > 9" }), null, null, 0, -1));
    }

    [Fact]
    public void DeleteCountsTheMatchedRowsInsideTheTransaction()
    {
        DbConnection conn = Seed(TestHost.NewContext());
        conn.BeginTransaction();
        // Ids 1 and 2 match, and the count is already known before Commit.
        Assert.Equal(2, conn.Delete("T", QueryExecutor.ParamBuilder.Join(new[] { "id <= 2" })));
        conn.Commit();
        Assert.Equal(new[] { 3, 4 }, Ids(QueryExecutor.Select(conn, "T", null, null, null, 0, -1)));
    }

    [Fact]
    public void SettingIsSavedAndReadBackByANewStore()
    {
        AppContext context = TestHost.NewContext();
        new SettingStore(context, "Settings").SetValue("key", ValueKind.Text, "value");
        new SettingStore(context, "Settings").SetValue("flag", ValueKind.Boolean, true);
        Assert.Equal("value", new SettingStore(context, "Settings").GetValue("key", ValueKind.Text, ""));
        // A value written through one SettingStore is read back through context.GetSettings; the
        // absent key gives the default 7.
        Assert.Equal(true, context.GetSettings().GetValue("flag", ValueKind.Boolean, false));
        Assert.Equal(7, context.GetSettings().GetValue("absent", ValueKind.Integer, 7));
    }

    [Fact]
    public void RightIsGrantedUntilTheSettingsRefuseIt()
    {
        AppContext context = TestHost.NewContext();
        Assert.Equal(ResultCode.Success, context.GetRights().aat());
        TestHost.Refuse(context, "aat");
        Assert.Equal(ResultCode.Refused, context.GetRights().aat());
        // Refusing aat leaves other rights at their granted default.
        Assert.True(context.GetRights().HasRight("other"));
    }

    [Fact]
    public void MainWindowStartsTheStockBalanceInItsPanel()
    {
        AppContext context = TestHost.NewContext();
        context.OnStockBalanceClick(null, EventArgs.Empty);
        Assert.IsType<ReportForm>(context.GetContentPanel().Controls.Cast<object>().Single());
        // Find with false searches only the top-level items; the [0] index throws if the item is
        // missing.
        Assert.True(context.GetMainMenuStrip().Items.Find("StockBalanceToolStripAll", false)[0].Available);
        context.CloseModule();
        Assert.Empty(context.GetContentPanel().Controls);
        context.Dispose();
    }
}
