/*
 * Resets the user controls manager and always returns true, without checking for an open knowledge
 * base.
 */
using CaldaTro.Common.Services;
using Jalnora.MsBuild.Common;

namespace Elderen.MsBuild.Tasks
{
	public class UpdateUserControls : JalnoraTask
	{
		#region Overriden methods

		public override bool Execute()
		{	
			CalroRaServices.UserControlsManager.Reset();
			return true;
		}

		#endregion
	}
}
