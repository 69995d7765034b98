/*
 * Chooses a query parameter's default value text from the data type in "QUERYPARAMETERCUSTOMTYPE".
 * Character types get "", INTEGER and NUMERIC get "0", and BOOLEAN_EXTENDED gets "true". Any other
 * type gives "" with a false result, meaning no default.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common;

namespace Jalnora.GXplorer.Common.Resolvers
{
    class QParmValueDefaultResolver : IDefaultResolver
    {
        #region IDefaultResolver Members


        private bool GetDefaultValueForType(eDBType type, out object value)
        {
            switch (type)
            {
                case eDBType.LONGVARCHAR:
                case eDBType.CHARACTER:
                case eDBType.VARCHAR:
                    value = "";
                    return true;
                case eDBType.INTEGER:
                case eDBType.NUMERIC:
                    value = "0";
                    return true;
                case eDBType.BOOLEAN_EXTENDED:
                    value = "true";
                    return true;
            }
            // For example, DATE reaches here and returns false with "".
            value = "";
            return false;
        }

        #endregion

        #region IResolver Members

        public string[] GetDependencies()
        {
            return new string[] { "QUERYPARAMETERCUSTOMTYPE" };
        }

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            // The custom type is dereferenced directly, so it must be present in the bag.
            AttCustomType cct = properties.GetPropertyValue<AttCustomType>("QUERYPARAMETERCUSTOMTYPE");
            eDBType eType = (eDBType)cct.DataType;
            return GetDefaultValueForType(eType, out value);
        }

        #endregion
    }
}
