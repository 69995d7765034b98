/*
 * Adds only an empty dependency list for the cell's classref property, beyond the shared resource
 * lookup.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class HTMLTBLCELLclassrefResolver : HTMLTBLCELLResourceResolverBase
	{
        public string[] GetDependencies() { return null; }
   }
}
