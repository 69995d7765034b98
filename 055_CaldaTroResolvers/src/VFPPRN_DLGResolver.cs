/*
 * Describes a Yes/No property that defaults to "Yes" and is hidden when IS_WEB_GEN compares equal
 * to true. GetDependencies reports IS_WEB_GEN since IsVisible depends on it.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using static CaldaTro.Common.Properties;

using CaldaTro.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class VFPPRN_DLGResolver : VFPResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		// Valores 'Values':
		private static ValuesItem[] m_values = {
			new ValuesItem( "Yes", "Yes" ),
			new ValuesItem( "No", "No" )
		};

		/// <summary>
		/// Lists the single property that IsVisible reads; GetDependencies returns this array.
		/// </summary>
		private static string[] m_dependencies = new string[]{ "IS_WEB_GEN"};

		#region IDefaultResolver
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Uses the first entry's stored value as the default.
			value = "Yes";

			return true;
		}
		#endregion

		#region IVisibleResolver
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// A zero result means IS_WEB_GEN matched true, and the property is hidden. Any other
			// result leaves it visible.
			if (TypedCompare(propertyBag, "IS_WEB_GEN", true) == 0)
				return false;

			return true;
		}
		#endregion

		#region IValuesResolver
		public System.Collections.Generic.IEnumerable<ValuesItem> GetValues(Jalnora.Common.Properties.IPropertyBag propertyBag)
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
		#endregion

		#region IResolver
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion

	}
}
