/*
 * Supplies "Windows" as the FormType1 default whatever the bag holds, matching the DefaultValue
 * set by the definition loader, and declares no dependencies by returning null.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class FORMCLASSFormType1Resolver : FORMCLASSResourceResolverBase, IDefaultResolver
    {
        /// <summary>
        /// El valor por defecto de la propiedad FormType
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "Windows";
            return true;
        }
        public string[] GetDependencies()
        {
            return null;
        }
    }
}
