/*
 * Holds several Java resolvers. JAVAPlatformResolver offers one platform choice and defaults to
 * it. Several classes only report no dependencies, and others supply fixed default strings or a
 * boolean default. JAVAViewerResolver is applicable only when UseBrowser compares equal to false,
 * and it lists that key as its dependency.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class JAVAPlatformResolver : JAVAResourceResolverBase, IDefaultResolver, IValuesResolver
	{
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "idPlatform_SunSDK";
            return true;
        }

		/// <summary>
		/// A single-entry list whose value matches the default, so GetNameFromValue always resolves
		/// the default to the name Sun SDK.
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[]
            {
                new ValuesItem("idPlatform_SunSDK", "Sun SDK"),
            };

        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return m_values;
        }

        public object GetValueFromName(string name)
        {
            return GetValue(m_values, name);
        }

        public string GetNameFromValue(object value)
        {
            return GetName(m_values, value);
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

    /// <summary>
    /// Adds nothing to the base class except a GetDependencies that returns null, as do
    /// JAVACompilerJavaResolver, JAVAMakeResolver and JAVAInterpreterPathResolver below.
    /// </summary>
    internal sealed class JAVAClasspathResolver : JAVAResourceResolverBase
    {
        public string[] GetDependencies()
        {
            return null;
        }
    }

    internal sealed class JAVACompilerJavaResolver : JAVAResourceResolverBase
    {
        public string[] GetDependencies()
        {
            return null;
        }
    }

    internal sealed class JAVAMakeResolver : JAVAResourceResolverBase
    {
        public string[] GetDependencies()
        {
            return null;
        }
    }

    internal sealed class JAVAInterpreterPathResolver : JAVAResourceResolverBase
    {
        public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// The default is a bool, not the string Yes used by the list-based resolvers.
    /// JAVAViewerResolver compares UseBrowser against the bool false.
    /// </summary>
    internal sealed class JAVAUseBrowserResolver : JAVAResourceResolverBase, IDefaultResolver
    {
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = true;
            return true;
        }

        public string[] GetDependencies()
        {
            return null;
        }
    }

    internal sealed class JAVAViewerResolver : JAVAResourceResolverBase, IDefaultResolver, IApplyResolver
    {
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // A verbatim string, so the backslashes are literal. The same absolute path is
            // returned for every bag, and no validity rule checks it.
            value = @"c:\jdk1.3\bin\appletviewer.exe";
            return true;
        }

        /// <summary>
        /// Applicable only when UseBrowser compares equal to false. True, or any other value, makes
        /// it inapplicable.
        /// </summary>
        public bool IsApplicable(IPropertyBag propertyBag)
        {
            if (TypedCompare(propertyBag, "UseBrowser", false) == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Lists the one key IsApplicable reads.
        /// </summary>
        private static string[] m_dependencies = new string[]
            {
                "UseBrowser"
            };

        public string[] GetDependencies()
        {
            return m_dependencies;
        }
    }

    internal sealed class JAVACompilerOptionsResolver : JAVAResourceResolverBase, IDefaultResolver
    {
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // The default is a single option string, with no dependencies.
            value = "-O";
            return true;
        }

        public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// Adds only a null dependency list to the base class.
    /// </summary>
    internal sealed class JAVAInterpreterOptionsResolver : JAVAResourceResolverBase
    {
        public string[] GetDependencies()
        {
            return null;
        }
    }

    internal sealed class JAVAReorganizationOptionsResolver : JAVAResourceResolverBase, IDefaultResolver
    {
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // The default is one option string, with no dependencies.
            value = "-nogui";
            return true;
        }

        public string[] GetDependencies()
        {
            return null;
        }
    }

    internal sealed class JAVACreateDataBaseOptionsResolver : JAVAResourceResolverBase, IDefaultResolver
    {
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // Two space-separated options are held in one string, with no dependencies.
            value = "-nogui -noverifydatabaseschema";
            return true;
        }

        public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// Adds only a null dependency list to the base class.
    /// </summary>
    internal sealed class JAVAMakeOptionsResolver : JAVAResourceResolverBase
    {
        public string[] GetDependencies()
        {
            return null;
        }
    }
}
