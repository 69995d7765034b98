/*
 * Resolvers for the properties of a group class theme style, all derived from a base that hands
 * out one ResourceManager over "CaldaTro.Resolvers.Resources". The name resolver rejects null and
 * empty values and depends on ThemeStyleCanRename, and the description depends on ThemeStyleName.
 * The remaining resolvers supply fixed defaults and return null for their dependencies.
 */
using System.Resources;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;
using static CaldaTro.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects;

namespace CaldaTro.Resolvers
{
    internal class GroupClassThemeStyleResourceResolverBase : ResolverBase, IResourceManagerResolver
    {
        /// <summary>
        /// Static, so every subclass shares the first ResourceManager created, built from the
        /// assembly of whichever instance called first.
        /// </summary>
        static ResourceManager m_ResourceManager;
        public ResourceManager GetResourceManager()
        {
            if (m_ResourceManager == null)
            {
                m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", this.GetType().Assembly);
            }

            return m_ResourceManager;
        }
    }

    internal sealed class GroupClassThemeStyleThemeStyleNameResolver : GroupClassThemeStyleResourceResolverBase, IValidResolver
    {
        static string[] m_dependencies = new string[] { "ThemeStyleCanRename" };

        #region IValidResolver Members

        /// <summary>
        /// Returns false when the base Compare finds the value equal to null or TypedCompare finds
        /// it equal to ""; otherwise it returns true.
        /// </summary>
        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            if (Compare(propertyBag, value, null) == 0)
            {
                return false;
            }

            if (TypedCompare(propertyBag, value, "") == 0)
            {
                return false;
            }

            return true;
        }

        #endregion

        #region IResolver Members

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion
    }

    internal sealed class GroupClassThemeStyleThemeStyleDescriptionResolver : GroupClassThemeStyleResourceResolverBase
    {
        static string[] m_dependencies = new string[] { "ThemeStyleName" };

        #region IResolver Members

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion
    }

    internal sealed class GroupClassThemeStyleThemeStyleCanRenameResolver : GroupClassThemeStyleResourceResolverBase, IDefaultResolver
    {
        #region IDefaultResolver Members

        /// <summary>
        /// Always succeeds with true, so renaming is allowed by default.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = true;

            return true;
        }

        #endregion

        #region IResolver Members

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
    }

    internal sealed class GroupClassThemeStyleResponsiveRuleIdResolver : GroupClassThemeStyleResourceResolverBase, IDefaultResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "";
            return true;
        }

        #endregion

        #region IResolver Members

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
    }

    internal sealed class GroupClassThemeStyleThemeStyleExternalClassResolver : GroupClassThemeStyleResourceResolverBase, IDefaultResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // Reports success with a default of false.
            value = false;

            return true;
        }

        #endregion

        #region IResolver Members

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
    }
}
