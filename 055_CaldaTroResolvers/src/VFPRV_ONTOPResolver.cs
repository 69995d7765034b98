/*
 * Describes a Yes/No property defaulting to "No" that is shown only while PRINT_METHOD equals "RV"
 * and IS_WEB_GEN is not true. Both properties read by IsVisible come back from GetDependencies.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using static CaldaTro.Common.Properties;

using CaldaTro.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class VFPRV_ONTOPResolver : VFPResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		// Valores 'Values':
		private static ValuesItem[] m_values = {
			new ValuesItem( "Yes", "Yes" ),
			new ValuesItem( "No", "No" )
		};

		/// <summary>
		/// Holds the two property names IsVisible checks, in the order it checks them.
		/// </summary>
		private static string[] m_dependencies = new string[]{ "PRINT_METHOD", "IS_WEB_GEN" };

		#region IDefaultResolver
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "No";

			return true;
		}
		#endregion

		#region IVisibleResolver
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// A nonzero comparison, for example with PRINT_METHOD set to "Native", hides the
			// property before IS_WEB_GEN is read.
			if (TypedCompare(propertyBag, "PRINT_METHOD", "RV") != 0)
				return false;

			// This check is reached only with PRINT_METHOD equal to "RV". A zero result means
			// IS_WEB_GEN is true, and the property is hidden.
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
