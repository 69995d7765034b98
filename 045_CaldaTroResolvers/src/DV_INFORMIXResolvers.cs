/*
 * Supplies the per-property resolvers used for DV_INFORMIX. All five derive from a common base
 * that lazily creates one ResourceManager for the "CaldaTro.Resolvers.Resources" base name.
 * HelpKeyword yields a fixed, hidden default. EXTNAM offers a YES/NO choice that defaults to YES.
 * NAME, LOC and SCHEMA add only GetDependencies.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using System.Collections.Generic;
using System.Resources;

namespace CaldaTro.Resolvers
{
	internal class DV_INFORMIXResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		/// <summary>
		/// Static, so a single manager is shared by every resolver derived from this base.
		/// </summary>
		private static ResourceManager m_ResourceManager;

		public ResourceManager GetResourceManager()
		{
			if (m_ResourceManager == null)
			{
				// Created on first request from the assembly of the calling resolver's runtime
				// type, then reused.
				m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", this.GetType().Assembly);
			}
			return m_ResourceManager;
		}
	}

	internal sealed class DV_INFORMIXHelpKeywordResolver : DV_INFORMIXResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// A fixed number that differs per type (29, 31, 38 and 85 across the dataview types);
			// the property bag is not read.
			value = 31;
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Hidden whatever the property bag holds.
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class DV_INFORMIXNAMEResolver : DV_INFORMIXResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class DV_INFORMIXLOCResolver : DV_INFORMIXResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class DV_INFORMIXSCHEMAResolver : DV_INFORMIXResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class DV_INFORMIXEXTNAMResolver : DV_INFORMIXResourceResolverBase, IDefaultResolver, IValuesResolver
    {
        /// <summary>
        /// This one static two-item table backs GetValues, GetValueFromName and GetNameFromValue.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[]
        {
            new ValuesItem ("YES", "Yes"),
            new ValuesItem ("NO", "No")
        };

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // Matches the DefaultValue the loader sets on the EXTNAM definition.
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
