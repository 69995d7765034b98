/*
 * Copies the design model into the target model of its environment through the KB's CopyModel. A
 * null KB returns true with no work. An exception writes an error line and returns false, and the
 * output section always closes.
 */
using System;
using Jalnora.MsBuild.Common;
using Jalnora.Architecture.Common.Services;
using Elderen.MsBuild.Tasks.Resources;

namespace Elderen.MsBuild.Tasks
{
	public class UpdateWorkingModel : JalnoraTask
	{
		public override bool Execute()
		{
			bool result = true;
			if (this.KB != null)
			{
				OutputSubscribe();
				try
				{
					CommonServices.Output.StartSection("Update Working Model Task", Messages.UpdateWorkingModelTask);

					this.KB.CopyModel(this.KB.DesignModel, this.KB.DesignModel.Environment.TargetModel);
				}
				catch (Exception ex)
				{
					CommonServices.Output.AddErrorLine(ex.Message);
					result = false;
				}
				finally
				{
					CommonServices.Output.EndSection("Update Working Model Task", Messages.UpdateWorkingModelTask, result);
					OutputUnsubscribe();
				}
			}
			return result;
		}
	}
}
