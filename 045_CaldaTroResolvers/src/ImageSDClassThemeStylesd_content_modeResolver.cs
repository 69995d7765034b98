/*
 * Offers a fixed, single-choice list of image content modes. Each item pairs an internal token
 * with display text, and the base helpers translate between the two in either direction over the
 * same static array. No dependencies are declared.
 */
using System.Collections.Generic;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ImageSDClassThemeStylesd_content_modeResolver : ImageSDClassThemeStyleResourceResolverBase, IValuesResolver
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
		/// False means only one content mode can apply at a time.
		/// </summary>
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}
		/// <summary>
		/// Unlike the other value lists, these pairs differ. For example, originalSize pairs with
		/// "No Scale" and scaleToFitKeepingAspect pairs with "Fit". An empty pair comes first.
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[] {
	new ValuesItem("", ""),
	new ValuesItem("originalSize", "No Scale"),
	new ValuesItem("tile", "Tile"),
	new ValuesItem("scaleToFill", "Fill"),
	new ValuesItem("scaleAspectFillKeepingAspect", "Fill Keeping Aspect Ratio"),
	new ValuesItem("scaleToFitKeepingAspect", "Fit"),
	} ;
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
