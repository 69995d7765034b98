/*
 * Parameter objects for server-side operations. GXserverData holds the knowledge base alias, the
 * model, and the requesting client's instance and user. The derived classes add fields for commit,
 * update, commit retrieval and lock requests. LockInfo describes one held lock on an entity key
 * with its user, path, object name, type name and lock time. None of these types checks its
 * values.
 */
using System;
using Jalnora.Common;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers.Encryption;

namespace Jalnora.Architecture.Common.Services.TeamDevData.Server
{
    public class GXserverData
    {
        public string KBAlias { get; set; }
        public KBModel Model { get; set; }
        public Guid ClientInstance { get; set; }
        public string ClientUser { get; set; }
    }

    public class ServerCommitData : GXserverData
    {
        public string FilePath { get; set; }
        public string Comments { get; set; }
        public DateTime CommitDate { get; set; }
        public KBVersionRevision Revision { get; set; }
        public bool ReplaceLanguageTranlations { get; set; }
        public bool ForceCommit { get; set;}
    }

    public class ServerUpdateData : GXserverData
    {
        public DateTime UpdateSince { get; set; }
        /// <summary>
        /// IgnoreRevision is a DateTime, whereas ServerGetCommitData identifies its revision by
        /// both a timestamp and a GUID.
        /// </summary>
        public DateTime IgnoreRevision { get; set; }
        public bool AddKBProperties { get; set; }
        public bool AddEnvProperties { get; set; }
        public bool AddVerProperties { get; set; }
        public bool UpdateStatistics { get; set; }
        public bool ExportMetadataActions { get; set; }
        public bool IncludeReferencesDependencies { get; set; }
    }

    public class ServerGetCommitData : GXserverData
    {
        public string FilePath { get; set; }
        public DateTime RevisionTimestamp { get; set; }
        public Guid RevisionGuid { get; set; }
    }

    public class ServerLockData : GXserverData
    {
        public string FilePath { get; set; }
    }

    public class LockInfo
    {
        /// <summary>
        /// Arguments map one to one, with user stored as UserName and path as UserUNCPath; every
        /// property can still be set afterwards.
        /// </summary>
        public LockInfo(Udm.Framework.EntityKey key, string user, string path, string KBObjectName, string KBObjectTypeName, DateTime lockTime)
        {
            Key = key;
            UserName = user;
            UserUNCPath = path;
            this.KBObjectName = KBObjectName;
            this.KBObjectTypeName = KBObjectTypeName;
            LockTime = lockTime;
        }
        public string UserName { get; set; }
        public string UserUNCPath { get; set; }
        public string KBObjectName { get; set; }
        public string KBObjectTypeName { get; set; }
        public DateTime LockTime { get; set; }
        public Udm.Framework.EntityKey Key { get; set; }        
    }
}
