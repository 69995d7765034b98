/*
 * Answers remote team-work requests about hosted knowledge bases: listing them, listing their
 * versions and recent revisions, testing and repairing a KB's database connection, and checking
 * the caller's rights. Data operations first require a started business layer. They then read
 * while holding a lock obtained from KBLockingManager for the length of a using block, and they
 * turn exceptions into service faults through FaultManager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Web;
using System.Xml.Serialization;
using EldeRen.Server.Contracts;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Tracing;
using NormeTra.Common;
using EldeRen.Server.Services.Managers;
using CaldaTro.Common;
using Jalnora.Architecture.Common.Services;
using System.IO;
using Jalnora.Udm.Layers.Common;
using Jalnora.Common.Helpers;
using Jalnora.Common.Security;
using Jalnora.Udm.Framework;
using Elderen.EnterpriseLibrary.Security;


namespace EldeRen.Server.Services
{
    /// <summary>
    /// WCF runs every request on this one instance in parallel, so any field added to the class
    /// must be thread-safe; the only field now is a constant.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class TeamWorkService : ITeamWorkService
    {
        /// <summary>
        /// Number of latest revisions requested per call in GetRevisions.
        /// </summary>
        private const int MAX_ITEMS = 50;

        public KnowledgeBaseInfo Update(KnowledgeBaseRequest request)
        {
            throw Managers.FaultManager.Throw(MessageManager.GXserverException(ErrorCode.NotValidRequest));
        }

        public KnowledgeBaseInfo Commit(KnowledgeBaseInfo request)
        {
            throw Managers.FaultManager.Throw(MessageManager.GXserverException(ErrorCode.NotValidRequest));
        }

        public KnowledgeBaseInfo GetCheckOutData(KnowledgeBaseRequest request)
        {
            throw Managers.FaultManager.Throw(MessageManager.GXserverException(ErrorCode.NotValidRequest));
        }

        public List<ModelTemplateData> GetTemplateData(string kbName, int versionId)
        {
            throw Managers.FaultManager.Throw(MessageManager.GXserverException(ErrorCode.NotValidRequest));
        }

        public List<ModelTemplateData> GetTDataVersionName(string kbName, string versionName)
        {
            throw Managers.FaultManager.Throw(MessageManager.GXserverException(ErrorCode.NotValidRequest));
        }

        public int GetServerVersionId(string kbName, string versionName)
        {
            throw Managers.FaultManager.Throw(MessageManager.GXserverException(ErrorCode.NotValidRequest));
        }

        public PublishKBResponse PublishKB(PublishKBInfo info)
        {
            throw Managers.FaultManager.Throw(MessageManager.GXserverException(ErrorCode.NotValidRequest));
        }

        /// <summary>
        /// Reads the versions under a KB-wide lock (empty version name) that is tagged with the
        /// caller's identity and a fresh Guid. Any failure, including an unstarted business layer,
        /// reaches the client as a fault.
        /// </summary>
        public List<KBVersionData> GetKBVersions(string kbName)
        {
			try
			{
                if (!BLManager.IsBLStarted)
                    throw new GxException(BLManager.BLError);

                using (KBLockingManager.LockKnowledgeBase(kbName,
                                                        string.Empty,
                                                        System.Threading.Thread.CurrentPrincipal.Identity.Name,
                                                        Guid.NewGuid(),
														KBLock.GetVersionsAction))
                {
                    // GetAll is called with true; the Where then drops hidden versions and
                    // versions whose model is a Patch model.
                    return KBVersion.GetAll(GXServicesHelper.GetKB(kbName), true)
                        .Where(ver => ver.Visible && ver.ModelVersion.Type != ModelType.Patch)
                        .Select(ver => new KBVersionData(ver.Type, ver.Id, ver.Name, ver.Guid, ver.IsTrunk, ver.IsFrozen)).ToList();
                }
			}
			catch(Exception e) 
			{
				throw FaultManager.Throw(e);
			}
        }

        public List<string> HostedKBs()
        {
			try
			{
                if (!BLManager.IsBLStarted)
                    throw new GxException(BLManager.BLError);

                // No KB lock is taken here; only the hosted KB names are read and sorted with the
                // default string comparer.
                return GXServicesHelper.GetHostedKBs().Keys.OrderBy(kbName => kbName).ToList();
			}
			catch(Exception e) 
			{
				throw FaultManager.Throw(e);
			}
        }

        /// <summary>
        /// Opens the KB under lock to test it and returns a connection-OK message. On some open
        /// failures it repairs the connection settings or returns a message about the login problem
        /// instead of failing.
        /// </summary>
        public string CheckKB(string kbName)
        {
			try
			{
                if (!BLManager.IsBLStarted)
                    throw new GxException(BLManager.BLError);

                using (KBLockingManager.LockKnowledgeBase(kbName,
                                                        string.Empty,
                                                        System.Threading.Thread.CurrentPrincipal.Identity.Name,
														Guid.Empty,
                                                        KBLock.GetCheckKBAction))
                {
                    // Opening the KB is the actual test; a failure surfaces as an
                    // OpenKnowledgeBaseException and is handled below.
                    KnowledgeBase kb = GXServicesHelper.GetKB(kbName);
                    return Resources.Messages.FormatConnectionOK(kbName);
                }
			}
            catch (OpenKnowledgeBaseException kbe)
            {
                // Recovery works from the knowledgebase.connection file stored in the KB's
                // location.
                string kbLocation = GXServicesHelper.GetKBLocation(kbName);
                KBConnectionInfo kbInfo = Jalnora.Udm.Layers.Common.KBConnectionInfo.FromFile(Path.Combine(kbLocation, "knowledgebase.connection"));
                // If the database cannot be opened or has no metadata, defaults are applied to the
                // connection info, which is saved back. The database is then reattached and the KB
                // reopened; if reopening throws again, that exception leaves the method.
                if (kbe.Error == OpenKnowledgeBaseException.ErrorCode.OpenDatabaseError || kbe.Error == OpenKnowledgeBaseException.ErrorCode.MetadataNotFoundError)
                {
                    KBDefaults.SetDefaults(kbInfo, kbName);
                    kbInfo.SaveTo();
                    // Refresh database list in KB
                    GXServicesHelper.AttachDB(kbInfo, kbName);
                    GXServicesHelper.GetKB(kbName);
                    return Resources.Messages.FormatConnectionOK(kbName);
                }
                else if (kbe.Error == OpenKnowledgeBaseException.ErrorCode.OpenDatabaseAuthenticationFailed)
                {
                    string userID = System.Threading.Thread.CurrentPrincipal.Identity.Name;
                    // The reported login is the service caller's identity under integrated
                    // security, and otherwise the user id stored in the connection file.
                    if (!kbInfo.IntegratedSecurity)
                        userID = kbInfo.UserId;


                    return Resources.Messages.FormatNoPermissionsOnDB(userID, kbInfo.DBName);
                }

                // Any other open error is rethrown unchanged, which keeps its stack trace.
                throw;

            }
        }

        public void Cancel(Guid guid)
        {
        }

        /// <summary>
        /// Returns the latest MAX_ITEMS revisions of a version found by id, each with its actions,
        /// and captures output lines while it runs.
        /// </summary>
        public List<KBRevisionData> GetRevisions(string kbName, int versionId)
        {
			// This check runs before the listener is registered, so the fault it raises carries no
			// captured output.
			if(!BLManager.IsBLStarted)
			{
				throw FaultManager.Throw(new Exception(BLManager.BLError));
			}

            // The listener joins the shared output before the try and is removed in finally, so it
            // never outlives the request. On failure, the lines it captured are passed to
            // FaultManager together with the exception.
            ServerOutputListener output = new ServerOutputListener();
            Jalnora.Architecture.Common.Services.CommonServices.Output.AddListener(output);
            Jalnora.Architecture.Common.Services.CommonServices.Output.AddLine("GetRevisions request received");
            List<KBRevisionData> revisions = new List<KBRevisionData>();
            try
            {
                KnowledgeBase kb = GXServicesHelper.GetKB(kbName);
                // The version has to be resolved before locking because the lock is keyed on the
                // version name. A missing version becomes a NoVersionFound fault.
                KBVersion version = KBVersion.Get(kb, versionId);
                if (version == null)
                    throw MessageManager.GXserverException(ErrorCode.NoVersionFound);

                using (KBLockingManager.LockKnowledgeBase(kbName,
                                                        version.Name,
                                                        System.Threading.Thread.CurrentPrincipal.Identity.Name,
														Guid.Empty,
                                                        KBLock.GetRevisionsAction))
                {
                    foreach (KBVersionRevision rev in KBVersionRevision.GetLatestRevisions(version.ModelVersion,MAX_ITEMS))
                    {
                        KBRevisionData revision = new KBRevisionData();
                        revision.Comments = rev.Comment;
                        revision.UserName = rev.RevisionUser.Name;
                        revision.Timestamp = rev.Timestamp;
                        foreach (KBRevisionActionData actionData in GXServicesHelper.GetActionsData(rev, kb, version))
                        {
                            revision.Actions.Add(actionData);
                        }
                        revisions.Add(revision);
                    }
                    Jalnora.Architecture.Common.Services.CommonServices.Output.AddLine(Resources.Messages.GetRevisionsSucceeded);
                    return revisions;
                }
            }
            catch (System.Exception ex)
            {
                throw FaultManager.Throw(ex, output);
            }
            finally
            {
                Jalnora.Architecture.Common.Services.CommonServices.Output.RemoveListener(output);
            }
        }

        public bool CheckConectivitySecure()
        {
            return true;
        }

        /// <summary>
        /// Always reports ConectivitySecure as true. When both the ServerKBName and ServerOperation
        /// properties are present, it also checks that the caller holds that operation's
        /// permission, and fails with a fault otherwise.
        /// </summary>
        public SimpleTransfer CheckSecureStatus(SimpleTransfer request)
		{
			try
			{
				SimpleTransfer response = new SimpleTransfer();
				response.Properties.Add(new BoolProp ("ConectivitySecure", true));

				// A cast throws if a property exists with another type; that exception is turned
				// into a fault below.
				StringProp propKB = (StringProp)request.GetProperty("ServerKBName");
				StringProp propOperation = (StringProp)request.GetProperty("ServerOperation");
				if (propKB == null || propOperation == null) return response;

				string kbname = propKB.Value;
				// Publishing is a server-level permission, so it is checked against the server
				// application name instead of the KB name.
				if (propOperation.Value == GXPermissions.ServerPublishKnowledgeBase)
					kbname = GXResources.ServerAppName;

				if (propKB != null && propOperation != null)
					GXServicesHelper.CheckPermissionsAndAuthenticatedUser(kbname, propOperation.Value, ServiceSecurityContext.Current);

				return response;
			}
			catch (Exception ex)
			{
				throw FaultManager.Throw(ex);
			}
		}

        /// <summary>
        /// Returns false only when the server is secure, a security context exists and the
        /// enterprise library denies the action. A non-secure server, or a call with no security
        /// context, gets true.
        /// </summary>
        public bool HasPermissionToPublish()
        {
            bool ok = true;
            // Joins the server application name and the permission with '|', giving
            // "<app>|<permission>".
            string action = GXResources.ServerAppName + "|" + Jalnora.Common.Security.GXPermissions.ServerPublishKnowledgeBase;
            ServiceSecurityContext context = ServiceSecurityContext.Current;
            if (GXServicesHelper.SecureServer && context != null)
            {
                if (!EnterpriseLibrary.Instance.Authorize(context.PrimaryIdentity, action))
                {
                    ok = false;
                }
            }
            return ok;
        }
    }
}
