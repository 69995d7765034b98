/*
 * Reorganizes the database of the knowledge base's target model by running a build command with
 * the Interactive and Reorganize options. An empty key list is passed, so no objects are named,
 * and the command's Do result becomes the task result. With no KB open the task returns true
 * without doing anything.
 */
using System;
using Microsoft.Build.Framework;
using Jalnora.MsBuild.Common;
using CaldaTro.Common.Services;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Commands;
using Jalnora.Architecture.Common.Services;
using System.Linq;
using Elderen.MsBuild.Tasks.Resources;

namespace Elderen.MsBuild.Tasks
{
	public class Reorganize : JalnoraTask
	{
		public Reorganize()
		{
		}

		public override bool Execute()
		{
			bool success = true;
			if (KB != null)
			{
				base.OutputSubscribe();
				try
				{
					CommonServices.Output.StartSection("Reorganize Task", Messages.ReorganizeTask);
					KBModel model = KB.DesignModel.Environment.TargetModel;
					BuildOptions options = BuildOptions.Interactive | BuildOptions.Reorganize;

					BuildCommandFactory factory = BuildCommandFactory.Factory;
					// The working set wraps the target model, not the design model.
					BuildArgs args = new BuildArgs(new DevelopmentWorkingSet(model), options, Enumerable.Empty<Jalnora.Udm.Framework.EntityKey>());
					Jalnora.Common.Framework.Commands.IGxCommand cmd = factory.Create(args);
					success = cmd.Do();
				}
				catch (Exception e)
				{
					CommonServices.Output.AddErrorLine(e.Message);
					success = false;
				}
				finally
				{
					CommonServices.Output.EndSection("Reorganize Task", Messages.ReorganizeTask, success);
					base.OutputUnsubscribe();
				}
			}
			return success;
		}
	}
}
