/*
 * Asks the cloud service whether an application name is valid within the given cloud and exposes
 * the answer as the IsValid output.
 */
using System;
using Jalnora.GxCloud.Common.Services;
using Jalnora.GxCloud.MSBuild.Tasks;

namespace Jalnora.GxCloud.MSBuild.Tasks
{
    public class CheckApplicationName : AuthenticatedCloudTask
    {
        public CheckApplicationName()
            : base(false)
        {
        }

        protected override string Name
        {
            get
            {
                return "Check Application Name";
            }
        }

        protected override bool ExecuteCloudTask(IDeployInstallationObserver observer)
        {
            this.IsValid = Cloud.CheckApplicationNameValid(new Guid(this.CloudGuid), this.ApplicationName, this.AccessToken, observer);

            // Returns true whatever the answer, so an invalid name does not fail the build and
            // callers must test IsValid. Only an exception, such as one from a malformed
            // CloudGuid, fails the task.
            return true;
        }

        [Microsoft.Build.Framework.Required]
        public string CloudGuid { get; set; }

        [Microsoft.Build.Framework.Required]
        public string ApplicationName { get; set; }

        [Microsoft.Build.Framework.Output]
        public bool IsValid { get; private set; }
    }
}
