/*
 * Checks an aggregation type against its query element. Count is always valid. Sum and Average are
 * valid when the element has no aggregated element or that element is numeric. Any other value,
 * and any bag that is not a PropertyManager owned by a QueryElement, is rejected.
 */
using System;
using Jalnora.Common.Properties;
using Jalnora.GXplorer.Common.CustomTypes;
using Jalnora.GXplorer.Common.Parts;

namespace Jalnora.GXplorer.Common.Resolvers
{
    public class QueryElementAggregationTypeValidResolver : IValidResolver
    {
        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            // The value must be a boxed QueryElementAggregationType, since unboxing null or
            // another type throws.
            QueryElementAggregationType agr = (QueryElementAggregationType)value;
            PropertyManager pb = propertyBag as PropertyManager;
            QueryElement qe;
            if (pb != null)
            {
                if (pb.Owner is QueryElement)
                {
                    qe = pb.Owner as QueryElement;
                    switch (agr)
                    {
                        case QueryElementAggregationType.Sum:
                        case QueryElementAggregationType.Average:
                            // With no aggregated element there is nothing to check, so Sum and
                            // Average are accepted. Otherwise IsNumericType decides.
                            if (qe.AggregatedQueryElement == null)
                            {
                                return true;
                            }
                            else
                            {
                                if (qe.AggregatedQueryElement.IsNumericType())
                                {
                                    return true;
                                }
                                else
                                {
                                    return false;
                                }
                            }
                        case QueryElementAggregationType.Count:
                            return true;
                        // Any aggregation value besides Sum, Average and Count is rejected.
                        default:
                            return false;
                    }
                }
            }
            return false;
        }

        public string[] GetDependencies()
        {
            return null;
        }
    }
}
