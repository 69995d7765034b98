/*
 * Resolvers for the DV_SQLCE properties, all sharing one lazily created ResourceManager for the
 * CaldaTro.Resolvers.Resources resources in this assembly. Only HelpKeyword and EXTNAM add
 * behaviour: HelpKeyword is hidden, and EXTNAM offers a fixed YES/NO choice with YES as the
 * default.
 */
using System.Collections.Generic;
using System.Resources;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal class DV_SQLCEResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		/// <summary>
		/// Static, so one instance serves every subclass; it is created on the first
		/// GetResourceManager call.
		/// </summary>
		private static ResourceManager m_ResourceManager;

		public ResourceManager GetResourceManager()
		{
			if (DV_SQLCEResourceResolverBase.m_ResourceManager == null)
			{
				// GetType() gives the runtime subclass, but all of these subclasses sit in this
				// assembly, so the same resources load whichever resolver asks first.
				DV_SQLCEResourceResolverBase.m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", base.GetType().Assembly);
			}
			return DV_SQLCEResourceResolverBase.m_ResourceManager;
		}
	}

	internal sealed class DV_SQLCEHelpKeywordResolver : DV_SQLCEResourceResolverBase, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		public override string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class DV_SQLCENAMEResolver : DV_SQLCEResourceResolverBase
	{
		public override string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class DV_SQLCELOCResolver : DV_SQLCEResourceResolverBase
	{
		public override string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class DV_SQLCESCHEMAResolver : DV_SQLCEResourceResolverBase
	{
		public override string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class DV_SQLCEEXTNAMResolver : DV_SQLCEResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		/// <summary>
		/// This one two-item table feeds GetValues and both name/value lookups.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("YES", "Yes"),
			new ValuesItem("NO", "No")
		};

		/// <summary>
		/// Always yields "YES" and returns true, whatever the property bag holds.
		/// </summary>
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
