/*
 * Contract for the cloud deploy logic. The calls that reach the cloud service take an access token
 * obtained from GetAccessToken and an observer used for output and certificate checks. The deploy
 * calls return a success flag and hand back both the local Application record and the remote
 * ApplicationInfo through out parameters. The members that take a KBModel or a KnowledgeBase work
 * on the deploy links stored in that knowledge base.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.GxCloud.Common.DTO;
using Jalnora.GxCloud.Common.Entities;
using System;
using System.Collections.Generic;

namespace Jalnora.GxCloud.Common.Services
{
	public interface ICloudServiceBL : IGxService
	{
		string GetCloudUri();
		void ConfigureCloudUri(string cloudUri, IOutputTarget output);
		void ResetCloudUri(IOutputTarget output);
		string GetAccessToken(string username, string password, IDeployObserver observer);
		IEnumerable<CloudInfo> GetUserCloudsInfo(string accessToken, IDeployObserver observer);
		bool CheckApplicationNameValid(Guid cloudGuid, string appName, string accessToken, IDeployObserver observer);
		/// <summary>
		/// The installation observer variant lets the caller decide whether to keep waiting on a
		/// stalled installation.
		/// </summary>
		bool DeployNewApplication(KBModel target, string appName, Guid deployTarget, Guid dbGuid, string gamPackageFile, GAMInfo gamInfo, string flowPackageFile, string accessToken, IDeployInstallationObserver observer, out Application app, out ApplicationInfo appInfo);
		bool DeployNewVersion(KBModel target, bool backupDB, bool duplicateDB, bool deployToNewUrl, string gamPackageFile, GAMInfo gamInfo, string flowPackageFile, string accessToken, IDeployInstallationObserver observer, out Application app, out ApplicationInfo appInfo);
		ApplicationInfo ApplicationStatus(Guid appGuid, string accessToken, IDeployObserver observer);
		/// <summary>
		/// Returns whether the model is linked to a deployed application, and hands that
		/// application's identifiers and its GAM and Flow usage back through out parameters.
		/// </summary>
		bool IsDeployed(KBModel target, out Guid appGuid, out string appName, out Guid targetGuid, out bool hasGam, out bool hasFlow);
		bool IsBusy();
		bool RestoreApplicationDeploy(string accessToken, Guid installationId, IDeployObserver observer);
		/// <summary>
		/// On success it returns the GUID of the backed-up database and the new backup id, which
		/// RevertBackup takes later.
		/// </summary>
		bool BackupDatabase(string accessToken, Guid applicationGuid, int applicationStageId, out Guid databaseGuid, out int databaseBackupId, IDeployObserver observer);
		bool RevertBackup(string accessToken, Guid databaseGuid, int databaseBackupId, Guid cloudGuid, IDeployObserver observer);
		IEnumerable<DatabaseInfo> GetCloudDatabases(string accessToken, Guid cloudGuid, IDeployObserver observer);
		ApplicationInstallations GetApplicationInstallations(string accessToken, string applicationName, Guid cloudGuid, IDeployObserver observer);
		bool ConnectToExistingApp(KBModel target, Guid deployTarget, Guid appGuid, string accessToken, IDeployObserver observer);
		bool RemoveConnectionToApp(KnowledgeBase kb, Guid appGuid);
	}
}
