/*
 * Reads and writes the GXS_KBCatalog table through short-lived GXserverStorageEntities contexts:
 * every method opens its own context, runs one query or one batch of changes, and disposes it, so
 * no entity outlives a call. Lookups and existence checks see only Active rows, while the
 * removals, SetKBInactive and Save match any row with the alias or location. A deactivated
 * knowledge base can therefore be revived or purged by name. Rows leave the class as CatalogData
 * through ToData. Isntance serves one instance per thread, and the static Initialize sets the
 * context's connection string from a web.config.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using NormeTra.EFDataLayer.Data;

namespace NormeTra.EFDataLayer.Helpers
{
    /// <summary>
    /// The knowledge base catalogue kept in GXS_KBCatalog. Initialize points the storage at the connection string
    /// named GXserverStorageEntities of the server's web.config.
    /// </summary>
    public class CatalogHelper
    {
        /// <summary>
        /// ThreadStatic gives each thread its own field, and an initializer would run only for the
        /// first thread, so the getter creates the instance lazily on every thread that asks.
        /// </summary>
        [ThreadStatic]
        private static CatalogHelper m_instance;

        public static CatalogHelper Isntance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = new CatalogHelper();
                }
                return m_instance;
            }
        }

        public static void Initialize(string webConfigFile)
        {
            // A null, empty or missing path returns without throwing, and the connection string
            // keeps whatever value it had.
            if (string.IsNullOrEmpty(webConfigFile) || !System.IO.File.Exists(webConfigFile))
                return;
            XmlDocument doc = new XmlDocument();
            doc.Load(webConfigFile);
            XmlNode node = doc.SelectSingleNode("/configuration/connectionStrings/add[@name='GXserverStorageEntities']");
            // Without a GXserverStorageEntities entry the connection string is left unchanged.
            if (node != null)
                GXserverStorageEntities.ConnectionString = node.Attributes["connectionString"].Value;
        }

        public CatalogData GetByLocation(string location)
        {
            // With several active rows at the same location, the first one the store returns wins,
            // because no order is given; none gives null through ToData.
            using (var dbCtx = new GXserverStorageEntities())
                return ToData(dbCtx.GXS_KBCatalog.FirstOrDefault(c => c.KBLocation == location && c.Active));
        }

        public CatalogData GetByName(string name)
        {
            using (var dbCtx = new GXserverStorageEntities())
                return ToData(dbCtx.GXS_KBCatalog.FirstOrDefault(c => c.KBAlias == name && c.Active));
        }

        public List<CatalogData> GetKBs()
        {
            // ToList materialises the rows before Select(ToData), because LINQ to Entities cannot
            // translate a call to a C# method into SQL.
            using (var dbCtx = new GXserverStorageEntities())
                return dbCtx.GXS_KBCatalog.Where(c => c.Active).ToList().Select(ToData).ToList();
        }

        public void RemoveByLocation(string location)
        {
            using (var dbCtx = new GXserverStorageEntities())
            {
                // This deletes inactive rows too. The query is materialised with ToList before
                // deleting, so the set is not enumerated while it changes; one SaveChanges then
                // removes them all.
                foreach (var entry in dbCtx.GXS_KBCatalog.Where(c => c.KBLocation == location).ToList())
                    dbCtx.GXS_KBCatalog.DeleteObject(entry);
                dbCtx.SaveChanges();
            }
        }

        public void RemoveByName(string name)
        {
            using (var dbCtx = new GXserverStorageEntities())
            {
                foreach (var entry in dbCtx.GXS_KBCatalog.Where(c => c.KBAlias == name).ToList())
                    dbCtx.GXS_KBCatalog.DeleteObject(entry);
                dbCtx.SaveChanges();
            }
        }

        public void SetKBInactive(string name)
        {
            using (var dbCtx = new GXserverStorageEntities())
            {
                // First matches inactive rows as well, changes only one row when several share the
                // alias, and throws InvalidOperationException when none has it.
                dbCtx.GXS_KBCatalog.First(c => c.KBAlias == name).Active = false;
                dbCtx.SaveChanges();
            }
        }

        public bool ContainsLocation(string location)
        {
            using (var dbCtx = new GXserverStorageEntities())
                return dbCtx.GXS_KBCatalog.Any(c => c.KBLocation == location && c.Active);
        }

        public bool ContainsName(string name)
        {
            using (var dbCtx = new GXserverStorageEntities())
                return dbCtx.GXS_KBCatalog.Any(c => c.KBAlias == name && c.Active);
        }

        /// <summary>
        /// Adds the knowledge base, or makes an inactive row of the same name active again at the given location.
        /// </summary>
        public void Save(CatalogData data)
        {
            using (var dbCtx = new GXserverStorageEntities())
            {
                // The match ignores Active. For example, saving alias "KB1" while an inactive
                // "KB1" row exists reuses that row rather than adding a second one, and an active
                // row simply gets the new location and info.
                var entry = dbCtx.GXS_KBCatalog.FirstOrDefault(c => c.KBAlias == data.KnowledgeBase);
                if (entry == null)
                {
                    entry = new GXS_KBCatalog() { KBAlias = data.KnowledgeBase };
                    dbCtx.GXS_KBCatalog.AddObject(entry);
                }
                entry.KBLocation = data.Location;
                entry.AdditionalInfo = data.AdditionInfo;
                entry.Active = true;
                dbCtx.SaveChanges();
            }
        }

        private static CatalogData ToData(GXS_KBCatalog entry)
        {
            // Passing null through lets the FirstOrDefault lookups return null for "not found".
            if (entry == null)
                return null;
            return new CatalogData(entry.KBAlias, entry.KBLocation) { AdditionInfo = entry.AdditionalInfo };
        }
    }
}
