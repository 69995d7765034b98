using System;
using System.Collections.Generic;
using System.IO;
using Jalnora.Udm.Framework;
using Jalnora.Common.Diagnostics;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.Common.Services.TeamDev;
using Jalnora.Architecture.Common.Services.TeamDevData.Client;
using System.Drawing;
using System.Xml.XPath;
using System.Xml.Xsl;

namespace Jalnora.Architecture.Common.Services
{
	/// <summary>
	/// StartSection and EndSection each come with and without a section id. Only StartSection takes
	/// reuseSection, and only EndSection takes a success flag.
	/// </summary>
	public interface IOutputTarget
	{
		void StartSection(string sectionName);
		void StartSection(string sectionId, string sectionName);
		void StartSection(string sectionName, bool reuseSection);
		void StartSection(string sectionId, string sectionName, bool reuseSection);
		void EndSection(string sectionName, bool success);
		void EndSection(string sectionId, string sectionName, bool success);
		void Clear();
		void Add(Jalnora.Common.Diagnostics.OutputError value);
		void AddText(string value);
		void AddLine(string value);
		void AddWarningLine(string value);
		void AddErrorLine(string value);
		void AddAll(Jalnora.Common.Diagnostics.IOutputMessages output, bool textOnly);
		void Show();
	}

	/// <summary>
	/// Each member repeats an IOutputTarget member with a leading section name. The base forms
	/// without a section name remain available through inheritance.
	/// </summary>
	public interface IOutputTargetEx : IOutputTarget
	{
		void Add(string sectionName, Jalnora.Common.Diagnostics.OutputError value);
		void AddText(string sectionName, string value);
		void AddLine(string sectionName, string value);
		void AddWarningLine(string sectionName, string value);
		void AddErrorLine(string sectionName, string value);
		void AddAll(string sectionName, Jalnora.Common.Diagnostics.IOutputMessages output, bool textOnly);
	}
}

namespace Jalnora.Architecture.Common.Services
{
	/// <summary>
	/// This interface does not derive from IOutputTarget. A caller holding an IOutputTarget must
	/// test or cast for it separately before setting WriteElapsedTime.
	/// </summary>
	public interface IOutputTargetTimeable
	{
		/// <summary>
		/// Gets or sets a value that indicates if the elapsed time must be 
		/// written in the output or not.
		/// </summary>
		bool WriteElapsedTime { get; set; }
	}
}

namespace Jalnora.Architecture.Common.Services
{
	/// <summary>
	/// The Exception overload of AddErrorLine exists only here, so a caller typed as IOutputTarget
	/// has to cast before using it.
	/// </summary>
	public interface IOutputTargetPlus : IOutputTarget
	{
		void AddErrorLine(Exception ex);
	}
}

namespace Jalnora.Architecture.Common.Services
{
    /// <summary>
    /// The members pair up by name: ProgressRange goes with IncrementProgress, and
    /// SetFileProgressRange goes with IncrementProgressFile.
    /// </summary>
    public interface IProgressListener
    {
        void NotifyStage(string data);
        void NotifyMessage(string data);
        void NotifyMessageEx(int code, string data);
        void ProgressRange(int range);
        void IncrementProgress();
        void SetFileProgressRange(int range);
        void IncrementProgressFile();
        void OnObjectStarted(string name, string type, string desc);
    }
}

namespace Jalnora.Architecture.Common.Services
{
	public interface IReferenceResolver
	{
		int GetAttributeFromName(KBModel model, string attName);
		KBObject GetAttribute(KBModel model, string attName);
		KBObject GetKBObject(KBModel model, Module fromModule, Guid objType, string name);
	}
}

namespace Jalnora.Architecture.Common.Services
{
	/// <summary>
	/// Represents the result of a search
	/// </summary>
	public interface IResultItem
	{
		/// <summary>
		/// The result's content
		/// </summary>
		string content { get; }

		/// <summary>
		/// The result's object name
		/// </summary>
		string ObjectName { get; }

		/// <summary>
		/// The result's entity key
		/// </summary>
		EntityKey Id { get; }

		/// <summary>
		/// The name represents a KBObject or a Part object name?.
		/// </summary>
		string ObjectTypeName { get; }

		string ObjUri { get; }
		
		string PartName { get; }

		string Tag { get; }
		
		string Uri { get; }

		/// <summary>
		/// The id of the model owner of the result
		/// </summary>
		int ModelId { get; }

		/// <summary>
		/// The title preview
		/// </summary>
		string Preview { get; }


		float Score { get; }

		/// <summary>
		/// The icon of the result object type
		/// </summary>
		Icon Icon { get; }

		/// <summary>
		/// The result item collections of parts
		/// </summary>
		List<IResultItem> Parts { get;}

	}
}

namespace Jalnora.Architecture.Common.Services
{
    /// <summary>
    /// Search Service definition
    /// </summary>
	public interface ISearchService : IGxService
	{ 
		/// <summary>
		///  Search all the Knowledge ases across the computer
		/// </summary>
		/// <param name="category">Category searched</param>
		/// <returns>List of IResultItems</returns>
		IList<IResultItem> Search(KBCategory category);

		/// <summary>
		/// Search the model in the KB and the text and tags given
		/// </summary>
		/// <param name="model">Knowledge base model</param>
		/// <param name="text">End-user text</param>
		/// <param name="tags">Annotations or metadata</param>
		/// <returns>List of IResultItems</returns>
		IList<IResultItem> Search(KBModel model, string text, string tags);

		/// <summary>
		/// Search the model in the KB and the text and tags given
		/// </summary>
		/// <param name="model">Knowledge base model</param>
		/// <param name="text">End-user text</param>
		/// <param name="tags">Annotations or metadata</param>
		/// <param name="maxCount">Maximum results returned</param>
		/// <returns>List of IResultItems</returns>
		IList<IResultItem> Search(KBModel model, string text, string tags, int maxCount);

		/// <summary>
		/// Search the model in the KB and the text and tags given
		/// </summary>
		/// <param name="model">Knowledge base model</param>
		/// <param name="text">End-user text</param>
		/// <param name="tags">Annotations or metadata</param>
		/// <param name="maxCount">Maximum results returned</param>
		/// <param name="onlyTitles">If the search must be based only in title's results of not</param>
		/// <returns>List of IResultItems</returns>
		IList<IResultItem> Search(KBModel model, string text, string tags, int maxCount, bool onlyTitles);

		/// <summary>
		/// If the category was affected on the last search or not.
		/// </summary>
		/// <param name="category">The category to search</param>
		/// <returns>True if the category was affected</returns>
		bool IsCategoryAffected(KBCategory category);

		/// <summary>
		/// Add a new property to be searchables at the end
		/// </summary>
		/// <param name="properties">Property's name</param>
		void AddSearchableProperties(ISearchableProperties properties);
	}


	/// <summary>
	/// Contains the definition of the property. The properties are added to the collection in the order they are previewed
	/// Every property has to respond to the index with the same postion of the collection (remember to add the property in the correct order).
	/// </summary>
	public interface ISearchableProperties
	{
		/// <summary>
		/// Get the property names
		/// Ex: Name, Size, Description...
		/// </summary>
		IEnumerable<string> PropertyNames { get; }

		/// <summary>
		/// Get the values of a property name
		/// Ex: TestName, 100, test
		/// </summary>
		/// <param name="propertyName">The property name</param>
		/// <returns>The property values</returns>
		IEnumerable<string> GetValues(string propertyName);

		/// <summary>
		/// Get the original name of the property based on the searchable name.
		/// </summary>
		/// <param name="displayName"></param>
		/// <returns></returns>
		string GetPropertyNameFromSearchableName(string displayName);
	}


#region Events

	/// <summary>
	/// The states for the indexer
	/// </summary>
	public enum IndexerState
	{ 
		/// <summary>
		/// Idle is the first member and so has the value 0. Any IndexerState field not yet assigned
		/// is Idle.
		/// </summary>
		Idle,
		/// <summary>
		/// The pause methos was called
		/// </summary>
		Paused,

		/// <summary>
		/// The start was executed
		/// </summary>
		Running,
		// Names the callers also use (values of their own).
		Indexing = 1000,
		UserPaused = 1001,
		Working = 1002,
	}
	
	/// <summary>
	/// Indexer state Changed event
	/// </summary>
	/// <param name="state">The actual state</param>
	public delegate void IndexerStateChangedHandler(IndexerState state);

	/// <summary>
	/// Publishers and subscribers refer to the topic by this string. Referencing the constant
	/// instead of repeating the text keeps both sides identical.
	/// </summary>
	public static class IndexerEvents
	{
		/// <summary>
		/// The process has finished
		/// </summary>
		public const string IndexProcessFinished = "event://FullTextSearch/IndexProcessFinished";
	}
#endregion

    /// <summary>
    /// The values are explicit and start at 100, so adding or reordering members does not change
    /// the integer a caller sends or compares.
    /// </summary>
    public enum MessageCodeType
	{
		EndObject = 100,
		Warning = 101,
		Error = 102
	}

	public delegate void QueueLengthChangedHandler(int length);
	/// <summary>
	/// These delegates share the signatures of IProgressListener members: ProgressRangeHandler with
	/// ProgressRange, MessageHandler with NotifyStage and NotifyMessage, MessageExHandler with
	/// NotifyMessageEx, and ObjectDataHandler with OnObjectStarted.
	/// </summary>
	public delegate void ProgressRangeHandler(int max);
	public delegate void MessageHandler(string data);
	public delegate void MessageExHandler(int code, string data);
	public delegate void ObjectDataHandler(string name, string type, string desc);

	/// <summary>
	/// Cancel is 0, which is also default(InteractiveResponse), so a response that was never
	/// assigned reads as Cancel.
	/// </summary>
	public enum InteractiveResponse
	{
		Cancel = 0,
		Retry = 1,
		Accept = 2
	}

	/// <summary>
	/// Running is 0 and therefore the default value, so a state field that was never set reads as
	/// Running, not Paused or Failed.
	/// </summary>
	public enum KBConversionTaskState
	{
		Running = 0,
		Paused = 1,
		Success = 2,
		Failed = 3,
		Warning = 4,
		// Names the callers also use (values of their own).
		Ok = 1000,
	}

	public delegate void KBConversionInteractiveHandler(IKBConversionInteractiveArgs request);
	public delegate void KBConversionNewTaskHandler(IKBConversionTask task);
	public delegate void KBConversionTaskStepHandler(IKBConversionStep step);
}

namespace Jalnora.Architecture.Common.Services
{
	public interface ISerializableToTextWriter
	{
		void Serialize(TextWriter writer);
		void Serialize(TextWriter writer, SerializationMode mode);
	}

	public interface IServicesExtension
	{
		IGxService CreateService(IGxService currentService);
		IEnumerable<Guid> Services { get; }
		IGxPackage Package { get; }
	}

	public interface IStatisticsService
	{
		void RegisterEvent(KBModel model, Guid type, string additionalInfo, string user);
		IEnumerable<OperationEvent> GetOperationsByDate(KBModel model, Guid type, int count);
		IEnumerable<OperationEvent> GetEntitiesByDate(KBModel model, Guid type, int count);
	}

	public interface ISupportKnowledgeManager
	{
		IReferenceResolver ReferenceResolver { get; set; }
		/// <summary>
		/// cancel is an out parameter, so every implementation must assign it on every path before
		/// returning.
		/// </summary>
		void BeforeImportObject(IExportItem item, out bool cancel, OutputMessages messages);
		void StartImportObject(KBObject kbObject);
		void ReadPart(KBObjectPart part, XPathNavigator partNavigator, ImportOptions options, IReferenceResolver resolver, OutputMessages output);
		void OnKBObjectReady(KBObject kbObject, IReferenceResolver resolver, OutputMessages messages);
		void OnStartImporting();
		void OnKBObjectFinish(KBObject kbObject);
		void OnFinishImporting();
		void AddDependencies(KBModel model, IDictionary<EntityKey, KBObjectWeakReference> objects, ICollection<EntityKey> excludeObjects, ExportOptions options);
		void FilterObjects(List<KBObject> objects, Dictionary<EntityKey, KBObject> toExport);
	}

	/// <summary>
	/// Many server-facing members take the server URL or TeamDevelopmentData together with user and
	/// password as arguments on each call.
	/// </summary>
	public interface ITeamDevClientService : IGxService
	{
		IEnumerable<KBObjectHistory> GetLocalChanges(KBModel model);
		/// <summary>
		/// This is the same query as the overload above, with an added since date.
		/// </summary>
		IEnumerable<KBObjectHistory> GetLocalChanges(DateTime since, KBModel model);
		KBObjectHistory GetLocalChange(DateTime since, KBModel model, EntityKey obj);
		/// <summary>
		/// This differs from the overload above only by the userFullComparison flag.
		/// </summary>
		KBObjectHistory GetLocalChange(DateTime since, KBModel model, EntityKey obj, bool userFullComparison);
		bool ShouldCommitObject(KBModel model, EntityKey key, bool userComparerIfNeeded);
		bool SendChanges(SendChangesData data);
		void IgnoreForCommit(KBModel model, EntityKey key);
		void EnableForCommit(KBModel model, EntityKey key);
		Dictionary<EntityKey, List<EntityKey>> getReferencesFromPackages(List<KBObject> pendingCommitObjects, KnowledgeBase kb);
		bool HasBrokenCommits(KBModel model);
		void FixBrokenCommits(KBModel model, string username, string password);
		KnowledgeBase CreateFromServer(CreateKBFromServerData data);
		bool GetServerAllowAdvancedCheckouts(string URL, string user, string password);
		bool ShowWarningOnCheckout(string serverUrl, string user, string password);
		bool ApplyPatternsBeforeTeamDevAction(KBModel m_Model, List<EntityKey> items);
		ITeamDevClientUpdate JustReceiveChanges(ReceiveChangesData data);
		ITeamDevClientUpdate JustReceivePartialChanges(ReceiveChangesData data, List<KBObject> partialSelection);
		void IgnoreForUpdate(KBModel model, IExportItem item);
		/// <summary>
		/// This lets an item be ignored by its Guid, type, display name and version date without an
		/// IExportItem.
		/// </summary>
		void IgnoreForUpdate(KBModel model, Guid itemGuid, Guid itemType, string displayName, DateTime itemVersionDate);
		/// <summary>
		/// This takes only the object Guid, while IgnoreForUpdate also receives type, name and
		/// date.
		/// </summary>
		void EnableForUpdate(KBModel model, Guid objGuid);
		bool IsIgnoredForUpdate(Guid objGuid, KBModel model);
		IEnumerable<TeamDevIgnoreUpdateData> GetIgnoredObjectsForUpdate(KBModel model);
		void PublishToServer(PublishKBData data);
		/// <summary>
		/// newVersionId is an out parameter and must be assigned by every implementation, including
		/// when the method returns false.
		/// </summary>
		bool NewVersion(TeamDevelopmentData data, int fromVersion, string versionName, string versionDescription, out int newVersionId);
		bool GetServerAllowVersionManage(string url, string user, string password);
		bool DeleteServerVersion(TeamDevelopmentData data, int versionId);
		bool CheckConectivitySecure(TeamDevelopmentData data);
		List<NewKBInfo> HostedKBs(TeamDevelopmentData data);
		List<IKBVersion> GetVersions(TeamDevelopmentData data, bool askForRemindsCount);
		List<IKBVersionRevision> GetRevisions(TeamDevelopmentData data, int remoteVersionId, string remoteVersionName, string queryExpression, int pageNumber);
		List<IKBVersionRevision> GetObjectRevisions(ServerObjectData data, int remoteVersionId, string remoteVersionName, int pageNumber);
		bool RemoveBringChangesMark(TeamDevelopmentData data, IEnumerable<Guid> revisionsGuid);
		ITeamDevClientBringChanges GetRevisionChanges(TeamDevelopmentData data, IKBVersion version, List<IKBVersionRevision> revision, bool revertOperation);
		/// <summary>
		/// Of the three GetRevisionChanges overloads that end in bool, DateTime? and int, only this
		/// one accepts null as its last argument, so a call passing a literal null binds here.
		/// </summary>
		ITeamDevClientBringChanges GetRevisionChanges(TeamDevelopmentData data, IKBVersion version, List<IKBVersionRevision> revision, DateTime? sinceDate);
		ITeamDevClientBringChanges GetRevisionChanges(TeamDevelopmentData data, IKBVersion version, List<IKBVersionRevision> revision, int revisionId);
		ITeamDevClientBringChanges GetObjecRevisionChanges(TeamDevelopmentData data, IKBVersion version, List<IKBVersionRevision> revision, Guid objectGuid);
		void DisconnectModel(KBModel model);
		void DisconnectKB(KnowledgeBase kb);
		bool AllowServerChecksum(KnowledgeBase kb);
		bool RevertEntities(KBModel model, IEnumerable<Entity> entity);
		void CancelCurrentCommit(TeamDevelopmentData data);
		string GetServerUrl(KnowledgeBase kb);
		string GetRemoteKBName(KnowledgeBase kb);
		bool IsLinkedKB(KnowledgeBase kb);
		bool IsLinkedVersion(KBModel model);
		string GetGXserverHost(KnowledgeBase kb);
		int RemoteVersionId(KBModel model);
		string RemoteVersionName(KBModel model);
		void SetLinkedModelProperties(KBModel model, string remoteVersion, int remoteVersionId);
		bool GetServerIntegratedSecurity(KBModel model);
		bool GetServerAllowBringChangesRemind(string URL, string user, string password);
		void GetCommitFile(GetCommitFileData data);
		bool GetServerAllowAdvanceVersions(KBModel model, string user, string password);
		void ExportCommitMessage(KBModel model, List<KBObjectHistory> toExport, ExportOptions options, string path);
		void SaveSourceChecksum(KBObject kbObject, string sourceChecksum);
		bool LockKbObject(KBModel model, List<Entity> objectList, string user, string pass);
		bool StealLockKbObject(KBModel model, List<EntityKey> objectList, string user, string pass);
		bool UnlockKbObject(KBModel model, List<EntityKey> ek, string user, string pass);
		void RemoveLockKbObject(KBModel model, EntityKey ek);
		bool IsUnlockKbObject(KBModel model, EntityKey ek);
		bool ResynchronizeLocks(KBModel model, string user, string pass);
		bool ShouldLockObject(KBModel model, EntityKey key);
		bool ForceEdit(KBModel model, Entity kbObject);
		void ForceEditLockedObjects(KBModel model);
		bool IsForceEdit(KBModel model, Entity kbObject);
		void UnForceEdit(KBModel model, EntityKey key);
		void DeleteLocks(KBModel model);
		void DeleteForces(KBModel model);
		IDictionary<Entity, DateTime> GetLockedObjects(KBModel model);
		IDictionary<Entity, DateTime> GetForcedObjects(KBModel model);
		IList<Entity> GetForcedObjectsAfter(KBModel model, DateTime time);
		DateTime WhenWasForced(KBModel model, KBObject kbObject);
		KBObject GetServerObject(ServerObjectData data);
		bool GetObjectHasConflict(KBModel model, EntityKey key, DateTime time, UpdateConflict conflictType);
		IEnumerable<Entity> GetConflictEntities(KBModel model, UpdateConflict conflictType);
		bool MarkAsResolved(KBModel model, IEnumerable<EntityKey> keys);
		KBObject GetPreviousSynchedObject(KBModel model, EntityKey key);
		KBObject GetObjectBeforeSynchronization(KBModel model, EntityKey key);
		KBObject GetLastSynchedObject(KBModel model, EntityKey key);
	}

	/// <summary>
	/// None is 0, the default value, so an uninitialised conflict type means no conflict.
	/// </summary>
	public enum UpdateConflict
	{
		None = 0,
		YesMustOverwrite = 1,
		YesWithAutoMerge = 2,
		// Names the callers also use (values of their own).
		Conflict = 1000,
		MergeResult = 1001,
	}
}

namespace Jalnora.Architecture.Common.Services
{
	/// <summary>
	/// These are event topic strings. Use the constants rather than copies of the text, so that
	/// publishers and subscribers keep naming the same topic.
	/// </summary>
	public static class KnowledgeManagerImportEvents
	{
		/// <summary>
		/// A KBObbject has finishing importing event
		/// </summary>
		public const string KBObjectFinish = "event://KnowledgeBase/KBObjectFinish";

		/// <summary>
		/// A KbComposableEntity has finishing importing event
		/// </summary>
		public const string KBComposableEntityFinish = "event://KnowledgeBase/KBComposableEntityFinish";

		/// <summary>
		/// An object has been saved to the KB
		/// </summary>
		public const string ExportItemSaved = "event://KnowledgeBase/ExportItemSaved";
	}

	/// <summary>
	/// Handles the save event
	/// </summary>
	/// <param name="sender">The ImportItem sender</param>
	/// <param name="obj">The object saved</param>
	public delegate void SaveHeaderHandler(IExportItem sender, KBObject obj);

	/// <summary>
	/// The values are distinct powers of two, so a combined status such as Error | Warning equals 6
	/// and stays apart from each single value. Unknown is 0, the empty combination.
	/// </summary>
	public enum KBObjectStatus
	{
		Unknown = 0x0,
		Successful = 0x1,
		Error = 0x2,
		Warning = 0x4,
		// Names the callers also use (values of their own).
		Exporting = 1000,
		GenerationWarning = 1001,
		Imported = 1002,
		Inserted = 1003,
		Invalid = 1004,
		Missing = 1006,
		New = 1007,
		OK = 1008,
		Updated = 1009,
		Valid = 1010,
	}

	/// <summary>
	/// Knowledge base xml version
	/// </summary>
	public enum SourceKBVersion
	{
		/// <summary>
		/// Yi and all the previous versions inclusive
		/// </summary>
		Yi = 0,
		/// <summary>
		/// Rocha and upper versions
		/// </summary>
		RochaCTree = 1,
		// Names the callers also use (values of their own).
		GeneXusV9 = 1000,
		Unknown = 1001,
	}

	/// <summary>
	/// The collaboration model used for the shared knowledge base
	/// </summary>
	public enum TeamCollaborationModel
    {
		/// <summary>
		/// Merge collaboration model.
		/// </summary>
        MergeModel,
		/// <summary>
		/// Lock collaboration model
		/// </summary>
        LockModel,
		// Names the callers also use (values of their own).
		NoTeamDev = 1000,
		TeamDev = 1001,
	}
}
