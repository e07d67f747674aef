/*
 * Tests SyncWorker from outside. One run stops at a refused right before any query, finishing with
 * empty status text and an empty TableListasOld. The other calls the private EnsureListRow by
 * reflection against that table.
 */
using System.ComponentModel;
using System.Data;
using System.Reflection;
using Xunit;

public class MaterialListTests
{
    [Fact]
    public void ARefusedRightEndsTheRunWithItsStatusBeforeAnyQuery()
    {
        var context = TestHost.NewContext();
        TestHost.Refuse(context, "aar");
        var worker = new SyncWorker(context, new BackgroundWorker { WorkerReportsProgress = true });

        // The first query names its table with an empty string and would throw.
        worker.Execute();

        Assert.True(worker.IsFinished);
        Assert.Equal(string.Empty, worker.StatusText);
        Assert.Equal(0, worker.Data().Tables["TableListasOld"].Rows.Count);
    }

    [Fact]
    public void AListMissingFromTheTableIsAddedAndLoggedOnce()
    {
        var worker = new SyncWorker(TestHost.NewContext(), new BackgroundWorker { WorkerReportsProgress = true });
        DataTable table = worker.Data().Tables["TableListasOld"];
        MethodInfo ensure = typeof(SyncWorker).GetMethod("EnsureListRow", BindingFlags.Instance | BindingFlags.NonPublic);

        // Both calls pass L7 with different numbers. The second finds the row already there, so
        // only one row stays, and the log holds '3 : L7' from the first call.
        ensure.Invoke(worker, new object[] { table, "L7", 3, "" });
        ensure.Invoke(worker, new object[] { table, "L7", 4, "" });

        Assert.Equal("L7", (string)table.Rows[0]["Lista"]);
        Assert.Equal(1, table.Rows.Count);
        Assert.Contains("3 : L7", worker.Log());
    }
}
