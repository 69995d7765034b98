/*
 * Parameter objects for client-side team development operations: publish, receive, partial
 * receive, commit-file retrieval, send and server-object requests, plus a serializable record of
 * an update to ignore. TeamDevelopmentData is the shared base. Each instance gets a new Instance
 * GUID, and assigning Model reads the server URL and remote knowledge base name from the model's
 * KB properties. ReceiveChangesData hides Model so that it also copies the model's last update
 * date, while CreateKBFromServerData takes its connection details from KBInfo. The other
 * properties are plain storage with no checks.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Helpers.Streams;
using Jalnora.Udm.Layers.Common;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers.Encryption;
using Jalnora.Common.Properties;

namespace Jalnora.Architecture.Common.Services.TeamDevData.Client
{
    public class TeamDevelopmentData
    {
        private KBModel m_Model;

        public TeamDevelopmentData()
        {
            // A new GUID for each object, so two data objects share an Instance only if a caller
            // sets it explicitly.
            Instance = Guid.NewGuid();
        }

        public TeamDevelopmentData(KBModel model) : this()
        {
            // Goes through the Model setter rather than the field, so Url and KnowledgeBase are
            // filled during construction.
            Model = model;
        }
        public bool KeepTryingOnTimeout { get; set; }
        public string Url { get; set; }
        public string User { get; set; }
        public string Password { get; set; }
        public Guid Instance { get; set; }
        public string KnowledgeBase { get; set; }
        public bool Cancel { get; set; }
        public KBModel Model
        { 
            get
            {
                return m_Model;
            }
            set
            {
                m_Model = value;
                // Dereferences the model immediately, so assigning null throws
                // NullReferenceException, and any Url or KnowledgeBase set earlier is overwritten.
                Url = m_Model.KB.Properties.GetPropertyValueString("ServerURI");
                KnowledgeBase = m_Model.KB.Properties.GetPropertyValueString("RemoteKB");
            }
        }
    }

    public class CreateKBFromServerData : TeamDevelopmentData
    {
        private KBConnectionInfo m_info;

        #region Public Properties
        public KBConnectionInfo KBInfo
        {
            set
            {
                // Overwrites Url, User and Password from the connection's server data, so values
                // set before KBInfo are lost. With a null value or null server data, m_info is
                // already stored when the exception is thrown.
                m_info = value;
                Url = value.GXserverData.Url;
                User = value.GXserverData.Username;
                Password = value.GXserverData.Password;
            }
            get
            {
                return m_info;
            }
        }

        public StreamHelper.CopyProgressObserver Observer { get; set; }
        #endregion

    }

    public class PublishKBData : TeamDevelopmentData
    {
        #region Public Properties
        public string Alias { get; set; }
        public List<int> Versions { get; set; }
        public List<int> TraceToRoot { get; set; }
        public bool FullKB { get; set; }
        public bool WWLocks { get; set; }
        public int TrunkKBVersion { get; set; }
        #endregion
    }


    public class ReceiveChangesData : TeamDevelopmentData
    {
        private bool m_includeReferencesDependencies;

        #region Public properties
        public bool KBProps { get; set; }

        public string FilePath { get; set; }

        public DateTime LastUpdateDate { get; set; }

        public bool IncludeReferencesDependencies { get { return m_includeReferencesDependencies; } set { m_includeReferencesDependencies = value; } }
        #endregion

        /// <summary>
        /// The new modifier hides the base property rather than overriding it: code that holds the
        /// object as TeamDevelopmentData calls only the base setter, and LastUpdateDate is then not
        /// copied.
        /// </summary>
        public new KBModel Model
        {
            get { return base.Model; }
            set
            {
                // The base setter runs first so that the URL and KB name are set before the date
                // is copied.
                base.Model = value;
                LastUpdateDate = value.LastUpdateDate;
            }
        }
    }
    
    public class PartialReceiveChangesData : ReceiveChangesData
    {
        public List<KBObject> LocalObjects { get; set; }

        /// <summary>
        /// KBProps is set to false here on construction; callers must set it after creating the
        /// object to change it.
        /// </summary>
        public PartialReceiveChangesData() : base() { KBProps = false; }
    }

    public class GetCommitFileData : TeamDevelopmentData
    {
        #region Public Properties
        public string FilePath { get; set; }
        public int VersionId { get; set; }
        public string VersionName { get; set; }
        public DateTime TimeStamp { get; set; }
        public bool zipAsXpz { get; set; }
        #endregion

    }

    public class SendChangesData : TeamDevelopmentData
    {
        #region Public Properties

        public ExportOptions Options { get; set; }
        public DateTime MinUnselectedTimestamp { get; set; }
        public string Comments { get; set; }
        public List<KBObjectHistory> ObjectList { get; set; }
        public string ExportFile { get; set; }
        public List<int> RemoteVersionsToRemind { get; set; }

        #endregion
    }

    public class ServerObjectData : TeamDevelopmentData
    {
        #region Public Properties

        public KBObject Reference { get; set; }
        
        #endregion

        #region Public Functions

        /// <summary>
        /// Goes through the base constructor that assigns Model, so Url and KnowledgeBase come from
        /// the model, and the model must not be null.
        /// </summary>
        public ServerObjectData(KBModel model, KBObject obj) : base(model)
        {
            Reference = obj;
        }

        #endregion
    }

    /// <summary>
    /// XmlSerializer writes the public fields marked XmlAttribute as attributes and skips the
    /// get-only properties below. The parameterless constructor is the one XmlSerializer needs to
    /// rebuild the object.
    /// </summary>
    [Serializable()]
    public class TeamDevIgnoreUpdateData
    {

        [System.Xml.Serialization.XmlAttribute]
        public Guid m_guid;
        [System.Xml.Serialization.XmlAttribute]
        public string m_name;
        [System.Xml.Serialization.XmlAttribute]
        public DateTime m_versionDate;
        [System.Xml.Serialization.XmlAttribute]
        public Guid m_objectType;

        public TeamDevIgnoreUpdateData()
        {
        }

        public TeamDevIgnoreUpdateData(Guid guid, string name, DateTime versionDate, Guid type)
        {
            m_guid = guid;
            m_name = name;
            m_versionDate = versionDate;
            m_objectType = type;
        }

        public Guid Guid { get { return m_guid; } }
        public Guid ObjectType { get { return m_objectType; } }
        public DateTime VersionDate { get { return m_versionDate; } }
        public string Name { get { return m_name; } }
    };
}
