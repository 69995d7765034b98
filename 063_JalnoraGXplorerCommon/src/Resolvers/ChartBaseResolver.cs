/*
 * Base for the chart resolvers. GetDependencies returns null rather than an empty array, and the
 * chart visibility and default resolvers inherit it.
 */
using System;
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
    public class ChartBaseResolver : ResolverBase
    {
        #region IResolver Members

        public String[] GetDependencies()
        {
            return null;
        }
        #endregion
    }
}
