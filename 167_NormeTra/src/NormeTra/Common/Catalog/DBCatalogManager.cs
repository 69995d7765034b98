/*
 * Implements ICatalogManager over CatalogHelper's database-backed catalog. The constructor
 * initializes the helper with a web.config path, and each member then delegates to
 * CatalogHelper.Isntance. GetEntry converts CatalogData rows into KBCatalogEntry objects. Lookups
 * by name or location return null when no row matches.
 */
using System.Collections.Generic;
using System.Linq;
using Jalnora.Architecture.Common.Services;
using NormeTra.EFDataLayer.Helpers;
using NormeTra.EFDataLayer.Data;

namespace NormeTra.Common.Catalog
{
    public class DBCatalogManager : ICatalogManager
    {
        /// <summary>
        /// Every new instance reinitializes the shared CatalogHelper; KBCatalogService's static
        /// constructor creates one with an empty path.
        /// </summary>
        public  DBCatalogManager(string webConfigFile)
        {
            CatalogHelper.Initialize(webConfigFile);
        }

        public KBCatalogEntry GetByLocation(string location)
        {
            CatalogData catalogData = CatalogHelper.Isntance.GetByLocation(location);
            if (catalogData == null)
                return null;
            else
                return GetEntry(catalogData);
        }

        

        public KBCatalogEntry GetByName(string name)
        {
            CatalogData catalogData = CatalogHelper.Isntance.GetByName(name);
            if (catalogData == null)
                return null;
            else
                return GetEntry(catalogData);
        }



        public IEnumerable<KBCatalogEntry> Entries
        {
            get
            {
                // GetEntry runs lazily as the result is enumerated, so each pass builds new
                // entries and checks folder existence again.
                return from data in CatalogHelper.Isntance.GetKBs()
                       select GetEntry(data);
            }
        }

        private static KBCatalogEntry GetEntry(CatalogData data)
        {
            // Maps KnowledgeBase to the entry's name; building the entry also checks whether
            // Location exists on disk.
            return new KBCatalogEntry(data.KnowledgeBase, data.Location, data.AdditionInfo);
        }

        public IEnumerable<KBCatalogEntry> GetEntries()
        {
            return this.Entries;
        }

        public void RemoveLocation(string location)
        {
            CatalogHelper.Isntance.RemoveByLocation(location);
        }

        public void SetKBInactive(string location)
        {
            // An unknown location gives null data here, and reading its KnowledgeBase then throws
            // NullReferenceException.
            CatalogData data = CatalogHelper.Isntance.GetByLocation(location);

            CatalogHelper.Isntance.SetKBInactive(data.KnowledgeBase);
        }

        public void RemoveName(string name)
        {
            CatalogHelper.Isntance.RemoveByName(name);
        }

        public bool ContainsLocation(string location)
        {
            return CatalogHelper.Isntance.ContainsLocation(location);
        }

        public bool ContainsName(string name)
        {
            return CatalogHelper.Isntance.ContainsName(name);
        }

        public void Add(KBCatalogEntry entry)
        {
            // Only Name, Location and AdditionInfo are stored; FolderExist is recomputed whenever
            // an entry is read back.
            CatalogHelper.Isntance.Save(new CatalogData(entry.Name, entry.Location) { AdditionInfo = entry.AdditionInfo });
            
        }
    }
}
