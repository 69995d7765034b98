/*
 * Resets one named property of the knowledge base's own property set and saves that property set.
 * The task succeeds only when there is a KB and ResetPropertyValue returns true, after which it
 * logs a message. Exceptions are written as error lines and give false, and the output
 * subscription is released in the finally block.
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
    public class ResetKnowledgeBaseProperty : JalnoraTask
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
                    // Only the property set is saved, not any model, because that is the only
                    // object the reset touches.
                    if (ResetPropertyValue(KB.Properties, m_Name))
                    {
                        KB.Properties.Save();
                        CommonServices.Output.AddLine(Resources.Messages.FormatKBPropertyReset(m_Name));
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
