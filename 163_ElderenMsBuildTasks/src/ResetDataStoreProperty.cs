/*
 * Resets one named property on a data store of the environment's target model and then saves the
 * model. The data store is matched by category name, ignoring case and surrounding spaces, and
 * defaults to Default. The property is reset through ResetPropertyValue, and a false result fails
 * the task. The Dbms property is always refused. Exceptions are not caught here; only the output
 * unsubscribe in the finally block runs before they leave Execute.
 */
using System;
using Microsoft.Build.Framework;
using Microsoft.Build.Utilities;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers.Errors;
using Jalnora.Architecture.Common.Services;
using Jalnora.MsBuild.Common;
using Jalnora.Common.Properties;
using System.Linq;
using CaldaTro.Common;
using CaldaTro.Common.Entities;

namespace Elderen.MsBuild.Tasks
{
    /// <summary>
    /// Remove the value of a custom prop: sets the value to the default value (if any) or
    /// deletes it.
    /// </summary>
    public class ResetDataStoreProperty : JalnoraTask
    {
        #region Run the task
        public override bool Execute()
        {
            // With no KB the method skips to the final return and reports success.
            if (base.KB != null)
            {
                this.OutputSubscribe();
                try
                {
                    KBModel model = base.KB.DesignModel.Environment.TargetModel;
                    if (model.IsValid)
                    {
                        GxModel gxModel = model.GetAs<GxModel>();
                        // FirstOrDefault takes the first matching data store; if none matches, the
                        // result is null.
                        PropertiesObject propertiesObject = gxModel.DataStores.Where(ds => ds.DataStoreCategory.Name.ToLower().Trim() == m_Datastore.ToLower().Trim()).Select(ds => PropertiesObject.GetFrom(ds)).FirstOrDefault();
                        if (propertiesObject == null)
                        {
                            CommonServices.Output.AddErrorLine(Resources.Messages.FormatDataStoreNotFound(m_Datastore));
                            return false;
                        }
                        else
                        {
                            // The comparison is case-sensitive, so only the exact name Dbms is
                            // blocked.
                            if (this.Name == "Dbms")
                            {
                                CommonServices.Output.AddErrorLine(Resources.Messages.FormatPropertyCantBeReset(this.Name));
                                return false;
                            }
                            else if (ResetPropertyValue(propertiesObject, this.Name))
                            {
                                // A successful reset is saved right away but, unlike the other
                                // reset tasks, logs no message.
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
                        // Returning from inside try still runs the finally block, so the
                        // unsubscribe happens on every exit.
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
        /// Used when the DataStore parameter is not given.
        /// </summary>
        private string m_Datastore = "Default";

        public string DataStore
        {
            get { return m_Datastore; }
            set { m_Datastore = value; }
        }

        [Microsoft.Build.Framework.Required]
        public string Name
        {
            get;
            set;
        }
    }
}
