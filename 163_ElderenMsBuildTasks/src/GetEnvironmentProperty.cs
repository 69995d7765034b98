/*
 * Reads one named property from the target model of the design model's environment and returns it
 * through PropertyValue. The task succeeds only when KB is set and the lookup returns a non-null
 * value, which it also logs. Exceptions become error lines and a false result, and the output
 * subscription is always released.
 */
using System;
using Microsoft.Build.Framework;
using Microsoft.Build.Utilities;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers.Errors;
using Jalnora.Architecture.Common.Services;

namespace Elderen.MsBuild.Tasks
{
    public class GetEnvironmentProperty : Jalnora.MsBuild.Common.JalnoraTask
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
                    // The assignment happens before the null test, so PropertyValue is overwritten
                    // even when the lookup returns null.
                    if ((m_Value = KB.DesignModel.Environment.TargetModel.GetPropertyValueString(m_Name)) != null)
                    {
                        CommonServices.Output.AddLine(Resources.Messages.FormatEnvironmentPropertyGet(m_Name, m_Value));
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
