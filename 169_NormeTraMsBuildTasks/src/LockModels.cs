/*
 * Locks one KB model on the server; the Models property holds the name of that model. With no KB
 * open, nothing is written and false is returned. An unknown model name also gives false, but
 * without an error line. Exceptions become error lines in the dedicated LockModels output rather
 * than failing the build step by being thrown.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.MsBuild.Common;
using Jalnora.Architecture.BL.Framework.Services;
using Microsoft.Build.Framework;
using Jalnora.Udm.Framework;

namespace NormeTra.MsBuild.Tasks
{
	public class LockModels:NormeTraTask
	{
		const string c_Output = "LockModels";
		const string c_Section = "Lock Models";

		/// <summary>
		/// Model to lock
		/// </summary>
		[Required]
		public string Models { get; set; }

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

					List<Entity> list = new List<Entity>();
					KBModel currentModel = KBVersion.GetActive(KB).ModelVersion;
					KBModel model = KB.GetModel(this.Models);
					if (model != null)
					{
						list.Add(model);
						// The lock is requested against the active version's model, with the found
						// model as the only entity, and the client's return value becomes the task
						// result.
						ok = BLServices.TeamDevClient.LockKbObject(currentModel, list, ServerUserName, ServerPassword);
					}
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
