/*
 * Finds a model's data store by its category id and returns one named property as a string, with
 * bools written as "-1" or "0"; any exception is logged and reported as 0.
 */
using System;
using CaldaTro.Common.Entities;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace Jalnora.Specifier.Helper
{
    public class DataStoreInfo
    {
        public static int i_dstorepref(int modelId, int dataStoreId, string propName, out string propValue)
        {
            propValue = "";
            try
            {
                var model = Requests.Interop.GetModel(modelId);
                var gxModel = model.GetAs<GxModel>();
                GxDataStore dataStore = null;
                // The first data store whose category id matches wins, and later matches are
                // ignored.
                foreach (var ds in gxModel.DataStores)
                {
                    if (ds.DataStoreCategory.Id == dataStoreId)
                    {
                        dataStore = ds;
                        break;
                    }
                }

                if (dataStore != null && PropertyAccessor.CanGetValue(dataStore, propName))
                {
                    object value = PropertyAccessor.GetValue(dataStore, propName);
                    // A true bool becomes "-1" and false becomes "0"; values of any other type use
                    // PropertyAccessor's string form.
                    if (value is bool)
                        propValue = ((bool)value) ? "-1" : "0";
                    else
                        propValue = PropertyAccessor.GetValueString(dataStore, propName);
                    return 1;
                }

                return 0;
            }
            catch (Exception ex)
            {
                ExceptionManager.LogException(ex);
                return 0;
            }
        }
    }
}
