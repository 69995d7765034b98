/*
 * Controls RowIndex. It defaults to the string "1", is shown whenever AttNumDim is anything but
 * "0", must then be non-null, and applies only when the UserMode context matches 1.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class FORMATTRowIndexResolver : FORMATTResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver, IApplyResolver
    {
        /// <summary>
        /// El valor por defecto de la propiedad RowIndex
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            /*ATTR: RowIndex/Default("1")*/
            value = "1";
            return true;
        }
        public bool IsVisible(IPropertyBag propertyBag)
        {
            /*ATTR: RowIndex/Visible('AttNumDim <> "0"')*/
            if (TypedCompare(propertyBag, "AttNumDim", "0") == 0)
                return false;
            return true;
        }
        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            // Null is refused for every non-scalar dimension; with AttNumDim "0", a null row index
            // passes.
            if (Compare(propertyBag, value, null) == 0 && !(TypedCompare(propertyBag, "AttNumDim", "0") == 0))
                return false;
            if (Compare(propertyBag, value, null) == 0 && !(TypedCompare(propertyBag, "AttNumDim", "0") == 0))
                return false;
            return true;
        }
        public bool IsApplicable(IPropertyBag propertyBag)
        {
            if (TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
                return true;
            return false;
        }
        /// <summary>
        /// AttNumDim is the only listed dependency, because visibility and validity both read it.
        /// </summary>
        private static string[] m_dependencies = new string[] {"AttNumDim"};
        public string[] GetDependencies()
        {
            return m_dependencies;
        }
    }
}
