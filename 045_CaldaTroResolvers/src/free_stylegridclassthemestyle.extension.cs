/*
 * Defines resolvers for the shared base properties of a FreeStyleGridClassThemeStyle object: name
 * validity, description and rename dependencies, and defaults for CanRename and ResponsiveRuleId.
 * All derive from one base that lazily creates a shared ResourceManager.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;
using CaldaTro.Common.Types;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Consts;
using Jalnora.Architecture.Common.Objects;
using System.Reflection;

namespace CaldaTro.Resolvers
{
    internal class FreeStyleGridClassThemeStyleResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
        /// <summary>
        /// Static, so every derived resolver shares one instance, created on the first call from
        /// the caller's assembly.
        /// </summary>
        private static System.Resources.ResourceManager m_ResourceManager;
        public System.Resources.ResourceManager GetResourceManager()
        {
            if (m_ResourceManager == null)
            {
            	m_ResourceManager = new System.Resources.ResourceManager("CaldaTro.Resolvers.Resources", GetType().Assembly);
            }
            return m_ResourceManager;
        }
    }

    internal sealed class FreeStyleGridClassThemeStyleThemeStyleNameResolver : FreeStyleGridClassThemeStyleResourceResolverBase, IValidResolver
    {
        /// <summary>
        /// Rejects null first, then the empty string; any other name, such as "Grid", is valid.
        /// </summary>
        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            if (Compare(propertyBag, value, (object)null) == 0)
            {
                return false;
            }
            if (TypedCompare(propertyBag, value, "") == 0)
            {
                return false;
            }

            return true;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }
        private static string[] m_dependencies = new string[] {  "ThemeStyleCanRename" };

    }

    internal sealed class FreeStyleGridClassThemeStyleThemeStyleDescriptionResolver : FreeStyleGridClassThemeStyleResourceResolverBase
    {

        public string[] GetDependencies()
        {
            return m_dependencies;
        }
        private static string[] m_dependencies = new string[] {  "ThemeStyleName" };

    }

    internal sealed class FreeStyleGridClassThemeStyleThemeStyleCanRenameResolver : FreeStyleGridClassThemeStyleResourceResolverBase, IDefaultResolver
    {

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // Default of true lets the name be renamed unless changed.
            value = true;
            return true;
        }

        public string[] GetDependencies()
        {
            return null;
        }
    }

    internal sealed class FreeStyleGridClassThemeStyleResponsiveRuleIdResolver : FreeStyleGridClassThemeStyleResourceResolverBase, IDefaultResolver
    {

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "";
            return true;
        }

        public string[] GetDependencies()
        {
            return null;
        }
    }

}
