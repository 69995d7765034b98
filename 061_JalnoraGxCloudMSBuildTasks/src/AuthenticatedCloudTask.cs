/*
 * Base for cloud tasks that call the service with a caller-supplied access token, which MSBuild
 * must set before execution.
 */
using Jalnora.GxCloud.MSBuild.Tasks;

namespace Jalnora.GxCloud.MSBuild.Tasks
{
    public abstract class AuthenticatedCloudTask : CloudTask
    {
        protected AuthenticatedCloudTask(bool requireOpenKB = true)
            : base(requireOpenKB)
        {
        }

        [Microsoft.Build.Framework.Required]
        public string AccessToken { get; set; }
    }
}
