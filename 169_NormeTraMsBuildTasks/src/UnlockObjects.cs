using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Services.TeamDevData.Client;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Layers.Common;
using Elderen.MsBuild.Tasks.Helper;
using Microsoft.Build.Framework;
using Microsoft.Build.Utilities;
using Jalnora.Architecture.Common.Properties;
using Jalnora.MsBuild.Common;

namespace NormeTra.MsBuild.Tasks
{
	/// <summary>
	/// Unlock objects in the specified list
	/// </summary>
	public class UnlockObjects : NormeTraTask
	{
		private const string c_Output = "UnlockObjects";
		private const string c_Section = "Unlock Objects";

		/// <summary>
		/// Gets or sets the list of objects to unlock
		/// </summary>
		/// <remarks>
		/// Items are separated by a semi-colon character.
		/// Need at least one ITaskItem set.
		/// Each item has two parts: an object type and an object name with type : name format.
		/// The object type can contain wildcards.
		/// The object name can have wildcards if a type is specified.
		/// </remarks>
		[Required]
		public string Objects { get; set; }

		/// <summary>
		/// Unlock objects in the specified list
		/// </summary>
		/// <returns></returns>
		public override bool Execute()
		{
			bool result = false;
			if (KB != null)
			{
				OutputSubscribe();
				CommonServices.Output.SelectOutput(c_Output);
				CommonServices.Output.StartSection(c_Output, c_Section, c_Section);

				try
				{
					KBModel model = KBVersion.GetActive(KB).ModelVersion;
					// The object list is resolved against the active version's model. An empty
					// match still calls the unlock with no keys.
					List<EntityKey> keys = ObjectListHelper.GetObjects(model, this.Objects).Select(obj => obj.Key).ToList();
					// Failures are logged as errors and leave result false. With no KB the task
					// returns false silently.
					result = BLServices.TeamDevClient.UnlockKbObject(model, keys, ServerUserName, ServerPassword);
				}
				catch (Exception ex)
				{
					CommonServices.Output.AddErrorLine(ex);
				}
				finally
				{
					CommonServices.Output.EndSection(c_Output, c_Section, c_Section, result);
					CommonServices.Output.UnselectOutput(c_Output);
					OutputUnsubscribe();
				}
			}
			return result;
		}
	}
}
