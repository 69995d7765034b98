/*
 * Offers "Yes" and "No" as exclusive choices for a property and defaults it to "No". The property
 * is shown only when WEB_COMP is "Yes", the value whose text is Component in the WEB_COMP choices,
 * so WEB_COMP is its declared dependency.
 */
using System.Collections.Generic;
using System.Drawing.Design;

using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class WBPURLAccessResolver : WBPResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		static string[] m_dependencies = new string[] { "WEB_COMP" };
		static ValuesItem[] m_values = new ValuesItem[] {
			new ValuesItem("Yes", "Yes"),
			new ValuesItem("No","No")
		};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "No";
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// The test is not-equal, so WEB_COMP "No" or "Master" hides the property, as does any
			// value that does not compare equal to "Yes".
			if (TypedCompare(propertyBag, "WEB_COMP", "Yes") != 0)
				return false;

			return true;
		}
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
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
