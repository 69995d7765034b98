/*
 * Validates time properties. Null, non-string and blank values pass, and anything else must
 * satisfy LengthPropertyValidator.IsCssTimeValid. NonEmptyTimeValidResolver additionally rejects
 * null, non-string and empty values, while a whitespace-only string still passes through the base
 * check.
 */
using System;
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers
{
    public class TimePropertyValidResolver : IValidResolver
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
            string unit;
            // The parsed number and unit are discarded, because only validity matters here.
            return LengthPropertyValidator.IsCssTimeValid(str, out v, out unit);
        }

        #endregion

        #region IResolver Members

        public string[] GetDependencies()
        {
            return new string[] { };
        }

        #endregion
    }

    public class NonEmptyTimeValidResolver : TimePropertyValidResolver
    {
        /// <summary>
        /// Only null, non-string and empty values are rejected before the base check.
        /// </summary>
        public override bool IsValid(IPropertyBag propertyBag, object value)
        {
            string str = value as String;
            if (String.IsNullOrEmpty(str))
            {
                return false;
            }

            return base.IsValid(propertyBag, value);
        }
    }
}
