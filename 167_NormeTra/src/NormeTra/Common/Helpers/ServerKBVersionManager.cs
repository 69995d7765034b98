using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Jalnora.Architecture.Common.Services;
using System.IO;
using System.Xml;
using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.BL.Framework.Services;
using Microsoft.Practices.CompositeUI.EventBroker;
using Jalnora.Architecture.BL.Release.Services;
using Jalnora.Common.Generics;
using Jalnora.Architecture.Common.Engines;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Collections;
using Jalnora.Common.Helpers.IO;
using Jalnora.Architecture.Common.Helpers.IO;
using Jalnora.Architecture.Common.Helpers.Object;
using Jalnora.Architecture.BL.Framework.Packages;
using System.Transactions;
using Jalnora.Fabrics.Services;

namespace NormeTra.Common.Helpers
{
    /// <summary>
    /// Used to know which KBVersion instances are open in the current execution.
    /// </summary>
    public class ServerKBVersionManager
    {
        /// <summary>
        /// Guards lazy creation of the single shared instance.
        /// </summary>
        private static object m_InstanceLock = new object();
        private static ServerKBVersionManager m_Instance;
        /// <summary>
        /// Ids of versions already announced; each id triggers the opened event at most once per
        /// process.
        /// </summary>
        private HashSet<int> m_OpenedVersions;

        private ServerKBVersionManager()
        {
            m_OpenedVersions = new HashSet<int>();
        }

        [KBEventPublication("event://KnowledgeBase/AfterVersionOpened")]
        public event EventHandler<KBVersionEventArgs> OnAfterVersionOpened;

        public static ServerKBVersionManager Instance
        {
            get
            {
                lock (m_InstanceLock)
                {
                    if (m_Instance == null)
                    {
                        m_Instance = new ServerKBVersionManager();
                    }
                    return m_Instance;
                }
            }
        }

        /// <summary>
        /// Gets a KBVersion from the specified KnowledgeBase.
        /// </summary>
        /// <param name="kb">The source KnowledgeBase</param>
        /// <param name="versionId">The version identifier</param>
        public KBVersion Get(KnowledgeBase kb, int versionId)
        {
            // A version id of 0 means the trunk version.
            KBVersion version = versionId == 0 ? KBVersion.GetTrunk(kb) : KBVersion.Get(kb, versionId);
            MarkAsOpened(version);
            return version;
        }

        /// <summary>
        /// Gets a KBVersion from the specified KnowledgeBase.
        /// </summary>
        /// <param name="kb">The source KnowledgeBase</param>
        /// <param name="versionName">The name of the version</param>
        public KBVersion Get(KnowledgeBase kb, string versionName)
        {
            // A null or empty name means the trunk version.
            KBVersion version = string.IsNullOrEmpty(versionName) ? KBVersion.GetTrunk(kb) : KBVersion.Get(kb, versionName);
            MarkAsOpened(version);
            return version;
        }

        /// <summary>
        /// Raises the opened event only the first time a version id is seen, inside a scoped event
        /// participation that is released even if a handler throws. The id is recorded after the
        /// event, so if a handler throws the id is not added and the event fires again on the next
        /// Get. The set is read and changed while holding a lock on it.
        /// </summary>
        private void MarkAsOpened(KBVersion version)
        {
            lock (m_OpenedVersions)
            if (!m_OpenedVersions.Contains(version.Id))
            {
                IParticipation participation = version.KB.Events.ScopedParticipation(this);
                try
                {
                    if (this.OnAfterVersionOpened != null)
                    {
                        this.OnAfterVersionOpened(this, new KBVersionEventArgs(version));
                    }
                }
                finally
                {
                    if (participation != null)
                    {
                        participation.Dispose();
                    }
                }
                m_OpenedVersions.Add(version.Id);
            }
        }
    }

    public static class CommitHelper
    {

        /// <summary>
        /// A comment is valid when it can be written as XML element text; any exception from the
        /// writer, such as one for characters XML does not allow, makes it invalid.
        /// </summary>
        public static bool IsCommitCommentValid(string comment)
        {
            try
            {

                StringBuilder sb = new StringBuilder();
                using (TextWriter writer = new StringWriter(sb))
                {
                    XmlWriterSettings setting = new XmlWriterSettings() { OmitXmlDeclaration = true };
                    using (XmlWriter xmlWriter = XmlWriter.Create(writer, setting))
                    {
                        xmlWriter.WriteElementString("Name", "", comment);
                    }
                }
                return true;
            }
            catch
            { return false; }
        }
    }
}
