/*
 * Supplies an integer default of 52 for HelpKeyword without reading the bag, and hides the
 * property in every case. Unlike most defaults here, this one is a number rather than a string or
 * bool, and no dependencies are declared.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class FORMATTHelpKeywordResolver : FORMATTResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        /// <summary>
        /// El valor por defecto de la propiedad HelpKeyword
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = 52;
            return true;
        }
        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }
        public string[] GetDependencies()
        {
            return null;
        }
    }
}
