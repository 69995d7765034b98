/*
 * Resolves an application name to its GUID by walking the user's clouds. It picks the cloud whose
 * GUID matches CloudGuid, then the deploy target matching TargetGuid, then the first application
 * in that target with exactly the given name. A missing cloud, target or application logs its own
 * error and fails the task, and a null cloud list fails the task without a message here.
 */
using System;
using System.Linq;
using Jalnora.GxCloud.Common.Services;
using Jalnora.GxCloud.MSBuild.Tasks;

namespace Jalnora.GxCloud.MSBuild.Tasks
{
    public class GetApplicationGuid : AuthenticatedCloudTask
    {
        public GetApplicationGuid()
            : base(false)
        {
            // Starting every GUID at the string form of Guid.Empty keeps the properties parseable
            // and gives the output a defined value when resolution fails.
            TargetGuid = CloudGuid = ApplicationGuid = Guid.Empty.ToString();
        }

        protected override bool ExecuteCloudTask(IDeployInstallationObserver observer)
        {
            var clouds = Cloud.GetUserCloudsInfo(AccessToken, observer);
            if (clouds == null)
            {
                return false;
            }

            // Parsing happens here and not in the setter, so a malformed CloudGuid or TargetGuid
            // throws inside Execute and the base logs it as a failure.
            Guid cloudGuid = new Guid(CloudGuid);
            var cloud = clouds.FirstOrDefault(c => c.GUID == cloudGuid);
            if (cloud == null)
            {
                observer.Output.AddErrorLine(
                    string.Format("User doesn't have access to cloud '{0}', or the cloud doesn't exist", CloudGuid));
                return false;
            }

            Guid targetGuid = new Guid(TargetGuid);
            var target = cloud.DeployTargets.FirstOrDefault(d => d.GUID == targetGuid);
            if (target == null)
            {
                observer.Output.AddErrorLine(
                    string.Format("User doesn't have access to target '{0}', or the target doesn't exist", TargetGuid));
                return false;
            }

            // The name comparison is ordinal and case-sensitive; when names are duplicated, the
            // first match wins.
            var app = target.Applications.FirstOrDefault(a => a.Name == ApplicationName);
            if (app == null)
            {
                observer.Output.AddErrorLine(
                    string.Format("User doesn't have access to application '{0}', or the application doesn't exist",
                    ApplicationName));
                return false;
            }

            ApplicationGuid = app.GUID.ToString();
            return true;
        }

        protected override string Name
        {
            get
            {
                return "Get Application Guid";
            }
        }

        [Microsoft.Build.Framework.Required]
        public string CloudGuid { get; set; }

        [Microsoft.Build.Framework.Required]
        public string TargetGuid { get; set; }

        [Microsoft.Build.Framework.Required]
        public string ApplicationName { get; set; }

        [Microsoft.Build.Framework.Output]
        public string ApplicationGuid { get; set; }
    }
}
