using System;
using System.Text;

public sealed partial class BinaryRecordWriter
{
    public enum ValueKind
    {
        Empty,
        Integer32,
        Integer64,
        Decimal,
        String,
        Boolean,
        Date,
        Time,
        DateTime
    }

    /// <summary>
    /// Appends the block to the record stream as it is.
    /// </summary>
    private void Write(byte[] block)
    {
        _ms.Write(block, 0, block.Length);
    }

    /// <summary>
    /// Appends the text as its UTF-8 byte count (four bytes, machine byte order) followed by
    /// the bytes.
    /// </summary>
    private void Write(string text)
    {
        byte[] bytes = Encoding.UTF8.GetBytes(text);
        Write(BitConverter.GetBytes(bytes.Length));
        Write(bytes);
    }
}
