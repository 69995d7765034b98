/*
 * Provides the definition loader for HTMLSFLATT; its Accept receives the property definition
 * collection and adds or changes nothing in it.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    #region HTMLSFLATTDefinitionLoader

    public sealed class HTMLSFLATTDefinitionLoader : IDefinitionLoader
    {
        #region IDefinitionLoader Members

        public void Accept(PropDefinitionCollection properties)
        {
        }

        #endregion
    }

    #endregion
}
