/*
 * Resolver for the LNG parent-language property; it adds only a GetDependencies that returns null.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class LNGParentLanguageResolver : LNGResourceResolverBase
	{	

		public string[] GetDependencies()
		{
			return null;
		}	
	}
}
