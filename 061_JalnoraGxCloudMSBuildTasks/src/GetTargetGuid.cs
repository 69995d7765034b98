/*
 * Finds a deploy target by name across all of the user's clouds and publishes its GUID as the
 * TargetGuid output.
 */
using System;
using System.Linq;
using Jalnora.GxCloud.Common.Services;
using Jalnora.GxCloud.MSBuild.Tasks;

namespace Jalnora.GxCloud.MSBuild.Tasks
{
    public class GetTargetGuid : AuthenticatedCloudTask
    {
        public GetTargetGuid()
            : base(false)
        {
            // Leaves the string form of Guid.Empty as the output when no target matches.
            TargetGuid = Guid.Empty.ToString();
        }

        protected override string Name
        {
            get
            {
                return "Get Target Guid";
            }
        }

        protected override bool ExecuteCloudTask(IDeployInstallationObserver observer)
        {
            var clouds = Cloud.GetUserCloudsInfo(AccessToken, observer);
            if (clouds == null)
            {
                return false;
            }

            // Targets from every cloud are flattened into one sequence, so the first cloud holding
            // a matching name wins and no cloud filter applies.
            var target = clouds.SelectMany(c => c.DeployTargets).FirstOrDefault(d => d.Name == TargetName);
            if (target == null)
            {
                return false;
            }

            TargetGuid = target.GUID.ToString();
            return true;
        }

        [Microsoft.Build.Framework.Required]
        public string TargetName { get; set; }

        [Microsoft.Build.Framework.Output]
        public string TargetGuid { get; private set; }
    }
}
