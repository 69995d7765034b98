/*
 * Looks up the GUID of a cloud by its name among the clouds that the access token's user can
 * reach, and publishes it as the CloudGuid output.
 */
using System;
using System.Linq;
using Jalnora.GxCloud.Common.Services;
using Jalnora.GxCloud.MSBuild.Tasks;

namespace Jalnora.GxCloud.MSBuild.Tasks
{
    public class GetCloudGuid : AuthenticatedCloudTask
    {
        public GetCloudGuid()
            : base(false)
        {
            // CloudGuid starts as the string form of Guid.Empty, which is what callers read if the
            // lookup fails.
            CloudGuid = Guid.Empty.ToString();
        }

        protected override string Name
        {
            get
            {
                return "Get Cloud Guid";
            }
        }

        protected override bool ExecuteCloudTask(IDeployInstallationObserver observer)
        {
            var clouds = Cloud.GetUserCloudsInfo(AccessToken, observer);
            if (clouds == null)
            {
                return false;
            }

            // The name match is exact and case-sensitive; if several clouds share the name, the
            // first one wins.
            var cloud = clouds.FirstOrDefault(c => c.Name == CloudName);
            if (cloud == null)
            {
                observer.Output.AddErrorLine(
                    string.Format("User doesn't have access to cloud '{0}', or the cloud doesn't exist", CloudName));
                return false;
            }

            CloudGuid = cloud.GUID.ToString();
            return true;
        }

        [Microsoft.Build.Framework.Required]
        public string CloudName { get; set; }

        [Microsoft.Build.Framework.Output]
        public string CloudGuid { get; private set; }
    }
}
