/*
 * Requests a database backup for one application stage and, when the call succeeds, publishes the
 * resulting database identifier and backup number as MSBuild outputs. ApplicationGUID is parsed
 * with the Guid constructor, so a malformed value throws, and the base Execute logs the exception
 * and fails the task.
 */
using System;
using Jalnora.GxCloud.Common.Services;
using Jalnora.GxCloud.MSBuild.Tasks;

namespace Jalnora.GxCloud.MSBuild.Tasks
{
    public class BackupDatabase : AuthenticatedCloudTask
    {
        public BackupDatabase()
            : base(false)
        {
        }

        protected override string Name
        {
            get
            {
                return "Backup Database";
            }
        }

        protected override bool ExecuteCloudTask(IDeployInstallationObserver observer)
        {
            Guid databaseGuid;
            int databaseBackupId;
            bool success = Cloud.BackupDatabase(this.AccessToken, new Guid(this.ApplicationGUID), this.ApplicationStageID, out databaseGuid, out databaseBackupId, observer);
            // The outputs are assigned only on success; on failure they keep their defaults, null
            // and zero.
            if (success)
            {
                DatabaseGUID = databaseGuid.ToString();
                DatabaseBackupID = databaseBackupId;
            }
            return success;
        }

        [Microsoft.Build.Framework.Required]
        public string ApplicationGUID { get; set; }

        [Microsoft.Build.Framework.Required]
        public int ApplicationStageID { get; set; }

        [Microsoft.Build.Framework.Output]
        public string DatabaseGUID { get; private set; }

        [Microsoft.Build.Framework.Output]
        public int DatabaseBackupID { get; private set; }
    }
}
