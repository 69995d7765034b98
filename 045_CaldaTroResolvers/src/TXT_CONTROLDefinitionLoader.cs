/*
 * Registers no properties: Accept leaves the collection it receives unchanged.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	public sealed class TXT_CONTROLDefinitionLoader : IDefinitionLoader
	{
		public void Accept(PropDefinitionCollection properties)
		{
		}
	}
}
