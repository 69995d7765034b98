/*
 * Describes a Yes/No property that is read-only for every bag and defaults to "Yes". Its names
 * describe either raising an error on non-standard functions or allowing them. The list is static,
 * and no dependencies are reported.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using static CaldaTro.Common.Properties;

using CaldaTro.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class VFPSTD_FUNCResolver : VFPResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IValuesResolver
	{
		// Valores 'Values':
		private static ValuesItem[] m_values = {
			new ValuesItem( "Yes", "Error on non-standard functions when specifying" ),
			new ValuesItem( "No", "Allows non-standard functions when specifying" )
		};

		#region IDefaultResolver
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default is the stored value "Yes", not its long name.
			value = "Yes";

			return true;
		}
		#endregion

		#region IReadOnlyResolver
		/// <summary>
		/// The bag is ignored, and the property is read-only in every case.
		/// </summary>
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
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
