/*
 * Keeps the server's module list, read from and written to Modules.xml with XmlSerializer in the
 * parent folder of the web startup path. ModulesManager loads the file lazily on the first read of
 * ServerModules and keeps one shared instance, and Save writes that instance back. Both paths run
 * under the _root lock. Serialization errors are logged rather than thrown, so callers always
 * carry on.
 */
using Jalnora.Architecture.Common.Server;

using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using Jalnora.Common.Helpers.IO;
using System;
using Jalnora.Common.Exceptions;

namespace CaldaTro.WebIdeProxy.Services
{
    public static class ModulesManager
    {
        /// <summary>
        /// Combining with "..\" points one folder above the web startup path.
        /// </summary>
        private static readonly string MODULE_DIR = Path.Combine(PathHelper.WebStartupPath, @"..\");
        public const string MODULE_FILE = "Modules.xml";
        private static readonly string MODULE_PATH = Path.Combine(MODULE_DIR, MODULE_FILE);

        private static readonly object _root = new object();
        private static ServerModules m_modules;
        public static ServerModules ServerModules
        {
            get
            {
                lock (_root)
                {
                    // Only the first access loads; LoadModules runs while this lock is held, so
                    // two threads cannot load at once.
                    if (m_modules == null)
                        LoadModules();
                    return m_modules;
                }
            }
        }

        public static void Save()
        {
            lock (_root)
            {
                XmlSerializer ser = new XmlSerializer(typeof(ServerModules));
                try
                {
                    // FileMode.Create replaces any existing file completely, so the written XML is
                    // exactly the current in-memory list.
                    using (FileStream s = new FileStream(MODULE_PATH, FileMode.Create, FileAccess.Write))
                    {
                        ser.Serialize(s, m_modules);
                    }
                }
                catch (Exception ex)
                {
                    ExceptionManager.LogException("Error deserializing Modules.xml", ex);
                }
            }
        }

        /// <summary>
        /// The caller must hold _root. A missing file, a read failure or a root that does not
        /// deserialize as ServerModules all end in an empty ServerModules through the finally
        /// block, so the ServerModules getter never returns null.
        /// </summary>
        private static void LoadModules()
        {
            XmlSerializer ser = new XmlSerializer(typeof(ServerModules));

            try
            {
                if (File.Exists(MODULE_PATH))
                    using (FileStream stream = new FileStream(MODULE_PATH, FileMode.Open, FileAccess.Read))
                        m_modules = ser.Deserialize(stream) as ServerModules;
            }
            catch (FileNotFoundException)
            { }
            catch (Exception ex)
            {
                ExceptionManager.LogException("Error deserializing Modules.xml", ex);
            }
            finally
            {
                if (m_modules == null)
                    m_modules = new ServerModules();
            }
        }

    }

    [Serializable]
    public class ServerModules
    {
        private List<ServerModule> m_modules = new List<ServerModule>();

        public List<ServerModule> Modules
        {
            get { return m_modules; }
            set { m_modules = value; }
        }
        /// <summary>
        /// A linear scan that returns the first module with the given id, so with duplicate ids
        /// only the earliest entry is found.
        /// </summary>
        public bool TryGetModule(Guid id, out ServerModule module)
        {
            foreach (ServerModule m in m_modules)
            {
                if (m.Id == id)
                {
                    module = m;
                    return true;
                }
            }
            module = null;
            return false;
        }
    }

    [Serializable]
    public class ServerModule
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public bool Enabled { get; set; }

        public bool ShowTabPanel { get; set; }
        public string TabPanelText { get; set; }
        public string TabPanelWebComponent { get; set; }

        /// <summary>
        /// Starts empty, so a module without event entries has an empty list rather than null.
        /// </summary>
        private List<ServerEventSubscription> m_serverEvents = new List<ServerEventSubscription>();
        public List<ServerEventSubscription> Events
        {
            get { return m_serverEvents; }
            set { m_serverEvents = value; }
        }
    }

    [Serializable]
    public class ServerEventSubscription
    {
        public string Event { get; set; }
        public string Handler { get; set; }
    }
}
