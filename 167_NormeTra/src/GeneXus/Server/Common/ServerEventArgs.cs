/*
 * Defines the argument types raised for server-side knowledge base events: commit, KB creation,
 * publishing, connection info and update. All but ServerKBInfoEventArgs derive from an abstract
 * base that hands a KnowledgeBase to KBEventArgs. The commit and update arguments take a KBModel
 * and pass its KB up, so the model must not be null. ServerKBInfoEventArgs derives straight from
 * EventArgs and carries only a connection info object. Model, path, comments and update date are
 * fixed by the constructors; Instance, CommitDate, Revision and User stay writable after
 * construction.
 */
using System;
using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Fabrics.Services;

namespace GeneXus.Server.Common
{
    /// <summary>
    /// Abstract, so only the concrete argument types below are raised, and each must supply the
    /// KnowledgeBase that KBEventArgs stores.
    /// </summary>
    public abstract class ServerEventArgs : KBEventArgs
    {
        protected ServerEventArgs(KnowledgeBase kb)
            : base(kb)
        {
        }
    }


    

    public class ServerCommitArgs : ServerEventArgs
    {
        private KBModel m_model;
        private string m_filePath;
        private string m_comments;
        private DateTime m_date;
        /// <summary>
        /// CommitDate, Revision and User are not set by the constructor, so they stay at
        /// DateTime.MinValue and null until a caller assigns them.
        /// </summary>
        private KBVersionRevision m_revision;
        private KBUser m_user;

        public Guid Instance { get; set; }

        public KBModel Model
        {
            get { return m_model; }
            private set { m_model = value; }
        }

        public string FilePath
        {
            get { return m_filePath; }
            private set { m_filePath = value; }
        }

        public string Comments
        {
            get { return m_comments; }
            private set { m_comments = value; }
        }

        public DateTime CommitDate
        {
            get { return m_date; }
            set { m_date = value; }
        }
        public KBVersionRevision Revision
        {
            get { return m_revision; }
            set { m_revision = value; }
        }
        public KBUser User
        {
            get { return m_user; }
            set { m_user = value; }
        }

        /// <summary>
        /// model.KB is read in the base call before the body runs, so a null model throws
        /// NullReferenceException before any field is set.
        /// </summary>
        public ServerCommitArgs(KBModel model, string filePath, string comments, Guid instance) : base(model.KB)
        {
            m_model = model;
            m_filePath = filePath;
            m_comments = comments;
            this.Instance = instance;
        }
    }

    public class ServerCreateKBArgs : ServerEventArgs
    {
        /// <summary>
        /// Defaults to false; the constructor leaves it unset.
        /// </summary>
        public bool FullKB
        {
            get;
            set;
        }
        public ServerCreateKBArgs(KnowledgeBase kb)
            : base(kb)
        {
        }
    }

    public class ServerPublishKBEventArgs : ServerEventArgs
    {
        public ServerPublishKBEventArgs(KnowledgeBase kb)
            : base(kb)
        {
        }
    }

    public class ServerKBInfoEventArgs : EventArgs
    {
        /// <summary>
        /// Set only in the constructor and exposed read-only, so the info cannot be swapped after
        /// the event is raised.
        /// </summary>
        private Jalnora.Udm.Layers.Common.KBConnectionInfo m_info;

        public Jalnora.Udm.Layers.Common.KBConnectionInfo KBInfo
        {
            get { return m_info; }
        }

        public ServerKBInfoEventArgs(Jalnora.Udm.Layers.Common.KBConnectionInfo info)
        {
            m_info = info;
        }
    }

    
    public class ServerUpdateArgs : ServerEventArgs
    {
        public KBModel Model
        {
            get;
            private set;
        }

        public Guid Instance
        {
            get;
            set;
        }

        public DateTime UpdateSince
        {
            get;
            private set;
        }

        /// <summary>
        /// Also dereferences model.KB in the base call; the date is fixed here, while Instance can
        /// still be reassigned afterwards.
        /// </summary>
        public ServerUpdateArgs(KBModel model, DateTime date, Guid clientInstance)
            : base(model.KB)
        {
            this.Model = model;
            this.UpdateSince = date;
            this.Instance = clientInstance;
        }

    }

}
