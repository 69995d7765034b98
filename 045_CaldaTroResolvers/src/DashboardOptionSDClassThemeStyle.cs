/*
 * Declares resolvers for DashboardOptionSDClassThemeStyle properties. A base class lazily builds
 * one ResourceManager shared by all of them, and one sealed class per property supplies a validity
 * check, a fixed default, or a fixed list of choices, each with its dependency names. Apart from
 * that manager and static arrays, no state is kept, and the property bag passed in is read only by
 * the name validator.
 */
using System.Collections;
using System.Collections.Generic;
using System.Resources;

using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    /// <summary>
    /// Every resolver below derives from this class, so all of them share the single static
    /// resource manager field.
    /// </summary>
    internal class DashboardOptionSDClassThemeStyleResourceResolverBase : ResolverBase, IResourceManagerResolver
    {
        private static ResourceManager m_ResourceManager;

        public ResourceManager GetResourceManager()
        {
            // Created on the first call and reused afterwards; later calls return the same
            // instance.
            if (m_ResourceManager == null)
            {
				m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", GetType().Assembly);
            }
            return m_ResourceManager;
        }
    }
    internal sealed class DashboardOptionSDClassThemeStyleThemeStyleNameResolver : DashboardOptionSDClassThemeStyleResourceResolverBase, IValidResolver
    {
        /// <summary>
        /// Name validation lists ThemeStyleCanRename as its one dependency.
        /// </summary>
        private static string[] m_dependencies = new string[] { 
            "ThemeStyleCanRename"
        };

        /// <summary>
        /// Returns false when Compare reports the value equal to null or TypedCompare reports it
        /// equal to the empty string, with the null check first. Every other value returns true.
        /// </summary>
        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            if (Compare(propertyBag, value, null) == 0) return false;
            if (TypedCompare(propertyBag, value, "") == 0) return false;
            return true;
        }

        public string[] GetDependencies()
        {
            // The same static array is returned on every call, so callers must not change it.
            return m_dependencies;
        }
    }

    internal sealed class DashboardOptionSDClassThemeStyleThemeStyleDescriptionResolver : DashboardOptionSDClassThemeStyleResourceResolverBase
    {
        private static string[] m_dependencies = new string[] { 
            "ThemeStyleName"
        };

        public string[] GetDependencies()
        {
            return m_dependencies;
        }
    }

    internal sealed class DashboardOptionSDClassThemeStyleThemeStyleCanRenameResolver : DashboardOptionSDClassThemeStyleResourceResolverBase, IDefaultResolver
    {
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // Ignores propertyBag and always yields true.
            value = true;
            return true;
        }

        public string[] GetDependencies()
        {
            // Returns null here rather than an empty array.
            return null;
        }
    }

    internal sealed class DashboardOptionSDClassThemeStyleResponsiveRuleIdResolver : DashboardOptionSDClassThemeStyleResourceResolverBase, IDefaultResolver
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

    internal sealed class DashboardOptionSDClassThemeStyleThemeTransformationReferenceResolver : DashboardOptionSDClassThemeStyleResourceResolverBase, IDefaultResolver
    {
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "(none)";
            return true;
        }

        public string[] GetDependencies()
        {
            return null;
        }
    }


    internal sealed class DashboardOptionSDClassThemeStyleThemeAnimatedResolver : DashboardOptionSDClassThemeStyleResourceResolverBase, IDefaultResolver
    {
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = false;
            return true;
        }

        public string[] GetDependencies()
        {
            return null;
        }
    }

    internal sealed class DashboardOptionSDClassThemeStylesd_border_styleResolver : DashboardOptionSDClassThemeStyleResourceResolverBase, IValuesResolver
    {
        /// <summary>
        /// Six entries, each with its name equal to its value. The first pairs an empty name with
        /// an empty value, so the empty choice is part of the list.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[] {
            new ValuesItem("", ""),
            new ValuesItem("none", "none"),
            new ValuesItem("dotted", "dotted"),
            new ValuesItem("dashed", "dashed"),
            new ValuesItem("solid", "solid"),
            new ValuesItem("double", "double"),
        };

        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return m_values;
        }

        public object GetValueFromName(string name)
        {
            // Lookup is delegated to ResolverBase with this table, and GetNameFromValue does the
            // reverse mapping.
            return base.GetValue(m_values, name);
        }

        public string GetNameFromValue(object value)
        {
            return base.GetName(m_values, value);
        }

        public bool GetNonExclusiveValuesSupported()
        {
            return false;
        }

        public string[] GetDependencies()
        {
            return null;
        }
    }

    internal sealed class DashboardOptionSDClassThemeStylesd_border_colorResolver : DashboardOptionSDClassThemeStyleResourceResolverBase, IDefaultResolver
    {
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // The default border color is the string "Accent", not a color object.
            value = "Accent";
            return true;
        }

        public string[] GetDependencies()
        {
            return null;
        }
    }
}
