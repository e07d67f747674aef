using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class MigrationTests
{
    // Loads the options into OptionsForm2, lets the test tick its boxes (found by their designer
    // names), then presses its OK button; any modal box the save opens is closed by a timer.
    private static DialogResult Save(MigrationOptions options, System.Action<Form> tick)
    {
        using (var form = new OptionsForm2())
        using (var timer = TestHost.CloseModalForms())
        {
            form.SetSettings(options);
            form.Show();
            tick(form);
            ((ToolStrip)form.Controls.Find("1574678326", true)[0]).Items["1574696072"].PerformClick();
            return form.DialogResult;
        }
    }

    private static readonly string[] Boxes = { "1574694250", "1574694183", "1574694374", "1574693977", "1574693900", "1574694137", "1574694055", "1574695681", "1574640886", "1574641391" };

    private static bool[] Values(MigrationOptions o)
    {
        return new[] { o.GetOption1(), o.GetOption2(), o.GetOption3(), o.GetOption4(), o.GetOption5(), o.GetOption6(), o.GetOption7(), o.GetOption8(), o.GetOption9(), o.GetDryRun() };
    }

    private static void Check(Form form, string box, bool value)
    {
        ((CheckBox)form.Controls.Find(box, true)[0]).Checked = value;
    }

    [Fact]
    public void SaveWritesAllTenSwitchesFromTheBoxesItLoaded()
    {
        var options = new MigrationOptions(TestHost.NewContext());
        bool[] start = { true, false, true, false, true, false, true, false, true, false };
        options.SetOption1(start[0]); options.SetOption2(start[1]); options.SetOption3(start[2]); options.SetOption4(start[3]); options.SetOption5(start[4]);
        options.SetOption6(start[5]); options.SetOption7(start[6]); options.SetOption8(start[7]); options.SetOption9(start[8]); options.SetDryRun(start[9]);

        // Every box is flipped from what Load put in it; the safeguard ends ticked, so no prompt.
        var result = Save(options, form => { foreach (string box in Boxes) { var c = (CheckBox)form.Controls.Find(box, true)[0]; c.Checked = !c.Checked; } });

        Assert.Equal(DialogResult.OK, result);
        Assert.Equal(start.Select(v => !v).ToArray(), Values(options));
    }

    [Fact]
    public void SaveRefusesNoChoiceAndADeclinedSafeguardWithoutWriting()
    {
        var options = new MigrationOptions(TestHost.NewContext());
        options.SetOption9(true);
        options.SetDryRun(true);

        // Nothing ticked: the warning is shown and nothing is written.
        var result = Save(options, form => Check(form, Boxes[8], false));
        Assert.NotEqual(DialogResult.OK, result);
        Assert.True(options.GetOption9());

        // A choice, but the safeguard unticked and its question not answered Yes.
        result = Save(options, form => { Check(form, Boxes[0], true); Check(form, Boxes[9], false); });
        Assert.NotEqual(DialogResult.OK, result);
        Assert.False(options.GetOption1());
        Assert.True(options.GetDryRun());
    }

    [Theory]
    [InlineData("1574669071", false, "1574669086")]
    [InlineData("abi", true, "1574697007")]
    public void ARefusedRightStopsTheRunBeforeAnyQuery(string right, bool option1, string status)
    {
        var context = TestHost.NewContext();
        TestHost.Refuse(context, right);
        var options = new MigrationOptions(context);
        options.SetOption1(option1);
        // Phase First would run a query on a hidden table name and throw.
        options.SetOption9(true);
        var runner = new MigrationRunner(context, options, new BackgroundWorker { WorkerReportsProgress = true });

        runner.Run();

        Assert.True(runner.Cancelled());
        Assert.Equal(status, runner.GetStatusText());
        Assert.Equal(string.Empty, runner.GetLog());
    }

    [Fact]
    public void ASecondPhaseRunOutsideKitModeEndsWithItsLogInProgressForm()
    {
        var context = TestHost.NewContext();
        var options = new MigrationOptions(context);
        options.SetOption6(true);
        var runner = new MigrationRunner(context, options, new BackgroundWorker { WorkerReportsProgress = true });
        var panel = new Panel();

        runner.Run();

        Assert.False(runner.Cancelled());
        Assert.StartsWith("1574643776", runner.GetLog());
        Assert.True(runner.ShowIn(panel));
        var form = Assert.IsType<ProgressForm>(panel.Controls[0]);
        Assert.True(form.Visible);
        Assert.Equal(runner.GetLog(), form.Controls.OfType<TextBox>().Single().Text);
        runner.Close();
    }
}
