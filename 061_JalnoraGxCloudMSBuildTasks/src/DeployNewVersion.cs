/*
 * Deploys a new version of the application linked to the open knowledge base's target model.
 * Switches for database backup, database duplication and a new URL are passed straight to the
 * cloud service.
 */
using Jalnora.GxCloud.Common.DTO;
using Jalnora.GxCloud.Common.Entities;
using Jalnora.GxCloud.Common.Services;
using Jalnora.GxCloud.MSBuild.Tasks;
using System;

namespace Jalnora.GxCloud.MSBuild.Tasks
{
    public class DeployNewVersion : DeployApplicationBaseTask
    {
        public DeployNewVersion()
        {
            // Backup defaults to on, so a build that omits the BackupDatabase parameter still
            // backs up; the other two switches default to false.
            this.BackupDatabase = true;
        }

        protected override string Name
        {
            get
            {
                return "Deploy New Version";
            }
        }

        protected override bool ExecuteCloudTask(IDeployInstallationObserver observer)
        {
            Application app; ApplicationInfo appInfo;
            return Cloud.DeployNewVersion(KB.DesignModel.Environment.TargetModel, this.BackupDatabase, this.DuplicateDatabase, this.DeployToNewUrl, GamPackageFile,
                GAMInfo, FlowPackageFile, AccessToken, observer, out app, out appInfo);
        }

        public bool BackupDatabase { get; set; }

        public bool DuplicateDatabase { get; set; }

        public bool DeployToNewUrl { get; set; }
    }
}
