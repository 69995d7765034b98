/*
 * Supplies the fixed ime-mode keyword list for a theme style attribute. Every member either reads
 * the one static table or returns a constant, so instances hold no state of their own.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class AttributeClassThemeStyleime_modeResolver : AttributeClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// Five entries, each value equal to its text, with the empty string first.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[(System.Int32)5] {
			new ValuesItem((System.Object)"", ""), 
			new ValuesItem((System.Object)"auto", "auto"), 
			new ValuesItem((System.Object)"active", "active"), 
			new ValuesItem((System.Object)"inactive", "inactive"), 
			new ValuesItem((System.Object)"disabled", "disabled")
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

		/// <summary>
		/// Constant false, whatever the input or state.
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
