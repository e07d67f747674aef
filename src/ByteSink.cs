/// <summary>
/// The target a BinaryRecordWriter is created for.
/// </summary>
public sealed class ByteSink
{
}
