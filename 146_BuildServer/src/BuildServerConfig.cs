/*
 * Holds the build server's settings as one process-wide instance, read lazily from an XML file
 * beside the running assembly and written back by SaveConfig. Instance loads on first use. If the
 * file is missing, or reading it throws IOException, a blank instance is used, and its empty
 * working directory makes MissingConfig true. XmlSerializer round-trips only the public read/write
 * properties, so MissingConfig and Instance are not stored.
 */
using System.IO;
using System.Reflection;
using System.Xml.Serialization;

namespace BuildServer
{
    [System.Serializable]
    public class BuildServerConfig
    {
        private static string RootFolder
        {
            get
            {
                return new FileInfo(Assembly.GetExecutingAssembly().Location).DirectoryName;
            }
        }
        /// <summary>
        /// Resolved once, from the folder holding the executing assembly rather than the current
        /// directory.
        /// </summary>
        static string CONFIG_FILE = Path.Combine(RootFolder, "BuildServerConfiguration.xml");
        
        static BuildServerConfig m_instance = null;
        [XmlIgnore]
        public static BuildServerConfig Instance
        {
            get
            {
                if (m_instance == null)
                {
                    LoadConfig();
                }
                return m_instance;
            }
        }

        /// <summary>
        /// Only the working directory decides this; an empty server id or DB address still counts
        /// as configured.
        /// </summary>
        public bool MissingConfig
        {
            get
            {
                if (string.IsNullOrEmpty(m_workDir))
                {
                    return true;
                }
                return false;
            }
        }

        string m_workDir = string.Empty;
        string m_buildServerId = string.Empty;


        public string ServerId
        {
            get
            {
                return m_buildServerId;
            }
            set
            {
                m_buildServerId = value;
            }
        }
        /// <summary>
        /// The getter always ends in a backslash: "C:\Build" reads as "C:\Build\", and an empty
        /// value reads as "\", which Program uses to spot an unset folder. XmlSerializer saves the
        /// getter's value, so the trailing backslash is what gets stored.
        /// </summary>
        public string WorkingDirectory
        {
            get
            {
                if (!m_workDir.EndsWith(@"\"))
                {
                    return m_workDir + @"\";
                }
                return m_workDir;
            }
            set
            {
                m_workDir = value;
            }
        }
        public bool ForceCredentials
        {
            get;
            set;
        }
        public string DBUser
        {
            get;
            set;
        }
        public string DBPassword
        {
            get;
            set;
        }
        public string DBServerAddress
        {
            get;
            set;
        }

        public string MSBuildPath
        {
            get;
            set;
        }

        /// <summary>
        /// File.Create truncates any existing file; IOException is swallowed, so a failed save
        /// shows no message.
        /// </summary>
        public void SaveConfig()
        {
            try
            {
                using (FileStream fs = File.Create(CONFIG_FILE))
                {
                    XmlSerializer xs = new XmlSerializer(typeof(BuildServerConfig));
                    xs.Serialize(fs, this);
                }
            }
            catch (IOException)
            { 
            }
        }

        static void LoadConfig()
        {                                
            if (File.Exists(CONFIG_FILE))
            {
                try
                {
                    using (FileStream fs = File.OpenRead(CONFIG_FILE))
                    {
                        XmlSerializer xs = new XmlSerializer(typeof(BuildServerConfig));
                        m_instance = xs.Deserialize(fs) as BuildServerConfig;
                    }
                }
                catch (IOException)
                {
                    m_instance = new BuildServerConfig();
                }
            }
            else
            {
                m_instance = new BuildServerConfig();
            }
        }
    }
}
