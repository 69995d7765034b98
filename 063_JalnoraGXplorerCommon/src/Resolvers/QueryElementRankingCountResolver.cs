/*
 * Validates a ranking count. Null, empty, and any text starting with "&" pass unchecked, and other
 * text must parse as a 32-bit integer. It depends on the filter type and on whether the element is
 * a child of the filters node.
 */
using System;
using Jalnora.Common.Properties;
using Jalnora.GXplorer.Common.Parts;
using Jalnora.GXplorer.Common.CustomTypes;

namespace Jalnora.GXplorer.Common.Resolvers
{
    class QueryElementRankingCountResolver :  IValidResolver
    {
        #region IValidResolver Members

        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            string val = value as string;
            if (val == null)
            {
                return true;
            }
            if (val == "")
            {
                return true;
            }
            // The empty check above ensures Substring(0, 1) has a character to read.
            if (val.Substring(0, 1) == "&")
            {
                return true;
            }

            try
            {
                // For example, "10" passes, while "1.5", "abc" and "3000000000", which exceeds
                // Int32, fail.
                Convert.ToInt32(val);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public string[] GetDependencies()
        {
            return new string[] { "QueryElementFilterType", "QueryElementIsNodeChildOfFiltersNode" };
        }
        #endregion
    }
}
