/*
 * Tests ReportFilter and the code that uses it. Settings are saved and then loaded back on the
 * same context. SettingsForm is driven through its designer-named controls, with TestHost's timer
 * closing its warnings. ComputeRange is checked against today's date, and refused rights must end
 * an AppContext2 run with the matching status. The file also shows an empty result and checks
 * DataSetBuilder.getTable.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class QuoteStatusTests
{
    [Fact]
    public void OptionsSavedAreLoadedBackUnderTheSameKeys()
    {
        var context = TestHost.NewContext();
        var saved = new ReportFilter(context);
        saved.LoadSettings();
        // Every flag that has a setter is flipped away from its default.
        var flags = typeof(ReportFilter).GetMethods().Where(m => m.ReturnType == typeof(bool) && m.GetParameters().Length == 0 && typeof(ReportFilter).GetMethod("Set" + m.Name) != null).ToList();
        Assert.Equal(24, flags.Count);
        // Each flag is set to the opposite of its loaded value, so a key that is not saved or not
        // read back shows up as a mismatch.
        foreach (var m in flags) typeof(ReportFilter).GetMethod("Set" + m.Name).Invoke(saved, new object[] { !(bool)m.Invoke(saved, null) });
        saved.SetRange(DateRange.LastWeek);
        saved.SetStartDate(new DateTime(2021, 3, 4));
        saved.SetEndDate(new DateTime(2021, 5, 6));
        // LastRun carries a time of day, so the round trip must keep hours, minutes and seconds as
        // well as the date.
        saved.SetLastRun(new DateTime(2022, 1, 2, 13, 14, 15));
        Assert.True(saved.SaveSettings());

        var loaded = new ReportFilter(context);
        Assert.True(loaded.LoadSettings());
        Assert.Equal(flags.Select(m => m.Invoke(saved, null)), flags.Select(m => m.Invoke(loaded, null)));
        Assert.Equal(DateRange.LastWeek, loaded.Range());
        Assert.Equal(new[] { saved.StartDate(), saved.EndDate(), saved.LastRun() }, new[] { loaded.StartDate(), loaded.EndDate(), loaded.LastRun() });
    }

    [Fact]
    public void SettingsFormRefusesNoContentAndAnEndBeforeTheStart()
    {
        var filter = new ReportFilter(TestHost.NewContext());
        filter.LoadSettings();
        // The warnings are modal boxes; the timer closes them.
        using (var form = new SettingsForm())
        using (var timer = TestHost.CloseModalForms())
        {
            form.SetOptions(filter);
            form.Show();
            Func<string, Control> find = name => form.Controls.Find(name, true)[0];
            Func<DialogResult> ok = () => { ((ToolStrip)find("1574678326")).Items["1574696072"].PerformClick(); return form.DialogResult; };
            // All boxes in this container are cleared, so OK is refused and nothing is written;
            // IncludeTotals keeps its loaded true.
            foreach (CheckBox box in find("1574695548").Controls) box.Checked = false;
            Assert.NotEqual(DialogResult.OK, ok());
            Assert.True(filter.IncludeTotals());

            ((CheckBox)find("1574694374")).Checked = true;
            ((CheckBox)find("1574644921")).Checked = true;
            ((ComboBox)find("1574646621")).SelectedIndex = (int)DateRange.Custom;
            ((DateInput)find("1574646759")).SelectedDate = new DateTime(2024, 5, 10);
            ((DateInput)find("1574646665")).SelectedDate = new DateTime(2024, 5, 1);
            // A custom range with the end (1 May) before the start (10 May) is refused as well, so
            // ShowTrend stays false.
            Assert.NotEqual(DialogResult.OK, ok());
            Assert.False(filter.ShowTrend());

            ((DateInput)find("1574646665")).SelectedDate = new DateTime(2024, 5, 20);
            // With the end moved to 20 May the save goes through. It writes the ticked boxes, the
            // cleared totals box and both dates.
            Assert.Equal(DialogResult.OK, ok());
            Assert.True(filter.IncludeNotes() && filter.ShowTrend() && !filter.IncludeTotals());
            Assert.Equal(new DateTime(2024, 5, 10), filter.StartDate());
            Assert.Equal(new DateTime(2024, 5, 20), filter.EndDate());
        }
    }

    [Fact]
    public void ComputeRangeGivesEachPresetsInclusiveSpan()
    {
        // Built with a null context. Custom and Today both give today to today. Month spans run
        // from the 1st to the day before the next month's 1st, for example 1 to 30 April.
        // LastMonth ends the day before this month's 1st.
        var filter = new ReportFilter(null);
        var today = DateTime.Today;
        var month = new DateTime(today.Year, today.Month, 1);
        Func<DateRange, DateTime[]> span = r => { DateTime s, e; filter.ComputeRange(r, out s, out e); return new[] { s, e }; };
        Assert.Equal(new[] { today, today }, span(DateRange.Custom));
        Assert.Equal(new[] { today, today }, span(DateRange.Today));
        Assert.Equal(new[] { today.AddDays(-1), today.AddDays(-1) }, span(DateRange.Yesterday));
        Assert.Equal(new[] { month, month.AddMonths(1).AddDays(-1) }, span(DateRange.ThisMonth));
        Assert.Equal(new[] { month.AddMonths(-1), month.AddDays(-1) }, span(DateRange.LastMonth));
        Assert.Equal(new[] { new DateTime(today.Year, 1, 1), new DateTime(today.Year, 12, 31) }, span(DateRange.ThisYear));
        // ThisWeek starts on the current culture's first day of the week and runs seven days that
        // include today. LastWeek is the same span moved back seven days.
        var week = span(DateRange.ThisWeek);
        Assert.Equal(CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek, week[0].DayOfWeek);
        Assert.True(week[0] <= today && today <= week[1] && week[1] == week[0].AddDays(6));
        Assert.Equal(week.Select(d => d.AddDays(-7)), span(DateRange.LastWeek));
    }

    [Theory]
    [InlineData("1574682638", false, "1574682649")]
    [InlineData("abi", false, "1574697007")]
    [InlineData("aat", true, "1574697007")]
    [InlineData("biv", false, "1574697464")]
    public void ARefusedRightEndsTheRunWithItsTextBeforeAnyQuery(string right, bool kits, string status)
    {
        // Each row writes Kits under Database, refuses one right and expects that right's status
        // text. With Kits on, refusing aat gives the same text as refusing abi with Kits off.
        var context = TestHost.NewContext();
        new SettingStore(context, "Database").SetValue("Kits", ValueKind.Boolean, kits);
        TestHost.Refuse(context, right);
        var filter = new ReportFilter(context);
        filter.LoadSettings();
        var module = new AppContext2(context, filter, new BackgroundWorker { WorkerReportsProgress = true });
        // Every option is on by default, so a query reached would fail on its hidden table name.
        module.Run();
        Assert.True(module.IsBusy);
        Assert.Equal(status, module.StatusText);
    }

    [Fact]
    public void AnEmptyResultShowsTheBannerZeroCountsAndNoButtons()
    {
        var context = TestHost.NewContext();
        var filter = new ReportFilter(context);
        filter.LoadSettings();
        var module = new AppContext2(context, filter, new BackgroundWorker());
        // The window is shown so that the visibility checks hold. On a fresh database the banner
        // is visible, the other panel hidden, three counts read 0 and two menu items are hidden.
        context.Show();
        try
        {
            Assert.True(((SyncTaskBase)module).ShowIn(context.GetContentPanel()));
            Func<string, Control> find = name => context.Controls.Find(name, true)[0];
            Assert.True(find("1574645016").Visible);
            Assert.False(find("1574676957").Visible);
            Assert.Equal(new[] { "0", "0", "0" }, new[] { "1574643932", "1574645600", "1574645446" }.Select(n => find(n).Text));
            Assert.False(context.GetMainMenuStrip().Items["1574666310"].Visible);
            Assert.False(context.GetMainMenuStrip().Items["1574682874"].Visible);
        }
        finally
        {
            // Runs even when an assertion fails, so the progress form and the window are closed
            // either way.
            module.CloseProgressForm();
            context.Close();
        }
    }

    [Fact]
    public void GetTableCopiesOnlyTheRowsTheViewShowsAndTheirChildren()
    {
        var parents = new DataTable("P");
        parents.Columns.Add("id", typeof(int));
        parents.Columns.Add("s", typeof(int));
        parents.Rows.Add(1, 2);
        parents.Rows.Add(2, 0);
        parents.Rows.Add(3, 1);
        var builder = new DataSetBuilder(TestHost.NewContext());
        // The filter s > 0 keeps ids 1 (s 2) and 3 (s 1). Sorting by s puts 3 first, so the copy
        // named Copy holds 3, then 1.
        var copy = builder.getTable(new BindingSource { DataSource = parents, Filter = "s > 0", Sort = "s" }, "Copy", false, null, null);
        Assert.Equal("Copy", copy.TableName);
        Assert.Equal(new[] { 3, 1 }, copy.Rows.Cast<DataRow>().Select(r => (int)r["id"]));

        var data = new DataSet();
        var children = data.Tables.Add("C");
        children.Columns.Add("pid", typeof(int));
        foreach (int pid in new[] { 1, 2, 3, 3 }) children.Rows.Add(pid);
        // Children are kept when their pid matches an id in the copy. Pids 1, 3 and 3 remain, in
        // the child table's order; pid 2 is dropped because its parent was filtered out.
        Assert.Equal(new[] { 1, 3, 3 }, builder.getTable(copy, "id", data, "C", "pid").Rows.Cast<DataRow>().Select(r => (int)r["pid"]));
    }
}
