/*
 * Defines a read-only two-choice property with a default of "Yes", whose Yes and No codes pair
 * with longer display texts. IsReadOnly returns true for every bag. Lookups still map between
 * codes and texts, and no dependencies are declared.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class CSHARPSTD_FUNCResolver : CSHARPResourceResolverBase, IDefaultResolver,  IReadOnlyResolver, IValuesResolver
	{
		private static ValuesItem[] m_values = 
			{ 
				new ValuesItem("Yes", "Error on non-standard functions when specifying"), 
				new ValuesItem("No", "Allows non-standard functions when specifying") 
			};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Yes";
			return true;
		}

		#region IReadOnlyResolver Members
		/// <summary>
		/// Ignores the bag, so no setting makes this property editable.
		/// </summary>
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			return true;
		}
		#endregion
		#region IValuesResolver
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}
		#endregion
		#region IResolver Members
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
		#endregion

	}
}
