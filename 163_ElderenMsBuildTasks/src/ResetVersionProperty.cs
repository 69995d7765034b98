/*
 * Resets one named property on the knowledge base's design model and saves that model. Success
 * requires a KB and a true result from ResetPropertyValue, followed by the save and a log line.
 * Exceptions become error lines and a false result, and unsubscribing always happens in the
 * finally block.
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
    public class ResetVersionProperty : JalnoraTask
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
                    // A false reset result leaves the model unsaved and the task failed, with no
                    // message from this class.
                    if (ResetPropertyValue(KB.DesignModel, m_Name))
                    {
                        KB.DesignModel.Save();
                        CommonServices.Output.AddLine(Resources.Messages.FormatVersionPropertyReset(m_Name));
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
