/*
 * MSBuild task that sets one named property, parsed from a string, on the target model of the
 * knowledge base's environment and saves that model.
 */
using System;
using Microsoft.Build.Framework;
using Jalnora.MsBuild.Common;
using Jalnora.Architecture.Common.Services;
using Elderen.MsBuild.Tasks.Resources;

namespace Elderen.MsBuild.Tasks
{
    public class SetEnvironmentProperty : JalnoraTask
    {
        #region Properties

        [Required]
        public string Name { get; set; }

        public string Value { get; set; }

        #endregion Properties

        #region Methods

        #region ITask Members

        public override bool Execute()
        {
            bool success = false;
            // No output section is opened; only a confirmation line on success or an error line is
            // written.
            OutputSubscribe();
            try
            {
                // With no knowledge base loaded the task returns false without logging anything.
                if (KB != null)
                {
                    var env = KB.DesignModel.Environment.TargetModel;
                    // The model is saved and the change logged only when the base class reports
                    // the value was set; Value is optional and may be null here.
                    if (SetPropertyValueFromString(env, Name, Value))
                    {
                        env.Save();
                        CommonServices.Output.AddLine(Messages.FormatEnvironmentPropertySet(Name, Value));
                        success = true;
                    }
                }
            }
            catch (System.Exception ex)
            {
                CommonServices.Output.AddErrorLine(ex.Message);

            }
            finally
            {
                OutputUnsubscribe();
            }
            return success;
        }

        #endregion ITask Members

        #endregion Methods
    }
}
