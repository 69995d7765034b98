/*
 * Reverts a database in a given cloud to one of its backups, identified by values that match the
 * DatabaseGUID and DatabaseBackupID outputs of BackupDatabase.
 */
using System;
using Jalnora.Architecture.Common.Services;
using Jalnora.GxCloud.Common.Services;
using Jalnora.GxCloud.MSBuild.Tasks;

namespace Jalnora.GxCloud.MSBuild.Tasks
{
    public class RevertBackup : AuthenticatedCloudTask
    {
        public RevertBackup()
            : base(false)
        {
        }

        protected override string Name
        {
            get
            {
                return "Revert Backup";
            }
        }

        protected override bool ExecuteCloudTask(IDeployInstallationObserver observer)
        {
            // Both GUID strings are parsed before the call, so a malformed value throws and fails
            // the task through the base handler.
            return Cloud.RevertBackup(this.AccessToken, new Guid(this.DatabaseGUID), this.DatabaseBackupID, new Guid(this.CloudGUID), observer);
        }

        [Microsoft.Build.Framework.Required]
        public string DatabaseGUID { get; set; }

        [Microsoft.Build.Framework.Required]
        public int DatabaseBackupID { get; set; }

        [Microsoft.Build.Framework.Required]
        public string CloudGUID { get; set; }
    }
}
