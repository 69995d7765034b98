/*
 * Server-side contract for team development that an IGxService implementation provides. It covers
 * commits, update and commit files, revision change listings, object locking, the collaboration
 * model of each KB, and commit reminders.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Services.TeamDevData.Server;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;


namespace Jalnora.Architecture.Common.Services
{
	public interface IGXserverService : IGxService
	{
		event EventHandler<KBObjectStatusArgs> OnCommittedObject;

		/// <summary>
		/// Failure is reported through the false result, and the reason is returned in errorMsg.
		/// </summary>
		bool Commit(ServerCommitData data, out string errorMsg);
		string GetUpdateFile(ServerUpdateData data);
		string GetPartialUpdateFile(ServerUpdateData data, string incomingPath);
		void GetCommitFile(ServerGetCommitData data);
		string GetRevisionChanges(List<KBVersionRevision> revision, DateTime previousTimestamp, bool IncludeReferencesDependencies);
		string GetRevisionChanges(List<KBVersionRevision> revision, DateTime previousTimestamp, Guid objectGuid, bool justAfterXML, bool IncludeReferencesDependencies);

		/// <summary>
		/// Lock, StealLock and Resynchronize take and return ServerLockData, so the caller reads
		/// the outcome from the returned instance.
		/// </summary>
		ServerLockData Lock(ServerLockData data);
		bool Unlock(ServerLockData data);
		ServerLockData StealLock(ServerLockData data);
		/// <summary>
		/// Besides the result, the lock owner and unc come back through out parameters.
		/// </summary>
		bool IsLockedByUser(KBModel model, Entity obj, KBUser user, Guid clientKBGuid, out string owner, out string unc);
		bool LockByUser(KBModel model, KBObject obj, KBUser user, Guid clientKBGuid, string unc);
		void Unlock(KBModel model, List<EntityKey> key, string user);
		void Unlock(KBModel model, EntityKey key);

		ServerLockData Resynchronize(ServerLockData data);

		void SetCollaborationModel(KnowledgeBase kb, TeamCollaborationModel collaborationModel);
		TeamCollaborationModel GetCollaborationModel(KnowledgeBase kb);
		IEnumerable<LockInfo> GetLockStatusInformation(KBModel model);

		void RegisterCommitVersionReminder(KBModel model, KBVersionRevision revisionId, KBVersion versionId);
		void RemoveBringChangesMark(KBModel model, Guid revisionGuid);
		IEnumerable<KeyValuePair<IKBVersion, KBVersionRevision>> GetCommitReminders(KBModel model);
	}
}
