/*
 * Resets one named property on a generator environment of the target model and saves the model.
 * The environment is matched by category name, ignoring case and surrounding spaces, and defaults
 * to Default. A false result from ResetPropertyValue fails the task. The Generator property itself
 * is always refused. No catch block exists, so exceptions leave Execute after the finally block
 * unsubscribes the output.
 */
using System;
using System.Linq;
using Microsoft.Build.Framework;
using Microsoft.Build.Utilities;

using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Entities;


namespace Elderen.MsBuild.Tasks
{
    /// <summary>
    /// Remove the value of a custom prop: sets the value to the default value (if any) or
    /// deletes it.
    /// </summary>
    public class ResetGeneratorProperty : Jalnora.MsBuild.Common.JalnoraTask
    {
        #region Run the task
        public override bool Execute()
        {
            // With no KB the task reports success without doing anything.
            if (base.KB != null)
            {
                this.OutputSubscribe();
                try
                {
                    KBModel model = base.KB.DesignModel.Environment.TargetModel;
                    if (model.IsValid)
                    {
                        GxModel gxModel = model.GetAs<GxModel>();
                        // Only the first environment whose trimmed, lower-cased category name
                        // equals the requested one is used; null means no match.
                        PropertiesObject propertiesObject = gxModel.Environments.Where(env => env.EnvironmentCategory.Name.ToLower().Trim() == m_Generator.ToLower().Trim()).Select(env => PropertiesObject.GetFrom(env)).FirstOrDefault();
                        if (propertiesObject == null)
                        {
                            CommonServices.Output.AddErrorLine(Resources.Messages.FormatGeneratorNotFound(m_Generator));
                            return false;
                        }
                        else
                        {
                            // Exact, case-sensitive comparison: only the literal name Generator is
                            // blocked.
                            if (this.Name == "Generator")
                            {
                                CommonServices.Output.AddErrorLine(Resources.Messages.FormatPropertyCantBeReset(this.Name));
                                return false;
                            }
                            else if (ResetPropertyValue(propertiesObject, this.Name))
                            {
                                // The save happens without a log line; success is the final true
                                // return.
                                model.Save();
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                    else
                    {
                        // The finally block still runs on this return and on every other one.
                        return false; // Model not set
                    }
                    
                }
                finally
                {
                    this.OutputUnsubscribe();
                }
            }
            return true;
        }
        #endregion

        /// <summary>
        /// Used when no Generator parameter is passed.
        /// </summary>
        private string m_Generator = "Default";

        public string Generator
        {
            get { return m_Generator; }
            set { m_Generator = value; }
        }

        [Microsoft.Build.Framework.Required]
        public string Name
        {
            get;
            set;
        }
    }
}
