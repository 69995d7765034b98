/*
 * Registers no property definitions: Accept leaves the collection, including its context resolver,
 * untouched.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;

namespace CaldaTro.Resolvers
{
    public sealed class IMG_CONTROLDefinitionLoader : IDefinitionLoader
    {
		public void Accept(PropDefinitionCollection properties)
        {
        }
    }
}
