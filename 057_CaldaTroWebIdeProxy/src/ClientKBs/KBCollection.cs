/*
 * Process-wide catalog of client KBs, saved as XML one folder above the web startup path. The
 * single instance comes from Deserialize, which loads that file or, when the file is missing or
 * unreadable, creates and saves an empty catalog. Lookups and changes lock SyncRoot, the same
 * object ClientKB.Create holds, and every Add or Remove rewrites the whole file through Save. Name
 * and location lookups ignore case and return ClientKB.NULL instead of null.
 */
using Jalnora.Architecture.Common.Objects;
using CaldaTro.WebIdeProxy.Helpers;
using CaldaTro.WebIdeProxy.IDE_Configuration;
using NormeTra.Common;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Jalnora.Architecture.Common.Services;
namespace CaldaTro.WebIdeProxy.ClientKBs
{
    [Serializable]
    public class KBCollection
    {
        private const string KBCATALOG_FILE = "ClientKBCollection.xml";
        /// <summary>
        /// The "..\\" segment puts the catalog in the parent of the web startup folder.
        /// </summary>
        private static readonly string KBCATALOG_DIR = Path.Combine(Jalnora.Common.Helpers.IO.PathHelper.WebStartupPath, "..\\");
        private static readonly string KBCATALOG_PATH = Path.Combine(KBCATALOG_DIR, KBCATALOG_FILE);
        private static readonly object _root = new object();

        public string BaseUrl { get { return "http://" + WebIdeConfiguration.Instance.MobileDeployServerName; } }

        public static object SyncRoot
        {
            get { return _root; }
        }
        private static readonly ClientKBDateSorter m_dateComparer = new ClientKBDateSorter();
        private class ClientKBDateSorter : IComparer<ClientKB>
        {
            public int Compare(ClientKB x, ClientKB y)
            {
                // Compares y to x, so the newest LastOpenDate sorts first.
                return y.LastOpenDate.CompareTo(x.LastOpenDate);
            }
        }
        private List<ClientKB> m_kbs = new List<ClientKB>();

        public static KBCollection Instance
        {
            get { return m_kbCollection; }
        }

        public List<ClientKB> KBS
        {
            get { return m_kbs; }
            // Replacing the list takes no lock and does not save the file.
            set
            {
                m_kbs = value;
            }
        }

        public string ToJson()
        {
            return GxUtil.ToJson(this);
        }

        public List<string> GetAllUsers()
        {
            List<string> users = new List<string>();
            lock (_root)
            {
                foreach (ClientKB kb in m_kbs)
                {
                    // Yields distinct users in order of first appearance.
                    if (!users.Contains(kb.User))
                        users.Add(kb.User);
                }
            }
            return users;
        }

        public List<ClientKB> GetByUser(string user)
        {
            List<ClientKB> userKBs = new List<ClientKB>();
            lock (_root)
            {
                foreach (ClientKB kb in m_kbs)
                {
                    if (kb.User == user)
                        userKBs.Add(kb);
                }
            }
            // Sorts the copied list outside the lock, newest first.
            userKBs.Sort(m_dateComparer);
            return userKBs;
        }

        public ClientKB GetByUserName(string user, string name)
        {
            // Names match without regard to case, but users must match exactly.
            name = name.ToLower();
            lock (_root)
            {
                foreach (ClientKB kb in m_kbs)
                {
                    if (kb.User == user && kb.Name.ToLower() == name)
                        return kb;
                }
            }

            return ClientKB.NULL;
        }

        public ClientKB GetByLocation(string loc)
        {
            loc = loc.ToLower();
            lock (_root)
            {
                foreach (ClientKB kb in m_kbs)
                {
                    if (kb.Location.ToLower() == loc)
                        return kb;
                }
            }
            return ClientKB.NULL;
        }

        public void Add(ClientKB kb)
        {
            lock (_root)
            {
                // ClientKB does not override Equals, so Contains compares references and the else
                // branch runs only when this very instance is already listed. It then removes the
                // first entry with the same location and re-adds kb at the end. The nested lock in
                // GetByLocation is re-entrant on the same thread.
                if (!m_kbs.Contains(kb))
                {
                    m_kbs.Add(kb);
                }
                else
                {
                    ClientKB old = GetByLocation(kb.Location);
                    m_kbs.Remove(old);
                    m_kbs.Add(kb);
                }
                Save();
            }
        }

        public void Remove(ClientKB kb)
        {
            lock (_root)
            {
                if (m_kbs.Contains(kb))
                    m_kbs.Remove(kb);
                // Saves even when kb was not in the list.
                Save();
            }
        }


        public void Save()
        {
            try
            {
                lock (_root)
                {
                    // FileMode.Create truncates any existing file. Errors are logged and not
                    // thrown, so the in-memory change can stand while the file stays unsaved.
                    XmlSerializer serializer = new XmlSerializer(typeof(KBCollection));
                    using (FileStream stream = File.Open(KBCATALOG_PATH, FileMode.Create, FileAccess.Write))
                        serializer.Serialize(stream, this);
                }
            }
            catch (Exception ex)
            {
                CommonServices.Output.AddErrorLine(ex);
            }
        }

        private static KBCollection Deserialize()
        {
            try
            {
                if (File.Exists(KBCATALOG_PATH))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(KBCollection));
                    using (StreamReader reader = File.OpenText(KBCATALOG_PATH))
                        return serializer.Deserialize(reader) as KBCollection;
                }
            }
            catch (Exception ex)
            {
                CommonServices.Output.AddErrorLine(ex);
            }
            // Reached when the file is missing or reading it threw; the empty catalog is written
            // at once.
            KBCollection instance = new KBCollection();
            instance.Save();
            return instance;
        }
        /// <summary>
        /// Declared after the path fields, and static initializers run in text order, so
        /// KBCATALOG_PATH is already set when Deserialize runs.
        /// </summary>
        private static readonly KBCollection m_kbCollection = Deserialize();
    }
}
