/*
 * Build step that refreshes the target model's directory. It runs only when the design model has
 * BPM objects or a root-module external object named WorkflowServer.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Framework.Commands;
using CaldaTro.Common.Objects;
using Jalnora.Aldanix.Common.Helpers;
using Jalnora.Aldanix.BPDeployer.BL;

namespace Jalnora.Aldanix.BL.Build
{
	internal class PrepareEnvironmentCommand : BaseBuildCommand
	{
		private const string WFAPI_NET_NAME = "wapi.dll";
		private const string WFAPI_JAVA_NAME = "wapi.jar";

		private KBModel m_TargetModel;

		public PrepareEnvironmentCommand(KBModel targetModel)
		{
			m_TargetModel = targetModel;
		}
		
		public override CommandKey Key
		{
			get { return default(CommandKey); }
		}
		
		protected override bool GetExecutionRequired()
		{
			// Either condition alone requires the step.
			return KBModelHelper.HasBpmObjects(m_TargetModel.GetDesignModel()) || 
				KBObject.ResolveName(m_TargetModel.GetDesignModel().RootModule, typeof(ExternalObject).GUID, "WorkflowServer") != null; 
		}

		protected override bool InternalDo()
		{
			KBModelHelper.UpdateModelDirectory(m_TargetModel);
			// Always reports success once the directory is updated.
			return true;
		}	
	}
}
