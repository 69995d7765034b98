/*
 * Holds process-wide knowledge base connection defaults, a cache of opened knowledge bases, server
 * module settings stored as XML, and fixed operation identifiers. KBDefaults keeps its values in
 * static fields: LoadDefaults fills them from an XML config file, and SetDefaults copies them into
 * a KBConnectionInfo. A file watcher calls LoadDefaults again whenever that file is written.
 * KBManager is a singleton that opens a knowledge base by folder location, caches it under a lock
 * and reuses it while it stays open. ModulesManager loads Modules.xml on first access and writes
 * it back on Save.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Jalnora.Common.Tracing;
using Jalnora.Udm.Layers.Common;
using Jalnora.Common.Diagnostics;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers.IO;
using NormeTra.Common.Resources;
using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Descriptors;
using System.Threading;
using Jalnora.Common.Properties;
using Jalnora.Common.Exceptions;

namespace NormeTra.Common
{
	public class KBDefaults
	{
        /// <summary>
        /// Both the watcher and the parameterless LoadDefaults look for this file in
        /// WebStartupPath.
        /// </summary>
        public const string KB_CONFIG_FILE = "knowledgebases.config";
        /// <summary>
        /// Shared by every caller in the process; these initial values stay in force until
        /// LoadDefaults reads a config file that sets them.
        /// </summary>
        private static bool m_IntegratedSecurity = true;
        private static string m_UserId = string.Empty;
        private static string m_Password = string.Empty;
        private static string m_ServerInstance = string.Empty;
        private static string m_Directory = string.Empty;
        private static string m_DataLocation = string.Empty;

        public static bool IntegratedSecurity
        {
            get { return m_IntegratedSecurity; }
            set { m_IntegratedSecurity = value; }
        }

        public static string UserId
        {
            get { return m_UserId; }
            set { m_UserId = value; }
        }

        public static string Password
        {
            get { return m_Password; }
            set { m_Password = value; }
        }

        public static string ServerInstance
        {
            get { return m_ServerInstance; }
            set { m_ServerInstance = value; }
        }


        public static string Directory
        {
            get { return m_Directory; }
            set { m_Directory = value; }
        }


        public static string DataLocation
        {
            get { return m_DataLocation; }
            set { m_DataLocation = value; }
        }

        private enum Properties
        {
            IntegratedSecurity,
            UserId,
            Password,
            ServerInstance,
            Directory
        }

		/// <summary>
		/// Runs once, before the first use of the class. It only starts watching for LastWrite
		/// changes to the config file and does not load the file itself, so callers must call
		/// LoadDefaults for the values to be read at startup.
		/// </summary>
		static KBDefaults()
		{
			m_FileWatcher = new System.IO.FileSystemWatcher(Jalnora.Common.Helpers.IO.PathHelper.WebStartupPath, KB_CONFIG_FILE);
			m_FileWatcher.NotifyFilter = System.IO.NotifyFilters.LastWrite;
			m_FileWatcher.Changed += new System.IO.FileSystemEventHandler(m_FileWatcher_Changed);
			m_FileWatcher.EnableRaisingEvents = true;
		}

		/// <summary>
		/// Overload for callers that do not need the SQL machine name.
		/// </summary>
		public static void SetDefaults(KBConnectionInfo kbInfo, string kbName)
		{
			string outsqlServerMachineName = null;
			SetDefaults(kbInfo, kbName, out outsqlServerMachineName);
		}

		/// <summary>
		/// Passes the configured ServerInstance, which may be empty; the next overload then falls
		/// back to the data layer's default instance.
		/// </summary>
		public static void SetDefaults(KBConnectionInfo kbInfo, string kbName, out string sqlServerMachineName)
		{
			SetDefaults(kbInfo, kbName, ServerInstance, out sqlServerMachineName);
		}

		/// <summary>
		/// sqlServerMachineName stays null unless a ServerInstance is configured, because only that
		/// branch looks the machine name up.
		/// </summary>
		public static void SetDefaults(KBConnectionInfo kbInfo, string kbName, string sqlServerInstance, out string sqlServerMachineName)
		{
			sqlServerMachineName = null;
			if (string.IsNullOrEmpty(sqlServerInstance))
			{
				sqlServerInstance = Jalnora.Udm.Framework.SQL.DataConnection.DefaultServerInstance();
			}

			kbInfo.IntegratedSecurity = IntegratedSecurity;
			kbInfo.UserId = UserId;
			kbInfo.Password = Password;
			kbInfo.ServerInstance = sqlServerInstance;
			kbInfo.KBName = kbName;

			// This tests the configured ServerInstance, not the sqlServerInstance argument. With
			// nothing configured, CreateDbInKbFolder is true even when a caller passes an explicit
			// instance.
			if (string.IsNullOrEmpty(ServerInstance))
			{ 
				kbInfo.CreateDbInKbFolder = true;
			}
			else
			{
				sqlServerMachineName = Helpers.SqlHelper.GetMachineName(kbInfo);
				TraceManager.Debug(string.Format("Sql Machine name is: '{0}', local MachineName is: '{1}'", sqlServerMachineName, System.Environment.MachineName));
				// Compares names case-insensitively, so "DBHOST" and "dbhost" match. The database
				// goes in the KB folder only when SQL Server runs on this machine.
				kbInfo.CreateDbInKbFolder = sqlServerMachineName.ToLower() == System.Environment.MachineName.ToLower();
			}
			
			// The folder name joins the KB name and its new GUID with a dash, for example
			// "Sales-<guid>" under the configured Directory or under the knowledge base root
			// folder.
			if (string.IsNullOrEmpty(Directory))
			{ 
				kbInfo.Directory = System.IO.Path.Combine(ServerConfig.KnowledgeBaseRootFolder, kbName + "-" + kbInfo.NewKBGuid);
			}
			else
			{
				kbInfo.Directory = System.IO.Path.Combine(Directory, kbName + "-" + kbInfo.NewKBGuid);
			}
			kbInfo.DataLocation = DataLocation;
			kbInfo.HostName = System.Environment.MachineName;
		}

		/// <summary>
		/// Runs on a watcher thread. LoadDefaults already reports its own errors, so this catch
		/// only logs whatever escapes it.
		/// </summary>
		private static void m_FileWatcher_Changed(object sender, System.IO.FileSystemEventArgs e)
		{
			try
			{
				LoadDefaults();
			}
			catch (Exception ex)
			{
				TraceManager.Error("Could not load defaults", ex);
			}
		}

		public static void LoadDefaults()
		{
			LoadDefaults(Jalnora.Common.Helpers.IO.PathHelper.WebStartupPath);
		}

		/// <summary>
		/// If the file is missing, the current values are kept. Elements that are absent leave
		/// their property unchanged, an IntegratedSecurity value that does not parse as a bool is
		/// ignored, and an unknown element is reported without stopping the loop. Errors such as
		/// malformed XML go to the output and are never thrown to the caller.
		/// </summary>
		public static void LoadDefaults(string baseDir)
		{
			try
			{
				string filePath = Path.Combine(baseDir, KB_CONFIG_FILE);
				if (!File.Exists(filePath))
				{
					return;
				}
				XmlDocument doc;
				doc = new XmlDocument();
				doc.XmlResolver = null;
				doc.Load(filePath);
				XmlNode rootNode;
				rootNode = doc.DocumentElement;
				bool isv;
				// Saved before the loop so that a Directory value rejected by ValidateDir can be
				// rolled back.
				string previousDir = Directory;
				foreach (XmlNode pNode in rootNode.ChildNodes)
				{
					switch (pNode.Name)
					{
						case "IntegratedSecurity": 
							if (!bool.TryParse(pNode.InnerText, out isv))
							{
								break;
							}
							IntegratedSecurity = isv;
							break;
						case "UserId": 
							UserId = pNode.InnerText;
							break;
						case "Password": 
							Password = pNode.InnerText;
							break;
						case "ServerInstance": 
							ServerInstance = pNode.InnerText;
							break;
						case "Directory": 
							Directory = pNode.InnerText;
							break;
                        case "DataLocation":
                            DataLocation = pNode.InnerText;
                            break;
						default: 
							CommonServices.Output.AddErrorLine("Invalid property in " + KB_CONFIG_FILE);
							break;
					}
				}
				// Runs after every property has been assigned. A rejected Directory is replaced by
				// the previous value. The exception only reaches the output through the catch below.
				try
				{
					ValidateDir();
				}
				catch
				{
					Directory = previousDir;
					throw;
				}
			}
			catch (Exception e)
			{
				CommonServices.Output.AddErrorLine(e);
			}
		}

		private static void ValidateDir()
		{
			// Rejects any Directory whose lowercase text contains the lowercase startup path. For
			// example, with a startup path of C:\Web, the value c:\web\kbs throws. An empty
			// Directory passes.
			if (Directory.ToLower().Contains(Jalnora.Common.Helpers.IO.PathHelper.WebStartupPath.ToLower()))
			{
				throw new Exception(string.Format("'{0}' is not a valid directory for hosting Knowledge Bases.'" + KB_CONFIG_FILE + "'", Directory));
			}
		}

		/// <summary>
		/// The static field keeps the watcher reachable for as long as the class is loaded, so its
		/// Changed events keep firing.
		/// </summary>
		private static System.IO.FileSystemWatcher m_FileWatcher;
	}
	
	/// <summary>
	/// Singleton cache of opened knowledge bases. Every read and write of the dictionary happens
	/// under the static sync lock.
	/// </summary>
	public class KBManager
	{
		/// <summary>
		/// Keyed by GetKey, so locations that differ only in case or in surrounding whitespace
		/// share one entry.
		/// </summary>
		Dictionary<string, KnowledgeBase> m_kbs = new Dictionary<string, KnowledgeBase>();

		private KBManager()
		{
		}

		public static KBManager Instance
		{
			get
			{
				return m_instance;
			}
		}

		/// <summary>
		/// The BL check runs before the lock, and an empty location throws ArgumentNullException
		/// just as null does.
		/// </summary>
		public KnowledgeBase Get(string location)
		{
			if (!BLManager.IsBLStarted)
			{
				throw new GxException(BLManager.BLError);
			}

			lock (sync)
			{
				if (string.IsNullOrEmpty(location))
				{
					throw new ArgumentNullException("location");
				}
                string key = GetKey(location);
				// An entry that has been closed is reopened and replaced, not returned. The KB store keeps the
				// current KB per thread, and the services answer on threads of their own: the cached base is
				// made the calling thread's.
				if (m_kbs.ContainsKey(key) && m_kbs[key].IsOpen)
				{
					Jalnora.Udm.Layers.Data.SQL.GxConnectionProvider.SetCurrentConnection(m_kbs[key].ConnectionInfo.Location);
					return m_kbs[key];
				}
				bool ret = false;
				try
				{
                    CommonServices.Output.StartSection(Messages.FormatOpeningKB(key));
                    // For a missing folder, the catalog entry is removed and any failure there is
                    // only logged. It then always throws NoHostedKB, and ret stays false, so the
                    // section is closed as failed.
                    if (!Directory.Exists(location))
                    {
                        try
                        {
                            Catalog.KBCatalogService.RemoveLocation(location);
                            TraceManager.Warn("Could not find a kb in the path " + location);
                        }
                        catch (Exception e)
                        {
                            ExceptionManager.LogException("Could not delete the entry for nonexistent kb:" + location, e);
                        }
                        finally
                        {
                            ret = false;
                        }
                        throw MessageManager.GXserverException(ErrorCode.NoHostedKB, location);
                    }
                    // Opened in single-user mode. Indexing is skipped when the catalog reports the
                    // GXquery catalog.
                    KnowledgeBase kb = KnowledgeBase.Open(new KnowledgeBase.OpenOptions(location) { EnableMultiUser = false ,AvoidIndexing = Catalog.KBCatalogService.IsGXqueryCatalog});
                    // The HostedKB flag is written and saved only once, on the first open; later
                    // opens find it already true.
                    if (!kb.Properties.GetPropertyValue<bool>("HostedKB"))
                    {
                        kb.Properties.SetPropertyValue("HostedKB", true);
                        kb.Properties.Save();
                    }
					// This replaces any closed entry for the same key.
					m_kbs[key] = kb;
					ret = true;
					return kb;
				}
                finally
                {
                    // ret is true only when the open path reached its return, so any exception
                    // marks the section as failed.
                    CommonServices.Output.EndSection(Messages.FormatOpeningKB(key), ret);
                }
			}
		}

		/// <summary>
		/// Registers a knowledge base that is already open. A key that already exists throws
		/// InvalidOperationException, even when that entry has been closed.
		/// </summary>
		public void Add(KnowledgeBase kb)
		{
			if (!BLManager.IsBLStarted)
			{
				throw new GxException(BLManager.BLError);
			}

			lock (sync)
			{
                string key = GetKey(kb.Location);
				if (m_kbs.ContainsKey(key))
				{
					throw new InvalidOperationException();
				}
				m_kbs[key] = kb;
			}
		}

        /// <summary>
        /// Example: " C:\KBs\Sales " becomes "c:\kbs\sales". Only surrounding whitespace is
        /// trimmed.
        /// </summary>
        private string GetKey(string location)
        {
            return location.ToLower().Trim();
        }

		/// <summary>
		/// Static and shared by all uses. Monitor locks are re-entrant, which lets
		/// RemoveKnowledgeBase call Get while it already holds the lock.
		/// </summary>
		static object sync = new object();
        static KBManager m_instance = new KBManager();
		
        /// <summary>
        /// Get may reopen a closed knowledge base just to close it. The catalog name is removed in
        /// finally even when closing fails, and the close error is then rethrown. The cache entry
        /// itself is not removed here.
        /// </summary>
        public void RemoveKnowledgeBase(string name)
        {
            lock (sync)
            {
                try
                {
                    Get(NormeTra.Common.Catalog.KBCatalogService.GetLocation(name)).Close();
                }
                catch (Exception ex)
                {
                    TraceManager.Error(string.Format("Could not close KB:'{0}'", name), ex);
                    throw;
                }
                finally
                {
                    Catalog.KBCatalogService.RemoveName(name);
                }
            }
        }

        /// <summary>
        /// Delegates entirely to the activity helper; no cache or lock is involved.
        /// </summary>
        public DateTime GetLatestCommit(string kbName)
        {
            return NormeTra.EFDataLayer.Helpers.ActivityHelper.Isntance.GetLatestCommitDate(kbName);

        }
	}

    public static class ModulesManager
    {
        public const string MODULE_FILE = "Modules.xml";
        /// <summary>
        /// The module file lives one folder above the web startup path.
        /// </summary>
        static string MODULE_DIR = Path.Combine(Jalnora.Common.Helpers.IO.PathHelper.WebStartupPath, "..\\");
        static string MODULE_PATH = Path.Combine(MODULE_DIR, MODULE_FILE);
        static ServerModules m_modules = null;
        static object _root = new object();

        /// <summary>
        /// Loads on first access under _root, and LoadModules always leaves a non-null instance
        /// behind, so this getter never returns null.
        /// </summary>
        public static ServerModules ServerModules
        {
            get
            {
                lock (_root)
                {
                    if (m_modules == null)
                    {
                        LoadModules();
                    }
                    return m_modules;
                }
            }
        }

        /// <summary>
        /// FileMode.Create truncates any existing file before writing. Serialization errors are
        /// logged and not thrown to the caller.
        /// </summary>
        public static void Save()
        {
            lock (_root)
            {
                System.Xml.Serialization.XmlSerializer writer =
                new System.Xml.Serialization.XmlSerializer(typeof(ServerModules));

                try
                {
                    using (FileStream file = new FileStream(MODULE_PATH, FileMode.Create, FileAccess.Write))
                    {
                        writer.Serialize(file, m_modules);
                    }
                }
                catch (Exception e)
                {
                    ExceptionManager.LogException("Error deserializing Modules.xml", e);
                }
            }
        }

        /// <summary>
        /// Called only from the ServerModules getter while _root is held. A missing file, any other
        /// read error, or a root of another type all end with an empty ServerModules from the
        /// finally block.
        /// </summary>
        private static void LoadModules()
        {
            System.Xml.Serialization.XmlSerializer reader = new System.Xml.Serialization.XmlSerializer(typeof(ServerModules));

            try
            {
                using (FileStream file = new FileStream(MODULE_PATH, FileMode.Open, FileAccess.Read))
                {
                    // "as" yields null when the deserialized object is not a ServerModules; the
                    // finally block then replaces it.
                    m_modules = reader.Deserialize(file) as ServerModules;
                }
            }
            catch (FileNotFoundException)
            {
                // ignore
            }
            catch (Exception e)
            {
                ExceptionManager.LogException("Error deserializing Modules.xml", e);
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
        /// Linear scan that returns the first module with a matching Id, so a later duplicate is
        /// never found.
        /// </summary>
        public bool TryGetModule(Guid id, out ServerModule module)
        {
            foreach (var mod in m_modules)
            {
                if (mod.Id == id)
                {
                    module = mod;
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
        /// Kept as a settable list so the XML serializer can read and replace it.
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

    public static class ServerOperations
    {
        /// <summary>
        /// Fixed identifiers paired with names and messages in GetOperationDescriptors.
        /// </summary>
        public static readonly Guid CommitOperation = new Guid("EC538CE4-BA4B-40e2-A7CF-C92D2493DF8E");
        public static readonly Guid LockOperation = new Guid("34A39ECF-B540-4678-A9B3-94CEC009FB61");
        public static readonly Guid UnlockOperation = new Guid("1F05966A-CD88-4fc1-A6E5-FEDBE0D7CDB1");
        public static readonly Guid StealLockOperation = new Guid("C1D02DD2-9F59-4c9a-9B71-1AF28215568A");
        public static readonly Guid SendKB = Guid.Empty;

        /// <summary>
        /// Iterator that builds new descriptors on each enumeration, in the order listed.
        /// </summary>
        public static IEnumerable<KBOperationDescriptor> GetOperationDescriptors()
        {
            yield return new KBOperationDescriptor(CommitOperation, "Commit", Messages.CommitOperation);
            yield return new KBOperationDescriptor(LockOperation, "Lock", Messages.LockOperation);
            yield return new KBOperationDescriptor(UnlockOperation, "Unlock", Messages.UnlockOperation);
            yield return new KBOperationDescriptor(StealLockOperation, "StealLock", Messages.StealLockOperation);
            yield return new KBOperationDescriptor(SendKB, "SendKB", Messages.SendKB);
        }
    }
}
