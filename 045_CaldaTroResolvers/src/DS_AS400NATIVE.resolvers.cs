/*
 * Resolvers for DS_AS400NATIVE properties, built on a base that lazily creates one ResourceManager
 * over the CaldaTro.Resolvers.Resources resources. Two resolvers hide their property, one also
 * giving the default 27; the third offers six values, defaults to "AS/400 Native" and rejects
 * EMBEDDED_SQL, filtering its list through that check.
 */
using System.Reflection;
using System.Resources;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Objects;
using CaldaTro.Common;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Properties;

namespace CaldaTro.Resolvers
{
		internal class DS_AS400NATIVEResourceResolverBase : ResolverBase, IResourceManagerResolver
		{
			/// <summary>
			/// Static, so all derived resolvers share one manager; it is created on the first
			/// GetResourceManager call.
			/// </summary>
			private static System.Resources.ResourceManager m_ResourceManager = null;
			public System.Resources.ResourceManager GetResourceManager()
			{
				if (m_ResourceManager == null)
				{
				// GetType() returns the runtime subclass, and that subclass's assembly supplies
				// the resources.
				m_ResourceManager = new System.Resources.ResourceManager("CaldaTro.Resolvers.Resources", GetType().Assembly);
				}
				return m_ResourceManager;
			}
		}
	internal sealed class DS_AS400NATIVEHelpKeywordResolver : DS_AS400NATIVEResourceResolverBase, IVisibleResolver, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 27;
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class DS_AS400NATIVEDS_LAST_CHANGEResolver : DS_AS400NATIVEResourceResolverBase, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class DS_AS400NATIVEACCESS_TECHNOResolver : DS_AS400NATIVEResourceResolverBase, IDefaultResolver, IValidResolver, IValuesResolver
	{
		/// <summary>
		/// The default below matches the first string of the last pair.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem("ODBC", "ODBC"), new ValuesItem("JDBC", "JDBC"), new ValuesItem("EMBEDDED_SQL", "Embedded SQL"), new ValuesItem("ADONET", "ADO.NET"), new ValuesItem("Ruby", "Ruby"), new ValuesItem("AS/400 Native", "iSeries Native") } ;
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "AS/400 Native";
			return true;
		}
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// A comparison result of zero against EMBEDDED_SQL makes the value invalid.
			if (TypedCompare(propertyBag, value, "EMBEDDED_SQL") == 0)
				return false;
			return true;
		}
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			// Filters with IsValid, so the EMBEDDED_SQL item is left out of the offered list.
			return Where(m_values, v => IsValid(propertyBag, v.Value));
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
