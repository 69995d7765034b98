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

namespace EldeRen.Server.Services
{
	/// <summary>
	/// TeamWorkService2: the message-contract operations (SimpleTransfer / FileTransfer, named properties of
	/// TransferProp). The knowledge base and version lists, version creation and deletion, a client's operation
	/// messages and cancellation are answered here; commit, update, locks and commit files are handed to the
	/// business layer's team service (BLServices.GXserver, the team package's GXserverService) with the client's
	/// file. The operations no part of the tree tells the properties of (CheckOut, PublishKB, GetServerVersion,
	/// WasCommitOk, GetCurrentVersionObject, the revision queries) are refused as TeamWorkService's obsolete
	/// operations are.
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

		private static FileTransfer NotValid()
		{
			throw FaultManager.Throw(MessageManager.GXserverException(ErrorCode.NotValidRequest));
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
		/// The client's file, kept in a temporary file for the business layer.
		/// </summary>
		private static string SaveFile(FileTransfer request)
		{
			string path = Path.GetTempFileName();
			ServiceHelper.WriteStream(request.FileByteStream, path);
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
				DateTime now = DateTime.Now;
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
				DateTime now = DateTime.Now;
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

		public FileTransfer CheckOut(SimpleTransfer request) { return NotValid(); }
		public SimpleTransfer PublishKB(FileTransfer request) { return NotValid(); }
		public FileTransfer GetServerVersion(SimpleTransfer request) { return NotValid(); }
		public SimpleTransfer WasCommitOk(SimpleTransfer request) { return NotValid(); }
		public FileTransfer GetCurrentVersionObject(FileTransfer request) { return NotValid(); }
		public FileTransfer GetRevisions(SimpleTransfer request) { return NotValid(); }
		public FileTransfer GetRevisionChanges(SimpleTransfer request) { return NotValid(); }
		public FileTransfer GetObjectRevisions(FileTransfer request) { return NotValid(); }
	}
}
