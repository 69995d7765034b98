/*
 * Declares no dependencies by returning null, and inherits resource lookup from its base class.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed  class KBVersionWFPropertiesPWFExteralAuthProcResolver : KBVersionWFPropertiesResourceResolverBase
	{
		public string[] GetDependencies ()
		{
			return null;
		}
	}
}
