/*
 * Gives FromDefault a default of boolean false and keeps the property hidden whatever the bag
 * holds. The default is a bool, unlike the string defaults of ColIndex and RowIndex, and
 * GetDependencies returns null.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class FORMATTFromDefaultResolver : FORMATTResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        /// <summary>
        /// El valor por defecto de la propiedad FromDefault
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            /*ATTR: FromDefault/Default('False')*/
            value = false;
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
