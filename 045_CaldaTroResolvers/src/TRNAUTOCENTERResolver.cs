/*
 * Supplies a fixed list of three choices for one property and defaults to the entry displayed as
 * "Use Environment property value". Lookups in both directions pass this table to the base class
 * helpers GetValue and GetName. The list ignores the property bag, so every form sees the same
 * choices in the same order.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class TRNAUTOCENTERResolver : TRNResourceResolverBase, IDefaultResolver, IValuesResolver, IResolver
	{
		private static ValuesItem[] m_values = new ValuesItem[] {
													   new ValuesItem("UMPV","Use Environment property value"), 
													   new ValuesItem("No","No"), 
													   new ValuesItem("Yes","Yes" ), 
													   };

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default is a key from the table, not its display text. Here it is the first
			// entry, so it stays valid only while that key remains in m_values.
			value = "UMPV";
			return true;
		}

		#endregion

		#region IValuesResolver Members

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		public object GetValueFromName(String name)
		{
			return base.GetValue(m_values,name);
		}

		public String GetNameFromValue(object value)
		{
			return base.GetName(m_values,value);
		}
		#endregion

		#region INonExclusiveValuesResolver Members

		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}
		#endregion

		#region IDependenciesResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
