/*
 * Shows a property only when its value differs from the default. The overload without a definition
 * shows every property.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers
{
    public class NotShownWhenDefaultVisibleResolver : IVisibleResolver2
    {
        public bool IsVisible(IPropertyBag properties)
        {
            return true;
        }

        public bool IsVisible(IPropertyBag properties, PropDefinition definition)
        {
            // Visibility is checked against the definition's own name, so the same resolver works
            // for any property it is attached to.
            return !properties.IsPropertyDefault(definition.Name);
        }

        public string[] GetDependencies()
        {
            return null;
        }
    }
}
