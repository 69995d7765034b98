/*
 * Rejects a null value outright. When the bag marks the item as enumerated and carries a defined
 * value list, the value's string form must equal one entry's Value. Otherwise any non-null value
 * passes.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Common.Resolvers
{
    public class CheckedUncheckedValueValidResolver : IValidResolver
    {
        #region IValidResolver Members

        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            if (value == null)
                return false;

            bool isEnumerated = propertyBag.GetPropertyValue<bool>("IsEnumerated");
            if (isEnumerated)
            {
                EnumValues idEnumDefinedValues = propertyBag.GetPropertyValue<EnumValues>("IDEnumDefinedValues");
                if (idEnumDefinedValues != null)
                {
                    bool found = false;
                    foreach (EnumValue enumValue in idEnumDefinedValues.Values)
                    {
                        // The comparison is exact and case-sensitive on ToString(), so an int 1
                        // matches an entry "1", but "True" does not match "true".
                        if (enumValue.Value == value.ToString())
                        {
                            found = true;
                            break;
                        }
                    }
                    return found;
                }
            }
            // Also reached when IsEnumerated is true but IDEnumDefinedValues is null, so a missing
            // list accepts any non-null value.
            return true;
        }

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
    }
}
