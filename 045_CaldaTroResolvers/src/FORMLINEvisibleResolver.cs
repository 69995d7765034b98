/*
 * Gives a line control's visible property the default true. The property applies in UserMode 0, or
 * in UserMode 1 when the context's idIsSDControl is true.
 */
using Jalnora.Common.Properties;



namespace CaldaTro.Resolvers
{
    internal sealed class FORMLINEvisibleResolver : FORMLINEResourceResolverBase, IDefaultResolver, IApplyResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = true;
            return true;
        }

        #endregion

        #region IApplyResolver Members

        public bool IsApplicable(IPropertyBag propertyBag)
        {
            if (0 == this.TypedCompareFromContext(propertyBag, "UserMode", 0))
            {
                return true;
            }
            else if (0 == this.TypedCompareFromContext(propertyBag, "idIsSDControl", true) && 0 == this.TypedCompareFromContext(propertyBag, "UserMode", 1))
            {
                return true;
            }


            return false;
        }

        #endregion

        #region IResolver Members

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
    }
}
