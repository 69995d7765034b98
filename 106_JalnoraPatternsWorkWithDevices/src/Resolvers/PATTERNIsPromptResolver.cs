/*
 * Gives "IsPrompt" a default of false and keeps it hidden for every bag.
 * PATTERNIsUserPromptResolver and PATTERNPMPTAssocTableResolver read its value.
 */
using Jalnora.Common.Properties;

namespace Jalnora.Patterns.WorkWithDevices.Resolvers
{
    internal sealed class PATTERNIsPromptResolver : CaldaTro.Common.Resolvers.ResolverBase, IDefaultResolver, IVisibleResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = false;
            return true;
        }

        #endregion

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Always hidden, regardless of the bag.
            return false;
        }

        #endregion

        public string[] GetDependencies()
        {
            // Returns null rather than an empty array, since nothing is read.
            return null;
        }
    }
}
