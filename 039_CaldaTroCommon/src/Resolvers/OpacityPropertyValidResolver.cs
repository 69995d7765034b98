/*
 * Accepts a null, non-string, empty or whitespace-only value. Anything else must parse, with
 * invariant culture, to a number greater than 0 and at most 1. So "0.5" and "1" pass, while "0"
 * and "1.5" fail.
 */
using System;
using Jalnora.Common.Properties;
using System.Globalization;

namespace CaldaTro.Common.Resolvers
{
    public class OpacityPropertyValidResolver : IValidResolver
    {
        #region IValidResolver Members

        public virtual bool IsValid(IPropertyBag propertyBag, object value)
        {
            string str = value as String;
            if (str == null || str.Trim().Length == 0)
            {
                return true;
            }

            decimal v;
            // NumberStyles.Any also admits forms such as an exponent, so "5e-1" parses as 0.5 and
            // passes.
            if (decimal.TryParse(str, NumberStyles.Any, NumberFormatInfo.InvariantInfo, out v)
                              && v > 0 && v <= 1)
            {
                return true;
            }

            return false;
        }

        #endregion

        #region IResolver Members

        public string[] GetDependencies()
        {
            return new string[] { };
        }

        #endregion
    }
}
