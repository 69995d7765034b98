/*
 * Supplies the image rendering mode choices: automatic by default, plus original and template.
 * They are held in a static table and mapped between code and label through the base class
 * helpers. One mode may be chosen at a time, and there are no dependencies.
 */
using System.Collections.Generic;

using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	// https://developer.apple.com/library/prerelease/ios/documentation/UIKit/Reference/UIImage_Class/index.html#//apple_ref/occ/instm/UIImage/imageWithRenderingMode:
	internal sealed class SINGLEIMAGERenderingModeResolver : SINGLEIMAGEResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		#region Implementation of IDefaultResolver

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "automatic";
			return true;
		}

		#endregion Implementation of IDefaultResolver

		#region Static members

		/// <summary>
		/// The automatic code must stay an entry here, since GetDefaultValue returns it as a
		/// literal and lookups scan only this table.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("automatic", "Automatic"),
			new ValuesItem("original", "Original"),
			new ValuesItem("template", "Template"),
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
