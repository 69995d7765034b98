/*
 * MSBuild task that sets one named knowledge base property from a string value, saves the property
 * set and reports the change on success.
 */
using System;
using Microsoft.Build.Framework;
using Jalnora.MsBuild.Common;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Objects;
using Elderen.MsBuild.Tasks.Resources;

namespace Elderen.MsBuild.Tasks
{
    public class SetKnowledgeBaseProperty : JalnoraTask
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
        /// Not required, so it may be null when passed to the setter.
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
                // With no knowledge base loaded the task returns false and writes nothing.
                if (KB != null)
                {
                    // Saving and the confirmation line happen only when SetPropertyValueFromString
                    // reports success. A false return leaves the task failed without an error line
                    // from this method.
                    if (SetPropertyValueFromString(KB.Properties, m_Name, m_Value))
                    {
                        KB.Properties.Save();
                        CommonServices.Output.AddLine(Messages.FormatKBPropertySet(m_Name, m_Value));
                        success = true;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Exceptions from setting or saving are logged by message and leave success false.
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
