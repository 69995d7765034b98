using System.Linq;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Framework.Commands;
using CaldaTro.Common.Services;

namespace CaldaTro.Common.Commands
{
	/// <summary>
	/// The deploy step of a build: once the specify, generate and compile stages it is given have
	/// run without failing or being canceled, the deploy service (when one is registered) deploys
	/// the model.
	/// </summary>
	public class DeployCommand : IGxCommand
	{
		private readonly KBModel m_Model;
		private readonly IGxCompositeCommand[] m_Stages;

		public DeployCommand(KBModel model, IGxCompositeCommand specifyCommand, IGxCompositeCommand generateCommand, IGxCompositeCommand compileCommand)
		{
			m_Model = model;
			m_Stages = new[] { specifyCommand, generateCommand, compileCommand };
		}

		public CommandKey Key { get { return CommandKey.Empty; } }

		public bool Do()
		{
			if (m_Stages.Any(stage => stage != null && (stage.Status == CommandRunStatus.Failed || stage.Status == CommandRunStatus.Canceled)))
				return false;

			IDeployService deploy = CalroRaServices.Deploy;
			if (deploy == null)
				return true;

			deploy.SetModel(m_Model);
			deploy.Deploy();
			return true;
		}

		public bool Undo()
		{
			return false;
		}
	}
}
