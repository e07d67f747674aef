/*
 * Holds one dynamically typed value as a kind tag plus a backing field, where a single decimal
 * field serves the Integer32, Integer64, Decimal and Boolean kinds. Each setter overwrites the
 * kind and its backing field. Each getter switches on the kind and returns the type's default when
 * the kind does not match, so a caller never gets an exception for asking the wrong type. The
 * static From methods wrap construction plus one setter. Format renders the current kind as text,
 * wrapping most kinds between strings taken from ResourceStrings.ye.
 */
using System;
using System.Globalization;

/// <summary>
/// Represents a dynamically typed value that can be any of the
/// following types:
///    - 32-bit integer
///    - 64-bit integer
///    - Fixed point number
///    - Boolean
///    - String
///    - Date
///    - Time
///    - Date + Time
///
/// A new instance is empty. Reading the value as a type it
/// does not hold returns the default of that type.
/// </summary>
public sealed class ColumnMeta
{
    /// <summary>
    /// If the kind is Integer32, Integer64, Boolean or Decimal this
    /// field contains the value itself.
    ///
    /// For boolean values 1 means true, all other values are false.
    /// </summary>
    private Decimal number = 0;

    /// <summary>
    /// If the kind is Date or DateTime this stores the actual date.
    /// For Date only the date part is stored, for DateTime both.
    /// </summary>
    private DateTime date;

    /// <summary>
    /// If the kind is Time this stores the time.
    /// </summary>
    private TimeSpan time;

    /// <summary>
    /// This field contains a string if the kind is String.
    /// </summary>
    private string text;

    /// <summary>
    /// The kind of data contained in the value
    /// </summary>
    private BinaryRecordWriter.ValueKind kind = BinaryRecordWriter.ValueKind.Empty;

    /// <summary>
    /// A new instance has kind Empty, so every As method returns its default and Format takes its
    /// default branch.
    /// </summary>
    public ColumnMeta()
    {
    }

    /// <summary>
    /// Only the tag changes; the old number, text, date and time stay in their fields, but every
    /// getter checks the kind first, so they are never returned.
    /// </summary>
    public void SetEmpty()
    {
        kind = BinaryRecordWriter.ValueKind.Empty;
    }

    public BinaryRecordWriter.ValueKind GetKind()
    {
        return kind;
    }

    /// <summary>
    /// The explicit decimal-to-int conversion truncates toward zero, so 3.9 gives 3 and -2.7 gives
    /// -2; an Integer64 value of 5000000000 overflows int and is caught, giving 0 instead of
    /// throwing.
    /// </summary>
    public int AsInt()
    {
        try
        {
            switch (kind)
            {
                case BinaryRecordWriter.ValueKind.Integer32:
                case BinaryRecordWriter.ValueKind.Integer64:
                case BinaryRecordWriter.ValueKind.Decimal:
                    return (int)number;
            }
        }
        catch (OverflowException)
        {
        }
        return 0;
    }

    public void SetInt(int value)
    {
        kind = BinaryRecordWriter.ValueKind.Integer32;
        number = value;
    }

    /// <summary>
    /// Same truncation and overflow rule as AsInt; Decimal values outside the long range give 0L.
    /// </summary>
    public long AsLong()
    {
        try
        {
            switch (kind)
            {
                case BinaryRecordWriter.ValueKind.Integer32:
                case BinaryRecordWriter.ValueKind.Integer64:
                case BinaryRecordWriter.ValueKind.Decimal:
                    return (long)number;
            }
        }
        catch (OverflowException)
        {
        }
        return 0L;
    }

    public void SetLong(long value)
    {
        kind = BinaryRecordWriter.ValueKind.Integer64;
        number = value;
    }

    /// <summary>
    /// Returns the stored decimal unchanged, keeping its scale. Boolean is not listed, so a true
    /// Boolean gives 0m even though the field holds 1.
    /// </summary>
    public decimal AsDecimal()
    {
        switch (kind)
        {
            case BinaryRecordWriter.ValueKind.Integer32:
            case BinaryRecordWriter.ValueKind.Integer64:
            case BinaryRecordWriter.ValueKind.Decimal:
                return number;
            default:
                return 0m;
        }
    }

    public void SetDecimal(decimal value)
    {
        kind = BinaryRecordWriter.ValueKind.Decimal;
        number = value;
    }

    /// <summary>
    /// The text comes back exactly as stored, so a null passed to SetString is returned as null,
    /// while a non-String kind gives string.Empty.
    /// </summary>
    public string AsString()
    {
        if (kind == BinaryRecordWriter.ValueKind.String)
        {
            return text;
        }
        return string.Empty;
    }

    public void SetString(string value)
    {
        kind = BinaryRecordWriter.ValueKind.String;
        text = value;
    }

    /// <summary>
    /// Decimal equality ignores scale, so 1.0m also counts as true; SetBool only ever stores 1 or
    /// 0.
    /// </summary>
    public bool AsBool()
    {
        if (kind == BinaryRecordWriter.ValueKind.Boolean)
        {
            return number == 1m;
        }
        return false;
    }

    public void SetBool(bool value)
    {
        kind = BinaryRecordWriter.ValueKind.Boolean;
        if (value)
        {
            number = 1m;
            return;
        }
        number = 0m;
    }

    /// <summary>
    /// Both Date and DateTime kinds give only the date part, with the time set to midnight.
    /// </summary>
    public DateTime AsDate()
    {
        switch (kind)
        {
            case BinaryRecordWriter.ValueKind.Date:
            case BinaryRecordWriter.ValueKind.DateTime:
                return date.Date;
            default:
                return default(DateTime);
        }
    }

    /// <summary>
    /// The time of day is dropped on store, so a later AsTime on this kind returns zero.
    /// </summary>
    public void SetDate(DateTime value)
    {
        kind = BinaryRecordWriter.ValueKind.Date;
        date = value.Date;
    }

    /// <summary>
    /// Date kind is not listed and falls through to zero. A DateTime stored at 14:30 gives 14:30:00
    /// here.
    /// </summary>
    public TimeSpan AsTime()
    {
        switch (kind)
        {
            case BinaryRecordWriter.ValueKind.Time:
                return time;
            case BinaryRecordWriter.ValueKind.DateTime:
                return date.TimeOfDay;
        }
        return default(TimeSpan);
    }

    public void SetTime(TimeSpan value)
    {
        kind = BinaryRecordWriter.ValueKind.Time;
        time = value;
    }

    /// <summary>
    /// A Date kind comes back at midnight; a DateTime kind comes back with its full stored value.
    /// </summary>
    public DateTime AsDateTime()
    {
        switch (kind)
        {
            case BinaryRecordWriter.ValueKind.Date:
                return date.Date;
            case BinaryRecordWriter.ValueKind.DateTime:
                return date;
            default:
                return default(DateTime);
        }
    }

    public void SetDateTime(DateTime value)
    {
        kind = BinaryRecordWriter.ValueKind.DateTime;
        date = value;
    }

    /// <summary>
    /// Each factory builds a separate new instance and calls the matching setter, so the returned
    /// objects share no state.
    /// </summary>
    public static ColumnMeta Empty()
    {
        return new ColumnMeta();
    }

    public static ColumnMeta FromInt(int value)
    {
        ColumnMeta result = new ColumnMeta();
        result.SetInt(value);
        return result;
    }

    public static ColumnMeta FromLong(long value)
    {
        ColumnMeta result = new ColumnMeta();
        result.SetLong(value);
        return result;
    }

    public static ColumnMeta FromDecimal(decimal value)
    {
        ColumnMeta result = new ColumnMeta();
        result.SetDecimal(value);
        return result;
    }

    public static ColumnMeta FromString(string value)
    {
        ColumnMeta result = new ColumnMeta();
        result.SetString(value);
        return result;
    }

    public static ColumnMeta FromBool(bool value)
    {
        ColumnMeta result = new ColumnMeta();
        result.SetBool(value);
        return result;
    }

    public static ColumnMeta FromDate(DateTime value)
    {
        ColumnMeta result = new ColumnMeta();
        result.SetDate(value);
        return result;
    }

    public static ColumnMeta FromTime(TimeSpan value)
    {
        ColumnMeta result = new ColumnMeta();
        result.SetTime(value);
        return result;
    }

    public static ColumnMeta FromDateTime(DateTime value)
    {
        ColumnMeta result = new ColumnMeta();
        result.SetDateTime(value);
        return result;
    }

    /// <summary>
    /// Integer kinds use parameterless ToString, which applies the current culture; only the
    /// Decimal branch builds its own culture.
    /// </summary>
    public string Format()
    {
        switch (kind)
        {
            case BinaryRecordWriter.ValueKind.Integer32:
                return AsInt().ToString();
            case BinaryRecordWriter.ValueKind.Integer64:
                return AsLong().ToString();
            case BinaryRecordWriter.ValueKind.Decimal:
                // A new culture object is built on every call because the shared InvariantCulture
                // instance is read-only, and its NumberFormat cannot be edited.
                CultureInfo culture = new CultureInfo(CultureInfo.InvariantCulture.Name);
                culture.NumberFormat.CurrencyDecimalDigits = 4;
                culture.NumberFormat.CurrencyDecimalSeparator = ResourceStrings.ye(1574673289);
                culture.NumberFormat.CurrencyGroupSeparator = string.Empty;
                culture.NumberFormat.CurrencySymbol = string.Empty;
                culture.NumberFormat.NumberDecimalDigits = 4;
                culture.NumberFormat.NumberDecimalSeparator = ResourceStrings.ye(1574673289);
                culture.NumberFormat.NumberGroupSeparator = string.Empty;
                // ToString with only a provider uses the general format, which writes the
                // decimal's stored digits, so 2.50m prints two fractional digits. The separator
                // from ResourceStrings.ye replaces the dot, and no group separator is used.
                return AsDecimal().ToString(culture);
            case BinaryRecordWriter.ValueKind.String:
                // The text is inserted as is between two identical ResourceStrings.ye values.
                return ResourceStrings.ye(1574673297) + AsString() + ResourceStrings.ye(1574673297);
            case BinaryRecordWriter.ValueKind.Boolean:
                if (AsBool())
                {
                    return ResourceStrings.ye(1574676055);
                }
                return ResourceStrings.ye(1574681823);
            case BinaryRecordWriter.ValueKind.Date:
                // Date, Time and DateTime each use their own prefix and format pattern, but all
                // three end with the same suffix string.
                return ResourceStrings.ye(1574673305) + AsDate().ToString(ResourceStrings.ye(1574673381)) + ResourceStrings.ye(1574673402);
            case BinaryRecordWriter.ValueKind.Time:
                return ResourceStrings.ye(1574673346) + AsTime().ToString(ResourceStrings.ye(1574673358)) + ResourceStrings.ye(1574673402);
            case BinaryRecordWriter.ValueKind.DateTime:
                return ResourceStrings.ye(1574673184) + AsDateTime().ToString(ResourceStrings.ye(1574673200)) + ResourceStrings.ye(1574673402);
            default:
                // Reached for Empty and for any kind without its own case.
                return ResourceStrings.ye(1574673170);
        }
    }
}
