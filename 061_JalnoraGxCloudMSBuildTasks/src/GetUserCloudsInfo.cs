/*
 * Prints every cloud the user can access, with each of its deploy targets indented beneath it.
 * Each target line is followed by its domain, instance count, application count and every target
 * property.
 */
using Jalnora.Architecture.Common.Services;
using Jalnora.GxCloud.Common.Services;

namespace Jalnora.GxCloud.MSBuild.Tasks
{
    public class GetUserCloudsInfo : AuthenticatedCloudTask
    {
        public GetUserCloudsInfo()
            : base(false)
        {
        }

        protected override bool ExecuteCloudTask(IDeployInstallationObserver observer)
        {
            var userClouds = Cloud.GetUserCloudsInfo(AccessToken, observer);
            // A null result fails the task, while an empty collection prints nothing and succeeds.
            if (userClouds != null)
            {
                foreach (var cloud in userClouds)
                {
                    // Lines are built by string concatenation, so a null field prints as empty
                    // text instead of throwing.
                    CommonServices.Output.AddLine(cloud.Name + " (" + cloud.GUID + ")");

                    foreach (var target in cloud.DeployTargets)
                    {
                        CommonServices.Output.AddLine("\t" + target.Name + " (" + target.GUID + ")");
                        CommonServices.Output.AddLine("\t  Domain: " + target.Domain);
                        CommonServices.Output.AddLine("\t  Instances: " + target.InstanceCount);
                        CommonServices.Output.AddLine("\t  Apps: " + target.ApplicationCount);

                        // Property lines put two extra spaces after the tab so they sit under the
                        // target's own line.
                        foreach (var property in target.Properties)
                        {
                            CommonServices.Output.AddLine("\t  " + property.Name + ": " + property.Value);
                        }
                    }
                }

                return true;
            }

            return false;
        }

        protected override string Name
        {
            get
            {
                return "Get User Clouds Info";
            }
        }
    }
}
