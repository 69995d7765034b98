/*
 * Definition loader whose Accept adds no properties and leaves the collection untouched.
 */
using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Properties;

namespace CaldaTro.Resolvers
{
	public sealed class NotificationTemplateDefinitionLoader : IDefinitionLoader
	{
		public void Accept(PropDefinitionCollection properties)
		{
		}
	}
}
