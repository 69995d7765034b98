/*
 * Lists the databases of one cloud, identified by CloudGUID, to the build output as name and GUID
 * pairs, with each column padded to 50 characters.
 */
using System;
using Jalnora.Architecture.Common.Services;
using Jalnora.GxCloud.Common.Services;
using Jalnora.GxCloud.MSBuild.Tasks;

namespace Jalnora.GxCloud.MSBuild.Tasks
{
    public class GetCloudDatabases : AuthenticatedCloudTask
    {
        public GetCloudDatabases()
            : base(false)
        {
        }

        protected override string Name
        {
            get
            {
                return "Get Cloud Databases";
            }
        }

        protected override bool ExecuteCloudTask(IDeployInstallationObserver observer)
        {
            // CloudGUID is parsed here, so a malformed value throws and the base logs it as a
            // failure.
            var databases = Cloud.GetCloudDatabases(this.AccessToken, new Guid(this.CloudGUID), observer);
            // A null list fails the task, while an empty list prints nothing and still succeeds.
            if (databases != null)
            {
                foreach (var database in databases)
                {
                    CommonServices.Output.AddLine(string.Format("{0, -50} - {1, -50}", database.DatabaseName, database.DatabaseGUID));
                }

                return true;
            }

            return false;
        }

        [Microsoft.Build.Framework.Required]
        public string CloudGUID { get; set; }
    }
}
