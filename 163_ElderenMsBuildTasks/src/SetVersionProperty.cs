/*
 * MSBuild task that sets one named property of the knowledge base's design model from a string
 * value, saves the model and reports the change on success.
 */
using System;
using Microsoft.Build.Framework;
using Jalnora.MsBuild.Common;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Objects;
using Elderen.MsBuild.Tasks.Resources;

namespace Elderen.MsBuild.Tasks
{
    public class SetVersionProperty : JalnoraTask
    {
        private string m_Name;
        private string m_Value;

        #region Properties

        [Required]
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        /// <summary>
        /// Optional, so it can reach the setter as null.
        /// </summary>
        public string Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }

        #endregion Properties

        #region Methods

        #region ITask Members

        public override bool Execute()
        {
            bool success = false;
            OutputSubscribe();
            try
            {
                // No loaded knowledge base means a false result with nothing written.
                if (KB != null)
                {
                    // The design model is saved, and the change logged, only when the setter
                    // reports success; otherwise nothing is saved.
                    if (SetPropertyValueFromString(KB.DesignModel, m_Name, m_Value))
                    {
                        KB.DesignModel.Save();
                        CommonServices.Output.AddLine(Messages.FormatVersionPropertySet(m_Name, m_Value));
                        success = true;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Failures while setting or saving are logged by message, and success stays false.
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
