/*
 * Deploys the open knowledge base's target model as a new cloud application under a given deploy
 * target and name, optionally on an existing database. The created application's GUID is exposed
 * as an output.
 */
using Jalnora.GxCloud.Common.DTO;
using Jalnora.GxCloud.Common.Entities;
using Jalnora.GxCloud.Common.Services;
using Jalnora.GxCloud.MSBuild.Tasks;
using System;

namespace Jalnora.GxCloud.MSBuild.Tasks
{
    public class DeployNewApplication : DeployApplicationBaseTask
    {
        private Application m_App;
        private Guid m_DeployTargetGuid;
        private Guid m_DatabaseGuid;

        protected override string Name
        {
            get
            {
                return "Deploy New Application";
            }
        }

        protected override bool ExecuteCloudTask(IDeployInstallationObserver observer)
        {
            ApplicationInfo appInfo;
            // m_App receives the created application, which the ApplicationGuid getter reads
            // afterwards; appInfo is discarded.
            return Cloud.DeployNewApplication(KB.DesignModel.Environment.TargetModel, ApplicationName, m_DeployTargetGuid,
            m_DatabaseGuid, GamPackageFile, GAMInfo, FlowPackageFile, AccessToken, observer, out m_App, out appInfo);
        }

        [Microsoft.Build.Framework.Required]
        public string ApplicationName { get; set; }

        [Microsoft.Build.Framework.Required]
        public string DeployTargetGuid
        {
            get
            {
                return m_DeployTargetGuid.ToString();
            }
            set
            {
                m_DeployTargetGuid = new Guid(value);
            }
        }

        public string DatabaseGuid
        {
            get
            {
                return m_DatabaseGuid.ToString();
            }
            set
            {
                // A null or empty value maps to Guid.Empty instead of throwing, which makes the
                // database optional, unlike DeployTargetGuid, whose setter throws on any
                // unparseable input.
                m_DatabaseGuid = string.IsNullOrEmpty(value) ? Guid.Empty : new Guid(value);
            }
        }

        [Microsoft.Build.Framework.Output]
        public string ApplicationGuid
        {
            // Reports the string form of Guid.Empty when m_App was never set.
            get { return m_App != null ? m_App.Guid.ToString() : Guid.Empty.ToString(); }
        }
    }
}
