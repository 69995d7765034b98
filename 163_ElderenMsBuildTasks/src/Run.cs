/*
 * Runs one named object on the knowledge base's target model through a build command, building it
 * first unless Build is false. The constructor sets Build and BuildCalled to true, and the
 * command's Do result becomes the task result.
 */
using System;
using System.Collections.Generic;
using Microsoft.Build.Framework;
using Jalnora.MsBuild.Common;
using CaldaTro.Common.Commands;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Services;
using Elderen.MsBuild.Tasks.Resources;

namespace Elderen.MsBuild.Tasks
{
	public class Run : JalnoraTask
	{
		public Run()
		{
			Build = true;
			BuildCalled = true;
		}

		[Required]
		public string ObjectName
		{
			get;
			set;
		}

		public bool ForceRebuild
		{
			get;
			set;
		}

		public bool BuildCalled
		{
			get;
			set;
		}

		public bool DetailedNavigation
		{
			get;
			set;
		}

		public string Parameters
		{
			get;
			set;
		}
		
		public bool Build
		{
			get;
			set;
		}
		
		public override bool Execute()
		{
			bool success = true;
			if (KB != null)
			{
				// This returns false before subscribing to output, so nothing is written.
				if (ObjectName == null)
					 return false;
				
				base.OutputSubscribe();
				try
				{
					CommonServices.Output.StartSection("Run", Messages.Run);
					KBObject obj = ObjectHelper.Get(KB.DesignModel, ObjectName);
					// Returning here still runs the finally block, which closes the section and
					// unsubscribes.
					if (obj == null)
						return false;
						
					KBModel m = KB.DesignModel.Environment.TargetModel;	
					BuildOptions options;

					// Build mode always combines four flags and adds BuildCalled, ForceRebuild and
					// DetailedNavigation only when they are set. Example: with ForceRebuild true
					// and BuildCalled false, the result is the four base flags plus ForceRebuild.
					if (Build)
					{
						options = BuildOptions.Interactive | BuildOptions.ExecuteAfterGenerate | BuildOptions.GenerateNonIgnored | BuildOptions.WriteNavigationDetails;
						if (BuildCalled)
							options |= BuildOptions.BuildCalled;
							
						if (this.ForceRebuild)
							options |= BuildOptions.ForceRebuild;

						if (this.DetailedNavigation)
							options |= BuildOptions.DetailedNavigation;
					}
					else
					{
						// With Build false the object is only executed, without being generated.
						options = BuildOptions.Execute | BuildOptions.Interactive;
					}

					BuildCommandFactory factory = BuildCommandFactory.Factory;
					BuildArgs args = new BuildArgs(new DevelopmentWorkingSet(m), options, GetEntityKeyAsEnumerable(obj.Key));
					// Parameters is passed on unchanged as the execution parameters.
					args.ExecuteParams = this.Parameters;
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
					CommonServices.Output.EndSection("Run", Messages.Run, success);
					base.OutputUnsubscribe();

				}
			}
			return success;
		}

		/// <summary>
		/// Wraps a single key as a one-element sequence for BuildArgs.
		/// </summary>
		static IEnumerable<EntityKey> GetEntityKeyAsEnumerable(EntityKey key)
		{
			yield return key;
		}
	}
}
