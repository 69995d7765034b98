/*
 * Asks the cloud service to restore the deployment identified by an installation GUID and reports
 * the service's success as the task result.
 */
using System;
using Jalnora.Architecture.Common.Services;
using Jalnora.GxCloud.Common.Services;
using Jalnora.GxCloud.MSBuild.Tasks;

namespace Jalnora.GxCloud.MSBuild.Tasks
{
    public class RestoreApplicationDeploy : AuthenticatedCloudTask
    {
        public RestoreApplicationDeploy()
            : base(false)
        {
        }

        protected override string Name
        {
            get
            {
                return "Restore Application Deploy";
            }
        }

        protected override bool ExecuteCloudTask(IDeployInstallationObserver observer)
        {
            // InstallationId is parsed here, so a malformed value throws and the base logs it as a
            // failure.
            return Cloud.RestoreApplicationDeploy(this.AccessToken, new Guid(this.InstallationId), observer);
        }

        [Microsoft.Build.Framework.Required]
        public string InstallationId { get; set; }
    }
}
