/*
 * Offers the SINGLEIMAGE density choices, one selectable at a time, from a fixed table of scale
 * codes with no dependencies. The default is the code of the table's first entry, labelled
 * Unknown.
 */
using System.Collections.Generic;

using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	// Read https://developer.android.com/training/multiscreen/screendensities.html
	internal sealed class SINGLEIMAGEDensityResolver : SINGLEIMAGEResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		#region Implementation of IDefaultResolver

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "";
			return true;
		}

		#endregion Implementation of IDefaultResolver

		#region Static members

		/// <summary>
		/// Codes such as _1.5x carry the scale, labelled 150%. The first entry's code is the one
		/// GetDefaultValue returns, so changing either requires changing the other.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("", "Unknown"),
			new ValuesItem("_0.75x", "75% (ldpi Android)"),
			new ValuesItem("_1x", "100% (mdpi Android, 1x iOS, Windows)"),
			new ValuesItem("_1.4x", "140% (Windows)"),
			new ValuesItem("_1.5x", "150% (hdpi Android)"),
			new ValuesItem("_2x", "200% (xhdpi Android, 2x iOS)"),
			new ValuesItem("_2.4x", "240% (Windows)"),
			new ValuesItem("_3x", "300% (xxhdpi Android, 3x iOS)"),
			new ValuesItem("_4x", "400% (xxxhdpi Android)"),
		};

		#endregion Static members

		#region Implementation of IValuesResolver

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

		#region Implementation of IDependenciesResolver

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion Implementation of IDependenciesResolver

		#endregion Implementation of IValuesResolver
	}
}
