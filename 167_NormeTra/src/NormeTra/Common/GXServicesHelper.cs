/*
 * Static helper for the server side. Settings are read from appSettings on first use into nullable
 * static fields, with fixed defaults when a key is absent. Knowledge bases are resolved through
 * the catalog by name. When SecureServer is on, callers are authorized against
 * "resource|permission" strings. The remaining helpers attach KB databases, return a version's
 * design model, turn revision history into display rows, save new revisions built from entities or
 * import items, and create large-stack worker threads.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Text;
using System.Threading;
using System.Globalization;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Extensions;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Util;
using Jalnora.Common.Properties;
using Jalnora.Common.Services;
using Jalnora.Common.GAMInterop;
using System.ServiceModel;
using Jalnora.Common.Records;
using Jalnora.Common.Tracing;
using Jalnora.Common.Exceptions;
using Jalnora.Architecture.BL.Framework.Records;
using Jalnora.Architecture.BL.Framework.Helpers;
using Jalnora.Common.Field;
using Jalnora.Architecture.BL.Framework.Fields;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.BL.Framework.Helpers.Statistics;
using Jalnora.Common.Security;
using System.IO.Pipes;
using Elderen.Connector;
using Jalnora.Architecture.Common.Objects.VersionControl;
using Jalnora.Common.Taxonomy;
using Jalnora.Architecture.BL.Framework.Files;
using Jalnora.Architecture.Common.Diagnostics;
using Jalnora.Architecture.BL.Framework.Descriptors;
using Jalnora.Architecture.Language.Descriptors;
using Jalnora.Common.Helpers;
using NormeTra.Common.Catalog;
using NormeTra.Common.Resources;
using NormeTra.Common.Helpers;
using EldeRen.Server.Contracts;
using NormeTra.Common.Extensions;
using Jalnora.Architecture.BL.Framework.Entities;
using Jalnora.Udm.Framework.Diagnostics;
using Jalnora.Udm.Framework.Invalidation;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Architecture.BL.Framework.Modules;
using Jalnora.Udm.Framework;
using System.Linq;
using Jalnora.Udm.Architecture.Common;
using Jalnora.Udm.Layers.Common;
using Jalnora.Udm.Sync;
using Jalnora.EF.Common;
using System.Transactions;
using System.Security.Cryptography;
using Elderen.EnterpriseLibrary.Configuration;
using Elderen.EnterpriseLibrary.Security;
using NormeTra.EFDataLayer;
using Elderen.EnterpriseLibrary.Management;
using Elderen.EnterpriseLibrary.Data;

namespace NormeTra.Common
{
	public class GXServicesHelper
	{
		#region PoperTies
		#region Attributes
		public const string ELDEREN_COMPATIBILITY = "10.3.0.81542";
		/// <summary>
		/// Maximum stack size in bytes, passed to the Thread constructor in GetBigStackThread;
		/// 1048576 is 1024 × 1024, i.e. 1 MiB.
		/// </summary>
		public static int STACKSIZE = 1048576; 

		/// <summary>
		/// A null field means the setting has not been loaded yet, and the matching property getter
		/// then runs LoadConfig.
		/// </summary>
		private static bool? m_ValidateKB; 
		private static bool? m_Available;
		private static bool? m_Secure;
		private static bool? m_ShowLicense;
		private static string m_emailreceiver;
		private static bool? m_DeletePublishTmpFiles;
		private static int? m_SaaSPeriodControl;
		private static string m_SaaSPartnerServers;
		private static int? m_CheckoutCacheMaxItems;
		private static bool? m_UseCheckoutCache;
		/// <summary>
		/// One static lock instance, handed out through LockObject so that callers share the same
		/// monitor.
		/// </summary>
		private static readonly object m_LockObject = new object();

		public static object LockObject
		{
			get { return m_LockObject; }
		}

		/// <summary>
		/// Fills every setting in one pass through the property setters, so the first getter call
		/// that finds its field null loads them all. Defaults apply only when a key is absent:
		/// validateKB false; available, secure, showLicenseTab, deletePublishTmpFiles and
		/// UseCheckoutCache true; message, EmailReceiver and saasPartnerServers empty;
		/// saasPeriodControl 30; CheckoutCacheMaxItems 5.
		/// </summary>
		public static void LoadConfig()
		{

			bool ValidateKB = false;
			if (ConfigurationManager.AppSettings["validateKB"] != null)
			{
				// TryParse writes false to its out argument when the text does not parse, so a
				// present but unparsable value gives false. For the keys that default to true,
				// "abc" also yields false; the int keys yield 0 in the same way.
				bool.TryParse(ConfigurationManager.AppSettings["validateKB"], out ValidateKB);
			}
			GXServicesHelper.ValidateKB = ValidateKB;
			bool Available = true;
			if (ConfigurationManager.AppSettings["available"] != null)
			{
				bool.TryParse(ConfigurationManager.AppSettings["available"], out Available);
			}
			GXServicesHelper.ServerAvailable = Available;
			bool Secure = true;
			if (ConfigurationManager.AppSettings["secure"] != null)
			{
				bool.TryParse(ConfigurationManager.AppSettings["secure"], out Secure);
			}
			GXServicesHelper.SecureServer = Secure;
			string Message = string.Empty;
			if (ConfigurationManager.AppSettings["message"] != null)
			{
				Message = ConfigurationManager.AppSettings["message"];
			}
			GXServicesHelper.Message = Message;
			bool ShowLic = true;
			if (ConfigurationManager.AppSettings["showLicenseTab"] != null)
			{
				bool.TryParse(ConfigurationManager.AppSettings["showLicenseTab"], out ShowLic);
			}
			GXServicesHelper.ShowLicenseTab = ShowLic;
			string EmailR = string.Empty;
			if (ConfigurationManager.AppSettings["EmailReceiver"] != null)
			{
				EmailR = ConfigurationManager.AppSettings["EmailReceiver"];
			}
			GXServicesHelper.EmailReceiver = EmailR;

			bool deletePublishFiles = true;
			if (ConfigurationManager.AppSettings["deletePublishTmpFiles"] != null)
			{
				bool.TryParse(ConfigurationManager.AppSettings["deletePublishTmpFiles"], out deletePublishFiles);
			}
			GXServicesHelper.DeletePublishTmpFiles = deletePublishFiles;

			int saasPeriodControl = 30;
			if (ConfigurationManager.AppSettings["saasPeriodControl"] != null)
			{
				int.TryParse(ConfigurationManager.AppSettings["saasPeriodControl"], out saasPeriodControl);
			}
			GXServicesHelper.SaaSPeriodControl = saasPeriodControl;

			string saasPartnerServers = string.Empty;
			if (ConfigurationManager.AppSettings["saasPartnerServers"] != null)
			{
				saasPartnerServers = ConfigurationManager.AppSettings["saasPartnerServers"];
			}
			GXServicesHelper.SaaSPartnerServers = saasPartnerServers;

			int checkoutCacheMaxItems = 5;
			if (ConfigurationManager.AppSettings["CheckoutCacheMaxItems"] != null)
			{
				int.TryParse(ConfigurationManager.AppSettings["CheckoutCacheMaxItems"], out checkoutCacheMaxItems);
			}
			GXServicesHelper.CheckoutCacheMaxItems = checkoutCacheMaxItems;

			bool UseCheckoutCache = true;
			if (ConfigurationManager.AppSettings["UseCheckoutCache"] != null)
			{
				bool.TryParse(ConfigurationManager.AppSettings["UseCheckoutCache"], out UseCheckoutCache);
			}
			GXServicesHelper.UseCheckoutCache = UseCheckoutCache;

		}

		public static bool ValidateKB
		{
			// Reading any property whose field is still null reruns LoadConfig, and LoadConfig
			// overwrites every setting, including values assigned from code before that read.
			get { if (m_ValidateKB == null) { LoadConfig(); } return (bool)m_ValidateKB; }
			set { m_ValidateKB = value; }
		}

		public static bool ShowLicenseTab
		{
			get { if (m_ShowLicense == null) { LoadConfig(); } return (bool)m_ShowLicense; }
			set { m_ShowLicense = value; }
		}

		public static string EmailReceiver
		{
			// LoadConfig never stores null here, but assigning null through the setter makes the
			// next read reload all settings from configuration.
			get { if (m_emailreceiver == null) { LoadConfig(); } return m_emailreceiver; }
			set { m_emailreceiver = value; }
		}
		public static bool ServerAvailable
		{
			get { if (m_Available == null) { LoadConfig(); } return (bool)m_Available; }
			set { m_Available = value; }
		}

		public static bool SecureServer
		{
			get { if (m_Secure == null) { LoadConfig(); } return (bool)m_Secure; }
			set { m_Secure = value; }
		}

		public static bool DeletePublishTmpFiles
		{
			get { if (m_DeletePublishTmpFiles == null) { LoadConfig(); } return (bool)m_DeletePublishTmpFiles; }
			set { m_DeletePublishTmpFiles = value; }
		}

		public static int SaaSPeriodControl
		{
			get { if (m_SaaSPeriodControl == null) { LoadConfig(); } return (int)m_SaaSPeriodControl; }
			set { m_SaaSPeriodControl = value; }
		}

		public static int CheckoutCacheMaxItems
		{
			get { if (m_CheckoutCacheMaxItems == null) { LoadConfig(); } return (int)m_CheckoutCacheMaxItems; }
			set { m_CheckoutCacheMaxItems = value; }
		}

		public static bool UseCheckoutCache
		{
			get { if (m_UseCheckoutCache == null) { LoadConfig(); } return (bool)m_UseCheckoutCache; }
			set { m_UseCheckoutCache = value; }
		}

		public static string SaaSPartnerServers
		{
			get { if (m_SaaSPartnerServers == null) { LoadConfig(); } return m_SaaSPartnerServers; }
			set { m_SaaSPartnerServers = value; }
		}

		/// <summary>
		/// Has no lazy load: it stays null until LoadConfig runs, either directly or through
		/// another property's first read.
		/// </summary>
		public static string Message { get; set; }

		public static List<string> AuthenticationTypes
		{
			get
			{
				return GAMInterop.AuthenticationTypes();
			}
		}
		#endregion
		#endregion
		#region Methods

		#region WebMethods

		/// <summary>
		/// Any failure is rethrown as a GxException carrying the KB-not-found message, with the
		/// original exception kept as inner. This covers an empty name, which raises
		/// ArgumentNullException inside the try, as well as catalog and KBManager errors.
		/// </summary>
		static public KnowledgeBase GetKB(string kbName)
		{
			try
			{
				if (string.IsNullOrEmpty(kbName))
					throw new ArgumentNullException("kbName");

				string path = KBCatalogService.GetLocation(kbName);
				return KBManager.Instance.Get(path);
			}
			catch (Exception ex)
			{
				throw new GxException(Messages.FormatKBNotFound(kbName), ex);
			}
		}

		public static Dictionary<string, string> GetHostedKBs()
		{
			return GetHostedKBs(ServiceSecurityContext.Current);
		}

		/// <summary>
		/// Keeps only the catalog entries the caller may view (CheckKbAccess with
		/// KnowledgeBaseView) and maps each name to its location. When SecureServer is off, or
		/// context is null, every entry is returned.
		/// </summary>
		public static Dictionary<string, string> GetHostedKBs(ServiceSecurityContext context)
		{
			try
			{
				// ToDictionary throws if two entries share a name; that error, like any other,
				// surfaces as the GetKBs server exception.
				return KBCatalogService.Entries.Where(item => CheckKbAccess(item.Name, GXPermissions.KnowledgeBaseView, context)).ToDictionary(item => item.Name, item => item.Location);
			}
			catch (Exception ex)
			{
				throw MessageManager.GXserverException((int)CodeConventions.ErrorID.GetKBs, ex);
			}
		}

		static public string GetKBLocation(string kbName)
		{
			try
			{
				return KBCatalogService.GetLocation(kbName);
			}
			catch (Exception ex)
			{
				throw MessageManager.GXserverException((int)CodeConventions.ErrorID.GetKBLocation, ex);
			}

		}

		/// <summary>
		/// Fills in defaults before attaching: the local machine name as host, and the first server
		/// instance reported by the connection when none is given. On success the info is saved. On
		/// failure, the error found by CheckConnection is thrown; if CheckConnection reports none,
		/// the method returns without saving.
		/// </summary>
		static public void AttachDB(KBConnectionInfo info, string kbName)
		{

			if (string.IsNullOrEmpty(info.HostName))
				info.HostName = Environment.MachineName;

			if (string.IsNullOrEmpty(info.ServerInstance))
			{
				var instancesList = UdmConnectionManager.Connection.GetServers();
				// With an empty server list, ServerInstance is left empty.
				if (instancesList.Count > 0)
				{
					info.ServerInstance = instancesList[0];
				}
			}
			if (UdmConnectionManager.Connection.Attach(info))
			{
				info.SaveTo();
			}
			else
			{
				CheckConnectionResult result = UdmConnectionManager.Connection.CheckConnection(info);
				if (result.Exception != null)
				{
					throw result.Exception;
				}
			}
		}

		#endregion

		#region Public Helpers

		static public KBModel GetDesignModelFromVersion(string kbName, int versionId)
		{
			KnowledgeBase kb = GetKB(kbName);
			return GetDesignModelFromVersion(kb, versionId);
		}

		/// <summary>
		/// Throws the GetVersionModel server exception when the version id is unknown. Before
		/// returning, it makes sure the model's object version dates are fixed, updating them in
		/// place if needed.
		/// </summary>
		static public KBModel GetDesignModelFromVersion(KnowledgeBase kb, int versionId)
		{
			KBVersion version = ServerKBVersionManager.Instance.Get(kb, versionId);
			if (version == null)
			{
				throw MessageManager.GXserverException((int)CodeConventions.ErrorID.GetVersionModel, versionId, kb.Name);
			}

			if (!version.ModelVersion.AreObjectsVersionDatesFixed())
			{
				version.ModelVersion.UpdateObjectsVersionDate();
			}

			return version.ModelVersion;
		}

		static public KBModel GetDesignModelFromVersion(string kbName, string versionName)
		{
			KnowledgeBase kb = GetKB(kbName);
			KBVersion version = ServerKBVersionManager.Instance.Get(kb, versionName);
			if (version == null)
			{
				throw MessageManager.GXserverException((int)CodeConventions.ErrorID.GetVersionModel, versionName, kbName);
			}

			return version.ModelVersion;
		}

		/// <summary>
		/// Registers a new session and returns the authorized user name. The name is empty when
		/// security is off or currentContext is null; in that case the session is registered as
		/// unauthenticated.
		/// </summary>
		static public string CheckPermissionsAndAuthenticatedUser(string resource, string permission, ServiceSecurityContext currentContext)
		{
			Context context = new Context();
			context.KBSelected = false;
			byte[] sessionBytes = new byte[4];
			using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
			{
				rng.GetBytes(sessionBytes);
			}
			// Four random bytes become an int, and the mask clears the sign bit so the id is never
			// negative. Example: bytes read as -5 (0xFFFFFFFB) & 0x7FFFFFFF = 2147483643.
			context.SessionId = (BitConverter.ToInt32(sessionBytes, 0) & int.MaxValue).ToString();

			// Authorization key format: resource "Sales" with permission "View" gives
			// "Sales|View".
			string strPermission = resource + "|" + permission;

			string message = string.Empty;
			if (SecureServer && currentContext != null)
			{
				CommonServices.Output.AddLine(Messages.CheckingSecurity);
				TraceManager.Debug(string.Format("Resource:'{0}' Permission:'{1}'", resource, permission));
				if (!Elderen.EnterpriseLibrary.Security.EnterpriseLibrary.Instance.Authorize(currentContext.PrimaryIdentity, strPermission))
				{
					// A denied publish permission gets its own error id; every other denial uses
					// SignOnFailed.
					int error = permission == GXPermissions.ServerPublishKnowledgeBase ? (int)CodeConventions.ErrorID.SignOnFailedPublish : (int)CodeConventions.ErrorID.SignOnFailed;
					throw MessageManager.GXserverException(error, permission, resource);
				}

				message = currentContext.PrimaryIdentity.Name;
				context.Authenticated = true;
				context.UserId = message;
				CommonServices.Output.AddLine(Messages.FormatUserAuthorized(message, permission, resource));
			}

			// Reached only when authorization passed or was skipped, since a denial throws before
			// this line.
			SessionManager.GetInstance().RegisterSession(context);
			return message;
		}

		static public bool AuthorizeUser(string user, string app, string permission)
		{
			return GAMUserInterop.UserHasPermission(user, app, permission);
		}

		/// <summary>
		/// Access is denied only when SecureServer is on, currentContext is non-null, and Authorize
		/// refuses "kbName|permission". Otherwise it is allowed.
		/// </summary>
		static public bool CheckKbAccess(string kbName, string permission, ServiceSecurityContext currentContext)
		{
			bool allowAccess = true;

			string strPermission = kbName + "|" + permission;
			if (SecureServer)
			{
				if (currentContext != null && !Elderen.EnterpriseLibrary.Security.EnterpriseLibrary.Instance.Authorize(currentContext.PrimaryIdentity, strPermission))
				{
					allowAccess = false;
				}
			}

			return allowAccess;
		}

		public static void CreateKBApp(string kbName, string user)
		{
			// With security off, no GAM application is created for the KB.
			if (SecureServer)
			{
				GAMInterop.CreateAppGxServerKb(kbName, user);
			}
		}

		public static bool IsRssEnabled()
		{
			bool rssEnabled = false;
			if (GXServicesHelper.SecureServer)
			{
				rssEnabled = GAMInterop.HasRssEnabled();
			}
			return rssEnabled;
		}

		/// <summary>
		/// Returns the thread unstarted, so the caller must call Start. Its culture is fixed to
		/// en-US.
		/// </summary>
		static public Thread GetBigStackThread(string name, ParameterizedThreadStart operation)
		{
			Thread thread = new Thread(operation, STACKSIZE);
			thread.CurrentCulture = new CultureInfo("en-US");
			// The name joins the given name, the new thread's id and the creating thread's id. For
			// example, "Publish", new id 12 and caller id 5 give "Publish:12:5".
			thread.Name = string.Format("{0}:{1}:{2}", name, thread.ManagedThreadId, Thread.CurrentThread.ManagedThreadId);
			return thread;
		}

		/// <summary>
		/// Lazy iterator: revision actions are read only as the caller enumerates. Each action is
		/// classified in order: the KB properties key, then the version key, then an environment
		/// (model-type key), and otherwise a versioned object looked up in the version's model.
		/// </summary>
		static public IEnumerable<KBRevisionActionData> GetActionsData(KBVersionRevision revision, KnowledgeBase kb, KBVersion version)
		{
			foreach (EntityHistory item in revision.Actions)
			{
				KBRevisionActionData data = new KBRevisionActionData();
				try
				{
					KBModel model = null;
					// Only model-type keys are looked up as environments, so model stays null for
					// every other key.
					if (EntityType.BuiltInType.Model == item.Key.Type)
					{
						model = KBModel.Get(kb, item.Key);
					}

					if (kb.Properties.Key == item.Key)
					{
						data.ObjectName = "";
						data.ObjectType = "Knowledge Base";
						data.Operation = item.Operation.ToString();
						data.UserName = item.Username;
					}
					else if (version.Key == item.Key)
					{
						data.ObjectName = "";
						data.ObjectType = string.Format("Version:'{0}'", version.Name);
						data.Operation = item.Operation.ToString();
						data.UserName = item.Username;

					}
					else if (model != null)
					{
						data.ObjectName = "";
						data.ObjectType = string.Format("Environment:'{0}'", model.Name);
						data.Operation = item.Operation.ToString();
						data.UserName = item.Username;

					}
					else
					{

						KBObject obj = version.ModelVersion.Objects.GetVersion(item.Key, item.Version);

						if (obj == null)
						{
							// An action whose object version no longer exists yields no row at
							// all.
							continue;
						}

						data.ObjectName = obj.Name;
						data.ObjectType = obj.TypeDescriptor.Name;
						data.Operation = item.Operation.ToString();
						data.UserName = item.Username;
						data.Timestamp = obj.LastUpdate;
					}
				}
				catch (Exception ex)
				{
					// After a failure the row is still yielded, holding whatever fields were set
					// before the exception.
					TraceManager.Error(string.Format("Could not get action from KB '{0}', revision '{1}', EntityHistory '{2}'", kb.Location, revision.Name, item), ex);
				}

				yield return data;
			}
		}

		/// <summary>
		/// Builds and saves a revision with one Branch action per item. Lock, StealLock and Unlock
		/// map to their server operation ids; BranchCreated leaves Operation unset. CommitDate is
		/// the current UTC time. owners must not be null.
		/// </summary>
		public static void CreateRevision(
			KBModel model,
			string revisionName,
			string comments,
			Guid sender,
			string username
			, IEnumerable<Entity> Items
			, IDictionary<EntityKey, string> owners
			, ServerOperation operation
			)
		{
			KBVersionRevision revision = new KBVersionRevision(model);
			revision.Name = revisionName;
			revision.ClientId = sender;
			revision.RevisionUser = model.KB.LoadKBUser(username);
			if (operation == ServerOperation.Lock)
			{
				revision.Operation = ServerOperations.LockOperation;
			}

			if (operation == ServerOperation.StealLock)
			{
				revision.Operation = ServerOperations.StealLockOperation;
			}

			if (operation == ServerOperation.Unlock)
			{
				revision.Operation = ServerOperations.UnlockOperation;
			}
			revision.CommitDate = DateTime.UtcNow;
			foreach (Entity e in Items)
			{
				KBObjectHistory h = new KBObjectHistory();
				h.Key = e.Key;
				h.Version = e.VersionId;
				String owner;
				// An item without an entry in owners, or with a null owner, is credited to
				// username.
				owners.TryGetValue(e.Key, out owner);
				if (owner == null)
				{
					owner = username;
				}
				h.Username = owner;
				h.Operation = Jalnora.Common.Mode.Branch;
				revision.Actions.Add(h);
			}
			revision.Comment = comments;

			revision.Save();
		}

		/// <summary>
		/// Builds and saves a revision from import items, with lastImportDateTime as the commit
		/// date. Items that match no branch add no action. Any exception, including a missing
		/// target environment, is logged and the method returns null instead of the revision.
		/// </summary>
		public static KBVersionRevision CreateRevision(
					   KBModel model,
					   DateTime lastImportDateTime,
					   string revisionName,
					   string comments,
					   Guid sender,
					   string username,
					   IEnumerable<IExportItem> items
			)
		{
			KBVersionRevision revision = new KBVersionRevision(model);
			try
			{
				revision.Name = revisionName;
				revision.ClientId = sender;
				revision.RevisionUser = model.KB.LoadKBUser(username);
				revision.CommitDate = lastImportDateTime;
				// Every revision created by this overload gets this same fixed Operation value.
				revision.Operation = new Guid("EC538CE4-BA4B-40e2-A7CF-C92D2493DF8E");
				foreach (IExportItem item in items)
				{
					KBObjectHistory actionHistory = new KBObjectHistory();
					// Deletions are recorded with the item's own version and the importing user,
					// and skip the remaining checks.
					if (BLServices.KnowledgeManager.IsDeleteExportItem(item))
					{
						actionHistory.Key = item.Key;
						actionHistory.Version = item.VersionId;
						actionHistory.Username = username;
						actionHistory.Operation = Jalnora.Common.Mode.Delete;
						revision.Actions.Add(actionHistory);
						continue;
					}

					if (BLServices.KnowledgeManager.IsExportItem(item))
					{
						if (item.Status == KBObjectStatus.Inserted || item.Status == KBObjectStatus.Updated)
						{
							// Inserted or updated objects found in the model take the stored
							// object's version and user. Insert or Update is chosen by
							// ExportItemBehavesAsNew. An object not found falls through to the
							// property checks below.
							if (model.Objects.Exists(item.Key))
							{
								KBObject obj = model.Objects.Get(item.Key);
								actionHistory.Key = item.Key;
								actionHistory.Version = obj.VersionId;
								actionHistory.Username = obj.UserName;
								actionHistory.Operation = BLServices.KnowledgeManager.ExportItemBehavesAsNew(item) ? Jalnora.Common.Mode.Insert : Jalnora.Common.Mode.Update;
								revision.Actions.Add(actionHistory);
								continue;
							}
						}
					}

					if (BLServices.KnowledgeManager.IsKBProperties(item))
					{
						actionHistory.Key = item.Key;
						actionHistory.Version = item.VersionId;
						actionHistory.Username = username;
						actionHistory.Operation = Jalnora.Common.Mode.Update;
						revision.Actions.Add(actionHistory);
					}
					else if (BLServices.KnowledgeManager.IsVersionProperties(item))
					{
						actionHistory.Key = item.Key;
						actionHistory.Version = item.VersionId;
						actionHistory.Username = username;
						actionHistory.Operation = Jalnora.Common.Mode.Update;
						revision.Actions.Add(actionHistory);
					}
					else if (BLServices.KnowledgeManager.IsEnvironmentProperties(item))
					{
						// The environment is matched by Guid or name; the action then uses the
						// environment's own key and version rather than the item's.
						KBModel environment = KBModel.GetByGuidOrName(model.KB, item.Guid, item.ObjectName);
						if (environment == null)
						{
							throw new Exception(string.Format("Target environment not found. Guid:{0}, Name:{1}", item.Guid, item.ObjectName));
						}

						actionHistory.Key = environment.Key;
						actionHistory.Version = environment.VersionId;
						actionHistory.Username = username;
						actionHistory.Operation = Jalnora.Common.Mode.Update;
						revision.Actions.Add(actionHistory);
					}
				}


				revision.Comment = comments;

				revision.Save();
				return revision;
			}
			catch (Exception ex)
			{
				ExceptionManager.LogException("Could not create the revision", ex);
				return null;
			}
		}

		#endregion Public Helpers

		#endregion Methods

		/// <summary>
		/// Server-side operation kinds passed to CreateRevision.
		/// </summary>
		public enum ServerOperation
		{
			Lock = 0,
			Unlock = 1,
			/// <summary>
			/// Alias with the same value as Unlock (1), so the two compare equal.
			/// </summary>
			UnLock = Unlock,
			StealLock = 2,
			BranchCreated = 3,
		}
	}
}
