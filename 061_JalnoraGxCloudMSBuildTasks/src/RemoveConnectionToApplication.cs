/*
 * Removes the link between the open knowledge base and a cloud application identified by GUID.
 */
using System;
using Jalnora.GxCloud.Common.Services;
using Jalnora.GxCloud.MSBuild.Tasks;

namespace Jalnora.GxCloud.MSBuild.Tasks
{
    public class RemoveConnectionToApplication : CloudTask
    {
        private Guid m_ApplicationGuid;

        protected override bool ExecuteCloudTask(IDeployInstallationObserver observer)
        {
            // Unlike the other tasks, this one takes no access token and leaves the observer
            // unused; the service receives only the knowledge base and the GUID.
            return Cloud.RemoveConnectionToApp(KB, m_ApplicationGuid);
        }

        protected override string Name
        {
            get
            {
                return "Remove Connection To App";
            }
        }

        [Microsoft.Build.Framework.Required]
        public string ApplicationGuid
        {
            get
            {
                return m_ApplicationGuid.ToString();
            }
            set
            {
                m_ApplicationGuid = new Guid(value);
            }
        }

        /// <summary>
        /// Passing true makes Execute fail before ExecuteCloudTask runs when no knowledge base is
        /// open.
        /// </summary>
        public RemoveConnectionToApplication()
            : base(true)
        {
        }
    }
}
