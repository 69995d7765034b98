/*
 * Offers two exclusive choices for a property, "Ignore" and "Warn", each stored under the same
 * text it shows, and starts new objects at "Ignore". Lookups between names and stored values go
 * through the shared base helpers over the one static array, and no other property is consulted.
 */
using System.Collections.Generic;
using System.Drawing.Design;

using Jalnora.Common.Properties;


namespace CaldaTro.Resolvers
{
	internal sealed class WBPOnSessionTimeoutResolver : WBPResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		static ValuesItem[] m_values = new ValuesItem[] { 
			new ValuesItem("Ignore", "Ignore"),
			new ValuesItem("Warn", "Warn")
			};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Ignore";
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
			return null;
		}

	}
}
