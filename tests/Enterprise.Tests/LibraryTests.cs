/*
 * xUnit tests that pin down how ColumnMeta converts and formats and how KeyValueStore stores
 * entries. For ColumnMeta: reading a kind the value does not hold gives that kind's default, int
 * and long reads truncate toward zero and give 0 on overflow, a date-time read as a date loses its
 * time, and Format renders each kind. For KeyValueStore: lookup by exact key with the first match
 * winning, replacement in place, new keys appended, and Load dropping empty lines and earlier
 * entries. Expected texts are built from ResourceStrings.ye, so they follow whatever it returns.
 */
using System;
using Xunit;

public class LibraryTests
{
    /// <summary>
    /// Short name for ResourceStrings.ye; the expected delimiters and fixed texts come from it.
    /// </summary>
    private static string S(int id)
    {
        return ResourceStrings.ye(id);
    }

    [Fact]
    public void ColumnMeta_ReadAsOtherKind_GivesThatKindsDefault()
    {
        ColumnMeta text = ColumnMeta.FromString("7");
        // A numeric-looking string is not converted: "7" held as text reads as 0.
        Assert.Equal(0, text.AsInt());
        Assert.Equal(0m, text.AsDecimal());
        Assert.False(text.AsBool());
        Assert.Equal(default(DateTime), text.AsDate());
        // The reverse holds too: a number read as a string gives the empty string.
        Assert.Equal(string.Empty, ColumnMeta.FromInt(7).AsString());
        // A Boolean holds 1 as its number but is not a numeric kind.
        Assert.Equal(0, ColumnMeta.FromBool(true).AsInt());
        Assert.False(ColumnMeta.FromInt(1).AsBool());
        Assert.Equal(TimeSpan.Zero, ColumnMeta.FromDate(new DateTime(2020, 5, 6)).AsTime());
    }

    [Fact]
    public void ColumnMeta_IntAndLongReads_TruncateTowardZeroAndGiveZeroOnOverflow()
    {
        Assert.Equal(2, ColumnMeta.FromDecimal(2.9m).AsInt());
        // Truncation goes toward zero: -2.9 gives -2, not -3.
        Assert.Equal(-2, ColumnMeta.FromDecimal(-2.9m).AsInt());
        Assert.Equal(-2L, ColumnMeta.FromDecimal(-2.9m).AsLong());
        // 3000000000 exceeds int.MaxValue (2147483647), so the read gives 0 instead of wrapping or
        // throwing; likewise 1e20 exceeds long.MaxValue (about 9.22e18).
        Assert.Equal(0, ColumnMeta.FromDecimal(3000000000m).AsInt());
        Assert.Equal(0, ColumnMeta.FromLong(3000000000L).AsInt());
        Assert.Equal(3000000000L, ColumnMeta.FromLong(3000000000L).AsLong());
        Assert.Equal(0L, ColumnMeta.FromDecimal(1e20m).AsLong());
    }

    [Fact]
    public void ColumnMeta_DateTimeReadAsDate_DropsItsTime()
    {
        DateTime moment = new DateTime(2020, 5, 6, 14, 30, 0);
        ColumnMeta value = ColumnMeta.FromDateTime(moment);
        // AsDate drops the 14:30 but AsTime keeps it; a value made by FromDate holds no time, so
        // AsDateTime gives midnight.
        Assert.Equal(moment.Date, value.AsDate());
        Assert.Equal(new TimeSpan(14, 30, 0), value.AsTime());
        Assert.Equal(moment, value.AsDateTime());
        Assert.Equal(moment.Date, ColumnMeta.FromDate(moment).AsDateTime());
    }

    [Fact]
    public void ColumnMeta_Format_RendersEachKind()
    {
        DateTime moment = new DateTime(2020, 5, 6, 14, 30, 0);
        Assert.Equal("42", ColumnMeta.FromInt(42).Format());
        Assert.Equal("3000000000", ColumnMeta.FromLong(3000000000L).Format());
        // The decimal keeps its trailing zero: 1.50 renders with two digits after whatever
        // separator S supplies.
        Assert.Equal("1" + S(1574673289) + "50", ColumnMeta.FromDecimal(1.50m).Format());
        Assert.Equal(S(1574673297) + "abc" + S(1574673297), ColumnMeta.FromString("abc").Format());
        // Null renders like an empty string: the delimiter twice with nothing between.
        Assert.Equal(S(1574673297) + S(1574673297), ColumnMeta.FromString(null).Format());
        Assert.Equal(S(1574676055), ColumnMeta.FromBool(true).Format());
        Assert.Equal(S(1574681823), ColumnMeta.FromBool(false).Format());
        // The stand-in's date formats are all digits, which a date format copies as they are.
        Assert.Equal(S(1574673305) + S(1574673381) + S(1574673402), ColumnMeta.FromDate(moment).Format());
        Assert.Equal(S(1574673184) + S(1574673200) + S(1574673402), ColumnMeta.FromDateTime(moment).Format());
        // A time format rejects unquoted digits, so under the stand-in a Time value cannot be formatted.
        Assert.Throws<FormatException>(() => ColumnMeta.FromTime(new TimeSpan(1, 2, 3)).Format());
        // An Empty value renders as one fixed text.
        Assert.Equal(S(1574673170), ColumnMeta.Empty().Format());
    }

    [Fact]
    public void KeyValueStore_Lookup_FirstEntryOfExactKeyWins()
    {
        string sep = S(1574674944);
        KeyValueStore store = new KeyValueStore();
        // "ab" is not a match for "a"; of the two "a" entries, the first, at index 1 with value 1,
        // wins.
        store.Load("ab" + sep + "0" + Environment.NewLine + "a" + sep + "1" + Environment.NewLine + "a" + sep + "2");
        Assert.Equal("1", store.GetValue("a"));
        Assert.Equal(1, store.IndexOf("a"));
        // A missing key gives the empty string, not null; IndexOf is the way to tell it from a
        // stored empty value.
        Assert.Equal(string.Empty, store.GetValue("b"));
    }

    [Fact]
    public void KeyValueStore_SetValue_ReplacesInPlaceAndAppendsNewKeys()
    {
        string sep = S(1574674944);
        string nl = Environment.NewLine;
        KeyValueStore store = new KeyValueStore();
        store.Load("a" + sep + "1" + nl + "b" + sep + "2");
        store.SetValue("a", "3");
        store.SetValue("c", "4");
        // "a" keeps its position with its new value, "c" is appended, and ToText ends every entry
        // with a newline, even where the loaded text had none.
        Assert.Equal("a" + sep + "3" + nl + "b" + sep + "2" + nl + "c" + sep + "4" + nl, store.ToText());
        Assert.Equal("3", store.GetValue("a"));
    }

    [Fact]
    public void KeyValueStore_Load_DropsEmptyLinesAndReplacesEarlierEntries()
    {
        string sep = S(1574674944);
        string nl = Environment.NewLine;
        KeyValueStore store = new KeyValueStore();
        store.SetValue("old", "x");
        // Load discards "old" and skips the blank lines, but keeps "b" although its value is
        // empty.
        store.Load(nl + "a" + sep + "1" + nl + nl + "b" + sep + nl);
        Assert.Equal("a" + sep + "1" + nl + "b" + sep + nl, store.ToText());
        Assert.Equal(-1, store.IndexOf("old"));
    }
}
