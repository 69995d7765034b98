/*
 * Lists the selectable paper sizes as value/name pairs and defaults to 256, the value paired with
 * Custom, which is also the first entry. GetValues returns the table in declaration order, which
 * is not sorted by value: B4 (12) and B5 (13) come after Envelope Monarch (37).
 */
using System.Collections;
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace  CaldaTro.Resolvers 
{
	internal sealed class RPT_LAYOUTRPT_PAPER_SIZEResolver : RPT_LAYOUTResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		#region IDefaultResolver implementation
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 256;
			return true;
		}
		#endregion
		#region IValuesResolver implementation
		public IEnumerable<ValuesItem> GetValues (IPropertyBag propertyBag)
		{
			return m_values;
		}

		public object GetValueFromName (string name)
		{
			return base.GetValue (m_values, name);
		}

		public string GetNameFromValue (object value)
		{
			return base.GetName (m_values, value);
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
		/// <summary>
		/// Each value and each name occurs once in this table, so both lookups have exactly one
		/// candidate match.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] {
		    new ValuesItem(256, "Custom"),
			new ValuesItem(1, "Letter"),
			new ValuesItem(5, "Legal"),
			new ValuesItem(7, "Executive"),
			new ValuesItem(8, "A3"),
			new ValuesItem(9, "A4"),
			new ValuesItem(11, "A5"),
			new ValuesItem(19, "Envelope #9"),
			new ValuesItem(20, "Envelope #10"),
			new ValuesItem(27, "Envelope DL"),
			new ValuesItem(28, "Envelope C5"),
			new ValuesItem(34, "Envelope B5"),
			new ValuesItem(37, "Envelope Monarch"),
			new ValuesItem(12, "B4"),
			new ValuesItem(13, "B5"),
			};
	}
}
