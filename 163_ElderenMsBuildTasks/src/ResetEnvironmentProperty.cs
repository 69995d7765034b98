/*
 * Resets one named property on the target model of the design model's environment and saves that
 * model. Success requires a KB and a true result from ResetPropertyValue, which is followed by a
 * save and a log line. Exceptions become error lines and a false result, and unsubscribing always
 * happens in the finally block.
 */
using System;
using Microsoft.Build.Framework;
using Microsoft.Build.Utilities;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers.Errors;
using Jalnora.Architecture.Common.Services;
using Jalnora.MsBuild.Common;
using Jalnora.Common.Properties;

namespace Elderen.MsBuild.Tasks
{
    /// <summary>
    /// Remove the value of a custom prop: sets the value to the default value (if any) or
    /// deletes it.
    /// </summary>
    public class ResetEnvironmentProperty : JalnoraTask
    {
        private string m_Name;

        [Required]
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        #region Run the task
        public override bool Execute()
        {
            bool success = false;
            OutputSubscribe();
            try
            {
                if (KB != null)
                {
                    KBModel model = KB.DesignModel.Environment.TargetModel;
                    // The model is saved only when the reset reports success; otherwise the task
                    // returns false with no message of its own.
                    if (ResetPropertyValue(model, m_Name))
                    {
                        model.Save();
                        CommonServices.Output.AddLine(Resources.Messages.FormatEnvironmentPropertyReset(m_Name));
                        success = true;
                    }
                }
            }
            catch (Exception e)
            {
                CommonServices.Output.AddErrorLine(e.Message);
            }
            finally
            {
                OutputUnsubscribe();
            }
            return success;
        }
        #endregion

    }
}
