/*
 * Controls ColIndex. It defaults to the string "1", is shown only when AttNumDim is "2", must then
 * be non-null, and applies only when the UserMode context matches 1.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class FORMATTColIndexResolver : FORMATTResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver, IApplyResolver
    {
        /// <summary>
        /// El valor por defecto de la propiedad ColIndex
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            /*ATTR: ColIndex/Default("1")*/
            value = "1";
            // The default is the string "1", not the integer 1, so callers receive a string.
            return true;
        }
        public bool IsVisible(IPropertyBag propertyBag)
        {
            /*ATTR: ColIndex/Visible('AttNumDim = "2"')*/
            if (!(TypedCompare(propertyBag, "AttNumDim", "2") == 0))
                return false;
            return true;
        }
        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            // A null value is refused only when AttNumDim is "2"; for every other dimension null
            // is accepted.
            if (Compare(propertyBag, value, null) == 0 && TypedCompare(propertyBag, "AttNumDim", "2") == 0)
                return false;
            if (Compare(propertyBag, value, null) == 0 && TypedCompare(propertyBag, "AttNumDim", "2") == 0)
                return false;
            return true;
        }
        public bool IsApplicable(IPropertyBag propertyBag)
        {
            // Applicable only in UserMode 1, unlike AttText and Tag, which require the context to
            // match 0.
            if (TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
                return true;
            return false;
        }
        /// <summary>
        /// AttNumDim is listed because both visibility and validity read it.
        /// </summary>
        private static string[] m_dependencies = new string[] {"AttNumDim"};
        public string[] GetDependencies()
        {
            return m_dependencies;
        }
    }
}
