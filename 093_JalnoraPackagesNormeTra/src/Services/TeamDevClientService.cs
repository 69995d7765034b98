/*
 * Each server operation builds a transfer with Request, sends it through Call, and then reads the
 * answer's named properties with Get or writes its stream to a temporary file with Save, unzipping
 * it with Unzip when the server answers a zip. Publishing and creating from the server both end in
 * Link, which records the link in the knowledge base and model properties and sets the commit and
 * update dates. DisconnectKB and DisconnectModel clear those same properties. The only instance
 * state is the per-model set of keys ignored for commit, which IgnoreForCommit, EnableForCommit
 * and GetLocalChanges share under a lock.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.Threading;
using System.Xml;
using EldeRen.Server.Contracts;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Services.TeamDev;
using Jalnora.Architecture.Common.Services.TeamDevData.Client;
using Jalnora.Common;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers.Zip;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Layers.Common;
using NormeTra.Common;
using NormeTra.Common.Extensions;
using NormeTra.Common.Helpers;

namespace Jalnora.Packages.NormeTra.Services
{
	/// <summary>
	/// The team development client (the business layer's ITeamDevClientService): a local knowledge base's
	/// exchanges with the team server through its TeamWorkService2 (URL + "/TeamWorkService2.svc", basic HTTP), as
	/// the build tasks and the IDE call them — publishing a knowledge base, creating one from the server, listing
	/// versions and revisions, committing local changes, receiving the server's, locks and versions. A linked
	/// knowledge base keeps the server's URL, name and guid in its properties (ServerURI, RemoteKB, RemoteKBGuid) and
	/// its design model the server version (LinkedVersion, RemoteVersion, RemoteVersionId); the model's last commit
	/// date (local time) starts its pending changes, its last update date (the server's time) the server's changes.
	/// Only the members its callers use do work; the others are not supported.
	/// </summary>
	[Guid("b4cabfd1-5c3e-467d-a735-e2dbbb85370e")]
	public class TeamDevClientService : AbstractService, ITeamDevClientService, IGxService
	{
		/// <summary>
		/// Appended to the server URL once any trailing slashes are trimmed, so a base URL with or
		/// without a trailing "/" gives the same endpoint.
		/// </summary>
		private const string ServiceFile = "/TeamWorkService2.svc";
		/// <summary>
		/// Keyed by the knowledge base location joined to the model id with "|". The sets stored
		/// here are handed out and changed in place.
		/// </summary>
		private readonly Dictionary<string, HashSet<EntityKey>> m_IgnoredForCommit = new Dictionary<string, HashSet<EntityKey>>();

		#region Server calls

		/// <summary>
		/// Calls the server's TeamWorkService2; a fault the server answers becomes a GxException with its message.
		/// </summary>
		private static TResult Call<TResult>(string url, Func<ITeamWorkService2, TResult> call)
		{
			// An empty string is rejected like null, with ArgumentNullException, before any
			// channel is built.
			if (string.IsNullOrEmpty(url))
				throw new ArgumentNullException("url");
			// A received message may be up to int.MaxValue bytes, so large export answers fit, and
			// sending and receiving each allow 30 minutes for long exports.
			BasicHttpBinding binding = new BasicHttpBinding() { MaxReceivedMessageSize = int.MaxValue, SendTimeout = TimeSpan.FromMinutes(30), ReceiveTimeout = TimeSpan.FromMinutes(30) };
			// A new factory is built for each call, so no channel or binding is shared between
			// operations.
			ChannelFactory<ITeamWorkService2> factory = new ChannelFactory<ITeamWorkService2>(binding, new EndpointAddress(url.TrimEnd('/') + ServiceFile));
			// Mono's channel may post the end of the reply to the caller's context; a WinForms one (installed on the
			// thread by the first control it creates) never runs it while that thread waits here for the reply.
			SynchronizationContext context = SynchronizationContext.Current;
			// The caller's context is put back in the finally block, also when the call faults or
			// throws.
			SynchronizationContext.SetSynchronizationContext(null);
			try
			{
				// One channel per call; the result is returned before the finally block aborts the
				// factory.
				return call(factory.CreateChannel());
			}
			catch (FaultException<GXServerException> fault)
			{
				// Only GXServerException faults become a GxException carrying
				// fault.Detail.Message. Communication errors and other faults reach the caller
				// unchanged.
				throw new GxException(fault.Detail.Message);
			}
			finally
			{
				// Abort ends the factory at once without a graceful close, which is enough because
				// each factory serves one call.
				factory.Abort();
				SynchronizationContext.SetSynchronizationContext(context);
			}
		}

		/// <summary>
		/// The server knowledge base name is always added, even when null as in HostedKBs. The
		/// version name and user are added only when non-empty, and the client instance guid is
		/// always added.
		/// </summary>
		private static TTransfer Request<TTransfer>(TeamDevelopmentData data, string kbName, string versionName) where TTransfer : SimpleTransfer, new()
		{
			TTransfer request = new TTransfer();
			request.Properties.Add(new StringProp(TransferProp.SERVER_KB_NAME, kbName));
			if (!string.IsNullOrEmpty(versionName))
				request.Properties.Add(new StringProp(TransferProp.SERVER_VERSION_NAME, versionName));
			if (!string.IsNullOrEmpty(data.User))
				request.Properties.Add(new StringProp(TransferProp.CLIENT_USER, data.User));
			request.Properties.Add(new GuidProp(TransferProp.CLIENT_INSTANCE, data.Instance));
			return request;
		}

		/// <summary>
		/// A request about the model's server version, carrying the file at path.
		/// </summary>
		private FileTransfer FileRequest(TeamDevelopmentData data, KBModel model, string path)
		{
			// Addresses the model's linked server knowledge base and version, so the model must
			// already be linked. The whole file is read into memory for the request stream.
			FileTransfer request = Request<FileTransfer>(data, model.KB.Properties.GetPropertyValueString("RemoteKB"), RemoteVersionName(model));
			request.FileByteStream = new MemoryStream(File.ReadAllBytes(path));
			return request;
		}

		/// <summary>
		/// Writes the answer's stream to a new temporary file and disposes the answer. HostedKBs,
		/// GetVersions, CreateFromServer and JustReceiveChanges read the answer's properties after
		/// it has been disposed.
		/// </summary>
		private static string Save(FileTransfer response, string extension = ".tmp")
		{
			string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + extension);
			using (response)
				ServiceHelper.WriteStream(response.FileByteStream, path);
			return path;
		}

		/// <summary>
		/// The export file inside a zip the server answered (update, current objects); null when it holds none.
		/// </summary>
		private static string Unzip(string zip)
		{
			// Only top-level files of the unzipped folder are searched, and the first one with any
			// bytes wins, in the order Directory.GetFiles lists them.
			string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			Zipper.ExtractZip(zip, folder);
			return Directory.GetFiles(folder).FirstOrDefault(file => new FileInfo(file).Length > 0);
		}

		private static T Get<T>(SimpleTransfer response, string name) where T : TransferProp
		{
			// The result is null when the answer lacks the property or holds another property
			// type. Callers that read .Value straight away therefore need the property to be
			// present.
			return response.GetProperty(name) as T;
		}

		private static DateTime Utc(DateTime date)
		{
			// Relabels the date without converting it: 10:00 marked Local comes back as 10:00
			// marked Utc, and an Unspecified date is treated the same way.
			return date.Kind == DateTimeKind.Utc ? date : DateTime.SpecifyKind(date, DateTimeKind.Utc);
		}

		/// <summary>
		/// Links the knowledge base and its design model to the server's knowledge base and version, and starts
		/// their changes: the model's pending commits from now, its updates from the server's time.
		/// </summary>
		private void Link(KBModel model, string url, string kbName, SimpleTransfer response)
		{
			// The knowledge base properties are saved before the model is touched.
			KnowledgeBase kb = model.KB;
			kb.Properties.SetPropertyValue("ServerURI", url);
			kb.Properties.SetPropertyValue("RemoteKB", kbName);
			kb.Properties.SetPropertyValue("RemoteKBGuid", Get<GuidProp>(response, TransferProp.SERVER_KB_GUID).Value);
			kb.Properties.Save();
			// Takes the server version's name and id from the answer and marks the model as
			// linked, before the model is saved.
			SetLinkedModelProperties(model, Get<StringProp>(response, TransferProp.SERVER_VERSION_NAME).Value, Get<IntProp>(response, TransferProp.SERVER_VERSION_ID).Value);
			model.Save();
			// The commit date comes from the local clock and the update date from the server's
			// SERVER_NOW_DATE. Local changes are therefore counted from now, and the next update
			// asks the server for changes since its own time.
			model.LastCommitDate = DateTime.UtcNow;
			SetLastUpdateDate(model, Get<DateTimeProp>(response, TransferProp.SERVER_NOW_DATE).Value);
		}

		internal static void SetLastUpdateDate(KBModel model, DateTime serverDate)
		{
			// Kept as an entity-independent date of the model with output type LastModelUpdate and
			// index 0.
			Entity.SaveEntityIndependentDate(model.Model, model.Key, (int)ModelEntityOutputType.LastModelUpdate, 0, serverDate);
		}

		#endregion

		#region Knowledge bases and versions

		public List<NewKBInfo> HostedKBs(TeamDevelopmentData data)
		{
			// Each SERVER_KB_NAME property in the answer becomes one entry, with the property's
			// ToString text as its name and the data URL as its server. The other fields are left
			// empty or at their minimum values.
			FileTransfer response = Call(data.Url, service => service.HostedKBs(Request<SimpleTransfer>(data, null, null)));
			response.Dispose();
			return response.Properties.Where(prop => prop.Name == TransferProp.SERVER_KB_NAME).Select(prop => new NewKBInfo(prop.ToString(), string.Empty, data.Url, null,
				Enumerable.Empty<KeyValuePair<string, string>>(), DateTime.MinValue, string.Empty)).ToList();
		}

		/// <summary>
		/// The server's versions of data.KnowledgeBase, in the order it lists them (name, id and guid each).
		/// </summary>
		public List<IKBVersion> GetVersions(TeamDevelopmentData data, bool askForRemindsCount)
		{
			// The server answers the versions as a flat property list.
			FileTransfer response = Call(data.Url, service => service.GetVersions(Request<SimpleTransfer>(data, data.KnowledgeBase, null)));
			response.Dispose();
			List<IKBVersion> versions = new List<IKBVersion>();
			KBVersion.Helper version = null;
			// A version name starts a new version, and the id and guid that follow attach to it.
			// For example, name A, id 1, guid g, name B, id 2 gives two versions: A with 1 and g,
			// and B with 2 and no guid.
			foreach (TransferProp prop in response.Properties)
			{
				if (prop.Name == TransferProp.SERVER_VERSION_NAME)
					versions.Add(version = new KBVersion.Helper() { Name = prop.ToString(), ContextualInfo = new Dictionary<string, string>() });
				else if (prop.Name == TransferProp.SERVER_VERSION_ID)
					version.Id = ((IntProp)prop).Value;
				else if (prop.Name == TransferProp.SERVER_VERSION_GUID)
					version.Guid = ((GuidProp)prop).Value;
			}
			return versions;
		}

		/// <summary>
		/// Publishes the design model's objects (an export of the model) as the server knowledge base data.Alias and
		/// links the local knowledge base to it.
		/// </summary>
		public void PublishToServer(PublishKBData data)
		{
			// The model is exported to a new .xpz file in the temp directory, and a failed export
			// stops the publish before any server call.
			string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xpz");
			if (!BLServices.KnowledgeManager.Export(data.Model, path, ExportOptions.Default))
				throw new GxException("Could not export the knowledge base");
			FileTransfer request = Request<FileTransfer>(data, data.Alias, null);
			request.Properties.Add(new BoolProp(TransferProp.FULL_KNOWLEDGEBASE, data.FullKB));
			request.Properties.Add(new BoolProp(TransferProp.SERVER_KB_WWLOCKS, data.WWLocks));
			request.FileByteStream = new MemoryStream(File.ReadAllBytes(path));
			// The server's answer carries the new knowledge base's guid, version name and id, and
			// its current time, all of which Link reads.
			SimpleTransfer response = Call(data.Url, service => service.PublishKB(request));
			Link(data.Model, data.Url, data.Alias, response);
			CommonServices.Output.AddLine(string.Format("Knowledge base '{0}' published to {1}", data.Alias, data.Url));
		}

		/// <summary>
		/// Creates the local knowledge base data.KBInfo describes from the server's checkout of its first version
		/// (the trunk when none is named): a new knowledge base with the version's objects, linked to it. The
		/// checkout is an export file, not a database copy, so the knowledge base is created as a new one.
		/// </summary>
		public KnowledgeBase CreateFromServer(CreateKBFromServerData data)
		{
			KBConnectionInfo info = data.KBInfo;
			string kbName = info.GXserverData.KnowledgeBase;
			// Takes the first listed version's name, or null when the list is empty.
			string versionName = info.GXserverData.Versions.Select(version => version.Name).FirstOrDefault();
			FileTransfer response = Call(data.Url, service => service.CheckOut(Request<SimpleTransfer>(data, kbName, versionName)));
			// The checkout is written to disk before the knowledge base exists, and its properties
			// are read after that.
			string path = Save(response, ".xpz");

			// Cleared because the checkout is an export file rather than a backup.
			info.GXserverData.FromBcp = false;
			KnowledgeBase kb = KnowledgeBase.Create(info, null, info.Directory, false, Get<DateTimeProp>(response, TransferProp.SERVER_NOW_DATE).Value);
			// An empty checkout file skips the import, leaving a new knowledge base with no
			// objects that is still linked. A failed import throws before Link runs.
			if (new FileInfo(path).Length > 0 && !BLServices.KnowledgeManager.ImportFile(path, kb.DesignModel, ImportOptions.NoBackup))
				throw new GxException(string.Format("Could not import the objects of '{0}'", kbName));
			Link(kb.DesignModel, data.Url, kbName, response);
			CommonServices.Output.AddLine(string.Format("Knowledge base '{0}' created from {1}", kbName, data.Url));
			return kb;
		}

		public bool NewVersion(TeamDevelopmentData data, int fromVersion, string versionName, string versionDescription, out int newVersionId)
		{
			// The parent is found by id among the server's versions. An unknown id sends no
			// version name, so the new version has no named parent.
			IKBVersion parent = GetVersions(data, false).FirstOrDefault(version => version.Id == fromVersion);
			SimpleTransfer request = Request<SimpleTransfer>(data, data.KnowledgeBase, parent == null ? null : parent.Name);
			request.Properties.Add(new StringProp(TransferProp.SERVER_NEW_VERSION_NAME, versionName));
			request.Properties.Add(new StringProp(TransferProp.SERVER_NEW_VERSION_DESCRIPTION, versionDescription));
			SimpleTransfer response = Call(data.Url, service => service.CreateVersion(request));
			newVersionId = Get<IntProp>(response, TransferProp.SERVER_VERSION_ID).Value;
			// Always true: server faults surface as exceptions from Call.
			return true;
		}

		public List<IKBVersionRevision> GetRevisions(TeamDevelopmentData data, int remoteVersionId, string remoteVersionName, string queryExpression, int pageNumber)
		{
			SimpleTransfer request = Request<SimpleTransfer>(data, data.KnowledgeBase, remoteVersionName);
			// A null query is sent as an empty string.
			request.Properties.Add(new StringProp(TransferProp.SERVER_REVISIONS_QUERY, queryExpression ?? string.Empty));
			request.Properties.Add(new IntProp(TransferProp.SERVER_REVISIONS_PAGE, pageNumber));
			// The answer is saved to a temporary file and parsed from there.
			return ReadRevisions(Save(Call(data.Url, service => service.GetRevisions(request))));
		}

		/// <summary>
		/// The revisions file the server answers (Revision elements with their Action elements).
		/// </summary>
		private static List<IKBVersionRevision> ReadRevisions(string path)
		{
			List<IKBVersionRevision> revisions = new List<IKBVersionRevision>();
			// With no resolver, the document's external entities and DTDs are not fetched.
			XmlDocument doc = new XmlDocument() { XmlResolver = null };
			doc.Load(path);
			// Only Revision elements directly under the root are read, and their Action children
			// become the revision's actions.
			foreach (XmlElement element in doc.DocumentElement.SelectNodes("Revision"))
			{
				revisions.Add(new KBVersionRevision.Helper()
				{
					Guid = new Guid(element.GetAttribute("Guid")),
					RevisionId = XmlConvert.ToInt32(element.GetAttribute("Id")),
					Operation = new Guid(element.GetAttribute("Operation")),
					UserName = element.GetAttribute("User"),
					CommitDate = XmlConvert.ToDateTime(element.GetAttribute("Date"), XmlDateTimeSerializationMode.Utc),
					Comment = element.GetAttribute("Comment"),
					ContextualInfo = new Dictionary<string, string>(),
					Actions = element.SelectNodes("Action").Cast<XmlElement>().Select(action => (IRevisionAction)new KBVersionRevision.ActionHelper()
					{
						// A bad Guid attribute makes the Guid constructor throw. A Key that fails
						// to parse becomes EntityKey.Empty instead, and Enum.Parse is
						// case-sensitive, throwing on an unknown operation name.
						Guid = new Guid(action.GetAttribute("Guid")),
						Key = EntityKey.TryParse(action.GetAttribute("Key"), out EntityKey key) ? key : EntityKey.Empty,
						Name = action.GetAttribute("Name"),
						Type = action.GetAttribute("Type"),
						Operation = (Mode)Enum.Parse(typeof(Mode), action.GetAttribute("Operation")),
						UserName = action.GetAttribute("User"),
						Timestamp = XmlConvert.ToDateTime(action.GetAttribute("Date"), XmlDateTimeSerializationMode.Utc)
					}).ToList()
				});
			}
			return revisions;
		}

		/// <summary>
		/// The changes of the version's revisions (the objects before and after them), to be merged into the
		/// model, or reverted.
		/// </summary>
		public ITeamDevClientBringChanges GetRevisionChanges(TeamDevelopmentData data, IKBVersion version, List<IKBVersionRevision> revision, bool revertOperation)
		{
			// The revision guid property is repeated once for each selected revision, in list
			// order.
			SimpleTransfer request = Request<SimpleTransfer>(data, data.KnowledgeBase, version.Name);
			foreach (IKBVersionRevision item in revision)
				request.Properties.Add(new GuidProp(TransferProp.SERVER_REVISIONS_GUID, item.Guid));
			string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			// The server's zip is extracted into a new temp folder, which
			// TeamDevClientBringChanges then reads.
			Zipper.ExtractZip(Save(Call(data.Url, service => service.GetRevisionChanges(request))), folder);
			return new TeamDevClientBringChanges(data.Model, version, revision, revertOperation, folder);
		}

		public void GetCommitFile(GetCommitFileData data)
		{
			SimpleTransfer request = Request<SimpleTransfer>(data, data.KnowledgeBase, data.VersionName);
			// The timestamp is relabelled UTC without conversion before it is sent.
			request.Properties.Add(new DateTimeProp(TransferProp.SERVER_REVISION_TIMESTAMP, Utc(data.TimeStamp)));
			// An existing file at data.FilePath is overwritten.
			File.Copy(Save(Call(data.Url, service => service.GetCommitFile(request))), data.FilePath, true);
		}

		public void DisconnectKB(KnowledgeBase kb)
		{
			// The link values are reset to empty strings and Guid.Empty and saved, then the design
			// model is unlinked and saved as well.
			kb.Properties.SetPropertyValue("ServerURI", string.Empty);
			kb.Properties.SetPropertyValue("RemoteKB", string.Empty);
			kb.Properties.SetPropertyValue("RemoteKBGuid", Guid.Empty);
			kb.Properties.Save();
			DisconnectModel(kb.DesignModel);
			kb.DesignModel.Save();
		}

		public void DisconnectModel(KBModel model)
		{
			// SetLinkedModelProperties marks the model as linked, so the false that follows must
			// come after it for the model to end up unlinked.
			SetLinkedModelProperties(model, string.Empty, 0);
			model.SetIsLinkedVersion(false);
		}

		public void SetLinkedModelProperties(KBModel model, string remoteVersion, int remoteVersionId)
		{
			model.SetIsLinkedVersion(true);
			model.SetRemoteVersionName(remoteVersion);
			model.SetRemoteVersionId(remoteVersionId);
		}

		public bool IsLinkedVersion(KBModel model)
		{
			return model.GetIsLinkedVersion();
		}

		public int RemoteVersionId(KBModel model)
		{
			return model.GetRemoteVersionId();
		}

		public string RemoteVersionName(KBModel model)
		{
			return model.GetRemoteVersionName();
		}

		public string GetGXserverHost(KnowledgeBase kb)
		{
			Uri url;
			// Empty when ServerURI is not an absolute URI, for example after DisconnectKB has
			// cleared it.
			return Uri.TryCreate(kb.Properties.GetPropertyValueString("ServerURI"), UriKind.Absolute, out url) ? url.Host : string.Empty;
		}

		#endregion

		#region Commit

		private HashSet<EntityKey> IgnoredForCommit(KBModel model)
		{
			// Two models with the same id in different knowledge bases get separate sets, because
			// the location is part of the key.
			string id = model.KB.Location + "|" + model.Id;
			// The lock guards only the dictionary lookup; the returned set is used after the lock
			// is released.
			lock (m_IgnoredForCommit)
			{
				HashSet<EntityKey> keys;
				if (!m_IgnoredForCommit.TryGetValue(id, out keys))
					m_IgnoredForCommit[id] = keys = new HashSet<EntityKey>();
				return keys;
			}
		}

		public void IgnoreForCommit(KBModel model, EntityKey key)
		{
			IgnoredForCommit(model).Add(key);
		}

		public void EnableForCommit(KBModel model, EntityKey key)
		{
			IgnoredForCommit(model).Remove(key);
		}

		public IEnumerable<KBObjectHistory> GetLocalChanges(KBModel model)
		{
			// The model's LastCommitDate, set by Link and SendChanges, marks where the pending
			// changes start.
			return GetLocalChanges(model.LastCommitDate, model);
		}

		/// <summary>
		/// The objects of the model changed since the date, one entry each (its last change), but those ignored
		/// for commit.
		/// </summary>
		public IEnumerable<KBObjectHistory> GetLocalChanges(DateTime since, KBModel model)
		{
			HashSet<EntityKey> ignored = IgnoredForCommit(model);
			// An item is kept only when its key is not ignored and its type has a KB object
			// descriptor in the package manager. ToList takes a snapshot, so later ignores do not
			// change a list already returned.
			return model.GetChangesStartingAt(since).Where(item => !ignored.Contains(item.Key) && PackageManager.Manager.GetKBObjectDescriptor(item.Type) != null)
				.Select(item => new KBObjectHistory(item.Key, item.LastChange, item.Version, item.Operation, item.GetName(), item.Username)).ToList();
		}

		public KBObjectHistory GetLocalChange(DateTime since, KBModel model, EntityKey obj)
		{
			// Builds the whole change list and picks the object's entry, or null when it is
			// missing or ignored.
			return GetLocalChanges(since, model).FirstOrDefault(history => history.Key == obj);
		}

		/// <summary>
		/// Commits the objects of data.ObjectList to the model's server version (an export of their current state)
		/// with data.Comments; the model's pending commits then start anew.
		/// </summary>
		public bool SendChanges(SendChangesData data)
		{
			KBModel model = data.Model;
			// Captured before the export and the server call, so objects changed while the commit
			// runs stay later than LastCommitDate and remain pending.
			DateTime started = DateTime.UtcNow;
			string path = KnowledgeManagerVersions.CreateCommitMessage(model, false, data.ObjectList, data.Options ?? ExportOptions.Default, DateTime.MinValue, true);
			// The commit export is sent as a file request on the model's linked version.
			FileTransfer request = FileRequest(data, model, path);
			request.Properties.Add(new StringProp(TransferProp.CLIENT_COMMENTS, data.Comments ?? string.Empty));
			SimpleTransfer response = Call(data.Url, service => service.Commit(request));
			// Set only after Call returns, so a fault leaves the previous commit date and every
			// change still pending.
			model.LastCommitDate = started;
			GuidProp revision = Get<GuidProp>(response, TransferProp.SERVER_REVISION_GUID);
			// The revision guid is shown only when the server's answer includes it.
			CommonServices.Output.AddLine(string.Format("Committed {0} object(s) to '{1}'{2}", data.ObjectList.Count, model.KB.Properties.GetPropertyValueString("RemoteKB"), revision == null ? string.Empty : " (revision " + revision.Value + ")"));
			return true;
		}

		/// <summary>
		/// Brings the entities back to the server version's state: the server's current objects are imported over
		/// them.
		/// </summary>
		public bool RevertEntities(KBModel model, IEnumerable<Entity> entity)
		{
			List<Entity> entities = entity.ToList();
			// An empty entity list succeeds without calling the server.
			if (entities.Count == 0)
				return true;
			string message = Path.GetTempFileName();
			KnowledgeManagerVersions.CreateLockMessage(model, entities, ExportOptions.Default, message);
			TeamDevelopmentData data = new TeamDevelopmentData(model);
			string file = Unzip(Save(Call(data.Url, service => service.GetCurrentVersionObject(FileRequest(data, model, message)))));
			// When the answer holds no non-empty file there is nothing to import, and this also
			// counts as success.
			return file == null || BLServices.KnowledgeManager.ImportFile(file, model, ImportOptions.NoBackup);
		}

		/// <summary>
		/// Updates bring the server's objects over the local ones, so no conflict is ever recorded.
		/// </summary>
		public IEnumerable<Entity> GetConflictEntities(KBModel model, UpdateConflict conflictType)
		{
			// Always empty, whatever the conflict type.
			return Enumerable.Empty<Entity>();
		}

		#endregion

		#region Update

		/// <summary>
		/// The server version's changes since the model's last update (an export file), ready to be previewed and
		/// imported by the update it answers.
		/// </summary>
		public ITeamDevClientUpdate JustReceiveChanges(ReceiveChangesData data)
		{
			KBModel model = data.Model;
			SimpleTransfer request = Request<SimpleTransfer>(data, model.KB.Properties.GetPropertyValueString("RemoteKB"), RemoteVersionName(model));
			// The last update date is relabelled UTC without conversion.
			request.Properties.Add(new DateTimeProp(TransferProp.SERVER_UPDATE_DATE, Utc(data.LastUpdateDate)));
			request.Properties.Add(new BoolProp(TransferProp.UPDATE_KB_PROPS, data.KBProps));
			// The server is always asked to register the update event.
			request.Properties.Add(new BoolProp(TransferProp.REGISTER_UPDATE_EVENT, true));
			request.Properties.Add(new BoolProp(TransferProp.EXPORT_REFERNCES_AND_DEPENDENCIES, data.IncludeReferencesDependencies));
			FileTransfer response = Call(data.Url, service => service.Update(request));
			string file = Unzip(Save(response));
			// The server's current time from the answer goes to the update, to be kept as the new
			// last update date.
			return new TeamDevClientUpdate(this, model, file, Get<DateTimeProp>(response, TransferProp.SERVER_NOW_DATE).Value);
		}

		#endregion

		#region Locks

		/// <summary>
		/// The request built from the message file is disposed after the call. The result is always
		/// true, since failures throw from Call.
		/// </summary>
		private bool LockCall(KBModel model, string message, Func<ITeamWorkService2, FileTransfer, SimpleTransfer> call)
		{
			TeamDevelopmentData data = new TeamDevelopmentData(model);
			using (FileTransfer request = FileRequest(data, model, message))
				Call(data.Url, service => call(service, request));
			return true;
		}

		public bool LockKbObject(KBModel model, List<Entity> objectList, string user, string pass)
		{
			// This overload writes the lock message into a new temporary file, while steal and
			// unlock take the path returned by another CreateLockMessage overload.
			string message = Path.GetTempFileName();
			KnowledgeManagerVersions.CreateLockMessage(model, objectList, ExportOptions.Default, message);
			return LockCall(model, message, (service, request) => service.LockObjects(request));
		}

		public bool StealLockKbObject(KBModel model, List<EntityKey> objectList, string user, string pass)
		{
			return LockCall(model, KnowledgeManagerVersions.CreateLockMessage(model, objectList, ExportOptions.Default), (service, request) => service.StealObjects(request));
		}

		public bool UnlockKbObject(KBModel model, List<EntityKey> ek, string user, string pass)
		{
			return LockCall(model, KnowledgeManagerVersions.CreateLockMessage(model, ek, ExportOptions.Default), (service, request) => service.UnlockObjects(request));
		}

		#endregion

		#region Not used by the callers

		/// <summary>
		/// Returns the exception rather than throwing it, so each unsupported member can throw it
		/// in a single expression.
		/// </summary>
		private static NotSupportedException NotSupported()
		{
			return new NotSupportedException("Not supported by the team development client");
		}

		/// <summary>
		/// Every member below throws NotSupportedException before using its arguments.
		/// </summary>
		public KBObjectHistory GetLocalChange(DateTime since, KBModel model, EntityKey obj, bool userFullComparison) { throw NotSupported(); }
		public bool ShouldCommitObject(KBModel model, EntityKey key, bool userComparerIfNeeded) { throw NotSupported(); }
		public Dictionary<EntityKey, List<EntityKey>> getReferencesFromPackages(List<KBObject> pendingCommitObjects, KnowledgeBase kb) { throw NotSupported(); }
		public bool HasBrokenCommits(KBModel model) { throw NotSupported(); }
		public void FixBrokenCommits(KBModel model, string username, string password) { throw NotSupported(); }
		public bool GetServerAllowAdvancedCheckouts(string URL, string user, string password) { throw NotSupported(); }
		public bool ShowWarningOnCheckout(string serverUrl, string user, string password) { throw NotSupported(); }
		public bool ApplyPatternsBeforeTeamDevAction(KBModel m_Model, List<EntityKey> items) { throw NotSupported(); }
		public ITeamDevClientUpdate JustReceivePartialChanges(ReceiveChangesData data, List<KBObject> partialSelection) { throw NotSupported(); }
		public void IgnoreForUpdate(KBModel model, IExportItem item) { throw NotSupported(); }
		public void IgnoreForUpdate(KBModel model, Guid itemGuid, Guid itemType, string displayName, DateTime itemVersionDate) { throw NotSupported(); }
		public void EnableForUpdate(KBModel model, Guid objGuid) { throw NotSupported(); }
		public bool IsIgnoredForUpdate(Guid objGuid, KBModel model) { throw NotSupported(); }
		public IEnumerable<TeamDevIgnoreUpdateData> GetIgnoredObjectsForUpdate(KBModel model) { throw NotSupported(); }
		public bool GetServerAllowVersionManage(string url, string user, string password) { throw NotSupported(); }
		public bool DeleteServerVersion(TeamDevelopmentData data, int versionId) { throw NotSupported(); }
		public bool CheckConectivitySecure(TeamDevelopmentData data) { throw NotSupported(); }
		public List<IKBVersionRevision> GetObjectRevisions(ServerObjectData data, int remoteVersionId, string remoteVersionName, int pageNumber) { throw NotSupported(); }
		public bool RemoveBringChangesMark(TeamDevelopmentData data, IEnumerable<Guid> revisionsGuid) { throw NotSupported(); }
		public ITeamDevClientBringChanges GetRevisionChanges(TeamDevelopmentData data, IKBVersion version, List<IKBVersionRevision> revision, DateTime? sinceDate) { throw NotSupported(); }
		public ITeamDevClientBringChanges GetRevisionChanges(TeamDevelopmentData data, IKBVersion version, List<IKBVersionRevision> revision, int revisionId) { throw NotSupported(); }
		public ITeamDevClientBringChanges GetObjecRevisionChanges(TeamDevelopmentData data, IKBVersion version, List<IKBVersionRevision> revision, Guid objectGuid) { throw NotSupported(); }
		public bool AllowServerChecksum(KnowledgeBase kb) { throw NotSupported(); }
		public void CancelCurrentCommit(TeamDevelopmentData data) { throw NotSupported(); }
		public string GetServerUrl(KnowledgeBase kb) { throw NotSupported(); }
		public string GetRemoteKBName(KnowledgeBase kb) { throw NotSupported(); }
		public bool IsLinkedKB(KnowledgeBase kb) { throw NotSupported(); }
		public bool GetServerIntegratedSecurity(KBModel model) { throw NotSupported(); }
		public bool GetServerAllowBringChangesRemind(string URL, string user, string password) { throw NotSupported(); }
		public bool GetServerAllowAdvanceVersions(KBModel model, string user, string password) { throw NotSupported(); }
		public void ExportCommitMessage(KBModel model, List<KBObjectHistory> toExport, ExportOptions options, string path) { throw NotSupported(); }
		public void SaveSourceChecksum(KBObject kbObject, string sourceChecksum) { throw NotSupported(); }
		public void RemoveLockKbObject(KBModel model, EntityKey ek) { throw NotSupported(); }
		public bool IsUnlockKbObject(KBModel model, EntityKey ek) { throw NotSupported(); }
		public bool ResynchronizeLocks(KBModel model, string user, string pass) { throw NotSupported(); }
		public bool ShouldLockObject(KBModel model, EntityKey key) { throw NotSupported(); }
		public bool ForceEdit(KBModel model, Entity kbObject) { throw NotSupported(); }
		public void ForceEditLockedObjects(KBModel model) { throw NotSupported(); }
		public bool IsForceEdit(KBModel model, Entity kbObject) { throw NotSupported(); }
		public void UnForceEdit(KBModel model, EntityKey key) { throw NotSupported(); }
		public void DeleteLocks(KBModel model) { throw NotSupported(); }
		public void DeleteForces(KBModel model) { throw NotSupported(); }
		public IDictionary<Entity, DateTime> GetLockedObjects(KBModel model) { throw NotSupported(); }
		public IDictionary<Entity, DateTime> GetForcedObjects(KBModel model) { throw NotSupported(); }
		public IList<Entity> GetForcedObjectsAfter(KBModel model, DateTime time) { throw NotSupported(); }
		public DateTime WhenWasForced(KBModel model, KBObject kbObject) { throw NotSupported(); }
		public KBObject GetServerObject(ServerObjectData data) { throw NotSupported(); }
		public bool GetObjectHasConflict(KBModel model, EntityKey key, DateTime time, UpdateConflict conflictType) { throw NotSupported(); }
		public bool MarkAsResolved(KBModel model, IEnumerable<EntityKey> keys) { throw NotSupported(); }
		public KBObject GetPreviousSynchedObject(KBModel model, EntityKey key) { throw NotSupported(); }
		public KBObject GetObjectBeforeSynchronization(KBModel model, EntityKey key) { throw NotSupported(); }
		public KBObject GetLastSynchedObject(KBModel model, EntityKey key) { throw NotSupported(); }

		#endregion
	}
}
