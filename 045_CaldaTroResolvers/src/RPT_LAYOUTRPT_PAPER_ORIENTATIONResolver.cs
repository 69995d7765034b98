/*
 * Defines the two choices for paper orientation, 0 named Portrait and 1 named Landscape, with 0 as
 * the default. It maps between names and values through the base lookup helpers over the same
 * static table.
 */
using System.Collections;
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace  CaldaTro.Resolvers 
{
	internal sealed class RPT_LAYOUTRPT_PAPER_ORIENTATIONResolver : RPT_LAYOUTResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		#region IDefaultResolver implementation
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 0;
			return true;
		}
		#endregion
		#region IValuesResolver implementation
		public IEnumerable<ValuesItem> GetValues (IPropertyBag propertyBag)
		{
			return m_values;
		}

		/// <summary>
		/// Name-to-value and value-to-name both search m_values, so an entry added to the table is
		/// picked up by GetValues and by both lookups.
		/// </summary>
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
		private static ValuesItem[] m_values = new ValuesItem[] {
		    new ValuesItem(0, "Portrait"),
			new ValuesItem(1, "Landscape"),
			};
	}
}
