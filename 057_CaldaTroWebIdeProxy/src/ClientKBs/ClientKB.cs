/*
 * Represents one user's knowledge base folder and builds new ones. Create runs under
 * KBCollection.SyncRoot: it picks a free folder, copies the configured base data file into it,
 * writes a connection file and attaches the database. It then stores the KB name and calls
 * InitializeClientKB, which sets the target model up for mobile deployment and patches the
 * AppMasterPage events. GxKB and Info are created on first access and cached for the life of the
 * instance. Info reads knowledgebase.connection from Location when that file exists. GetKBPath
 * keeps every generated folder inside the configured base directory.
 */
using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Helpers.IO;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Objects;
using CaldaTro.WebIdeProxy.IDE_Configuration;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.SQL;
using Jalnora.Udm.Layers.Common;
using System;
using System.Data.SqlClient;
using System.IO;
using System.Web.Script.Serialization;

namespace CaldaTro.WebIdeProxy.ClientKBs
{
    [Serializable]
    public class ClientKB : IComparable<ClientKB>
    {
        /// <summary>
        /// Static lock shared by every instance; it is held only around the copy of the base data
        /// file in Create.
        /// </summary>
        private static readonly object DATA_FILE_LOCK = new object();
        public string User { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Set only through NULL, so a true value marks the placeholder that lookups return when
        /// nothing matches.
        /// </summary>
        private bool m_NullKB = false;

        public bool Deployed { get; set; }

        [ScriptIgnore]
        public string Location { get; set; }

        [ScriptIgnore]
        public DateTime LastOpenDate { get; set; }

        private Jalnora.Udm.Layers.Common.KBConnectionInfo m_info;

        public string Icon { get; set; }

        private string m_virtualDir = String.Empty;

        public string VirtualDir
        {
            // Falls back to Name when no virtual directory was set; for example, an empty value
            // with Name "Sales" yields "Sales".
            get { if (!String.IsNullOrEmpty(m_virtualDir)) return m_virtualDir; return Name; }
            set { m_virtualDir = value; }
        }
        /// <summary>
        /// Each read builds a new placeholder, so two NULL results are different references;
        /// callers should test NullKb instead of comparing instances.
        /// </summary>
        internal static ClientKB NULL
        {
            get { return new ClientKB { m_NullKB = true }; }
        }

        [ScriptIgnore]
        public bool NullKb
        {
            get { return m_NullKB; }
        }

        private KB m_kb = null;
        [ScriptIgnore]
        public KB GxKB
        {
            get
            {
                // Built from Name and Location as they are at first access; later changes to
                // either property do not rebuild the cached KB.
                if (m_kb == null)
                {
                    // Only one per instance
                    m_kb = new KB(Name, Location);
                    m_kb.SetLocation(Location);
                }

                return m_kb;
            }
        }

        internal KBConnectionInfo Info
        {
            get
            {
                if (m_info == null)
                {
                    // A missing connection file yields a default KBConnectionInfo rather than
                    // null, and that result is cached as well.
                    if (File.Exists(Path.Combine(Location, "knowledgebase.connection")))
                    {
                        m_info = KBConnectionInfo.FromFile(Path.Combine(Location, "knowledgebase.connection"));
                    }
                    else
                        m_info = new KBConnectionInfo();
                }
                return m_info;
            }
            private set { m_info = value; }
        }

        public int CompareTo(ClientKB other)
        {
            // Orders by Location, ignoring case, with the invariant culture.
            return string.Compare(Location, other.Location, StringComparison.InvariantCultureIgnoreCase);
        }

        public static ClientKB Create(string user, string name, string description)
        {
            lock (KBCollection.SyncRoot)
            {
                ClientKB kb = new ClientKB
                {
                    User = user,
                    Name = name,
                    Description = description
                };
                // The database name joins a new GUID, the user and the KB name; backslashes become
                // underscores, so a user such as DOMAIN\alice appears as DOMAIN_alice.
                string dbName = string.Concat(Guid.NewGuid().ToString(), "-", user, "-", name);
                dbName = dbName.Replace('\\', '_');
                kb.Location = GetNewKBLocation(name);
                // VirtualDir takes the last folder segment of the chosen location, including any
                // numeric suffix; for example, C:\KBs\Sales-2 gives "Sales-2".
                kb.VirtualDir = kb.Location.Substring(kb.Location.LastIndexOf("\\") + 1);
                Directory.CreateDirectory(kb.Location);

                KBConnectionInfo info = new KBConnectionInfo();
                info.Directory = kb.Location;
                info.Location = kb.Location;
                info.IntegratedSecurity = WebIdeConfiguration.Instance.IntegratedSecurity;
                // A SQL user name and password are stored only when integrated security is off.
                if (!info.IntegratedSecurity)
                {
                    info.StorePassword = true;
                    info.UserId = WebIdeConfiguration.Instance.SQLUserName;
                    info.Password = WebIdeConfiguration.Instance.SQLPassword;
                }

                info.ServerInstance = WebIdeConfiguration.Instance.SQLServerInstance;
                info.DataFile = "kb-data.mdf";
                info.DBName = dbName;

                lock (DATA_FILE_LOCK)
                {
                    // The target folder was created just above from a name that did not exist, so
                    // the copy does not collide with an earlier data file.
                    File.Copy(WebIdeConfiguration.Instance.MDFBase, Path.Combine(info.Directory, info.DataFile));
                }

                info.SaveTo();
                try
                {
                    DataConnection.Attach(info);
                }
                catch (SqlException sqlex)
                {
                    // Error number 5120 is not reported; other SQL errors and any other exception
                    // are logged, and creation continues in every case.
                    if (sqlex.Number != 5120)
                        CommonServices.Output.AddErrorLine("Could not create kb");
                }
                catch
                {
                    CommonServices.Output.AddErrorLine("Could not create kb");
                }
                // Assigning Info directly means the getter never rereads the connection file for
                // this instance.
                kb.Info = info;

                // This first access to GxKB constructs the KB from the Name and Location set
                // above.
                kb.GxKB.InnerKB.Properties.Name = kb.Name;
                kb.GxKB.InnerKB.Properties.Save();
                InitializeClientKB(kb);

                return kb;
            }
        }

        /// <summary>
        /// Requires a KB that GxKB can open. It sets the generated language, data source, web root,
        /// the Android SDK and JDK paths and the data store credentials from WebIdeConfiguration,
        /// saves both models, then updates the master page.
        /// </summary>
        public static void InitializeClientKB(ClientKB kb)
        {
            KnowledgeBase kbInstance = kb.GxKB.InnerKB;
            KBModel model = kbInstance.DesignModel.KBVersion.GetEnvironment().TargetModel;
            model.SetPropertyValue("TargetPath", "Mobile");
            model.Name = "MobileApp";
            model.SetPropertyValue("idISBUSINESSCOMPONENT", true);

            model.SetPropertyValue("GeneratedLanguage", model.ConvertPropertyValueFromString<KMString>("GeneratedLanguage", "Ruby"));
            model.SetPropertyValue("DataSource", model.ConvertPropertyValueFromString<KMString>("DataSource", "MySQL"));

            GxModel gxModel = kbInstance.DesignModel.Environment.TargetModel.GetAs<GxModel>();
            CaldaTro.Common.Entities.GxEnvironment env = gxModel.Environment;
            env.Properties.SetPropertyValue("WebRoot", "http://" + WebIdeConfiguration.Instance.MobileDeployServerName + "/" + kb.VirtualDir + "/");
            GxEnvironment generator = null;
            foreach (GxEnvironment env1 in gxModel.Environments)
            {
                // Takes the first environment whose Generator equals 26; the SDK and JDK paths
                // below are set on that environment only.
                if (env1.Generator == 26)
                {
                    generator = env1;
                    break;
                }
            }
            generator.Properties.SetPropertyValue("ANDROID_SDK_DIR", WebIdeConfiguration.Instance.AndroidSDK);
            generator.Properties.SetPropertyValue("JDK_DIR", WebIdeConfiguration.Instance.JDKDirectory);

            GxModel model1 = model.GetAs<GxModel>();
            // The data store database name is "DB_" plus VirtualDir, for example "DB_Sales".
            model1.DataStore.Properties.SetPropertyValue("CS_DBNAME", "DB_" + kb.VirtualDir);
            model1.DataStore.Properties.SetPropertyValue("CS_SERVER", WebIdeConfiguration.Instance.DBServerName);
            model1.DataStore.Properties.SetPropertyValue("USER_ID", WebIdeConfiguration.Instance.DBUserName);
            model1.DataStore.Properties.SetPropertyValue("USER_PASSWORD", WebIdeConfiguration.Instance.DBPassword);

            kbInstance.DesignModel.Save();
            model.Save();

            // Set AppName in MasterPage
            try
            {
                // Replaces the $(APPNAME) placeholder with the KB name; any failure here is
                // swallowed, so the KB is still returned without the master page change.
                WebPanel wp = WebPanel.Get(kbInstance.DesignModel, new QualifiedName("AppMasterPage"));
                if (wp != null)
                {
                    wp.Events.Source = wp.Events.Source.Replace("$(APPNAME)", kb.Name);
                    wp.Save();
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Tries the plain name first, then appends -1, -2 and so on until a folder does not exist;
        /// if Sales and Sales-1 exist, the result is Sales-2.
        /// </summary>
        private static string GetNewKBLocation(string kbName)
        {
            string location = GetKBPath(WebIdeConfiguration.Instance.ClientKBLocation, kbName);
            if (!Directory.Exists(location))
                return location;

            for (int i = 0; ; i++)
            {
                location = GetKBPath(WebIdeConfiguration.Instance.ClientKBLocation, string.Format("{0}-{1}", kbName, i + 1));
                if (!Directory.Exists(location))
                {
                    return location;
                }
            }
        }

        /// <summary>
        /// Resolves the combined path and requires it to start with the base directory plus a
        /// trailing separator, so a name like "..\x" throws ArgumentException and "C:\KBs" does not
        /// match "C:\KBs2". An empty base directory counts as the current directory.
        /// </summary>
        private static string GetKBPath(string baseDir, string folderName)
        {
            string path = Path.Combine(baseDir, folderName);
            string root = Path.GetFullPath(string.IsNullOrEmpty(baseDir) ? "." : baseDir);
            root = root.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            if (!Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase))
                throw new ArgumentException("Invalid knowledge base name", "kbName");
            return path;
        }
    }
}
