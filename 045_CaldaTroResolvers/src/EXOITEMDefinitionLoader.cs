/*
 * Registers no property definitions: Accept leaves the given collection unchanged.
 */
using Jalnora.Common;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	public sealed class EXOITEMDefinitionLoader : IDefinitionLoader
	{

		public void Accept(PropDefinitionCollection properties)
		{
		}
	}

}
