/*
 * Decides whether paging properties are visible. The result is true only when the bag's current
 * object is a QueryObject and the bag's "idQueryOutputType" is one of three values. Every other
 * case, including a null object, gives false.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using Jalnora.GXplorer.Common.Objects;

namespace Jalnora.GXplorer.Common.Resolvers
{
    public class PivotPagingVisibleResolver:PivotBaseResolver, IVisibleResolver
    {
        /// <summary>
        /// Virtual so PivotPageSizeVisibleResolver can add its own condition on top of this result.
        /// </summary>
        public virtual bool IsVisible(IPropertyBag properties)
        {
            bool isVisible = false;

            Jalnora.Architecture.Common.Objects.KBObject currentObject = ResolverHelper.GetObject(properties);

            if (currentObject != null)
            {
                if (currentObject is QueryObject)
                {

                    // Es visible si la salida es por defecto, Pivot o Tabla
                    string outputType = properties.GetPropertyValue<string>("idQueryOutputType");

                    // This is an exact, case-sensitive comparison, and a null output type matches
                    // none of the three.
                    if (outputType == "id_DEFAULT" || outputType == "id_PIVOT" || outputType == "id_TABLE")
                    {
                        isVisible = true;
                    }
                }
            }

            return isVisible;
        }
    }
}
