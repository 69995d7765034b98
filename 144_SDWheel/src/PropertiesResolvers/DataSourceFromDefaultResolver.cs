/*
 * Always supplies the string "Range" as the default, whatever the bag holds, with no dependencies;
 * the factory uses it only for ATT.DataSourceFrom.
 */
using System;
using Jalnora.Common.Properties;

namespace SDWheel.PropertiesResolvers
{
    public class DataSourceFromDefaultResolver : IDefaultResolver
    {
        internal static DataSourceFromDefaultResolver Instance = new DataSourceFromDefaultResolver();

        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            value = "Range";
            return true;
        }

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
    }
}
