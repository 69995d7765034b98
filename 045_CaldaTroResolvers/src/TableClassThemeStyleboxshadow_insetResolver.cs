/*
 * Offers just two choices, an empty pair and "inset", and maps names to values and back through
 * the base class GetValue and GetName using that table. The list does not depend on the property
 * bag passed to GetValues.
 */
using System.Collections.Generic;
using CaldaTro.Common;
using static CaldaTro.Common.Properties;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Resources;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers.Webcontext;

namespace CaldaTro.Resolvers
{
    internal sealed class TableClassThemeStyleboxshadow_insetResolver : TableClassThemeStyleResourceResolverBase, IValuesResolver
    {			     
		/// <summary>
		/// Shared static table; name and value match in both entries.
		/// </summary>
		private static ValuesItem[] m_values = 
		new ValuesItem[]
		{
					new ValuesItem("", ""),
					new ValuesItem("inset", "inset"),
					};
		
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
        public string[] GetDependencies()
        {
			return null;
        }
    }
}
