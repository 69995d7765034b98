/*
 * Supplies the default date value of a query parameter. GetDefaultValue sets an empty string and
 * returns true whatever the type. A private helper holds type-based defaults: the current date for
 * DATE, and the current date-time cut to the minute for DATETIME.
 */
using System;
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common;
using Jalnora.GXplorer.Runtime.Helpers;

namespace Jalnora.GXplorer.Common.Resolvers
{
    class QParmValueDateDefaultResolver : IDefaultResolver
    {
        #region IDefaultResolver Members


        /// <summary>
        /// For any type other than DATE and DATETIME, this returns false with a null value.
        /// </summary>
        private bool GetDefaultValueForType(eDBType type, out object value)
        {
            switch (type)
            {
                case eDBType.DATE:
                    value = DateTimeHelper.ConvertToString(DateTime.Now,true);
                    return true;
                case eDBType.DATETIME:
                    // The seconds are set to 0, so 14:37:52 becomes 14:37:00. Passing false as the
                    // only-date flag keeps the time part, unlike the DATE case, which passes true.
                    value = DateTimeHelper.ConvertToString(new DateTime(DateTime.Now.Year,DateTime.Now.Month,DateTime.Now.Day,DateTime.Now.Hour,DateTime.Now.Minute,0),false);
                    return true;
                    
            }
            value = null;
            return false;
        }

        #endregion

        #region IResolver Members

        public string[] GetDependencies()
        {
            return new string[] { "QUERYPARAMETERCUSTOMTYPE" };
        }

        /// <summary>
        /// The value is "" regardless of the parameter's data type.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            value = "";
            return true;
        }

        #endregion
    }
}
