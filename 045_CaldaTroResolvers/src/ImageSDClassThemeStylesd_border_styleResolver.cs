/*
 * Offers a fixed, single-choice list of border styles: an empty entry followed by none, dotted,
 * dashed, solid and double. Lookups in both directions go through base helpers over the static
 * array, and no dependencies are declared.
 */
using System.Collections.Generic;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ImageSDClassThemeStylesd_border_styleResolver : ImageSDClassThemeStyleResourceResolverBase, IValuesResolver
	{
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}
		public object GetValueFromName(string name)
		{
			return base.GetValue(m_values, name);
		}
		public string GetNameFromValue(object value)
		{
			return base.GetName(m_values, value);
		}
		/// <summary>
		/// False means only one style can apply at a time.
		/// </summary>
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}
		/// <summary>
		/// The first item pairs two empty strings, so an empty style can be chosen as a distinct
		/// entry in the list.
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[] {
	new ValuesItem("", ""),
	new ValuesItem("none", "none"),
	new ValuesItem("dotted", "dotted"),
	new ValuesItem("dashed", "dashed"),
	new ValuesItem("solid", "solid"),
	new ValuesItem("double", "double"),
	} ;
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
