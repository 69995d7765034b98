/*
 * Adds to its base only a GetDependencies that names Name as the one property Description depends
 * on.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class FORMCLASSDescriptionResolver : FORMCLASSResourceResolverBase
    {
        private static string[] m_dependencies = { "Name"};
        public string[] GetDependencies()
        {
            return m_dependencies;
        }
    }
}
