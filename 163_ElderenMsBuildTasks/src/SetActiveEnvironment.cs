/*
 * Makes the environment named by EnvironmentName the current user's target. It searches the
 * environments of the design model's version by name, ignoring case with the invariant culture,
 * and the first match wins.
 */
using System;
using System.Linq;
using Microsoft.Build.Framework;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.MsBuild.Common;
using Elderen.MsBuild.Tasks.Resources;

namespace Elderen.MsBuild.Tasks
{
	public class SetActiveEnvironment : JalnoraTask
	{
		[Required]
		public string EnvironmentName { get; set; }

		public override bool Execute()
		{
			bool result = true;
			if (base.KB != null)
			{
				OutputSubscribe();
				try
				{
					CommonServices.Output.StartSection("Set Active Environment", Messages.SetActiveEnvironment);
					KBVersion designModelKBVersion = base.KB.DesignModel.KBVersion;
					KBModel kBModel = designModelKBVersion.GetEnvironment().Models.FirstOrDefault((KBModel env) => string.Equals(env.Name, EnvironmentName, StringComparison.InvariantCultureIgnoreCase));
					if (kBModel != null)
					{
						// The design model's target is cleared before the user's target model is
						// set from the match and its design model, and the user object is then
						// saved.
						base.KB.DesignModel.Environment.TargetModel = null;
						base.KB.User.SetTargetModel(kBModel.GetDesignModel(), kBModel);
						base.KB.User.Save();
					}
					else
					{
						// No match gives an error line and false; the section still closes in
						// finally.
						CommonServices.Output.AddErrorLine(string.Format(Jalnora.MsBuild.Common.Resources.Messages.Environment_X_DoesNotExist, EnvironmentName));
						result = false;
					}
				}
				catch (Exception ex)
				{
					CommonServices.Output.AddErrorLine(ex.Message);
					result = false;
				}
				finally
				{
					CommonServices.Output.EndSection("Set Active Environment", Messages.SetActiveEnvironment, result);
					OutputUnsubscribe();
				}
			}
			return result;
		}
	}
}
