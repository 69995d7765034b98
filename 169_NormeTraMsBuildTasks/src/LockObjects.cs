/*
 * Locks a set of KB objects on the server. ObjectListHelper turns the Objects string into objects
 * of the active version's model. Those objects are passed as entities to LockKbObject, and its
 * return value becomes the task result. Exceptions are written as error lines to the dedicated
 * LockObjects output instead of being thrown. With no KB open, the task writes nothing and returns
 * false.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.MsBuild.Common;
using Jalnora.Architecture.BL.Framework.Services;
using Microsoft.Build.Framework;
using Elderen.MsBuild.Tasks.Helper;
using System.Linq;
using Jalnora.Udm.Framework;

namespace NormeTra.MsBuild.Tasks
{
	public class LockObjects:NormeTraTask
	{
		const string c_Output = "LockObjects";
		const string c_Section = "Lock Objects";

		/// <summary>
		/// List of objects
		/// </summary>
		[Required]
		public string Objects { get; set; }

		public override bool Execute()
		{
			bool ok = false;

			if (KB != null)
			{
				OutputSubscribe();
				CommonServices.Output.SelectOutput(c_Output);
				CommonServices.Output.StartSection(c_Output, c_Section, c_Section);

				try
				{

					KBModel currentModel = KBVersion.GetActive(KB).ModelVersion;
					// Cast is needed because LockKbObject takes a list of Entity, not of the
					// helper's object type.
					List<Entity> list = ObjectListHelper.GetObjects(currentModel, Objects).Cast<Entity>().ToList();

					ok = BLServices.TeamDevClient.LockKbObject(currentModel, list, ServerUserName, ServerPassword);
				}
				catch (Exception ex)
				{
					CommonServices.Output.AddErrorLine(ex);
				}
				finally
				{
					CommonServices.Output.EndSection(c_Output, c_Section, c_Section, ok);
					CommonServices.Output.UnselectOutput(c_Output);
					OutputUnsubscribe();
				}
			}

			return ok;
		}
		
	}
}
