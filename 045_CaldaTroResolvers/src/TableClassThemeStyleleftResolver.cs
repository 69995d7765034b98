/*
 * Inherits everything but GetDependencies from TableClassThemeStyleResourceResolverBase; that one
 * method returns null on each call and reads no state of the instance.
 */
using CaldaTro.Common;
using static CaldaTro.Common.Properties;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Resources;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers.Webcontext;

namespace CaldaTro.Resolvers
{
    internal sealed class TableClassThemeStyleleftResolver : TableClassThemeStyleResourceResolverBase
    {			     
        public string[] GetDependencies()
        {
			return null;
        }
    }
}
