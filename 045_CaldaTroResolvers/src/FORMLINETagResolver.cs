/*
 * Makes a line control's Tag property applicable only when the context's UserMode compares equal
 * to 0. In any other mode it is not applicable, and no dependencies are declared.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;



namespace CaldaTro.Resolvers
{
    internal sealed class FORMLINETagResolver : FORMLINEResourceResolverBase, IApplyResolver
    {
        #region IApplyResolver Members

        public bool IsApplicable(IPropertyBag propertyBag)
        {
            if (0 == this.TypedCompareFromContext(propertyBag, "UserMode", 0))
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
