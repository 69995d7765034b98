/*
 * Validates a date parameter value, which must be a QueryParameterValueDate. The value is
 * formatted to text with its OnlyDate flag and checked against the data type in
 * "QUERYPARAMETERCUSTOMTYPE". A DATE value must parse and contain no colon, a DATETIME value only
 * needs to parse, and any other type fails.
 */
using System;
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common;
using Jalnora.GXplorer.Common.CustomTypes;
using Jalnora.GXplorer.Runtime.Helpers;

namespace Jalnora.GXplorer.Common.Resolvers
{
    class QParmValueDateValidResolver : IValidResolver
    {
        #region IValidResolver Members

        private bool ValidateDate(string val)
        {
            bool IsOk = DateTimeHelper.IsDateTimeValid(val);
            if(!IsOk)
                return false;
            
            // A time part shows up as a colon, so text carrying a time such as "10:30" may parse
            // yet still fails as a DATE.
            return !val.Contains(":");
        }
        private bool ValidValueWithType(string value, eDBType type, IPropertyBag properties)
        {
            switch (type)
            {
                case eDBType.DATE:
                    return ValidateDate(value);
                case eDBType.DATETIME:
                    return DateTimeHelper.IsDateTimeValid(value);
                default:
                    return false;
            }
        }

        #endregion

        #region IResolver Members

        public string[] GetDependencies()
        {
            return new string[] { "QUERYPARAMETERCUSTOMTYPE" };
        }

        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            QueryParameterValueDate str = value as QueryParameterValueDate;

            // Null or wrongly typed values are invalid here, unlike in QParmValueValidResolver,
            // which accepts them.
            if (str == null)
                return false;

            // The custom type is dereferenced without a check, so it must be set before validation
            // runs.
            AttCustomType cct = propertyBag.GetPropertyValue<AttCustomType>("QUERYPARAMETERCUSTOMTYPE");
            eDBType eType = (eDBType)cct.DataType;

            // The check is done on the formatted text, not on the DateTime itself.
            string stringValue = DateTimeHelper.ConvertToString(str.DateTime, str.OnlyDate);
            return ValidValueWithType(stringValue, eType, propertyBag);
        }

        #endregion
    }
}
