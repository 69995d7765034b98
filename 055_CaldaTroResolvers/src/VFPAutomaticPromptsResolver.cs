/*
 * Supplies a fixed two-entry Yes/No list for a property, with no default, no visibility rule and
 * no dependencies. Name and value lookups both go through the base class helpers over the same
 * static array.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using static CaldaTro.Common.Properties;

using CaldaTro.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class VFPAutomaticPromptsResolver : VFPResourceResolverBase, IValuesResolver
	{
		// Valores 'Values':
		private static ValuesItem[] m_values = {
			new ValuesItem( "Yes", "Yes" ),
			new ValuesItem( "No", "No" )
		};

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
			return null;
		}
		#endregion
	}
}
