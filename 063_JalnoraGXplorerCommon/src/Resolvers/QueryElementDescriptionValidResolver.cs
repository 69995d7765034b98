/*
 * Rejects a description that is empty or only whitespace and accepts everything else. It depends
 * on the same three tree-position properties as the description default resolver.
 */
using System;
using Jalnora.Common.Properties;
using Jalnora.GXplorer.Common.Parts;


namespace Jalnora.GXplorer.Common.Resolvers
{
    class QueryElementDescriptionValidResolver : IValidResolver
    {
        #region IValidResolver Members
        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            // The owner is cast and read for IsFilter, but both outcomes after the blank check
            // return true.
            QueryElement qe = ((propertyBag as PropertyManager).Owner as QueryElement);
            if (value.ToString().Trim() == "")
            {
                return false;
            }
            if (qe.IsFilter)
            {
                return true;
            }
            return true;
        }

        public string[] GetDependencies()
        {
            return new string[] { "QueryElementFirstTreeLevel", "QueryElementIsNodeChildOfFiltersNode", "QueryElementIsOrderNode" };
        }
        #endregion
    }
}
