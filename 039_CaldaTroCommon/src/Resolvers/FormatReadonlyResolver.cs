/*
 * Makes the format property read-only whenever ReadOnly is false, given either as bool false or as
 * the string "False". A true value, any other string or a missing value leaves it editable.
 */
using System;
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers
{
    public class FormatReadonlyResolver : IReadOnlyResolver
    {
        private static readonly string[] s_Dependencies = new string[] { "ReadOnly" };

        #region IReadOnlyResolver Members

        public bool IsReadOnly(IPropertyBag properties)
        {
            object value = properties.GetPropertyValue("ReadOnly");
            if (value is bool && !(bool)value)
            {
                return true;
            }

            // The comparison is case-sensitive, so "false" in lowercase does not count.
            if (value is string && "False".Equals(value))
            {
                return true;
            }
            
            return false;
        }

        public string[] GetDependencies()
        {
            return s_Dependencies;
        }

        #endregion
    }
}
