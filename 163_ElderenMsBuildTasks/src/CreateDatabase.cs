/*
 * Runs a full rebuild command against the target model of the design model's environment,
 * optionally without executing it. A null KB does nothing and reports success. Otherwise output is
 * subscribed and wrapped in a named section, and any exception becomes an error line and a false
 * result.
 */
using System;
using Microsoft.Build.Framework;
using Jalnora.Architecture.Common.Services;
using CaldaTro.Common.Commands;
using CaldaTro.Common.Services;
using Jalnora.MsBuild.Common;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;
using System.Linq;
using Elderen.MsBuild.Tasks.Resources;

namespace Elderen.MsBuild.Tasks
{
	public class CreateDatabase : JalnoraTask
	{
		private bool m_ExecuteCreate = true;

		public override bool Execute()
		{
			bool result = true;
			if (this.KB != null)
			{
				OutputSubscribe();
				try
				{

					CommonServices.Output.StartSection("Create Database Task", Messages.CreateDatabaseTask);

					KBModel model = base.KB.DesignModel.Environment.TargetModel;					

					BuildOptions options = BuildOptions.Rebuild;

					// Setting ExecuteCreate to false adds DontExecute to Rebuild, so the command
					// gets both flags.
					if (!this.ExecuteCreate)
						options |= BuildOptions.DontExecute;

					var cmd = BuildCommandFactory.Factory.Create(
						new BuildArgs(new DevelopmentWorkingSet(model), options, Enumerable.Empty<EntityKey>()));
					result = cmd.Do();
				}
				catch (Exception ex)
				{
					CommonServices.Output.AddErrorLine(ex.Message);
					result = false;
				}
				finally
				{
					CommonServices.Output.EndSection("Create Database Task", Messages.CreateDatabaseTask, result);
					OutputUnsubscribe();
				}
			}
			return result;
		}

		public bool ExecuteCreate
		{
			get { return m_ExecuteCreate; }
			set { m_ExecuteCreate = value; }
		}
	}
}
