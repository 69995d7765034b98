/*
 * Links the open knowledge base's target model to an existing cloud application, identified by a
 * target GUID and an application GUID, using the supplied access token.
 */
using System;
using Jalnora.GxCloud.Common.Services;
using Jalnora.GxCloud.MSBuild.Tasks;

namespace Jalnora.GxCloud.MSBuild.Tasks
{
    public class ConnectToExistingApplication : AuthenticatedCloudTask
    {
        private Guid m_TargetGuid;
        private Guid m_ApplicationGuid;

        protected override bool ExecuteCloudTask(IDeployInstallationObserver observer)
        {
            // KB is dereferenced without a check here because the base constructor is given true,
            // so Execute stops before this point when no knowledge base is open.
            return Cloud.ConnectToExistingApp(KB.DesignModel.Environment.TargetModel, m_TargetGuid, m_ApplicationGuid, AccessToken, observer);
        }

        protected override string Name
        {
            get
            {
                return "Connect To Existing App";
            }
        }

        [Microsoft.Build.Framework.Required]
        public string TargetGuid
        {
            get
            {
                return m_TargetGuid.ToString();
            }
            set
            {
                // Parsing happens at assignment, so a malformed string throws while MSBuild sets
                // the parameter, before Execute runs.
                m_TargetGuid = new Guid(value);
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

        public ConnectToExistingApplication()
            : base(true)
        {
        }
    }
}
