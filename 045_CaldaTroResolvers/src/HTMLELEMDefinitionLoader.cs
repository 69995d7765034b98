/*
 * Accept adds no definitions and leaves the collection unchanged for HTMLELEM.
 */
namespace CaldaTro.Resolvers
{
	using Jalnora.Common.Properties;

	public sealed class HTMLELEMDefinitionLoader : IDefinitionLoader
	{
		public void Accept(PropDefinitionCollection properties)
		{
		}
	}
}
