/*
 * Wraps one knowledge base, known by a name and a folder location, and exposes its properties,
 * users, versions, collaboration settings, locks and database details. Almost every member reaches
 * the underlying knowledge base through InnerKB, which asks the shared KBManager on each access
 * instead of keeping a reference. The only cached state is the wrapped property set, and
 * SetLocation discards it when it updates the location and name. Delete removes the knowledge base
 * by running SqlCmd.exe twice, first to force single-user mode and then to drop the database, and
 * finally deletes the folder.
 */
using System;
using System.Collections.Generic;

using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.WebIdeProxy.Architecture;
using CaldaTro.WebIdeProxy.ClientKBs;
using CaldaTro.WebIdeProxy.GxProperties;
using CaldaTro.WebIdeProxy.Helpers;
using CaldaTro.WebIdeProxy.Output;

namespace CaldaTro.WebIdeProxy
{
    public class KB
    {
        /// <summary>
        /// Holds the message of the last exception caught by SetLocation and stays empty until one
        /// occurs.
        /// </summary>
        string m_lastError = String.Empty;
        string m_location = String.Empty;
        string m_name = String.Empty;
        /// <summary>
        /// Built lazily over InnerKB.Properties. SetLocation resets it to null, so the next read
        /// wraps the properties of the newly located knowledge base.
        /// </summary>
        GxPropertiesObject m_properties;
        /// <summary>
        /// Assigned only through the internal ClientKB setter; IsClientKB is just a null check on
        /// this field.
        /// </summary>
        ClientKB m_clientKB;

        internal KB(string name, string location)
            : this()
        {
            m_name = name;
            m_location = location;
        }

        public KB()
        {
            // The output service is started only when the business layer is already running. The
            // internal constructor chains here, so KB objects built by the catalog make the same
            // check.
            if (ProtectionHelper.IsBLStarted)
            {
                OutputServiceStarter.Start();
            }
        }

        public bool IsClientKB
        {
            get { return m_clientKB != null; }

        }

        public ClientKB ClientKB
        {
            get { return m_clientKB; }
            internal set { m_clientKB = value; }
        }

        public GxPropertiesObject Properties
        {
            get { return m_properties ?? (m_properties = new GxPropertiesObject((PropertiesObject)InnerKB.Properties)); }
        }

        public bool SaveProperties()
        {
            // Saves InnerKB.Properties directly rather than the cached wrapper, and returns
            // whatever SaveManager reports.
            return SaveManager.Save(InnerKB.Properties);
        }

        public string Name
        {
            get { return m_name; }
        }

        public List<string> KBUsers
        {
            get
            {
                // A new list is built on every read. Each user entity is loaded into a KBUser and
                // its name collected, so a knowledge base with no user entities gives an empty
                // list.
                List<string> l = new List<string>();
                KBUser user;
                foreach (Jalnora.Udm.Framework.Entity entity in InnerKB.GetEntitiesByType(Jalnora.Udm.Framework.EntityType.BuiltInType.User))
                {
                    user = new KBUser(InnerKB, entity.Name);
                    Jalnora.Udm.Framework.Entity.LoadFrom<KBUser>(user, entity);
                    l.Add(((Jalnora.Udm.Framework.Entity)user).Name);
                }
                return l;
            }
        }

        public string Location
        {
            get { return m_location; }
        }


        public bool SetLocation(string location)
        {
            try
            {
                // A null location is rejected before any state changes; an empty string is passed
                // on to KBManager.
                if (location == null)
                {
                    return false;
                }

                m_location = location;
                m_properties = null;

                // Location and the property cache are updated before this call. If KBManager
                // throws, they keep the new value, the name keeps the old one, the message is
                // stored and false is returned.
                m_name = KBManager.Instance.SetLocation(this, location);

                return true;
            }
            catch (Exception e)
            {
                ExceptionManager.LogException(e);
                m_lastError = e.Message;
                return false;
            }
        }

        public KnowledgeBase InnerKB
        {
            // Not cached: each access asks KBManager for the knowledge base tied to this object.
            get { return KBManager.Instance.GetInnerKB(this); }
        }

        public bool IsProtectedVersion()
        {
            bool found = false;
            // Stops at the first protected version, but AllVersions has already wrapped every
            // version before the loop starts.
            foreach (GxKbVersion version in AllVersions)
            {
                if (version.ProtectedVersion)
                {
                    found = true;
                    break;
                }
            }
            return found;
        }

        public string LastErrorMessage
        {
            get { return m_lastError; }
        }

        public GxKbVersion Trunk
        {
            get
            {
                KBVersion version = KBVersion.GetTrunk(InnerKB);
                return new GxKbVersion(version);
            }
        }

        public GxKbVersion GetVersion(int versionId)
        {
            KBVersion kbVersion = KBVersion.Get(InnerKB, versionId);

            // An unknown versionId falls back to the trunk instead of returning null.
            if (kbVersion != null)
            {
                return new GxKbVersion(kbVersion);
            }

            return Trunk;
        }

        public List<GxKbVersion> AllVersions
        {
            get
            {
                // A fresh list of wrappers is built on each read, in the order KBVersion.GetAll
                // returns.
                return KBVersion.GetAll(InnerKB, true).Select(v => new GxKbVersion(v)).ToList();
            }
        }

        public DateTime LastCommitDate
        {
            // Looked up by the stored name, so after SetLocation it uses the name KBManager
            // returned.
            get { return KBManager.Instance.GetLatestCommitDate(m_name); }
        }

        public bool SetCollaborationModel(string collaborationModel)
        {
            try
            {
                // The string must be a TeamCollaborationModel member name (case-sensitive) or a
                // numeric value. A parse error, or any exception from the server call, is
                // swallowed and reported as false.
                BLServices.GXserver.SetCollaborationModel(InnerKB, (TeamCollaborationModel)Enum.Parse(typeof(TeamCollaborationModel), collaborationModel));
                return true;
            }
            catch
            {
                return false;
            }
        }

        public string GetCollaborationModel()
        {
            return BLServices.GXserver.GetCollaborationModel(InnerKB).ToString();
        }

        /// <summary>
        /// get locks information in the specified model.
        /// </summary>
        public List<GxLocksInfo> GetLockStatusInformation(GxKBModel model)
        {
            List<GxLocksInfo> gxlocks = new List<GxLocksInfo>();
            var locks = BLServices.GXserver.GetLockStatusInformation(model.InnerModel);
            foreach (Jalnora.Architecture.Common.Services.TeamDevData.Server.LockInfo lockInfo in locks)
            {
                string objectName = lockInfo.KBObjectName;
                // Keeps the text between the first apostrophe and the last character. For
                // "Transaction 'Customer'" the apostrophe is at index 12, so Substring(13, 22 -
                // 14) gives Customer. With no apostrophe i is -1 and only the last character is
                // dropped. The server's LockInfo is changed in place before it is wrapped.
                int i = objectName.IndexOf('\'');
                objectName = objectName.Substring(i + 1, objectName.Length - (i + 2));
                lockInfo.KBObjectName = objectName;
                gxlocks.Add(new GxLocksInfo(lockInfo));
            }

            return gxlocks;
        }

        public void Unlock(GxKBModel model, List<GxEntityKey> key, string user)
        {
            // Converts the wrapper keys to the inner entity keys the server call takes, keeping
            // their order.
            var keys = key.Select(e => e.InnerEntityKey).ToList();
            BLServices.GXserver.Unlock(model.InnerModel, keys, user);
        }

        public void Delete()
        {
            // Quotes and spaces are stripped from the server instance so it forms one unquoted -S
            // argument; a null instance becomes empty.
            string server = (InnerKB.ConnectionInfo.ServerInstance ?? string.Empty).Replace("\"", string.Empty).Replace(" ", string.Empty);
            string database = EscapeIdentifier(InnerKB.ConnectionInfo.DBName);

            // Single-user mode with immediate rollback disconnects other sessions so the drop can
            // proceed, and -E uses the current Windows identity. Only the drop command passes -b,
            // which makes SqlCmd report a failed query through its exit code. ExecuteSQLCmd then
            // throws, and the folder is not deleted.
            string parameters = "-S " + server + " -E -Q \"ALTER DATABASE [" + database + "] SET SINGLE_USER WITH ROLLBACK IMMEDIATE\"";
            ExecuteSQLCmd(parameters);
            parameters = "-S " + server + " -E -b -Q \"Drop database [" + database + "]\"";
            ExecuteSQLCmd(parameters);

            // Errors while deleting the folder are ignored, so the method can return normally with
            // files still on disk.
            try
            {
                Directory.Delete(Location, true);
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Prepares the database name for the bracketed identifier inside a double-quoted
        /// command-line argument. Each ] is first doubled for SQL Server. A run of backslashes
        /// directly before a quote is doubled, plus one more to escape the quote; other backslashes
        /// are kept as they are. For example a\"b becomes a\\\"b (three backslashes), x]y becomes
        /// x]]y, and null gives an empty string.
        /// </summary>
        private static string EscapeIdentifier(string name)
        {
            StringBuilder escaped = new StringBuilder();
            int backslashes = 0;
            foreach (char c in (name ?? string.Empty).Replace("]", "]]"))
            {
                if (c == '\\')
                {
                    backslashes++;
                    continue;
                }
                escaped.Append('\\', c == '"' ? backslashes * 2 + 1 : backslashes);
                escaped.Append(c);
                backslashes = 0;
            }
            // Backslashes at the end of the name are appended unchanged; in the built command they
            // are followed by ], not by a quote.
            escaped.Append('\\', backslashes);
            return escaped.ToString();
        }

        public void CopyModel(GxKBModel fromModel, GxKBModel toModel)
        {
            InnerKB.CopyModel(fromModel.InnerModel, toModel.InnerModel);
        }

        public void GenerateModelIni()
        {
            ModelIniGen gen = new ModelIniGen();
            gen.Generate(InnerKB);
        }

        /// <summary>
        /// Runs SqlCmd.exe hidden and without the shell. Standard output is read to the end before
        /// WaitForExit, so a full output pipe cannot stall the child process. Any nonzero exit code
        /// is turned into an InvalidOperationException.
        /// </summary>
        private void ExecuteSQLCmd(string parameters)
        {
            using (Process process = new Process())
            {
                process.StartInfo.FileName = "SqlCmd.exe";
                process.StartInfo.Arguments = parameters;
                process.StartInfo.CreateNoWindow = true;
                process.StartInfo.UseShellExecute = false;
                process.StartInfo.RedirectStandardOutput = true;
                process.StartInfo.RedirectStandardError = true;
                process.Start();
                process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                if (process.ExitCode != 0)
                {
                    throw new InvalidOperationException("SqlCmd.exe exited with code " + process.ExitCode);
                }
            }
        }

        public string Collation
        {
            get
            {
                // Reads the connection file from the knowledge base folder on every access and
                // asks DataConnection for the database collation; nothing is cached.
                var ci = Jalnora.Udm.Layers.Common.KBConnectionInfo.FromFile(Path.Combine(InnerKB.Location, "knowledgebase.connection"));
                string collation = Jalnora.Udm.Framework.SQL.DataConnection.GetDatabaseCollation(ci);
                return collation;
            }
        }
    }
}
