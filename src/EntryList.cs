/*
 * Keeps NamedDefinition entries in a list, each built from a name and ColumnMeta.
 */
using System.Collections.Generic;
using System.Windows.Forms;

public sealed class EntryList : List<NamedDefinition>
{
    public void AddEntry(string name, ColumnMeta meta)
    {
        // Appends every call, even when the name is already present.
        this.Add(new NamedDefinition(name, meta));                
    }
}
