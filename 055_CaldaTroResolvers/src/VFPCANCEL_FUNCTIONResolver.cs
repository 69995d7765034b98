/*
 * Offers a two-choice list whose stored values are "exit_form" and "exit_level", defaulting to
 * "exit_form". There is no visibility rule, and GetDependencies returns null.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using static CaldaTro.Common.Properties;

using CaldaTro.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class VFPCANCEL_FUNCTIONResolver : VFPResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		// Valores 'Values':
		private static ValuesItem[] m_values = {
			new ValuesItem("exit_form", "Exit form"),
			new ValuesItem("exit_level", "Exit level")
		};

		#region IDefaultResolver
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default is one of the stored values in m_values, not a name.
			value = "exit_form";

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
			return null;
		}
		#endregion
	}
}
