/*
 * Supplies the per-property resolvers for DV_ORACLE. They share a base class that creates one
 * ResourceManager for "CaldaTro.Resolvers.Resources" the first time it is requested. HelpKeyword
 * gives a fixed default and is never visible. EXTNAM exposes a YES/NO pair that defaults to YES.
 * NAME, LOC and SCHEMA only add GetDependencies.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using System.Collections.Generic;
using System.Resources;

namespace CaldaTro.Resolvers
{
	internal class DV_ORACLEResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		/// <summary>
		/// One static manager, shared by all resolvers built on this base.
		/// </summary>
		private static ResourceManager m_ResourceManager;

		public ResourceManager GetResourceManager()
		{
			if (m_ResourceManager == null)
			{
				// Created lazily from the runtime type's assembly; every later call returns this
				// cached instance.
				m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", this.GetType().Assembly);
			}
			return m_ResourceManager;
		}
	}

	internal sealed class DV_ORACLEHelpKeywordResolver : DV_ORACLEResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// A fixed constant, with no input from the property bag; other types use 31, 38 and
			// 85.
			value = 29;
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Reports hidden for any property bag.
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class DV_ORACLENAMEResolver : DV_ORACLEResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class DV_ORACLELOCResolver : DV_ORACLEResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class DV_ORACLESCHEMAResolver : DV_ORACLEResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class DV_ORACLEEXTNAMResolver : DV_ORACLEResourceResolverBase, IDefaultResolver, IValuesResolver
    {
        /// <summary>
        /// One static table read by GetValues and both lookup methods.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[]
        {
            new ValuesItem ("YES", "Yes"),
            new ValuesItem ("NO", "No")
        };

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // Agrees with the EXTNAM DefaultValue that the Oracle loader sets.
            value = "YES";
            return true;
        }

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
}
