/*
 * A task that cannot be run: Execute writes a notice and always returns false, and the finally
 * block still releases the output subscription.
 */
using Microsoft.Build.Framework;
using Jalnora.Architecture.Common.Services;
using Jalnora.MsBuild.Common;

namespace Elderen.MsBuild.Tasks
{
	public class Profile : JalnoraTask
	{
		public override bool Execute()
		{
		    base.OutputSubscribe();
			try
			{
				CommonServices.Output.AddLine("This task is for internal use and cannot be executed.");
				return false;
			}
			finally
			{
			    base.OutputUnsubscribe();
			}
		}
	}
}
