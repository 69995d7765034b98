/*
 * Describes a two-valued "N"/"Y" property whose default is "Y". GetValues returns the full static
 * array unfiltered, and name/value conversion looks up the same array. There is no validity rule,
 * no visibility rule and no dependency list.
 */
using System.Collections.Generic;

using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Objects;

namespace CaldaTro.Resolvers
{
	internal sealed class JAVADECIMAL_MATHResolver : JAVAResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		/// <summary>
		/// The stored values are single letters, not "Yes"/"No", so code that compares against this
		/// property must use "N" and "Y".
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
			{
				new ValuesItem("N", "No"),
				new ValuesItem("Y", "Yes")
			};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Y";
			return true;
		}

		#region IValuesResolver Members

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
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

		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion

	}
}
