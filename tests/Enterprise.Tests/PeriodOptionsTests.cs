/*
 * Tests SettingsStore and the two forms that edit it. Right, column and message names come through
 * S, so expected values use the same resource lookup as the code they are checked against. A right
 * is refused by writing 0 for it through TestHost.Refuse before the store is made. Forms are shown
 * unparented and driven by clicking tool strip items by index, while TestHost's timer closes any
 * message box and counts it in its Tag.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class PeriodOptionsTests
{
    private static string S(int id)
    {
        return ResourceStrings.ye(id);
    }

    /// <summary>
    /// Clicks the item at the given index on the form's only ToolStrip; Single throws if the form
    /// has none or more than one.
    /// </summary>
    private static void ClickTool(Form form, int index)
    {
        form.Controls.OfType<ToolStrip>().Single().Items[index].PerformClick();
    }

    /// <summary>
    /// The nine flags in getter order, so the tests compare whole arrays position by position.
    /// </summary>
    private static bool[] Options(SettingsStore store)
    {
        return new bool[] { store.GetOptionOne(), store.GetOptionTwo(), store.GetOptionThree(), store.GetOptionFour(), store.GetOptionFive(), store.GetOptionSix(), store.GetOptionSeven(), store.GetOptionEight(), store.GetOptionNine() };
    }

    [Fact]
    public void ShowSettingsDialog_RightRefused_ReportsTheRefusalAndOpensNoDialog()
    {
        AppContext context = TestHost.NewContext();
        TestHost.Refuse(context, S(1574694964));
        SettingsStore store = new SettingsStore(context);
        // Started before the call so that the modal refusal box gets closed; a Tag of 1 shows that
        // exactly one box appeared.
        Timer timer = TestHost.CloseModalForms();
        bool saved = store.ShowSettingsDialog();
        timer.Stop();
        Assert.False(saved);
        Assert.Equal(1, (int)timer.Tag);
        Assert.Equal(S(1574694922), store.GetMessageKey());
    }

    [Fact]
    public void SaveSettings_ThenLoadSettings_GivesBackTheTenOptions()
    {
        AppContext context = TestHost.NewContext();
        // The refused right ends LoadSettings after the options are read, before the account query.
        TestHost.Refuse(context, S(1574694964));
        SettingsStore first = new SettingsStore(context);
        Assert.False(first.LoadSettings());
        // Before anything has been saved, every option reads true and the text is empty.
        Assert.All(Options(first), Assert.True);
        Assert.Equal(string.Empty, first.GetOptionText());
        first.SetOptionOne(false);
        first.SetOptionThree(false);
        first.SetOptionFive(false);
        first.SetOptionSeven(false);
        first.SetOptionNine(false);
        first.SetOptionText("A, B");
        Assert.True(first.SaveSettings());
        // Options one, three, five, seven and nine were turned off. A new store on the same
        // context must read that pattern and the text back from what was saved.
        SettingsStore second = new SettingsStore(context);
        second.LoadSettings();
        Assert.Equal(new bool[] { false, true, false, true, false, true, false, true, false }, Options(second));
        Assert.Equal("A, B", second.GetOptionText());
    }

    [Fact]
    public void OptionsForm_Save_WithNoPeriodTicked_WarnsAndChangesNothing()
    {
        SettingsStore store = new SettingsStore(TestHost.NewContext());
        store.SetOptionText("kept");
        using (OptionsForm form = new OptionsForm())
        {
            form.SetSettings(store);
            form.Show();
            // Save is item 0. With no option set it shows one warning, leaves DialogResult at None
            // and writes no text.
            Timer timer = TestHost.CloseModalForms();
            ClickTool(form, 0);
            timer.Stop();
            Assert.Equal(1, (int)timer.Tag);
            Assert.Equal(DialogResult.None, form.DialogResult);
            Assert.Equal("kept", store.GetOptionText());
        }
    }

    [Fact]
    public void OptionsForm_Save_RebuildsTheTextFromUnflaggedRows()
    {
        SettingsStore store = new SettingsStore(TestHost.NewContext());
        store.SetOptionThree(true);
        store.SetOptionText("old");
        DataTable table = store.GetResultTable();
        // B is flagged; A and C are not.
        foreach (object[] values in new object[][] { new object[] { "A", false }, new object[] { "B", true }, new object[] { "C", false } })
        {
            DataRow row = table.NewRow();
            row[S(1574697692)] = values[0];
            row[S(1574697641)] = values[1];
            table.Rows.Add(row);
        }
        using (OptionsForm form = new OptionsForm())
        {
            form.SetSettings(store);
            form.Show();
            ClickTool(form, 0);
            Assert.Equal(DialogResult.OK, form.DialogResult);
        }
        // Option three, the only one set, comes back on. The text is rebuilt from the unflagged
        // names A and C, joined by a comma and a space, and replaces 'old'.
        Assert.Equal(new bool[] { false, false, true, false, false, false, false, false, false }, Options(store));
        Assert.Equal("A, C", store.GetOptionText());
    }

    [Fact]
    public void SelectionForm_SelectAllAndClear_SetOnlyTheFilteredRows()
    {
        string flag = S(1574697641);
        DataTable table = new DataTable();
        table.Columns.Add(S(1574679618), typeof(Guid));
        table.Columns.Add(flag, typeof(bool));
        table.Columns.Add(S(1574697692), typeof(string));
        table.Columns.Add(S(1574697659), typeof(int));
        table.Columns.Add(S(1574697607), typeof(int));
        table.Columns.Add(S(1574667331), typeof(string));
        table.Rows.Add(Guid.NewGuid(), false, "A", 1, 2, "a");
        table.Rows.Add(Guid.NewGuid(), false, "B", 0, 0, "b");
        table.Rows.Add(Guid.NewGuid(), false, "C", 1, 1, "c");
        using (SelectionForm form = new SelectionForm())
        {
            // The filter shows only rows whose value is above 0: A (2) and C (1), not B (0). Item
            // 3 then ticks only A and C. After B is ticked by hand, item 4 clears A and C and
            // leaves the hidden B ticked.
            form.SetDataSource(new DataContext(null, table, "[" + S(1574697607) + "] > 0"));
            form.Show();
            ClickTool(form, 3);
            Assert.Equal(new object[] { true, false, true }, table.Rows.Cast<DataRow>().Select(r => r[flag]).ToArray());
            table.Rows[1][flag] = true;
            ClickTool(form, 4);
            Assert.Equal(new object[] { false, true, false }, table.Rows.Cast<DataRow>().Select(r => r[flag]).ToArray());
        }
    }

    [Fact]
    public void GetStatusLabel_KindNotListed_GivesEmptyText()
    {
        // A null context is passed. Totals gives empty text and Last364Days gives its resource
        // text.
        SettingsStore store = new SettingsStore(null);
        Assert.Equal(string.Empty, store.GetStatusLabel(ReportKind.Totals));
        Assert.Equal(S(1574695268), store.GetStatusLabel(ReportKind.Last364Days));
    }
}
