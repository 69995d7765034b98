/*
 * Mirrors the aggregation resolver: shows these properties only for a first-level query element
 * that is not an aggregation, filter or order node.
 */
using Jalnora.Common.Properties;
using Jalnora.GXplorer.Common.Parts;

namespace Jalnora.GXplorer.Common.Resolvers
{
	public class QueryElementNoAggregationPropertiesVisibleResolver : IVisibleResolver
	{
        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag properties)
        {
		    // Expects the bag to be a PropertyManager owned by a QueryElement.
		    QueryElement node = ((PropertyManager)properties).Owner as QueryElement;
			return (!node.IsAggregation() && !node.IsFilter && !node.IsOrderNode && node.IsTreeFirstLevel);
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
