/*
 * Resolver the factory registers under PWFOnActionPerformed; GetDependencies returns null, not
 * names.
 */
using System.Resources;

namespace CaldaTro.Resolvers
{
	internal sealed class KBVersionWFPropertiesPWFOnActionPerformedResolver : KBVersionWFPropertiesResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
