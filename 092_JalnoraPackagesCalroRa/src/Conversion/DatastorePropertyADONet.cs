/*
 * For each environment model, sets the ADONET_DRIVER of matching datastores to an explicit value.
 * A datastore matches when its Dbms equals OracleDbms, it uses ADO.NET access, and its driver is
 * still at the default. A model is saved only when something changed. A trace line records each
 * updated datastore, and another notes when no model changed. Any exception ends the whole pass
 * and makes it return false.
 */
using System;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Tracing;
using CaldaTro.Common;
using CaldaTro.Common.Entities;
using Jalnora.Packages.CalroRa.Resources;
using System.Linq;

namespace Jalnora.Packages.CalroRa.Conversion
{
    internal class DatastorePropertyADONet : IConversion
    {
        /// <summary>
        /// The Dbms code compared against each datastore; only datastores with this value are
        /// examined.
        /// </summary>
        private const int OracleDbms = 7;

        public string Id
        {
            get { return "DATASTORE_PROPERTY_ADONET"; }
        }

        public string Message
        {
            get { return Messages.DatastorePropertyADONetProviderDefaultValueChange; }
        }

        public bool Execute(KnowledgeBase kb)
        {
            bool error = false;
            try
            {
                // Cleared once any model is saved, so the final trace line is written only when
                // nothing was converted.
                bool regenerationNotRequired = true;
                CommonServices.Output.AddLine(Messages.DatastorePropertyADONetProviderDefaultValueChangeInfo);
                foreach (var model in kb.Models.Where(m => m.Type == Jalnora.Udm.Framework.ModelType.Environment))
                {
                    bool updated = false;
                    foreach (var databaseGenerator in model.GetAs<GxModel>().DataStores.Where(x => x.Dbms == OracleDbms))
                    {
                        // Both conditions must hold: ACCESS_TECHNO is "ADONET" and ADONET_DRIVER
                        // is still at its default, so an explicitly set driver is kept.
                        if (databaseGenerator.Properties.GetPropertyValue<string>("ACCESS_TECHNO") == "ADONET"
                            && databaseGenerator.Properties.IsPropertyDefault("ADONET_DRIVER"))
                        {
                            databaseGenerator.Properties.SetPropertyValue("ADONET_DRIVER", "Microsoft");
                            updated = true;
                            TraceManager.Info(string.Format("'{0}' datastore in '{1}' environment updated.", databaseGenerator.DataStoreCategory.Name, model.Name));
                        }
                    }
                    // Each model is saved once, after all its datastores have been checked.
                    if (updated)
                    {
                        model.Save();
                        regenerationNotRequired = false;
                    }
                }
                if (regenerationNotRequired)
                {
                    TraceManager.Info("No Oracle datastore that requires a conversion was found; not need to execute conversion.");
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.LogException(ex);
                CommonServices.Output.AddErrorLine(ex);
                error = true;
            }

            return !error;
        }

        /// <summary>
        /// True means After90Conversion runs this step as well, whatever the stored list says.
        /// </summary>
        public bool IsNeededFrom90
        {
            get
            {
                return true;
            }
        }

    }
}
