/*
 * Shows chart properties only when the bag belongs to a QueryObject whose idQueryOutputType is
 * id_DEFAULT or id_CHART. For a null object, any other object type or any other output type,
 * IsVisible returns false.
 */
using System;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;
using Jalnora.GXplorer.Common.Objects;
using Jalnora.Architecture.Common.Objects;

namespace Jalnora.GXplorer.Common.Resolvers
{
    public class ChartPropertiesVisibleResolver : ChartBaseResolver, IVisibleResolver
    {
        public bool IsVisible(IPropertyBag properties)
        {
            bool r = false;
            KBObject obj = ResolverHelper.GetObject(properties);
            if ((obj != null) && (obj is QueryObject))
            {
                string outputType = properties.GetPropertyValue<String>("idQueryOutputType");
                r = (outputType == "id_DEFAULT" || outputType == "id_CHART");
            }
            return r;
        }
    }
}
