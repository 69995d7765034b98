namespace Elderen.MsBuild.Tasks
{
	using System;
	using Microsoft.Build.Utilities;
	using Microsoft.Build.Framework;
	using System.IO;

	using Jalnora.MsBuild.Common;
	using Jalnora.Architecture.Common.Objects;

	using CaldaTro.Common.Commands;
	using CaldaTro.Common;
	using Jalnora.Architecture.Common.Services;
	using Jalnora.Udm.Framework;
	using System.Collections.Generic;

	/// <summary>
	/// Compiles (Build) the element specified in ObjectName property.
	/// </summary>
	public class BuildOne : JalnoraTask
	{
		/// <summary>
		/// Build one object
		/// </summary>
		public BuildOne() : base()
		{
			// BuildRequested is added by default; a build script must set BuildCalled to false
			// explicitly to leave it out.
			BuildCalled = true;
		}

		/// <summary>
		/// Gets or sets the object name.
		/// </summary>
		[Required]
		public string ObjectName{get; set;}

		/// <summary>
		/// Gets or sets a value indicating if the compilation will be forced.
		/// </summary>
		public bool ForceRebuild { get; set; }

		/// <summary>
		/// Gets or sets the value indicating if Build source code of the object
		/// </summary>
		public bool BuildCalled { get; set; }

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
			if (KB != null)
			{
				// A null name fails before any output section is opened, so no start or end lines
				// are written.
				if (this.ObjectName == null)
					return false;

				this.OutputSubscribe();
				try
				{
					CommonServices.Output.StartSection("Build One Task", Resources.Messages.BuildOneTask);

					// A missing object is treated as success, and the finally block still closes
					// the section and reports true.
					KBObject kbObject = ObjectHelper.Get(KB.DesignModel,this.ObjectName);
					
					// If object doesn't exists, then return;
					if (kbObject == null)
						return true;

					DevelopmentWorkingSet dws = new DevelopmentWorkingSet(KB.DesignModel.Environment.TargetModel);
					BuildOptions options = BuildOptions.BuildAll | BuildOptions.SubmitChanges | BuildOptions.Navigation;
					if (BuildCalled)
						options |= BuildOptions.BuildRequested;

					if (ForceRebuild)
						options |= BuildOptions.ForceRebuild;

					if (DetailedNavigation)
						options |= BuildOptions.DetailedNavigation;

					// The create result is not checked for null; a null command throws here, and
					// the catch turns that into failure.
					success = BuildCommandFactory.Factory.Create(new BuildArgs(dws, options, GetEntityKeyAsEnumerable(kbObject.Key))).Do();
				}
				catch (Exception e)
				{
					CommonServices.Output.AddErrorLine(e.Message);
					success = false;
				}
				finally
				{
					CommonServices.Output.EndSection("Build One Task", Resources.Messages.BuildOneTask, success);
					this.OutputUnsubscribe();
				}
			}

			return success;
		}

		/// <summary>
		/// Wraps a single key in a sequence so that only that object is passed to BuildArgs.
		/// </summary>
		private static IEnumerable<EntityKey> GetEntityKeyAsEnumerable(EntityKey key)
		{
			yield return key;
		}
	}
}
