/*
 * An MSBuild task that sets one property on a data store in the target model of KB, saving the
 * model afterwards. It finds the data store whose category name matches DataStore, ignoring case
 * and surrounding spaces. A Name of "Dbms" is resolved to a DBMS definition and applied directly.
 * Any other name is set from its string Value.
 */
using System;
using Jalnora.MsBuild.Common;
using Microsoft.Build.Framework;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using CaldaTro.Common.Entities;
using Jalnora.Architecture.Common.Converters;
using CaldaTro.Common.ModelParts;
using CaldaTro.Common.CustomTypes;

namespace Elderen.MsBuild.Tasks
{
	public class SetDataStoreProperty : JalnoraTask
	{
        /// <summary>
        /// Chooses the data store by category name. Left unset, the task targets the "Default"
        /// category.
        /// </summary>
        public string DataStore
        {
            get { return m_Datastore; }
            set { m_Datastore = value; }
        }
        [Required]
        public string Name
        {
            get;
            set;
        }
        public string Value
        {
            get;
            set;
        }

        private string m_Datastore = DEFAULT_CATEGORY;

        internal const string DBMS_PROPERTY = "Dbms";
        internal const string DEFAULT_CATEGORY = "Default";

        /// <summary>
        /// Returns false when the model is invalid, the data store or DBMS is not found, or the
        /// property cannot be set. When KB is null it does nothing and returns true.
        /// </summary>
        public override bool Execute()
        {
            if (KB != null)
            {
                // The finally block unsubscribes on every exit path, including the early returns
                // and exceptions.
                OutputSubscribe();
                try
                {
                    KBModel model = KB.DesignModel.Environment.TargetModel;
                    if (model.IsValid)
                    {
                        GxModel gxModel = model.GetAs<GxModel>();
                        PropertiesObject po = null;
                        GxDataStore datastore = null;
                        // The first match wins. For example, DataStore " default " matches
                        // category "Default".
                        foreach (GxDataStore dataStore in gxModel.DataStores)
                        {
                            if (dataStore.DataStoreCategory.Name.ToLower().Trim() == m_Datastore.ToLower().Trim())
                            {
                                datastore = dataStore;
                                po = PropertiesObject.GetFrom(dataStore);
                                break;
                            }
                        }

                        // po is set only together with datastore, so null here means no category
                        // matched.
                        if (po == null)
                        {
                            CommonServices.Output.AddErrorLine(Resources.Messages.FormatDataStoreNotFound(m_Datastore));
                            return false;
                        }

                        // This comparison is case-sensitive, so "dbms" falls through to the
                        // generic string setter.
                        if (Name == DBMS_PROPERTY)
                        {
                            DataStoreDefinition def = ModelDefinitionsManager.GetDataStoreFromName(Value);

                            if (def == null)
                            {
                                CommonServices.Output.AddErrorLine(Resources.Messages.FormatDbmsNotFound(Value));
                                return false;
                            }

                            // This is an exact comparison, unlike the lookup above. A DataStore of
                            // "default" finds the Default store but still takes the else branch.
                            if (m_Datastore == DEFAULT_CATEGORY)
                            {
                                DbmsCustomType dbms = new DbmsCustomType();
                                dbms.Definition = def;
                                model["DataSource"] = dbms;
                            }
                            else
                            {
                                datastore.Dbms = def.Identifier;
                            }
                            model.Save();
                        }
                        else
                        {
                            // The model is saved only when the string value was applied.
                            if(SetPropertyValueFromString(po, Name, Value))
                            {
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
                        return false;
                    }
                }
                finally
                {
                    OutputUnsubscribe();
                }
            }
			// Reached when KB is null or after a successful save.
			return true;
		}
	}
}
