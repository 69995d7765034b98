/*
 * Basic resolver for idMenuOptionDescription. Its default comes from the separate
 * MenuOptionDescriptionDefaultResolver registered beside it, so this class only returns a null
 * dependency list.
 */
#region Namespaces
using System.Resources; // Localizacion
using System.Diagnostics; // Localizacion

using Jalnora.Common.Properties;
using CaldaTro.Common;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common;
#endregion

namespace CaldaTro.Resolvers
{
    internal sealed class MNUOPTIONidMenuOptionDescriptionResolver : MNUOPTIONResourceResolverBase
    {

        public string[] GetDependencies()  
        {
					  return null;
        }
    }

}
