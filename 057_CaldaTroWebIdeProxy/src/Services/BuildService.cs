/*
 * Starts build operations for the current session by configuring the session's runner and calling
 * Run. Each public method looks up the session context, points the runner at the KB location and
 * writes a start line to the output. It then sets the target, parameters, first section name and
 * task number, and only after all of these calls Run. The task number left on the runner is read
 * later by ExecuteReorg, which uses it to choose between messaging a build-and-deploy task and
 * starting a new reorganization run.
 */
using System;
using Jalnora.Architecture.Common.Services;

namespace CaldaTro.WebIdeProxy.Services
{
    public class BuildService
    {
        /// <summary>
        /// Task numbers stored in BuildCommandTask. Build and ReBuild both use RUN_TASK, so only
        /// their Target tells them apart.
        /// </summary>
        private const int RUN_TASK = 1;
        private const int CREATE_DB_TASK = 2;
        private const int IMPACT_DB_TASK = 3;
        private const int BUILD_ALL_TASK = 4;
        private const int REBUILD_ALL_TASK = 5;
        private const int EXECUTE_REORG_TASK = 6;
        private const int BUILD_AND_DEPLOY_TASK = 7;
        private const int KMIMPORT_TASK = 8;
        /// <summary>
        /// Messages that can be sent to a running build-and-deploy task, and ExecuteReorg sends
        /// EXECUTE_REORG.
        /// </summary>
        public const string EXECUTE_REORG = "->EXEC_R";
        public const string CANCEL_REORG = "->CANCEL_R";

        string m_session = string.Empty;

        public void Build(GxKBModel workingModel)
        {
            GxContext context = SessionService.GetInstance().GetContext();
            context.Data.BuildProccess.KbLocation = context.Model.InnerModel.KB.Location;

            CommonServices.Output.AddLine("Starting build process.");
            context.Data.BuildProccess.Target = "Buildall";
            context.Data.BuildProccess.Parameters = string.Empty;
            context.Data.BuildProccess.FirstSectionName = "Generation";
            context.Data.BuildProccess.BuildCommandTask = RUN_TASK;
            context.Data.BuildProccess.Run();
        }

        public void ReBuild(GxKBModel workingModel)
        {
            GxContext context = SessionService.GetInstance().GetContext();
            context.Data.BuildProccess.KbLocation = context.Model.InnerModel.KB.Location;

            CommonServices.Output.AddLine("Starting Rebuild process.");            
            context.Data.BuildProccess.Target = "ReBuildall";
            context.Data.BuildProccess.Parameters = string.Empty;
            context.Data.BuildProccess.FirstSectionName = "Generation";
            context.Data.BuildProccess.BuildCommandTask = RUN_TASK;
            context.Data.BuildProccess.Run();
        }

        public void CreateDB(GxKBModel workingModel)
        {
            GxContext context = SessionService.GetInstance().GetContext();
            context.Data.BuildProccess.KbLocation = context.Model.InnerModel.KB.Location;
            CommonServices.Output.AddLine("Starting build process.");
            context.Data.BuildProccess.Target = "CreateDB";
            // Passes the current model id as FromModel and the environment's target model id as
            // Model, so ids 3 and 5 give /p:FromModel=3 /p:Model=5.
            context.Data.BuildProccess.Parameters = string.Format("/p:FromModel={0} /p:Model={1}", new object[] { context.Model.InnerModel.Id, context.Model.InnerModel.KBVersion.GetEnvironment().TargetModel.Id });
            context.Data.BuildProccess.FirstSectionName = "Database Creation Analysis";
            context.Data.BuildProccess.BuildCommandTask = CREATE_DB_TASK;
            context.Data.BuildProccess.Run();
        }
        public void ImpactDB(GxKBModel model)
        {
            GxContext context = SessionService.GetInstance().GetContext();
            context.Data.BuildProccess.KbLocation = context.Model.InnerModel.KB.Location;
            CommonServices.Output.AddLine("Starting analysis.");
            context.Data.BuildProccess.Target = "Impact";
            // Uses the same parameter pair as CreateDB, and only the target, section name and task
            // number differ.
            context.Data.BuildProccess.Parameters = string.Format("/p:FromModel={0} /p:Model={1}", new object[] { context.Model.InnerModel.Id, context.Model.InnerModel.KBVersion.GetEnvironment().TargetModel.Id });
            context.Data.BuildProccess.FirstSectionName = "Database Impact Analysis";
            context.Data.BuildProccess.BuildCommandTask = IMPACT_DB_TASK;
            context.Data.BuildProccess.Run();
        }

        public void BuildAndDeploy(GxKBModel model)
        {
            GxContext context = SessionService.GetInstance().GetContext();
            context.Data.BuildProccess.KbLocation = context.Model.InnerModel.KB.Location;
            CommonServices.Output.AddLine("Starting analysis.");
            context.Data.BuildProccess.Target = "BuildAndDeploy";
            // The target path is read from the environment of the KB's design model, while
            // FromModel and Model come from the session's current model.
            string path = context.KnowledgeBase.InnerKB.DesignModel.KBVersion.GetEnvironment().TargetModel.GetPropertyValueString("TargetPath"); 
            // Deployment settings come from the global configuration singleton and the virtual
            // directory from the client KB, and the boolean flag is lower-cased, so True becomes
            // "true".
            context.Data.BuildProccess.Parameters = string.Format("/p:FromModel={0} /p:Model={1} /p:ModelPath={2} /p:DeployServerName={3} /p:VirtualDirName={4} /p:SSHUser={5} /p:SSHPassword={6} /p:RubyLogEnabled={7}"
                ,  context.Model.InnerModel.Id
                , context.Model.InnerModel.KBVersion.GetEnvironment().TargetModel.Id
                , path
                , CaldaTro.WebIdeProxy.IDE_Configuration.WebIdeConfiguration.Instance.MobileDeployServerName
                , context.KnowledgeBase.ClientKB.VirtualDir
                , CaldaTro.WebIdeProxy.IDE_Configuration.WebIdeConfiguration.Instance.MobileSshUser
                , CaldaTro.WebIdeProxy.IDE_Configuration.WebIdeConfiguration.Instance.MobileSshPassword
                , CaldaTro.WebIdeProxy.IDE_Configuration.WebIdeConfiguration.Instance.LogRubyDeploy.ToString().ToLower());
            context.Data.BuildProccess.Parameters += string.Format(" /p:AppName={0} /p:BaseUri={1} /p:AndroidSDK={2} /p:PathToAppTemplate={3} /p:AndroidFlexClientPath={4}"
                , context.KnowledgeBase.Name
                , "http://" + CaldaTro.WebIdeProxy.IDE_Configuration.WebIdeConfiguration.Instance.MobileDeployServerName + "/" + context.KnowledgeBase.ClientKB.VirtualDir + "/"
                ,CaldaTro.WebIdeProxy.IDE_Configuration.WebIdeConfiguration.Instance.AndroidSDK
                , CaldaTro.WebIdeProxy.IDE_Configuration.WebIdeConfiguration.Instance.AndroidAppTemplate
                , CaldaTro.WebIdeProxy.IDE_Configuration.WebIdeConfiguration.Instance.AndroidFlexClientPath
                );
            context.Data.BuildProccess.FirstSectionName = "Database Impact Analysis";
            context.Data.BuildProccess.BuildCommandTask = BUILD_AND_DEPLOY_TASK;
            context.Data.BuildProccess.Run();
		}

        public void ExecuteReorg()
        {
            GxContext context = SessionService.GetInstance().GetContext();
            context.Data.BuildProccess.KbLocation = context.Model.InnerModel.KB.Location;
            CommonServices.Output.AddLine("Starting reorganization.");
            // When the last task started was build-and-deploy, the runner is reset and sent
            // EXECUTE_REORG instead of starting a new run. Any other task number starts an
            // ExecuteReorg run.
            if (context.Data.BuildProccess.BuildCommandTask == BUILD_AND_DEPLOY_TASK)
            {
                context.Data.BuildProccess.ResetState();
                context.Data.BuildProccess.SendMessageToTask(EXECUTE_REORG);
            }
            else
            {
                // Parameters are not assigned here, so this run keeps whatever value the previous
                // operation left on the runner.
                context.Data.BuildProccess.Target = "ExecuteReorg";
                context.Data.BuildProccess.FirstSectionName = "Database Creation Analysis";
                context.Data.BuildProccess.BuildCommandTask = EXECUTE_REORG_TASK;
                context.Data.BuildProccess.Run();
            }
        }


        public void Cancel()
        {
            // Acts on the current session's runner whatever its task number.
            GxContext context = SessionService.GetInstance().GetContext();            
            context.Data.BuildProccess.Cancel();
        }
    }
}
