/*
 * Supplies the default auto-capitalization. The value is "None" when autocomplete or the input
 * type is set explicitly to a non-zero value; otherwise it is the value resolved from the parent
 * attribute control.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
namespace CaldaTro.Common.Resolvers.Default
{
    public class AutoCapitalizationDefaultResolver : IDefaultResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            // Each test needs the property to be both non-default and non-zero. An explicit 0
            // falls through to the parent lookup, just as an unset property does.
            if ((!properties.IsPropertyDefault("EditAutocomplete") && properties.GetPropertyValue<int>("EditAutocomplete") != 0) ||
                (!properties.IsPropertyDefault("InputType") && properties.GetPropertyValue<int>("InputType") != 0))
            {
                value = "None";
                return true;
            }

            // The result and the returned flag both come from the parent control lookup for
            // "AutoCapitalization".
            return ResolverHelper.GetAttControlParentValue(properties, "AutoCapitalization", out value);
        }

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
    }
}
