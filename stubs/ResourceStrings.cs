/// <summary>
/// Stand-in for the obfuscator's string decoder. The program's own texts are not part of these
/// sources and stay hidden: every id is returned as its own decimal text, so labels, keys, table
/// and column names show as numbers.
/// </summary>
internal static class ResourceStrings
{
    public static string ye(int id)
    {
        return id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
}
