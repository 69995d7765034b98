/*
 * Copies a model's design model into the target model inside its own output section, reporting
 * failure as a false result instead of letting the exception reach Do.
 */
using System;
using Jalnora.Common.Framework.Commands;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Exceptions;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Framework;
using Jalnora.Aldanix.Common.Resources;

namespace Jalnora.Aldanix.BL.Build
{
	class CopyModelCommand : BaseBuildCommand
	{
		KBModel m_TargetModel;

		public CopyModelCommand(KBModel targetModel)
		{
			m_TargetModel = targetModel;
		}

		#region Overrides of IGxObject

		public override CommandKey Key
		{
			get { return new CommandKey(); }
		}

		#endregion

		#region Overrides of BaseBuildCommand

		protected override bool InternalDo()
		{
			bool result = true;
			IOutputTargetPlus output = this.OutputTarget;
			if (output != null)
				output.StartSection("Target Environment update", Messages.TargetEnvironmentUpdate);

			try
			{
				// The exception is handled here, so it is logged and written as text whatever
				// LogExceptions is, and Do never sees it.
				m_TargetModel.KB.CopyModel(m_TargetModel.GetDesignModel(), m_TargetModel);
			}
			catch (Exception e)
			{
				result = false;
				ExceptionManager.LogException(e);
				if (output != null)
					output.AddErrorLine(e.ToString());
			}

			if (output != null)
				output.EndSection("Target Environment update", Messages.TargetEnvironmentUpdate, result);

			return result;
		}

		#endregion
	}
}
