/*
 * Basic resolver the factory registers for PWFDefaultNotificationTemplate; it returns null
 * dependencies.
 */
using System.Resources;

namespace CaldaTro.Resolvers
{
	internal sealed class KBVersionWFPropertiesPWFDefaultNotificationTemplateResolver : KBVersionWFPropertiesResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
