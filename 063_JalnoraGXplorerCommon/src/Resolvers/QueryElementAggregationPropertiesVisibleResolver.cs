/*
 * Shows aggregation properties only for a query element at the first tree level that is an
 * aggregation and is neither a filter nor an order node.
 */
using Jalnora.Common.Properties;
using Jalnora.GXplorer.Common.Parts;

namespace Jalnora.GXplorer.Common.Resolvers
{
	public class QueryElementAggregationPropertiesVisibleResolver : IVisibleResolver
	{
        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag properties)
        {
		    // Expects the bag to be a PropertyManager owned by a QueryElement.
		    QueryElement node = ((PropertyManager)properties).Owner as QueryElement;
			return (node.IsAggregation() && !node.IsFilter && !node.IsOrderNode && node.IsTreeFirstLevel);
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
