/*
 * Supplies the fixed list of CSS border-style keywords for a theme style attribute, on top of the
 * base class. GetValues hands out one static table, and the name and value lookups pass that same
 * table to the base GetValue and GetName helpers, so every method reads from it.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class AttributeClassThemeStyleborder_styleResolver : AttributeClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// In each entry the value equals its display string; the declared length 10 must match the
		/// entry count or the build fails.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[(System.Int32)10] {
			new ValuesItem((System.Object)"", ""),
			new ValuesItem((System.Object)"none", "none"), 
			new ValuesItem((System.Object)"dotted", "dotted"), 
			new ValuesItem((System.Object)"dashed", "dashed"), 
			new ValuesItem((System.Object)"solid", "solid"), 
			new ValuesItem((System.Object)"double", "double"), 
			new ValuesItem((System.Object)"groove", "groove"), 
			new ValuesItem((System.Object)"ridge", "ridge"), 
			new ValuesItem((System.Object)"inset", "inset"), 
			new ValuesItem((System.Object)"outset", "outset")
		};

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
