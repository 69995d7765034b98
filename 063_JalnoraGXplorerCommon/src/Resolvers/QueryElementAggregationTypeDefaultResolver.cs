/*
 * Picks the default aggregation for a query element. It is Sum when the owning QueryElement
 * reports a numeric type through IsNumericTypeSafe, and Count otherwise. When the bag is not a
 * PropertyManager or its owner is not a QueryElement, it supplies no default (null, false). It
 * reports no dependencies.
 */
using Jalnora.Common.Properties;
using Jalnora.GXplorer.Common.CustomTypes;
using Jalnora.GXplorer.Common.Objects;
using Jalnora.GXplorer.Common.Parts;

namespace Jalnora.GXplorer.Common.Resolvers
{
    public class QueryElementAggregationTypeDefaultResolver : IDefaultResolver
    {
        #region IDefaultResolver

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {

            // Only a PropertyManager exposes the Owner through which the element is reached.
            PropertyManager pb = properties as PropertyManager;
            QueryElement qe;
            if (pb != null)
            {
                if (pb.Owner is QueryElement)
                {
                    qe = pb.Owner as QueryElement;
                    if (qe.IsNumericTypeSafe())
                    {
                        value = QueryElementAggregationType.Sum;
                    }
                    else
                    {
                        value = QueryElementAggregationType.Count;
                    }
                    return true;
                }
            }
            value = null;
            return false;

        }

        public string[] GetDependencies()
        {
            return null;
        }
        #endregion
    }
}
