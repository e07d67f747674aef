/*
 * Starts a binary record in an in-memory buffer: the constructor writes a four-byte zero prefix,
 * then two blocks, then a name, through the Write overloads. It also prepares a number-formatting
 * culture that every instance shares.
 */
using System.Globalization;
using System.IO;

public sealed partial class BinaryRecordWriter
{
    private readonly ByteSink sink;
    private readonly bool option;
    /// <summary>
    /// Built by whichever constructor runs first while it is still null; later constructors reuse
    /// it unchanged.
    /// </summary>
    private static CultureInfo _ci;
    private MemoryStream _ms = new MemoryStream(1024);
    private byte[] _value;
    private uint _srcOffset;

    public BinaryRecordWriter(ByteSink sink, byte[] firstBlock, byte[] secondBlock, string name, bool option)
    {
        this.sink = sink;
        this.option = option;
        {
            if (_ci == null)
            {
                // Copy of the invariant culture with four decimal digits and no group separator or
                // currency symbol, so formatted numbers carry no grouping.
                _ci = new CultureInfo(CultureInfo.InvariantCulture.Name);
                _ci.NumberFormat.CurrencyDecimalDigits = 4;
                _ci.NumberFormat.CurrencyDecimalSeparator = ResourceStrings.ye(1574673289);
                _ci.NumberFormat.CurrencyGroupSeparator = string.Empty;
                _ci.NumberFormat.CurrencySymbol = string.Empty;
                _ci.NumberFormat.NumberDecimalDigits = 4;
                _ci.NumberFormat.NumberDecimalSeparator = ResourceStrings.ye(1574673289);
                _ci.NumberFormat.NumberGroupSeparator = string.Empty;
            }
        }
        _ms.WriteByte(byte.MinValue);
        _ms.WriteByte(byte.MinValue);
        _ms.WriteByte(byte.MinValue);
        _ms.WriteByte(byte.MinValue);
        // A null block is replaced by 16 zero bytes, so each block slot is always written.
        if (firstBlock == null)
        {
            Write(new byte[16]);
        }
        else
        {
            Write(firstBlock);
        }
        if (secondBlock == null)
        {
            Write(new byte[16]);
        }
        else
        {
            Write(secondBlock);
        }
        Write(name);
    }
}
