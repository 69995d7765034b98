/*
 * Deploys a knowledge-base model as a cloud application through a cloud manager REST service, and
 * keeps a local record of each application and installation in the knowledge base. Every remote
 * call goes through RunRequest, which posts JSON and shows the service's messages. A deploy runs
 * in a fixed order: prepare on the service, sync the application's model copy and build
 * reorganization files, zip and upload to S3 or to a local path, confirm, then poll installation
 * status until it ends. A failure between prepare and a finished upload cancels the prepared work
 * on the service. Shared state is the busy flag, the static ServiceUri settings and the
 * ServicePointManager settings that each request changes and restores.
 */
using Amazon;
using Amazon.Runtime;
using Amazon.S3;
using Amazon.S3.Model;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Architecture.Common.Attributes;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Enums;
using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers;
using Jalnora.Common.Util;
using Jalnora.Common.Xml;
using CaldaTro.Common;
using CaldaTro.Common.Commands;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Deployment;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Exportation;
using CaldaTro.Common.Helpers;
using Jalnora.Packages.GxCloud.BL.Services.Rest;
using Jalnora.GxCloud.Common;
using Jalnora.GxCloud.Common.DTO;
using Jalnora.GxCloud.Common.Entities;
using Jalnora.GxCloud.Common.Services;
using Jalnora.Udm.Framework;
using RestSharp;
using RestSharp.Deserializers;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;

namespace Jalnora.Packages.GxCloud.BL.Services
{
	/// <summary>
	/// Implements the cloud service contract on top of AbstractService. An instance holds only the
	/// busy flag; the manager address lives in the static ServiceUri class and deploy records live
	/// in the knowledge base's CloudDataEntity.
	/// </summary>
	[System.Runtime.InteropServices.Guid("183BFD26-09AC-4B81-8E6E-933DBBEF0E04")]
	public class CloudService : AbstractService, ICloudServiceBL
	{
		/// <summary>
		/// True only while DeployNewApplication or DeployNewVersion runs. Each sets it on entry and
		/// clears it in an outer finally, so an exception still resets it; IsBusy reports it.
		/// </summary>
		private bool m_IsBusy;
		private const bool DEFAULT_KEEP_UPLOADED_FILE = false;
		/// <summary>
		/// User setting read by KeepUploadedFile; when it is absent the default false applies and
		/// the temporary upload directory is deleted after each upload.
		/// </summary>
		private const string KEEP_UPLOADED_FILE_CONFIG = "KeepUploadedFile";

		/// <summary>
		/// Executes a RestSharp <see cref="RestRequest"/> to CloudManager service and returns the response information
		/// </summary>
		private static bool RunRequest<TResponse>(string resource, IDeployObserver observer, out TResponse response, string accessToken = null, object body = null, bool showOutput = true) where TResponse : BaseResponse, new()
		{
			// Every cloud manager call is a POST; the resource is a relative path taken from the
			// ServiceUri constants.
			RestRequest request = new RestRequest(resource, Method.POST);
			// The token goes in an Authorization header with the OAuth scheme; GetAccessToken
			// passes none because it is the call that obtains the token.
			if (accessToken != null)
				request.AddHeader("Authorization", "OAuth " + accessToken);

			if (body != null)
			{
				// Callers pass anonymous objects, so their member names become the JSON field
				// names; e.g. new { appGuid } sends a field named appGuid.
				request.AddHeader("Content-Type", "application/json");
				request.AddJsonBody(body);
			}

			// The base address is read on every call, so a ConfigureUri or ResetUri takes effect
			// on the next request.
			RestClient client = new RestClient(ServiceUri.GetUri());

			// During this request, whether the server certificate is accepted is left to the
			// observer's ValidateCertificate.
			System.Net.Security.RemoteCertificateValidationCallback certHandler = delegate (object sender, X509Certificate cert, X509Chain chain, System.Net.Security.SslPolicyErrors errors)
			{
				return observer.ValidateCertificate(cert, chain, errors);
			};

			// ServicePointManager settings are process-wide, so the handler is added and the
			// protocol set just before Execute, and both are undone in the finally even when
			// Execute throws. The previous protocol value is saved so it can be restored exactly.
			System.Net.ServicePointManager.ServerCertificateValidationCallback += certHandler;
			SecurityProtocolType prevProtocol = System.Net.ServicePointManager.SecurityProtocol;
			System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12 | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls;

			IRestResponse<TResponse> restResponse;

			try
			{
				restResponse = client.Execute<TResponse>(request);
			}
			finally
			{
				var handler = System.Net.ServicePointManager.ServerCertificateValidationCallback;

				if (handler != null)
					System.Net.ServicePointManager.ServerCertificateValidationCallback -= certHandler;

				System.Net.ServicePointManager.SecurityProtocol = prevProtocol;
			}

			// Success needs status 200 and a deserialized Data; the out parameter is assigned
			// inside the condition. Any other status, or a body that did not deserialize, sets
			// response to null and returns false, so callers must test the result before using
			// response. With 200 and data the result is the service's own Success flag, so a false
			// result can still come with a non-null response carrying messages.
			if ((restResponse.StatusCode == System.Net.HttpStatusCode.OK) && ((response = restResponse.Data) != null))
			{
				// The service's messages are written to the observer's output unless showOutput is
				// false, which InstallationStatus passes so it can show them itself and learn
				// whether any was an error.
				if (showOutput)
				{
					ShowOutput(response.Messages, observer.Output);
				}
				return response.Success;
			}

			response = null;
			return false;
		}

		/// <summary>
		/// For callers that only need the messages written and not the error flag.
		/// </summary>
		private static void ShowOutput(IEnumerable<GXCMessage> messages, IOutputTarget output)
		{
			bool hasErrors;
			ShowOutput(messages, output, out hasErrors);
		}

		private static void ShowOutput(IEnumerable<GXCMessage> messages, IOutputTarget output, out bool hasErrors)
		{
			// hasErrors starts false and is ORed for each message, so one ERROR anywhere in the
			// list makes it true. A null list writes nothing and leaves it false.
			hasErrors = false;
			if (messages != null)
			{
				foreach (var message in messages)
				{
					// Detail, when present, follows Description on its own line in the same entry;
					// e.g. Description "Upload failed" with Detail "Access denied" gives one
					// two-line entry.
					string outputDescription = message.Description;
					if (!string.IsNullOrEmpty(message.Detail))
					{
						outputDescription += Environment.NewLine + message.Detail;
					}
					output.Add(new OutputError(outputDescription, LevelOf(message.Level)));
					hasErrors |= message.Level == ErrorMessageLevel.ERROR;
				}
			}
		}

		private static MessageLevel LevelOf(ErrorMessageLevel level)
		{
			// Maps the service's three levels one to one. Any other value throws, and inside
			// ShowOutput that happens after the earlier messages of the list were already written.
			switch (level)
			{
				case ErrorMessageLevel.INFO:
					return MessageLevel.Info;
				case ErrorMessageLevel.WARNING:
					return MessageLevel.Warning;
				case ErrorMessageLevel.ERROR:
					return MessageLevel.Error;
				default:
					throw new ArgumentOutOfRangeException("level");
			}
		}

		#region ICloudServiceBL Members

		#region Cloud manager uri methods

		string ICloudServiceBL.GetCloudUri()
		{
			// Returns the address RunRequest would use: a value set by ConfigureCloudUri in this
			// process, else the saved user setting, else the built-in default.
			return ServiceUri.GetUri();
		}

		void ICloudServiceBL.ConfigureCloudUri(string cloudUri, IOutputTarget output)
		{
			ServiceUri.ConfigureUri(cloudUri, output);
		}

		void ICloudServiceBL.ResetCloudUri(IOutputTarget output)
		{
			ServiceUri.ResetUri(output);
		}

		#endregion

		#region Cloud manager service methods

		string ICloudServiceBL.GetAccessToken(string username, string password, IDeployObserver observer)
		{
			AccessResponse response;

			// Username and password are sent as the JSON body with no token. A failed or
			// unsuccessful call gives null; otherwise the result is the token string.
			if (!RunRequest(ServiceUri.GetAccessToken, observer, out response, body: new { username, password }))
				return null;

			return response.Token;
		}

		IEnumerable<CloudInfo> ICloudServiceBL.GetUserCloudsInfo(string accessToken, IDeployObserver observer)
		{
			GetUserCloudsInfoResponse response;

			// Null means the request failed or the service reported no success.
			// DeployNewApplication and ConnectToExistingApp stop on null, and
			// AddMissingAppInformation skips its lookup.
			if (!RunRequest(ServiceUri.GetUserCloudsInfo, observer, out response, accessToken))
				return null;

			return response.CloudsInfo;
		}

		bool ICloudServiceBL.CheckApplicationNameValid(Guid cloudGuid, string appName, string accessToken, IDeployObserver observer)
		{
			BaseResponse response;

			// Returns the service's Success flag. A transport or status failure also gives false,
			// so false does not tell a rejected name from an unreachable service.
			if (!RunRequest(ServiceUri.CheckApplicationName, observer, out response, accessToken, new { cloudGuid, appName }))
				return false;

			return response.Success;
		}

		bool ICloudServiceBL.DeployNewApplication(KBModel target, string appName, Guid deployTargetGuid, Guid dbGuid, string gamPackageFile, GAMInfo gamInfo, string flowPackageFile, string accessToken, IDeployInstallationObserver observer, out Application app, out ApplicationInfo appInfo)
		{
			// The flag is set before any check, so the outer finally clears it on every exit path,
			// including the early returns and thrown validation errors.
			m_IsBusy = true;
			try
			{
				// A model that is not of type MODEL is replaced by its environment's target model,
				// so all later steps work on that target. DeployNewVersion, IsDeployed and
				// ConnectToExistingApp do the same.
				if (target.Type != ModelType.MODEL)
				{
					target = target.Environment.TargetModel;
				}

				// With no app yet, this passes when no GAM package file is given or when all four
				// GAM credentials are filled in.
				if (!ValidGamArgs(null, gamPackageFile, gamInfo, observer.Output))
				{
					app = null;
					appInfo = null;
					return false;
				}

				// A failed clouds request returns null, and the deploy then returns false.
				IEnumerable<CloudInfo> cloudsInfo = ((ICloudServiceBL)this).GetUserCloudsInfo(accessToken, observer);
				if (cloudsInfo == null)
				{
					app = null;
					appInfo = null;
					return false;
				}
				// Materialized once because the list is scanned three times below: for the
				// database, for the deploy target and for the names.
				List<CloudInfo> cloudInfo = cloudsInfo.ToList();

				// An empty dbGuid means no existing database was chosen. Otherwise a database
				// found under that guid must use the same DBMS as the model; a guid found in no
				// cloud is not checked here.
				if (dbGuid != Guid.Empty)
				{
					DatabaseInfo existingDB = (from c in cloudInfo
											   from d in c.Databases
											   where d.DatabaseGUID == dbGuid
											   select d).FirstOrDefault();

					if (existingDB != null && !SameDataStore(existingDB.DatabaseDataSource, target))
						throw new InvalidOperationException("Existing databse has different data source from yours.");
				}

				// The deploy target is searched across all clouds. If none matches, the property
				// checks are skipped and the prepare call alone decides.
				DeployTarget deployTarget = (from c in cloudInfo
											 from t in c.DeployTargets
											 where t.GUID == deployTargetGuid
											 select t).FirstOrDefault();

				// Each target property must agree with the model. Generator and DataSource go
				// through SameGenerator and SameDataStore; any other property is compared, after
				// upper-casing both sides, with the property of the same name in the model part
				// named by Location. A mismatch throws before anything is sent to the service, and
				// an unknown Location throws NotSupportedException.
				if (deployTarget != null)
					foreach (var prop in deployTarget.Properties)
					{
						if (prop.Name == "Generator")
						{
							if (!SameGenerator(prop.Value, target))
								throw new InvalidOperationException("Deploy target generator is different from yours.");
						}
						else if (prop.Name == "DataSource")
						{
							if (!SameDataStore(prop.Value, target))
								throw new InvalidOperationException("Target databse has a different data source from yours.");
						}
						else
						{
							// Example: a property with Location "Java" and Value "yes" passes when
							// the generator property of that name reads "YES", and throws when it
							// reads "no".
							switch (prop.Location)
							{
								case "CSharp":
									if (target.GetAs<GxModel>().Environment.Properties.GetPropertyValueString(prop.Name).ToUpper() != prop.Value.ToUpper())
										throw new InvalidOperationException(target.GetAs<GxModel>().Environment.Properties.GetPropertyDefinition(prop.Name).DisplayName + " value does not match target's csharp generator property.");
									break;
								case "Java":
									if (target.GetAs<GxModel>().Environment.Properties.GetPropertyValueString(prop.Name).ToUpper() != prop.Value.ToUpper())
										throw new InvalidOperationException(target.GetAs<GxModel>().Environment.Properties.GetPropertyDefinition(prop.Name).DisplayName + " value does not match target's java generator property.");
									break;
								case "Environment":
									if (target.GetPropertyValueString(prop.Name).ToUpper() != prop.Value.ToUpper())
										throw new InvalidOperationException(target.GetPropertyDefinition(prop.Name).DisplayName + " value does not match target's environment property.");
									break;
								case "Version":
									if (target.GetDesignModel().GetPropertyValueString(prop.Name).ToUpper() != prop.Value.ToUpper())
										throw new InvalidOperationException(target.GetDesignModel().GetPropertyDefinition(prop.Name).DisplayName + " value does not match target's version property.");
									break;
								case "MySQL":
									if (target.GetAs<GxModel>().DataStore.Properties.GetPropertyValueString(prop.Name).ToUpper() != prop.Value.ToUpper())
										throw new InvalidOperationException(target.GetAs<GxModel>().DataStore.Properties.GetPropertyDefinition(prop.Name).DisplayName + " value does not match target's data source property.");
									break;
								case "SQLServer":
									if (target.GetAs<GxModel>().DataStore.Properties.GetPropertyValueString(prop.Name).ToUpper() != prop.Value.ToUpper())
										throw new InvalidOperationException(target.GetAs<GxModel>().DataStore.Properties.GetPropertyDefinition(prop.Name).DisplayName + " value does not match target's data source property.");
									break;
								case "PostgreSQL":
									if (target.GetAs<GxModel>().DataStore.Properties.GetPropertyValueString(prop.Name).ToUpper() != prop.Value.ToUpper())
										throw new InvalidOperationException(target.GetAs<GxModel>().DataStore.Properties.GetPropertyDefinition(prop.Name).DisplayName + " value does not match target's data source property.");
									break;
								default:
									throw new NotSupportedException();
							}
						}
					}

				// Identifies the source KB name, its version guid and its user to the service in
				// the prepare call.
				var deployVersionInfo = new DeployVersionInfo(target.KB.Name, target.KBVersion.Guid, target.KB.User.Name);

				// "SD" objects compatibility

				bool hasSDObjects = Jalnora.Architecture.Common.Packages.PackageManager.Manager.GetKBObjectDescriptors()
					.Select(dsc => new { type = dsc.Id })
					.Where(a => KBObjectHelper.IsSDObject(a.type))
					.SelectMany(a => target.Objects.GetKeys(a.type), (a, key) => key)
					.Any();

				// hasSDObjects, computed just above, is true when the model holds at least one
				// object of a descriptor type that KBObjectHelper marks as SD; Any stops at the
				// first key found. When no database was chosen, dbGuid goes out as an empty
				// string, not as an empty guid. A failed prepare returns false before anything
				// local has been created, so nothing needs reverting.
				PrepareApplicationResponse prepApp;
				if (!RunRequest(ServiceUri.PrepareApplication, observer, out prepApp, accessToken, 
					new { appName, targetGuid = deployTargetGuid, dbGuid = dbGuid == Guid.Empty ? "" : dbGuid.ToString(), sourceVersionInfo = deployVersionInfo, hasSDObjects }
					))
				{
					app = null;
					appInfo = null;
					return false;
				}

				// These are declared outside the try so the finally can see what was already
				// created. ok stays true until the upload returns true, so an exception or the
				// early return after a failed upload both lead to the revert.
				KBVersion appVersion = null;
				CloudDataEntity storage = null;
				bool ok = true;
				// The helper is chosen by generator type and throws for any other type before
				// storage is touched.
				GeneratorHelper genHelper = GetHelper(target, gamPackageFile, flowPackageFile);
				try
				{
					storage = CloudDataEntity.Get(target.KB);

					string cloudName = "";
					string targetName = "";
					bool found = false;

					// Looks for the deploy target with the requested guid and stops at the first
					// match; both names stay empty when none matches, and they are passed to
					// GetOrCreate in this order.
					foreach (var cInfo in cloudInfo)
					{
						foreach (var tInfo in cInfo.DeployTargets)
						{
							if (tInfo.GUID == deployTargetGuid)
							{
								cloudName = tInfo.Name;
								found = true;
								break;
							}
						}
						if (found)
						{
							targetName = cInfo.Name;
							break;
						}
					}

					// The app record is keyed by the guid the service returned from prepare, and
					// the model is linked to it. Saving now makes the link persist before the
					// upload, which is why the revert must undo it.
					app = storage.GetOrCreate(prepApp.ApplicationGUID, appName, deployTargetGuid, cloudName, targetName);
					storage.SetAppGuid(target, app.Guid);
					storage.Save();

					// The new KB version carries the app guid and holds the copy of the model that
					// gets deployed.
					appVersion = CreateApplicationVersion(appName, app.Guid, target);

					// A lastTransfer of MinValue and an empty installation guid make the upload
					// full: every app file passes the date filter, and no earlier installation
					// model is copied into the app environment.
					if (!UploadCloudFile(appVersion, target, prepApp.PrepareDeployInfo, DateTime.MinValue, Guid.Empty, 
						newVersion: true, // Deploys are always full
						genHelper: genHelper, 
						output: observer.Output))
					{
						appInfo = null;
						return false;
					}
					ok = false; // Done uploading after this!
				}
				finally
				{
					// Revert order: drop the app record and the model's link, remove the created
					// version, then ask the service to cancel the prepared application with its
					// deploy id. The result of the cancel call is ignored.
					if (ok) // In case of any exception in between, revert
					{
						if (storage != null)
						{
							storage.RemoveApp(prepApp.ApplicationGUID);
							storage.SetAppGuid(target, Guid.Empty);
							storage.Save();
						}
						if (appVersion != null) { KBVersionHelper.RemoveVersion(appVersion); }
						BaseResponse tmpResponse;
						RunRequest(ServiceUri.CancelApplication, observer, out tmpResponse, accessToken,
							new { appGuid = prepApp.ApplicationGUID, prepApp.DeployID });
					}
				}

				// Reached only after a successful upload. The .ver file names are read now from
				// the target directory and stored with the installation, so a later
				// DeployNewVersion can decide whether a partial upload is possible.
				return ConfirmDeploy(target, appVersion, accessToken, app, storage, !string.IsNullOrEmpty(gamPackageFile), gamInfo, 
					!string.IsNullOrEmpty(flowPackageFile), GetVerFiles(genHelper), observer, out appInfo);
			}
			finally
			{
				m_IsBusy = false;
			}
		}

		private static string[] GetVerFiles(GeneratorHelper genHelper)
		{
			// Only file names are kept, e.g. a full path ending in a.ver becomes "a.ver", because
			// AreCompatibleVerfiles compares names.
			string[] verFiles = Directory.GetFiles(genHelper.GetTargetFullPath(), "*.ver");
			for (int i = 0; i < verFiles.Length; i++) { verFiles[i] = Path.GetFileName(verFiles[i]); }
			return verFiles;
		}

		/// <summary>
		/// An installation is a base for a partial upload only when it was made with the same .ver files (names
		/// compared without case); an installation that recorded none is not.
		/// </summary>
		private static bool AreCompatibleVerfiles(string[] verFiles, string[] installedVerFiles)
		{
			if (verFiles == null || installedVerFiles == null)
				return false;
			// Example: current {"A.ver","b.ver"} and installed {"a.VER","B.ver"} are compatible,
			// but adding "c.ver" to either side makes them incompatible. Duplicates count once,
			// and two empty lists are compatible.
			HashSet<string> installed = new HashSet<string>(installedVerFiles, StringComparer.OrdinalIgnoreCase);
			return installed.SetEquals(verFiles);
		}

		bool ICloudServiceBL.DeployNewVersion(KBModel target, bool backupDB, bool duplicateDB, bool deployToNewUrl, string gamPackageFile, GAMInfo gamInfo, string flowPackageFile, string accessToken, IDeployInstallationObserver observer, out Application app, out ApplicationInfo appInfo)
		{
			m_IsBusy = true;
			try
			{
				if (target.Type != ModelType.MODEL)
				{
					target = target.Environment.TargetModel;
				}

				// A new version needs a prior record: the model's linked app guid must resolve in
				// storage, otherwise this throws before any request is made.
				CloudDataEntity storage = CloudDataEntity.Get(target.KB);
				
				Guid appGuid = storage.GetAppGuid(target);
				app = storage.Get(appGuid);

				if (app == null)
					throw new InvalidOperationException("Unable to find information of previous deploys");

				// When the existing app already uses GAM, missing GAM credentials are accepted.
				if (!ValidGamArgs(app, gamPackageFile, gamInfo, observer.Output))
				{
					appInfo = null;
					return false;
				}

				// The status request can fail and give null. A non-null status must report the
				// same generator as the model. A null status throws later, inside the try and
				// after prepare, so the prepared deploy is cancelled.
				ApplicationInfo appStatus = ((ICloudServiceBL)this).ApplicationStatus(appGuid, accessToken, observer);
				if (appStatus != null && !SameGenerator(appStatus.Generator, target))
					throw new InvalidOperationException("Deploy target generator is different from yours.");

				var deployVersionInfo = new DeployVersionInfo(target.KB.Name, target.KBVersion.Guid, target.KB.User.Name);

				PrepareDeployResponse prepApp;
				// BackupID, DuplicateID and NewUrl carry the caller's three boolean choices under
				// those field names.
				if (!RunRequest(ServiceUri.PrepareDeploy, observer, out prepApp, accessToken, new
				{
					appGuid,
					sourceVersionInfo = deployVersionInfo,
					BackupID = backupDB,
					DuplicateID = duplicateDB,
					NewUrl = deployToNewUrl
				}))
				{
					appInfo = null;
					return false;
				}

				KBVersion appVersion;
				// Same pattern as DeployNewApplication, but the finally only cancels the deploy on
				// the service; local records are left as they are.
				bool ok = true;
				var genHelper = GetHelper(target, gamPackageFile, flowPackageFile);
				// Read before the upload because the names serve twice: to decide whether a
				// partial upload is possible and to record the new installation.
				string[] verFiles = GetVerFiles(genHelper);
				try
				{
					// MinValue means a full upload; it moves forward only when a compatible active
					// installation is found.
					DateTime lastTimestamp = DateTime.MinValue;
					Guid activeInstallationGuid;
					if (appStatus != null)
					{
						// An INACTIVE app has no installation to build on, so the upload is full
						// and the installation guid stays empty.
						if (appStatus.Status != ApplicationStatus.INACTIVE)
						{
							// Previous versions only had ActiveInstallationId. In that case, use the preceding one, or the one with the latest timestamp.
							List<Installation> activeInstall = app.Where(i => i.Succeeded && i.Guid == appStatus.ActiveInstallationID).ToList();
							Installation ins;
							// When several succeeded local installations carry the active
							// installation id, the one whose deploy id equals the service's active
							// deploy id wins.
							if (activeInstall.Count == 1) { ins = activeInstall.First(); }
							else if (activeInstall.Count > 1)
							{
								ins = (from i in activeInstall
									   where i.DeployId == appStatus.ActiveDeployID
									   select i).FirstOrDefault();
								if (ins == null)
								{
									// The seed holds MaxValue, and an installation replaces the
									// seed only when its Timestamp is earlier, so the result is
									// the earliest one. Example: timestamps 10:00 and 09:00 give
									// the 09:00 installation.
									ins = activeInstall.Aggregate(new { d = DateTime.MaxValue, i = (Installation)null },
												(a, i) => a.d > i.Timestamp ? new { d = i.Timestamp, i = i } : a, a => a.i);
								}
							}
							else { ins = null; }
							
							if (ins != null)
							{
								// Only matching .ver files move lastTimestamp to the
								// installation's timestamp, so only files written or created after
								// it are zipped. The installation guid is passed either way, so
								// its frozen model is copied into the app environment.
								if (AreCompatibleVerfiles(verFiles, ins.VerFiles))
									lastTimestamp = ins.Timestamp;
								activeInstallationGuid = ins.Guid;
							}
							else
							{
								// No succeeded local installation matches the service's active
								// one, so the deploy stops; the finally then cancels the prepared
								// deploy.
								throw new InvalidOperationException(string.Format("Cannot deploy to Application '{0}' from Environment '{1}' because the application is currently associated to another environment (possibly in another KB).\r\n\r\nYou may deploy from that other KB / Environment, or use the 'Connect with existing Application' command to connect this one.", app.Name, target.Name));
							}
						}
						else
						{
							activeInstallationGuid = Guid.Empty;
						}
					}
					else
					{
						throw new InvalidOperationException("Missing application status information");
					}

					// Looked up by the app guid, which CreateApplicationVersion received when the
					// version was created.
					appVersion = KBVersion.Get(target.KB, appGuid);
					if (!UploadCloudFile(appVersion, target, prepApp.PrepareDeployInfo, lastTimestamp, activeInstallationGuid, false, genHelper,
						observer.Output))
					{
						appInfo = null;
						return false;
					}
					ok = false; // Done! Continue with the confirm.
				}
				finally
				{
					if (ok) // There was some exception in between. Cancel before continuing.
					{
						BaseResponse tmpResponse;
						RunRequest(ServiceUri.CancelDeploy, observer, out tmpResponse, accessToken,
							new { appGuid, prepApp.DeployID });
					}
				}

				// Same confirm step as a new application, with the .ver names read before the
				// upload.
				return ConfirmDeploy(target, appVersion, accessToken, app, storage, !string.IsNullOrEmpty(gamPackageFile),
					gamInfo, !string.IsNullOrEmpty(flowPackageFile), verFiles, observer, out appInfo);
			}
			finally
			{
				m_IsBusy = false;
			}

		}

		private static bool SameGenerator(string deployTargetGenerator, KBModel target)
		{
			// Only three exact strings are recognized; any other string, or another casing such as
			// "CSharp", counts as a mismatch.
			GeneratorType gen = target.GetAs<GxModel>().Environment.GeneratorType;
			switch (deployTargetGenerator)
			{
				case "Csharp": return gen == GeneratorType.Csharp;
				case "Java": return gen == GeneratorType.Java;
				case "Ruby": return gen == GeneratorType.Ruby;
				default: return false; // Unknown generator supplied
			}
		}

		private static bool SameDataStore(string targetDataSource, KBModel target)
		{
			// Only three Dbms codes are recognized, each paired with one exact data-source string:
			// 12 with "SQLServer", 15 with "PostgreSQL", 18 with "MySQL". Any other code never
			// matches, so the callers throw.
			switch (target.GetAs<GxModel>().DataStore.Dbms)
			{
				case 12:
					return targetDataSource == "SQLServer";
				case 15:
					return targetDataSource == "PostgreSQL";
				case 18:
					return targetDataSource == "MySQL";
				default:
					return false; // Unknown DB supplied
			}
		}

		bool ICloudServiceBL.IsDeployed(KBModel target, out Guid appGuid, out string appName, out Guid targetGuid, out bool hasGam, out bool hasFlow)
		{
			if (target.Type != ModelType.MODEL)
			{
				target = target.Environment.TargetModel;
			}

			CloudDataEntity storage = CloudDataEntity.Get(target.KB);
			// An empty guid means the model was never linked to an app.
			appGuid = storage.GetAppGuid(target);
			if (appGuid != Guid.Empty)
			{
				Application app = storage.Get(appGuid);
				if (app != null)
				{
					appName = app.Name;
					targetGuid = app.Target;
					hasGam = app.UsesGAM;
					hasFlow = app.UsesFlow;
					return true;
				}
				else
				{
					// A link to an app that is missing from storage is stale. It is cleared and
					// saved, so the next call returns false straight away.
					appGuid = Guid.Empty;
					storage.SetAppGuid(target, Guid.Empty);
					storage.Save();
				}
			}

			appName = null;
			// new Guid() is Guid.Empty, the same "none" value used for the app guid.
			targetGuid = new Guid();
			hasGam = false;
			hasFlow = false;
			return false;
		}

		public bool IsBusy()
		{
			return m_IsBusy;
		}

		ApplicationInfo ICloudServiceBL.ApplicationStatus(Guid appGuid, string accessToken, IDeployObserver observer)
		{
			ApplicationStatusResponse response;
			// Gives null on any failed or unsuccessful request; otherwise the service's
			// application info.
			if (!RunRequest(ServiceUri.ApplicationStatus, observer, out response, accessToken, body: new { appGuid }))
				return null;
			return response.ApplicationInfo;
		}

		private static bool ValidGamArgs(Application app, string gamPackageFile, GAMInfo gamInfo, IOutputTarget output)
		{
			// Valid when the app already uses GAM, or no GAM package file is given, or all
			// credentials are complete. Only a package file with incomplete credentials fails,
			// with an error line. Example: app null, a package file and an empty ManagerPass give
			// false.
			if ((app != null && app.UsesGAM) || string.IsNullOrEmpty(gamPackageFile) || !IsNullOrIncomplete(gamInfo))
			{
				return true;
			}
			else
			{
				output.AddErrorLine("Some GAM users or passwords arguments are missing.");
				return false;
			}
		}

		/// <summary>
		/// If GAMInfo is not obviusly valid info
		/// </summary>
		private static bool IsNullOrIncomplete(GAMInfo gamInfo)
		{
			// Any of the four fields being null or empty counts as incomplete.
			return (gamInfo == null || string.IsNullOrEmpty(gamInfo.AdminUser) || string.IsNullOrEmpty(gamInfo.AdminPass)
				|| string.IsNullOrEmpty(gamInfo.ManagerUser) || string.IsNullOrEmpty(gamInfo.ManagerPass));
		}

		private static KBVersion CreateApplicationVersion(string appName, Guid appGuid, KBModel target)
		{
			// Names must be unique in the KB. Example: "Shop_<guid>" is taken, so "Shop_<guid>
			// (1)" is tried, then "(2)"; the postfix increment makes the first suffix 1, and the
			// caption stays the base name.
			string modelName = string.Format("{0}_{1}", appName, appGuid);
			string versionCaption = modelName;
			int ix = 1;
			while (KBVersion.Get(target.KB, modelName) != null)
			{
				modelName = versionCaption + " (" + ix++ + ")";
			}
			// The version is based on the design model. A model with the target's name,
			// description and type, under a fresh guid, is then created as a child of the
			// version's model, so the app version gets its own target model.
			KBVersion appVersion = KBVersionHelper.CreateVersionBasedOnModel(modelName, versionCaption, appGuid, target.KB, target.GetDesignModel());
			var appModel = target.KB.CreateModel(target.Name);
			appModel.Description = target.Description;
			appModel.Type = target.Type;
			appModel.Guid = Guid.NewGuid();
			appModel.ParentModel = appVersion.ModelVersion;
			appModel.Save();
			return appVersion;
		}

		private static void CreateInstallVersion(KBVersion appVersion, Guid installationId, string actionName)
		{
			// Names follow "<action> on yyyy-MM-dd"; a second deploy on the same day gets "_1",
			// then "_2", because the prefix increment starts from 0. The caption adds the full
			// sortable time.
			string modelName = string.Format("{0} on {1:yyyy-MM-dd}", actionName, DateTime.Today);
			string versionCaption = modelName;
			int ix = 0;
			while (KBVersion.Get(appVersion.KB, modelName) != null)
			{
				modelName = versionCaption + "_" + ++ix;
			}
			string caption = string.Format("{0} on {1:s}", actionName, DateTime.Now);
			KBVersion installVersion = KBVersionHelper.FreezeModel(modelName, caption, appVersion);
			// The installation id becomes the version guid, so SyncEnvironment,
			// ConnectToExistingApp and RemoveConnectionToApp find the version by installation id;
			// it is hidden from view.
			installVersion.Guid = installationId;
			installVersion.Visible = false;
			installVersion.Save();
		}

		/// <summary>
		/// Synchronize environment with app. Environment settings and objects.
		/// </summary>
		private static void SyncEnvironment(KBVersion appVersion, KBModel target, Guid activeInstallationGuid)
		{
			KBModel appModel = appVersion.ModelVersion;
			KBModel appTarget = appVersion.GetEnvironment().TargetModel;

			// The whole current design model is copied into the app version's model, then the
			// target's configuration onto the app's target model.
			target.KB.FullCopyModel(target.GetDesignModel(), appModel); // Create copy of current KB to app
			appTarget.CopyConfiguration(target);

			// Integrated security is turned off in the app copy only, and the model is saved only
			// when it was on.
			if (appModel.GetPropertyValue<bool>("EnableIntegratedSecurity"))
			{
				appModel.SetPropertyValue("EnableIntegratedSecurity", false);
				appModel.Save();
			}

			// When building on an earlier installation, its frozen model replaces the app's target
			// model; a missing installation version is skipped silently.
			if (activeInstallationGuid != Guid.Empty)
			{
				KBVersion prevInstall = KBVersion.Get(appVersion.KB, activeInstallationGuid);
				if (prevInstall != null)
				{
					appVersion.KB.CopyModel(prevInstall.ModelVersion, appVersion.GetEnvironment().TargetModel);
				}
			}
		}

		private static bool KeepUploadedFile
		{
			get
			{
				// Read on each access, so a change to the user setting applies to the next upload.
				return ConfigurationHelper.GetUserSetting(KEEP_UPLOADED_FILE_CONFIG, DEFAULT_KEEP_UPLOADED_FILE);
			}
		}

		/// <summary>
		/// Uploads intallation zip with corrections or install id received from confirm if identical
		/// </summary>
		private static bool UploadCloudFile(KBVersion appVersion, KBModel target, PrepareDeployInfo prepareDeployInfo, DateTime lastTransfer, Guid activeInstallationGuid, bool newVersion, GeneratorHelper genHelper, IOutputTarget output)
		{
			// Order matters: the app environment is synced and the reorganization properties
			// adjusted before generation reads them, and files are zipped only after generation.
			SyncEnvironment(appVersion, target, activeInstallationGuid);

			genHelper.CleanReorgProps(appVersion);

			// A fresh random directory under the temp path holds both zips, so one recursive
			// Delete removes everything afterwards.
			string zipPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(zipPath);

			string zipFile = Path.Combine(zipPath, appVersion.Name + ".zip");

			// Any CS_REORG value other than "No", including none, counts as reorganizing in the
			// web server, and then ReorganizeDatabaseDesign is not added.
			bool runReorganizationInWebServer = target.GetAs<GxModel>().ReorgEnvironment.Properties.GetPropertyValue<string>("CS_REORG") != "No";

			if (GenerateReorgFiles(appVersion, newVersion, runReorganizationInWebServer, genHelper)
				&& GenerateGamPackage(target)
				&& GenerateFlowPackage(target))
			{

				output.AddLine("Creating package to upload");

				string appContainerFile = Path.Combine(zipPath, "AppContainer.zip");

				// The inner zip holds the app files changed after lastTransfer, with entry names
				// relative to the helper's base path; MinValue includes every file.
				ZipFiles(appContainerFile, genHelper.GetAppBasePath(), genHelper.GetAppFiles(), lastTransfer);
				// This file needs to be first in the zip for autoupdate errors to futher be catched and reported to the user
				ZipFiles(zipFile, GetFilesToZip(appContainerFile, genHelper, appVersion));
				// Once nested in the outer zip the inner zip is no longer needed; only the outer
				// zip is uploaded.
				File.Delete(appContainerFile);

				try
				{
					output.AddLine("Uploading package");

					// The service decides the mode. A remote deploy goes to S3 with the temporary
					// session credentials, bucket and key from prepare, against the endpoint in
					// the AMAZON_S3_URL setting. A local deploy copies to the given path, creating
					// its parent directory and overwriting any existing file.
					if (!prepareDeployInfo.IsLocalDeploy)
					{
						// Upload file to S3
						SessionAWSCredentials credentials = new SessionAWSCredentials(prepareDeployInfo.AmazonS3ApiAccessKey,
							prepareDeployInfo.AmazonS3SecretAccessKey, prepareDeployInfo.AmazonS3Token);



						PutObjectRequest request = new PutObjectRequest()
						{
							BucketName = prepareDeployInfo.AmazonS3BucketName,
							Key = prepareDeployInfo.UploadFileS3Key,
							FilePath = zipFile
						};

						using (var client = new AmazonS3Client(credentials, new AmazonS3Config { ServiceURL = ServiceUri.GetAmazonS3Uri() }))
						{
							client.PutObject(request);
						}
					}
					else
					{
						// Copy file to destination
						DirectoryInfo parent = Directory.GetParent(prepareDeployInfo.LocalFilePath);
						if (!parent.Exists)
						{
							parent.Create();
						}
						File.Copy(zipFile, prepareDeployInfo.LocalFilePath, true);
					}
					return true;
				}
				catch (AmazonS3Exception ex)
				{
					// Only S3 errors become output and a false result. Any other exception
					// propagates to the deploy method, whose finally then cancels; this finally
					// still runs first.
					ShowOutput(new[] { new GXCMessage() { Description = ex.Message, Detail = ex.ResponseBody, Level = ErrorMessageLevel.ERROR } }, output);
					return false;
				}
				finally
				{
					// The temp directory is deleted unless KeepUploadedFile is set, in which case
					// the zip's path is reported at Debug level.
					if (KeepUploadedFile)
					{
						output.Add(new OutputError(string.Format("The uploaded file was kept in '{0}'", zipFile), MessageLevel.Debug));
					}
					else
					{
						Directory.Delete(zipPath, true);
					}
				}
			}

			// Reached when reorganization generation fails; nothing was zipped or uploaded.
			return false; // Fail if reorg, gam or flow generation fails.
		}

		/// <summary>
		/// Pairs a file on disk with the path it takes inside the zip.
		/// </summary>
		private struct ZipEntryDef
		{
			public string SourceFile { get; set; }
			public string ZipEntry { get; set; }
		}

		private static IEnumerable<ZipEntryDef> GetFilesToZip(string appContainerFile, GeneratorHelper helper, KBVersion appVersion)
		{
			// A lazy iterator that runs while ZipFiles writes, so entries come in this order: the
			// inner zip, Reorg, Reorg\IAR, GAM, then BPM.
			yield return new ZipEntryDef { SourceFile = appContainerFile, ZipEntry = Path.GetFileName(appContainerFile) };

			bool hasReorgFiles = false;
			foreach (var @file in helper.GetReorgFiles(appVersion))
			{
				hasReorgFiles = true;
				yield return new ZipEntryDef { SourceFile = file, ZipEntry = Path.Combine("Reorg", Path.GetFileName(file)) };
			}

			// if there were reorg files, find and include the IAR files of the application objects
			if (hasReorgFiles)
			{
				// Example: a target model Id of 7 gives "\MDL007\" because D3 pads to three
				// digits. Only IAR entries whose NavigPath contains that segment are added, read
				// from under the KB location.
				string appIarPrefix = String.Format("\\MDL{0:D3}\\", appVersion.ModelVersion.Environment.TargetModel.Id);
				var iarList = new List<ImpactAnalysisResult>();
				IarInterpreter.LoadIarList(IarInterpreter.GetIarPath(appVersion.KB), iarList);

				foreach (var iarFile in iarList)
				{
					if (iarFile.NavigPath.Contains(appIarPrefix))
						yield return new ZipEntryDef
						{
							SourceFile = Path.Combine(appVersion.KB.Location, iarFile.NavigPath),
							ZipEntry = Path.Combine("Reorg\\IAR", Path.GetFileName(iarFile.NavigPath))
						};
				}
			}

			// The GAM and flow packages go into the GAM and BPM folders; each adds nothing when no
			// file was given.
			foreach (var @file in helper.GetGamPackage())
				yield return new ZipEntryDef { SourceFile = file, ZipEntry = Path.Combine("GAM", Path.GetFileName(file)) };

			foreach (var @file in helper.GetFlowPackage())
				yield return new ZipEntryDef { SourceFile = file, ZipEntry = Path.Combine("BPM", Path.GetFileName(file)) };

		}

		/// <summary>
		/// Confirms upload on cloud service to update current installation
		/// </summary>
		private bool ConfirmDeploy(KBModel target, KBVersion appVersion, string accessToken, Application app, CloudDataEntity storage, bool gamPackageIncluded, GAMInfo gamInfo, bool flowPackageIncluded, string[] verFiles, IDeployInstallationObserver observer, out ApplicationInfo appInfo)
		{
			observer.Output.AddLine("Confirming deploy");

			ConfirmDeployResponse confirmDeployResponse;
			// Sends the app guid and the GAM info. A failed confirm returns false without
			// recording an installation or touching the app version.
			if (!RunRequest(ServiceUri.ConfirmDeploy, observer, out confirmDeployResponse, accessToken, body: new
			{
				appGuid = app.Guid,
				gamInfo
			}))
			{
				appInfo = null;
				return false;
			}

			// The version is frozen before status polling, so even a failed installation has a
			// version under its id.
			CreateInstallVersion(appVersion, confirmDeployResponse.InstallationID, "Deployed");

			bool ok = InstallationStatus(confirmDeployResponse.InstallationID, accessToken, observer);
			if (ok)
			{
				// On success the app model is copied into the app's target model so it reflects
				// the installed state, and the console URL is refreshed from a new status request.
				appVersion.KB.CopyModel(appVersion.ModelVersion, appVersion.GetEnvironment().TargetModel);
				appInfo = ((ICloudServiceBL)this).ApplicationStatus(app.Guid, accessToken, observer);
				app.ConsoleURL = appInfo.ConsoleURL;
			}
			else
			{
				appInfo = null;
			}

			// The installation is recorded whether or not it succeeded, with ok as its flag, so a
			// later DeployNewVersion considers only succeeded ones. The timestamp is UTC, the same
			// clock ZipFiles compares against.
			app.AddInstallation(confirmDeployResponse.InstallationID, confirmDeployResponse.DeployID, DateTime.UtcNow, ok, gamPackageIncluded, flowPackageIncluded, target.Id, verFiles);

			AddMissingAppInformation(app, accessToken, observer);

			// One save stores the installation, console URL and any names filled in by
			// AddMissingAppInformation.
			storage.Save();

			return ok;
		}

		private void AddMissingAppInformation(Application app, string accessToken, IDeployObserver observer)
		{
			CloudInfo cloudInfo = null;
			// The lookup runs only when a name is missing. If it fails or finds no cloud, the
			// names stay empty and are looked up again after the next confirm.
			if (string.IsNullOrEmpty(app.CloudName) || string.IsNullOrEmpty(app.TargetName))
			{
				var cloudsInfo = ((ICloudServiceBL)this).GetUserCloudsInfo(accessToken, observer);
				if (cloudsInfo != null)
				{
					cloudInfo = cloudsInfo.FirstOrDefault(
						c => c.DeployTargets.Any(t => t.GUID == app.Target));
				}
				if (cloudInfo != null)
				{
					app.CloudName = cloudInfo.Name;
					app.TargetName = cloudInfo.DeployTargets.First(t => t.GUID == app.Target).Name;
				}
			}
		}

		/// <summary>
		/// Check status of installation system from time to time
		/// </summary>
		private static bool InstallationStatus(Guid installationId, string accessToken, IDeployInstallationObserver observer)
		{
			observer.Output.AddLine("Checking installation status");

			// Seconds without progress before the observer is asked whether to keep waiting; 1800
			// by default.
			int statusCheckIntervalSecondsFactor = ServiceUri.GetStatusUnchangedTimeoutSeconds();

			TimeSpan statusUnchangedTimeout = TimeSpan.FromSeconds(statusCheckIntervalSecondsFactor);
			TimeSpan nextStatusCheck = statusUnchangedTimeout;

			Stopwatch watchRemainingTime = new Stopwatch();
			watchRemainingTime.Start();

			bool succeeded = true;
			int lastPosition = 0;
			int faultTolerance = 0;

			int sleepms = 500;
			// Polling walk-through: no progress makes the sleep grow by 500 ms up to 5000;
			// progress resets the sleep, the threshold and the stopwatch.
			int statusUnchangedCheckIntervals = 1;

			while (true)
			{
				InstallationStatusResponse response;
				// Sends the last position seen; showOutput is off so this method writes the
				// messages itself and learns whether any was an error.
				if (RunRequest(ServiceUri.InstallationStatus, observer, out response, accessToken, body: new
				{
					installationId,
					lastProgressIndex = lastPosition
				}, showOutput: false))
				{
					// A good answer resets the failure count. An error message in any poll makes
					// the final result false even if the installation later finishes.
					faultTolerance = 0;
					bool containsErrors;
					ShowOutput(response.Messages, observer.Output, out containsErrors);
					succeeded &= !containsErrors;
					// Position -1 marks the end of the installation.
					if (response.Position == -1)
						return succeeded;

					if (response.Position == lastPosition)
					{
						// With the default of 1800 s, the observer is first asked after 1800 s
						// without progress, then after 3600 s, then 5400 s, since the stopwatch
						// keeps running until progress. Declining reports the stall and returns
						// false.
						if (watchRemainingTime.Elapsed > nextStatusCheck)
						{
							if (!observer.ContinueWaitingForStalledInstallation(watchRemainingTime.Elapsed))
							{
								observer.Output.Add(new OutputError(string.Format(
									"Installation status has not reported any changes in the last {0} seconds",
									nextStatusCheck.TotalSeconds), MessageLevel.Error));
								return false;
							}

							statusUnchangedCheckIntervals += 1;
							nextStatusCheck = TimeSpan.FromSeconds(statusCheckIntervalSecondsFactor * statusUnchangedCheckIntervals);
						}
						// Sleep grows 500, 1000, 1500 ms and so on, reaching the 5000 ms cap after
						// nine polls without progress.
						if (sleepms < 5000)
						{
							sleepms += 500;
						}
					}
					else
					{
						// Progress moves the position forward and resets the backoff and the stall
						// threshold.
						lastPosition = response.Position;
						sleepms = 500;
						nextStatusCheck = statusUnchangedTimeout;
						statusUnchangedCheckIntervals = 1;
						watchRemainingTime.Restart(); // Reset execution time
					}
					System.Threading.Thread.Sleep(sleepms);
				}
				else if (++faultTolerance == 10) // Retry until fail 10 times
				{
					break;
				}
			}

			observer.Output.Add(new OutputError("Unable to get installation status", MessageLevel.Error));

			return false;
		}

		/// <summary>
		/// Pre-generate reorg files before pack
		/// </summary>
		private static bool GenerateReorgFiles(KBVersion appVersion, bool createDB, bool reorgServerTables, GeneratorHelper helper)
		{
			// Old reorganization files are deleted first, so files from an earlier run are not
			// zipped if the build does not produce them again.
			foreach (string @file in helper.GetReorgFiles(appVersion))
			{
				File.Delete(@file);
			}

			KBEnvironment env = appVersion.GetEnvironment();

			// Always reorganizes in the web server. A new database adds CreateDatabaseDynamic and
			// an existing one ReorganizeIndexes. Example: a new version with CS_REORG "No" gives
			// ReorganizeInWebServer, ReorganizeIndexes and ReorganizeDatabaseDesign.
			BuildOptions options = BuildOptions.ReorganizeInWebServer;

			if (createDB) { options |= BuildOptions.CreateDatabaseDynamic; }
			else { options |= BuildOptions.ReorganizeIndexes; }
			if (!reorgServerTables) { options |= BuildOptions.ReorganizeDatabaseDesign; }

			// Model ini files are generated for the KB before the reorganize command, whose result
			// is returned.
			new ModelIniGen().Generate(appVersion.KB);

			var reorg = new ReorganizeCommand(new DevelopmentWorkingSet(env.DesignModel, env.TargetModel), options);
			return reorg.Do();
		}

		/// <summary>
		/// Validate if GAM package must be generated
		/// </summary>
		private static bool GenerateGamPackage(KBModel target)
		{
			return true;
		}

		private static bool GenerateFlowPackage(KBModel target)
		{
			return true;
		}

		private static GeneratorHelper GetHelper(KBModel target, string gamPackageFile, string flowPackageFile)
		{
			// Any generator other than these three throws, which stops a deploy before storage is
			// touched.
			switch (target.GetAs<GxModel>().Environment.GeneratorType)
			{
				case GeneratorType.Java: return new JavaGeneratorHelper(target, gamPackageFile, flowPackageFile);
				case GeneratorType.Csharp: return new DotNetGeneratorHelper(target, gamPackageFile, flowPackageFile);
				case GeneratorType.Ruby: return new RubyGeneratorHelper(target, gamPackageFile, flowPackageFile);
				default: throw new InvalidOperationException();
			}
		}

		/// <summary>
		/// Gives UploadCloudFile and GetFilesToZip the generator-specific layout: where app files
		/// live, which reorganization files to ship, and what reorganization properties to adjust.
		/// It also supplies the optional GAM and flow package paths.
		/// </summary>
		private abstract class GeneratorHelper
		{
			private readonly string m_GamPackageFile;
			private readonly string m_FlowPackageFile;
			protected readonly KBModel m_Target;

			protected GeneratorHelper(KBModel target, string gamPackageFile, string flowPackageFile)
			{
				m_Target = target;
				m_GamPackageFile = gamPackageFile;
				m_FlowPackageFile = flowPackageFile;
			}

			public IEnumerable<string> GetGamPackage()
			{
				return GetFile(m_GamPackageFile);
			}

			public IEnumerable<string> GetFlowPackage()
			{
				return GetFile(m_FlowPackageFile);
			}

			private static IEnumerable<string> GetFile(string file)
			{
				// Yields zero or one path, so a missing package adds no zip entry.
				if (!string.IsNullOrEmpty(file))
					yield return file;
			}

			public abstract IEnumerable<string> GetAppFiles();

			public string GetTargetFullPath()
			{
				return m_Target.GetAs<GxModel>().WebTargetFullPath;
			}

			public virtual string GetAppBasePath()
			{
				return GetTargetFullPath();
			}

			public abstract IEnumerable<string> GetReorgFiles(KBVersion appVersion);

			public abstract void CleanReorgProps(KBVersion appVersion);
		}

		private class JavaGeneratorHelper : GeneratorHelper
		{
			public JavaGeneratorHelper(KBModel target, string gamPackageFile, string flowPackageFile) : base(target, gamPackageFile, flowPackageFile) { }

			public override IEnumerable<string> GetAppFiles()
			{
				// All files under the web application root, recursively.
				return Directory.GetFiles(GetAppBasePath(), "*.*", SearchOption.AllDirectories);
			}

			public override string GetAppBasePath()
			{
				// Removes the WEB-INF\classes part of the servlet directory; e.g. a directory
				// ending in web\WEB-INF\classes becomes the web\ directory above it.
				return m_Target.GetAs<GxModel>().Environment.Properties.GetPropertyValue<DirectoryType>("SERVLET_DIR").Location.Replace(@"WEB-INF\classes", "");
			}

			public override IEnumerable<string> GetReorgFiles(KBVersion appVersion)
			{
				string webAppPath = appVersion.GetEnvironment().TargetModel.GetAs<GxModel>().WebTargetFullPath;
				// Java reorganization output sits in com\gxcloud\deploy under the app version's
				// web path: class files, message text files, reorg.cfg, the script one level up
				// and Images.txt. Files that do not exist are dropped, and a missing folder gives
				// nothing.
				string reorgPath = System.IO.Path.Combine(webAppPath, @"com\gxcloud\deploy");
				if (Directory.Exists(reorgPath))
					return
						from file in
							(from file in Directory.GetFiles(reorgPath, "*.class")
							 select file)
							.Concat(
							from file in Directory.GetFiles(reorgPath, "messages.*.txt")
							select file)
							.Concat(GetWellKnownReorgFiles(webAppPath, reorgPath))
							.Concat(new[] { Path.Combine(reorgPath, "Images.txt") })
						where File.Exists(file)
						select file;
				else
					return Enumerable.Empty<string>();
			}

			private static IEnumerable<string> GetWellKnownReorgFiles(string webAppPath, string reorgPath)
			{
				yield return Path.Combine(reorgPath, "reorg.cfg");
				yield return Path.Combine(webAppPath, "ReorganizationScript.txt");
			}

			public override void CleanReorgProps(KBVersion appVersion)
			{
				KBModel reorgModel = appVersion.GetEnvironment().TargetModel;
				GxEnvironment reorg = reorgModel.GetAs<GxModel>().ReorgEnvironment;

				bool changed = false;
				// Forces the reorganization package, whose folder form com\gxcloud\deploy is where
				// GetReorgFiles looks; the model is saved only when the value changed.
				if (reorg.Properties.GetPropertyValue<string>("PACKAGE") != "com.gxcloud.deploy")
				{
					reorg.Properties.SetPropertyValue("PACKAGE", "com.gxcloud.deploy");
					changed = true;
				}

				if (changed)
				{
					reorgModel.Save();
				}
			}
		}

		private class DotNetGeneratorHelper : GeneratorHelper
		{
			public DotNetGeneratorHelper(KBModel target, string gamPackageFile, string flowPackageFile) : base(target, gamPackageFile, flowPackageFile) { }

			public override IEnumerable<string> GetAppFiles()
			{
				// The file list comes from CSharpManifest for the target rather than a directory
				// scan.
				return CSharpManifest.GetDeployFiles(m_Target);
			}

			public override IEnumerable<string> GetReorgFiles(KBVersion appVersion)
			{
				 string webAppPath = appVersion.GetEnvironment().TargetModel.GetAs<GxModel>().WebTargetFullPath;
				string reorgPath = System.IO.Path.Combine(webAppPath, "bin");
				// Message dlls come straight from the directory listing; the well-known files and
				// Images.txt are kept only when they exist.
				if (Directory.Exists(reorgPath))
					return Directory.GetFiles(reorgPath, "messages.*.dll").Concat(
						GetWellKnownReorgFiles(webAppPath).Concat(new[] { Path.Combine(webAppPath, "Images.txt") })
						.Where(File.Exists))
						; // Include dlls generated, txt files generated during transfer.
				else
					return Enumerable.Empty<string>();
			}

			private static IEnumerable<string> GetWellKnownReorgFiles(string webAppPath)
			{
				string reorgPath = Path.Combine(webAppPath, "bin");
				yield return Path.Combine(reorgPath, "Reorganization.dll");
				yield return Path.Combine(webAppPath, "ReorganizationScript.txt");
				yield return Path.Combine(reorgPath, "Reor.exe.config");
				yield return Path.Combine(reorgPath, "client.exe.config");
			}

			public override void CleanReorgProps(KBVersion appVersion)
			{
				KBModel reorgModel = appVersion.GetEnvironment().TargetModel;
				GxEnvironment reorg = reorgModel.GetAs<GxModel>().ReorgEnvironment;

				bool changed = false;
				// Removes that reference from the compiler flags. Example: "/o
				// /r:bin\Jalnora.Security.API.Common.dll" becomes "/o ". The model is saved only
				// when the flags changed.
				string flags = reorg.Properties.GetPropertyValue<string>("CSHARP_COMPILER_FLAGS");
				if (flags != null && flags.Contains(@"/r:bin\Jalnora.Security.API.Common.dll"))
				{
					flags = flags.Replace(@"/r:bin\Jalnora.Security.API.Common.dll", "");
					reorg.Properties.SetPropertyValue("CSHARP_COMPILER_FLAGS", flags);
					changed = true;
				}

				if (changed)
				{
					reorgModel.Save();
				}
			}
		}

		private class RubyGeneratorHelper : GeneratorHelper
		{
			public RubyGeneratorHelper(KBModel target, string gamPackageFile, string flowPackageFile) : base(target, gamPackageFile, flowPackageFile) { }

			public override IEnumerable<string> GetAppFiles()
			{
				// Ships every file under the target path; Ruby has no reorganization files or
				// properties.
				return Directory.GetFiles(GetTargetFullPath(), "*.*", SearchOption.AllDirectories);
			}

			public override IEnumerable<string> GetReorgFiles(KBVersion appVersion)
			{
				return Enumerable.Empty<string>();
			}

			public override void CleanReorgProps(KBVersion appVersion)
			{
			}
		}

		private static void ZipFiles(string zipFile, string basePath, IEnumerable<string> files, DateTime modifiedAfter)
		{
			// The trailing backslash makes stripping leave relative names; e.g. base C:\app and
			// file C:\app\bin\x.dll give the entry "bin\x.dll". A file outside the base keeps its
			// full path as the entry name.
			if (!basePath.EndsWith(@"\"))
				basePath += @"\";

			// A file is included when its UTC write or creation time is after modifiedAfter.
			ZipFiles(zipFile,
				(from @file in files
				 let fi = new FileInfo(@file)
				 where fi.LastWriteTimeUtc > modifiedAfter || fi.CreationTimeUtc > modifiedAfter
				 let entryName = (string.IsNullOrEmpty(basePath)) ? fi.Name : (@file.StartsWith(basePath, StringComparison.InvariantCultureIgnoreCase) ? @file.Substring(basePath.Length) : @file)
				 select new ZipEntryDef
				 {
					 SourceFile = @file,
					 ZipEntry = entryName
				 })
				);
		}

		private static void ZipFiles(string zipFile, IEnumerable<ZipEntryDef> entries)
		{
			using (FileStream fileStream = File.Create(zipFile))
			{
				using (ZipOutputStream zipStream = new ZipOutputStream(fileStream))
				{
					// One 4096-byte buffer is reused for every entry; each entry's size and local
					// write time are set before its data is copied.
					byte[] data = new byte[4096];
					foreach (var @file in entries)
					{
						FileInfo fi = new FileInfo(@file.SourceFile);
						zipStream.PutNextEntry(new ZipEntry(@file.ZipEntry) { DateTime = fi.LastWriteTime, Size = fi.Length });

						using (FileStream fileToZip = File.OpenRead(@file.SourceFile))
						{
							StreamUtils.Copy(fileToZip, zipStream, data);
						}
						zipStream.CloseEntry();
					}
				}
			}
		}
		#endregion

		#region IResumeInstallationBL Members

		bool ICloudServiceBL.RestoreApplicationDeploy(string accessToken, Guid installationId, IDeployObserver observer)
		{
			BaseResponse response;
			// Returns the service's Success flag, false on any failure.
			if (RunRequest(ServiceUri.RestoreApplicationDeploy, observer, out response, accessToken, body: new
			{
				installationId
			}))
				return response.Success;
			return false;
		}

		#endregion

		#region In Review

		bool ICloudServiceBL.BackupDatabase(string accessToken, Guid applicationGuid, int applicationStageId, out Guid databaseGuid, out int databaseBackupId, IDeployObserver observer)
		{
			BackupDatabaseResponse response;
			// Outputs are zero or empty unless the request succeeded.
			if (RunRequest(ServiceUri.BackupDatabase, observer, out response, accessToken, body: new
			{
				appGuid = applicationGuid,
				stageId = applicationStageId
			}))
			{
				databaseGuid = response.DatabaseGUID;
				databaseBackupId = response.DatabaseBackupID;
			}
			else
			{
				databaseGuid = new Guid();
				databaseBackupId = 0;
			}
			// The response can be non-null with Success false, so both are checked.
			return response != null && response.Success;
		}

		bool ICloudServiceBL.RevertBackup(string accessToken, Guid databaseGuid, int databaseBackupId, Guid cloudGuid, IDeployObserver observer)
		{
			BaseResponse response = null;
			// The && stops before response is read when the request failed.
			return (RunRequest(ServiceUri.RevertBackup, observer, out response, accessToken, body: new
			{
				databaseGuid,
				databaseBackupId,
				cloudGuid
			}) && response.Success);
		}

		IEnumerable<DatabaseInfo> ICloudServiceBL.GetCloudDatabases(string accessToken, Guid cloudGuid, IDeployObserver observer)
		{
			GetCloudDatabasesResponse response = null;
			if (!RunRequest(ServiceUri.GetCloudDatabases, observer, out response, accessToken, body: new
			{
				cloudGuid
			}))
				return null;
			return response.CloudDatabasesInfo;
		}

		#region BackupHistoryPrototype
		ApplicationInstallations ICloudServiceBL.GetApplicationInstallations(string accessToken, string applicationName, Guid cloudGuid, IDeployObserver observer)
		{
			GetApplicationInstallationsResponse response = null;
			if (!RunRequest(ServiceUri.GetApplicationInstallations, observer, out response, accessToken, body: new
			{
				applicationName,
				cloudGuid
			}))
				return null;
			// GetApplicationInstallations returns null on failure or when the service reports no
			// success.
			if (!response.Success)
				return null;
			return response.ApplicationInstallations;
		}
		#endregion

		#endregion Other

		#region Connectable app

		bool ICloudServiceBL.ConnectToExistingApp(KBModel target, Guid deployTargetGuid, Guid appGuid, string accessToken, IDeployObserver observer)
		{
			if (target.Type != ModelType.MODEL)
			{
				target = target.Environment.TargetModel;
			}

			// Everything runs in one KB transaction, committed only at the end; the early returns
			// leave without committing.
			using (Jalnora.Architecture.Common.Objects.KnowledgeBase.Transaction tr = target.KB.BeginTransaction())
			{
				CloudDataEntity storage = CloudDataEntity.Get(target.KB);

				ICloudServiceBL bl = this;

				IEnumerable<CloudInfo> cloudsInfo = bl.GetUserCloudsInfo(accessToken, observer);
				if (cloudsInfo == null)
					return false;
				CloudInfo cloudInfo;
				// Takes the first cloud that contains the requested deploy target.
				cloudInfo = (from c in cloudsInfo
							 where c.DeployTargets.Any(t => t.GUID == deployTargetGuid)
							 select c).FirstOrDefault();

				if (cloudInfo == null)
				{
					observer.Output.AddErrorLine(string.Format("Could not find a Cloud wich the user has access to, that contains a deploy target with the specified Guid:{0}", deployTargetGuid));
					return false;
				}

				var targetInfo = cloudInfo.DeployTargets.First(t => t.GUID == deployTargetGuid);

				ApplicationInfo appStatus = bl.ApplicationStatus(appGuid, accessToken, observer);

				// The app is named from the service's status and gets the active installation
				// recorded as succeeded, with a MinValue timestamp and no .ver files. A later
				// DeployNewVersion therefore finds it but does a full upload.
				var app = storage.GetOrCreate(appGuid, appStatus.Name, deployTargetGuid, targetInfo.Name, cloudInfo.Name);
				storage.SetAppGuid(target, appGuid);
				app.ConsoleURL = appStatus.ConsoleURL;
				app.AddInstallation(appStatus.ActiveInstallationID, appStatus.ActiveDeployID, DateTime.MinValue, true, false, false, target.Id, null);

				// Create a Connected environment and version only if it was deleted (not just for connected-removed app that still has them)
				var appVersion = KBVersion.Get(target.KB, appGuid);
				// An existing app version is resynced without a base installation; otherwise a new
				// one is created.
				if (appVersion != null)
				{
					SyncEnvironment(appVersion, target, Guid.Empty);
				}
				else
				{
					appVersion = CreateApplicationVersion(appStatus.Name, appGuid, target);
				}

				// A frozen "Connected" version under the active installation id is created only
				// when none exists yet.
				if (KBVersion.Get(target.KB, appStatus.ActiveInstallationID) == null)
				{
					// Create an installed version for the "live" installation
					CreateInstallVersion(appVersion, appStatus.ActiveInstallationID, "Connected");
				}

				storage.Save();
				tr.Commit();
				return true;
			}
		}

		public bool RemoveConnectionToApp(KnowledgeBase kb, Guid appGuid)
		{
			// The batch scope wraps the transaction. Links are cleared first, then installation
			// versions, the app version and the app record are removed, and all is saved and
			// committed together; the result is always true.
			using (BatchOperationManager.ScopedBatchOperation(kb.DesignModel))
			{
				using (KnowledgeBase.Transaction tr = kb.BeginTransaction())
				{
					CloudDataEntity storage = CloudDataEntity.Get(kb);
					foreach (var connectedTarget in storage.GetEnvironmentsOfApp(appGuid).ToList()) // ToList because enum will be changed during iteration
					{
						storage.SetAppGuid(connectedTarget, Guid.Empty);
					}
					// Delete associated versions
					foreach (var ins in storage.Get(appGuid))
					{
						KBVersion installVersion = KBVersion.Get(kb, ins.Guid);
						if (installVersion != null) { KBVersionHelper.RemoveVersion(installVersion); }
					}
					KBVersion appVersion = KBVersion.Get(kb, appGuid);
					if (appVersion != null) { KBVersionHelper.RemoveVersion(appVersion); }
					storage.RemoveApp(appGuid);
					storage.Save();
					tr.Commit();
				}
			}

			return true;
		}

		#endregion

		#endregion

		private static class ServiceUri
		{
			private const string CLOUD_MANAGER_URL_CONFIG = "CLOUD_MANAGER_URL";
			private const string CLOUD_MANAGER_DEFAULT_URL = "https://cloudmanager.vendor.example/services";

			private const string AMAZON_S3_URL_CONFIG = "AMAZON_S3_URL";
			private const string AMAZON_S3_DEFAULT_URL = "https://s3.amazonaws.com/";

			private const string CLOUD_STATUS_UNCHANGED_CHECK_TIMEOUT_SECONDS_CONFIG = "CLOUD_STATUS_UNCHANGED_CHECK_TIMEOUT_SECONDS";
			/// <summary>
			/// 30 minutes, 1800 seconds, used when the user setting is absent.
			/// </summary>
			private const int CLOUD_STATUS_UNCHANGED_CHECK_DEFAULT_TIMEOUT_SECONDS = 30 * 60;

			public static string GetUri()
			{
				// The in-process value from ConfigureUri wins over the saved setting, which wins
				// over the default.
				return s_ConfiguredUri ?? ConfigurationHelper.GetUserSetting(CLOUD_MANAGER_URL_CONFIG, CLOUD_MANAGER_DEFAULT_URL);
			}

			public static string GetAmazonS3Uri()
			{
				return ConfigurationHelper.GetUserSetting(AMAZON_S3_URL_CONFIG, AMAZON_S3_DEFAULT_URL);
			}

			public static int GetStatusUnchangedTimeoutSeconds()
			{
				return ConfigurationHelper.GetUserSetting(CLOUD_STATUS_UNCHANGED_CHECK_TIMEOUT_SECONDS_CONFIG, CLOUD_STATUS_UNCHANGED_CHECK_DEFAULT_TIMEOUT_SECONDS);
			}

			public static void ConfigureUri(string cloudUri, IOutputTarget output)
			{
				// The earlier setting is captured only on the first configure. Example: saved A,
				// configure B, configure C, then reset restores A, not B.
				if (s_ConfiguredUri == null)
				{
					ConfigurationHelper.TryGetUserSetting(CLOUD_MANAGER_URL_CONFIG, out s_PreviousUri);
				}
				output.Add(new OutputError(string.Format("Cloud manager uri changed to '{0}'", cloudUri), MessageLevel.Debug));
				s_ConfiguredUri = cloudUri;
				ConfigurationHelper.SetUserSetting(CLOUD_MANAGER_URL_CONFIG, cloudUri);
			}

			public static void ResetUri(IOutputTarget output)
			{
				// With no earlier value the setting is removed, so the default applies again; both
				// statics are cleared afterwards.
				if (s_PreviousUri == null)
					ConfigurationHelper.RemoveUserSetting(CLOUD_MANAGER_URL_CONFIG);
				else
					ConfigurationHelper.SetUserSetting(CLOUD_MANAGER_URL_CONFIG, s_PreviousUri);
				output.Add(new OutputError(string.Format("Cloud manager uri was reset to '{0}'", s_PreviousUri ?? CLOUD_MANAGER_DEFAULT_URL), MessageLevel.Debug));
				s_PreviousUri = null;
				s_ConfiguredUri = null;
			}

			private static string s_PreviousUri;
			private static string s_ConfiguredUri;

			/// <summary>
			/// Relative resource paths that RunRequest joins to the manager's base address.
			/// </summary>
			private const string BaseUri = "rest/services/";
			private const string BaseEnterpriseUri = "rest/services/enterprise/";

			public const string GetAccessToken = BaseUri + "access";
			public const string GetUserCloudsInfo = BaseEnterpriseUri + "getusercloudsinfo";
			public const string CheckApplicationName = BaseEnterpriseUri + "checkapplicationname";
			public const string PrepareApplication = BaseEnterpriseUri + "prepareapplication";
			public const string PrepareDeploy = BaseEnterpriseUri + "preparedeploy";
			public const string ConfirmDeploy = BaseEnterpriseUri + "confirmdeploy";
			public const string CancelApplication = BaseEnterpriseUri + "cancelapplication";
			public const string CancelDeploy = BaseEnterpriseUri + "canceldeploy";
			public const string InstallationStatus = BaseEnterpriseUri + "installationstatus";
			public const string ApplicationStatus = BaseEnterpriseUri + "applicationstatus";

			// In Review
			public const string RevertBackup = BaseEnterpriseUri + "revertbackup";
			public const string BackupDatabase = BaseEnterpriseUri + "backupdatabase";
			public const string RestoreApplicationDeploy = BaseEnterpriseUri + "restoreapplicationdeploy";
			public const string GetCloudDatabases = BaseEnterpriseUri + "getclouddatabases";
			public const string GetApplicationInstallations = BaseEnterpriseUri + "getapplicationinstallations";
		}
	}
}
