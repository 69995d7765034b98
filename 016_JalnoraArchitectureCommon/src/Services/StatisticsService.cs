/*
 * Records and reads back counted operation events for a knowledge-base model. RegisterEvent builds
 * an OperationEvent, names it with the event type's GUID string and saves it. The two query
 * methods wrap the results of model.KB.GetEntitiesByDate and copy each entity's "Date" and "Total"
 * properties into new OperationEvent objects that are never saved. Both queries are iterators, so
 * the lookup runs only when the caller enumerates the result, and runs again on each new
 * enumeration.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common;
using Jalnora.Common.Tracing;
using Jalnora.Common.Properties;
using Jalnora.Common.Context;
using Jalnora.Common.Helpers;
using Jalnora.Common.Log;
using Jalnora.Common.Util;
using Jalnora.Architecture.Common.Services.Storage;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Framework.ClassManager;
using System.Runtime.InteropServices;
using Jalnora.Common.Helpers.Encryption;
using Jalnora.Common.Helpers.Structure;

namespace Jalnora.Architecture.Common.Services
{
    [Guid("E51D97B1-92F6-45ee-AB56-DC014CA4BA67")]
    public class StatisticsService : AbstractService, IStatisticsService
    {
        #region IStatisticsService Members

        public void RegisterEvent(KBModel model, Guid type, string additionalInfo, string user)
        {
            // The type GUID is stored as text in Name, which is the same string
            // GetOperationsByDate filters on. The user name is resolved to a KB user through
            // LoadKBUser before Save.
            new OperationEvent(model, additionalInfo) { Name = type.ToString(), OperationUser = model.KB.LoadKBUser(user) }.Save();
        }

        public IEnumerable<OperationEvent> GetOperationsByDate(KBModel model, Guid type, int count)
        {
            // Filters by the OperationEvent type's own GUID plus the event type string, so only
            // events saved by RegisterEvent with the same type match; count is passed through
            // unchanged.
            foreach (var ev in model.KB.GetEntitiesByDate(model, typeof(OperationEvent).GUID, type.ToString(), count))
            {
                OperationEvent op = new OperationEvent(model, null);
                // The casts require "Date" to hold a DateTime and "Total" a boxed int; any other
                // stored type throws during enumeration, not when the method is called.
                op.Date = (DateTime)ev.Properties["Date"];
                op.Value = (int)ev.Properties["Total"];
                yield return op;
            }
        }

        public IEnumerable<OperationEvent> GetEntitiesByDate(KBModel model, Guid type, int count)
        {
            // Here type is the entity type itself and there is no name filter, unlike the method
            // above.
            foreach (var ev in model.KB.GetEntitiesByDate(model, type, count))
            {
                OperationEvent op = new OperationEvent(model, null);
                op.Date = (DateTime)ev.Properties["Date"];
                op.Value = (int)ev.Properties["Total"];
                yield return op;
            }
        }

        #endregion
    }
}
