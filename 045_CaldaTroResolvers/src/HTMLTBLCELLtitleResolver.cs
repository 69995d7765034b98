/*
 * Gives the cell's title property only the shared resource lookup and no dependencies.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class HTMLTBLCELLtitleResolver : HTMLTBLCELLResourceResolverBase
	{
        public string[] GetDependencies() { return null; }
   }
}
