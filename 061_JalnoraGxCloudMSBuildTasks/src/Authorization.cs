/*
 * Exchanges a user name and password for an access token and exposes it as an MSBuild output, so
 * later authenticated tasks can receive it through their AccessToken parameter.
 */
using Jalnora.GxCloud.Common.Services;
using Jalnora.GxCloud.MSBuild.Tasks;

namespace Jalnora.GxCloud.MSBuild.Tasks
{
    public class Authorization : CloudTask
    {
        /// <summary>
        /// Passing false lets this task run without an open knowledge base.
        /// </summary>
        public Authorization()
            : base(false)
        {
        }

        protected override bool ExecuteCloudTask(IDeployInstallationObserver observer)
        {
            AccessToken = Cloud.GetAccessToken(CloudUserName, CloudPassword, observer);
            // The task succeeds only when a non-empty token came back.
            return !string.IsNullOrEmpty(AccessToken);
        }

        protected override string Name
        {
            get
            {
                return "CxCloud Ahtentication";
            }
        }

        [Microsoft.Build.Framework.Required]
        public string CloudUserName { get; set; }

        [Microsoft.Build.Framework.Required]
        public string CloudPassword { get; set; }

        [Microsoft.Build.Framework.Output]
        public string AccessToken { get; private set; }
    }
}
