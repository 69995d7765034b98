/*
 * Builds and deploys the design model through the IDE build pipeline with web-specific
 * reorganization. It picks the model, sets the build options from the Force and ForceRebuild
 * flags, installs WebBuildCommandFactory as the global command factory, and runs one build command
 * over the whole model. The result comes from that command, an exception turns it false, and the
 * output section is closed in the finally block.
 */
using System;
using Microsoft.Build.Utilities;
using Microsoft.Build.Framework;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Objects;
using Jalnora.MsBuild.Common;
using CaldaTro.Common.Commands;
using System.Linq;

namespace Elderen.MsBuild.Tasks
{
    /// <summary>
    /// Task for compile & deploy the KB on IDE
    /// </summary>
    public class IdeWebBuildAndDeploy : JalnoraModelTask
    {
        public int FromModel { get; set; }

        public bool Force { get; set; }

        public bool ForceRebuild { get; set; }

        /// <summary>
        /// Run the task
        /// </summary>
        public override bool Execute()
        {
            bool success = true;
            // Without a KB the task does nothing and returns true.
            if (this.KB != null)
            {
                this.OutputSubscribe();
                try
                {
                    CommonServices.Output.StartSection(
                        "Build All Task",
                        Resources.Messages.BuildAllTask);
                    KBModel model = this.GetModel();

                    // Base options are a build, type builds only where needed, and asynchronous
                    // procedure builds; Force and ForceRebuild add their own bits.
                    BuildOptions options = BuildOptions.Build_
                                            | BuildOptions.BuildTypesWhereNecessary
                                            | BuildOptions.BuildProceduresAsynchronously;
                    if (this.Force)
                    {
                        options = options | BuildOptions.Force;
                    }
                    if (this.ForceRebuild)
                    {
                        options = options | BuildOptions.ForceRebuild;
                    }

                    // This static assignment replaces the factory for the rest of the process, so
                    // any later build created through it also gets the web reorganize command.
                    BuildCommandFactory.Factory = new WebBuildCommandFactory();

                    // The empty key list is passed with the whole development working set of the
                    // chosen model.
                    success = BuildCommandFactory.Factory
                                .Create(
                                    new BuildArgs(new DevelopmentWorkingSet(model), options, Enumerable.Empty<Jalnora.Udm.Framework.EntityKey>()))
                                .Do();
                }
                catch (Exception ex)
                {
                    CommonServices.Output.AddErrorLine(ex.Message);
                    success = false;
                }
                finally
                {
                    CommonServices.Output.EndSection(
                            "Build All Task",
                            Resources.Messages.BuildAllTask,
                            success);
                    this.OutputUnsubscribe();
                }
            }
            return success;
        }
    }
}
