/*
 * Wraps one version control revision of a knowledge base model, exposing its timestamp, user,
 * comment, id, name and operation. IsCommit, IsLock, IsUnlock and IsStealLock each compare the
 * revision's operation Guid with one fixed server operation id. Entries builds one GxRevisionEntry
 * per recorded action on first read and keeps that list. Later reads return the same list, which
 * lets callers such as the filtered lookup in GxRevisionCollection replace its contents in place.
 */
using System;
using System.Collections.Generic;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Udm.Framework;


namespace CaldaTro.WebIdeProxy.Objects
{
    public class GxRevision
    {

        /// <summary>
        /// Stays null until Entries is first read, then holds the cached list.
        /// </summary>
        private List<GxRevisionEntry> m_entries;
        private KBVersionRevision m_revision;

        internal GxRevision(KBVersionRevision revision)
        {
            m_revision = revision;
        }
        /// <summary>
        /// Leaves the revision unset, so every member that reads m_revision fails on an instance
        /// built this way.
        /// </summary>
        public GxRevision()
        {
        }
        internal KBVersionRevision InnerRevision
        {
            get { return m_revision;}
        }
        public DateTime Timestamp
        {
            get { return m_revision.Timestamp; }
        }

        public string UserName
        {
            // Gives an empty string when the revision has no user, rather than throwing.
            get { return m_revision.RevisionUser == null ? string.Empty : m_revision.RevisionUser.Name; }
        }
        public string Comment
        {
            get { return m_revision.Comment; }
        }
        public int Id
        {
            get { return m_revision.Id; }
        }
        public string Name
        {
            get { return m_revision.Name; }
        }
        public string OperationName
        {
            get
            {
                return m_revision.OperationName;
            }

        }

        public string OperationDescription
        {
            get
            {
                return m_revision.OperationDescription ;
            }

        }

        /// <summary>
        /// True only when the operation Guid equals the commit operation id. The three properties
        /// below work the same way with other ids.
        /// </summary>
        public bool IsCommit
        {
            get {
                return m_revision.Operation == global::NormeTra.Common.ServerOperations.CommitOperation;
            }
        }
        public bool IsLock
        {
            get
            {
                return m_revision.Operation == global::NormeTra.Common.ServerOperations.LockOperation;
            }
        }
        public bool IsUnlock
        {
            get
            {
                return m_revision.Operation == global::NormeTra.Common.ServerOperations.UnlockOperation;
            }
        }

        public bool IsStealLock
        {
            get
            {
                return m_revision.Operation == global::NormeTra.Common.ServerOperations.StealLockOperation;
            }
        }

        /// <summary>
        /// The list is built once and returned by reference, so anything a caller adds or removes
        /// shows up in every later read.
        /// </summary>
        public List<GxRevisionEntry> Entries
        {
            get {
                if (m_entries == null)
                    LoadEntries();
                return m_entries; 
            }
        }

        /// <summary>
        /// Each entry shares the same revision object, which it uses for operation descriptions and
        /// model names.
        /// </summary>
        private void LoadEntries()
        {
            m_entries = new List<GxRevisionEntry>();
            foreach (EntityHistory entityHistory in m_revision.Actions) {
                m_entries.Add(new GxRevisionEntry(entityHistory, m_revision));
            }
        }
    }
}
