/*
 * Supplies the default auto-correction. The value is false when autocomplete or the input type is
 * set explicitly to a non-zero value; otherwise it is the value resolved from the parent attribute
 * control.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
namespace CaldaTro.Common.Resolvers.Default
{
    public class AutoCorrectionDefaultResolver : IDefaultResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            // A non-zero value counts only when the property is not default, so an explicit 0 is
            // treated like an unset value.
            if ((!properties.IsPropertyDefault("EditAutocomplete") && properties.GetPropertyValue<int>("EditAutocomplete") != 0) ||
                (!properties.IsPropertyDefault("InputType") && properties.GetPropertyValue<int>("InputType") != 0))
            {
                value = false;
                return true;
            }

            // The parent lookup for "AutoCorrection" supplies both the value and the returned
            // flag.
            return ResolverHelper.GetAttControlParentValue(properties, "AutoCorrection", out value);
        }

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
    }
}
