/*
 * Offers three exclusive choices for a property: "Yes", "No" and "UMPV". The first argument of
 * each item is the stored value, as the default shows, and the second is its descriptive text. New
 * objects start at "UMPV", whose text says the environment property value applies.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Design;

using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class WBPCOMPRESS_HTMLResolver : WBPResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		static ValuesItem[] m_values = new ValuesItem[] { 
			new ValuesItem("Yes", "Yes"),
			new ValuesItem("No", "No"),
			new ValuesItem("UMPV", "Use Environment property value")
		};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "UMPV";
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
