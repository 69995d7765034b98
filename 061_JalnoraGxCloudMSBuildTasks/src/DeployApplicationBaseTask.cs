/*
 * Shared parameters for the deployment tasks: optional package file paths and GAM credentials, all
 * passed through to the cloud service, with an open knowledge base required.
 */
using Jalnora.GxCloud.Common.DTO;

namespace Jalnora.GxCloud.MSBuild.Tasks
{
    public abstract class DeployApplicationBaseTask : AuthenticatedCloudTask
    {
        public string GamPackageFile { get; set; }

        public string FlowPackageFile { get; set; }

        public string GamAdminUser { get; set; }
        public string GamAdminPassword { get; set; }
        public string GamManagerUser { get; set; }
        public string GamManagerPassword { get; set; }

        /// <summary>
        /// Builds a new GAMInfo on every read from the four credential properties, so any that are
        /// unset are carried as null.
        /// </summary>
        protected GAMInfo GAMInfo
        {
            get
            {
                return new GAMInfo() { AdminUser = this.GamAdminUser, AdminPass = this.GamAdminPassword, ManagerUser = this.GamManagerUser, ManagerPass = this.GamManagerPassword };
            }
        }

        protected DeployApplicationBaseTask()
            : base(true)
        {
        }
    }
}
