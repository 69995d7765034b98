using System;

namespace Jalnora.Packages.FullTextSearch
{
    /// <summary>
    /// This is the kind of change an index operation applies to an item.
    /// </summary>
    public enum Mode
    {
        Insert,
        Delete,
        Update,
    }

    public enum IndexType
    {
        Single,
        Bulk,
        // Content read from an object's open document.
        Document
    }
}
