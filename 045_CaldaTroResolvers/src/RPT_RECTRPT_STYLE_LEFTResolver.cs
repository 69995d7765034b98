/*
 * Supplies the left border's line style: a default of 0 and a fixed table of six named integer
 * values. Lookups between names and values are passed to helpers of RPT_RECTResourceResolverBase
 * together with that table.
 */
using System.Collections.Generic;

using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class RPT_RECTRPT_STYLE_LEFTResolver : RPT_RECTResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		/// <summary>
		/// Distinct integers 0 to 5, not bit flags; 0 pairs with "Solid", so the default below is
		/// the Solid entry.
		/// </summary>
		private static ValuesItem[] m_values =
		{
			new ValuesItem(0, "Solid"),
			new ValuesItem(1, "None"),
			new ValuesItem(2, "Dotted"),
			new ValuesItem(3, "Dashed"),
			new ValuesItem(4, "LongDashed"),
			new ValuesItem(5, "LongDotDashed")
		};

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 0;
			return true;
		}

		#endregion

		#region IValuesResolver Members

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		/// <summary>
		/// For example, the name "Dashed" is paired with 3 in the table; base.GetValue performs the
		/// lookup.
		/// </summary>
		public object GetValueFromName(string name)
		{
			return base.GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return base.GetName(m_values, value);
		}

		/// <summary>
		/// Consistent with a table of plain values 0 to 5, with no flag combinations.
		/// </summary>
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
