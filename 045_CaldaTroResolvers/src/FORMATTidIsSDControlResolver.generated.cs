/*
 * Gives idIsSDControl a default of boolean false and makes the property both read-only and hidden
 * in every case, without reading the bag. Because it can't be edited, the default stays as its
 * value unless it is set by other means; no dependencies are declared.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class FORMATTidIsSDControlResolver : FORMATTResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver
    {
        /// <summary>
        /// El valor por defecto de la propiedad idIsSDControl
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            /*ATTR: idIsSDControl/Default('False')*/
            value = false;
            return true;
        }
        public bool IsReadOnly(IPropertyBag propertyBag)
        {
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
