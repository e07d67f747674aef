using System.Collections.Generic;

/// <summary>
/// Adds nothing to List&lt;ColumnMeta&gt;; it only gives the list its own type.
/// </summary>
public sealed class ItemList : List<ColumnMeta>
{
}
