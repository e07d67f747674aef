using System.IO;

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
}
