/*
 * Reads one named property straight from the knowledge base's design model and exposes it through
 * PropertyValue. Success requires a KB and a non-null value, which is then logged. Exceptions
 * become error lines and a false result, and the output subscription is released in the finally
 * block.
 */
using System;
using Microsoft.Build.Framework;
using Microsoft.Build.Utilities;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers.Errors;
using Jalnora.Architecture.Common.Services;

namespace Elderen.MsBuild.Tasks
{
    public class GetVersionProperty : Jalnora.MsBuild.Common.JalnoraTask
    {
        private string m_Name;

        [Required]
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }
        private string m_Value;

        [Output]
        public string PropertyValue
        {
            get { return m_Value; }
            set { m_Value = value; }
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
                    // The design model itself is queried here, not its environment's target model,
                    // and PropertyValue is set even if the result is null.
                    if ((m_Value = KB.DesignModel.GetPropertyValueString(m_Name)) != null)
                    {
                        CommonServices.Output.AddLine(Resources.Messages.FormatVersionProperyGet(m_Name, m_Value));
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
