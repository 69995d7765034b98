/*
 * Validates a query parameter's value text against the data type in "QUERYPARAMETERCUSTOMTYPE".
 * Character types reject text that starts with "&", and INTEGER must parse as a long. NUMERIC
 * parses as a double when the bag's "Decimals" is above zero and as a long otherwise.
 * BOOLEAN_EXTENDED accepts only "true" or "false" in any letter case, and every other type fails.
 * A null value, or one that is not a string, passes.
 */
using System;
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common;

namespace Jalnora.GXplorer.Common.Resolvers
{
    class QParmValueValidResolver : IValidResolver
    {
        #region IValidResolver Members

        private bool ValidateNumericInteger(string val)
        {
            try
            {
                // Convert.ToInt64 throws on bad format or overflow, and any exception counts as
                // invalid, e.g. "12.5" or "abc".
                Convert.ToInt64(val);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        private bool ValidateNumericDouble(string val)
        {
            try
            {
                // Parsing follows the current culture's number format, so the accepted decimal
                // separator depends on it.
                Convert.ToDouble(val);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        private bool ValidateString(string val)
        {
            if (val == "")
            {
                return true;
            }
            // The empty case is handled first because Substring(0, 1) needs at least one
            // character. "&x" fails while "a&" passes.
            return (!(val.Substring(0, 1) == "&"));
        }

        private bool ValidateBoolean(string val)
        {
            // " TRUE " passes after trimming and lowercasing, while "1" or "yes" fail.
            return (val.Trim().ToLower() == "true" || val.Trim().ToLower() == "false");
        }


        private bool ValidValueWithType(string value, eDBType type, IPropertyBag properties)
        {
            switch (type)
            {
                case eDBType.LONGVARCHAR:
                case eDBType.CHARACTER:
                case eDBType.VARCHAR:
                    return ValidateString(value);
                case eDBType.INTEGER:
                    return ValidateNumericInteger(value);
                case eDBType.NUMERIC:
                    // With Decimals 0, "3.5" fails the long parse while "35" passes; with Decimals
                    // 2 the double parse is used instead.
                    int decimals = properties.GetPropertyValue<int>("Decimals");
                    if (decimals > 0)
                    {
                        return ValidateNumericDouble(value);
                    }
                    return ValidateNumericInteger(value);
                case eDBType.BOOLEAN_EXTENDED:
                    return ValidateBoolean(value);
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
            string str = value as string;
            AttCustomType cct = propertyBag.GetPropertyValue<AttCustomType>("QUERYPARAMETERCUSTOMTYPE");
            eDBType eType = (eDBType)cct.DataType;

            // The custom type is read before this check, so it must exist even though a null value
            // is then accepted without inspection.
            if (str == null)
            {
                return true;
            }
            return ValidValueWithType(str, eType, propertyBag);
        }

        #endregion
    }
}
