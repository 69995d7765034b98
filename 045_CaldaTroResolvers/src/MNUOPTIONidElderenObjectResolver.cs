/*
 * Resolver registered for idElderenObject. It adds only a null dependency list to its base.
 */
#region Namespaces

using Jalnora.Common.Properties;
#endregion

namespace CaldaTro.Resolvers
{
    internal sealed class MNUOPTIONidElderenObjectResolver : MNUOPTIONResourceResolverBase
    {

        public string[] GetDependencies()  
        {
            return null;
        }
    }

}
