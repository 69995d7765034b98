/*
 * Supplies id_COLUMN as the default chart type for every property bag without reading the bag, and
 * always reports success through the true return value.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Resolvers;
using Jalnora.GXplorer.Common.Objects;
using Jalnora.GXplorer.Common.Resources;

namespace Jalnora.GXplorer.Common.Resolvers
{
    public class ChartTypeDefaultResolver : ChartBaseResolver, IDefaultResolver
    {
        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            value = "id_COLUMN";
            return true;
        }
    }
}
