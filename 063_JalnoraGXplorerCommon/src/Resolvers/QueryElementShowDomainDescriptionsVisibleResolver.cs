/*
 * Keeps the show-domain-descriptions property hidden whatever the property bag holds, and returns
 * null for its dependencies.
 */
using Jalnora.Common.Properties;
using Jalnora.GXplorer.Common.Parts;

namespace Jalnora.GXplorer.Common.Resolvers
{
	public class QueryElementShowDomainDescriptionsVisibleResolver : IVisibleResolver
	{
        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag properties)
        {
			return false;
        }

        #endregion

        #region IResolver Membersss

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
	}
}
