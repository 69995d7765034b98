/*
 * Runs a build command over the target model's development working set, reporting it as a named
 * output section. The options always include SaveEnvironment and OnlyNecessarySpecify;
 * ForceRebuild and DetailedNavigation each add one more flag. The command's result becomes the
 * task result. Any exception is written as an error line and turns the result false. The section
 * is closed with the final result in every case. When no knowledge base is open, the task returns
 * true and does nothing.
 */
using System;
using System.IO;
using Jalnora.Architecture.Common.Categories;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Diagnostics;
using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.Common.Folders;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Diagnostics;
using CaldaTro.Common.Commands;
using Jalnora.MsBuild.Common;
using Elderen.MsBuild.Tasks.Resources;
using System.Linq;
using Jalnora.Udm.Framework;
using CaldaTro.Common;
using CaldaTro.Common.Services;
using Jalnora.Architecture.Common;

namespace Elderen.MsBuild.Tasks
{
    public class SpecifyAll : JalnoraTask
    {
    	#region Properties

        public bool ForceRebuild { get; set; }
        public bool DetailedNavigation { get; set; }

        #endregion

        #region Overriden Methods
        
        public override bool Execute()
		{
			bool result = true;
			if (KB != null)
			{
				OutputSubscribe ();
				try
                {
					CommonServices.Output.StartSection("Specify All Task", Messages.SpecifyAllTask);
					KBModel targetModel = KB.DesignModel.Environment.TargetModel;

					// These are the baseline flags; with both switches set, the command receives
					// four flags in total.
					BuildOptions options = BuildOptions.SaveEnvironment | BuildOptions.OnlyNecessarySpecify;
                    if(ForceRebuild)
                        options|=  BuildOptions.ForceRebuild;

                    if(DetailedNavigation)
                        options|= BuildOptions.SpecifyNavigationDetailed;
				
					// The entity key sequence passed here is empty.
					BuildArgs buildArgs = new BuildArgs(new DevelopmentWorkingSet(targetModel), options, Enumerable.Empty<EntityKey>());
    				result = BuildCommandFactory.Factory.Create(buildArgs).Do();
				}
				catch (Exception ex)
				{
					CommonServices.Output.AddErrorLine(ex.Message);
					result = false;
				}
				finally
				{
					// This runs in finally, so the section closes and reports the real result even
					// after an exception.
					CommonServices.Output.EndSection("Specify All Task", Messages.SpecifyAllTask, result);
					OutputUnsubscribe ();
				}	
			}
			return result;
		}
        
        #endregion
    }
}
