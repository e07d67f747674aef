/// <summary>
/// The status of a checked record, stored as an int in the result table: MainForm counts and
/// colours the values 1, 2 and 3.
/// </summary>
internal enum RowStatus
{
    Ok = 0,
    Aprovado = 1,
    Cancelado = 2,
    ConvertidoPedido = 3,
    StateMismatch = Aprovado,
    Cancelled = Cancelado,
    AmountMismatch = ConvertidoPedido
}
