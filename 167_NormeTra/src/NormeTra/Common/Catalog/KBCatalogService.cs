/*
 * Static front over a single ICatalogManager. The static constructor installs a DBCatalogManager
 * with an empty config path. Initialize replaces it with one built from the given web.config.
 * InitializeWithGXqueryCatalog replaces it with a FileCatalogManager and raises the flag. Each
 * operation holds the same lock while it delegates, so the manager cannot be swapped in the middle
 * of a call.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.BL.Framework.Services;

namespace NormeTra.Common.Catalog
{
    public class KBCatalogService
    {
        #region Public Methods

        /// <summary>
        /// Leaves m_IsGXqueryCatalog untouched, so after a switch to the file catalog the flag
        /// stays true.
        /// </summary>
        public static void Initialize(string webConfig)
        {
            lock (m_ObjLock)
            {
                m_Manager = new DBCatalogManager(webConfig);
            }

        }
        /// <summary>
        /// Runs before any other member, so any manager set by an Initialize call replaces this
        /// default; the default still initializes CatalogHelper with an empty path.
        /// </summary>
        static KBCatalogService()
        {
            lock (m_ObjLock)
            {
                if (m_Manager == null)
                {
                    m_Manager = new DBCatalogManager(string.Empty);
                }
            }
        }
        public static void InitializeWithGXqueryCatalog()
        {
            lock (m_ObjLock)
            {
                m_Manager = new FileCatalogManager();
                m_IsGXqueryCatalog = true;

            }

        }

        public static bool IsGXqueryCatalog
        {
            get
            {
                return m_IsGXqueryCatalog;
            }
        }

        /// <summary>
        /// An unknown location and an entry with an empty name both give "", so callers cannot tell
        /// the two apart.
        /// </summary>
        public static string GetName(string location)
        {
            KBCatalogEntry entry = GetByLocation(location);

            if (entry == null)
                return ("");
            else
                return entry.Name;
        }
        public static KBCatalogEntry GetByLocation(string location)
        {
            lock (m_ObjLock)
            {
                return m_Manager.GetByLocation(location);
            }
        }

        /// <summary>
        /// Returns "" when no entry has that name.
        /// </summary>
        public static string GetLocation(string name)
        {
            KBCatalogEntry entry = GetByName(name);

            if (entry == null)
                return ("");
            else
                return entry.Location;
        }

        public static KBCatalogEntry GetByName(string name)
        {
            lock (m_ObjLock)
            {
                return m_Manager.GetByName(name);
            }
        }

        /// <summary>
        /// The lock covers only obtaining the sequence; enumeration happens after it is released,
        /// and with the database manager the entries are built then.
        /// </summary>
        public static IEnumerable<KBCatalogEntry> Entries
        {
            get
            {
                lock (m_ObjLock)
                {
                    return m_Manager.Entries;
                }
            }
        }

        public static void RemoveLocation(string location)
        {
            lock (m_ObjLock)
            {
                m_Manager.RemoveLocation(location);

            }

        }

        public static void RemoveName(string name)
        {
            lock (m_ObjLock)
            {
                m_Manager.RemoveName(name);

            }
        }

        public static void SetKBInactive(string location)
        {
            lock (m_ObjLock)
            {
                m_Manager.SetKBInactive(location);
            }

        }

        public static bool ContainsLocation(string location)
        {
            lock (m_ObjLock)
            {
                return m_Manager.ContainsLocation(location);
            }

        }

        public static bool ContainsName(string name)
        {
            lock (m_ObjLock)
            {
                return m_Manager.ContainsName(name);
            }
        }

        public static void Add(KBCatalogEntry entry)
        {
            lock (m_ObjLock)
            {
                m_Manager.Add(entry);
            }
        }
        #endregion

        #region Private Members

        /// <summary>
        /// Replaced under m_ObjLock by Initialize and InitializeWithGXqueryCatalog.
        /// </summary>
        private static ICatalogManager m_Manager;
        /// <summary>
        /// Set only by InitializeWithGXqueryCatalog; never cleared.
        /// </summary>
        private static bool m_IsGXqueryCatalog = false;

        private static readonly Object m_ObjLock = new Object();
        #endregion

    }
}
