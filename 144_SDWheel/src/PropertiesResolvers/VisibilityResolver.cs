/*
 * Shows a property only when the control is numeric and not enumerated.
 */
using Jalnora.Common.Properties;
using SDWheel.Helpers;

namespace SDWheel.PropertiesResolvers
{
    public class VisibilityResolver : IVisibleResolver
    {
        internal static VisibilityResolver Instance = new VisibilityResolver();

        #region IVisibleResolver Members

        public string[] GetDependencies()
        {
            return null;
        }

        public bool IsVisible(IPropertyBag properties)
        {
            // An enumerated numeric control returns false, which hides the property.
            return properties.IsNumeric() && !properties.IsEnumerated();
        }

        #endregion
    }
}
