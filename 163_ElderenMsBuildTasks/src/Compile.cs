/*
 * MSBuild task that compiles the target model of the current knowledge base's environment, either
 * all of it or a single object chosen by name, reporting progress inside an output section. When
 * no knowledge base is loaded it does nothing and returns true.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Associated;
using Jalnora.MsBuild.Common;
using Microsoft.Build.Framework;
using Jalnora.Udm.Framework;
using System;
using Jalnora.Common.Framework.Commands;
using CaldaTro.Common.Services;
using Elderen.MsBuild.Tasks.Resources;

namespace Elderen.MsBuild.Tasks
{
    public class Compile : JalnoraTask
    {
        #region Properties

        public string ObjectName { get; set; }

        #endregion Properties

        #region Methods

        #region ITask Members

        public override bool Execute()
        {
            bool success = true;
            if (KB != null) {
                OutputSubscribe();
                try
                {
                    CommonServices.Output.StartSection("Compilation", Messages.Compilation);
                    KBModel model = this.KB.DesignModel.Environment.TargetModel;

                    EntityKey objectKey = null;
                    // An ObjectName that is not found leaves objectKey null, so the call below is
                    // the same as when no name is given.
                    if (ObjectName != null)
                    {
                        KBObject obj = ObjectHelper.Get(model, ObjectName);
                        if (obj != null)
                        {
                            objectKey = obj.Key;
                        }
                    }
                    CalroRaServices.Run.Compile(model, objectKey);
                }
                catch (System.Exception ex)
                {
                    // Any failure in the lookup or the compilation is logged by message and
                    // reported as a false result, and the section is still closed in finally.
                    CommonServices.Output.AddErrorLine(ex.Message);
                    success = false;
                }
                finally
                {
                    CommonServices.Output.EndSection("Compilation", Messages.Compilation, success);
                    OutputUnsubscribe();
                }
            }
            return success;
        }

        #endregion ITask Members

        #endregion Methods

    }
}
