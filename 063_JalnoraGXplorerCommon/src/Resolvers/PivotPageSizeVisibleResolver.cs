/*
 * Shows the page-size property only when the paging check in the base class passes and the current
 * object's own "idPaging" property is true.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using Jalnora.GXplorer.Common.Objects;

namespace Jalnora.GXplorer.Common.Resolvers
{
    public class PivotPageSizeVisibleResolver : PivotPagingVisibleResolver, IVisibleResolver
    {
        public override bool IsVisible(IPropertyBag properties)
        {
            bool isVisible = base.IsVisible(properties);

            // The base returns false for a null or non-query object, so the object here is always
            // a QueryObject.
            if(isVisible)
            {
                Jalnora.Architecture.Common.Objects.KBObject currentObject = ResolverHelper.GetObject(properties);
                isVisible =  currentObject.GetPropertyValue<bool>("idPaging");
            }
            return isVisible;
        }
    }
}
