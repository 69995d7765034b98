namespace Elderen.MsBuild.Tasks
{
	using System;
	using Microsoft.Build.Utilities;
	using Microsoft.Build.Framework;
	using System.IO;
	using System.Linq;
	using Jalnora.Architecture.BL.Framework.Services;

	using Jalnora.Common.Framework.Commands;
	using Jalnora.Architecture.Common.Objects;
	using CaldaTro.Common.ObjClasses;
	using Jalnora.Architecture.Common.Services;
	using CaldaTro.Common;
	using CaldaTro.Common.ObjectTypes;
	using CaldaTro.Common.Objects;
	using CaldaTro.Common.Helpers;
	using CaldaTro.Common.Helpers.Build;
	using CaldaTro.Common.Parts.Element;
	using CaldaTro.Common.Commands;
	using CaldaTro.Common.Build;

	using CaldaTro.Common.WinTE;
	using Jalnora.Common.Helpers;
	using Jalnora.Common.Exceptions;
	using Jalnora.Architecture.Common.Exceptions;
	using CaldaTro.Common.Services;
	using Jalnora.Common.Helpers.Build;
	using Jalnora.Udm.Framework;

	/// <summary>
	/// Compiles (Build) all the elements included in the current Knowledge base.
	/// </summary>
	public class BuildAll : Jalnora.MsBuild.Common.JalnoraTask
	{
		/// <summary>
		/// Read from the user settings; a value of 0 means the resilient specifier mode, and -1 is
		/// used when the setting is absent.
		/// </summary>
		const string WINTE_RECYCLE_COUNT = "SpecifierRecycleCount";
		const int WINTE_RESILIENT = 0;
		const int WINTE_RECYCLE_COUNT_DISABLED = -1;

		/// <summary>
		/// Compiles (Build) all the elements included in the current Knowledge base.
		/// </summary>
		public BuildAll()
		{
		}

		/// <summary>
		/// Gets or sets a value indicating if the compilation will be forced.
		/// </summary>
		public bool ForceRebuild { get; set; }

		/// <summary>
		/// Gets or sets the value indicating if the source code wil be compiled.
		/// </summary>
		public bool CompileMains { get; set; }

		/// <summary>
		/// Gets or sets the value indicating if the compilation will include detailed navigation map.
		/// </summary>
		public bool DetailedNavigation { get; set; }

		/// <summary>
		/// Executes the task.
		/// </summary>
		/// <returns>true if success, false otherwise.</returns>
		public override bool Execute()
		{
			bool success = true;

			// With no open knowledge base nothing runs and the task reports success.
			if (KB != null)
			{
				this.OutputSubscribe();
				try
				{
					CommonServices.Output.StartSection("Build All Task", Resources.Messages.BuildAllTask);

					// DWS initialization
					KBModel kbModel = KB.DesignModel.Environment.TargetModel;

					BuildOptions options = BuildOptions.BuildAll | BuildOptions.SubmitChanges | BuildOptions.Navigation;

					if (this.ForceRebuild)
						options |= BuildOptions.ForceRebuild;

					if (this.CompileMains)
						options |= BuildOptions.CompileMains;

					if (this.DetailedNavigation)
						options |= BuildOptions.DetailedNavigation;

					// Specifier concurrent
					if (BuildDaemonClient.ConcurrentGeneration)
					{
						// The concurrent specifier is enabled only when more than one
						// specification instance is configured or the recycle count marks the
						// resilient mode.
						if (ConfigurationHelper.GetUserSetting("ConcurrentSpecificationInstances", BuildSetting.OPTION_CONCURRENT_SPECIFICATION_INSTANCES_DEFAULT_VALUE) > 1 || IsResilientWinte())
							options |= BuildOptions.ConcurrentSpecifier;
					}

					// An empty key list combined with BuildAll means the whole target model is
					// built, not a chosen set of objects.
					BuildArgs args = new BuildArgs(new DevelopmentWorkingSet(kbModel), options, Enumerable.Empty<EntityKey>());
					IGxCommand command = BuildCommandFactory.Factory.Create(args);

					// Reset so that a null command from the factory reports failure instead of the
					// earlier default of true.
					success = false;
					if (command != null)
						success = command.Do();
				}

				catch (Exception e)
				{
					ExceptionManager.LogException(e);
					CommonServices.Output.AddErrorLine(e.Message);
					success = false;
				}
				finally
				{
					// The section is closed in every case, so the output always receives an end
					// marker carrying the final result.
					CommonServices.Output.EndSection("Build All Task", Resources.Messages.BuildAllTask, success);
					this.OutputUnsubscribe();
				}
			}

			return success;
		}

		/// <summary>
		/// True only when the recycle count setting equals WINTE_RESILIENT; an unset value falls
		/// back to -1 and returns false.
		/// </summary>
		internal bool IsResilientWinte()
		{
			return ConfigurationHelper.GetUserSetting(WINTE_RECYCLE_COUNT, WINTE_RECYCLE_COUNT_DISABLED) == WINTE_RESILIENT;
		}
	}
}
