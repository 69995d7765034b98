/*
 * Declares build and deploy operations against a target model: checks that report whether a
 * runtime deploy, reorganization or process deploy is needed, matching actions that each return a
 * bool, cancelling a build while IsBuilding, preparing one diagram for build, and syncing roles
 * with GAM.
 */
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Aldanix.Common.Objects;
using Jalnora.Udm.Framework;

namespace Jalnora.Aldanix.Common.Services
{
    public interface IAldanixBuildService : IGxService
    {
        bool IsBuilding { get; }
        void Cancel();
        bool CheckNeededDeploy(KBModel targetModel);
        bool DeployWorkflowRuntime(KBModel targetModel);
        bool CreateDatabase(KBModel targetModel);
        bool CheckNeededReorganization(KBModel targetModel);
        bool CheckNeededBusinessProcessesDeploy(KBModel targetModel, BusinessProcessDeployOptions options);
        bool DeployBusinessProcesses(KBModel targetModel, BusinessProcessDeployOptions options);
        bool DeployBusinessProcesses(KBModel targetModel, IEnumerable<BusinessProcessDiagramObject> diagrams,
            BusinessProcessDeployOptions options);

        KBObject PrepareForBuild(KBModel targetModel, EntityKey diagramKey, bool rebuild);
        /// <summary>
        /// syncType sets the direction: from GAM to the knowledge base, the reverse, or both.
        /// </summary>
        bool SynchronizeRolesWithGam(KBModel targetModel, bool autoBackup, bool checkGamDeploy, AldanixGamSynchronizationType syncType);
    }
}
