using System.Collections.Generic;

namespace NormeTra.Common.Catalog
{
    /// <summary>
    /// The knowledge base catalogue that KBCatalogService hands its calls to: kept in a file (FileCatalogManager)
    /// or in the server's storage (DBCatalogManager).
    /// </summary>
    public interface ICatalogManager
    {
        KBCatalogEntry GetByLocation(string location);
        KBCatalogEntry GetByName(string name);
        IEnumerable<KBCatalogEntry> Entries { get; }
        void RemoveLocation(string location);
        void RemoveName(string name);
        void SetKBInactive(string location);
        bool ContainsLocation(string location);
        bool ContainsName(string name);
        void Add(KBCatalogEntry entry);
    }
}
