using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Activation;
using EldeRen.Server.Contracts;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Architecture.Common.Services.TeamDevData.Server;
using EldeRen.Server.Services.Managers;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Diagnostics;
using Jalnora.Udm.Framework;
using NormeTra.Common;
using NormeTra.Common.Catalog;
using System.Xml;
using Jalnora.Architecture.Common.Services;
using Jalnora.Udm.Layers.Common;

namespace EldeRen.Server.Services
{
	/// <summary>
	/// TeamWorkService2: the message-contract operations (SimpleTransfer / FileTransfer, named properties of
	/// TransferProp). The knowledge base and version lists, version creation and deletion, a client's operation
	/// messages and cancellation are answered here; commit, update, locks and commit files are handed to the
	/// business layer's team service (BLServices.GXserver, the team package's GXserverService) with the client's
	/// file. A client publishes a knowledge base (PublishKB: the server creates and catalogues it from the client's
	/// export file), checks a version out (CheckOut: the version's export file), reads the revisions of a version
	/// or of an object (an XML file of revisions and their actions) and the changes of revisions.
	/// </summary>
	[AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
	[ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
	public class TeamWorkService2 : ITeamWorkService2
	{
		#region Helpers

		private static string GetString(SimpleTransfer request, string name)
		{
			StringProp prop = request.GetProperty(name) as StringProp;
			return prop == null ? null : prop.Value;
		}

		private static Guid GetGuid(SimpleTransfer request, string name)
		{
			GuidProp prop = request.GetProperty(name) as GuidProp;
			return prop == null ? Guid.Empty : prop.Value;
		}

		private static void CheckBLStarted()
		{
			if (!BLManager.IsBLStarted)
				throw new GxException(BLManager.BLError);
		}

		private static FileTransfer NoFile()
		{
			return new FileTransfer() { FileByteStream = new MemoryStream() };
		}

		private static bool GetBool(SimpleTransfer request, string name)
		{
			BoolProp prop = request.GetProperty(name) as BoolProp;
			return prop != null && prop.Value;
		}

		private static DateTime GetDate(SimpleTransfer request, string name)
		{
			DateTimeProp prop = request.GetProperty(name) as DateTimeProp;
			return prop == null ? DateTime.MinValue : prop.Value;
		}

		/// <summary>
		/// The knowledge base (ServerKBName), its version's design model (ServerVersionName), the client's instance
		/// (ClientInstance) and user (ClientUser, else the caller's identity) a request is about.
		/// </summary>
		private static TData GetData<TData>(SimpleTransfer request) where TData : GXserverData, new()
		{
			CheckBLStarted();
			string kbName = GetString(request, TransferProp.SERVER_KB_NAME);
			string user = GetString(request, TransferProp.CLIENT_USER);
			return new TData()
			{
				KBAlias = kbName,
				Model = GXServicesHelper.GetDesignModelFromVersion(kbName, GetString(request, TransferProp.SERVER_VERSION_NAME)),
				ClientInstance = GetGuid(request, TransferProp.CLIENT_INSTANCE),
				ClientUser = string.IsNullOrEmpty(user) ? System.Threading.Thread.CurrentPrincipal.Identity.Name : user
			};
		}

		/// <summary>
		/// The client's file, kept in a temporary file for the business layer; an export package (a zip) under the
		/// extension the import reads packages by (.xpz).
		/// </summary>
		private static string SaveFile(FileTransfer request)
		{
			string path = Path.GetTempFileName();
			ServiceHelper.WriteStream(request.FileByteStream, path);
			byte[] header = new byte[2];
			using (FileStream file = File.OpenRead(path))
				file.Read(header, 0, 2);
			if (header[0] == 'P' && header[1] == 'K')
				File.Move(path, path += ".xpz");
			return path;
		}

		/// <summary>
		/// A file the business layer made, sent back with its length (FileLength).
		/// </summary>
		private static FileTransfer SendFile(string path)
		{
			if (string.IsNullOrEmpty(path) || !File.Exists(path))
				return NoFile();
			FileTransfer response = new FileTransfer() { FileByteStream = new FileStream(path, FileMode.Open, FileAccess.Read) };
			response.Properties.Add(new LongProp(TransferProp.FILE_LENGTH, new FileInfo(path).Length));
			return response;
		}

		private static ServerUpdateData GetUpdateData(SimpleTransfer request)
		{
			ServerUpdateData data = GetData<ServerUpdateData>(request);
			data.UpdateSince = GetDate(request, TransferProp.SERVER_UPDATE_DATE);
			data.AddKBProperties = GetBool(request, TransferProp.UPDATE_KB_PROPS);
			data.AddEnvProperties = GetBool(request, TransferProp.UPDATE_ENV_PROPS);
			data.AddVerProperties = GetBool(request, TransferProp.UPDATE_VERSION_PROPS);
			data.UpdateStatistics = GetBool(request, TransferProp.REGISTER_UPDATE_EVENT);
			data.ExportMetadataActions = GetBool(request, TransferProp.EXPORT_METADATA_ACTIONS);
			data.IncludeReferencesDependencies = GetBool(request, TransferProp.EXPORT_REFERNCES_AND_DEPENDENCIES);
			return data;
		}

		private static ServerLockData GetLockData(FileTransfer request)
		{
			ServerLockData data = GetData<ServerLockData>(request);
			data.FilePath = SaveFile(request);
			return data;
		}

		#endregion

		public FileTransfer HostedKBs(SimpleTransfer request)
		{
			try
			{
				CheckBLStarted();
				FileTransfer response = NoFile();
				foreach (string kbName in GXServicesHelper.GetHostedKBs(ServiceSecurityContext.Current).Keys.OrderBy(name => name))
					response.Properties.Add(new StringProp(TransferProp.SERVER_KB_NAME, kbName));
				return response;
			}
			catch (Exception e)
			{
				throw FaultManager.Throw(e);
			}
		}

		/// <summary>
		/// The visible versions of the knowledge base ServerKBName: one ServerVersionName, ServerVersionId and
		/// ServerVersionGuid property each.
		/// </summary>
		public FileTransfer GetVersions(SimpleTransfer request)
		{
			try
			{
				CheckBLStarted();
				string kbName = GetString(request, TransferProp.SERVER_KB_NAME);
				FileTransfer response = NoFile();
				foreach (KBVersion version in KBVersion.GetAll(GXServicesHelper.GetKB(kbName), true).Where(ver => ver.Visible && ver.ModelVersion.Type != ModelType.Patch))
				{
					response.Properties.Add(new StringProp(TransferProp.SERVER_VERSION_NAME, version.Name));
					response.Properties.Add(new IntProp(TransferProp.SERVER_VERSION_ID, version.Id));
					response.Properties.Add(new GuidProp(TransferProp.SERVER_VERSION_GUID, version.Guid));
				}
				return response;
			}
			catch (Exception e)
			{
				throw FaultManager.Throw(e);
			}
		}

		/// <summary>
		/// Freezes the version ServerVersionName of ServerKBName (the trunk when not given) as the new version
		/// ServerNewVersionName described by ServerNewVersionDescription, and answers its id and guid.
		/// </summary>
		public SimpleTransfer CreateVersion(SimpleTransfer request)
		{
			try
			{
				CheckBLStarted();
				KnowledgeBase kb = GXServicesHelper.GetKB(GetString(request, TransferProp.SERVER_KB_NAME));
				string parentName = GetString(request, TransferProp.SERVER_VERSION_NAME);
				KBVersion parent = string.IsNullOrEmpty(parentName) ? KBVersion.GetTrunk(kb) : KBVersion.Get(kb, parentName);
				if (parent == null)
					throw MessageManager.GXserverException(ErrorCode.NoVersionFound, parentName, kb.Name);

				KBVersion version = KBVersionHelper.FreezeModel(GetString(request, TransferProp.SERVER_NEW_VERSION_NAME), GetString(request, TransferProp.SERVER_NEW_VERSION_DESCRIPTION), parent);

				SimpleTransfer response = new SimpleTransfer();
				response.Properties.Add(new IntProp(TransferProp.SERVER_VERSION_ID, version.Id));
				response.Properties.Add(new GuidProp(TransferProp.SERVER_VERSION_GUID, version.Guid));
				return response;
			}
			catch (Exception e)
			{
				throw FaultManager.Throw(e);
			}
		}

		public SimpleTransfer DeleteVersion(SimpleTransfer request)
		{
			try
			{
				CheckBLStarted();
				KnowledgeBase kb = GXServicesHelper.GetKB(GetString(request, TransferProp.SERVER_KB_NAME));
				string versionName = GetString(request, TransferProp.SERVER_VERSION_NAME);
				KBVersion version = KBVersion.Get(kb, versionName);
				if (version == null)
					throw MessageManager.GXserverException(ErrorCode.NoVersionFound, versionName, kb.Name);
				KBVersionHelper.RemoveVersion(version);
				return new SimpleTransfer();
			}
			catch (Exception e)
			{
				throw FaultManager.Throw(e);
			}
		}

		/// <summary>
		/// The messages written for the client instance ClientInstance since it last asked, and whether its
		/// operation has finished (InstanceFinished).
		/// </summary>
		public SimpleTransfer WhatsUp(SimpleTransfer request)
		{
			try
			{
				bool active;
				SimpleTransfer response = new SimpleTransfer();
				response.Messages.AddRange(WorkingInstanceManager.GetInstanceMessages(GetGuid(request, TransferProp.CLIENT_INSTANCE), out active));
				response.Properties.Add(new BoolProp(TransferProp.INSTANCE_FINISHED, !active));
				return response;
			}
			catch (Exception e)
			{
				throw FaultManager.Throw(e);
			}
		}

		public SimpleTransfer CancelCommitOparation(SimpleTransfer request)
		{
			try
			{
				WorkingInstanceManager.CancelOperation(GetGuid(request, TransferProp.CLIENT_INSTANCE));
				return new SimpleTransfer();
			}
			catch (Exception e)
			{
				throw FaultManager.Throw(e);
			}
		}

		/// <summary>
		/// Imports the client's export file into the version (ClientComments, ReplaceLanguageTranslations,
		/// ForceCommit) and answers the commit's date (ServerCommitDate) and revision (ServerRevisionGuid).
		/// </summary>
		public SimpleTransfer Commit(FileTransfer request)
		{
			try
			{
				ServerCommitData data = GetData<ServerCommitData>(request);
				data.FilePath = SaveFile(request);
				data.Comments = GetString(request, TransferProp.CLIENT_COMMENTS);
				data.ReplaceLanguageTranlations = GetBool(request, TransferProp.REPLACE_LANGUAGE_TRANSLATIONS);
				data.ForceCommit = GetBool(request, TransferProp.FORCE_COMMIT);
				string errorMsg;
				if (!BLServices.GXserver.Commit(data, out errorMsg))
					throw new GxException(errorMsg);

				SimpleTransfer response = new SimpleTransfer();
				response.Properties.Add(new DateTimeProp(TransferProp.SERVER_COMMIT_DATE, data.CommitDate));
				if (data.Revision != null)
					response.Properties.Add(new GuidProp(TransferProp.SERVER_REVISION_GUID, data.Revision.Guid));
				return response;
			}
			catch (Exception e)
			{
				throw FaultManager.Throw(e);
			}
		}

		public FileTransfer Commit2(FileTransfer request)
		{
			SimpleTransfer committed = Commit(request);
			FileTransfer response = NoFile();
			response.Properties.AddRange(committed.Properties);
			return response;
		}

		/// <summary>
		/// The changes of the version since ServerUpdateDate as an export file, with the server's time
		/// (ServerNowDate).
		/// </summary>
		public FileTransfer Update(SimpleTransfer request)
		{
			try
			{
				DateTime now = DateTime.UtcNow;
				ServerUpdateData data = GetUpdateData(request);
				FileTransfer response = SendFile(BLServices.GXserver.GetUpdateFile(data));
				response.Properties.Add(new DateTimeProp(TransferProp.SERVER_NOW_DATE, now));
				return response;
			}
			catch (Exception e)
			{
				throw FaultManager.Throw(e);
			}
		}

		public FileTransfer Update2(FileTransfer request)
		{
			return Update(request);
		}

		/// <summary>
		/// The changes of the version for the objects of the client's file.
		/// </summary>
		public FileTransfer PartialUpdate(FileTransfer request)
		{
			try
			{
				DateTime now = DateTime.UtcNow;
				ServerUpdateData data = GetUpdateData(request);
				FileTransfer response = SendFile(BLServices.GXserver.GetPartialUpdateFile(data, SaveFile(request)));
				response.Properties.Add(new DateTimeProp(TransferProp.SERVER_NOW_DATE, now));
				return response;
			}
			catch (Exception e)
			{
				throw FaultManager.Throw(e);
			}
		}

		public FileTransfer LockObjects(FileTransfer request)
		{
			try
			{
				ServerLockData data = GetLockData(request);
				return SendFile(BLServices.GXserver.Lock(data).FilePath);
			}
			catch (Exception e)
			{
				throw FaultManager.Throw(e);
			}
		}

		public FileTransfer StealObjects(FileTransfer request)
		{
			try
			{
				ServerLockData data = GetLockData(request);
				return SendFile(BLServices.GXserver.StealLock(data).FilePath);
			}
			catch (Exception e)
			{
				throw FaultManager.Throw(e);
			}
		}

		public SimpleTransfer UnlockObjects(FileTransfer request)
		{
			try
			{
				ServerLockData data = GetLockData(request);
				if (!BLServices.GXserver.Unlock(data))
					throw MessageManager.GXserverException(ErrorCode.CouldNotReleaseLock, GetString(request, TransferProp.SERVER_KB_NAME));
				return new SimpleTransfer();
			}
			catch (Exception e)
			{
				throw FaultManager.Throw(e);
			}
		}

		public FileTransfer Resynchronize(FileTransfer request)
		{
			try
			{
				ServerLockData data = GetLockData(request);
				return SendFile(BLServices.GXserver.Resynchronize(data).FilePath);
			}
			catch (Exception e)
			{
				throw FaultManager.Throw(e);
			}
		}

		/// <summary>
		/// The export file of the revision committed at ServerRevisionTimestamp.
		/// </summary>
		public FileTransfer GetCommitFile(SimpleTransfer request)
		{
			try
			{
				ServerGetCommitData data = GetData<ServerGetCommitData>(request);
				data.RevisionTimestamp = GetDate(request, TransferProp.SERVER_REVISION_TIMESTAMP);
				data.RevisionGuid = GetGuid(request, TransferProp.SERVER_REVISION_GUID);
				data.FilePath = Path.GetTempFileName();
				BLServices.GXserver.GetCommitFile(data);
				return SendFile(data.FilePath);
			}
			catch (Exception e)
			{
				throw FaultManager.Throw(e);
			}
		}

		public SimpleTransfer RemoveBringChangesMark(SimpleTransfer request)
		{
			try
			{
				GXserverData data = GetData<GXserverData>(request);
				BLServices.GXserver.RemoveBringChangesMark(data.Model, GetGuid(request, TransferProp.SERVER_REVISION_GUID));
				return new SimpleTransfer();
			}
			catch (Exception e)
			{
				throw FaultManager.Throw(e);
			}
		}

		/// <summary>
		/// The export file of the version ServerVersionName of ServerKBName (the trunk when not given), with the
		/// knowledge base's guid, the version's name and id and the server's time (ServerNowDate), from which the
		/// client's later updates start.
		/// </summary>
		public FileTransfer CheckOut(SimpleTransfer request)
		{
			try
			{
				GXserverData data = GetData<GXserverData>(request);
				DateTime now = DateTime.UtcNow;
				string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xpz");
				if (!BLServices.KnowledgeManager.Export(data.Model, path, ExportOptions.Default))
					throw MessageManager.GXserverException(ErrorCode.CheckoutFailed);
				StatisticsManager.RegisterCheckout(data.KBAlias, data.Model, data.ClientUser, data.ClientInstance, now);

				FileTransfer response = SendFile(path);
				response.Properties.Add(new GuidProp(TransferProp.SERVER_KB_GUID, data.Model.KB.Guid));
				response.Properties.Add(new StringProp(TransferProp.SERVER_VERSION_NAME, data.Model.KBVersion.Name));
				response.Properties.Add(new IntProp(TransferProp.SERVER_VERSION_ID, data.Model.KBVersion.Id));
				response.Properties.Add(new DateTimeProp(TransferProp.SERVER_NOW_DATE, now));
				return response;
			}
			catch (Exception e)
			{
				throw FaultManager.Throw(e);
			}
		}

		/// <summary>
		/// Hosts the client's knowledge base under the name ServerKBName: creates it where the server keeps its
		/// knowledge bases (KBDefaults), imports the client's export file into its trunk as the first revision and
		/// adds it to the catalogue. A name already catalogued is refused.
		/// </summary>
		public SimpleTransfer PublishKB(FileTransfer request)
		{
			try
			{
				CheckBLStarted();
				string kbName = GetString(request, TransferProp.SERVER_KB_NAME);
				if (string.IsNullOrEmpty(kbName) || KBCatalogService.ContainsName(kbName))
					throw MessageManager.GXserverException(ErrorCode.KBHosted, kbName);
				string user = GetString(request, TransferProp.CLIENT_USER);
				string file = SaveFile(request);

				KBConnectionInfo info = new KBConnectionInfo();
				KBDefaults.SetDefaults(info, kbName);
				Directory.CreateDirectory(info.Directory);
				KnowledgeBase kb = KnowledgeBase.Create(info, null, info.Directory, false, DateTime.MinValue);
				kb.Properties.Name = kbName;
				kb.Properties.SetPropertyValue("HostedKB", true);
				kb.Properties.Save();
				KBManager.Instance.Add(kb);

				IKnowledgeManagerImport import = BLServices.KnowledgeManager.PrepareImport(file, kb.DesignModel, ImportOptions.NoBackup);
				if (!import.Import())
					throw MessageManager.GXserverException(ErrorCode.InvalidKB, kbName);
				KBVersionRevision revision = GXServicesHelper.CreateRevision(kb.DesignModel, import.LastImportDateTime, GetGuid(request, TransferProp.CLIENT_INSTANCE).ToString(),
					Resources.Messages.CreatingFirstRevision, import.ImportSourceInfo == null ? Guid.Empty : import.ImportSourceInfo.KBGuid, user, import.Items);
				KBCatalogService.Add(new KBCatalogEntry(kbName, kb.Location, null));

				KBVersion trunk = KBVersion.GetTrunk(kb);
				SimpleTransfer response = new SimpleTransfer();
				response.Properties.Add(new GuidProp(TransferProp.SERVER_KB_GUID, kb.Guid));
				response.Properties.Add(new StringProp(TransferProp.SERVER_VERSION_NAME, trunk.Name));
				response.Properties.Add(new IntProp(TransferProp.SERVER_VERSION_ID, trunk.Id));
				response.Properties.Add(new DateTimeProp(TransferProp.SERVER_NOW_DATE, DateTime.UtcNow));
				if (revision != null)
					response.Properties.Add(new GuidProp(TransferProp.SERVER_REVISION_GUID, revision.Guid));
				return response;
			}
			catch (Exception e)
			{
				throw FaultManager.Throw(e);
			}
		}

		/// <summary>
		/// The server's version (ServerGxVersion), whether it is secure (ServerSecure) and its time (ServerNowDate).
		/// </summary>
		public FileTransfer GetServerVersion(SimpleTransfer request)
		{
			try
			{
				FileTransfer response = NoFile();
				response.Properties.Add(new StringProp(TransferProp.SERVER_GXVERSION, ServerConfig.FullVersion));
				response.Properties.Add(new BoolProp(TransferProp.SERVER_AVAILABLE, BLManager.IsBLStarted));
				response.Properties.Add(new BoolProp(TransferProp.SERVER_SECURE, GXServicesHelper.SecureServer));
				response.Properties.Add(new DateTimeProp(TransferProp.SERVER_NOW_DATE, DateTime.UtcNow));
				return response;
			}
			catch (Exception e)
			{
				throw FaultManager.Throw(e);
			}
		}

		/// <summary>
		/// Whether the commit of the client instance ClientInstance reached the version: its revision's date
		/// (ServerCommitDate) and guid (ServerRevisionGuid) when it did, no properties when it did not.
		/// </summary>
		public SimpleTransfer WasCommitOk(SimpleTransfer request)
		{
			try
			{
				GXserverData data = GetData<GXserverData>(request);
				string instance = data.ClientInstance.ToString();
				SimpleTransfer response = new SimpleTransfer();
				KBVersionRevision revision = KBVersionRevision.GetAll(data.Model).FirstOrDefault(rev => rev.Name == instance);
				if (revision != null)
				{
					response.Properties.Add(new DateTimeProp(TransferProp.SERVER_COMMIT_DATE, revision.CommitDate.ToUniversalTime()));
					response.Properties.Add(new GuidProp(TransferProp.SERVER_REVISION_GUID, revision.Guid));
				}
				return response;
			}
			catch (Exception e)
			{
				throw FaultManager.Throw(e);
			}
		}

		/// <summary>
		/// The version's current objects named by the client's file, as an export file.
		/// </summary>
		public FileTransfer GetCurrentVersionObject(FileTransfer request)
		{
			try
			{
				ServerUpdateData data = GetUpdateData(request);
				return SendFile(BLServices.GXserver.GetPartialUpdateFile(data, SaveFile(request)));
			}
			catch (Exception e)
			{
				throw FaultManager.Throw(e);
			}
		}

		private const int RevisionsPageSize = 50;

		/// <summary>
		/// A page (ServerRevisionsPage, from 1) of the version's revisions that match the query ServerRevisionsQuery
		/// (the revision search syntax: user:, comment:, object:, operation:, after:, #id ...), as a revisions file.
		/// </summary>
		public FileTransfer GetRevisions(SimpleTransfer request)
		{
			try
			{
				GXserverData data = GetData<GXserverData>(request);
				IntProp page = request.GetProperty(TransferProp.SERVER_REVISIONS_PAGE) as IntProp;
				return SendRevisions(KBVersionRevision.GetBySearchPattern(data.Model, GetString(request, TransferProp.SERVER_REVISIONS_QUERY), RevisionsPageSize, page == null ? 1 : page.Value));
			}
			catch (Exception e)
			{
				throw FaultManager.Throw(e);
			}
		}

		/// <summary>
		/// The changes of the revisions ServerRevisionsGuid (one property each) as the business layer exports them:
		/// a zip of the objects before the first and after the last; with ObjectRevisionChanges only that object's.
		/// </summary>
		public FileTransfer GetRevisionChanges(SimpleTransfer request)
		{
			try
			{
				GXserverData data = GetData<GXserverData>(request);
				HashSet<Guid> guids = new HashSet<Guid>(request.Properties.Where(prop => prop.Name == TransferProp.SERVER_REVISIONS_GUID).OfType<GuidProp>().Select(prop => prop.Value));
				List<KBVersionRevision> all = KBVersionRevision.GetAll(data.Model).OrderBy(rev => rev.CommitDate).ToList();
				List<KBVersionRevision> revisions = all.Where(rev => guids.Contains(rev.Guid)).ToList();
				if (revisions.Count == 0)
					throw MessageManager.GXserverException(ErrorCode.RevisionNotFound, string.Join(",", guids), data.Model.KBVersion.Name, data.KBAlias);
				KBVersionRevision previous = all.TakeWhile(rev => rev != revisions[0]).LastOrDefault();
				DateTime previousTimestamp = previous == null ? DateTime.MinValue : previous.CommitDate;
				return SendFile(BLServices.GXserver.GetRevisionChanges(revisions, previousTimestamp, GetGuid(request, TransferProp.OBJECT_REVISION_CHANGES), false,
					GetBool(request, TransferProp.EXPORT_REFERNCES_AND_DEPENDENCIES)));
			}
			catch (Exception e)
			{
				throw FaultManager.Throw(e);
			}
		}

		/// <summary>
		/// A page (ServerRevisionsPage) of the commit revisions of the version that hold the object the client's
		/// file names, as a revisions file.
		/// </summary>
		public FileTransfer GetObjectRevisions(FileTransfer request)
		{
			try
			{
				GXserverData data = GetData<GXserverData>(request);
				IntProp page = request.GetProperty(TransferProp.SERVER_REVISIONS_PAGE) as IntProp;
				KBObject obj = BLServices.KnowledgeManager.GetPartialUpdateObjects(data.Model, SaveFile(request)).FirstOrDefault();
				if (obj == null)
					return SendRevisions(Enumerable.Empty<KBVersionRevision>());
				return SendRevisions(KBVersionRevision.GetObjectRevisions(data.Model, obj.Key, RevisionsPageSize, page == null ? 1 : page.Value, new[] { ServerOperations.CommitOperation }));
			}
			catch (Exception e)
			{
				throw FaultManager.Throw(e);
			}
		}

		/// <summary>
		/// Revisions as an XML file: a Revision element per revision (Guid, Id, Operation, User, Date, Comment) with
		/// an Action element per object it touched (Guid, Key, Name, Type, Operation, User, Date).
		/// </summary>
		private static FileTransfer SendRevisions(IEnumerable<KBVersionRevision> revisions)
		{
			string path = Path.GetTempFileName();
			using (XmlWriter writer = XmlWriter.Create(path))
			{
				writer.WriteStartElement("Revisions");
				foreach (IKBVersionRevision revision in revisions)
				{
					writer.WriteStartElement("Revision");
					writer.WriteAttributeString("Guid", revision.Guid.ToString());
					writer.WriteAttributeString("Id", revision.RevisionId.ToString());
					writer.WriteAttributeString("Operation", revision.Operation.ToString());
					writer.WriteAttributeString("User", revision.UserName ?? string.Empty);
					writer.WriteAttributeString("Date", XmlConvert.ToString(revision.CommitDate, XmlDateTimeSerializationMode.Utc));
					writer.WriteAttributeString("Comment", revision.Comment ?? string.Empty);
					foreach (IRevisionAction action in revision.Actions ?? Enumerable.Empty<IRevisionAction>())
					{
						writer.WriteStartElement("Action");
						writer.WriteAttributeString("Guid", action.Guid.ToString());
						writer.WriteAttributeString("Key", action.Key.ToString());
						writer.WriteAttributeString("Name", action.Name ?? string.Empty);
						writer.WriteAttributeString("Type", action.Type ?? string.Empty);
						writer.WriteAttributeString("Operation", action.Operation.ToString());
						writer.WriteAttributeString("User", action.UserName ?? string.Empty);
						writer.WriteAttributeString("Date", XmlConvert.ToString(action.Timestamp, XmlDateTimeSerializationMode.Utc));
						writer.WriteEndElement();
					}
					writer.WriteEndElement();
				}
				writer.WriteEndElement();
			}
			return SendFile(path);
		}
	}
}
