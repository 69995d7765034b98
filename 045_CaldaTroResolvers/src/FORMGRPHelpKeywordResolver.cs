/*
 * Gives resolvers in this assembly a shared, lazily created ResourceManager. On top of it, defines
 * a HelpKeyword resolver that always reports the property as hidden and declares no dependencies.
 */
using System.Resources;

using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Resolvers;
using Jalnora.Architecture.Common.Services;

namespace CaldaTro.Resolvers
{
    /// <summary>
    /// Base for resolvers that read strings from the "CaldaTro.Resolvers.Resources"
    /// resource in this assembly.
    /// </summary>
    internal class FORMGRPResourceResolverBase : ResolverBase, IResourceManagerResolver
    {
    
        private static ResourceManager m_ResourceManager;
        #region IResourceResolver Members

        public ResourceManager GetResourceManager()
        {

            // The field is static, so the first call creates the manager from the calling
            // instance's assembly, and every later call, from any subclass, reuses it.
            if (m_ResourceManager == null)
            {
                m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", this.GetType().Assembly);
            }
            return m_ResourceManager;
        }

        #endregion

    }

    internal sealed class FORMGRPHelpKeywordResolver : FORMGRPResourceResolverBase, IVisibleResolver, IResolver
    {
        #region IPropertyResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }

        #endregion

        public string[] GetDependencies()
        {
            return null;
        }
    }
}
