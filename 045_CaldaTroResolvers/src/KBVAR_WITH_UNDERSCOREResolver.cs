/*
 * Hidden KB resolver for VAR_WITH_UNDERSCORE that defaults to No and holds ten spellings in its
 * value table.
 */
using Jalnora.Common.Properties;
using System.Collections.Generic;
using CaldaTro.Common.Objects;

namespace CaldaTro.Resolvers
{
	internal sealed class KBVAR_WITH_UNDERSCOREResolver : KBResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver, IResolver
	{
		/// <summary>
		/// Yes and No carry descriptive labels, while the other eight entries (Y, N, T, F, True,
		/// False, 1 and 0) use the value as their own label. All ten sit in the one table that the
		/// lookups search.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]{
			new ValuesItem("Yes","Allow underscore at begining of variable name"),
			new ValuesItem("No","Do not allow underscore at begining of variable name"),
			new ValuesItem("Y","Y"),
			new ValuesItem("N","N"),
			new ValuesItem("T","T"),
			new ValuesItem("F","F"),
			new ValuesItem("True","True"),
			new ValuesItem("False","False"),
			new ValuesItem("1","1"),
			new ValuesItem("0","0")
		};

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default is the string No, the second entry, not a boolean.
			value = "No";
			return true;
		}
		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}
		#endregion

		#region IValuesResolver Members

		/// <summary>
		/// Returns all ten entries unfiltered, including the short and numeric spellings.
		/// </summary>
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
		public string[] GetDependencies()
		{
			return null;
		}

	}
}
