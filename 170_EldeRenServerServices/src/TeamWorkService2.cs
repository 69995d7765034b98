using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Activation;
using EldeRen.Server.Contracts;
using EldeRen.Server.Services.Managers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Diagnostics;
using Jalnora.Udm.Framework;
using NormeTra.Common;

namespace EldeRen.Server.Services
{
	/// <summary>
	/// TeamWorkService2: the message-contract operations (SimpleTransfer / FileTransfer, named properties of
	/// TransferProp). The knowledge base and version lists, version creation and deletion, and a client's
	/// operation messages and cancellation are answered here; the file operations are refused as the obsolete
	/// operations of TeamWorkService are.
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
		/// Creates the version ServerNewVersionName (described by ServerNewVersionDescription) of ServerKBName, under
		/// the trunk as KBVersion.Create makes it, and answers its id and guid.
		/// </summary>
		public SimpleTransfer CreateVersion(SimpleTransfer request)
		{
			try
			{
				CheckBLStarted();
				KnowledgeBase kb = GXServicesHelper.GetKB(GetString(request, TransferProp.SERVER_KB_NAME));
				KBVersion version = KBVersion.Create(kb, GetString(request, TransferProp.SERVER_NEW_VERSION_NAME));
				string description = GetString(request, TransferProp.SERVER_NEW_VERSION_DESCRIPTION);
				if (description != null)
					version.Description = description;
				version.Save();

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
				if (version == null || version.IsTrunk)
					throw MessageManager.GXserverException(ErrorCode.NoVersionFound, versionName, kb.Name);
				version.Delete();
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

		public FileTransfer Update(SimpleTransfer request) { return NotValid(); }
		public SimpleTransfer Commit(FileTransfer request) { return NotValid(); }
		public FileTransfer Update2(FileTransfer request) { return NotValid(); }
		public FileTransfer Commit2(FileTransfer request) { return NotValid(); }
		public FileTransfer CheckOut(SimpleTransfer request) { return NotValid(); }
		public SimpleTransfer PublishKB(FileTransfer request) { return NotValid(); }
		public FileTransfer GetServerVersion(SimpleTransfer request) { return NotValid(); }
		public SimpleTransfer WasCommitOk(SimpleTransfer request) { return NotValid(); }
		public FileTransfer GetCommitFile(SimpleTransfer request) { return NotValid(); }
		public FileTransfer GetCurrentVersionObject(FileTransfer request) { return NotValid(); }
		public FileTransfer PartialUpdate(FileTransfer request) { return NotValid(); }
		public FileTransfer LockObjects(FileTransfer request) { return NotValid(); }
		public FileTransfer StealObjects(FileTransfer request) { return NotValid(); }
		public SimpleTransfer UnlockObjects(FileTransfer request) { return NotValid(); }
		public FileTransfer Resynchronize(FileTransfer request) { return NotValid(); }
		public FileTransfer GetRevisions(SimpleTransfer request) { return NotValid(); }
		public SimpleTransfer RemoveBringChangesMark(SimpleTransfer request) { return NotValid(); }
		public FileTransfer GetRevisionChanges(SimpleTransfer request) { return NotValid(); }
		public FileTransfer GetObjectRevisions(FileTransfer request) { return NotValid(); }
	}
}
