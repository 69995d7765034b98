/*
 * Resolvers for the DV_SQLSERVER properties, all deriving from a base that lazily creates one
 * shared ResourceManager for CaldaTro.Resolvers.Resources. HelpKeyword is hidden and defaults to
 * 30. EXTNAM offers YES or NO, defaults to YES and allows one value at a time. NAME, LOC and
 * SCHEMA add only a null dependency list.
 */
using System.Collections.Generic;
using System.Resources;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal class DV_SQLSERVERResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		/// <summary>
		/// Static, so one ResourceManager serves every DV_SQLSERVER resolver; it is built on first
		/// use.
		/// </summary>
		private static ResourceManager m_ResourceManager;

		public ResourceManager GetResourceManager()
		{
			if (DV_SQLSERVERResourceResolverBase.m_ResourceManager == null)
			{
				// The runtime type of any subclass lives in this assembly, so the same resources
				// are found whichever resolver calls first.
				DV_SQLSERVERResourceResolverBase.m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", base.GetType().Assembly);
			}
			return DV_SQLSERVERResourceResolverBase.m_ResourceManager;
		}
	}

	internal sealed class DV_SQLSERVERHelpKeywordResolver : DV_SQLSERVERResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// A boxed int, in line with the System.Int32 type of the HelpKeyword definition.
			value = 30;
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		public override string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class DV_SQLSERVERNAMEResolver : DV_SQLSERVERResourceResolverBase
	{
		public override string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class DV_SQLSERVERLOCResolver : DV_SQLSERVERResourceResolverBase
	{
		public override string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class DV_SQLSERVERSCHEMAResolver : DV_SQLSERVERResourceResolverBase
	{
		public override string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class DV_SQLSERVEREXTNAMResolver : DV_SQLSERVERResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		/// <summary>
		/// A fixed table that GetValueFromName and GetNameFromValue search and that GetValues
		/// returns unfiltered.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("YES", "Yes"),
			new ValuesItem("NO", "No")
		};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "YES";
			return true;
		}

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		public object GetValueFromName(string name)
		{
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

		public override string[] GetDependencies()
		{
			return null;
		}
	}
}
