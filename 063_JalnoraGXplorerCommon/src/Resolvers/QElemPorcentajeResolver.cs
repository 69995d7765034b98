/*
 * Shows a property only when the element's "QueryElementFunctionType" equals "Aggregation", and
 * reports no dependencies.
 */
using System;
using Jalnora.Common.Properties;

namespace Jalnora.GXplorer.Common.Resolvers
{
    public class QElemPorcentajeResolver : IVisibleResolver
    {
        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag properties)
        {
            string attribute = properties.GetPropertyValue<string>("QueryElementFunctionType");
            // Both sides are trimmed and lowercased, so " AGGREGATION " matches.
            return (attribute.Trim().ToLower() == "Aggregation".Trim().ToLower());
        }

        public string[] GetDependencies()
        {
            return null;
        }
        #endregion
    }
}
