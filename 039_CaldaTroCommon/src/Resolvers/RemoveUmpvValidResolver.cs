/*
 * Rejects the value "UMPV" unless IsImporting is set, and everything else passes.
 */
using System;
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers
{
    public class RemoveUmpvValidResolver : IValidResolver
    {
        #region IValidResolver Members

        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            // This is an exact, case-sensitive string match. IsImporting is read only when the
            // value is "UMPV".
            return !("UMPV".Equals(value)) ||
					// Backwards compatibility: still allowed while importing a KB.
					propertyBag.GetPropertyValue<bool>("IsImporting");
        }

        #endregion

        #region IResolver Members

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
    }
}
