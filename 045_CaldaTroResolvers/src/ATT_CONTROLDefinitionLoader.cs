/*
 * Registers no property definitions: Accept leaves the collection it is given, context resolver
 * included, unchanged.
 */
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	public sealed class ATT_CONTROLDefinitionLoader : IDefinitionLoader
	{
		public void Accept(PropDefinitionCollection properties)
		{
		}
	}
}
