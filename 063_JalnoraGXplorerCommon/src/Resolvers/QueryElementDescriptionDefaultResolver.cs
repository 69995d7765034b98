/*
 * Defaults a query element's description to its "CompleteDescription" property. When that is
 * missing, blank or cannot be read, it falls back to the element's CalculateTag(null, false,
 * false). It depends on three properties: first tree level, child of the filters node, and order
 * node.
 */
using System;
using Jalnora.Common.Properties;
using Jalnora.GXplorer.Common.Parts;

namespace Jalnora.GXplorer.Common.Resolvers
{
    class QueryElementDescriptionDefaultResolver : IDefaultResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            QueryElement qe = ((properties as PropertyManager).Owner as QueryElement);
            string valueComplete = null;
            // Any exception while reading the property is treated as an absent value, so the tag
            // fallback still runs.
            try
            {
                valueComplete = properties.GetPropertyValue<string>("CompleteDescription");
            }
            catch (Exception)
            {
                valueComplete = null;
            }

            if (valueComplete == null || valueComplete.Trim() == "")
            {
                // The element is dereferenced only here, so the owner must be a QueryElement
                // whenever CompleteDescription is blank.
                valueComplete = qe.CalculateTag(null,false,false);
            }
            value = valueComplete;
            
            return true;
        }

        public string[] GetDependencies()
        {
            return new string[] { "QueryElementFirstTreeLevel", "QueryElementIsNodeChildOfFiltersNode", "QueryElementIsOrderNode" };
        }

        #endregion
    }
}
