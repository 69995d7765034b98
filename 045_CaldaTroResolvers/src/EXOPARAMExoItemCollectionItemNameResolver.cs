/*
 * Shows ExoItemCollectionItemName only for collection items and applies it only when ExoTypeRef
 * matches Connector.DNET.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class EXOPARAMExoItemCollectionItemNameResolver : EXOPARAMResourceResolverBase, IVisibleResolver, IApplyResolver
    {
        /// <summary>
        /// Names the two properties that IsVisible and IsApplicable read from the bag.
        /// </summary>
        static string[] m_dependencies = { "ExoTypeRef", "ExoItemIsCollection" };

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
			if (TypedCompare(propertyBag, "ExoItemIsCollection", false) == 0)
			{
				return false;
			}
			return true;
        }

        #endregion

        #region IApplyResolver Members

        public bool IsApplicable(IPropertyBag propertyBag)
        {
			// Any result other than 0 from this comparison makes the property not applicable.
			if (TypedCompare(propertyBag, "ExoTypeRef", Connector.DNET) != 0)
			{
				return false;
			}
			return true;
        }

        #endregion

        public string[] GetDependencies()
		{
            return m_dependencies;
		}
    }
}
