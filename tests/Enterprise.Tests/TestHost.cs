using System.IO;
using System.Linq;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Makes a main window, not shown, on a fresh folder that holds its own settings file and database.
/// </summary>
internal static class TestHost
{
    public static AppContext NewContext()
    {
        string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(folder);
        return new AppContext(Path.Combine(folder, "Enterprise.ini"));
    }

    public static void Refuse(AppContext context, string right)
    {
        new SettingStore(context, "Rights").SetValue(right, ValueKind.Integer, 0);
    }

    /// <summary>
    /// Closes this thread's modal forms (a message box) on the timer's ticks while a modal loop
    /// runs; Tag counts the forms closed.
    /// </summary>
    public static Timer CloseModalForms()
    {
        Timer timer = new Timer();
        timer.Interval = 100;
        timer.Tag = 0;
        timer.Tick += delegate
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !f.InvokeRequired).ToList())
            {
                form.Close();
                timer.Tag = (int)timer.Tag + 1;
            }
        };
        timer.Start();
        return timer;
    }
}
