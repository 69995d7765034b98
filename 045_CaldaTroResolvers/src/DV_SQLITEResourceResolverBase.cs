/*
 * Resolvers for the DV_SQLITE properties, sharing one ResourceManager created on first request.
 * HelpKeyword is hidden with a default of 93, and EXTNAM lists YES and NO with YES as the default.
 * NAME and LOC only declare that they have no dependencies.
 */
using System.Collections.Generic;
using System.Resources;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal class DV_SQLITEResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		/// <summary>
		/// One static instance for all subclasses, filled lazily by GetResourceManager.
		/// </summary>
		private static ResourceManager m_ResourceManager;

		public ResourceManager GetResourceManager()
		{
			if (DV_SQLITEResourceResolverBase.m_ResourceManager == null)
			{
				// Resources are read from the assembly of the runtime type, which for every
				// subclass is this assembly.
				DV_SQLITEResourceResolverBase.m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", base.GetType().Assembly);
			}
			return DV_SQLITEResourceResolverBase.m_ResourceManager;
		}
	}

	internal sealed class DV_SQLITEHelpKeywordResolver : DV_SQLITEResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Boxed as an int, matching the System.Int32 type the loader gives HelpKeyword.
			value = 93;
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

	internal sealed class DV_SQLITENAMEResolver : DV_SQLITEResourceResolverBase
	{
		public override string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class DV_SQLITELOCResolver : DV_SQLITEResourceResolverBase
	{
		public override string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class DV_SQLITEEXTNAMResolver : DV_SQLITEResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		/// <summary>
		/// A shared two-entry table: GetValues returns it as is, and the name and value lookups
		/// search it.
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
