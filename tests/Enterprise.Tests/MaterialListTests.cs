using System.ComponentModel;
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
}
